using System;
using System.Collections.Concurrent;
using System.Diagnostics;
using System.Linq;
using System.Threading;
using UnityEngine;

/// <summary>
/// The console host: does the Unity player's part. It runs level0 in real time, types each line of
/// standard input into the focused input field and holds Return for one frame, and prints a line
/// whenever the picture changes. It ends when another scene loads or the input ends.
/// </summary>
public static class Program
{
    static ConcurrentQueue<string> lines = new ConcurrentQueue<string>();
    static volatile bool inputEnded;

    public static void Main()
    {
        Level0.Build();
        new Thread(ReadInput) { IsBackground = true }.Start();
        Stopwatch clock = Stopwatch.StartNew();
        string shown = null;
        for (long frames = 1; Engine.Scene == "level0"; frames++)
        {
            if (lines.TryDequeue(out string line))
            {
                Enter(line);
            }
            else if (inputEnded && lines.IsEmpty)
            {
                return;
            }
            else
            {
                Engine.Frame();
            }
            string picture = Picture();
            if (picture != null && picture != shown)
            {
                Console.WriteLine("{0,6:0.00}s  {1}", Time.time, picture);
                shown = picture;
            }
            long ahead = frames * 20 - clock.ElapsedMilliseconds;
            if (ahead > 0)
            {
                Thread.Sleep((int)ahead);
            }
        }
        Console.WriteLine(Engine.Scene);
    }

    /// <summary>
    /// Types the line into the focused input field and runs one frame with Return held.
    /// </summary>
    public static void Enter(string line)
    {
        Engine.Type(line);
        Engine.Hold(KeyCode.Return, true);
        Engine.Frame();
        Engine.Hold(KeyCode.Return, false);
    }

    static void ReadInput()
    {
        string line;
        while ((line = Console.ReadLine()) != null)
        {
            lines.Enqueue(line);
        }
        inputEnded = true;
    }

    static string Picture()
    {
        Sumi sumi = ((Sumi[])UnityEngine.Object.FindObjectsOfType(typeof(Sumi))).FirstOrDefault();
        if (sumi == null)
        {
            return null;
        }
        Enemy[] enemies = (Enemy[])UnityEngine.Object.FindObjectsOfType(typeof(Enemy));
        LetterPickup[] letters = (LetterPickup[])UnityEngine.Object.FindObjectsOfType(typeof(LetterPickup));
        return string.Format("health {0}  word \"{1}\"  enemies [{2}]  letters [{3}]", sumi.health, sumi.GetPlayerWord(),
            string.Join(", ", enemies.Select(e => e.myWord.GetWord() + " " + e.GetComponent<EnemyHealth>().myStatus)),
            string.Join(", ", letters.Select(l => l.value)));
    }
}
