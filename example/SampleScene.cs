/*
 * Builds "SampleScene" in code. It creates the GameMaster with its screens and menu, the player
 * with knife spawn points, a knife prefab, the HUD, the camera and the statues. It then creates
 * one room prefab for each of the eleven room types. Components reach each other through the
 * fields set here. Knife and rooms go through Engine.Prefab, so only copies made later take part
 * in frames.
 */
using UnityEngine;
using UnityEngine.AI;

/// <summary>
/// Builds the scene "SampleScene" in code, wired as the engine's Inspector would wire it. Rooms are
/// 16 x 10 units centred on their root; the README gives the coordinates.
/// </summary>
public static class SampleScene
{
    // Doors of each room type, as the generator joins them: 1 up, 2 down, 4 left, 8 right.
    public static int[] Doors = { 0, 3, 12, 5, 10, 9, 6, 15, 1, 2, 4, 8 };

    /// <summary>
    /// The position is set after parenting, so x and y are world coordinates. KnifeSpawn_front at
    /// (0, 1) under the player at (0, 0) stores local (0, 1) and then moves with the player.
    /// </summary>
    static GameObject Obj(string name, GameObject parent, float x, float y, string tag = "Untagged")
    {
        GameObject g = new GameObject(name);
        g.tag = tag;
        if (parent != null)
            g.transform.SetParent(parent.transform);
        g.transform.position = new Vector2(x, y);
        return g;
    }

    /// <summary>
    /// Returns the same object so calls can be chained; its children count as inactive too.
    /// </summary>
    static GameObject Hidden(GameObject g)
    {
        g.SetActive(false);
        return g;
    }

    /// <summary>
    /// Trigger boxes get OnTriggerEnter2D/Exit2D; solid ones get OnCollisionEnter2D.
    /// </summary>
    static GameObject Box(GameObject g, float width, float height, bool trigger)
    {
        Collider2D box = g.AddComponent<BoxCollider2D>();
        box.size = new Vector2(width, height);
        box.isTrigger = trigger;
        return g;
    }

