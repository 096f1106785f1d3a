/*
 * Five methods set up groups of enemy ships by writing per-slot values into parallel arrays held
 * by Game1, one method per ship type, each covering the slots from numShipsStart up to but not
 * including numShipsEnd. For each slot a method builds a fresh GameObject for the ship and copies
 * the caller's movement, spin, firing and attachment settings into the arrays. It derives
 * toughness, damage, score and credit from difficultyInGame and the ratio dScale / scale, then
 * builds a pool of ten projectile objects for that slot. The types differ in ship model, name
 * prefix, the multipliers for hits, damage, score and credit, and the projectile model and scale.
 * Because difficultyInGame is read here and baked into the stored values, it has to be set before
 * a method is called, and every array must already be allocated and long enough for the highest
 * slot used.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Storage;
using Microsoft.Xna.Framework.Media;
using System.Xml.Serialization;

namespace IxriTia {
    public partial class Game1 : Microsoft.Xna.Framework.Game {

        /// <summary>
        ///  PURPOSE: To specify the data for enemy ship type 41.
        /// </summary>
        public void EnemyShipType41(int numShipsStart,
                                    int numShipsEnd,
                                    float scale,
                                    float dScale,
                                    int fireRateMin,
                                    int firerateMax,
                                    float fireObjSpeed,
                                    float bsCorr,
                                    float xSpeed,
                                    float ySpeed,
                                    float rndXSpeedMin,
                                    float rndXSpeedMax,
                                    float rndYSpeedMin,
                                    float rndYSpeedMax,
                                    bool rotInX,
                                    bool rotInY,
                                    bool rotInZ,
                                    float spinSpeedX,
                                    float spinSpeedY,
                                    float spinSpeedZ,
                                    bool fireObjIsMissile,
                                    float  shuttleL,
                                    float shuttleR,
                                    int attGrav,
                                    int attachedTo) {            

            //////////////////////////////////// INITIALISE ENEMY SHIPS //////////////////////////
            for (int eShipCounter = numShipsStart; eShipCounter < numShipsEnd; eShipCounter++) {
                // Each pass replaces whatever GameObject sat in this slot, so calling the method
                // again on the same range rebuilds those ships from scratch. If numShipsEnd is not
                // greater than numShipsStart the loop body never runs and nothing is changed.
                esShipObject[eShipCounter] = new GameObject();
                // The XNA ContentManager caches assets by name, so after the first ship the load
                // returns the same Model instance and every ship in the group shares it.
                esShipObject[eShipCounter].model = Content.Load<Model>(@"Models\CERBURUS2");
                // Only the middle component is nonzero: 270 degrees becomes about 4.712 radians,
                // while the other two stay at zero.
                esShipObject[eShipCounter].rotation = new Vector3(MathHelper.ToRadians(0f), MathHelper.ToRadians(270f), 0f);
                esShipObject[eShipCounter].alive = true;
                esShipObject[eShipCounter].scale = scale;
                // The starting scale is kept in its own array, apart from the object's scale
                // field, so it stays available even if the object's scale is changed later.
                esScaleReset[eShipCounter] = scale;
                // The number comes from the global slot index, not the position within this call:
                // a group starting at slot 5 is named from CERBURUS 6 upward.
                esName[eShipCounter] = "CERBURUS " + (eShipCounter + 1);

                // The rotation flags and spin speeds are copied unchanged, so every ship in one
                // call turns the same way.
                esRotateInX[eShipCounter] = rotInX;
                esRotateInY[eShipCounter] = rotInY;
                esRotateInZ[eShipCounter] = rotInZ;

                esSpinSpeedX[eShipCounter] = spinSpeedX;
                esSpinSpeedY[eShipCounter] = spinSpeedY;
                esSpinSpeedZ[eShipCounter] = spinSpeedZ;

                // The hit counter is reset to zero here, so a rebuilt slot starts with no damage
                // carried over from its previous ship.
                esRegHit[eShipCounter] = true;

                esHitsReceived[eShipCounter] = 0;
                // The product is cast to int, which truncates toward zero: with difficultyInGame
                // at 1.5 a CERBURUS needs 6 hits, and at 1.3 it needs 5, since 5.2 is cut down.
                esHitsToDestroy[eShipCounter] = (int)(4 * difficultyInGame);
                esDamageInf[eShipCounter] = (int)(10 * difficultyInGame);
                // Score and credit follow the float ratio dScale / scale, truncated only after the
                // multiply; with dScale 2 and scale 1 this ship is worth 20 points and 50 credit,
                // and with the two equal it is worth 10 and 25.
                esDestroyScore[eShipCounter] = (int)(10 * (dScale / scale));
                esCredit[eShipCounter] = (int)(25 * (dScale / scale));

                // Each ship draws its own random factor, so ships in one group move at different
                // speeds; xSpeed 2 with a drawn factor of 0.75 gives a step of 1.5.
                esXIncrement[eShipCounter] = xSpeed * RandomBetweenFloat(rndXSpeedMin, rndXSpeedMax);
                esYIncrement[eShipCounter] = ySpeed * RandomBetweenFloat(rndYSpeedMin, rndYSpeedMax);
                // A second copy of the drawn X step; being a separate value, it keeps the chosen
                // speed even if esXIncrement is altered later.
                esSpeedXRef[eShipCounter] = esXIncrement[eShipCounter];

                // The two shuttle limits are copied as given for every ship in the range.
                shuttleLeft[eShipCounter] = shuttleL;
                shuttleRight[eShipCounter] = shuttleR;

                // The fire interval is also drawn per ship, so a group does not fire in step; the
                // two elapsed counters below start at zero for a fresh count.
                esFireRateTime[eShipCounter] = RandomBetweenInt(fireRateMin, firerateMax);
                esFireDrawTime[eShipCounter] = 10;
                esFireRateElapsedTime[eShipCounter] = 0;
                esFireDrawElapsedTime[eShipCounter] = 0;

                // Projectile speed adds difficultyInGame instead of multiplying by it:
                // fireObjSpeed 6 at difficulty 2 gives 8. The same sum is written to each
                // projectile's own speed in the loop below.
                esFireObjectSpeedRef[eShipCounter] = fireObjSpeed + difficultyInGame;
                esFireObjIsMissile[eShipCounter] = fireObjIsMissile;
                // Unlike the hit and damage values, collision damage is a fixed 700 and does not
                // follow difficultyInGame.
                esShipCollisionDamage[eShipCounter] = 700;

                boundingSphereCorrection[eShipCounter] = bsCorr;
                esAttractorGravity[eShipCounter] = attGrav;
                esIsAttractor[eShipCounter] = false;

                // These flags all start cleared except esCanFire, and the display offsets of 20
                // and 30 are the same for every type in this file.
                esCanFireBackwards[eShipCounter] = false;

                esHoldFire[eShipCounter] = false;
                esCanFire[eShipCounter] = true;
                esDisplayCoordY[eShipCounter] = 30;
                esDisplayCoordX[eShipCounter] = 20;
                esNameXOffSet[eShipCounter] = 0;
                esCanBeCollected[eShipCounter] = false;
                // attachedTo is stored as given, so all ships created in one call share the same
                // value.
                esAttachedTo[eShipCounter] = attachedTo;
                esReadyToCollect[eShipCounter] = false;
                esIsStaticWeapon[eShipCounter] = false;
                esIsEscort[eShipCounter] = false;
                esIsCrashing[eShipCounter] = false;
                esFireStartOffsetX[eShipCounter] = 0;
                esFireStright[eShipCounter] = false;
                esLeaveParticles[eShipCounter] = false;

                esIsGroundUnit[eShipCounter] = false;

                // This count is both stored and used as the loop bound below, so the second
                // dimension of esFireObject and esFireObjectSpeed must hold at least ten entries
                // per slot.
                esMaxNumFireObjects[eShipCounter] = 10;

                for (int i = 0; i < esMaxNumFireObjects[eShipCounter]; i++) {                    
                    // The projectiles are built up front with alive false, so the pool exists
                    // before the ship fires and none is active at setup.
                    esFireObject[eShipCounter, i] = new GameObject();
                    esFireObject[eShipCounter, i].model = Content.Load<Model>(@"Models\AC3D_GreenSphere");
                    // CERBURUS projectiles use a green sphere at scale 8, larger than the scale 5
                    // used by the other four types.
                    esFireObject[eShipCounter, i].scale = 8f;
                    esFireObject[eShipCounter, i].alive = false;
                    // Each projectile keeps its own speed, starting from the same sum as
                    // esFireObjectSpeedRef, so one projectile's speed can change without touching
                    // the reference value.
                    esFireObjectSpeed[eShipCounter, i] = fireObjSpeed + difficultyInGame;
                }
            } // END OF: Initialise - LOOP
        } // END OF: EnemyShipType41

        /// <summary>
        ///  PURPOSE: To specify the data for enemy ship type 42.
        /// </summary>
        public void EnemyShipType42(int numShipsStart,
                                    int numShipsEnd,
                                    float scale,
                                    float dScale,
                                    int fireRateMin,
                                    int firerateMax,
                                    float fireObjSpeed,
                                    float bsCorr,
                                    float xSpeed,
                                    float ySpeed,
                                    float rndXSpeedMin,
                                    float rndXSpeedMax,
                                    float rndYSpeedMin,
                                    float rndYSpeedMax,
                                    bool rotInX,
                                    bool rotInY,
                                    bool rotInZ,
                                    float spinSpeedX,
                                    float spinSpeedY,
                                    float spinSpeedZ,
                                    bool fireObjIsMissile,
                                    float shuttleL,
                                    float shuttleR,
                                    int attGrav,
                                    int attachedTo) {

            //////////////////////////////////// INITIALISE ENEMY SHIPS //////////////////////////
            for (int eShipCounter = numShipsStart; eShipCounter < numShipsEnd; eShipCounter++) {
                // Same per-slot setup as type 41; a DIOS differs only in its model, name, hit
                // multiplier and projectile.
                esShipObject[eShipCounter] = new GameObject();
                esShipObject[eShipCounter].model = Content.Load<Model>(@"Models\DIOS2");
                esShipObject[eShipCounter].rotation = new Vector3(MathHelper.ToRadians(0f), MathHelper.ToRadians(270f), 0f);
                esShipObject[eShipCounter].alive = true;
                esShipObject[eShipCounter].scale = scale;
                esScaleReset[eShipCounter] = scale;
                // Names run from numShipsStart + 1: a group covering slots 10 to 12 is named DIOS
                // 11, DIOS 12 and DIOS 13.
                esName[eShipCounter] = "DIOS " + (eShipCounter + 1);

                esRotateInX[eShipCounter] = rotInX;
                esRotateInY[eShipCounter] = rotInY;
                esRotateInZ[eShipCounter] = rotInZ;

                esSpinSpeedX[eShipCounter] = spinSpeedX;
                esSpinSpeedY[eShipCounter] = spinSpeedY;
                esSpinSpeedZ[eShipCounter] = spinSpeedZ;

                esRegHit[eShipCounter] = true;

                esHitsReceived[eShipCounter] = 0;
                // A DIOS needs five hits per unit of difficulty, one more than a CERBURUS: at
                // difficulty 2 it takes 10 hits.
                esHitsToDestroy[eShipCounter] = (int)(5 * difficultyInGame);
                esDamageInf[eShipCounter] = (int)(10 * difficultyInGame);
                // Scoring matches CERBURUS: dScale 1.5 with scale 1 gives 15 points and 37 credit,
                // since 37.5 is truncated.
                esDestroyScore[eShipCounter] = (int)(10 * (dScale / scale));
                esCredit[eShipCounter] = (int)(25 * (dScale / scale));

                // As in type 41, each ship scales the caller's base speeds by its own random
                // factors, so ySpeed 1 with a factor of 1.2 gives a Y step of 1.2.
                esXIncrement[eShipCounter] = xSpeed * RandomBetweenFloat(rndXSpeedMin, rndXSpeedMax);
                esYIncrement[eShipCounter] = ySpeed * RandomBetweenFloat(rndYSpeedMin, rndYSpeedMax);
                esSpeedXRef[eShipCounter] = esXIncrement[eShipCounter];

                shuttleLeft[eShipCounter] = shuttleL;
                shuttleRight[eShipCounter] = shuttleR;

                // The fire interval is drawn per ship from the given bounds, with the elapsed
                // counters reset to zero.
                esFireRateTime[eShipCounter] = RandomBetweenInt(fireRateMin, firerateMax);
                esFireDrawTime[eShipCounter] = 10;
                esFireRateElapsedTime[eShipCounter] = 0;
                esFireDrawElapsedTime[eShipCounter] = 0;

                // fireObjSpeed 4 at difficulty 1 gives a projectile speed of 5.
                esFireObjectSpeedRef[eShipCounter] = fireObjSpeed + difficultyInGame;
                esFireObjIsMissile[eShipCounter] = fireObjIsMissile;
                // Collision damage stays at 700 whatever the difficulty.
                esShipCollisionDamage[eShipCounter] = 700;

                // The bounding sphere correction is stored per ship exactly as passed in.
                boundingSphereCorrection[eShipCounter] = bsCorr;

                esAttractorGravity[eShipCounter] = attGrav;
                esIsAttractor[eShipCounter] = false;

                esCanFireBackwards[eShipCounter] = false;
                esHoldFire[eShipCounter] = false;
                esCanFire[eShipCounter] = true;
                esDisplayCoordY[eShipCounter] = 30;
                esDisplayCoordX[eShipCounter] = 20;
                esNameXOffSet[eShipCounter] = 0;
                esCanBeCollected[eShipCounter] = false;
                esAttachedTo[eShipCounter] = attachedTo;
                esReadyToCollect[eShipCounter] = false;
                esIsStaticWeapon[eShipCounter] = false;
                esIsEscort[eShipCounter] = false;
                esIsCrashing[eShipCounter] = false;
                esFireStartOffsetX[eShipCounter] = 0;
                esFireStright[eShipCounter] = false;
                esLeaveParticles[eShipCounter] = false;

                esIsGroundUnit[eShipCounter] = false;

                // Ten projectiles per ship, the same count as the other types, so the pool bound
                // is shared across this file.
                esMaxNumFireObjects[eShipCounter] = 10;

                for (int i = 0; i < esMaxNumFireObjects[eShipCounter]; i++) {
                    esFireObject[eShipCounter, i] = new GameObject();
                    // DIOS projectiles use a blue sphere at scale 5; the model is loaded once and
                    // then served from the content cache for each later projectile.
                    esFireObject[eShipCounter, i].model = Content.Load<Model>(@"Models\AC3D_BlueSphere");
                    esFireObject[eShipCounter, i].scale = 5f;
                    esFireObject[eShipCounter, i].alive = false;
                    // Every projectile in the pool starts at the same speed as the reference value
                    // set above.
                    esFireObjectSpeed[eShipCounter, i] = fireObjSpeed + difficultyInGame;
                }
            } // END OF: Initialise - LOOP
        } // END OF: EnemyShipType42

        /// <summary>
        ///  PURPOSE: To specify the data for enemy ship type 43.
        /// </summary>
        public void EnemyShipType43(int numShipsStart,
                                    int numShipsEnd,
                                    float scale,
                                    float dScale,
                                    int fireRateMin,
                                    int firerateMax,
                                    float fireObjSpeed,
                                    float bsCorr,
                                    float xSpeed,
                                    float ySpeed,
                                    float rndXSpeedMin,
                                    float rndXSpeedMax,
                                    float rndYSpeedMin,
                                    float rndYSpeedMax,
                                    bool rotInX,
                                    bool rotInY,
                                    bool rotInZ,
                                    float spinSpeedX,
                                    float spinSpeedY,
                                    float spinSpeedZ,
                                    bool fireObjIsMissile,
                                    float shuttleL,
                                    float shuttleR,
                                    int attGrav,
                                    int attachedTo) {

            //////////////////////////////////// INITIALISE ENEMY SHIPS //////////////////////////
            for (int eShipCounter = numShipsStart; eShipCounter < numShipsEnd; eShipCounter++) {
                // Same per-slot setup as the other types; this one loads the MORNINGSTAR2 model
                // but names its ships CRYSTAL.
                esShipObject[eShipCounter] = new GameObject();
                esShipObject[eShipCounter].model = Content.Load<Model>(@"Models\MORNINGSTAR2");
                esShipObject[eShipCounter].rotation = new Vector3(MathHelper.ToRadians(0f), MathHelper.ToRadians(270f), 0f);
                esShipObject[eShipCounter].alive = true;
                esShipObject[eShipCounter].scale = scale;
                esScaleReset[eShipCounter] = scale;
                // Slot 0 is named CRYSTAL 1; names follow the global slot index, not the order
                // within the call.
                esName[eShipCounter] = "CRYSTAL " + (eShipCounter + 1);

                esRotateInX[eShipCounter] = rotInX;
                esRotateInY[eShipCounter] = rotInY;
                esRotateInZ[eShipCounter] = rotInZ;

                esSpinSpeedX[eShipCounter] = spinSpeedX;
                esSpinSpeedY[eShipCounter] = spinSpeedY;
                esSpinSpeedZ[eShipCounter] = spinSpeedZ;

                esRegHit[eShipCounter] = true;

                esHitsReceived[eShipCounter] = 0;
                // Six hits per unit of difficulty: at difficulty 0.5 a CRYSTAL needs 3 hits, and
                // at 1.5 it needs 9.
                esHitsToDestroy[eShipCounter] = (int)(6 * difficultyInGame);
                esDamageInf[eShipCounter] = (int)(10 * difficultyInGame);
                // With dScale 1 and scale 2 the ratio is 0.5, giving 5 points and 12 credit, since
                // 12.5 is truncated.
                esDestroyScore[eShipCounter] = (int)(10 * (dScale / scale));
                esCredit[eShipCounter] = (int)(25 * (dScale / scale));

                // Both steps take their own random factor, so X and Y speeds vary independently
                // for each ship.
                esXIncrement[eShipCounter] = xSpeed * RandomBetweenFloat(rndXSpeedMin, rndXSpeedMax);
                esYIncrement[eShipCounter] = ySpeed * RandomBetweenFloat(rndYSpeedMin, rndYSpeedMax);
                esSpeedXRef[eShipCounter] = esXIncrement[eShipCounter];

                shuttleLeft[eShipCounter] = shuttleL;
                shuttleRight[eShipCounter] = shuttleR;

                // A fresh fire interval is drawn for each ship in the group.
                esFireRateTime[eShipCounter] = RandomBetweenInt(fireRateMin, firerateMax);
                esFireDrawTime[eShipCounter] = 10;
                esFireRateElapsedTime[eShipCounter] = 0;
                esFireDrawElapsedTime[eShipCounter] = 0;

                // The projectile speed reference is the caller's speed plus difficultyInGame,
                // written before the pool is built.
                esFireObjectSpeedRef[eShipCounter] = fireObjSpeed + difficultyInGame;
                esFireObjIsMissile[eShipCounter] = fireObjIsMissile;
                esShipCollisionDamage[eShipCounter] = 700;

                // The sphere correction and attractor gravity are copied as given, while the
                // attractor flag is set to false.
                boundingSphereCorrection[eShipCounter] = bsCorr;
                esAttractorGravity[eShipCounter] = attGrav;
                esIsAttractor[eShipCounter] = false;

                esCanFireBackwards[eShipCounter] = false;

                esHoldFire[eShipCounter] = false;
                esCanFire[eShipCounter] = true;
                esDisplayCoordY[eShipCounter] = 30;
                esDisplayCoordX[eShipCounter] = 20;
                esNameXOffSet[eShipCounter] = 0;
                esCanBeCollected[eShipCounter] = false;
                esAttachedTo[eShipCounter] = attachedTo;
                esReadyToCollect[eShipCounter] = false;
                esIsStaticWeapon[eShipCounter] = false;
                esIsEscort[eShipCounter] = false;
                esIsCrashing[eShipCounter] = false;
                esFireStartOffsetX[eShipCounter] = 0;
                esFireStright[eShipCounter] = false;
                esLeaveParticles[eShipCounter] = false;

                esIsGroundUnit[eShipCounter] = false;

                // The pool size is stored first because the loop below reads it back as its bound.
                esMaxNumFireObjects[eShipCounter] = 10;

                for (int i = 0; i < esMaxNumFireObjects[eShipCounter]; i++) {
                    esFireObject[eShipCounter, i] = new GameObject();
                    // The red and blue sphere is shared by types 43, 44 and 45, so after its first
                    // load the cached Model is reused by all of them.
                    esFireObject[eShipCounter, i].model = Content.Load<Model>(@"Models\RedBlueSphere");
                    esFireObject[eShipCounter, i].scale = 5f;
                    esFireObject[eShipCounter, i].alive = false;
                    esFireObjectSpeed[eShipCounter, i] = fireObjSpeed + difficultyInGame;
                }
            } // END OF: Initialise - LOOP
        } // END OF: EnemyShipType43

        /// <summary>
        ///  PURPOSE: To specify the data for enemy ship type 44.
        /// </summary>
        public void EnemyShipType44(int numShipsStart,
                                    int numShipsEnd,
                                    float scale,
                                    float dScale,
                                    int fireRateMin,
                                    int firerateMax,
                                    float fireObjSpeed,
                                    float bsCorr,
                                    float xSpeed,
                                    float ySpeed,
                                    float rndXSpeedMin,
                                    float rndXSpeedMax,
                                    float rndYSpeedMin,
                                    float rndYSpeedMax,
                                    bool rotInX,
                                    bool rotInY,
                                    bool rotInZ,
                                    float spinSpeedX,
                                    float spinSpeedY,
                                    float spinSpeedZ,
                                    bool fireObjIsMissile,
                                    float shuttleL,
                                    float shuttleR,
                                    int attGrav,
                                    int attachedTo) {

            //////////////////////////////////// INITIALISE ENEMY SHIPS //////////////////////////
            for (int eShipCounter = numShipsStart; eShipCounter < numShipsEnd; eShipCounter++) {
                // Same per-slot setup as the other types; a SCORPION is much tougher and worth far
                // more than types 41 to 43.
                esShipObject[eShipCounter] = new GameObject();
                esShipObject[eShipCounter].model = Content.Load<Model>(@"Models\SCORPION32");
                esShipObject[eShipCounter].rotation = new Vector3(MathHelper.ToRadians(0f), MathHelper.ToRadians(270f), 0f);
                esShipObject[eShipCounter].alive = true;
                esShipObject[eShipCounter].scale = scale;
                esScaleReset[eShipCounter] = scale;
                // Slot numbering follows the global index: slot 7 becomes SCORPION 8.
                esName[eShipCounter] = "SCORPION " + (eShipCounter + 1);

                esRotateInX[eShipCounter] = rotInX;
                esRotateInY[eShipCounter] = rotInY;
                esRotateInZ[eShipCounter] = rotInZ;

                esSpinSpeedX[eShipCounter] = spinSpeedX;
                esSpinSpeedY[eShipCounter] = spinSpeedY;
                esSpinSpeedZ[eShipCounter] = spinSpeedZ;

                esRegHit[eShipCounter] = true;

                esHitsReceived[eShipCounter] = 0;
                // Twenty hits per unit of difficulty: at difficulty 1.5 a SCORPION needs 30 hits.
                esHitsToDestroy[eShipCounter] = (int)(20 * difficultyInGame);
                // Damage also scales with difficulty but at 14 rather than 10: difficulty 1.5
                // gives 21 after truncation.
                esDamageInf[eShipCounter] = (int)(14 * difficultyInGame);
                // As in the other types, the ratio stays fractional and is truncated only after
                // the multiply. With dScale 3 and scale 2, the score is 120.
                esDestroyScore[eShipCounter] = (int)(80 * (dScale / scale));
                // The credit is worked out the same way: dScale 3 with scale 2 gives 195.
                esCredit[eShipCounter] = (int)(130 * (dScale / scale));

                // Each ship's X and Y steps come from the caller's base speeds times its own
                // random factors.
                esXIncrement[eShipCounter] = xSpeed * RandomBetweenFloat(rndXSpeedMin, rndXSpeedMax);
                esYIncrement[eShipCounter] = ySpeed * RandomBetweenFloat(rndYSpeedMin, rndYSpeedMax);
                esSpeedXRef[eShipCounter] = esXIncrement[eShipCounter];

                // Shuttle limits are passed through unchanged for every ship in the range.
                shuttleLeft[eShipCounter] = shuttleL;
                shuttleRight[eShipCounter] = shuttleR;

                // The fire interval is drawn per ship, and the fire counters start at zero.
                esFireRateTime[eShipCounter] = RandomBetweenInt(fireRateMin, firerateMax);
                esFireDrawTime[eShipCounter] = 10;
                esFireRateElapsedTime[eShipCounter] = 0;
                esFireDrawElapsedTime[eShipCounter] = 0;

                // Projectile speed is the caller's speed plus difficultyInGame, so fireObjSpeed 5
                // at difficulty 1.5 gives 6.5.
                esFireObjectSpeedRef[eShipCounter] = fireObjSpeed + difficultyInGame;
                esFireObjIsMissile[eShipCounter] = fireObjIsMissile;
                // Collision damage is the same fixed 700 as the lighter types, despite the higher
                // hit count.
                esShipCollisionDamage[eShipCounter] = 700;

                boundingSphereCorrection[eShipCounter] = bsCorr;
                esAttractorGravity[eShipCounter] = attGrav;
                esIsAttractor[eShipCounter] = false;

                esCanFireBackwards[eShipCounter] = false;

                esHoldFire[eShipCounter] = false;
                esCanFire[eShipCounter] = true;
                esDisplayCoordY[eShipCounter] = 30;
                esDisplayCoordX[eShipCounter] = 20;
                esNameXOffSet[eShipCounter] = 0;
                esCanBeCollected[eShipCounter] = false;
                esAttachedTo[eShipCounter] = attachedTo;
                esReadyToCollect[eShipCounter] = false;
                esIsStaticWeapon[eShipCounter] = false;
                esIsEscort[eShipCounter] = false;
                esIsCrashing[eShipCounter] = false;
                esFireStartOffsetX[eShipCounter] = 0;
                esFireStright[eShipCounter] = false;
                esLeaveParticles[eShipCounter] = false;

                esIsGroundUnit[eShipCounter] = false;

                // Ten projectiles per ship; the loop below reads this value back as its bound.
                esMaxNumFireObjects[eShipCounter] = 10;


                for (int i = 0; i < esMaxNumFireObjects[eShipCounter]; i++) {
                    
                    esFireObject[eShipCounter, i] = new GameObject();
                    // The shared red and blue sphere model, served from the content cache after
                    // its first load.
                    esFireObject[eShipCounter, i].model = Content.Load<Model>(@"Models\RedBlueSphere");
                    esFireObject[eShipCounter, i].scale = 5f;
                    esFireObject[eShipCounter, i].alive = false;
                    // Each projectile begins with the same speed as the reference value stored
                    // above.
                    esFireObjectSpeed[eShipCounter, i] = fireObjSpeed + difficultyInGame;
                }
            } // END OF: Initialise - LOOP
        } // END OF: EnemyShipType44

        /// <summary>
        ///  PURPOSE: To specify the data for enemy ship type 45.
        /// </summary>
        public void EnemyShipType45(int numShipsStart,
                                    int numShipsEnd,
                                    float scale,
                                    float dScale,
                                    int fireRateMin,
                                    int firerateMax,
                                    float fireObjSpeed,
                                    float bsCorr,
                                    float xSpeed,
                                    float ySpeed,
                                    float rndXSpeedMin,
                                    float rndXSpeedMax,
                                    float rndYSpeedMin,
                                    float rndYSpeedMax,
                                    bool rotInX,
                                    bool rotInY,
                                    bool rotInZ,
                                    float spinSpeedX,
                                    float spinSpeedY,
                                    float spinSpeedZ,
                                    bool fireObjIsMissile,
                                    float shuttleL,
                                    float shuttleR,
                                    int attGrav,
                                    int attachedTo) {

            //////////////////////////////////// INITIALISE ENEMY SHIPS //////////////////////////
            for (int eShipCounter = numShipsStart; eShipCounter < numShipsEnd; eShipCounter++) {
                // Same per-slot setup as the other types; a CRYOSPHERE is the toughest and most
                // damaging type in this file.
                esShipObject[eShipCounter] = new GameObject();
                esShipObject[eShipCounter].model = Content.Load<Model>(@"Models\CrystalSphere2");
                esShipObject[eShipCounter].rotation = new Vector3(MathHelper.ToRadians(0f), MathHelper.ToRadians(270f), 0f);
                esShipObject[eShipCounter].alive = true;
                esShipObject[eShipCounter].scale = scale;
                esScaleReset[eShipCounter] = scale;
                // Names are numbered from the global slot index plus one.
                esName[eShipCounter] = "CRYOSPHERE " + (eShipCounter + 1);

                esRotateInX[eShipCounter] = rotInX;
                esRotateInY[eShipCounter] = rotInY;
                esRotateInZ[eShipCounter] = rotInZ;

                esSpinSpeedX[eShipCounter] = spinSpeedX;
                esSpinSpeedY[eShipCounter] = spinSpeedY;
                esSpinSpeedZ[eShipCounter] = spinSpeedZ;

                esRegHit[eShipCounter] = true;

                esHitsReceived[eShipCounter] = 0;
                // Twenty hits per unit of difficulty, the same as a SCORPION: difficulty 2 gives
                // 40 hits.
                esHitsToDestroy[eShipCounter] = (int)(20 * difficultyInGame);
                // Thirty damage per unit of difficulty, the highest here: difficulty 2 gives 60.
                esDamageInf[eShipCounter] = (int)(30 * difficultyInGame);
                // Here the score base of 250 exceeds the credit base of 200, unlike the other four
                // types; with dScale equal to scale the ship is worth 250 points and 200 credit,
                // and with dScale 0.5 and scale 1 it is worth 125 and 100.
                esDestroyScore[eShipCounter] = (int)(250 * (dScale / scale));
                esCredit[eShipCounter] = (int)(200 * (dScale / scale));

                // Each ship scales the caller's base speeds by its own random factors.
                esXIncrement[eShipCounter] = xSpeed * RandomBetweenFloat(rndXSpeedMin, rndXSpeedMax);
                esYIncrement[eShipCounter] = ySpeed * RandomBetweenFloat(rndYSpeedMin, rndYSpeedMax);
                esSpeedXRef[eShipCounter] = esXIncrement[eShipCounter];

                // Both shuttle limits are stored as passed in for every ship in the range.
                shuttleLeft[eShipCounter] = shuttleL; 
                shuttleRight[eShipCounter] = shuttleR;

                // A fire interval is drawn per ship between the given bounds, with the counters
                // reset.
                esFireRateTime[eShipCounter] = RandomBetweenInt(fireRateMin, firerateMax);
                esFireDrawTime[eShipCounter] = 10;
                esFireRateElapsedTime[eShipCounter] = 0;
                esFireDrawElapsedTime[eShipCounter] = 0;

                // Projectile speed adds difficultyInGame to the caller's value, as in every type
                // here.
                esFireObjectSpeedRef[eShipCounter] = fireObjSpeed + difficultyInGame;
                esFireObjIsMissile[eShipCounter] = fireObjIsMissile;
                // Collision damage stays at 700 for this type as well.
                esShipCollisionDamage[eShipCounter] = 700;

                boundingSphereCorrection[eShipCounter] = bsCorr;
                esAttractorGravity[eShipCounter] = attGrav;
                esIsAttractor[eShipCounter] = false;

                esCanFireBackwards[eShipCounter] = false;

                esHoldFire[eShipCounter] = false;
                esCanFire[eShipCounter] = true;
                esDisplayCoordY[eShipCounter] = 30;
                esDisplayCoordX[eShipCounter] = 20;
                esNameXOffSet[eShipCounter] = 0;
                esCanBeCollected[eShipCounter] = false;
                esAttachedTo[eShipCounter] = attachedTo;
                esReadyToCollect[eShipCounter] = false;
                esIsStaticWeapon[eShipCounter] = false;
                esIsEscort[eShipCounter] = false;
                esIsCrashing[eShipCounter] = false;                
                esFireStartOffsetX[eShipCounter] = 0;
                esFireStright[eShipCounter] = false;
                esLeaveParticles[eShipCounter] = false;

                esIsGroundUnit[eShipCounter] = false;

                // The same ten-projectile pool as every other type in this file.
                esMaxNumFireObjects[eShipCounter] = 10;

                // All ten projectiles are rebuilt, each with the cached red and blue sphere at
                // scale 5, inactive and at the reference speed.
                for (int i = 0; i < esMaxNumFireObjects[eShipCounter]; i++) {
                    esFireObject[eShipCounter, i] = new GameObject();
                    esFireObject[eShipCounter, i].model = Content.Load<Model>(@"Models\RedBlueSphere");
                    esFireObject[eShipCounter, i].scale = 5f;
                    esFireObject[eShipCounter, i].alive = false;
                    esFireObjectSpeed[eShipCounter, i] = fireObjSpeed + difficultyInGame;
                }
            } // END OF: Initialise - LOOP
        } // END OF: EnemyShipType45
    } // END OF  GAME1
} // END OF NAMESPACE
