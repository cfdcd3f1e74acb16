/*
 * Exercises scene 0, the main menu: the welcome delay, options and control layout kept across
 * restarts, the about panel, the loading bar on the way to scene 1, and quitting. One test also
 * runs the built game as a separate dotnet process fed commands on standard input. It then checks
 * in-process that a level's tiles, size and mesh follow its level file in Resources.
 */
using System.Diagnostics;
using System.IO;
using System.Linq;
using Example;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

namespace Tests
{
    public class MenuTests : GameTest
    {
        [Fact]
        public void TheWelcomePanelGivesWayToTheMenuWithTheMilesTravelled()
        {
            // At first only the welcome text shows; after 1.1 s the menu buttons appear with a
            // mileage of 0.00 on a fresh save.
            Assert.Equal("Welcome", Text("WelcomeText"));
            Assert.False(Shown("Play"));
            Host.Wait(1.1f);
            Assert.Null(Text("WelcomeText"));
            Assert.Equal("So far you have traveled 0.00 miles", Text("MileageText"));
            Assert.True(Shown("Play") && Shown("Options") && Shown("About") && Shown("Quit"));
        }

        [Fact]
        public void OptionsAreKeptByOkOrEscapeAndShownOnTheNextStart()
        {
            Host.Wait(1.1f);
            Click("Options");
            // While tilt is off the sensitivity control cannot be set and Host.Set returns false;
            // it can be set once tilt is on.
            Assert.False(Host.Set("Sensitivity", "0.5"));
            Host.Set("Name", "Ann");
            Host.Set("Music", "0.3");
            Host.Set("Sound", "0.6");
            Host.Set("Tilt", "on");
            Host.Set("Sensitivity", "0.5");
            Click("OptionsOK");
            Assert.True(Shown("Play"));
            Restart();
            Host.Wait(1.1f);
            Click("Options");
            Assert.Equal("Ann", Host.Menu.optionsName.text);
            // Values are compared to three decimals; the saved volumes also set the click sound
            // and background music volumes on start.
            Assert.Equal(0.3f, Host.Menu.sliderMusic.value, 3);
            Assert.Equal(0.6f, Host.Menu.sliderSound.value, 3);
            Assert.True(Host.Menu.toogleTilt.isOn);
            Assert.True(Host.Menu.sliderSensitivity.interactable);
            Assert.Equal(0.5f, Host.Menu.sliderSensitivity.value, 3);
            Assert.Equal(0.6f, Host.Menu.clickAudio.volume, 3);
            Assert.Equal(0.3f, Host.Menu.bgMusic.volume, 3);

            Host.Set("Name", "Bob");
            Host.Set("Tilt", "off");
            // Turning tilt off disables the sensitivity slider at once.
            Assert.False(Host.Menu.sliderSensitivity.interactable);
            // Escape keeps the changes as OK does: Bob and tilt off are shown after the next
            // start.
            Host.Key("escape");
            Assert.True(Shown("Play"));
            Restart();
            Host.Wait(1.1f);
            Click("Options");
            Assert.Equal("Bob", Host.Menu.optionsName.text);
            Assert.False(Host.Menu.toogleTilt.isOn);
        }

        [Fact]
        public void TheChosenControlLayoutIsKeptAndPlacesTheGameControls()
        {
            Host.Wait(1.1f);
            // Choosing Layout3 enables its image and preview and disables the layout 0 image.
            Click("Options", "Advanced", "Layout3");
            Assert.True(Host.Menu.ctrLayoutImg3.enabled && Host.Menu.ctrLayoutImgPreview3.enabled);
            Assert.False(Host.Menu.ctrLayoutImg0.enabled);
            Click("LayoutOK", "OptionsOK");
            Restart();
            Host.Wait(1.1f);
            Click("Options", "Advanced");
            Assert.True(Host.Menu.ctrLayoutImg3.enabled);
            // Two escapes close the layout and options panels in turn before Play.
            Host.Key("escape");
            Host.Key("escape");
            ToPacks();
            // In scene 1, layout 3 places LeftControl at x -297 and BrakeControl at y 184.
            Assert.Equal(-297f, Host.Manager.LeftControl.GetComponent<RectTransform>().anchoredPosition.x);
            Assert.Equal(184f, Host.Manager.BrakeControl.GetComponent<RectTransform>().anchoredPosition.y);
        }

        [Fact]
        public void AboutOpensAndGoesBackByButtonOrEscape()
        {
            Host.Wait(1.1f);
            Click("About");
            Assert.NotNull(Text("AboutText"));
            Assert.False(Shown("Play"));
            Click("AboutOK");
            Assert.True(Shown("Play"));
            Click("About");
            Host.Key("escape");
            Assert.Null(Text("AboutText"));
            Assert.True(Shown("Play"));
        }

