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
    public partial class Game1 : Microsoft.Xna.Framework.Game
    {
        /// <summary>
        /// Sets up a slot range as the TORPEDO ARRAY weapon. Compared with type34, it takes more
        /// hits and deals more damage, its shots do not travel straight, and its pool holds 10
        /// projectiles.
        /// </summary>
        public void EnemyShipType35(int numShipsStart, int numShipsEnd, float scale, float dScale, int fireRateMin, int firerateMax, float fireObjSpeed, float bsCorr, float xSpeed, float ySpeed, float rndXSpeedMin, float rndXSpeedMax, float rndYSpeedMin, float rndYSpeedMax, bool rotInX, bool rotInY, bool rotInZ, float spinSpeedX, float spinSpeedY, float spinSpeedZ, bool fireObjIsMissile, float shuttleL, float shuttleR, int attGrav, int attachedTo)
        {
            // EnemyShipType35 (variation of EnemyShipType02 but as a weapon (torpedo Array)
            // the enemy ship is now a weapon

            for (int i = numShipsStart; i < numShipsEnd; i++)
            {
                esShipObject[i] = new GameObject();
                // The same asset name in several slots loads the model once through the
                // ContentManager cache.
                esShipObject[i].model = Content.Load<Model>("Models\\EndBossGun2");
                esShipObject[i].rotation = new Vector3(MathHelper.ToRadians(0), MathHelper.ToRadians(270), 0);
                esShipObject[i].alive = true;
                esShipObject[i].scale = scale;
                esScaleReset[i] = scale;
                esName[i] = "TORPEDO ARRAY";
                esRotateInX[i] = rotInX;
                esRotateInY[i] = rotInY;
                esRotateInZ[i] = rotInZ;
                esSpinSpeedX[i] = spinSpeedX;
                esSpinSpeedY[i] = spinSpeedY;
                esSpinSpeedZ[i] = spinSpeedZ;
                esRegHit[i] = true;
                esHitsReceived[i] = 0;
                // For example, 1300 * 1.5 gives 1950 hits to destroy.
                esHitsToDestroy[i] = (int)(1300 * difficultyInGame);
                esDamageInf[i] = (int)(75 * difficultyInGame);
                // The ratio stays a float before truncation: dScale 3 and scale 2 give (int)(800 *
                // 1.5) = 1200.
                esDestroyScore[i] = (int)(0800 * (dScale / scale));
                esCredit[i] = (int)(0800 * (dScale / scale));
                esXIncrement[i] = xSpeed * RandomBetweenFloat(rndXSpeedMin, rndXSpeedMax);
                esYIncrement[i] = ySpeed * RandomBetweenFloat(rndYSpeedMin, rndYSpeedMax);
                esSpeedXRef[i] = esXIncrement[i];
                shuttleLeft[i] = shuttleL;
                shuttleRight[i] = shuttleR;
                // Advanced Parameters
                esFireRateTime[i] = RandomBetweenInt(fireRateMin, firerateMax); // min delay in ms between the individual enemy ship firing an object at the player's ship
                esFireDrawTime[i] = 10; // the amount of time that the fired object is drawn, 10 is okay mostly, the lower the faster the fired object (sphere) award objects ticks
                esFireRateElapsedTime[i] = 0;
                esFireDrawElapsedTime[i] = 0;
                // Difficulty is added to the speed, so a speed of 6 at difficulty 2 becomes 8.
                esFireObjectSpeedRef[i] = fireObjSpeed + difficultyInGame;
                esFireObjIsMissile[i] = fireObjIsMissile;
                esShipCollisionDamage[i] = 70000;
                boundingSphereCorrection[i] = bsCorr;
                esAttractorGravity[i] = attGrav;
                esIsAttractor[i] = false;
                esCanFireBackwards[i] = false; // special feature (allows a ship to fire backwards)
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
                esFireStartOffsetX[i] = -80; // offset of where the object is fired from> (good to stagger those starts)
                esFireStright[i] = false;
                esIsGroundUnit[i] = false;
                // This value sizes the pool loop below, so it has to be assigned before that loop.
                esMaxNumFireObjects[i] = 10; // number of fire objects that can be on screen simulaneously
                esLeaveParticles[i] = false;
                esFireOffsetY[i] = 0;

                //load props for firingobject
                for (int k = 0; k < esMaxNumFireObjects[i]; k++)
                {
                    // fire control
                    esFireObject[i, k] = new GameObject();
                    esFireObject[i, k].model = Content.Load<Model>("Models\\AC3D_BlueSphere");
                    esFireObject[i, k].scale = 5;
                    esFireObject[i, k].alive = false; // we can fire one at the time now
                    esFireObject[i, k].rotation = new Vector3(0, MathHelper.ToRadians(270), 0);
                    // Each projectile's own speed starts equal to the reference speed.
                    esFireObjectSpeed[i, k] = fireObjSpeed + difficultyInGame;
                }




            }


        }// end type35
    }// end main
}// end namespace
