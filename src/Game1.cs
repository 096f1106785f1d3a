/*
 * Declares the fields and two properties of Game1, the class derived from XNA's Game. The
 * bootstrapper creates Game1 inside a using block, so the game is disposed when Run returns. The
 * fields cover textures, GameObject instances for 3D objects, XACT audio objects, fonts, gamepad
 * snapshots, camera matrices and collision spheres. After these come long runs of numeric,
 * boolean, byte and string scalars and arrays. None of them is set where it is declared, so
 * references and arrays start as null, numbers at zero and flags at false until assigned. The two
 * properties expose the sprite batch and a static Random.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;
using System.Xml.Serialization;
using System.Runtime.InteropServices;

/* Microsoft.Xna.Framework.Game is the base class for my game class Game1 
 * and it gives access to GraphicsDevice.
 * 'using' statement at top of file allows you
 * use classes defined in Microsoft.Xna.Framework again and
 * again without typing the full namespace.
 * */
namespace IxriTia
{
    public partial class Game1 : Microsoft.Xna.Framework.Game
    {
        /// <summary>
        /// Texture2D references for 2D screens, HUD pieces and button prompts; each one stays null
        /// until a texture is assigned to it.
        /// </summary>
        private Texture2D gunTempDisplay;
        private Texture2D displayBackground;
        private Texture2D targetCross;
        private Texture2D topBar;
        private Texture2D sheildRemainingDisplay;
        private Texture2D hullIntegrityDisplay;
        private Texture2D hullPUdtNext;
        private Texture2D esEnergyBar;
        private Texture2D esEnergyBarBox;
        private Texture2D menuMainTitle;
        /// <summary>
        /// An array field holds no array until one is allocated, so indexing it before then throws
        /// a NullReferenceException. Once it is allocated, any index outside its length throws an
        /// IndexOutOfRangeException.
        /// </summary>
        private Texture2D[] particle;
        private Texture2D[] menuMainBackground;
        private Texture2D savedGameBox;
        private Texture2D savedGameBoxMenu;
        private Texture2D savedGameBoxMenu2;
        private Texture2D savedGameBoxMenu3;
        private Texture2D savedGameBoxMenu4;
        private Texture2D savedGameBoxMenu5;
        private Texture2D savedGameBox2;
        private Texture2D savedGameBox3;
        private Texture2D savedGameBox4;
        private Texture2D savedGameBox5;
        private Texture2D savedGameBox4Top;
        private Texture2D aButton;
        private Texture2D bButton;
        private Texture2D xButton;
        private Texture2D yButton;
        private Texture2D thumbStickLeft;
        private Texture2D rightShoulder;
        private Texture2D saveFile;
        private Texture2D loadFile;
        private Texture2D deleteFile;
        private Texture2D hangarBay;
        private Texture2D options;
        private Texture2D instructions;
        private Texture2D unlocked;
        private Texture2D gamePaused;
        private Texture2D blackScreen;
        private Texture2D whiteScreen;
        private Texture2D cyanScreen;
        private Texture2D storyBox;
        private Texture2D conditionBar;
        private Texture2D warningBox;
        private Texture2D endOfLevelBox;
        /// <summary>
        /// Rectangular two-dimensional array indexed as itemImage[a, b]. GetLength(0) and
        /// GetLength(1) give the two bounds, while Length gives their product. If it is allocated
        /// as [3, 4], Length is 12 but the second index only runs from 0 to 3, so Length is no
        /// bound for either index.
        /// </summary>
        private Texture2D[,] itemImage;
        private Texture2D[] groundBackDrop;
        private Texture2D dsShadow;
        private Texture2D proximaCircle;
        private Texture2D gamePadImage1;
        private Texture2D gamePadImage2;
        private Texture2D gamePadBox;
        private Texture2D gamePadBox2;
        private Texture2D ConsoleInstruction;
        private Texture2D splashStart;
        private Texture2D splashScreenResume;
        private Texture2D splashAILogo;
        private Texture2D menuMarker;
        private Texture2D[] scrollBackground;
        private Texture2D[] scrollAtmosphere;
        private Texture2D missionFail;
        private Texture2D missionSuccess;
        private Texture2D missionBriefing;
        private Texture2D statusReport;
        private Texture2D gravitonPurchased;
        private Texture2D soloBG;
        private Texture2D soloPaw;
        private Texture2D startButton;
        private Texture2D exitConfirm;

