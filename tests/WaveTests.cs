/*
 * Puts the game straight into play at a chosen level, flies waves while keeping the hull topped
 * up, and checks ship spawning, movement, firing, bosses, scoring and the wave-end rules. The
 * flying tests follow Launch, then a single frame or Fly, then EndWave. The wave-end tests skip
 * flying: they set the fields esCheckIfLevelOver reads through WaveOver and call it directly. All
 * game state is reached by member name through the harness's Get, Put and Call.
 */
using System;
using Microsoft.Xna.Framework;
using Xunit;

namespace IxriTia.Tests
{
    public class WaveTests
    {
        /// <summary>
        /// Enters a level the way a launch does: LevelOver set with the counters on the level
        /// before, as the trial and a loaded game leave them.
        /// </summary>
        private static void Launch(GameHarness h, int level)
        {
            h.Call("NewGameInitialState");
            // The counters start one behind. For level 4, currentLevel becomes 3 and the wave
            // counter 7, and the first frame moves the wave counter to 8, which is 2 * 4.
            GamePublicVariables.currentLevel = level - 1;
            GamePublicVariables.esWaveCurrentInGame = 2 * level - 1;
            h.Put("LevelOver", true);
            h.Put("currentState", Game1.GameState.StateGamePlaying);
        }

        /// <summary>
        /// Runs the game until the wave flies (the mid-wave screen ends in Draw), then flies it for
        /// the given time with an unbreakable hull; returns whether any enemy shot was fired.
        /// </summary>
        private static bool Fly(GameHarness h, double seconds, Action<int> eachFrame = null)
        {
            // Waits at most 600 frames for play to resume, and the assert after the loop fails the
            // test rather than flying in the wrong state.
            for (int i = 0; i < 600 && h.State != Game1.GameState.StateGamePlaying; i++)
            {
                h.Frames(1);
            }
            Assert.Equal(Game1.GameState.StateGamePlaying, h.State);
            bool fired = false;
            // Assumes 60 frames a second, so 5 s is 300 frames and 0.1 s is 6.
            int frames = (int)(seconds * 60);
            for (int f = 0; f < frames; f++)
            {
                // The hull is reset before every frame so enemy fire cannot end the run
                // mid-flight.
                GamePublicVariables.hullRemaining = 100000;
                h.Frames(1, false);
                GameObject[,] shots = h.Get<GameObject[,]>("esFireObject");
                int n = h.Get<int>("esNumberInCombo");
                // Only the first n rows of the shot array, one per combo slot, are scanned, with
                // 50 shot slots in each.
                for (int s = 0; s < n; s++)
                {
                    for (int k = 0; k < 50; k++)
                    {
                        fired |= shots[s, k] != null && shots[s, k].alive;
                    }
                }
                eachFrame?.Invoke(f);
            }
            return fired;
        }

        [Fact]
        public void EveryWaveOfEveryLevelFliesWithShipsMovingAndFiring()
        {
            using (GameHarness h = new GameHarness(bought: true))
            {
                // Covers levels 0 to 28 with two waves each, and wave w of level L is expected at
                // index 2L + w.
                for (int level = 0; level < 29; level++)
                {
                    Launch(h, level);
                    bool fired = false;
                    for (int w = 0; w < 2; w++)
                    {
                        h.Frames(1, false);
                        Assert.Equal(2 * level + w, GamePublicVariables.esWaveCurrentInGame);
                        int n = h.Get<int>("esNumberInCombo");
                        GameObject[] ships = h.Get<GameObject[]>("esShipObject");
                        Assert.InRange(n, 1, 20);
                        Vector3[] start = new Vector3[n];
                        for (int s = 0; s < n; s++)
                        {
                            Assert.True(ships[s].alive && ships[s].model != null, "level " + level + " wave " + w + " slot " + s);
                            start[s] = ships[s].position;
                        }
                        // Firing is gathered across both waves, so a level passes if either wave
                        // shoots.
                        fired |= Fly(h, 5);
                        bool moved = false;
                        for (int s = 0; s < n; s++)
                        {
                            // A wave counts as moving if any one ship changed position during the
                            // 5 seconds.
                            moved |= ships[s].position != start[s];
                        }
                        Assert.True(moved, "level " + level + " wave " + w);
                        // Only the first wave is ended by hand. The second is left to the next
                        // Launch, which starts again from NewGameInitialState.
                        if (w == 0)
                        {
                            h.EndWave(false);
                        }
                    }
                    Assert.True(fired, "level " + level);
                }
            }
        }

