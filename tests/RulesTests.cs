/*
 * Checks rules that depend on saved data or level settings. These are recovery from an unreadable
 * facts file, keeping an unbeaten record, and recording the time taken on an unlimited level. They
 * also cover how much junk each pack scatters and that leaving clears it.
 */
using System.IO;
using Example;
using UnityEngine;
using Xunit;

namespace Tests
{
    public class RulesTests : GameTest
    {
        [Theory]
        [InlineData("not a fact")]
        [InlineData("")]
        public void AnUnreadableFactsFileStartsAfreshAtARandomFact(string saved)
        {
            // The facts file is written before ToPacks so the game meets the unreadable content
            // when it starts.
            Directory.CreateDirectory(Data);
            File.WriteAllText(Path.Combine(Data, "facts.dat"), saved);
            ToPacks();
            Assert.False(string.IsNullOrEmpty(JupiterFacts.instanca.getFact()));
            // The file is rewritten as JSON whose fact number is from 1 to 20; anything outside
            // that range fails the pattern.
            Assert.Matches("^\\{\"fact\":([1-9]|1[0-9]|20)\\}$", File.ReadAllText(Path.Combine(Data, "facts.dat")));
        }

        [Fact]
        public void ARecordThatIsNotBeatenIsKeptAndNotAnnounced()
        {
            ToPacks();
            // A 1.5s record is set before the level starts, so the win should keep it and print no
            // WorldRecord text.
            Host.Manager.learn_stat[0].world_record = 1.5f;
            StartLevel("Learn");
            Assert.True(WaitUntil(Won));
            Assert.Null(Text("WorldRecord"));
            Assert.Equal(1.5f, Host.Manager.learn_stat[0].world_record);
            Assert.Contains("Best time: 1.50", Text("WinStats"));
            Assert.True(Host.Manager.learn_stat[0].done);
        }

        [Fact]
        public void AnUnlimitedLevelRecordsTheTimeTakenAndNeverRunsOut()
        {
            ToPacks();
            // A record of 0 is replaced by the time taken, as the later comparison with the timer
            // shows.
            Host.Manager.thinker_stat[0].world_record = 0;
            StartLevel("Peace");
            Assert.True(WaitUntil(() => Host.Ball.transform.position.z > 20f, 10f));
            Host.Press("BrakeControl");
            // Braking for a full minute must not lose an unlimited level.
            Host.Wait(60f);
            Assert.False(Lost());
            Host.Release("BrakeControl");
            Assert.True(WaitUntil(Won, 60f));
            float taken = float.Parse(Text("Timer"));
            Assert.True(taken > 60f);
            // The saved record matches the final timer to two decimals, and the win stats leave
            // out time left.
            Assert.Equal(string.Format("{0:0.00}", taken), string.Format("{0:0.00}", Host.Manager.thinker_stat[0].world_record));
            Assert.DoesNotContain("Time left", Text("WinStats"));
        }

        [Fact]
        public void EachPackScattersItsOwnShareOfJunk()
        {
            ToPacks();
            StartLevel("Learn");
            Assert.Equal(4, GameObject.FindGameObjectsWithTag("junk").Length);
            Click("Pause", "PauseExit", "LevelBack");
            StartLevel("Junk");
            Assert.Equal(24, GameObject.FindGameObjectsWithTag("junk").Length);
            Click("Pause", "PauseExit");
            // Leaving a level removes all tagged junk.
            Assert.Empty(GameObject.FindGameObjectsWithTag("junk"));
        }
    }
}
