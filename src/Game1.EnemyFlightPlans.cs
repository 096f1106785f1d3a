/*
 * Sets up an enemy wave and then drives it each frame. EnemyShipFormation stores each ship's start
 * position and EnemyShipFlightPlan stores its vertical bounds, and both must run before
 * FlightPlan, which moves, spins, recycles or kills ships under one of three movement patterns.
 * EnemyShipFireSolution moves live enemy shots and launches new ones on a per-ship timer. It
 * passes the ship's 2D position to ESFireTrojectoryPlot through the shared esFire2DX and esFire2DY
 * fields, so these must be set before that call. World positions are turned into 2D screen
 * positions with the linear coordinateX2D/Y2D M and C coefficients.
 */
using System;
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;

namespace IxriTia
{
    /// <summary>
    /// This is the main type for your game
    /// </summary>
    public partial class Game1 : Microsoft.Xna.Framework.Game
    {


        #region Enemy Alien Flight patterns


        //This function forms the enemy combination by takes the x,y start parameters declared
        //in the xml file

        public void EnemyShipFormation(int numShips, int x0, int y0, int x1, int y1, int x2, int y2, int x3, int y3, int x4, int y4, int x5, int y5, int x6, int y6, int x7, int y7, int x8, int y8, int x9, int y9, int x10, int y10, int x11, int y11, int x12, int y12, int x13, int y13, int x14, int y14, int x15, int y15, int x16, int y16, int x17, int y17, int x18, int y18, int x19, int y19)
        {
            // All twenty start pairs are stored whatever numShips is, because FlightPlan later
            // sends ships back to esXStartPos and esYStartPos when it recycles them.
            esXStartPos[0] = x0;
            esYStartPos[0] = y0;
            esXStartPos[1] = x1;
            esYStartPos[1] = y1;
            esXStartPos[2] = x2;
            esYStartPos[2] = y2;
            esXStartPos[3] = x3;
            esYStartPos[3] = y3;
            esXStartPos[4] = x4;
            esYStartPos[4] = y4;
            esXStartPos[5] = x5;
            esYStartPos[5] = y5;
            esXStartPos[6] = x6;
            esYStartPos[6] = y6;
            esXStartPos[7] = x7;
            esYStartPos[7] = y7;
            esXStartPos[8] = x8;
            esYStartPos[8] = y8;
            esXStartPos[9] = x9;
            esYStartPos[9] = y9;
            esXStartPos[10] = x10;
            esYStartPos[10] = y10;
            esXStartPos[11] = x11;
            esYStartPos[11] = y11;
            esXStartPos[12] = x12;
            esYStartPos[12] = y12;
            esXStartPos[13] = x13;
            esYStartPos[13] = y13;
            esXStartPos[14] = x14;
            esYStartPos[14] = y14;
            esXStartPos[15] = x15;
            esYStartPos[15] = y15;
            esXStartPos[16] = x16;
            esYStartPos[16] = y16;
            esXStartPos[17] = x17;
            esYStartPos[17] = y17;
            esXStartPos[18] = x18;
            esYStartPos[18] = y18;
            esXStartPos[19] = x19;
            esYStartPos[19] = y19;

            // Only the first numShips entries are placed at once. Entries from numShips up to 19
            // are stored but are not applied here.
            for (int s = 0; s < numShips; s++)
            {
                esShipObject[s].position.X = esXStartPos[s];
                esShipObject[s].position.Y = esYStartPos[s];
                // esPreviousX is seeded with the start X so the first direction test in flight
                // plan 1 compares against a real position and not a stale one.
                esPreviousX[s] = esXStartPos[s];
            }
        }




