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
        /// Sets up the checkpoint PLASMA CANNON. It deals heavy damage, fires straight, and has a
        /// 10-projectile pool with a -100 offset.
        /// </summary>
        public void EnemyShipType39(int numShipsStart, int numShipsEnd, float scale, float dScale, int fireRateMin, int firerateMax, float fireObjSpeed, float bsCorr, float xSpeed, float ySpeed, float rndXSpeedMin, float rndXSpeedMax, float rndYSpeedMin, float rndYSpeedMax, bool rotInX, bool rotInY, bool rotInZ, float spinSpeedX, float spinSpeedY, float spinSpeedZ, bool fireObjIsMissile, float shuttleL, float shuttleR, int attGrav, int attachedTo)
        {
            // EnemyShipType39 (Checkpoint C6S1ATK1 PLASMA CANNON)            

            for (int i = numShipsStart; i < numShipsEnd; i++)
            {
                esShipObject[i] = new GameObject();
                esShipObject[i].model = Content.Load<Model>("Models\\BigShip1Gun");
                esShipObject[i].rotation = new Vector3(MathHelper.ToRadians(0), MathHelper.ToRadians(270), 0);
                esShipObject[i].alive = true;
                esShipObject[i].scale = scale;
                esScaleReset[i] = scale;
                esName[i] = "PLASMA CANNON";
                esRotateInX[i] = rotInX;
                esRotateInY[i] = rotInY;
                esRotateInZ[i] = rotInZ;
                esSpinSpeedX[i] = spinSpeedX;
                esSpinSpeedY[i] = spinSpeedY;
                esSpinSpeedZ[i] = spinSpeedZ;
                esRegHit[i] = true;
                esHitsReceived[i] = 0;
                // For example, 40 * 1.5 gives 60 hits to destroy.
                esHitsToDestroy[i] = (int)(40 * difficultyInGame);
                esDamageInf[i] = (int)(200 * difficultyInGame);
                // The ratio is truncated only after the multiply. A ratio of 2.5 gives 312 score
                // and 375 credit.
                esDestroyScore[i] = (int)(125 * (dScale / scale));
                esCredit[i] = (int)(150 * (dScale / scale)); 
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
                esFireObjectSpeedRef[i] = fireObjSpeed + difficultyInGame;
                esFireObjIsMissile[i] = fireObjIsMissile;
                esShipCollisionDamage[i] = 900;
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
                // The -100 offset sets the spawn point of each shot away from the model's origin.
                esFireStartOffsetX[i] = -100; // offset of where the object is fired from> (good to stagger those starts)
                // This value sizes the pool loop below, so it has to be assigned first.
                esMaxNumFireObjects[i] = 10; // number of fire objects that can be on screen simulaneously
                esFireStright[i] = true;
                esLeaveParticles[i] = false;
                esIsGroundUnit[i] = false;

                //load props for firingobject
                for (int k = 0; k < esMaxNumFireObjects[i]; k++)
                {
                    // fire control
                    esFireObject[i, k] = new GameObject();
                    esFireObject[i, k].model = Content.Load<Model>("Models\\YellowSphere");
                    esFireObject[i, k].scale = 7;
                    esFireObject[i, k].alive = false;
                    esFireObjectSpeed[i, k] = fireObjSpeed + difficultyInGame;
                }




            }

        }//end type39

    }// end main
}// end namespace
