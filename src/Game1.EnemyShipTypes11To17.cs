using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;
using Microsoft.Xna.Framework.Storage;


namespace IxriTia
{
    /// <summary>
    /// This is the main type for your game.
    /// </summary>
    public partial class Game1 : Microsoft.Xna.Framework.Game
    {
        #region EnemyShipTypes

        #region Spirogyra
        /// <summary>
        /// Builds the Spirogyra fighters into the slots numShipsStart up to but not including
        /// numShipsEnd. If numShipsStart is not below numShipsEnd, nothing is touched. Every slot
        /// in the range must fit all the per-ship arrays, and the second dimension of esFireObject
        /// must hold at least 40 entries for these ships. Any slot already filled in that range is
        /// overwritten in full.
        /// </summary>
        public void EnemyShipType11(
       int numShipsStart, //which number to start generation from
       int numShipsEnd, //which number to end generation at.
       float scale, //scale of mesh
       float dScale, //This is the starting scale of the spaceship before it gets scaled down or up. Its used in destroy stuff or when you gain credit, which is used in the upgrade feauture.
       int fireRateMin, // this is the min number it picks from to generate the next fire. It is a random number
       int firerateMax, // this is max number it does ^^.
       float fireObjSpeed, //PODspeed is the speed the projectile moves. Pilots of the Island Invasion is the origianl game I copied this off of
       float bsCorr, //seems to be a factor in getting the spaceship's bounding sphere to cover the whole mesh, try changin 1.0f to like 1.0001f. it wont af
       float xSpeed, //Set this 
       float ySpeed, //and this to 100 when we want quick formations
       float rndXSpeedMin, //this helps us generate a random speed between these two numbers (XSpeed does that too). If we want all generated enemy ships to move at same speed ...breaks up game
       float rndXSpeedMax, //same as above
       float rndYSpeedMin, //essentially does the same thing as above for Y - lol 
       float rndYSpeedMax, //^
       bool rotInX, //rotates in the X
       bool rotInY, // rotates in the Y
       bool rotInZ, //rotates in the z
       float spinSpeedX, //speed it spins in x
       float spinSpeedY, // speed it spins in y
       float spinSpeedZ, //speed it spins in the z
       bool fireObjIsMissile, //If fireObjIsMissile is true, then shooting bullet is a missile. Thats it.
       float shuttleL, // ^^
       float shuttleR, // ^^
       int attGrav, //this, later, will define how much affect an attracter has on a ship (i had all this pounding in at once)... so gravity wells
       int attachedTo) //thsi one too.
        {
            // Each pass resets every per-ship field the type uses, so a slot left over from an
            // earlier wave starts fresh here. Fields this type does not assign keep whatever the
            // slot held before.
            for (int e = numShipsStart; e < numShipsEnd; e++)
            {
                esShipObject[e] = new GameObject();
                // Content.Load caches by asset name, so each ship in the range gets the same Model
                // instance rather than its own copy.
                esShipObject[e].model = Content.Load<Model>("Models\\HeavyFighter2");
                // A yaw of 270 degrees (about 4.712 radians) turns the mesh to face the way the
                // fighters fly. The star base and the gravity well use 90 instead.
                esShipObject[e].rotation = new Vector3(MathHelper.ToRadians(0), MathHelper.ToRadians(270), 0); //270
                esShipObject[e].alive = true;
                esShipObject[e].scale = scale;
                // Keeps the starting scale apart from the object's own scale, so the ship's scale
                // can change later and still be restored from this value.
                esScaleReset[e] = scale;
                // The label is numbered from one, so slot 0 shows "SPIROGYRA 1" and slot 7 shows
                // "SPIROGYRA 8".
                esName[e] = "SPIROGYRA " + (e + 1);
                esRotateInX[e] = rotInX;
                esRotateInY[e] = rotInY;
                esRotateInZ[e] = rotInZ;
                esSpinSpeedX[e] = spinSpeedX;
                esSpinSpeedY[e] = spinSpeedY;
                esSpinSpeedZ[e] = spinSpeedZ;
                esRegHit[e] = true;
                esHitsReceived[e] = 0;
                // The cast truncates toward zero. At difficulty 1.5 this gives 180 hits, and at
                // 1.25 it gives 150. A difficulty below 1/120 gives zero hits.
                esHitsToDestroy[e] = (int)(120 * difficultyInGame);
                esDamageInf[e] = (int)(40 * difficultyInGame);
                // Score and credit grow as the mesh shrinks below dScale. With dScale 2 and scale
                // 1 the ratio is 2, so the score is 200 and the credit is 600. The scale must not
                // be zero, or the ratio has no finite value for the int cast.
                esDestroyScore[e] = (int)(100 * (dScale / scale));
                esCredit[e] = (int)(300 * (dScale / scale));
                // Each ship rolls its own multiplier, so ships made by one call drift at different
                // speeds. Passing equal min and max bounds gives a spread of a single value.
                esXIncrement[e] = xSpeed * RandomBetweenFloat(rndXSpeedMin, rndXSpeedMax);
                esYIncrement[e] = ySpeed * RandomBetweenFloat(rndYSpeedMin, rndYSpeedMax);
                // This is a float copy of the rolled speed. Changing esXIncrement later leaves
                // this copy as it is.
                esSpeedXRef[e] = esXIncrement[e];
                shuttleLeft[e] = shuttleL;
                shuttleRight[e] = shuttleR;
                // The fire interval is rolled once per ship at creation, not on each shot.
                esFireRateTime[e] = RandomBetweenInt(fireRateMin, firerateMax);
                esFireDrawTime[e] = 10;
                esFireRateElapsedTime[e] = 0;
                esFireDrawElapsedTime[e] = 0;
                // Difficulty is added to the projectile speed, not multiplied. A speed of 8 at
                // difficulty 2 gives 10.
                esFireObjectSpeedRef[e] = fireObjSpeed + difficultyInGame;
                esFireObjIsMissile[e] = fireObjIsMissile;
                esShipCollisionDamage[e] = 700;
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
                // The projectile loop below is bounded by this count. Lowering it leaves fewer
                // projectile slots for this ship, and raising it needs room in esFireObject.
                esMaxNumFireObjects[e] = 40;
                esLeaveParticles[e] = true;
                esParticleTrail[e] = 26;
                esPartTrailOSX[e] = 20;
                esIsGroundUnit[e] = false;
                // particleToUse is set here as well as esParticleTrail. The two hold different
                // numbers, 31 and 26.
                particleToUse[e] = 31; //Sybladh object

                // Projectiles are created dead, so they form a pool that firing brings to life.
                // Every projectile in the pool shares the cached sphere model.
                for (int i = 0; i < esMaxNumFireObjects[e]; i++)
                {
                    esFireObject[e, i] = new GameObject();
                    esFireObject[e, i].model = Content.Load<Model>("Models\\AC3D_BlueSphere");
                    esFireObject[e, i].scale = 5.0f;
                    esFireObject[e, i].alive = false;
                    esFireObject[e, i].rotation = new Vector3(0, MathHelper.ToRadians(270), 0);
                    // Each projectile gets the same speed stored in esFireObjectSpeedRef, so the
                    // two agree when the ship is built.
                    esFireObjectSpeed[e, i] = fireObjSpeed + difficultyInGame;
                }
            }
        }
        #endregion

