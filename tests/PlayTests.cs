/*
 * Plays levels through Host's simulated input and checks the running game. At level start it
 * checks track and banner placement, junk, pickups, music, on-screen controls and the countdown.
 * It then covers rolling, steering, braking, jumps, tilt steering, lives lost by falling, and
 * running out of time. ActiveJunk and Hearts count active objects so the assertions can read the
 * junk scattered and the lives shown. Most waits are timed against the countdown, which ends about
 * 1.7s after the level starts.
 */
using System.IO;
using System.Linq;
using Example;
using UnityEngine;
using UnityStandardAssets.CrossPlatformInput;
using Xunit;

namespace Tests
{
    public class PlayTests : GameTest
    {
        /// <summary>
        /// FindGameObjectsWithTag returns only active objects, so this counts the junk currently in
        /// play.
        /// </summary>
        static int ActiveJunk() { return GameObject.FindGameObjectsWithTag("junk").Length; }

        /// <summary>
        /// Counts the active entries of the control's srca list; the tests read this as the lives
        /// remaining.
        /// </summary>
        static int Hearts() { return Host.Control.srca.Count(h => h.activeSelf); }

        [Fact]
        public void StartingALevelSetsUpTrackBannersJunkAddOnsMusicControlsAndCountdown()
        {
            ToPacks();
            StartLevel("Arcade");
            var m = Host.Manager;
            // The finish banner sits 11 units short of twice trackLenght; a trackLenght of 100
            // would put it at z 189.
            Assert.Equal(m.trackLenght * 2f - 11f, m.finishBanner.transform.position.z);
            Assert.Equal(1f, m.finishBanner.transform.localScale.x);
            // Arcade scatters 7 junk objects, against 4 for Learn and 24 for Junk in RulesTests.
            Assert.Equal(7, ActiveJunk());
            Assert.True(m.pickupsContainer.GetComponentInChildren<ExtraJump>() != null);
            Assert.True(m.inGameMusic.isPlaying);
            Assert.False(m.levelPackMusic.isPlaying);
            Assert.True(m.LeftControl.activeInHierarchy && m.RightControl.activeInHierarchy && m.JumpControl.activeInHierarchy);
            Assert.False(m.tiltInput.activeInHierarchy);
            // Without tilt the left control sits at anchored x -325.
            Assert.Equal(-325f, m.LeftControl.GetComponent<RectTransform>().anchoredPosition.x);
            // Arcade starts with one heart and two active jump markers.
            Assert.Equal(1, Hearts());
            Assert.Equal(2, Host.Ball.skok.Count(j => j.activeSelf));
            Assert.False(Host.Control.infLivesPicture.activeSelf);
            // The countdown reads 3 at 0.02s, 2 at 0.62s and GO at 1.72s, while the timer holds
            // the full 30-second limit.
            Host.Wait(0.02f);
            Assert.Equal("30.00", Text("Timer"));
            Assert.Equal("3", Text("FlashText"));
            Host.Wait(0.6f);
            Assert.Equal("2", Text("FlashText"));
            Host.Wait(1.1f);
            Assert.Equal("GO", Text("FlashText"));
            Assert.Equal(skybox(1), RenderSettings.skybox);
        }

        static Material skybox(int i) { return Host.Manager.skyboxes[i]; }

