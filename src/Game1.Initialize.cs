/*
 * Sets up the game's starting state once, before any content is loaded. It picks a 1280x720 back
 * buffer in full screen and stores the display's real size beside it. It then fixes the HUD and
 * menu draw positions and fills the lookup tables that pair shop items, music, voice, story and
 * manual entries with their asset names. The item tables share a [category, slot] index, so a row
 * changed in one table must be matched in the others. base.Initialize runs last, and in XNA that
 * call goes on to LoadContent, so every value set here is ready when content loads.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;

namespace IxriTia
{
    public partial class Game1 : Game
    {
        protected override void Initialize()
        {
            // The vertex declaration and BasicEffect are made first because they only need the
            // device that already exists, not the resized back buffer.
            positionColorVertexDeclaration = VertexPositionColor.VertexDeclaration;
            beamFillDraw = new BasicEffect(graphics.GraphicsDevice);

            // The real display size is read before the back buffer is forced to 1280x720, so both
            // the physical size and the fixed drawing size stay available.
            backBufferWidthActual = GraphicsAdapter.DefaultAdapter.CurrentDisplayMode.Width;
            backBufferHeightActual = GraphicsAdapter.DefaultAdapter.CurrentDisplayMode.Height;
            graphics.PreferredBackBufferWidth = 1280;
            graphics.PreferredBackBufferHeight = 720;

            // Ratio of the physical display to the 1280x720 layout: a 2560x1440 display gives 2560
            // / 1280 = 2 and 1440 / 720 = 2.
            mSXC = backBufferWidthActual / 1280;
            mSYC = backBufferHeightActual / 720;
            mSXLeft = GameConstants.modelSpaceLeft;
            mSXRight = GameConstants.modelSpaceRight;
            mSYTop = GameConstants.modelSpaceTop;
            mSYBottom = GameConstants.modelSpaceBottom;

            backBufferWidth = 1280;

            // ToggleFullScreen flips the current window mode, so this gives full screen only if
            // the manager starts out windowed. Calling it a second time elsewhere would switch
            // back.
            graphics.ToggleFullScreen();

            // Commits the preferred 1280x720 size, so the SpriteBatch below is built against the
            // device in its final state.
            graphics.ApplyChanges();

            spriteBatch = new SpriteBatch(graphics.GraphicsDevice);

            gunTempDrawPoint = new Vector2(0.0f, 0.0f);

            // The shield labels are offsets from this anchor, so moving sheildRemainDisplayX or Y
            // moves every label with it. For example, shieldLabel lands at (77 + 104, 654 - 1) =
            // (181, 653).
            sheildRemainDisplayX = 77;
            sheildRemainDisplayY = 654;
            sheildRemainDisplayZ = 13;
            shieldLabel = new Vector2(sheildRemainDisplayX + 104, sheildRemainDisplayY - 1);
            shieldLabel2 = new Vector2(sheildRemainDisplayX + 50, sheildRemainDisplayY - 1);
            shieldLabel3 = new Vector2(sheildRemainDisplayX + 86, sheildRemainDisplayY - 1);
            shieldLabel4 = new Vector2(sheildRemainDisplayX + 30, sheildRemainDisplayY - 1);

            // The hull bar is anchored 21 pixels below the shield bar (675 - 654) and uses the
            // same 13 value in its Z field. Its label is offset from the anchor in the same way.
            hullRemainDisplayX = 77;
            hullRemainDisplayY = 675;
            hullRemainDisplayZ = 13;
            hullLabel = new Vector2(hullRemainDisplayX + 112, hullRemainDisplayY - 1);

            // Three scroll positions half a screen apart (640 = 1280 / 2), running from the left
            // edge to one full 1280-wide screen across.
            ScreenScrollX[0] = 0;
            ScreenScrollX[1] = 640;
            ScreenScrollX[2] = 1280;

            scoreDraw = new Vector2(625, 647);
            fireEffDraw = new Vector2(350, 278);
            missileDisplay = new Vector2(767, 636);

            // Lays out ten save-slot rows 25 pixels apart below saveGameBoxDispY; row 3, for
            // example, sits at saveGameBoxDispY + 75. This reads whatever saveGameBoxDispY holds
            // when Initialize runs, so that value must be set before this point.
            for (int saveGameDispICounter = 0; saveGameDispICounter < 10; saveGameDispICounter++)
            {
                saveGameDispY[saveGameDispICounter] = saveGameBoxDispY + (saveGameDispICounter * 25);
            }

            // Runs only after the back-buffer sizes, mSXC/mSYC and the model-space bounds above
            // have been assigned.
            CalculateCoefficients();

            GamePublicVariables.drawESBar = true;

            MenuDisplayModelSetUp();

            // The three titles follow the first index of itemName, itemCost, itemWeight and
            // equipmentFile: 0 is equipment, 1 is primary weapons, 2 is secondary weapons.
            hBayPurchaseMenu = 0;
            hBayPurchaseTitle[0] = ("EQUIPMENT");
            hBayPurchaseTitle[1] = ("PRIMARY WEAPONS");
            hBayPurchaseTitle[2] = ("SECONDARY WEAPONS");

            // The music table is sparse: it fills only slots 0-4, 29-33, 45, 46 and 50. Other
            // slots keep whatever they already held. Each musicWaveTimer entry below matches the
            // musicWaveFile entry with the same index. Slots 0-4 and 50 get a name but no timer
            // here.
            musicWaveFile[0] = "COMBI-B";
            musicWaveFile[1] = "COMBI-BOSS";
            musicWaveFile[2] = "COMBI-C";
            musicWaveFile[3] = "COMBI-E";
            musicWaveFile[4] = "COMBI-F";
            musicWaveFile[29] = "A1";
            musicWaveFile[30] = "A1";
            musicWaveFile[31] = "A2";
            musicWaveFile[32] = "A3";
            musicWaveFile[33] = "A4";
            musicWaveFile[50] = "A1";
            musicWaveFile[45] = "BGMUSIC";
            musicWaveFile[46] = "BGMUSIC2";
            // Starts the counter at slot 29, the first entry of the A1-A4 run, whose timer is set
            // to -999 just below.
            musicWaveCounter = 29;           
            musicWaveTimer[29] = -999;
            musicWaveTimer[30] = 14750;
            musicWaveTimer[31] = 29850;
            musicWaveTimer[32] = 29900;
            musicWaveTimer[33] = 30000;
            musicWaveTimer[45] = 80000;
            musicWaveTimer[46] = 125000;

            explosions[0] = "Explosion1";
            explosions[1] = "Explosion2";
            explosions[2] = "Explosion3";
            explosions[3] = "Explosion4";
            explosions[4] = "Explosion5";
            explosions[5] = "Explosion6";
            explosions[6] = "Explosion7";
            explosions[7] = "Explosion8";
            explosions[8] = "Explosion9";
            explosions[9] = "Explosion10";

            // The loop builds the names "PRad0" to "PRad9" in slots 0-9, and the fixed names that
            // follow fill slots 10-15.
            string voicetemp = "PRad";
            for (int voiceCounter = 0; voiceCounter < 10; voiceCounter++)
            {
                voiceFile[voiceCounter] = voicetemp + voiceCounter;
            }
            voiceFile[10] = "TRIM-A_Morphed";
            voiceFile[11] = "TRIM-B_Morphed";
            voiceFile[12] = "TRIM-C_Morphed";
            voiceFile[13] = "TRIM-D_Morphed";
            voiceFile[14] = "TRIM-E_Morphed";
            voiceFile[15] = "TRIM-F_Morphed";
            
            voiceNumEngage = 4;
            voiceNumReturn = -1;
            voiceNumFail = 9;

            // Equipment row 0 uses slots 0-15, and each slot's name, asset name, cost and weight
            // must stay at the same index. The mount entries in slots 13-15 are listed in the same
            // order as the missiles in row 2, slots 0-2.
            itemName[0, 0] = "FREZNEL INERTIAL DAMPER";
            equipmentFile[0, 0] = "FREZNEL";
            
            itemName[0, 1] = "CRYO-TRANS HEAT EXCHANGER";
            equipmentFile[0, 1] = "CRYOTRANS";
            
            itemName[0, 2] = "CRYO-PRIME HEAT EXCHANGER";
            equipmentFile[0, 2] = "CRYOPRIME";

            itemName[0, 3] = "FENDER SHIELD GENERATOR";
            equipmentFile[0, 3] = "FENDER";

            itemName[0, 4] = "PROCYON ENGINE RE-HEAT";
            equipmentFile[0, 4] = "PROCYON";

            itemName[0, 5] = "KRATE GATT-CANNON MAGAZINE";
            equipmentFile[0, 5] = "KRATE";

            itemName[0, 6] = "PHOBOS PLASMA CHAMBER";
            equipmentFile[0, 6] = "PHOBOS";

            itemName[0, 7] = "MATRIX SHIELD ACCELERATOR";
            equipmentFile[0, 7] = "MATRIX";

            itemName[0, 8] = "STROMBERG ION ACCELERATOR";
            equipmentFile[0, 8] = "STROMBERG";

            itemName[0, 9] = "ZIBRINSKY LUX INTERCOOLER";
            equipmentFile[0, 9] = "ZIBRINSKY";

            itemName[0, 10] = "DJ ROBO-REPAIR SYSTEM";
            equipmentFile[0, 10] = "DJ";

            itemName[0, 11] = "MATT ROBO-REPAIR SYSTEM";
            equipmentFile[0, 11] = "MATT";

            itemName[0, 12] = "ENCELADUS WEAPON ALIGNMENT";
            equipmentFile[0, 12] = "ENCELADUS";

            itemName[0, 13] = "LACAILLE MISSILE MOUNT";
            equipmentFile[0, 13] = "LACAILLEMM";

            itemName[0, 14] = "WOLF MISSILE MOUNT";
            equipmentFile[0, 14] = "WOLFMM";

            itemName[0, 15] = "PROXIMA MISSILE MOUNT";
            equipmentFile[0, 15] = "PROXIMAMM";


            itemCost[0, 0] = 700;
            itemCost[0, 1] = 1200;
            itemCost[0, 2] = 1900;	
            itemCost[0, 3] = 1200;
            itemCost[0, 4] = 1700;
            itemCost[0, 5] = 800;
            itemCost[0, 6] = 1100;
            itemCost[0, 7] = 1500;
            itemCost[0, 8] = 2000;
            itemCost[0, 9] = 4000;
            itemCost[0, 10] = 5200;	
            itemCost[0, 11] = 5500;
            itemCost[0, 12] = 1000;
            itemCost[0, 13] = 1000;	
            itemCost[0, 14] = 1500;
            itemCost[0, 15] = 2000;

            itemWeight[0, 0] = 2;
            itemWeight[0, 1] = 8;
            itemWeight[0, 2] = 10;	
            itemWeight[0, 3] = 25;
            itemWeight[0, 4] = 15;
            itemWeight[0, 5] = 4;
            itemWeight[0, 6] = 8;
            itemWeight[0, 7] = 5;
            itemWeight[0, 8] = 10;
            itemWeight[0, 9] = 10;
            itemWeight[0, 10] = 3;	
            itemWeight[0, 11] = 4;
            itemWeight[0, 12] = 2;
            itemWeight[0, 13] = 2;	
            itemWeight[0, 14] = 2;
            itemWeight[0, 15] = 2;

            // Primary weapons use row 1, slots 0-9. itemWepDisp below is indexed by the same slot,
            // so index 4, for example, is KAUS in both tables.
            itemName[1, 0] = "MIZAR LASER";
            equipmentFile[1, 0] = "MIZAR";
            
            itemName[1, 1] = "KRUGER LASER";
            equipmentFile[1, 1] = "KRUGER";

            itemName[1, 2] = "DRONE 1 AUTO-CANNON";
            equipmentFile[1, 2] = "DRONE1";

            itemName[1, 3] = "DRONE 2 AUTO-CANNON";
            equipmentFile[1, 3] = "DRONE2";

            itemName[1, 4] = "KAUS GATT-CANNON";
            equipmentFile[1, 4] = "KAUS";

            itemName[1, 5] = "SHAULA PLASMA CANNON";
            equipmentFile[1, 5] = "SHAULA";

            itemName[1, 6] = "ALTAIS PARTICLE WEAPON";
            equipmentFile[1, 6] = "ALTAIS";

            itemName[1, 7] = "TAZION PARTICLE SYSTEM";
            equipmentFile[1, 7] = "TAZION";

            itemName[1, 8] = "HOLMBERG BEAM PROJECTOR";
            equipmentFile[1, 8] = "HOLMBERG";

            itemName[1, 9] = "CENTAURUS BEAM ARRAY";
            equipmentFile[1, 9] = "CENTAURUS";

            itemWepDisp[0] = "MIZAR TEMPERATURE"; 
            itemWepDisp[1] = "KRUGER TEMPERATURE"; 
            itemWepDisp[2] = "DRONE 1 ROUNDS REMAINING";
            itemWepDisp[3] = "DRONE 2 ROUNDS REMAINING";
            itemWepDisp[4] = "KAUS ROUNDS REMAINING";     
            itemWepDisp[5] = "SHAULA PLASMA REMAINING";
            itemWepDisp[6] = "ALTAIS FLUX DENSITY";
            itemWepDisp[7] = "TAZION FLUX DENSITY";
            itemWepDisp[8] = "HOLMBERG GIGA-PHOTONS";
            itemWepDisp[9] = "CENTAURUS GIGA-PHOTONS";

            itemCost[1, 0] = 1000;
            itemCost[1, 1] = 1500;
            itemCost[1, 2] = 2800;	
            itemCost[1, 3] = 2800;
            itemCost[1, 4] = 2400;
            itemCost[1, 5] = 4000;
            itemCost[1, 6] = 6500;
            itemCost[1, 7] = 7500;
            itemCost[1, 8] = 5200;
            itemCost[1, 9] = 6000;
		
            itemWeight[1, 0] = 40;
            itemWeight[1, 1] = 50;
            itemWeight[1, 2] = 15;	
            itemWeight[1, 3] = 15;
            itemWeight[1, 4] = 60;
            itemWeight[1, 5] = 70;
            itemWeight[1, 6] = 100;
            itemWeight[1, 7] = 120;
            itemWeight[1, 8] = 80;
            itemWeight[1, 9] = 95;

            // Secondary row 2 fills only slots 0-2. Its weights are set before its costs, unlike
            // the other rows, which makes no difference because each value is stored by index.
            itemName[2, 0] = "LACAILLE MISSILE";
            equipmentFile[2, 0] = "LACAILLE";
            
            itemName[2, 1] = "WOLF MISSILE";
            equipmentFile[2, 1] = "WOLF";

            itemName[2, 2] = "PROXIMA MISSILE";
            equipmentFile[2, 2] = "PROXIMA";

            itemWeight[2, 0] = 6;
            itemWeight[2, 1] = 8;
            itemWeight[2, 2] = 10;

            itemCost[2, 0] = 350;
            itemCost[2, 1] = 800;
            itemCost[2, 2] = 5500;

            
            // Sets the condition of all 3 x 50 category/slot pairs to 100. This covers far more
            // slots than the 16, 10 and 3 items defined above, so new items added within that
            // range start at 100 too.
            for (int outfitCategoryCounter = 0; outfitCategoryCounter < 3; outfitCategoryCounter++)
            {
                for (int outfitWeaponDamageCounter = 0; outfitWeaponDamageCounter < 50; outfitWeaponDamageCounter++)
                {
                    GamePublicVariables.itemCondition[outfitCategoryCounter, outfitWeaponDamageCounter] = 100.0f;
                }
            }
            
            // Story entries are indexed by [row, variant]. Row 0 has three variants and row 29 has
            // two, while every other row has only variant 0. Row 29's first entry reuses
            // "REGULUS", the same name as row 0's first.
            storyFile[0,0] = "REGULUS";
            storyFile[0,1] = "REGULUS2a";
            storyFile[0,2] = "MISSION FAIL";
            storyFile[1, 0] = "REGULUSQ3";
            storyFile[2, 0] = "REGULUSQ4";
            storyFile[3, 0] = "LEPETUS";
            storyFile[4, 0] = "TITAN";
            storyFile[5, 0] = "TITAN2";
            storyFile[6, 0] = "EUROPA";
            storyFile[7, 0] = "ERIDANUS";
            storyFile[8, 0] = "PEGASUS";
            storyFile[9, 0] = "DRACO";
            storyFile[10, 0] = "DRACO2";
            storyFile[11, 0] = "CYGNUS";
            storyFile[12, 0] = "TUCANA";
            storyFile[13, 0] = "ANTILIA";
            storyFile[14, 0] = "INDUS";
            storyFile[15, 0] = "COLUMBA";
            storyFile[16, 0] = "VOLANS";
            storyFile[17, 0] = "OCTANS";
            storyFile[18, 0] = "TAURUS";
            storyFile[19, 0] = "CEPHEUS";
            storyFile[20, 0] = "LACERTA";
            storyFile[21, 0] = "PERSEUS";
            storyFile[22, 0] = "ORION";
            storyFile[23, 0] = "INDUSTRIAL1";
            storyFile[24, 0] = "INDUSTRIAL2";
            storyFile[25, 0] = "AQUARIUS";
            storyFile[26, 0] = "GEMINI";
            storyFile[27, 0] = "DORADO";
            storyFile[28, 0] = "BOSS";
            storyFile[29, 0] = "REGULUS";
            storyFile[29, 1] = "TrialModeStory";

            // A list of display names indexed 0-28. It mostly follows storyFile's rows, but the
            // two differ in places: index 0 reads "REGULUS 1" and index 28 reads "GRAVITON", where
            // storyFile row 28 holds "BOSS".
            unlockedFileName[0] = "REGULUS 1";
            unlockedFileName[1] = "REGULUS 2";
            unlockedFileName[2] = "REGULUS 3";
            unlockedFileName[3] = "LEPETUS";
            unlockedFileName[4] = "TITAN";
            unlockedFileName[5] = "TITAN 2";
            unlockedFileName[6] = "EUROPA";
            unlockedFileName[7] = "ERIDANUS";
            unlockedFileName[8] = "PEGASUS";
            unlockedFileName[9] = "DRACO";
            unlockedFileName[10] = "DRACO2";
            unlockedFileName[11] = "CYGNUS";
            unlockedFileName[12] = "TUCANA";
            unlockedFileName[13] = "ANTILIA";
            unlockedFileName[14] = "INDUS";
            unlockedFileName[15] = "COLUMBA";
            unlockedFileName[16] = "VOLANS";
            unlockedFileName[17] = "OCTANS";
            unlockedFileName[18] = "TAURUS";
            unlockedFileName[19] = "CEPHEUS";
            unlockedFileName[20] = "LACERTA";
            unlockedFileName[21] = "PERSEUS";
            unlockedFileName[22] = "ORION";
            unlockedFileName[23] = "INDUST 1";
            unlockedFileName[24] = "INDUST 2";
            unlockedFileName[25] = "AQUARIUS";
            unlockedFileName[26] = "GEMINI";
            unlockedFileName[27] = "DORADO";
            unlockedFileName[28] = "GRAVITON";

            // Fills slots 0-6 with "FlightManual0" to "FlightManual6". Slot 7 is set separately to
            // a different asset name.
            for (int instructionFileCounter = 0; instructionFileCounter < 7; instructionFileCounter++)
            {
                instructionFile[instructionFileCounter] = "FlightManual" + instructionFileCounter;
            }
            instructionFile[7] = "DeviceDisconnected";

            soloPlayPaws = true;
            soloPlayBark = true;

            // The solo splash is switched on while the main splash is off, and its timer starts at
            // zero.
            splashSoloShow = true;

            splashScreenShow = false;
            splashTimer = 0;

            trialModePauseBlock = false;

            // Runs after every field above is set because XNA's base Initialize calls LoadContent,
            // which can then read these tables and positions.
            base.Initialize();
        }
    }
}
