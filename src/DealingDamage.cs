using UnityEngine;

public class DealingDamage : MonoBehaviour
{
    public GameObject Player;
    public GameObject Skeleton;

    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    /// <summary>
    /// Touch damage is flagged only while the skeleton's death flag is false; leaving the trigger
    /// clears it whatever that state.
    /// </summary>
    void OnTriggerEnter2D(Collider2D other)
    {
        if (other.tag == "Player" && Skeleton.GetComponent<skeletonAI>().death == false)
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