        /// <summary>
        /// GameObject is a class, so these fields hold references. Assigning one field to another
        /// makes both names share a single model, position, rotation, scale and velocity, and a
        /// change made through one shows through the other.
        /// </summary>
        private GameObject defenderShip;
        private GameObject defenderShipDisplay;
        private GameObject WreckDisplay;
        private GameObject gunTemp;
        /// <summary>
        /// Allocating an array of GameObject creates only null slots, because GameObject is a
        /// reference type. Every element needs its own new GameObject before its position or alive
        /// flag can be read or set.
        /// </summary>
        private GameObject[] bigMissile;
        private GameObject TestTarget;
        /// <summary>
        /// Two-dimensional grid of GameObject references; as with the one-dimensional arrays,
        /// allocating the grid creates no objects in it.
        /// </summary>
        private GameObject[,] esFireObject;
        private GameObject[] esShipObject;
        private GameObject[] displayShipObject;
        private GameObject[] laserFire;
        private GameObject[,] dsFireObject;
        private GameObject[] puBonusCredit;
        private GameObject puHullHealth;
        private GameObject puMissileRearm;
        private GameObject kausRearm;
        private GameObject planet;
        private GameObject[] droneShip;
        private GameObject dsShield;
        private GameObject spaceStation;
        private GameObject[] ground;
        private GameObject[] groundObject;
        private GameObject[] gunSilo;

        /// <summary>
        /// XNA expects a Game's GraphicsDeviceManager to be constructed in the Game constructor.
        /// The device it creates is then reached through the inherited GraphicsDevice property.
        /// </summary>
        private GraphicsDeviceManager graphics;
        /// <summary>
        /// Exposed read-only through the SpriteBatch property below. XNA requires Draw and
        /// DrawString calls on a SpriteBatch to sit between its Begin and End calls.
        /// </summary>
        private SpriteBatch spriteBatch;
        /// <summary>
        /// XACT runtime objects. The WaveBank and SoundBank are each constructed against an
        /// AudioEngine, so the engine has to exist before either bank. AudioEngine.Update is meant
        /// to run every frame so that cues and categories advance.
        /// </summary>
        private AudioEngine audioEngine;
        private SoundBank soundBank;
        private WaveBank waveBank;
        /// <summary>
        /// AudioCategory is a struct handle obtained from AudioEngine.GetCategory. SetVolume on it
        /// scales every sound in that category at once, where 1.0 is the authored level and 0 is
        /// silence.
        /// </summary>
        private AudioCategory musicCategory;
        private AudioCategory soundEffectsCategory;
        private AudioCategory voiceCategory;
        /// <summary>
        /// An XACT Cue can be played only once. After a cue has stopped or finished, a fresh Cue
        /// has to be fetched from the SoundBank with GetCue to play the same sound again.
        /// </summary>
        private Cue[] musicCue;
        /// <summary>
        /// BasicEffect supplies built-in world, view and projection transforms plus vertex-colour
        /// shading. A VertexDeclaration describes the layout of each vertex so the device can read
        /// vertex data when drawing primitives.
        /// </summary>
        private BasicEffect beamFillDraw;
        private VertexDeclaration positionColorVertexDeclaration;

        /// <summary>
        /// SpriteFont instances for SpriteBatch.DrawString. MeasureString on a font returns the
        /// pixel size of a string, which lets text be centred or right-aligned against a known
        /// width.
        /// </summary>
        private SpriteFont font;
        private SpriteFont ScoreFont;
        private SpriteFont ScoreLabelFont;
        private SpriteFont ScreenFlashMessage;
        private SpriteFont ShipID;
        private SpriteFont MenuFont;
        private SpriteFont MenuFontSmall;
        private SpriteFont LabelFont2;
        private SpriteFont ListFont;
        private SpriteFont ListFontSmall;
        private SpriteFont Info;
        private SpriteFont Info2;
        private SpriteFont InfoSmall;
        private SpriteFont InfoVerySmall;

