/*
 * Tests bounding-sphere collisions between the player's big missiles, the defender ship, enemy
 * ships and enemy shots, and applies each hit to shared game state: hit counts, crash flags, score
 * and credit, shield, hull and weapon condition. Each test builds a sphere from the first mesh of
 * a model, moves it to the object's position and scales it, and shows a hit with a sound cue and
 * ParticleInitiate bursts at a screen point mapped linearly from world X and Y. When a ship is
 * destroyed, SortTargets runs and the missile code reads esStillAlive and esSortPos to retarget or
 * park the missiles. Small cue and random-number helpers follow, then three setup methods that
 * each fill a range of the parallel es* arrays with one enemy kind.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Storage;
using Microsoft.Xna.Framework.Input;
using System.Xml.Serialization;

namespace IxriTia
{
    /// <summary>
    /// This is the main type for your game
    /// </summary>
    public partial class Game1 : Microsoft.Xna.Framework.Game
    {
        /// <summary>
        /// Checks every live big missile against ships 0 to numShips-1 that are alive and not
        /// crashing, applying at most one hit per missile, since both outcomes of a hit leave the
        /// ship loop. dsBigMissileMaxNum[missileOB] is read without a range check, so missileOB
        /// must be a valid index whenever this runs.
        /// </summary>
        void TestBigMissileCollision(int numShips)
        {
            for (int j = 0; j < dsBigMissileMaxNum[missileOB]; j++)
            {
                if (bigMissile[j].alive)
                {
                    // BoundingSphere is a struct, so this copy can be moved and resized without
                    // changing the mesh's own sphere, and each pass starts again from the
                    // model-space radius.
                    missilesphere = bigMissile[j].model.Meshes[0].BoundingSphere;
                    missilesphere.Center = bigMissile[j].position;
                    missilesphere.Radius *= bigMissile[j].scale;

                    for (int i = 0; i < numShips; i++)
                    {
                        if (esShipObject[i].alive & !esIsCrashing[i])
                        {
                            shipshpere = esShipObject[i].model.Meshes[0].BoundingSphere;
                            shipshpere.Center = esShipObject[i].position;
                            // Enemy ships use half their scale for the radius, so a ship at scale
                            // 40 gets a sphere 20 times the mesh radius.
                            shipshpere.Radius *= (esShipObject[i].scale / 2);

                            if (shipshpere.Intersects(missilesphere))
                            {
                                soundBank.PlayCue("Explosion1");

                                // Linear map from world to screen coordinates. For example, with
                                // coordinateX2D_M of 2 and coordinateX2D_C of 640, a missile at X
                                // 10 gives a screen X of 660.
                                X2DSpace = (bigMissile[j].position.X * coordinateX2D_M) + coordinateX2D_C;
                                Y2DSpace = (bigMissile[j].position.Y * coordinateY2D_M) + coordinateY2D_C;

                                ParticleInitiate(0, (int)X2DSpace, (int)Y2DSpace);
                                ParticleInitiate(3, (int)X2DSpace, (int)Y2DSpace);
                                ParticleInitiate(4, (int)X2DSpace, (int)Y2DSpace);

                                // Damage is added to a running count and compared with
                                // esHitsToDestroy below. A ship with 4 hits to destroy and
                                // missileDamageInf of 2 goes down on the second hit.
                                esHitsReceived[i] += missileDamageInf[missileOB];
                                bigMissile[j].alive = false;

                                // Any missile hit on a ship turns the decoy off.
                                dsDecoyActive = false;

                                // A ship that can fire loses all its live shots as soon as it is
                                // hit, even if it survives.
                                if (esCanFire[i])
                                {
                                    KillShipFire(i);
                                }

                                // The missile is already dead, so there is no point testing it
                                // against more ships. Leaving here skips the destruction code
                                // below.
                                if (esHitsReceived[i] < esHitsToDestroy[i]) break;
                                if (esHitsReceived[i] >= esHitsToDestroy[i])
                                {
                                    esIsCrashing[i] = true;
                                    // Without ground, the crashing ship is pushed 100 units along
                                    // Z.
                                    if (!drawGround) esShipObject[i].position.Z -= 100;

                                    GamePublicVariables.score += esDestroyScore[i];
                                    GamePublicVariables.credit += esCredit[i];

                                    // Children count toward esNumberOfChildren. Once all of them
                                    // are destroyed, ship 0 is set crashing as well.
                                    if (esIsChild[i])
                                    {
                                        esChildDestroyed++;
                                        if (esChildDestroyed >= esNumberOfChildren) esIsCrashing[0] = true;
                                    }

                                    // Ships attached to the destroyed one stop firing and are
                                    // flagged as ready to collect.
                                    for (int testfire = 0; testfire < numShips; testfire++)
                                    {
                                        if (esAttachedTo[testfire] == i)
                                        {
                                            esHoldFire[testfire] = true;
                                            esReadyToCollect[testfire] = true;
                                        }
                                    }

                                    // After SortTargets, the code reads esStillAlive and
                                    // esSortPos. While ships remain, every live missile is pointed
                                    // at esSortPos[0].
                                    SortTargets();
                                    if (esStillAlive > 0)
                                    {
                                        for (int q = 0; q < dsBigMissileMaxNum[missileOB]; q++)
                                        {
                                            if (bigMissile[q].alive)
                                            {
                                                missileTargetNext[q] = esSortPos[0];
                                            }
                                        }
                                    }
                                    // With no ships left, every missile slot is killed and parked
                                    // 300 units past mSXRight and mSYTop.
                                    if (esStillAlive <= 0)
                                    {
                                        for (int q = 0; q < dsBigMissileMaxNum[missileOB]; q++)
                                        {
                                            bigMissile[q].alive = false;
                                            bigMissile[q].position = new Vector3(mSXRight + 300, mSYTop + 300, 0);
                                        }
                                    }

                                    // Missile j was marked dead above, so the retargeting loop
                                    // skipped it and missileTargetNext[j] still names the ship it
                                    // was chasing. The target cross is cleared only when that ship
                                    // is the one just destroyed.
                                    if (i == missileTargetNext[j] & targetCrossOn)
                                    {
                                        targetCrossOn = false;
                                    }

                                    break;
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Checks the live shots of every firing enemy ship against one defender sphere. What that
        /// sphere stands for depends on the decoy and shield flags, and so does where the damage
        /// goes: the shield, the hull and weapons, or the decoy's proximaDamageCount.
        /// </summary>
        public void EnemyShipFireCollisionCheck(int numShips, double dt)
        {
            // While the decoy is active, the sphere is built around bigMissile[0] at three times
            // its scale, so enemy shots are tested against the decoy instead of the ship.
            if (dsDecoyActive)
            {
                defenderSphere = bigMissile[0].model.Meshes[0].BoundingSphere;
                defenderSphere.Center = bigMissile[0].position;
                defenderSphere.Radius *= bigMissile[0].scale * 3;
            }
            else if (dsShieldOn)
            {
                // A shield makes the ship's sphere 1.3 times larger, so shots hit it a little
                // earlier than they hit the bare hull.
                defenderSphere = defenderShip.model.Meshes[0].BoundingSphere;
                defenderSphere.Center = defenderShip.position;
                defenderSphere.Radius *= (float)(defenderShip.scale * 1.3);
            }
            else
            {
                defenderSphere = defenderShip.model.Meshes[0].BoundingSphere;
                defenderSphere.Center = defenderShip.position;
                defenderSphere.Radius *= defenderShip.scale;
            }

            for (int i = 0; i < numShips; i++)
            {
                // Ships whose esCanFire is false are skipped, which at creation covers every ship
                // set up by EnemyShipType1.
                if (esCanFire[i])
                {
                    for (int j = 0; j < esMaxNumFireObjects[i]; j++)
                    {
                        if (esFireObject[i, j].alive)
                        {
                            esFireSphere = esFireObject[i, j].model.Meshes[0].BoundingSphere;
                            esFireSphere.Center = esFireObject[i, j].position;
                            // The shot's radius is its scale divided by its ship's
                            // boundingSphereCorrection. A shot at scale 5 with a correction of 2
                            // gets 2.5 times the mesh radius.
                            esFireSphere.Radius *= (esFireObject[i, j].scale / boundingSphereCorrection[i]);

                            if (defenderSphere.Intersects(esFireSphere))
                            {
                                if (GamePublicVariables.rumbleOn)
                                {
                                    // The vibration starts on the high-frequency motor only.
                                    // rumbleTimer is set back to 0 so its count restarts from this
                                    // hit.
                                    GamePad.SetVibration(controllingPlayer, 0.0f, 0.5f);
                                    rumbleTimer = 0;
                                }

                                // This counter goes up for decoy hits as well as ship hits.
                                dsHitsReceived += 1;

                                if (!dsDecoyActive)
                                {
                                    esFireObject[i, j].alive = false;

                                    esFire2DX = (esFireObject[i, j].position.X * coordinateX2D_M) + coordinateX2D_C;
                                    esFire2DY = (esFireObject[i, j].position.Y * coordinateY2D_M) + coordinateY2D_C;

                                    soundBank.PlayCue("Explosion1");

                                    ParticleInitiate(5, (int)esFire2DX, (int)esFire2DY);
                                    ParticleInitiate(33, (int)esFire2DX, (int)esFire2DY);

                                    if (dsShieldOn)
                                    {
                                        // The shield breaks when the hit would bring it to zero or
                                        // below. With 10 shield left and 10 damage, it breaks and
                                        // the shield timer restarts.
                                        if (GamePublicVariables.shieldRemaining - esDamageInf[i] <= 0)
                                        {
                                            GamePublicVariables.shieldRemaining = 0;
                                            shieldDown = true;
                                            dsShieldOn = false;
                                            shieldDownTimer = 0;

                                            // On this path the hull takes the full esDamageInf,
                                            // and the shield's last points take nothing off it.
                                            GamePublicVariables.hullRemaining -= esDamageInf[i];

                                            // A pool of one fiftieth of the damage is shared
                                            // across the weapons.
                                            itemDamageCalc = esDamageInf[i] / 50;

                                            // For each weapon that is still working, a random part
                                            // of the pool is drawn and removed, and what is left
                                            // is taken off that weapon. For example, with a pool
                                            // of 2 and a draw of 0.5, the weapon loses 1.5 and the
                                            // next weapon draws from 0 to 1.5. Weapons already
                                            // down use none of the pool.
                                            for (int j1 = 0; j1 < GamePublicVariables.totalWeaponsOnBoard; j1++)
                                            {
                                                if (!weaponDown[j1])
                                                {
                                                    itemDamageRND = RandomBetweenFloat(0, itemDamageCalc);
                                                    itemDamageCalc -= itemDamageRND;
                                                    GamePublicVariables.itemCondition[1, GamePublicVariables.totalWeaponsListID[j1]] -= itemDamageCalc;

                                                    // Condition is clamped at 0, and the weapon is
                                                    // flagged down so later hits skip it.
                                                    if (GamePublicVariables.itemCondition[1, GamePublicVariables.totalWeaponsListID[j1]] <= 0)
                                                    {
                                                        GamePublicVariables.itemCondition[1, GamePublicVariables.totalWeaponsListID[j1]] = 0;
                                                        weaponDown[j1] = true;
                                                    }
                                                }
                                            }
                                        }
                                        else
                                        {
                                            // The shield absorbs the whole hit, and neither the
                                            // hull nor the weapons are touched.
                                            GamePublicVariables.shieldRemaining -= esDamageInf[i];
                                        }
                                    }
                                    else
                                    {
                                        // Without a shield, the hull takes the full damage and the
                                        // same weapon spread is applied.
                                        GamePublicVariables.hullRemaining -= esDamageInf[i];
                                        itemDamageCalc = esDamageInf[i] / 50;

                                        for (int j1 = 0; j1 < GamePublicVariables.totalWeaponsOnBoard; j1++)
                                        {
                                            if (!weaponDown[j1])
                                            {
                                                itemDamageRND = RandomBetweenFloat(0, itemDamageCalc);
                                                itemDamageCalc -= itemDamageRND;
                                                GamePublicVariables.itemCondition[1, GamePublicVariables.totalWeaponsListID[j1]] -= itemDamageCalc;

                                                if (GamePublicVariables.itemCondition[1, GamePublicVariables.totalWeaponsListID[j1]] <= 0)
                                                {
                                                    GamePublicVariables.itemCondition[1, GamePublicVariables.totalWeaponsListID[j1]] = 0;
                                                    weaponDown[j1] = true;
                                                }
                                            }
                                        }
                                    }
                                }
                                else
                                {
                                    // Decoy branch: the shot is removed and its damage adds to
                                    // proximaDamageCount, while the defender's shield, hull and
                                    // weapons stay untouched.
                                    esFireObject[i, j].alive = false;

                                    esFire2DX = (esFireObject[i, j].position.X * coordinateX2D_M) + coordinateX2D_C;
                                    esFire2DY = (esFireObject[i, j].position.Y * coordinateY2D_M) + coordinateY2D_C;

                                    soundBank.PlayCue("Explosion1");

                                    ParticleInitiate(5, (int)esFire2DX, (int)esFire2DY);

                                    proximaDamageCount += esDamageInf[i];

                                    // Only damage strictly above proximaDamageLimit destroys the
                                    // decoy. bigMissile[0] is then killed and moved to a fixed
                                    // point far from the play area, and a larger burst marks the
                                    // spot.
                                    if (proximaDamageCount > proximaDamageLimit)
                                    {
                                        bigMissile[0].alive = false;
                                        bigMissile[0].position.X = -2200;
                                        bigMissile[0].position.Y = 2200;
                                        soundBank.PlayCue("Explosion1");

                                        ParticleInitiate(0, (int)esFire2DX, (int)esFire2DY);
                                        ParticleInitiate(3, (int)esFire2DX, (int)esFire2DY);
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Kills shot slots 0 to esMaxNumFireObjects[i]-1 of ship i, so that count must not exceed
        /// the second dimension of esFireObject.
        /// </summary>
        public void KillShipFire(int i)
        {
            for (int j = 0; j < esMaxNumFireObjects[i]; j++)
            {
                esFireObject[i, j].alive = false;
            }
        }

        /// <summary>
        /// Checks the defender's body against enemy ships that are alive and not crashing.
        /// Collectible ships are simply removed. Other ships crash, and their impact damage goes to
        /// the shield, the hull and the weapons. In every case score and credit are awarded and
        /// missiles aimed at the rammed ship are cleared.
        /// </summary>
        public void Defender_ES_CollisionTest(int numShips)
        {
            // For ramming, the shielded sphere is the plain scale and the unshielded sphere is
            // smaller, at scale divided by 1.2. A ship at scale 12 without a shield gets 10 times
            // the mesh radius.
            if (dsShieldOn)
            {
                defenderSphere = defenderShip.model.Meshes[0].BoundingSphere;
                defenderSphere.Center = defenderShip.position;
                defenderSphere.Radius *= defenderShip.scale;
            }
            else
            {
                defenderSphere = defenderShip.model.Meshes[0].BoundingSphere;
                defenderSphere.Center = defenderShip.position;
                defenderSphere.Radius *= (float)(defenderShip.scale / 1.2);
            }

            for (int i = 0; i < numShips; i++)
            {
                if ((esShipObject[i].alive) && (!esIsCrashing[i]))
                {
                    esSphere = esShipObject[i].model.Meshes[0].BoundingSphere;

                    esSphere.Center = esShipObject[i].position;
                    // The ship's radius is its scale divided by boundingSphereCorrection[i]. A
                    // value of 0 there would make the radius infinite.
                    esSphere.Radius *= (esShipObject[i].scale / boundingSphereCorrection[i]);

                    if (defenderSphere.Intersects(esSphere))
                    {
                        if (GamePublicVariables.rumbleOn)
                        {
                            GamePad.SetVibration(controllingPlayer, 0.8f, 0.1f);
                            rumbleTimer = 0;
                        }

                        // explosionToUse picks the cue from the explosions array.
                        soundBank.PlayCue(explosions[explosionToUse]);

                        // A collectible ship vanishes at once instead of crashing, but it still
                        // pays score and credit below.
                        if (!esCanBeCollected[i])
                        {
                            esIsCrashing[i] = true;
                            if (!drawGround) esShipObject[i].position.Z -= 100;
                        }
                        else
                        {
                            esShipObject[i].alive = false;
                        }

                        GamePublicVariables.score += esDestroyScore[i];
                        GamePublicVariables.credit += esCredit[i];

                        if (esIsChild[i])
                        {
                            esChildDestroyed++;
                            if (esChildDestroyed >= esNumberOfChildren) esIsCrashing[0] = true;
                        }

                        for (int testfire = 0; testfire < numShips; testfire++)
                        {
                            if (esAttachedTo[testfire] == i)
                            {
                                esHoldFire[testfire] = true;
                                esReadyToCollect[testfire] = true;
                            }
                        }

                        // Missile bookkeeping only runs when missileOB is 0 or more, which also
                        // keeps the dsBigMissileMaxNum index in range.
                        if (missileOB >= 0)
                        {
                            SortTargets();
                            // While ships remain, only missiles chasing the rammed ship are killed
                            // and parked. The others keep their targets and are not retargeted.
                            if (esStillAlive > 0)
                            {
                                for (int j = 0; j < dsBigMissileMaxNum[missileOB]; j++)
                                {
                                    if (bigMissile[j].alive == true & i == missileTargetNext[j])
                                    {
                                        bigMissile[j].alive = false;
                                        bigMissile[j].position = new Vector3(mSXRight + 300, mSYTop + 300, 0);
                                    }
                                }
                            }
                            else
                            {
                                for (int j = 0; j < dsBigMissileMaxNum[missileOB]; j++)
                                {
                                    bigMissile[j].alive = false;
                                    bigMissile[j].position = new Vector3(mSXRight + 300, mSYTop + 300, 0);
                                }
                            }
                        }

                        // Impact damage and the explosion only apply to ships that were not
                        // collectible.
                        if (!esCanBeCollected[i])
                        {
                            esFire2DX = (esShipObject[i].position.X * coordinateX2D_M) + coordinateX2D_C;
                            esFire2DY = (esShipObject[i].position.Y * coordinateY2D_M) + coordinateY2D_C;

                            soundBank.PlayCue("Explosion1");

                            ParticleInitiate(7, (int)esFire2DX, (int)esFire2DY);
                            ParticleInitiate(4, (int)esFire2DX, (int)esFire2DY);

                            if (dsShieldOn)
                            {
                                if (GamePublicVariables.shieldRemaining - esShipCollisionDamage[i] <= 0)
                                {
                                    // The hull takes only what the shield could not absorb. This
                                    // must run before shieldRemaining is set to 0. For example,
                                    // 700 damage against 300 shield takes 400 off the hull.
                                    GamePublicVariables.hullRemaining -= esShipCollisionDamage[i] - GamePublicVariables.shieldRemaining;

                                    GamePublicVariables.shieldRemaining = 0;
                                    shieldDown = true;
                                    dsShieldOn = false;
                                    shieldDownTimer = 0;

                                    // With the values set in the EnemyShipType methods, the weapon
                                    // pool is 700/50 = 14 for OMEGA and OMICRON and 1000/50 = 20
                                    // for ATTRACTOR.
                                    itemDamageCalc = esShipCollisionDamage[i] / 50;

                                    for (int j = 0; j < GamePublicVariables.totalWeaponsOnBoard; j++)
                                    {
                                        if (!weaponDown[j])
                                        {
                                            itemDamageRND = RandomBetweenFloat(0, itemDamageCalc);
                                            itemDamageCalc -= itemDamageRND;
                                            GamePublicVariables.itemCondition[1, GamePublicVariables.totalWeaponsListID[j]] -= itemDamageCalc;

                                            if (GamePublicVariables.itemCondition[1, GamePublicVariables.totalWeaponsListID[j]] <= 0)
                                            {
                                                GamePublicVariables.itemCondition[1, GamePublicVariables.totalWeaponsListID[j]] = 0;
                                                weaponDown[j] = true;
                                            }
                                        }
                                    }
                                }
                                else
                                {
                                    // Damage below the remaining shield only lowers the shield.
                                    GamePublicVariables.shieldRemaining -= esShipCollisionDamage[i];
                                }
                            }
                            else
                            {
                                GamePublicVariables.hullRemaining -= esShipCollisionDamage[i];

                                itemDamageCalc = esShipCollisionDamage[i] / 50;

                                for (int j = 0; j < GamePublicVariables.totalWeaponsOnBoard; j++)
                                {
                                    if (!weaponDown[j])
                                    {
                                        itemDamageRND = RandomBetweenFloat(0, itemDamageCalc);
                                        itemDamageCalc -= itemDamageRND;
                                        GamePublicVariables.itemCondition[1, GamePublicVariables.totalWeaponsListID[j]] -= itemDamageCalc;

                                        if (GamePublicVariables.itemCondition[1, GamePublicVariables.totalWeaponsListID[j]] <= 0)
                                        {
                                            GamePublicVariables.itemCondition[1, GamePublicVariables.totalWeaponsListID[j]] = 0;
                                            weaponDown[j] = true;
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Fetches a cue from soundBank, starts it and returns it, so the caller can keep it and
        /// later pass it to StopMusic.
        /// </summary>
        public Cue Play(string MusicFile)
        {
            Cue temp = soundBank.GetCue(MusicFile);
            temp.Play();
            return temp;
        }

        public static void StopMusic(Cue cue)
        {
            // Stops the cue at once, without any release or fade.
            cue.Stop(AudioStopOptions.Immediate);
        }

        /// <summary>
        /// Scales NextDouble into the range and truncates with (int). With min 1 and max 4 the
        /// result is mostly 1, 2 or 3, which is why callers treat max as exclusive.
        /// </summary>
        public static int RandomBetweenInt(int min, int max)
        {
            return min + (int)((float)random.NextDouble() * (max - min));
        }

        public static float RandomBetweenFloat(float min, float max)
        {
            // Result lies from min up to, but in practice not including, max. With min and max
            // both 0 it is always 0, and with min above max it falls between max and min.
            return min + (float)random.NextDouble() * (max - min);
        }

        public static double RandomBetweenDouble(double min, double max)
        {
            return min + random.NextDouble() * (max - min);
        }

        /// <summary>
        /// Fills slots numShipsStart to numShipsEnd-1, with the end excluded, as OMEGA ships. For
        /// example, 0 and 3 set up slots 0, 1 and 2. Every per-ship array must be at least
        /// numShipsEnd long.
        /// </summary>
        public void EnemyShipType0(int numShipsStart, int numShipsEnd, float scale, float dScale, int fireRateMin, int firerateMax, float fireObjSpeed,
            float bsCorr, float xSpeed, float ySpeed, float rndXSpeedMin, float rndXSpeedMax, float rndYSpeedMin, float rndYSpeedMax, bool rotInX, bool rotInY, bool rotInZ, float spinSpeedX, float spinSpeedY,
            float spinSpeedZ, bool fireObjIsMissile, float shuttleL, float shuttleR, int attGrav, int attachedTo)
        {
            for (int i = numShipsStart; i < numShipsEnd; i++)
            {
                esShipObject[i] = new GameObject();
                esShipObject[i].model = Content.Load<Microsoft.Xna.Framework.Graphics.Model>("Models\\AC3D_Ship3");
                esShipObject[i].rotation = new Vector3(MathHelper.ToRadians(0f), MathHelper.ToRadians(270f), 0f);
                esShipObject[i].alive = true;
                esShipObject[i].scale = scale;
                esScaleReset[i] = scale;

                // Names count from 1, so slot 0 is shown as "OMEGA 1".
                esName[i] = "OMEGA " + (i + 1).ToString();

                esRotateInX[i] = rotInX;
                esRotateInY[i] = rotInY;
                esRotateInZ[i] = rotInZ;

                esSpinSpeedX[i] = spinSpeedX;
                esSpinSpeedY[i] = spinSpeedY;
                esSpinSpeedZ[i] = spinSpeedZ;

                esRegHit[i] = true;
                esHitsReceived[i] = 0;
                // Hits to destroy and damage are truncated after scaling by difficulty. At
                // difficultyInGame 1.5 this gives 6 hits and 15 damage. Below 0.25 the hit count
                // truncates to 0, so the first missile hit destroys the ship.
                esHitsToDestroy[i] = (int)(4 * difficultyInGame);
                esDamageInf[i] = (int)(10 * difficultyInGame);
                // The reward scales with dScale over scale before truncating. dScale 3 and scale 2
                // give a score of 15 and a credit of 37.
                esDestroyScore[i] = (int)(10 * (dScale / scale));
                esCredit[i] = (int)(25 * (dScale / scale));
                // Each ship gets its own random speed, which is xSpeed times a factor drawn
                // between the two bounds. esSpeedXRef keeps this starting X value.
                esXIncrement[i] = xSpeed * RandomBetweenFloat(rndXSpeedMin, rndXSpeedMax);
                esYIncrement[i] = ySpeed * RandomBetweenFloat(rndYSpeedMin, rndYSpeedMax);
                esSpeedXRef[i] = esXIncrement[i];
                shuttleLeft[i] = shuttleL;
                shuttleRight[i] = shuttleR;
                // The fire interval is drawn once per ship, with firerateMax excluded as
                // RandomBetweenInt works.
                esFireRateTime[i] = RandomBetweenInt(fireRateMin, firerateMax);
                esFireDrawTime[i] = 10;
                esFireRateElapsedTime[i] = 0;
                esFireDrawElapsedTime[i] = 0;
                // Difficulty is added to the shot speed, not multiplied. A fireObjSpeed of 4 at
                // difficulty 1.5 gives 5.5.
                esFireObjectSpeedRef[i] = fireObjSpeed + difficultyInGame;
                esFireObjIsMissile[i] = fireObjIsMissile;
                // Impact damage for ramming, used by Defender_ES_CollisionTest.
                esShipCollisionDamage[i] = 700;
                // Divisor for this ship's collision radius and its shots' radius. It must not be
                // 0.
                boundingSphereCorrection[i] = bsCorr;
                esAttractorGravity[i] = attGrav;

                esIsAttractor[i] = false;
                esCanFireBackwards[i] = false;
                esHoldFire[i] = false;
                esCanFire[i] = true;
                esDisplayCoordY[i] = 30;
                esDisplayCoordX[i] = 20;
                esNameXOffSet[i] = 0;

                esCanBeCollected[i] = false;
                // Index of the ship this one is attached to. The collision methods compare it with
                // a destroyed ship's index to hold fire and mark this ship ready to collect.
                esAttachedTo[i] = attachedTo;
                esReadyToCollect[i] = false;
                esIsStaticWeapon[i] = false;
                esIsEscort[i] = false;
                esIsCrashing[i] = false;
                esFireStartOffsetX[i] = 0;

                esFireStright[i] = false;
                esLeaveParticles[i] = false;
                esIsGroundUnit[i] = false;

                // Ten pooled shot slots per ship. The second dimension of esFireObject must be at
                // least the largest count set by the setup methods, which is 30 for OMICRON.
                esMaxNumFireObjects[i] = 10;

                // Shots start dead and are reused as they are fired. Each slot's speed gets the
                // same difficulty offset as esFireObjectSpeedRef.
                for (int j = 0; j < esMaxNumFireObjects[i]; j++)
                {
                    esFireObject[i, j] = new GameObject();
                    esFireObject[i, j].model = Content.Load<Microsoft.Xna.Framework.Graphics.Model>("Models\\AC3D_BlueSphere");
                    esFireObject[i, j].scale = 5;
                    esFireObject[i, j].alive = false;
                    esFireObjectSpeed[i, j] = fireObjSpeed + difficultyInGame;
                }
            }
        }

        /// <summary>
        /// Same slot range and field layout as EnemyShipType0, but for ATTRACTOR ships. These are
        /// marked as attractors, are much tougher, and start with esCanFire false, so
        /// EnemyShipFireCollisionCheck skips their shots unless that flag is changed later.
        /// </summary>
        public void EnemyShipType1(int numShipsStart, int numShipsEnd, float scale, float dScale, int fireRateMin, int firerateMax, float fireObjSpeed,
            float bsCorr, float xSpeed, float ySpeed, float rndXSpeedMin, float rndXSpeedMax, float rnfYSpeedMin, float rndYSpeedMax, bool rotInX, bool rotInY, bool rotInZ, float spinSpeedX, float spinSpeedY,
            float spinSpeedZ, bool fireObjIsMissile, float shuttleL, float shuttleR, int attGrav, int attachedTo)
        {
            for (int i = numShipsStart; i < numShipsEnd; i++)
            {
                // Picks a random colour, 1, 2 or 3, for each ship. A positive attColourPref
                // overrides it for every ship in the range.
                int num = RandomBetweenInt(1, 4);
                esShipObject[i] = new GameObject();

                if (attColourPref > 0) num = attColourPref;

                switch (num)
                {
                    case 1:
                        esShipObject[i].model = Content.Load<Microsoft.Xna.Framework.Graphics.Model>("Models\\AC3D_AttractorRed");
                        attractorColour[i] = "RED";
                        break;
                    case 2:
                        esShipObject[i].model = Content.Load<Microsoft.Xna.Framework.Graphics.Model>("Models\\AC3D_AttractorGreen");
                        attractorColour[i] = "GREEN";
                        break;
                    case 3:
                        esShipObject[i].model = Content.Load<Microsoft.Xna.Framework.Graphics.Model>("Models\\AC3D_AttractorBlue");
                        attractorColour[i] = "BLUE";
                        break;
                    // Any value outside 1 to 3, such as an attColourPref above 3, falls back to
                    // the red model.
                    default:
                        esShipObject[i].model = Content.Load<Microsoft.Xna.Framework.Graphics.Model>("Models\\AC3D_AttractorRed");
                        attractorColour[i] = "RED";
                        break;
                }

                // The 180 degree X rotation turns this model over compared with the OMEGA setup.
                esShipObject[i].rotation = new Vector3(MathHelper.ToRadians(180f), MathHelper.ToRadians(270f), 0f);
                esShipObject[i].alive = true;
                esShipObject[i].scale = scale;
                esScaleReset[i] = scale;

                esName[i] = "ATTRACTOR " + (i + 1).ToString();

                esRotateInX[i] = rotInX;
                esRotateInY[i] = rotInY;
                esRotateInZ[i] = rotInZ;

                esSpinSpeedX[i] = spinSpeedX;
                esSpinSpeedY[i] = spinSpeedY;
                esSpinSpeedZ[i] = spinSpeedZ;

                esRegHit[i] = true;
                esHitsReceived[i] = 0;
                // At difficulty 1.5 this gives 67 hits to destroy and 9 damage per shot.
                esHitsToDestroy[i] = (int)(45 * difficultyInGame);
                esDamageInf[i] = (int)(6 * difficultyInGame);
                // As for OMEGA, the ratio is truncated only after the multiply, so a ratio of 1.5
                // counts as 1.5.
                esDestroyScore[i] = (int)(200 * (dScale / scale));
                esCredit[i] = (int)(210 * (dScale / scale));
                esXIncrement[i] = xSpeed * RandomBetweenFloat(rndXSpeedMin, rndXSpeedMax);
                esYIncrement[i] = ySpeed * RandomBetweenFloat(rnfYSpeedMin, rndYSpeedMax);
                esSpeedXRef[i] = esXIncrement[i];
                shuttleLeft[i] = shuttleL;
                shuttleRight[i] = shuttleR;
                esFireRateTime[i] = RandomBetweenInt(fireRateMin, firerateMax);
                esFireDrawTime[i] = 10;
                esFireRateElapsedTime[i] = 0;
                esFireDrawElapsedTime[i] = 0;
                esFireObjectSpeedRef[i] = fireObjSpeed + difficultyInGame;
                esFireObjIsMissile[i] = fireObjIsMissile;
                // Ramming an attractor costs 1000, more than the 700 of the other two kinds.
                esShipCollisionDamage[i] = 1000;
                boundingSphereCorrection[i] = bsCorr;
                esIsAttractor[i] = true;
                esAttractorGravity[i] = attGrav;

                esCanFireBackwards[i] = true;
                esHoldFire[i] = false;
                esCanFire[i] = false;
                esDisplayCoordY[i] = 30;
                esDisplayCoordX[i] = 20;
                esNameXOffSet[i] = 0;
                esCanBeCollected[i] = false;
                esAttachedTo[i] = attachedTo;
                esReadyToCollect[i] = false;
                esIsStaticWeapon[i] = false;
                esIsEscort[i] = false;
                esIsCrashing[i] = false;
                esFireStartOffsetX[i] = 0;
                // Three larger green shot slots at scale 9 per attractor.
                esMaxNumFireObjects[i] = 3;
                esFireStright[i] = false;
                esLeaveParticles[i] = false;
                esIsGroundUnit[i] = false;

                for (int j = 0; j < esMaxNumFireObjects[i]; j++)
                {
                    esFireObject[i, j] = new GameObject();
                    esFireObject[i, j].model = Content.Load<Microsoft.Xna.Framework.Graphics.Model>("Models\\AC3D_GreenSphere");
                    esFireObject[i, j].scale = 9;
                    esFireObject[i, j].alive = false;
                    esFireObjectSpeed[i, j] = fireObjSpeed + difficultyInGame;
                }
            }
        }

        /// <summary>
        /// Same slot range and field layout again, for OMICRON ships. They take 20 times difficulty
        /// hits, deal 14 times difficulty damage, can fire, and have the largest shot pool.
        /// </summary>
        public void EnemyShipType2(int numShipsStart, int numShipsEnd, float scale, float dScale, int fireRateMin, int firerateMax, float fireObjSpeed,
            float bsCorr, float xSpeed, float ySpeed, float rndXSpeedMin, float rndXSpeedMax, float rndYSpeedMin, float rndYSpeedMax, bool rotInX, bool rotInY, bool rotInZ, float spinSpeedX, float spinSpeedY,
            float spinSpeedZ, bool fireObjIsMissile, float shuttleL, float shuttleR, int attGrav, int attachedTo)
        {
            for (int i = numShipsStart; i < numShipsEnd; i++)
            {
                esShipObject[i] = new GameObject();
                esShipObject[i].model = Content.Load<Microsoft.Xna.Framework.Graphics.Model>("Models\\AC3D_Ship22");
                esShipObject[i].rotation = new Vector3(MathHelper.ToRadians(180f), MathHelper.ToRadians(270f), 0f);
                esShipObject[i].alive = true;
                esShipObject[i].scale = scale;
                esScaleReset[i] = scale;

                esName[i] = "OMICRON " + (i + 1).ToString();

                esRotateInX[i] = rotInX;
                esRotateInY[i] = rotInY;
                esRotateInZ[i] = rotInZ;

                esSpinSpeedX[i] = spinSpeedX;
                esSpinSpeedY[i] = spinSpeedY;
                esSpinSpeedZ[i] = spinSpeedZ;

                esRegHit[i] = true;
                esHitsReceived[i] = 0;
                // At difficulty 1.5 this gives 30 hits to destroy and 21 damage per shot.
                esHitsToDestroy[i] = (int)(20 * difficultyInGame);
                esDamageInf[i] = (int)(14 * difficultyInGame);
                // The ratio is truncated only after the multiply here too. Example: dScale 3 and
                // scale 2 give score 120 and credit 195.
                esDestroyScore[i] = (int)(80 * (dScale / scale));
                esCredit[i] = (int)(130 * (dScale / scale));
                esXIncrement[i] = xSpeed * RandomBetweenFloat(rndXSpeedMin, rndXSpeedMax);
                esYIncrement[i] = ySpeed * RandomBetweenFloat(rndYSpeedMin, rndYSpeedMax);
                esSpeedXRef[i] = esXIncrement[i];
                shuttleLeft[i] = shuttleL;
                shuttleRight[i] = shuttleR;
                esFireRateTime[i] = RandomBetweenInt(fireRateMin, firerateMax);
                esFireDrawTime[i] = 10;
                esFireRateElapsedTime[i] = 0;
                esFireDrawElapsedTime[i] = 0;
                esFireObjectSpeedRef[i] = fireObjSpeed + difficultyInGame;
                esFireObjIsMissile[i] = fireObjIsMissile;
                esShipCollisionDamage[i] = 700;
                boundingSphereCorrection[i] = bsCorr;
                esAttractorGravity[i] = attGrav;
                esIsAttractor[i] = false;
                esCanFireBackwards[i] = true;
                esHoldFire[i] = false;
                esCanFire[i] = true;
                esDisplayCoordY[i] = 30;
                esDisplayCoordX[i] = 20;
                esNameXOffSet[i] = 0;
                esCanBeCollected[i] = false;
                esAttachedTo[i] = attachedTo;
                esReadyToCollect[i] = false;
                esIsStaticWeapon[i] = false;
                esIsEscort[i] = false;
                esIsCrashing[i] = false;
                esFireStartOffsetX[i] = 0;
                // Thirty shot slots per ship, the largest pool set here, so esFireObject's second
                // dimension must hold at least 30.
                esMaxNumFireObjects[i] = 30;
                esFireStright[i] = false;
                esLeaveParticles[i] = false;
                esIsGroundUnit[i] = false;

                for (int j = 0; j < esMaxNumFireObjects[i]; j++)
                {
                    esFireObject[i, j] = new GameObject();
                    esFireObject[i, j].model = Content.Load<Microsoft.Xna.Framework.Graphics.Model>("Models\\AC3D_BlueSphere");
                    esFireObject[i, j].scale = 5;
                    esFireObject[i, j].alive = false;
                    esFireObjectSpeed[i, j] = fireObjSpeed + difficultyInGame;
                }
            }
        }
    }
}
