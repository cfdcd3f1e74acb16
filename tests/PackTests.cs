/*
 * Drives the pack-selection panel through the GameTest helpers and checks what it renders. It
 * checks the mileage and rank lines, each pack button's done/total count with its lock or star
 * marker, the lock messages behind the challenge and Random picks, and whether Continue is
 * enabled. One test saves a finished Arcade pack and 512 miles, then restarts, so the unlocked
 * panel can be compared with the fresh one. The others cover leaving the panel and the
 * level-selection panel reached through a pack.
 */
using System.IO;
using Example;
using UnityEngine;
using Xunit;

namespace Tests
{
    public class PackTests : GameTest
    {
        [Fact]
        public void ThePackPanelShowsMileageRankCountsAndTheThreeLocks()
        {
            ToPacks();
            Assert.Equal("mileage: 0.00mi", Text("PackMileage"));
            Assert.Equal("Player | Rookie", Text("PackPlayer"));
            // On a fresh save every pack shows 0 done of its total, and only the Random button
            // carries a lock marker.
            Assert.Equal("[Arcade 0/36]", ButtonLine("Arcade"));
            Assert.Equal("[Peace 0/24]", ButtonLine("Peace"));
            Assert.Equal("[Random 0/12 <RandomLock>]", ButtonLine("Random"));
            // The second star image stays hidden until the Arcade pack is complete, as the next
            // test shows.
            Assert.False(Host.Manager.starImages[1].enabled);

            Click("ArcadeChallenge");
            Assert.Equal("You must beat all Arcade levels to unlock challenge", Text("LockedText"));
            // Picking a locked challenge shows its reason and leaves Continue disabled.
            Assert.Equal("[Continue] (disabled)", ButtonLine("Continue"));
            Click("SpeedChallenge");
            Assert.Equal("You must beat all Speed levels to unlock challenge", Text("LockedText"));
            Click("Random");
            Assert.Equal("Travel any combination of levels for a total of 500mi or more to unlock", Text("LockedText"));
            // A locked pick also starts the disabled sound.
            Assert.True(Host.Manager.disabled.isPlaying);
            Assert.Equal("[Continue] (disabled)", ButtonLine("Continue"));
            // Picking an open pack clears the lock text and re-enables Continue, so the lock state
            // is recomputed on each selection.
            Click("Junk");
            Assert.Equal("", Text("LockedText"));
            Assert.Equal("[Continue]", ButtonLine("Continue"));
            Assert.Equal("SPACE JUNK", Text("PackTitle"));
        }

        [Fact]
        public void AFinishedPackGetsItsStarRanksUpAndUnlocksItsChallenge()
        {
            // The save is changed inside the callback before the restart, so the panel is built
            // from stored state.
            ChangedAndRestarted(() =>
            {
                // All 36 Arcade entries are marked done, matching the 36 in the button count, then
                // saved.
                for (int i = 0; i < 36; i++) Host.Manager.arcade_stat[i].done = true;
                Host.Manager.saveArcadeStat();
                // 512 miles passes the 500-mile threshold named in the Random lock text.
                Host.Manager.playerData.mileage = 512f;
            });
            Assert.Equal("[Arcade 36/36 <ArcadeStar>]", ButtonLine("Arcade"));
            Assert.True(Host.Manager.starImages[1].enabled);
            Assert.Equal("Player | Navigator", Text("PackPlayer"));
            Assert.Equal(Color.white, Host.Manager.starImagesRank[0].color);
            Click("ArcadeChallenge");
            Assert.Equal("", Text("LockedText"));
            Assert.Equal("[Continue]", ButtonLine("Continue"));
            Click("Random");
            Assert.Equal("[Continue]", ButtonLine("Continue"));
            // Only the finished pack's challenge unlocks; Speed stays locked because its levels
            // were never marked done.
            Click("SpeedChallenge");
            Assert.Equal("[Continue] (disabled)", ButtonLine("Continue"));
        }

        [Fact]
        public void BackFromThePacksGoesToTheMenuByButtonOrEscape()
        {
            ToPacks();
            Click("PackBack");
            // After Back the scene index is 0 within 0.1s, but the Play button is only checked
            // after a further 1.1s.
            Host.Wait(0.1f);
            Assert.Equal(0, Engine.SceneIndex);
            Host.Wait(1.1f);
            Assert.True(Shown("Play"));
            ToPacks();
            Host.Key("escape");
            Host.Wait(0.1f);
            Assert.Equal(0, Engine.SceneIndex);
        }

        [Fact]
        public void LevelSelectionShowsTheActiveLevelsTheirMarksAndInfo()
        {
            ToPacks();
            Click("Peace", "Continue");
            Assert.Equal("PEACE", Text("LevelPackTitle"));
            // Peace has 24 levels, so Level24 is the last button shown and Level25 stays hidden.
            Assert.True(Shown("Level24"));
            Assert.False(Shown("Level25"));
            Assert.Equal("[Level1 1]", ButtonLine("Level1"));
            // Only the first level of an unplayed pack is open.
            Assert.Equal("[Level2 2] (disabled)", ButtonLine("Level2"));
            Assert.Equal("Lives: 3          Jumps: unlimited          Time: unlimited          Best time: 49.02", Text("LevelInfo"));
            Click("LevelBack");
            // Winning Learn's first level should open the second one and move the selection on.
            Click("Learn", "Continue", "Start");
            Assert.True(WaitUntil(Won));
            Click("WinExit");
            Assert.True(Host.Manager.levelSelectionPanel.activeSelf);
            Assert.Equal("[Level2 2]", ButtonLine("Level2"));
            Assert.Equal("[Level3 3] (disabled)", ButtonLine("Level3"));
            // The selected level is returned as text, here "2", the next level after the one just
            // won.
            Assert.Equal("2", Host.Manager.GetLevelSelected());
            Click("Level1");
            Assert.Equal("Great Red Spot", Text("LevelName"));
            // Learn's first level has tighter limits than Peace's, and its best time varies with
            // each run, so only the prefix is compared.
            Assert.StartsWith("Lives: 2          Jumps: 1          Time: 18          Best time: ", Text("LevelInfo"));
            Host.Key("escape");
            Assert.True(Host.Manager.levelPackSelectionPanel.activeSelf);
            // Escape steps back to pack selection, where Learn now counts 1 of 36 done.
            Assert.Equal("[Learn 1/36]", ButtonLine("Learn"));
        }
    }
}
