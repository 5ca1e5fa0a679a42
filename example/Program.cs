// The start: does Unity's part for the scripts in src/. It builds the scene, then plays one frame a line
// of standard input (the keys held, `hit TAG`, `bump N`, `fade`) and prints where everything stands.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;

public static class Program
{
    /// <summary>
    /// Build fills these three and Play reads them, so Build must run before any line is played.
    /// </summary>
    public static ShipControl1 ship;
    public static block_projecteur[] blocks;
    public static changement_de_scene button;

    public static void Main(string[] args)
    {
        // The first command-line argument, if given, becomes the ship's mode.
        Build(args.Length > 0 ? args[0] : null);
        for (string line; (line = Console.ReadLine()) != null;)
        {
            if (Play(line))
            {
                // Only lines that Play accepted print a status line.
                Console.WriteLine($"{SceneManager.activeScene}  ship {Show(ship)}  blocks {string.Join(" ", blocks.Select(Show))}");
            }
        }
    }

    public static void Build(string mode)
    {
        Engine.Reset();
        SceneManager.LoadScene("Scene1");
        ship = new GameObject("ship").AddComponent<ShipControl1>();
        // A missing argument leaves the mode the ship already had.
        ship.mode = mode ?? ship.mode;
        blocks = new block_projecteur[3];
        for (int i = 0; i < blocks.Length; i++)
        {
            var block = new GameObject("block" + i);
            block.AddComponent<Rigidbody2D>();
            blocks[i] = block.AddComponent<block_projecteur>();
            blocks[i].joueur = ship.transform;
            // The three blocks get rangement values 0, 2 and 4.
            blocks[i].rangement = 2 * i;
        }
        for (int i = 0; i < blocks.Length; i++)
        {
            // Links the blocks into a ring through suivent: 0 to 1, 1 to 2, and 2 back to 0.
            blocks[i].suivent = blocks[(i + 1) % blocks.Length];
        }
        ship.premier = blocks[0];
        button = new GameObject("button").AddComponent<changement_de_scene>();
    }

    // Plays one line as a frame; a line with a word it doesn't know is said so and not played.
    public static bool Play(string line)
    {
        var keys = new List<KeyCode>();
        var events = new List<Action>();
        // Dropping empty entries stops repeated spaces from becoming unknown words; a blank line
        // still plays a frame with no keys.
        var words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        for (int i = 0; i < words.Length; i++)
        {
            // next is null for the last word, so a trailing "hit" or "bump" gets no argument.
            string word = words[i], next = i + 1 < words.Length ? words[i + 1] : null;
            if (word == "fade")
            {
                events.Add(button.GoFade);
            }
            else if (word == "hit" && next != null)
            {
                // Each loop pass declares its own next, so this closure keeps its own tag.
                events.Add(() => ship.OnTriggerEnter2D(new GameObject("hit") { tag = next }.AddComponent<Collider2D>()));
                // Skips the argument word this command consumed.
                i++;
            }
            else if (word == "bump" && int.TryParse(next, out int n) && n >= 0 && n < blocks.Length)
            {
                events.Add(() => blocks[n].OnCollisionEnter2D(new Collision2D()));
                i++;
            }
            else if (Enum.TryParse(word, out KeyCode key) && Enum.IsDefined(key))
            {
                // Enum.TryParse also accepts numeric strings, so IsDefined admits only named
                // KeyCode values.
                keys.Add(key);
            }
            else
            {
                Console.WriteLine($"unknown word: {word}");
                return false;
            }
        }
        // No event runs until the whole line has been accepted; events then fire in word order,
        // all before the frame.
        events.ForEach(e => e());
        Engine.Frame(keys);
        return true;
    }

    /// <summary>
    /// Positions print with up to two decimals, so (1.5, -2.0) shows as "(1.5, -2)".
    /// </summary>
    static string Show(Component c) => $"({c.transform.position.x:0.##}, {c.transform.position.y:0.##})";
}
