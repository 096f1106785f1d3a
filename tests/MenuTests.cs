/*
 * These are trial games, because GameHarness defaults to not bought. The tests walk the main menu
 * and its sub-screens by pad presses alone and check Game1's fields and state. The options test
 * also reads the SETUP file back with XmlSerializer to see what was stored.
 */
using System.IO;
using System.Xml.Serialization;
using Xunit;
using static IxriTia.VirtualGamePad;

namespace IxriTia.Tests
{
    public class MenuTests
    {
        [Fact]
        public void TheMainMenuMovesAndWrapsAroundItsSevenEntries()
        {
            using (GameHarness h = new GameHarness())
            {
                h.ToMainMenu();
                // One step down moves the option from 0 to 1.
                h.Press(Control.DPadDown);
                Assert.Equal(1, h.Get<int>("MenuMainOption"));
                h.Press(Control.DPadUp);
                // Two steps up go from 1 to 0 and then wrap to 6, the last of the seven entries.
                h.Press(Control.DPadUp);
                Assert.Equal(6, h.Get<int>("MenuMainOption"));
            }
        }

        [Fact]
        public void TheTrialStaysATrial()
        {
            using (GameHarness h = new GameHarness())
            {
                h.ToMainMenu();
                // In a trial, Y sets playerIneligible.
                h.Press(Control.Y);
                Assert.True(h.Get<bool>("playerIneligible"));
                // Entry 1 opens the load screen in a bought game (see LoadDeleteTests). Here it is
                // selected twice, and each time the state is still the main menu.
                h.MainMenu(1);
                Assert.Equal(Game1.GameState.StateMainMenuScreen, h.State);
                h.MainMenu(1);
                Assert.Equal(Game1.GameState.StateMainMenuScreen, h.State);
                Assert.Equal(new[] { "START TRIAL GAME", "TRIAL VISIT TO HANGAR BAY" },
                    new[] { h.Get<string[]>("menuMainLabels")[0], h.Get<string[]>("menuMainLabels")[4] });
            }
        }

        [Fact]
        public void OptionsChangeTheDifficultyAndSaveItToTheSetUp()
        {
            using (GameHarness h = new GameHarness())
            {
                h.ToMainMenu();
                h.MainMenu(3);
                Assert.Equal(Game1.GameState.StateOptions, h.State);
                // The difficulty is read before the change, so the check holds for any starting
                // value.
                float before = GamePublicVariables.difficulty;
                // Right raises the difficulty by 1. B leaves the options screen and writes SETUP,
                // which is read back as XML.
                h.Press(Control.DPadRight);
                h.Press(Control.B);
                Assert.Equal(Game1.GameState.StateMainMenuScreen, h.State);
                using (FileStream stream = File.OpenRead(Path.Combine(h.SaveFolder, "SETUP")))
                {
                    SaveGames.SetUpData data = (SaveGames.SetUpData)new XmlSerializer(typeof(SaveGames.SetUpData)).Deserialize(stream);
                    Assert.Equal(before + 1, data.difficulty);
                }
            }
        }

        [Fact]
        public void TheFlightManualOpensItsPages()
        {
            using (GameHarness h = new GameHarness())
            {
                h.ToMainMenu();
                h.MainMenu(5);
                Assert.Equal(Game1.GameState.StateInstructions, h.State);
                // Down and A on the manual's index open a topic. Down and A inside it open the
                // page headed "FLIGHT MANUAL: WEAPONS".
                h.Press(Control.DPadDown);
                h.Press(Control.A);
                Assert.Equal(Game1.GameState.StateInstructionText, h.State);
                h.Press(Control.DPadDown);
                h.Press(Control.A);
                Assert.Equal("FLIGHT MANUAL: WEAPONS", h.Get<string[]>("instructionLine")[0]);
                // Three B presses step back from the page through the topic and the index to the
                // main menu.
                h.Press(Control.B);
                h.Press(Control.B);
                h.Press(Control.B);
                Assert.Equal(Game1.GameState.StateMainMenuScreen, h.State);
            }
        }

        [Fact]
        public void ExitAsksFirstAndBGoesBack()
        {
            using (GameHarness h = new GameHarness())
            {
                h.ToMainMenu();
                h.MainMenu(6);
                Assert.Equal(Game1.GameState.StateExitGame, h.State);
                // Entry 6 asks for confirmation first, and B returns to the main menu.
                h.Press(Control.B);
                Assert.Equal(Game1.GameState.StateMainMenuScreen, h.State);
            }
        }
    }
}
