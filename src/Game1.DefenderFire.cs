/*
 * Runs the defender ship's weapons. It fits linear mappings that turn world positions into screen
 * pixels and other scaled values, launches projectiles from per-mount slot pools, moves and culls
 * them at the play-area edges, tests them against enemy ships, and steers homing big missiles.
 * dsFireObjInitiate fills a free slot, dsFireObjectUpdate advances live slots, and
 * dsFireCollisionCheck removes them on a hit; all three index slots by mount instance and slot
 * number, bounded by dsFireObjectsMaxSp for the mount's weapon type. CalculateCoefficients must
 * run before any of these, because their world-to-screen conversions read its slope and intercept
 * fields and write the shared scratch fields X2DSpace and Y2DSpace. Shot and hit counters raised
 * by firing and collisions feed FireAccuracyCheck's credit bonus, and the lockout counters raised
 * per shot are wound back by dsWeaponConsumptionCheck.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Audio;

namespace IxriTia
{
    public partial class Game1 : Microsoft.Xna.Framework.Game
    {
        /// <summary>
        /// Draws every mesh of the object's model with the shared camera matrices, setting world,
        /// view and projection on each effect at every call. Each effect must be a BasicEffect for
        /// the foreach cast to succeed.
        /// </summary>
        void DrawGameObject(GameObject gameobject)
        {
            foreach (ModelMesh mesh in gameobject.model.Meshes)
            {
                foreach (BasicEffect effect in mesh.Effects)
                {
                    effect.EnableDefaultLighting();
                    effect.PreferPerPixelLighting = true;
                    // XNA multiplies row vectors, so the object is rotated first (rotation.Y as
                    // yaw, X as pitch, Z as roll), then scaled, then moved to its position.
                    // Putting the translation first would rotate and scale the offset itself.
                    effect.World =
                        Matrix.CreateFromYawPitchRoll(gameobject.rotation.Y, gameobject.rotation.X, gameobject.rotation.Z) *
                        Matrix.CreateScale(gameobject.scale) *
                        Matrix.CreateTranslation(gameobject.position);

                    effect.Projection = cameraProjectionMatrix;
                    effect.View = cameraViewMatrix;
                }
                // Draw comes after the inner loop so that every effect of this mesh holds the new
                // matrices before it renders.
                mesh.Draw();
            }
        }

        /// <summary>
        /// Fits a straight line y = m·x + c by least squares through each of the eleven rows of
        /// three (x, y) sample points below and stores the slope and intercept in that row's field
        /// pair. Other methods evaluate these lines; for example, a world X becomes a screen pixel
        /// as X * coordinateX2D_M + coordinateX2D_C. Rows 0, 7 and 10 read mSXLeft and mSXRight,
        /// and row 6 reads backBufferWidth, so those fields must be set before this runs.
        /// </summary>
        public void CalculateCoefficients()
        {
            // sumX and sumY first collect totals and are then divided into the row means, which
            // the second pass and the intercepts use.
            float sumX, sumX2, sumXY, sumY;
            //array used for calculation
            float[,] forCalculationX = new float[11, 3];
            float[,] forCalculationY = new float[11, 3];
            //coordinate system
            forCalculationX[0, 0] = 0;
            // The left edge maps toward 0, the centre toward 640 and the right edge toward 1280.
            // The three points lie on one line only when mSXLeft = −mSXRight; otherwise the result
            // is the closest line.
            forCalculationX[0, 1] = mSXLeft;
            forCalculationX[0, 2] = mSXRight;
            forCalculationY[0, 0] = 640;
            forCalculationY[0, 1] = 0;
            forCalculationY[0, 2] = 1280;
            //2DSpace X
            forCalculationX[1, 0] = 0;
            // Worked fit: x = 0, 828, −828 has mean 0 and y = 360, 0, 720 has mean 360, so sumXY =
            // −596160 and sumX2 = 1371168. That gives coordinateY2D_M ≈ −0.4348 and
            // coordinateY2D_C = 360, so screen Y falls as world Y rises, and world Y 828 lands on
            // pixel 0.
            forCalculationX[1, 1] = 828;
            forCalculationX[1, 2] = -828;
            forCalculationY[1, 0] = 360;
            forCalculationY[1, 1] = 0;
            forCalculationY[1, 2] = 720;
            //2DSpaceY
            forCalculationX[2, 0] = 0;
            // Worked fit: the means are 50 and 100, sumXY = 10000 and sumX2 = 5000, so
            // defenderHeat_M[0] = 2 and defenderHeat_C[0] = 0.
            forCalculationX[2, 1] = 50;
            forCalculationX[2, 2] = 100;
            forCalculationY[2, 0] = 0;
            forCalculationY[2, 1] = 100;
            forCalculationY[2, 2] = 200;
            //takeReading One
            forCalculationX[3, 0] = 100;
            // Worked fit: the means are 125 and 300, sumXY = 5000 and sumX2 = 1250, so the slope
            // is 4 and the intercept is 300 − 4 × 125 = −200. Row 4 likewise gives slope 12 and
            // intercept −1400. Rows 2 to 4 meet end to end: both row 2 and row 3 give 200 at x =
            // 100, and both row 3 and row 4 give 400 at x = 150.
            forCalculationX[3, 1] = 125;
            forCalculationX[3, 2] = 150;
            forCalculationY[3, 0] = 200;
            forCalculationY[3, 1] = 300;
            forCalculationY[3, 2] = 400;
            //takeReading 2
            forCalculationX[4, 0] = 150;
            forCalculationX[4, 1] = 175;
            forCalculationX[4, 2] = 200;
            forCalculationY[4, 0] = 400;
            forCalculationY[4, 1] = 700;
            forCalculationY[4, 2] = 1000;
            //reading angle of sin EMERGENCY
            forCalculationX[5, 0] = 0;
            // The points are collinear through x = 0 and 0.5 but not through 0.9999, so the fitted
            // slope comes out at about 90.01 rather than exactly 90.
            forCalculationX[5, 1] = 0.5f;
            forCalculationX[5, 2] = 0.9999f;
            forCalculationY[5, 0] = 0;
            forCalculationY[5, 1] = 45;
            forCalculationY[5, 2] = 90;
            //shield position
            forCalculationX[6, 0] = 0;
            forCalculationX[6, 1] = -995;
            forCalculationX[6, 2] = 1070;
            // The 2f divisor keeps the halving in floating point, so an odd width still yields its
            // exact centre.
            forCalculationY[6, 0] = backBufferWidth / 2f;
            forCalculationY[6, 1] = 0;
            forCalculationY[6, 2] = backBufferWidth;
            //defender object
            forCalculationX[7, 0] = 0;
            forCalculationX[7, 1] = mSXLeft;
            forCalculationX[7, 2] = mSXRight;
            forCalculationY[7, 0] = 270;
            forCalculationY[7, 1] = 295;
            forCalculationY[7, 2] = 245;
            //gravitywell
            forCalculationX[8, 0] = 66;
            // The x values are unevenly spaced (66, 54, 33), so the fit passes between the points,
            // with a slope of about −7.54 and an intercept of about 512.
            forCalculationX[8, 1] = 54;
            forCalculationX[8, 2] = 33;
            forCalculationY[8, 0] = 0;
            forCalculationY[8, 1] = 127;
            forCalculationY[8, 2] = 255;
            //grav Y deflect
            forCalculationX[9, 0] = 33;
            forCalculationX[9, 1] = 16;
            forCalculationX[9, 2] = 0;
            forCalculationY[9, 0] = 255;
            forCalculationY[9, 1] = 127;
            forCalculationY[9, 2] = 0;
            //cross** coordinate system for firing absolute position
            forCalculationX[10, 0] = 0;
            forCalculationX[10, 1] = mSXLeft;
            forCalculationX[10, 2] = mSXRight;
            // Same x values as row 0, but y spans 40 to 1240 around the same centre of 640, a
            // narrower band than row 0's 0 to 1280.
            forCalculationY[10, 0] = 640;
            forCalculationY[10, 1] = 40;
            forCalculationY[10, 2] = 1240;
            //perform all calculations for M & C
            for (int i = 0; i < 11; i++)
            {
                // These are reset for each row; only the means from the first pass feed the second
                // pass.
                sumX = 0;
                sumY = 0;
                sumXY = 0;
                sumX2 = 0;
                for (int j = 0; j < 3; j++)
                {
                    sumX = sumX + forCalculationX[i, j];
                    sumY = sumY + forCalculationY[i, j];
                }
                sumX = sumX / 3;
                sumY = sumY / 3;
                for (int j = 0; j < 3; j++)
                {
                    // Centring on the means before multiplying gives covariance and variance sums,
                    // whose ratio is the least-squares slope. If all three x values of a row were
                    // equal, sumX2 would be zero and the float division would give an infinite or
                    // NaN slope.
                    sumXY = sumXY + ((forCalculationX[i, j] - sumX) * (forCalculationY[i, j] - sumY));
                    sumX2 = sumX2 + ((forCalculationX[i, j] - sumX) * (forCalculationX[i, j] - sumX));
                }
                // Each row index selects its own slope and intercept fields, so reordering the
                // rows above means reordering these cases too.
                switch (i)
                {
                    case 0:
                        coordinateX2D_M = sumXY / sumX2;
                        // This intercept makes the line pass through the point of means (sumX,
                        // sumY).
                        coordinateX2D_C = sumY - (coordinateX2D_M * sumX);
                        break;
                    case 1:
                        coordinateY2D_M = sumXY / sumX2;
                        coordinateY2D_C = sumY - (coordinateY2D_M * sumX);
                        break;
                    case 2:
                        defenderHeat_M[0] = sumXY / sumX2;
                        defenderHeat_C[0] = sumY - (defenderHeat_M[0] * sumX);
                        break;
                    case 3:
                        defenderHeat_M[1] = sumXY / sumX2;
                        defenderHeat_C[1] = sumY - (defenderHeat_M[1] * sumX);
                        break;
                    case 4:
                        defenderHeat_M[2] = sumXY / sumX2;
                        defenderHeat_C[2] = sumY - (defenderHeat_M[2] * sumX);
                        break;
                    case 5:
                        sin_M = sumXY / sumX2;
                        sin_C = sumY - (sin_M * sumX);
                        break;
                    case 6:
                        shieldPosX_M = sumXY / sumX2;
                        shieldPosX_C = sumY - (shieldPosX_M * sumX);
                        break;
                    case 7:
                        dsM = sumXY / sumX2;
                        dsC = sumY - (dsM * sumX);
                        break;
                    case 8:
                        gyM = sumXY / sumX2;
                        gyC = sumY - (gyM * sumX);
                        break;
                    case 9:
                        yrM = sumXY / sumX2;
                        yrC = sumY - (yrM * sumX);
                        break;
                    case 10:
                        sicM = sumXY / sumX2;
                        sicC = sumY - (sicM * sumX);
                        break;
                }
            }
        }


        /// <summary>
        /// Launches one projectile for mount instance with weaponType, using the first dead slot
        /// among the first dsFireObjectsMaxSp[weaponType] slots in that mount's row. If every slot
        /// is alive, the call does nothing: no sound plays and the lockout counter and shot
        /// counters stay unchanged.
        /// </summary>
        public void dsFireObjInitiate(int weaponType, int instance)
        {
            for (int weapons = 0; weapons < dsFireObjectsMaxSp[weaponType]; weapons++)
            {
                if (!dsFireObject[instance, weapons].alive)
                {
                    // Slots are reused, so the 270-degree yaw orientation is set again on every
                    // launch.
                    dsFireObject[instance, weapons].rotation = new Vector3(0.0f, MathHelper.ToRadians(270.0f), 0.0f);
                    dsFireObject[instance, weapons].alive = true;
                    dsFireObject[instance, weapons].position.X = defenderShip.position.X + dsWeaponOffsetX[instance];
                    // For types 5 to 9 and any unlisted type, this running total is compared with
                    // dsWeaponLockOutValue below, and the mount is switched off to recharge once
                    // the value is reached. Types 0 to 4 skip that check here.
                    dsWeaponLockOutCounter[instance] += dsWeaponConsumption[weaponType];
                    GamePublicVariables.fireCounter++;
                    // fireAcc counts shots for FireAccuracyCheck, which compares it with hitsAcc
                    // from dsFireCollisionCheck.
                    fireAcc++;
                    // The gravity-well flag and vertical drift left by the slot's previous shot
                    // must be cleared before dsFireObjectUpdate reads them.
                    dsFireObjGravOver[instance, weapons] = false;

                    dsFireObjYAdj[instance, weapons] = 0;
                    if (GamePublicVariables.weaponRumbleOn)
                    {
                        // Only the low-frequency motor is driven; weaponRumbleTimer is zeroed so
                        // the vibration can be timed from this shot.
                        GamePad.SetVibration(controllingPlayer, .4f, 0.0f);
                        weaponRumbleTimer = 0;
                    }
                    switch (weaponType)
                    {
                        case 0:
                            soundBank.PlayCue("Laser9");
                            dsFireObject[instance, weapons].position.Y = defenderShip.position.Y + dsWeaponOffsetY[instance];
                            break;
                        case 1:
                            soundBank.PlayCue("Laser1b");
                            dsFireObject[instance, weapons].position.Y = defenderShip.position.Y + dsWeaponOffsetY[instance];
                            break;
                        case 2:
                            soundBank.PlayCue("Drone");
                            // Drone weapons take their height from the matching drone ship, while
                            // X still comes from the defender plus the mount offset.
                            dsFireObject[instance, weapons].position.Y = (droneShip[0].position.Y);
                            break;
                        case 3:
                            soundBank.PlayCue("Drone");
                            dsFireObject[instance, weapons].position.Y = (droneShip[1].position.Y);
                            break;
                        case 4:
                            soundBank.PlayCue("KausCannon");
                            // Spreads the shot within ±20 of the ship's height and gives it a
                            // vertical drift of up to ±4.9, which dsFireObjectUpdate adds every
                            // frame. dsGattDrift is indexed by slot alone, not by mount.
                            dsFireObject[instance, weapons].position.Y = RandomBetweenFloat(defenderShip.position.Y - 20, defenderShip.position.Y + 20);
                            dsGattDrift[weapons] = RandomBetweenFloat(-4.9f, 4.9f);
                            break;
                        case 5:
                            soundBank.PlayCue("Shaula");
                            dsFireObject[instance, weapons].position.Y = defenderShip.position.Y + dsWeaponOffsetY[instance];
                            if (dsWeaponLockOutCounter[instance] >= dsWeaponLockOutValue[weaponType])
                            {
                                weaponRechargeTimer[instance] = 0;
                                weaponRecharging[instance] = true;
                                weaponOnOff[instance] = "OFF";
                            }
                            break;
                        case 6:
                            soundBank.PlayCue("Laser11a");
                            dsFireObject[instance, weapons].position.Y = defenderShip.position.Y + dsWeaponOffsetY[instance];
                            if (dsWeaponLockOutCounter[instance] >= dsWeaponLockOutValue[weaponType])
                            {
                                weaponRechargeTimer[instance] = 0;
                                weaponRecharging[instance] = true;
                                weaponOnOff[instance] = "OFF";
                            }
                            break;
                        case 7:
                            soundBank.PlayCue("Laser12a");
                            dsFireObject[instance, weapons].position.Y = defenderShip.position.Y + dsWeaponOffsetY[instance];
                            if (dsWeaponLockOutCounter[instance] >= dsWeaponLockOutValue[weaponType])
                            {
                                weaponRechargeTimer[instance] = 0;
                                weaponRecharging[instance] = true;
                                weaponOnOff[instance] = "OFF";
                            }
                            break;
                        case 8:
                            soundBank.PlayCue("Holmberg1");
                            dsFireObject[instance, weapons].position.Y = defenderShip.position.Y + dsWeaponOffsetY[instance];
                            // Stores the beam's starting point; dsFireObjectUpdate then keeps
                            // beam8X and beam8Y at the projectile's current position.
                            beam8XSt = defenderShip.position.X;
                            beam8YSt = defenderShip.position.Y;
                            if (dsWeaponLockOutCounter[instance] >= dsWeaponLockOutValue[weaponType])
                            {
                                weaponRechargeTimer[instance] = 0;
                                weaponRecharging[instance] = true;
                                weaponOnOff[instance] = "OFF";
                            }
                            break;
                        case 9:
                            soundBank.PlayCue("Centaurus5b");
                            dsFireObject[instance, weapons].position.Y = defenderShip.position.Y + dsWeaponOffsetY[instance];
                            beam9XSt = defenderShip.position.X;
                            beam9YSt = defenderShip.position.Y;
                            if (dsWeaponLockOutCounter[instance] >= dsWeaponLockOutValue[weaponType])
                            {
                                weaponRechargeTimer[instance] = 0;
                                weaponRecharging[instance] = true;
                                weaponOnOff[instance] = "OFF";
                            }
                            break;
                        default:
                            dsFireObject[instance, weapons].position.Y = defenderShip.position.Y + dsWeaponOffsetY[instance];
                            if (dsWeaponLockOutCounter[instance] >= dsWeaponLockOutValue[weaponType])
                            {
                                weaponRechargeTimer[instance] = 0;
                                weaponRecharging[instance] = true;
                                weaponOnOff[instance] = "OFF";
                            }
                            break;
                    }
                    // Leaving after the first free slot limits each call to at most one
                    // projectile.
                    break;
                }
            }
        }
        /// <summary>
        /// Advances every live projectile of every mounted weapon by one step. X moves by the
        /// mount's weaponFireVelocity and Y by the slot's dsFireObjYAdj, then gravity-well
        /// deflection and type-specific effects apply, and finally the shot is culled at the right,
        /// top and bottom edges. Culling only clears alive, which frees the slot for
        /// dsFireObjInitiate.
        /// </summary>
        public void dsFireObjectUpdate()
        {
            for (int instance = 0; instance < GamePublicVariables.totalWeaponsOnBoard; instance++)
            {
                // totalWeapons maps each mount to its weapon type, and that type decides how many
                // slots are scanned.
                int weaponType = GamePublicVariables.totalWeapons[instance];
                for (int weapons = 0; weapons < dsFireObjectsMaxSp[weaponType]; weapons++)
                {
                    if (dsFireObject[instance, weapons].alive)
                    {
                        dsFireObject[instance, weapons].position.X += weaponFireVelocity[instance];
                        dsFireObject[instance, weapons].position.Y += dsFireObjYAdj[instance, weapons];
                        // dsFireObjGravOver is cleared at launch; once set, it stops further
                        // GravityWell calls for that slot.
                        if (gravityWell && !dsFireObjGravOver[instance, weapons])
                        {
                            GravityWell(instance, weapons);
                        }
                        switch (weaponType)
                        {
                            case 4:
                                dsFireObject[instance, weapons].position.Y += dsGattDrift[weapons];
                                break;
                            case 6:
                                // Converts the shot's world position to screen pixels with the
                                // fitted coefficients so the trail particle spawns at the shot's
                                // screen position. X2DSpace and Y2DSpace are shared scratch fields
                                // that each conversion overwrites.
                                X2DSpace = (dsFireObject[instance, weapons].position.X * coordinateX2D_M) + coordinateX2D_C;
                                Y2DSpace = (dsFireObject[instance, weapons].position.Y * coordinateY2D_M) + coordinateY2D_C;
                                ParticleInitiate(24, (int)X2DSpace, (int)Y2DSpace);
                                break;
                            case 7:
                                X2DSpace = (dsFireObject[instance, weapons].position.X * coordinateX2D_M) + coordinateX2D_C;
                                Y2DSpace = (dsFireObject[instance, weapons].position.Y * coordinateY2D_M) + coordinateY2D_C;
                                ParticleInitiate(45, (int)X2DSpace, (int)Y2DSpace);
                                break;
                            case 8:
                                // The beam flag is set again each frame while the beam projectile
                                // lives and is cleared as soon as the projectile crosses an edge.
                                // These beam checks use mSYTop without the 15-unit margin that the
                                // general check below allows.
                                beam8On = true;
                                beam8X = dsFireObject[instance, weapons].position.X;
                                beam8Y = dsFireObject[instance, weapons].position.Y;
                                if (dsFireObject[instance, weapons].position.X > mSXRight)
                                {
                                    dsFireObject[instance, weapons].alive = false;
                                    beam8On = false;
                                }
                                if (dsFireObject[instance, weapons].position.Y > mSYTop)
                                {
                                    dsFireObject[instance, weapons].alive = false;
                                    beam8On = false;
                                }
                                if (dsFireObject[instance, weapons].position.Y < mSYBottom)
                                {
                                    dsFireObject[instance, weapons].alive = false;
                                    beam8On = false;
                                }
                                break;
                            case 9:
                                beam9On = true;
                                beam9X = dsFireObject[instance, weapons].position.X;
                                beam9Y = dsFireObject[instance, weapons].position.Y;
                                if (dsFireObject[instance, weapons].position.X > mSXRight)
                                {
                                    dsFireObject[instance, weapons].alive = false;
                                    beam9On = false;
                                }
                                if (dsFireObject[instance, weapons].position.Y > mSYTop)
                                {
                                    dsFireObject[instance, weapons].alive = false;
                                    beam9On = false;
                                }
                                if (dsFireObject[instance, weapons].position.Y < mSYBottom)
                                {
                                    dsFireObject[instance, weapons].alive = false;
                                    beam9On = false;
                                }
                                break;
                        }
                        // General culling for every type. There is no left-edge test, and the top
                        // limit is mSYTop + 15 while the bottom limit is mSYBottom itself.
                        if (dsFireObject[instance, weapons].position.X > mSXRight)
                        {
                            dsFireObject[instance, weapons].alive = false;
                        }
                        if (dsFireObject[instance, weapons].position.Y > (mSYTop) + 15)
                        {
                            dsFireObject[instance, weapons].alive = false;
                        }
                        if (dsFireObject[instance, weapons].position.Y < mSYBottom)
                        {
                            dsFireObject[instance, weapons].alive = false;
                        }
                    }
                }
            }
        }


        /// <summary>
        /// Tests each live projectile against every enemy in the current combo that is alive, not
        /// crashing and has esRegHit set. A hit applies damage, and a kill adds score and credit,
        /// updates the child and parent bookkeeping, frees attached ships and retargets big
        /// missiles.
        /// </summary>
        public void dsFireCollisionCheck()
        {
            for (int instance = 0; instance < GamePublicVariables.totalWeaponsOnBoard; instance++)
            {
                int weaponType = GamePublicVariables.totalWeapons[instance];
                for (int weapons = 0; weapons < dsFireObjectsMaxSp[weaponType]; weapons++)
                {
                    if (dsFireObject[instance, weapons].alive)
                    {
                        // BoundingSphere is a struct, so only a copy of the mesh's sphere is moved
                        // to the projectile and scaled by half its scale. laserSphere is a shared
                        // field reused for each projectile.
                        laserSphere = dsFireObject[instance, weapons].model.Meshes[0].BoundingSphere;
                        laserSphere.Center = dsFireObject[instance, weapons].position;
                        laserSphere.Radius = laserSphere.Radius * (dsFireObject[instance, weapons].scale / 2.0f);

                        for (int shipinc = 0; shipinc < esNumberInCombo; shipinc++)
                        {
                            if (esShipObject[shipinc].alive && !esIsCrashing[shipinc] && esRegHit[shipinc])
                            {
                                collision = false;
                                shipshpere = esShipObject[shipinc].model.Meshes[0].BoundingSphere;
                                shipshpere.Center = esShipObject[shipinc].position;
                                // Each ship's radius is divided by its own
                                // boundingSphereCorrection entry rather than by a single shared
                                // factor.
                                shipshpere.Radius = shipshpere.Radius * (esShipObject[shipinc].scale / boundingSphereCorrection[shipinc]);

                                switch (weaponType)
                                {
                                    case 8:
                                        // Beams use a band test instead of spheres. The shot's Y
                                        // must lie within one radius of the ship's centre, its X
                                        // plus one ship diameter must reach the ship's X, and the
                                        // defender must be left of the ship. Example: with radius
                                        // 20 and a ship at (500, 100), a head at (465, 110) hits,
                                        // because 465 + 40 ≥ 500 and 110 lies within 80 to 120.
                                        shipRadius = shipshpere.Radius;
                                        if (dsFireObject[instance, weapons].position.Y <= (esShipObject[shipinc].position.Y + shipRadius)
                                                            && dsFireObject[instance, weapons].position.Y >= (esShipObject[shipinc].position.Y - shipRadius)
                                                            && dsFireObject[instance, weapons].position.X + (shipRadius * 2) >= esShipObject[shipinc].position.X
                                                            && defenderShip.position.X < esShipObject[shipinc].position.X)
                                        {
                                            collision = true;
                                            // For beams, the hit effects are placed at the ship,
                                            // not at the beam head.
                                            X2DSpace = (esShipObject[shipinc].position.X * coordinateX2D_M) + coordinateX2D_C;
                                            Y2DSpace = (esShipObject[shipinc].position.Y * coordinateY2D_M) + coordinateY2D_C;
                                        }
                                        break;
                                    case 9:
                                        shipRadius = shipshpere.Radius;
                                        if (dsFireObject[instance, weapons].position.Y <= (esShipObject[shipinc].position.Y + shipRadius)
                                                            && dsFireObject[instance, weapons].position.Y >= (esShipObject[shipinc].position.Y - shipRadius)
                                                            && dsFireObject[instance, weapons].position.X + (shipRadius * 2) >= esShipObject[shipinc].position.X
                                                            && defenderShip.position.X < esShipObject[shipinc].position.X)
                                        {
                                            collision = true;
                                            X2DSpace = (esShipObject[shipinc].position.X * coordinateX2D_M) + coordinateX2D_C;
                                            Y2DSpace = (esShipObject[shipinc].position.Y * coordinateY2D_M) + coordinateY2D_C;
                                        }
                                        break;
                                    default:
                                        if (shipshpere.Intersects(laserSphere))
                                        {
                                            collision = true;
                                        }
                                        // The default path converts the shot's position even when
                                        // there is no hit; the result is used only if collision is
                                        // set.
                                        X2DSpace = (dsFireObject[instance, weapons].position.X * coordinateX2D_M) + coordinateX2D_C;
                                        Y2DSpace = (dsFireObject[instance, weapons].position.Y * coordinateY2D_M) + coordinateY2D_C;
                                        break;
                                }

                                if (collision)
                                {
                                    esHitsAccumulator++;
                                    // explosionToUse advances before it is read and wraps at 10,
                                    // so cues play in the order 1, 2, …, 9, 0, and explosions
                                    // needs at least ten entries.
                                    explosionToUse++;
                                    if (explosionToUse >= 10)
                                    {
                                        explosionToUse = 0;
                                    }
                                    soundBank.PlayCue(explosions[explosionToUse]);
                                    ParticleInitiate(44, (int)X2DSpace, (int)Y2DSpace);
                                    // Damage per hit depends on the weapon type, so different
                                    // weapons need different numbers of hits to reach
                                    // esHitsToDestroy.
                                    esHitsReceived[shipinc] = esHitsReceived[shipinc] + dsWeaponDamagePerHit[weaponType];
                                    GamePublicVariables.hitsCounter++;
                                    hitsAcc++;

                                    dsFireObject[instance, weapons].alive = false;
                                    //beam
                                    if (beam8On)
                                    {
                                        beam8On = false;
                                    }
                                    if (beam9On)
                                    {
                                        beam9On = false;
                                    }
                                    if (esHitsReceived[shipinc] >= esHitsToDestroy[shipinc])
                                    {
                                        esDestroyed++;
                                        esIsCrashing[shipinc] = true;
                                        if (!drawGround)
                                        {
                                            esShipObject[shipinc].position.Z -= 100;
                                        }
                                        ParticleInitiate(0, (int)X2DSpace, (int)Y2DSpace);
                                        ParticleInitiate(3, (int)X2DSpace, (int)Y2DSpace);
                                        ParticleInitiate(4, (int)X2DSpace, (int)Y2DSpace);
                                        ParticleInitiate(21, (int)X2DSpace, (int)Y2DSpace);
                                        GamePublicVariables.score = GamePublicVariables.score + esDestroyScore[shipinc];
                                        GamePublicVariables.credit = GamePublicVariables.credit + esCredit[shipinc];

                                        // Index 0 acts as the parent: once esChildDestroyed
                                        // reaches esNumberOfChildren, ship 0 is set to crashing as
                                        // well.
                                        if (esIsChild[shipinc])
                                        {
                                            esChildDestroyed++;
                                            if (esChildDestroyed >= esNumberOfChildren)
                                            {
                                                esIsCrashing[0] = true;
                                            }
                                        }

                                        // Clears the target cross if the destroyed ship is the
                                        // current target of any big-missile slot.
                                        if (targetCrossOn)
                                        {
                                            for (int checktarget = 0; checktarget < dsBigMissileMaxNum[missileOB]; checktarget++)
                                            {
                                                if (shipinc == missileTargetNext[checktarget])
                                                {
                                                    targetCrossOn = false;
                                                }
                                            }
                                        }
                                        // Ships whose esAttachedTo points at the destroyed ship
                                        // stop firing and are marked ready to collect.
                                        for (int checkChild = 0; checkChild < esNumberInCombo; checkChild++)
                                        {
                                            if (esAttachedTo[checkChild] == shipinc)
                                            {
                                                esHoldFire[checkChild] = true;
                                                esReadyToCollect[checkChild] = true;
                                            }
                                        }

                                        // A negative missileOB skips retargeting. SortTargets is
                                        // called before esStillAlive and esSortPos are read. Live
                                        // missiles aimed at the dead ship switch to esSortPos[0],
                                        // and when no enemy remains, every missile is killed and
                                        // parked 300 units beyond the top-right corner.
                                        if (missileOB >= 0)
                                        {
                                            SortTargets();
                                            if (esStillAlive > 0)
                                            {
                                                for (int checkMissile = 0; checkMissile < dsBigMissileMaxNum[missileOB]; checkMissile++)
                                                {
                                                    if (bigMissile[checkMissile].alive && shipinc == missileTargetNext[checkMissile])
                                                    {
                                                        missileTargetNext[checkMissile] = esSortPos[0];
                                                    }
                                                }
                                            }
                                            else
                                            {
                                                for (int checkMissile = 0; checkMissile < dsBigMissileMaxNum[missileOB]; checkMissile++)
                                                {
                                                    bigMissile[checkMissile].alive = false;//kill it dead
                                                    bigMissile[checkMissile].position = new Vector3(mSXRight + 300, mSYTop + 300, 0);
                                                }
                                            }
                                        }
                                    }

                                    // alive was set false on the hit above, so this always leaves
                                    // the ship loop, and a projectile cannot damage a second ship
                                    // in the same pass.
                                    if (!dsFireObject[instance, weapons].alive)
                                    {
                                        break;
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Once fireAcc reaches 150 scaled by difficultyInGame / 3, this turns the hit ratio into a
        /// percentage and resets both counters. At 50 or more, it activates the first idle
        /// bonus-credit pickup of five. If all five are active, no bonus is given, but the counters
        /// are still reset.
        /// </summary>
        public void FireAccuracyCheck()
        {
            if (fireAcc >= (150.0f * (difficultyInGame / 3)))
            {
                // Example: a ratio of 0.8 gives 80, which falls in the 80 to 89 band below and
                // sets the pickup to 400.
                bonusFireAccuracy = (int)((hitsAcc / fireAcc) * 100);
                fireAcc = 0;
                hitsAcc = 0;
                if (bonusFireAccuracy >= 50)
                {
                    for (int bCredit = 0; bCredit < 5; bCredit++)
                    {
                        if (!puBonusCredit[bCredit].alive)
                        {
                            puBonusCredit[bCredit].alive = true;
                            puBonusCredit[bCredit].position = new Vector3(1610, -300, 0);
                            // 50 is only a starting value: bonusFireAccuracy is a whole number of
                            // at least 50 here, so exactly one band below always overwrites it.
                            bonusCredit[bCredit] = 50;
                            // Restarts the fireEff display at full alpha 255, with both of its
                            // timers zeroed.
                            fireEffDisplay = true;
                            fireEffAlphaDraw = 255;
                            fireEffTimer1 = 0;
                            fireEffTimer2 = 0;
                            if (bonusFireAccuracy >= 90)
                            {
                                bonusCredit[bCredit] = 500;
                            }
                            ;
                            if (bonusFireAccuracy >= 80 && bonusFireAccuracy <= 89)
                            {
                                bonusCredit[bCredit] = 400;
                            }
                            ;
                            if (bonusFireAccuracy >= 70 && bonusFireAccuracy <= 79)
                            {
                                bonusCredit[bCredit] = 300;
                            }
                            ;
                            if (bonusFireAccuracy >= 60 && bonusFireAccuracy <= 69)
                            {
                                bonusCredit[bCredit] = 200;
                            }
                            ;
                            if (bonusFireAccuracy >= 50 && bonusFireAccuracy <= 59)
                            {
                                bonusCredit[bCredit] = 100;
                            }
                            ;
                            break;
                        }
                    }
                }
            }
        }
        /// <summary>
        /// For each non-gun mount carrying weapon type 0 or 1, regenerates the lockout counter and
        /// then shortens dsWeaponTimer in proportion to how full that counter is. Other types are
        /// not touched here.
        /// </summary>
        public void dsWeaponConsumptionCheck()
        {
            for (int instance = 0; instance < GamePublicVariables.totalWeaponsOnBoard; instance++)
            {
                int weaponType = GamePublicVariables.totalWeapons[instance];
                if (!dsWeaponIsGun[weaponType])
                {
                    switch (weaponType)
                    {
                        case 0:
                            if (dsWeaponLockOutCounter[instance] > 0)
                            {
                                // The test comes before the subtraction, so the counter can step
                                // below zero by up to one regeneration amount.
                                dsWeaponLockOutCounter[instance] = dsWeaponLockOutCounter[instance] - dsWeaponConsumpRegen[weaponType];
                            }
                            // The timer loses one sixth of itself times the counter-to-lockout
                            // ratio: a ratio of 0.5 takes off one twelfth, and a ratio of zero
                            // leaves it unchanged.
                            dsWeaponTimer[instance] = dsWeaponTimer[instance] - ((dsWeaponTimer[instance] * (dsWeaponLockOutCounter[instance] / dsWeaponLockOutValue[weaponType])) / 6);
                            break;
                        case 1:
                            if (dsWeaponLockOutCounter[instance] > 0)
                            {
                                dsWeaponLockOutCounter[instance] = dsWeaponLockOutCounter[instance] - dsWeaponConsumpRegen[weaponType];
                            }
                            dsWeaponTimer[instance] = dsWeaponTimer[instance] - ((dsWeaponTimer[instance] * (dsWeaponLockOutCounter[instance] / dsWeaponLockOutValue[weaponType])) / 6);
                            break;
                    }
                }
            }
        }

        /// <summary>
        /// Launches big-missile slot mNum. Its target index is ship 0 while a gravity well is
        /// active and bmNT otherwise. The missile starts 100 units below the defender, and its
        /// release timer is zeroed so UpdateBigDefenderMissile begins with the straight boost
        /// phase.
        /// </summary>
        public void FireBigDefenderMissile(int mNum)
        {
            if (gravityWell)
            {
                missileTargetNext[mNum] = 0;
            }
            else
            {
                missileTargetNext[mNum] = bmNT;
            }

            soundBank.PlayCue("Missile1");
            bigMissile[mNum].alive = true;
            // UpdateBigDefenderMissile builds its per-frame X and Y displacement up from these
            // starting values.
            bigMissileMotionX[mNum] = 0.001f;
            bigMissileMotionY[mNum] = 0.001f;
            bigMissile[mNum].velocity = GetDefenderBigMissileFireVelocity();
            bigMissile[mNum].position = GetDefenderBigMissileFirePosition();
            // Only fills the shared X2DSpace and Y2DSpace scratch fields with the launch point's
            // screen position.
            X2DSpace = (bigMissile[mNum].position.X * coordinateX2D_M) + coordinateX2D_C;
            Y2DSpace = (bigMissile[mNum].position.Y * coordinateY2D_M) + coordinateY2D_C;
            bmReleaseTimer[mNum] = 0;

            // Seeds the previous position so the first steering frame compares against the launch
            // point, not against the slot's last flight.
            bmPreviousX[mNum] = bigMissile[mNum].position.X;
            bmPreviousY[mNum] = bigMissile[mNum].position.Y;
        }

        Vector3 GetDefenderBigMissileFireVelocity()
        {
            Matrix transformationMatrix = Matrix.CreateFromYawPitchRoll(defenderShip.rotation.Y, defenderShip.rotation.X, 0);
            // Rotates Vector3.Forward (0, 0, −1) by the defender's yaw and pitch, ignoring roll,
            // and returns that unit direction scaled to length 50.
            return Vector3.Normalize(Vector3.Transform(Vector3.Forward, transformationMatrix)) * 50f;
        }

        Vector3 GetDefenderBigMissileFirePosition()
        {
            return defenderShip.position + new Vector3(0, -100, 0);
        }


        /// <summary>
        /// Each frame, for every missile slot: kills the missile outside the play area; while it
        /// lives, checks collisions, boosts straight in X until bmReleaseTimer reaches 100, and
        /// then steers toward esShipObject[missileTargetNext]. X and Y use separate rate, cap and
        /// bleed values for missile type missileOB. bigMissileMotionX and bigMissileMotionY are the
        /// per-frame displacement.
        /// </summary>
        public void UpdateBigDefenderMissile()
        {
            // The slot count comes from dsBigMissileMaxNum[missileOB], so missileOB must be a
            // valid type index when this runs.
            for (int counter = 0; counter < dsBigMissileMaxNum[missileOB]; counter++)
            {
                if (bigMissile[counter].position.X > mSXRight)
                {
                    bigMissile[counter].alive = false;
                }
                if (bigMissile[counter].position.X < mSXLeft)
                {
                    bigMissile[counter].alive = false;
                }
                if (bigMissile[counter].position.Y > mSYTop)
                {
                    bigMissile[counter].alive = false;
                }
                if (bigMissile[counter].position.Y < mSYBottom)
                {
                    bigMissile[counter].alive = false;
                }
                if (!bigMissile[counter].alive)
                {
                    // Any dead slot clears dsDecoyActive, even while another slot is still alive.
                    dsDecoyActive = false;
                }
                if (bigMissile[counter].alive)
                {
                    // Called once per live missile, with the enemy count as its argument rather
                    // than the slot index.
                    TestBigMissileCollision(esNumberInCombo);
                    bmPosition2DX = (int)((bigMissile[counter].position.X * coordinateX2D_M) + coordinateX2D_C);
                    bmPosition2DY = (int)((bigMissile[counter].position.Y * coordinateY2D_M) + coordinateY2D_C);
                    bmReleaseTimer[counter] += elapsedTime;
                    // Boost phase: only X speeds up, by bigMissileAcceleration per frame up to
                    // bigMissileVelocityMax, and an exhaust particle is emitted every frame.
                    if (bmReleaseTimer[counter] < 100)
                    {
                        bigMissileMotionX[counter] += bigMissileAcceleration[missileOB];
                        if (bigMissileMotionX[counter] > bigMissileVelocityMax[missileOB])
                        {
                            bigMissileMotionX[counter] = bigMissileVelocityMax[missileOB];
                        }
                        bigMissile[counter].position.X += bigMissileMotionX[counter];
                        ParticleInitiate(6, bmPosition2DX, bmPosition2DY);
                    }
                    else
                    {
                        // X steering accelerates toward the target's X. Adjustments only happen
                        // while speed toward the target is below the maximum, and the cap below
                        // clamps rightward speed to it.
                        if (bigMissile[counter].position.X > esShipObject[missileTargetNext[counter]].position.X)
                        {
                            if (bigMissileMotionX[counter] > -bigMissileVelocityMax[missileOB])
                            {
                                bigMissileMotionX[counter] -= bigMissileAcceleration[missileOB];
                            }
                        }
                        else
                        {
                            if (bigMissileMotionX[counter] < bigMissileVelocityMax[missileOB])
                            {
                                bigMissileMotionX[counter] += bigMissileAcceleration[missileOB];
                            }
                        }
                        if (bigMissileMotionX[counter] > bigMissileVelocityMax[missileOB])
                        {
                            bigMissileMotionX[counter] = bigMissileVelocityMax[missileOB];
                        }
                        // Bleed adds extra deceleration when the missile moved right since last
                        // frame and is already right of the target, so it is overshooting; the
                        // next check mirrors this on the left.
                        if (bigMissile[counter].position.X > bmPreviousX[counter] && bigMissile[counter].position.X > esShipObject[missileTargetNext[counter]].position.X)
                        {
                            bigMissileMotionX[counter] -= bigMissileAccelerationBleed[missileOB];
                        }
                        if (bigMissile[counter].position.X < bmPreviousX[counter] && bigMissile[counter].position.X < esShipObject[missileTargetNext[counter]].position.X)
                        {
                            bigMissileMotionX[counter] += bigMissileAccelerationBleed[missileOB];
                        }
                        // Y steering works the same way with bigMissileTurnRate and
                        // bigMissileTurnMax, but no clamp follows the bleed, so the bleed can push
                        // Y motion past bigMissileTurnMax.
                        if (bigMissile[counter].position.Y > esShipObject[missileTargetNext[counter]].position.Y)
                        {
                            if (bigMissileMotionY[counter] > -bigMissileTurnMax[missileOB])
                            {
                                bigMissileMotionY[counter] -= bigMissileTurnRate[missileOB];
                            }
                        }
                        else
                        {
                            if (bigMissileMotionY[counter] < bigMissileTurnMax[missileOB])
                            {
                                bigMissileMotionY[counter] += bigMissileTurnRate[missileOB];
                            }
                        }
                        if (bigMissile[counter].position.Y > bmPreviousY[counter] && bigMissile[counter].position.Y > esShipObject[missileTargetNext[counter]].position.Y)
                        {
                            bigMissileMotionY[counter] -= bigMissileTurnRateBleed[missileOB];
                        }
                        if (bigMissile[counter].position.Y < bmPreviousY[counter] && bigMissile[counter].position.Y < esShipObject[missileTargetNext[counter]].position.Y)
                        {
                            bigMissileMotionY[counter] += bigMissileTurnRateBleed[missileOB];
                        }
                        // The previous position is stored before moving, so next frame's bleed
                        // tests see this frame's direction of travel.
                        bmPreviousX[counter] = bigMissile[counter].position.X;
                        bmPreviousY[counter] = bigMissile[counter].position.Y;

                        bigMissile[counter].position.X += bigMissileMotionX[counter];
                        bigMissile[counter].position.Y += bigMissileMotionY[counter];

                        // bigMissileTimer is one field shared by all missiles, so with several in
                        // flight, elapsed time is added once per missile toward the trail interval
                        // of 5.
                        bigMissileTimer += elapsedTime;
                        if (bigMissileTimer >= 5)
                        {
                            bigMissileTimer = 0;
                            // No trail particles are spawned while the missile's screen Y is 630
                            // or more.
                            if (bmPosition2DY < 630)
                            {
                                ParticleInitiate(bmTrail[missileOB], bmPosition2DX, bmPosition2DY);
                            }
                        }
                    }
                }
            }
        }
    }//Game1.cs
}