        //sets the enemy ship in to positions with the y params shown in the X2
        public void EnemyShipFlightPlan(int plan, int yT0, int yB0, int yT1, int yB1, int yT2, int yB2, int yT3, int yB3, int yT4, int yB4, int yT5, int yB5, int yT6, int yB6, int yT7, int yB7, int yT8, int yB8, int yT9, int yB9, int yT10, int yB10, int yT11, int yB11, int yT12, int yB12, int yT13, int yB13, int yT14, int yB14, int yT15, int yB15, int yT16, int yB16, int yT17, int yB17, int yT18, int yB18, int yT19, int yB19)
        {
            // The raw top and low bounds for all twenty slots are kept in esYTop and esYLow. The
            // switch below copies them into the live esYTopPos and esYLowPos arrays only for plans
            // that use them.
            esYTop[0] = yT0;
            esYLow[0] = yB0;
            esYTop[1] = yT1;
            esYLow[1] = yB1;
            esYTop[2] = yT2;
            esYLow[2] = yB2;
            esYTop[3] = yT3;
            esYLow[3] = yB3;
            esYTop[4] = yT4;
            esYLow[4] = yB4;
            esYTop[5] = yT5;
            esYLow[5] = yB5;
            esYTop[6] = yT6;
            esYLow[6] = yB6;
            esYTop[7] = yT7;
            esYLow[7] = yB7;
            esYTop[8] = yT8;
            esYLow[8] = yB8;
            esYTop[9] = yT9;
            esYLow[9] = yB9;
            esYTop[10] = yT10;
            esYLow[10] = yB10;
            esYTop[11] = yT11;
            esYLow[11] = yB11;
            esYTop[12] = yT12;
            esYLow[12] = yB12;
            esYTop[13] = yT13;
            esYLow[13] = yB13;
            esYTop[14] = yT14;
            esYLow[14] = yB14;
            esYTop[15] = yT15;
            esYLow[15] = yB15;
            esYTop[16] = yT16;
            esYLow[16] = yB16;
            esYTop[17] = yT17;
            esYLow[17] = yB17;
            esYTop[18] = yT18;
            esYLow[18] = yB18;
            esYTop[19] = yT19;
            esYLow[19] = yB19;

            // A plan value other than 0 to 3 leaves the live bounds and shuttle flags as they
            // were, so the previous wave's settings stay in force.
            switch (plan)
            {
                ///normal///
                case 0:
                    // For plan 0, ships bounce between the stored bounds, and shuttling is
                    // switched off so horizontal motion runs one way only.
                    for (int s = 0; s < esNumberInCombo; s++)
                    {
                        esYTopPos[s] = esYTop[s];
                        esYLowPos[s] = esYLow[s];
                        fpShuttle[s] = false;
                        shuttleLeftSet[s] = false;
                        shuttleRightSet[s] = false;

                    }
                    break;

                ///stop-lose patter - sustains current y level
// patter like those in Major Stryker
                case 1:
                    // Both bounds are pinned to the ship's current Y. In FlightPlan's bounce test
                    // the Y increment then flips every frame, so the ship hovers within one
                    // increment of that level. Example: Y 50, increment 2 gives 52, which flips to
                    // -2 and returns to 50, which flips back to +2 and returns to 52.
                    for (int s = 0; s < esNumberInCombo; s++)
                    {
                        esYTopPos[s] = esShipObject[s].position.Y;
                        esYLowPos[s] = esShipObject[s].position.Y;
                        fpShuttle[s] = false;
                        shuttleLeftSet[s] = false;
                        shuttleRightSet[s] = false;

                    }
                    break;

                ///sine waves
                case 2:
                    // Plan 2 uses the same assignments as plan 0. The wave shape comes from the Y
                    // bounds and increments it is given.
                    for (int s = 0; s < esNumberInCombo; s++)
                    {
                        esYTopPos[s] = esYTop[s];
                        esYLowPos[s] = esYLow[s];
                        fpShuttle[s] = false;
                        shuttleLeftSet[s] = false;
                        shuttleRightSet[s] = false;

                    }
                    break;
                case 3:
                    for (int s = 0; s < esNumberInCombo; s++)
                    {
                        esYTopPos[s] = esYTop[s];
                        esYLowPos[s] = esYLow[s];
                        // Plan 3 turns on horizontal shuttling with the right-hand flag already
                        // set, so the first reversal of esXIncrement can only happen at the left
                        // bound.
                        fpShuttle[s] = true;
                        shuttleLeftSet[s] = false;
                        shuttleRightSet[s] = true;

                    }
                    break;       

  



            }
        }