        /// <summary>
        /// GamePadState is a struct, so each field holds a copied snapshot rather than a live view
        /// of the pad. Holding two snapshots lets a fresh press, down in the newer one and up in
        /// the older one, be told apart from a button held across both.
        /// </summary>
        private GamePadState gamePadPreviousState;
        private GamePadState gamePadCurrentState;
        /// <summary>
        /// Matrix is a struct whose default value is all zeros, not the identity. These matrices
        /// have to be built, for example with Matrix.CreatePerspectiveFieldOfView and
        /// Matrix.CreateLookAt, before anything projected through them lands anywhere useful.
        /// </summary>
        private Matrix cameraProjectionMatrix;
        private Matrix cameraViewMatrix;
        /// <summary>
        /// BoundingSphere is a struct that defaults to a zero-radius sphere at the origin.
        /// Intersects reports a hit when the centres are closer than the sum of the radii: with
        /// radii 2 and 3, centres 4 apart intersect and centres 6 apart do not.
        /// </summary>
        private BoundingSphere defenderSphere;
        private BoundingSphere esFireSphere;
        private BoundingSphere laserSphere;
        private BoundingSphere shipshpere;
        private BoundingSphere esSphere;
        private BoundingSphere missilesphere;
        private BoundingSphere bonusSphere;
        /// <summary>
        /// Screen positions in pixels for sprites and text; Vector2 is a struct that defaults to
        /// (0, 0), the top-left corner of the viewport.
        /// </summary>
        private Vector2 gunTempDrawPoint;
        private Vector2 shieldLabel;
        private Vector2 shieldLabel2;
        private Vector2 shieldLabel3;
        private Vector2 shieldLabel4;
        private Vector2 hullLabel;
        private Vector2 scoreDraw;
        private Vector2 creditDraw;
        private Vector2 missileDisplay;
        private Vector2 fireCountDraw;
        private Vector2 hitsDraw;
        private Vector2 fireEffDraw;
        private Vector2 origin;
        /// <summary>
        /// Vector2 is a struct, so once briefShipPos is allocated each element already exists as
        /// (0, 0), unlike the GameObject arrays. An element can be changed in place, as in
        /// briefShipPos[i].X = 10, because array elements are variables, not copies.
        /// </summary>
        private Vector2[] briefShipPos;
        /// <summary>
        /// Vector3 camera points. Matrix.CreateLookAt needs the eye position and the target to
        /// differ, since equal points give it no direction to face.
        /// </summary>
        private Vector3 cameraPosition;
        private Vector3 cameraLookAt;
        private Vector3 bmTest;
        private Vector2 info;
        /// <summary>
        /// PlayerIndex is an enum whose zero member is PlayerIndex.One, so this field names the
        /// first controller until it is assigned. GamePad.GetState takes a PlayerIndex to choose
        /// which pad to read.
        /// </summary>
        private PlayerIndex controllingPlayer;

