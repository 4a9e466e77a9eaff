using UnityEngine;

/// <summary>
/// Forwards hits on this hitbox to SkeletonAI2_0: a knife sets death, the player sets touch while
/// inside.
/// </summary>
public class Hitbox2 : MonoBehaviour
{
    public GameObject Skeleton;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    void OnTriggerEnter2D(Collider2D other)
    {
        if (other.gameObject.tag == "Knife")
        {
            Skeleton.GetComponent<SkeletonAI2_0>().death = true;
        }
        if (other.gameObject.tag == "Player")
        {
            Skeleton.GetComponent<SkeletonAI2_0>().touch = true;
        }
    }

    void OnTriggerExit2D(Collider2D other)
    {
        if (other.gameObject.tag == "Player")
        {
            Skeleton.GetComponent<SkeletonAI2_0>().touch = false;
        }
    }
}