        [Fact]
        public void TheBallRollsSteersBrakesAndTheTimerCountsFromTheStartLine()
        {
            ToPacks();
            StartLevel("Learn");
            // The countdown is over by 2.1s, yet the timer still shows the full 18.00; it starts
            // only once the ball crosses the start line.
            Host.Wait(2.1f);
            Assert.Equal("18.00", Text("Timer"));
            float z = Host.Ball.transform.position.z;
            Host.Wait(1.2f);
            // The ball must cover more than 5 units of z in 1.2s, and mileage grows as it rolls.
            Assert.True(Host.Ball.transform.position.z > z + 5);
            Assert.True(float.Parse(Text("Timer")) < 18f);
            Assert.True(Host.Manager.playerData.mileage > 0);
            Assert.StartsWith("To go: 0.0", Text("MilesToGo"));
            float x = Host.Ball.transform.position.x;
            // Holding left for 0.2s must move the ball more than 0.3 units left.
            Host.Press("LeftControl");
            Host.Wait(0.2f);
            Host.Release("LeftControl");
            Assert.True(Host.Ball.transform.position.x < x - 0.3f);
            float speed = Host.Ball.m_Rigidbody.velocity.z;
            // Braking for 0.3s must cut forward speed by more than 3.
            Host.Press("BrakeControl");
            Host.Wait(0.3f);
            Assert.True(Host.Ball.m_Rigidbody.velocity.z < speed - 3);
            Host.Release("BrakeControl");
        }

        [Fact]
        public void JumpsAreChargedOneEachAndBeepWhenNoneAreLeft()
        {
            ToPacks();
            StartLevel("Learn");
            // After 3s the countdown is over; Learn grants a single jump.
            Host.Wait(3f);
            Assert.Equal(1, Host.Ball.jumps);
            Host.Press("JumpControl");
            Host.Wait(0.1f);
            Host.Release("JumpControl");
            // A jump gives upward velocity and plays sound 2; one 0.1s later the count is 0 and
            // the first jump marker is hidden.
            Assert.True(Host.Ball.m_Rigidbody.velocity.y > 0);
            Assert.True(Host.Ball.SFXSound[2].isPlaying);
            Host.Wait(0.1f);
            Assert.Equal(0, Host.Ball.jumps);
            Assert.False(Host.Ball.skok[0].activeSelf);
            // Waits until a downward ray within 1 unit hits ground, so the next press happens on
            // the track and not in mid-air.
            Assert.True(WaitUntil(() => Physics.Raycast(Host.Ball.transform.position, -Vector3.up, 1f), 3f));
            Host.Press("JumpControl");
            Host.Wait(0.04f);
            Host.Release("JumpControl");
            // With no jumps left the press plays sound 8 and gives no upward push.
            Assert.True(Host.Ball.SFXSound[8].isPlaying);
            Assert.True(Host.Ball.m_Rigidbody.velocity.y <= 0);
        }

        [Fact]
        public void TiltSteersAtTheSetSensitivity()
        {
            ToPacks();
            StartLevel("Learn");
            Click("Pause", "PauseOptions");
            Host.Set("Tilt", "on");
            Host.Set("Sensitivity", "0");
            Click("OptionsOK");
            // Tilt on swaps the on-screen buttons for tilt input, so pressing LeftControl fails
            // because it is inactive.
            Assert.True(Host.Manager.tiltInput.activeInHierarchy);
            Assert.False(Host.Manager.LeftControl.activeInHierarchy);
            Assert.False(Host.Press("LeftControl"));
            Click("Resume");
            // 5 degrees to the right at the lowest sensitivity, 10 degrees for a full turn
            Host.Tilt(0.0872f, -0.9962f);
            Host.Wait(0.04f);
            Assert.Equal(0.5f, CrossPlatformInputManager.GetAxis("Horizontal"), 2);
            Click("Pause", "PauseOptions");
            Host.Set("Sensitivity", "1");
            Click("OptionsOK", "Resume");
            Host.Wait(0.04f);
            // At sensitivity 1 the same 5-degree tilt gives only 5/280, about 0.018, of the axis,
            // against 0.5 at sensitivity 0.
            Assert.Equal(5f / 280f, CrossPlatformInputManager.GetAxis("Horizontal"), 3);
            // A sine of 0.5 against a cosine of -0.866 is a 30-degree tilt, which should carry the
            // ball past x 0.8 within 3.5s.
            Host.Tilt(0.5f, -0.866f);
            Host.Wait(3.5f);
            Assert.True(Host.Ball.transform.position.x > 0.8f);
        }