        #region Hydra
        /// <summary>
        /// Builds the Hydra fighters the same way as the Spirogyra. These are light, with 10 hits
        /// and 10 damage at difficulty 1, and each ship pools up to 10 projectiles.
        /// </summary>
        public void EnemyShipType12(
      int numShipsStart, //which number to start generation from
      int numShipsEnd, //which number to end generation at.
      float scale, //scale of mesh
      float dScale, //This is the starting scale of the spaceship before it gets scaled down or up. Its used in destroy stuff or when you gain credit, which is used in the upgrade feauture.
      int fireRateMin, // this is the min number it picks from to generate the next fire. It is a random number
      int firerateMax, // this is max number it does ^^.
      float fireObjSpeed, //PODspeed is the speed the projectile moves. Pilots of the Island Invasion is the origianl game I copied this off of
      float bsCorr, //seems to be a factor in getting the spaceship's bounding sphere to cover the whole mesh, try changin 1.0f to like 1.0001f. it wont af
      float xSpeed, //Set this 
      float ySpeed, //and this to 100 when we want quick formations
      float rndXSpeedMin, //this helps us generate a random speed between these two numbers (XSpeed does that too). If we want all generated enemy ships to move at same speed ...breaks up game
      float rndXSpeedMax, //same as above
      float rndYSpeedMin, //essentially does the same thing as above for Y - lol 
      float rndYSpeedMax, //^
      bool rotInX, //rotates in the X
      bool rotInY, // rotates in the Y
      bool rotInZ, //rotates in the z
      float spinSpeedX, //speed it spins in x
      float spinSpeedY, // speed it spins in y
      float spinSpeedZ, //speed it spins in the z
      bool fireObjIsMissile, //If fireObjIsMissile is true, then shooting bullet is a missile. Thats it.
      float shuttleL, // ^^
      float shuttleR, // ^^
      int attGrav,//this, later, will define how much affect an attracter has on a ship (i had all this pounding in at once)... so gravity wells
      int attachedTo) //thsi one too.
        {
            // The slots numShipsStart up to but not including numShipsEnd are overwritten. An
            // empty range changes nothing.
            for (int e = numShipsStart; e < numShipsEnd; e++)
            {
                esShipObject[e] = new GameObject();
                esShipObject[e].model = Content.Load<Model>("Models\\HeavyFighter1");
                esShipObject[e].rotation = new Vector3(MathHelper.ToRadians(0), MathHelper.ToRadians(270), 0); //270
                esShipObject[e].alive = true;
                esShipObject[e].scale = scale;
                esScaleReset[e] = scale;
                // At difficulty 1 and a dScale equal to the scale, a Hydra is worth 50 score and
                // 50 credit. A Spirogyra is worth 100 and 300.
                esName[e] = "HYDRA " + (e + 1);
                esRotateInX[e] = rotInX;
                esRotateInY[e] = rotInY;
                esRotateInZ[e] = rotInZ;
                esSpinSpeedX[e] = spinSpeedX;
                esSpinSpeedY[e] = spinSpeedY;
                esSpinSpeedZ[e] = spinSpeedZ;
                esRegHit[e] = true;
                esHitsReceived[e] = 0;
                // At difficulty 0.05 the cast truncates to zero hits.
                esHitsToDestroy[e] = (int)(10 * difficultyInGame);
                esDamageInf[e] = (int)(10 * difficultyInGame);
                esDestroyScore[e] = (int)(50 * (dScale / scale));
                esCredit[e] = (int)(50 * (dScale / scale));
                esXIncrement[e] = xSpeed * RandomBetweenFloat(rndXSpeedMin, rndXSpeedMax);
                esYIncrement[e] = ySpeed * RandomBetweenFloat(rndYSpeedMin, rndYSpeedMax);
                esSpeedXRef[e] = esXIncrement[e];
                shuttleLeft[e] = shuttleL;
                shuttleRight[e] = shuttleR;
                esFireRateTime[e] = RandomBetweenInt(fireRateMin, firerateMax);
                esFireDrawTime[e] = 10;
                esFireRateElapsedTime[e] = 0;
                esFireDrawElapsedTime[e] = 0;
                esFireObjectSpeedRef[e] = fireObjSpeed + difficultyInGame;
                esFireObjIsMissile[e] = fireObjIsMissile;
                esShipCollisionDamage[e] = 700;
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
                // Hydra is the only type in this file that sets esFireStright to true.
                esFireStright[e] = true;
                esMaxNumFireObjects[e] = 10;
                // The trail is off, so esParticleTrail is not assigned here and keeps the slot's
                // earlier value. particleToUse is still set.
                esLeaveParticles[e] = false;
                particleToUse[e] = 27; //SylphRound object
                esPartTrailOSX[e] = 0;
                esIsGroundUnit[e] = false;
                // Ten dead projectiles are pooled per ship, so esFireObject needs at least 10
                // columns.
                for (int i = 0; i < esMaxNumFireObjects[e]; i++)
                {
                    esFireObject[e, i] = new GameObject();
                    esFireObject[e, i].model = Content.Load<Model>("Models\\AC3D_BlueSphere");
                    esFireObject[e, i].scale = 5.0f;
                    esFireObject[e, i].alive = false;
                    esFireObject[e, i].rotation = new Vector3(0, MathHelper.ToRadians(270), 0);
                    esFireObjectSpeed[e, i] = fireObjSpeed + difficultyInGame;
                }
            }
        }
        #endregion

