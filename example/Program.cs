// The start: boots the game (scene "start", then "main") and plays the commands read from standard input:
//   wait S | touch down X Y | touch move X Y | touch up | tap Class.Method [number] | quit
using System;
using System.Globalization;
using UnityEngine;

public static class Program
{
    public static void Main()
    {
        Host.Boot();
        // Index of the next Engine.Errors entry to print.
        int errors = 0;
        string line;
        while ((line = Console.ReadLine()) != null)
        {
            // "tap X.Y 3 # go" becomes ["tap", "X.Y", "3"]. A line of only a comment is skipped.
            var w = line.Split('#')[0].Split(' ', StringSplitOptions.RemoveEmptyEntries);   // '#' starts a comment
            if (w.Length == 0) continue;
            if (w[0] == "quit") break;
            try
            {
                if (w[0] == "wait" && w.Length == 2) { Engine.Step(F(w[1])); Console.WriteLine("> " + State()); }
                else if (w[0] == "touch" && w.Length == 4 && w[1] == "down") Host.Touch(TouchPhase.Began, F(w[2]), F(w[3]));
                else if (w[0] == "touch" && w.Length == 4 && w[1] == "move") Host.Touch(TouchPhase.Moved, F(w[2]), F(w[3]));
                else if (w[0] == "touch" && w.Length == 2 && w[1] == "up") Host.TouchUp();
                else if (w[0] == "tap" && (w.Length == 2 || w.Length == 3)) Host.Tap(w[1], w.Length == 3 ? int.Parse(w[2]) : (int?)null);
                else Console.WriteLine("unknown command: " + line);
            }
            catch (Exception e) { Console.WriteLine("failed: " + line + ": " + e.Message); }
            // Prints only the errors added since the previous command.
            for (; errors < Engine.Errors.Count; errors++) Console.WriteLine("game error: " + Engine.Errors[errors].Message);
        }
        PlayerPrefs.Save();
        Console.WriteLine("saved: " + State() + ", " + Engine.Errors.Count + " game errors");
    }

    /// <summary>
    /// The invariant culture makes "0.5" parse the same on every system locale.
    /// </summary>
    static float F(string s) => float.Parse(s, CultureInfo.InvariantCulture);

    static string State()
    {
        var pref = GamePref.sInstance;
        var init = GameInit.Instance;
        // "boot" before GameInit exists. "lost" means the result panel is showing without a pass.
        string play = init == null ? "boot" : $"{init.curState} damage {init.M_造成伤害:0}/{init.m_关卡目标:0}{(init.isPass ? " won" : UIManager.Instance != null && UIManager.Instance.ResultPanel.gameObject.activeSelf ? " lost" : "")}";
        return $"t={Time.time:0.0} level {pref.CheckpointLevel} coins {pref.Coin} (+{pref.GamingCoin}) energy {pref.Energy} {play}";
    }
}
