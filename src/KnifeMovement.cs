/*
 * Moves a thrown knife in the direction given by sides, tells its Animator that direction, and
 * holds it still while the player's TimeoutEffect is on. Hitting a wall sticks it in place, and a
 * stuck knife touched by the player sets Getknifed and is destroyed.
 */
using UnityEngine;
using UnityEngine.SceneManagement;


public class KnifeMovement : MonoBehaviour
{
    Rigidbody2D rb2d;
    public float speed;
    public GameObject enemy;
    public PlayerScript Player;
    Animator anim;
    /// <summary>
    /// 1 to 4 pick the direction (1: -y, 2: +x, 3: +y, 4: -x) and 5 means stuck in a wall; any
    /// other value moves the knife along +x, even during TimeoutEffect.
    /// </summary>
    public int sides;
    public bool timestopped;
    // Start is called before the first frame update
    void Start()
    {
        rb2d = GetComponent<Rigidbody2D>();
        anim = GetComponent<Animator>();
        timestopped = false;
        Player = GameObject.FindWithTag("Player").GetComponent<PlayerScript>();
    }

    // Update is called once per frame
    void Update()
    {
        // The speed on the moving axis is 0.1 * speed units per second, so speed 50 gives 5.
        switch (sides)
        {
            case 1:
                anim.SetInteger("Side", 1);
                if (!Player.TimeoutEffect)
                    rb2d.velocity = new Vector2(0, -0.1f * speed);
                else rb2d.velocity = new Vector2(0, 0);
                break;
            case 2:
                anim.SetInteger("Side", 2);
                if (!Player.TimeoutEffect)
                    rb2d.velocity = new Vector2(0.1f * speed, 0);
                else rb2d.velocity = new Vector2(0, 0);
                break;
            case 3:
                anim.SetInteger("Side", 3);
                if (!Player.TimeoutEffect)
                    rb2d.velocity = new Vector2(0, 0.1f * speed);
                else rb2d.velocity = new Vector2(0, 0);
                break;
            case 4:
                anim.SetInteger("Side", 4);
                if (!Player.TimeoutEffect)
                    rb2d.velocity = new Vector2(-0.1f * speed, 0);
                else rb2d.velocity = new Vector2(0, 0);
                break;
            case 5:
                anim.SetBool("InWall", true);
                rb2d.velocity = new Vector2(0, 0);
                break;

            default:
                rb2d.velocity = new Vector2(0.1f * speed, 0);
                break;
        }

    }
    void OnTriggerEnter2D(Collider2D other)
    {
        if (other.tag == "Sciana")
            sides = 5;
        // Retagging the hitbox as DeadBody stops it matching Hitbox again, so later knives no
        // longer destroy themselves on it.
        if(other.tag == "Hitbox")
        {
            other.tag = "DeadBody";
            Destroy(gameObject);
        }
        if (other.tag == "Player")
        {
            // Only a knife stuck in a wall can be picked up; a flying one does nothing to the
            // player.
            if (sides == 5)
            {
                Player.Getknifed = true;
                Destroy(gameObject);
            }
        }
    }
}
