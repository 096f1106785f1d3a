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
        /// Sets up grounded fighters named OMEN plus a number. Each one gets a pool of 10 small
        /// blue spheres. The ground-unit flag is still set to false.
        /// </summary>
        public void EnemyShipType40(int numShipsStart, int numShipsEnd, float scale, float dScale, int fireRateMin, int firerateMax, float fireObjSpeed, float bsCorr, float xSpeed, float ySpeed, float rndXSpeedMin, float rndXSpeedMax, float rndYSpeedMin, float rndYSpeedMax, bool rotInX, bool rotInY, bool rotInZ, float spinSpeedX, float spinSpeedY, float spinSpeedZ, bool fireObjIsMissile, float shuttleL, float shuttleR, int attGrav, int attachedTo)
        {
            // EnemyShipType40 (generic grounded fighter)            

            for (int i = numShipsStart; i < numShipsEnd; i++)
            {
                esShipObject[i] = new GameObject();
                esShipObject[i].model = Content.Load<Model>("Models\\Ship52");
                // This unit uses a 90 degree yaw, while the other types use 270. The model
                // therefore faces the opposite way.
                esShipObject[i].rotation = new Vector3(MathHelper.ToRadians(0), MathHelper.ToRadians(90), 0);
                esShipObject[i].alive = true;
                esShipObject[i].scale = scale;
                esScaleReset[i] = scale;
                // The number is the slot index plus one, so it depends on where the range sits in
                // the arrays.
                esName[i] = "OMEN " + (i + 1);
                esRotateInX[i] = rotInX;
                esRotateInY[i] = rotInY;
                esRotateInZ[i] = rotInZ;
                esSpinSpeedX[i] = spinSpeedX;
                esSpinSpeedY[i] = spinSpeedY;
                esSpinSpeedZ[i] = spinSpeedZ;
                esRegHit[i] = true;
                esHitsReceived[i] = 0;
                esHitsToDestroy[i] = (int)(15 * difficultyInGame);
                esDamageInf[i] = (int)(25 * difficultyInGame);
                // The float ratio is kept until the final cast. dScale 3 and scale 2 give 37 score
                // and 60 credit.
                esDestroyScore[i] = (int)(25 * (dScale / scale));
                esCredit[i] = (int)(40 * (dScale / scale));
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
                // The leading zero has no effect, and the value is 700 in decimal.
                esShipCollisionDamage[i] = 0700;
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
                esFireStartOffsetX[i] = 0; // offset of where the object is fired from> (good to stagger those starts)
                esFireStright[i] = false;
                esLeaveParticles[i] = false;
                esIsGroundUnit[i] = false;
                // The pool loop below reads this bound, so it must be set before that loop.
                esMaxNumFireObjects[i] = 10; // number of fire objects that can be on screen simulaneously

                //load props for firingobject
                for (int k = 0; k < esMaxNumFireObjects[i]; k++)
                {
                    // fire control
                    esFireObject[i, k] = new GameObject();
                    esFireObject[i, k].model = Content.Load<Model>("Models\\AC3D_BlueSphere");
                    // These projectiles use scale 4, smaller than the 5 used in the other
                    // blue-sphere pools.
                    esFireObject[i, k].scale = 4;
                    esFireObject[i, k].alive = false; 
                    esFireObjectSpeed[i, k] = fireObjSpeed + difficultyInGame;
                }




            }

        }//end type40

    }// end main
}// end namespace
