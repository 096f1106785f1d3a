/*
 * Builds every asset the game uses in one pass when XNA calls LoadContent. It first clears the
 * save and load flags, then opens the XACT audio engine with its wave bank, sound bank and three
 * categories. Next it loads all textures, models and fonts through the ContentManager and builds
 * the camera matrices. Many arrays filled here (groundBackDrop, itemImage, menuMainBackground,
 * ground, gunSilo, dsFireObject, droneShipY and the model-name tables) are not allocated in this
 * method, so they must already be large enough for the indices written below. The order of steps
 * matters: the missiles copy the defender ship's position, and the method ends with
 * NewGameInitialState and a forced garbage collection.
 */
#region Using Statements
using System;

using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;
using System.Xml.Serialization;
#endregion

namespace IxriTia
{
    /// <summary>
    /// This is the main type for your game
    /// </summary>
    public partial class Game1 : Microsoft.Xna.Framework.Game
    {
        /// <summary>
        /// XNA calls this after the graphics device exists, which is why SpriteBatch, BasicEffect
        /// and the projection's aspect ratio can all be built from GraphicsDevice here.
        /// </summary>
        protected override void LoadContent()
        {
            //draws the image on the screen (not necessary to change this)
            spriteBatch = new SpriteBatch(GraphicsDevice);
           
            // The save-game container name is stored on GamePublicVariables instead of on this
            // Game1 instance.
            GamePublicVariables.sgContainerName = "GravitonSaveGame";

            // The four save and load progress flags start false, so no setup or file read counts
            // as done until other code sets them; waitTimer also starts from zero.
            GamePublicVariables.loadSetUpComplete = false;
            GamePublicVariables.saveSetUpComplete = false;
            GamePublicVariables.setUpFound = false;
            GamePublicVariables.fileReadComplete = false;
            waitTimer = 0;

            // Cleared so the storage device selector counts as not yet shown.
            StorageDeviceSelectorShowed = false;

            //AUDIO  
            audioEngine = new AudioEngine(@"Content\Audio\TutorialAudio.xgs");
            // The wave bank and sound bank both take audioEngine, so they must be created after
            // it. These are raw file paths, unlike the Content.Load names below, which is why they
            // spell out the Content folder and the file extensions.
            waveBank = new WaveBank(audioEngine, @"Content\Audio\Wave Bank.xwb");
            soundBank = new SoundBank(audioEngine, @"Content\Audio\Sound Bank.xsb");
            // Each name must match a category defined in the .xgs project loaded above; keeping
            // three separate AudioCategory handles lets music, effects and voice volume be set
            // independently.
            musicCategory = audioEngine.GetCategory("Music");   // Retrieve the Music category.
            soundEffectsCategory = audioEngine.GetCategory("SoundEffects");   // Retrieve the sound effects category.
            voiceCategory = audioEngine.GetCategory("Voice");   // Retrieve the voice category.
            //END AUDIO

            // Load all of the textures and models

            // 1 - Load the 2D images

            // GameTextures
            gunTempDisplay = Content.Load<Texture2D>(@"Textures\WhiteBar");
            displayBackground = Content.Load<Texture2D>(@"Textures\Console2");
            targetCross = Content.Load<Texture2D>(@"Textures\Reticule1");
            topBar = Content.Load<Texture2D>(@"Textures\BlueBar");
            sheildRemainingDisplay = Content.Load<Texture2D>(@"Textures\SheildInd1");
            hullIntegrityDisplay = Content.Load<Texture2D>(@"Textures\GreenBarHull");
            menuMarker = Content.Load<Texture2D>(@"Textures\RedBar");
            hullPUdtNext = Content.Load<Texture2D>(@"Textures\hullPUdtNext");
            esEnergyBar = Content.Load<Texture2D>(@"Textures\GreenBar");
            esEnergyBarBox = Content.Load<Texture2D>(@"Textures\EBarBox");

            // Menu Main Texture
            menuMainTitle = Content.Load<Texture2D>(@"Textures\GravitonMenuMain3");

            // Instruction Page Textures
            gamePadImage1 = Content.Load<Texture2D>(@"Textures\GamePadController1");
            gamePadImage2 = Content.Load<Texture2D>(@"Textures\GamePadController2");
            gamePadBox = Content.Load<Texture2D>(@"Textures\GamePadBox");
            gamePadBox2 = Content.Load<Texture2D>(@"Textures\GamePadBox2");
            ConsoleInstruction = Content.Load<Texture2D>(@"Textures\ConsoleInstruction");
            startButton = Content.Load<Texture2D>(@"Textures\xboxControllerStart");
            rightShoulder = Content.Load<Texture2D>(@"Textures\xboxControllerRightShoulder");
            exitConfirm = Content.Load<Texture2D>(@"Textures\ConfirmExitGraviton");

            // Load Savegame Box Textures
            savedGameBoxMenu = Content.Load<Texture2D>(@"Textures\SaveFileBoxMenu");
            savedGameBoxMenu2 = Content.Load<Texture2D>(@"Textures\SaveFileBoxMenu2");
            savedGameBoxMenu3 = Content.Load<Texture2D>(@"Textures\SaveFileBoxMenu3");
            savedGameBoxMenu4 = Content.Load<Texture2D>(@"Textures\SaveFileBoxMenu4");
            // The variable numbers do not follow the asset names here: savedGameBoxMenu5 loads
            // SaveFileBoxMenu3a, and savedGameBox5 below loads SaveFileBox33.
            savedGameBoxMenu5 = Content.Load<Texture2D>(@"Textures\SaveFileBoxMenu3a");
            savedGameBox = Content.Load<Texture2D>(@"Textures\SaveFileBox");
            savedGameBox2 = Content.Load<Texture2D>(@"Textures\SavedGameBox2"); 
            savedGameBox5 = Content.Load<Texture2D>(@"Textures\SaveFileBox33"); 
            savedGameBox3 = Content.Load<Texture2D>(@"Textures\SaveFileBox3"); 
            savedGameBox4 = Content.Load<Texture2D>(@"Textures\SaveFileBox4");
            savedGameBox4Top = Content.Load<Texture2D>(@"Textures\SaveFileBox4Top"); 

            // Controller Textures
            thumbStickLeft = Content.Load<Texture2D>(@"Textures\xboxControllerLeftThumbstick");
            // These asset names contain a space and are passed to Content.Load exactly as written.
            aButton= Content.Load<Texture2D>(@"Textures\A Button");
            bButton= Content.Load<Texture2D>(@"Textures\B Button");
            xButton= Content.Load<Texture2D>(@"Textures\X Button");
            yButton= Content.Load<Texture2D>(@"Textures\Y Button");

            // Save/Load/Batch Delete Accept Textures
            saveFile = Content.Load<Texture2D>(@"Textures\SaveTex");
            loadFile = Content.Load<Texture2D>(@"Textures\LoadTex");
            deleteFile = Content.Load<Texture2D>(@"Textures\DeleteTex");

            // Menu Textures
            hangarBay = Content.Load<Texture2D>(@"Textures\HangarBayTex");
            options = Content.Load<Texture2D>(@"Textures\OptionsTex");
            instructions = Content.Load<Texture2D>(@"Textures\InstructionsTex");
            unlocked = Content.Load<Texture2D>(@"Textures\UnlockedTex");
            gamePaused = Content.Load<Texture2D>(@"Textures\GamePausedTex");
            blackScreen = Content.Load<Texture2D>(@"Textures\BlackScreen");
            whiteScreen = Content.Load<Texture2D>(@"Textures\WhiteScreen");
            cyanScreen = Content.Load<Texture2D>(@"Textures\CyanScreen");
            storyBox = Content.Load<Texture2D>(@"Textures\StoryBox");
            conditionBar = Content.Load<Texture2D>(@"Textures\ConditionBar");
            warningBox = Content.Load<Texture2D>(@"Textures\WarningLabel");
            endOfLevelBox = Content.Load<Texture2D>(@"Textures\EndOfLevelBox");
            dsShadow = Content.Load<Texture2D>(@"Textures\dsShadow");
            proximaCircle = Content.Load<Texture2D>(@"Textures\Circle");
            splashStart = Content.Load<Texture2D>(@"Textures\SplashScreen1");
            splashScreenResume = Content.Load<Texture2D>(@"Textures\SplashScreen2");
            splashAILogo = Content.Load<Texture2D>(@"Textures\IxriTiaLogo");
            missionFail = Content.Load<Texture2D>(@"Textures\MissionFailTex");
            missionSuccess = Content.Load<Texture2D>(@"Textures\MissionSuccessTex");
            missionBriefing = Content.Load<Texture2D>(@"Textures\MissionBriefingTex");
            statusReport = Content.Load<Texture2D>(@"Textures\StatusReportTex");
            gravitonPurchased = Content.Load<Texture2D>(@"Textures\GravitonPurchased");

            // Splash Screen Graphic
            soloBG = Content.Load<Texture2D>(@"Textures\DorleLorGamesWelneDex");
            soloPaw = Content.Load<Texture2D>(@"Textures\Paw");

            // Background Ground
            groundBackDrop[0] = Content.Load<Texture2D>(@"Textures\Ground122");
            // Only two distinct textures fill the four slots: slots 0 and 2 use Ground122, and
            // slots 1 and 3 use Ground122a. ContentManager caches by asset name, so slots 0 and 2
            // hold the same Texture2D instance, as do 1 and 3. groundBackDrop needs at least 4
            // elements.
            groundBackDrop[1] = Content.Load<Texture2D>(@"Textures\Ground122a");
            groundBackDrop[2] = Content.Load<Texture2D>(@"Textures\Ground122");
            groundBackDrop[3] = Content.Load<Texture2D>(@"Textures\Ground122a");

            // Hangar Bay
            //damper unit = 0
            //heat exchange = 1 (x2)
            //shield generator = 3
            //engine booster = 4
            //stdmag = 5
            //krugermag = 6
            //shieldacc = 7
            //particleacc = 8
            itemImage[0, 0] = Content.Load<Texture2D>(@"Textures\DamperUnit");
            // Row 0 holds hangar items in columns 0 to 15. As the list above shows, heat exchange
            // takes two columns (1 and 2, standard and Adv), which puts shield generator at 3.
            // Rows 0 to 2 and column 15 are written, so itemImage must be at least [3, 16].
            itemImage[0, 1] = Content.Load<Texture2D>(@"Textures\HeatExchanger");
            itemImage[0, 2] = Content.Load<Texture2D>(@"Textures\HeatExchangerAdv");
            itemImage[0, 3] = Content.Load<Texture2D>(@"Textures\ShieldGenerator");
            itemImage[0, 4] = Content.Load<Texture2D>(@"Textures\EngineBooster");
            itemImage[0, 5] = Content.Load<Texture2D>(@"Textures\GattMag");
            itemImage[0, 6] = Content.Load<Texture2D>(@"Textures\CannonMag");
            itemImage[0, 7] = Content.Load<Texture2D>(@"Textures\ShieldGeneratorAcc");
            itemImage[0, 8] = Content.Load<Texture2D>(@"Textures\ParticleAcc");
            itemImage[0, 9] = Content.Load<Texture2D>(@"Textures\BeamWepCooler");
            itemImage[0, 10] = Content.Load<Texture2D>(@"Textures\HullRep1");
            itemImage[0, 11] = Content.Load<Texture2D>(@"Textures\HullRep2");
            itemImage[0, 12] = Content.Load<Texture2D>(@"Textures\WeaponAlign");
            itemImage[0, 13] = Content.Load<Texture2D>(@"Textures\StdMissileMount");
            itemImage[0, 14] = Content.Load<Texture2D>(@"Textures\StdMissile2Mount");
            itemImage[0, 15] = Content.Load<Texture2D>(@"Textures\StdMissile3Mount");

            // droneLaser weaps
            // guass gun weaps
            // beam weaps
            itemImage[1, 0] = Content.Load<Texture2D>(@"Textures\MizarLaserImage");
            // Row 1 holds ten weapon images in columns 0 to 9, and row 2 below holds three missile
            // images. Each row has its own column count, so code that reads a row must stay within
            // that row's filled range, not the array's full second dimension.
            itemImage[1, 1] = Content.Load<Texture2D>(@"Textures\KrugerImage");
            itemImage[1, 2] = Content.Load<Texture2D>(@"Textures\DroneImage");
            itemImage[1, 3] = Content.Load<Texture2D>(@"Textures\DroneImage2");
            itemImage[1, 4] = Content.Load<Texture2D>(@"Textures\AutoCannon");
            itemImage[1, 5] = Content.Load<Texture2D>(@"Textures\AutoCannonHeavy");
            itemImage[1, 6] = Content.Load<Texture2D>(@"Textures\ParticleWeapon");
            itemImage[1, 7] = Content.Load<Texture2D>(@"Textures\ParticleWeaponAdv");
            itemImage[1, 8] = Content.Load<Texture2D>(@"Textures\BeamWeapon");
            itemImage[1, 9] = Content.Load<Texture2D>(@"Textures\BeamWeaponADV");

            itemImage[2, 0] = Content.Load<Texture2D>(@"Textures\StdMissile");
            itemImage[2, 1] = Content.Load<Texture2D>(@"Textures\StdMissile2");
            itemImage[2, 2] = Content.Load<Texture2D>(@"Textures\StdMissile3");

            // Main Menu Background Textures
            menuMainBackground[0] = Content.Load<Texture2D>(@"Textures\SpaceBackGreenBlueCyan");
            // Thirteen backgrounds fill indices 0 to 12, so menuMainBackground needs at least 13
            // slots, and any index chosen for it must stay in that range.
            menuMainBackground[1] = Content.Load<Texture2D>(@"Textures\smokeRed2");
            menuMainBackground[2] = Content.Load<Texture2D>(@"Textures\smokeGold2");
            menuMainBackground[3] = Content.Load<Texture2D>(@"Textures\SmokeBlue");
            menuMainBackground[4] = Content.Load<Texture2D>(@"Textures\SmokeCyanBlue");
            menuMainBackground[5] = Content.Load<Texture2D>(@"Textures\AtmosCyan1");
            menuMainBackground[6] = Content.Load<Texture2D>(@"Textures\SmokeAtmos2");
            menuMainBackground[7] = Content.Load<Texture2D>(@"Textures\AtmosGreen1");
            menuMainBackground[8] = Content.Load<Texture2D>(@"Textures\SpaceBackRedBlue");
            menuMainBackground[9] = Content.Load<Texture2D>(@"Textures\AtmosBlue2");
            menuMainBackground[10] = Content.Load<Texture2D>(@"Textures\AtmosBlueRed1");
            menuMainBackground[11] = Content.Load<Texture2D>(@"Textures\AtmosBlue3");
            menuMainBackground[12] = Content.Load<Texture2D>(@"Textures\SmokeAtmos");

            // setup camera position
            cameraViewMatrix = Matrix.CreateLookAt(cameraPosition, cameraLookAt, Vector3.Up);
            // The view matrix just above uses cameraPosition and cameraLookAt as they stand when
            // this runs. The projection uses a 45 degree field of view with near plane 1 and far
            // plane 10000, so geometry closer than 1 or farther than 10000 units from the camera
            // is clipped. The aspect ratio is read from the viewport once, here.
            cameraProjectionMatrix = Matrix.CreatePerspectiveFieldOfView(MathHelper.ToRadians(45.0f), graphics.GraphicsDevice.Viewport.AspectRatio, 1.0f, 10000.0f);

            // 2 - Load the 3D models - defender ship
            defenderShip.model = Content.Load<Model>(@"Models\Defender72");
            // Scale 11 at X -850, turned 270 degrees about Y. The big-missile loop further down
            // reads this position, so it must be set before that loop.
            defenderShip.scale = 11;
            defenderShip.position = new Vector3(-850, 0, 0);
            defenderShip.rotation = new Vector3(0,MathHelper.ToRadians(270),0); //Yaw

            // planet
            planet.model = Content.Load<Model>(@"Models\PlanetDarkGreen");
            // Neither the planet nor the space station and shield get a position here; each keeps
            // whatever position value it already holds.
            planet.scale = 120;

            planet.rotation = new Vector3(0, MathHelper.ToRadians(270), 0);

            // space station
            spaceStation.model = Content.Load<Model>(@"Models\SpaceStation1");
            spaceStation.scale = 100;
            // Rotations are given in degrees and converted to radians, because Matrix and
            // MathHelper work in radians; here X is 355, Y is 325 and Z is 0.
            spaceStation.rotation = new Vector3(MathHelper.ToRadians(355), MathHelper.ToRadians(325), MathHelper.ToRadians(0));

            // DefenderShipShields
            dsShield.model = Content.Load<Model>(@"Models\Shield");
            dsShield.scale = 30;

            // Unlike the other models in this method, the shield's 270 degree turn is on the Z
            // component, not Y.
            dsShield.rotation = new Vector3(0, 0, MathHelper.ToRadians(270));

            // defender ship display
            defenderShipDisplay.model = Content.Load<Model>(@"Models\Defender7Display");
            // The display and wreck models share the defender ship's X of -850 and its 270 degree
            // Y turn, but use scale 20 instead of 11.
            defenderShipDisplay.scale = 20;
            defenderShipDisplay.position = new Vector3(-850, 0, 0);
            defenderShipDisplay.rotation = new Vector3(0, MathHelper.ToRadians(270), 0); //Yaw

            // destroyed defender ship display
            WreckDisplay.model = Content.Load<Model>(@"Models\Defender7DisplayWreck2");
            WreckDisplay.scale = 20;
            WreckDisplay.position = new Vector3(-850, 0, 0);
            WreckDisplay.rotation = new Vector3(0, MathHelper.ToRadians(270), 0); //Yaw

            // Set up the weapon fire
            laserFire = new GameObject[20];

            // Create weap GameObjects
            for (int i = 0; i < 20; i++)
            {
                // build objects
                laserFire[i] = new GameObject();
                // All 20 shots load the same asset name, and ContentManager returns its cached
                // Model. The shots therefore share one Model instance and differ only in their own
                // scale, rotation and position fields.
                laserFire[i].model = Content.Load<Model>(@"Models\CubeRed");
                laserFire[i].scale = 9;
                laserFire[i].rotation = new Vector3(0, MathHelper.ToRadians(270), 0);
            }

            // Set up the ground segments
            groundObject = new GameObject[10];

            // Create ground segments
            for (int i = 0; i < 10; i++)
            {
                // build objects
                groundObject[i] = new GameObject();
                // The asset name is groundObjectModel[i] appended to the Models folder, so that
                // table needs 10 entries that each name a real model. A bad entry makes
                // Content.Load throw ContentLoadException and stops the rest of this method.
                groundObject[i].model = Content.Load<Model>(@"Models\" + groundObjectModel[i]);
                groundObject[i].scale = 50;
                groundObject[i].rotation = new Vector3(0, MathHelper.ToRadians(270), 0);
                // Segments sit at Y -440, 100 units above the ground pieces at Y -540, and share
                // their Z of -430; X is not set here.
                groundObject[i].position.Y = -440;
                groundObject[i].position.Z = -430;
            }

            // Set up the ground
            ground[0] = new GameObject();
            // Both pieces load Ground2a and so share one cached Model. They are constructed before
            // the loop because the loop only sets fields and would fail on a null element.
            ground[0].model = Content.Load<Model>(@"Models\Ground2a");
            ground[1] = new GameObject();
            ground[1].model = Content.Load<Model>(@"Models\Ground2a");

            // Create ground
            for (int i = 0; i < 2; i++)
            {
                // build objects
                ground[i].scale = 50;
                ground[i].rotation = new Vector3(0, MathHelper.ToRadians(270), 0);
                ground[i].position.Y = -540;
                ground[i].position.Z = -430;
            }

            // Create gun silos
            for (int i = 0; i < 10; i++)
            {
                // build objects
                gunSilo[i] = new GameObject();
                // Same rule as the ground segments: gunSiloModel needs 10 valid names. Silos sit
                // at Y -540, level with the ground pieces, and at Z 0, the same depth as the
                // defender ship.
                gunSilo[i].model = Content.Load<Model>(@"Models\" + gunSiloModel[i]);
                gunSilo[i].scale = 30;
                gunSilo[i].rotation = new Vector3(0, MathHelper.ToRadians(270), 0);
                gunSilo[i].position.Y = -540;
                gunSilo[i].position.Z = 0;
            }

            // Set up the dagorian objects for beamweps
            for (int i = 0; i < dsFireObjectsMaxSp[2]; i++)
            {
                // build objects
                dsFireObject[2, i] = new GameObject();
                // Only rows 2 and 3 of dsFireObject are filled in this method, each up to the
                // count in dsFireObjectsMaxSp for that row. A count larger than the array's second
                // dimension throws IndexOutOfRangeException.
                dsFireObject[2, i].model = Content.Load<Model>(@"Models\CubeRed");
                dsFireObject[2, i].scale = 8;
                dsFireObject[2, i].rotation = new Vector3(0, MathHelper.ToRadians(270), 0);
            }

            // Set up the Shipsider objects
            for (int i = 0; i < dsFireObjectsMaxSp[3]; i++)
            {
                // build objects
                dsFireObject[3, i] = new GameObject();
                // Row 3 uses the plain Cube model instead of CubeRed, at the same scale of 8.
                dsFireObject[3, i].model = Content.Load<Model>(@"Models\Cube");
                dsFireObject[3, i].scale = 8;
                dsFireObject[3, i].rotation = new Vector3(0, MathHelper.ToRadians(270), 0);
            }

            // Set up the DroneShips
            droneShip = new GameObject[2];

            // build objects
            droneShip[0] = new GameObject();
            // The drones turn 90 degrees about Y, which is 180 degrees from the 270 used by the
            // defender ship, so they face the opposite way.
            droneShip[0].model = Content.Load<Model>(@"Models\DroneShip");
            droneShip[0].scale = 7;
            droneShip[0].rotation = new Vector3(0, MathHelper.ToRadians(90), 0);
            droneShip[1] = new GameObject();
            droneShip[1].model = Content.Load<Model>(@"Models\DroneShip2");
            droneShip[1].scale = 7;
            droneShip[1].rotation = new Vector3(0, MathHelper.ToRadians(90), 0);

            // position droneships
            droneShipY[0] = 0.50f;
            // One positive and one negative value, one for each drone; droneShipY needs at least 2
            // slots.
            droneShipY[1] = -0.50f;

            // Setup the Big Missiles
            bigMissile = new GameObject[5];

            // This array is created new here, so any earlier missile objects are replaced.
            for (int i = 0; i < 5; i++)
            {
                // build objects
                bigMissile[i] = new GameObject();
                bigMissile[i].model = Content.Load<Model>(@"Models\DefenderMissile");
                bigMissile[i].scale = 8;
                bigMissile[i].rotation = new Vector3(0, MathHelper.ToRadians(270), 0);
                // Y is the ship's Y minus 40. With the ship at (-850, 0, 0), each missile starts
                // at (-850, -40, 0). This depends on defenderShip.position being assigned earlier
                // in this method.
                bigMissile[i].position = new Vector3(defenderShip.position.X, defenderShip.position.Y - 40, 0);
                // All five missiles start with alive set to false.
                bigMissile[i].alive = false;
            }

            // Create Bonus Credit Pickups
            puBonusCredit = new GameObject[5];

            // Create Bonus Credit Objects
            for (int i = 0; i < 5; i++)
            {
                // build objects
                puBonusCredit[i] = new GameObject();
                // The five coins share one cached CreditCoinM model, and all start at (800, 0, 0)
                // at scale 16.
                puBonusCredit[i].model = Content.Load<Model>(@"Models\CreditCoinM");
                puBonusCredit[i].scale = 16;
                puBonusCredit[i].position = new Vector3(800, 0, 0);
                puBonusCredit[i].rotation = new Vector3(0, MathHelper.ToRadians(270), 0);
            }

            // place health pu
            puHullHealth.model = Content.Load<Model>(@"Models\HullHealthPU");
            // This pickup and the two below it use the same setup: position (1200, 0, 0), scale 15
            // and a 270 degree turn about Y.
            puHullHealth.scale = 15;
            puHullHealth.position = new Vector3(1200, 0, 0);
            puHullHealth.rotation = new Vector3(0, MathHelper.ToRadians(270), 0);

            // place missile rearm pu
            puMissileRearm.model = Content.Load<Model>(@"Models\MissileRearmPU");
            puMissileRearm.scale = 15;
            puMissileRearm.position = new Vector3(1200, 0, 0);
            puMissileRearm.rotation = new Vector3(0, MathHelper.ToRadians(270), 0);

            // place kaus ammo pu
            kausRearm.model = Content.Load<Model>(@"Models\KausAmmo");
            kausRearm.scale = 15;
            kausRearm.position = new Vector3(1200, 0, 0);
            kausRearm.rotation = new Vector3(0, MathHelper.ToRadians(270), 0);

            // 3 - Load the SpriteFont
            font = Content.Load<SpriteFont>(@"Fonts\GameFont");
            // Each name must match a compiled font asset. A wrong name throws
            // ContentLoadException, which leaves this font and every later field in the method
            // unset.
            ScoreFont = Content.Load<SpriteFont>(@"Fonts\ScoreFont");
            ScoreLabelFont = Content.Load<SpriteFont>(@"Fonts\ScoreLabel");
            ScreenFlashMessage = Content.Load<SpriteFont>(@"Fonts\ScreenFlashMessageFont");
            ShipID = Content.Load<SpriteFont>(@"Fonts\ShipNameFont");
            MenuFont = Content.Load<SpriteFont>(@"Fonts\MenuFont");
            MenuFontSmall = Content.Load<SpriteFont>(@"Fonts\MenuFontSmall");
            LabelFont2 = Content.Load<SpriteFont>(@"Fonts\LabelFonts2");
            ListFont = Content.Load<SpriteFont>(@"Fonts\ListFont");
            ListFontSmall = Content.Load<SpriteFont>(@"Fonts\ListFontSmall");
            Info = Content.Load<SpriteFont>(@"Fonts\Info");
            Info2 = Content.Load<SpriteFont>(@"Fonts\Info2");
            InfoSmall = Content.Load<SpriteFont>(@"Fonts\InfoSmall");
            InfoVerySmall = Content.Load<SpriteFont>(@"Fonts\InfoVerySmall");

            // set up beam fill
            beamFillDraw = new BasicEffect(graphics.GraphicsDevice);
            // With VertexColorEnabled, BasicEffect takes its colour from each vertex, so geometry
            // drawn through beamFillDraw must carry per-vertex colours.
            beamFillDraw.VertexColorEnabled = true;

            // initialize gameplay music timer
            musicGamePlayTimer = 0;

            // Initialize game objects
            NewGameInitialState();

            // Runs last, after NewGameInitialState, so one collection reclaims the temporary
            // objects left from all the loading above before play starts.
            GC.Collect();
        }

        /// <summary>
        /// This is called when the game should unload all content.
        /// </summary>
        protected override void UnloadContent()
        {
        }

    }
}
