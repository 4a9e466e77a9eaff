/*
 * Counts frames to run a door animation in two stages: while the player stands in the trigger it
 * counts up to opentime and then sets Opened, and after the player leaves it counts up again
 * before clearing Opened.
 */
using UnityEngine;

public class DoorScript : MonoBehaviour
{
    Animator anim;
    public float opentime;
    public float opening;
    bool isopen;
    bool endingAction;
    // Start is called before the first frame update
    void Start()
    {
        anim = GetComponent<Animator>();
    }

    // Update is called once per frame
    void Update()
    {
      
        if (isopen && !endingAction)
        {
            // opening rises by 1 each frame and a stage ends only when it equals opentime exactly,
            // so opentime 30 ends a stage on the 30th frame counted from 0; leaving the trigger
            // before that keeps the partial count.
            opening++;
            
        }
        if(opening == opentime)
        {
            opening = 0;
            endingAction = true;
            anim.SetBool("Opened", true);
        }
        if (!isopen && endingAction)
        {
            opening++;
        }
        if (opening == opentime)
        {
            opening = 0;
            endingAction = false;
            anim.SetBool("Opened", false);
        }
    }

    void OnTriggerEnter2D(Collider2D other)
    {
        if (other.tag == "Player")
        {
            anim.SetBool("IsOpen", true);
            isopen = true;
        }
    }

    void OnTriggerExit2D(Collider2D other)
    {
        if (other.tag == "Player")
        {
            anim.SetBool("IsOpen", false);
            isopen = false;
        }
    }
}
