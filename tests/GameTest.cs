using System;
using System.IO;
using System.Linq;
using Example;
using UnityEngine;
using Xunit;

// The game keeps static state: tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
    /// <summary>Each test starts the game afresh at scene 0, with its own save folder.</summary>
    public abstract class GameTest : IDisposable
    {
        protected readonly string Data = Path.Combine(Path.GetTempPath(), "ballgame-tests", Guid.NewGuid().ToString("N"));
        /// <summary>What the game and the stand-ins print.</summary>
        protected readonly StringWriter Output = new StringWriter();
        readonly TextWriter console = Console.Out;

        protected GameTest()
        {
            Console.SetOut(Output);
            Application.persistentDataPath = Data;
            UnityEngine.Random.InitState(7);
            Host.Start();
        }

        /// <summary>A script that threw fails the test.</summary>
        public void Dispose()
        {
            Console.SetOut(console);
            Assert.True(Engine.ErrorCount == 0, Output.ToString());
            Directory.Delete(Data, true);
        }

        /// <summary>Quits and starts the game again on the same saves.</summary>
        protected static void Restart()
        {
            Application.Quit();
            Host.Start();
        }

        protected static void Click(params string[] names)
        {
            foreach (var name in names) Assert.True(Host.Click(name), "no active button " + name);
        }

        protected static string Text(string name)
        {
            var line = Host.Show().Split('\n').FirstOrDefault(l => l.StartsWith(name + ": "));
            return line?.Substring(name.Length + 2);
        }

        protected static bool Shown(string button) { return ButtonLine(button) != null; }

        /// <summary>The line of an active button, with its label.</summary>
        protected static string ButtonLine(string name)
        {
            return Host.Show().Split('\n').FirstOrDefault(l => l.StartsWith("[" + name + "]") || l.StartsWith("[" + name + " "));
        }

        /// <summary>Lets time pass until the condition holds; false when it never does.</summary>
        protected static bool WaitUntil(Func<bool> condition, float seconds = 30f)
        {
            for (float t = 0; t < seconds; t += Engine.FrameTime)
            {
                if (condition()) return true;
                Host.Wait(Engine.FrameTime);
            }
            return condition();
        }

        protected static bool Won() { return Host.Manager.youWinPanel.activeSelf; }

        protected static bool Lost() { return Host.Manager.youLostPanel.activeSelf; }

        /// <summary>From the welcome panel to the level pack panel of scene 1.</summary>
        protected static void ToPacks()
        {
            Host.Wait(1.1f);
            Click("Play");
            Host.Wait(0.1f);
            Assert.Equal(1, Engine.SceneIndex);
        }

        /// <summary>Changes what the game keeps, then starts again on the level pack panel.</summary>
        protected static void ChangedAndRestarted(Action change)
        {
            ToPacks();
            change();
            Restart();
            ToPacks();
        }

        /// <summary>Stops the ball past the start line until the time is up.</summary>
        protected static void RunOutOfTime()
        {
            Host.Wait(3f);
            Host.Press("BrakeControl");
            Assert.True(WaitUntil(Lost, 20f));
            Host.Release("BrakeControl");
        }

        /// <summary>Picks a pack and a level and starts it.</summary>
        protected static void StartLevel(string pack, int level = 1)
        {
            Click(pack, "Continue", "Level" + level, "Start");
        }
    }
}