        /// <summary>
        /// Float scalars, all starting at 0. A float keeps about seven significant digits, so a
        /// value built from many small increments drifts from the exact sum: adding 0.1f ten times
        /// gives 1.0000001f, not 1. Exact equality tests on such values are unreliable.
        /// </summary>
        private float hystX;
        private float hystY;
        private float textScrollInd;
        private float scrollVal;
        private float storyLineFloat;
        private float scrollPos;
        private float fireDisplayPercent;
        private float scrollIE;
        private float scrollSLN;
        private float hullPUTimeToNext;
        private float weaponRepairBooster;
        private float puOffSetDifficulty;
        /// <summary>
        /// starsYStart and starsXStart are separate arrays. Reading index i of both is only valid
        /// when each was allocated with at least i + 1 elements.
        /// </summary>
        private float[] starsYStart;
        private float[] starsXStart;
        private float sonarTimer;
        private float sfxFadeVolume;
        private float musicFadeVolume;
        private float voiceFadeVolume;
        private float difficultyInGame;
        /// <summary>
        /// Float division by zero does not throw: 5f / 0f is positive infinity and 0f / 0f is NaN.
        /// NaN compares false with every value, including itself.
        /// </summary>
        private float esGenerated;
        private float esSurvived;
        private float esPercentSurvived;
        private float mfDispY;
        private float mfDispX;
        private float midWaveX;
        private float midWaveY;
        private float midWaveZ;
        private float midWaveZAcc;
        private float clampY;
        private float proximaIncX;
        private float proximaIncY;
        private float proximaDamageCount;
        private float proximaDamageLimit;
        private float[] dsWeaponRechargeRate;
        private float[] dsWeaponLockOutValue;
        private float[] dsWeaponLockOutCounter;
        private float[] dsWeaponConsumption;
        private float[] dsWeaponConsumpRegen;
        private float[] dsWeaponDamagePerHit;
        private float[] dsGattDrift;
        /// <summary>
        /// Two-dimensional float grid. Like the other [,] fields it is rectangular, so every row
        /// has the same length, given by GetLength(1).
        /// </summary>
        private float[,] dsFireObjYAdj;
        private float esCrashingY;
        private float sellValueRND;
        private float eBossExpY;
        private float[] weaponFireVelocity;
        private float[] eBossRotCount;
        private float[] eBossFinalSpinSpeedR;
        private float[] eBossFinalSpinSpeedL;
        private float[] eBossSSChange;
        private float[,] esMorterValue;
        private float[,] esMorterSub;
        private float quickDrawCount;
        private float quickDrawEnd;
        private float itemDamageCalc;
        private float itemDamageRND;
        private float beam8X;
        private float beam8Y;
        private float beam9X;
        private float beam9Y;
        private float beam8XSt;
        private float beam8YSt;
        private float beam9XSt;
        private float beam9YSt;
        private float shipRadius;
        private float[] bossBeamPosY;
        private float bossRotation;
        private float bossRotAngStop;
        private float bossRotCounter;
        /// <summary>
        /// These are ints placed among floats. Assigning a float to one needs an explicit cast,
        /// which truncates toward zero, so 3.9f becomes 3 and -3.9f becomes -3.
        /// </summary>
        private int waveYT;
        private int waveYB;
        /// <summary>
        /// esHitsToDestroy holds ints while esHitsReceived holds floats. Comparing an entry of one
        /// with an entry of the other converts the int to float first, so fractional amounts in the
        /// float array take part in the comparison.
        /// </summary>
        private int[] esHitsToDestroy;
        private float[] esHitsReceived;
        private int[] esDamageInf;
        private int[] esFireStartOffsetX;
        private float[] psXL;
        private float[] psXR;
        private float[] psYT;
        private float[] psYB;
        private float[] psExpansion;
        private float[] droneShipY;
        private int[] esYTop;
        private int[] esYLow;
        private int[] esXStartPos;
        private float[] esXIncrement;
        private int[] esYStartPos;
        private float[] esYTopPos;
        private float[] esYLowPos;
        private float[] esYIncrement;
        private float[] esRotationX;
        private float[] esRotationY;
        private float[] esRotationZ;
        private float[] esObjScale;
        private float[,] esFireObjectSpeed;
        private float[] esFireObjectSpeedRef;
        private float[,] esFireObjectYTrajectory;
        private float[] esSpinSpeedX;
        private float[] esSpinSpeedY;
        private float[] esSpinSpeedZ;
        private float[] esPreviousX;
        private float esRotationFormation;
        private float menuDispScale;
        private float dsBeamPosX;
        private float dsBeamPosY;
        private float[] esScaleReset;
        private float[] esSpeedXRef;
        private float[] esSpeedDimCounter;
        private float[] esSortY;
        private int esSetStartX;
        private float ebard;
        private int[] esAttractorGravity;
        private float attractorEffect;
        private int drawPosName;
        private float[] shuttleLeft;
        private float[] shuttleRight;
        private int bonusFireAccuracy;
        private float fireAcc;
        private float hitsAcc;
        private float dsM;
        private float dsC;
        private float gyM;
        private float gyC;
        private float yrM;
        private float yrC;
        private float sicM;
        private float sicC;
        private float defenderXHysteresis;
        private float defenderYHysteresis;
        private float dsXPosToAttractor;
        private float dsYPosToAttractor;
        private float attractorXPos;
        private float attractorYPos;
        private float beamX0;
        private float beamX1;
        private float beamX2;
        private float beamY0;
        private float beamY1;
        private float beamY2;
        private float defender2DXPos;
        private float defender2DYPos;
        private float defender2DXPosCopy;
        private float defender2DYPosCopy;
        private int obj2DX;
        private int obj2DY;
        private int[] esWayPoint;
        private int[] esRadiusX;
        private int[] esRadiusY;
        private int[] esCentreX;
        private int[] esCentreY;
        /// <summary>
        /// Two-dimensional float table. itemWeight, itemJustPurchased, itemName and itemImage are
        /// also [,] arrays, but each has its own bounds, so one index pair is valid across them
        /// only if every table was allocated at least that large.
        /// </summary>
        private float[,] itemCost;
        private int[] dsWeaponOffsetX;
        private int[] dsWeaponOffsetY;
        private int[] dsWeaponVelocity;
        private float[] dsWeaponScale;
        private float[] esGroundX;
        private float[] esGunYStop;
        private float bmTrackingHypot;
        private float bmTrackingX;
        private float bmTrackingY;
        private float bmRotateSin;
        private float bmRotateAngle;
        private float bmRotateAngleRads;
        private int bmPosition2DX;
        private int bmPosition2DY;
        private float es2DX;
        private float es2DY;
        private float[] bigMissileTurnRate;
        private float[] bigMissileTurnRateBleed;
        private float[] bigMissileAcceleration;
        private float[] bigMissileAccelerationBleed;
        private float[] bigMissileVelocityMax;
        private float[] bigMissileTurnMax;
        private float[] bigMissileMotionX;
        private float[] bigMissileMotionY;
        private float[] bmPreviousX;
        private float[] bmPreviousY;
        private float[] TargetPreviousX;
        private float[] TargetPreviousY;
        private float[] defenderHeat_M;
        private float[] defenderHeat_C;
        private float sin_M;
        private float sin_C;
        private float coordinateX2D_M;
        private float coordinateX2D_C;
        private float coordinateY2D_M;
        private float coordinateY2D_C;
        private float X2DSpace;
        private float Y2DSpace;
        private float esFire2DX;
        private float esFire2DY;
        private float targetCrossX;
        private float targetCrossY;
        private float[] boundingSphereCorrection;
        private float shieldPosX_M;
        private float shieldPosX_C;
        /// <summary>
        /// Back-buffer sizes in whole pixels. Dividing two ints discards the remainder, so 1280 / 2
        /// is 640 but 1279 / 2 is 639, which can shift a centred element by one pixel.
        /// </summary>
        private int backBufferWidth;
        private int backBufferWidthActual;
        private int backBufferHeightActual;
        private int mSXC;
        private int mSYC;
        private int mSXLeft;
        private int mSXRight;
        private int mSYTop;
        private int mSYBottom;
        private int trialModeTimer;
        private int menuLen;
        private int musicWCRef;
        private int atmosAlarmTimer;
        private int tsCounter;
        private int tsCounter2;
        /// <summary>
        /// Scroll offsets held as floats, whereas ScreenScrollX further down holds ints; moving a
        /// value from these into an int needs a cast that drops the fraction.
        /// </summary>
        private float[] scrollX;
        private float[] scrollAtmosX;
        private float[] scrollY;
        private float[] scrollAtmosY;
        private int playerNumIndex;
        private int splashTimer;
        private int waitTimer;
        private int instStart;
        private int instEnd;
        private int instLineCounter;
        private int instGPDisplay;
        /// <summary>
        /// wepSlotArray and wepSlotArrayCopy are both array references. Assigning one to the other
        /// makes both names share a single array. A separate copy needs Array.Copy or Clone, and
        /// otherwise a change through either name shows in both.
        /// </summary>
        private int[] wepSlotArray;
        private int[] wepSlotArrayCopy;
        private int voiceNumEngage;
        private int voiceNumReturn;
        private int voiceNumFail;
        private int[] obListIDSortRef;
        private int hullRepairTimer;
        private int rumbleTimer;
        private int weaponRumbleTimer;
        /// <summary>
        /// Counts stored as floats stay exact whole numbers only up to 16,777,216. Beyond that,
        /// adding 1 can leave the value unchanged.
        /// </summary>
        private float dsHitsReceived;
        private float esHitsAccumulator;
        private float esDestroyed;
        private int fadeFailTimer;
        private int hBayMusicTimer;
        private int musicLastWavePlayed;
        private int hullTimer;
        private int hullPUTimer;
        private int missilePUTimer;
        private int kausPUTimer;
        private int creditPUTimer;
        private int explosionToUse;
        private int baseShipRef;
        private int esNumberToDestroy;
        private int esNumberDestroyed;
        private int percentToSurvive;
        private int goSelect;
        private int instrSelect;
        private int instrTextSelect;
        private int instrMode;
        private int instrModeText;
        private int goSelectMax;
        private int instrSelectMax;
        private int instrSelectMaxText;
        private int[] goNamePosX;
        private int[] goNamePosY;
        private int[] instrNamePosY;
        private int[] instrNameTextPosY;
        private int[] dsBigMissileMaxNum;
        private int itemCounter;
        private int rndWave;
        private int bonusWaveAwarded;
        private int esNumberOfChildren;
        private int esChildDestroyed;
        private int briefCurrentPage;
        private int briefModelsToDraw;
        private int targetCrossTrackObj;
        private int storyLineNum;
        private int[] briefMaxPages;
        private int bmNT;
        private int missileOB;
        private int[] levelWaves;
        private int[] bmTrail;
        private int[] dsFireObjectsMaxSp;
        private int esCrashPos;
        private int[] groundBackDispX;
        private int dsWeaponDisplayY;
        private int hBayAqYDraw;
        private int hBayPuYDraw;
        private int hbBarY;
        private int hBayMode;
        private int repairCost;
        private int sellValue;
        private int gWep0;
        private int gWep1;
        private int grdObjStart;
        private int grdObjEnd;
        private int groundModel;
        private int msLeftOffset;
        private int[] eBossExpParticle;
        private int eBossP;
        private int[] particleToUse;
        private int[] esParticleTrail;
        private int attColourPref;
        private int dsVelocity;
        private int hBayOptionSelect;
        private int[] esPartTrailOSX;
        private int[] esFireOffsetY;
        private int[,] itemWeight;
        private float weaponBarY;
        private int[] weaponStatusLabelY;
        private int hBayPurchaseMenu;
        private int hBayPurchaseItem;
        private int hBayAquireMenu;
        private int hBayAquireItem;
        private int hBaySwitchMenu;
        private int[] purchaseNumToDisplay;
        private int[] PurchaseItemsNumber;
        private int purchaseOption;
        private int purchasePointer;
        private int purchaseStart;
        private int purchaseEnd;
        private int acquireOption;
        private int aquirePointer;
        private int aquireStart;
        private int aquireEnd;
        private int bossID;
        private int bossBeamColour;
        private int droneShotCount2;
        private int droneShotCount3;
        private int[] WeaponRecyleTime;
        private int dronesPresent;
        private int menuOptionsMax;
        private int[] esFireRate;
        private int[] esDestroyScore;
        private int[] missileTargetNext;
        private int[] esShipCollisionDamage;
        private int[] esCredit;
        private int drawPos;
        private int drawPos2;
        private int drawPos3;
        private int drawPos4;
        private int tempCounter;
        private int esNumberInCombo;
        /// <summary>
        /// As with the weapon slot arrays, missionLoadMaxCopy only holds separate values if its
        /// contents are copied element by element rather than the array reference being assigned.
        /// </summary>
        private int[] missionLoadMax;
        private int[] missionLoadMaxCopy;
        private int loadCheck;
        private int[] bonusCredit;
        private int hullIntegrityMax;
        private int MenuMainOption;
        private int MenuLoadGameOption;
        private int menuAlphaInc;
        private int menuDrawAlpha;
        private int musicCueMax;
        private int[] esTargetedByBM;
        private int esTrackingPointer;
        private int esStillAlive;
        private int flightsInPlan;
        private int menuShipToDisplay;
        private int menuShipToDisplay2;
        private int[] esDisplayCoordY;
        private int[] esDisplayCoordX;
        private int[] esNameXOffSet;
        private int[] esAttachedTo;
        private int[] esCargoCoorX;
        private int[] esCargoCoorY;
        private int[] fpExecute;
        private int[] fpStartObject;
        private int[] fpEndObject;
        private int[] fpTimerUsed;
        private int[] saveGameDispY;
        private int saveGameBoxDispX;
        private int saveGameBoxDispY;
        private int saveGameStartFile;
        private int saveGameEndFile;
        private int saveGamePointer;
        private int sgNumToDisplay;
        private int sgOffsetY;
        private int musicWaveCounter;
        private int[] psType;
        private int[] psLifeTime;
        private int psNumParticlesMax;
        private int[] missilesMaxNum;
        private int[] missileDamageInf;
        private int[] esMaxNumFireObjects;
        private int[] esSortPos;
        private int[] menuMainYPos;
        private int sheildRemainDisplayX;
        private int sheildRemainDisplayY;
        private int sheildRemainDisplayZ;
        private int hullRemainDisplayX;
        private int hullRemainDisplayY;
        private int hullRemainDisplayZ;
        private int[] ScreenScrollX;
        private int shieldStrengthMax;
        private int shieldRegenerationInterval;
        private int hullRegenerationInterval;
        private int shieldRegenerationRate;
        private int shieldBooster;
        private int shieldDamageFromAtmosphere;
        private int hullRepairBooster;
        private int hullDamageFromAtmosphere;
        /// <summary>
        /// sgHour and sgMinute are ints. ToString on an int adds no leading zero, so 7 gives "7"
        /// rather than "07" unless a format such as "D2" is passed.
        /// </summary>
        private int sgHour;
        private int sgMinute;