        [Fact]
        public void TheDefenceGridTurnsAndHoldsTheShip()
        {
            using (GameHarness h = new GameHarness(bought: true))
            {
                // Launch sets the wave counter to 43, and the first frame brings it to 44. That
                // wave is flown briefly and ended, so the next frame brings wave 45.
                Launch(h, 22);
                h.Frames(1, false);
                Fly(h, 0.1);
                h.EndWave(false);
                h.Frames(1, false);
                Assert.Equal(45, GamePublicVariables.esWaveCurrentInGame);
                // levelBoss is indexed by wave number, not by level.
                Assert.True(h.Get<bool[]>("levelBoss")[45]);
                GameObject hub = h.Get<GameObject[]>("esShipObject")[0];
                Vector3 turn = hub.rotation;
                bool held = false;
                // dsHeld is sampled on each of the 1680 frames, since holding only needs to happen
                // at some point.
                Fly(h, 28, f => held |= h.Get<bool>("dsHeld"));
                Assert.NotEqual(turn, hub.rotation);
                Assert.True(held);
            }
        }

        [Fact]
        public void TheFinalBossFliesInAndItsRingsFire()
        {
            using (GameHarness h = new GameHarness(bought: true))
            {
                // Launch sets the counter to 55, so the first wave is 56 and, once it is ended,
                // the next frame brings 57.
                Launch(h, 28);
                h.Frames(1, false);
                Fly(h, 0.1);
                h.EndWave(false);
                h.Frames(1, false);
                Assert.Equal(57, GamePublicVariables.esWaveCurrentInGame);
                GameObject[] ships = h.Get<GameObject[]>("esShipObject");
                // Ship 2 is expected at a negative Z before it has flown in.
                Assert.True(ships[2].position.Z < 0);
                bool ringsFired = false;
                Fly(h, 12, f =>
                {
                    GameObject[,] shots = h.Get<GameObject[,]>("esFireObject");
                    for (int k = 0; k < 50; k++)
                    {
                        // This test treats row 10 of the shot array as the rings' fire.
                        ringsFired |= shots[10, k] != null && shots[10, k].alive;
                    }
                });
                Assert.True(h.Get<bool>("eBossSet"));
                Assert.True(ringsFired);
            }
        }

        [Fact]
        public void AShipsScoreAndCreditFollowAFractionalScaleRatio()
        {
            using (GameHarness h = new GameHarness(bought: true))
            {
                Launch(h, 4);
                h.Frames(1, false);
                // Sets up slot 0 directly with explicit arguments, and the expected score of 120
                // and credit of 195 must come from these values.
                h.Call("EnemyShipType44", 0, 1, 10f, 15f, 1500, 3000, 8f, 1.3f, 3.5f, 1.5f, 0.8f, 1.2f, 0.5f, 1.5f, false, false, false, 0f, 0f, 0f, false, -1000f, 1000f, 0, -1);
                Assert.Equal(120, h.Get<int[]>("esDestroyScore")[0]);
                Assert.Equal(195, h.Get<int[]>("esCredit")[0]);
            }
        }

