/*
 * One test saves a full set of GamePublicVariables through SaveGames and loads it back field by
 * field. The other puts files into the save folder before the game starts and checks how
 * ExtractSavedGames lists them. Both tests call SaveGames directly on
 * GamePublicVariables.storageDevice, with no menus involved.
 */
using System.IO;
using Microsoft.Xna.Framework.Storage;
using Xunit;

namespace IxriTia.Tests
{
    public class SaveGameTests
    {
        [Fact]
        public void ASavedGameLoadsBackEveryField()
        {
            using (GameHarness h = new GameHarness(bought: true))
            {
                // SaveGames works on GamePublicVariables.storageDevice, which is given a new
                // StorageDevice here.
                GamePublicVariables.storageDevice = new StorageDevice();
                GamePublicVariables.currentLevel = 6;
                GamePublicVariables.esWaveInLevel = 1;
                GamePublicVariables.esWaveCurrentInGame = 13;
                GamePublicVariables.score = 4321;
                GamePublicVariables.credit = 987;
                GamePublicVariables.hullRemaining = 1500;
                GamePublicVariables.missilesRemaining = 7;
                GamePublicVariables.acquiredItemsNumber[1] = 2;
                GamePublicVariables.itemID[1, 1] = 5;
                GamePublicVariables.itemOnBoard[1, 1] = true;
                GamePublicVariables.itemCondition[1, 1] = 42;
                GamePublicVariables.totalWeapons[0] = 5;
                GamePublicVariables.totalWeaponsOnBoard = 1;
                GamePublicVariables.missionCurrentLoad = 70;
                GamePublicVariables.loadFileName = "07 EUROPA  10-00  01-01-2026   4321";
                SaveGames.SaveGame(GamePublicVariables.storageDevice);
                // The save is a file in SaveFolder named by loadFileName.
                Assert.True(File.Exists(Path.Combine(h.SaveFolder, GamePublicVariables.loadFileName)));

                // A new game's state, with score and weapons on board also zeroed, makes sure each
                // asserted value must come from the file.
                h.Call("NewGameInitialState");
                GamePublicVariables.score = 0;
                GamePublicVariables.totalWeaponsOnBoard = 0;
                SaveGames.LoadGame(GamePublicVariables.storageDevice);
                // loadReadComplete is set once the read finishes.
                Assert.True(GamePublicVariables.loadReadComplete);
                // The expected values are listed in the same order as the fields.
                Assert.Equal(new[] { 6, 1, 13, 4321, 987, 7, 2, 5, 5, 1, 70 },
                    new[] { GamePublicVariables.currentLevel, GamePublicVariables.esWaveInLevel, GamePublicVariables.esWaveCurrentInGame,
                        GamePublicVariables.score, GamePublicVariables.credit, GamePublicVariables.missilesRemaining,
                        GamePublicVariables.acquiredItemsNumber[1], GamePublicVariables.itemID[1, 1], GamePublicVariables.totalWeapons[0],
                        GamePublicVariables.totalWeaponsOnBoard, GamePublicVariables.missionCurrentLoad });
                Assert.Equal(1500, GamePublicVariables.hullRemaining);
                Assert.Equal(42, GamePublicVariables.itemCondition[1, 1]);
                Assert.True(GamePublicVariables.itemOnBoard[1, 1]);
            }
        }

        [Fact]
        public void TheSavedGameListIsSortedByLevelWithoutSetUpSnapshotOrHighScores()
        {
            // beforeStart runs before the Game is built. That puts these empty files in the save
            // folder ahead of everything else.
            using (GameHarness h = new GameHarness(bought: true, beforeStart: folder =>
            {
                Directory.CreateDirectory(folder);
                foreach (string name in new[] { "12 TUCANA  10-00  01-01-2026   900", "03 LEPETUS  10-00  01-01-2026   100", "SETUP", "SNAPSHOT", "HSTITAN" })
                {
                    File.WriteAllText(Path.Combine(folder, name), "");
                }
            }))
            {
                GamePublicVariables.storageDevice = new StorageDevice();
                // Unlock mode is off, so the list is of normal saves.
                GamePublicVariables.unlockModeActive = false;
                SaveGames.ExtractSavedGames(GamePublicVariables.storageDevice);
                // Only the two named saves are counted. SETUP, SNAPSHOT and the HS file are left
                // out.
                Assert.Equal(2, GamePublicVariables.fileEnum);
                // The saves are ordered by the level in their leading digits, so 03 comes before
                // 12 in whatever order the files were written.
                Assert.StartsWith("03 LEPETUS", GamePublicVariables.savedGameName[0]);
                Assert.StartsWith("12 TUCANA", GamePublicVariables.savedGameName[1]);
                // Slots without a save, up to index 99, are labelled with their own index.
                Assert.Equal("--- Empty Slot 2 ---", GamePublicVariables.savedGameName[2]);
                Assert.Equal("--- Empty Slot 99 ---", GamePublicVariables.savedGameName[99]);
            }
        }
    }
}
