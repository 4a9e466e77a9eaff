/*
 * Runs the player each physics step. It reads the input axes to move the Rigidbody2D, and it runs
 * a knife throw counted in physics steps that spawns the knife prefab at one of four spawn points.
 * It also runs a dash that raises speed for a number of steps, and a timeout ability that spends
 * the GameMaster's full charge and switches two effect objects on and off. Shared state sits on
 * the GameMaster component, found by tag: knife count, timeout charge, and the death, win and
 * room-exit flags. Order inside FixedUpdate matters: throw input freezes movement before aiming is
 * read, and the death checks run last so that flags set earlier in the same step count.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class PlayerScript : MonoBehaviour
{
    Rigidbody2D rb2d;
    Animator anim;
    public GameObject TimeoutCastEffectPurple;
    public GameObject TimeoutEffectGrey;
    public GameObject Gamemaster;
    /// <summary>
    /// Set when touching the up, left or right door tags; the down door leaves it unchanged.
    /// </summary>
    public bool touchh = false;
    public bool touchDmg = false;
    /// <summary>
    /// Set by the skeleton scripts when one dies while touching the player; the next FixedUpdate
    /// turns it into one extra knife and clears it.
    /// </summary>
    public bool Getknifed = false;

    /// <summary>
    /// While true, axis input no longer drives movement; both the throw and the timeout set it, and
    /// the animStart counter releases it.
    /// </summary>
    public bool stopmovement = false;
    /// <summary>
    /// Counts physics steps while timeanim is true and is compared to animTime by equality, so
    /// animTime must stay a whole number; with 6, movement unfreezes on the sixth step, counting
    /// the one that started it.
    /// </summary>
    public float animStart;
    public float animTime = 6f;
    public bool timeanim = false;

    public float nextdash = 0f;
    /// <summary>
    /// Remaining dash steps; a dash sets it to 30, and each step that it is nonzero uses dashSpeed.
    /// </summary>
    public int dashtime = 0;
    /// <summary>
    /// While Above is true and no dash is running, fell is set, which kills the player in the same
    /// step.
    /// </summary>
    public bool Above = false;
    public bool Jumping = false;
    public bool fell = false;

    public float speed = 10f;
    public float dashSpeed = 30f;
    public float dashrate = 0.5f;

    public float nextEffect = 0f;
    public float Purplerate = 0.01f;
    public bool TimeoutEffect = false;
    public float nextTimeoutEffect = 0f;
    public float Timeouttime = 7f;

    public bool Isdead = false;

    public bool cos = false;

    public bool knifemoveTimeout = true;

    public Transform KnifeSpawn_right;
    public Transform KnifeSpawn_back;
    public Transform KnifeSpawn_front;
    public Transform KnifeSpawn_left;

    /// <summary>
    /// Throw direction code: 1 uses the back spawn (facing down), 2 right, 3 the front spawn
    /// (facing up), 4 left.
    /// </summary>
    public int side = 1;

    /// <summary>
    /// Its sides field receives the current side just before each knife is instantiated.
    /// </summary>
    public KnifeMovement knifeing;

    private bool spawnknife = false;

    private bool timestart = false;

    /// <summary>
    /// Steps since the throw started; at timeknife (3) the knife spawns, so with these values it
    /// appears on the third step, counting the throw step.
    /// </summary>
    private int startknife;

    public int timeknife = 3;

    public float nextknife = 0f;

    public GameObject knife;

    public GameObject DashIcon;

    /// <summary>
    /// canknife stays false from the throw until the knife spawns; can stays false until the Throw
    /// button is released, so holding the button throws only once.
    /// </summary>
    private bool canknife = true;

    private bool can = true;
    public float kniferate = 0.1f;

    public Vector2 movement;
    public Vector2 throwside;
    /// <summary>
    /// Last keeps the most recent nonzero movement, giving the facing direction while standing
    /// still.
    /// </summary>
    public Vector2 Last;

    void Start ()
    {
        rb2d = GetComponent<Rigidbody2D>();
        anim = GetComponent<Animator>();
        // Looked up once here; FixedUpdate reads the GameMaster component every step, so a
        // GameMaster-tagged object must exist at Start.
        Gamemaster = GameObject.FindGameObjectWithTag("GameMaster");
        Isdead = false;
        Above = false;
        Jumping = false;
    }

    void FixedUpdate ()
    {
       if (Getknifed)
        {
            Gamemaster.GetComponent<GameMaster>().KniveNumber++;
            Getknifed = false;
        }

        if (Input.GetButton("Throw") && canknife && can)
            {
            // A throw also needs the cooldown from nextknife to have passed and at least one knife
            // left.
            if (Time.time > nextknife && Gamemaster.GetComponent<GameMaster>().KniveNumber != 0)
            {
                stopmovement = true;
                anim.SetTrigger("Throw");
                canknife = false;
                timestart = true;
                can = false;
                nextknife = Time.time + kniferate;
                Gamemaster.GetComponent<GameMaster>().KniveNumber -= 1;
                timeanim = true;
            }
            }
        else
            can = true;
        if (stopmovement)
        {
            // On the first frozen step movement still holds last step's input, so it is zeroed and
            // the aim is taken from the axes; on later frozen steps movement is zero, so the aim
            // falls back to Last.
            if (movement.y == 0f && movement.x == 0f)
            {
                throwside.x = Last.x;
                throwside.y = Last.y;
            }
            else
            {
                movement.y = 0f;
                movement.x = 0f;
                throwside.x = Input.GetAxis("Horizontal");
                throwside.y = Input.GetAxis("Vertical");
            }
        }
        else
        {
            movement.x = Input.GetAxis("Horizontal");
            movement.y = Input.GetAxis("Vertical");
        }

        // Side follows the larger axis of Last; ties, including Last = (0,0), take the vertical
        // branch, so a player who has never moved throws with side 1.
        if (Mathf.Abs(Last.x) > Mathf.Abs(Last.y))
        {
            if (Last.x > 0f)
            {
                side = 2;
            }
            else
            {
                side = 4;
            }
        }
        else
        {
            if (Last.y > 0f)
            {
                side = 3;
            }
            else
            {
                side = 1;
            }
        }
        if (timestart)
        {
            startknife++;
        }
        if (timeanim)
        {
            animStart++;
        }
        if (startknife == timeknife)
        {
            spawnknife = true;
            timestart = false;
            startknife = 0;
        }
        if (animStart == animTime)
        {
            timeanim = false;
            stopmovement = false;
            animStart = 0f;
        }
        anim.SetFloat("ThrowHorizontal", throwside.x);
        anim.SetFloat("ThrowVertical", throwside.y);
        // The spawn point is chosen from the side computed from Last in this step; canknife is set
        // again only after the spawn, which allows the next throw.
        if (spawnknife == true)
        {
            knifeing.sides = side;
            if (side == 3)
            {
                Instantiate(knife, KnifeSpawn_front.position, KnifeSpawn_front.rotation);
            }
            if (side == 1)
            {
                Instantiate(knife, KnifeSpawn_back.position, KnifeSpawn_back.rotation);
            }
            if (side == 2)
            {
                Instantiate(knife, KnifeSpawn_right.position, KnifeSpawn_right.rotation);
            }
            if (side == 4)
            {
                Instantiate(knife, KnifeSpawn_left.position, KnifeSpawn_left.rotation);
            }
            canknife = true;
            spawnknife = false;
        }

        if (movement.x == 0f && movement.y == 0f)
        {
            anim.SetFloat("LastHorizontal", Last.x);
            anim.SetFloat("LastVertical", Last.y);
            anim.SetBool("stay", true);
        }
        else
        {
            // The animator gets Last before it is updated, so LastHorizontal and LastVertical lag
            // one step behind the movement.
            anim.SetBool("stay", false);
            anim.SetFloat("LastHorizontal", Last.x);
            anim.SetFloat("LastVertical", Last.y);
            Last.x = movement.x;
            Last.y = movement.y;
        }
        // When both throwside components share a sign, side is refined from them, for example
        // (-0.3,-0.8) gives 1 because -0.3 < -0.8 is false; mixed signs keep the value from Last,
        // and the next step recomputes side from Last before any spawn.
        if (throwside.x <= 0f && throwside.y <= 0f)
        {
            if (throwside.x  < throwside.y)
            {
                side = 4;
            }
            else
            {
                side = 1;
            }
        }
        if (throwside.x >= 0f && throwside.y >= 0f)
        {
            if (throwside.x > throwside.y)
            {
                side = 2;
            }
            else
            {
                side = 3;
            }
        }
        anim.SetFloat("ThrowHorizontal", throwside.x);
        anim.SetFloat("ThrowVertical", throwside.y);
        // Speed is changed further down, so a dash started this step moves at dashSpeed from the
        // next step onward, for 30 steps.
        rb2d.MovePosition(rb2d.position + movement * speed * Time.fixedDeltaTime);
        anim.SetFloat("Horizontal", movement.x);
        anim.SetFloat("Vertical", movement.y);
        anim.SetFloat("Speed", movement.sqrMagnitude);
        if (Input.GetButton("Dash"))
        {
            // A dash needs held movement and the dashrate cooldown (0.5 s); any other case clears
            // the Dash animator bool.
            if (movement.x != 0f || movement.y != 0f)
            {
                if (Time.time > nextdash)
                {
                    DashIcon.GetComponent<DashIconScript>().CanDash = false;
                    nextdash = Time.time + dashrate;
                    anim.SetBool("Dash", true);
                    dashtime = 30;
                    Jumping = true;
                }
                else
                    anim.SetBool("Dash", false);
            }
            else
                anim.SetBool("Dash", false);
        }
       else
            anim.SetBool("Dash", false);
       // Enables the dash icon again once the cooldown has passed.
       if (Time.time> nextdash && !DashIcon.GetComponent<DashIconScript>().CanDash)
        {
            DashIcon.GetComponent<DashIconScript>().CanDash = true;
        }
        if (dashtime != 0)
        {
            // Counting down from 30 gives 30 steps at dashSpeed; when the count reaches zero,
            // speed returns to 10 and Jumping clears, which lets the fall check fire.
            speed = dashSpeed;
            dashtime -= 1;
        }
        else
        {
            speed = 10f;
            Jumping = false;
        }
        if (Above == true && Jumping == false)
        {
            fell = true;
        }

        // Needs a charge of at least 100. It resets the charge, freezes movement through the same
        // 6-step timeanim counter, shows the purple cast effect for Purplerate seconds, then the
        // grey effect until Timeouttime seconds have passed.
        if (Input.GetButton("Timeout") && Gamemaster.GetComponent<GameMaster>().Time_outPercent>=100f)
        {
            Gamemaster.GetComponent<GameMaster>().Time_outUsed = true;
            Gamemaster.GetComponent<GameMaster>().Time_outPercent = 0f;
            stopmovement = true;
            nextEffect = Time.time + Purplerate;
            anim.SetTrigger("Time_out");
            TimeoutEffect = true;
            nextTimeoutEffect = Time.time + Timeouttime;
            knifemoveTimeout = false;
            TimeoutCastEffectPurple.SetActive(true);
            timeanim = true;
        }
        // After the timeout window both time checks pass every step, so the grey effect is
        // switched on and straight back off, ending inactive.
        if (Time.time > nextEffect)
        {  
           TimeoutCastEffectPurple.SetActive(false);
           TimeoutEffectGrey.SetActive(true);
        }
        if (Time.time > nextTimeoutEffect)
        {
            TimeoutEffect = false;
            TimeoutEffectGrey.SetActive(false);
        }
        if (fell == true)
        {
            Isdead = true;
        }   
        // Contact damage kills only while no timeout is active.
        if (TimeoutEffect == false && touchDmg == true)
        {
            Isdead = true;
        }
        // Isdead is never cleared here, so once set the death flag is sent to the GameMaster every
        // step.
        if (Isdead == true)
        {
            Gamemaster.GetComponent<GameMaster>().PlayerDeath = true;
        }
      
    }
      void OnCollisionEnter2D (Collision2D collision)
    {
        // Each door tag sets an EnterSide code from 1 to 4 and requests a room exit from the
        // GameMaster.
        if (collision.gameObject.tag == "DoorUp")
        {
            Gamemaster.GetComponent<GameMaster>().EnterSide = 1;
            Gamemaster.GetComponent<GameMaster>().RoomExit = true;
            touchh = true;
        }
        if (collision.gameObject.tag == "Ending")
        {
            Gamemaster.GetComponent<GameMaster>().Winek = true;
        }
        if(collision.gameObject.tag=="DoorDown")
        {
            Gamemaster.GetComponent<GameMaster>().EnterSide = 2;
            Gamemaster.GetComponent<GameMaster>().RoomExit = true;

        }
        if (collision.gameObject.tag == "DoorLeft")
        {
            Gamemaster.GetComponent<GameMaster>().EnterSide = 3;
            Gamemaster.GetComponent<GameMaster>().RoomExit = true;
            touchh = true;
        }
        if (collision.gameObject.tag == "DoorRight")
        {
            Gamemaster.GetComponent<GameMaster>().EnterSide = 4;
            Gamemaster.GetComponent<GameMaster>().RoomExit = true;
            touchh = true;
        }
    }
}
