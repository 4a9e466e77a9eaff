using UnityEngine;

public class HolePhysic : MonoBehaviour
{
    public  GameObject Player;
    // Start is called before the first frame update
    void Start()
    {
        Player = GameObject.FindGameObjectWithTag("Player");
    }

    // Update is called once per frame
    void Update()
    {
        
    }
    /// <summary>
    /// Anything tagged Enemy that enters the hole is destroyed; the player only gets the Above flag
    /// set and cleared.
    /// </summary>
    void OnTriggerEnter2D(Collider2D other)
    {
        if (other.tag == "Player")
        {
            Player.GetComponent<PlayerScript>().Above = true;
        }
        if(other.tag == "Enemy")
        {
            Destroy(other.gameObject);
        }
    }
    void OnTriggerExit2D(Collider2D other)
    {
        if (other.tag == "Player")
        {
            Player.GetComponent<PlayerScript>().Above = false;
        }
    }
}