        #region Prometheus
        /// <summary>
        /// Builds the Prometheus star base. It takes 400 hits at difficulty 1, the most of any type
        /// in this file apart from the gravity well. It pools only 5 projectiles.
        /// </summary>
        public void EnemyShipType13(
       int numShipsStart, //which number to start generation from
       int numShipsEnd, //which number to end generation at.
       float scale, //scale of mesh
       float dScale, //This is the starting scale of the spaceship before it gets scaled down or up. Its used in destroy stuff or when you gain credit, which is used in the upgrade feauture.
       int fireRateMin, // this is the min number it picks from to generate the next fire. It is a random number
       int firerateMax, // this is max number it does ^^.
       float fireObjSpeed, //PODspeed is the speed the projectile moves. Pilots of the Island Invasion is the origianl game I copied this off of
       float bsCorr, //seems to be a factor in getting the spaceship's bounding sphere to cover the whole mesh, try changin 1.0f to like 1.0001f. it wont af
       float xSpeed, //Set this 
       float ySpeed, //and this to 100 when we want quick formations
       float rndXSpeedMin, //this helps us generate a random speed between these two numbers (XSpeed does that too). If we want all generated enemy ships to move at same speed ...breaks up game
       float rndXSpeedMax, //same as above
       float rndYSpeedMin, //essentially does the same thing as above for Y - lol 
       float rndYSpeedMax, //^
       bool rotInX, //rotates in the X
       bool rotInY, // rotates in the Y
       bool rotInZ, //rotates in the z
       float spinSpeedX, //speed it spins in x
       float spinSpeedY, // speed it spins in y
       float spinSpeedZ, //speed it spins in the z
       bool fireObjIsMissile, //If fireObjIsMissile is true, then shooting bullet is a missile. Thats it.
       float shuttleL, // ^^
       float shuttleR, // ^^
       int attGrav,//this, later, will define how much affect an attracter has on a ship (i had all this pounding in at once)... so gravity wells
       int attachedTo) //thsi one too.
        {
            // The slots numShipsStart up to but not including numShipsEnd are overwritten. Every
            // ship in the range gets the same fixed name.
            for (int e = numShipsStart; e < numShipsEnd; e++)
            {
                esShipObject[e] = new GameObject();
                esShipObject[e].model = Content.Load<Model>("Models\\Ship3");
                // A yaw of 90 degrees, unlike the fighters' 270.
                esShipObject[e].rotation = new Vector3(MathHelper.ToRadians(0), MathHelper.ToRadians(90), 0); //90
                esShipObject[e].alive = true;
                esShipObject[e].scale = scale;
                esScaleReset[e] = scale;
                // There is no index suffix, so ships made by one call cannot be told apart by
                // name.
                esName[e] = "PROMETHEUS STAR BASE";
                esRotateInX[e] = rotInX;
                esRotateInY[e] = rotInY;
                esRotateInZ[e] = rotInZ;
                esSpinSpeedX[e] = spinSpeedX;
                esSpinSpeedY[e] = spinSpeedY;
                esSpinSpeedZ[e] = spinSpeedZ;
                esRegHit[e] = true;
                esHitsReceived[e] = 0;
                esHitsToDestroy[e] = (int)(400 * difficultyInGame);
                esDamageInf[e] = (int)(30 * difficultyInGame);
                esDestroyScore[e] = (int)(250 * (dScale / scale));
                esCredit[e] = (int)(200 * (dScale / scale));
                esXIncrement[e] = xSpeed * RandomBetweenFloat(rndXSpeedMin, rndXSpeedMax);
                esYIncrement[e] = ySpeed * RandomBetweenFloat(rndYSpeedMin, rndYSpeedMax);
                esSpeedXRef[e] = esXIncrement[e];
                shuttleLeft[e] = shuttleL;
                shuttleRight[e] = shuttleR;
                esFireRateTime[e] = RandomBetweenInt(fireRateMin, firerateMax);
                esFireDrawTime[e] = 10;
                esFireRateElapsedTime[e] = 0;
                esFireDrawElapsedTime[e] = 0;
                esFireObjectSpeedRef[e] = fireObjSpeed + difficultyInGame;
                esFireObjIsMissile[e] = fireObjIsMissile;
                esShipCollisionDamage[e] = 700;
                boundingSphereCorrection[e] = bsCorr;
                esAttractorGravity[e] = attGrav;
                esIsAttractor[e] = false;
                esCanFireBackwards[e] = false;
                esHoldFire[e] = false;
                esCanFire[e] = true;
                // The display Y coordinate is 60, twice the fighters' 30.
                esDisplayCoordY[e] = 60;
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
                esMaxNumFireObjects[e] = 5;
                // Neither particleToUse nor esParticleTrail is set for this type. Both keep the
                // slot's earlier values.
                esLeaveParticles[e] = false;
                esIsGroundUnit[e] = false;
                // Five dead projectiles are pooled per base.
                for (int i = 0; i < esMaxNumFireObjects[e]; i++)
                {
                    esFireObject[e, i] = new GameObject();
                    esFireObject[e, i].model = Content.Load<Model>("Models\\AC3D_BlueSphere");
                    esFireObject[e, i].scale = 5.0f;
                    esFireObject[e, i].alive = false;
                    esFireObject[e, i].rotation = new Vector3(0, MathHelper.ToRadians(270), 0);
                    esFireObjectSpeed[e, i] = fireObjSpeed + difficultyInGame;
                }
            }
        }
        #endregion

