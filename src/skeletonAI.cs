/*
 * Enemy moved without a navmesh. While alarmed it steps its transform toward the player and stores
 * its last offset from the player. When the alarm ends it keeps walking along that stored
 * direction for missingTime steps, then stands still until alarmed again. Player is not looked up
 * by tag here, so it must be assigned before FixedUpdate runs. Dying while touching the player
 * returns one knife to the player once.
 */
using UnityEngine;
using UnityEngine.AI;


public class skeletonAI : MonoBehaviour
{
    PolygonCollider2D col1;
    public GameObject enemy;
    public GameObject Player;
    public bool touch;
    float range;
    public bool playerused;
    public bool alarm;
    public float Speed;

    public alarmEnter skeleton;

    public bool death;
    public bool onetime = true;

    public int counter;
    public float missingSpeed;
    public float zmienna;
    /// <summary>
    /// Starts true, so a skeleton stands still until its first alarm; the chase clears it.
    /// </summary>
    public bool missing = true;
    public int missingTime = 100;

    Animator anim;
    Rigidbody2D skele;

    public float way_zapasowe_x;
    public float way_zapasowe_y;

    public float way_x;
    public float way_y;

    SpriteRenderer skeletonSprite;

    // Start is called before the first frame update
    void Start()
    {
        anim = GetComponent<Animator>();
        skeletonSprite = GetComponent<SpriteRenderer>();
        skele = GetComponent<Rigidbody2D>();
        col1 = GetComponent<PolygonCollider2D>();
        death = false;
        onetime = true;
        touch = false;


    }

    void FixedUpdate()
    {
        //shadow
        if (Player.transform.position.y > this.transform.position.y)
        {
            skeletonSprite.sortingOrder = 3;
        }
        else
        {
            skeletonSprite.sortingOrder = 1;
        }

        if (death)
        {
            skele.bodyType = RigidbodyType2D.Static;
            anim.SetBool("Destroy", true);
            col1.enabled = false;
        }
        else if (Player.GetComponent<PlayerScript>().TimeoutEffect == true)
        {
            skele.velocity = Vector2.zero;
            anim.SetBool("stand", true);
            anim.SetFloat("walk_horizontal", 0f);
            anim.SetFloat("walk_vertical", 0f);
        }
        else if (alarm == true)
        {

            way_x = transform.position.x - Player.transform.position.x;
            way_y = transform.position.y - Player.transform.position.y;
            way_zapasowe_x = way_x;
            way_zapasowe_y = way_y;

            // MoveTowards caps each step at Speed times the step time so it cannot overshoot the
            // player; inside FixedUpdate, Time.deltaTime gives the fixed step.
            transform.position = Vector2.MoveTowards(transform.position, Player.transform.position, Speed * Time.deltaTime);
            counter = 0;
            missing = false;

            anim.SetFloat("walk_horizontal", -way_x);
            anim.SetFloat("walk_vertical", -way_y);
            anim.SetBool("stand", false);

        }
        else if (missing)
        {

            anim.SetBool("stand", true);
            way_x = 0f;
            way_y = 0f;
            anim.SetFloat("walk_horizontal", way_x);
            anim.SetFloat("walk_vertical", way_y);

            GetComponent<Rigidbody2D>().velocity = Vector2.zero;
        }
        else
        {
            anim.SetBool("stand", false);

            // The velocity is player minus skeleton as of the last alarmed step, so speed equals
            // that distance: skeleton (0,0), player (3,4) gives velocity (3,4), 5 units per
            // second, independent of Speed.
            Vector2 walker = new Vector2(way_zapasowe_x, way_zapasowe_y);
            GetComponent<Rigidbody2D>().velocity = -walker;
            anim.SetFloat("walk_horizontal", -way_zapasowe_x);
            anim.SetFloat("walk_vertical", -way_zapasowe_y);
            counter++;
        }
        // The counter grows only while searching and is reset by the chase, so 100 search steps
        // end in standing still.
        if(counter == missingTime)
        {
            missing = true;
            counter = 0;
        }
        // Unlike SkeletonAI2_0, this payout adds no timeout charge; it only hands back a knife.
        if (touch==true && death== true && onetime== true)
        {
            anim.SetBool("nonKnife", true);
            Player.GetComponent<PlayerScript>().Getknifed = true;
            onetime = false;
            touch = false;
        }
    }


}