        [Fact]
        public void UnlimitedTimeCountsUpAndMileageIsKeptOnLeaving()
        {
            ToPacks();
            StartLevel("Peace");
            Host.Wait(4f);
            // On an unlimited level the timer counts up from zero, and the unlimited-jumps picture
            // is shown.
            Assert.True(float.Parse(Text("Timer")) > 0);
            Assert.True(Host.Control.infJumpsPicture.activeSelf);
            float mileage = Host.Manager.playerData.mileage;
            Click("Pause", "PauseExit");
            Assert.True(Host.Manager.levelSelectionPanel.activeSelf);
            // Leaving from the pause menu must restore timeScale to 1.
            Assert.Equal(1f, Time.timeScale);
            Host.Start();
            Host.Wait(1.1f);
            // After a restart the menu shows the mileage read just before leaving, formatted to
            // two decimals.
            Assert.Equal(string.Format("So far you have traveled {0:0.00} miles", mileage), Text("MileageText"));
        }

        [Fact]
        public void FallingOffCostsALifeAndTheLastOneLosesTheLevel()
        {
            ToPacks();
            StartLevel("Arcade");
            Host.Wait(2.5f);
            Host.Press("LeftControl");
            // Holding left rolls the ball off the track; ColliderTrack turning active marks the
            // fall.
            Assert.True(WaitUntil(() => Host.Manager.ColliderTrack.activeSelf, 5f));
            Host.Release("LeftControl");
            Assert.Equal(0, Hearts());
            // The single heart is spent and the ball is placed back at height 12, compared to
            // whole units.
            Assert.Equal(12f, Host.Ball.transform.position.y, 0);
            Assert.False(Lost());
            Assert.True(WaitUntil(() => Host.Ball.transform.position.y < 1f, 3f));
            // The ball drops back onto the track instead of falling through, and ColliderTrack
            // switches off again once it lands.
            Assert.True(Host.Ball.transform.position.y > 0f);
            Host.Wait(0.5f);
            Assert.False(Host.Manager.ColliderTrack.activeSelf);
            // A second fall with no hearts left loses the level and offers the reward button.
            Host.Press("LeftControl");
            Assert.True(WaitUntil(Lost, 5f));
            Assert.Equal("Sorry\n<size=28>You lost your last life. Please try again.</size>", Host.Manager.lostReason.text);
            Assert.True(Host.Manager.rewardBUTTON.activeSelf);
        }

        [Fact]
        public void SteeringOverTheHolesOfANarrowRowCostsALifeAndTheBallRespawnsAtTheCentre()
        {
            ToPacks();
            StartLevel("Learn");
            Host.Wait(2.1f);
            float y = Host.Ball.transform.position.y;
            Host.Press("LeftControl");
            // learn00 starts with "..RRRRRRRR..": holes at x -6 to -4, within its widest row's -5
            Assert.True(WaitUntil(() => Host.Ball.transform.position.y < y - 0.01f, 2f));
            // The ball sinks while x is still above -5, so it dropped through a hole and not off
            // the widest row's edge.
            Assert.True(Host.Ball.transform.position.x > -5f);
            Host.Release("LeftControl");
            Assert.True(WaitUntil(() => Host.Manager.ColliderTrack.activeSelf, 3f));
            Assert.Equal(0, Hearts());
            Assert.True(WaitUntil(() => !Host.Manager.ColliderTrack.activeSelf, 5f));
            // After the fall the ball respawns within a unit of the centre and settles at a height
            // of about 0.5.
            Assert.InRange(Host.Ball.transform.position.x, -1f, 1f);
            Host.Wait(1f);
            Assert.InRange(Host.Ball.transform.position.y, 0.4f, 0.6f);
        }

        [Fact]
        public void TimeUpLosesTheLevel()
        {
            ToPacks();
            StartLevel("Learn");
            RunOutOfTime();
            Assert.Equal("Sorry\n<size=28>Time's up. Level is lost. Please try again.</size>", Host.Manager.lostReason.text);
        }
    }
}
