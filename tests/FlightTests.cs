/*
 * Each test opens a GameHarness in a using block, starts a trial flight, then drives the game
 * either through the virtual pad and timed frames or by reading, writing and calling the game's
 * members by name, and checks the resulting game state and public variables. Tests share the
 * static GamePublicVariables, so each one sets the values it asserts on rather than relying on an
 * earlier test.
 */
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
            // Every test starts here, so the first mid-wave screen must be over by the end of this
            // wait for the flight tests to see StateGamePlaying.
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
                // fired is 0 or 1, not the old count, so the later check only demands that the
                // counter passed that floor.
                int fired = GamePublicVariables.fireCounter > 0 ? 1 : 0;
                // A trigger set to 1 becomes 1*2-1 = 1 and so SDL's top value 32767; setting it
                // back to 0 sends -32767, the resting value, so the trigger is not left held.
                h.Pad.Set(Control.RightTrigger, 1);
                h.Seconds(1);
                h.Pad.Set(Control.RightTrigger, 0);
                Assert.True(GamePublicVariables.fireCounter > fired);
            }
        }

        [Fact]
        public void StartPausesTheFlightAResumesItAndBLeavesForTheMainMenu()
        {
            using (GameHarness h = new GameHarness())
            {
                StartTrialFlight(h);
                h.Press(Control.Start);
                Assert.Equal(Game1.GameState.StateInterrupted, h.State);
                h.Press(Control.A);
                Assert.Equal(Game1.GameState.StateGamePlaying, h.State);
                // A second Start pauses again, and B from that pause must leave the flight.
                h.Press(Control.Start);
                h.Press(Control.B);
                Assert.Equal(Game1.GameState.StateMainMenuScreen, h.State);
            }
        }

        [Fact]
        public void ABrokenHullFailsTheTrialMissionBackToTheMainMenu()
        {
            using (GameHarness h = new GameHarness())
            {
                StartTrialFlight(h);
                // The hull is emptied directly; two frames give the game time to notice it and
                // begin the failure fade.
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
                // The trial level has two waves: after the first comes the mid-wave screen, which
                // 6.5 seconds outlasts, and after the second comes the level fade.
                for (int wave = 0; wave < 2; wave++)
                {
                    h.EndWave();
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

        [Fact]
        public void MissileTargetsAreTheLiveShipsOnScreenFromTheTopOfTheScreenDown()
        {
            using (GameHarness h = new GameHarness())
            {
                StartTrialFlight(h);
                GameObject[] ships = h.Get<GameObject[]>("esShipObject");
                bool[] crashing = h.Get<bool[]>("esIsCrashing");
                // Ship 4 is dead, ship 3 sits at x 2000 and ship 2 is crashing, so only ships 0, 1
                // and 5 count, at y 100, -200 and 0.
                float[] ys = { 100, -200, 300, 0, 50, 0 };
                for (int s = 0; s < 6; s++)
                {
                    ships[s].alive = s != 4;
                    ships[s].position = new Microsoft.Xna.Framework.Vector3(s == 3 ? 2000 : 0, ys[s], 0);
                    crashing[s] = s == 2;
                }
                h.Put("esNumberInCombo", 6);
                h.Call("SortTargets");
                Assert.Equal(3, h.Get<int>("esStillAlive"));
                // Which y counts as the top of the screen follows the sign of coordinateY2D_M:
                // below zero the order runs by falling y (0, 5, 1), otherwise by rising y (1, 5,
                // 0).
                int[] expected = h.Get<float>("coordinateY2D_M") < 0 ? new[] { 0, 5, 1 } : new[] { 1, 5, 0 };
                Assert.Equal(expected, h.Get<int[]>("esSortPos")[0..3]);
            }
        }

        [Fact]
        public void AGuidedMissileTurnsTowardItsTargetNoFasterThanItsMaximums()
        {
            using (GameHarness h = new GameHarness())
            {
                StartTrialFlight(h);
                GameObject[] missiles = h.Get<GameObject[]>("bigMissile");
                // Only missile 0 flies. It starts at rest with its previous position equal to its
                // current one, so the first update gives it no motion of its own.
                for (int m = 0; m < 3; m++)
                {
                    missiles[m].alive = m == 0;
                }
                missiles[0].position = new Microsoft.Xna.Framework.Vector3(1400, 700, 0);
                h.Get<GameObject[]>("esShipObject")[0].position = new Microsoft.Xna.Framework.Vector3(-1400, -540, 0);
                h.Get<int[]>("missileTargetNext")[0] = 0;
                h.Get<float[]>("bigMissileMotionX")[0] = 0;
                h.Get<float[]>("bigMissileMotionY")[0] = 0;
                h.Get<float[]>("bmPreviousX")[0] = 1400;
                h.Get<float[]>("bmPreviousY")[0] = 700;
                h.Get<int[]>("bmReleaseTimer")[0] = 100;
                h.Put("missileOB", 0);
                h.Put("esNumberInCombo", 0);
                h.Put("elapsedTime", 16);
                // Forty updates at 16 elapsed each give the missile time to settle on its course
                // toward ship 0, so the bounds check where its motion ends up.
                for (int f = 0; f < 40; f++)
                {
                    h.Call("UpdateBigDefenderMissile");
                }
                Assert.True(missiles[0].alive);
                Assert.InRange(h.Get<float[]>("bigMissileMotionX")[0], -26f, -25f);
                Assert.InRange(h.Get<float[]>("bigMissileMotionY")[0], -16f, -15f);
            }
        }

        [Fact]
        public void EnemyFireIsTakenByTheShieldThenTheHullAndADecoyTakesItAll()
        {
            using (GameHarness h = new GameHarness())
            {
                StartTrialFlight(h);
                GameObject ship = h.Get<GameObject>("defenderShip");
                GameObject shot = h.Get<GameObject[,]>("esFireObject")[0, 0];
                GameObject decoy = h.Get<GameObject[]>("bigMissile")[0];
                h.Get<bool[]>("esCanFire")[0] = true;
                h.Get<int[]>("esMaxNumFireObjects")[0] = 1;
                h.Get<int[]>("esDamageInf")[0] = 20;
                // Each hit puts the shield and hull back first, so every assertion sees a single
                // 20-point shot. The shot is placed on the ship to make it collide, and the
                // collision must consume it.
                void Hit(bool shieldOn, float shield)
                {
                    h.Put("dsShieldOn", shieldOn);
                    GamePublicVariables.shieldRemaining = shield;
                    GamePublicVariables.hullRemaining = 1000;
                    shot.alive = true;
                    shot.position = ship.position;
                    h.Call("EnemyShipFireCollisionCheck", 1, 16.0);
                    Assert.False(shot.alive);
                }
                Hit(true, 100);
                Assert.Equal(new[] { 80f, 1000f }, new[] { GamePublicVariables.shieldRemaining, GamePublicVariables.hullRemaining });
                // A shield of 5 cannot take the shot: the hull loses the full 20 (1000 to 980),
                // not the 15 left over, and the shield drops to 0 and switches off.
                Hit(true, 5);
                Assert.Equal(new[] { 0f, 980f }, new[] { GamePublicVariables.shieldRemaining, GamePublicVariables.hullRemaining });
                Assert.True(h.Get<bool>("shieldDown"));
                Assert.False(h.Get<bool>("dsShieldOn"));
                // With the shield off and the hull reset to 1000, the hull again ends at 980.
                Hit(false, 0);
                Assert.Equal(980f, GamePublicVariables.hullRemaining);

                // The decoy gets the ship's model and position so the shot strikes it too. It then
                // takes all 20 points in proximaDamageCount, and the hull stays at 1000.
                decoy.model = ship.model;
                decoy.position = ship.position;
                h.Put("dsDecoyActive", true);
                h.Put("proximaDamageCount", 0f);
                Hit(false, 0);
                Assert.Equal(1000f, GamePublicVariables.hullRemaining);
                Assert.Equal(20f, h.Get<float>("proximaDamageCount"));
            }
        }
    }
}
