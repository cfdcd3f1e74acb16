/*
 * Drives the game through its end panels with simulated clicks, keys and waiting. After a win, a
 * loss, a pause or the options, it checks the on-screen text lines, the music sources and the
 * saved statistics. Restart runs the game again on the same save folder, so records, unlocks and
 * options can be checked on the next start. Several assertions match exact formatted strings, such
 * as the win statistics line, so any change to those formats in the game breaks them.
 */
using System.IO;
using System.Linq;
using Example;
using UnityEngine;
using Xunit;

namespace Tests
{
    public class EndTests : GameTest
    {
        /// <summary>
        /// Names of the track tiles whose objects are active, in Track order; comparing these
        /// arrays tells which tile kinds a level was built from.
        /// </summary>
        static string[] ActiveTracks() { return Host.Manager.Track.Where(t => t.activeSelf).Select(t => t.name).ToArray(); }

        [Fact]
        public void WinningShowsTheResultKeepsTheRecordAndUnlocksTheNextLevel()
        {
            ToPacks();
            StartLevel("Learn");
            Assert.True(WaitUntil(Won));
            string stats = Text("WinStats");
            // Fields are joined by ' |  | '. Time left varies with the run, so only the fixed
            // start and middle parts are matched here.
            Assert.StartsWith("Player |  | Stage: LEARN |  | Level: 1. Great Red Spot |  | Time left: ", stats);
            Assert.Contains("/18.00 |  | Best time: ", stats);
            // The saved record must be positive and not above the 18.00 limit shown for level 1;
            // 18.02 leaves room for float rounding.
            float time = Host.Manager.learn_stat[0].world_record;
            Assert.True(time > 0 && time < 18.02f);
            // Both best time and your time format the same saved world_record, so this first win
            // must have replaced the seeded record with this run.
            Assert.EndsWith(string.Format("Best time: {0:0.00} |  | Your Time: {0:0.00} | ", time), stats);
            Assert.Equal("NEW WORLD RECORD", Text("WorldRecord"));
            Assert.True(Host.Manager.newRecord.isPlaying);
            Assert.False(string.IsNullOrEmpty(Text("Fact")));
            // Level 1 is not the last of the pack, so NextLevel is active and no final-level text
            // is listed.
            Assert.Equal("[NextLevel]", ButtonLine("NextLevel"));
            Assert.Null(Text("FinalLevelText"));
            Assert.True(Host.Manager.learn_stat[0].done);

            // The done flag was saved by the win, so after the restart the Level2 button carries
            // its label.
            Restart();
            ToPacks();
            Click("Learn", "Continue");
            Assert.Equal("[Level2 2]", ButtonLine("Level2"));
            Click("Level1");
            Assert.EndsWith(string.Format("Best time: {0:0.00}", time), Text("LevelInfo"));
        }

        [Fact]
        public void NextLevelRestartAndExitFromTheWinPanel()
        {
            ToPacks();
            StartLevel("Learn");
            Assert.True(WaitUntil(Won));
            Click("NextLevel");
            // NextLevel goes straight into level 2 without the selection panel; level 2 shows its
            // seeded best time 18.42 and is built only from the J tile.
            Assert.False(Won());
            Assert.Equal("LEARN Level 2. Jumper | Best time: 18.42", Text("LevelStat"));
            Assert.Equal(new[] { "TrackJ" }, ActiveTracks());
            Assert.True(WaitUntil(Won));
            Click("WinRestart");
            Assert.False(Won());
            // WinRestart puts the ball back at the level start; z is compared after rounding to
            // whole units.
            Assert.Equal(2f, Host.Ball.transform.position.z, 0);
            Assert.True(WaitUntil(Won));
            Click("WinExit");
            Assert.True(Host.Manager.levelSelectionPanel.activeSelf);
            Assert.False(Host.Manager.trailblazerGame.activeSelf);
            Assert.True(Host.Manager.levelPackMusic.isPlaying);
            // Having won level 2, the selection grid now offers Level3.
            Assert.Equal("[Level3 3]", ButtonLine("Level3"));
        }

