/*
 * Sets the Alert animator bool while a Player-tagged collider is inside this trigger and clears it
 * when that collider leaves.
 */
using UnityEngine;

public class Transparency : MonoBehaviour
{
    Animator anim;
    // Start is called before the first frame update
    void Start()
    {
        anim = GetComponent<Animator>();
    }
    private void OnTriggerEnter2D(Collider2D collision)
    {
        if(collision.gameObject.tag=="Player")
        {
            anim.SetBool("Alert", true);
        }
    }

    private void OnTriggerExit2D(Collider2D collision)
    {
        if (collision.gameObject.tag == "Player")
        {
            anim.SetBool("Alert", false);
        }
    }
}