        #region Vixen
        /// <summary>
        /// Builds the Vixen fighters, with a trail and 7 pooled projectiles per ship.
        /// </summary>
        public void EnemyShipType14(
     int numShipsStart, //which number to start generation from
     int numShipsEnd, //which number to end generation at.
     float scale, //scale of mesh
     float dScale, //This is the starting scale of the spaceship before it gets scaled down or up. Its used in destroy stuff or when you gain credit, which is used in the upgrade feauture.
     int fireRateMin, // this is the min number it picks from to generate the next fire. It is a random number
     int firerateMax, // this is max number it does ^^.
     float fireObjSpeed, //PODspeed is the speed the projectile moves. Pilots of the Island Invasion is the origianl game I copied this off of
     float bsCorr, //seems to be a factor in getting the spaceship's bounding sphere to cover the whole mesh, try changin 1.0f to like 1.0001f. it wont af
     float xSpeed, //Set this 
     float ySpeed, //and this to 100 when we want quick formations
     float rndXSpeedMin, //this helps us generate a random speed between these two numbers (XSpeed does that too). If we want all generated enemy ships to move at same speed ...breaks up game
     float rndXSpeedMax, //same as above
     float rndYSpeedMin, //essentially does the same thing as above for Y - lol 
     float rndYSpeedMax, //^
     bool rotInX, //rotates in the X
     bool rotInY, // rotates in the Y
     bool rotInZ, //rotates in the z
     float spinSpeedX, //speed it spins in x
     float spinSpeedY, // speed it spins in y
     float spinSpeedZ, //speed it spins in the z
     bool fireObjIsMissile, //If fireObjIsMissile is true, then shooting bullet is a missile. Thats it.
     float shuttleL, // ^^
     float shuttleR, // ^^
     int attGrav,//this, later, will define how much affect an attracter has on a ship (i had all this pounding in at once)... so gravity wells
     int attachedTo) //thsi one too.)
        {
            // The slots numShipsStart up to but not including numShipsEnd are overwritten.
            for (int e = numShipsStart; e < numShipsEnd; e++)
            {
                esShipObject[e] = new GameObject();
                esShipObject[e].model = Content.Load<Model>("Models\\HeavyFighter3");
                esShipObject[e].rotation = new Vector3(MathHelper.ToRadians(0), MathHelper.ToRadians(270), 0); //270
                esShipObject[e].alive = true;
                esShipObject[e].scale = scale;
                esScaleReset[e] = scale;
                // There is no space before the number, so slot 4 shows "Vixen5", unlike the other
                // numbered types.
                esName[e] = "Vixen" + (e + 1);
                esRotateInX[e] = rotInX;
                esRotateInY[e] = rotInY;
                esRotateInZ[e] = rotInZ;
                esSpinSpeedX[e] = spinSpeedX;
                esSpinSpeedY[e] = spinSpeedY;
                esSpinSpeedZ[e] = spinSpeedZ;
                esRegHit[e] = true;
                esHitsReceived[e] = 0;
                // At difficulty 1 a Vixen takes 20 hits, and it gives the same 250 score and 200
                // credit as the star base.
                esHitsToDestroy[e] = (int)(20 * difficultyInGame);
                esDamageInf[e] = (int)(30 * difficultyInGame);
                esDestroyScore[e] = (int)(250 * (dScale / scale));
                esCredit[e] = (int)(200 * (dScale / scale));
                esXIncrement[e] = xSpeed * RandomBetweenFloat(rndXSpeedMin, rndXSpeedMax);
                esYIncrement[e] = ySpeed * RandomBetweenFloat(rndYSpeedMin, rndYSpeedMax);
                esSpeedXRef[e] = esXIncrement[e];
                shuttleLeft[e] = shuttleL;
                shuttleRight[e] = shuttleR;
                esFireRateTime[e] = RandomBetweenInt(fireRateMin, firerateMax);
                esFireDrawTime[e] = 10;
                esFireRateElapsedTime[e] = 0;
                esFireDrawElapsedTime[e] = 0;
                esFireObjectSpeedRef[e] = fireObjSpeed + difficultyInGame;
                esFireObjIsMissile[e] = fireObjIsMissile;
                esShipCollisionDamage[e] = 700;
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
                esMaxNumFireObjects[e] = 7;
                esLeaveParticles[e] = true;
                esParticleTrail[e] = 29;
                // The trail offset in X is 30, against 20 for the Spirogyra.
                esPartTrailOSX[e] = 30;
                esIsGroundUnit[e] = false;
                particleToUse[e] = 30; //angelHair

                // Seven dead projectiles are pooled per ship.
                for (int i = 0; i < esMaxNumFireObjects[e]; i++)
                {
                    esFireObject[e, i] = new GameObject();
                    esFireObject[e, i].model = Content.Load<Model>("Models\\AC3D_BlueSphere");
                    esFireObject[e, i].scale = 5.0f;
                    esFireObject[e, i].alive = false;
                    esFireObject[e, i].rotation = new Vector3(0, MathHelper.ToRadians(270), 0);
                    esFireObjectSpeed[e, i] = fireObjSpeed + difficultyInGame;
                }
            }
        }
        #endregion

