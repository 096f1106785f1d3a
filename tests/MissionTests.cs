/*
 * Launch takes a bought new game through the hangar into flight. After that the tests force
 * outcomes through GamePublicVariables and EndWave and follow the state changes. Saves returns the
 * file names in the save folder, so the tests can check what launch, winning and high scores
 * write. WinLevel ends both waves by waiting for flight, then calling EndWave, and then checks the
 * fade and the level end. The level of each flight comes from the currentLevel set before PLAY,
 * and PLAY raises it by one.
 */
using System.IO;
using System.Linq;
using Xunit;
using static IxriTia.VirtualGamePad;

namespace IxriTia.Tests
{
    /// <summary>
    /// The bought game's missions: launch and its saves, the pause menu's way back, a failed
    /// mission's retry, a won level, the campaign's end and the unlocked levels' high scores.
    /// </summary>
    public class MissionTests
    {
        /// <summary>
        /// New game; in the hangar MIZAR is bought and loaded, then PLAY; optionally from a
        /// later level. The flight starts after the mid-wave screen.
        /// </summary>
        private static GameHarness Launch(int currentLevel = -1)
        {
            GameHarness h = new GameHarness(bought: true);
            h.ToMainMenu();
            h.MainMenu(0);
            // Per the summary above, these presses buy and load MIZAR, then B returns to the top
            // menu.
            h.Press(Control.A);
            h.Press(Control.A);
            h.Press(Control.A);
            h.Press(Control.B);
            // Play raises this by one. The default -1 flies level 0, which the "00 REGULUS 1" save
            // shows, and 27 flies level 28.
            GamePublicVariables.currentLevel = currentLevel;
            Play(h);
            // 6.5 seconds cover the mid-wave screen before flight begins.
            h.Seconds(6.5);
            return h;
        }

        /// <summary>
        /// From PURCHASE in the hangar's top menu down to PLAY, and A.
        /// </summary>
        private static void Play(GameHarness h)
        {
            // Four steps down move from PURCHASE to PLAY.
            for (int i = 0; i < 4; i++)
            {
                h.Press(Control.DPadDown);
            }
            h.Press(Control.A);
        }

        private static string[] Saves(GameHarness h)
        {
            // Only the names are kept, so the tests can match them against fixed file names.
            return Directory.GetFiles(h.SaveFolder).Select(Path.GetFileName).ToArray();
        }

        /// <summary>
        /// Kills both waves of the level; the level ends with the return to the station.
        /// </summary>
        private static void WinLevel(GameHarness h)
        {
            for (int wave = 0; wave < 2; wave++)
            {
                // The loop waits at most 600 frames, 10 seconds of game time at 60 frames a
                // second, for the wave to be flying, and it stops early once it is.
                for (int i = 0; i < 600 && h.State != Game1.GameState.StateGamePlaying; i++)
                {
                    h.Frames(1);
                }
                h.EndWave();
            }
            // After the second wave the game fades. 7 seconds later it shows the level end.
            Assert.Equal(Game1.GameState.StateFade, h.State);
            h.Seconds(7);
            Assert.Equal(Game1.GameState.StateLevelEnd, h.State);
        }

        [Fact]
        public void PlayLaunchesTheLoadedShipAfterANamedSaveAndTheSnapshot()
        {
            using (GameHarness h = Launch())
            {
                Assert.Equal(Game1.GameState.StateGamePlaying, h.State);
                Assert.Equal(1, GamePublicVariables.totalWeaponsOnBoard);
                // Launch writes both the SNAPSHOT file and a named save for level 0.
                Assert.Contains("SNAPSHOT", Saves(h));
                Assert.Contains(Saves(h), name => name.StartsWith("00 REGULUS 1  "));
            }
        }

        [Fact]
        public void PlayIsRefusedWithNothingOnBoard()
        {
            using (GameHarness h = new GameHarness(bought: true))
            {
                h.ToMainMenu();
                h.MainMenu(0);
                // B leaves the first-visit menu with nothing bought, so PLAY finds nothing on
                // board.
                h.Press(Control.B);
                Play(h);
                Assert.Equal(Game1.GameState.StateHangerBay, h.State);
                Assert.True(h.Get<bool>("nothingOB"));
            }
        }

        [Fact]
        public void PauseYReturnsToTheHangarAsItWasAtLaunch()
        {
            using (GameHarness h = Launch())
            {
                // The credit is zeroed during flight. The hangar's 200 after Y therefore comes
                // from the state kept at launch.
                GamePublicVariables.credit = 0;
                h.Press(Control.Start);
                h.Press(Control.Y);
                Assert.Equal(Game1.GameState.StateHangerBay, h.State);
                Assert.Equal(200, GamePublicVariables.credit);
                Assert.Equal(1, GamePublicVariables.acquiredItemsNumber[1]);
            }
        }

        [Fact]
        public void AFailedMissionShowsTheStatusReportThenRetriesFromTheSnapshot()
        {
            using (GameHarness h = Launch())
            {
                GamePublicVariables.credit = 0;
                // A hull of 0 ends the flight. Two frames and then 8 seconds reach the status
                // report.
                GamePublicVariables.hullRemaining = 0;
                h.Frames(2);
                h.Seconds(8);
                Assert.Equal(Game1.GameState.StateLevelEnd, h.State);
                h.Press(Control.A);
                Assert.Equal(Game1.GameState.StateBriefing, h.State);
                h.Press(Control.A);
                Assert.Equal(Game1.GameState.StateHangerBay, h.State);
                // The retry restores the launch state: the 200 credit and level -1, which is the
                // value before PLAY raises it.
                Assert.Equal(200, GamePublicVariables.credit);
                Assert.Equal(-1, GamePublicVariables.currentLevel);
            }
        }

