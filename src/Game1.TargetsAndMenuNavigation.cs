/*
 * Gives Game1 several jobs: ordering live enemy ships by projected screen height, animating two
 * groups of menu display ships, aiming an enemy ship's rotation at the defender, running each
 * frame of a destroyed enemy's fall, scrolling the save-game, purchase and acquire lists, and
 * resetting state for a new game. The methods share no locals and pass no data to each other; they
 * work through Game1 fields and the static GamePublicVariables. The per-enemy arrays
 * (esShipObject, esIsCrashing, esIsEscort and the rest) are indexed by combo slot, and world
 * positions become screen positions through linear maps of the form value * M + C.
 * MenuDisplayModelSetUp allocates displayShipObject, so it must run before MenuModelFlightPath.
 * ShipIsCrashing overwrites esStillAlive, which SortTargets also sets, so whichever ran last
 * decides its value.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Storage;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.GamerServices;

using System;
using System.Collections.Generic;
using System.Linq;

namespace IxriTia
{
    //This is the main type for your game
       
    public partial class Game1 : Game
    {
        #region Sorting Methods

        /// <summary>
        /// Only sort the targets that are active
        /// This new sort will no longer consider hidden inactive targets
        /// </summary>
        public void SortTargets()
        {
            // Swap buffers for the paired arrays esSortY and esSortPos during the exchange sort
            // below.
            float temp;
            int positionTemp;
            // esStillAlive is a shared field recounted from zero on each call. It advances in step
            // with countUpAlive, so when the call ends it equals the number of packed entries.
            esStillAlive = 0;
            int countUpAlive = 0;


            // Packs each qualifying slot into the front of esSortY/esSortPos. A slot qualifies if
            // it is alive, lies left of mSXRight and is not crashing. Entries at or past
            // esStillAlive keep stale values from earlier calls and must not be read.
            for (int j = 0; j < esNumberInCombo; j++)
            {
                if (esShipObject[j].alive == true &&
                     esShipObject[j].position.X < mSXRight && esIsCrashing[j] == false)
                {
                    // Projects world Y to screen Y with the shared linear map. For example, with
                    // coordinateY2D_M = -0.5 and coordinateY2D_C = 360, a world Y of 100 becomes
                    // 310. The result goes into the shared Y2DSpace field, not a local.
                    Y2DSpace = (esShipObject[j].position.Y * this.coordinateY2D_M) +
                                this.coordinateY2D_C;

                    esSortY[countUpAlive] = Y2DSpace;
                    // Stores the original combo slot, so after sorting, esSortPos[k] says which
                    // ship holds the k-th smallest projected Y.
                    esSortPos[countUpAlive] = j;

                    esStillAlive++;
                    countUpAlive++;
                }
            }

            if (esStillAlive > 0)
            {
                // An exchange sort into ascending order. Each pass ii compares slot ii with every
                // later slot and swaps when out of order, so slot ii ends with the smallest
                // remaining Y. For example, Y [300,120,200] with slots [4,7,9] becomes
                // [120,300,200]/[7,4,9] after pass 0, then [120,200,300]/[7,9,4] after pass 1.
                for (int ii = 0; ii < (esStillAlive) - 1; ii++)
                {
                    for (int jj = ii + 1; jj < esStillAlive; jj++)
                    {
                    // The comparison is strict, so two equal Y values are not swapped at this
                    // step.
                    if (esSortY[ii] > esSortY[jj])
                    {
                        temp = esSortY[ii];
                        esSortY[ii] = esSortY[jj];
                        esSortY[jj] = temp;

                        // The slot swap mirrors the Y swap, which keeps each projected Y paired
                        // with its ship index.
                        positionTemp = esSortPos[ii];
                        esSortPos[ii] = esSortPos[jj];
                        esSortPos[jj] = positionTemp;
                    }
                    }
                }
            }
        }

        #endregion

        #region Menu Methods

        /// <summary>
        /// Animate the onscreen ships.
        /// </summary>
        public void MenuModelFlightPath()
        {
            // Builds up elapsed time in modelFlightTimer. Nothing in this method reads it.
            modelFlightTimer += elapsedTime;

            //first group
            for (int i = 0; i < 5; i++)
            {
                // Moves each ship by a fixed step per call, not scaled by elapsedTime, so distance
                // covered depends on how often this is called. Group one drifts left, slightly up
                // and away from the viewer as Z falls.
                displayShipObject[i].position.X -= 0.8f;
                displayShipObject[i].position.Y += 0.07f;
                displayShipObject[i].position.Z -= 4.4f;

                // menuRotate is chosen in MenuDisplayModelSetUp. When it is false, rotation.Y is
                // forced to 0 on every call, which replaces the 270-degree start rotation from
                // setup.
                if (menuRotate == true)
                {
                    displayShipObject[i].rotation.Y -= 0.05f;
                }
                else
                {
                    displayShipObject[i].rotation.Y = 0;
                }

                // A group-one ship starts at Z 900..1500 and loses 4.4 per call, so it passes
                // -5000 after roughly 1341 to 1478 calls. Only the alive flag changes: the loop
                // has no alive check and keeps moving the ship.
                if (displayShipObject[i].position.Z < -5000)
                {
                    displayShipObject[i].alive = false;
                }
            }

            //second group
            for (int i = 5; i < 12; i++)
            {
                // Group two (slots 5..11) moves left, down and toward the viewer. From Z
                // -3300..-3700 at +3.8 per call, it passes 1700 after about 1316 to 1421 calls.
                displayShipObject[i].position.X -= 2.2f;
                displayShipObject[i].position.Y -= 0.87f;
                displayShipObject[i].position.Z += 3.8f;

                // There is no else branch, so when menuRotate2 is false the ship keeps the
                // 332-degree rotation given in setup.
                if (menuRotate2 == true)
                {
                    displayShipObject[i].rotation.Y += 0.05f;
                }

                if (displayShipObject[i].position.Z > 1700)
                {
                    displayShipObject[i].alive = false;
                }
            }
        }

        /// <summary>
        /// Initial population of the display area for animated vessels
        /// </summary>
        public void MenuDisplayModelSetUp()
        {
            // Replaces the whole array on each call. Slots 0..4 form group one and 5..11 form
            // group two, and any earlier display ships are dropped.
            displayShipObject = new GameObject[12];
            float modelY;
            float modelX;
            float modelZ;

            //////////////////////////////////
            //first group
            //////////////////////////////////
            menuShipToDisplay += 1;
            // Alternates the group-one model between two choices: 0 becomes 1 and 1 becomes 0.
            // NewGameInitialState sets this to 0, so the first setup after a new game takes case
            // 1.
            if (menuShipToDisplay > 1)
            {
                menuShipToDisplay = 0;
            }

            // Each case sets the model asset path, a display scale and whether group one spins in
            // MenuModelFlightPath.
            switch (menuShipToDisplay)
            {
                case 0:
                    this.menuShipUse = "Models\\AC3D_Ship3Display";
                    this.menuDispScale = 11;
                    this.menuRotate = true;
                    break;
                case 1:
                    this.menuShipUse = "Models\\Fighter5Display";
                    this.menuDispScale = 16;
                    this.menuRotate = false;
                    break;
            }

            //second group
            menuShipToDisplay2 += 1;
            // Same two-way toggle as group one, kept in its own counter. NewGameInitialState does
            // not reset this counter, so group two keeps alternating across games.
            if (menuShipToDisplay2 > 1)
            {
                menuShipToDisplay2 = 0;
            }

            // Sets the group-two model path and spin flag. Group two's scale is assigned as the
            // literal 12 further down.
            switch (menuShipToDisplay2)
            {
                case 0:
                    this.menuShipUse2 = "Models\\AC3D_Ship2Display";
                    this.menuDispScale = 11;
                    this.menuRotate2 = true;
                    break;
                case 1:
                    this.menuShipUse2 = "Models\\HeavyFighter4Display";
                    this.menuDispScale = 19;
                    this.menuRotate2 = false;
                    break;
            }

            //first group
            for (int i = 0; i < 5; i++)
            {
                // Each group-one ship gets its own random start position inside a box to the right
                // of and in front of group two.
                modelY = (RandomBetweenFloat(-900f, 100f));
                modelX = (RandomBetweenFloat(200f, 1100f));
                modelZ = (RandomBetweenFloat(900f, 1500f));

                displayShipObject[i] = new GameObject();
                // XNA's ContentManager caches assets by name, so the five ships share one loaded
                // Model instance rather than five copies.
                displayShipObject[i].model = Content.Load<Model>(this.menuShipUse);
                displayShipObject[i].scale = this.menuDispScale;
                // Faces each ship 270 degrees about Y, converted to radians. MenuModelFlightPath
                // later spins or zeros this angle.
                displayShipObject[i].rotation = new Vector3(0, MathHelper.ToRadians(270), 0);
                displayShipObject[i].position = new Vector3(modelX, modelY, modelZ);
                displayShipObject[i].alive = true;
            }

            //second group
            for (int i = 5; i < 12; i++)
            {
                // Group two starts higher, farther right and deep in negative Z, so its path
                // toward the viewer crosses group one's path away from it.
                modelY = (RandomBetweenFloat(100f, 800f));
                modelX = (RandomBetweenFloat(1900f, 3500f));
                modelZ = (RandomBetweenFloat(-3300f, -3700f));

                displayShipObject[i] = new GameObject();
                displayShipObject[i].model = Content.Load<Model>(this.menuShipUse2);
                // Turns group two 332 degrees about Y.
                displayShipObject[i].rotation = new Vector3(0, MathHelper.ToRadians(332), 0);
                displayShipObject[i].position = new Vector3(modelX, modelY, modelZ);
                displayShipObject[i].scale = 12;
                displayShipObject[i].alive = true;
            }
        }

        #endregion

        #region Drawing Methods

        /// <summary>
        /// Point the weapon to aim at enemy craft from static ground position
        /// </summary>
        /// <param name="shipID"></param>
        public void RotateStaticWeapon(int shipID)
        {

            // Projects the enemy and defender positions into 2D with the same X and Y maps, so all
            // the distances below are in screen units.
            float eBossX2D = (esShipObject[shipID].position.X * coordinateX2D_M) + coordinateX2D_C;
            float eBossY2D = (esShipObject[shipID].position.Y * coordinateY2D_M) + coordinateY2D_C;

            float dsShipX2D = (defenderShip.position.X * coordinateX2D_M) + coordinateX2D_C;
            float dsShipY2D = (defenderShip.position.Y * coordinateY2D_M) + coordinateY2D_C;

            // Squares the X and Y differences. hypLength is the straight-line distance, and
            // xLength and yLength are the absolute differences on each axis.
            float shortSide = Math.Abs((dsShipX2D - eBossX2D) * (dsShipX2D - eBossX2D));
            float longSideY = Math.Abs((dsShipY2D - eBossY2D) * (dsShipY2D - eBossY2D));

            float hypLength = (float)(Math.Sqrt(shortSide + longSideY));
            float xLength = (float)(Math.Sqrt((dsShipX2D - eBossX2D) * (dsShipX2D - eBossX2D)));
            float yLength = (float)(Math.Sqrt((dsShipY2D - eBossY2D) * (dsShipY2D - eBossY2D)));

            // The ratio yLength/hypLength lies in 0..1, and Math.Sin is taken of that ratio before
            // sin_M and sin_C map it to degrees. If the ships share an X, the ratio is 1 and
            // Math.Sin gives about 0.841. If both project to the same point, 0/0 gives NaN, which
            // carries through to rotation.X.
            bmRotateSin = (float)(Math.Sin((double)(yLength / hypLength)));
            bmRotateAngle = bmRotateSin * sin_M + sin_C;

            bmRotateAngleRads = MathHelper.ToRadians(bmRotateAngle);

            // Uses the defender's world Y against 0, not its height relative to the enemy. A
            // defender below that line negates the angle.
            if (defenderShip.position.Y < 0)
            {
                bmRotateAngleRads *= -1;
            }

            // A defender to the right of the enemy mirrors the angle to π minus it. For example,
            // -0.5 rad becomes 0.5 + π ≈ 3.64 rad.
            if (defenderShip.position.X > esShipObject[shipID].position.X)
            {
                bmRotateAngleRads *= -1;
                bmRotateAngleRads += MathHelper.Pi;
            }

            // Only the X component of the enemy's rotation is set; Y and Z keep their values.
            esShipObject[shipID].rotation.X = bmRotateAngleRads;
        }

        /// <summary>
        /// When the enemy ship gets destroyed, start the crashing sequence
        /// handle the elements that fall out of the sky and boost the player's score
        /// </summary>
        /// <param name="i"></param>
        public void ShipIsCrashing(int i)
        {

            // The falling ship keeps drifting in its heading. With esSpeedXRef = 5, a
            // right-heading ship moves 4.5 per call. A left-heading one moves 5 with ground drawn,
            // or 7 without it.
            if (esHeadingRight[i] == true)
            {
                esShipObject[i].position.X += esSpeedXRef[i] * 0.9f;
            }
            else
            {
                if (drawGround == true)
                {
                    esShipObject[i].position.X -= esSpeedXRef[i];             
                }
                else
                {
                    esShipObject[i].position.X -= esSpeedXRef[i] + 2f;            
                }

            }

            // Escort ships tumble about Z by a random step each call. The axis spins below replace
            // this Z angle whenever either spin flag is set.
            if (esIsEscort[i] == true)
            {
                esShipObject[i].rotation.Z += RandomBetweenFloat(0.05f, 0.2f);
            }
            

            // Every crashing ship sinks by the same shared esCrashingY per call.
            esShipObject[i].position.Y -= esCrashingY;

            // Non-escort ships shrink by 0.12 per call only when no ground is drawn. The test
            // comes before the subtraction, so a scale of 0.05 ends at -0.07 and then stops
            // shrinking.
            if (esShipObject[i].scale > 0)
            {
                if (esIsEscort[i] == false) //don't shrink the escort ones
                {
                    if (drawGround == false)
                    {
                        esShipObject[i].scale -= 0.12f;
                    }
                }
            }

            // This timer paces the fire and smoke bursts below and is cleared each time one fires.
            esIsCrashingTimer[i] += 1 * elapsedTime;

            // Adds each flagged axis's spin speed to its angle. The angle resets to 0 once it
            // passes ±3000, which keeps it bounded.
            if (esRotateInY[i] == true)
            {
                esRotationY[i] += esSpinSpeedY[i];
                if (esRotationY[i] > 3000)
                {
                    esRotationY[i] = 0;
                }

                if (esRotationY[i] < -3000)
                {
                    esRotationY[i] = 0;
                }
            }

            if (esRotateInX[i] == true)
            {
                esRotationX[i] += esSpinSpeedX[i];
                if (esRotationX[i] > 3000)
                {
                    esRotationX[i] = 0;
                }
                if (esRotationX[i] < -3000)
                {
                    esRotationX[i] = 0;
                }
            }

            // These three checks cover the flag combinations that have at least one axis set, and
            // each builds a vector with Z = 0. With both flags false, rotation is left as it was,
            // including any escort Z tumble.
            if ((esRotateInX[i] == true) && (esRotateInY[i] == true))
            {
                esShipObject[i].rotation = new Vector3(esRotationX[i], esRotationY[i], 0);      
            }
            if ((esRotateInX[i] == true) && (esRotateInY[i] == false))
            {
              esShipObject[i].rotation = new Vector3(esRotationX[i], 0, 0);        
            }
            if ((esRotateInY[i] == true) && (esRotateInX[i] == false))
            {
              esShipObject[i].rotation = new Vector3(0, esRotationY[i], 0);        
            }

            // Each time the timer passes 50 while the ship still has positive scale, the timer
            // restarts and two particle effects spawn at the ship. A ship that has shrunk to zero
            // no longer emits.
            if (esIsCrashingTimer[i] > 50 && esShipObject[i].scale > 0)
            {
                esIsCrashingTimer[i] = 0;

                ////////////////////////////
                //put fire and smoke here
                ////////////////////////////

                //place the fire effect at the position of the ships position

                X2DSpace = (esShipObject[i].position.X * sicM) + sicC;

                // The Y projection matches SortTargets. X uses the separate sicM/sicC pair.
                Y2DSpace = (esShipObject[i].position.Y * coordinateY2D_M) + coordinateY2D_C;

                // Effects spawn only above screen Y 580, and the coordinates are truncated to int
                // for ParticleInitiate.
                if (Y2DSpace < 580)
                {
                    ParticleInitiate(44, (int)X2DSpace, (int)Y2DSpace);
                    ParticleInitiate(33, (int)X2DSpace, (int)Y2DSpace);
                }

            }



            // -99 means still on screen. The switch has no case for it, so such a ship just keeps
            // falling. The exit checks run in order right, left, bottom, and a later match
            // overwrites an earlier one: a ship both past the left edge and below mSYBottom gets
            // 2.
            esCrashPos = -99;


            // mSXRight, mSXLeft minus msLeftOffset, and mSYBottom act as the exit bounds. Each
            // exit also flattens Z to 0.
            if (esShipObject[i].position.X > mSXRight)
            {
                esShipObject[i].position.Z = 0;
                esCrashPos = 0;
            }
            if (esShipObject[i].position.X < mSXLeft - msLeftOffset)
            {
                esShipObject[i].position.Z = 0;
                esCrashPos = 1;
            }
            if (esShipObject[i].position.Y < mSYBottom)
            {
                esShipObject[i].position.Z = 0;
                esCrashPos = 2;
            }

            switch (esCrashPos)
            {
                #region right vessel
                // Right-edge exit.
                case 0:

                    // On destroy-goal levels, each crashing ship that leaves the screen counts as
                    // one destroyed.
                    if (destroyLevel == true)
                    {
                        esNumberDestroyed++;
                    }

                    // Once a timed level has passed its duration, the ship is retired and parked
                    // far above and left of the play area. The break skips the reset, so
                    // esIsCrashing stays true on this path.
                    if (timedLevel == true && timedLevelTimer > timedLevelDuration) // last ship to exit the combo
                    {
                        esShipObject[i].alive = false;
                        esShipObject[i].position.Y = mSYTop + 2000;
                        esShipObject[i].position.X = mSXLeft - 2000;
                        break;
                    }

                    //restore the vessel to the right of the screen for use again
                    esIsCrashing[i] = false;
                    // Resets the ship for reuse. Scale comes back from esScaleReset, heading
                    // returns to the start rotation (0, 270°, 0), its fire effect is stopped and
                    // esCounted is cleared.
                    esShipObject[i].scale = esScaleReset[i];
                    esShipObject[i].rotation = new Vector3(MathHelper.ToRadians(0), MathHelper.ToRadians(270), 0);
                    KillShipFire(i);

                    esCounted[i] = false;

                    // In a timed level, a plain air ship (not ground, not escort) respawns at its
                    // start X with a random Y in -450..690 and zero hits, and stays alive. Every
                    // other ship is retired and parked.
                    if (timedLevel == true && esIsGroundUnit[i] == false && esIsEscort[i] == false)
                    {

                        esShipObject[i].position.X = esXStartPos[i];
                        esShipObject[i].position.Y = RandomBetweenFloat(-450, 690);
                        esHitsReceived[i] = 0;
                    }
                    else //kill the vessel
                    {
                        esShipObject[i].alive = false;
                        esShipObject[i].position.Y = mSYTop + 2000;
                        esShipObject[i].position.X = mSXLeft - 2000;
                    }
                    break;
                #endregion
                #region left vessel
                // Left-edge exit.
                case 1:

                    if (destroyLevel == true)
                    {
                        esNumberDestroyed++;
                    }

                    if (timedLevel == true && timedLevelTimer > timedLevelDuration) // last ship to exit the combo
                    {
                        esShipObject[i].alive = false;
                        esShipObject[i].position.Y = mSYTop + 2000;
                        esShipObject[i].position.X = mSXLeft - 2000;
                        break;
                    }

                    //restore the vessel to the right of the screen for use again

                    esIsCrashing[i] = false;
                    esShipObject[i].scale = esScaleReset[i];
                    esShipObject[i].rotation = new Vector3(MathHelper.ToRadians(0), MathHelper.ToRadians(270), 0);
                    KillShipFire(i);

                    esCounted[i] = false;

                    // Same respawn rule as the right-edge case for plain air ships in timed
                    // levels.
                    if (timedLevel == true && esIsGroundUnit[i] == false && esIsEscort[i] == false)
                    {
                        esShipObject[i].position.X = esXStartPos[i];
                        esShipObject[i].position.Y = RandomBetweenFloat(-450, 690);
                        esHitsReceived[i] = 0;
                    }
                    else if (esIsEscort[i] == true)
                    {
                        // An escort not on flight path 1 returns to its start X and Y only while
                        // at least one non-escort ship in the combo is alive. Otherwise it is
                        // retired.
                        if (esUsesFP1[i] == false)
                        {
                            // This overwrites the shared esStillAlive with a count of live
                            // non-escort ships, so SortTargets' value is lost until it runs again.
                            esStillAlive = 0;
                            for (int j = 0; j < esNumberInCombo; j++)
                            {
                                if (esIsEscort[j] == false && esShipObject[j].alive == true)
                                {
                                    esStillAlive++;
                                }
                            }
                            if (esStillAlive > 0)
                            {
                                esShipObject[i].position.X = esXStartPos[i];
                                esShipObject[i].position.Y = esYStartPos[i];
                                esHitsReceived[i] = 0;
                            }
                            else
                            {
                                esShipObject[i].alive = false;
                            }
                        }
                        else // if it uses the flight path, let the landmarker clean it up
                        {
                            // Escorts on flight path 1 are only flagged not alive here.
                            esShipObject[i].alive = false;
                        }
                    }
                    else
                    {
                        // The remaining ships are ground units, or non-escorts outside timed
                        // levels. They lose their hit count and are flagged not alive, without
                        // being moved to the parking spot.
                        esHitsReceived[i] = 0;
                        esShipObject[i].alive = false;
                    }

                    // Runs after the branches above whatever they decided. If any non-escort ship
                    // is alive, the ship is fully reset to its start position. This block does not
                    // set alive, so a ship flagged not alive above stays that way.
                    if (esUsesFP2[i] == true)
                    {
                        esStillAlive = 0;
                        for (int j = 0; j < esNumberInCombo; j++)
                        {
                            if (esIsEscort[j] == false && esShipObject[j].alive == true)
                            {
                                esStillAlive++;
                            }
                        }
                        if (esStillAlive > 0)
                        {
                            esIsCrashing[i] = false;
                            esShipObject[i].scale = esScaleReset[i];
                            esShipObject[i].rotation = new Vector3(MathHelper.ToRadians(0), MathHelper.ToRadians(270), 0);
                            KillShipFire(i);
                            esShipObject[i].position.X = esXStartPos[i];
                            esShipObject[i].position.Y = esYStartPos[i];
                            esHitsReceived[i] = 0;
                        }
                        else
                        {
                            esShipObject[i].alive = false;
                        }
                    }

                    break;
                #endregion
                #region bottom vessel
                // Bottom exit.
                case 2:

                    if (destroyLevel == true)
                    {
                        esNumberDestroyed++;
                    }

                    if (timedLevel == true && timedLevelTimer > timedLevelDuration) // last ship to exit the combo
                    {
                        esShipObject[i].alive = false;
                        esShipObject[i].position.Y = mSYTop + 2000;
                        esShipObject[i].position.X = mSXLeft - 2000;
                        break;
                    }

                    //restore the vessel to the right of the screen for use again

                    esCounted[i] = false;

                    // In timed levels an escort that falls off the bottom is reset, retired and
                    // parked.
                    if (timedLevel == true && esIsEscort[i] == true)
                    {
                        esIsCrashing[i] = false;
                        esShipObject[i].scale = esScaleReset[i];
                        esShipObject[i].rotation = new Vector3(MathHelper.ToRadians(0), MathHelper.ToRadians(270), 0);
                        KillShipFire(i);
                        esShipObject[i].alive = false;
                        esShipObject[i].position.Y = mSYTop + 2000;
                        esShipObject[i].position.X = mSXLeft - 2000;

                    }

                    // In timed levels a plain air ship is reset and respawned at its start X with
                    // a random Y, the same as the side exits.
                    if (timedLevel == true && esIsGroundUnit[i] == false && esIsEscort[i] == false)
                    {
                        esIsCrashing[i] = false;
                        esShipObject[i].scale = esScaleReset[i];
                        esShipObject[i].rotation = new Vector3(MathHelper.ToRadians(0), MathHelper.ToRadians(270), 0);
                        KillShipFire(i);
                        esShipObject[i].position.X = esXStartPos[i];
                        esShipObject[i].position.Y = RandomBetweenFloat(-450, 690);
                        esHitsReceived[i] = 0;
                    }

                    // A ground unit in a timed level only has its hits cleared. Its crash flag,
                    // scale and rotation are left untouched.
                    if (timedLevel == true && esIsGroundUnit[i] == true)
                    {
                        esHitsReceived[i] = 0;
                    }

                    // Outside timed levels, escorts follow the same start-position-or-retire rule
                    // as the left exit, but are reset first. All other ships are reset, retired
                    // and parked.
                    if (timedLevel == false)
                    {
                        if (esIsEscort[i] == true)
                        {
                            if (esUsesFP1[i] == false)
                            {
                                esIsCrashing[i] = false;
                                esShipObject[i].scale = esScaleReset[i];
                                esShipObject[i].rotation = new Vector3(MathHelper.ToRadians(0), MathHelper.ToRadians(270), 0);
                                KillShipFire(i);

                                esCounted[i] = false;
                                esStillAlive = 0;
                                for (int j = 0; j < esNumberInCombo; j++)
                                {
                                    if (esIsEscort[j] == false && esShipObject[j].alive == true)
                                    {
                                        esStillAlive++;
                                    }
                                }
                                if (esStillAlive > 0)
                                {
                                    esShipObject[i].position.X = esXStartPos[i];
                                    esShipObject[i].position.Y = esYStartPos[i];
                                    esHitsReceived[i] = 0;
                                }
                                else
                                {
                                    esShipObject[i].alive = false;
                                }
                            }
                            else // if it uses the flight path, let the landmarker clean it up
                            {
                                esShipObject[i].alive = false;
                            }
                        }
                        else
                        {
                            esIsCrashing[i] = false;
                            esShipObject[i].scale = esScaleReset[i];
                            esShipObject[i].rotation = new Vector3(MathHelper.ToRadians(0), MathHelper.ToRadians(270), 0);
                            KillShipFire(i);

                            esShipObject[i].alive = false;
                            esShipObject[i].position.Y = mSYTop + 2000;
                            esShipObject[i].position.X = mSXLeft - 2000;
                        }
                    }

                    // As in the left-exit case, except that alive is set back to true here. A ship
                    // retired earlier in this case therefore comes back at its start position
                    // while any non-escort ship is alive.
                    if (esUsesFP2[i] == true)
                    {
                        esStillAlive = 0;
                        for (int j = 0; j < esNumberInCombo; j++)
                        {
                            if (esIsEscort[j] == false && esShipObject[j].alive == true)
                            {
                                esStillAlive++;
                            }
                        }
                        if (esStillAlive > 0)
                        {
                            esIsCrashing[i] = false;
                            esShipObject[i].scale = esScaleReset[i];
                            esShipObject[i].rotation = new Vector3(MathHelper.ToRadians(0), MathHelper.ToRadians(270), 0);
                            KillShipFire(i);
                            esShipObject[i].position.X = esXStartPos[i];
                            esShipObject[i].position.Y = esYStartPos[i];
                            esHitsReceived[i] = 0;
                            esShipObject[i].alive = true; //keep it alive
                        }
                        else
                        {
                            esShipObject[i].alive = false;
                        }
                    }
                    break;
                #endregion
            }
        }

        #endregion

        #region Inventory Methods

        /// <summary>
        /// Switch navigation on the saved page from one option to the next down when
        /// L. Stick is moved down
        /// </summary>
        public void SaveGameNavigationDown()
        {
            //Max options is not changeable
            //Max options is always 50
            //Number to display is either 15, 17 or 20
            //We need two variables to track progress
            // - Current display option, 0 or max length of 'save files list'
            // . - Current file option - 0 to max length of 'save files list'

            MenuLoadGameOption += 1;

            // MenuLoadGameOption is the absolute index in the list and is clamped to
            // menuOptionsMax - 1. saveGamePointer is the visible row, counted from 1 up to
            // sgNumToDisplay.
            if (MenuLoadGameOption >= this.menuOptionsMax)
            {
                MenuLoadGameOption = menuOptionsMax - 1;
            }

            // The window [saveGameStartFile, saveGameEndFile) scrolls only when the pointer is
            // already on the last row. It then starts where the selected option becomes that last
            // row. For example, with 15 rows and option 21: start = 21 - 14 = 7, end = 22.
            if (saveGamePointer >= this.sgNumToDisplay)
            {
               // While the pointer is above the last row, start and end stay put and only the
               // pointer moves.
               saveGameStartFile = MenuLoadGameOption - ((this.sgNumToDisplay) - 1);
                    
                if (this.saveGameStartFile <= 0)
                {
                    saveGameStartFile = 0;
                }

                saveGameEndFile = saveGameStartFile + this.sgNumToDisplay;
            }

            // The pointer advances after the scroll check, so scrolling starts on the press after
            // it reaches the last row. From then on it stays capped at sgNumToDisplay.
            this.saveGamePointer += 1;
            if (this.saveGamePointer >= this.sgNumToDisplay)
            {
                this.saveGamePointer = this.sgNumToDisplay;
            }
        }

        /// <summary>
        /// Will change option to the previous one when L. Stick
        /// is moved upward
        /// </summary>
        public void SaveGameNavigationUp()
        {
            // Moves the absolute option up one, never below the first entry.
            MenuLoadGameOption--;
            if (MenuLoadGameOption < 0)
            {
                MenuLoadGameOption = 0;
            }

            // When the pointer would leave the top row, it is held at row 1 and the window start
            // jumps to the selected option. For example, with window 7..21 on option 7 and 15
            // rows, pressing up gives option 6, start 6, end 21.
            this.saveGamePointer -= 1;
            if (this.saveGamePointer <= 0)
            {
                this.saveGamePointer = 1;
                saveGameStartFile = MenuLoadGameOption;

                if (this.saveGameStartFile <= 0)
                {
                    saveGameStartFile = 0;
                }

                saveGameEndFile = saveGameStartFile + this.sgNumToDisplay;
            }
        }

        /// <summary>
        /// As we navigate down through the add-on and ship Purchase List,
        /// we adjust the variables here.
        /// </summary>
        public void PurchaseNavigationDown()
        {
            // Mirrors SaveGameNavigationDown, using per-menu limits indexed by hBayPurchaseMenu.
            this.purchaseOption += 1;

            // If the current menu has zero items, the clamp leaves purchaseOption at -1.
            if (this.purchaseOption >= this.PurchaseItemsNumber[hBayPurchaseMenu])
            {
                this.purchaseOption = this.PurchaseItemsNumber[hBayPurchaseMenu] - 1;
            }

            // Scrolls the purchase window only when the pointer is on the last visible row. The
            // selected item becomes the last row, and the start is floored at 0.
            if (this.purchasePointer >= this.purchaseNumToDisplay[hBayPurchaseMenu])
            {
                purchaseStart = this.purchaseOption - ((this.purchaseNumToDisplay[hBayPurchaseMenu]) - 1);

                if (purchaseStart <= 0)
                {
                    purchaseStart = 0;
                }

                purchaseEnd = purchaseStart + this.purchaseNumToDisplay[hBayPurchaseMenu];
            }

            // The pointer is capped at the menu's display count, which keeps it on the last row
            // while the list scrolls.
            this.purchasePointer += 1;
            if (this.purchasePointer >= this.purchaseNumToDisplay[hBayPurchaseMenu])
            {
                this.purchasePointer = this.purchaseNumToDisplay[hBayPurchaseMenu];
            }
        }

        /// <summary>
        /// Moving up through the add-on and ship Purchase List,
        /// adjust the variables here.
        /// </summary>
        public void PurchaseNavigationUp()
        {
            // Mirrors SaveGameNavigationUp for the purchase list.
            this.purchaseOption -= 1;
            if (this.purchaseOption < 0)
            {
                this.purchaseOption = 0;
            }

            this.purchasePointer -= 1;
            // At the top row the window's first visible item becomes the selected item, and the
            // end is recomputed from the current menu's display count.
            if (this.purchasePointer <= 0)
            {
                this.purchasePointer = 1;
                purchaseStart = this.purchaseOption;

                if (this.purchaseStart <= 0)
                {
                    this.purchaseStart = 0;
                }

                this.purchaseEnd = this.purchaseStart + this.purchaseNumToDisplay[hBayPurchaseMenu];

            }
        }

        /// <summary>
        /// As we navigate through the assigned weapon / ship access,
        /// adjust the variables here.
        /// </summary>
        /// <param name="menuNum"></param>
        public void AquireNavigationDown(int menuNum)
        {
            // Same scroll logic as the purchase list, using the static per-menu counts in
            // GamePublicVariables indexed by menuNum.
            this.acquireOption += 1;

            // NewGameInitialState sets every acquiredItemsNumber to 0. Until items are acquired, a
            // down press therefore leaves acquireOption at -1.
            if (this.acquireOption >= GamePublicVariables.acquiredItemsNumber[menuNum])
            {
                this.acquireOption = GamePublicVariables.acquiredItemsNumber[menuNum] - 1;
            }

            // Scrolls the acquire window only when the pointer is already on the last visible row.
            if (this.aquirePointer >= GamePublicVariables.aquireNumToDisplay[menuNum])
            {
                aquireStart = this.acquireOption - ((GamePublicVariables.aquireNumToDisplay[menuNum]) - 1);

                if (aquireStart <= 0)
                {
                    aquireStart = 0;
                }

                aquireEnd = aquireStart + GamePublicVariables.aquireNumToDisplay[menuNum];
            }

            // Caps the pointer at the menu's display count.
            this.aquirePointer += 1;
            if (this.aquirePointer >= GamePublicVariables.aquireNumToDisplay[menuNum])
            {
                this.aquirePointer = GamePublicVariables.aquireNumToDisplay[menuNum];
            }
        }

        /// <summary>
        /// Navigating upwards on the weapon / ship aquire system,
        /// manipulate the variables here.
        /// </summary>
        /// <param name="menuNum"></param>
        public void AquireNavigationUp(int menuNum)
        {
            // Floors the absolute selection at the first item.
            this.acquireOption -= 1;
            if (this.acquireOption < 0)
            {
                this.acquireOption = 0;
            }

            this.aquirePointer -= 1;
            // The pointer holds at row 1 and the window restarts at the selected item.
            if (this.aquirePointer <= 0)
            {
                this.aquirePointer = 1;
                aquireStart = this.acquireOption;

                if (this.aquireStart <= 0)
                {
                    this.aquireStart = 0;
                }

                this.aquireEnd = this.aquireStart + GamePublicVariables.aquireNumToDisplay[menuNum];

            }
        }

        #endregion

        #region Game Methods

        /// <summary>
        /// Set all the variables back for a new game.
        /// Set the start variables to a new game.
        /// </summary>
        public void NewGameInitialState()
        {
            // Puts the defender at X -850. The two drones sit 30 to its right and 80 above and
            // below it, and start moving in opposite directions.
            defenderShip.position = new Vector3(-850, 0, 0);

            droneShip[0].position = new Vector3(defenderShip.position.X + 30, defenderShip.position.Y + 80, 0);
            droneShip[1].position = new Vector3(defenderShip.position.X + 30, defenderShip.position.Y - 80, 0);
            droneShipY[0] = 0f;
            droneShipY[1] = 0f;
            droneMoveDown[0] = true;
            droneMoveUp[0] = false;
            droneMoveDown[1] = false;
            droneMoveUp[1] = true;
            droneRearmTimer[0] = 0;
            droneRearmTimer[1] = 0;
            dsVelocity = 13;
            weaponRepairBooster = 0f;
            missionFailed = false;
            // The defender's Y clamp starts at the bottom screen bound.
            clampY = mSYBottom;

            esDrawParticleTrail = true;

            missileOB = -99;
            baseShipLevel = false;
            specialExplode = false;
            deleteInProgress = false;

            bonusWaveAwarded = 0;
            bonusWave = false;
            bonusWaveWon = false;

            kausLevelTimer = 18000;
            kausOnB = false;
            fadeOutAlpha = 255;

            // Returns both menu cursors to their first entries.
            MenuMainOption = 0;
            MenuLoadGameOption = 0;

            menuAlphaInc = 1;
            menuDrawAlpha = 255;
            // From 0, the next MenuDisplayModelSetUp toggles this to 1, which picks the second
            // group-one model.
            menuShipToDisplay = 0;

            bossRotation = 0.005f;
            bossRotAngStop = 180f;
            bossRotCounter = 0.0001f;
            bossPowerTimer = 0;
            bossTimer = 11000;

            eBossExpTimer = 0;
            ebExpTimeDelay = 0;
            lastLevel = false;
            dsHeld = false;

            showPurTY = false;

            weaponDisable = false;
            shieldDown = false;
            hullRepairBooster = 0;
            hullB1 = false;
            hullB2 = false;

            // A reset game is left between levels: NewGame and gameStarted are false, and
            // LevelOver is true.
            NewGame = false;
            wepAlign = false;
            msLeftOffset = 150;

            attColourPref = 0;
            eBossBang = false;
            eBossP = -1;
            bossID = -99;

            proximaDamageCount = 0;
            proximaDamageLimit = 1000;

            hullIntegrityMax = 2550;

            drawPosName = 0;
            bonusFireAccuracy = 0;
            fireAcc = 0;
            hitsAcc = 0;

            defenderXHysteresis = 5;
            defenderYHysteresis = 5;

            fireEffTimer1 = 0;
            fireEffTimer2 = 0;
            puHullRepairTimer = 0;
            puHullRepairLevelTimer = 0;
            puMissileRearmTimer = 0;
            puMissileLevelTimer = 0;
            attBeamInt = 0;
            musicTime = 0;
            menuDrawTimer = 0;
            CargoTimeLimit = 15000;

            musicCueMax = 3;

            fireEffDisplay = false;
            esWaveOver = false;

            gameStarted = false;

            fireEffAlphaDraw = 255;
            LevelOver = true;

            psNumParticlesMax = 300;

            // These loops assume dsWeaponTimer and dsFireObjGravOver have at least 50 entries per
            // row, and the per-enemy arrays at least 20. Shorter arrays throw
            // IndexOutOfRangeException.
            for (int i = 0; i < 50; i++)
            {
                dsWeaponTimer[i] = 0;
            }

            // Slot 0 is zeroed here and again, with slots 1..4, in the five-slot loop further
            // down.
            dsWeaponLockOutCounter[0] = 0f; 
            targetLocated = false;

            // Clears the 20 per-slot timers, flags and weapon labels, including every
            // WeaponRecyleTime entry.
            for (int i = 0; i < 20; i++) 
            {
                esCargoTimer[i] = 0;
                esTargetedByBM[i] = 0;
                weaponOnOff[i] = "";
                WeaponRecyleTime[i] = 0;
                esFOIsMorter[i] = false;
            }
			
			dsShieldOn = false;
            targetCrossOn = false;

            shieldStrengthMax = 2550;
            shieldRegenerationInterval = 1000;
            shieldRegenerationRate = 10;
            shieldBooster = 0;
            shieldDamageFromAtmosphere = 20;
            hullDamageFromAtmosphere = 10;
            defenderAtmosphereDamageTime = 2000;

            dsHitsReceived = 0;
            esHitsAccumulator = 0;
            esDestroyed = 0;

            hBayPurchaseMenu = 0;
            hBayPurchaseItem = 0;
            hBayAquireMenu = 0;
            hBayAquireItem = 0;
            hBaySwitchMenu = 0;

            purchaseOption = 0;
            purchasePointer = 0;
            purchaseStart = 0;
            purchaseEnd = 0;

            acquireOption = 0;
            aquirePointer = 0;
            aquireStart = 0;
            aquireEnd = 0;

            dronesPresent = 0;
            gWep0 = -1;
            gWep1 = 4;

            // These recycle times must follow the clearing loop above, which would otherwise reset
            // them to 0.
            WeaponRecyleTime[5] = 500;
            WeaponRecyleTime[6] = 500;
            WeaponRecyleTime[7] = 800;
            WeaponRecyleTime[8] = 700;
            WeaponRecyleTime[9] = 800;

            groundIsActive[0] = false;
            groundIsActive[1] = false;
            // morterUp is indexed [slot 0..19, item 0..49]. Every entry starts true.
            for (int i = 0; i < 50; i++)
            {
                for (int j = 0; j < 20; j++)
                {
                    morterUp[j, i] = true;
                }
            }

            // Clears the three inventory categories in GamePublicVariables. Counts go to 0, and
            // every one of the 50 item slots is marked not on board, not just purchased, condition
            // 100, with ID -99.
            for (int i = 0; i < 3; i++)
            {
                GamePublicVariables.dsWeaponDisplaySlot[i] = -99;
                GamePublicVariables.dsWeaponFireDisplay[i] = -99;
                GamePublicVariables.acquiredItemsNumber[i] = 0;
                GamePublicVariables.aquireNumToDisplay[i] = 0;
                for (int j = 0; j < 50; j++)
                {
                    GamePublicVariables.itemOnBoard[i, j] = false;
                    GamePublicVariables.itemID[i, j] = -99;
                    GamePublicVariables.itemCondition[i, j] = 100f;

                    this.itemJustPurchased[i, j] = false;
                }
            }

            for (int i = 0; i < 50; i++)
            {
                this.wepSlotArray[i] = -99;
            }

            // Moves all ten ground objects and gun silos far to the left before the four
            // placements below override some of them.
            for (int i = 0; i < 10; i++)
            {
                groundObject[i].position.X = -1500f;
                gunSilo[i].position.X = -4000f;
            }

            // Each ground object keeps the same 1800 offset from its ground segment: 2400 - 600
            // and 7030 - 5230. Slots 5 and 6 reuse slots 0 and 1's X values.
            ground[0].position.X = 600;
            ground[1].position.X = 5230;
            groundObject[0].position.X = 2400; 
            groundObject[1].position.X = 7030;
            groundObject[5].position.X = 2400;
            groundObject[6].position.X = 7030;
            groundModel = 4;

            // Starts all five weapon slots active and not recharging, with no lock-out and total
            // -99. It also clears their gravity-override flags and hides each bonus-credit pickup.
            for (int i = 0; i < 5; i++)
            {
                weaponActive[i] = true;
                dsWeaponLockOutCounter[i] = 0;
                GamePublicVariables.totalWeapons[i] = -99;
                weaponRecharging[i] = false;
                for (int j = 0; j < 50; j++)
                {
                    dsFireObjGravOver[i, j] = false;
                }
                puBonusCredit[i].alive = false;
                bonusCredit[i] = 0;
            }

            // Clears the boss flag for each of the 25 levels.
            for (int jj = 0; jj < 25; jj++)
            {
                levelBoss[jj] = false;
            }

            GamePublicVariables.missionCurrentLoad = 0;

            GamePublicVariables.dsWeaponDisplayCounter = 0;
            GamePublicVariables.totalWeaponsOnBoard = 0;
            // Level and wave indexes start at -1, and credit starts at 1200. Shield and hull start
            // at 2550, matching shieldStrengthMax and hullIntegrityMax set above.
            GamePublicVariables.currentLevel = -1;
            GamePublicVariables.score = 0;
            GamePublicVariables.credit = 1200;
            GamePublicVariables.esWaveInLevel = -1;
            GamePublicVariables.esWaveCurrentInGame = -1;
            GamePublicVariables.fireCounter = 0;
            GamePublicVariables.hitsCounter = 0;
            GamePublicVariables.dsShieldRegenAllow = false;
            GamePublicVariables.dsShieldPresent = false;
            GamePublicVariables.shieldRemaining = 2550;
            GamePublicVariables.hullRemaining = 2550;
            GamePublicVariables.missilesRemaining = 0;

           // Both multipliers start as a copy of the chosen difficulty, and levels 2 to 4 are then
           // remapped. difficultyInGame becomes 1.7, 2.4 or 3. puOffSetDifficulty stays 2 at level
           // 2 and becomes 2.4 or 2.7 at levels 3 and 4. Any other value, such as 1, passes
           // through unchanged for both.
           difficultyInGame = GamePublicVariables.difficulty;
            puOffSetDifficulty = GamePublicVariables.difficulty;
 
            if (GamePublicVariables.difficulty == 2)
            {
                difficultyInGame = 1.7f;
            }
            if (GamePublicVariables.difficulty == 3)
            {
                difficultyInGame = 2.4f;
                puOffSetDifficulty = 2.4f;
            }
            if (GamePublicVariables.difficulty == 4)
            {
                difficultyInGame = 3f;
                puOffSetDifficulty = 2.7f;
            }
        }

        #endregion
    }
}