        /// <summary>
        /// dt is added to each ship's fire-rate timer in the second loop. The first loop only moves
        /// and culls shots that already exist, so a shot launched this call first moves on the next
        /// call.
        /// </summary>
        public void EnemyShipFireSolution(int numShips, int dt)
        {

            for (int e = 0; e < numShips; e++)
            {

                // Shots are updated only while their ship is left of the right screen edge. This
                // loop does not check the ship's own alive flag; FlightPlan clears a ship's shots
                // when it leaves or times out.
                if (esShipObject[e].position.X < mSXRight)
                {
                    if (esCanFire[e] && !esIsAttractor[e])
                    {
                        for (int i = 0; i < (esMaxNumFireObjects[e]); i++)
                        {
                            if ((esFireObject[e, i].alive) == true)
                            {
                                // The 2D position is taken before the shot moves, so the cull test
                                // against 630 and the missile particle below both use this frame's
                                // starting point.
                                esFire2DX = esFireObject[e, i].position.X * coordinateX2D_M + coordinateX2D_C;
                                esFire2DY = esFireObject[e, i].position.Y * coordinateY2D_M + coordinateY2D_C;

                                // A shot is dropped once it passes either side edge or the top
                                // limit in world space, or when its 2D Y goes beyond 630.
                                if (esFireObject[e, i].position.X < mSXLeft)
                                {
                                    esFireObject[e, i].alive = false;
                                }

                                if (esFireObject[e, i].position.X > mSXRight)
                                {
                                    esFireObject[e, i].alive = false;
                                }

                                if (esFireObject[e, i].position.Y > mSYTop)
                                {
                                    esFireObject[e, i].alive = false;
                                }
                                // Any shot whose absolute speed is below the ship's reference
                                // speed is dropped. The else branch of ESFireTrojectoryPlot sets
                                // the speed to exactly that reference, which passes this test.
                                if (Math.Abs(esFireObjectSpeed[e, i]) < esFireObjectSpeedRef[e])
                                {
                                    esFireObject[e, i].alive = false;
                                }
                                if (esFire2DY > 630f)
                                {
                                    esFireObject[e, i].alive = false;
                                }
                                // This test is repeated because any of the cull checks above may
                                // have just cleared the flag, and a dropped shot must not move or
                                // spawn particles.
                                if (esFireObject[e, i].alive == true)
                                {
                                    //this is used when the Fire Object needs to fly out with a mortar like trajectory
                                    if (esFOIsMorter[e])
                                    {
                                        // Mortar shots rise by a shrinking step and then fall by a
                                        // growing one. From the launch value 13.4 the step
                                        // subtracted grows by 0.0025 each frame: 13.3975, then
                                        // 13.3925, and so on. The climb ends on the 104th frame,
                                        // when the total subtracted first passes 13.4.
                                        esMorterSub[e, i] += 0.0025f;
                                        if (morterUp[e, i])
                                        {
                                            esMorterValue[e, i] -= esMorterSub[e, i];
                                            if (esMorterValue[e, i] <= 0)
                                            {
                                                morterUp[e, i] = false;
                                            }
                                        }
                                        else
                                        {
                                            // On the way down the step is 12 times the running
                                            // subtractor, made negative. Example: after the
                                            // 104-frame climb the subtractor is 0.2625 on the next
                                            // frame, so Y drops by 3.15, and each frame after that
                                            // it drops 0.03 more.
                                            esMorterValue[e, i] = esMorterSub[e, i] * 12;
                                            esMorterValue[e, i] = esMorterValue[e, i] * -1;
                                        }



                                        esFireObject[e, i].position.Y += esMorterValue[e, i];
                                        // Mortar shots ignore the aimed speed and trajectory and
                                        // always move 6.5 units left per frame.
                                        esFireObject[e, i].position.X -= 6.5f;



                                    }
                                    //this is for the normal enemy fire objects
                                    else
                                    {
                                        // A positive speed moves the shot left.
                                        // ESFireTrojectoryPlot makes the speed negative when the
                                        // ship is left of the defender, so such a shot travels
                                        // right.
                                        esFireObject[e, i].position.X -= esFireObjectSpeed[e, i];
                                        // Shots of ships that fire straight keep their launch Y.
                                        // Otherwise Y changes by the slope times the speed.
                                        // Example: slope 0.125 and speed 8 move X by 8 and Y by 1
                                        // each frame.
                                        if (!esFireStright[e])
                                        {
                                            esFireObject[e, i].position.Y += esFireObjectYTrajectory[e, i] *
                                                esFireObjectSpeed[e, i];
                                        }


                                    }
                                    if (esFireObjIsMissile[e])
                                    {
                                        // Missile shots leave a particle each frame at the 2D
                                        // point worked out before this frame's move, using the
                                        // ship's chosen particle type.
                                        ParticleInitiate(particleToUse[e], (int)esFire2DX, (int)esFire2DY);

                                    }
                                }



                            }
                        }
                    }
                }



            }




            // The launch pass is separate from the update pass, so a shot fired now has its
            // position set but is not moved until the next call.
            for (int e = 0; e < numShips; e++)
            {
                // This section below chooses fire at the defender ship at random
                if (esShipObject[e].alive)
                {
                    if (esShipObject[e].position.X < mSXRight)
                    {
                        if (esIsAttractor[e] == false)
                        {
                            // Ships that are crashing, or whose fire is held (flight plans 1 and 2
                            // set esHoldFire), skip the timer entirely, so their elapsed time does
                            // not build up while they cannot fire.
                            if (esCanFire[e] && !esIsCrashing[e] && !esHoldFire[e])
                            {
                                esFireRateElapsedTime[e] += dt;
                                // The timer is reset as soon as it reaches the fire rate, even
                                // when no free shot slot exists. A ship with every slot in flight
                                // loses that chance to fire.
                                if (esFireRateElapsedTime[e] >= esFireRateTime[e])
                                {
                                    esFireRateElapsedTime[e] = 0;
                                    // Only the first dead slot is used, so at most one shot is
                                    // launched per ship per fire period.
                                    for (int i = 0; i < (esMaxNumFireObjects[e]); i++)
                                    {
                                        if ((esFireObject[e, i].alive) == false)
                                        {
                                            if (esFOIsMorter[e])
                                            {
                                                // The mortar state is reset before aiming so the
                                                // shot starts with its full upward step of 13.4 and
                                                // a zero subtractor.
                                                esMorterValue[e, i] = 13.4f;
                                                esMorterSub[e, i] = 0;
                                                morterUp[e, i] = true;
                                            }
                                            // These shared fields must hold the ship's 2D position
                                            // before ESFireTrojectoryPlot runs, because that
                                            // method reads them to work out the aim.
                                            esFire2DX = esShipObject[e].position.X * coordinateX2D_M + coordinateX2D_C;
                                            esFire2DY = esShipObject[e].position.Y * coordinateY2D_M + coordinateY2D_C;
                                            // A ship right of the defender always fires. A ship
                                            // left of it fires only if it can fire backwards. When
                                            // both 2D X values are equal, neither branch runs and
                                            // no shot is launched.
                                            if (esFire2DX > defender2DXPos)
                                            {
                                                ESFireTrojectoryPlot(e, i);
                                            }

                                            if (esFire2DX < defender2DXPos)
                                            {

                                                if (esCanFireBackwards[e])
                                                {
                                                    ESFireTrojectoryPlot(e, i);
                                                }
                                            }



                                            // The loop stops at the first free slot whether or not
                                            // a shot was launched, so a skipped backward shot does
                                            // not try the other slots.
                                            break;
                                        }
                                    }
                                }

                            }
                        }

                    }
                }


            }



        }



        #endregion



        //This function take the static Enemy Ship formation and moves it

