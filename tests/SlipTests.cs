/*
 * Checks two timing-dependent visuals. The selected pack's image fades its transparency while an
 * unselected one stays at alpha 0.59. The win panel opens a third of the way into the win sound.
 */
using Example;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

namespace Tests
{
    public class SlipTests : GameTest
    {
        [Fact]
        public void TheSelectedPackImageFlashesByItsTransparency()
        {
            ToPacks();
            Click("Learn");
            Host.Wait(0.1f);
            var learn = Host.Manager.levelPackButton[0].transform.parent.GetComponent<Image>().color;
            var arcade = Host.Manager.levelPackButton[1].transform.parent.GetComponent<Image>().color;
            // The selected image's alpha lies between 0.2 and 1, while its blue channel stays at
            // 1.
            Assert.True(learn.a < 1f && learn.a >= 0.2f);
            Assert.Equal(1f, learn.b);
            Assert.Equal(0.59f, arcade.a, 3);
            Assert.Equal(1f, arcade.b);
        }

        [Fact]
        public void TheWinPanelOpensAThirdOfTheWinSoundIn()
        {
            ToPacks();
            StartLevel("Learn");
            float clip = Host.Ball.SFXSound[6].clip.length;
            Assert.True(clip < 3f);
            // Polls every 0.02s, up to 1500 times or 30s, until the win sound starts.
            for (int i = 0; i < 1500 && !Host.Ball.SFXSound[6].isPlaying; i++) Host.Wait(0.02f);
            Assert.True(Host.Ball.SFXSound[6].isPlaying);
            Assert.False(Host.Manager.youWinPanel.activeSelf);
            // The panel is due a third into the clip; a 2.4s clip would give 0.8s plus the 0.04s
            // margin.
            Host.Wait(clip / 3 + 0.04f);
            Assert.True(Host.Manager.youWinPanel.activeSelf);
            Assert.Contains("Level: 1. Great Red Spot", Text("WinStats"));
        }
    }
}
