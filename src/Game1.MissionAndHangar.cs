/*
 * Runs the mission-failure and end-of-level screens, the hangar bay inventory, background music
 * rotation, per-level resets, high-score merging and save, sign-in handling, scrolling backgrounds
 * and hangar help text for the game class. Most state lives in GamePublicVariables arrays indexed
 * by category (0 to 2) and slot (0 to 49), plus the parallel wepSlotArray and wepSlotArrayCopy,
 * where -99 marks an empty entry. In the hangar, SortAcquiredItems reorders the acquired lists and
 * then calls DisplaySlotAssign, which rebuilds the three weapon display slots from wepSlotArray.
 * MissionFailed and UnlockHighScoreFind set the music counter to 30, and MusicPlay30To33 then
 * cycles tracks 30 to 33. UnlockHighScoreFind loads, merges and saves high scores, blocking on
 * loadReadComplete after each storage call.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;

namespace IxriTia
{
    /// <summary>
    /// This is the main type for your game
    /// </summary>
    public partial class Game1 : Microsoft.Xna.Framework.Game
    {
        /// <summary>
        /// Each state has an explicit number, so casts to and from int keep a fixed meaning; the
        /// methods below move the game between screens by assigning one of these to currentState.
        /// </summary>
        public enum GameState
        {
            StateMainMenuScreen = 0,
            StateGamePlaying = 1,
            StateLoadGame = 2,
            StateDeleteGame = 3,
            StateHangerBay = 4,
            StateLevelEnd = 5,
            StateInterrupted = 6,
            StateGameOver = 7,
	        StateBriefing =8,
            StateFade = 9,
	        StateMidwave = 10,
	        StateOptions =11,
	        StateFailedFade = 12,
	        StateLoadSetUp = 13,
            StateUnlockedLevel =14,
            StateInstructions = 15,
            StateInitialScreen = 16,
            StateTrialMode = 17,
	        StateInstructionText = 18,
            StateSetUp = 19,
            StateShowSplashScreen = 20,
            StateSuspendGame = 21,
            StateForceStorageSelection = 22,
            StateStorageDeviceDisconnected = 23,
	        StateExitGame = 24 
        }

        /// <summary>
        /// A single shared instance avoids creating several Random objects in quick succession,
        /// which could be seeded from the same clock value and give identical sequences.
        /// </summary>
        private static Random random = new Random();


        /// <summary>
        /// Prepares the failure screen: story text, a wrecked ship model in display slot 0, the
        /// first music track of the 30 to 33 cycle, and then the next state based on trial status.
        /// </summary>
        public void MissionFailed()
        {
            // Story file 0 is read and shown from page 2, and the instStart and instEnd range is
            // set to 0 to 16.
            briefCurrentPage = 2;
            ReadStoryFile(0);
            instStart = 0;
            instEnd = 16;

            // Slot 0 gets a new object, so no earlier ship state carries over; the wreck is turned
            // 45 degrees about Y and drawn at scale 30.
            esShipObject[0] = new GameObject();
            esShipObject[0].model = Content.Load<Model>("Models\\Defender7DisplayWreck2");
            esShipObject[0].rotation = new Vector3(MathHelper.ToRadians(0), MathHelper.ToRadians(45), 0);
            esShipObject[0].scale = 30;
            esRotationY[0] = -0.01f ;

            esShipObject[0].position = new Vector3(0, -450, 0);
            briefShipName[0] = "";
            briefShipPos[0] = new Vector2(170, 670);
            drawBriefModel = true;
            briefModelsToDraw = 1;
            // Converts the 3D position to screen space with a linear map, screen = world * M + C,
            // on each axis; with Y at -450 the 2D Y is -450 * coordinateY2D_M + coordinateY2D_C.
            esFire2DX = esShipObject[0].position.X * coordinateX2D_M + coordinateX2D_C;
            esFire2DY = esShipObject[0].position.Y * coordinateY2D_M + coordinateY2D_C;

            // Resetting the timer and setting the counter to 30 lets MusicPlay30To33 time track 30
            // from zero and then move on to 31.
            musicGamePlayTimer = 0;

            GamePublicVariables.musicVolume = musicFadeVolume;
            musicCategory.SetVolume(GamePublicVariables.musicVolume);
            musicCue[0] = Play(musicWaveFile[30]);
            musicCuePlaying[0] = true;
            musicWaveCounter = 30;

            // A trial game returns to the main menu. A full game that was running in trial mode
            // shows the instructions screen with showPurTY set; otherwise it goes to the briefing.
            if (Guide.IsTrialMode)
            {
                currentState = GameState.StateMainMenuScreen;
            }
            else
            {
                if (trialModeWasRunning)
                {
                    showPurTY = true;
                    currentState = GameState.StateInstructions;
                }
                else
                {
                    currentState = GameState.StateBriefing;
                }
            }
        }


        /// <summary>
        /// Only acts while esIsCrashing[0] is set. Each call shifts the ship by a fixed 1.2 on Y
        /// rather than by an amount scaled with elapsed time, so the crash speed depends on how
        /// often the method is called.
        /// </summary>
        public void SpecialExplode()
        {
            if (esIsCrashing[0])
            {
                esShipObject[0].position.Y += 1.2f;

                X2DSpace = esShipObject[0].position.X * coordinateX2D_M + coordinateX2D_C;
                Y2DSpace = esShipObject[0].position.Y * coordinateY2D_M + coordinateY2D_C;

                float esOffSet = esShipObject[0].model.Meshes[0].BoundingSphere.Radius;

                // A fresh random spread each call makes the bursts flicker. Four type-23 particles
                // go to the corners of a box offset by plus or minus r horizontally and r/2
                // vertically; with r = 40 the offsets are (40, 20), (40, -20), (-40, -20) and
                // (-40, 20).
                float radiusApart = RandomBetweenFloat(10.0f, 100.0f);

                ParticleInitiate(23,(int)( X2DSpace + radiusApart), (int)(Y2DSpace + (radiusApart/2.0f)));
                ParticleInitiate(23,(int)(X2DSpace + radiusApart), (int)(Y2DSpace - (radiusApart / 2.0f)));
                ParticleInitiate(23,(int)(X2DSpace - radiusApart), (int)(Y2DSpace - (radiusApart / 2.0f)));
                ParticleInitiate(23, (int)(X2DSpace - radiusApart), (int)(Y2DSpace + (radiusApart / 2.0f)));

                // TimerGeneral adds up elapsed time, and once it passes 900 a larger burst fires:
                // four type-0 particles at the same corners plus one at the centre. Resetting to 0
                // drops any excess over 900, so bursts come slightly more than 900 units apart.
                TimerGeneral += elapsedTime ;

               if (TimerGeneral > 900)
               {
                   TimerGeneral = 0;
                   ParticleInitiate(0,(int)(X2DSpace + radiusApart), (int)(Y2DSpace  + (radiusApart / 2.0f)));
                   ParticleInitiate(0,(int)(X2DSpace + radiusApart), (int)(Y2DSpace  - (radiusApart / 2.0f)));
                   ParticleInitiate(0,(int)(X2DSpace - radiusApart), (int)(Y2DSpace  - (radiusApart / 2.0f)));
                   ParticleInitiate(0,(int)(X2DSpace - radiusApart), (int)(Y2DSpace  + (radiusApart / 2.0f)));
                   ParticleInitiate(0,(int)(X2DSpace ), (int)(Y2DSpace));
               }
            }
        }



        /// <summary>
        /// When the acquired equipment item at AcqItem has ID 13, 14 or 15, unloads every on-board
        /// category-2 item with ID 0, 1 or 2 respectively, so a missile pack cannot stay loaded
        /// against a different mount.
        /// </summary>
        public void RationaliseMissiles(int AcqItem)
        {



            // rackOB is cleared as soon as the ID matches, even if no loaded missile pack is found
            // in the scan below.
            if (GamePublicVariables.itemID[0, AcqItem] == 13)
            {
                rackOB = false;   // turn off missile rack purchased before loading missile magazine

                // All 50 slots are scanned and each match subtracts its own weight, so two loaded
                // packs with the same ID would both be removed and both weights taken off
                // missionCurrentLoad.
                for (int i = 0; i < 50; i++)
                {
                    if (GamePublicVariables.itemID[2, i] == 0 && GamePublicVariables.itemOnBoard[2, i] == true)
                    {
                        GamePublicVariables.itemOnBoard[2, i] = false;
                        GamePublicVariables.missionCurrentLoad -= itemWeight[2, (GamePublicVariables.itemID[2, i])];
                        GamePublicVariables.missilesRemaining = 0;
                        missileOB = -99;
                    }
                }
            }
            if (GamePublicVariables.itemID[0, AcqItem] == 14)
            {
                rackOB = false;   // turn off missile rack purchased before loading missile magazine

                for (int i = 0; i < 50; i++)
                {
                    if (GamePublicVariables.itemID[2, i] == 1 && GamePublicVariables.itemOnBoard[2, i] == true)
                    {
                        GamePublicVariables.itemOnBoard[2, i] = false;
                        GamePublicVariables.missionCurrentLoad -= itemWeight[2, (GamePublicVariables.itemID[2, i])];
                        GamePublicVariables.missilesRemaining = 0;
                        missileOB = -99;
                    }
                }
            }
            if (GamePublicVariables.itemID[0, AcqItem] == 15)
            {
                rackOB = false;   // turn off missile rack purchased before loading missile magazine

                for (int i = 0; i < 50; i++)
                {
                    if (GamePublicVariables.itemID[2, i] == 2 && GamePublicVariables.itemOnBoard[2, i] == true)
                    {
                        GamePublicVariables.itemOnBoard[2, i] = false;
                        GamePublicVariables.missionCurrentLoad -= itemWeight[2, (GamePublicVariables.itemID[2, i])];
                        GamePublicVariables.missilesRemaining = 0;
                        missileOB = -99;
                    }
                }
            }
        }


        /// <summary>
        /// Empties the ship's loadout without touching what the player owns: itemID,
        /// acquiredItemsNumber and conditions stay, while on-board flags, weapon slots, display
        /// slots, load, missiles and shield flags are reset.
        /// </summary>
        public void ClearShip()
        {
            for (int i = 0; i < 3; i++)// clear display slot arrays (3) in first loop                      0 = primaries, 1 = secondaries, 2 = special secondaries
            {
                GamePublicVariables.dsWeaponDisplaySlot[i] = -99;
                dsWeaponOffsetY[i] = 0;
            }
            GamePublicVariables.dsWeaponDisplayCounter = 0;

            GamePublicVariables.totalWeaponsOnBoard = 0;
            GamePublicVariables.missionCurrentLoad = 0;
            rackOB = false;

            missileOB = -99;
            GamePublicVariables.missilesRemaining = 0;
            GamePublicVariables.dsShieldRegenAllow = false;
            GamePublicVariables.dsShieldPresent = false;


            for (int i = 0; i < 50; i++)   // clear item on board array
            {
                wepSlotArray[i] = -99;
                wepSlotArrayCopy[i] = -99;
            }


            // Covers all three categories across 50 slots each; an item only counts as loaded
            // again once its itemOnBoard flag is set anew.
            for (int cat = 0; cat <= 2; cat++)
            {
                for (int j = 0; j < 50; j++)
                {
                    GamePublicVariables.itemOnBoard[cat, j] = false;
                    wepSlotArray[j] = -99;
                }
            }   // end of for loops
        }



        /// <summary>
        /// Call once per update. Time builds up until it passes the length stored for the current
        /// track; then the current cue is stopped and the next track in 30 to 33 is started.
        /// </summary>
        public void MusicPlay30To33()
        {
            musicGamePlayTimer += elapsedTime;

            if (musicGamePlayTimer > musicWaveTimer[musicWaveCounter])
            {
                musicGamePlayTimer = 0;


                if (musicCuePlaying[0] == true)
                {
                    musicGamePlayTimer = 0;
                    StopMusic(musicCue[0]);
                    musicCuePlaying[0] = false;
                }

                // The counter advances before playing and wraps past 33, so after track 33 it goes
                // 34, then 30, and track 30 plays. A counter outside 30 to 33 on entry would
                // simply play the next index up.
                musicWaveCounter++;
                if (musicWaveCounter > 33)
                {
                    musicWaveCounter = 30;
                }
                
                musicCategory.SetVolume(GamePublicVariables.musicVolume);
                musicCue[0] = Play(musicWaveFile[musicWaveCounter]);
                musicCuePlaying[0] = true;
            }
        }

            /// <summary>
            /// Grants every purchasable item in each category as already acquired, so the player
            /// can set up freely. Because slot acquiredItemsNumber - 1 equals i on each pass,
            /// itemID[cat, i] = i; with 12 items in category 1, IDs 0 to 11 fill slots 0 to 11.
            /// </summary>
            public void UnlockLevelSetUp()
            {
            for (int cat = 0; cat <= 2; cat++)
            {
                GamePublicVariables.acquiredItemsNumber[cat] = 0;

                GamePublicVariables.aquireNumToDisplay[cat] = 0;


                for (int i = 0; i < PurchaseItemsNumber[cat]; i++)
                {
                    GamePublicVariables.acquiredItemsNumber[cat]++;

                    GamePublicVariables.aquireNumToDisplay[cat]++;

                    GamePublicVariables.itemID[cat, GamePublicVariables.acquiredItemsNumber[cat] - 1] = i;

                    GamePublicVariables.itemOnBoard[cat, GamePublicVariables.acquiredItemsNumber[cat] - 1] = false;
                    GamePublicVariables.itemCondition[cat, GamePublicVariables.acquiredItemsNumber[cat] - 1] = 100;
                    GamePublicVariables.itemListID[cat, GamePublicVariables.acquiredItemsNumber[cat] - 1] = GamePublicVariables.acquiredItemsNumber[cat] - 1;
                    itemJustPurchased[cat, GamePublicVariables.acquiredItemsNumber[cat] - 1] = true;


                }

                // The visible list holds at most 8 rows; with 12 items the count to display is
                // capped at 8 and the rest are reached by scrolling.
                if (GamePublicVariables.aquireNumToDisplay[cat] >= 8)
                {
                    GamePublicVariables.aquireNumToDisplay[cat] = 8;
                }
            }

            GamePublicVariables.credit = 1000000;

            GamePublicVariables.score = 0;

            GamePublicVariables.missionCurrentLoad = 0;
            // The load limit is written at currentLevel + 1, so the slot after the current level
            // receives 1000.
            missionLoadMax[GamePublicVariables.currentLevel + 1] = 1000;




        }

            /// <summary>
            /// Exchange sort, ascending by itemID, over the acquired items of one category. Every
            /// parallel array is swapped together so each item keeps its own condition, on-board
            /// flag and purchase mark; for example IDs 5, 2, 7 become 2, 5, 7 after one swap.
            /// </summary>
            public void SortAcquiredItems(int menuOpt)
            {


            int temp;
            float tempComp;
            bool tempBool;


            // For the weapon category the three display slots are emptied first, so
            // DisplaySlotAssign rebuilds them from the reordered wepSlotArray instead of keeping
            // stale indices.
            if (menuOpt == 1)
            {
                for (int i = 0; i < 3; i++)
                {
                    GamePublicVariables.dsWeaponDisplaySlot[i] = -99;


                }
            }

            // With 0 or 1 items the outer loop does not run, and only the renumbering and
            // DisplaySlotAssign take place.
            for (int i = 0; i < (GamePublicVariables.acquiredItemsNumber[menuOpt] - 1); i++)
            {
                for (int j = i + 1; j < GamePublicVariables.acquiredItemsNumber[menuOpt]; j++)
                {


                    if (GamePublicVariables.itemID[menuOpt, i] > (GamePublicVariables.itemID[menuOpt, j]))
                    {
                        temp = GamePublicVariables.itemID[menuOpt, i];
                        GamePublicVariables.itemID[menuOpt, i] = GamePublicVariables.itemID[menuOpt, j];
                        GamePublicVariables.itemID[menuOpt, j] = temp;


                        //  item's position in the main item list to  be sorted
                        temp = GamePublicVariables.itemListID[menuOpt, i];
                        GamePublicVariables.itemListID[menuOpt, i] = GamePublicVariables.itemListID[menuOpt, j];
                        GamePublicVariables.itemListID[menuOpt, j] = temp;

                        //  condition
                        tempComp = GamePublicVariables.itemCondition[menuOpt, i];
                        GamePublicVariables.itemCondition[menuOpt, i] = GamePublicVariables.itemCondition[menuOpt, j];
                        GamePublicVariables.itemCondition[menuOpt, j] = tempComp;

                        // item on board
                        tempBool = GamePublicVariables.itemOnBoard[menuOpt, i];
                        GamePublicVariables.itemOnBoard[menuOpt, i] = GamePublicVariables.itemOnBoard[menuOpt, j];
                        GamePublicVariables.itemOnBoard[menuOpt, j] = tempBool;

                        // weapon slot positions, which follow the weapon list (category 1) only
                        if (menuOpt == 1)
                        {
                            temp = wepSlotArray[i];
                            wepSlotArray[i] = wepSlotArray[j];
                            wepSlotArray[j] = temp;

                            temp = wepSlotArrayCopy[i];
                            wepSlotArrayCopy[i] = wepSlotArrayCopy[j];
                            wepSlotArrayCopy[j] = temp;
                        }

                        // item just purchased

                        tempBool = itemJustPurchased[menuOpt, i];
                        itemJustPurchased[menuOpt, i] = itemJustPurchased[menuOpt, j];
                        itemJustPurchased[menuOpt, j] = tempBool;





                    }

                }

            }  // end of basic sorting routine;

            // next update list ID's to the original order of the list

            for (int i = 0; i < GamePublicVariables.acquiredItemsNumber[menuOpt]; i++)
            {
                // After the sort each item's list ID is renumbered to equal its new position, 0 to
                // n - 1.
                GamePublicVariables.itemListID[menuOpt, i] = i;
            }

            // Runs for every category, but the display slots were only reset for category 1; for
            // the others, any slot found in wepSlotArray overwrites its current value.
            DisplaySlotAssign();
        }

            /// <summary>
            /// Finds the first acquired item in the category whose ID equals purchaseID and scrolls
            /// the acquired list window so that item is visible and highlighted. aquirePointer is
            /// 1-based within the window, while acquireOption is the 0-based list index.
            /// </summary>
            public void MoveToAcquiredGroup(int purchaseID, int acquireMenuRef)
            {

                matchFound = false;

                for (int i = 0; i < GamePublicVariables.acquiredItemsNumber[acquireMenuRef]; i++)
                {
                    if (GamePublicVariables.itemID[acquireMenuRef, i] == purchaseID)
                    {
                        matchFound = true;

                        // With 8 rows shown and 20 items: i = 3 fits on the first page, giving
                        // window 0 to 8 and pointer 4.
                        if (i < GamePublicVariables.aquireNumToDisplay[acquireMenuRef])
                        {
                            hBaySwitchMenu = 1;
                            aquireStart = 0;
                            aquireEnd = GamePublicVariables.aquireNumToDisplay[acquireMenuRef];
                            aquirePointer = i + 1;
                            acquireOption = i;
                            break;
                        }


                        // This check must come before the next one so an item near the end gets a
                        // window ending at the last item. With i = 15, 15 + 8 >= 20 gives window
                        // 12 to 20 and pointer 15 - 12 + 1 = 4.
                        if ((i + GamePublicVariables.aquireNumToDisplay[acquireMenuRef]) >= GamePublicVariables.acquiredItemsNumber[acquireMenuRef])
                        {
                            hBaySwitchMenu = 1;
                            aquireEnd = GamePublicVariables.acquiredItemsNumber[acquireMenuRef];
                            aquireStart = GamePublicVariables.acquiredItemsNumber[acquireMenuRef] - GamePublicVariables.aquireNumToDisplay[acquireMenuRef];
                            aquirePointer = i - aquireStart + 1;
                            acquireOption = i;
                            break;
                        }

                        // Otherwise the window starts at the item itself: with i = 10, 10 + 8 < 20
                        // gives window 10 to 18 and pointer 1.
                        if (i >= GamePublicVariables.aquireNumToDisplay[acquireMenuRef])
                        {
                            hBaySwitchMenu = 1;
                            aquireStart = i;
                            aquireEnd = i + GamePublicVariables.aquireNumToDisplay[acquireMenuRef];
                            aquirePointer = 1;
                            acquireOption = i;
                            break;
                        }
                        
                        
                        
                        
                    }   // if (GamePublicVariables.itemID

                }  // for loop

                // With no match the list opens at the top with the first item highlighted.
                if (!matchFound)
                {
                    hBaySwitchMenu = 1;
                    aquireStart = 0;
                    aquireEnd = GamePublicVariables.aquireNumToDisplay[acquireMenuRef];
                    aquirePointer = 1;
                    acquireOption = 0;
                }

            }


        /// <summary>
        /// Starts the failure fade: clears level-end and fade timers, places the wreck display
        /// model, stops music cue 0 and voice cue 2, then plays the next failure voice line.
        /// </summary>
        public void FailFadeInitiate()
        {
            LevelOver = false;
            TimerGeneral = 0;

            musicTime = 0.0f;

            fadeOutAlpha = 0;
            fadeOutTimer = 0;

            WreckDisplay.position = new Vector3(-1450, 0, 0);
            WreckDisplay.rotation = new Vector3(0, MathHelper.ToRadians(90), 0);
            WreckDisplay.scale = 42;
            
            if (musicCuePlaying[0] == true)
            {
                musicGamePlayTimer = 0;
                StopMusic(musicCue[0]);
                musicCuePlaying[0] = false;
            }



            if (musicCuePlaying[2] == true)
            {
                musicGamePlayTimer = 0;
                StopMusic(musicCue[2]);
                musicCuePlaying[2] = false;
            }

            

            // The index is incremented before playing and 16 wraps to 10, so once it reaches this
            // range the voice lines run 10, 11, up to 15 and repeat.
            voiceNumFail++;
            if (voiceNumFail >= 16)
            {
                voiceNumFail = 10;
            }
            
            // Music cue slot 2 is reused for voice, which is why it was stopped above before being
            // replaced.
            musicCue[2] = Play(voiceFile[voiceNumFail]);
            musicCuePlaying[2] = true;
        }



        /// <summary>
        /// Rebuilds the weapon display slots. Each of the 50 weapon slots that is set in both
        /// wepSlotArray and wepSlotArrayCopy names display slot 0, 1 or 2 through its wepSlotArray
        /// value, and that display slot receives the index j; other values are ignored.
        /// </summary>
        public void DisplaySlotAssign()
        {
            for  (int j = 0; j < 50; j++)
            {
                if (wepSlotArray[j] != -99 && wepSlotArrayCopy[j] != -99)
                {
                    // Both branches assign j, so when several slots name the same display slot the
                    // highest index wins; with wepSlotArray[3] = 1 and wepSlotArray[7] = 1,
                    // display slot 1 ends up as 7.
                    switch (wepSlotArray[j])
                    {
                        case 0:  // PRIMARY1
                            if (GamePublicVariables.dsWeaponDisplaySlot[0] == -99)
                            {
                                GamePublicVariables.dsWeaponDisplaySlot[0] = j;
                            }

                            else
                            {
                                GamePublicVariables.dsWeaponDisplaySlot[0] = j;
                            }
                            break;

                        case 1:  // SECONDARY1

                            if (GamePublicVariables.dsWeaponDisplaySlot[1] == -99)
                            {

                                GamePublicVariables.dsWeaponDisplaySlot[1] = j;


                            }
                            else
                            {
                                GamePublicVariables.dsWeaponDisplaySlot[1] = j;
                            }
                            break;

                        case 2:  // SECONDARY2

                            if (GamePublicVariables.dsWeaponDisplaySlot[2] == -99)
                            {

                                GamePublicVariables.dsWeaponDisplaySlot[2] = j;

                            }
                            else
                            {
                                GamePublicVariables.dsWeaponDisplaySlot[2] = j;
                            }
                            break;


                        default:
                            break;




                    }  // switch
                }
            } // for
        }  // DisplaySlotAssign()



        /// <summary>
        /// Clears the per-enemy flags for the first 20 enemy slots so flags from the previous level
        /// do not carry over into a newly generated one.
        /// </summary>
        public void LevelGenInit1()
        {
            for (int j = 0; j < 20; j++)
            {
                esUsesFP1[j] = false;
                esUsesFP2[j] = false;
                esCounted[j] = false;
                esIsEscort[j] = false;
                esFOIsMorter[j] = false;
                esIsChild[j] = false;
                esIsGravityWell[j] = false;
            }
   
        }


            /// <summary>
            /// Resets every level rule to its default: all special modes off, counters at zero, the
            /// Y clamp at mSYBottom and the crash value at 3. Level data is then free to switch on
            /// only the rules it needs.
            /// </summary>
            public void LevelGenInit2()
            {

            clampY = mSYBottom;

            gravityWell = false;

            drawGround = false;

            timedLevel = false;
            timedLevelTimer = 0;
            timedLevelDuration = 0;

            esCrashingY = 3;
            targetCrossTrackObj = 0;

            esGenerated = 0;
   
            esSurvived = 0;

            lastLevel = false;
            baseShipLevel = false;
            baseShipRef = 0;

            percentLevel = false;
            percentToSurvive = 0;

            bonusWave = false;

            specialExplode = false;

            destroyLevel = false;
            esNumberDestroyed = 0;
            esNumberToDestroy = 0;

            attractorInLevel = false;
            fireEffDisplay = false;
        }


            /// <summary>
            /// Loads a fixed trial ship: five category-1 items on board, with items 3 and 4 counted
            /// as the two drones, and the first three placed in display slots with fixed screen
            /// offsets.
            /// </summary>
            public void TrialModeLoadShip()  
            {
            GamePublicVariables.totalWeaponsOnBoard = 5;
            GamePublicVariables.totalWeapons[0] = 5;   

            GamePublicVariables.totalWeapons[1] = 0;
            GamePublicVariables.totalWeapons[2] = 0;
            GamePublicVariables.totalWeapons[3] = 2;
            GamePublicVariables.totalWeapons[4] = 3;

            dronesPresent = 2;

            GamePublicVariables.itemOnBoard[1, 0] = true;   // Plasma
            GamePublicVariables.itemOnBoard[1, 1] = true;   // Pulse-Laser
            GamePublicVariables.itemOnBoard[1, 2] = true;   // Heavy Plasma


            GamePublicVariables.itemOnBoard[1, 3] = true;    //Sonic Drone Ship
            GamePublicVariables.itemOnBoard[1, 4] = true;    //Gravity Drone Ship

            // display slots are 0 - 2 only

            GamePublicVariables.dsWeaponDisplaySlot[1] = 0;   // "0" is arbitary
            GamePublicVariables.dsWeaponFireDisplay[0] = 0;
            dsWeaponOffsetY[0] = 0;
            dsWeaponOffsetX[0] = 120;

            wepSlotArray[0] = 1;
            // The copies take whatever itemID holds for category 1, so those IDs should be in
            // place first; DisplaySlotAssign treats a slot as filled only while its copy is not
            // -99.
            wepSlotArrayCopy[0] = GamePublicVariables.itemID[1, 0];

            GamePublicVariables.dsWeaponDisplaySlot[0] = 1;  // "1"  is arbitary
            GamePublicVariables.dsWeaponFireDisplay[1] = 1;
            dsWeaponOffsetY[1] = 38;
            dsWeaponOffsetX[1] = 85;

            wepSlotArray[1] = 0;
            wepSlotArrayCopy[1] = GamePublicVariables.itemID[1, 1];

            GamePublicVariables.dsWeaponDisplaySlot[2] = 2;     // "2"  is arbitary
            GamePublicVariables.dsWeaponFireDisplay[2] = 2;
            dsWeaponOffsetY[2] = -44;
            dsWeaponOffsetX[2] = 85;

            wepSlotArray[2] = 2;
            wepSlotArrayCopy[2] = GamePublicVariables.itemID[1, 2];

            GamePublicVariables.dsWeaponDisplayCounter = 3;


        }  //trialModeLoadShip




        /// <summary>
        /// Stops the music, loads the high-score table for the current level's file, inserts the
        /// player's score, re-sorts the table and saves it back. Each storage call is followed by a
        /// wait on loadReadComplete.
        /// </summary>
        public void UnlockHighScoreFind()
        {

            StopMusic(musicCue[0]);
            musicCuePlaying[0] = false;

            musicTime = 0;
            musicWaveCounter = 30;
            // A timer this large passes the limit for track 30, provided musicWaveTimer[30] is
            // smaller, so the next MusicPlay30To33 call starts a new track at once; that track is
            // 31, because the counter is incremented before playing.
            musicGamePlayTimer = 990000;

            GamePublicVariables.hsCurrent = GamePublicVariables.score;
            GamePublicVariables.loadReadRequest = true;
            GamePublicVariables.loadReadComplete = false;
            GamePublicVariables.highScorePrefix = "HS" + unlockedFileName[GamePublicVariables.currentLevel];
            GamePublicVariables.storageDeviceDisconnected = false;
            SaveGames.LoadHighScores(GamePublicVariables.storageDevice);

        // The empty loop makes no change to loadReadComplete, so it waits for LoadHighScores or
        // code it starts to set the flag. When a disconnect is flagged, the disconnect screen is
        // set up instead, but the merge and save below still run.
        if (!GamePublicVariables.storageDeviceDisconnected)
        {
            do
            {
            } while (GamePublicVariables.loadReadComplete == false);
        }
        
            else
            {
                    ReadInstructionFile(7);
                    instStart = 0;
                    instEnd = storyLineNum;

                    currentState = GameState.StateStorageDeviceDisconnected;
            }
   

            GamePublicVariables.loadReadComplete = false;

            // load into current score found into position 10 of display
            // players name starts as "empty"  for consistent high score level display on message screens  (ie.one blank line above score display)

            GamePublicVariables.highScore[10] = GamePublicVariables.hsCurrent;
            GamePublicVariables.playerID[10] = playerName;


            // re sort highscore display

            for (int i = 0; i < (10); i++)
            {
                // A descending exchange sort over 11 entries that swaps names with their scores.
                // With scores 100, 90, down to 10 and a current score of 55, the 55 lands at index
                // 5 and the 10 drops to index 10, outside the top ten; equal scores are never
                // swapped.
                for (int j = (i + 1); j < 11; j++)
                {
                    if (GamePublicVariables.highScore[i] < GamePublicVariables.highScore[j])
                    {
                        int temp = GamePublicVariables.highScore[i];
                        GamePublicVariables.highScore[i] = GamePublicVariables.highScore[j];
                        GamePublicVariables.highScore[j] = temp;


                        //  Player Names

                        string tempNa;
                        tempNa = GamePublicVariables.playerID[i];
                        GamePublicVariables.playerID[i] = GamePublicVariables.playerID[j];
                        GamePublicVariables.playerID[j] = tempNa;



                    }

                }

            }


            GamePublicVariables.storageDeviceDisconnected = false;
            // The save uses the same completion flag as the load, which is why it was cleared
            // above before saving.
            SaveGames.SaveHighScores(GamePublicVariables.storageDevice);

            if (!GamePublicVariables.storageDeviceDisconnected)
            {
                do
                {
                } while (GamePublicVariables.loadReadComplete == false);

                GamePublicVariables.loadReadComplete = false;
            }
            else { saveFailed = true; }


        }  // UnlockHighScoreFind()


        /// <summary>
        /// Return true if the user is signed in and allowed to purchase content.
        /// </summary>
        public static bool CanPlayerBuyGame(PlayerIndex player)
        {
            // SignedInGamers returns null when no profile is signed in for that PlayerIndex, and
            // this check turns that case into false.
            SignedInGamer gamer = Gamer.SignedInGamers[player];
            if (gamer == null)
                return false;
            if (!gamer.IsSignedInToLive)
                return false;
            return gamer.Privileges.AllowPurchaseContent;
        }

        /// <summary>
        /// A sign-out drops the storage device and clears the search and read flags, so the storage
        /// choice and file read start over; the game returns to the initial screen unless
        /// splashSoloShow is set.
        /// </summary>
        void SignedInGamer_SignedOut(object sender, SignedOutEventArgs e)
        {
            setUpSearchComplete = false;
            GamePublicVariables.storageDevice = null;
           
            scRestart = true;

            waitTimer = 0;
            GamePublicVariables.fileReadComplete = false;
            StorageDeviceSelectorShowed = false;

            if (!splashSoloShow)
            {
                currentState = GameState.StateInitialScreen;
            }

        }

        /// <summary>
        /// Does the same resets as the sign-out handler, so a newly signed-in profile also goes
        /// back through storage selection and file loading.
        /// </summary>
        void SignedInGamer_SignedIn(object sender, SignedInEventArgs e)
        {

            setUpSearchComplete = false;
            GamePublicVariables.storageDevice = null;
            
            scRestart = true;

            waitTimer = 0;
            GamePublicVariables.fileReadComplete = false;
            StorageDeviceSelectorShowed = false;

            if (!splashSoloShow)
            {
                currentState = GameState.StateInitialScreen;
            }

        }

        /// <summary>
        /// Builds ten scrolling tiles 270 apart, covering X from 0 to 2430. Each tile picks either
        /// the img1 and img3 pair or the img2 and img4 pair, so its background and atmosphere layer
        /// always match.
        /// </summary>
        void ScrollBackgroundsetUp(String img1, String img2, String img3, String img4)
        {
            for (int i = 0; i < 10; i++)
            {
                int ranNum = RandomBetweenInt(0,100);
                // Values above 50 take the first pair, so the choice is close to an even split.
                if (ranNum > 50)
                {
                    // ContentManager caches by asset name, so loading the same image for several
                    // tiles returns the same texture rather than reading it again.
                    scrollBackground[i] = Content.Load<Texture2D>(img1);
                    scrollAtmosphere[i] = Content.Load<Texture2D>(img3);
                }
                else
                {
                    scrollBackground[i] = Content.Load<Texture2D>(img2);
                    scrollAtmosphere[i] = Content.Load<Texture2D>(img4);
                }

                scrollX[i] = i * 270;
                // Background heights vary between -200 and 150, and atmosphere heights between 500
                // and 560, so repeated tiles do not line up.
                scrollY[i] = RandomBetweenInt(-200,150);
                scrollAtmosX[i] = i * 270;
                scrollAtmosY[i] = RandomBetweenInt(500,560);



            }  //for loop
        }




        /// <summary>
        /// Draws four lines of hangar help at X 600, Y 50 to 125, using spriteBatch, so it must be
        /// called between Begin and End. First it clears any help flag that no longer fits the
        /// current menu, then picks the text for hMode 0 (configure), 1 (repair) or 2 (sell).
        /// </summary>
        private void helpDisplay(int PurAcqu, int menOpt, int hMode)
        {


            bool missileHelpCw = false ;

            // Missile purchase help applies only in the purchase view (PurAcqu 0) of category 2;
            // leaving either one turns it off.
            if (missileHelpShow == true && menOpt != 2)
            {
                missileHelpShow = false;
            }


            if (missileHelpShow == true && PurAcqu != 0)
            {
                missileHelpShow = false;
            }

            // The weapon-overload and missile-sequence messages apply only in the acquired view
            // (PurAcqu 1), and the sequence message only in category 2.
            if (weaponOverload == true && PurAcqu != 1)
            {
                weaponOverload = false;
            }

            if (missileSeqHelp == true && menOpt != 2)
            {
                missileSeqHelp = false;
            }

            if (missileSeqHelp == true && PurAcqu != 1)
            {
                missileSeqHelp = false;
            }


            
            if (hMode == 0)
            {
                // The default acquired-view text appears only when neither warning is active, so a
                // warning takes over the same four lines.
                if (PurAcqu == 1 && weaponOverload == false && missileSeqHelp == false)
                {
                    spriteBatch.DrawString(ListFont, "Press A to LOAD or UNLOAD highlighted item.", new Vector2(600, 50), Color.Silver);
                    spriteBatch.DrawString(ListFont, "Press Left-Shoulder-Button to switch between Aquired Menus.", new Vector2(600, 75), Color.Silver);
                    spriteBatch.DrawString(ListFont, "Push LeftStick to the RIGHT for Purchase Menus.", new Vector2(600, 100), Color.Silver);
                    spriteBatch.DrawString(ListFont, "Press B when you have finished configuring your ship. ", new Vector2(600, 125), Color.Silver);
                }

                if (PurAcqu == 0 && menOpt == 2 && missileHelpShow == true)
                {
                    spriteBatch.DrawString(ListFont, "MISSILES HELP:  Before missile packs can be purchased you", new Vector2(600, 50), Color.Silver);
                    spriteBatch.DrawString(ListFont, "must fisrt purchse & install the appropriate missile mount.", new Vector2(600, 75), Color.Silver);
                    spriteBatch.DrawString(ListFont, "These can be found in the Equipment Menu. Only one mount", new Vector2(600, 100), Color.Silver);
                    spriteBatch.DrawString(ListFont, "and one missile pack can be installed for a mission.", new Vector2(600, 125), Color.Silver);
                    // Marking that missile help was drawn stops the default purchase text and the
                    // overload warning from being drawn over the same lines.
                    missileHelpCw = true;
                }

                if (PurAcqu == 1 && menOpt == 2 && missileSeqHelp == true)
                {
                    spriteBatch.DrawString(ListFont, "MISSILES HELP:  The missile pack cannot be loaded before the", new Vector2(600, 50), Color.Silver);
                    spriteBatch.DrawString(ListFont, "appropriate missile mount is installed. Switch to the", new Vector2(600, 75), Color.Silver);
                    spriteBatch.DrawString(ListFont, "Equipment Menu and load the mount. Only one mount and one", new Vector2(600, 100), Color.Silver);
                    spriteBatch.DrawString(ListFont, "missile pack can be installed for a mission.", new Vector2(600, 125), Color.Silver);
                    missileHelpCw = true;
                }


                if (PurAcqu == 0 && missileHelpCw == false)
                {
                    spriteBatch.DrawString(ListFont, "Press A to purchase highlighted item.", new Vector2(600, 50), Color.Silver);
                    spriteBatch.DrawString(ListFont, "Press Left-Shoulder-Button to switch between Purchase Menus.", new Vector2(600, 75), Color.Silver);
                    spriteBatch.DrawString(ListFont, "Push LeftStick to the LEFT for Aquired Items Menus.", new Vector2(600, 100), Color.Silver);
                    spriteBatch.DrawString(ListFont, "Press B when you have finished configuring your ship. ", new Vector2(600, 125), Color.Silver);
                }


                
                // If both the overload and missile-sequence flags are set in category 2, only the
                // sequence help is shown, because missileHelpCw blocks this text.
                if (PurAcqu == 1 && weaponOverload == true  && missileHelpCw == false)
                {
                    spriteBatch.DrawString(ListFont, "Maximum primary weapon load reached.", new Vector2(600, 50), Color.Silver);
                    spriteBatch.DrawString(ListFont, "Your ship has only 3 weapon bays. A single primary weapon can", new Vector2(600, 75), Color.Silver);
                    spriteBatch.DrawString(ListFont, "be loaded in each bay. In addition to this, up to 2 Drone Ships", new Vector2(600, 100), Color.Silver);
                    spriteBatch.DrawString(ListFont, "can be take on a mission. See Game Guide for more details.", new Vector2(600, 125), Color.Silver);
                }


            }  // hBay Menu == 0

            // The repair and sell modes ignore the menu and view arguments and always draw their
            // own fixed text.
            if (hMode == 1)
            {
                spriteBatch.DrawString(ListFont, "Press A to REPAIR the highlighted item.", new Vector2(600, 50), Color.Silver);
                spriteBatch.DrawString(ListFont, "The repair cost is shown in the right column.", new Vector2(600, 75), Color.Silver);
                spriteBatch.DrawString(ListFont, "The condition of each item is shown in the centre column", new Vector2(600, 100), Color.Silver);
                spriteBatch.DrawString(ListFont, "Press B when you have finished repairing your ship. ", new Vector2(600, 125), Color.Silver);
            }


            if (hMode == 2)
            {
                spriteBatch.DrawString(ListFont, "Press A to SELL the highlighted item.", new Vector2(600, 50), Color.Silver);
                spriteBatch.DrawString(ListFont, "The sale price is shown in the right column.", new Vector2(600, 75), Color.Silver);
                spriteBatch.DrawString(ListFont, "The condition of each item is shown in the centre column", new Vector2(600, 100), Color.Silver);
                spriteBatch.DrawString(ListFont, "Press B when you have finished selling items.", new Vector2(600, 125), Color.Silver);
            }
        }   // help display method







    }







}  // namespace  IxriTia
