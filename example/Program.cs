/*
 * Runs the game headless from typed commands. It builds "SampleScene", then reads one command per
 * line: a frame count and the input names to hold, or "show". It steps the engine that many frames
 * with exactly those names held and prints a status line after each command. It prints the room
 * map once for each newly loaded GameMaster, as soon as that GameMaster reports its map generated.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using UnityEngine;

/// <summary>
/// Does the engine's part: loads "SampleScene", runs frames from typed lines ("N [NAME ...]",
/// "show", "# comment") and prints what a player would see. dotnet run --project example [-- SEED]
/// </summary>
public static class Program
{
    static string[] names = { "W", "A", "S", "D", "Space", "Enter", "Throw", "Dash", "Timeout", "Reset" };

    public static int Main(string[] args)
    {
        // Makes numbers in the status line and the parsed seed ignore the machine's locale, so a
        // decimal point is always '.'.
        CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
        if (args.Length > 0)
            UnityEngine.Random.InitState(int.Parse(args[0]));
        // Load calls the registered builder, so it must be registered first.
        Engine.scenes["SampleScene"] = SampleScene.Build;
        Engine.Load("SampleScene");
        // The GameMaster whose map was last printed; null lets the first scene's map print.
        GameMaster mapped = null;
        string line;
        while (!Engine.quit && (line = Console.ReadLine()) != null)
        {
            string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
            // Only a '#' in the first column marks a comment; " # x" falls through and is reported
            // as not understood.
            if (line.StartsWith("#"))
                continue;
            if (words.Length == 1 && words[0] == "show")
            {
                Show();
                continue;
            }
            // "3 W Space" holds W and Space for 3 frames, and "0" just prints the status; a blank
            // line, a negative count or an unknown name is rejected.
            if (words.Length == 0 || !int.TryParse(words[0], out int frames) || frames < 0 || !Known(words))
            {
                Console.WriteLine("not understood: " + line);
                continue;
            }
            // Replacing the set releases every name the command leaves out. Engine.Step copies it
            // into Input.last, so GetKeyDown fires only on the first frame, and not at all if the
            // previous command already held that key.
            Input.held = new HashSet<string>(words[1..]);
            // Stops early once Application.Quit has been called during a frame.
            for (int i = 0; i < frames && !Engine.quit; i++)
            {
                Engine.Step();
                // After the first frame of each loaded scene, its map.
                if (Master() != mapped && Master().generated)
                {
                    mapped = Master();
                    PrintMap(mapped);
                }
            }
            Console.WriteLine(Status(Master()));
        }
        return 0;
    }

    static bool Known(string[] words)
    {
        // Starts at 1 to skip the frame count; matching is case-sensitive, so "w" is rejected.
        for (int i = 1; i < words.Length; i++)
            if (Array.IndexOf(names, words[i]) < 0)
                return false;
        return true;
    }

    static GameMaster Master()
    {
        return GameObject.FindGameObjectWithTag("GameMaster").GetComponent<GameMaster>();
    }

    static string Screen(GameMaster gm)
    {
        // Checked in order and the first match wins, so End hides Gameover, which hides the menu.
        if (Engine.quit)
            return "quit";
        if (gm.End.activeSelf)
            return "the end";
        if (gm.Gameover.activeSelf)
            return "game over";
        if (gm.MainMenu.activeSelf)
            return gm.MainMenu.GetComponent<Menuscript>().Enter.activeSelf ? "menu: Enter" : "menu: Run";
        return "playing";
    }

    static string Status(GameMaster gm)
    {
        return "frame " + Engine.frame + ": " + Screen(gm) + ", room [" + gm.k + ", " + gm.l + "] type " + gm.tab[gm.k, gm.l, 0]
            + ", player " + gm.Player.transform.position + ", knives " + gm.KniveNumber
            + ", time-stop " + gm.Time_outPercent + ", glasses " + gm.BonifacyAppearance;
    }

    // Room types of GameMaster.tab, row k going down and column l going right, '.' for empty.
    static void PrintMap(GameMaster gm)
    {
        // The bounds start inverted so that the first non-empty cell sets all four. If every cell
        // is 0, no column labels and no rows print.
        int top = 24, bottom = 0, left = 24, right = 0;
        for (int k = 0; k < 25; k++)
            for (int l = 0; l < 25; l++)
                if (gm.tab[k, l, 0] != 0)
                {
                    top = Math.Min(top, k);
                    bottom = Math.Max(bottom, k);
                    left = Math.Min(left, l);
                    right = Math.Max(right, l);
                }
        string head = "map   ";
        for (int l = left; l <= right; l++)
            head += l.ToString().PadLeft(3);
        Console.WriteLine(head);
        for (int k = top; k <= bottom; k++)
        {
            // Padded to 6 to line up under "map   ". Each cell is 3 wide, so room type 7 prints as
            // "  7".
            string row = k.ToString().PadLeft(6);
            for (int l = left; l <= right; l++)
                row += (gm.tab[k, l, 0] == 0 ? "." : gm.tab[k, l, 0].ToString()).PadLeft(3);
            Console.WriteLine(row);
        }
    }

    // Every active object: its name, its position and its Animator's parameters.
    static void Show()
    {
        foreach (GameObject g in Engine.objects)
        {
            // Skips objects under a hidden parent as well as hidden objects themselves.
            if (!g.activeInHierarchy)
                continue;
            string text = g.name + " " + g.transform.position;
            Animator anim = g.GetComponent<Animator>();
            if (anim != null)
                foreach (KeyValuePair<string, object> parameter in anim.parameters)
                    text += " " + parameter.Key + "=" + parameter.Value;
            Console.WriteLine(text);
        }
    }
}
