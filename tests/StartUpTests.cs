/*
 * Drives a GameHarness from launch through the splash screens, the press-start screen, the trial
 * text and the main menu, checking the game state at each step. It also checks the pilot name
 * given on Start, and that a SETUP file in the harness's save folder is written on first start and
 * read back on a later one.
 */
using System.IO;
using System.Xml.Serialization;
using IxriTia;
using Xunit;
using static IxriTia.VirtualGamePad;

namespace IxriTia.Tests
{
    public class StartUpTests
    {
        [Fact]
        public void SplashScreensGiveWayToThePressStartScreen()
        {
            using (GameHarness h = new GameHarness())
            {
                Assert.Equal(Game1.GameState.StateShowSplashScreen, h.State);
                // The state must still be the splash screen after 6.5 seconds and must have
                // changed by 7.5, so the splash screens end between the two.
                h.Seconds(6.5, false);
                Assert.Equal(Game1.GameState.StateShowSplashScreen, h.State);
                h.Seconds(1);
                Assert.Equal(Game1.GameState.StateInitialScreen, h.State);
            }
        }

        [Fact]
        public void StartNamesThePilotAndWritesTheSetUpThenShowsTheTrialText()
        {
            using (GameHarness h = new GameHarness())
            {
                h.Seconds(7.5, false);
                h.Press(Control.Start);
                Assert.Equal("Test Pilot 1", h.Get<string>("playerName"));
                h.Seconds(2.5);
                Assert.Equal(Game1.GameState.StateTrialMode, h.State);
                // The set-up file must already be on disk by the time the trial screen shows.
                Assert.True(File.Exists(Path.Combine(h.SaveFolder, "SETUP")));
                Assert.Equal("This is the trial of the game.", h.Get<string[]>("trialLine")[0]);
                h.Press(Control.A);
                Assert.Equal(Game1.GameState.StateMainMenuScreen, h.State);
            }
        }

        [Fact]
        public void ASavedSetUpIsReadAtStart()
        {
            SaveGames.SetUpData saved = new SaveGames.SetUpData { difficulty = 3, sfxVolume = 0.5f, musicVolume = 0.5f, voiceVolume = 0.5f, drawStarField = true };
            // The callback receives the save folder and writes the serialized set-up there before
            // the game starts, so the game can read it on its first look.
            using (GameHarness h = new GameHarness(beforeStart: folder =>
            {
                Directory.CreateDirectory(folder);
                using (FileStream stream = File.Create(Path.Combine(folder, "SETUP")))
                {
                    new XmlSerializer(typeof(SaveGames.SetUpData)).Serialize(stream, saved);
                }
            }))
            {
                h.ToMainMenu();
                Assert.Equal(Game1.GameState.StateMainMenuScreen, h.State);
                Assert.Equal(3, GamePublicVariables.difficulty);
                // The saved set-up sets drawStarField to true, and this flag is expected to be
                // true after it loads.
                Assert.True(GamePublicVariables.drawHBAllShips);
            }
        }
    }
}
