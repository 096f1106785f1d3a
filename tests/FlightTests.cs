using Xunit;
using static IxriTia.VirtualGamePad;

namespace IxriTia.Tests
{
    public class FlightTests
    {
        /// <summary>
        /// Main menu, START TRIAL GAME, and the mid-wave screen of the trial's first wave.
        /// </summary>
        private static void StartTrialFlight(GameHarness h)
        {
            h.ToMainMenu();
            h.MainMenu(0);
            h.Seconds(6.5);
        }

        [Fact]
        public void TheTrialGameFliesLevelFourWithTheTrialShip()
        {
            using (GameHarness h = new GameHarness())
            {
                StartTrialFlight(h);
                Assert.Equal(Game1.GameState.StateGamePlaying, h.State);
                Assert.Equal(4, GamePublicVariables.currentLevel);
                Assert.Equal(8, GamePublicVariables.esWaveCurrentInGame);
                Assert.Equal(5, GamePublicVariables.totalWeaponsOnBoard);
                int fired = GamePublicVariables.fireCounter > 0 ? 1 : 0;
                h.Pad.Set(Control.RightTrigger, 1);
                h.Seconds(1);
                h.Pad.Set(Control.RightTrigger, 0);
                Assert.True(GamePublicVariables.fireCounter > fired);
            }
        }

        [Fact]
        public void StartPausesTheFlightAndAResumesIt()
        {
            using (GameHarness h = new GameHarness())
            {
                StartTrialFlight(h);
                h.Press(Control.Start);
                Assert.Equal(Game1.GameState.StateInterrupted, h.State);
                h.Press(Control.A);
                Assert.Equal(Game1.GameState.StateGamePlaying, h.State);
            }
        }

        [Fact]
        public void ABrokenHullFailsTheTrialMissionBackToTheMainMenu()
        {
            using (GameHarness h = new GameHarness())
            {
                StartTrialFlight(h);
                GamePublicVariables.hullRemaining = 0;
                h.Frames(2);
                Assert.Equal(Game1.GameState.StateFailedFade, h.State);
                h.Seconds(8);
                Assert.Equal(Game1.GameState.StateLevelEnd, h.State);
                h.Press(Control.A);
                Assert.Equal(Game1.GameState.StateMainMenuScreen, h.State);
            }
        }

        [Fact]
        public void ClearingBothWavesEndsTheTrialLevel()
        {
            using (GameHarness h = new GameHarness())
            {
                StartTrialFlight(h);
                for (int wave = 0; wave < 2; wave++)
                {
                    GameObject[] ships = h.Get<GameObject[]>("esShipObject");
                    for (int s = 0; s < h.Get<int>("esNumberInCombo"); s++)
                    {
                        ships[s].alive = false;
                    }
                    h.Put("timedLevel", false);
                    h.Frames(3);
                    if (wave == 0)
                    {
                        Assert.Equal(Game1.GameState.StateMidwave, h.State);
                        h.Seconds(6.5);
                    }
                }
                Assert.Equal(Game1.GameState.StateFade, h.State);
                h.Seconds(7);
                Assert.Equal(Game1.GameState.StateLevelEnd, h.State);
                h.Press(Control.A);
                Assert.Equal(Game1.GameState.StateMainMenuScreen, h.State);
            }
        }
    }
}
