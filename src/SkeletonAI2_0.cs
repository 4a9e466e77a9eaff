/*
 * Enemy moved by a NavMeshAgent in a 2D scene. Each physics step it finds the player by tag, sets
 * its draw order from relative height, then takes the first matching state: dead, frozen during
 * the player's timeout, chasing while alarm is set, standing at its spawn point, or walking back
 * to that point. The alarm comes from the paired alarmEnter2 trigger. Dying while touching the
 * player pays out once: +6 timeout charge and one knife returned through the player's Getknifed
 * flag.
 */
using UnityEngine;
using UnityEngine.AI;

public class SkeletonAI2_0 : MonoBehaviour
{
    PolygonCollider2D col1;
    public GameObject enemy;
    public GameObject Player;

    public GameObject Skelespawn;
    public bool touch;
    float range;
    public bool playerused;
    public bool alarm;
    public float Speed;

    public alarmEnter2 skeleton;
    public bool death;

    public GameObject gamemaster;
   
    public int counter;
    public float missingSpeed;
    public float zmienna;
    public bool onetime = true;
    public bool missing = true;
    public int missingTime = 100;
    Animator anim;
    Rigidbody2D skele;
    public float way_x;
    public float way_y;


    NavMeshAgent agent;

    SpriteRenderer skeletonSprite;

    // Start is called before the first frame update
    void Start()
    {
        anim = GetComponent<Animator>();
        skeletonSprite = GetComponent<SpriteRenderer>();
        skele = GetComponent<Rigidbody2D>();
        agent = GetComponent<NavMeshAgent>();
        gamemaster = GameObject.FindGameObjectWithTag("GameMaster");
        // Rotation and up-axis updates are turned off so that the agent does not turn the sprite
        // to match the navmesh's orientation.
        agent.updateRotation = false;
        agent.updateUpAxis = false;
        col1 = GetComponent<PolygonCollider2D>();
        death = false;
        onetime = true;
        touch = false;
    }

    void FixedUpdate()
    {
        // Looked up by tag every step; with no Player-tagged object this is null and the lines
        // below throw.
        Player = GameObject.FindGameObjectWithTag("Player");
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
            // Death stops the agent, makes the body static and disables the collider, so the
            // skeleton no longer moves or collides.
            agent.isStopped = true;
            skele.velocity = Vector2.zero;
            skele.bodyType = RigidbodyType2D.Static;
            anim.SetBool("Destroy", true);
            col1.enabled = false;
        }
        else if (Player.GetComponent<PlayerScript>().TimeoutEffect == true)
        {
            agent.isStopped = true;
            skele.velocity = Vector2.zero;
            anim.SetBool("stand", true);
            anim.SetFloat("walk_horizontal", 0f);
            anim.SetFloat("walk_vertical", 0f);
        }
        else if (alarm == true)
        {
            // The offset is skeleton minus player and is negated for the animator, so the walk
            // parameters point at the target: skeleton (2,0), player (5,1) gives way (-3,-1) and
            // walk values (3,1).
            way_x = transform.position.x - Player.transform.position.x;
            way_y = transform.position.y - Player.transform.position.y;

            agent.isStopped = false;
            agent.SetDestination(Player.transform.position);

            missing = true;

            anim.SetFloat("walk_horizontal", -way_x);
            anim.SetFloat("walk_vertical", -way_y);
            anim.SetBool("stand", false);
        }
        else if ((Mathf.Abs(transform.position.x - Skelespawn.transform.position.x) < 0.1f) && (Mathf.Abs(transform.position.y - Skelespawn.transform.position.y) < 0.1f))
        {
            anim.SetFloat("walk_horizontal", 0f);
            anim.SetFloat("walk_vertical", 0f);
            anim.SetBool("stand", true);
        }
        else
        {
            agent.isStopped = false;
            anim.SetBool("stand", false);
            agent.SetDestination(Skelespawn.transform.position);

            way_x = transform.position.x - Skelespawn.transform.position.x;
            way_y = transform.position.y - Skelespawn.transform.position.y;
            anim.SetFloat("walk_horizontal", -way_x);
            anim.SetFloat("walk_vertical", -way_y);
        }
        // The onetime flag limits the payout to one per skeleton; touch is cleared with it.
        if (touch && death && onetime)
        {
            gamemaster.GetComponent<GameMaster>().Time_outPercent += 6;
            Player.GetComponent<PlayerScript>().Getknifed = true;
            onetime = false;
            touch = false;

        }
        // True once the payout has happened.
        anim.SetBool("nonKnife", !onetime);
    }

}
