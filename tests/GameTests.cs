/*
 * Plays the sample game through xUnit without a window: each test seeds the random generator,
 * loads the scene, then steps the engine frame by frame with a chosen set of held inputs and
 * checks the GameMaster, the player and other scene objects. Frames advance only through Load and
 * Run, and Run also re-reads the GameMaster. Walk, Lane, Leave and GoTo build on each other, from
 * single key frames up to room-to-room routes planned over the generated grid and its door bits.
 * Tests run one at a time because they share the engine's static object list, held-input set and
 * quit flag.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Plays the scene that example/ builds: loads "SampleScene" with a seed, holds keys and buttons,
/// runs frames and looks at what the scripts did.
/// </summary>
public class GameTests
{
    /// <summary>
    /// Found again by tag at the end of every Run, so it is always the GameMaster of the scene
    /// currently loaded.
    /// </summary>
    GameMaster gm;
    // A step to the neighbour on each side: up, down, left, right, as SampleScene.Doors numbers them.
    int[] stepK = { -1, 1, 0, 0 };
    /// <summary>
    /// Side 0 lowers the first index k, so row k - 1 is the room above; the door bit for side s is
    /// 1 &lt;&lt; s in SampleScene.Doors.
    /// </summary>
    int[] stepL = { 0, 0, -1, 1 };

    void Load(int seed)
    {
        // Seeding before the build makes the generated map the same on every run with that seed.
        UnityEngine.Random.InitState(seed);
        // Engine.quit is static, and the menu test sets it, so it is cleared before each load.
        Engine.quit = false;
        Engine.scenes["SampleScene"] = SampleScene.Build;
        Engine.Load("SampleScene");
        // Load never assigns gm itself; this first frame does it through Run.
        Run(1);
    }

    void Run(int frames, params string[] held)
    {
        // The set replaces the previous one and stays held for every frame of this call, so Run
        // with no keys releases everything.
        Input.held = new HashSet<string>(held);
        for (int i = 0; i < frames; i++)
            Engine.Step();
        gm = GameObject.FindGameObjectWithTag("GameMaster").GetComponent<GameMaster>();
    }

    // From the menu into the start room.
    void Play(int seed)
    {
        // From a fresh load, holding Enter for two frames starts play in room (12, 12) with the
        // player at the origin; the idle frame then releases Enter.
        Load(seed);
        Run(2, "Enter");
        Run(1);
    }

    Vector2 At
    {
        get { return gm.Player.transform.position; }
    }

    PlayerScript Player
    {
        get { return gm.Player.GetComponent<PlayerScript>(); }
    }

    // The first active object of that name: with one room shown, the one in that room.
    GameObject Active(string name)
    {
        foreach (GameObject g in Engine.objects)
            if (g.name == name && g.activeInHierarchy)
                return g;
        return null;
    }

    // Across first, then up or down, a frame at a time.
    void Walk(float x, float y)
    {
        // Walking moves 0.2 per frame (ten frames reach x 2 in the dash test), so targets on that
        // step are met within 0.1. The 200-frame cap ends a walk that never gets that close.
        // Because x is settled first, the path is an L with its corner at (x, start y).
        for (int i = 0; i < 200 && Math.Abs(At.x - x) > 0.1f; i++)
            Run(1, At.x < x ? "D" : "A");
        for (int i = 0; i < 200 && Math.Abs(At.y - y) > 0.1f; i++)
            Run(1, At.y < y ? "W" : "S");
    }

    // To the lane at x = -3, clear of the hole at the centre and the skeleton at (5, 3).
    void Lane(float y)
    {
        // Near the right edge the player first drops to y -2, so the crossing to x -3 runs along y
        // -2 rather than through the centre.
        if (At.x > 4)
            Walk(5, -2);
        Walk(-3, y);
    }

    // Out through the door on that side: 0 up, 1 down, 2 left, 3 right.
    void Leave(int side)
    {
        float[] laneY = { 2, -2, 0, -2 };
        string[] keys = { "W", "S", "A", "D" };
        Lane(laneY[side]);
        // Example: Leave(3) goes to (-3, -2), across to (5, -2), up to (5, 0), then holds D.
        Walk(side == 2 ? -3 : side == 3 ? 5 : 0, laneY[side]);
        if (side == 3)
            Walk(5, 0);
        // The key is held only until gm.k or gm.l changes, which means the door has moved the
        // player into the neighbouring room, or until 100 frames pass.
        int k = gm.k;
        int l = gm.l;
        for (int i = 0; i < 100 && gm.k == k && gm.l == l; i++)
            Run(1, keys[side]);
    }

    // Room by room along the shortest way through the doors.
    void GoTo(int k, int l)
    {
        // Each pass replans from the current room and makes one room change, up to 50 passes.
        for (int step = 0; step < 50 && (gm.k != k || gm.l != l); step++)
        {
            // Breadth-first search outward from the target over each room's door bits. The target
            // gets 1 and 0 means not reached, so a room d doors away gets d + 1. Because the
            // generation test checks that doors match on both sides, these distances also hold
            // when walking toward the target.
            int[,] distance = new int[25, 25];
            Queue<(int, int)> queue = new Queue<(int, int)>();
            distance[k, l] = 1;
            queue.Enqueue((k, l));
            while (queue.Count > 0)
            {
                (int a, int b) = queue.Dequeue();
                for (int side = 0; side < 4; side++)
                    if ((SampleScene.Doors[gm.tab[a, b, 0]] & (1 << side)) != 0 && distance[a + stepK[side], b + stepL[side]] == 0)
                    {
                        distance[a + stepK[side], b + stepL[side]] = distance[a, b] + 1;
                        queue.Enqueue((a + stepK[side], b + stepL[side]));
                    }
            }
            // Takes the first side, in the order up, down, left, right, whose neighbour is one
            // door nearer. If the current room was never reached, its distance is 0, no neighbour
            // has -1, and the pass does nothing.
            for (int side = 0; side < 4; side++)
                if ((SampleScene.Doors[gm.tab[gm.k, gm.l, 0]] & (1 << side)) != 0 && distance[gm.k + stepK[side], gm.l + stepL[side]] == distance[gm.k, gm.l] - 1)
                {
                    Leave(side);
                    break;
                }
        }
    }

    // Every room of those types, row by row.
    List<(int, int)> Rooms(params int[] types)
    {
        // Row-major order makes a list index name the same room every time for a given seed, so
        // Rooms(3, 5)[0] is fixed under seed 1.
        List<(int, int)> rooms = new List<(int, int)>();
        for (int k = 0; k < 25; k++)
            for (int l = 0; l < 25; l++)
                if (Array.IndexOf(types, gm.tab[k, l, 0]) >= 0)
                    rooms.Add((k, l));
        return rooms;
    }

    [Fact]
    public void GenerationFillsTheGridWithRoomsWhoseDoorsMeet()
    {
        // The bit each neighbour needs facing back. The room above needs its down bit 2, the room
        // below its up bit 1, the left neighbour its right bit 8, and the right neighbour its left
        // bit 4.
        int[] opposite = { 2, 1, 8, 4 };
        // After 20 rooms, seed 261 comes to a spot that doors of two rooms lead into.
        foreach (int seed in new int[] { 1, 261 })
        {
            // Generation runs on a worker with a 10 second limit, so a generator that never
            // finishes fails the test instead of hanging it.
            Assert.True(Task.Run(() => Load(seed)).Wait(10000));
            // Both seeds put type 7 at the centre, the room that play starts in.
            Assert.Equal(7, gm.tab[12, 12, 0]);
            // Only cells 1 to 23 are checked, so every neighbour index stays inside the 25 by 25
            // grid.
            for (int k = 1; k < 24; k++)
                for (int l = 1; l < 24; l++)
                {
                    int type = gm.tab[k, l, 0];
                    Assert.InRange(type, 0, 11);
                    if (type == 0)
                    {
                        Assert.Null(gm.Level[k, l, 0]);
                        continue;
                    }
                    Assert.Equal("Room" + type, gm.Level[k, l, 0].name);
                    Assert.False(gm.Level[k, l, 0].activeSelf);
                    for (int side = 0; side < 4; side++)
                    {
                        bool door = (SampleScene.Doors[type] & (1 << side)) != 0;
                        bool back = (SampleScene.Doors[gm.tab[k + stepK[side], l + stepL[side], 0]] & opposite[side]) != 0;
                        // A door facing a wall fails here, and so does a wall facing a door.
                        Assert.Equal(door, back);
                    }
                }
        }
    }

    [Fact]
    public void GenerationRulesFitRoomsOnlyBesideMatchingDoors()
    {
        Load(1);
        // Mozna(k, l, type) is checked against neighbours written by hand into tab layer 0,
        // including cells on the grid edges. Czyjest turns true once a room sits in layer 0 and
        // false again once every layer 1 cell holds 1.
        GameMaster fresh = new GameObject("Fresh").AddComponent<GameMaster>();
        Assert.False(fresh.Czyjest());
        Assert.True(fresh.Mozna(5, 5, 2));
        fresh.tab[4, 5, 0] = 1;
        Assert.True(fresh.Czyjest());
        Assert.True(fresh.Mozna(5, 5, 3));
        Assert.False(fresh.Mozna(5, 5, 2));
        Assert.False(fresh.Mozna(5, 5, 0));
        fresh.tab[5, 6, 0] = 10;
        Assert.True(fresh.Mozna(5, 5, 5));
        Assert.False(fresh.Mozna(5, 5, 3));
        fresh.tab[1, 5, 0] = 1;
        Assert.True(fresh.Mozna(0, 5, 9));
        Assert.False(fresh.Mozna(0, 5, 8));
        Assert.True(fresh.Mozna(24, 5, 8));
        Assert.True(fresh.Mozna(5, 0, 8));
        Assert.True(fresh.Mozna(5, 24, 8));
        fresh.tab[11, 10, 0] = 8;
        fresh.tab[10, 9, 0] = 11;
        Assert.True(fresh.Mozna(10, 10, 6));
        Assert.False(fresh.Mozna(10, 10, 4));
        Assert.False(fresh.Mozna(10, 10, 2));
        for (int k = 0; k < 25; k++)
            for (int l = 0; l < 25; l++)
                fresh.tab[k, l, 1] = 1;
        Assert.False(fresh.Czyjest());
    }

    [Fact]
    public void MenuSwitchesBetweenEnterAndRunAndStartsOrQuits()
    {
        Load(1);
        Menuscript menu = gm.MainMenu.GetComponent<Menuscript>();
        Run(1, "S");
        Run(1, "S");
        Assert.True(menu.Run.activeSelf);
        Assert.False(menu.Enter.activeSelf);
        // The idle frame separates the S presses from the W press.
        Run(1);
        Run(1, "W");
        Assert.True(menu.Enter.activeSelf);
        Run(2, "Enter");
        Assert.False(gm.MainMenu.activeSelf);
        Assert.False(gm.Camera.activeSelf);
        Assert.True(gm.Level[12, 12, 0].activeSelf);
        Assert.True(gm.Player.activeSelf);
        Assert.Equal(new Vector2(0, 0), At);

        // From a fresh load, W followed by Enter takes the other menu branch and sets Engine.quit.
        Load(1);
        Run(1, "W");
        Run(2, "Enter");
        Assert.True(Engine.quit);
    }

    [Fact]
    public void DoorsLeadToTheNeighbourAndItsOppositeSpawn()
    {
        Play(1);
        // Each crossing lands the player just inside the opposite door: (-5, 0) after going right,
        // (5, 0) after going left, (0, -2) after going up and (0, 2) after going down. Going up
        // lowers k.
        Leave(3);
        Assert.Equal((12, 13), (gm.k, gm.l));
        Assert.False(gm.Level[12, 12, 0].activeSelf);
        Assert.True(gm.Level[12, 13, 0].activeSelf);
        Assert.Equal(new Vector2(-5, 0), At);
        Leave(2);
        Assert.Equal((12, 12), (gm.k, gm.l));
        Assert.Equal(new Vector2(5, 0), At);
        Leave(0);
        Assert.Equal((11, 12), (gm.k, gm.l));
        Assert.Equal(new Vector2(0, -2), At);
        Leave(1);
        Assert.Equal((12, 12), (gm.k, gm.l));
        Assert.Equal(new Vector2(0, 2), At);
    }

    [Fact]
    public void CameraKeepsItsOffsetFromThePlayer()
    {
        Play(1);
        Walk(3, 2);
        Vector3 offset = Active("Main Camera").transform.position - gm.Player.transform.position;
        Assert.Equal(0f, offset.x, 3);
        Assert.Equal(0f, offset.y, 3);
        Assert.Equal(-10f, offset.z, 3);
    }

    [Fact]
    public void PlayerWalksAtSpeedTenAndDashesThirtySteps()
    {
        Play(1);
        Animator icon = Player.DashIcon.GetComponent<Animator>();
        Run(10, "D");
        Assert.Equal(2f, At.x, 3);
        // x is read after the dash frame. The dash speed of 0.6 per frame lasts for thirty frames
        // after that one, so the sums are x + 0.6, then x + 1.2 after the idle frames, then x +
        // 1.4 at normal speed, when CanDash is back.
        Run(1, "D", "Dash");
        float x = At.x;
        Run(1, "D");
        Assert.Equal(x + 0.6f, At.x, 3);
        Assert.False(icon.GetBool("CanDash"));
        Run(28);
        Run(1, "D");
        Assert.Equal(x + 1.2f, At.x, 3);
        Run(1, "D");
        Assert.Equal(x + 1.4f, At.x, 3);
        Assert.True(icon.GetBool("CanDash"));
    }

    [Fact]
    public void KnifeFliesThroughThePlayerSticksInAWallAndComesBack()
    {
        Play(1);
        Walk(3, 0);
        // Facing up from (3, 0), the knife flies up the x = 3 column, the same path the player
        // then walks.
        Run(1, "W");
        Run(1, "Throw");
        Assert.Equal(2, gm.KniveNumber);
        Run(3);
        GameObject knife = GameObject.FindGameObjectWithTag("Knife");
        // sides reads 3 while the knife flies and 5 once it sticks. The player walking through the
        // knife changes neither sides nor the count; walking onto the stuck knife picks it up.
        Assert.Equal(3, knife.GetComponent<KnifeMovement>().sides);
        Walk(3, 3);
        Assert.Equal(3, knife.GetComponent<KnifeMovement>().sides);
        Assert.True(knife.transform.position.y > 2.5f);
        Assert.Equal(2, gm.KniveNumber);
        Run(30);
        Assert.Equal(5, knife.GetComponent<KnifeMovement>().sides);
        Assert.True(knife.GetComponent<Animator>().GetBool("InWall"));
        Assert.Equal(2, Active("KnifeCounter").GetComponent<Animator>().GetInteger("NumberOfKnives"));
        Walk(3, 4);
        Run(1);
        Assert.Equal(3, gm.KniveNumber);
        Assert.Null(GameObject.FindGameObjectWithTag("Knife"));
    }

    [Fact]
    public void SkeletonChasesDriftsStandsAndDiesByTheKnifeItGivesBack()
    {
        Play(1);
        // The room above has its skeleton at (5, 3), the position Alarm keeps.
        Leave(0);
        GameObject skeleton = Active("Skeleton");
        skeletonAI ai = skeleton.GetComponent<skeletonAI>();
        Walk(5, -2);
        // Coming up the x = 5 column to y 0.6 raises the alarm, and the skeleton comes down toward
        // the player.
        Walk(5, 0.6f);
        Run(10);
        Assert.True(ai.alarm);
        Assert.True(skeleton.transform.position.y < 2.7f);
        Walk(5, 0.4f);
        Walk(0, 0.4f);
        Assert.False(ai.alarm);
        float y = skeleton.transform.position.y;
        Run(10);
        Assert.True(skeleton.transform.position.y < y);
        // A Timeout frame stops time, so the skeleton's y holds. After the long wait the skeleton
        // is marked missing and stands still.
        Run(1, "Timeout");
        y = skeleton.transform.position.y;
        Run(10);
        Assert.Equal(y, skeleton.transform.position.y);
        Run(350);
        Run(100);
        Assert.True(ai.missing);
        Assert.True(skeleton.GetComponent<Animator>().GetBool("stand"));
        y = skeleton.transform.position.y;
        Run(10);
        Assert.Equal(y, skeleton.transform.position.y);
        Assert.Equal(new Vector2(5, 3), (Vector2)Active("Alarm").transform.position);

        // Level with the skeleton and facing right, the thrown knife kills it; the knife is then
        // picked up near x 5.
        Walk(0, y);
        Run(1, "D");
        Run(1, "Throw");
        Run(60);
        Assert.True(ai.death);
        Assert.Equal(2, gm.KniveNumber);
        Walk(5, y);
        Run(1);
        Assert.Equal(3, gm.KniveNumber);
        Assert.False(Player.Isdead);
    }

    [Fact]
    public void NavigatingSkeletonChasesGoesBackAndGivesKnifeAndTime()
    {
        Play(1);
        // Once the player retreats to (5, -2), this room's skeleton walks back to exactly (5, 3)
        // within 50 frames and stands there.
        Leave(3);
        GameObject skeleton = Active("Skeleton");
        SkeletonAI2_0 ai = skeleton.GetComponent<SkeletonAI2_0>();
        Walk(5, -2);
        Walk(5, 0.6f);
        Run(10);
        Assert.True(ai.alarm);
        Assert.True(skeleton.transform.position.y < 2.7f);
        Walk(5, -2);
        Run(50);
        Assert.Equal(new Vector2(5, 3), (Vector2)skeleton.transform.position);
        Assert.True(skeleton.GetComponent<Animator>().GetBool("stand"));

        // A knife thrown up from (5, -2) kills it, and picking the knife up also raises the meter
        // to 106.
        Run(1, "W");
        Run(1, "Throw");
        Run(60);
        Assert.True(ai.death);
        Walk(5, 2.4f);
        Run(1);
        Assert.Equal(3, gm.KniveNumber);
        Assert.Equal(106, gm.Time_outPercent);
        Assert.False(Player.Isdead);
    }

    [Fact]
    public void TimeStopFreezesKnivesAndSkeletonsAndBlocksTouchDamage()
    {
        Play(1);
        Leave(3);
        GameObject skeleton = Active("Skeleton");
        Run(1, "D");
        Run(1, "Throw");
        Run(3);
        // Casting empties the meter and marks it Used; the purple cast effect lasts one frame
        // before the grey one.
        Run(1, "Timeout");
        Assert.True(Player.TimeoutEffect);
        Assert.Equal(0, gm.Time_outPercent);
        Assert.True(Player.TimeoutCastEffectPurple.activeSelf);
        Animator meter = Active("TimeoutMeter").GetComponent<Animator>();
        Assert.True(meter.GetBool("Used"));
        Assert.Equal(0f, meter.GetFloat("TimePercentLevel"));
        Run(1);
        Assert.False(Player.TimeoutCastEffectPurple.activeSelf);
        Assert.True(Player.TimeoutEffectGrey.activeSelf);

        GameObject knife = GameObject.FindGameObjectWithTag("Knife");
        Vector2 stopped = knife.transform.position;
        // At (5, 2) the player touches the skeleton at (5, 3). While time is stopped this sets
        // touchDmg without a death and nothing moves; after 300 more frames the stop ends and the
        // same contact kills.
        Walk(5, 2);
        Run(10);
        Assert.True(Player.touchDmg);
        Assert.False(gm.PlayerDeath);
        Assert.Equal(stopped, (Vector2)knife.transform.position);
        Assert.Equal(new Vector2(5, 3), (Vector2)skeleton.transform.position);
        Run(300);
        Assert.True(gm.PlayerDeath);
        Assert.False(Player.TimeoutEffectGrey.activeSelf);
    }

    [Fact]
    public void PlayerRefusesThrowTimeStopAndDashItCannotDo()
    {
        Play(1);
        // With no knives and 99 percent, both Throw and Timeout are refused; Dash is pressed with
        // no direction key held.
        gm.KniveNumber = 0;
        gm.Time_outPercent = 99;
        Run(1, "Throw");
        Run(1, "Timeout");
        Run(1, "Dash");
        Run(5);
        Assert.Null(GameObject.FindGameObjectWithTag("Knife"));
        Assert.Equal(0, gm.KniveNumber);
        Assert.False(Player.TimeoutEffect);
        Assert.Equal(99, gm.Time_outPercent);
        Assert.True(Player.DashIcon.GetComponent<DashIconScript>().CanDash);
        Assert.Equal(0, Player.dashtime);
    }

    [Fact]
    public void HoleSwallowsASkeletonAndKillsThePlayerUnlessMidDash()
    {
        Play(1);
        (int k, int l) = Rooms(3, 5)[0];
        GoTo(k, l);
        GameObject skeleton = Active("Skeleton");
        Lane(-2);
        // Going up to y 0.6 alerts the skeleton, and going back down to y -3 draws it across the
        // centre, where it drops out of the scene.
        Walk(2.6f, -2);
        Walk(2.6f, 0.6f);
        Walk(2.6f, -3);
        Run(100);
        Assert.False(skeleton.inScene);

        Walk(-3, 0);
        // Dashing right from x -3, the eight D frames at 0.6 carry the player 4.8 across the
        // centre without dying; walking onto (0, 0) without a dash kills.
        Run(1, "D", "Dash");
        Run(8, "D");
        Run(30);
        Assert.False(gm.PlayerDeath);
        Walk(0, 0);
        Run(1);
        Assert.True(gm.PlayerDeath);
    }

    [Fact]
    public void DeathShowsGameOverAndResetBringsANewMap()
    {
        Play(1);
        Leave(0);
        Walk(5, -2);
        // Touching the skeleton at (5, 3) kills the player.
        Walk(5, 2);
        Run(5);
        Assert.True(gm.PlayerDeath);
        Assert.False(gm.Level[11, 12, 0].activeSelf);
        Assert.False(gm.Player.activeSelf);
        Assert.True(gm.Gameover.activeSelf);
        Assert.True(gm.Camera1.activeSelf);
        Assert.False(gm.Music.activeSelf);
        // Keeps the old grid so the check after Reset can show a newly generated map.
        int[,,] old = gm.tab;
        Run(1, "Reset");
        Assert.True(gm.MainMenu.activeSelf);
        Assert.False(gm.Player.activeSelf);
        Assert.NotEqual(old, gm.tab);
    }

    [Fact]
    public void FourGlassesDressTheStatueAndTheEndingStatueEndsTheGame()
    {
        Play(1);
        for (int pair = 1; pair <= 4; pair++)
        {
            (int k, int l) = Rooms(8, 9, 10, 11)[pair - 1];
            GoTo(k, l);
            Lane(0);
            Walk(0, 0);
            Run(5);
            Assert.Equal(pair, gm.BonifacyAppearance);
        }
        Assert.False(gm.Bon4.activeSelf);
        // The statue shows all four only back in the start room. Touching the ending statue at (3,
        // 3) ends the game, and Space returns to the menu.
        GoTo(12, 12);
        Run(1);
        Assert.True(gm.Bon1.activeSelf && gm.Bon2.activeSelf && gm.Bon3.activeSelf && gm.Bon4.activeSelf);
        Assert.True(gm.endingstatue.activeSelf);
        Lane(2);
        Walk(3, 3);
        Run(1);
        Assert.True(gm.Winek);
        Assert.True(gm.End.activeSelf);
        Assert.True(gm.Camera2.activeSelf);
        Assert.False(gm.Player.activeSelf);
        Assert.False(gm.endingstatue.activeSelf);
        Run(1, "Space");
        Assert.True(gm.MainMenu.activeSelf);
    }

    [Fact]
    public void DoorOpensWhileThePlayerIsNearAndClosesLater()
    {
        Play(1);
        Walk(5.4f, 0);
        Animator door = null;
        // The active DoorZone past x 6 belongs to the right-hand door of the start room.
        foreach (GameObject g in Engine.objects)
            if (g.name == "DoorZone" && g.activeInHierarchy && g.transform.position.x > 6)
                door = g.GetComponent<Animator>();
        // Pressing D sets IsOpen at once, and Opened follows nine frames later. After A, IsOpen
        // clears at once and Opened clears nine frames later.
        Run(1, "D");
        Assert.True(door.GetBool("IsOpen"));
        Run(8);
        Assert.False(door.GetBool("Opened"));
        Run(1);
        Assert.True(door.GetBool("Opened"));
        Run(1, "A");
        Assert.False(door.GetBool("IsOpen"));
        Run(8);
        Assert.True(door.GetBool("Opened"));
        Run(1);
        Assert.False(door.GetBool("Opened"));
    }

    [Fact]
    public void ZonesFlagThePlayer()
    {
        Play(1);
        Animator transparency = Active("Transparency").GetComponent<Animator>();
        // At (-4, -3) only Transparency's Alert is set; at (4, -3) only Entering's wykrylo is set.
        Walk(-4, -3);
        Assert.True(transparency.GetBool("Alert"));
        Assert.False(Active("Entering").GetComponent<Entering>().wykrylo);
        Walk(4, -3);
        Assert.False(transparency.GetBool("Alert"));
        Assert.True(Active("Entering").GetComponent<Entering>().wykrylo);
    }
}
