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
        /// Sets up escort fighters, flagged as escorts and named RHO plus a number. Each one fires
        /// from a pool of 5 yellow spheres.
        /// </summary>
        public void EnemyShipType37(int numShipsStart, int numShipsEnd, float scale, float dScale, int fireRateMin, int firerateMax, float fireObjSpeed, float bsCorr, float xSpeed, float ySpeed, float rndXSpeedMin, float rndXSpeedMax, float rndYSpeedMin, float rndYSpeedMax, bool rotInX, bool rotInY, bool rotInZ, float spinSpeedX, float spinSpeedY, float spinSpeedZ, bool fireObjIsMissile, float shuttleL, float shuttleR, int attGrav, int attachedTo)
        {
            // EnemyShipType37 (generic escort fighter)            

            for (int i = numShipsStart; i < numShipsEnd; i++)
            {
                esShipObject[i] = new GameObject();
                esShipObject[i].model = Content.Load<Model>("Models\\Fighter62Small");
                esShipObject[i].rotation = new Vector3(MathHelper.ToRadians(0), MathHelper.ToRadians(270), 0);
                esShipObject[i].alive = true;
                esShipObject[i].scale = scale;
                esScaleReset[i] = scale;
                // The number comes from the slot index plus one, not from the position in the
                // range. Slot 10 is named RHO 11 even when the range starts at 10.
                esName[i] = "RHO " + Convert.ToString(i + 1);
                esRotateInX[i] = rotInX;
                esRotateInY[i] = rotInY;
                esRotateInZ[i] = rotInZ;
                esSpinSpeedX[i] = spinSpeedX;
                esSpinSpeedY[i] = spinSpeedY;
                esSpinSpeedZ[i] = spinSpeedZ;
                esRegHit[i] = true;
                esHitsReceived[i] = 0;
                // Few hits are needed, for example (int)(6 * 1.5) = 9.
                esHitsToDestroy[i] = (int)(6 * difficultyInGame);
                esDamageInf[i] = (int)(5 * difficultyInGame);
                // The ratio is truncated only after the multiply. dScale 3 and scale 2 give 75.
                esDestroyScore[i] = (int)(0050 * (dScale / scale));
                esCredit[i] = (int)(0050 * (dScale / scale));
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
                // Collision damage is low compared with the 70000 used by the boss weapons.
                esShipCollisionDamage[i] = 300;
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
                esIsEscort[i] = true;
                esIsCrashing[i] = false;
                esFireStartOffsetX[i] = 0; // offset of where the object is fired from> (good to stagger those starts)
                // Set before the pool loop, which uses it as the count.
                esMaxNumFireObjects[i] = 5; // number of fire objects that can be on screen simulaneously
                esFireStright[i] = false;
                esLeaveParticles[i] = false;
                esIsGroundUnit[i] = false;

                //load props for firingobject
                for (int k = 0; k < esMaxNumFireObjects[i]; k++)
                {
                    // fire control
                    esFireObject[i, k] = new GameObject();
                    // No rotation is set on these projectiles, unlike the blue-sphere pools.
                    esFireObject[i, k].model = Content.Load<Model>("Models\\YellowSphere");
                    esFireObject[i, k].scale = 7;
                    esFireObject[i, k].alive = false;
                    esFireObjectSpeed[i, k] = fireObjSpeed + difficultyInGame;
                }




            }

        }//end type37

    }// end main
}// end namespace
