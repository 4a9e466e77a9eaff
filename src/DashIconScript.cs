using UnityEngine;

/// <summary>
/// Drives the dash icon's "CanDash" animator flag from the public CanDash field every frame.
/// </summary>
public class DashIconScript : MonoBehaviour
{
    Animator anim;

    public bool CanDash = true;
    // Start is called before the first frame update
    void Start()
    {
        anim = GetComponent<Animator>();
        CanDash = true;
    }

    // Update is called once per frame
    void Update()
    {
        anim.SetBool("CanDash", CanDash);
    }
}