        /// <summary>
        /// Runs the wave-end check on a flying wave of two ships, ship 1 a gravity well; the
        /// time is up at 10 s.
        /// </summary>
        private static bool WaveOver(GameHarness h, bool timed, int timer, bool shipAlive, bool ground = false)
        {
            GameObject[] ships = h.Get<GameObject[]>("esShipObject");
            ships[0].alive = shipAlive;
            ships[1].alive = true;
            // Ship 0 is an ordinary ship whose life the caller chooses, while ship 1 is a gravity
            // well that stays alive.
            h.Get<bool[]>("esIsGravityWell")[0] = false;
            h.Get<bool[]>("esIsGravityWell")[1] = true;
            h.Put("timedLevel", timed);
            h.Put("timedLevelDuration", 10000);
            h.Put("timedLevelTimer", timer);
            h.Put("elapsedTime", 16);
            h.Put("drawGround", ground);
            h.Put("esWaveOver", false);
            h.Put("missionFailed", false);
            // The argument 2 matches the two ship slots prepared above.
            h.Call("esCheckIfLevelOver", 2);
            return h.Get<bool>("esWaveOver");
        }

        [Fact]
        public void AWaveEndsWhenOnlyGravityWellsAreLeftOrWhenItsTimeIsUp()
        {
            using (GameHarness h = new GameHarness(bought: true))
            {
                Launch(h, 4);
                h.Frames(1, false);
                // The percent, destroy and bonus rules are turned off so that only surviving ships
                // and time decide the end.
                h.Put("percentLevel", false);
                h.Put("destroyLevel", false);
                h.Put("bonusWave", false);
                // In an untimed wave, a live ordinary ship keeps the wave going, and the wave ends
                // once only the gravity well is left.
                Assert.False(WaveOver(h, false, 0, true));
                Assert.True(WaveOver(h, false, 0, false));
                // Against the 10 s limit, at 5 s the wave continues even with only the well left.
                // At 20 s it ends if only the well is left or the ground is drawn. At 80 s it ends
                // even with the ship alive.
                Assert.False(WaveOver(h, true, 5000, false));
                Assert.False(WaveOver(h, true, 20000, true));
                Assert.True(WaveOver(h, true, 20000, false));
                Assert.True(WaveOver(h, true, 20000, true, ground: true));
                Assert.True(WaveOver(h, true, 80000, true));
            }
        }

        [Fact]
        public void ATimedWaveFailsOnTooManySurvivorsOrTooFewKillsAndPaysItsBonus()
        {
            using (GameHarness h = new GameHarness(bought: true))
            {
                Launch(h, 4);
                h.Frames(1, false);
                h.Put("destroyLevel", false);
                h.Put("bonusWave", false);
                h.Put("percentLevel", true);
                // Surviving 30% against a 25% limit fails, while exactly 25% passes, so the limit
                // is inclusive.
                h.Put("percentToSurvive", 25);
                h.Put("esPercentSurvived", 30f);
                WaveOver(h, true, 20000, false);
                Assert.True(h.Get<bool>("missionFailed"));
                h.Put("esPercentSurvived", 25f);
                WaveOver(h, true, 20000, false);
                Assert.False(h.Get<bool>("missionFailed"));

                h.Put("percentLevel", false);
                h.Put("destroyLevel", true);
                // Destroying 4 of a required 5 fails, while exactly 5 passes.
                h.Put("esNumberToDestroy", 5);
                h.Put("esNumberDestroyed", 4);
                WaveOver(h, true, 20000, true);
                Assert.True(h.Get<bool>("missionFailed"));
                h.Put("esNumberDestroyed", 5);
                WaveOver(h, true, 20000, true);
                Assert.False(h.Get<bool>("missionFailed"));

                h.Put("destroyLevel", false);
                h.Put("bonusWave", true);
                // On bonus wave 12, with credit starting at 0, 9% surviving pays nothing and 8%
                // pays 800, so the bonus cut-off lies between 8% and 9%.
                GamePublicVariables.esWaveCurrentInGame = 12;
                GamePublicVariables.credit = 0;
                h.Put("esPercentSurvived", 9f);
                WaveOver(h, true, 20000, false);
                Assert.Equal(0, GamePublicVariables.credit);
                h.Put("esPercentSurvived", 8f);
                WaveOver(h, true, 20000, false);
                Assert.Equal(800, GamePublicVariables.credit);
            }
        }
    }
}
