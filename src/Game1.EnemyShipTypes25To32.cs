/*
 * Sets up enemy ship types 25 to 32 by writing per-ship settings into the game's parallel arrays,
 * one slot for each index from numShipsStart up to but not including numShipsEnd. Each method
 * creates a new GameObject for each slot and loads its model through the content manager. It also
 * rolls random speeds and a fire interval, and scales hits, damage and projectile speed by
 * difficultyInGame. Types 25 and 26 are flagged as ground units that can fire and build a pool of
 * inactive projectile objects for each slot. Types 27 to 32 use the boss models, set esCanFire to
 * false, give zero score and credit, and build no projectiles. Calls that cover the same indices
 * overwrite each other, and the last call wins.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Storage;

namespace IxriTia  
{
    /// <summary>
    /// This is the main type for your game
    /// </summary>
    public partial class Game1 : Microsoft.Xna.Framework.Game
    {
        //enemy space ship arrays
        //ES2 - missle silo type 4 - enemy ship 25
        public void EnemyShipType25(int numShipsStart, int numShipsEnd,
            float scale, float dScale, int fireRateMin, int firerateMax,
            float fireObjSpeed, float bsCorr, float xSpeed, float ySpeed, float rndXSpeedMin,
            float rndXSpeedMax, float rndYSpeedMin, float rndYSpeedMax, 
            bool rotInX, bool rotInY, bool rotInZ, float spinSpeedX, 
            float spinSpeedY, float spinSpeedZ, bool fireObjIsMissile,
            float shuttleL, float shuttleR, int attGrav, int attachedTo)
        {
            // Fills every slot from numShipsStart up to but not including numShipsEnd with a
            // missile silo using the Gun9a model. With 4 and 7 it sets slots 4, 5 and 6; with
            // start equal to or above end it does nothing. Every array written here must hold at
            // least numShipsEnd entries, or the indexing throws.
            for (int e = numShipsStart; e < numShipsEnd; e++)
            {
                // A new GameObject replaces whatever the slot held, so calling again over the same
                // range resets those ships instead of editing them in place.
                esShipObject[e] = new GameObject();
                // ContentManager caches assets by name, so after the first load of this path,
                // later loads return the same Model without reading it again.
                esShipObject[e].model = Content.Load<Model>("Models\\Gun9a");
                // MathHelper.ToRadians turns 270 degrees into about 4.712 radians for the Y angle.
                // Type 26 uses 90 degrees here, which turns its model the other way around Y.
                esShipObject[e].rotation = new Vector3(MathHelper.ToRadians(0), MathHelper.ToRadians(270), 0);
                esShipObject[e].alive = true;
                esShipObject[e].scale = scale;
                // esScaleReset keeps the starting scale apart from the scale stored on the
                // GameObject, so the original size stays on record even if the object's scale is
                // later changed.
                esScaleReset[e] = scale;
                esName[e] = "MISSILE SILO";
                esRotateInX[e] = rotInX;
                esRotateInY[e] = rotInY;
                esRotateInZ[e] = rotInZ;
                esSpinSpeedX[e] = spinSpeedX;
                esSpinSpeedY[e] = spinSpeedY;
                esSpinSpeedZ[e] = spinSpeedZ;
                // esRegHit is true for both silo types and false for every boss type below.
                esRegHit[e] = true;
                esHitsReceived[e] = 0;
                // Hits to destroy grow with difficulty: at difficultyInGame 2, 300 * 2 gives 600.
                // The cast to int drops any fraction toward zero, so 1.333 gives 399 rather than
                // 400.
                esHitsToDestroy[e] = (int)(300 * difficultyInGame);
                // Damage scales the same way: 40 at difficulty 1, 80 at difficulty 2.
                esDamageInf[e] = (int)(40 * difficultyInGame);
                // Score is 150 times dScale over scale, so a ship set smaller than dScale is worth
                // more. For example, dScale 2 with scale 1 gives 300, and dScale 1 with scale 2
                // gives 75. scale must be nonzero for the ratio to stay finite.
                esDestroyScore[e] = (int)((150 * (dScale / scale)));
                // Credit uses the same formula as the score, so the two values are equal for this
                // type.
                esCredit[e] = (int)((150 * (dScale / scale)) );
                // xSpeed is multiplied by one random factor per ship, so ships from a single call
                // can get different speeds. For example, xSpeed 3 with a rolled factor of 0.5
                // gives 1.5. The Y increment below is rolled separately.
                esXIncrement[e] = xSpeed * RandomBetweenFloat(rndXSpeedMin, rndXSpeedMax);
                esYIncrement[e] = ySpeed * RandomBetweenFloat(rndYSpeedMin, rndYSpeedMax);
                // The copy is taken after the roll, so esSpeedXRef holds the same rolled number as
                // esXIncrement and keeps it even if esXIncrement is changed afterwards.
                esSpeedXRef[e] = esXIncrement[e];
                shuttleLeft[e] = shuttleL;
                shuttleRight[e] = shuttleR;
                // The fire interval is rolled once per ship from the fireRateMin to firerateMax
                // range, so ships set up together get independent intervals rather than one shared
                // value.
                esFireRateTime[e] = RandomBetweenInt(fireRateMin, firerateMax);
                esFireDrawTime[e] = 10; // 10 milliseconds to show fire object on the screen
                // Both elapsed-time counters start at zero, so a reused slot carries no timing
                // over from the ship that held it before.
                esFireRateElapsedTime[e] = 0;
                esFireDrawElapsedTime[e] = 0;
                // The reference projectile speed adds difficultyInGame to fireObjSpeed instead of
                // multiplying: fireObjSpeed 8 at difficulty 2 gives 10.
                esFireObjectSpeedRef[e] = fireObjSpeed + difficultyInGame;
                esFireObjIsMissile[e] = fireObjIsMissile;
                // Collision damage is a fixed 70000 for every type in this file and is not scaled
                // by difficulty.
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
                // attachedTo is stored as given; nothing here checks that it names a filled slot.
                esAttachedTo[e] = attachedTo;
                esReadyToCollect[e] = false;
                esIsStaticWeapon[e] = false;
                esIsEscort[e] = false;
                esIsCrashing[e] = false;
                esFireStartOffsetX[e] = 0;
                esFireStright[e] = false;
                // Only the two silo types set the ground-unit flag to true; types 27 to 32 set it
                // to false.
                esIsGroundUnit[e] = true;
                esMaxNumFireObjects[e] = 5;
                // The loop below reads esMaxNumFireObjects after this last assignment, so each
                // silo of this type gets a pool of 10 projectile objects. The second dimension of
                // esFireObject must allow at least 10 entries.
                esMaxNumFireObjects[e] = 10;
                esLeaveParticles[e] = false;
                // firing object
                esFireOffsetY[e] = 50;
                // Builds the projectile pool. Every entry starts with alive false, so the slot
                // begins with no live projectile. All entries share the BlueSphere model at scale
                // 5, turned 270 degrees on Y like the silo.
                for (int i = 0; i < esMaxNumFireObjects[e]; i++)
                {
                    esFireObject[e, i] = new GameObject();
                    esFireObject[e, i].model = Content.Load<Model>("Models\\AC3D_BlueSphere");
                    esFireObject[e, i].scale = 5;
                    esFireObject[e, i].alive = false;
                    esFireObject[e, i].rotation = new Vector3(0, MathHelper.ToRadians(270), 0);
                    // Each pooled projectile starts at the same speed as esFireObjectSpeedRef,
                    // fireObjSpeed plus difficultyInGame.
                    esFireObjectSpeed[e, i] = fireObjSpeed + difficultyInGame;
                }
            }
        }

        //ES3 - missle silo type 5 - enemy ship 26
        public void EnemyShipType26(int numShipsStart, int numShipsEnd,
            float scale, float dScale, int fireRateMin, int firerateMax,
            float fireObjSpeed, float bsCorr, float xSpeed, float ySpeed, float rndXSpeedMin,
            float rndXSpeedMax, float rndYSpeedMin, float rndYSpeedMax,
            bool rotInX, bool rotInY, bool rotInZ, float spinSpeedX,
             float spinSpeedY, float spinSpeedZ, bool fireObjIsMissile,
            float shuttleL, float shuttleR, int attGrav, int attachedTo)
        {
            // Sets up a second missile silo the same way as type 25, with four differences: the
            // Gun10a model, a 90-degree Y rotation, 350 base hits instead of 300, and a fire
            // offset of 80 instead of 50. The slot range and array-size rules are the same.
            for (int e = numShipsStart; e < numShipsEnd; e++)
            {
                esShipObject[e] = new GameObject();
                esShipObject[e].model = Content.Load<Model>("Models\\Gun10a");
                // 90 degrees converts to about 1.571 radians, half a turn away from the 270
                // degrees used by the other types in this file.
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
                // At difficultyInGame 2 this gives 700 hits; at 1.5 it gives 525.
                esHitsToDestroy[e] = (int)(350 * difficultyInGame);
                esDamageInf[e] = (int)(40 * difficultyInGame);
                // The score follows the same ratio rule as type 25: dScale 3 with scale 1.5 gives
                // 150 * 2 = 300, and credit below matches it.
                esDestroyScore[e] = (int)((150 * (dScale / scale)));
                esCredit[e] = (int)((150 * (dScale / scale)));
                // Speeds are rolled per ship, so silos from one call can drift at different rates.
                esXIncrement[e] = xSpeed * RandomBetweenFloat(rndXSpeedMin, rndXSpeedMax);
                esYIncrement[e] = ySpeed * RandomBetweenFloat(rndYSpeedMin, rndYSpeedMax);
                esSpeedXRef[e] = esXIncrement[e];
                shuttleLeft[e] = shuttleL;
                shuttleRight[e] = shuttleR;
                // The interval is rolled per ship, so silos set up together get different
                // intervals.
                esFireRateTime[e] = RandomBetweenInt(fireRateMin, firerateMax);
                esFireDrawTime[e] = 10; // 10 milliseconds to show fire object on the screen
                esFireRateElapsedTime[e] = 0;
                esFireDrawElapsedTime[e] = 0;
                // Every pooled projectile below starts at this same reference speed.
                esFireObjectSpeedRef[e] = fireObjSpeed + difficultyInGame;
                esFireObjIsMissile[e] = fireObjIsMissile;
                // This silo takes the same fixed collision damage as type 25.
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
                // attachedTo is stored without checks, as in type 25.
                esAttachedTo[e] = attachedTo;
                esReadyToCollect[e] = false;
                esIsStaticWeapon[e] = false;
                esIsEscort[e] = false;
                esIsCrashing[e] = false;
                esFireStartOffsetX[e] = 0;
                esFireStright[e] = false;
                esIsGroundUnit[e] = true;
                // Set once, so the pool built below has exactly 10 entries per slot.
                esMaxNumFireObjects[e] = 10;
                esLeaveParticles[e] = false;
                // firing object 
                esFireOffsetY[e] = 80;
                // Builds the projectile pool the same way as type 25: inactive, BlueSphere model,
                // scale 5, turned 270 degrees on Y.
                for (int i = 0; i < esMaxNumFireObjects[e]; i++)
                {
                    esFireObject[e, i] = new GameObject();
                    esFireObject[e, i].model = Content.Load<Model>("Models\\AC3D_BlueSphere");
                    esFireObject[e, i].scale = 5;
                    esFireObject[e, i].alive = false;
                    esFireObject[e, i].rotation = new Vector3(0, MathHelper.ToRadians(270), 0);
                    // Each projectile speed matches esFireObjectSpeedRef for this slot.
                    esFireObjectSpeed[e, i] = fireObjSpeed + difficultyInGame;
                }
            }
        }

        //ES4 - Graviton Prime - enemy ship 27
        public void EnemyShipType27(int numShipsStart, int numShipsEnd,
            float scale, float dScale, int fireRateMin, int firerateMax,
            float fireObjSpeed, float bsCorr, float xSpeed, float ySpeed, float rndXSpeedMin,
            float rndXSpeedMax, float rndYSpeedMin, float rndYSpeedMax,
            bool rotInX, bool rotInY, bool rotInZ, float spinSpeedX,
             float spinSpeedY, float spinSpeedZ,bool fireObjIsMissile,
            float shuttleL, float shuttleR, int attGrav, int attachedTo)
        {
            // Fills each slot from numShipsStart to below numShipsEnd with the EndBossFront model
            // under the name GRAVITON PRIME 1. Unlike the silos, it is flagged as not a ground
            // unit, has esCanFire false, and builds no projectile pool. The other fields are
            // filled so that every per-ship array still has a value for these slots.
            for (int e = numShipsStart; e < numShipsEnd; e++)
            {
                esShipObject[e] = new GameObject();
                esShipObject[e].model = Content.Load<Model>("Models\\EndBossFront");
                // Uses the same 270-degree Y rotation as type 25.
                esShipObject[e].rotation = new Vector3(MathHelper.ToRadians(0), MathHelper.ToRadians(270), 0);
                esShipObject[e].alive = true;
                esShipObject[e].scale = scale;
                esScaleReset[e] = scale;
                esName[e] = "GRAVITON PRIME 1";
                esRotateInX[e] = rotInX;
                esRotateInY[e] = rotInY;
                esRotateInZ[e] = rotInZ;
                esSpinSpeedX[e] = spinSpeedX;
                esSpinSpeedY[e] = spinSpeedY;
                esSpinSpeedZ[e] = spinSpeedZ;
                // esRegHit is false here and in every later boss type, the reverse of the silos.
                esRegHit[e] = false;
                esHitsReceived[e] = 0;
                // Hits to destroy are 999999 times difficulty, so 1999998 at difficulty 2. That is
                // ten times the base used by types 28 to 32.
                esHitsToDestroy[e] = (int)(999999 * difficultyInGame);
                // Multiplying by zero makes damage 0 at any difficulty. For any nonzero scale,
                // score and credit below are 0 as well.
                esDamageInf[e] = (int)(0 * difficultyInGame);
                esDestroyScore[e] = (int)((0 * (dScale / scale)));
                esCredit[e] = (int)((0 * (dScale / scale)));
                // Speeds are still rolled from the given ranges, so this type can move even though
                // it cannot fire.
                esXIncrement[e] = xSpeed * RandomBetweenFloat(rndXSpeedMin, rndXSpeedMax);
                esYIncrement[e] = ySpeed * RandomBetweenFloat(rndYSpeedMin, rndYSpeedMax);
                esSpeedXRef[e] = esXIncrement[e];
                shuttleLeft[e] = shuttleL;
                shuttleRight[e] = shuttleR;
                // The fire interval is still rolled and stored although esCanFire is false below,
                // so every fire array has a value for this slot.
                esFireRateTime[e] = RandomBetweenInt(fireRateMin, firerateMax);
                esFireDrawTime[e] = 10; // 10 milliseconds to show fire object on the screen
                esFireRateElapsedTime[e] = 0;
                esFireDrawElapsedTime[e] = 0;
                // The reference projectile speed is filled although no projectile pool is built
                // for this slot.
                esFireObjectSpeedRef[e] = fireObjSpeed + difficultyInGame;
                esFireObjIsMissile[e] = fireObjIsMissile;
                // Uses the same fixed collision damage as the silos.
                esShipCollisionDamage[e] = 70000;
                boundingSphereCorrection[e] = bsCorr;
                esAttractorGravity[e] = attGrav;
                esIsAttractor[e] = false;
                esCanFireBackwards[e] = false;
                esHoldFire[e] = false;
                // With esCanFire false and esMaxNumFireObjects 0, this slot has neither permission
                // to fire nor any projectile objects.
                esCanFire[e] = false;
                esDisplayCoordY[e] = 30;
                esDisplayCoordX[e] = 20;
                esNameXOffSet[e] = 0;
                esCanBeCollected[e] = false;
                // attachedTo is stored as given, the same as for the silos.
                esAttachedTo[e] = attachedTo;
                esReadyToCollect[e] = false;
                esIsStaticWeapon[e] = false;
                esIsEscort[e] = false;
                esIsCrashing[e] = false;
                esFireStartOffsetX[e] = 0;
                esFireStright[e] = false;
                esIsGroundUnit[e] = false;
                // Zero means no pool loop runs. The esFireObject entries for these slots are left
                // untouched, so objects written there by an earlier call remain in the array.
                esMaxNumFireObjects[e] = 0;
                esLeaveParticles[e] = false;
                // firing object (not needed)
                esFireOffsetY[e] = 80;
              
            }
        }

        //ES4 - Graviton Prime - enemy ship 28
        public void EnemyShipType28(int numShipsStart, int numShipsEnd,
           float scale, float dScale, int fireRateMin, int firerateMax,
           float fireObjSpeed, float bsCorr, float xSpeed, float ySpeed, float rndXSpeedMin,
           float rndXSpeedMax, float rndYSpeedMin, float rndYSpeedMax,
           bool rotInX, bool rotInY, bool rotInZ, float spinSpeedX,
           float spinSpeedY, float spinSpeedZ, bool fireObjIsMissile,
           float shuttleL, float shuttleR, int attGrav, int attachedTo)
        {
            // Sets up a boss part with the EndBoss2 model and an empty display name. It has the
            // same non-firing, zero-score setup as type 27, but its base hit count is 99999.
            for (int e = numShipsStart; e < numShipsEnd; e++)
            {
                esShipObject[e] = new GameObject();
                esShipObject[e].model = Content.Load<Model>("Models\\EndBoss2");
                // Uses the same 270-degree Y rotation as type 27.
                esShipObject[e].rotation = new Vector3(MathHelper.ToRadians(0), MathHelper.ToRadians(270), 0);
                esShipObject[e].alive = true;
                esShipObject[e].scale = scale;
                esScaleReset[e] = scale;
                esName[e] = "";
                esRotateInX[e] = rotInX;
                esRotateInY[e] = rotInY;
                esRotateInZ[e] = rotInZ;
                esSpinSpeedX[e] = spinSpeedX;
                esSpinSpeedY[e] = spinSpeedY;
                esSpinSpeedZ[e] = spinSpeedZ;
                // Same as type 27: esRegHit is false.
                esRegHit[e] = false;
                esHitsReceived[e] = 0;
                // 99999 times difficulty gives 199998 at difficulty 2. The int cast truncates any
                // fraction, so 1.5 gives 149998.
                esHitsToDestroy[e] = (int)(99999 * difficultyInGame);
                esDamageInf[e] = (int)(0 * difficultyInGame);
                // Zero times the scale ratio leaves score and credit at 0 for any nonzero scale.
                esDestroyScore[e] = (int)((0 * (dScale / scale)));
                esCredit[e] = (int)((0 * (dScale / scale)));
                // Movement is still rolled per ship from the given ranges.
                esXIncrement[e] = xSpeed * RandomBetweenFloat(rndXSpeedMin, rndXSpeedMax);
                esYIncrement[e] = ySpeed * RandomBetweenFloat(rndYSpeedMin, rndYSpeedMax);
                esSpeedXRef[e] = esXIncrement[e];
                shuttleLeft[e] = shuttleL;
                shuttleRight[e] = shuttleR;
                esFireRateTime[e] = RandomBetweenInt(fireRateMin, firerateMax);
                esFireDrawTime[e] = 10; // 10 milliseconds to show fire object on the screen
                esFireRateElapsedTime[e] = 0;
                esFireDrawElapsedTime[e] = 0;
                esFireObjectSpeedRef[e] = fireObjSpeed + difficultyInGame;
                esFireObjIsMissile[e] = fireObjIsMissile;
                // Uses the fixed collision damage shared by every type here.
                esShipCollisionDamage[e] = 70000;
                boundingSphereCorrection[e] = bsCorr;
                esAttractorGravity[e] = attGrav;
                esIsAttractor[e] = false;
                esCanFireBackwards[e] = false;
                esHoldFire[e] = false;
                // This part has esCanFire false, the same as type 27.
                esCanFire[e] = false;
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
                esIsGroundUnit[e] = false;
                // No projectile pool is built; any earlier esFireObject entries for these slots
                // stay as they were.
                esMaxNumFireObjects[e] = 0;
                esLeaveParticles[e] = false;
                // firing object (not needed)
                esFireOffsetY[e] = 80;
            }
        }

        //ES4 - Graviton Prime - enemy ship 29
        public void EnemyShipType29(int numShipsStart, int numShipsEnd,
           float scale, float dScale, int fireRateMin, int firerateMax,
           float fireObjSpeed, float bsCorr, float xSpeed, float ySpeed, float rndXSpeedMin,
           float rndXSpeedMax, float rndYSpeedMin, float rndYSpeedMax,
           bool rotInX, bool rotInY, bool rotInZ, float spinSpeedX,
           float spinSpeedY, float spinSpeedZ, bool fireObjIsMissile,
           float shuttleL, float shuttleR, int attGrav, int attachedTo)
        {
            // Sets up the EndBoss3 model with the same values as type 28: empty name, 99999 base
            // hits, zero damage, score and credit, and no firing or pool.
            for (int e = numShipsStart; e < numShipsEnd; e++)
            {
                esShipObject[e] = new GameObject();
                esShipObject[e].model = Content.Load<Model>("Models\\EndBoss3");
                // Uses the same 270-degree Y rotation as the other boss parts.
                esShipObject[e].rotation = new Vector3(MathHelper.ToRadians(0), MathHelper.ToRadians(270), 0);
                esShipObject[e].alive = true;
                esShipObject[e].scale = scale;
                esScaleReset[e] = scale;
                esName[e] = "";
                esRotateInX[e] = rotInX;
                esRotateInY[e] = rotInY;
                esRotateInZ[e] = rotInZ;
                esSpinSpeedX[e] = spinSpeedX;
                esSpinSpeedY[e] = spinSpeedY;
                esSpinSpeedZ[e] = spinSpeedZ;
                esRegHit[e] = false;
                esHitsReceived[e] = 0;
                // At difficulty 1 this stays 99999; at 3 it becomes 299997.
                esHitsToDestroy[e] = (int)(99999 * difficultyInGame);
                esDamageInf[e] = (int)(0 * difficultyInGame);
                esDestroyScore[e] = (int)((0 * (dScale / scale)));
                esCredit[e] = (int)((0 * (dScale / scale)));
                esXIncrement[e] = xSpeed * RandomBetweenFloat(rndXSpeedMin, rndXSpeedMax);
                // The Y increment is rolled separately from X, so the two axes vary independently
                // per ship.
                esYIncrement[e] = ySpeed * RandomBetweenFloat(rndYSpeedMin, rndYSpeedMax);
                esSpeedXRef[e] = esXIncrement[e];
                shuttleLeft[e] = shuttleL;
                shuttleRight[e] = shuttleR;
                // Rolled for consistency with the other types, though esCanFire is false below.
                esFireRateTime[e] = RandomBetweenInt(fireRateMin, firerateMax);
                esFireDrawTime[e] = 10; // 10 milliseconds to show fire object on the screen
                esFireRateElapsedTime[e] = 0;
                esFireDrawElapsedTime[e] = 0;
                esFireObjectSpeedRef[e] = fireObjSpeed + difficultyInGame;
                esFireObjIsMissile[e] = fireObjIsMissile;
                esShipCollisionDamage[e] = 70000;
                boundingSphereCorrection[e] = bsCorr;
                esAttractorGravity[e] = attGrav;
                esIsAttractor[e] = false;
                esCanFireBackwards[e] = false;
                esHoldFire[e] = false;
                // This part cannot fire.
                esCanFire[e] = false;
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
                esIsGroundUnit[e] = false;
                // No pool loop follows, so no projectile objects are created for these slots.
                esMaxNumFireObjects[e] = 0;
                esLeaveParticles[e] = false;
                // firing object (not needed)
                esFireOffsetY[e] = 80;
            }
        }

        //ES4 - Graviton Prime - enemy ship 30
        public void EnemyShipType30(int numShipsStart, int numShipsEnd,
           float scale, float dScale, int fireRateMin, int firerateMax,
           float fireObjSpeed, float bsCorr, float xSpeed, float ySpeed, float rndXSpeedMin,
           float rndXSpeedMax, float rndYSpeedMin, float rndYSpeedMax,
           bool rotInX, bool rotInY, bool rotInZ, float spinSpeedX,
           float spinSpeedY, float spinSpeedZ, bool fireObjIsMissile,
           float shuttleL, float shuttleR, int attGrav, int attachedTo)
        {
            // Sets up the EndBoss4 model with the same values as types 28 and 29; only the model
            // path differs.
            for (int e = numShipsStart; e < numShipsEnd; e++)
            {
                esShipObject[e] = new GameObject();
                // The content manager returns its cached EndBoss4 model on the second and later
                // loads within this loop.
                esShipObject[e].model = Content.Load<Model>("Models\\EndBoss4");
                esShipObject[e].rotation = new Vector3(MathHelper.ToRadians(0), MathHelper.ToRadians(270), 0);
                esShipObject[e].alive = true;
                esShipObject[e].scale = scale;
                esScaleReset[e] = scale;
                esName[e] = "";
                esRotateInX[e] = rotInX;
                esRotateInY[e] = rotInY;
                esRotateInZ[e] = rotInZ;
                esSpinSpeedX[e] = spinSpeedX;
                esSpinSpeedY[e] = spinSpeedY;
                esSpinSpeedZ[e] = spinSpeedZ;
                esRegHit[e] = false;
                esHitsReceived[e] = 0;
                // The same 99999 base scaled by difficulty as the neighbouring boss parts.
                esHitsToDestroy[e] = (int)(99999 * difficultyInGame);
                esDamageInf[e] = (int)(0 * difficultyInGame);
                esDestroyScore[e] = (int)((0 * (dScale / scale)));
                esCredit[e] = (int)((0 * (dScale / scale)));
                esXIncrement[e] = xSpeed * RandomBetweenFloat(rndXSpeedMin, rndXSpeedMax);
                esYIncrement[e] = ySpeed * RandomBetweenFloat(rndYSpeedMin, rndYSpeedMax);
                // The reference X speed copies the rolled value, as in every type here.
                esSpeedXRef[e] = esXIncrement[e];
                shuttleLeft[e] = shuttleL;
                shuttleRight[e] = shuttleR;
                esFireRateTime[e] = RandomBetweenInt(fireRateMin, firerateMax);
                esFireDrawTime[e] = 10; // 10 milliseconds to show fire object on the screen
                esFireRateElapsedTime[e] = 0;
                esFireDrawElapsedTime[e] = 0;
                esFireObjectSpeedRef[e] = fireObjSpeed + difficultyInGame;
                esFireObjIsMissile[e] = fireObjIsMissile;
                esShipCollisionDamage[e] = 70000;
                boundingSphereCorrection[e] = bsCorr;
                esAttractorGravity[e] = attGrav;
                esIsAttractor[e] = false;
                esCanFireBackwards[e] = false;
                esHoldFire[e] = false;
                // This part cannot fire.
                esCanFire[e] = false;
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
                esIsGroundUnit[e] = false;
                // No projectiles are created for these slots.
                esMaxNumFireObjects[e] = 0;
                esLeaveParticles[e] = false;
                // firing object (not needed)
                esFireOffsetY[e] = 80;
            }
        }

        //ES4 - Graviton Prime - enemy ship 31
        public void EnemyShipType31(int numShipsStart, int numShipsEnd,
           float scale, float dScale, int fireRateMin, int firerateMax,
           float fireObjSpeed, float bsCorr, float xSpeed, float ySpeed, float rndXSpeedMin,
           float rndXSpeedMax, float rndYSpeedMin, float rndYSpeedMax,
           bool rotInX, bool rotInY, bool rotInZ, float spinSpeedX,
           float spinSpeedY, float spinSpeedZ, bool fireObjIsMissile,
           float shuttleL, float shuttleR, int attGrav, int attachedTo)
        {
            // Sets up the EndBoss5 model with the same values as types 28 to 30.
            for (int e = numShipsStart; e < numShipsEnd; e++)
            {
                esShipObject[e] = new GameObject();
                esShipObject[e].model = Content.Load<Model>("Models\\EndBoss5");
                esShipObject[e].rotation = new Vector3(MathHelper.ToRadians(0), MathHelper.ToRadians(270), 0);
                esShipObject[e].alive = true;
                esShipObject[e].scale = scale;
                // The starting scale is kept in esScaleReset, as for every type here.
                esScaleReset[e] = scale;
                esName[e] = "";
                esRotateInX[e] = rotInX;
                esRotateInY[e] = rotInY;
                esRotateInZ[e] = rotInZ;
                esSpinSpeedX[e] = spinSpeedX;
                esSpinSpeedY[e] = spinSpeedY;
                esSpinSpeedZ[e] = spinSpeedZ;
                esRegHit[e] = false;
                esHitsReceived[e] = 0;
                // The same 99999 base scaled by difficulty.
                esHitsToDestroy[e] = (int)(99999 * difficultyInGame);
                esDamageInf[e] = (int)(0 * difficultyInGame);
                esDestroyScore[e] = (int)((0 * (dScale / scale)));
                esCredit[e] = (int)((0 * (dScale / scale)));
                esXIncrement[e] = xSpeed * RandomBetweenFloat(rndXSpeedMin, rndXSpeedMax);
                esYIncrement[e] = ySpeed * RandomBetweenFloat(rndYSpeedMin, rndYSpeedMax);
                esSpeedXRef[e] = esXIncrement[e];
                shuttleLeft[e] = shuttleL;
                shuttleRight[e] = shuttleR;
                // Rolled per ship even though this part cannot fire.
                esFireRateTime[e] = RandomBetweenInt(fireRateMin, firerateMax);
                esFireDrawTime[e] = 10; // 10 milliseconds to show fire object on the screen
                esFireRateElapsedTime[e] = 0;
                esFireDrawElapsedTime[e] = 0;
                esFireObjectSpeedRef[e] = fireObjSpeed + difficultyInGame;
                esFireObjIsMissile[e] = fireObjIsMissile;
                esShipCollisionDamage[e] = 70000;
                boundingSphereCorrection[e] = bsCorr;
                esAttractorGravity[e] = attGrav;
                esIsAttractor[e] = false;
                esCanFireBackwards[e] = false;
                esHoldFire[e] = false;
                // This part cannot fire.
                esCanFire[e] = false;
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
                esIsGroundUnit[e] = false;
                // No projectile pool is built for these slots.
                esMaxNumFireObjects[e] = 0;
                esLeaveParticles[e] = false;
                // firing object (not needed)
                esFireOffsetY[e] = 80;
            }
        }

        //ES4 - Graviton Prime - enemy ship 32
        public void EnemyShipType32(int numShipsStart, int numShipsEnd,
           float scale, float dScale, int fireRateMin, int firerateMax,
           float fireObjSpeed, float bsCorr, float xSpeed, float ySpeed, float rndXSpeedMin,
           float rndXSpeedMax, float rndYSpeedMin, float rndYSpeedMax,
           bool rotInX, bool rotInY, bool rotInZ, float spinSpeedX,
           float spinSpeedY, float spinSpeedZ, bool fireObjIsMissile,
           float shuttleL, float shuttleR, int attGrav, int attachedTo)
        {
            // Sets up the EndBoss6 model with the same values as types 28 to 31: empty name,
            // non-firing, no score or credit, and no projectile pool.
            for (int e = numShipsStart; e < numShipsEnd; e++)
            {
                esShipObject[e] = new GameObject();
                // The last boss model path in this file; the only value that separates it from
                // types 28 to 31.
                esShipObject[e].model = Content.Load<Model>("Models\\EndBoss6");
                esShipObject[e].rotation = new Vector3(MathHelper.ToRadians(0), MathHelper.ToRadians(270), 0);
                esShipObject[e].alive = true;
                esShipObject[e].scale = scale;
                esScaleReset[e] = scale;
                esName[e] = "";
                esRotateInX[e] = rotInX;
                esRotateInY[e] = rotInY;
                esRotateInZ[e] = rotInZ;
                esSpinSpeedX[e] = spinSpeedX;
                esSpinSpeedY[e] = spinSpeedY;
                esSpinSpeedZ[e] = spinSpeedZ;
                esRegHit[e] = false;
                esHitsReceived[e] = 0;
                // The same 99999 base scaled by difficulty, truncated to int.
                esHitsToDestroy[e] = (int)(99999 * difficultyInGame);
                esDamageInf[e] = (int)(0 * difficultyInGame);
                esDestroyScore[e] = (int)((0 * (dScale / scale)));
                esCredit[e] = (int)((0 * (dScale / scale)));
                esXIncrement[e] = xSpeed * RandomBetweenFloat(rndXSpeedMin, rndXSpeedMax);
                // Y movement is rolled per ship, as in the other types.
                esYIncrement[e] = ySpeed * RandomBetweenFloat(rndYSpeedMin, rndYSpeedMax);
                esSpeedXRef[e] = esXIncrement[e];
                shuttleLeft[e] = shuttleL;
                shuttleRight[e] = shuttleR;
                esFireRateTime[e] = RandomBetweenInt(fireRateMin, firerateMax);
                esFireDrawTime[e] = 10; // 10 milliseconds to show fire object on the screen
                esFireRateElapsedTime[e] = 0;
                esFireDrawElapsedTime[e] = 0;
                esFireObjectSpeedRef[e] = fireObjSpeed + difficultyInGame;
                esFireObjIsMissile[e] = fireObjIsMissile;
                esShipCollisionDamage[e] = 70000;
                boundingSphereCorrection[e] = bsCorr;
                esAttractorGravity[e] = attGrav;
                esIsAttractor[e] = false;
                esCanFireBackwards[e] = false;
                esHoldFire[e] = false;
                // This part cannot fire.
                esCanFire[e] = false;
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
                esIsGroundUnit[e] = false;
                // Zero projectiles, so the loop that builds the pool in types 25 and 26 has no
                // counterpart here.
                esMaxNumFireObjects[e] = 0;
                esLeaveParticles[e] = false;
                // firing object (not needed)
                esFireOffsetY[e] = 80;
            }
        }


        
    }
} 
