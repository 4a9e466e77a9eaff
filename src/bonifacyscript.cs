using UnityEngine;

/// <summary>
/// One-time pickup adding to the GameMaster's BonifacyAppearance count.
/// </summary>
public class bonifacyscript : MonoBehaviour
{
    public GameObject Gamemaster;

    public bool taken;

    // Start is called before the first frame update
    void Start()
    {
        Gamemaster = GameObject.FindGameObjectWithTag("GameMaster");
        taken = false;
    }

    // Update is called once per frame
    void Update()
    {
        
    }
    private void OnTriggerEnter2D(Collider2D other)
    {
        // taken guards against a second trigger in the same frame before Destroy takes effect.
        if(other.tag =="Player" && taken==false)
        {
            Gamemaster.GetComponent<GameMaster>().BonifacyAppearance += 1;
            taken = true;
            Destroy(gameObject);
        }
    }
}