        #region Vulcan
        /// <summary>
        /// Builds the Vulcan ships. This is the only type in this file marked as an escort, and its
        /// shots start 25 units back in X.
        /// </summary>
        public void EnemyShipType15(
      int numShipsStart, //which number to start generation from
      int numShipsEnd, //which number to end generation at.
      float scale, //scale of mesh
      float dScale, //This is the starting scale of the spaceship before it gets scaled down or up. Its used in destroy stuff or when you gain credit, which is used in the upgrade feauture.
      int fireRateMin, // this is the min number it picks from to generate the next fire. It is a random number
      int firerateMax, // this is max number it does ^^.
      float fireObjSpeed, //PODspeed is the speed the projectile moves. Pilots of the Island Invasion is the origianl game I copied this off of
      float bsCorr, //seems to be a factor in getting the spaceship's bounding sphere to cover the whole mesh, try changin 1.0f to like 1.0001f. it wont af
      float xSpeed, //Set this 
      float ySpeed, //and this to 100 when we want quick formations
      float rndXSpeedMin, //this helps us generate a random speed between these two numbers (XSpeed does that too). If we want all generated enemy ships to move at same speed ...breaks up game
      float rndXSpeedMax, //same as above
      float rndYSpeedMin, //essentially does the same thing as above for Y - lol 
      float rndYSpeedMax, //^
      bool rotInX, //rotates in the X
      bool rotInY, // rotates in the Y
      bool rotInZ, //rotates in the z
      float spinSpeedX, //speed it spins in x
      float spinSpeedY, // speed it spins in y
      float spinSpeedZ, //speed it spins in the z
      bool fireObjIsMissile, //If fireObjIsMissile is true, then shooting bullet is a missile. Thats it.
      float shuttleL, // ^^
      float shuttleR, // ^^
      int attGrav,//this, later, will define how much affect an attracter has on a ship (i had all this pounding in at once)... so gravity wells
      int attachedTo) //thsi one too.)
        {
            // The slots numShipsStart up to but not including numShipsEnd are overwritten.
            for (int e = numShipsStart; e < numShipsEnd; e++)
            {
                esShipObject[e] = new GameObject();
                esShipObject[e].model = Content.Load<Model>("Models\\HeavyFighter4");
                esShipObject[e].rotation = new Vector3(MathHelper.ToRadians(0), MathHelper.ToRadians(270), 0);
                esShipObject[e].alive = true;
                esShipObject[e].scale = scale;
                esScaleReset[e] = scale;
                esName[e] = "VULCAN " + (e + 1);
                esRotateInX[e] = rotInX;
                esRotateInY[e] = rotInY;
                esRotateInZ[e] = rotInZ;
                esSpinSpeedX[e] = spinSpeedX;
                esSpinSpeedY[e] = spinSpeedY;
                esSpinSpeedZ[e] = spinSpeedZ;
                esRegHit[e] = true;
                esHitsReceived[e] = 0;
                esHitsToDestroy[e] = (int)(70 * difficultyInGame);
                esDamageInf[e] = (int)(30 * difficultyInGame);
                esDestroyScore[e] = (int)(250 * (dScale / scale));
                esCredit[e] = (int)(200 * (dScale / scale));
                esXIncrement[e] = xSpeed * RandomBetweenFloat(rndXSpeedMin, rndXSpeedMax);
                esYIncrement[e] = ySpeed * RandomBetweenFloat(rndYSpeedMin, rndYSpeedMax);
                esSpeedXRef[e] = esXIncrement[e];
                shuttleLeft[e] = shuttleL;
                shuttleRight[e] = shuttleR;
                esFireRateTime[e] = RandomBetweenInt(fireRateMin, firerateMax);
                esFireDrawTime[e] = 10;
                esFireRateElapsedTime[e] = 0;
                esFireDrawElapsedTime[e] = 0;
                esFireObjectSpeedRef[e] = fireObjSpeed + difficultyInGame;
                esFireObjIsMissile[e] = fireObjIsMissile;
                esShipCollisionDamage[e] = 700;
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
                // Vulcan is the only type here with esIsEscort set to true.
                esIsEscort[e] = true;
                esIsCrashing[e] = false;
                // A negative start offset, while every other type here uses 0.
                esFireStartOffsetX[e] = -25;
                esFireStright[e] = false;
                esMaxNumFireObjects[e] = 7;
                // The trail is off and esParticleTrail is left as it was, but particleToUse is
                // still assigned.
                esLeaveParticles[e] = false;
                esIsGroundUnit[e] = false;
                particleToUse[e] = 38; //Kaarynx object

                // Seven dead projectiles are pooled per ship.
                for (int i = 0; i < esMaxNumFireObjects[e]; i++)
                {
                    esFireObject[e, i] = new GameObject();
                    esFireObject[e, i].model = Content.Load<Model>("Models\\AC3D_BlueSphere");
                    esFireObject[e, i].scale = 5.0f;
                    esFireObject[e, i].alive = false;
                    esFireObject[e, i].rotation = new Vector3(0, MathHelper.ToRadians(270), 0);
                    esFireObjectSpeed[e, i] = fireObjSpeed + difficultyInGame;
                }
            }
        }
        #endregion