        [Fact]
        public void PlayLoadsTheGameSceneWithTheLoadingBar()
        {
            Host.Wait(1.1f);
            Click("Play");
            // Loading spans frames: 0.04 s after Play the scene is still 0 with the bar partly
            // filled, and another 0.04 s reaches scene 1.
            Host.Wait(0.04f);
            Assert.Equal(0, Engine.SceneIndex);
            Assert.True(Host.Menu.loadingImage.activeSelf);
            Assert.True(Host.Menu.loadingBar.value > 0);
            Host.Wait(0.04f);
            Assert.Equal(1, Engine.SceneIndex);
            Assert.Equal("ARCADE", Text("PackTitle"));
            // A fresh save shows the default name Player and the rank Rookie.
            Assert.Equal("Player | Rookie", Text("PackPlayer"));
        }

        [Fact]
        public void QuitSavesTheSettings()
        {
            Host.Wait(1.1f);
            Click("Options");
            Host.Set("Sound", "0.25");
            Click("OptionsOK");
            // Deleting the prefs file before Quit shows that Quit writes the settings itself;
            // otherwise the check could pass on the file OK already wrote.
            File.Delete(Path.Combine(Data, "playerprefs.json"));
            Click("Quit");
            // Quit only asks the engine to exit and stops the menu music, so Host.Start can run
            // the game again in the same process.
            Assert.True(Engine.QuitRequested);
            Assert.False(Host.Menu.bgMusic.isPlaying);
            Host.Start();
            Assert.Equal(0.25f, PlayerPrefs.GetFloat("soundVol"), 3);
        }

        [Fact]
        public void APipedSessionStartsALevelBuiltFromItsLevelFile()
        {
            // Runs the built Example.dll on this test's save folder, passed by --data.
            var start = new ProcessStartInfo("dotnet", "Example.dll --data " + Data)
            {
                RedirectStandardInput = true, RedirectStandardOutput = true, UseShellExecute = false,
                WorkingDirectory = System.AppContext.BaseDirectory
            };
            using (var p = Process.Start(start))
            {
                // One command per line, ending with quit; stdin is closed before stdout is read to
                // its end, so the process sees the end of input and can exit.
                p.StandardInput.Write("wait 1.1\nclick Play\nwait 0.1\nclick Arcade\nclick Continue\nclick Level1\nclick Start\nshow\nwait 4\nshow\nquit\n");
                p.StandardInput.Close();
                string output = p.StandardOutput.ReadToEnd();
                p.WaitForExit();
                // The two show dumps must hold the countdown flash, the level line with the seeded
                // best time 44.32, and Timer: 30.00.
                Assert.Contains("FlashText: 3", output);
                Assert.Contains("LevelStat: ARCADE Level 1. Addicott | Best time: 44.32", output);
                Assert.Contains("Timer: 30.00", output);
            }

            ToPacks();
            StartLevel("Arcade");
            // Each line of a00.txt is a repeat count, a space, and a row of tile letters.
            var rows = File.ReadAllLines(Path.Combine(System.AppContext.BaseDirectory, "Resources", "a00.txt"));
            // The track length is the sum of the counts, and the width is the length of the first
            // row; rows "3 JM" and "2 JJ" would give length 5 and width 2.
            Assert.Equal(rows.Sum(l => int.Parse(l.Split(' ')[0])), Host.Manager.trackLenght);
            Assert.Equal(rows[0].Split(' ')[1].Length, Host.Manager.trackWidth);
            var letters = Host.Manager.Track.Where(t => t.activeSelf).Select(t => t.name).OrderBy(n => n);
            Assert.Equal(new[] { "TrackJ", "TrackM" }, letters);
            // Track[7]'s mesh holds 4 vertices per J cell, each row counted as often as it
            // repeats; a row "3 JMJ" adds 3 × 2 × 4 = 24.
            int cellsJ = rows.Sum(l => int.Parse(l.Split(' ')[0]) * l.Split(' ')[1].Count(ch => ch == 'J'));
            Assert.Equal(cellsJ * 4, Host.Manager.Track[7].GetComponent<MeshFilter>().mesh.vertices.Length);
            float z = Host.Ball.transform.position.z;
            Host.Wait(3f);
            // Within 3 s the ball has moved more than 5 units forward.
            Assert.True(Host.Ball.transform.position.z > z + 5);
        }
    }
}