        /// <summary>
        /// Boolean flags, all starting false; a bool field needs no explicit initialising to false.
        /// </summary>
        private bool trialModePauseBlock;
        private bool purchaseOK;
        private bool playerIneligible;
        private bool soloPlayPaws;
        private bool soloPlayBark;
        private bool menuMoveDown;
        private bool menuMoveUp;
        private bool gameInterruptedRequest;
        private bool missileHelpShow;
        private bool weaponOverload;
        private bool missileSeqHelp;
        private bool gravKneelPlayed;
        private bool gravReturnPlayed;
        private bool saveFailed;
        private bool showPurTY;
        private bool guideWasVisible;
        private bool helpActive;
        private bool splashScreenShow;
        private bool splashSoloShow;
        private bool StorageDeviceSelectorShowed;
        private bool scRestart;
        private bool trialModeWasRunning;
        private bool signInComplete;
        private bool sellItemIsOB;
        private bool finalLevel;
        private bool confirmDelete;
        private bool displayDelCon;
        private bool matchFound;
        private bool unlockMode;
        private bool enteredHBay;
        private bool inHBay;
        /// <summary>
        /// Elements of a bool[] also start false once the array is allocated, so only entries meant
        /// to be true need setting.
        /// </summary>
        private bool[] weaponActive;
        private bool setUpSearchComplete;
        private bool musicGamePlayingStart;
        private bool baseShipLevel;
        private bool destroyLevel;
        private bool specialExplode;
        private bool alreadyOB;
        private bool nothingOB;
        private bool[] esCounted;
        private bool missionFailed;
        private bool bonusWave;
        private bool bonusWaveWon;
        private bool percentLevel;
        private bool deleteInProgress;
        private bool dsDecoyActive;
        private bool drawBriefModel;
        private bool[] esIsChild;
        private bool acquireStop;
        private bool loadStop;
        private bool rackOB;
        private bool rackStop;
        private bool lastLevel;
        private bool drawGround;
        private bool[] groundIsActive;
        private bool kausOnB;
        private bool[] esUsesFP1;
        private bool[] esUsesFP2;
        private bool[] esCrushed;
        private bool gravityWell;
        private bool eBossAlive;
        private bool eBossSet;
        private bool eBossBang;
        private bool[] spinRight;
        private bool[] spinLeft;
        private bool[] esIsGroundUnit;
        private bool[] esRegHit;
        private bool[] esFOIsMorter;
        private bool[,] morterUp;
        private bool timedLevel;
        private bool quickDrawOver;
        private bool[,] dsFireObjGravOver;
        private bool esDrawParticleTrail;
        private bool subComplete;
        private bool NewGame;
        private bool hBayFirstVisit;
        private bool collision;
        private bool weaponDisable;
        private bool wepAlign;
        private bool[,] itemJustPurchased;
        private bool[] esFireStright;
        private bool[] weaponDown;
        private bool[] weaponRecharging;
        private bool[] dsWeaponIsGun;
        private bool hbContinue;
        private bool beam8On;
        private bool beam9On;
        private bool shieldDown;
        private bool skipDraw;
        private bool[] levelBoss;
        private bool dsHeld;
        private bool[] esLeaveParticles;
        private bool[] esIsGravityWell;
        private bool[] esRotateInY;
        private bool[] esRotateInX;
        private bool[] esRotateInZ;
        private bool[] esFireObjIsMissile;
        private bool[] esCanFireBackwards;
        private bool[] esIsAttractor;
        private bool fireEffDisplay;
        private bool esWaveOver;
        private bool[] fpShuttle;
        private bool[] shuttleLeftSet;
        private bool[] shuttleRightSet;
        private bool menuRotate;
        private bool menuRotate2;
        private bool[] esHoldFire;
        private bool[] esCanFire;
        private bool[] esCanBeCollected;
        private bool[] esReadyToCollect;
        private bool[] esIsStaticWeapon;
        private bool[] esIsCrashing;
        private bool attractorInLevel;
        private bool[] esHeadingRight;
        private bool[] esIsEscort;
        private bool[] droneMoveUp;
        private bool[] droneMoveDown;
        private bool gameStarted;
        private bool[] musicCuePlaying;
        private bool[] psAlive;
        private bool[] esWayPointActive;
        private bool[] esWayPointComplete;
        private bool[] esWayPointClockWise;
        private bool LevelOver;
        /// <summary>
        /// A double among the flags. Double keeps about fifteen to sixteen significant digits, so
        /// time summed into it frame by frame drifts far less than the same sum in a float.
        /// </summary>
        private double fadeOutTimer;
        private bool hullB1;
        private bool hullB2;
        private bool dsShieldOn;
        private bool targetCrossOn;
        private bool targetLocated;

