// The host: it plays the Unity player's part for the game's scripts. It builds the named scene and
// runs it on commands typed one a line: wait SECONDS, tap X Y, back, show, quit.
using System;
using System.Globalization;
using UnityEngine;

public static class Program
{
    public static void Main(string[] args)
    {
        Scenes.Register();
        Engine.LoadScene(args.Length > 0 ? args[0] : "Logo_Scene");
        string line;
        while ((line = Console.ReadLine()) != null)
        {
            string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
            if (words.Length == 0)
            {
                continue;
            }
            switch (words[0])
            {
                case "wait":
                    Engine.Run(Number(words, 1));
                    break;
                case "tap":
                    Engine.Tap(Number(words, 1), Number(words, 2));
                    Engine.Frame();
                    break;
                case "back":
                    Engine.Back();
                    Engine.Frame();
                    break;
                case "show":
                    Console.Write(Engine.Describe());
                    break;
                case "quit":
                    return;
                default:
                    Console.WriteLine("commands: wait SECONDS, tap X Y, back, show, quit");
                    break;
            }
        }
    }

    static float Number(string[] words, int index)
    {
        float value;
        if (words.Length <= index || !float.TryParse(words[index], NumberStyles.Float, CultureInfo.InvariantCulture, out value))
        {
            return 0;
        }
        return value;
    }
}
