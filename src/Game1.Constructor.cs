using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;

namespace IxriTia
{
    public partial class Game1 : Microsoft.Xna.Framework.Game
    {
        /// <summary>
        /// Creates the device manager, the services, every object and table, and the fixed data
        /// that Initialize and LoadContent read before anything else could fill it. The game
        /// opens on the splash screen.
        /// </summary>
        public Game1()
        {
            // The device manager has to exist before Initialize runs, because XNA creates the
            // graphics device from it when the game starts. Content paths resolve under the
            // "Content" folder from here on.
            graphics = new GraphicsDeviceManager(this);
            Content.RootDirectory = "Content";

            // The sign-in events are raised only while gamer services are being updated, and this
            // component does that update each frame.
            Components.Add(new GamerServicesComponent(this));
            SignedInGamer.SignedIn += SignedInGamer_SignedIn;
            SignedInGamer.SignedOut += SignedInGamer_SignedOut;

            currentState = GameState.StateShowSplashScreen;

            defenderShip = new GameObject();
            defenderShipDisplay = new GameObject();
            WreckDisplay = new GameObject();
            planet = new GameObject();
            spaceStation = new GameObject();
            dsShield = new GameObject();
            puHullHealth = new GameObject();
            puMissileRearm = new GameObject();
            kausRearm = new GameObject();

            // Per enemy ship slot: a wave holds at most 20 ships.
            esShipObject = new GameObject[20];
            // Every array in this block is indexed by enemy slot, and the collision loops run up
            // to esNumberInCombo, so esNumberInCombo must not exceed 20. These arrays are read
            // side by side with one index, so they must stay the same length.
            esHitsToDestroy = new int[20]; esDamageInf = new int[20]; esFireStartOffsetX = new int[20];
            esYTop = new int[20]; esYLow = new int[20]; esXStartPos = new int[20]; esYStartPos = new int[20];
            esSortPos = new int[20]; esAttractorGravity = new int[20]; esWayPoint = new int[20];
            esRadiusX = new int[20]; esRadiusY = new int[20]; esCentreX = new int[20]; esCentreY = new int[20];
            particleToUse = new int[20]; esParticleTrail = new int[20]; esPartTrailOSX = new int[20];
            esFireOffsetY = new int[20]; esDestroyScore = new int[20]; esShipCollisionDamage = new int[20];
            esCredit = new int[20]; esTargetedByBM = new int[20]; esDisplayCoordY = new int[20];
            esDisplayCoordX = new int[20]; esNameXOffSet = new int[20]; esAttachedTo = new int[20];
            esCargoCoorX = new int[20]; esCargoCoorY = new int[20]; esMaxNumFireObjects = new int[20];
            esFireRateTime = new int[20]; esFireRateElapsedTime = new int[20]; esFireDrawTime = new int[20];
            esFireDrawElapsedTime = new int[20]; attBeamDamageTimer = new int[20]; esCargoTimer = new int[20];
            esIsCrashingTimer = new int[20];
            esHitsReceived = new float[20]; esXIncrement = new float[20]; esYTopPos = new float[20];
            esYLowPos = new float[20]; esYIncrement = new float[20]; esRotationX = new float[20];
            esRotationY = new float[20]; esRotationZ = new float[20]; esFireObjectSpeedRef = new float[20];
            esSpinSpeedX = new float[20]; esSpinSpeedY = new float[20]; esSpinSpeedZ = new float[20];
            esPreviousX = new float[20]; esScaleReset = new float[20]; esSpeedXRef = new float[20];
            esSpeedDimCounter = new float[20]; esSortY = new float[20]; shuttleLeft = new float[20];
            shuttleRight = new float[20]; boundingSphereCorrection = new float[20]; esAngle = new float[20];
            esAnglePrevious = new float[20]; esAngleEscape = new float[20]; esAngleStart = new float[20];
            attractorInitialTimer = new float[20];
            esCounted = new bool[20]; esIsChild = new bool[20]; esUsesFP1 = new bool[20]; esUsesFP2 = new bool[20];
            esIsGroundUnit = new bool[20]; esRegHit = new bool[20]; esFOIsMorter = new bool[20];
            esFireStright = new bool[20]; esLeaveParticles = new bool[20]; esIsGravityWell = new bool[20];
            esRotateInY = new bool[20]; esRotateInX = new bool[20]; esRotateInZ = new bool[20];
            esFireObjIsMissile = new bool[20]; esCanFireBackwards = new bool[20]; esIsAttractor = new bool[20];
            fpShuttle = new bool[20]; shuttleLeftSet = new bool[20]; shuttleRightSet = new bool[20];
            esHoldFire = new bool[20]; esCanFire = new bool[20]; esCanBeCollected = new bool[20];
            esReadyToCollect = new bool[20]; esIsStaticWeapon = new bool[20]; esIsCrashing = new bool[20];
            esHeadingRight = new bool[20]; esIsEscort = new bool[20]; esWayPointActive = new bool[20];
            esWayPointComplete = new bool[20]; esWayPointClockWise = new bool[20];
            attractorColour = new string[20]; esName = new string[20];

            // Enemy shots [ship, shot].
            esFireObject = new GameObject[20, 50];
            // These allocations create only the references: esShipObject, esFireObject,
            // dsFireObject and the other GameObject arrays hold null until each element is
            // created. The update and collision code reads .alive on them without a null check.
            esFireObjectSpeed = new float[20, 50]; esFireObjectYTrajectory = new float[20, 50];
            esMorterValue = new float[20, 50]; esMorterSub = new float[20, 50]; morterUp = new bool[20, 50];

            // Flight-plan groups: no more than 20 flights in a plan.
            fpExecute = new int[20]; fpStartObject = new int[20]; fpEndObject = new int[20]; fpTimerUsed = new int[20];
            flightPlanControlTimer = new int[20]; flightPlanElapsedTime = new int[20];
            flightPlanLoopTimer = new int[20]; flightPlanLoopEndTimer = new int[20];
            weaponOnOff = new string[20]; WeaponRecyleTime = new int[20];

            // Particles: psNumParticlesMax is 300.
            particle = new Texture2D[300];
            // All particle tables share the index range 0..299 and must keep the same length.
            psXL = new float[300]; psXR = new float[300]; psYT = new float[300]; psYB = new float[300];
            psExpansion = new float[300]; psLifeTime = new int[300]; psTimer = new int[300]; psAlive = new bool[300];
            psRed = new byte[300]; psGreen = new byte[300]; psBlue = new byte[300];

            // Player shots [mount, shot] and per shot.
            dsFireObject = new GameObject[5, 50];
            // The first index is the weapon mount, 0..4, and the second is the shot slot. The
            // largest dsFireObjectsMaxSp entry set below is 40, so every type fits in the 50
            // slots. dsGattDrift is indexed by slot alone.
            dsFireObjYAdj = new float[5, 50]; dsFireObjGravOver = new bool[5, 50];
            // dsWeaponTimer is indexed by mount in dsWeaponConsumptionCheck, so only its first
            // five entries are read there.
            dsGattDrift = new float[50]; dsWeaponTimer = new double[50];
            wepSlotArray = new int[50]; wepSlotArrayCopy = new int[50];

            // Per weapon type 0..9 (the primary weapon's item ID).
            dsFireObjectsMaxSp = new int[10]; dsWeaponFireTime = new int[10]; dsWeaponVelocity = new int[10];
            // Weapon types index these tables, so every value in GamePublicVariables.totalWeapons
            // must be 0..9.
            dsWeaponScale = new float[10]; dsWeaponLockOutValue = new float[10]; dsWeaponRechargeRate = new float[10];
            dsWeaponConsumption = new float[10]; dsWeaponConsumpRegen = new float[10]; dsWeaponDamagePerHit = new float[10];
            dsWeaponIsGun = new bool[10]; dsWeaponModel = new string[10]; itemWepDisp = new string[10];

            // dsFireCollisionCheck plays the ten explosions entries in turn, one per hit.
            explosions = new string[10];
            scrollBackground = new Texture2D[10]; scrollAtmosphere = new Texture2D[10];
            scrollX = new float[10]; scrollY = new float[10]; scrollAtmosX = new float[10]; scrollAtmosY = new float[10];
            gunSilo = new GameObject[10]; groundObjectModel = new string[10]; gunSiloModel = new string[10];
            esGunYStop = new float[10]; saveGameDispY = new int[10];

            // Per weapon mount.
            weaponFireVelocity = new float[5]; dsWeaponLockOutCounter = new float[5];
            weaponFireDelay = new int[5]; weaponDownTimer = new int[5]; weaponRechargeTimer = new int[5];
            dsWeaponOffsetX = new int[5]; dsWeaponOffsetY = new int[5];
            weaponDown = new bool[5]; weaponRecharging = new bool[5]; weaponActive = new bool[5];
            // Per live missile, bonus coin and final-boss gun.
            bigMissileMotionX = new float[5]; bigMissileMotionY = new float[5]; bmPreviousX = new float[5];
            bmPreviousY = new float[5]; bmReleaseTimer = new int[5]; missileTargetNext = new int[5];
            bonusCredit = new int[5];
            eBossRotCount = new float[5]; eBossFinalSpinSpeedR = new float[5]; eBossFinalSpinSpeedL = new float[5];
            eBossSSChange = new float[5]; spinRight = new bool[5]; spinLeft = new bool[5];

            // Per missile type 0..2.
            dsBigMissileMaxNum = new int[3]; missilesMaxNum = new int[3]; missileDamageInf = new int[3]; bmTrail = new int[3];
            // missileOB selects the row in these tables, so it must be 0..2 whenever they are
            // read.
            bigMissileTurnRate = new float[3]; bigMissileTurnRateBleed = new float[3]; bigMissileAcceleration = new float[3];
            bigMissileAccelerationBleed = new float[3]; bigMissileVelocityMax = new float[3]; bigMissileTurnMax = new float[3];
            hBayPurchaseTitle = new string[3]; purchaseNumToDisplay = new int[3]; PurchaseItemsNumber = new int[3];
            musicCue = new Cue[3]; musicCuePlaying = new bool[3];
            briefShipName = new string[3]; briefShipPos = new Vector2[3];
            defenderHeat_M = new float[3]; defenderHeat_C = new float[3];
            ScreenScrollX = new int[3]; esGroundX = new float[3];

            droneShipY = new float[2]; bossBeamPosY = new float[2]; droneMoveUp = new bool[2];
            droneMoveDown = new bool[2]; groundIsActive = new bool[2]; droneRearmTimer = new int[2];
            ground = new GameObject[2];

            groundBackDrop = new Texture2D[4]; groundBackDispX = new int[4]; gameDif = new string[4];
            instrName = new string[4]; instrNamePosY = new int[4];

            menuMainBackground = new Texture2D[13];
            menuMainLabels = new string[7]; menuMainYPos = new int[7];
            instrNameText = new string[7]; instrNameTextPosY = new int[7];
            goName = new string[9]; goNamePosX = new int[9]; goNamePosY = new int[9];
            eBossExpParticle = new int[9];
            hBayAqCap = new string[6];
            voiceFile = new string[16];
            instructionFile = new string[8];
            musicWaveFile = new string[51]; musicWaveTimer = new int[51];
            unlockedFileName = new string[29];
            missionLoadMax = new int[29]; missionLoadMaxCopy = new int[29]; briefMaxPages = new int[29];
            levelWaves = new int[30];
            // One entry for each global wave: 29 levels of 2 waves.
            levelBoss = new bool[58];

            // Text line buffers are drawn before any file fills them, so they start empty.
            equipmentLine = new string[100]; briefingLine = new string[100]; instructionLine = new string[100]; trialLine = new string[100];
            for (int i = 0; i < 100; i++)
            {
                equipmentLine[i] = ""; briefingLine[i] = ""; instructionLine[i] = ""; trialLine[i] = "";
            }

            // Hangar items [category, item ID].
            itemImage = new Texture2D[3, 16]; itemCost = new float[3, 16]; itemWeight = new int[3, 16];
            // The second index is the item ID. Category 0 lists 16 items, which exactly fills
            // these tables. itemJustPurchased allows up to 50 IDs.
            itemName = new string[3, 16]; equipmentFile = new string[3, 16];
            itemJustPurchased = new bool[3, 50];
            storyFile = new string[30, 3];

            // Every level has two waves, so level 4, the trial's, starts at global wave 8.
            for (int i = 0; i < 29; i++)
            {
                levelWaves[i] = 2;
                // missionLoadMax grows by 10 per level: level 0 gets 300 and level 28 gets 580.
                // The copy keeps these starting values.
                missionLoadMax[i] = 300 + i * 10;
                missionLoadMaxCopy[i] = missionLoadMax[i];
            }
            // Index 29 is one past the last level and holds no waves.
            levelWaves[29] = 0;
            // Chapter 0 has a second page, REGULUS2a; page 2 is the failure page.
            briefMaxPages[0] = 1;

            // These counts must not exceed the item tables' second dimension of 16.
            PurchaseItemsNumber[0] = 16; PurchaseItemsNumber[1] = 10; PurchaseItemsNumber[2] = 3;
            purchaseNumToDisplay[0] = 8; purchaseNumToDisplay[1] = 8; purchaseNumToDisplay[2] = 3;

            // Labels 0 and 4 are set in Draw.
            menuMainLabels[0] = ""; menuMainLabels[1] = "LOAD GAME"; menuMainLabels[2] = "DELETE GAME";
            menuMainLabels[3] = "OPTIONS"; menuMainLabels[4] = ""; menuMainLabels[5] = "INSTRUCTIONS";
            menuMainLabels[6] = "EXIT GAME";
            // Menu rows are 50 pixels apart: 255, 305 and so on up to 555.
            for (int j = 0; j < 7; j++)
            {
                menuMainYPos[j] = 255 + j * 50;
            }

            // goSelectMax has to match the nine entries of goName and its two position tables.
            goSelectMax = 9;
            goName[0] = "DIFFICULTY"; goName[1] = "SOUND EFFECTS"; goName[2] = "MUSIC"; goName[3] = "VOICE";
            goName[4] = "RUMBLE"; goName[5] = "WEAPON RUMBLE"; goName[6] = "RANDOM START";
            goName[7] = "SHIP HULL BAR"; goName[8] = "ALL ENEMY BARS";
            // Option rows start at Y 150 and step by 50, so the ninth sits at 550.
            for (int j = 0; j < 9; j++)
            {
                goNamePosX[j] = 155;
                goNamePosY[j] = 150 + j * 50;
            }
            gameDif[0] = "EASY"; gameDif[1] = "NORMAL"; gameDif[2] = "HARD"; gameDif[3] = "INSANE";

            // instrSelectMax and instrSelectMaxText match the lengths of instrName (4) and
            // instrNameText (7).
            instrSelectMax = 4;
            instrName[0] = "GAME PAD"; instrName[1] = "FLIGHT MANUAL"; instrName[2] = "CONSOLE"; instrName[3] = "CREDITS";
            // The rows land at 215, 275, 335 and 395.
            for (int j = 0; j < 4; j++)
            {
                instrNamePosY[j] = 215 + j * 60;
            }
            instrSelectMaxText = 7;
            instrNameText[0] = "FLIGHT CONTROLS"; instrNameText[1] = "WEAPONS"; instrNameText[2] = "MISSILES";
            instrNameText[3] = "SHIELD AND HULL"; instrNameText[4] = "HANGAR BAY"; instrNameText[5] = "MISSIONS";
            instrNameText[6] = "POWER-UPS";
            // The rows step by 45 from 205, so the seventh is at 475.
            for (int j = 0; j < 7; j++)
            {
                instrNameTextPosY[j] = 205 + j * 45;
            }

            hBayAqCap[0] = "WEIGHT"; hBayAqCap[1] = "REPAIR COST"; hBayAqCap[2] = "SELL VALUE";
            hBayAqCap[3] = ""; hBayAqCap[4] = ""; hBayAqCap[5] = "";

            // Weapon types: 0 MIZAR, 1 KRUGER, 2 DRONE 1, 3 DRONE 2, 4 KAUS, 5 SHAULA, 6 ALTAIS,
            // 7 TAZION, 8 HOLMBERG, 9 CENTAURUS. Lasers heat up to 1000, drones and KAUS count
            // rounds, and the rest drain a charge of 100 and then recharge.
            string[] shotModel = { "CubeRed", "CubeRed", "Cube", "Cube", "YellowSphere", "AC3D_GreenSphere", "AC3D_BlueSphere", "RedBlueSphere", "Cube", "CubeRed" };
            // Each of these tables must hold ten entries, one per weapon type, in the order listed
            // above.
            int[] shotsMax = { 20, 20, 15, 15, 40, 15, 12, 12, 30, 30 };
            int[] fireTime = { 150, 200, 300, 300, 70, 250, 350, 300, 60, 50 };
            int[] velocity = { 40, 45, 35, 35, 50, 35, 30, 32, 60, 60 };
            float[] damage = { 1, 1.5f, 1, 1, 0.7f, 3, 5, 6, 2, 2.5f };
            float[] lockOut = { 1000, 1000, 300, 300, 500, 100, 100, 100, 100, 100 };
            float[] consumption = { 30, 55, 1, 1, 1, 5, 8, 8, 2, 2 };
            // This loop leaves dsWeaponConsumpRegen and dsWeaponIsGun at their defaults, 0 and
            // false.
            for (int t = 0; t < 10; t++)
            {
                dsWeaponModel[t] = shotModel[t];
                dsWeaponScale[t] = 8;
                dsFireObjectsMaxSp[t] = shotsMax[t];
                dsWeaponFireTime[t] = fireTime[t];
                dsWeaponVelocity[t] = velocity[t];
                dsWeaponDamagePerHit[t] = damage[t];
                dsWeaponLockOutValue[t] = lockOut[t];
                dsWeaponConsumption[t] = consumption[t];
                dsWeaponRechargeRate[t] = 0.1f;
            }

            // Missile types: 0 LACAILLE, 1 WOLF, 2 PROXIMA.
            for (int m = 0; m < 3; m++)
            {
                // Type 0 allows 3 missiles with damage 150, trail 7, top speed 25 and turn maximum
                // 15. Type 2 allows 1 missile with damage 450, trail 9, top speed 35 and turn
                // maximum 25.
                dsBigMissileMaxNum[m] = 3 - m;
                missileDamageInf[m] = 150 * (m + 1);
                bmTrail[m] = 7 + m;
                // Each acceleration bleed is half the acceleration, and each turn bleed is half
                // the turn rate: 0.8 and 0.4 for type 0, 1.2 and 0.6 for type 2.
                bigMissileAcceleration[m] = 0.8f + m * 0.2f;
                bigMissileAccelerationBleed[m] = 0.4f + m * 0.1f;
                bigMissileVelocityMax[m] = 25 + m * 5;
                bigMissileTurnRate[m] = 0.8f + m * 0.2f;
                bigMissileTurnRateBleed[m] = 0.4f + m * 0.1f;
                bigMissileTurnMax[m] = 15 + m * 5;
            }
            // missilesMaxNum falls from 15 to 5 while the damage rises from 150 to 450.
            missilesMaxNum[0] = 15; missilesMaxNum[1] = 10; missilesMaxNum[2] = 5;

            // Ground scenery and the silos under the ground guns.
            string[] sceneryModel = { "Cargo1", "Hub1a", "Freighter2", "Cargo1", "Hub1a" };
            string[] siloModel = { "Gun2", "Gun4", "Gun5", "Gun7", "Gun8" };
            // The five models repeat, so slot 7 uses sceneryModel[2] and siloModel[2].
            for (int i = 0; i < 10; i++)
            {
                groundObjectModel[i] = sceneryModel[i % 5];
                gunSiloModel[i] = siloModel[i % 5];
                esGunYStop[i] = -420;
            }
            esGroundX[0] = 800; esGroundX[1] = 2000; esGroundX[2] = 3300;
            // Backdrop tiles are placed 1280 apart: 0, 1280, 2560 and 3840.
            for (int i = 0; i < 4; i++)
            {
                groundBackDispX[i] = i * 1280;
            }

            // The repeating 0, 3, 4, 21 pattern is the same set of particle types that
            // dsFireCollisionCheck starts when an ordinary enemy is destroyed.
            eBossExpParticle[0] = 0; eBossExpParticle[1] = 3; eBossExpParticle[2] = 4; eBossExpParticle[3] = 21;
            eBossExpParticle[4] = 0; eBossExpParticle[5] = 3; eBossExpParticle[6] = 4; eBossExpParticle[7] = 21;
            eBossExpParticle[8] = 0;

            // The camera sits 2000 units out, so the 45 degree view spans Y -828..828 at Z 0.
            cameraPosition = new Vector3(0, 0, GameConstants.cameraHeight);
            cameraLookAt = Vector3.Zero;

            saveGameBoxDispX = 540;
            saveGameBoxDispY = 170;
            hullRegenerationInterval = 1000;
        }
    }
}