        // Graviton
        #region Graviton
        public void EnemyShipType16(
      int numShipsStart, //which number to start generation from
      int numShipsEnd, //which number to end generation at.
      float scale, //scale of mesh
      float dScale, //This is the starting scale of the spaceship before it gets scaled down or up. Its used in destroy stuff or when you gain credit, which is used in the upgrade feauture.
      int fireRateMin, // this is the min number it picks from to generate the next fire. It is a random number
      int firerateMax, // this is max number it does ^^.
      float fireObjSpeed, //PODspeed is the speed the projectile moves. Pilots of the Island Invasion is the origianl game I copied this off of
      float bsCorr, //seems to be a factor in getting the spaceship's bounding sphere to cover the whole mesh, try changin 1.0f to like 1.0001f. it wont af
      float xSpeed, //Set this 
      float ySpeed, //and this to 100 when we want quick formations
      float rndXSpeedMin, //this helps us generate a random speed between these two numbers (XSpeed does that too). If we want all generated enemy ships to move at same speed ...breaks up game
      float rndXSpeedMax, //same as above
      float rndYSpeedMin, //essentially does the same thing as above for Y - lol 
      float rndYSpeedMax, //^
      bool rotInX, //rotates in the X
      bool rotInY, // rotates in the Y
      bool rotInZ, //rotates in the z
      float spinSpeedX, //speed it spins in x
      float spinSpeedY, // speed it spins in y
      float spinSpeedZ, //speed it spins in the z
      bool fireObjIsMissile, //If fireObjIsMissile is true, then shooting bullet is a missile. Thats it.
      float shuttleL, // ^^
      float shuttleR, // ^^
      int attGrav,//this, later, will define how much affect an attracter has on a ship (i had all this pounding in at once)... so gravity wells
      int attachedTo) //thsi one too.)
        {
            // Builds the Graviton gravity well. It does not fire, registers no hits, and gives no
            // score or credit. No projectile objects are created for it, because
            // esMaxNumFireObjects is 0.
            for (int e = numShipsStart; e < numShipsEnd; e++)
            {
                esShipObject[e] = new GameObject();
                // Content.Load caches this model by name, like the others.
                esShipObject[e].model = Content.Load<Model>("Models\\AC3D_AttractorBlue");
                esShipObject[e].rotation = new Vector3(MathHelper.ToRadians(0), MathHelper.ToRadians(90), 0); //90
                esShipObject[e].alive = true;
                esShipObject[e].scale = scale;
                esScaleReset[e] = scale;
                esName[e] = "GRAVITON SINGULARITY";
                esRotateInX[e] = rotInX;
                esRotateInY[e] = rotInY;
                esRotateInZ[e] = rotInZ;
                esSpinSpeedX[e] = spinSpeedX;
                esSpinSpeedY[e] = spinSpeedY;
                esSpinSpeedZ[e] = spinSpeedZ;
                // esRegHit is false only for this type.
                esRegHit[e] = false;
                esHitsReceived[e] = 0;
                // At difficulty 1 this is 99999 hits, and at difficulty 2 it is 199998.
                esHitsToDestroy[e] = (int)(99999 * difficultyInGame);
                esDamageInf[e] = (int)(10000 * difficultyInGame);
                // The multiplier is zero, so score and credit are 0 whatever dScale and scale are,
                // as long as the ratio stays finite.
                esDestroyScore[e] = (int)(0 * (dScale / scale));
                esCredit[e] = (int)(0 * (dScale / scale));
                esXIncrement[e] = xSpeed * RandomBetweenFloat(rndXSpeedMin, rndXSpeedMax);
                esYIncrement[e] = ySpeed * RandomBetweenFloat(rndYSpeedMin, rndYSpeedMax);
                esSpeedXRef[e] = esXIncrement[e];
                shuttleLeft[e] = shuttleL;
                shuttleRight[e] = shuttleR;
                esFireRateTime[e] = RandomBetweenInt(fireRateMin, firerateMax);
                esFireDrawTime[e] = 10;
                esFireRateElapsedTime[e] = 0;
                esFireDrawElapsedTime[e] = 0;
                esFireObjectSpeedRef[e] = fireObjSpeed + difficultyInGame;
                esFireObjIsMissile[e] = fireObjIsMissile;
                // The collision damage is 70000, a hundred times the 700 used by the fighters.
                esShipCollisionDamage[e] = 70000;
                boundingSphereCorrection[e] = bsCorr;
                esAttractorGravity[e] = attGrav;
                esIsAttractor[e] = false;
                esCanFireBackwards[e] = false;
                // Both flags block firing. These are the only values in this file where esHoldFire
                // is true and esCanFire is false.
                esHoldFire[e] = true;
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
                // The count is zero and there is no projectile loop, so esFireObject entries for
                // these slots keep their earlier contents.
                esMaxNumFireObjects[e] = 0;
                esLeaveParticles[e] = true;
                // esPartTrailOSX and particleToUse are not set here, so the trail uses whatever
                // values the slot held before.
                esParticleTrail[e] = 32;
                esIsGroundUnit[e] = false;
            }
        }
        #endregion

