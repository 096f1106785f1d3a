/*
 * Decides when an enemy wave or level ends, pays bonus-wave credits, and runs the per-frame
 * movement and pickup logic for power-ups, along with an attractor pull on the player ship and a
 * triangle-drawing helper. For timed levels, esCheckIfLevelOver accumulates elapsedTime and only
 * checks surviving ships once the duration has passed. It then applies the ground, grace-period,
 * percent, bonus and destroy rules in that order, which writes esWaveOver, missionFailed and the
 * bonus fields. Each power-up method slides its pickup left and plays its cue every 2000 units of
 * its own timer. It tests contact by rebuilding the shared defenderSphere and bonusSphere fields
 * from the first mesh's bounding sphere, scaled and moved to the object's position.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

namespace IxriTia
{
    public partial class Game1 : Game
    {

        /// <summary>
        /// Checks to see if the level is over
        /// If the timed level has expired, the wave is over once no enemy ships are left,
        /// However, once timedLevelTimer is 60 seconds past duration, the level is over
        /// </summary>
        /// <param name="numShips">The maximum number of ships to check to see if over</param>
        public void esCheckIfLevelOver(int numShips)
        {
            // The timed path runs only while the wave is not yet over, so the frame that sets
            // esWaveOver true is the last to run the bonus and failure rules; later calls fall to
            // the else branch, which leaves an already-over wave alone.
            if (timedLevel && !esWaveOver)
            {

                esWaveOver = false;
                // Nothing below is decided until this running total passes timedLevelDuration;
                // before that the wave cannot end.
                timedLevelTimer = timedLevelTimer + elapsedTime;
                if (timedLevelTimer > timedLevelDuration)
                {
                    // The wave is assumed over, and any living ship among the first numShips
                    // reverts that, except gravity wells, which never hold a wave open.
                    esWaveOver = true;

                    for (int shipCounter = 0; shipCounter < numShips; shipCounter++)
                    {
                        if (esShipObject[shipCounter].alive && !esIsGravityWell[shipCounter])
                        {
                            esWaveOver = false;
                            break;
                        }
                    }
                    // With drawGround set, the wave ends at expiry even if enemies are still
                    // alive.
                    if (drawGround)
                    {
                        esWaveOver = true;
                    }
                    // Grace period: with a duration of 120000, a call that pushes the timer past
                    // 180000 ends the level whatever is still alive.
                    if (timedLevelTimer > (timedLevelDuration + 60000))
                    {
                        esWaveOver = true;
                    }
                    // Fails only when the survived share is strictly above percentToSurvive, so
                    // with a limit of 10, exactly 10 passes and 10.5 fails.
                    if (percentLevel && esWaveOver && (esPercentSurvived > percentToSurvive))
                    {
                        missionFailed = true;
                    }

                    // Runs on the single frame the wave becomes over, so each reward below is
                    // added to credit once per wave end.
                    if (bonusWave && esWaveOver)
                    {
                        // Lower esPercentSurvived is better; each listed wave pays only at or
                        // under its threshold. For example, wave 33 at 9% survived pays 1200
                        // credits. Unlisted waves and the empty cases award nothing.
                        switch (GamePublicVariables.esWaveCurrentInGame)
                        {
                            case 4:
                                {
                                    // Wave 4 pays only when exactly 0.0 survived, so a single
                                    // escaped ship loses the bonus.
                                    if (esPercentSurvived == 0.0f)
                                    {
                                        GamePublicVariables.credit += 500;
                                        bonusWaveWon = true;
                                        bonusWaveAwarded = 500;
                                    }
                                    break;
                                }
                            case 12:
                                {
                                    if (esPercentSurvived <= 8.0f)
                                    {
                                        GamePublicVariables.credit += 800;
                                        bonusWaveWon = true;
                                        bonusWaveAwarded = 800;
                                    }
                                    break;
                                }
                            case 13:
                                {
                                    if (esPercentSurvived <= 12.0f)
                                    {
                                        GamePublicVariables.credit += 500;
                                        bonusWaveWon = true;
                                        bonusWaveAwarded += 500;
                                    }
                                    break;
                                }
                            case 22:
                                {
                                    if (esPercentSurvived <= 5.0f)
                                    {
                                        GamePublicVariables.credit += 500;
                                        bonusWaveWon = true;
                                        bonusWaveAwarded += 500;
                                    }
                                    break;
                                }
                            case 23:
                                {
                                    if (esPercentSurvived <= 10.0f)
                                    {
                                        GamePublicVariables.credit += 1000;
                                        bonusWaveWon = true;
                                        bonusWaveAwarded += 1000;
                                    }
                                    break;
                                }
                            case 24:
                            case 25:
                            case 26:
                            case 27:
                                {
                                    break;
                                }
                            case 28:
                                {
                                    // Since the survived share is compared with zero, wave 28
                                    // effectively requires that no enemy survives.
                                    if (esPercentSurvived <= 0.0f)
                                    {
                                        GamePublicVariables.credit += 1500;
                                        bonusWaveWon = true;
                                        bonusWaveAwarded += 1500;
                                    }
                                    break;
                                }
                            case 29:
                                {
                                    if (esPercentSurvived <= 5.0f)
                                    {
                                        GamePublicVariables.credit += 1500;
                                        bonusWaveWon = true;
                                        bonusWaveAwarded += 1500;
                                    }
                                    break;
                                }
                            case 30:
                            case 31:
                                {
                                    break;
                                }
                            case 32:
                                {
                                    if (esPercentSurvived <= 5.0f)
                                    {
                                        GamePublicVariables.credit += 1000;
                                        bonusWaveWon = true;
                                        bonusWaveAwarded += 1000;
                                    }
                                    break;
                                }
                            case 33:
                                {
                                    if (esPercentSurvived <= 10.0f)
                                    {
                                        GamePublicVariables.credit += 1200;
                                        bonusWaveWon = true;
                                        bonusWaveAwarded += 1200;
                                    }
                                    break;
                                }
                            case 34:
                                {
                                    if (esPercentSurvived <= 4.0f)
                                    {
                                        GamePublicVariables.credit += 1400;
                                        bonusWaveWon = true;
                                        bonusWaveAwarded += 1400;
                                    }
                                    break;
                                }
                            case 35:
                                {
                                    if (esPercentSurvived <= 6.0f)
                                    {
                                        GamePublicVariables.credit += 1800;
                                        bonusWaveWon = true;
                                        bonusWaveAwarded += 1800;
                                    }
                                    break;
                                }
                            case 36:
                            case 37:
                                {
                                    break;
                                }
                            case 38:
                                {
                                    if (esPercentSurvived <= 6.0f)
                                    {
                                        GamePublicVariables.credit += 1800;
                                        bonusWaveWon = true;
                                        bonusWaveAwarded += 1800;
                                    }
                                    break;
                                }
                            case 39:
                                {
                                    if (esPercentSurvived <= 5.0f)
                                    {
                                        GamePublicVariables.credit += 1800;
                                        bonusWaveWon = true;
                                        bonusWaveAwarded += 1800;
                                    }
                                    break;
                                }
                            case 40:
                                {
                                    if (esPercentSurvived <= 5.0f)
                                    {
                                        GamePublicVariables.credit += 2000;
                                        bonusWaveWon = true;
                                        bonusWaveAwarded += 2000;
                                    }
                                    break;
                                }
                        } // switch(esWaveCurrentInGame)
                    } // if(bonusWave && esWaveOver)
                    // Destroy levels end at expiry regardless of ships and fail on a short kill
                    // count, e.g. 18 of 20 destroyed fails. The percent and bonus checks above
                    // already ran with the ship-scan value, not this forced true.
                    if (destroyLevel)
                    {
                        esWaveOver = true;
                        if (esNumberDestroyed < esNumberToDestroy)
                        {
                            missionFailed = true;
                        }
                    }

                }

            } //if(timedLevel && !esWaveOver) 
            else
            {
                // Untimed levels end only once no living non-gravity-well ship remains among the
                // first numShips; this scan repeats every call until that happens.
                if (esWaveOver == false)
                {
                    esWaveOver = true;
                    for (int shipCounter = 0; shipCounter < numShips; shipCounter++)
                    {
                        if (esShipObject[shipCounter].alive && (esIsGravityWell[shipCounter] == false))
                        {
                            esWaveOver = false;
                            break;
                        }
                    }
                }
            }
            // The target cross is switched off whenever the wave is over, including frames where
            // it was already over.
            if (esWaveOver)
            {
                targetCrossOn = false;
            }

        } // End Game::esCheckIfLevelOver(int)

        /// <summary>
        /// Moves the bonus credit power up and awards its credits when the player collects it
        /// </summary>
        /// <param name="dt">dt</param>
        /// <param name="pu">Which bonus credit power up to update</param>
        public void BonusCredit(float dt, int pu)
        {
            // A dead slot does nothing, so this can be called for every bonus-credit slot each
            // frame.
            if (puBonusCredit[pu].alive)
            {
                //SFX
                creditPUTimer += elapsedTime;
                // creditPUTimer is one field shared by all slots, so several live bonus pickups
                // advance it together and still give one cue per 2000.
                if (creditPUTimer > 2000)
                {
                    creditPUTimer = 0;
                    soundBank.PlayCue("CreditPUOS2");
                }
                // The drift is a fixed 3 units per call regardless of dt, while the spin scales
                // with dt: dt 16 gives about 0.107 per call.
                puBonusCredit[pu].position.X -= 3.0f;
                puBonusCredit[pu].rotation.Y += (float)dt / 150.0f;

                // While fireEffDisplay is on, fireEffAlphaDraw blinks between 0 and 255 every 200
                // of dt and the display turns itself off after 3000.
                if (fireEffDisplay)
                {
                    fireEffTimer1 += (int)dt;
                    fireEffTimer2 += (int)dt;
                    if (fireEffTimer2 > 3000)
                    {
                        fireEffDisplay = false;
                    }
                    if (fireEffTimer1 > 200)
                    {
                        fireEffTimer1 = 0;
                        if (fireEffAlphaDraw == 0)
                        {
                            fireEffAlphaDraw = 255;
                        }
                        else
                        {
                            fireEffAlphaDraw = 0;
                        }
                    }
                }
                // Leaving past mSXLeft removes the pickup without paying its credit.
                if (puBonusCredit[pu].position.X <= mSXLeft)
                {
                    puBonusCredit[pu].alive = false;
                }
                // Only the first mesh's sphere is used, its radius scaled by the object's scale
                // and its centre moved to the object's position, so parts of the model outside
                // that sphere do not count as contact.
                defenderSphere = defenderShip.model.Meshes[0].BoundingSphere;
                defenderSphere.Center = defenderShip.position;
                defenderSphere.Radius *= defenderShip.scale;

                bonusSphere = puBonusCredit[pu].model.Meshes[0].BoundingSphere;
                bonusSphere.Center = puBonusCredit[pu].position;
                bonusSphere.Radius *= puBonusCredit[pu].scale;


                // On contact the slot's credit is paid and zeroed so the same amount cannot be
                // paid twice, and the fire effect is hidden.
                if (defenderSphere.Intersects(bonusSphere))
                {
                    soundBank.PlayCue("Credit2");
                    puBonusCredit[pu].alive = false;
                    GamePublicVariables.credit += bonusCredit[pu];
                    bonusCredit[pu] = 0;
                    fireEffDisplay = false;
                }
            }
        } // End Game::BonusCredit(float dt, int pu)



        //pull the defender ship toward the attractor

        public void AttractorControl(int shipID)
        {
            //attractor
            if (esShipObject[shipID].position.X <= mSXRight)
            {
                // Both ships are mapped to 2D with the same linear x*M + C transforms, so distance
                // and direction are measured in that 2D space; the pull only applies once the
                // attractor is at or left of mSXRight.
                attractorXPos = esShipObject[shipID].position.X * coordinateX2D_M + coordinateX2D_C;
                attractorYPos = esShipObject[shipID].position.Y * coordinateY2D_M + coordinateY2D_C;
                dsXPosToAttractor = defenderShip.position.X * coordinateX2D_M + coordinateX2D_C;
                dsYPosToAttractor = defenderShip.position.Y * coordinateY2D_M + coordinateY2D_C;
                // These are the squared deltas (Abs has no effect on a square), and their root is
                // the straight-line distance: dx 30 and dy 40 give 50.
                bmTrackingX = Math.Abs(((dsXPosToAttractor - attractorXPos) * (dsXPosToAttractor - attractorXPos)));
                bmTrackingY = Math.Abs(((dsYPosToAttractor - attractorYPos) * (dsYPosToAttractor - attractorYPos)));
                bmTrackingHypot = (float)Math.Sqrt(bmTrackingX + bmTrackingY);

                // The pull falls off with distance: gravity 100 at distance 50 gives 2, moving X
                // by 4 and Y by 2. The Y step is reversed relative to the 2D comparison, and
                // neither axis moves when the ship is level with the attractor on it.
                attractorEffect = esAttractorGravity[shipID] / bmTrackingHypot;
                if (dsXPosToAttractor > attractorXPos)
                    defenderShip.position.X -= attractorEffect * 2;
                if (dsXPosToAttractor < attractorXPos)
                    defenderShip.position.X += attractorEffect * 2;
                if (dsYPosToAttractor > attractorYPos)
                    defenderShip.position.Y += attractorEffect;
                if (dsYPosToAttractor < attractorYPos)
                    defenderShip.position.Y -= attractorEffect;
            }
        } // End Game::AttractorControl(int)




        /// <summary>
        /// Draws one triangle at z 0 with per-vertex colours blended across it, through every pass
        /// of beamFillDraw's current technique, using whatever matrices that effect already holds.
        /// The vertices are submitted in the order 2, 1, 0.
        /// </summary>
        public void VertexDrawTriangle(float x0, float y0, byte red0, byte green0, byte blue0, byte alpha0, float x1, float y1, byte red1, byte green1, byte blue1, byte alpha1, float x2, float y2, byte red2, byte green2, byte blue2, byte alpha2)
        {
            // Culling is off so either winding is visible; this state is left set on the device
            // for later draws.
            graphics.GraphicsDevice.RasterizerState = RasterizerState.CullNone;
            foreach (EffectPass pass in beamFillDraw.CurrentTechnique.Passes)
            {

                pass.Apply();

                graphics.GraphicsDevice.DrawUserPrimitives<VertexPositionColor>(PrimitiveType.TriangleList,
                    // The array of vertices that make up the shapes that are drawn.  the positions of the vertices are relative to the world space
                            new VertexPositionColor[3] { 
                        new VertexPositionColor(new Vector3(x2, y2, 0), new Color(red2, green2, blue2, alpha2)), // 0
                        new VertexPositionColor(new Vector3(x1, y1, 0), new Color(red1, green1, blue1, alpha1)),
                        new VertexPositionColor(new Vector3(x0, y0, 0), new Color(red0, green0, blue0, alpha0))
                    }, 0, 1);
            }
        } // End Game::VertexDrawTriangle(...)



        /// <summary>
        /// Per-frame update of the single hull-repair pickup: it drifts 4 units left and spins,
        /// expires past mSXLeft with its repair timer reset, and repairs the hull when it touches
        /// the player.
        /// </summary>
        public void HullHealthPowerUpControl()
        {

            //Check if hull repair PU off screen
            hullPUTimer += elapsedTime;
            if (hullPUTimer > 2000)
            {
                hullPUTimer = 0;
                soundBank.PlayCue("PowerUpOnScreen");
            }

            puHullHealth.position.X -= 4.0f;
            puHullHealth.rotation.Y -= 0.21f;

            if (puHullHealth.position.X < mSXLeft)
            {
                puHullHealth.alive = false;
                puHullRepairTimer = 0;
            }


            //If player hits hull repair PU -- with boundingBoxes

            defenderSphere = defenderShip.model.Meshes[0].BoundingSphere;
            defenderSphere.Center = defenderShip.position;
            defenderSphere.Radius *= defenderShip.scale;

            bonusSphere = puHullHealth.model.Meshes[0].BoundingSphere;
            bonusSphere.Center = puHullHealth.position;
            bonusSphere.Radius *= puHullHealth.scale;


            if (defenderSphere.Intersects(bonusSphere))
            {
                soundBank.PlayCue("HullPU");
                puHullHealth.alive = false;
                puHullRepairTimer = 0;
                // Adds 500 hull, capped at hullIntegrityMax: 1800 with a max of 2000 gives 2000,
                // and 1500 also lands on exactly 2000 through the else branch.
                if (GamePublicVariables.hullRemaining + 500.0f < hullIntegrityMax)
                {
                    GamePublicVariables.hullRemaining += 500.0f;
                }
                else
                {
                    GamePublicVariables.hullRemaining = hullIntegrityMax;
                }
            } // End If If player triggers hull repair PU
        } // End void HullHealthPowerUpControl()



        /// <summary>
        /// Player defence ship can pick upm Missile A/B rearm while flying
        /// </summary>
        public void MissileRearmPowerUpControl()
        {
            //ReArm Missile if PU off screen
            missilePUTimer += elapsedTime;
            if (missilePUTimer > 2000)
            {
                missilePUTimer = 0;
                soundBank.PlayCue("MissilePUOS");
            }


            // This pickup drifts slightly faster than the hull pickup (4.20 against 4.0 per call).
            puMissileRearm.position.X -= 4.20f;
            puMissileRearm.rotation.Y -= 0.21f;

            if (puMissileRearm.position.X < mSXLeft)
            {
                puMissileRearm.alive = false;
                puMissileRearmTimer = 0;
            }



            //If player hits missile rearm PU

            defenderSphere = defenderShip.model.Meshes[0].BoundingSphere;
            defenderSphere.Center = defenderShip.position;
            defenderSphere.Radius *= defenderShip.scale;

            bonusSphere = puMissileRearm.model.Meshes[0].BoundingSphere;
            bonusSphere.Center = puMissileRearm.position;
            bonusSphere.Radius *= puMissileRearm.scale;


            if (defenderSphere.Intersects(bonusSphere))
            {
                soundBank.PlayCue("MissilePU");
                puMissileRearm.alive = false;
                puMissileRearmTimer = 0;
                // The rearm costs itemCost[2, missileOB] credits. With too little credit the
                // pickup is still consumed but nothing is given. With enough, a full load is added
                // then clamped, so it refills to the maximum: 3 + 8 with a max of 8 gives 8.
                if (GamePublicVariables.credit >= (int)itemCost[2, missileOB])
                {
                    GamePublicVariables.credit -= (int)itemCost[2, missileOB];
                    GamePublicVariables.missilesRemaining += missilesMaxNum[missileOB];
                    if (GamePublicVariables.missilesRemaining > missilesMaxNum[missileOB])
                    {
                        GamePublicVariables.missilesRemaining = missilesMaxNum[missileOB];
                    }
                }
            } // If player triggers missile repair PU
        } // End void MissileRearmPowerUpControl()



        /// <summary>
        /// Player picks up power up that rearms Kaus even while out of ammo
        /// </summary>
        public void KausRearmPowerUpControl()
        {
            //If Kaus/Kaus2 PU off screen
            kausPUTimer += elapsedTime;
            if (kausPUTimer > 2000)
            {
                kausPUTimer = 0;
                soundBank.PlayCue("KausPUOS");
            }


            kausRearm.position.X -= 4.20f;
            kausRearm.rotation.Y -= 0.21f;

            if (kausRearm.position.X < mSXLeft)
            {
                kausRearm.alive = false;
                kausRearmTimer = 0;
            }

            //If player triggers Kaus/Kaus2 rearm powerup

            defenderSphere = defenderShip.model.Meshes[0].BoundingSphere;
            defenderSphere.Center = defenderShip.position;
            defenderSphere.Radius *= defenderShip.scale;

            bonusSphere = kausRearm.model.Meshes[0].BoundingSphere;
            bonusSphere.Center = kausRearm.position;
            bonusSphere.Radius *= kausRearm.scale;


            // Contact plays the cue and clears the lockout of every onboard weapon of type 4 so it
            // can fire at once. The pickup is consumed only if such a weapon exists; otherwise it
            // stays alive and the cue repeats on each touching frame.
            if (defenderSphere.Intersects(bonusSphere))
            {
                soundBank.PlayCue("Kaus");
                for (int i = 0; i < GamePublicVariables.totalWeaponsOnBoard; i++)
                {
                    // totalWeapons and dsWeaponLockOutCounter share the slot index i, so the type
                    // read here selects which lockout entry is cleared.
                    int weaponTypeOB = GamePublicVariables.totalWeapons[i];
                    //if playerShip weapon = 4 = Kaus Missile
                    if (weaponTypeOB == 4)
                    {

                        //set weapon lockout to zero time completed immediately
                        dsWeaponLockOutCounter[i] = 0.0f;
                        kausRearm.alive = false;
                        kausRearmTimer = 0;
                    }
                } // End For Max playerWeapons OB


            } // End If power up picked up
        } // End void KausRearmPowerUpControl()
    } // End class Game1 : Microsoft.Xna.Framework.Game
} // End namespace IxriTia
