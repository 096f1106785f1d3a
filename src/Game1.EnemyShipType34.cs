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
        /// Sets up a slot range as the PLASMA BATTERY weapon attached to ship attachedTo. Hit
        /// points, damage, score and credit are scaled, and each slot gets a pool of 20 blue-sphere
        /// projectiles.
        /// </summary>
        public void EnemyShipType34(int numShipsStart, int numShipsEnd, float scale, float dScale, int fireRateMin, int firerateMax, float fireObjSpeed, float bsCorr, float xSpeed, float ySpeed, float rndXSpeedMin, float rndXSpeedMax, float rndYSpeedMin, float rndYSpeedMax, bool rotInX, bool rotInY, bool rotInZ, float spinSpeedX, float spinSpeedY, float spinSpeedZ, bool fireObjIsMissile, float shuttleL, float shuttleR, int attGrav, int attachedTo)
        {
            // EnemyShipType34 (variation of EnemyShipType02 but as a weapon (Plasma Battery))
            // the enemy ship is now a weapon of the spaceship it is attached to

            for (int i = numShipsStart; i < numShipsEnd; i++)
            {
                esShipObject[i] = new GameObject();
                esShipObject[i].model = Content.Load<Model>("Models\\EndBossGun1");
                esShipObject[i].rotation = new Vector3(MathHelper.ToRadians(0), MathHelper.ToRadians(270), 0);
                esShipObject[i].alive = true;
                esShipObject[i].scale = scale;
                esScaleReset[i] = scale;
                esName[i] = "PLASMA BATTERY";
                esRotateInX[i] = rotInX;
                esRotateInY[i] = rotInY;
                esRotateInZ[i] = rotInZ;
                esSpinSpeedX[i] = spinSpeedX;
                esSpinSpeedY[i] = spinSpeedY;
                esSpinSpeedZ[i] = spinSpeedZ;
                esRegHit[i] = true;
                esHitsReceived[i] = 0;
                // Hits needed scale with difficulty and are truncated, for example 1000 * 1.25 =
                // 1250.
                esHitsToDestroy[i] = (int)(1000 * difficultyInGame);
                esDamageInf[i] = (int)(30 * difficultyInGame);
                // The float ratio is taken first and truncation happens last. For example, dScale
                // 3 and scale 2 give (int)(700 * 1.5) = 1050.
                esDestroyScore[i] = (int)(0700 * (dScale / scale));
                esCredit[i] = (int)(0700 * (dScale / scale));
                esXIncrement[i] = xSpeed * RandomBetweenFloat(rndXSpeedMin, rndXSpeedMax);
                esYIncrement[i] = ySpeed * RandomBetweenFloat(rndYSpeedMin, rndYSpeedMax);
                // Keeps the rolled horizontal speed as the reference value for this slot.
                esSpeedXRef[i] = esXIncrement[i];
                shuttleLeft[i] = shuttleL;
                shuttleRight[i] = shuttleR;
                // Advanced Parameters
                esFireRateTime[i] = RandomBetweenInt(fireRateMin, firerateMax); // min delay in ms between the individual enemy ship firing an object at the player's ship
                esFireDrawTime[i] = 10; // the amount of time that the fired object is drawn, 10 is okay mostly, the lower the faster the fired object (sphere) award objects ticks
                esFireRateElapsedTime[i] = 0;
                esFireDrawElapsedTime[i] = 0;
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
                // A negative X offset moves the spawn point of each shot away from the model's
                // origin.
                esFireStartOffsetX[i] = -80; // offset of where the object is fired from> (good to stagger those starts)
                esFireStright[i] = true;
                esIsGroundUnit[i] = false;
                // The pool loop below reads this value, so it must be set before that loop runs.
                esMaxNumFireObjects[i] = 20; // number of fire objects that can be on screen simulaneously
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
                    // Each projectile starts at the same speed as the reference speed above.
                    esFireObjectSpeed[i, k] = fireObjSpeed + difficultyInGame;
                }




            }


        }// end type34
    }// end main
}// end namespace
