/*
 * Both tests start from WithOneSave, which writes one named save through SaveGames while the game
 * is at its main menu. They then reach the load or delete screen with the pad. The name's leading
 * 05 is one above currentLevel 4, the same pairing the unlocked-level test in MissionTests builds
 * with int.Parse(prefix) - 1.
 */
using System.IO;
using Xunit;
using static IxriTia.VirtualGamePad;

namespace IxriTia.Tests
{
    public class LoadDeleteTests
    {
        private const string SaveName = "05 TITAN  10-00  01-01-2026   2500";

        /// <summary>
        /// A bought game at its main menu, with one named save of level 4 holding 3456 credits.
        /// </summary>
        private static GameHarness WithOneSave()
        {
            GameHarness h = new GameHarness(bought: true);
            h.ToMainMenu();
            // The save holds a new game's state apart from the level, credit and file name set
            // after this call.
            h.Call("NewGameInitialState");
            GamePublicVariables.currentLevel = 4;
            GamePublicVariables.credit = 3456;
            GamePublicVariables.loadFileName = SaveName;
            SaveGames.SaveGame(GamePublicVariables.storageDevice);
            // Credit is zeroed after saving, so the 3456 seen after loading can only come from the
            // file.
            GamePublicVariables.credit = 0;
            return h;
        }

        [Fact]
        public void LoadingASavedGameOpensTheHangarWithItsCredit()
        {
            using (GameHarness h = WithOneSave())
            {
                h.MainMenu(1);
                Assert.Equal(Game1.GameState.StateLoadGame, h.State);
                // The one save lists as row 0.
                Assert.Equal(SaveName, GamePublicVariables.savedGameName[0]);
                h.Press(Control.A);
                Assert.Equal(Game1.GameState.StateHangerBay, h.State);
                Assert.Equal(3456, GamePublicVariables.credit);
                Assert.Equal(4, GamePublicVariables.currentLevel);
            }
        }

        [Fact]
        public void DeletingASavedGameRemovesItsFile()
        {
            using (GameHarness h = WithOneSave())
            {
                h.MainMenu(2);
                Assert.Equal(Game1.GameState.StateDeleteGame, h.State);
                // Each pass moves the stick for 3 frames and releases it, then presses A and X.
                void DeleteRow(float stick)
                {
                    h.Pad.Set(Control.LeftStickY, stick);
                    h.Frames(3);
                    h.Pad.Set(Control.LeftStickY, 0);
                    h.Frames(3);
                    h.Press(Control.A);
                    h.Press(Control.X);
                }
                // With the stick at -1, the pass leaves the delete screen open. With +1, the pass
                // removes the file and returns to the main menu.
                DeleteRow(-1);
                Assert.Equal(Game1.GameState.StateDeleteGame, h.State);
                DeleteRow(1);
                Assert.Equal(Game1.GameState.StateMainMenuScreen, h.State);
                Assert.False(File.Exists(Path.Combine(h.SaveFolder, SaveName)));
            }
        }
    }
}
