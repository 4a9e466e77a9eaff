/*
 * Plays the timeout gauge animation from GameMaster state each physics step: it fires Used once
 * per activation and feeds the current charge percent.
 */
using UnityEngine;

public class Time_outUsing : MonoBehaviour
{
    public GameObject gamemaster;
    Animator anim;
    // Start is called before the first frame update
    void Start()
    {
        gamemaster = GameObject.FindGameObjectWithTag("GameMaster");
        anim = GetComponent<Animator>();
    }

    void FixedUpdate()
    {
        if (gamemaster.GetComponent<GameMaster>().Time_outUsed)
        {
            anim.SetTrigger("Used");
            // Clearing the flag that PlayerScript sets makes the trigger fire once per timeout
            // use.
            gamemaster.GetComponent<GameMaster>().Time_outUsed = false;
        }
        anim.SetFloat("TimePercentLevel", gamemaster.GetComponent<GameMaster>().Time_outPercent);
    }
}
