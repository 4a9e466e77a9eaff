using UnityEngine;

public class DealingDamage2 : MonoBehaviour
{
    // Start is called before the first frame update
    public GameObject Player;
    public GameObject Skeleton;
    void Start()
    {
        // Player is looked up by tag on start, overriding any Inspector value.
        Player = GameObject.FindGameObjectWithTag("Player");
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    /// <summary>
    /// Same rule as DealingDamage, but reads death from SkeletonAI2_0.
    /// </summary>
    void OnTriggerEnter2D(Collider2D other)
    {
        if (other.tag == "Player" && Skeleton.GetComponent<SkeletonAI2_0>().death == false)
        {
            Player.GetComponent<PlayerScript>().touchDmg = true;
        }

    }

    void OnTriggerExit2D(Collider2D other)
    {
        if (other.tag == "Player")
        {
            Player.GetComponent<PlayerScript>().touchDmg = false;
        }
    }
}