        /// <summary>
        /// Most timers below are ints, while musicGamePlayTimer and dsWeaponTimer are doubles.
        /// Storing a double such as a TotalMilliseconds reading in an int needs a cast that drops
        /// the fraction.
        /// </summary>
        private double musicGamePlayTimer;
        private int timedLevelDuration;
        private double[] dsWeaponTimer;
        private int[] dsWeaponFireTime;
        private int kausRearmTimer;
        private int kausLevelTimer;
        private int[] weaponDownTimer;
        private int[] weaponRechargeTimer;
        private int[] weaponFireDelay;
        private int eBossExpTimer;
        private int eBossBangTimer;
        private int ebExpTimeDelay;
        private int timedLevelTimer;
        private float[] esAngle;
        private float[] esAnglePrevious;
        private float[] esAngleEscape;
        private float[] esAngleStart;
        private int plan2Timer1;
        private int plan2Time1End;
        private int bossTimer;
        private int[] droneRearmTimer;
        private int bossPowerTimer;
        private int mmStickTimer1;
        private int pulseTimer1;
        private int pulseTimer2;
        private int[] esFireRateTime;
        private int[] esFireRateElapsedTime;
        private int[] esFireDrawTime;
        private int[] esFireDrawElapsedTime;
        private int fireEffTimer1;
        private int fireEffTimer2;
        private int puHullRepairTimer;
        private int puHullRepairLevelTimer;
        private int puMissileRearmTimer;
        private int puMissileLevelTimer;
        private int[] psTimer;
        private int attBeamInt;
        private int[] attBeamDamageTimer;
        private int bigMissileTimer;
        private int thumbStickTimer;
        private int modelFlightTimer;
        private int[] flightPlanControlTimer;
        private int[] flightPlanElapsedTime;
        private int[] flightPlanLoopTimer;
        private int[] flightPlanLoopEndTimer;
        private float[] attractorInitialTimer;
        private int shieldDownTimer;
        private float musicTime;
        private int menuDrawTimer;
        private int[] esCargoTimer;
        private int CargoTimeLimit;
        private int attractorParticleTimer;
        private int[] esIsCrashingTimer;
        private int TimerGeneral;
        private int sgStickTimer2;
        private int sgStickTimer3;
        private int[] musicWaveTimer;
        private int[] bmReleaseTimer;
        /// <summary>
        /// An int holding milliseconds reaches int.MaxValue, 2,147,483,647, after about 24.8 days.
        /// Unchecked addition past that wraps to a large negative number.
        /// </summary>
        private int elapsedTime;
        private int sheildTimeCounter;
        private int flightPlanTime;
        private int defenderAtmosphereDamageTime;
        private int defenderAtmosphereTimer;

