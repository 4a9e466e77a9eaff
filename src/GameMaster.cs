/*
 * Builds a random map of rooms on a 25 by 25 grid at scene start, creates one room object per
 * filled cell, and then runs the game from flags that other scripts set. Start calls generator
 * until no placed room is left ungrown, then Reading instantiates the prefabs into Level. Update
 * reacts to Starting, Ending, RoomExit, PlayerDeath and Winek, and changes which room object is
 * active by moving k and l across the grid. The Bon objects and endingstatue depend on
 * BonifacyAppearance, and they are shown only while the centre room at 12,12 is active.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class GameMaster : MonoBehaviour
{

    [SerializeField] public bool Time_outUsed = false;
    [SerializeField] public float Time_outPercent = 100; //DONT TOUCH IT
    [SerializeField] public GameObject Player;
    [SerializeField] public GameObject Camera;
    [SerializeField] public GameObject MainMenu;
    [SerializeField] public GameObject Camera1;
    [SerializeField] public GameObject Camera2;
    [SerializeField] public GameObject End;
    [SerializeField] public GameObject Music;
    [SerializeField] public GameObject Gameover;
    [SerializeField] public GameObject Bon1;
    [SerializeField] public GameObject Bon2;
    [SerializeField] public GameObject Bon3;
    [SerializeField] public GameObject Bon4;
    [SerializeField] public GameObject endingstatue;


    /// <summary>
    /// Set after a room change; PlayerEnable reads it, moves the player to a spawn point of the new
    /// room and clears it.
    /// </summary>
    [SerializeField] public bool Enter;
    [SerializeField] public bool Winek;
    [SerializeField] public bool PlayerDeath = false;


    [SerializeField] public int EnterSide;                  //Side, which player Enter level
    //1-from UP
    //2-from DOWN
    //3-from RIGHT
    //4-form LEFT

    [SerializeField] public bool Starting = false;              //start button pressed
    [SerializeField] public bool Ending = false;                //end button pressed
    [SerializeField] public bool RoomExit = false;              

    [SerializeField] public int BonifacyAppearance = 0;         //number of glasses on bonifacy neck
    //MATRYCE

    [SerializeField] public int k = 12;                 //Player in i part of matrix      (getting next left / right level)
    /// <summary>
    /// k and l start at 12,12, the seed room's cell, and Update treats Level[k, l, 0] as the
    /// current room.
    /// </summary>
    [SerializeField] public int l = 12;                 //Player in r part of matrix      (getting next up / down level)
    /// <summary>
    /// KnifeNumbers passes this value to its Animator every frame.
    /// </summary>
    [SerializeField] public int KniveNumber = 3;        //Number of player knives
    /// <summary>
    /// Reading fills this at the same indices as tab, and slots whose cell is 0 stay null; only
    /// layer 0 is used.
    /// </summary>
    [SerializeField] public GameObject[,,] Level = new GameObject[25, 25, 2];      //                                instantiated levels
    [SerializeField] public GameObject levelSpawn;                  //spawner of levels
    /// <summary>
    /// Layer 0 holds each cell's room type, where 0 is empty and 1 to 11 pick the prefabs below;
    /// layer 1 becomes 1 once generator has grown rooms out of that cell.
    /// </summary>
    [SerializeField] public int[,,] tab = new int[25, 25, 2];      //matrix of levels
    [SerializeField] public GameObject TwoDoorsLevel1;              //prefab of level with doors
    [SerializeField] public GameObject TwoDoorsLevel2;              //prefab of level with doors
    [SerializeField] public GameObject TwoDoorsLevel3;              //prefab of level with doors
    [SerializeField] public GameObject TwoDoorsLevel4;              //prefab of level with doors
    [SerializeField] public GameObject TwoDoorsLevel5;              //prefab of level with doors
    [SerializeField] public GameObject TwoDoorsLevel6;              //prefab of level with doors
    [SerializeField] public GameObject FourDoorsLevel7;             //prefab of level with doors
    [SerializeField] public GameObject OneDoorLevel8;               //prefab of level with doors
    [SerializeField] public GameObject OneDoorLevel9;               //prefab of level with doors
    [SerializeField] public GameObject OneDoorLevel10;              //prefab of level with doors
    [SerializeField] public GameObject OneDoorLevel11;              //prefab of level with doors

    /// <summary>
    /// Starts at 4 for the rooms placed around the seed and rises by one for each room generator
    /// adds.
    /// </summary>
    [SerializeField] public int ilosc_pokoi = 4;                //number of rooms
    [SerializeField] public bool generated = false;             //checking that level is generated
    [SerializeField] public bool red = false;                   //checking that matrix is read

    /// <summary>
    /// The row index is the candidate type for the new cell, and Mozna accepts a neighbour if its
    /// type equals any of the row's six entries, so repeats such as 1, 1 only pad a row. Rows 0 and
    /// 7 hold only -1, which no cell gets, so those types pass only beside empty cells or the grid
    /// edge.
    /// </summary>
    [SerializeField]
    public int[,] tab_G = new int[12, 6] {
       // Tablica przędrzanych kierunków dla wszystkich plańszy  ze strony GÓRY pokoju
       {-1,  -1, -1, -1, -1, -1 },
       {1 ,  4, 6, 9,  1, 1 },
       {2,   3, 5, 8, 10, 11},
       {1 ,  4, 6, 9,  1, 1 },
       {2,   3, 5, 8, 10, 11 },
       {1,   4, 6, 9,  1, 1 },
       {2,   3, 5, 8, 10, 11 },
       {-1,  -1, -1, -1, -1, -1 },
       {1 ,  4, 6, 9,  1, 1 },
       {2,   3, 5, 8, 10, 11 },
       {2 ,  3, 5, 8, 10, 11 },
       {2,   3, 5, 8, 10, 11 }
   };

    [SerializeField]
    public int[,] tab_D = new int[12, 6] {
        // Tablica przędrzanych kierunków dla wszystkich zrobionywchplańszy ze strony DOŁU pokoju
        {-1,  -1, -1, -1, -1, -1 },
        {1, 3, 5,8,  1, 1 },
        {2, 4, 6, 9, 10, 11 },
        {2, 4, 6, 9, 10, 11 },
        {1, 3, 5, 8,  1, 1 },
        {2, 4, 6, 9, 10, 11 },
        {1, 3, 5,8,  1, 1 },
        {-1,  -1, -1, -1, -1, -1 },
        {2, 4, 6, 9, 10, 11 },
        {1, 3, 5,8,  1, 1 },
        {2, 4, 6, 9, 10, 11 },
        {2, 4, 6, 9, 10, 11 },
    };

    [SerializeField]
    public int[,] tab_L = new int[12, 6] {
        // Tablica przędrzanych kierunków dla wszystkich zrobionywchplańszy ze strony LEWEGO pokoju
        {-1,  -1, -1, -1, -1, -1 },
        {1,   3, 6, 8,  9, 10},
        {2,   4, 5, 11,2, 2 },
        {2,   4, 5, 11,2, 2 },
        {1,   3, 6, 8,  9, 10},
        {1,   3, 6, 8,  9, 10},
        {2,   4, 5, 11, 2, 2 },
        {-1,  -1, -1, -1, -1, -1 },
        {1,   3, 6, 8,  9, 10},
        {1,   3, 6, 8,  9, 10},
        {2,   4, 5, 11, 2, 2 },
        {1,   3, 6, 8,  9, 10}
    };

    [SerializeField]
    public int[,] tab_P = new int[12, 6] {
        // Tablica przędrzanych kierunków dla wszystkich zrobionywchplańszy ze strony PRAWEGO pokoju
        {-1,  -1, -1, -1, -1, -1 },
        {  1, 4, 5, 8, 9, 11},
        {  2, 3, 6, 10, 2, 2 },
        {  1, 4, 5, 8, 9, 11},
        {  2, 3, 6, 10, 2, 2 },
        {  2, 3, 6, 10, 2, 2 },
        {  1, 4, 5, 8, 9, 11},
        {-1,  -1, -1, -1, -1, -1 },
        {  1, 4, 5, 8, 9, 11},
        {  1, 4, 5, 8, 9, 11},
        {  1, 4, 5, 8, 9, 11},
        {  2, 3, 6, 10, 2, 2 },
    };

    public int rotacja;
    /// <summary>
    /// Bounds for Random.Range in generator; both are set again for every cell.
    /// </summary>
    public int a;
    public int b;

    /// <summary>
    /// Scans every cell and returns true if any of them holds a room whose layer-1 flag is still 0;
    /// this keeps generator's outer loop running.
    /// </summary>
    public bool Czyjest()       //Is anything in a level that i created, is not connected to another level
    {
        bool znaleziono = false;
        for (int j = 0; j < 25; j++)
            for (int k = 0; k < 25; k++)
            {
                if (tab[j, k, 0] != 0 && tab[j, k, 1] == 0)
                    znaleziono = true;
            }
        return znaleziono;
    }

    /// <summary>
    /// The neighbour at X - 1 is checked with tab_G and X + 1 with tab_D, Y - 1 with tab_L and Y +
    /// 1 with tab_P. An empty neighbour, or one outside the grid, always passes.
    /// </summary>
    public bool Mozna(int X, int Y, int nowy)       //checking that the new room fits the rooms around the spot
    {
        // Each flag records whether one neighbour passes for at least one of the six entries, and
        // the room fits only if all four pass. The edge tests come first, so tab is never read at
        // index -1 or 25. Example: for type 1 at 10,12 next to the type 1 at 11,12, row 1 of tab_D
        // holds 1, so D passes, and the other three neighbours are empty at the start.
        bool G = false;
        bool D = false;
        bool L = false;
        bool P = false;
        for (int j = 0; j < 6; j++)
        {
            if (X == 0 || tab_G[nowy, j] == tab[X - 1, Y, 0] || tab[X - 1, Y, 0] == 0)
                G = true;
            if (X == 24 || tab_D[nowy, j] == tab[X + 1, Y, 0] || tab[X + 1, Y, 0] == 0)
                D = true;
            if (Y == 0 || tab_L[nowy, j] == tab[X, Y - 1, 0] || tab[X, Y - 1, 0] == 0)
                L = true;
            if (Y == 24 || tab_P[nowy, j] == tab[X, Y + 1, 0] || tab[X, Y + 1, 0] == 0)
                P = true;
        }

        if (G == true && D == true && L == true && P == true)
            return true;
        return false;
    }

    /// <summary>
    /// Scratch values for generator: x and y mark the cell being filled and liczba is the type
    /// tried there.
    /// </summary>
    public int x;
    public int y;
    public int liczba;
    #region Generator

    /// <summary>
    /// Places a seed room at the centre, then sweeps the whole grid while Czyjest finds an ungrown
    /// room. Each sweep picks one cell next to each ungrown room, fills it with a fitting type and
    /// marks the room grown. Example: for the type 1 at 11,12, cell 10,12 is empty so x becomes 10,
    /// and 12,12 is filled so x stays; a fitting type is then placed at 10,12 and ilosc_pokoi
    /// rises.
    /// </summary>
    private void generator()        //generating the level configuration
    {
        // The seed is marked grown at once, so growth starts from its four neighbours: type 1 at
        // 11,12 and 13,12, and type 2 at 12,11 and 12,13.
        tab[12, 12, 0] = 7;
        tab[12, 12, 1] = 1;

        tab[11, 12, 0] = 1;
        tab[11, 12, 1] = 0;

        tab[13, 12, 0] = 1;
        tab[13, 12, 1] = 0;

        tab[12, 11, 0] = 2;
        tab[12, 11, 1] = 0;

        tab[12, 13, 0] = 2;
        tab[12, 13, 1] = 0;

        while (Czyjest())
        {
            // Here and in Czyjest the local k hides the field k, so the player's grid position is
            // not changed.
            for (int i = 0; i < 25; i++)
                for (int k = 0; k < 25; k++)
                {

                    // Once 20 rooms exist, types 8 to 11 are drawn where one fits; Random.Range
                    // with ints excludes b, so 12 is never picked.
                    if (ilosc_pokoi >= 20)
                    {
                        a = 8;
                        b = 12;
                    }
                    else
                    {
                        a = 1;
                        b = 12;
                    }

                    if (tab[i, k, 1] == 0 && tab[i, k, 0] != 0)
                    {
                        x = i;
                        y = k;

                        // Types 1 to 6 each check two sides and move x or y one step for each
                        // empty side; types with no case leave x and y on the cell itself.
                        switch (tab[i, k, 0])
                        {
                            case 1:
                                if (tab[i - 1, k, 0] == 0)      //left
                                    x--;
                                if (tab[i + 1, k, 0] == 0)      //right
                                    x++;

                                break;
                            case 2:
                                if (tab[i, k - 1, 0] == 0)      //down
                                    y--;
                                if (tab[i, k + 1, 0] == 0)      //up
                                    y++;

                                break;
                            case 3:
                                if (tab[i - 1, k, 0] == 0)      //left
                                    x--;
                                if (tab[i, k - 1, 0] == 0)      //down
                                    y--;

                                break;
                            case 4:
                                if (tab[i + 1, k, 0] == 0)      //right
                                    x++;
                                if (tab[i, k + 1, 0] == 0)      //up
                                    y++;

                                break;
                            case 5:
                                if (tab[i - 1, k, 0] == 0)      //left
                                    x--;
                                if (tab[i, k + 1, 0] == 0)      //up
                                    y++;

                                break;
                            case 6:
                                if (tab[i + 1, k, 0] == 0)      //right
                                    x++;
                                if (tab[i, k - 1, 0] == 0)      //down
                                    y--;

                                break;
                        }

                        // Where doors of two rooms already lead in, no type 8 to 11 fits, so any
                        // type is drawn.
                        if (!Mozna(x, y, 8) && !Mozna(x, y, 9) && !Mozna(x, y, 10) && !Mozna(x, y, 11))
                            a = 1;

                        // On the grid border only types 8 to 11 are drawn, and those are marked
                        // grown below, so the switch never looks past the edge from a border cell.
                        if (x == 0 || y == 0 || x == 24 || y == 24)
                        {
                            a = 8;
                            b = 12;
                        }

                        // liczba starts at 0, which Mozna accepts only where no neighbour holds a
                        // room, so beside a room the loop moves on to random draws in [a, b) until
                        // one fits; 7 is rejected, so the seed stays the only type 7.
                        liczba = 0;

                        while (tab[x, y, 0] == 0)
                        {

                            if (Mozna(x, y, liczba) && liczba != 7)
                                tab[x, y, 0] = liczba;
                            else
                            {
                                liczba = Random.Range(a, b);
                            }
                        }

                        // Types 8 to 11 get their grown flag at once, so they never add neighbours
                        // and a branch ends there.
                        if (liczba > 7)
                        {
                            tab[x, y, 1] = 1;
                        }

                        // If x and y did not move, tab[x, y, 0] is already set and only this cell
                        // is marked done, with no room counted.
                        tab[i, k, 1] = 1;
                        if (x != i || y != k)
                            ilosc_pokoi++;
                    }
                }
        }
        // Set only after the loop ends; Start checks it before calling Reading.
        generated = true;
    }

    #endregion


    #region Reader

    /// <summary>
    /// Every room prefab is created at levelSpawn's position and rotation, so all rooms share one
    /// spot; cells holding 0 create nothing, and red is set once all 625 cells have been read.
    /// </summary>
    private void Reading()      //reading it and assigning everything
    {
        for (int j = 0; j < 25; j++)
            for (int k = 0; k < 25; k++)
            {
                switch (tab[j, k, 0])       
                {
                    case 1:
                        Level[j, k, 0] = Instantiate(TwoDoorsLevel1, levelSpawn.transform.position, levelSpawn.transform.rotation);
                        break;
                    case 2:
                        Level[j, k, 0] = Instantiate(TwoDoorsLevel2, levelSpawn.transform.position, levelSpawn.transform.rotation);
                        break;
                    case 3:
                        Level[j, k, 0] = Instantiate(TwoDoorsLevel3, levelSpawn.transform.position, levelSpawn.transform.rotation);
                        break;
                    case 4:
                        Level[j, k, 0] = Instantiate(TwoDoorsLevel4, levelSpawn.transform.position, levelSpawn.transform.rotation);
                        break;
                    case 5:
                        Level[j, k, 0] = Instantiate(TwoDoorsLevel5, levelSpawn.transform.position, levelSpawn.transform.rotation);
                        break;
                    case 6:
                        Level[j, k, 0] = Instantiate(TwoDoorsLevel6, levelSpawn.transform.position, levelSpawn.transform.rotation);
                        break;
                    case 7:
                        Level[j, k, 0] = Instantiate(FourDoorsLevel7, levelSpawn.transform.position, levelSpawn.transform.rotation);
                        break;
                    case 8:
                        Level[j, k, 0] = Instantiate(OneDoorLevel8, levelSpawn.transform.position, levelSpawn.transform.rotation);
                        break;
                    case 9:
                        Level[j, k, 0] = Instantiate(OneDoorLevel9, levelSpawn.transform.position, levelSpawn.transform.rotation);
                        break;
                    case 10:
                        Level[j, k, 0] = Instantiate(OneDoorLevel10, levelSpawn.transform.position, levelSpawn.transform.rotation);
                        break;
                    case 11:
                        Level[j, k, 0] = Instantiate(OneDoorLevel11, levelSpawn.transform.position, levelSpawn.transform.rotation);
                        break;
                    default:
                        break;
                }
                  
            }
        red = true;
    }
    #endregion

    // Start is called before the first frame update
    void Start()
    {
        // generator returns only when the map is complete, so generated is already true and
        // Reading runs in this same frame.
        PlayerDeath = false;
        EnterSide = 4;
        BonifacyAppearance = 0;
        generator();
        if(generated == true)
        Reading();
    }

    // Update is called once per frame
    void Update()
    {

        if (!generated)
            generator();

        // Menuscript sets Starting, and clearing it at the end makes this block run once: it shows
        // the centre room, which k and l point to at start, and puts the player at levelSpawn.
        if(Starting == true)
        {
            MainMenu.SetActive(false);
            Camera.SetActive(false);
            Level[12, 12, 0].SetActive(true);
            Player.SetActive(true);
            Player.transform.position = levelSpawn.transform.position;
            Starting = false;
        }

        // Menuscript sets Ending; Application.Quit has no effect in the Unity editor.
        if(Ending == true)
        {
            Application.Quit();
        }

        // EnterSide must be set before RoomExit. The old room is hidden and k or l moves one cell
        // (1: k - 1, 2: k + 1, 3: l - 1, 4: l + 1); then the new room is shown and Enter hands
        // placement to PlayerEnable. Example: from 12,12 with EnterSide 4, l becomes 13 and
        // Level[12, 13, 0] is shown.
        if (RoomExit == true)
        {
            Level[k, l, 0].SetActive(false);
            switch (EnterSide)
            {
                case 1:
                    k--;
                    break;
                case 2:
                    k++;
                    break;
                case 3:
                    l--;
                    break;
                case 4:
                    l++;
                    break;
            }
            Level[k, l, 0].SetActive(true);
            Enter = true;
            RoomExit = false;
        }
        // Runs every frame while PlayerDeath stays true; holding the Reset button loads
        // SampleScene by name.
        if(PlayerDeath == true)
        {
            Level[k, l, 0].SetActive(false);
            Player.SetActive(false);
            Camera1.SetActive(true);
            Gameover.SetActive(true);
            Music.SetActive(false);

            if (Input.GetButton("Reset"))
            {
                SceneManager.LoadScene("SampleScene");
            }
        }


        // While the centre room is active, the first BonifacyAppearance of Bon1 to Bon4 are shown,
        // along with endingstatue at 4; in any other room they are hidden. Values outside 1 to 4
        // leave them as they are.
        if (Level[12,12,0].activeInHierarchy == true)
        {
            switch (BonifacyAppearance)
            {

                case 1:
                    Bon1.SetActive(true);
                    break;
                case 2:
                    Bon1.SetActive(true);
                    Bon2.SetActive(true);
                    break;
                case 3:
                    Bon1.SetActive(true);
                    Bon2.SetActive(true);
                    Bon3.SetActive(true);
                    break;
                case 4:
                    Bon1.SetActive(true);
                    Bon2.SetActive(true);
                    Bon3.SetActive(true);
                    Bon4.SetActive(true);
                    endingstatue.SetActive(true);
                    break;
            }
        }
        else
        {
            switch (BonifacyAppearance)
            {

                case 1:
                    Bon1.SetActive(false);
                    break;
                case 2:
                    Bon1.SetActive(false);
                    Bon2.SetActive(false);
                    break;
                case 3:
                    Bon1.SetActive(false);
                    Bon2.SetActive(false);
                    Bon3.SetActive(false);
                    break;
                case 4:
                    Bon1.SetActive(false);
                    Bon2.SetActive(false);
                    Bon3.SetActive(false);
                    Bon4.SetActive(false);
                    endingstatue.SetActive(false);
                    break;
            }
        }

        // Runs every frame while Winek is true: it hides the room, the Bon objects, the statue and
        // the player, and it shows Camera2 and End.
        if (Winek == true)
        {
            Level[k, l, 0].SetActive(false);
            Bon1.SetActive(false);
            Bon2.SetActive(false);
            Bon3.SetActive(false);
            Bon4.SetActive(false);
            endingstatue.SetActive(false);
            Player.SetActive(false);
            Camera2.SetActive(true);
            End.SetActive(true);
        }

    }
}