        [Fact]
        public void AWonLevelIsSavedAndTheNextMissionsBriefingFollows()
        {
            using (GameHarness h = Launch())
            {
                WinLevel(h);
                h.Press(Control.A);
                Assert.Equal(Game1.GameState.StateBriefing, h.State);
                // The won level writes a save whose prefix 01 is the next level. The next briefing
                // opens on MISSION 2.
                Assert.Contains(Saves(h), name => name.StartsWith("01 REGULUS 2  "));
                Assert.StartsWith("MISSION 2", h.Get<string[]>("briefingLine")[0]);
            }
        }

        [Fact]
        public void WinningTheLastLevelEndsTheGame()
        {
            using (GameHarness h = Launch(27))
            {
                // 27 raised by one is 28. Winning level 28 ends the campaign instead of opening a
                // briefing.
                Assert.Equal(28, GamePublicVariables.currentLevel);
                WinLevel(h);
                h.Press(Control.A);
                Assert.Equal(Game1.GameState.StateGameOver, h.State);
            }
        }

        [Fact]
        public void AnUnlockedLevelIsFlownWithEverythingAndItsScoreEntersTheHighScores()
        {
            using (GameHarness h = new GameHarness(bought: true))
            {
                h.ToMainMenu();
                foreach (string name in new[] { "02 REGULUS 2  10-00  01-01-2026   50", "03 REGULUS 3  10-00  01-01-2026   80" })
                {
                    // Each save's level is its prefix minus one, so the two saves hold levels 1
                    // and 2.
                    GamePublicVariables.currentLevel = int.Parse(name.Substring(0, 2)) - 1;
                    GamePublicVariables.loadFileName = name;
                    SaveGames.SaveGame(GamePublicVariables.storageDevice);
                }
                // In a bought game, entry 4 opens the load screen for unlocked levels.
                h.MainMenu(4);
                Assert.Equal(Game1.GameState.StateLoadGame, h.State);
                Assert.Equal(1, GamePublicVariables.fileEnum);
                h.Press(Control.A);
                Assert.Equal(Game1.GameState.StateHangerBay, h.State);
                // An unlocked level starts with 1000000 credit and 10 primary weapons owned.
                Assert.Equal(1000000, GamePublicVariables.credit);
                Assert.Equal(10, GamePublicVariables.acquiredItemsNumber[1]);

                h.Press(Control.A);
                h.Press(Control.DPadLeft);
                h.Press(Control.A);
                h.Press(Control.B);
                Play(h);
                h.Seconds(6.5);
                Assert.Equal(Game1.GameState.StateGamePlaying, h.State);
                // Level 2 is the level of the "03 REGULUS 3" save.
                Assert.Equal(2, GamePublicVariables.currentLevel);
                GamePublicVariables.score = 777;
                // Ending the flight with a score of 777 leads to the unlocked-level screen and
                // writes the high-score file named HS plus the level name.
                GamePublicVariables.hullRemaining = 0;
                h.Frames(2);
                h.Seconds(8);
                Assert.Equal(Game1.GameState.StateUnlockedLevel, h.State);
                Assert.True(File.Exists(Path.Combine(h.SaveFolder, "HSREGULUS 3")));
                // 777 takes the top place under playerName.
                Assert.Equal(777, GamePublicVariables.highScore[0]);
                Assert.Equal(h.Get<string>("playerName"), GamePublicVariables.playerID[0]);
                h.Press(Control.B);
                Assert.Equal(Game1.GameState.StateMainMenuScreen, h.State);
            }
        }

        [Fact]
        public void AHighScoreTakesItsPlaceInTheTableAndTheLowestDrops()
        {
            using (GameHarness h = new GameHarness(bought: true))
            {
                h.ToMainMenu();
                GamePublicVariables.currentLevel = 5;
                // The prefix is HS followed by the level's unlocked file name, which gives the
                // file that the high scores are saved to and loaded from.
                GamePublicVariables.highScorePrefix = "HS" + h.Get<string[]>("unlockedFileName")[5];
                for (int i = 0; i < 10; i++)
                {
                    GamePublicVariables.playerID[i] = "P" + i;
                    // Ten entries from 1000 down to 100, in steps of 100.
                    GamePublicVariables.highScore[i] = 1000 - 100 * i;
                }
                SaveGames.SaveHighScores(GamePublicVariables.storageDevice);
                GamePublicVariables.score = 550;
                // After the score is placed, the table is reloaded from the file, so the check
                // covers what was written as well as what is held in memory.
                h.Call("UnlockHighScoreFind");
                SaveGames.LoadHighScores(GamePublicVariables.storageDevice);
                // 550 goes in after 600 at index 5, the entries below it move down one place, and
                // 100 drops out of the ten.
                Assert.Equal(new[] { 1000, 900, 800, 700, 600, 550, 500, 400, 300, 200 }, GamePublicVariables.highScore.Take(10));
                Assert.Equal(h.Get<string>("playerName"), GamePublicVariables.playerID[5]);
                // P5, who held index 5, moves to index 6.
                Assert.Equal("P5", GamePublicVariables.playerID[6]);
            }
        }
    }
}
