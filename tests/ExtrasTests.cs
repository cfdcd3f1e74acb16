/*
 * Covers the game's extras: banner and interstitial ads, the rewarded video, pickups, moving
 * obstacles, sharing a win through the Facebook API, and the more-games link. The ad and share
 * checks search or count lines printed into Output, which GameTest captures. The pickup and
 * obstacle checks wait for the ball's z position to pass points along the Arcade level 1 track and
 * then inspect the pickups, sounds and counters.
 */
using System.Linq;
using System.Text.RegularExpressions;
using Example;
using Facebook.Unity;
using UnityEngine;
using Xunit;

namespace Tests
{
    public class ExtrasTests : GameTest
    {
        /// <summary>
        /// Counts occurrences of an exact printed line in everything captured so far; Regex.Escape
        /// keeps the brackets in '[ad] ...' literal.
        /// </summary>
        int Count(string line) { return Regex.Matches(Output.ToString(), Regex.Escape(line)).Count; }

        [Fact]
        public void BannersShowOffPlayAndInterstitialsShowFromTheSecondOn()
        {
            Host.Wait(1.1f);
            var top = Admanager.Instance.bannerViewTop;
            var bottom = Admanager.Instance.bannerViewBottom;
            // The welcome menu shows only the bottom banner; the pack panel swaps it for the top
            // one.
            Assert.True(bottom.IsShowing && !top.IsShowing);
            ToPacks();
            Assert.True(top.IsShowing && !bottom.IsShowing);
            StartLevel("Learn");
            // During play no banner shows; pausing brings the top banner back, and resuming hides
            // it again.
            Assert.False(top.IsShowing);
            Assert.Equal(0, Count("[ad] interstitial shown"));
            Click("Pause");
            Assert.True(top.IsShowing);
            Click("Resume");
            Assert.False(top.IsShowing);
            Assert.True(WaitUntil(Won));
            Assert.True(top.IsShowing);
            Click("WinExit", "LevelBack");
            // Counts seen as the test goes: none when the first level starts, 1 after WinExit and
            // LevelBack, 2 after the next Start, 3 after PauseExit.
            Assert.Equal(1, Count("[ad] interstitial shown"));
            Click("Learn", "Continue", "Start");
            Assert.Equal(2, Count("[ad] interstitial shown"));
            Click("Pause", "PauseExit");
            Assert.Equal(3, Count("[ad] interstitial shown"));
            Click("LevelBack", "PackBack");
            // After a short wait back on the main menu, the bottom banner returns.
            Host.Wait(0.1f);
            Assert.True(bottom.IsShowing && !top.IsShowing);
        }

        [Fact]
        public void TheRewardedVideoRestartsTheLevelWithUnlimitedLivesAndJumpsAndMoreTime()
        {
            ToPacks();
            StartLevel("Learn");
            RunOutOfTime();
            // The video plays during the click and grants the reward.
            Click("Reward");
            Assert.Equal(1, Count("[ad] rewarded video shown"));
            Host.Wait(1.6f);
            Assert.False(Lost());
            // The restarted level runs with 318.00 on the timer, 300 more than level 1's 18.00,
            // together with the unlimited lives and jumps images.
            Assert.Equal("318.00", Text("Timer"));
            Assert.True(Host.Control.infLivesPicture.activeSelf);
            Assert.True(Host.Control.infJumpsPicture.activeSelf);
            // Admanager's reward flag is false again once the reward has been applied.
            Assert.False(Admanager.Instance.reward);
        }

        [Fact]
        public void AnExtraLifeIsTakenWhileLivesAreUnlimitedAfterTheRewardedVideo()
        {
            ToPacks();
            StartLevel("Arcade");
            Host.Wait(2f);
            // Holding LeftControl from 2 s in makes the level lost within 5 s.
            Host.Press("LeftControl");
            Assert.True(WaitUntil(Lost, 5f));
            Click("Reward");
            Host.Release("LeftControl");
            // The level holds exactly one ExtraLife pickup; Single throws on none or several.
            var extraLife = Host.Manager.pickupsContainer.GetComponentsInChildren<ExtraLife>(true).Single().gameObject;
            Assert.True(extraLife.activeSelf);
            Assert.True(WaitUntil(() => Host.Ball.transform.position.z > 62f, 10f));
            // Passing z 62 still takes the extra life while lives are unlimited, yet no srca
            // object becomes active.
            Assert.False(extraLife.activeSelf);
            Assert.Equal(0, Host.Control.srca.Count(h => h.activeSelf));
        }

        [Fact]
        public void TheChallengePacksGiveNoRewardButtonNorExtraLife()
        {
            ChangedAndRestarted(() =>
            {
                // Marks all 36 Arcade levels done and saves them before ArcadeChallenge is
                // started.
                for (int i = 0; i < 36; i++) Host.Manager.arcade_stat[i].done = true;
                Host.Manager.saveArcadeStat();
            });
            StartLevel("ArcadeChallenge");
            var addOns = Host.Manager.pickupsContainer.transform.Cast<Transform>().Single();
            Assert.Equal("AddOns6_1", addOns.name);
            // In this challenge level the ExtraLife object is inactive while the ExtraJump stays
            // active.
            Assert.False(addOns.GetComponentsInChildren<ExtraLife>(true).Single().gameObject.activeSelf);
            Assert.True(addOns.GetComponentsInChildren<ExtraJump>(true).Single().gameObject.activeSelf);
            Host.Wait(2.5f);
            Host.Press("LeftControl");
            Assert.True(WaitUntil(Lost, 5f));
            // No reward button is offered on losing a challenge level.
            Assert.False(Host.Manager.rewardBUTTON.activeSelf);
        }

