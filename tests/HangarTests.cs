using Xunit;
using static IxriTia.VirtualGamePad;

namespace IxriTia.Tests
{
    public class HangarTests
    {
        [Fact]
        public void ANewGameOpensTheHangarWhereAWeaponIsBought()
        {
            using (GameHarness h = new GameHarness(bought: true))
            {
                h.ToMainMenu();
                Assert.Equal(Game1.GameState.StateMainMenuScreen, h.State);
                h.MainMenu(0);
                Assert.Equal(Game1.GameState.StateHangerBay, h.State);
                Assert.Equal(1200, GamePublicVariables.credit);
                h.Press(Control.A);
                h.Press(Control.A);
                Assert.Equal(200, GamePublicVariables.credit);
                Assert.Equal(1, GamePublicVariables.acquiredItemsNumber[1]);
                Assert.Equal(0, GamePublicVariables.itemID[1, 0]);
            }
        }

        [Fact]
        public void TheHangarBriefingReadsTheMissionPages()
        {
            using (GameHarness h = new GameHarness(bought: true))
            {
                h.ToMainMenu();
                h.MainMenu(0);
                h.Press(Control.DPadDown);
                h.Press(Control.A);
                Assert.Equal(Game1.GameState.StateBriefing, h.State);
                Assert.Equal("MISSION 1: REGULUS", h.Get<string[]>("briefingLine")[0]);
                h.Press(Control.A);
                Assert.Equal("MISSION 1: REGULUS (continued)", h.Get<string[]>("briefingLine")[0]);
            }
        }
    }
}
