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
        /// Sets up the THOR unit. It does not register hits, holds its fire, and has no projectile
        /// pool.
        /// </summary>
        public void EnemyShipType38(int numShipsStart, int numShipsEnd, float scale, float dScale, int fireRateMin, int firerateMax, float fireObjSpeed, float bsCorr, float xSpeed, float ySpeed, float rndXSpeedMin, float rndXSpeedMax, float rndYSpeedMin, float rndYSpeedMax, bool rotInX, bool rotInY, bool rotInZ, float spinSpeedX, float spinSpeedY, float spinSpeedZ, bool fireObjIsMissile, float shuttleL, float shuttleR, int attGrav, int attachedTo)
        {
            // EnemyShipType38 (THOR Thunderbolt)            

            for (int i = numShipsStart; i < numShipsEnd; i++)
            {
                esShipObject[i] = new GameObject();
                esShipObject[i].model = Content.Load<Model>("Models\\BigShip12");
                esShipObject[i].rotation = new Vector3(MathHelper.ToRadians(0), MathHelper.ToRadians(270), 0);
                esShipObject[i].alive = true;
                esShipObject[i].scale = scale;
                esScaleReset[i] = scale;
                esName[i] = "THOR";
                esRotateInX[i] = rotInX;
                esRotateInY[i] = rotInY;
                esRotateInZ[i] = rotInZ;
                esSpinSpeedX[i] = spinSpeedX;
                esSpinSpeedY[i] = spinSpeedY;
                esSpinSpeedZ[i] = spinSpeedZ;
                // Hit registration is off, so the large hit count below only acts as a ceiling.
                esRegHit[i] = false;
                esHitsReceived[i] = 0;
                esHitsToDestroy[i] = (int)(99999 * difficultyInGame);
                esDamageInf[i] = (int)(1 * difficultyInGame);
                // The ratio is truncated only after the multiply. For example, dScale 5 and scale
                // 2 give 500.
                esDestroyScore[i] = (int)(200 * (dScale / scale));
                esCredit[i] = (int)(200 * (dScale / scale));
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
                // Fire is held and firing is disabled, so esFireRateTime is rolled but not needed
                // for fire objects here.
                esHoldFire[i] = true;
                esCanFire[i] = false;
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
                // A pool size of 0 means this slot has no allocated fire objects.
                esMaxNumFireObjects[i] = 0; // number of fire objects that can be on screen simulaneously
                esFireStright[i] = false;
                esLeaveParticles[i] = false;
                esIsGroundUnit[i] = false;


            }

        }//end type38

    }// end main
}// end namespace
