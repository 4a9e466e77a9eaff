using UnityEngine;

/// <summary>
/// Hit box of a skeletonAI enemy: knives kill it and player contact is tracked, so collecting the
/// knife needs both.
/// </summary>
public class SkeleHit : MonoBehaviour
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
        if (other.gameObject.tag=="Knife")
        {
            Skeleton.GetComponent<skeletonAI>().death = true;
        }
        if (other.gameObject.tag == "Player")
        {
            Skeleton.GetComponent<skeletonAI>().touch = true;

        }
    }
    void OnTriggerExit2D(Collider2D other)
    {
        if (other.gameObject.tag == "Player")
        {
            Skeleton.GetComponent<skeletonAI>().touch = false;

        }
    }
}