    public static void Build()
    {
        // Tagged so that Program.Master can find it.
        GameMaster gm = Obj("GameMaster", null, 0, 0, "GameMaster").AddComponent<GameMaster>();
        gm.levelSpawn = Obj("LevelSpawn", null, 0, 0);
        gm.Camera = Obj("Camera", null, 0, 0);
        gm.Camera1 = Hidden(Obj("Camera1", null, 0, 0));
        gm.Gameover = Hidden(Obj("Gameover", null, 0, 0));
        gm.Camera2 = Hidden(Obj("Camera2", null, 0, 0));
        gm.End = Hidden(Obj("End", null, 0, 0));
        gm.End.AddComponent<scriptreset>();
        gm.Music = Obj("Music", null, 0, 0);

        gm.MainMenu = Obj("MainMenu", null, 0, 0);
        Menuscript menu = gm.MainMenu.AddComponent<Menuscript>();
        // Enter starts visible and Run hidden, so the first status reads "menu: Enter".
        menu.Enter = Obj("Enter", gm.MainMenu, 0, 0);
        menu.Run = Hidden(Obj("Run", gm.MainMenu, 0, 0));

        GameObject player = Obj("Player", null, 0, 0, "Player");
        player.AddComponent<Rigidbody2D>();
        player.AddComponent<Animator>();
        Box(player, 1, 1, false);
        PlayerScript script = player.AddComponent<PlayerScript>();
        script.KnifeSpawn_front = Obj("KnifeSpawn_front", player, 0, 1).transform;
        script.KnifeSpawn_back = Obj("KnifeSpawn_back", player, 0, -1).transform;
        script.KnifeSpawn_right = Obj("KnifeSpawn_right", player, 1, 0).transform;
        script.KnifeSpawn_left = Obj("KnifeSpawn_left", player, -1, 0).transform;
        script.TimeoutCastEffectPurple = Hidden(Obj("TimeoutCastEffectPurple", null, 0, 0));
        script.TimeoutEffectGrey = Hidden(Obj("TimeoutEffectGrey", null, 0, 0));
        // Hidden only after its script fields are filled, so the spawn points below it start
        // inactive as well.
        gm.Player = Hidden(player);

        // Its fields are set before Prefab, and copies made with Instantiate carry their field
        // values, so every copy has speed 50.
        GameObject knife = Box(Obj("Knife", null, 0, 0, "Knife"), 0.2f, 0.2f, true);
        knife.AddComponent<Rigidbody2D>();
        knife.AddComponent<Animator>();
        script.knifeing = knife.AddComponent<KnifeMovement>();
        script.knifeing.speed = 50;
        // From here on, the knife and its components receive no frame messages.
        script.knife = Engine.Prefab(knife);

        // The HUD and the main camera.
        script.DashIcon = Obj("DashIcon", null, 0, 0);
        script.DashIcon.AddComponent<Animator>();
        script.DashIcon.AddComponent<DashIconScript>();
        GameObject counter = Obj("KnifeCounter", null, 0, 0);
        counter.AddComponent<Animator>();
        counter.AddComponent<KnifeNumbers>();
        GameObject meter = Obj("TimeoutMeter", null, 0, 0);
        meter.AddComponent<Animator>();
        meter.AddComponent<Time_outUsing>();
        GameObject main = Obj("Main Camera", null, 0, 0);
        // z is -10 while every other object sits at z 0.
        main.transform.position = new Vector3(0, 0, -10);
        main.AddComponent<CameraController>().player = player;

        // Bonifacy's statue in the start room, and the statue that ends the game.
        gm.Bon1 = Hidden(Obj("Bon1", null, 3, 3));
        gm.Bon2 = Hidden(Obj("Bon2", null, 3, 3));
        gm.Bon3 = Hidden(Obj("Bon3", null, 3, 3));
        gm.Bon4 = Hidden(Obj("Bon4", null, 3, 3));
        // A solid 1 x 1 box tagged "Ending", hidden at the same spot as the four statues.
        gm.endingstatue = Hidden(Box(Obj("EndingStatue", null, 3, 3, "Ending"), 1, 1, false));

        // Only types 1 to 11 get prefabs; type 0, with no doors, has none.
        gm.TwoDoorsLevel1 = Room(1, player);
        gm.TwoDoorsLevel2 = Room(2, player);
        gm.TwoDoorsLevel3 = Room(3, player);
        gm.TwoDoorsLevel4 = Room(4, player);
        gm.TwoDoorsLevel5 = Room(5, player);
        gm.TwoDoorsLevel6 = Room(6, player);
        gm.FourDoorsLevel7 = Room(7, player);
        gm.OneDoorLevel8 = Room(8, player);
        gm.OneDoorLevel9 = Room(9, player);
        gm.OneDoorLevel10 = Room(10, player);
        gm.OneDoorLevel11 = Room(11, player);
    }

