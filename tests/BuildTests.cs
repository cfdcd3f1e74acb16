/*
 * Checks that getFact on JupiterFacts.instanca gives a new fact on each call, and that after each
 * restart on the same saves the first fact given follows the last one given before it.
 */
using Example;
using UnityEngine;
using Xunit;

namespace Tests
{
    public class BuildTests : GameTest
    {
        [Fact]
        public void JupiterFactsAdvanceAndGoOnFromTheSavedOneOnTheNextStart()
        {
            ToPacks();
            string first = JupiterFacts.instanca.getFact();
            string second = JupiterFacts.instanca.getFact();
            Assert.NotEqual(first, second);
            Restart();
            ToPacks();
            string third = JupiterFacts.instanca.getFact();
            Restart();
            ToPacks();
            string fourth = JupiterFacts.instanca.getFact();
            Assert.NotEqual(second, third);
            Assert.NotEqual(third, fourth);
            Assert.Equal(third, JupiterFactsAfter(second));
            Assert.Equal(fourth, JupiterFactsAfter(third));
        }

        static string JupiterFactsAfter(string fact)
        {
            var facts = (string[])typeof(JupiterFacts).GetField("facts", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(JupiterFacts.instanca);
            // Expected successor from the private facts array, wrapping at its end: with 5 facts,
            // index 4 is followed by index 0.
            return facts[(System.Array.IndexOf(facts, fact) + 1) % facts.Length];
        }
    }
}