        #region Defender - Basic turret enemy weapon
        /// <summary>
        /// Builds the Defender ground turret. It is the only ground unit in this file and the only
        /// type that sets esFireOffsetY.
        /// </summary>
        public void EnemyShipType17(
      int numShipsStart, //which number to start generation from
      int numShipsEnd, //which number to end generation at.
      float scale, //scale of mesh
      float dScale, //This is the starting scale of the spaceship before it gets scaled down or up. Its used in destroy stuff or when you gain credit, which is used in the upgrade feauture.
      int fireRateMin, // this is the min number it picks from to generate the next fire. It is a random number
      int firerateMax, // this is max number it does ^^.
      float fireObjSpeed, //PODspeed is the speed the projectile moves. Pilots of the Island Invasion is the origianl game I copied this off of
      float bsCorr, //seems to be a factor in getting the spaceship's bounding sphere to cover the whole mesh, try changin 1.0f to like 1.0001f. it wont af
      float xSpeed, //Set this 
      float ySpeed, //and this to 100 when we want quick formations
      float rndXSpeedMin, //this helps us generate a random speed between these two numbers (XSpeed does that too). If we want all generated enemy ships to move at same speed ...breaks up game
      float rndXSpeedMax, //same as above
      float rndYSpeedMin, //essentially does the same thing as above for Y - lol 
      float rndYSpeedMax, //^
      bool rotInX, //rotates in the X
      bool rotInY, // rotates in the Y
      bool rotInZ, //rotates in the z
      float spinSpeedX, //speed it spins in x
      float spinSpeedY, // speed it spins in y
      float spinSpeedZ, //speed it spins in the z
      bool fireObjIsMissile, //If fireObjIsMissile is true, then shooting bullet is a missile. Thats it.
      float shuttleL, // ^^
      float shuttleR, // ^^
      int attGrav,//this, later, will define how much affect an attracter has on a ship (i had all this pounding in at once)... so gravity wells
      int attachedTo) //thsi one too.)
        {

            // The slots numShipsStart up to but not including numShipsEnd are overwritten. Every
            // turret gets the fixed name "Turret".
            for (int e = numShipsStart; e < numShipsEnd; e++)
            {
                esShipObject[e] = new GameObject();
                esShipObject[e].model = Content.Load<Model>("Models\\Gun1a");
                esShipObject[e].rotation = new Vector3(MathHelper.ToRadians(0), MathHelper.ToRadians(270), 0); //270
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
                // At difficulty 1 the turret takes 200 hits and deals 10 damage. Its collision
                // damage is 500, lower than the fighters' 700.
                esHitsToDestroy[e] = (int)(200 * difficultyInGame);
                esDamageInf[e] = (int)(10 * difficultyInGame);
                esDestroyScore[e] = (int)(150 * (dScale / scale));
                esCredit[e] = (int)(150 * (dScale / scale));
                esXIncrement[e] = xSpeed * RandomBetweenFloat(rndXSpeedMin, rndXSpeedMax);
                esYIncrement[e] = ySpeed * RandomBetweenFloat(rndYSpeedMin, rndYSpeedMax);
                esSpeedXRef[e] = esXIncrement[e];
                shuttleLeft[e] = shuttleL;
                shuttleRight[e] = shuttleR;
                esFireRateTime[e] = RandomBetweenInt(fireRateMin, firerateMax);
                esFireDrawTime[e] = 10;
                esFireRateElapsedTime[e] = 0;
                esFireDrawElapsedTime[e] = 0;
                esFireObjectSpeedRef[e] = fireObjSpeed + difficultyInGame;
                esFireObjIsMissile[e] = fireObjIsMissile;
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
                // esIsGroundUnit is true only for this type.
                esIsGroundUnit[e] = true; //must be important
                esMaxNumFireObjects[e] = 10;
                esLeaveParticles[e] = false;
                // Only this type assigns esFireOffsetY, so other types keep whatever the slot held
                // before.
                esFireOffsetY[e] = 50;

                // Ten dead projectiles are pooled per turret.
                for (int i = 0; i < esMaxNumFireObjects[e]; i++)
                {
                    esFireObject[e, i] = new GameObject();
                    esFireObject[e, i].model = Content.Load<Model>("Models\\AC3D_BlueSphere");
                    esFireObject[e, i].scale = 5.0f;
                    esFireObject[e, i].alive = false;
                    esFireObject[e, i].rotation = new Vector3(0, MathHelper.ToRadians(270), 0);
                    esFireObjectSpeed[e, i] = fireObjSpeed + difficultyInGame;
                }
            }
        }
        #endregion
        #endregion
    }
}
