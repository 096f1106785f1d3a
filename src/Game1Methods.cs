/*
 * Builds a timestamped save name and starts a save, and resets pooled objects. It also advances
 * drone ships, bosses and the scrolling ground by elapsedTime and fixed steps on each call.
 * Separately, it manages which hangar items are loaded and what they change. The methods share
 * state through Game1 fields and the static GamePublicVariables. LoadItemOnBoard and
 * UnloadWeaponFromShip fill totalWeapons, totalWeaponsOnBoard and the display slot arrays, which
 * FireObjectSetUp then reads to build each weapon's fire objects. World positions become screen
 * positions through the linear map position * M + C before particle effects are started there.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;

namespace IxriTia
{
    public partial class Game1
    {
        //****************************//
        //          Methods           //
        //***************************//
        public void InitiateSave()
        {
            // The day is zero-padded to two digits by parsing the string back to an int, so day 7
            // becomes "07" and day 23 stays "23".
            sgDay = DateTime.Now.Day.ToString();
            int tempDay = int.Parse(sgDay);
            if (tempDay < 10)
                sgDay = "0" + sgDay;

            // The month is padded the same way, so month 3 becomes "03".
            sgMonth = DateTime.Now.Month.ToString();
            int tempMonth = int.Parse(sgMonth);
            if (tempMonth < 10)
                sgMonth = "0" + sgMonth;

            // The year is left unpadded. Hour and minute are kept as ints and padded separately
            // into strSGHour and strSGMinute below.
            sgYear = DateTime.Now.Year.ToString();
            sgHour = DateTime.Now.Hour;
            sgMinute = DateTime.Now.Minute;

            // Hour 9 becomes "09" and hour 14 stays "14". Minute 4 likewise becomes "04".
            if (sgHour < 10)
                strSGHour = "0" + sgHour;
            else
                strSGHour = sgHour.ToString();

            if (sgMinute < 10)
                strSGMinute = "0" + sgMinute;
            else
                strSGMinute = sgMinute.ToString();

            // currentLevel is zero-based, so the shown level is one higher and padded to two
            // digits; index 4 shows as "05".
            int displayLevel = GamePublicVariables.currentLevel + 1;

            string tempLevel;

            if (displayLevel < 10)
                tempLevel = "0" + displayLevel;
            else
                tempLevel = displayLevel.ToString();

            // The name is level, level title, hour-minute, day-month-year and score, separated by
            // runs of spaces. For level index 4 at 09:04 it begins "05 <title>  09-04  ". The
            // title is looked up with the one-based displayLevel, not currentLevel.
            GamePublicVariables.loadFileName = tempLevel + " " + unlockedFileName[displayLevel] + "  " + strSGHour + "-" +
                strSGMinute + "  " + sgDay + "-" + sgMonth + "-" + sgYear + "   " + GamePublicVariables.score;

            // Both flags are cleared before SaveGames.SaveGame runs, so a later read of them
            // cannot see a value left from a previous save attempt.
            GamePublicVariables.sgSaveGameSuccessful = false;
            GamePublicVariables.storageDeviceDisconnected = false;
            SaveGames.SaveGame(GamePublicVariables.storageDevice);

            // This is recorded right after the save call, whatever sgSaveGameSuccessful holds by
            // then.
            GamePublicVariables.sgMostRecentSaveOfLevel = GamePublicVariables.loadFileName;
        }

        //****************************//
        //    Kill All Objects        //
        //***************************//
        public void KillAllObjects()
        {
            // Objects are deactivated by clearing their alive flags rather than being released, so
            // the same instances can be reused. This pool has 5 bonus credits.
            for (int i = 0; i < 5; i++)
                puBonusCredit[i].alive = false;

            // Only one hull-health pickup and one missile-rearm pickup exist, so clearing each
            // single flag is enough.
            puHullHealth.alive = false;
            puMissileRearm.alive = false;

            //--------    kill particles    ----------- //
            for (int i = 0; i < psNumParticlesMax; i++)
                psAlive[i] = false;

            // The laser pool is treated as 20 entries here.
            for (int i = 0; i < 20; i++)
                laserFire[i].alive = false;


            // A negative missileOB means no missile type applies. The guard keeps
            // dsBigMissileMaxNum from being indexed with a negative value.
            if (missileOB >= 0)
            {
                // Only the first dsBigMissileMaxNum[missileOB] missiles are cleared, which is the
                // count for the current missile type.
                for (int i = 0; i < dsBigMissileMaxNum[missileOB]; i++)
                    bigMissile[i].alive = false;
            }
          }
          
           /// <summary>
           /// Moves one drone ship for one call. It either bobs the drone beside the defender, or
           /// runs a timed rearm dive and return once its weapon lockout limit is reached.
           /// </summary>
           public void DroneShipFlight(int dship,int counter)
        {
            // The incoming id is shifted down by two to index the drone arrays.
            // dsWeaponLockOutValue is still indexed by the unshifted id, so id 2 uses
            // droneShipY[0] and dsWeaponLockOutValue[2]. The lockout counter uses the separate
            // counter index.
            dship = dship - 2;

            // While the lockout counter is below its limit, the drone's Y offset swings between
            // -100 and 100 in steps of 3 per call.
            if (dsWeaponLockOutCounter[counter] < dsWeaponLockOutValue[dship + 2])
            {
                // oscillate weapons bay for now
                if (droneMoveDown[dship] == true)
                {
                    // The offset grows by 3 until it reaches at least 100, and then the direction
                    // flags swap.
                    droneShipY[dship] = droneShipY[dship] + 3f;
                    if (droneShipY[dship] >= 100)
                    {
                        droneMoveDown[dship] = false;
                        droneMoveUp[dship] = true;
                    }
                }
                // This check comes after the downward block, so on the call that flips direction
                // the offset also moves back in the same call. For example 99 becomes 102, flips,
                // and ends at 99.
                if (droneMoveUp[dship] == true)
                {
                    droneShipY[dship] = droneShipY[dship] - 3f;
                    if (droneShipY[dship] <= -100)
                    {
                        droneMoveDown[dship] = true;
                        droneMoveUp[dship] = false;
                    }

                }
                // stick these 2 at the bottom

                droneShip[dship].position.Y = droneShipY[dship] + defenderShip.position.Y;
                // The drone is kept 30 units ahead of the defender in X, with the bobbing offset
                // added to the defender's Y.
                droneShip[dship].position.X = defenderShip.position.X + 30;
            }
            else
            {
                // Once the lockout is reached, the rearm timer runs. Until it passes 10000, the
                // drone sinks 10 in Z per call. After that it climbs 50 per call while tracking
                // the defender again.
                droneRearmTimer[dship] = droneRearmTimer[dship] + elapsedTime;
                // timer hold
                if (droneRearmTimer[dship] > 10000)
                {
                    // If Z had fallen to -300 during the wait, six calls of +50 bring it back to
                    // 0.
                    droneShip[dship].position.Z += 50;

                    droneShip[dship].position.Y = droneShipY[dship] + defenderShip.position.Y;
                    droneShip[dship].position.X = defenderShip.position.X + 30;

                    // Z is clamped at 0, and the rearm timer and lockout counter are reset, so the
                    // next call returns to the bobbing branch.
                    if (droneShip[dship].position.Z >= 0)
                    {
                        droneShip[dship].position.Z = 0;
                        droneRearmTimer[dship] = 0;
                        dsWeaponLockOutCounter[counter] = 0;
                    }
                }
                else
                    droneShip[dship].position.Z -= 10;

            }

        }
        
        /// <summary>
        /// Runs one step of the current boss's behaviour. Only bossID 0 and 1 have cases, so any
        /// other value does nothing.
        /// </summary>
        public void BossController()
        {
            // Part indexes into esShipObject and esIsCrashing have fixed roles inside each case
            // below.
            switch (bossID)
            {
                case 0:
                    // Once part 0 is crashing, part 1 is marked crashing too and object 10 is
                    // removed. Parts 0 and 1 then drift 3 units down in Y and 3.1 left in X per
                    // call while part 0 spins.
                    if (esIsCrashing[0])
                    {
                        esIsCrashing[1] = true;
                        esShipObject[10].alive = false;
                        esShipObject[1].position.Y += 3;
                        esShipObject[1].position.X -= 3.1f;

                        esShipObject[0].position.Y += 3;
                        esShipObject[0].position.X -= 3.1f;

                        esShipObject[0].rotation.Z += .03f;
                        // The effect point is part 1's position, shifted 10 units left and mapped
                        // to screen coordinates. Three particle types are started there on every
                        // call of the crash.
                        es2DX = (esShipObject[1].position.X - 10f) * coordinateX2D_M + coordinateX2D_C;
                        es2DY = esShipObject[1].position.Y * coordinateY2D_M + coordinateY2D_C;

                        ParticleInitiate(13, (int)es2DX, (int)es2DY);
                        ParticleInitiate(12, (int)es2DX, (int)es2DY);

                        ParticleInitiate(22, (int)es2DX, (int)es2DY);
                        
                    }
                    else
                    {
                        // bossPowerTimer is not reset anywhere in this method. Once it passes
                        // 10000, the block below runs on every call.
                        bossPowerTimer = bossPowerTimer + elapsedTime;
                        if (bossPowerTimer > 10000)
                        {
                            // Each live part 2 or 3 gets particle 10 at its own screen position,
                            // 10 world units to its left.
                            if (esShipObject[2].alive)
                            {
                                es2DX = (esShipObject[2].position.X - 10f) * coordinateX2D_M + coordinateX2D_C;
                                es2DY = esShipObject[2].position.Y * coordinateY2D_M + coordinateY2D_C;
                                ParticleInitiate(10, (int)es2DX, (int)es2DY);
                            }

                            // If part 3 is alive, this overwrites es2DX with part 3's screen X.
                            if (esShipObject[3].alive)
                            {
                                es2DX = (esShipObject[3].position.X - 10f) * coordinateX2D_M + coordinateX2D_C;
                                es2DY = esShipObject[3].position.Y * coordinateY2D_M + coordinateY2D_C;
                                ParticleInitiate(10, (int)es2DX, (int)es2DY);
                            }
                            // These use es2DX as the blocks above left it. That is part 3's screen
                            // X when part 3 is alive, otherwise part 2's. The Y values 170, 250,
                            // 340 and 420 are fixed screen rows.
                            if ((esShipObject[2].alive) && !(esIsCrashing[2]))
                            {
                                ParticleInitiate(11, (int)es2DX - 4, 170);
                                ParticleInitiate(11, (int)es2DX - 4, 250);
                            }
                            if ((esShipObject[3].alive) && !(esIsCrashing[3]))
                            {
                                ParticleInitiate(11, (int)es2DX - 4, 340);
                                ParticleInitiate(11, (int)es2DX - 4, 420);
                            }

                            // Part 1's fire-rate time is set to 50000 again on each call.
                            esFireRateTime[1] = 50000;
                            // After bossTimer passes 5000, part 0 turns by bossRotation per call,
                            // and dsHeld stays false while it turns.
                            bossTimer = bossTimer + elapsedTime;

                            if (bossTimer > 5000)
                            {

                                dsHeld = false;
                                esShipObject[0].rotation.Z = esShipObject[0].rotation.Z + bossRotation;
                                bossRotCounter = bossRotCounter + bossRotation;

                                // Turning stops when the turned amount reaches bossRotAngStop
                                // degrees. With bossRotation 0.05 and a stop of 90, the stop is
                                // 1.5708 radians, so it takes 32 calls (0.05 × 32 = 1.6).
                                if (bossRotCounter >= (MathHelper.ToRadians(bossRotAngStop)))
                                {
                                    // The timers, beam counters and colour are reset and dsHeld is
                                    // set, so the next turn waits another 5000. Part 0 keeps the
                                    // angle it has reached, because only bossRotCounter is zeroed.
                                    bossTimer = 0;
                                    bossRotCounter = 0;
                                    attBeamDamageTimer[0] = 0;
                                    attractorInitialTimer[0] = 0;
                                    attBeamInt = 0;
                                    bossBeamColour = 0;
                                    attractorParticleTimer = 100;
                                    dsHeld = true;
                                } // bossRotCount

                            } // Boss timer


                        }// bossPowerTimer
                    }  // else

                    break;

                // The final boss has an entry phase, then a firing phase while any of parts 9 to
                // 13 lives, then an exit phase.
                case 1:

                    // begin final boss

                    bossTimer = bossTimer + elapsedTime;

                    // In the firing phase bossTimer is reset to 0 each time, so that phase runs
                    // only after more than 100 time units have built up again.
                    if (bossTimer > 100)
                    {
                        // The entry phase plays the KNEEL cue once. It moves all combo parts 90
                        // forward in Z and 1.2 left per call until part 2 reaches Z 0, then arms
                        // parts 2 and up and fixes parts 0 and 1 at X 350.
                        if (!eBossSet)
                        {
                            if (!gravKneelPlayed)
                            {
                                gravKneelPlayed = true;
                                soundBank.PlayCue("KNEEL");
                            }

                            // Only part 2's Z decides when the entry ends, although every part in
                            // the combo is moved.
                            if (esShipObject[2].position.Z < 0f)
                            {
                                for (int i = 0; i < esNumberInCombo; i++)
                                {
                                    esShipObject[i].position.Z += 90;
                                    esShipObject[i].position.X -= 1.2f;
                                }
                            }
                            else
                            {

                                for (int i = 2; i < esNumberInCombo; i++)
                                {
                                    esCanFire[i] = true;
                                    KillShipFire(i);
                                }
                                esShipObject[0].position.X = 350;
                                esShipObject[1].position.X = 350;

                                esDrawParticleTrail = true;
                                // eBossSet stays true after this, so the entry movement is never
                                // repeated.
                                eBossSet = true;
                            }

                        } // eBOSS SET

                        // The boss counts as alive while any of parts 9 to 13 is alive. When they
                        // are all dead, the exit branch runs.
                        eBossAlive = false;

                        for (int i = 9; i < 14; i++)
                        {
                            if (esShipObject[i].alive)
                                eBossAlive = true;
                        }

                        if (eBossAlive)
                        {
                            bossTimer = 0;
                            // left gun spin                  
                            for (int i = 3; i < 5; i++)
                            {
                                // Guns 3 and 4 each speed up by eBossSSChange while spinLeft is
                                // set, until the speed exceeds eBossFinalSpinSpeedL. They then
                                // slow while spinRight is set, until the speed drops below
                                // eBossFinalSpinSpeedR.
                                if (spinLeft[i])
                                {
                                    esSpinSpeedZ[i] = esSpinSpeedZ[i] + eBossSSChange[i];

                                    if (esSpinSpeedZ[i] >= 0)
                                    {
                                        // The absolute spin speed is added up in eBossRotCount.
                                        // The sign test makes negative speeds count too.
                                        eBossRotCount[i] = eBossRotCount[i] + esSpinSpeedZ[i];
                                    }
                                    else
                                        eBossRotCount[i] = eBossRotCount[i] - esSpinSpeedZ[i];

                                    // Every 0.5 of built-up spin fires a pair of shots. At speed
                                    // 0.1 that is one pair every 5 calls. Gun 3 fires from parts
                                    // 10 and 11, and gun 4 from parts 12 and 13.
                                    if (eBossRotCount[i] >= 0.5f)
                                    {
                                        eBossRotCount[i] = 0;
                                        if (i == 3)
                                        {
                                            FinalBossWepFire(10);
                                            FinalBossWepFire(11);
                                        }
                                        else
                                        {
                                            FinalBossWepFire(12);
                                            FinalBossWepFire(13);
                                        }
                                    }

                                    // Changing direction also zeroes the built-up spin, so firing
                                    // restarts its count.
                                    if (esSpinSpeedZ[i] > eBossFinalSpinSpeedL[i])
                                    {
                                        spinLeft[i] = false;
                                        spinRight[i] = true;
                                        eBossRotCount[i] = 0f;
                                    }
                                } // spin left

                                // spinRight is tested after spinLeft in the same pass, so a gun
                                // that flips at the limit above also takes one slowing step in the
                                // same call.
                                if (spinRight[i])
                                {
                                    esSpinSpeedZ[i] = esSpinSpeedZ[i] - eBossSSChange[i];

                                    if (esSpinSpeedZ[i] >= 0)
                                    {
                                        eBossRotCount[i] = eBossRotCount[i] + esSpinSpeedZ[i];
                                    }
                                    else
                                        eBossRotCount[i] = eBossRotCount[i] - esSpinSpeedZ[i];

                                    if (eBossRotCount[i] >= 0.5f)
                                    {
                                        eBossRotCount[i] = 0;
                                        if (i == 3)
                                        {
                                            FinalBossWepFire(10);
                                            FinalBossWepFire(11);
                                        }
                                        else
                                        {
                                            FinalBossWepFire(12);
                                            FinalBossWepFire(13);
                                        }
                                    }

                                    // Falling below the right-hand limit hands control back to the
                                    // speeding-up branch.
                                    if (esSpinSpeedZ[i] < eBossFinalSpinSpeedR[i])
                                    {
                                        spinLeft[i] = true;
                                        spinRight[i] = false;
                                        eBossRotCount[i] = 0f;
                                    }
                                } // spin right
                            } // end i
                        } // eBossAlive
                        else    // move boss off the screen
                        {
                            // ***************************  Start explosions
                            eBossExpTimer = eBossExpTimer + elapsedTime;

                            // Explosions are started at most once every ebExpTimeDelay of built-up
                            // time. The timer restarts from 0 each time, not from the overshoot.
                            if (eBossExpTimer > ebExpTimeDelay)
                            {
                                eBossExpTimer = 0;
                                eBossExplode();

                            }  // end explosions



                            // The RETURN cue plays only once, guarded by gravReturnPlayed.
                            if (!gravReturnPlayed)
                            {
                                gravReturnPlayed = true;
                                soundBank.PlayCue("RETURN");

                            }


                            // move graviton off the screen
                            for (int i = 2; i < 9; i++)
                            {
                                // Parts 2 to 8 drift 4.5 left and 0.2 in Y per call, which carries
                                // the boss away during the exit phase.
                                esShipObject[i].position.Y += 0.2f;
                                esShipObject[i].position.X -= 4.5f;
                            }
                        }
                    }
                    //  end final boss
                    break;
            }  // end switch

        }  // end boss controller
				
		/// <summary>
		/// Fires at most one shot from a live boss part, using the first free entry in that part's
		/// fire pool.
		/// </summary>
		public void FinalBossWepFire(int shipID)
        {
            if (esShipObject[shipID].alive)
            {
                for (int i = 0; i < esMaxNumFireObjects[shipID]; i++)
                {
                    // Free entries are found by their alive flag. A full pool means no shot this
                    // call.
                    if (!esFireObject[shipID, i].alive)
                    {
                        esFireObject[shipID, i].alive = true;

                        // The part's screen position is stored in esFire2DX and esFire2DY for the
                        // aiming step.
                        esFire2DX = esShipObject[shipID].position.X * coordinateX2D_M + coordinateX2D_C;
                        esFire2DY = esShipObject[shipID].position.Y * coordinateY2D_M + coordinateY2D_C;

                        // A path is only plotted when the part is right of the defender on screen.
                        // The entry is marked alive either way.
                        if (esFire2DX > defender2DXPos)
                            ESFireTrojectoryPlot(shipID, i);
                        // The break stops the search after one entry is used.
                        break;
                    } // alive false
                } // i
            }  // alive is true

        }

        //****************************//
        //   Fire Objects Setup       //
        //***************************//
        public void FireObjectSetUp()
        {
            // For each loaded weapon slot i, j is its weapon type. Fire objects and fire settings
            // are stored by slot, while models, scale and counts are read by type. totalWeapons
            // must already be filled by LoadItemOnBoard or UnloadWeaponFromShip.
            for (int i = 0; i < GamePublicVariables.totalWeaponsOnBoard; i++)
            {
                int j = GamePublicVariables.totalWeapons[i];

                for (int k = 0; k < dsFireObjectsMaxSp[j]; k++)
                {
                    // New GameObjects replace any earlier ones in the slot, and the model is
                    // loaded again through Content for each instance.
                    dsFireObject[i, k] = new GameObject();
                    dsFireObject[i, k].model = Content.Load<Model>("Models\\" + dsWeaponModel[j]);
                    dsFireObject[i, k].scale = dsWeaponScale[j];
                    // Every fire object starts turned 270 degrees about Y.
                    dsFireObject[i, k].rotation = new Vector3(0, MathHelper.ToRadians(270), 0);
                }

                // only random for lights for now

                switch (j)
                {
                    // Types 0 to 3 get a random fire delay within 10 of the table value and a
                    // velocity within 5. A fire time of 100 asks RandomBetweenInt for a value
                    // between 90 and 110.
                    case 0:
                        weaponFireDelay[i] = RandomBetweenInt(dsWeaponFireTime[j] - 10, dsWeaponFireTime[j] + 10);
                        weaponFireVelocity[i] = RandomBetweenFloat(dsWeaponVelocity[j] - 5, dsWeaponVelocity[j] + 5);
                        break;
                    case 1:
                        weaponFireDelay[i] = RandomBetweenInt(dsWeaponFireTime[j] - 10, dsWeaponFireTime[j] + 10);
                        weaponFireVelocity[i] = RandomBetweenFloat(dsWeaponVelocity[j] - 5, dsWeaponVelocity[j] + 5);
                        break;
                    case 2:
                        weaponFireDelay[i] = RandomBetweenInt(dsWeaponFireTime[j] - 10, dsWeaponFireTime[j] + 10);
                        weaponFireVelocity[i] = RandomBetweenFloat(dsWeaponVelocity[j] - 5, dsWeaponVelocity[j] + 5);
                        break;
                    case 3:
                        weaponFireDelay[i] = RandomBetweenInt(dsWeaponFireTime[j] - 10, dsWeaponFireTime[j] + 10);
                        weaponFireVelocity[i] = RandomBetweenFloat(dsWeaponVelocity[j] - 5, dsWeaponVelocity[j] + 5);
                        break;
                    // Other types use the table delay and velocity exactly.
                    default:
                        weaponFireDelay[i] = dsWeaponFireTime[j];
                        weaponFireVelocity[i] = dsWeaponVelocity[j];
                        break;
                }
            }
        }

        //****************************//
        //   Item Purchase            //
        //***************************//
        public void PurchaseInit()
        {
            // The resale factor is a value from RandomBetweenFloat(40, 60) scaled down by 100, so
            // it lies around 0.4 to 0.6 of an item's value.
            sellValueRND = RandomBetweenFloat(40, 60) / 100f;
            // All 3 × 50 just-purchased flags are cleared, one per list and item.
            for (int i = 0; i < 3; i++)
                for (int j = 0; j < 50; j++)
                    itemJustPurchased[i, j] = false;
        }

        //****************************//
        //   Hangar Bay Methods       //
        //***************************//
        public void LoadItemOnBoard()
        {
            // The item's weight is added to the mission load. Weight and type are read from list 1
            // for hangar item hBayAquireItem.
            GamePublicVariables.missionCurrentLoad = GamePublicVariables.missionCurrentLoad + itemWeight[1,
                         GamePublicVariables.itemID[1, hBayAquireItem] ];

            // The on-board flag uses hBayAquireMenu as its list index, while the weight and type
            // above are read from list 1.
            GamePublicVariables.itemOnBoard[hBayAquireMenu, hBayAquireItem] = true;

            // drones are not in the standard slot arrangement
            switch (GamePublicVariables.itemID[1, hBayAquireItem])
            {
                // Types 2 and 3 take no display slot. Each one adds a drone, capped at 2, so a
                // third drone item leaves the count at 2.
                case 2:
                    dronesPresent++;
                    if (dronesPresent > 2)
                        dronesPresent = 2;
                    break;
                case 3:
                    dronesPresent++;
                    if (dronesPresent > 2)
                        dronesPresent = 2;
                    break;
                default:
                    // The first three other weapons fill display slots in the order 1, 0, 2.
                    // wepSlotArray records which display slot the hangar item took, and the
                    // offsets place it on screen.
                    if (GamePublicVariables.dsWeaponDisplayCounter == 0)
                    {
                        GamePublicVariables.dsWeaponDisplaySlot[1] = hBayAquireItem;
                        GamePublicVariables.dsWeaponFireDisplay[0] = GamePublicVariables.totalWeaponsOnBoard;
                        dsWeaponOffsetY[GamePublicVariables.totalWeaponsOnBoard] = 0;
                        dsWeaponOffsetX[GamePublicVariables.totalWeaponsOnBoard] = 120;
                        wepSlotArray[hBayAquireItem] = 1;
                        wepSlotArrayCopy[hBayAquireItem] = GamePublicVariables.itemID[1, hBayAquireItem];
                    }

                    // The second weapon goes to display slot 0 and the second fire display.
                    if (GamePublicVariables.dsWeaponDisplayCounter == 1)
                    {
                        GamePublicVariables.dsWeaponDisplaySlot[0] = hBayAquireItem;
                        GamePublicVariables.dsWeaponFireDisplay[1] = GamePublicVariables.totalWeaponsOnBoard;
                        dsWeaponOffsetY[GamePublicVariables.totalWeaponsOnBoard] = 38;
                        dsWeaponOffsetX[GamePublicVariables.totalWeaponsOnBoard] = 85;
                        wepSlotArray[hBayAquireItem] = 0;
                        wepSlotArrayCopy[hBayAquireItem] = GamePublicVariables.itemID[1, hBayAquireItem];
                    }

                    // The third weapon goes to display slot 2. A fourth weapon matches none of
                    // these blocks, but the counter still advances.
                    if (GamePublicVariables.dsWeaponDisplayCounter == 2)
                    {
                        GamePublicVariables.dsWeaponDisplaySlot[2] = hBayAquireItem;
                        GamePublicVariables.dsWeaponFireDisplay[2] = GamePublicVariables.totalWeaponsOnBoard;
                        dsWeaponOffsetY[GamePublicVariables.totalWeaponsOnBoard] = -44;
                        dsWeaponOffsetX[GamePublicVariables.totalWeaponsOnBoard] = 85;
                        wepSlotArray[hBayAquireItem] = 2;
                        wepSlotArrayCopy[hBayAquireItem] = GamePublicVariables.itemID[1, hBayAquireItem];
                    }

                    GamePublicVariables.dsWeaponDisplayCounter++;

                    break;
            }

            // Every loaded item, drones included, is appended to totalWeapons. FireObjectSetUp
            // will therefore build fire objects for it.
            GamePublicVariables.totalWeapons[GamePublicVariables.totalWeaponsOnBoard] = GamePublicVariables.itemID[1, hBayAquireItem];
            GamePublicVariables.totalWeaponsListID[GamePublicVariables.totalWeaponsOnBoard] = GamePublicVariables.itemListID[1, hBayAquireItem];
            GamePublicVariables.totalWeaponsOnBoard++;

            // subComplete tells the menu that the load step has finished.
            subComplete = true;  // menu
        }

        /// <summary>
        /// Rebuilds every equipment effect from scratch. Each value is first reset to the bare
        /// ship, then the effects of all on-board list 0 items are applied.
        /// </summary>
        public void EquipmentActivation()
        {
            // defender 
            defenderXHysteresis = 5f;
            // The hysteresis values start at 5, and the defender item (type 0) sets them to 0.
            defenderYHysteresis = 5;

            // drone laser cost factor
            dsWeaponConsumpRegen[0] = 3f;
            dsWeaponConsumpRegen[1] = 2.5f;
            // These are the drone laser consumption and regen defaults. The drone items, and the
            // combined case below, raise regen and lower consumption.
            dsWeaponConsumption[0] = 30f;
            dsWeaponConsumption[1] = 55f;

            // shield
            GamePublicVariables.dsShieldRegenAllow = false;
            GamePublicVariables.dsShieldPresent = false;

            // speed 
            dsVelocity = 13;

            // hbay
            dsWeaponLockOutValue[4] = 500;

            // generator 
            dsWeaponRechargeRate[5] = 0.1f;

            // Shield Booster
            shieldBooster = 0;

            // target computer
            dsWeaponRechargeRate[6] = 0.04f;
            dsWeaponRechargeRate[7] = 0.04f;
            dsWeaponRechargeRate[8] = 0.08f;
            dsWeaponRechargeRate[9] = 0.08f;

            // repair
            weaponRepairBooster = 0f;
            hullRepairBooster = 0;

            // wepAlign is only set again if the alignment item (type 12) is on board.
            wepAlign = false;

            bool dronePresent = false;
            bool dshipPresent = false;


            // Only the first acquiredItemsNumber[0] entries of list 0 are scanned, and only those
            // flagged on board take effect.
            for (int i = 0; i < GamePublicVariables.acquiredItemsNumber[0]; i++)
            {
                if (GamePublicVariables.itemOnBoard[0, i])
                    switch (GamePublicVariables.itemID[0, i])
                    {
                        // Most cases assign fixed values, so two items of one type act like one.
                        // Types 10 and 11 instead add to weaponRepairBooster.
                        case 0:
                            // defender
                            defenderXHysteresis = 0;
                            defenderYHysteresis = 0;
                            break;
                        case 1:
                            // The drone item alone gives regen 3.5 and 3. The drone ship item
                            // alone gives 3.6 and 3.6 and cuts the second consumption to 47.
                            dsWeaponConsumpRegen[0] = 3.5f;
                            dsWeaponConsumpRegen[1] = 3f;
                            dronePresent = true;
                            break;
                        case 2:
                            dsWeaponConsumpRegen[0] = 3.6f;
                            dsWeaponConsumpRegen[1] = 3.6f;
                            dsWeaponConsumption[1] = 47f;
                            dshipPresent = true;
                            break;
                        case 3:
                            // shield
                            GamePublicVariables.dsShieldPresent = true;    // no shield for default ship
                            GamePublicVariables.dsShieldRegenAllow = true;
                            break;
                        case 4:
                            // speed
                            dsVelocity = 18;
                            break;
                        case 5:
                            // hbay 
                            dsWeaponLockOutValue[4] = 700;
                            break;
                        case 6:
                            // generator 
                            dsWeaponRechargeRate[5] = 0.2f;
                            break;
                        case 7:
                            shieldBooster = 40;
                            break;
                        case 8:
                            // target computer
                            dsWeaponRechargeRate[6] = 0.08f;
                            dsWeaponRechargeRate[7] = 0.08f;
                            break;
                        case 9:
                            // target computer
                            dsWeaponRechargeRate[8] = 0.08f;
                            dsWeaponRechargeRate[9] = 0.08f;
                            break;
                        case 10:
                            // Hull repair ** attributes 
                            weaponRepairBooster = weaponRepairBooster + 0.7f;
                            hullRepairBooster = 12;
                            hullB1 = true;
                            break;
                        case 11:
                            // Hull repair ** attributes
                            weaponRepairBooster = weaponRepairBooster + 0.8f;
                            hullRepairBooster = 14;
                            hullB2 = true;
                            break;
                        case 12:
                            // Alignment ** attributes
                            wepAlign = true;
                            break;
                    }
            } // i

            // With both drone items on board, these combined values replace whatever either case
            // set: regen 3.8 and 4, consumption 25 and 40.
            if (dronePresent)
                if (dshipPresent)
                {
                    dsWeaponConsumpRegen[0] = 3.8f;
                    dsWeaponConsumpRegen[1] = 4f;
                    dsWeaponConsumption[0] = 25f;
                    dsWeaponConsumption[1] = 40f;
                }

            // Having both hull repair flags set gives 30, in place of the 12 or 14 set by a single
            // item.
            if (hullB1 && hullB2)
                hullRepairBooster = 30;


        }// end function

        /// <summary>
        /// Rebuilds the loaded weapon list and display slots from the list 1 on-board flags. It is
        /// used after items are taken off, so the remaining weapons are packed again from index 0.
        /// </summary>
        public void UnloadWeaponFromShip()
        {
            // reinitialse
            for (int i = 0; i < 50; i++)
            {
                // -99 marks a hangar item with no display slot.
                wepSlotArray[i] = -99;
                wepSlotArrayCopy[i] = -99;
            };

            for (int i = 0; i < 3; i++)
            {
                GamePublicVariables.dsWeaponDisplaySlot[i] = -99;
                // Only the first three vertical offsets are cleared before they are filled again
                // below.
                dsWeaponOffsetY[i] = 0;
            }

            GamePublicVariables.dsWeaponDisplayCounter = 0;
            GamePublicVariables.totalWeaponsOnBoard = 0;

            // Items are packed in hangar index order, not in the order they were loaded. The first
            // three display weapons found take slots 1, 0 and 2.
            for (int i = 0; i < 50; i++)
            {
                if (GamePublicVariables.itemOnBoard[1, i])
                {
                    GamePublicVariables.totalWeapons[GamePublicVariables.totalWeaponsOnBoard] = GamePublicVariables.itemID[1, i];

                    switch (GamePublicVariables.totalWeapons[GamePublicVariables.totalWeaponsOnBoard])
                    {
                        // Drone types 2 and 3 stay in totalWeapons but take no display slot.
                        // dronesPresent is not changed here.
                        case 2:
                            break;
                        case 3:
                            break;
                        default:

                            // based upon the firing order .. added double energy slot offset here
                            if (GamePublicVariables.dsWeaponDisplayCounter == 0)
                            {
                                GamePublicVariables.dsWeaponDisplaySlot[1] = i;
                                GamePublicVariables.dsWeaponFireDisplay[0] = GamePublicVariables.totalWeaponsOnBoard;
                                dsWeaponOffsetY[GamePublicVariables.totalWeaponsOnBoard] = 0;
                                // These offsets are separate literals from those in
                                // LoadItemOnBoard, so each method places weapons by its own
                                // values.
                                dsWeaponOffsetX[GamePublicVariables.totalWeaponsOnBoard] = 100;
                                wepSlotArray[i] = 1;
                                wepSlotArrayCopy[i] = GamePublicVariables.itemID[1, i];   // this is nec for when more weapons added to the ship
                            }

                            if (GamePublicVariables.dsWeaponDisplayCounter == 1)
                            {
                                GamePublicVariables.dsWeaponDisplaySlot[0] = i;
                                GamePublicVariables.dsWeaponFireDisplay[1] = GamePublicVariables.totalWeaponsOnBoard;
                                dsWeaponOffsetY[GamePublicVariables.totalWeaponsOnBoard] = 40;
                                dsWeaponOffsetX[GamePublicVariables.totalWeaponsOnBoard] = 40;
                                wepSlotArray[i] = 0;
                                wepSlotArrayCopy[i] = GamePublicVariables.itemID[1, i];
                            }

                            if (GamePublicVariables.dsWeaponDisplayCounter == 2)
                            {
                                GamePublicVariables.dsWeaponDisplaySlot[2] = i;
                                GamePublicVariables.dsWeaponFireDisplay[2] = GamePublicVariables.totalWeaponsOnBoard;
                                dsWeaponOffsetY[GamePublicVariables.totalWeaponsOnBoard] = -35;
                                dsWeaponOffsetX[GamePublicVariables.totalWeaponsOnBoard] = 40;
                                wepSlotArray[i] = 2;
                                wepSlotArrayCopy[i] = GamePublicVariables.itemID[1, i];
                            }

                            GamePublicVariables.dsWeaponDisplayCounter++;

                            break;
                    }

                    // Every on-board item advances the count, drones included, matching
                    // LoadItemOnBoard.
                    GamePublicVariables.totalWeaponsOnBoard++;

                } // det onboard


            } // loop
        }

        /// <summary>
        /// Bends one player shot, instance of weapon slot dsObj, toward boss part 0 or part 1. This
        /// happens for each gravity-well part that the shot has reached while the defender is still
        /// left of that part. It also starts particle effects at the shot.
        /// </summary>
        public void GravityWell(int dsObj, int instance)
        {
            // yM is the vertical pull. Its size falls with distance, and its sign points toward
            // the chosen part.
            float yM;

            for (int i = 0; i < esNumberInCombo; i++)
            {
                if (esIsGravityWell[i])
                {

                    // The shot must be at or past the well's X while the defender is still before
                    // it. Shots fired from beyond the well are left alone.
                    if ((dsFireObject[dsObj, instance].position.X >= esShipObject[i].position.X) && (defenderShip.position.X < esShipObject[i].position.X))
                    {
                        dsFireObjGravOver[dsObj, instance] = true;

                        // The pull always targets part 0 or part 1, whichever is nearer in Y,
                        // whatever index i the gravity well has.
                        float spread = System.Math.Abs(dsFireObject[dsObj, instance].position.Y - esShipObject[0].position.Y);
                        float spread2 = System.Math.Abs(dsFireObject[dsObj, instance].position.Y - esShipObject[1].position.Y);

                        // changed for drones
                        if ((GamePublicVariables.totalWeapons[dsObj] >= 8) && (GamePublicVariables.totalWeapons[dsObj] <= 9))
                        {
                            // For weapon types 8 and 9, the shot's current point is kept as the
                            // start of both beam segments.
                            beam8XSt = dsFireObject[dsObj, instance].position.X;
                            beam8YSt = dsFireObject[dsObj, instance].position.Y;

                            // these are the beams for the beam bender, drones may not work properly
                            beam9XSt = dsFireObject[dsObj, instance].position.X;
                            beam9YSt = dsFireObject[dsObj, instance].position.Y;
                        }

                        // When part 1 is as near as part 0 or nearer, part 1 is the target.
                        if (spread >= spread2)
                        {
                            // yM is 2000 divided by the Y gap, so a gap of 100 gives 20 and a gap
                            // of 400 gives 5. A gap of exactly 0 gives float infinity rather than
                            // an exception.
                            yM = 1 / (System.Math.Abs(dsFireObject[dsObj, instance].position.Y - esShipObject[1].position.Y)) * 2000;
                            if (dsFireObject[dsObj, instance].position.Y > esShipObject[1].position.Y)
                            {
                                // A shot above the part in Y gets a negative pull, so the
                                // adjustment always points toward the part.
                                yM = yM * -1;
                                dsFireObjYAdj[dsObj, instance] = yM;
                                // The shot tilts by a quarter of |yM|/30, so a pull of 20 turns it
                                // by about 0.167.
                                dsFireObject[dsObj, instance].rotation.X -= .25f * (System.Math.Abs(yM) / 30);
                            }
                            else
                            {
                                dsFireObjYAdj[dsObj, instance] = yM;
                                dsFireObject[dsObj, instance].rotation.X += .25f * yM / 30;
                            }
                        }
                        else
                        {
                            yM = 1 / (System.Math.Abs(dsFireObject[dsObj, instance].position.Y - esShipObject[0].position.Y)) * 2000;
                            if (dsFireObject[dsObj, instance].position.Y > esShipObject[0].position.Y)
                            {
                                yM = yM * -1;
                                dsFireObjYAdj[dsObj, instance] = yM;
                                dsFireObject[dsObj, instance].rotation.X -= .25f * (System.Math.Abs(yM) / 30);
                            }
                            else
                            {
                                dsFireObjYAdj[dsObj, instance] = yM;
                                dsFireObject[dsObj, instance].rotation.X += .25f * yM / 30;
                            }
                        }

                        // change drones
                        X2DSpace = dsFireObject[dsObj, instance].position.X * coordinateX2D_M + coordinateX2D_C;
                        // The shot's world position is mapped to screen space for the effects.
                        Y2DSpace = dsFireObject[dsObj, instance].position.Y * coordinateY2D_M + coordinateY2D_C;

                        // These two effects start on every call and for every well the shot has
                        // passed, not just once per shot.
                        ParticleInitiate(32, (int)X2DSpace, (int)Y2DSpace); // rings
                        ParticleInitiate(6, (int)X2DSpace, (int)Y2DSpace); // sheild burn off
                    }
                }
            }

        } // end function

        /// <summary>
        /// Scrolls two ground segments that leapfrog each other. It also re-arms ground guns as
        /// segments wrap, lifts guns into place, and scrolls four background tiles.
        /// </summary>
        public void GroundUpdate()
        {
            // A segment that has moved past X -4300 is placed 4630 ahead of the other segment,
            // before this call's 5-unit scroll.
            for (int j = 0; j < 2; j++)
            {
                if (ground[j].position.X < -4300)
                {
                    switch (j)
                    {
                        // Segment 0 owns guns 0 to 4. Each wrap re-arms the next three in
                        // round-robin order, so with gWep0 at 3 it uses guns 4, 0 and 1.
                        case 0:

                            // Each wrap advances to the next scenery object, wrapping from
                            // grdObjEnd back to grdObjStart, and places it 1800 beyond the new
                            // segment start.
                            groundModel++;
                            if (groundModel >= grdObjEnd)
                                groundModel = grdObjStart;

                            ground[0].position.X = ground[1].position.X + (4630);

                            groundObject[groundModel].position.X = ground[0].position.X + 1800;

                            for (int i = 0; i < 3; i++)
                            {
                                gWep0++;
                                if (gWep0 >= 5)
                                    gWep0 = 0;
                                // esGroundX gives each of the three guns its distance back from
                                // the segment's start. Y is reset to the gun's start height.
                                esShipObject[gWep0].position.X = ground[0].position.X - esGroundX[i];
                                esShipObject[gWep0].position.Y = esYStartPos[gWep0];
                                esShipObject[gWep0].alive = true;
                                esIsCrashing[gWep0] = false;
                                // The scale reset is indexed by segment, not by gun, so all guns
                                // of one segment get the same scale.
                                esShipObject[gWep0].scale = esScaleReset[j];
                                esShipObject[gWep0].rotation = new Vector3((MathHelper.ToRadians(0)),
                                                                                 (MathHelper.ToRadians(270)),
                                                                                 (0));


                                gunSilo[gWep0].position.X = esShipObject[gWep0].position.X;

                            }  // new weapon loader
                            break;
                        // Segment 1 does the same with guns 5 to 9, wrapping gWep1 from 10 back to
                        // 5.
                        case 1:
                            groundModel++;
                            if (groundModel >= grdObjEnd)
                                groundModel = grdObjStart;

                            ground[1].position.X = ground[0].position.X + (4630);

                            groundObject[groundModel].position.X = ground[1].position.X + 1800;

                            for (int i = 0; i < 3; i++)
                            {
                                gWep1++;
                                if (gWep1 >= 10)
                                    gWep1 = 5;
                                esShipObject[gWep1].position.X = ground[1].position.X - esGroundX[i];
                                esShipObject[gWep1].position.Y = esYStartPos[gWep1];
                                esShipObject[gWep1].alive = true;
                                esIsCrashing[gWep1] = false;
                                esShipObject[gWep1].scale = esScaleReset[j];
                                esShipObject[gWep1].rotation = new Vector3((MathHelper.ToRadians(0)),
                                                                                 (MathHelper.ToRadians(270)),
                                                                                 (0));


                                gunSilo[gWep1].position.X = esShipObject[gWep1].position.X;

                            }  // new weapon loader

                            break;
                    } // end switch

                } // end position change

                // Both ground segments, including one that has just wrapped, move 5 left per call.
                ground[j].position.X = ground[j].position.X - 5f;
            }  // ends ground animation

            // Scenery moves at the same 5 per call as the ground, so it stays fixed against the
            // ground.
            for (int j = grdObjStart; j < grdObjEnd; j++)
                groundObject[j].position.X -= 5f;

            // weapons bay objects
            for (int j = 0; j < 10; j++)
            {
                // Each silo follows its gun's X.
                gunSilo[j].position.X = esShipObject[j].position.X;

                // Guns left of mSXRight rise by 2.5 in Y per call, or sink by 2 if crashing. The
                // else pairs with the inner crashing test.
                if (esShipObject[j].position.X < mSXRight)
                    if (!esIsCrashing[j])
                        esShipObject[j].position.Y += 2.5f;
                    else
                        esShipObject[j].position.Y -= 2;

                // A gun's Y is capped at its own esGunYStop.
                if (esShipObject[j].position.Y > esGunYStop[j])
                    esShipObject[j].position.Y = esGunYStop[j];

            }  // end ground animation

            // Four 1280-wide background tiles scroll 1 per call. A tile reaching -1280 jumps to
            // 3840, which is four tile widths on, so the strip stays unbroken.
            for (int i = 0; i < 4; i++)
            {
                groundBackDispX[i] = groundBackDispX[i] - 1;
                if (groundBackDispX[i] <= -1280)
                    groundBackDispX[i] = 3840;
            }


        }  //  // end function
    }  // end class
}  // end namespace
