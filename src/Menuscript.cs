/*
 * A two-option menu: W or S switches which of Enter and Run is shown, and the Enter button sends
 * Starting or Ending to GameMaster depending on which one is shown.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class Menuscript : MonoBehaviour
{
    public GameObject Enter;
    public GameObject Run;
    public GameObject GameMaster;

    // Start is called before the first frame update
    void Start()
    {
        this.GameMaster = GameObject.FindGameObjectWithTag("GameMaster");
    }

    // Update is called once per frame
    void Update()
    {
        if (Input.GetKeyDown(KeyCode.S) || (Input.GetKeyDown(KeyCode.W)))
        {
            if (Enter.activeSelf == true)
            {
                Enter.SetActive(false);
                Run.SetActive(true);
            }
            else
            {
                Enter.SetActive(true);
                Run.SetActive(false);
            }
        }

        // GetButton stays true while the button is held, so the flag is set every frame until
        // release; GameMaster clears Starting after handling it.
        if (Input.GetButton("Enter"))
        {
            if (Enter.activeSelf == true)
            {
                GameMaster.GetComponent<GameMaster>().Starting = true;
            }
            else
            {
                GameMaster.GetComponent<GameMaster>().Ending = true;
            }
                
        }
        
    }
}