        [Fact]
        public void TheLastLevelOfAPackShowsTheFinalBadge()
        {
            ChangedAndRestarted(() =>
            {
                // Marks indices 0 to 34 (levels 1 to 35) done and saves them, so the restart
                // continues the pack at its last level.
                for (int i = 0; i < 35; i++) Host.Manager.learn_stat[i].done = true;
                Host.Manager.saveLearnStat();
            });
            Click("Learn", "Continue");
            // The selected level comes back as a string; with 35 levels done it is "36".
            Assert.Equal("36", Host.Manager.GetLevelSelected());
            Click("Start");
            Assert.True(WaitUntil(Won));
            Assert.Equal("You have finished every level of this pack!", Text("FinalLevelText"));
            Assert.True(Host.Manager.wonStarImage.activeSelf);
            // On the last level the star image and the finished-pack text appear, and NextLevel is
            // still listed but disabled.
            Assert.Equal("[NextLevel] (disabled)", ButtonLine("NextLevel"));
        }

        [Fact]
        public void TheLostPanelRestartsOrExitsByButtonOrEscape()
        {
            ToPacks();
            StartLevel("Learn");
            // Brakes from 3 s in until the lost panel opens.
            RunOutOfTime();
            Click("LostRestart");
            Assert.False(Lost());
            Assert.True(Host.Manager.inGameMusic.isPlaying);
            // Exactly one srca object is active after an ordinary restart.
            Assert.Equal(1, Host.Control.srca.Count(h => h.activeSelf));
            Host.Wait(0.1f);
            // The restart has reset the timer to level 1's full 18.00.
            Assert.Equal("18.00", Text("Timer"));
            Assert.True(WaitUntil(Won));
            Click("WinRestart");
            RunOutOfTime();
            Click("LostExit");
            Assert.True(Host.Manager.levelSelectionPanel.activeSelf);
            // Leaving by LostExit stops the game-over sound.
            Assert.False(Host.Manager.GameOverSFX.isPlaying);
            Click("Start");
            RunOutOfTime();
            // Escape on the lost panel leads back to level selection, as LostExit does.
            Host.Key("escape");
            Assert.True(Host.Manager.levelSelectionPanel.activeSelf);

            // Without the ad manager the lost panel still opens, the reward shows no ad and a
            // restart plays with the ordinary lives.
            Click("Start");
            Admanager.Instance = null;
            RunOutOfTime();
            Click("Reward");
            // With no ad manager, Reward leaves the lost panel open.
            Assert.True(Lost());
            Click("LostRestart");
            Assert.False(Lost());
            Assert.Equal(1, Host.Control.srca.Count(h => h.activeSelf));
        }

        [Fact]
        public void PauseFreezesTheGameAndItsSoundsAndLeadsToResumeRestartAndExit()
        {
            ToPacks();
            StartLevel("Learn");
            Host.Wait(3f);
            Click("Pause");
            // Pause sets timeScale to 0, which is why neither the ball's z nor the timer text
            // changes over the next second of waiting.
            Assert.Equal(0f, Time.timeScale);
            Assert.True(Host.Manager.pauseMenuMusic.isPlaying);
            Assert.False(Host.Manager.inGameMusic.isPlaying);
            var at = Host.Ball.transform.position;
            string timer = Text("Timer");
            Host.Wait(1f);
            Assert.Equal(at.z, Host.Ball.transform.position.z);
            Assert.Equal(timer, Text("Timer"));
            Click("Resume");
            // Resume restores timeScale 1 and the game music; the ball must then move on within
            // 0.2 s.
            Assert.Equal(1f, Time.timeScale);
            Assert.True(Host.Manager.inGameMusic.isPlaying);
            Host.Wait(0.2f);
            Assert.True(Host.Ball.transform.position.z > at.z);
            // Escape toggles the pause menu: the first press opens it, the second closes it.
            Host.Key("escape");
            Assert.True(Host.Manager.pausemenuPanel.activeSelf);
            Host.Key("escape");
            Assert.False(Host.Manager.pausemenuPanel.activeSelf);
            Click("Pause", "PauseRestart");
            // PauseRestart and PauseExit must both leave timeScale at 1, otherwise the restarted
            // level or the menu would stay frozen.
            Assert.Equal(1f, Time.timeScale);
            Assert.Equal(2f, Host.Ball.transform.position.z, 0);
            Click("Pause", "PauseExit");
            Assert.True(Host.Manager.levelSelectionPanel.activeSelf);
            Assert.Equal(1f, Time.timeScale);
        }