        /// <summary>
        /// A byte ranges from 0 to 255, the range of one channel in XNA's Color. Adding two bytes
        /// gives an int, and casting back in an unchecked context wraps, so (byte)(250 + 10) is 4.
        /// </summary>
        private byte fadeOutAlpha;
        private byte aqBarR;
        private byte aqBarG;
        private byte aqBarB;
        private byte aqItemR;
        private byte aqItemG;
        private byte aqItemB;
        private byte gG;
        private byte rR;
        /// <summary>
        /// Four separate byte arrays for red, green, blue and alpha. A colour read at index i needs
        /// all four arrays allocated past i.
        /// </summary>
        private byte[] psRed;
        private byte[] psGreen;
        private byte[] psBlue;
        private byte[] psAlpha;
        private byte fireEffAlphaDraw;
        private byte wepRed;
        private byte wepGreen;
        private byte trialR;
        private byte trialG;
        private byte trialB;
        private byte trialR1;
        private byte trialG1;
        private byte trialB1;

        /// <summary>
        /// String fields start as null, not as an empty string. Reading Length or calling a method
        /// on one before it is assigned throws a NullReferenceException.
        /// </summary>
        private string saveFailPoint;
        private string suspendStateID;
        private string playerName;
        private string strOC;
        private string rumbleStr;
        private string weaponRumbleStr;
        private string randomStartStr;
        private string drawOrionBarStr;
        private string drawHBAllShipsStr;
        /// <summary>
        /// String arrays whose elements are null after allocation until each one is filled.
        /// </summary>
        private string[] unlockedFileName;
        private string[] voiceFile;
        private string[] explosions;
        private string[] equipmentLine;
        private string[] briefingLine;
        private string[] instructionLine;
        private string[] trialLine;
        /// <summary>
        /// Two-dimensional string tables. storyFile[a, b] and equipmentFile[a, b] each need both
        /// indexes inside that table's own bounds.
        /// </summary>
        private string[,] equipmentFile;
        private string[,] storyFile;
        private string[] instructionFile;
        private string[] attractorColour;
        private string[] esName;
        private string menuShipUse;
        private string menuShipUse2;
        private string[] hBayPurchaseTitle;
        private string[] menuMainLabels;
        private string[] hBayAqCap;
        private string[,] itemName;
        private string[] itemWepDisp;
        private string itemWepDispFinal;
        private string hBayModeStr;
        private string[] weaponOnOff;
        private string[] musicWaveFile;
        private string dsWeaponBay;
        private string[] instrName;
        private string[] instrNameText;
        private string[] goName;
        private string[] briefShipName;
        private string[] gameDif;
        private string[] dsWeaponModel;
        private string[] groundObjectModel;
        private string[] gunSiloModel;
        private string sgMonth;
        private string sgYear;
        private string strSGHour;
        private string strSGMinute;
        private string sgDay;

        private GameState currentState;

        // Windows message box, handy for testing variables and debugging.
        [DllImport("user32.dll", EntryPoint = "MessageBox", CharSet = CharSet.Auto)]
        public static extern uint MessageBox(IntPtr hWnd, string text, string caption, uint type);

        /// <summary>
        /// Read-only property returning the spriteBatch field. It hands back the same instance
        /// every time, so every caller shares one Begin/End pairing, and it yields null until the
        /// field is assigned.
        /// </summary>
        public SpriteBatch SpriteBatch
        {
            get { return spriteBatch; }
        }

        /// <summary>
        /// Static, so one Random serves every Game1 and any caller of Game1.Random. One shared
        /// generator avoids the matching sequences that several Random objects can produce when
        /// seeded from the clock at the same moment. System.Random is not thread-safe, so calls to
        /// it must come from one thread at a time.
        /// </summary>
        public static Random Random
        {
            get { return random; }
        }
    }
}
