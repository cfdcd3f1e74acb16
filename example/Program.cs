using System;
using UnityEngine;

namespace Example
{
    static class Program
    {
        /// <summary>Starts the game at scene 0 and takes one command a line from standard input.</summary>
        static int Main(string[] args)
        {
            if (args.Length == 2 && args[0] == "--data") Application.persistentDataPath = args[1];
            Host.Start();
            string line;
            while (!Engine.QuitRequested && (line = Console.ReadLine()) != null)
            {
                if (!Host.Run(line)) Console.WriteLine("unknown command: " + line);
            }
            if (!Engine.QuitRequested) Application.Quit();
            return 0;
        }
    }
}
