/*
 * Spawns enemy objects of eight kinds into the game's shared per-ship arrays, with one method per
 * kind. Each method fills the slots from numShipsStart up to but not including numShipsEnd,
 * replacing the ship's GameObject and resetting every per-ship field it writes, so the caller
 * chooses which index range to use before calling. Hit count and damage value scale with
 * difficultyInGame, shot speed adds it, and score and credit scale with the ratio dScale / scale.
 * Only types 3, 5 and 6 build a pool of five shot objects per ship. Type 8 also writes the two
 * shared bossBeamPosY entries.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace IxriTia
{
public partial class Game1
{
/// <summary>
/// Spawns the small fighter kind named TAU, the only kind in this file flagged as an escort. Each
/// ship gets its own random speed factors, so ships from one call move differently: with xSpeed 2
/// and a drawn factor of 1.5 a ship's X increment is 3. If numShipsStart is not below numShipsEnd
/// the loop does not run and nothing changes.
/// </summary>
public void EnemyShipType3(int numShipsStart, int numShipsEnd,
float scale, float dScale, int fireRateMin, int firerateMax,
float fireObjSpeed, float bsCorr, float xSpeed, float ySpeed,
float rndXSpeedMin, float rndXSpeedMax, float rndYSpeedMin, float rndYSpeedMax,
bool rotInX, bool rotInY, bool rotInZ,
float spinSpeedX, float spinSpeedY, float spinSpeedZ,
bool fireObjIsMissile, float shuttleL, float shuttleR, 
int attGrav, int attachedTo)
        {
            // Every index must fit every per-ship array. The end index is exclusive, so a call
            // with 3 and 6 fills slots 3, 4 and 5.
            for (int shipCt = numShipsStart; shipCt < numShipsEnd; shipCt++)
            {
                // A new GameObject replaces whatever object was in the slot, so an earlier ship's
                // position and state at this index do not carry over.
                esShipObject[shipCt] = new GameObject();
                // XNA's ContentManager caches assets by name, so every ship of this kind shares
                // one Model instance instead of reading the file again.
                esShipObject[shipCt].model = Content.Load<Model>(@"Models\Fighter52Small");
                // The Y component is 90 * 3 degrees, which is 270. That faces this model the
                // opposite way from kinds 4 to 7, which use 90.
                esShipObject[shipCt].rotation = new Vector3(MathHelper.ToRadians(0),
                    MathHelper.ToRadians(90 * 3), 0);
                esShipObject[shipCt].alive = true;
                esShipObject[shipCt].scale = scale;
                // esScaleReset keeps the spawn scale apart from the object's live scale field.
                esScaleReset[shipCt] = scale;
                // Labels are one-based, so the ship in slot 0 is shown as TAU 1.
                esName[shipCt] = "TAU " + (shipCt + 1);
                esRotateInX[shipCt] = rotInX;
                esRotateInY[shipCt] = rotInY;
                esRotateInZ[shipCt] = rotInZ;
                esSpinSpeedX[shipCt] = spinSpeedX;
                esSpinSpeedY[shipCt] = spinSpeedY;
                esSpinSpeedZ[shipCt] = spinSpeedZ;
                esRegHit[shipCt] = true;
                // The hit count starts at zero, so a reused slot begins undamaged.
                esHitsReceived[shipCt] = 0;
                // The cast truncates any fraction: if difficultyInGame held 1.6, then 4 * 1.6 =
                // 6.4 would give 6 hits.
                esHitsToDestroy[shipCt] = (int)(4 * difficultyInGame); //increase this # with difficulty
                // The damage value uses the same factor as the hit count: 4 at difficulty 1 and 8
                // at difficulty 2.
                esDamageInf[shipCt] = (int)(4 * difficultyInGame);
                // The score is truncated only after the multiply. With dScale 3 and scale 2 the
                // ratio 1.5 gives a score of 37.
                esDestroyScore[shipCt] = (int)(25 * (dScale / scale));
                // Credit uses the same 25 * ratio as score, so for this kind the two are always
                // equal.
                esCredit[shipCt] = (int)(25 * (dScale / scale));
                // RandomBetweenFloat is called separately for each ship and each axis, so X and Y
                // factors are drawn independently.
                esXIncrement[shipCt] = xSpeed * RandomBetweenFloat(rndXSpeedMin, rndXSpeedMax);
                esYIncrement[shipCt] = ySpeed * RandomBetweenFloat(rndYSpeedMin, rndYSpeedMax);
                // esSpeedXRef records the X increment as spawned, kept apart from esXIncrement.
                esSpeedXRef[shipCt] = esXIncrement[shipCt];
                shuttleLeft[shipCt] = shuttleL;
                shuttleRight[shipCt] = shuttleR;
                // Each ship draws its own fire interval between fireRateMin and firerateMax, so
                // ships from one call do not fire in step.
                esFireRateTime[shipCt] = RandomBetweenInt(fireRateMin, firerateMax);
                esFireDrawTime[shipCt] = 10;
                // Both fire timers restart at zero, so a respawned ship does not inherit a partly
                // run timer.
                esFireRateElapsedTime[shipCt] = 0;
                esFireDrawElapsedTime[shipCt] = 0;
                // Shot speed adds difficultyInGame rather than multiplying by it: fireObjSpeed 6
                // at difficulty 2 gives 8.
                esFireObjectSpeedRef[shipCt] = fireObjSpeed + difficultyInGame;
                esFireObjIsMissile[shipCt] = fireObjIsMissile;
                // Contact damage is a fixed number and does not scale with difficulty.
                esShipCollisionDamage[shipCt] = 300;
                boundingSphereCorrection[shipCt] = bsCorr;
                // esIsAttractor starts false whatever attGrav holds, so storing a gravity value
                // does not by itself mark the ship as an attractor.
                esAttractorGravity[shipCt] = attGrav;
                esIsAttractor[shipCt] = false; //can be manually overridden
                esCanFireBackwards[shipCt] = false;
                esHoldFire[shipCt] = false;
                esCanFire[shipCt] = true;
                esDisplayCoordY[shipCt] = 30;
                esDisplayCoordX[shipCt] = 20;
                esNameXOffSet[shipCt] = 0;
                esCanBeCollected[shipCt] = false;
                // Every ship in the range gets the same attachedTo value from the caller.
                esAttachedTo[shipCt] = attachedTo;
                //stuff for cargo collectable
                esReadyToCollect[shipCt] = false; //use this once ship gets back to base
                // This kind writes no cargo coordinates, so the slot keeps whatever values it
                // already held. Only types 5 to 10 set them.
                esIsStaticWeapon[shipCt] = false;
                esIsEscort[shipCt] = true;
                esIsCrashing[shipCt] = false;
                esFireStartOffsetX[shipCt] = 0;
                // Each ship gets five shot slots, and the loop below fills exactly that many, so
                // the second dimension of esFireObject must hold at least five.
                esMaxNumFireObjects[shipCt] = 5;
                esFireStright[shipCt] = false;
                esLeaveParticles[shipCt] = false;
                esIsGroundUnit[shipCt] = false;

                // The loop bound reads the esMaxNumFireObjects value set just above, so changing
                // that value changes how many shots are built.
                for (int shotCt = 0; shotCt < esMaxNumFireObjects[shipCt]; shotCt++)
                {
                    esFireObject[shipCt, shotCt] = new GameObject();
                    // Fighter shots use a sphere model at scale 7, larger than the heavy cannon's
                    // shots at 4.
                    esFireObject[shipCt, shotCt].model = Content.Load<Model>(@"Models\YellowSphere");
                    esFireObject[shipCt, shotCt].scale = 7f;
                    // Shots start with alive false, so they stay inactive until alive is set true.
                    esFireObject[shipCt, shotCt].alive = false;
                    // Every shot gets the same speed as the esFireObjectSpeedRef value stored
                    // above.
                    esFireObjectSpeed[shipCt, shotCt] = fireObjSpeed + difficultyInGame;
                }
            }
        }
/// <summary>
/// Spawns freighters that never shoot: esCanFire is false and no shot objects are built. At 1100 *
/// difficultyInGame hits to destroy they are far sturdier than the fighter. A kill is worth 500
/// score and 900 credit, each multiplied by dScale / scale.
/// </summary>
public void EnemyShipType4(int numShipsStart, int numShipsEnd,
float scale, float dScale, int fireRateMin, int firerateMax,
float fireObjSpeed, float bsCorr, float xSpeed, float ySpeed,
float rndXSpeedMin, float rndXSpeedMax, float rndYSpeedMin, float rndYSpeedMax,
bool rotInX, bool rotInY, bool rotInZ,
float spinSpeedX, float spinSpeedY, float spinSpeedZ,
bool fireObjIsMissile, float shuttleL, float shuttleR, 
int attGrav, int attachedTo)
        {
            for (int shipCt = numShipsStart; shipCt < numShipsEnd; shipCt++)
            {
                esShipObject[shipCt] = new GameObject();
                esShipObject[shipCt].model = Content.Load<Model>(@"Models\Freighter2");
                // Unlike kinds 3, 8, 9 and 10, this kind is turned 90 degrees in Y.
                esShipObject[shipCt].rotation = new Vector3(MathHelper.ToRadians(0),
                    MathHelper.ToRadians(90), 0);
                esShipObject[shipCt].alive = true;
                esShipObject[shipCt].scale = scale;
                esScaleReset[shipCt] = scale;
                // All freighters share one name with no index appended.
                esName[shipCt] = "UPSILON FREIGHTER";
                esRotateInX[shipCt] = rotInX;
                esRotateInY[shipCt] = rotInY;
                esRotateInZ[shipCt] = rotInZ;
                esSpinSpeedX[shipCt] = spinSpeedX;
                esSpinSpeedY[shipCt] = spinSpeedY;
                esSpinSpeedZ[shipCt] = spinSpeedZ;
                esRegHit[shipCt] = true;
                esHitsReceived[shipCt] = 0;
                esHitsToDestroy[shipCt] = (int)(1100 * difficultyInGame); //increase this # with difficulty
                esDamageInf[shipCt] = (int)(1 * difficultyInGame);
                // With dScale 1 and scale 2 the ratio is 0.5, giving 250 score and 450 credit.
                esDestroyScore[shipCt] = (int)(500 * (dScale / scale));
                // Credit uses the same dScale / scale ratio as score.
                esCredit[shipCt] = (int)(900 * (dScale / scale));
                esXIncrement[shipCt] = xSpeed * RandomBetweenFloat(rndXSpeedMin, rndXSpeedMax );
                esYIncrement[shipCt] = ySpeed * RandomBetweenFloat(rndYSpeedMin, rndYSpeedMax);
                esSpeedXRef[shipCt] = esXIncrement[shipCt];
                shuttleLeft[shipCt] = shuttleL;
                shuttleRight[shipCt] = shuttleR;
                esFireRateTime[shipCt] = RandomBetweenInt(fireRateMin, firerateMax);
                esFireDrawTime[shipCt] = 10;
                esFireRateElapsedTime[shipCt] = 0;
                esFireDrawElapsedTime[shipCt] = 0;
                esFireObjectSpeedRef[shipCt] = fireObjSpeed + difficultyInGame;
                esFireObjIsMissile[shipCt] = fireObjIsMissile;
                esShipCollisionDamage[shipCt] = 800;
                boundingSphereCorrection[shipCt] = bsCorr;
                esAttractorGravity[shipCt] = attGrav;
                esIsAttractor[shipCt] = false; //can be manually overridden
                esCanFireBackwards[shipCt] = false;
                esHoldFire[shipCt] = false;
                // esCanFire is false and esMaxNumFireObjects is 0 below, so the freighter has no
                // shots of its own.
                esCanFire[shipCt] = false;
                esDisplayCoordY[shipCt] = -10;
                esDisplayCoordX[shipCt] = 10;
                esNameXOffSet[shipCt] = 0;
                esCanBeCollected[shipCt] = false;
                esAttachedTo[shipCt] = attachedTo;
                //stuff for cargo collectable
                esReadyToCollect[shipCt] = false; //use this once ship gets back to base
                // This kind writes no cargo coordinates either, so the slot keeps its earlier
                // values.
                esIsStaticWeapon[shipCt] = false;
                esIsEscort[shipCt] = false;
                esIsCrashing[shipCt] = false;
                esFireStartOffsetX[shipCt] = 0;
                // With zero shot objects, no esFireObject entries are created or replaced for
                // these slots, and any left from an earlier ship at the same index stay as they
                // were.
                esMaxNumFireObjects[shipCt] = 0;
                esFireStright[shipCt] = false;
                esLeaveParticles[shipCt] = false;
                esIsGroundUnit[shipCt] = false;
            }
        }
/// <summary>
/// Spawns a static heavy cannon that can also be collected. It fires forward only, uses five blue
/// shot objects at scale 4, and takes 60 * difficultyInGame hits. Type 6 differs from it only in
/// hit count, in backward fire and in its display Y offset.
/// </summary>
public void EnemyShipType5(int numShipsStart, int numShipsEnd,
float scale, float dScale, int fireRateMin, int firerateMax,
float fireObjSpeed, float bsCorr, float xSpeed, float ySpeed,
float rndXSpeedMin, float rndXSpeedMax, float rndYSpeedMin, float rndYSpeedMax,
bool rotInX, bool rotInY, bool rotInZ,
float spinSpeedX, float spinSpeedY, float spinSpeedZ,
bool fireObjIsMissile, float shuttleL, float shuttleR, 
int attGrav, int attachedTo)
        {
            for (int shipCt = numShipsStart; shipCt < numShipsEnd; shipCt++)
            {
                esShipObject[shipCt] = new GameObject();
                esShipObject[shipCt].model = Content.Load<Model>(@"Models\Weapon1");
                esShipObject[shipCt].rotation = new Vector3(MathHelper.ToRadians(0),
                    MathHelper.ToRadians(90), 0);
                esShipObject[shipCt].alive = true;
                esShipObject[shipCt].scale = scale;
                esScaleReset[shipCt] = scale;
                // The name ends in a space and has no index, so every cannon shows the same label.
                esName[shipCt] = "HEAVY CANNON ";
                esRotateInX[shipCt] = rotInX;
                esRotateInY[shipCt] = rotInY;
                esRotateInZ[shipCt] = rotInZ;
                esSpinSpeedX[shipCt] = spinSpeedX;
                esSpinSpeedY[shipCt] = spinSpeedY;
                esSpinSpeedZ[shipCt] = spinSpeedZ;
                esRegHit[shipCt] = true;
                esHitsReceived[shipCt] = 0;
                // At difficulty 2 the cannon needs 120 hits, and its damage value below reaches
                // 80.
                esHitsToDestroy[shipCt] = (int)(60 * difficultyInGame); //increase this # with difficulty
                esDamageInf[shipCt] = (int)(40 * difficultyInGame);
                esDestroyScore[shipCt] = (int)(500 * (dScale / scale));
                esCredit[shipCt] = (int)(900 * (dScale / scale));
                esXIncrement[shipCt] = xSpeed * RandomBetweenFloat(rndXSpeedMin, rndXSpeedMax );
                esYIncrement[shipCt] = ySpeed * RandomBetweenFloat(rndYSpeedMin, rndYSpeedMax);
                esSpeedXRef[shipCt] = esXIncrement[shipCt];
                shuttleLeft[shipCt] = shuttleL;
                shuttleRight[shipCt] = shuttleR;
                esFireRateTime[shipCt] = RandomBetweenInt(fireRateMin, firerateMax);
                esFireDrawTime[shipCt] = 10;
                esFireRateElapsedTime[shipCt] = 0;
                esFireDrawElapsedTime[shipCt] = 0;
                esFireObjectSpeedRef[shipCt] = fireObjSpeed + difficultyInGame;
                esFireObjIsMissile[shipCt] = fireObjIsMissile;
                esShipCollisionDamage[shipCt] = 400;
                boundingSphereCorrection[shipCt] = bsCorr;
                esAttractorGravity[shipCt] = attGrav;
                esIsAttractor[shipCt] = false; //can be manually overridden
                esCanFireBackwards[shipCt] = false;
                esHoldFire[shipCt] = false;
                esCanFire[shipCt] = true;
                esDisplayCoordY[shipCt] = 20;
                esDisplayCoordX[shipCt] = 20;
                esNameXOffSet[shipCt] = 0;
                // esCanBeCollected is true, and the cargo coordinates below are set along with it.
                esCanBeCollected[shipCt] = true;
                esAttachedTo[shipCt] = attachedTo;
                //stuff for cargo collectable
                esCargoCoorX[shipCt] = 70;
                esCargoCoorY[shipCt] = 30;
                esReadyToCollect[shipCt] = false; //use this once ship gets back to base
                // In this file, esIsStaticWeapon is true only for this kind and type 6.
                esIsStaticWeapon[shipCt] = true;
                esIsEscort[shipCt] = false;
                esIsCrashing[shipCt] = false;
                esFireStartOffsetX[shipCt] = 0;
                esMaxNumFireObjects[shipCt] = 5;
                esFireStright[shipCt] = false;
                esLeaveParticles[shipCt] = false;
                esIsGroundUnit[shipCt] = false;

                // Builds the same five-shot pool as the fighter, with a different model and scale.
                for (int shotCt = 0; shotCt < esMaxNumFireObjects[shipCt]; shotCt++)
                {
                    esFireObject[shipCt, shotCt] = new GameObject();
                    esFireObject[shipCt, shotCt].model = Content.Load<Model>(@"Models\AC3D_BlueSphere");
                    esFireObject[shipCt, shotCt].scale = 4f;
                    esFireObject[shipCt, shotCt].alive = false;
                    esFireObjectSpeed[shipCt, shotCt] = fireObjSpeed + difficultyInGame;
                }
            }
        }
/// <summary>
/// Spawns the second heavy cannon variant, with the same model, name, damage, score, credit and
/// shot pool as type 5. It needs 50 rather than 60 hits per difficulty point, can fire backwards,
/// and places its display point at Y -30 instead of 20.
/// </summary>
public void EnemyShipType6(int numShipsStart, int numShipsEnd,
float scale, float dScale, int fireRateMin, int firerateMax,
float fireObjSpeed, float bsCorr, float xSpeed, float ySpeed,
float rndXSpeedMin, float rndXSpeedMax, float rndYSpeedMin, float rndYSpeedMax,
bool rotInX, bool rotInY, bool rotInZ,
float spinSpeedX, float spinSpeedY, float spinSpeedZ,
bool fireObjIsMissile, float shuttleL, float shuttleR, 
int attGrav, int attachedTo)
        {
            for (int shipCt = numShipsStart; shipCt < numShipsEnd; shipCt++)
            {
                esShipObject[shipCt] = new GameObject();
                esShipObject[shipCt].model = Content.Load<Model>(@"Models\Weapon1");
                esShipObject[shipCt].rotation = new Vector3(MathHelper.ToRadians(0),
                    MathHelper.ToRadians(90), 0);
                esShipObject[shipCt].alive = true;
                esShipObject[shipCt].scale = scale;
                esScaleReset[shipCt] = scale;
                esName[shipCt] = "HEAVY CANNON ";
                esRotateInX[shipCt] = rotInX;
                esRotateInY[shipCt] = rotInY;
                esRotateInZ[shipCt] = rotInZ;
                esSpinSpeedX[shipCt] = spinSpeedX;
                esSpinSpeedY[shipCt] = spinSpeedY;
                esSpinSpeedZ[shipCt] = spinSpeedZ;
                esRegHit[shipCt] = true;
                esHitsReceived[shipCt] = 0;
                esHitsToDestroy[shipCt] = (int)(50 * difficultyInGame); //increase this # with difficulty
                esDamageInf[shipCt] = (int)(40 * difficultyInGame);
                esDestroyScore[shipCt] = (int)(500 * (dScale / scale));
                esCredit[shipCt] = (int)(900 * (dScale / scale));
                esXIncrement[shipCt] = xSpeed * RandomBetweenFloat(rndXSpeedMin, rndXSpeedMax );
                esYIncrement[shipCt] = ySpeed * RandomBetweenFloat(rndYSpeedMin, rndYSpeedMax);
                esSpeedXRef[shipCt] = esXIncrement[shipCt];
                shuttleLeft[shipCt] = shuttleL;
                shuttleRight[shipCt] = shuttleR;
                esFireRateTime[shipCt] = RandomBetweenInt(fireRateMin, firerateMax);
                esFireDrawTime[shipCt] = 10;
                esFireRateElapsedTime[shipCt] = 0;
                esFireDrawElapsedTime[shipCt] = 0;
                esFireObjectSpeedRef[shipCt] = fireObjSpeed + difficultyInGame;
                esFireObjIsMissile[shipCt] = fireObjIsMissile;
                esShipCollisionDamage[shipCt] = 400;
                boundingSphereCorrection[shipCt] = bsCorr;
                esAttractorGravity[shipCt] = attGrav;
                esIsAttractor[shipCt] = false; //can be manually overridden
                // Among the eight kinds here, only this one can fire backwards.
                esCanFireBackwards[shipCt] = true;
                esHoldFire[shipCt] = false;
                esCanFire[shipCt] = true;
                // The negative Y moves this cannon's display point to the opposite side from type
                // 5's 20.
                esDisplayCoordY[shipCt] = -30;
                esDisplayCoordX[shipCt] = 20;
                esNameXOffSet[shipCt] = 0;
                esCanBeCollected[shipCt] = true;
                esAttachedTo[shipCt] = attachedTo;
                //stuff for cargo collectable
                esCargoCoorX[shipCt] = 70;
                esCargoCoorY[shipCt] = 30;
                esReadyToCollect[shipCt] = false; //use this once ship gets back to base
                esIsStaticWeapon[shipCt] = true;
                esIsEscort[shipCt] = false;
                esIsCrashing[shipCt] = false;
                esFireStartOffsetX[shipCt] = 0;
                esMaxNumFireObjects[shipCt] = 5;
                esFireStright[shipCt] = false;
                esLeaveParticles[shipCt] = false;
                esIsGroundUnit[shipCt] = false;

                // Builds five shots per ship exactly as type 5 does.
                for (int shotCt = 0; shotCt < esMaxNumFireObjects[shipCt]; shotCt++)
                {
                    esFireObject[shipCt, shotCt] = new GameObject();
                    esFireObject[shipCt, shotCt].model = Content.Load<Model>(@"Models\AC3D_BlueSphere");
                    esFireObject[shipCt, shotCt].scale = 4f;
                    esFireObject[shipCt, shotCt].alive = false;
                    esFireObjectSpeed[shipCt, shotCt] = fireObjSpeed + difficultyInGame;
                }
            }
        }
/// <summary>
/// Spawns cargo pods that hold fire, cannot fire and carry no shots, but can be collected. At
/// difficulty 1 a pod needs 500000 hits to destroy, while its contact damage stays at 400.
/// </summary>
public void EnemyShipType7(int numShipsStart, int numShipsEnd,
float scale, float dScale, int fireRateMin, int firerateMax,
float fireObjSpeed, float bsCorr, float xSpeed, float ySpeed,
float rndXSpeedMin, float rndXSpeedMax, float rndYSpeedMin, float rndYSpeedMax,
bool rotInX, bool rotInY, bool rotInZ,
float spinSpeedX, float spinSpeedY, float spinSpeedZ,
bool fireObjIsMissile, float shuttleL, float shuttleR, 
int attGrav, int attachedTo)
        {
            for (int shipCt = numShipsStart; shipCt < numShipsEnd; shipCt++)
            {
                esShipObject[shipCt] = new GameObject();
                esShipObject[shipCt].model = Content.Load<Model>(@"Models\Cargo1");
                esShipObject[shipCt].rotation = new Vector3(MathHelper.ToRadians(0),
                    MathHelper.ToRadians(90), 0);
                esShipObject[shipCt].alive = true;
                esShipObject[shipCt].scale = scale;
                esScaleReset[shipCt] = scale;
                // Labels here are zero-based, unlike TAU's: slot 4 shows as CARGO 4.
                esName[shipCt] = "CARGO " + shipCt;
                esRotateInX[shipCt] = rotInX;
                esRotateInY[shipCt] = rotInY;
                esRotateInZ[shipCt] = rotInZ;
                esSpinSpeedX[shipCt] = spinSpeedX;
                esSpinSpeedY[shipCt] = spinSpeedY;
                esSpinSpeedZ[shipCt] = spinSpeedZ;
                esRegHit[shipCt] = true;
                esHitsReceived[shipCt] = 0;
                // 500000 * difficultyInGame stays within int range only while difficultyInGame is
                // below about 4294, since int tops out at 2147483647.
                esHitsToDestroy[shipCt] = (int)(500000 * difficultyInGame); //increase this # with difficulty
                esDamageInf[shipCt] = (int)(40 * difficultyInGame);
                esDestroyScore[shipCt] = (int)(500 * (dScale / scale));
                esCredit[shipCt] = (int)(900 * (dScale / scale));
                esXIncrement[shipCt] = xSpeed * RandomBetweenFloat(rndXSpeedMin, rndXSpeedMax );
                esYIncrement[shipCt] = ySpeed * RandomBetweenFloat(rndYSpeedMin, rndYSpeedMax);
                esSpeedXRef[shipCt] = esXIncrement[shipCt];
                shuttleLeft[shipCt] = shuttleL;
                shuttleRight[shipCt] = shuttleR;
                esFireRateTime[shipCt] = RandomBetweenInt(fireRateMin, firerateMax);
                esFireDrawTime[shipCt] = 10;
                esFireRateElapsedTime[shipCt] = 0;
                esFireDrawElapsedTime[shipCt] = 0;
                esFireObjectSpeedRef[shipCt] = fireObjSpeed + difficultyInGame;
                esFireObjIsMissile[shipCt] = fireObjIsMissile;
                esShipCollisionDamage[shipCt] = 400;
                boundingSphereCorrection[shipCt] = bsCorr;
                esAttractorGravity[shipCt] = attGrav;
                esIsAttractor[shipCt] = false; //can be manually overridden
                esCanFireBackwards[shipCt] = false;
                // esHoldFire is set true and esCanFire false, and no shot objects are built for
                // this kind.
                esHoldFire[shipCt] = true;
                esCanFire[shipCt] = false;
                esDisplayCoordY[shipCt] = 40;
                esDisplayCoordX[shipCt] = 20;
                esNameXOffSet[shipCt] = 0;
                // The pod is collectable, with its cargo point at 70, 55 instead of the cannons'
                // 70, 30.
                esCanBeCollected[shipCt] = true;
                esAttachedTo[shipCt] = attachedTo;
                //stuff for cargo collectable
                esCargoCoorX[shipCt] = 70;
                esCargoCoorY[shipCt] = 55;
                esReadyToCollect[shipCt] = false; //use this once ship gets back to base
                esIsStaticWeapon[shipCt] = false;
                esIsEscort[shipCt] = false;
                esIsCrashing[shipCt] = false;
                esFireStartOffsetX[shipCt] = 0;
                esMaxNumFireObjects[shipCt] = 0;
                esFireStright[shipCt] = false;
                esLeaveParticles[shipCt] = false;
                esIsGroundUnit[shipCt] = false;
            }
        }
/// <summary>
/// Spawns the defence grid, a non-firing hub with esRegHit false, 500000 * difficultyInGame hits to
/// destroy and 4000 contact damage. A kill is worth 900 score and 1100 credit, each multiplied by
/// dScale / scale. Inside the loop it also writes the two shared bossBeamPosY entries.
/// </summary>
public void EnemyShipType8(int numShipsStart, int numShipsEnd,
float scale, float dScale, int fireRateMin, int firerateMax,
float fireObjSpeed, float bsCorr, float xSpeed, float ySpeed,
float rndXSpeedMin, float rndXSpeedMax, float rndYSpeedMin, float rndYSpeedMax,
bool rotInX, bool rotInY, bool rotInZ,
float spinSpeedX, float spinSpeedY, float spinSpeedZ,
bool fireObjIsMissile, float shuttleL, float shuttleR, 
int attGrav, int attachedTo)
        {
            for (int shipCt = numShipsStart; shipCt < numShipsEnd; shipCt++)
            {
                esShipObject[shipCt] = new GameObject();
                esShipObject[shipCt].model = Content.Load<Model>(@"Models\Hub1");
                esShipObject[shipCt].rotation = new Vector3(MathHelper.ToRadians(0),
                    MathHelper.ToRadians(90 * 3), 0);
                esShipObject[shipCt].alive = true;
                esShipObject[shipCt].scale = scale;
                esScaleReset[shipCt] = scale;
                esName[shipCt] = "DEFENCE GRID";
                esRotateInX[shipCt] = rotInX;
                esRotateInY[shipCt] = rotInY;
                esRotateInZ[shipCt] = rotInZ;
                esSpinSpeedX[shipCt] = spinSpeedX;
                esSpinSpeedY[shipCt] = spinSpeedY;
                esSpinSpeedZ[shipCt] = spinSpeedZ;
                // Among the kinds here, esRegHit is false only for this one and type 9.
                esRegHit[shipCt] = false;
                esHitsReceived[shipCt] = 0;
                esHitsToDestroy[shipCt] = (int)(500000 * difficultyInGame); //increase this # with difficulty
                esDamageInf[shipCt] = (int)(3 * difficultyInGame);
                esDestroyScore[shipCt] = (int)(900 * (dScale / scale));
                esCredit[shipCt] = (int)(1100 * (dScale / scale));
                esXIncrement[shipCt] = xSpeed * RandomBetweenFloat(rndXSpeedMin, rndXSpeedMax );
                esYIncrement[shipCt] = ySpeed * RandomBetweenFloat(rndYSpeedMin, rndYSpeedMax);
                esSpeedXRef[shipCt] = esXIncrement[shipCt];
                shuttleLeft[shipCt] = shuttleL;
                shuttleRight[shipCt] = shuttleR;
                esFireRateTime[shipCt] = RandomBetweenInt(fireRateMin, firerateMax);
                esFireDrawTime[shipCt] = 10;
                esFireRateElapsedTime[shipCt] = 0;
                esFireDrawElapsedTime[shipCt] = 0;
                esFireObjectSpeedRef[shipCt] = fireObjSpeed + difficultyInGame;
                esFireObjIsMissile[shipCt] = fireObjIsMissile;
                esShipCollisionDamage[shipCt] = 4000;
                boundingSphereCorrection[shipCt] = bsCorr;
                esAttractorGravity[shipCt] = attGrav;
                esIsAttractor[shipCt] = false; //can be manually overridden
                esCanFireBackwards[shipCt] = false;
                esHoldFire[shipCt] = false;
                esCanFire[shipCt] = false;
                // The display point sits far from the other kinds' at Y 240, and the name is
                // shifted 10 along X.
                esDisplayCoordY[shipCt] = 240;
                esDisplayCoordX[shipCt] = 30;
                esNameXOffSet[shipCt] = 10;
                esCanBeCollected[shipCt] = false;
                esAttachedTo[shipCt] = attachedTo;
                //stuff for cargo collectable
                esCargoCoorX[shipCt] = 70;
                // Cargo coordinates are written here although this kind is not collectable.
                esCargoCoorY[shipCt] = 55;
                esReadyToCollect[shipCt] = false; //use this once ship gets back to base
                esIsStaticWeapon[shipCt] = false;
                esIsEscort[shipCt] = false;
                esIsCrashing[shipCt] = false;
                esFireStartOffsetX[shipCt] = 0;
                esMaxNumFireObjects[shipCt] = 0;
                esFireStright[shipCt] = false;
                esLeaveParticles[shipCt] = false;
                esIsGroundUnit[shipCt] = false;
                // bossBeamPosY is not indexed by shipCt, so every loop pass writes the same two
                // values, and a call covering several slots leaves the same result as one covering
                // a single slot. An empty range leaves both entries unchanged.
                bossBeamPosY[0] = 475;
                bossBeamPosY[1] = -470;
            }
        }
/// <summary>
/// Spawns the portal, a hub variant with its own model that holds fire, cannot fire and builds no
/// shots. It shares the defence grid's hit count, contact damage, score and credit, but its damage
/// value is 300 * difficultyInGame.
/// </summary>
public void EnemyShipType9(int numShipsStart, int numShipsEnd,
float scale, float dScale, int fireRateMin, int firerateMax,
float fireObjSpeed, float bsCorr, float xSpeed, float ySpeed,
float rndXSpeedMin, float rndXSpeedMax, float rndYSpeedMin, float rndYSpeedMax,
bool rotInX, bool rotInY, bool rotInZ,
float spinSpeedX, float spinSpeedY, float spinSpeedZ,
bool fireObjIsMissile, float shuttleL, float shuttleR, 
int attGrav, int attachedTo)
        {
            for (int shipCt = numShipsStart; shipCt < numShipsEnd; shipCt++)
            {
                esShipObject[shipCt] = new GameObject();
                esShipObject[shipCt].model = Content.Load<Model>(@"Models\Hub1a");
                esShipObject[shipCt].rotation = new Vector3(MathHelper.ToRadians(0),
                    MathHelper.ToRadians(90 * 3), 0);
                esShipObject[shipCt].alive = true;
                esShipObject[shipCt].scale = scale;
                esScaleReset[shipCt] = scale;
                esName[shipCt] = "PORTAL";
                esRotateInX[shipCt] = rotInX;
                esRotateInY[shipCt] = rotInY;
                esRotateInZ[shipCt] = rotInZ;
                esSpinSpeedX[shipCt] = spinSpeedX;
                esSpinSpeedY[shipCt] = spinSpeedY;
                esSpinSpeedZ[shipCt] = spinSpeedZ;
                esRegHit[shipCt] = false;
                esHitsReceived[shipCt] = 0;
                esHitsToDestroy[shipCt] = (int)(500000 * difficultyInGame); //increase this # with difficulty
                // At difficulty 2 this gives 600, the largest damage value in this file.
                esDamageInf[shipCt] = (int)(300 * difficultyInGame);
                esDestroyScore[shipCt] = (int)(900 * (dScale / scale));
                esCredit[shipCt] = (int)(1100 * (dScale / scale));
                esXIncrement[shipCt] = xSpeed * RandomBetweenFloat(rndXSpeedMin, rndXSpeedMax );
                esYIncrement[shipCt] = ySpeed * RandomBetweenFloat(rndYSpeedMin, rndYSpeedMax);
                esSpeedXRef[shipCt] = esXIncrement[shipCt];
                shuttleLeft[shipCt] = shuttleL;
                shuttleRight[shipCt] = shuttleR;
                esFireRateTime[shipCt] = RandomBetweenInt(fireRateMin, firerateMax);
                esFireDrawTime[shipCt] = 10;
                esFireRateElapsedTime[shipCt] = 0;
                esFireDrawElapsedTime[shipCt] = 0;
                esFireObjectSpeedRef[shipCt] = fireObjSpeed + difficultyInGame;
                esFireObjIsMissile[shipCt] = fireObjIsMissile;
                esShipCollisionDamage[shipCt] = 4000;
                boundingSphereCorrection[shipCt] = bsCorr;
                esAttractorGravity[shipCt] = attGrav;
                esIsAttractor[shipCt] = false; //can be manually overridden
                esCanFireBackwards[shipCt] = false;
                esHoldFire[shipCt] = true;
                esCanFire[shipCt] = false;
                esDisplayCoordY[shipCt] = 50;
                esDisplayCoordX[shipCt] = 0;
                // The negative name offset shifts the label the opposite way from type 10's 90.
                esNameXOffSet[shipCt] = -20;
                esCanBeCollected[shipCt] = false;
                esAttachedTo[shipCt] = attachedTo;
                //stuff for cargo collectable
                esCargoCoorX[shipCt] = 70;
                esCargoCoorY[shipCt] = 55;
                esReadyToCollect[shipCt] = false; //use this once ship gets back to base
                esIsStaticWeapon[shipCt] = false;
                esIsEscort[shipCt] = false;
                esIsCrashing[shipCt] = false;
                // This is the only kind here with a nonzero esFireStartOffsetX.
                esFireStartOffsetX[shipCt] = -400;
                esMaxNumFireObjects[shipCt] = 0;
                esFireStright[shipCt] = false;
                esLeaveParticles[shipCt] = false;
                esIsGroundUnit[shipCt] = false;
            }
        }
/// <summary>
/// Spawns the power generator. Unlike the two hubs, it has esRegHit true and needs 300 *
/// difficultyInGame hits to destroy. It holds fire, builds no shots, and carries the largest
/// contact damage in this file at 8000.
/// </summary>
public void EnemyShipType10(int numShipsStart, int numShipsEnd,
float scale, float dScale, int fireRateMin, int firerateMax,
float fireObjSpeed, float bsCorr, float xSpeed, float ySpeed,
float rndXSpeedMin, float rndXSpeedMax, float rndYSpeedMin, float rndYSpeedMax,
bool rotInX, bool rotInY, bool rotInZ,
float spinSpeedX, float spinSpeedY, float spinSpeedZ,
bool fireObjIsMissile, float shuttleL, float shuttleR, 
int attGrav, int attachedTo)
        {
            for (int shipCt = numShipsStart; shipCt < numShipsEnd; shipCt++)
            {
                esShipObject[shipCt] = new GameObject();
                // Uses a black sphere model turned 270 degrees in Y.
                esShipObject[shipCt].model = Content.Load<Model>(@"Models\BlackSphere");
                esShipObject[shipCt].rotation = new Vector3(MathHelper.ToRadians(0),
                    MathHelper.ToRadians(90 * 3), 0);
                esShipObject[shipCt].alive = true;
                esShipObject[shipCt].scale = scale;
                esScaleReset[shipCt] = scale;
                esName[shipCt] = "POWER GENERATOR";
                esRotateInX[shipCt] = rotInX;
                esRotateInY[shipCt] = rotInY;
                esRotateInZ[shipCt] = rotInZ;
                esSpinSpeedX[shipCt] = spinSpeedX;
                esSpinSpeedY[shipCt] = spinSpeedY;
                esSpinSpeedZ[shipCt] = spinSpeedZ;
                esRegHit[shipCt] = true;
                esHitsReceived[shipCt] = 0;
                // At difficulty 1 it takes 300 hits, compared with 500000 for the two hubs.
                esHitsToDestroy[shipCt] = (int)(300 * difficultyInGame); //increase this # with difficulty
                esDamageInf[shipCt] = (int)(40 * difficultyInGame);
                esDestroyScore[shipCt] = (int)(900 * (dScale / scale));
                esCredit[shipCt] = (int)(1100 * (dScale / scale));
                esXIncrement[shipCt] = xSpeed * RandomBetweenFloat(rndXSpeedMin, rndXSpeedMax );
                esYIncrement[shipCt] = ySpeed * RandomBetweenFloat(rndYSpeedMin, rndYSpeedMax);
                esSpeedXRef[shipCt] = esXIncrement[shipCt];
                shuttleLeft[shipCt] = shuttleL;
                shuttleRight[shipCt] = shuttleR;
                esFireRateTime[shipCt] = RandomBetweenInt(fireRateMin, firerateMax);
                esFireDrawTime[shipCt] = 10;
                esFireRateElapsedTime[shipCt] = 0;
                esFireDrawElapsedTime[shipCt] = 0;
                esFireObjectSpeedRef[shipCt] = fireObjSpeed + difficultyInGame;
                esFireObjIsMissile[shipCt] = fireObjIsMissile;
                esShipCollisionDamage[shipCt] = 8000;
                boundingSphereCorrection[shipCt] = bsCorr;
                esAttractorGravity[shipCt] = attGrav;
                esIsAttractor[shipCt] = false; //can be manually overridden
                esCanFireBackwards[shipCt] = false;
                esHoldFire[shipCt] = true;
                esCanFire[shipCt] = false;
                esDisplayCoordY[shipCt] = 0;
                // The display point and name are shifted well to the right, by 100 and 90.
                esDisplayCoordX[shipCt] = 100;
                esNameXOffSet[shipCt] = 90;
                esCanBeCollected[shipCt] = false;
                esAttachedTo[shipCt] = attachedTo;
                //stuff for cargo collectable
                esCargoCoorX[shipCt] = 70;
                esCargoCoorY[shipCt] = 55;
                esReadyToCollect[shipCt] = false; //use this once ship gets back to base
                esIsStaticWeapon[shipCt] = false;
                esIsEscort[shipCt] = false;
                esIsCrashing[shipCt] = false;
                esFireStartOffsetX[shipCt] = 0;
                esMaxNumFireObjects[shipCt] = 0;
                esFireStright[shipCt] = false;
                esLeaveParticles[shipCt] = false;
                esIsGroundUnit[shipCt] = false;

            }

        }
}
}
