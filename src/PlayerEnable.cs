/*
 * Puts the player at one of this room's four spawn points when GameMaster signals a room change
 * through Enter, chosen by EnterSide, then clears Enter so the move happens once.
 */
using UnityEngine;

public class PlayerEnable : MonoBehaviour
{
    public GameObject SpawnUp;
    public GameObject SpawnDown;
    public GameObject SpawnLeft;
    public GameObject SpawnRight;
    public GameObject Gamemaster;
    public GameObject Player;
    // Start is called before the first frame update
    void Start()
    {
        Gamemaster = GameObject.FindGameObjectWithTag("GameMaster");
        Player = GameObject.FindGameObjectWithTag("Player");
    }

    // Update is called once per frame
    void Update()
    {
        // Looked up again each frame; FindGameObjectWithTag returns only active objects, so the
        // player must be active.
        Gamemaster = GameObject.FindGameObjectWithTag("GameMaster");
        Player = GameObject.FindGameObjectWithTag("Player");

        if (Gamemaster.GetComponent<GameMaster>().Enter == true)
        {
            // EnterSide comes from GameMaster's room change. For example, EnterSide 4, where
            // GameMaster moved l up by one, puts the player at SpawnLeft; unknown values use
            // SpawnUp.
            switch (Gamemaster.GetComponent<GameMaster>().EnterSide)
            {
                case 1:
                    Player.transform.position = SpawnDown.transform.position;

                    break;
                case 2:
                    Player.transform.position = SpawnUp.transform.position;
                    break;
                case 3:
                    Player.transform.position = SpawnRight.transform.position;
                    break;
                case 4:
                    Player.transform.position = SpawnLeft.transform.position;
                    break;
                default:
                    Player.transform.position = SpawnUp.transform.position;
                    break;
            }
            Gamemaster.GetComponent<GameMaster>().Enter = false;
        }
    }
}