        [Fact]
        public void OptionsFromThePauseMenuAreKeptByOkAndSwitchTheControls()
        {
            ToPacks();
            StartLevel("Learn");
            Click("Pause", "PauseOptions");
            Assert.Equal("Player", Host.Manager.optionsName.text);
            // Host.Set changes an options control by name, here the name field and the tilt
            // toggle.
            Host.Set("Name", "Zed");
            Host.Set("Tilt", "on");
            Click("OptionsOK");
            Assert.True(Host.Manager.pausemenuPanel.activeSelf);
            // OK returns to the pause menu and applies tilt at once: the tilt input replaces
            // RightControl.
            Assert.True(Host.Manager.tiltInput.activeInHierarchy);
            Assert.False(Host.Manager.RightControl.activeInHierarchy);
            Click("PauseOptions");
            Host.Set("Tilt", "off");
            // Escape from the options keeps the change as OK does, but it also closes the pause
            // menu and resumes at timeScale 1.
            Host.Key("escape");
            Assert.False(Host.Manager.pausemenuPanel.activeSelf);
            Assert.Equal(1f, Time.timeScale);
            Assert.False(Host.Manager.tiltInput.activeInHierarchy);
            Assert.True(Host.Manager.RightControl.activeInHierarchy);
            Click("Pause", "PauseExit");
            // The name typed in the game scene is shown again by the main menu options after a
            // restart.
            Restart();
            Host.Wait(1.1f);
            Click("Options");
            Assert.Equal("Zed", Host.Menu.optionsName.text);
        }

        [Fact]
        public void AFirstRunSeedsTheWorldRecordsAndTheStatisticsPersist()
        {
            ToPacks();
            // A first run writes one .dat file per statistics set into the save folder.
            foreach (var file in new[] { "learn", "arcade", "speed", "thinker", "junk", "arcadech", "speedch", "random" })
                Assert.True(File.Exists(Path.Combine(Data, file + ".dat")), file);
            Click("Junk", "Continue");
            // Level 1 of Junk and of Speed starts with the seeded best times read from those
            // files.
            Assert.EndsWith("Best time: 38.00", Text("LevelInfo"));
            Click("LevelBack", "Speed", "Continue");
            Assert.EndsWith("Best time: 69.02", Text("LevelInfo"));
            // Only the Speed stats are changed and saved, so after the restart Speed shows 12.50
            // while Junk keeps 38.00.
            Host.Manager.speed_stat[0].world_record = 12.5f;
            Host.Manager.saveSpeedStat();
            Restart();
            ToPacks();
            Click("Speed", "Continue");
            Assert.EndsWith("Best time: 12.50", Text("LevelInfo"));
            Click("LevelBack", "Junk", "Continue");
            Assert.EndsWith("Best time: 38.00", Text("LevelInfo"));
        }

        [Fact]
        public void TheRandomPackDrawsNewTilesEachTimeItIsChosen()
        {
            // Sets the mileage to 600 through ChangedAndRestarted before the Random pack is
            // chosen.
            ChangedAndRestarted(() => Host.Manager.playerData.mileage = 600f);
            Click("Random", "Continue", "Level1", "Start");
            var first = ActiveTracks();
            Click("Pause", "PauseExit", "LevelBack", "Random", "Continue", "Level1", "Start");
            var second = ActiveTracks();
            Click("Pause", "PauseExit", "LevelBack", "Random", "Continue", "Level1", "Start");
            var third = ActiveTracks();
            // The test fails only if all three draws give the same tiles, so two equal draws by
            // chance still pass.
            Assert.False(first.SequenceEqual(second) && second.SequenceEqual(third));
        }
    }
}