        //IF THESE CHANGE THE REPLAYS GET BROKEN!
        public void FlightPlan(int plan, int startObj, int endObj, int dt, int fpTimer)
        {
            // flightPlanTime builds up across calls. Plan 2 sets it back to zero each call.
            flightPlanTime += dt;
            switch (plan)
            {


                
                case 0:
                    // quickDrawCount is shared by all ships and goes up once per ship per call.
                    // Every counted ship jumps 5 units left until the count reaches quickDrawEnd,
                    // and then the whole fast entry stops for good. Example: with 4 ships and
                    // quickDrawEnd 400, this lasts about 100 calls.
                    if (!quickDrawOver)
                    {
                        for (int i = startObj; i < endObj; i++)
                        {
                            quickDrawCount++;
                            if (quickDrawCount < quickDrawEnd)
                            {
                                esShipObject[i].position.X -= 5f;
                            }
                            else
                            {
                                quickDrawOver = true;
                            }
                        }
                    }
                    //normal flight plan

                    flightPlanLoopTimer[plan] += elapsedTime;




                    // Plan 0: each living, non-crashing ship in the range is counted once when it
                    // enters, spun, moved, bounced between its Y bounds, and then recycled or
                    // killed when it leaves on the left.
                    for (int i = startObj; i < endObj; i++)
                    {
                        if ((esShipObject[i].alive == true) && (!esIsCrashing[i]))
                        {
                            // esGenerated goes up only once per pass. esCounted is cleared when
                            // the ship leaves the left edge, so a recycled ship is counted again
                            // when it comes back on screen.
                            if (esCounted[i] == false)
                            {
                                if ((esShipObject[i].position.X) < mSXRight)
                                {
                                    esGenerated++;
                                    esCounted[i] = true;
                                }
                            }

                            // this section below is for the 3d space ships spinning around 3 axis
                            if (esRotateInY[i])
                            {
                                // Rotation angles go back to zero beyond plus or minus 3000 so the
                                // spin values stay bounded during long levels.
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
                            if (esRotateInX[i])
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
                            if (esRotateInZ[i])
                            {
                                esRotationZ[i] += esSpinSpeedZ[i];


                            }
                            // Z is kept in range even when Z spin is off, so a value set elsewhere
                            // above 3000 is also sent back to zero.
                            if (esRotationZ[i] > 3000)
                            {
                                esRotationZ[i] = 0;
                            }
                            if (esRotationZ[i] < -3000)
                            {
                                esRotationZ[i] = 0;
                            }
                            // The X and Y combinations rebuild the rotation vector with Z set to
                            // zero. The Z spin is written afterwards so it is not lost when X or Y
                            // spin is also on.
                            if ((esRotateInX[i]) && (esRotateInY[i]))
                            {
                                esShipObject[i].rotation = new Vector3(esRotationX[i], esRotationY[i], 0);
                            }
                            if ((esRotateInX[i]) && (!esRotateInY[i]))
                            {
                                esShipObject[i].rotation = new Vector3(esRotationX[i], 0, 0);
                            }
                            if ((esRotateInY[i]) && (!esRotateInX[i]))
                            {
                                esShipObject[i].rotation = new Vector3(0, esRotationY[i], 0);
                            }

                            if (esRotateInZ[i])
                            {
                                esShipObject[i].rotation.Z = esRotationZ[i];

                            }

                            // The left and right flags make each bound reverse the X increment
                            // only once. Without them a ship still past a bound would flip every
                            // frame and get stuck. Only crossing the opposite bound re-arms the
                            // flag.
                            if (fpShuttle[i])
                            {
                                if ((esShipObject[i].position.X < shuttleLeft[i]) && (shuttleLeftSet[i] == false))
                                {
                                    esXIncrement[i] = esXIncrement[i] * -1;
                                    shuttleLeftSet[i] = true;
                                    shuttleRightSet[i] = false;
                                }
                                if ((esShipObject[i].position.X > shuttleRight[i]) && (shuttleRightSet[i] == false))
                                {
                                    esXIncrement[i] = esXIncrement[i] * -1;
                                    shuttleLeftSet[i] = false;
                                    shuttleRightSet[i] = true;
                                }
                            }
                            // X decreases by the increment, so a positive esXIncrement moves ships
                            // left and a negative one moves them right.
                            esShipObject[i].position.X -= esXIncrement[i];
                            esShipObject[i].position.Y += esYIncrement[i];
                            // When Y reaches a bound the increment is reversed and applied a
                            // second time, so the ship steps back inside. Example: Y 98, top 100,
                            // increment 3 gives 101, then the increment becomes -3 and Y goes back
                            // to 98.
                            if (esShipObject[i].position.Y >= esYTopPos[i])
                            {
                                esYIncrement[i] *= -1;
                                esShipObject[i].position.Y += esYIncrement[i];
                            }
                            if (esShipObject[i].position.Y <= esYLowPos[i])
                            {
                                esYIncrement[i] *= -1;
                                esShipObject[i].position.Y += esYIncrement[i];
                            }
                            // The screen limits are checked after the ship's own bounds, so they
                            // win when a ship's bounds lie outside the screen.
                            if (esShipObject[i].position.Y > mSYTop)
                            {
                                esShipObject[i].position.Y = mSYTop;
                                esYIncrement[i] *= -1;

                            }
                            if (esShipObject[i].position.Y < mSYBottom)
                            {
                                esShipObject[i].position.Y = mSYBottom;
                                esYIncrement[i] *= -1;

                            }
                            // THIS SECTION BELOW IS FOR ENEMY SHIPS THAT ARE DESTROYED, OR HAVE FLOWN PAST THE DEFENDER SHIP WITH NO ISSUE
                            // IT WILL ALSO SET THE ENEMY SHIP TO BE DEAD.

                            if ((esShipObject[i].position.X < mSXLeft - msLeftOffset))
                            {

                                // Every ship that passes the left edge plus the offset counts as
                                // having survived, even when it is then recycled instead of
                                // killed.
                                esSurvived++;
                                esCounted[i] = false;

                                // On a base-ship level, losing the ship at index baseShipRef past
                                // the left edge fails the mission and ends the wave.
                                if (baseShipLevel)
                                {
                                    if (baseShipRef == i)
                                    {

                                        missionFailed = true;
                                        esWaveOver = true;

                                    }
                                }

                                // On a timed level, air units are sent back to their start until
                                // the level timer passes its duration. After that, each one that
                                // leaves is killed and parked far off screen.
                                if (timedLevel && !esIsGroundUnit[i])
                                {
                                    if (timedLevelTimer > timedLevelDuration)
                                    {
                                        esShipObject[i].alive = false;
                                        esShipObject[i].position.Y = mSYTop + 2000;
                                        esShipObject[i].position.X = mSXLeft - 2000;
                                      
                                    }
                                    else
                                    {
                                        //recycle the ship
                                        esShipObject[i].position.X = esXStartPos[i];
                                        esShipObject[i].position.Y = esYStartPos[i];
                                    }
                                }
                                else
                                {
                                    // An escort is recycled while any non-escort ship in the combo
                                    // is still alive. Once every non-escort is gone, the escort is
                                    // killed instead.
                                    if (esIsEscort[i])
                                    {
                                        esStillAlive = 0;
                                        for (int j = 0; (j < esNumberInCombo); j++)
                                        {
                                            if (!esIsEscort[j])
                                            {
                                                if (esShipObject[j].alive)
                                                {
                                                    esStillAlive++;
                                                }
                                            }
                                        }
                                        if (esStillAlive > 0)
                                        {
                                            //recycle the ship
                                            esShipObject[i].position.X = esXStartPos[i];
                                            esShipObject[i].position.Y = esYStartPos[i];

                                        }
                                        else
                                        {
                                            esShipObject[i].position = new Vector3(-2000, 1200, 0);
                                            esShipObject[i].alive = false;
                                        }
                                    }
                                    else
                                    {
                                        esShipObject[i].position = new Vector3(-2000, 1200, 0);
                                        esShipObject[i].alive = false;
                                    }

                                }
                                //recycle the fire objects

                                if (esCanFire[i])
                                {
                                    // The ship's shots are cleared as it leaves, so shots from a
                                    // recycled or killed ship do not stay on screen.
                                    for (int j = 0; j < (esMaxNumFireObjects[i]); j++)
                                    {
                                        esFireObject[i, j].alive = false;
                                    }
                                }

                            }

                            // Trail particles are placed at the ship's 2D position plus a per-ship
                            // X offset, and only while the global trail switch is on.
                            if (esLeaveParticles[i])
                            {
                                if (esDrawParticleTrail)
                                {
                                    X2DSpace = esShipObject[i].position.X * coordinateX2D_M + coordinateX2D_C;
                                    Y2DSpace = esShipObject[i].position.Y * coordinateY2D_M + coordinateY2D_C;
                                    ParticleInitiate(esParticleTrail[i], (int)X2DSpace + esPartTrailOSX[i], (int)Y2DSpace);
                                }
                            }

                            // This block sits inside the per-ship loop, so for boss 0 it runs once
                            // for each ship processed this call. Ship 10 therefore drifts 0.9
                            // units left and the pulse timers advance that many times per frame.
                            if (levelBoss[GamePublicVariables.esWaveCurrentInGame])
                            {
                                //   Every boss shoulld leave a particle trail//
                                switch (bossID)
                                {
                                    /// this boss is used for the end game boss//
                                    case 0:
                                        if (esShipObject[10].alive)
                                        {
                                            esShipObject[10].position.X -= 0.9f;
                                            esShipObject[10].rotation.X -= 0.2f;

                                            esFire2DX = esShipObject[10].position.X * coordinateX2D_M + coordinateX2D_C;
                                            esFire2DY = esShipObject[10].position.Y * coordinateY2D_M + coordinateY2D_C;


                                            // The two pulse timers fire two kinds of particle at
                                            // the boss's 2D position, one when its timer passes
                                            // 100 and one when its timer passes 180.
                                            pulseTimer1 += elapsedTime;
                                            pulseTimer2 += elapsedTime;
                                            if (pulseTimer1 > 100)
                                            {
                                                pulseTimer1 = 0;
                                                ParticleInitiate(23, (int)esFire2DX, (int)esFire2DY);
                                            }
                                            if (pulseTimer2 > 180)
                                            {
                                                pulseTimer2 = 0;
                                                ParticleInitiate(1, (int)esFire2DX, (int)esFire2DY);
                                            }
                                        }
                                        break;


                                    //only include models below this one in the switch//
                                    default:
                                        break;
                                }
                            }



                            // A positive cargo timer pushes the ship left by timer/4000 and up or
                            // down by timer/15000, with the sign of the vertical push following
                            // esDisplayCoordY. Example: timer 2000 moves it 0.5 left and about
                            // 0.133 vertically.
                            if (esCargoTimer[i] > 0)
                            {
                                if (esDisplayCoordY[i] > 0f)
                                {
                                    esShipObject[i].position.X -= esCargoTimer[i] / 4000f;
                                    esShipObject[i].position.Y += esCargoTimer[i] / 15000f;

                                }
                                else
                                {
                                    esShipObject[i].position.X -= esCargoTimer[i] / 4000f;
                                    esShipObject[i].position.Y -= esCargoTimer[i] / 15000f;
                                }
                            }

                            // When the cargo timer passes its limit, the ship is killed and moved
                            // to (0, 1200), and its shots are cleared.
                            if (esCargoTimer[i] > CargoTimeLimit)
                            {
                                esShipObject[i].position = new Vector3(0f, 1200f, 0f);
                                esShipObject[i].alive = false;
                                if (esCanFire[i])
                                {
                                    for (int j = 0; j < (esMaxNumFireObjects[i]); j++)
                                    {
                                        esFireObject[i, j].alive = false;
                                    }
                                }
                            }
                        }
                    }

                    break;



                case 1:
                    // Plan 1 uses the loop timer chosen by fpTimer and not by plan, so waves
                    // running plan 1 can keep separate loop timers.
                    flightPlanLoopTimer[fpTimer] += elapsedTime;


                    for (int i = startObj; i < endObj; i++)
                    {


                        if ((esShipObject[i].alive == true) && !(esIsCrashing[i]))
                        {
                            if (esCounted[i] == false)
                            {
                                if ((esShipObject[i].position.X) < mSXRight)
                                {
                                    esGenerated++;
                                    esCounted[i] = true;
                                }
                            }

                        //change//
                        esPreviousX[i] = esShipObject[i].position.X;

                        // Each ship flies left until it reaches its waypoint X, then travels an
                        // ellipse from esAngleStart until it passes esAngleEscape, and then
                        // carries on left.
                        if (esWayPointComplete[i] == false)
                        {
                            if (esWayPointActive[i] == false)
                            {
                                esShipObject[i].position.X -= esXIncrement[i];
                                // When the waypoint is reached, the angle and its previous value
                                // both start at esAngleStart, so the first orbit frame measures a
                                // single step and not a jump.
                                if ((esShipObject[i].position.X <= esWayPoint[i]))
                                {
                                    esWayPointActive[i] = true;
                                    esAngle[i] = esAngleStart[i];
                                    esAnglePrevious[i] = esAngleStart[i];


                                }
                            }
                            else
                            {
                                
                                // The angle changes by 0.011635528 radians per frame. Clockwise
                                // orbits decrease it and others increase it, so both escape tests
                                // below depend on this direction.
                                if (esWayPointClockWise[i])
                                {
                                    esAngle[i] -= 0.011635528f;
                                }
                                else
                                {
                                    esAngle[i] += 0.011635528f;
                                    
                                }
                                // esRotationFormation is the size of this frame's angle change. It
                                // turns the model about Y by the same amount so the ship keeps
                                // facing along its curve.
                                esRotationFormation = Math.Abs((float)(esAngle[i] - esAnglePrevious[i]));
                                esAnglePrevious[i] = esAngle[i];
                                if (esWayPointClockWise[i])
                                {
                                    esShipObject[i].rotation.Y -= esRotationFormation;
                                    // Z tilts by half the turn in one direction or the other,
                                    // depending on whether the angle has passed 1.570796 on
                                    // clockwise orbits or 4.714389 on other orbits.
                                    if (esAngle[i] >= 1.570796)
                                    {
                                        esShipObject[i].rotation.Z += esRotationFormation / 2f;
                                    }
                                    else
                                    {
                                        esShipObject[i].rotation.Z -= esRotationFormation / 2f;
                                    }
                                }
                                else
                                {
                                    esShipObject[i].rotation.Y += esRotationFormation;
                                    if (esAngle[i] >= 4.714389)
                                    {
                                        esShipObject[i].rotation.Z += esRotationFormation / 2f;
                                    }
                                    else
                                    {
                                        esShipObject[i].rotation.Z -= esRotationFormation / 2f;
                                    }
                                }
                                // The position is set directly on an ellipse with its centre at
                                // esCentreX/Y and radii esRadiusX/Y. Example: angle 0 places the
                                // ship at centreX + radiusX, centreY.
                                esShipObject[i].position.X = (float)Math.Cos(esAngle[i]) * esRadiusX[i] + esCentreX[i];

                                esShipObject[i].position.Y = (float)Math.Sin(esAngle[i]) * esRadiusY[i] + esCentreY[i];
                            }
                      }

                        // This test also runs before the waypoint is reached. If esAngle already
                        // lies past esAngleEscape in the travel direction, the orbit is marked
                        // complete and skipped.
                        if (esWayPointClockWise[i])
                        {
                            if(esAngle[i] < esAngleEscape[i])
                            {
                                esWayPointComplete[i] = true;
                            }
                        }
                        else
                        {
                            if(esAngle[i] > esAngleEscape[i])
                            {
                                esWayPointComplete[i] = true;
                            }
                        }

                        if (esWayPointComplete[i])
                        {
                            esShipObject[i].position.X -= esXIncrement[i];
                        }

                            // THIS SECTION BELOW IS FOR ENEMY SHIPS THAT ARE DESTROYED, OR HAVE FLOWN PAST THE DEFENDER SHIP WITH NO ISSUE
                            // IT WILL ALSO SET THE ENEMY SHIP TO BE DEAD.
                            if ((esShipObject[i].position.X < mSXLeft - 150))
                            {

                                esSurvived++;
                                esCounted[i] = false;
                                //recycle the ship
                                esShipObject[i].position = new Vector3(0, 1200, 0);
                                esShipObject[i].alive = false;
                                //recycle the fire objects

                                for (int j = 0; j < (esMaxNumFireObjects[i]); j++)
                                {
                                    esFireObject[i, j].alive = false;
                                }
                            }
                        }


                      // This runs for every ship in the range, living or not. A ship that moved
                      // right this frame, such as on the right-moving half of its orbit, holds
                      // fire and has esSpeedDimCounter cleared.
                      if (esPreviousX[i] < esShipObject[i].position.X)
                        {

                           
                            esHoldFire[i] = true;
                            esHeadingRight[i] = true;
                            esSpeedDimCounter[i] = 0;
                        }
                        else
                        {
                            
                            esHoldFire[i] = false;
                            esHeadingRight[i] = false;
                        }
                        esPreviousX[i] = esShipObject[i].position.X;

                        // In plan 1, Z rotation is written only when Z spin is on, so an orbit's Z
                        // banking stays in place for ships that do not spin.
                        if (esRotateInZ[i])
                        {
                            esRotationZ[i] += esSpinSpeedZ[i];
                            if (esRotationZ[i] > 3000)
                            {
                                esRotationZ[i] = 0;
                            }
                            if (esRotationZ[i] < -3000)
                            {
                                esRotationZ[i] = 0;
                            }
                            esShipObject[i].rotation.Z = esRotationZ[i];
                        }

                        if (esLeaveParticles[i])
                        {
                            X2DSpace = esShipObject[i].position.X * coordinateX2D_M + coordinateX2D_C;
                            Y2DSpace = esShipObject[i].position.Y * coordinateY2D_M + coordinateY2D_C;
                            ParticleInitiate(esParticleTrail[i], (int)X2DSpace + esPartTrailOSX[i], (int)Y2DSpace);
                        }

                    }
                    // When the loop timer runs out, the whole range is sent back to its starting
                    // state, but only while some non-escort ship in the combo is alive. If none
                    // is, the timer is not reset and this test repeats each frame.
                    if (flightPlanLoopTimer[fpTimer] > flightPlanLoopEndTimer[fpTimer])
                    {
                        esStillAlive = 0;
                        for (int j = 0; (j < esNumberInCombo); j++)
                        {
                            if (!esIsEscort[j])
                            {
                                if (esShipObject[j].alive)
                                {
                                    esStillAlive++;
                                }
                            }
                        }
                        if (esStillAlive > 0)
                        {
                            flightPlanLoopTimer[fpTimer] = 0;

                            // All ships in the range come back to life, dead ones included, with
                            // rotation (0, 270 degrees, 0), their reset scale, no hits taken and
                            // both waypoint flags cleared, so the orbit runs again.
                            for (int i = startObj; i < endObj; i++)
                            {
                                esShipObject[i].alive = true;
                                esShipObject[i].position.X = esXStartPos[i];
                                esShipObject[i].position.Y = esYStartPos[i];
                                esShipObject[i].rotation = new Vector3(MathHelper.ToRadians(0), MathHelper.ToRadians(270), 0);
                                esShipObject[i].scale = esScaleReset[i];
                                esHitsReceived[i] = 0;
                                esWayPointActive[i] = false;
                                esWayPointComplete[i] = false;
                                esAngle[i] = esAngleStart[i];
                            }
                        }
                    }
                    break;

           

                // Plan 2 keeps each ship at least 800 units right of the defender and below
                // mSXRight - 150, moves it 5 units a frame towards the defender's Y, and turns its
                // fire on and off at random times.
                case 2:

                    // This uses the same shared quickDrawCount and quickDrawOver as plan 0, so a
                    // fast entry already finished in plan 0 does not run again here.
                    if (!quickDrawOver)
                    {
                        for (int i = startObj; i < endObj; i++)
                        {
                            quickDrawCount++;
                            if (quickDrawCount < quickDrawEnd)
                            {
                                esShipObject[i].position.X -= 5f;
                            }
                            else
                            {
                                quickDrawOver = true;
                            }
                        }
                    }
                    flightPlanTime = 0;
                    flightPlanLoopTimer[plan] += elapsedTime;
                    for (int i = startObj; i < endObj; i++)
                    {
                        if ((esShipObject[i].alive == true) && !(esIsCrashing[i]))
                        {
                            // plan2Timer1 is shared by all ships and goes up once per living ship
                            // each call. When it passes its limit, only the ship being processed
                            // at that moment has its hold-fire flag toggled, and a new limit is
                            // drawn from RandomBetweenInt(500, 5000).
                            plan2Timer1 += elapsedTime;
                            if (plan2Timer1 > plan2Time1End)
                            {
                                plan2Timer1 = 0;
                                plan2Time1End = RandomBetweenInt(500, 5000);
                                if (esHoldFire[i])
                                {
                                    esHoldFire[i] = false;

                                }
                                else
                                {
                                    esHoldFire[i] = true;
                                }

                            }


                            esShipObject[i].position.X -= esXIncrement[i];

                           
                            // On reaching the 800-unit floor, the ship is pinned there and given a
                            // new increment from RandomBetweenFloat(3f, 9f). Since the increment
                            // stays positive, it keeps pressing against the floor and a new value
                            // is drawn each frame it does.
                            if (esShipObject[i].position.X < defenderShip.position.X + 800f)
                            {
                                esShipObject[i].position.X = defenderShip.position.X + 800f;
                                esXIncrement[i] = RandomBetweenFloat(3f, 9f);
                            }
                            if (esShipObject[i].position.X > mSXRight - 150)
                            {
                                esShipObject[i].position.X = mSXRight - 150;
                            }

                            if (esRotateInZ[i])
                            {
                                esRotationZ[i] += esSpinSpeedZ[i];
                            }
                            if (esRotationZ[i] > 3000)
                            {
                                esRotationZ[i] = 0;
                            }
                            if (esRotationZ[i] < -3000)
                            {
                                esRotationZ[i] = 0;
                            }
                            if (esRotateInZ[i])
                            {
                                esShipObject[i].rotation.Z = esRotationZ[i];

                            }

                            if (esLeaveParticles[i])
                            {
                                X2DSpace = esShipObject[i].position.X * coordinateX2D_M + coordinateX2D_C;
                                Y2DSpace = esShipObject[i].position.Y * coordinateY2D_M + coordinateY2D_C;
                                ParticleInitiate(esParticleTrail[i], (int)X2DSpace + esPartTrailOSX[i], (int)Y2DSpace);
                            }

                            // Y always moves a full 5 units, so a ship within 5 units of the
                            // defender's Y moves back and forth across it each frame instead of
                            // settling.
                            if (defenderShip.position.Y > esShipObject[i].position.Y)
                            {
                                esShipObject[i].position.Y += 5f;
                            }
                            else
                            {
                                esShipObject[i].position.Y -= 5f;

                            }

                        }
                    }
                    break;
                
                
            }
        }



        /// <summary>
        /// i is the enemy ship and j its shot slot. The caller must first put the ship's 2D
        /// position in esFire2DX and esFire2DY.
        /// </summary>
        public void ESFireTrojectoryPlot(int i, int j)

        {
            
            // With a decoy out, the defender's 2D target is swapped for the decoy missile's 2D
            // position for this one call, and restored at the end. If the restore were skipped,
            // later code would treat the decoy as the defender.
            if (dsDecoyActive)
            {
                defender2DXPosCopy = defender2DXPos;
                defender2DYPosCopy = defender2DYPos;

                defender2DXPos = bigMissile[0].position.X * coordinateX2D_M + coordinateX2D_C;
                defender2DYPos = bigMissile[0].position.Y * coordinateY2D_M + coordinateY2D_C;

            }
            esFireObject[i, j].alive = true;
            // The shot starts at the ship's world position plus its per-ship X and Y fire offsets.
            esFireObject[i, j].position = new Vector3(esShipObject[i].position.X + esFireStartOffsetX[i], esShipObject[i].position.Y + esFireOffsetY[i], 0);
            //this section below works out the speed needed and the y angle to fire at the defender ship
            //depending on the reference speed.  From geotircgienomety the adjacent side comes from
            //the opposite x and y converted to 2D space.  This means that the hypotoneuse has to be different for different screens
            //and this is catered for.
            //but the x is reference speed is is constant. I ought to writte this down to explain it but
            //nah.
            if (Math.Abs(esFire2DY - defender2DYPos) >= Math.Abs(esFire2DX - defender2DXPos))
            {
                esFireObjectSpeed[i, j] = esFireObjectSpeedRef[i] * 0 * (Math.Abs(esFire2DX - defender2DXPos) / Math.Abs(esFire2DY - defender2DYPos));
                // The slope is the 2D vertical gap over the 2D horizontal gap. On this branch its
                // size is at least 1, unless a zero horizontal gap makes it unbounded.
                esFireObjectYTrajectory[i, j] = (esFire2DY - defender2DYPos) / (esFire2DX - defender2DXPos);
                // Only positive slopes are capped at the reference speed. Negative slopes are left
                // as they are.
                if (esFireObjectYTrajectory[i, j] > esFireObjectSpeedRef[i])
                {
                    esFireObjectYTrajectory[i, j] = esFireObjectSpeedRef[i];
                }

            }
            else
            {
                // On this branch the horizontal gap is larger, so the slope lies between -1 and 1.
                // Example: ship at (900, 300), defender at (100, 200) gives 100/800 = 0.125, with
                // speed equal to the reference.
                esFireObjectYTrajectory[i, j] = (esFire2DY - defender2DYPos) / (esFire2DX - defender2DXPos);
                esFireObjectSpeed[i, j] = esFireObjectSpeedRef[i];
                if (esFireObjectYTrajectory[i, j] > esFireObjectSpeedRef[i])
                {
                    esFireObjectYTrajectory[i, j] = esFireObjectSpeedRef[i];
                }

            }

            // A shot from left of the defender gets a negative speed, so subtracting it in
            // EnemyShipFireSolution moves the shot right. The Y step is slope times speed, so its
            // sign flips as well.
            if (esFire2DX < defender2DXPos)
            {
                esFireObjectSpeed[i, j] *= -1;
            }

            // The real defender position is put back after the aim is worked out, so the direction
            // test above still compared against the decoy.
            if (dsDecoyActive)
            {
                defender2DXPos = defender2DXPosCopy;
                defender2DYPos = defender2DYPosCopy;

            }
        }

    }
}
