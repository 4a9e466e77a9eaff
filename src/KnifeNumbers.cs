using UnityEngine;

public class KnifeNumbers : MonoBehaviour
{
    public GameObject Gamemaster;
    Animator anim;
    // Start is called before the first frame update
    void Start()
    {
        anim = GetComponent<Animator>();
        Gamemaster = GameObject.FindGameObjectWithTag("GameMaster");
    }

    // Update is called once per frame
    void Update()
    {
        // Mirrors GameMaster.KniveNumber into the animator every frame so the counter shows the
        // current knife count.
        anim.SetInteger("NumberOfKnives", Gamemaster.GetComponent<GameMaster>().KniveNumber);
    }
}