        [Fact]
        public void TheWinCanBeSharedAfterALogInAndTheNoticeShowsForFiveSeconds()
        {
            ToPacks();
            StartLevel("Learn");
            Assert.True(WaitUntil(Won));
            Click("Share");
            string output = Output.ToString();
            // The printed share text names the level and gives the record, the mileage, rank 0/8
            // and 1 of 252 levels finished.
            Assert.Contains("level 'LEARN 1. Great Red Spot' in ", output);
            Assert.Contains(string.Format("Best time:{0:0.00}, Miles traveled:{1:0.00}, My rank:0/8 Rookie, Finished levels:1/252", Host.Manager.learn_stat[0].world_record, Host.Manager.playerData.mileage), output);
            // Share logs in first, so FB.IsLoggedIn is true afterwards.
            Assert.True(FB.IsLoggedIn);
            Assert.Equal("You've successfully shared Facebook post.", Text("NoticeText"));
            // While the notice shows, the Share button is hidden; after 5.1 s the notice is gone
            // and Share is back.
            Assert.False(Shown("Share"));
            Host.Wait(5.1f);
            Assert.Null(Text("NoticeText"));
            Assert.True(Shown("Share"));
        }

        [Fact]
        public void AFailedLogInIsNoticed()
        {
            ToPacks();
            StartLevel("Learn");
            Assert.True(WaitUntil(Won));
            // FB.LoginsFail makes the log-in fail, so the notice reports it and nothing is shared.
            FB.LoginsFail = true;
            Click("Share");
            Assert.Equal("Login was not successful", Text("NoticeText"));
            Assert.DoesNotContain("[facebook] shared", Output.ToString());
        }

        [Fact]
        public void PickupsAreTakenByRollingThroughAndComeBackOnRestart()
        {
            ToPacks();
            StartLevel("Arcade");
            var m = Host.Manager;
            // The ball starts with 2 jumps; the ExtraJump pickup before z 42 raises this to 3,
            // matched by 3 active skok objects.
            Assert.Equal(2, Host.Ball.jumps);
            Assert.True(WaitUntil(() => Host.Ball.transform.position.z > 42f, 10f));
            Assert.Equal(3, Host.Ball.jumps);
            Assert.Equal(3, Host.Ball.skok.Count(j => j.activeSelf));
            Assert.True(m.yeah.isPlaying);
            Assert.True(WaitUntil(() => Host.Ball.transform.position.z > 62f, 10f));
            // By z 62 the ExtraLife pickup has made a second srca object active.
            Assert.Equal(2, Host.Control.srca.Count(h => h.activeSelf));
            Assert.True(m.woohoo.isPlaying);
            Assert.True(WaitUntil(() => Host.Ball.transform.position.z > 82f, 10f));
            // By z 82 the ExtraTime pickup has set inicijalnaStoperica to 35, and the main camera
            // then has 3 children.
            Assert.Equal(35f, m.inicijalnaStoperica);
            Assert.True(m.chimebar.isPlaying);
            Assert.Equal(3, Camera.main.transform.Cast<Transform>().Count());
            var pickups = m.pickupsContainer.GetComponentsInChildren<ExtraJump>(true);
            Assert.False(pickups.Single().gameObject.activeSelf);
            Assert.True(WaitUntil(Won));
            Click("WinRestart");
            // WinRestart reactivates the taken pickups.
            Assert.True(pickups.Single().gameObject.activeSelf);
            Assert.True(m.pickupsContainer.GetComponentInChildren<ExtraTime>().gameObject.activeSelf);
        }

        [Fact]
        public void ObstaclesMoveAndStartOverAndTheBallHittingOneSounds()
        {
            ToPacks();
            StartLevel("Arcade");
            var addOns = Host.Manager.pickupsContainer.transform.Cast<Transform>().Single();
            var blocker = addOns.GetComponentInChildren<HittingRoadBlockerController>().transform;
            var block = addOns.GetComponentInChildren<JumpingBlocksController>().transform;
            var box = addOns.GetComponentInChildren<JumpingBoxController>().transform;
            var moving = addOns.GetComponentInChildren<MovingBoxAnimInitiator>();
            // Waits up to 1 s for the jumping box to rise faster than 1 unit per second, so the
            // obstacles are moving before their positions are sampled.
            Assert.True(WaitUntil(() => box.GetComponent<Rigidbody>().velocity.y > 1f, 1f));
            Host.Wait(0.6f);
            // Sampled 0.6 s later: the blocker has slid along x, the block has risen along y, and
            // the moving box's animator runs at a speed between 0.3 and 1.5 other than 1.
            Assert.InRange(blocker.localPosition.x, 1.5f, 2.5f);
            Assert.InRange(block.localPosition.y, 5f, 7.5f);
            float speed = moving.GetComponent<Animator>().speed;
            Assert.True(speed >= 0.3f && speed <= 1.5f && speed != 1f);
            Assert.True(WaitUntil(() => Host.Ball.transform.position.z > 232f, 10f));
            // By z 232 the ball has hit an obstacle and the metal impact sound is playing.
            Assert.True(Host.Manager.metalImpact.isPlaying);
            Click("Pause", "PauseRestart");
            // PauseRestart puts the blocker and the block back near their start positions.
            Assert.InRange(blocker.localPosition.x, -1f, -0.9f);
            Assert.InRange(block.localPosition.y, 0f, 0.2f);
        }

        [Fact]
        public void TheMoreGamesLinkPrintsItsAddress()
        {
            ToPacks();
            Click("MoreGames");
            // The link's address is read from the captured output.
            Assert.Contains("Open URL: https://play.google.com/store/apps/details?id=com.example.geometry", Output.ToString());
        }
    }
}
