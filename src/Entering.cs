using UnityEngine;

public class Entering : MonoBehaviour
{
    /// <summary>
    /// Set once when the player enters and never cleared here.
    /// </summary>
    public bool wykrylo;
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
        if (other.tag == "Player")
        {
            wykrylo = true;
        }
    }
}
