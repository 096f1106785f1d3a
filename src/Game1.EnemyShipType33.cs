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
        /// Fills the half-open slot range numShipsStart to numShipsEnd; nothing is set when start
        /// is not below end. Every slot gets the EndBoss7 model and fixed stats. It has no name,
        /// takes no damage from hits, and has no projectile pool.
        /// </summary>
        public void EnemyShipType33(int numShipsStart, int numShipsEnd, float scale, float dScale, int fireRateMin, int firerateMax, float fireObjSpeed, float bsCorr, float xSpeed, float ySpeed, float rndXSpeedMin, float rndXSpeedMax, float rndYSpeedMin, float rndYSpeedMax, bool rotInX, bool rotInY, bool rotInZ, float spinSpeedX, float spinSpeedY, float spinSpeedZ, bool fireObjIsMissile, float shuttleL, float shuttleR, int attGrav, int attachedTo)
        {
            // EnemyShipType33 (duplicate of EnemyShipType02 but as a weapon)            

                for (int i = numShipsStart; i < numShipsEnd; i++)
                {
                    esShipObject[i] = new GameObject();
                    // ContentManager caches by asset name, so every slot in the range shares one
                    // loaded model instance.
                    esShipObject[i].model = Content.Load<Model>("Models\\EndBoss7");
                    // A 270 degree yaw turns the model to face the player side. Type40 uses 90
                    // instead.
                    esShipObject[i].rotation = new Vector3(MathHelper.ToRadians(0), MathHelper.ToRadians(270), 0);
                    esShipObject[i].alive = true;
                    esShipObject[i].scale = scale;
                    esScaleReset[i] = scale;
                    esName[i] = "";
                    esRotateInX[i] = rotInX;
                    esRotateInY[i] = rotInY;
                    esRotateInZ[i] = rotInZ;
                    esSpinSpeedX[i] = spinSpeedX;
                    esSpinSpeedY[i] = spinSpeedY;
                    esSpinSpeedZ[i] = spinSpeedZ;
                    esRegHit[i] = false;
                    esHitsReceived[i] = 0;
                    // The hit count grows with difficulty, for example 99999 at 1.0 and 149998 at
                    // 1.5. With hit registration off it is only a ceiling.
                    esHitsToDestroy[i] = (int)(99999 * difficultyInGame);
                    // Zero times any difficulty stays zero, so this unit never inflicts damage.
                    esDamageInf[i] = (int)(0 * difficultyInGame);
                    // Score and credit are zero for any scale ratio, but dScale / scale is still
                    // evaluated. A scale of 0 gives a non-finite float before the multiply.
                    esDestroyScore[i] = (int)(0000 * (dScale / scale));
                    esCredit[i] = (int)(0000 * (dScale / scale));
                    esXIncrement[i] = xSpeed * RandomBetweenFloat(rndXSpeedMin, rndXSpeedMax); 
                    esYIncrement[i] = ySpeed * RandomBetweenFloat(rndYSpeedMin, rndYSpeedMax); 
                    // Keeps the randomized horizontal speed so it can be restored after later code
                    // changes esXIncrement.
                    esSpeedXRef[i] = esXIncrement[i];
                    shuttleLeft[i] = shuttleL;
                    shuttleRight[i] = shuttleR;
                    // Advanced Parameters
                    esFireRateTime[i] = RandomBetweenInt(fireRateMin, firerateMax); // min delay in ms between the individual enemy ship firing an object at the player's ship
                    esFireDrawTime[i] = 10; // the amount of time that the fired object is drawn, 10 is okay mostly, the lower the faster the fired object (sphere) award objects ticks
                    esFireRateElapsedTime[i] = 0;
                    esFireDrawElapsedTime[i] = 0;
                    // Difficulty is added to the speed, not multiplied, for example 8 + 1.5 = 9.5.
                    esFireObjectSpeedRef[i] = fireObjSpeed + difficultyInGame;
                    esFireObjIsMissile[i] = fireObjIsMissile;
                    esShipCollisionDamage[i] = 70000;
                    boundingSphereCorrection[i] = bsCorr;
                    esAttractorGravity[i] = attGrav;
                    esIsAttractor[i] = false;
                    esCanFireBackwards[i] = false; // special feature (allows a ship to fire backwards)
                    esHoldFire[i] = false; 
                    // With firing off and a pool size of 0, this slot creates no fire objects.
                    // esFireObject entries for it keep whatever they held before.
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
                    esFireStright[i] = false;
                    esIsGroundUnit[i] = false;
                    // Nothing below allocates fire objects, so any code that reads the pool for
                    // this slot must stop at this count.
                    esMaxNumFireObjects[i] = 0; // number of fire objects that can be on screen simulaneously
                    esLeaveParticles[i] = false;
                    esFireOffsetY[i] = 80;


            }

        }//end type33

    }// end main
}// end namespace