    // A room prefab of the given type, hidden so that Reading's copies start hidden.
    static GameObject Room(int type, GameObject player)
    {
        GameObject room = Obj("Room" + type, null, 0, 0);
        PlayerEnable enable = room.AddComponent<PlayerEnable>();
        // Spawn points lie 2 units above and below the centre and 5 left and right, inside the
        // walls.
        enable.SpawnUp = Obj("SpawnUp", room, 0, 2);
        enable.SpawnDown = Obj("SpawnDown", room, 0, -2);
        enable.SpawnLeft = Obj("SpawnLeft", room, -5, 0);
        enable.SpawnRight = Obj("SpawnRight", room, 5, 0);
        // Walls at y = ±5 and x = ±8 frame the 16 x 10 room. Each is 1 thick, so half of it lies
        // outside the room.
        Box(Obj("Wall", room, 0, 5, "Sciana"), 16, 1, false);
        Box(Obj("Wall", room, 0, -5, "Sciana"), 16, 1, false);
        Box(Obj("Wall", room, -8, 0, "Sciana"), 1, 10, false);
        Box(Obj("Wall", room, 8, 0, "Sciana"), 1, 10, false);

        // Each door sits at the middle of its edge, with the zone that opens it in front.
        string[] tags = { "DoorUp", "DoorDown", "DoorLeft", "DoorRight" };
        float[] sideX = { 0, 0, -1, 1 };
        float[] sideY = { 1, -1, 0, 0 };
        // Bit i matches tags[i]: bit 0 up, 1 down, 2 left, 3 right. Type 4 (10 = 2 + 8) gets the
        // down and right doors.
        for (int i = 0; i < 4; i++)
        {
            if ((Doors[type] & (1 << i)) == 0)
                continue;
            // Doors in the top or bottom wall are 2 wide and 1 tall; side doors are 1 wide and 2
            // tall.
            float width = sideX[i] == 0 ? 2 : 1;
            float height = sideX[i] == 0 ? 1 : 2;
            // The solid door sits on its wall, for example the right door at (8, 0).
            Box(Obj(tags[i], room, 8 * sideX[i], 5 * sideY[i], tags[i]), width, height, false);
            // The trigger zone sits 1.5 units inward from its door, for example (0, 3.5) for the
            // up door at (0, 5).
            GameObject zone = Box(Obj("DoorZone", room, 6.5f * sideX[i], 3.5f * sideY[i]), width, height, true);
            zone.AddComponent<Animator>();
            zone.AddComponent<DoorScript>().opentime = 10;
        }

        // Types 1 to 6 get a skeleton. Odd types use skeletonAI with its matching hitbox, damage
        // and alarm scripts; even types use SkeletonAI2_0 with a NavMeshAgent.
        if (type <= 6)
        {
            GameObject skeleton = Obj("Skeleton", room, 5, 3, "Enemy");
            skeleton.AddComponent<Rigidbody2D>();
            skeleton.AddComponent<PolygonCollider2D>();
            skeleton.AddComponent<Animator>();
            skeleton.AddComponent<SpriteRenderer>();
            // World (5, 3) equals the skeleton's position, so the hitbox's local offset is zero
            // and it moves with the skeleton.
            GameObject hitbox = Box(Obj("Hitbox", skeleton, 5, 3, "Hitbox"), 1, 1, true);
            // The damage box is 1.4 wide, larger than the 1-wide hitbox.
            GameObject damage = Box(Obj("Damage", skeleton, 5, 3), 1.4f, 1.4f, true);
            // Parented to the room, not the skeleton, so this 4 x 4 zone stays at (5, 3) when the
            // skeleton moves.
            GameObject alarm = Box(Obj("Alarm", room, 5, 3), 4, 4, true);
            if (type % 2 == 1)
            {
                skeletonAI ai = skeleton.AddComponent<skeletonAI>();
                ai.Speed = 2;
                ai.Player = player;
                hitbox.AddComponent<SkeleHit>().Skeleton = skeleton;
                DealingDamage touch = damage.AddComponent<DealingDamage>();
                touch.Player = player;
                touch.Skeleton = skeleton;
                alarm.AddComponent<alarmEnter>().enemy = ai;
            }
            else
            {
                // Gives the agent the same speed of 2 that the odd-type skeleton gets through
                // skeletonAI.Speed.
                skeleton.AddComponent<NavMeshAgent>().speed = 2;
                SkeletonAI2_0 ai = skeleton.AddComponent<SkeletonAI2_0>();
                // A child of the room at the skeleton's starting point, so it does not follow the
                // skeleton.
                ai.Skelespawn = Obj("Skelespawn", room, 5, 3);
                hitbox.AddComponent<Hitbox2>().Skeleton = skeleton;
                damage.AddComponent<DealingDamage2>().Skeleton = skeleton;
                alarm.AddComponent<alarmEnter2>().enemy = ai;
            }
        }
        // Rooms 3 to 6 each get a 2 x 2 hole trigger at the centre.
        if (type >= 3 && type <= 6)
            Box(Obj("Hole", room, 0, 0), 2, 2, true).AddComponent<HolePhysic>();
        // One-door rooms (types 8 to 11) hold the glasses pickup.
        if (type >= 8)
            Box(Obj("Glasses", room, 0, 0), 1, 1, true).AddComponent<bonifacyscript>();
        // Only the four-door room gets the Transparency and Entering triggers.
        if (type == 7)
        {
            GameObject transparency = Box(Obj("Transparency", room, -4, -3), 2, 2, true);
            transparency.AddComponent<Animator>();
            transparency.AddComponent<Transparency>();
            Box(Obj("Entering", room, 4, -3), 2, 2, true).AddComponent<Entering>();
        }
        // Hidden before Prefab, so the room and all its children start inactive in every copy.
        return Engine.Prefab(Hidden(room));
    }
}
