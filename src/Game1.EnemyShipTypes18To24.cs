/*
 * Sets up ground weapon enemies by writing into shared per-enemy parallel arrays of Game1. Each
 * call fills one slot per index, from numShipsStart up to but not including numShipsEnd. Every
 * method runs the same steps: build a new GameObject, derive hits, damage, score and credit from
 * difficultyInGame and the scale ratio, draw per-slot speeds and a fire interval, set flags, then
 * build a pool of ten inactive projectiles. They differ in model, name, Y rotation, hit and damage
 * multipliers, collision damage and vertical fire offset. A slot written twice keeps only the
 * later configuration.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;
using Microsoft.Xna.Framework.Input.Touch;
using System.Xml.Serialization;

namespace IxriTia
{
    /// <summary>
    /// This is the main type for your game
    /// </summary>
    public partial class Game1 : Microsoft.Xna.Framework.Game
    {
        /// <summary>
        /// Configures slots numShipsStart to numShipsEnd - 1 with the Gun2a model. If numShipsEnd
        /// is not greater than numShipsStart, the loop body never runs and nothing changes. Every
        /// index in the range must fit the shared arrays, or the first out-of-range write throws
        /// IndexOutOfRangeException after the earlier slots have already been written. The rotation
        /// flags, spin speeds, shuttle bounds, attGrav and attachedTo are copied unchanged; speeds,
        /// score and fire rate are derived from the other parameters.
        /// </summary>
        public void EnemyShipType18(int numShipsStart, int numShipsEnd, float scale, float dScale, int fireRateMin, int firerateMax, float fireObjSpeed, float bsCorr, float xSpeed, float ySpeed, float rndXSpeedMin, float rndXSpeedMax, float rndYSpeedMin, float rndYSpeedMax, bool rotInX, bool rotInY, bool rotInZ, float spinSpeedX, float spinSpeedY, float spinSpeedZ, bool fireObjIsMissile, float shuttleL, float shuttleR, int attGrav, int attachedTo)
        {
            for (int e = numShipsStart; e < numShipsEnd; e++)
            {

                // A new GameObject replaces whatever the slot held, so nothing from an earlier
                // enemy survives on the object itself. The parallel arrays are reset field by
                // field below.
                esShipObject[e] = new GameObject();
                // The XNA ContentManager caches loaded assets by name, so after the first load
                // every slot using this model shares the same Model instance.
                esShipObject[e].model = Content.Load<Model>("Models\\Gun2a");
                // A yaw of 270 degrees, about 4.712 radians after ToRadians, with no pitch or
                // roll. The projectiles built below get the same Y rotation.
                esShipObject[e].rotation = new Vector3(MathHelper.ToRadians(0), MathHelper.ToRadians(270), 0);
                esShipObject[e].alive = true;
                esShipObject[e].scale = scale;
                // Keeps the starting scale apart from the object's live scale, so the value set
                // here stays available even if the object's scale changes.
                esScaleReset[e] = scale;
                esName[e] = "Turret";
                esRotateInX[e] = rotInX;
                esRotateInY[e] = rotInY;
                esRotateInZ[e] = rotInZ;
                esSpinSpeedX[e] = spinSpeedX;
                esSpinSpeedY[e] = spinSpeedY;
                esSpinSpeedZ[e] = spinSpeedZ;
                esRegHit[e] = true;
                // Zeroing the hit counter means a reused slot starts undamaged.
                esHitsReceived[e] = 0;
                // Durability is multiplied by difficulty and truncated toward zero by the int
                // cast. For example, difficultyInGame 1.25 gives 300 * 1.25 = 375 hits.
                esHitsToDestroy[e] = (int)(300 * difficultyInGame);
                // Damage dealt also scales with difficulty. For example, 20 * 1.125 = 22.5, which
                // truncates to 22.
                esDamageInf[e] = (int)(20 * difficultyInGame);
                // The reward grows as scale shrinks relative to dScale. For example, dScale 2 with
                // scale 1 gives 150 * 2 = 300, while scale 4 gives 150 * 0.5 = 75. Credit on the
                // next line uses the same expression, so the two always match.
                esDestroyScore[e] = (int)(150 * (dScale / scale));
                esCredit[e] = (int)(150 * (dScale / scale));

                // Each slot gets its own random factor, so ships built by one call can move at
                // different rates. For example, xSpeed 2 with a drawn factor of 0.75 gives an
                // increment of 1.5. The Y increment on the next line is derived the same way from
                // its own range.
                esXIncrement[e] = xSpeed * RandomBetweenFloat(rndXSpeedMin, rndXSpeedMax);
                esYIncrement[e] = ySpeed * RandomBetweenFloat(rndYSpeedMin, rndYSpeedMax);
                // Stores the starting X increment as a float value, so later writes to
                // esXIncrement leave this reference unchanged.
                esSpeedXRef[e] = esXIncrement[e];

                // The left and right shuttle bounds are stored exactly as passed in.
                shuttleLeft[e] = shuttleL;
                shuttleRight[e] = shuttleR;

                // The interval is drawn separately for each slot, so turrets set up together can
                // get different fire intervals. The elapsed counters on the following lines start
                // at zero, so no time carries over from an earlier use of the slot.
                esFireRateTime[e] = RandomBetweenInt(fireRateMin, firerateMax); ;
                esFireDrawTime[e] = 10;
                esFireRateElapsedTime[e] = 0;
                esFireDrawElapsedTime[e] = 0;
                // Difficulty is added here, not multiplied. For example, fireObjSpeed 8 with
                // difficultyInGame 1.5 gives 9.5. The same sum seeds each projectile's own speed
                // in the loop below.
                esFireObjectSpeedRef[e] = fireObjSpeed + difficultyInGame;
                esFireObjIsMissile[e] = fireObjIsMissile;
                // Types 18, 22 and 23 use a collision damage of 500. Types 19, 20, 21 and 24 use
                // 70000.
                esShipCollisionDamage[e] = 500;
                boundingSphereCorrection[e] = bsCorr;
                // The attractor gravity value is stored even though esIsAttractor is set to false
                // on the next line.
                esAttractorGravity[e] = attGrav;
                esIsAttractor[e] = false;
                esCanFireBackwards[e] = false;
                esHoldFire[e] = false;
                esCanFire[e] = true;
                esDisplayCoordY[e] = 30;
                esDisplayCoordX[e] = 20;
                esNameXOffSet[e] = 0;
                esCanBeCollected[e] = false;
                // attachedTo is copied as given. It is not compared against the range of slots
                // being configured.
                esAttachedTo[e] = attachedTo;
                esReadyToCollect[e] = false;
                esIsStaticWeapon[e] = false;
                esIsEscort[e] = false;
                esIsCrashing[e] = false;
                esFireStartOffsetX[e] = 0;
                esFireStright[e] = false;
                // The ground-unit flag is true here, and the static-weapon, escort, collectable
                // and crashing flags are false. These flags have the same values in all seven
                // methods.
                esIsGroundUnit[e] = true;
                // Caps the projectile pool at ten. The loop below reads this value, so the second
                // dimension of esFireObject and esFireObjectSpeed must hold at least ten entries
                // per slot.
                esMaxNumFireObjects[e] = 10;

                esLeaveParticles[e] = false;
                // Vertical offset for the firing point. Type 18 uses 100, as does type 23; the
                // other types use 50 or 80.
                esFireOffsetY[e] = 100;

                // Builds a fresh projectile pool for this slot. Any earlier projectile objects at
                // these indices are replaced, even ones that were alive.
                for (int i = 0; i < esMaxNumFireObjects[e]; i++)
                {
                    esFireObject[e, i] = new GameObject();
                    // All projectiles load the same sphere asset name, so every pool shares the
                    // cached Model.
                    esFireObject[e, i].model = Content.Load<Model>("Models\\AC3D_BlueSphere");
                    esFireObject[e, i].scale = 5;
                    // Projectiles are created with alive false, so a newly configured slot starts
                    // with no shot in flight.
                    esFireObject[e, i].alive = false;
                    esFireObject[e, i].rotation = new Vector3(0, MathHelper.ToRadians(270), 0);
                    // Each projectile gets its own speed entry, initialised from the same sum as
                    // esFireObjectSpeedRef. If these entries change, the per-slot reference value
                    // is kept separately.
                    esFireObjectSpeed[e, i] = fireObjSpeed + difficultyInGame;
                }
            }
        }

        /// <summary>
        /// Runs the same steps as EnemyShipType18, with these differences: the Gun3a model, 250
        /// hits and 25 damage per unit of difficulty, collision damage 70000 and a fire offset of
        /// 50.
        /// </summary>
        public void EnemyShipType19(int numShipsStart, int numShipsEnd, float scale, float dScale, int fireRateMin, int firerateMax, float fireObjSpeed, float bsCorr, float xSpeed, float ySpeed, float rndXSpeedMin, float rndXSpeedMax, float rndYSpeedMin, float rndYSpeedMax, bool rotInX, bool rotInY, bool rotInZ, float spinSpeedX, float spinSpeedY, float spinSpeedZ, bool fireObjIsMissile, float shuttleL, float shuttleR, int attGrav, int attachedTo)
        {
            for (int e = numShipsStart; e < numShipsEnd; e++)
            {

                esShipObject[e] = new GameObject();
                esShipObject[e].model = Content.Load<Model>("Models\\Gun3a");
                esShipObject[e].rotation = new Vector3(MathHelper.ToRadians(0), MathHelper.ToRadians(270), 0);
                esShipObject[e].alive = true;
                esShipObject[e].scale = scale;
                esScaleReset[e] = scale;
                esName[e] = "MISSILE TURRET";
                esRotateInX[e] = rotInX;
                esRotateInY[e] = rotInY;
                esRotateInZ[e] = rotInZ;
                esSpinSpeedX[e] = spinSpeedX;
                esSpinSpeedY[e] = spinSpeedY;
                esSpinSpeedZ[e] = spinSpeedZ;
                esRegHit[e] = true;
                esHitsReceived[e] = 0;
                // A lower multiplier than type 18. For example, 250 * 1.25 = 312.5, which
                // truncates to 312 hits.
                esHitsToDestroy[e] = (int)(250 * difficultyInGame);
                // For example, 25 * 1.125 = 28.125, which truncates to 28 damage.
                esDamageInf[e] = (int)(25 * difficultyInGame);
                esDestroyScore[e] = (int)(150 * (dScale / scale));
                // Score and credit use the same expression as in type 18, so this type earns 150 *
                // (dScale / scale) as well.
                esCredit[e] = (int)(150 * (dScale / scale));

                // As in type 18, each slot draws its own speed factors, so ships from one call can
                // move at different rates.
                esXIncrement[e] = xSpeed * RandomBetweenFloat(rndXSpeedMin, rndXSpeedMax);
                esYIncrement[e] = ySpeed * RandomBetweenFloat(rndYSpeedMin, rndYSpeedMax);
                esSpeedXRef[e] = esXIncrement[e];

                shuttleLeft[e] = shuttleL;
                shuttleRight[e] = shuttleR;

                // The fire interval is drawn separately for each slot, as in type 18.
                esFireRateTime[e] = RandomBetweenInt(fireRateMin, firerateMax); ;
                esFireDrawTime[e] = 10;
                esFireRateElapsedTime[e] = 0;
                esFireDrawElapsedTime[e] = 0;
                esFireObjectSpeedRef[e] = fireObjSpeed + difficultyInGame;
                esFireObjIsMissile[e] = fireObjIsMissile;
                // 70000 is 140 times the 500 used by types 18, 22 and 23.
                esShipCollisionDamage[e] = 70000;
                boundingSphereCorrection[e] = bsCorr;
                esAttractorGravity[e] = attGrav;
                esIsAttractor[e] = false;
                esCanFireBackwards[e] = false;
                esHoldFire[e] = false;
                esCanFire[e] = true;
                esDisplayCoordY[e] = 30;
                esDisplayCoordX[e] = 20;
                esNameXOffSet[e] = 0;
                esCanBeCollected[e] = false;
                esAttachedTo[e] = attachedTo;
                esReadyToCollect[e] = false;
                esIsStaticWeapon[e] = false;
                esIsEscort[e] = false;
                esIsCrashing[e] = false;
                esFireStartOffsetX[e] = 0;
                esFireStright[e] = false;
                esIsGroundUnit[e] = true;
                esMaxNumFireObjects[e] = 5;
                esMaxNumFireObjects[e] = 10;

                esLeaveParticles[e] = false;
                // Half the vertical fire offset of type 18.
                esFireOffsetY[e] = 50;

                for (int i = 0; i < esMaxNumFireObjects[e]; i++)
                {
                    esFireObject[e, i] = new GameObject();
                    esFireObject[e, i].model = Content.Load<Model>("Models\\AC3D_BlueSphere");
                    esFireObject[e, i].scale = 5;
                    esFireObject[e, i].alive = false;
                    esFireObject[e, i].rotation = new Vector3(0, MathHelper.ToRadians(270), 0);
                    esFireObjectSpeed[e, i] = fireObjSpeed + difficultyInGame;
                }
            }
        }


        /// <summary>
        /// Runs the same steps as EnemyShipType19, with these differences: the Gun4a model, 300
        /// hits and 30 damage per unit of difficulty. It shares the "MISSILE SILO" name with type
        /// 21.
        /// </summary>
        public void EnemyShipType20(int numShipsStart, int numShipsEnd, float scale, float dScale, int fireRateMin, int firerateMax, float fireObjSpeed, float bsCorr, float xSpeed, float ySpeed, float rndXSpeedMin, float rndXSpeedMax, float rndYSpeedMin, float rndYSpeedMax, bool rotInX, bool rotInY, bool rotInZ, float spinSpeedX, float spinSpeedY, float spinSpeedZ, bool fireObjIsMissile, float shuttleL, float shuttleR, int attGrav, int attachedTo)
        {
            for (int e = numShipsStart; e < numShipsEnd; e++)
            {

                esShipObject[e] = new GameObject();
                esShipObject[e].model = Content.Load<Model>("Models\\Gun4a");
                esShipObject[e].rotation = new Vector3(MathHelper.ToRadians(0), MathHelper.ToRadians(270), 0);
                esShipObject[e].alive = true;
                esShipObject[e].scale = scale;
                esScaleReset[e] = scale;
                esName[e] = "MISSILE SILO";
                esRotateInX[e] = rotInX;
                esRotateInY[e] = rotInY;
                esRotateInZ[e] = rotInZ;
                esSpinSpeedX[e] = spinSpeedX;
                esSpinSpeedY[e] = spinSpeedY;
                esSpinSpeedZ[e] = spinSpeedZ;
                esRegHit[e] = true;
                esHitsReceived[e] = 0;
                // Same durability multiplier as type 18. For example, 300 * 1.25 = 375 hits.
                esHitsToDestroy[e] = (int)(300 * difficultyInGame);
                // For example, 30 * 1.125 = 33.75, which truncates to 33 damage.
                esDamageInf[e] = (int)(30 * difficultyInGame);
                esDestroyScore[e] = (int)(150 * (dScale / scale));
                esCredit[e] = (int)(150 * (dScale / scale));

                esXIncrement[e] = xSpeed * RandomBetweenFloat(rndXSpeedMin, rndXSpeedMax);
                esYIncrement[e] = ySpeed * RandomBetweenFloat(rndYSpeedMin, rndYSpeedMax);
                esSpeedXRef[e] = esXIncrement[e];

                shuttleLeft[e] = shuttleL;
                shuttleRight[e] = shuttleR;

                // The interval is drawn separately for each slot, as in the other types.
                esFireRateTime[e] = RandomBetweenInt(fireRateMin, firerateMax); ;
                esFireDrawTime[e] = 10;
                esFireRateElapsedTime[e] = 0;
                esFireDrawElapsedTime[e] = 0;
                // As elsewhere, difficulty is added to the projectile speed rather than
                // multiplied.
                esFireObjectSpeedRef[e] = fireObjSpeed + difficultyInGame;
                esFireObjIsMissile[e] = fireObjIsMissile;
                // Same collision damage as types 19, 21 and 24.
                esShipCollisionDamage[e] = 70000;
                boundingSphereCorrection[e] = bsCorr;
                esAttractorGravity[e] = attGrav;
                esIsAttractor[e] = false;
                esCanFireBackwards[e] = false;
                esHoldFire[e] = false;
                esCanFire[e] = true;
                esDisplayCoordY[e] = 30;
                esDisplayCoordX[e] = 20;
                esNameXOffSet[e] = 0;
                esCanBeCollected[e] = false;
                esAttachedTo[e] = attachedTo;
                esReadyToCollect[e] = false;
                esIsStaticWeapon[e] = false;
                esIsEscort[e] = false;
                esIsCrashing[e] = false;
                esFireStartOffsetX[e] = 0;
                esFireStright[e] = false;
                esIsGroundUnit[e] = true;
                esMaxNumFireObjects[e] = 5;
                esMaxNumFireObjects[e] = 10;

                esLeaveParticles[e] = false;
                // Same fire offset as types 19, 22 and 24.
                esFireOffsetY[e] = 50;

                for (int i = 0; i < esMaxNumFireObjects[e]; i++)
                {
                    esFireObject[e, i] = new GameObject();
                    esFireObject[e, i].model = Content.Load<Model>("Models\\AC3D_BlueSphere");
                    esFireObject[e, i].scale = 5;
                    esFireObject[e, i].alive = false;
                    esFireObject[e, i].rotation = new Vector3(0, MathHelper.ToRadians(270), 0);
                    esFireObjectSpeed[e, i] = fireObjSpeed + difficultyInGame;
                }
            }
        }


        /// <summary>
        /// Runs the same steps as the other types, with these differences: the Gun5a model, a yaw
        /// of 90 degrees, 250 hits and 25 damage per unit of difficulty, collision damage 70000 and
        /// a fire offset of 80.
        /// </summary>
        public void EnemyShipType21(int numShipsStart, int numShipsEnd, float scale, float dScale, int fireRateMin, int firerateMax, float fireObjSpeed, float bsCorr, float xSpeed, float ySpeed, float rndXSpeedMin, float rndXSpeedMax, float rndYSpeedMin, float rndYSpeedMax, bool rotInX, bool rotInY, bool rotInZ, float spinSpeedX, float spinSpeedY, float spinSpeedZ, bool fireObjIsMissile, float shuttleL, float shuttleR, int attGrav, int attachedTo)
        {
            for (int e = numShipsStart; e < numShipsEnd; e++)
            {

                esShipObject[e] = new GameObject();
                esShipObject[e].model = Content.Load<Model>("Models\\Gun5a");
                // The only type in this group with a 90 degree yaw, about 1.571 radians. That is
                // half a turn from the 270 used by the others. The projectiles below still get
                // 270.
                esShipObject[e].rotation = new Vector3(MathHelper.ToRadians(0), MathHelper.ToRadians(90), 0);
                esShipObject[e].alive = true;
                esShipObject[e].scale = scale;
                esScaleReset[e] = scale;
                esName[e] = "MISSILE SILO";
                esRotateInX[e] = rotInX;
                esRotateInY[e] = rotInY;
                esRotateInZ[e] = rotInZ;
                esSpinSpeedX[e] = spinSpeedX;
                esSpinSpeedY[e] = spinSpeedY;
                esSpinSpeedZ[e] = spinSpeedZ;
                esRegHit[e] = true;
                esHitsReceived[e] = 0;
                // Same durability multiplier as type 19. For example, 250 * 1.25 = 312.5, which
                // truncates to 312 hits.
                esHitsToDestroy[e] = (int)(250 * difficultyInGame);
                // For example, 25 * 1.125 = 28.125, which truncates to 28 damage.
                esDamageInf[e] = (int)(25 * difficultyInGame);
                esDestroyScore[e] = (int)(150 * (dScale / scale));
                esCredit[e] = (int)(150 * (dScale / scale));

                esXIncrement[e] = xSpeed * RandomBetweenFloat(rndXSpeedMin, rndXSpeedMax);
                esYIncrement[e] = ySpeed * RandomBetweenFloat(rndYSpeedMin, rndYSpeedMax);
                esSpeedXRef[e] = esXIncrement[e];

                shuttleLeft[e] = shuttleL;
                shuttleRight[e] = shuttleR;

                esFireRateTime[e] = RandomBetweenInt(fireRateMin, firerateMax); ;
                esFireDrawTime[e] = 10;
                esFireRateElapsedTime[e] = 0;
                esFireDrawElapsedTime[e] = 0;
                esFireObjectSpeedRef[e] = fireObjSpeed + difficultyInGame;
                esFireObjIsMissile[e] = fireObjIsMissile;
                // Same collision damage as types 19, 20 and 24.
                esShipCollisionDamage[e] = 70000;
                boundingSphereCorrection[e] = bsCorr;
                esAttractorGravity[e] = attGrav;
                esIsAttractor[e] = false;
                esCanFireBackwards[e] = false;
                esHoldFire[e] = false;
                esCanFire[e] = true;
                esDisplayCoordY[e] = 30;
                esDisplayCoordX[e] = 20;
                esNameXOffSet[e] = 0;
                esCanBeCollected[e] = false;
                esAttachedTo[e] = attachedTo;
                esReadyToCollect[e] = false;
                esIsStaticWeapon[e] = false;
                esIsEscort[e] = false;
                esIsCrashing[e] = false;
                esFireStartOffsetX[e] = 0;
                esFireStright[e] = false;
                esIsGroundUnit[e] = true;
                esMaxNumFireObjects[e] = 10;

                esLeaveParticles[e] = false;
                // A fire offset of 80, between the 50 and 100 used by the other types.
                esFireOffsetY[e] = 80;

                for (int i = 0; i < esMaxNumFireObjects[e]; i++)
                {
                    esFireObject[e, i] = new GameObject();
                    esFireObject[e, i].model = Content.Load<Model>("Models\\AC3D_BlueSphere");
                    esFireObject[e, i].scale = 5;
                    esFireObject[e, i].alive = false;
                    // Projectile yaw stays at 270 even though this ship's yaw is 90.
                    esFireObject[e, i].rotation = new Vector3(0, MathHelper.ToRadians(270), 0);
                    esFireObjectSpeed[e, i] = fireObjSpeed + difficultyInGame;
                }
            }
        }


        /// <summary>
        /// Runs the same steps as the other types, with these differences: the Gun6a model, the
        /// highest durability multiplier here at 320 per unit of difficulty, 40 damage, collision
        /// damage 500 and a fire offset of 50.
        /// </summary>
        public void EnemyShipType22(int numShipsStart, int numShipsEnd, float scale, float dScale, int fireRateMin, int firerateMax, float fireObjSpeed, float bsCorr, float xSpeed, float ySpeed, float rndXSpeedMin, float rndXSpeedMax, float rndYSpeedMin, float rndYSpeedMax, bool rotInX, bool rotInY, bool rotInZ, float spinSpeedX, float spinSpeedY, float spinSpeedZ, bool fireObjIsMissile, float shuttleL, float shuttleR, int attGrav, int attachedTo)
        {
            for (int e = numShipsStart; e < numShipsEnd; e++)
            {

                esShipObject[e] = new GameObject();
                esShipObject[e].model = Content.Load<Model>("Models\\Gun6a");
                esShipObject[e].rotation = new Vector3(MathHelper.ToRadians(0), MathHelper.ToRadians(270), 0);
                esShipObject[e].alive = true;
                esShipObject[e].scale = scale;
                esScaleReset[e] = scale;
                esName[e] = "Turret";
                esRotateInX[e] = rotInX;
                esRotateInY[e] = rotInY;
                esRotateInZ[e] = rotInZ;
                esSpinSpeedX[e] = spinSpeedX;
                esSpinSpeedY[e] = spinSpeedY;
                esSpinSpeedZ[e] = spinSpeedZ;
                esRegHit[e] = true;
                esHitsReceived[e] = 0;
                // For example, 320 * 1.25 = 400 hits, the most of any type at that difficulty.
                esHitsToDestroy[e] = (int)(320 * difficultyInGame);
                // For example, 40 * 1.125 = 45 damage.
                esDamageInf[e] = (int)(40 * difficultyInGame);
                esDestroyScore[e] = (int)(150 * (dScale / scale));
                esCredit[e] = (int)(150 * (dScale / scale));

                esXIncrement[e] = xSpeed * RandomBetweenFloat(rndXSpeedMin, rndXSpeedMax);
                esYIncrement[e] = ySpeed * RandomBetweenFloat(rndYSpeedMin, rndYSpeedMax);
                esSpeedXRef[e] = esXIncrement[e];

                shuttleLeft[e] = shuttleL;
                shuttleRight[e] = shuttleR;

                esFireRateTime[e] = RandomBetweenInt(fireRateMin, firerateMax); ;
                esFireDrawTime[e] = 10;
                esFireRateElapsedTime[e] = 0;
                esFireDrawElapsedTime[e] = 0;
                esFireObjectSpeedRef[e] = fireObjSpeed + difficultyInGame;
                esFireObjIsMissile[e] = fireObjIsMissile;
                // Same collision damage as types 18 and 23.
                esShipCollisionDamage[e] = 500;
                boundingSphereCorrection[e] = bsCorr;
                esAttractorGravity[e] = attGrav;
                esIsAttractor[e] = false;
                esCanFireBackwards[e] = false;
                esHoldFire[e] = false;
                esCanFire[e] = true;
                esDisplayCoordY[e] = 30;
                esDisplayCoordX[e] = 20;
                esNameXOffSet[e] = 0;
                esCanBeCollected[e] = false;
                esAttachedTo[e] = attachedTo;
                esReadyToCollect[e] = false;
                esIsStaticWeapon[e] = false;
                esIsEscort[e] = false;
                esIsCrashing[e] = false;
                esFireStartOffsetX[e] = 0;
                esFireStright[e] = false;
                esIsGroundUnit[e] = true;
                esMaxNumFireObjects[e] = 10;

                esLeaveParticles[e] = false;
                // Same fire offset as types 19, 20 and 24.
                esFireOffsetY[e] = 50;

                for (int i = 0; i < esMaxNumFireObjects[e]; i++)
                {
                    esFireObject[e, i] = new GameObject();
                    esFireObject[e, i].model = Content.Load<Model>("Models\\AC3D_BlueSphere");
                    esFireObject[e, i].scale = 5;
                    esFireObject[e, i].alive = false;
                    esFireObject[e, i].rotation = new Vector3(0, MathHelper.ToRadians(270), 0);
                    esFireObjectSpeed[e, i] = fireObjSpeed + difficultyInGame;
                }
            }
        }

        /// <summary>
        /// Runs the same steps as the other types, with these differences: the Gun7a model, 300
        /// hits, the highest damage multiplier here at 50 per unit of difficulty, collision damage
        /// 500 and a fire offset of 100, matching type 18.
        /// </summary>
        public void EnemyShipType23(int numShipsStart, int numShipsEnd, float scale, float dScale, int fireRateMin, int firerateMax, float fireObjSpeed, float bsCorr, float xSpeed, float ySpeed, float rndXSpeedMin, float rndXSpeedMax, float rndYSpeedMin, float rndYSpeedMax, bool rotInX, bool rotInY, bool rotInZ, float spinSpeedX, float spinSpeedY, float spinSpeedZ, bool fireObjIsMissile, float shuttleL, float shuttleR, int attGrav, int attachedTo)
        {
            for (int e = numShipsStart; e < numShipsEnd; e++)
            {

                esShipObject[e] = new GameObject();
                esShipObject[e].model = Content.Load<Model>("Models\\Gun7a");
                esShipObject[e].rotation = new Vector3(MathHelper.ToRadians(0), MathHelper.ToRadians(270), 0);
                esShipObject[e].alive = true;
                esShipObject[e].scale = scale;
                esScaleReset[e] = scale;
                esName[e] = "Turret";
                esRotateInX[e] = rotInX;
                esRotateInY[e] = rotInY;
                esRotateInZ[e] = rotInZ;
                esSpinSpeedX[e] = spinSpeedX;
                esSpinSpeedY[e] = spinSpeedY;
                esSpinSpeedZ[e] = spinSpeedZ;
                esRegHit[e] = true;
                esHitsReceived[e] = 0;
                // For example, 300 * 1.25 = 375 hits, as for types 18, 20 and 24.
                esHitsToDestroy[e] = (int)(300 * difficultyInGame);
                // For example, 50 * 1.125 = 56.25, which truncates to 56 damage.
                esDamageInf[e] = (int)(50 * difficultyInGame);
                esDestroyScore[e] = (int)(150 * (dScale / scale));
                esCredit[e] = (int)(150 * (dScale / scale));

                esXIncrement[e] = xSpeed * RandomBetweenFloat(rndXSpeedMin, rndXSpeedMax);
                esYIncrement[e] = ySpeed * RandomBetweenFloat(rndYSpeedMin, rndYSpeedMax);
                esSpeedXRef[e] = esXIncrement[e];

                shuttleLeft[e] = shuttleL;
                shuttleRight[e] = shuttleR;

                esFireRateTime[e] = RandomBetweenInt(fireRateMin, firerateMax); ;
                esFireDrawTime[e] = 10;
                esFireRateElapsedTime[e] = 0;
                esFireDrawElapsedTime[e] = 0;
                esFireObjectSpeedRef[e] = fireObjSpeed + difficultyInGame;
                esFireObjIsMissile[e] = fireObjIsMissile;
                // Same collision damage as types 18 and 22.
                esShipCollisionDamage[e] = 500;
                boundingSphereCorrection[e] = bsCorr;
                esAttractorGravity[e] = attGrav;
                esIsAttractor[e] = false;
                esCanFireBackwards[e] = false;
                esHoldFire[e] = false;
                esCanFire[e] = true;
                esDisplayCoordY[e] = 30;
                esDisplayCoordX[e] = 20;
                esNameXOffSet[e] = 0;
                esCanBeCollected[e] = false;
                esAttachedTo[e] = attachedTo;
                esReadyToCollect[e] = false;
                esIsStaticWeapon[e] = false;
                esIsEscort[e] = false;
                esIsCrashing[e] = false;
                esFireStartOffsetX[e] = 0;
                esFireStright[e] = false;
                esIsGroundUnit[e] = true;
                esMaxNumFireObjects[e] = 10;

                esLeaveParticles[e] = false;
                // Same fire offset as type 18.
                esFireOffsetY[e] = 100;

                for (int i = 0; i < esMaxNumFireObjects[e]; i++)
                {
                    esFireObject[e, i] = new GameObject();
                    esFireObject[e, i].model = Content.Load<Model>("Models\\AC3D_BlueSphere");
                    esFireObject[e, i].scale = 5;
                    esFireObject[e, i].alive = false;
                    esFireObject[e, i].rotation = new Vector3(0, MathHelper.ToRadians(270), 0);
                    esFireObjectSpeed[e, i] = fireObjSpeed + difficultyInGame;
                }
            }
        }

        /// <summary>
        /// Runs the same steps as the other types, with these differences: the Gun8a model, the
        /// "MISSILE TURRET" name shared with type 19, 300 hits and 40 damage per unit of
        /// difficulty, collision damage 70000 and a fire offset of 50.
        /// </summary>
        public void EnemyShipType24(int numShipsStart, int numShipsEnd, float scale, float dScale, int fireRateMin, int firerateMax, float fireObjSpeed, float bsCorr, float xSpeed, float ySpeed, float rndXSpeedMin, float rndXSpeedMax, float rndYSpeedMin, float rndYSpeedMax, bool rotInX, bool rotInY, bool rotInZ, float spinSpeedX, float spinSpeedY, float spinSpeedZ, bool fireObjIsMissile, float shuttleL, float shuttleR, int attGrav, int attachedTo)
        {
            for (int e = numShipsStart; e < numShipsEnd; e++)
            {

                esShipObject[e] = new GameObject();
                esShipObject[e].model = Content.Load<Model>("Models\\Gun8a");
                esShipObject[e].rotation = new Vector3(MathHelper.ToRadians(0), MathHelper.ToRadians(270), 0);
                esShipObject[e].alive = true;
                esShipObject[e].scale = scale;
                esScaleReset[e] = scale;
                esName[e] = "MISSILE TURRET";
                esRotateInX[e] = rotInX;
                esRotateInY[e] = rotInY;
                esRotateInZ[e] = rotInZ;
                esSpinSpeedX[e] = spinSpeedX;
                esSpinSpeedY[e] = spinSpeedY;
                esSpinSpeedZ[e] = spinSpeedZ;
                esRegHit[e] = true;
                esHitsReceived[e] = 0;
                // For example, 300 * 1.25 = 375 hits.
                esHitsToDestroy[e] = (int)(300 * difficultyInGame);
                // Same damage multiplier as type 22. For example, 40 * 1.125 = 45.
                esDamageInf[e] = (int)(40 * difficultyInGame);
                esDestroyScore[e] = (int)(150 * (dScale / scale));
                // Credit matches the destroy score because both come from the same expression.
                esCredit[e] = (int)(150 * (dScale / scale));

                esXIncrement[e] = xSpeed * RandomBetweenFloat(rndXSpeedMin, rndXSpeedMax);
                esYIncrement[e] = ySpeed * RandomBetweenFloat(rndYSpeedMin, rndYSpeedMax);
                esSpeedXRef[e] = esXIncrement[e];

                shuttleLeft[e] = shuttleL;
                shuttleRight[e] = shuttleR;

                esFireRateTime[e] = RandomBetweenInt(fireRateMin, firerateMax); ;
                esFireDrawTime[e] = 10;
                esFireRateElapsedTime[e] = 0;
                esFireDrawElapsedTime[e] = 0;
                esFireObjectSpeedRef[e] = fireObjSpeed + difficultyInGame;
                esFireObjIsMissile[e] = fireObjIsMissile;
                // Same collision damage as types 19, 20 and 21.
                esShipCollisionDamage[e] = 70000;
                boundingSphereCorrection[e] = bsCorr;
                esAttractorGravity[e] = attGrav;
                esIsAttractor[e] = false;
                esCanFireBackwards[e] = false;
                esHoldFire[e] = false;
                esCanFire[e] = true;
                esDisplayCoordY[e] = 30;
                esDisplayCoordX[e] = 20;
                esNameXOffSet[e] = 0;
                esCanBeCollected[e] = false;
                esAttachedTo[e] = attachedTo;
                esReadyToCollect[e] = false;
                esIsStaticWeapon[e] = false;
                esIsEscort[e] = false;
                esIsCrashing[e] = false;
                esFireStartOffsetX[e] = 0;
                esFireStright[e] = false;
                esIsGroundUnit[e] = true;
                esMaxNumFireObjects[e] = 5;
                esMaxNumFireObjects[e] = 10;

                esLeaveParticles[e] = false;
                // Same fire offset as types 19, 20 and 22.
                esFireOffsetY[e] = 50;

                // Each loop replaces the slot's ten projectiles with new inactive objects, as in
                // every other type.
                for (int i = 0; i < esMaxNumFireObjects[e]; i++)
                {
                    esFireObject[e, i] = new GameObject();
                    esFireObject[e, i].model = Content.Load<Model>("Models\\AC3D_BlueSphere");
                    esFireObject[e, i].scale = 5;
                    esFireObject[e, i].alive = false;
                    esFireObject[e, i].rotation = new Vector3(0, MathHelper.ToRadians(270), 0);
                    // The per-projectile speed starts equal to this slot's esFireObjectSpeedRef.
                    esFireObjectSpeed[e, i] = fireObjSpeed + difficultyInGame;
                }
            }
        }

    }
}
