/*
 * Advances the game by one frame as a state machine keyed on currentState. The controlling
 * player's pad is read once and the frame time is cut to whole milliseconds. Each case then
 * compares gamePadCurrentState with gamePadPreviousState to act on fresh presses, runs its own
 * timers and animations, and assigns currentState to change screen. Storage work goes through
 * SaveGames and completion flags in GamePublicVariables, and several branches spin in a loop until
 * such a flag turns true. The pad state is copied into gamePadPreviousState only after the switch,
 * so every case compares against the state of the preceding call.
 */
using System;
using System.IO;
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;
using Microsoft.Xna.Framework.Storage;

namespace IxriTia
{
    public partial class Game1
    {
        /// <summary>
        /// Allows the game to run logic such as updating the world,
        /// checking for collisions, gathering input, and playing audio.
        /// </summary>
        /// <param name="gameTime">Provides a snapshot of timing values.</param>
        protected override void Update(GameTime gameTime)
        {
            // Set on every call, so it is true from the first frame that reaches Update onward;
            // nothing in this method clears it again.
            gameStarted = true;
            // Read once per frame and shared by every case below. StateInitialScreen assigns
            // controllingPlayer to the first pad found holding Start; before that, this reads
            // whatever index controllingPlayer already holds, and StateInitialScreen polls all
            // four pads itself rather than using this value.
            gamePadCurrentState = GamePad.GetState(controllingPlayer); //Iff controlling Player set up first

            // Truncated to whole milliseconds, and every timer in this method accumulates this
            // int. At 60 frames per second each 16.67 ms frame counts as 16, so a one-second timer
            // tested with > 1000 or >= 1000 needs 63 frames, about 1.05 s of real time.
            elapsedTime = (int)gameTime.ElapsedGameTime.TotalMilliseconds;

            // Each case handles one screen. A case that assigns currentState keeps running its
            // remaining statements in the same frame, so later blocks of that case can still act
            // or even assign a different state; the new state's case first runs on the next call.
            switch (currentState)
            {
                case GameState.StateMainMenuScreen:

                    MusicPlay30To33();

                    // Sends a player who began in trial mode and is now running the full version
                    // to the instructions screen with showPurTY set, stopping cue 0 first. In that
                    // screen a B press in instruction mode 0 clears both showPurTY and
                    // trialModeWasRunning, so the redirect does not repeat once the player has
                    // come back.
                    if (!Guide.IsTrialMode && trialModeWasRunning)
                    {
                        if (musicCuePlaying[0])
                        {
                            StopMusic(musicCue[0]);
                            musicCuePlaying[0] = false;
                            musicTime = 0;
                            // 30 is the music index the menu screens start from, as the pause and
                            // hangar-bay exit paths also show; musicTime is zeroed with it so the
                            // timing of the next track on cue 0 restarts from zero.
                            musicWaveCounter = 30;
                        }
                        showPurTY = true;
                        currentState = GameState.StateInstructions;
                    }
                    else
                    {
                        showPurTY = false; // No purchase triggered thank you screen
                    }


                    // The planet is pinned to one backdrop position every frame and spun 0.002
                    // radians about Y. At 60 frames per second that is 0.12 radians a second, one
                    // full turn in about 52 seconds. The same backdrop code runs in the game-over,
                    // trial, title and instruction screens.
                    planet.position = new Vector3(-1700f, -400f, 0.0f);
                    planet.rotation.Y -= 0.002f;

                    MenuModelFlightPath();
                    // esStillAlive is reused here as a yes/no flag: the loop stops at the first
                    // live display ship, so it ends at 0 or 1. Only when none of the 12 display
                    // ships is alive does MenuDisplayModelSetUp run and restart the backdrop
                    // flight. During flight the same field holds the live-target count instead.
                    esStillAlive = 0;
                    for (int i = 0; i < 12; i++)
                    {
                        if (displayShipObject[i].alive == true)
                        {
                            esStillAlive++;
                            break;
                        }
                    }
                    if (esStillAlive == 0)
                    {
                        MenuDisplayModelSetUp();
                    }


                    // D-pad moves are edge-triggered against last frame's pad, so a held button
                    // steps once. MenuMainOption wraps through seven entries, 0 to 6: Down from 6
                    // reaches 7 and becomes 0. The move cue plays on every step, before the wrap
                    // is applied.
                    if (gamePadCurrentState.DPad.Down == ButtonState.Pressed && gamePadPreviousState.DPad.Down != ButtonState.Pressed)
                    {
                         MenuMainOption++;
                         soundBank.PlayCue("MenuMove1");
                         if (MenuMainOption == 7) { MenuMainOption = 0;}
                    }

                    if (gamePadCurrentState.DPad.Up == ButtonState.Pressed && gamePadPreviousState.DPad.Up != ButtonState.Pressed)
                    {
                         MenuMainOption--;
                         soundBank.PlayCue("MenuMove1");
                         // Up mirrors Down: from 0 the option becomes -1 and wraps to 6.
                         if (MenuMainOption < 0) { MenuMainOption = 6;}
                    }

                    // Stick auto-repeat, repeated in the other menu-type screens. While the stick
                    // is off centre tsCounter accumulates; once it is past 400 ms, tsCounter2
                    // clears both move latches each time it passes 100 ms. With 16 ms frames a
                    // held stick steps once, waits about 26 frames, then steps about every 7
                    // frames. Only an exact 0 on Y resets the latches at once; tsCounter2 keeps
                    // its partial count between holds.
                    if (gamePadCurrentState.ThumbSticks.Left.Y == 0f)
                    {
                        tsCounter = 0;
                        menuMoveDown = false;
                        menuMoveUp = false;
                    }
                    else
                    {
                        tsCounter += elapsedTime;
                        if (tsCounter > 400)
                        {
                            tsCounter2 += elapsedTime;
                            if (tsCounter2 > 100)
                            {
                                tsCounter2 = 0;
                                menuMoveDown = false;
                                menuMoveUp = false;
                            }
                        }
                    }

                    // The latches let the first tilt act at once and then block further steps
                    // until the timer above clears them. Any negative Y counts as down, however
                    // small, beyond the dead zone GamePad.GetState applies by default; the wrap at
                    // 7 matches the D-pad handling.
                    if (gamePadCurrentState.ThumbSticks.Left.Y < 0f && !menuMoveDown)
                    {
                        menuMoveDown = true;
                        MenuMainOption++;
                        soundBank.PlayCue("MenuMove1");
                        if (MenuMainOption == 7) { MenuMainOption = 0; }
                    }

                    if (gamePadCurrentState.ThumbSticks.Left.Y > 0f && !menuMoveUp)
                    {
                        menuMoveUp = true;
                        MenuMainOption--;
                        soundBank.PlayCue("MenuMove1");
                        if (MenuMainOption < 0) { MenuMainOption = 6; }
                    }

                    // A fresh A press acts on the highlighted option. unlockModeActive is cleared
                    // before the switch so that, of these options, only the unlock-level one
                    // leaves it set.
                    if (gamePadCurrentState.Buttons.A == ButtonState.Pressed && gamePadPreviousState.Buttons.A != ButtonState.Pressed)
                    {
                         soundBank.PlayCue("AButtonPress1");
                         GamePublicVariables.unlockModeActive = false;
                         switch (MenuMainOption)
                         {
                            case 0:
                                {
                                    // Starts a full-version new game. Every cue index below
                                    // musicCueMax that musicCuePlaying marks as playing is stopped
                                    // before the run is rebuilt; in trial mode this option takes
                                    // the trial-flight branch further down instead.
                                    if (!Guide.IsTrialMode)
                                    {
                                        for (int i = 0; i < musicCueMax; i++)
                                        {
                                            if (musicCuePlaying[i] == true)
                                            {
                                                StopMusic(musicCue[i]);
                                            }
                                        }
                                       trialModeWasRunning = false;   //Is a game being played (New/saved)
                                       trialModePauseBlock = false;  //Never any pause/save in trial mode
                                       unlockMode = false;
                                       // NewGameInitialState resets the run before ClearShip and
                                       // KillAllObjects empty the ship and the live objects. The
                                       // hangar-bay cursors below are assigned before PurchaseInit
                                       // and BriefingSetUp are called, so those calls run with the
                                       // default section, list window and option already in place.
                                       NewGameInitialState();         //Normal for this
                                       ClearShip();                   //clearing trial mode ship
                                       KillAllObjects();                        //Just made sure
                                       GamePublicVariables.sgSaveGameSuccessful = false;
                                       // NewGame makes the hangar bay keep helpActive on and
                                       // ignore the Y help toggle until the launch clears it.
                                       // hBayFirstVisit limits bay navigation to modes 0, 3 and 5:
                                       // Down from 0 jumps to 3 and from 3 to 5, skipping 1, 2 and
                                       // 4 until B is pressed in the bay.
                                       NewGame = true;
                                       hBayFirstVisit = true;
                                       //All Hanger Bay / Purchase and Acquire variables set for normal game play
                                       hBayOptionSelect = 0;  //Back to select Hanger Bay menu per defintion
                                       GamePublicVariables.dsWeaponDisplayCounter = 0; // Load Ship into Display HBayNormal2 Variable  
                                       hBayPurchaseMenu = 0; // Default to weapons section
                                       hBaySwitchMenu = 0; // Default to purchase section
                                       hBayAquireMenu = 0; // The 'acquire' outcome of the purchaseMenu
                                       // purchaseStart and purchaseEnd bound the slice of the
                                       // purchase list shown at once, here the first
                                       // purchaseNumToDisplay[0] rows, with purchasePointer on row
                                       // 1 while the chosen option itself starts at 0; the aquire
                                       // trio below does the same for the acquired list of section
                                       // 0.
                                       purchaseStart = 0; // Helps us to generate the 8 item limit on scroll in HBay
                                       purchaseEnd = purchaseNumToDisplay[0]; // Ditto
                                       purchasePointer = 1; // Ditto
                                       aquireStart = 0;
                                       aquireEnd = GamePublicVariables.aquireNumToDisplay[0];
                                       aquirePointer = 1;
                                       PurchaseInit();
                                       BriefingSetUp();
                                       // fileReadComplete is cleared before the bay opens, as on
                                       // the other paths that leave this menu, so a later wait on
                                       // it starts from false.
                                       GamePublicVariables.fileReadComplete = false;
                                       currentState = GameState.StateHangerBay;

                                    }
                                    else                            //Trial Mode Play
                                    {
                                       // Trial run: the hangar bay is skipped and flight starts at
                                       // once. trialModePauseBlock makes the pause screen's Y
                                       // reload do nothing, the ship comes from TrialModeLoadShip,
                                       // and every on-board slot restarts with a zero lock-out
                                       // counter and the ON label, as the full-version launch also
                                       // does.
                                       trialModePauseBlock = true; //Never any pause/save in trial mode
                                       trialModeWasRunning = true;  //Is a game being played (New/saved)
                                       NewGameInitialState();      //Zero Out variables in a new game
                                       TrialModeLoadShip();        //The preset Trial Mode Weapon Selection
                                       KillAllObjects();                        //Just made sure

                                       FireObjectSetUp();
                                       GamePublicVariables.fireCounter = 0f;
                                       GamePublicVariables.hitsCounter = 0f;
                                       kausOnB = false;
                                       for (int i = 0; i < GamePublicVariables.totalWeaponsOnBoard; i++)
                                       {
                                           dsWeaponLockOutCounter[i] = 0f;
                                           weaponOnOff[i] = "ON";
                                       }

                                       // The decoy flag and both hysteresis values are cleared, so
                                       // the trial ship starts with direct stick control rather
                                       // than the momentum mode used when defenderXHysteresis or
                                       // defenderYHysteresis is above 0.
                                       dsDecoyActive = false;

                                       defenderXHysteresis = 0f;
                                       defenderYHysteresis = 0f;

                                       // Two per-weapon-type entries are overwritten on this path:
                                       // the consumption value of type 0 and the recharge rate of
                                       // type 5. The type-5 rate also feeds the steady per-frame
                                       // drain that flight applies to types 5 and up.
                                       dsWeaponConsumpRegen[0] = 3.5f;       //Trial Mode Game Laser Replicator Loosers due to Job Selection
                                       dsWeaponRechargeRate[5] = 0.2f;       //Trial Mode Game Kaus Ammo Regeneration Rate

                                       // No shield on the trial ship, so the shield regeneration
                                       // block in flight and the LB shield toggle are both
                                       // skipped.
                                       GamePublicVariables.dsShieldPresent = false;
                                       StopMusic(musicCue[0]);
                                       musicCuePlaying[0] = false;
                                       // musicWaveCounter starts from the last wave track played;
                                       // the level step in the first flight frame then advances it
                                       // by one, wrapping 4 to 0, and the flight music restarts
                                       // its timers from zero.
                                       musicWaveCounter = musicLastWavePlayed;
                                       musicGamePlayTimer = 0;
                                       musicTime = 0;

                                       //Trial Mode Final Level Calling Reset
                                       finalLevel = false;
                                       // LevelOver makes the first flight frame run the level
                                       // step: currentLevel 3 becomes 4, esWaveInLevel becomes -1
                                       // and esWaveOver is set. The wave block then sees -1 + 1 =
                                       // 0; unless levelWaves[4] is 0 it starts the next wave,
                                       // raising esWaveCurrentInGame from 7 to 8 before
                                       // EnemyShipWaveControl is called with it.
                                       LevelOver = true;
                                       GamePublicVariables.esWaveInLevel = 0;
                                       GamePublicVariables.esWaveCurrentInGame = 7;
                                       GamePublicVariables.currentLevel = 3;  //Skip to Jobbing the Alliens as final level

                                       // A full garbage collection is forced here, while switching
                                       // screens, before the flight state begins; the hangar-bay
                                       // launch and the level end do the same.
                                       GC.Collect();
                                       currentState = GameState.StateGamePlaying; // Trial Mode Flight
                                    }
                                    break;
                                }
                            case 1:
                                {
                                    // Load Game, full version only; in trial mode the press does
                                    // nothing beyond the cue. A display ship is prepared, the
                                    // save-list window reset, and SaveGames asked to enumerate the
                                    // saves on the selected storage device.
                                    if (!Guide.IsTrialMode)
                                    {
                                        unlockMode = false;
                                        // Slot 0 of esShipObject is replaced by a display model
                                        // scaled 30 and turned 90 degrees about Y, shown while the
                                        // save list is up.
                                        esShipObject[0] = new GameObject();
                                        if (!unlockMode)
                                        {
                                             esShipObject[0].model = Content.Load<Model>("Models\\Fighter5Display");
                                        }
                                        else
                                        {
                                             esShipObject[0].model = Content.Load<Model>("Models\\Defender7Display");
                                        }
                                       esShipObject[0].rotation = new Vector3(MathHelper.ToRadians(0.0f), MathHelper.ToRadians(90.0f), 0.0f);
                                       esShipObject[0].scale = 30.0f;
                                       // sgNumToDisplay sets an 18-row window over the save list:
                                       // saveGameStartFile 0, saveGameEndFile 18 and the pointer
                                       // on row 1. menuOptionsMax of 100 is the bound the load and
                                       // delete screens test before playing the move cue, so the
                                       // cue sounds only while a step below option 99 is possible.
                                       sgNumToDisplay = 18;

                                       saveGameStartFile = 0;
                                       saveGameEndFile = sgNumToDisplay;
                                       saveGamePointer = 1;
                                       menuOptionsMax = 100;
                                       MenuLoadGameOption = 0;

                                       GamePublicVariables.deleteReadComplete = false;
                                       GamePublicVariables.deleteReadRequest = false;
                                       // Only loadReadRequest is left true, which tells the
                                       // completion check at the end of this menu case to open
                                       // StateLoadGame rather than StateDeleteGame.
                                       GamePublicVariables.loadReadRequest = true;
                                       GamePublicVariables.loadReadComplete = false;
                                       GamePublicVariables.storageDeviceDisconnected = false;
                                       // storageDeviceDisconnected is cleared right before the
                                       // call, so a true value afterwards reports this attempt
                                       // rather than an earlier one.
                                       SaveGames.ExtractSavedGames(GamePublicVariables.storageDevice);
                                       if (!GamePublicVariables.storageDeviceDisconnected)
                                       {
                                          // Blocks this Update call, and so the whole game loop,
                                          // until loadReadComplete turns true. The request flag is
                                          // still set, so the completion check at the end of this
                                          // menu case switches to StateLoadGame in this same
                                          // frame.
                                          while (GamePublicVariables.loadReadComplete == false)
                                          {
                                             //Waiting... Here while menu screen is static and Ship Model Rotates
                                          }

                                       }
                                       else
                                       {
                                           ReadInstructionFile(7);
                                           instStart = 0;
                                           instEnd = storyLineNum;
                                           currentState = GameState.StateStorageDeviceDisconnected;
                                       }
                                    }
                                    break;
                                }
                            case 2:
                                {
                                    if (!Guide.IsTrialMode)
                                    {
                                        // Delete Game mirrors Load Game, with the confirmation
                                        // flags cleared first so no earlier prompt carries over,
                                        // and the same display ship and 18-row save window.
                                        confirmDelete = false;
                                        displayDelCon = false;
                                        unlockMode = false;
                                        esShipObject[0] = new GameObject();
                                         esShipObject[0].model = Content.Load<Model>("Models\\Fighter5Display");
                                       esShipObject[0].rotation = new Vector3(MathHelper.ToRadians(0.0f), MathHelper.ToRadians(90.0f), 0.0f);
                                       esShipObject[0].scale = 30.0f;
                                       sgNumToDisplay = 18;

                                       saveGameStartFile = 0;
                                       saveGameEndFile = sgNumToDisplay;
                                       saveGamePointer = 1;
                                       MenuLoadGameOption = 0;
                                       menuOptionsMax = 100;

                                       GamePublicVariables.loadReadRequest = false;
                                       GamePublicVariables.loadReadComplete = false;
                                       // deleteReadRequest is the flag left true here, so the
                                       // completion check at the end of this menu case routes to
                                       // StateDeleteGame.
                                       GamePublicVariables.deleteReadRequest = true;
                                       GamePublicVariables.deleteReadComplete = false;
                                       GamePublicVariables.storageDeviceDisconnected = false;
                                       SaveGames.ExtractSavedGames(GamePublicVariables.storageDevice);
                                       if (!GamePublicVariables.storageDeviceDisconnected)
                                       {
                                           // As with loading, this spins until deleteReadComplete
                                           // is true, and the completion check at the end of the
                                           // case then opens the delete screen in the same frame.
                                           while (GamePublicVariables.deleteReadComplete == false)
                                           {
                                               //Waiting... Here while menu screen is static and Ship Model Rotates
                                           }
                                       }
                                        else
                                        {
                                           ReadInstructionFile(7);
                                           instStart = 0;
                                           instEnd = storyLineNum;
                                           currentState = GameState.StateStorageDeviceDisconnected;
                                        }
                                    }
                                    break;
                                }
                            case 3:
                                {
                                    // The options screen opens directly; its B press writes the
                                    // settings and returns here once the write completes.
                                    GamePublicVariables.fileReadComplete = false;
                                    currentState = GameState.StateOptions;

                                    break;
                                }
                            case 4://Unlockable Level G-34 
                                {
                                    // Unlock level, full version: unlockMode stays true into
                                    // StateLoadGame, where a finished load calls UnlockLevelSetUp.
                                    // unlockModeActive is cleared again by the completion check
                                    // when the load screen opens.
                                    if (!Guide.IsTrialMode)
                                    {
                                        unlockMode = true;
                                        GamePublicVariables.unlockModeActive = true;
                                        esShipObject[0] = new GameObject();
                                         // The save list on this path shows the Defender7Display
                                         // model instead of the Fighter5Display one used for plain
                                         // loading and deleting.
                                         esShipObject[0].model = Content.Load<Model>("Models\\Defender7Display");
                                       esShipObject[0].rotation = new Vector3(MathHelper.ToRadians(0.0f), MathHelper.ToRadians(90.0f), 0.0f);
                                       esShipObject[0].scale = 30.0f;
                                       sgNumToDisplay = 18;

                                       saveGameStartFile = 0;
                                       saveGameEndFile = sgNumToDisplay;
                                       saveGamePointer = 1;
                                       menuOptionsMax = 100;
                                       MenuLoadGameOption = 0;

                                       GamePublicVariables.deleteReadComplete = false;
                                       GamePublicVariables.deleteReadRequest = false;
                                       GamePublicVariables.loadReadRequest = true;
                                       GamePublicVariables.loadReadComplete = false;
                                       GamePublicVariables.storageDeviceDisconnected = false;
                                       SaveGames.ExtractSavedGames(GamePublicVariables.storageDevice);
                                       if (!GamePublicVariables.storageDeviceDisconnected)
                                       {
                                          while (GamePublicVariables.loadReadComplete == false)
                                          {
                                             //Waiting... Here while menu screen is static and Ship Model Rotates
                                          }   
                                       }
                                        else
                                        {
                                           ReadInstructionFile(7);
                                           instStart = 0;
                                           instEnd = storyLineNum;
                                           currentState = GameState.StateStorageDeviceDisconnected;
                                        }

                                    }
                                    else
                                    {
                                        // In trial mode the unlock option goes straight to the
                                        // hangar bay with an emptied ship, a credit of 100000, a
                                        // load cap of 300 in missionLoadMax[0] and the stock
                                        // section selected.
                                        ClearShip();
                                        // Only entry 0 of missionLoadMax is changed here;
                                        // StateUnlockedLevel's Back and B exits copy
                                        // missionLoadMaxCopy back over entries 0 to 26.
                                        missionLoadMax[0] = 300;
                                         GamePublicVariables.credit = 100000;
                                         hBayOptionSelect = 0;  //Back to select Hanger Bay menu per defintion
                                         hBayPurchaseMenu = 1; // Default to stock section
                                         hBaySwitchMenu = 0; // Default to purchase section
                                         hBayAquireMenu = 0; // The 'acquire' outcome of the purchaseMenu
                                         purchaseStart = 0; // Helps us to generate the 8 item limit on scroll in HBay
                                         purchaseEnd = purchaseNumToDisplay[0]; // Ditto
                                         purchasePointer = 1; // Ditto
                                         aquireStart = 0;
                                         aquireEnd = GamePublicVariables.aquireNumToDisplay[0];
                                         aquirePointer = 1;
                                         PurchaseInit();
                                         // enteredHBay starts the bay's music hand-over: cue 0
                                         // fades out over 4000 ms, then the bay track starts and
                                         // fades up.
                                         enteredHBay = true;
                                         currentState = GameState.StateHangerBay;
                                    }
                                    break;
                                }
                            case 5:
                                {
                                    // Opens the instruction menu in mode 0 with an 18-line text
                                    // window; StateInstructions keeps this mode until A picks a
                                    // topic.
                                    instrMode = 0;
                                    instStart = 0;
                                    instEnd = 18;
                                    currentState = GameState.StateInstructions;
                                    break;
                                }
                            case 6:
                                {
                                    // StateExitGame asks for confirmation: A there calls Exit and
                                    // B returns to this menu.
                                    currentState = GameState.StateExitGame;
                                    break;
                                }
                            default:
                                {
                                    // Reached only if MenuMainOption lies outside 0 to 6, which
                                    // the wrapping above keeps it from reaching through this menu.
                                    Exit();
                                    break;
                                }
                         } // End of menu switch
                    }

                // Though indented at the switch's level, this Y check and the two completion
                // checks below still belong to the main-menu case, which ends at the break after
                // them. In trial mode Y offers the purchase.
                if (gamePadCurrentState.Buttons.Y == ButtonState.Pressed && gamePadPreviousState.Buttons.Y != ButtonState.Pressed)
                {
                    if (Guide.IsTrialMode)
                    {
                        // CanPlayerBuyGame decides eligibility for the controlling player. On
                        // success trialModeWasRunning is set before the marketplace opens, so once
                        // the game is no longer in trial mode the redirect at the top of this case
                        // shows the thank-you instructions; otherwise playerIneligible is set.
                        purchaseOK = CanPlayerBuyGame(controllingPlayer);
                        if (purchaseOK)
                        {
                            playerIneligible = false;
                            trialModeWasRunning = true;
                            soundBank.PlayCue("AButtonPress1");
                           Guide.ShowMarketplace(controllingPlayer);
                        }
                        else
                        {
                            playerIneligible = true;
                        }
                    }
                }


                // Enumeration finished: the request flag picks the load screen. loadReadComplete
                // is cleared first because StateLoadGame also reacts to it and would otherwise
                // jump straight into the hangar bay on its first frame.
                if (GamePublicVariables.loadReadComplete == true && GamePublicVariables.loadReadRequest == true)
                {
                    GamePublicVariables.loadReadComplete = false;
                    GamePublicVariables.unlockModeActive = false;
                    currentState = GameState.StateLoadGame;
                }

                // The delete screen likewise returns to the main menu when it sees
                // deleteReadComplete, so the flag is cleared before the state changes.
                if (GamePublicVariables.deleteReadRequest == true && GamePublicVariables.deleteReadComplete == true)
                {
                    GamePublicVariables.deleteReadComplete = false;
                    GamePublicVariables.unlockModeActive = false;
                    currentState = GameState.StateDeleteGame;
                }

                break;

                case GameState.StateGamePlaying:

                // The system guide opening mid-flight suspends play: rumble stops, menuDrawAlpha
                // is set to 255, and suspendStateID records this state so an A press in
                // StateSuspendGame returns here. The rest of this frame's flight code still runs.
                if (Guide.IsVisible )
                {
                    suspendStateID = "StateGamePlaying";
                    GamePad.SetVibration(controllingPlayer, 0.0f, 0.0f);
                    menuDrawAlpha = 255;
                    currentState = GameState.StateSuspendGame;
                }

                // Start is read from a fresh GetState and tested as held rather than as a new
                // press, so it pauses on any frame it is down; StateInterrupted resumes on A.
                GamePadState gpDummy = GamePad.GetState(controllingPlayer);
                if (gpDummy.Buttons.Start == ButtonState.Pressed)
                {
                    GamePad.SetVibration(controllingPlayer, 0.0f, 0.0f); // Rumble off!
                    menuDrawAlpha = 255;
                    currentState = GameState.StateInterrupted;
                }


                // Horizontal movement, skipped while dsHeld is true. With defenderXHysteresis
                // above 0 the stick feeds a momentum value hystX, which then scales dsVelocity;
                // otherwise the stick scales dsVelocity directly and the ship stops as soon as the
                // stick is centred.
                if (!dsHeld)
                {
                    if (defenderXHysteresis > 0f)
                    {
                        // Momentum mode adds 0.6 of the stick to hystX before moving, and the
                        // block below adds a further stick / 100 and clamps to ±0.5. With hystX at
                        // 0.5 and the stick full right, the ship moves 1.1 × dsVelocity this frame
                        // and hystX then clamps back to 0.5.
                        hystX += gamePadCurrentState.ThumbSticks.Left.X * 0.6f;
                        defenderShip.position.X += hystX * dsVelocity;
                    }
                    else 
                    {
                        defenderShip.position.X += gamePadCurrentState.ThumbSticks.Left.X * dsVelocity;
                    }

                    // Yaw follows X position linearly, dsM degrees per world unit plus dsC, so the
                    // ship's heading depends on where it is rather than on the stick.
                    defenderShip.rotation.Y = MathHelper.ToRadians(defenderShip.position.X * dsM + dsC);

                    // for particle emission use the ds ship x and y 3d positions to trasnpose to 2d space
                    defender2DXPos = defenderShip.position.X * coordinateX2D_M + coordinateX2D_C;
                    // Together with the X line above, a linear map from world X and Y to screen
                    // pixels; it is recomputed after each axis moves so the particles below spawn
                    // from the updated 2D point.
                    defender2DYPos = defenderShip.position.Y * coordinateY2D_M + coordinateY2D_C;

                    // A bit of thruster smoke, and corresponding frame displace
                    if (gamePadCurrentState.ThumbSticks.Left.X < 0)
                    {
                        // Thruster puffs: at the ship's 2D point when stick X is negative and 50
                        // px to its left when positive, each time one 12 px above and one 10 px
                        // below centre, spawned on every frame the stick is held.
                        ParticleInitiate(8, (int)defender2DXPos, (int)defender2DYPos - 12);
                        ParticleInitiate(8, (int)defender2DXPos, (int)defender2DYPos + 10);
                    }
                    if (gamePadCurrentState.ThumbSticks.Left.X > 0)
                    {
                        ParticleInitiate(8, (int)defender2DXPos - 50, (int)defender2DYPos - 12);
                        ParticleInitiate(8, (int)defender2DXPos - 50, (int)defender2DYPos + 10);
                    }

                    if (defenderXHysteresis > 0f)
                    {
                        // With momentum on, releasing the stick decays hystX toward 0 by 0.007 a
                        // frame and snaps it at 0. From the 0.5 clamp, a released stick takes 72
                        // frames, about 1.2 s at 60 frames per second, to stop the drift.
                        hystX += gamePadCurrentState.ThumbSticks.Left.X / 100f;
                        hystX = MathHelper.Clamp(hystX, -(0.5f), 0.5f);
                        if (gamePadCurrentState.ThumbSticks.Left.X == 0)
                        {
                            if (hystX > 0f)
                            {
                                hystX += -(0.007f);
                                if (hystX < 0f) { hystX = 0f; }
                            }
                            if (hystX < 0f)
                            {
                                // Subtracting -0.007 raises a negative hystX toward 0, the mirror
                                // of the step above.
                                hystX -= -(0.007f);
                                if (hystX > 0f) { hystX = 0f; }
                            }
                        }
                    }
                }

                if (!dsHeld)
                {
                    if (defenderYHysteresis > 0f)
                    {
                        // Vertical movement uses the same scheme with hystY and
                        // defenderYHysteresis, and the same dsVelocity scale.
                        hystY += gamePadCurrentState.ThumbSticks.Left.Y * 0.6f;
                        defenderShip.position.Y += hystY * dsVelocity;
                    }
                    else
                    {
                        defenderShip.position.Y += gamePadCurrentState.ThumbSticks.Left.Y * dsVelocity;
                    }
                    // for particle emission use the ds ship x and y 3d positions to trasnpose to 2d space
                    defender2DXPos = defenderShip.position.X * coordinateX2D_M + coordinateX2D_C;
                    defender2DYPos = defenderShip.position.Y * coordinateY2D_M + coordinateY2D_C;

                    // A bit of thruster smoke, and corresponding frame displace
                    if (gamePadCurrentState.ThumbSticks.Left.Y < 0)
                    {
                        // Vertical puffs sit 20 px left of the ship's 2D point, 35 px above it for
                        // negative stick Y and 35 px below for positive.
                        ParticleInitiate(8, (int)defender2DXPos - 20, (int)defender2DYPos - 35);
                    }
                    if (gamePadCurrentState.ThumbSticks.Left.Y > 0)
                    {
                        ParticleInitiate(8, (int)defender2DXPos - 20, (int)defender2DYPos + 35);
                    }

                    if (defenderYHysteresis > 0f)
                    {
                        // hystY clamps to ±0.5 and decays exactly as hystX does, 0.007 a frame
                        // toward 0 while stick Y is exactly 0.
                        hystY += gamePadCurrentState.ThumbSticks.Left.Y / 100f;
                        hystY = MathHelper.Clamp(hystY, -(0.5f), 0.5f);
                        if (gamePadCurrentState.ThumbSticks.Left.Y == 0)
                        {
                            if (hystY > 0f)
                            {
                                hystY += -(0.007f);
                                if (hystY < 0f) { hystY = 0f; }
                            }
                            if (hystY < 0f)
                            {
                                hystY -= -(0.007f);
                                if (hystY > 0f) { hystY = 0f; }
                            }
                        }
                    }
                }


                //Hold Timers on each of the weapons board
                for (int i = 0; i < GamePublicVariables.totalWeaponsOnBoard; i++)
                {
                    // Every on-board slot's timer grows each frame, fired or not; a shot below
                    // resets only its own slot, so each slot keeps its own rate of fire.
                    dsWeaponTimer[i] += elapsedTime;    //Transferred to new ROF / Weapon specific governor
                }
                
                // Holding the right trigger fires every slot that passes all five tests: lock-out
                // counter below its type's limit, timer at least weaponFireDelay for the slot, not
                // down, not recharging and switched on. The trigger is tested as held, so fire
                // repeats at each slot's own rate.
                if (gamePadCurrentState.Triggers.Right > 0 )
                {
                    for (int w = 0; w < GamePublicVariables.totalWeaponsOnBoard; w++)
                    {
                        // totalWeapons maps slot w to a weapon type; dsWeaponLockOutValue is
                        // looked up by that type, while the counters, timers and flags are kept
                        // per slot.
                        int wEnum = GamePublicVariables.totalWeapons[w];
                        if (dsWeaponLockOutCounter[w] < dsWeaponLockOutValue[wEnum] && dsWeaponTimer[w] >= weaponFireDelay[w] && weaponDown[w] == false &&
                        weaponRecharging[w] == false && weaponActive[w] == true)
                        {
                            // Every branch, default included, does the same three things: reset
                            // the slot timer, spawn a shot through dsFireObjInitiate and run
                            // FireAccuracyCheck. Example: with a weaponFireDelay of 200 and 16 ms
                            // frames, the timer first reaches 200 on the 13th frame (208), so the
                            // slot fires about every 13 frames.
                            switch (wEnum)
                            {
                                case 0:
                                    {
                                        dsWeaponTimer[w] = 0;
                                        dsFireObjInitiate(wEnum, w);
                                        FireAccuracyCheck();
                                        break;
                                    }
                                case 1:
                                    {
                                        dsWeaponTimer[w] = 0;
                                        dsFireObjInitiate(wEnum, w);
                                        FireAccuracyCheck();
                                        break;
                                    }
                                case 2:
                                    {
                                        dsWeaponTimer[w] = 0;
                                        dsFireObjInitiate(wEnum, w);
                                        FireAccuracyCheck();
                                        break;
                                    }
                                case 3:
                                    {
                                        dsWeaponTimer[w] = 0;
                                        dsFireObjInitiate(wEnum, w);
                                        FireAccuracyCheck();
                                        break;
                                    }
                                default:
                                    {
                                        dsWeaponTimer[w] = 0;
                                        dsFireObjInitiate(wEnum, w);
                                        FireAccuracyCheck();
                                        break;
                                    }
                            }
                        }
                    }
                }

                // Clicking the right stick toggles the missile target cross, only while a missile
                // type is loaded (missileOB of -99 marks none). Turning it on needs a missile slot
                // of the loaded type that is not alive and at least one live target.
                if (gamePadCurrentState.Buttons.RightStick == ButtonState.Pressed && gamePadPreviousState.Buttons.RightStick != ButtonState.Pressed)
                {
                    if (missileOB >= 0)
                    {
                        if (targetCrossOn)
                        {
                            targetCrossOn = false;
                        }
                        else
                        {
                            for (int m = 0; m < dsBigMissileMaxNum[missileOB]; m++)
                            {
                                if (bigMissile[m].alive == false)
                                {
                                    // Targets are re-sorted on the spot; the cross locks onto
                                    // entry 0 of esSortPos, and bmNT, the missile's initial
                                    // target, is set to the same object.
                                    SortTargets();
                                    if (esStillAlive != 0)
                                    {
                                        targetCrossOn = true;
                                        esTrackingPointer = 0; // First Target in Sort Queue
                                        bmNT = esSortPos[esTrackingPointer]; // Missile initial target
                                        targetCrossTrackObj = esSortPos[esTrackingPointer];
                                    }
                                }
                            }
                        }
                    }
                }

                // Tilting the right stick on Y steps the target along the sorted list each time
                // thumbStickTimer passes 150 ms while the cross is on. The timer is reset only
                // when it passes, so time left from an earlier tilt counts toward the next step.
                if (gamePadCurrentState.ThumbSticks.Right.Y != 0)
                {
                     thumbStickTimer += elapsedTime;
                     targetLocated = false;
                     if (thumbStickTimer > 150 && targetCrossOn)
                     {
                        thumbStickTimer = 0;
                        
                        for (int m = 0; m < dsBigMissileMaxNum[missileOB]; m++)
                        {
                            if (bigMissile[m].alive == false)
                            {
                                // Negative Y moves to the first entry of esSortY whose value is
                                // greater than the current target's. Example: esSortY of {100,
                                // 250, 400} with the pointer on 250 moves it to index 2. When no
                                // entry is greater the pointer stays, and is reset to 0 only if it
                                // now lies at or past esStillAlive.
                                if (gamePadCurrentState.ThumbSticks.Right.Y < 0)
                                {
                                    SortTargets();
                                    if (esStillAlive != 0) //Are there targets on the screen?
                                    {
                                        float tempYHigh = esSortY[esTrackingPointer];
                                        for (int i = 0; i < esStillAlive; i++)
                                        {
                                            if (esSortY[i] > tempYHigh)
                                            {
                                                esTrackingPointer = i;
                                                break;
                                            }
                                        }
                                        if (esTrackingPointer >= esStillAlive) { esTrackingPointer = 0; } // If still we havent found
                                        bmNT = esSortPos[esTrackingPointer];
                                        targetCrossTrackObj = esSortPos[esTrackingPointer];
                                        targetLocated = true;
                                        // This break leaves the missile-slot loop after the first
                                        // successful step, so one tilt moves the cross once.
                                        break;
                                    } 
                                    else // No targets on screen
                                    {
                                        // No live target: the cross is dropped, and the next
                                        // missile-slot pass finds none either.
                                        targetCrossOn = false;
                                    }
                                }
                                else //Stick Pressed down on Y
                                {

                                    // Positive Y picks the entry just before the first one whose
                                    // value is at least the current target's. With {100, 250, 400}
                                    // and the pointer on 250, the first match is index 1, so the
                                    // pointer becomes 0. From index 0 the first match is 0 itself,
                                    // giving -1, which rolls over below.
                                    SortTargets();
                                    if (esStillAlive != 0) //Are there targets on the screen?
                                    {
                                        float tempYLow = esSortY[esTrackingPointer];
                                        for (int i = 0; i < esStillAlive; i++)
                                        {
                                            if (esSortY[i] >= tempYLow)
                                            {
                                                esTrackingPointer = i - 1;
                                                break;
                                            }
                                        }
                                        // Rollover: the pointer and both target references jump to
                                        // the last live entry, esStillAlive - 1; this break also
                                        // leaves the slot loop, with targetLocated left false.
                                        if (esTrackingPointer < 0) //If still we havent found - rollover with preset to last array val
                                        {
                                            bmNT = esSortPos[esStillAlive -1];
                                            esTrackingPointer = esStillAlive - 1;
                                            targetCrossTrackObj = esSortPos[esTrackingPointer];
                                            break;
                                        } //Handling the rollover
                                        bmNT = esSortPos[esTrackingPointer];
                                        targetCrossTrackObj = esSortPos[esTrackingPointer];
                                        targetLocated = true;
                                        break;
                                    } 
                                    else // No targets on screen
                                    {
                                        targetCrossOn = false;
                                    }
                                } // End of stick selector if rightstick in
                                if (targetLocated == true) { break; } // exit loop
                            }
                        }
                     }
                }

                // LB toggles the shield, only when one is fitted and it is not knocked down; while
                // shieldDown is true the press is ignored and the recovery block further down
                // switches it back on.
                if (gamePadCurrentState.Buttons.LeftShoulder == ButtonState.Pressed && gamePadPreviousState.Buttons.LeftShoulder != ButtonState.Pressed)// Shield Controls
                {
                    if (GamePublicVariables.dsShieldPresent && shieldDown == false)
                    {
                        if (dsShieldOn == true)
                        {

                           dsShieldOn = false;
                        }
                        else
                        {

                           dsShieldOn = true;
                        }
                    }
                }

                // A missile fires on the frame the left trigger leaves exactly 0, so holding it
                // does not repeat. It also needs the cross on and missilesRemaining above 0, and
                // it uses the first missile slot that is not alive.
                if (gamePadCurrentState.Triggers.Left > 0)
                {
                    if (gamePadPreviousState.Triggers.Left == 0 && targetCrossOn && GamePublicVariables.missilesRemaining > 0) // Fire the big bad weapon!! ( But only if released)
                    {
                        for (int ml = 0; ml < dsBigMissileMaxNum[missileOB]; ml++)
                        {
                            if (bigMissile[ml].alive == false)
                            {
                                // Missile type 2 also arms the decoy and resets
                                // proximaDamageCount; any other type clears the decoy flag.
                                if (missileOB == 2)
                                {
                                    dsDecoyActive = true;
                                    proximaDamageCount = 0;

                                }
                                else
                                {
                                    dsDecoyActive = false;
                                }
                                // The count is reduced before FireBigDefenderMissile, and the
                                // break limits each pull to one missile.
                                GamePublicVariables.missilesRemaining = GamePublicVariables.missilesRemaining - 1;
                                FireBigDefenderMissile(ml);
                                break;
                            }
                        }
                    }
                }

                //WEAPON ALIGN
                if (gamePadCurrentState.DPad.Down == ButtonState.Pressed && wepAlign == true)
                {
                    // Weapon alignment, active only while wepAlign is set: the D-pad is tested as
                    // held, so the offsets of slots 1 and 2 move one unit a frame in mirror image.
                    // Slot 1 stays within 26 to 47 and slot 2 within -47 to -26; from 30 and -30,
                    // four frames of Down reach 26 and -26 and stop there.
                    dsWeaponOffsetY[1]--;
                    dsWeaponOffsetY[2]++;
                    if (dsWeaponOffsetY[1] <= 26) { dsWeaponOffsetY[1] =  26; }
                    if (dsWeaponOffsetY[2] >= -26) { dsWeaponOffsetY[2] = -26; }
                 }
                if (gamePadCurrentState.DPad.Up == ButtonState.Pressed && wepAlign == true)
                {
                    dsWeaponOffsetY[1]++;
                    dsWeaponOffsetY[2]--;
                    if (dsWeaponOffsetY[1] >= 47) { dsWeaponOffsetY[1] =  47; }
                    if (dsWeaponOffsetY[2] <= -47) { dsWeaponOffsetY[2] = -47; }
                }

                // B switches the weapon shown in dsWeaponFireDisplay[0] on or off, refused while
                // that slot is recharging or down. weaponDisable is one shared flag rather than
                // one per slot; it records the last switch made through this button.
                if (gamePadCurrentState.Buttons.B == ButtonState.Pressed && gamePadPreviousState.Buttons.B != ButtonState.Pressed) // TOGGLE WEAPON ON / OFF
                {
                    for (int i = 0; i < GamePublicVariables.totalWeaponsOnBoard; i++)
                    {
                        if (GamePublicVariables.dsWeaponFireDisplay[0] == i)
                        {
                            if (weaponDisable)
                            {
                                if (!weaponRecharging[i] && !weaponDown[i])
                                {
                                    weaponOnOff[i] = "ON";
                                    weaponDisable = false;
                                    weaponActive[i] = true;
                                }
                            }
                            else
                            {
                                if (!weaponRecharging[i] && !weaponDown[i])
                                {
                                    weaponDisable = true;
                                    weaponOnOff[i] = "OFF";
                                    weaponActive[i] = false;
                                }
                            }
                        }
                    }
                }
                
                // X flips drawESBar on each fresh press.
                if (gamePadCurrentState.Buttons.X == ButtonState.Pressed && gamePadPreviousState.Buttons.X != ButtonState.Pressed)
                {
                    if (GamePublicVariables.drawESBar)
                    {
                        GamePublicVariables.drawESBar = false;
                    }
                    else
                    {
                        GamePublicVariables.drawESBar = true;
                    }
                }

                // Hull at zero ends the mission: missionFailed and esWaveOver are set and
                // StateFailedFade chosen. The rest of this frame still runs, and the wave block
                // below sees missionFailed and calls FailFadeInitiate.
                if (GamePublicVariables.hullRemaining <= 0f)
                {
                    missionFailed = true;
                    esWaveOver = true;
                    GamePad.SetVibration(controllingPlayer, 0.0f, 0.0f);
                    currentState = GameState.StateFailedFade;
                }

                ///////////////////////////////////// Play Music /////////////////////
                if (musicGamePlayingStart)
                {
                    // Set by the pause screen's resume: the music volume returns to
                    // musicFadeVolume and track musicWaveCounter restarts on cue 0 with its timers
                    // zeroed; the flag is then cleared so this runs once per resume.
                    GamePublicVariables.musicVolume = musicFadeVolume;
                    musicCategory.SetVolume(GamePublicVariables.musicVolume);
                    musicCue[0] = Play(musicWaveFile[musicWaveCounter]);
                    musicCategory.SetVolume(GamePublicVariables.musicVolume);
                    musicCuePlaying[0] = true;
                    musicGamePlayTimer = 0;
                    musicTime = 0;
                    musicGamePlayingStart = false;
                }

                ///////////////////////////////////////////////////////////////////
                defender2DXPos = defenderShip.position.X * coordinateX2D_M + coordinateX2D_C;
                defender2DYPos = defenderShip.position.Y * coordinateY2D_M + coordinateY2D_C;

                // The ship is kept inside the play area after both axes have moved: Y between
                // clampY and mSYTop, X with a 100-unit margin inside mSXLeft and mSXRight. The 2D
                // position just above is taken before this clamp.
                defenderShip.position.Y = MathHelper.Clamp(defenderShip.position.Y, clampY, mSYTop);
                defenderShip.position.X = MathHelper.Clamp(defenderShip.position.X, mSXLeft+100, mSXRight-100);

                // Level step. LevelOver is cleared first so this runs once; currentLevel advances,
                // and beyond 28 StateGameOver is chosen. esWaveInLevel of -1 makes the wave block
                // below compute 0 for the first wave of the new level.
                if (LevelOver)
                {
                    LevelOver = false;  //Always needed

                    GamePublicVariables.currentLevel++;
                    if (GamePublicVariables.currentLevel > 28)
                    {
                        currentState = GameState.StateGameOver; // Game Over Redirect
                    }
                    esWaveOver = true; // Wave Over which in this algorythm is one ship coming in a bosst must follow immediately
                    GamePublicVariables.esWaveInLevel = -1; //So the next wave counter is primed with zeros!!
                    // The in-flight music track cycles 0 to 4: a counter of 4 becomes 5 and wraps
                    // to 0.
                    musicWaveCounter++; // Next wave between
                    if (musicWaveCounter > 4) { musicWaveCounter = 0; }

                    
                }
                // Wave end, whether from the level step or the hull check. Three separate tests
                // follow rather than an else-if chain: a mid-wave scene for a surviving player on
                // any wave but the level's last, the failure fade, and then either the level end
                // or, for other waves, the setup of the next wave.
                if (esWaveOver)
                {
                    GamePad.SetVibration(controllingPlayer, 0.0f, 0.0f);
                    // musicLastWavePlayed keeps the current track within 0 to 4; the trial start
                    // and the hangar-bay launch restart the flight music from it.
                    musicLastWavePlayed = (musicWaveCounter);
                    if (musicLastWavePlayed > 4)
                    {
                        musicLastWavePlayed = 0;
                    }
//////////////CHECK IF BOSS REQUIRED

                        if (!missionFailed && GamePublicVariables.esWaveInLevel + 1 != levelWaves[GamePublicVariables.currentLevel])
                        {
                            // A surviving player on any wave but the level's last sees the
                            // mid-wave scene: the display ship is placed at scale 65, yawed 190
                            // degrees, and the fade values reset before StateMidwave is chosen.
                            defenderShipDisplay.scale = 65;
                            defenderShipDisplay.position = new Vector3(600f, 0f, 1000f);
                            defenderShipDisplay.rotation = new Vector3(0f, MathHelper.ToRadians(190f), 0f);
                            fadeOutAlpha = 0;
                            fadeOutTimer = 0;

                            // The scene's flight is randomised: forward speed 10 to 35 units a
                            // frame, yaw and roll rates 0.0004 to 0.0012 radians a frame; midWaveX
                            // is replaced by a fixed 6 in StateMidwave.
                            midWaveX = RandomBetweenFloat(3f, 9f);
                            midWaveY = RandomBetweenFloat(0.0004f, 0.0012f);
                            midWaveZ = RandomBetweenFloat(0.0004f, 0.0012f);
                            midWaveZAcc = RandomBetweenFloat(10f, 35f);
                            rndWave = RandomBetweenInt(1, 3);
                            // A result below 2 flips both rates negative, so the display ship can
                            // turn either way.
                            if (rndWave < 2)
                            {
                                midWaveY *= -1;
                                midWaveZ *= -1;
                            }
                            //Bugfix - voice in following screen
                            voiceNumEngage++;
                            // Engage voices cycle through files 5 to 9: the counter goes up before
                            // use and 10 wraps to 5, so a counter of 9 plays file 5 next.
                            if (voiceNumEngage >= 10)
                            {
                                voiceNumEngage = 5;
                            }
                            // Voices play on cue slot 1, leaving cue 0 to the music; the
                            // briefing's A press stops slot 1.
                            musicCue[1] = Play(voiceFile[voiceNumEngage]);
                            musicCuePlaying[1] = true;
                            currentState = GameState.StateMidwave;

                        }
                        // A failed mission starts the wreck fade; the later tests of this wave
                        // block still run in this frame.
                        if (missionFailed)
                        {
                            FailFadeInitiate();
                            currentState = GameState.StateFailedFade;
                        }

                        // Last wave of the level. Example: with levelWaves[L] of 3, esWaveInLevel
                        // runs 0, 1, 2; when wave 2 ends, 2 + 1 = 3 matches and the level closes,
                        // while at the end of waves 0 and 1 the else branch sets up the next wave.
                        if (GamePublicVariables.esWaveInLevel + 1 == levelWaves[GamePublicVariables.currentLevel])
                        {
                            // All live objects are removed and both beams switched off before the
                            // storage lookup.
                            KillAllObjects();
                            beam8On = false;
                            beam9On = false;

                            GamePublicVariables.fileReadComplete = false;
                            GamePublicVariables.storageDeviceDisconnected = false;
                            // XBoxFindFileInDirectory is started and this call spins until
                            // fileReadComplete turns true, unless the device is reported
                            // disconnected.
                            SaveGames.XBoxFindFileInDirectory(GamePublicVariables.storageDevice);
                            if (!GamePublicVariables.storageDeviceDisconnected)
                            {
                                while (GamePublicVariables.fileReadComplete == false)
                                {
                                    // Wait untill file read!
                                }
                            }
                            else
                            {
                                ReadInstructionFile(7);
                                instStart = 0;
                                instEnd = storyLineNum;
                                currentState = GameState.StateStorageDeviceDisconnected;
                            }

                            if (!missionFailed)
                            {
                                // On success the station and the display ship are placed for the
                                // return scene, with the fade values reset.
                                spaceStation.position = new Vector3(2400f, 250f, -4500f);
                                defenderShipDisplay.scale = 32;
                                defenderShipDisplay.position = new Vector3(-400f, 0f, 1000f);
                                defenderShipDisplay.rotation = new Vector3(0f, MathHelper.ToRadians(130f), 0f);
                                fadeOutAlpha = 0;
                                fadeOutTimer = 0;
                                // voiceNumReturn goes up before use, cycling 0 to 4: from 4 it
                                // becomes 5, wraps to 0 and plays file 0 on cue 1.
                                voiceNumReturn++;
                                if (voiceNumReturn >= 5)
                                {
                                    voiceNumReturn = 0;
                                }
                                musicCue[1] = Play(voiceFile[voiceNumReturn]);
                                musicCuePlaying[1] = true;
                                currentState = GameState.StateMidwave; 
                                // The second assignment is the one that holds, so the frame after
                                // the level's last wave runs StateFade.
                                currentState = GameState.StateFade;
                            }
                        }
                        else
                        {
                            // Next wave: esWaveOver is cleared so the block runs once, both wave
                            // counters advance, and the first 20 flight-plan clocks restart from 0
                            // before EnemyShipWaveControl sets up the flights for the new
                            // game-wide wave number.
                            GamePublicVariables.esWaveCurrentInGame++;
                            esWaveOver = false; // Always needed, updated with each iteration
                            GamePublicVariables.esWaveInLevel++;
                            for (int i = 0; i < 20; i++)
                            {
                                flightPlanElapsedTime[i] = 0;
                                flightPlanLoopTimer[i] = 0;
                            }
                            elapsedTime = (int)gameTime.ElapsedGameTime.TotalMilliseconds; // Wee fix, really needed
                            EnemyShipWaveControl(GamePublicVariables.esWaveCurrentInGame); // Flight initialisation
                        }
                } // End of wave checking in flight mode

                //////////// ++++++++++++* Enemy Ships Data, the ships themselves! ++++++++++++*
                
                for (int i = 0; i < flightsInPlan; i++)
                {
                    // Each flight plan's clock advances; once it passes flightPlanControlTimer for
                    // that plan, FlightPlan runs for it on every frame after, with the start and
                    // end objects and timer flag stored for that plan. The clocks restart only
                    // when a new wave begins.
                    flightPlanElapsedTime[i] += elapsedTime;

                    if (flightPlanElapsedTime[i] > flightPlanControlTimer[i])
                    {
                        FlightPlan(fpExecute[i], fpStartObject[i], fpEndObject[i], elapsedTime, fpTimerUsed[i]);
                    }
                    
                }

////////////
                esCheckIfLevelOver(esNumberInCombo);
                // Static enemy weapons turn only while alive and not yet waiting to be collected.
                for (int i = 0; i < esNumberInCombo; i++)
                {
                    if (esIsStaticWeapon[i])
                    {
                        if (esShipObject[i].alive == true && esReadyToCollect[i] == false)
                        {
                            RotateStaticWeapon(i);
                        }
                    }
                }
                //////////// +++++++++* Powerups ++++++++++++++++

                puHullRepairTimer += elapsedTime;
                // Power-up spawns. The hull pickup's interval is puHullRepairLevelTimer scaled by
                // puOffSetDifficulty: with, say, a base of 10000 ms and difficulty 3 (offset 2.4)
                // it appears after 24000 ms. The timer keeps counting while the previous pickup
                // lives, so the next can appear on the first frame after it is gone. Each enters
                // at X 1610 with a random Y from -500 to -150.
                if (puHullRepairTimer > puHullRepairLevelTimer * puOffSetDifficulty && !puHullHealth.alive)
                {
                    puHullRepairTimer = 0;
                    puHullHealth.position.X = 1610f;
                    puHullHealth.position.Y = RandomBetweenFloat(-500f, -150f);
                    puHullHealth.alive = true;
                }
                // The missile rearm pickup only appears while a missile type is loaded, using the
                // same scaled-interval rule.
                if (missileOB >= 0)
                {
                    puMissileRearmTimer += elapsedTime;
                    if (puMissileRearmTimer > puMissileLevelTimer * puOffSetDifficulty && !puMissileRearm.alive)
                    {
                        puMissileRearmTimer = 0;
                        puMissileRearm.position.X = 1610f;
                        puMissileRearm.position.Y = RandomBetweenFloat(-500f, -150f);
                        puMissileRearm.alive = true;
                    }
                }

                // The rearm pickup for weapon type 4 appears only while kausOnB is set, which the
                // hangar-bay launch sets when a type-4 weapon is on board.
                if (kausOnB)
                {
                    kausRearmTimer += elapsedTime;
                    if (kausRearmTimer > kausLevelTimer * puOffSetDifficulty && !kausRearm.alive)
                    {
                        kausRearmTimer = 0;
                        kausRearm.position.X = 1610f;
                        kausRearm.position.Y = RandomBetweenFloat(-500f, -150f);
                        kausRearm.alive = true;
                    }
                }


                //////////// +++++++++* Shield Operation ++++++++++++++++
                if (GamePublicVariables.dsShieldPresent)
                {
                    // Shield regeneration once every shieldRegenerationInterval ms, when allowed
                    // and not knocked down; a shield switched off recharges three times faster.
                    // Example: rate 2, booster 1, max 100, shield at 95 and off: 95 + 9 = 104 is
                    // not below 100, so it is set to 100.
                    sheildTimeCounter += elapsedTime;
                    if (sheildTimeCounter >= shieldRegenerationInterval)
                    {
                        sheildTimeCounter = 0;
                        if (GamePublicVariables.dsShieldRegenAllow && !shieldDown)
                        {
                            if (dsShieldOn)
                            {
                                if (GamePublicVariables.shieldRemaining + (shieldRegenerationRate + shieldBooster) < shieldStrengthMax)
                                {
                                    GamePublicVariables.shieldRemaining += (shieldRegenerationRate + shieldBooster);
                                }
                                else
                                {
                                    GamePublicVariables.shieldRemaining = shieldStrengthMax;
                                }
                            }
                            else
                            {
                                if (GamePublicVariables.shieldRemaining + ((shieldRegenerationRate + shieldBooster) * 3) < shieldStrengthMax)
                                {
                                    GamePublicVariables.shieldRemaining += ((shieldRegenerationRate + shieldBooster) * 3);
                                }
                                else
                                {
                                    GamePublicVariables.shieldRemaining = shieldStrengthMax;
                                }
                            }
                        }
                    }
                    // Knocked-down recovery: after more than 1000 ms in shieldDown, a tenth of
                    // rate plus booster is added every frame until the maximum, then the shield
                    // comes back up and switched on. With rate plus booster of 3, that is 0.3 a
                    // frame, 334 frames from empty to 100.
                    if (shieldDown)
                    {
                        shieldDownTimer += elapsedTime;
                        if (shieldDownTimer > 1000)
                        {
                            GamePublicVariables.shieldRemaining += (shieldRegenerationRate + shieldBooster) / 10;
                            if (GamePublicVariables.shieldRemaining >= shieldStrengthMax)
                            {
                                GamePublicVariables.shieldRemaining = shieldStrengthMax;
                                shieldDown = false;
                                dsShieldOn = true;
                            }
                        }
                    }
                }

                // Per-slot upkeep each frame: damage repair, recharge after lock-out, and the
                // steady drain for types 5 and up.
                for (int i = 0; i < GamePublicVariables.totalWeaponsOnBoard; i++)
                {
                    int wEnum = GamePublicVariables.totalWeapons[i];

                    // A downed weapon repairs the condition of its section-1 item, the entry given
                    // by totalWeaponsListID, by 1 plus weaponRepairBooster each time its timer
                    // passes 100 ms, and returns once it reaches 100. From 40 with a booster of
                    // 0.5: 40 steps of 1.5, each 7 frames of 16 ms, about 4.5 seconds.
                    if (weaponDown[i])
                    {
                        weaponDownTimer[i] += elapsedTime;
                        if (weaponDownTimer[i] > 100)
                        {
                            weaponDownTimer[i] = 0;
                            GamePublicVariables.itemCondition[1, GamePublicVariables.totalWeaponsListID[i]] += (1f + weaponRepairBooster);
                            if (GamePublicVariables.itemCondition[1, GamePublicVariables.totalWeaponsListID[i]] >= 100)
                            {
                                weaponDown[i] = false;
                            }
                        }
                    }

                    //Rechargers for all weapons
                    if (weaponRecharging[i])
                    {
                        // While recharging, the lock-out counter falls by the type's recharge rate
                        // every frame; at 0 or below the slot is labelled ON again and leaves the
                        // recharging state.
                        dsWeaponLockOutCounter[i] = dsWeaponLockOutCounter[i] - dsWeaponRechargeRate[wEnum];
                        if (dsWeaponLockOutCounter[i] <= 0f)
                        {
                            weaponRecharging[i] = false;
                            weaponOnOff[i] = "ON";
                        }
                    }
                    // Types 5 and up drain every frame, recharging or not, by 0.005 plus a tenth
                    // of the rate, clamped at 0. With the trial rate of 0.2 for type 5 that is
                    // 0.025 a frame, so a counter of 10 clears in 400 frames.
                    if (wEnum >= 5) //Drone Rechargers Based on Time / Power
                    {
                        dsWeaponLockOutCounter[i] = dsWeaponLockOutCounter[i] - (0.005f + dsWeaponRechargeRate[wEnum]/10);
                        if (dsWeaponLockOutCounter[i] <= 0f)
                        {
                            dsWeaponLockOutCounter[i] = 0f;
                        }
                    }
                }

                ///////////////////
                hullRepairTimer += elapsedTime;
                // Hull self-repair: hullRepairBooster is added once every hullRegenerationInterval
                // ms and capped at hullIntegrityMax.
                if (hullRepairTimer >= hullRegenerationInterval)
                {
                    hullRepairTimer = 0;
                    GamePublicVariables.hullRemaining += hullRepairBooster;
                    if (GamePublicVariables.hullRemaining >= hullIntegrityMax)
                    {
                        GamePublicVariables.hullRemaining = hullIntegrityMax;
                    }
                }

                // Below a quarter of hullIntegrityMax the alarm cue sounds once a second. With a
                // maximum of 200 that is any hull under 50; hullTimer resets as soon as the hull
                // climbs back, so a later alarm waits a full second.
                if (GamePublicVariables.hullRemaining < hullIntegrityMax * 0.25f)
                {
                    hullTimer += elapsedTime;
                    if (hullTimer >= 1000)
                    {
                        hullTimer = 0;
                        soundBank.PlayCue("Alarm1a");
                    }
                }
                else
                {
                    hullTimer = 0;
                }

                //////// Scrolling Background 2 = Space ///////////
                for (int i = 0; i < 10; i++)
                {
                     // Ten background strips scroll left every frame, space at 0.9 and atmosphere
                     // at 2.5 pixels. A space strip at 1280 passes -720 after 2223 frames and
                     // re-enters at 1280 with a new Y from -200 to 150; an atmosphere strip covers
                     // 2560 pixels in 1025 frames and returns with a Y from 500 to 560.
                     scrollX[i] -= 0.9f;
                     scrollAtmosX[i] -= 2.5f;
                     if (scrollX[i] < -720f)
                     {
                            scrollX[i] = 1280f;
                            scrollY[i] = RandomBetweenInt(-200, 150);
                     }
                     if (scrollAtmosX[i] < -1280f)
                     {
                            scrollAtmosX[i] = 1280f;
                            scrollAtmosY[i] = RandomBetweenInt(500, 560);
                     }
                }

                // Atmosphere hazard, only while the ground is not drawn. Flying below Y -400
                // trails particles, sounds an alarm every 400 ms and builds
                // defenderAtmosphereTimer; climbing above -400 resets that timer.
                if (!drawGround)  // Then the defender ship is in-air
                {
                    defenderAtmosphereTimer += elapsedTime;

                    if (defenderShip.position.Y < -400f)
                    {
                        defender2DXPos = defenderShip.position.X * coordinateX2D_M + coordinateX2D_C;
                        defender2DYPos = defenderShip.position.Y * coordinateY2D_M + coordinateY2D_C;
                        ParticleInitiate(47, (int)defender2DXPos, (int)defender2DYPos);

                        atmosAlarmTimer += elapsedTime;
                        if (atmosAlarmTimer > 400)
                        {
                            atmosAlarmTimer = 0;
                            soundBank.PlayCue("Alarm4a");
                        }
                        // The timer gains elapsedTime twice per frame below -400, so it advances
                        // 32 ms for each 16 ms frame.
                        defenderAtmosphereTimer += elapsedTime;

                        // Past defenderAtmosphereDamageTime the damage repeats every frame, since
                        // the timer is not reset, until the ship climbs out. An active shield with
                        // anything left absorbs it; otherwise the hull loses
                        // hullDamageFromAtmosphere, clamped at 0, and the hull check on the next
                        // frame ends the mission.
                        if (defenderAtmosphereTimer > defenderAtmosphereDamageTime)
                        {
                            // Rumble starts with rumbleTimer zeroed, so the stop block further
                            // down cuts it after about 100 ms, giving a pulse per damaging frame
                            // pattern.
                            if (GamePublicVariables.rumbleOn)
                            {
                                GamePad.SetVibration(controllingPlayer, 0.3f, 0.7f);
                                rumbleTimer = 0;
                            }
                            if (dsShieldOn && GamePublicVariables.shieldRemaining > 0)
                            {
                                GamePublicVariables.shieldRemaining -= shieldDamageFromAtmosphere;
                            }
                            else
                            {
                                if (GamePublicVariables.hullRemaining - hullDamageFromAtmosphere < 0f)
                                {
                                    GamePublicVariables.hullRemaining = 0f;
                                }
                                else
                                {
                                    GamePublicVariables.hullRemaining -= hullDamageFromAtmosphere;
                                    if (GamePublicVariables.hullRemaining <= 0f)
                                    {
                                        GamePublicVariables.hullRemaining = 0f;
                                    }
                                }
                            }
                        }
                    }
                    else
                    {
                        defenderAtmosphereTimer = 0;
                    }
                }

                // Attractors act only while alive and not crashing; the gravity wells below act
                // every frame whether alive or not.
                for (int i = 0; i < esNumberInCombo; i++)
                {
                    if (esIsAttractor[i])
                    {
                        if (esShipObject[i].alive == true && esIsCrashing[i] == false)
                        {
                            AttractorControl(i);
                        }
                    }
                }

                for (int i = 0; i < esNumberInCombo; i++)
                {
                    if (esIsGravityWell[i])
                    {
                        AttractorControl(i);
                    }
                }

                // Up to five bonus-credit pickups are updated while alive, each with this frame's
                // elapsed time.
                for (int i = 0; i < 5; i++)
                {
                    if (puBonusCredit[i].alive == true)
                    {
                        BonusCredit(elapsedTime, i);
                    }
                }
                
                if (puHullHealth.alive == true)
                {
                    HullHealthPowerUpControl();
                }

                if (puMissileRearm.alive == true)
                {
                    MissileRearmPowerUpControl();
                }

                if (kausRearm.alive == true)
                {
                    KausRearmPowerUpControl();
                }

                ////////// Ground controls ///////////////////////////////////////////////////////////
                if (drawGround)
                {
                    // Ground update only while drawGround is set, the same flag that switches the
                    // atmosphere hazard off.
                    GroundUpdate();
                }

                // Targets are re-sorted every frame. With live targets, missiles fly and shot and
                // ship collisions are tested; with none, every big missile of the loaded type is
                // switched off.
                SortTargets();
                if (esStillAlive > 0)
                {
                    if (missileOB >= 0)
                    {
                        UpdateBigDefenderMissile();
                    }

                    dsFireCollisionCheck();
                    Defender_ES_CollisionTest(esNumberInCombo);

                }
                else
                {
                    if (missileOB >= 0)
                    {
                        for (int m = 0; m < dsBigMissileMaxNum[missileOB]; m++)
                        {
                            bigMissile[m].alive = false;
                        }
                    }
                }

                // Enemy fire and its collision checks run whether or not targets remain.
                EnemyShipFireSolution(esNumberInCombo, elapsedTime);
                EnemyShipFireCollisionCheck(esNumberInCombo, elapsedTime);

                // Each on-board slot of type 2 or 3 flies its drone, given the type and the slot
                // index.
                for (int i = 0; i < GamePublicVariables.totalWeaponsOnBoard; i++)
                {
                    int q = GamePublicVariables.totalWeapons[i];
                    if (q == 2)
                    {
                       DroneShipFlight(2, i);
                    }
                    else if(q == 3) 
                    {
                        DroneShipFlight(3, i);
                    }
                }
////////////////
                dsWeaponConsumptionCheck();
                dsFireObjectUpdate();


                // levelBoss is indexed by the game-wide wave number, not by level, so
                // BossController runs during the waves marked in that table.
                if (levelBoss[GamePublicVariables.esWaveCurrentInGame])
                {
                     BossController();
                }

                // The special explosion runs while specialExplode is set and enemy 0 is crashing.
                if (specialExplode == true && esIsCrashing[0] == true)
                {
                    SpecialExplode();
                }
                
                // With rumble enabled, vibration is switched off each time rumbleTimer reaches 100
                // ms; zeroing rumbleTimer where vibration starts, as the atmosphere damage does,
                // gives pulses of about 100 ms.
                if (GamePublicVariables.rumbleOn)
                {
                    rumbleTimer += elapsedTime;
                    if (rumbleTimer >= 100)
                    {
                        GamePad.SetVibration(controllingPlayer, 0f, 0f);
                        rumbleTimer = 0;
                    }
                }
///////////////////////////
                 if (GamePublicVariables.weaponRumbleOn)
                {
                    // Weapon rumble uses its own timer the same way; both stop blocks make the
                    // same SetVibration call, so either can end the other's pulse.
                    weaponRumbleTimer += elapsedTime;
                    if (weaponRumbleTimer >= 100)
                    {
                        GamePad.SetVibration(controllingPlayer, 0f, 0f);
                        weaponRumbleTimer = 0;
                    }
                }
///////////////////// Make ships spin when out of control
                for (int i = 0; i < esNumberInCombo; i++)
                {
                    // Crashing ships are spun through ShipIsCrashing every frame, visible or not.
                    if (esIsCrashing[i] == true)
                    {
                        ShipIsCrashing(i);//this routine is called even when object is out of view, the model controller is not - still rumble is on
                    }
                }

                // Within this method the audio engine is updated only in this flight case.
                audioEngine.Update(); //Needed to process wave banks - music in this case 
                break;

                
            case GameState.StateLoadGame:

                MusicPlay30To33();

                // Back, like B below, leaves the load screen for the main menu without loading.
                if (gamePadCurrentState.Buttons.Back == ButtonState.Pressed && gamePadPreviousState.Buttons.Back != ButtonState.Pressed)
                {
                     soundBank.PlayCue("AButtonPress1");
                     GamePublicVariables.fileReadComplete = false;
                     currentState = GameState.StateMainMenuScreen;
                }

                if (gamePadCurrentState.DPad.Down == ButtonState.Pressed && gamePadPreviousState.DPad.Down != ButtonState.Pressed)
                {
                    // The move cue plays only when a step is possible, below menuOptionsMax - 1,
                    // that is option 99; SaveGameNavigationDown is called either way.
                    if(MenuLoadGameOption < menuOptionsMax-1)
                    {
                         soundBank.PlayCue("MenuMove1");
                    }
                    SaveGameNavigationDown();
                }

                if (gamePadCurrentState.DPad.Up == ButtonState.Pressed && gamePadPreviousState.DPad.Up != ButtonState.Pressed)
                {
                    // The up cue plays only above option 0; SaveGameNavigationUp is called either
                    // way.
                    if(MenuLoadGameOption >0)
                    {
                         soundBank.PlayCue("MenuMove1");
                    }
                    SaveGameNavigationUp();
                }

                // Same stick auto-repeat as the main menu, here feeding the save-list navigation.
                if (gamePadCurrentState.ThumbSticks.Left.Y == 0f)
                {
                    tsCounter = 0;
                    menuMoveDown = false;
                    menuMoveUp = false;
                }
                else
                {
                    tsCounter += elapsedTime;
                    if (tsCounter > 400)
                    {
                        tsCounter2 += elapsedTime;
                        if (tsCounter2 > 100)
                        {
                            tsCounter2 = 0;
                            menuMoveDown = false;
                            menuMoveUp = false;
                        }
                    }
                }

                if (gamePadCurrentState.ThumbSticks.Left.Y < 0f && !menuMoveDown)
                {
                    menuMoveDown = true;
                    if (MenuLoadGameOption < menuOptionsMax - 1)
                    {
                        soundBank.PlayCue("MenuMove1");
                    }
                    SaveGameNavigationDown();
                }

                if (gamePadCurrentState.ThumbSticks.Left.Y > 0f && !menuMoveUp)
                {
                    menuMoveUp = true;
                    if (MenuLoadGameOption > 0)
                    {
                        soundBank.PlayCue("MenuMove1");
                    }
                    SaveGameNavigationUp();
                }


                if (gamePadCurrentState.Buttons.A == ButtonState.Pressed && gamePadPreviousState.Buttons.A != ButtonState.Pressed)
                {
                     soundBank.PlayCue("AButtonPress1");

                     // A null name is skipped, and slots whose name starts with "---" are empty
                     // and not loaded.
                     if (GamePublicVariables.savedGameName[MenuLoadGameOption] != null && !(GamePublicVariables.savedGameName[MenuLoadGameOption].Substring(0, 3) == "---"))
                     {
                         // The completion flags are cleared and loadReadRequest set before the
                         // load, so the wait below and the completion check at the end of this
                         // case react to this load.
                         GamePublicVariables.fileReadComplete = false;
                         GamePublicVariables.loadReadRequest = true;
                         GamePublicVariables.loadReadComplete = false;
                         int tempMenuRef = MenuLoadGameOption;
                         NewGameInitialState();
                         // The chosen name, read through the index kept in tempMenuRef across
                         // NewGameInitialState, becomes the file to load and is also recorded as
                         // the most recent save of the level.
                         GamePublicVariables.loadFileName = GamePublicVariables.savedGameName[tempMenuRef];
                         GamePublicVariables.storageDeviceDisconnected = false;
                         SaveGames.LoadGame(GamePublicVariables.storageDevice);
                         GamePublicVariables.sgMostRecentSaveOfLevel = GamePublicVariables.loadFileName;

                         if (!GamePublicVariables.storageDeviceDisconnected)
                         {
                             // Spins until the load reports completion; the check at the end of
                             // this case then sees loadReadComplete in this same frame and enters
                             // the hangar bay.
                             while (GamePublicVariables.loadReadComplete == false)
                             {
                             	//Wait!
                             }
                         }
                         else
                         {
                             ReadInstructionFile(7);
                             instStart = 0;
                             instEnd = storyLineNum;
                             currentState = GameState.StateStorageDeviceDisconnected;
                         }
                     }
                }

                if (gamePadCurrentState.Buttons.B == ButtonState.Pressed && gamePadPreviousState.Buttons.B != ButtonState.Pressed)
                {
                     soundBank.PlayCue("AButtonPress1");
                     GamePublicVariables.fileReadComplete = false;
                     currentState = GameState.StateMainMenuScreen; //Menu
                }

                
                // Load finished: the flag is cleared, the ship cleared, UnlockLevelSetUp called
                // when unlockMode is on, and the bay opens at its menu with default cursors and
                // the music hand-over started by enteredHBay.
                if (GamePublicVariables.loadReadComplete == true)
                {
                    GamePublicVariables.loadReadComplete = false;
                    ClearShip();

                    if (unlockMode) //Slam Dunked after a failed save file was blindly loaded and event autorun. ThumbSticks still in a forwards position
                    {
                        UnlockLevelSetUp();
                    }


                    //All Hanger Bay / Purchase and Acquire variables set for normal game play
                    hBayOptionSelect = 0; // Back to select Hanger Bay menu per defintion
                    hBayPurchaseMenu = 0; // Default to weapons section
                    hBaySwitchMenu = 0; // Default to purchase section
                    hBayAquireMenu = 0; // The 'acquire' outcome of the purchaseMenu
                    purchaseStart = 0; // Helps us to generate the 8 item limit on scroll in HBay
                    purchaseEnd = purchaseNumToDisplay[0]; // Ditto
                    purchasePointer = 1; // Ditto
                    aquireStart = 0;
                    aquireEnd = GamePublicVariables.aquireNumToDisplay[0];
                    aquirePointer = 1;

                    PurchaseInit();
                    enteredHBay = true;
                    currentState = GameState.StateHangerBay;
                    
                }

                break;

                case GameState.StateDeleteGame:

                MusicPlay30To33();

                // Back and B both cancel to the main menu and drop any pending confirmation.
                if (gamePadCurrentState.Buttons.Back == ButtonState.Pressed && gamePadPreviousState.Buttons.Back != ButtonState.Pressed)
                {
                    soundBank.PlayCue("AButtonPress1");
                    GamePublicVariables.fileReadComplete = false;
                    confirmDelete = false;
                    currentState = GameState.StateMainMenuScreen;
                }

                if (gamePadCurrentState.DPad.Down == ButtonState.Pressed && gamePadPreviousState.DPad.Down != ButtonState.Pressed)
                {
                    // While the confirmation prompt is shown, list navigation is locked, for the
                    // D-pad here and for the stick below.
                    if (!displayDelCon)
                    {
                        if (MenuLoadGameOption < menuOptionsMax - 1)
                        {
                            soundBank.PlayCue("MenuMove1");
                        }
                        SaveGameNavigationDown();
                    }
                }

                if (gamePadCurrentState.DPad.Up == ButtonState.Pressed && gamePadPreviousState.DPad.Up != ButtonState.Pressed)
                {
                    if (!displayDelCon)
                    {
                        if (MenuLoadGameOption > 0)
                        {
                            soundBank.PlayCue("MenuMove1");
                        }
                        SaveGameNavigationUp();
                    }
                }

                if (gamePadCurrentState.ThumbSticks.Left.Y == 0f)
                {
                    tsCounter = 0;
                    menuMoveDown = false;
                    menuMoveUp = false;
                }
                else
                {
                    tsCounter += elapsedTime;
                    if (tsCounter > 400) {
                        tsCounter2 += elapsedTime;
                        if (tsCounter2 > 100)
                        {
                            tsCounter2 = 0;
                            menuMoveDown = false;
                            menuMoveUp = false;
                        }
                    }
                }

                if (gamePadCurrentState.ThumbSticks.Left.Y < 0f && !displayDelCon && !menuMoveDown)
                {
                    menuMoveDown = true;
                    if (MenuLoadGameOption < menuOptionsMax - 1)
                    {
                        soundBank.PlayCue("MenuMove1");
                    }
                    SaveGameNavigationDown();
                }

                if (gamePadCurrentState.ThumbSticks.Left.Y > 0f && !displayDelCon && !menuMoveUp)
                {
                    menuMoveUp = true;
                    if (MenuLoadGameOption > 0)
                    {
                        soundBank.PlayCue("MenuMove1");
                    }
                    SaveGameNavigationUp();
                }


                if (gamePadCurrentState.Buttons.A == ButtonState.Pressed && gamePadPreviousState.Buttons.A != ButtonState.Pressed)
                {
                    // A opens the confirmation prompt only when fileEnum is above 0; X then
                    // confirms, and Back or B cancel.
                    if (GamePublicVariables.fileEnum > 0)
                    {
                        confirmDelete = false;
                        displayDelCon = true;
                    }
                }

                if (gamePadCurrentState.Buttons.B == ButtonState.Pressed && gamePadPreviousState.Buttons.B != ButtonState.Pressed)
                {
                     soundBank.PlayCue("AButtonPress1");
                     GamePublicVariables.fileReadComplete = false;
                     confirmDelete = false;
                     currentState = GameState.StateMainMenuScreen;
                }

                if (!deleteInProgress)
                {
                    // X sets confirmDelete, ignored while a delete is already running.
                    if (gamePadCurrentState.Buttons.X == ButtonState.Pressed && gamePadPreviousState.Buttons.X != ButtonState.Pressed)
                    {
                        confirmDelete = true;
                    }
                }

                // A delete runs when confirmed while the prompt is shown and nothing else is
                // deleting; both prompt flags are cleared at once, so one confirmation deletes at
                // most one save.
                if (!deleteInProgress && confirmDelete && displayDelCon)
                {
                     soundBank.PlayCue("AButtonPress1");
                    deleteInProgress = true;
                    confirmDelete = false;
                    displayDelCon = false;
                    GamePublicVariables.deleteReadComplete = false;
                    GamePublicVariables.storageDeviceDisconnected = false;
                    // Only a slot with a real save name is deleted; an empty "---" slot clears
                    // deleteInProgress again.
                    if (!(GamePublicVariables.savedGameName[MenuLoadGameOption].Substring(0, 3) == "---"))
                    {
                        GamePublicVariables.deleteFileName = GamePublicVariables.savedGameName[MenuLoadGameOption];
                        // XBoxDeleteFiles removes the named save and this call spins until
                        // deleteReadComplete turns true; the check at the end of the case then
                        // returns to the main menu in this frame.
                        SaveGames.XBoxDeleteFiles(GamePublicVariables.storageDevice);
                        if (!GamePublicVariables.storageDeviceDisconnected)
                        {
                            while (GamePublicVariables.deleteReadComplete == false)
                            {
                            	//Wait!
                            }
                        }
                        else
                        {
                             ReadInstructionFile(7);
                             instStart = 0;
                             instEnd = storyLineNum;
                             currentState = GameState.StateStorageDeviceDisconnected;
                        }
                    }
                    else
                    {
                        deleteInProgress = false;
                    }
                }

                // Delete finished: deleteInProgress is released and the main menu shown, so the
                // save list is enumerated again the next time this screen is opened.
                if (GamePublicVariables.deleteReadComplete == true)
                {
                    deleteInProgress = false;
                    GamePublicVariables.deleteReadComplete = false;
                    currentState = GameState.StateMainMenuScreen; // Main Menu
                }

                break;

            // Level-end scene: the wreck after a failure, or the surviving ship otherwise, drifts
            // 0.9 in X and -1.1 in Z per frame.
            case GameState.StateLevelEnd:
                if (missionFailed)
                {
                    WreckDisplay.position.X += 0.9f;
                    WreckDisplay.position.Z -= 1.1f;
                }
                else
                {
                    defenderShipDisplay.position.X += 0.9f;
                    defenderShipDisplay.position.Z -= 1.1f;
                }

                // Debris trails only while the wreck's Z is still above 270; as Z falls 1.1 a
                // frame, they stop once it passes 270. The debris point climbs 0.53 in Y and 1.08
                // in X per frame and is mapped to 2D for two particle types.
                if (missionFailed && WreckDisplay.position.Z > 270)
                {
                    mfDispY += 0.53f;
                    mfDispX += 1.08f;

                    X2DSpace = mfDispX * coordinateX2D_M + coordinateX2D_C;
                    Y2DSpace = mfDispY * coordinateY2D_M + coordinateY2D_C;
                    ParticleInitiate(5, (int)X2DSpace, (int)Y2DSpace);
                    ParticleInitiate(4, (int)X2DSpace, (int)Y2DSpace);
                }

                if (gamePadCurrentState.Buttons.A == ButtonState.Pressed && gamePadPreviousState.Buttons.A != ButtonState.Pressed)
                {
                     soundBank.PlayCue("AButtonPress1");
                    // A ends the scene; cue 0 is stopped and the counter set to the menu index
                    // before any branch below.
                    if (musicCuePlaying[0])
                    {
                        StopMusic(musicCue[0]);
                        musicCuePlaying[0] = false;
                        musicTime = 0;
                        musicWaveCounter = 30;
                    }

                    // A trial that has since been bought leads to the thank-you instructions, as
                    // at the main menu.
                    if (!Guide.IsTrialMode && trialModeWasRunning)
                    {
                        if (musicCuePlaying[0])
                        {
                            StopMusic(musicCue[0]);
                            musicCuePlaying[0] = false;
                            musicTime = 0;
                            musicWaveCounter = 30;
                        }
                        showPurTY = true;
                        currentState = GameState.StateInstructions;
                    }
                    else if (!finalLevel)
                    {
                        // Level won and not the final one. A trial player returns to the main
                        // menu; a full-version player gets a repaired hull, an emptied ship and an
                        // automatic save, then the briefing.
                        if (LevelOver && !missionFailed)
                        {
                            if (Guide.IsTrialMode)  // Trial Mode
                            {
                                GC.Collect();
                                currentState = GameState.StateMainMenuScreen;
                            }
                            else   // Buying Game Version
                            {
                                GC.Collect();
                                GamePublicVariables.hullRemaining = hullIntegrityMax;
                                ClearShip();
                                bonusWaveWon = false;
                                GamePublicVariables.sgSaveGameSuccessful = false;
                                // InitiateSave starts the save; the wait below holds this call
                                // until sgSaveGameSuccessful turns true.
                                InitiateSave();
                                saveFailed = false;
                                if (!GamePublicVariables.storageDeviceDisconnected)
                                {
                                    while (GamePublicVariables.sgSaveGameSuccessful == false)
                                    {
                                    	//Wait!
                                    }
                                    PurchaseInit();
                                    defenderShip.position = new Vector3(-850f, 0f, 0f);
                                    defenderShip.rotation = new Vector3(0f, MathHelper.ToRadians(270f), 0f);
                                    defenderShip.scale = 11f;
                                    hBayMode = 0;  // Direct to Report Card! = 0  // Final Exit = 5  //Briefing Page = 3  // save = 4
                                    hBayOptionSelect = 1;
                                    hBayPurchaseMenu = 0;
                                    hBaySwitchMenu = 0;
                                    purchaseStart = 0;
                                    purchaseEnd = purchaseNumToDisplay[hBayPurchaseMenu];
                                    purchasePointer = 1;
                                    purchaseOption = 0;
                                    hBayAquireMenu = 0;

                                    // The first text of section 0 is read and BriefingSetUp
                                    // prepares the next level's pages before StateBriefing opens.
                                    ReadTextFile(0, 0); // Preload text for weapon - quick?
                                    BriefingSetUp();    // For the subsequent briefing
                                    currentState = GameState.StateBriefing ; //Enter Hanger Bay first time

                                }
                                else // Save Failed
                                {
                                    // On a save failure the failure point is recorded as
                                    // "StateLevelEnd"; once a new device is chosen, StateLoadSetUp
                                    // sends the player back to this screen to try again.
                                    saveFailed = true;
                                    saveFailPoint = "StateLevelEnd";
                                    ReadInstructionFile(7);
                                    instStart = 0;
                                    instEnd = storyLineNum;
                                    currentState = GameState.StateStorageDeviceDisconnected;
                                }
                            }
                        }
                        else //Will just go to the menu
                        {
                            // A lost mission outside the final level resets the bay cursor and the
                            // hangar ship pose, then MissionFailed takes over.
                            PurchaseInit();
                            bonusWaveWon = false;
                            hBayOptionSelect = 0;
                            defenderShip.position = new Vector3(-850f, 0f, 0f);
                            defenderShip.rotation = new Vector3(0f, MathHelper.ToRadians(270f), 0f);
                            defenderShip.scale = 11f;
                            MissionFailed();
                        }
                    }
                    else
                    {
                        // Final level: success ends the game with StateGameOver and rumble off;
                        // failure is handled as on other levels.
                        if (!missionFailed) //Game Over after player has succeeded in defeating all the story line enemy in 28 levels - Complete!
                        {
                            GC.Collect();
                            GamePad.SetVibration(controllingPlayer, 0.0f, 0.0f);
                            currentState = GameState.StateGameOver;

                        }
                        else
                        {
                            PurchaseInit();
                            bonusWaveWon = false;
                            hBayOptionSelect = 0;
                            defenderShip.position = new Vector3(-850f, 0f, 0f);
                            defenderShip.rotation = new Vector3(0f, MathHelper.ToRadians(270f), 0f);
                            defenderShip.scale = 11f;
                            MissionFailed();
                        }
                    }
                }
                // The level-end track 50 is restarted each time musicTime reaches 15050 ms, about
                // every 941 frames of 16 ms.
                musicTime += elapsedTime;
                if (musicTime >= 15050)
                {
                    StopMusic(musicCue[0]);
                    musicCuePlaying[0] = false;
                    musicTime = 0;
                    musicCue[0] = Play(musicWaveFile[50]);
                    musicCuePlaying[0] = true;
                }
                break;

                case GameState.StateInterrupted:
                // Pause screen: rumble and cue 0 are stopped on every frame it is shown.
                GamePad.SetVibration(controllingPlayer, 0.0f, 0.0f); // Rumble off!
                if (musicCuePlaying[0])
                {
                    StopMusic(musicCue[0]);
                    musicCuePlaying[0] = false;
                }
                // A resumes flight; musicGamePlayingStart makes the flight case restart the level
                // music on its first frame.
                if (gamePadCurrentState.Buttons.A == ButtonState.Pressed && gamePadPreviousState.Buttons.A != ButtonState.Pressed)
                {
                    if (musicCuePlaying[0])
                    {
                        StopMusic(musicCue[0]);
                        musicCuePlaying[0] = false;
                    }
                    musicGamePlayingStart = true;
                    soundBank.PlayCue("AButtonPress1");
                    currentState = GameState.StateGamePlaying;
                }
                // B quits to the main menu: menu track 30 starts at musicFadeVolume,
                // MenuDisplayModelSetUp restarts the backdrop ships, and in the full version
                // trialModeWasRunning is cleared.
                if (gamePadCurrentState.Buttons.B == ButtonState.Pressed && gamePadPreviousState.Buttons.B != ButtonState.Pressed)
                {
                    StopMusic(musicCue[0]);
                    musicCuePlaying[0] = false;
                    musicWaveCounter = 30; //So menu music will play (starts with 30)
                    GamePublicVariables.musicVolume = musicFadeVolume;
                    musicCategory.SetVolume(GamePublicVariables.musicVolume);
                    musicCue[0] = Play(musicWaveFile[30]);
                    musicCuePlaying[0] = true; // The new menu music
                    // Xbox Trial Mode Int / Ext fix
                    if (!Guide.IsTrialMode)
                    {             
                        trialModeWasRunning = false;
                    }
                    soundBank.PlayCue("AButtonPress1");
                    MenuDisplayModelSetUp();
                    if (unlockMode) //Stop locked screen occurences
                    {
                        // With unlockMode on, entries 0 to 26 of missionLoadMax are restored from
                        // missionLoadMaxCopy, so later missions use the copied limits.
                        for (int i = 0; i < (27); i++)
                        {
                             missionLoadMax[i] = missionLoadMaxCopy[i];
                        }
                    }
                    currentState = GameState.StateMainMenuScreen;
                }

                ///////// Resume Mission ///
                if (gamePadCurrentState.Buttons.Y == ButtonState.Pressed && gamePadPreviousState.Buttons.Y != ButtonState.Pressed)
                {
                    // Y restarts the current level from the snapshot written at launch, refused in
                    // trial mode and whenever trialModePauseBlock is set.
                    if (!Guide.IsTrialMode && !trialModePauseBlock)
                    {
                        StopMusic(musicCue[0]);
                        musicCuePlaying[0] = false;
                        soundBank.PlayCue("AButtonPress1");
                        if (unlockMode) //Stop locked screen occurences
                        {
                            for (int i = 0; i < (27); i++)
                            {
                                 missionLoadMax[i] = missionLoadMaxCopy[i];
                            }
                        }
                        NewGameInitialState();
                        GamePublicVariables.loadReadRequest = true;
                        GamePublicVariables.loadReadComplete = false;
                        // "SNAPSHOT" is the file the hangar-bay launch writes before each flight.
                        GamePublicVariables.loadFileName = "SNAPSHOT";
                        GamePublicVariables.storageDeviceDisconnected = false;
                        SaveGames.LoadGame(GamePublicVariables.storageDevice);
                        if (!GamePublicVariables.storageDeviceDisconnected)
                        {
                            while (GamePublicVariables.loadReadComplete == false)
                            {
                            	//Wait!
                            }
                            // The wait leaves loadReadComplete true, so the block at the end of
                            // this case runs in this same frame, rebuilds the missile state from
                            // the loaded items and reopens the bay with default cursors.
                            currentState = GameState.StateHangerBay;
                        }
                        else
                        {
                            ReadInstructionFile(7);
                            instStart = 0;
                            instEnd = storyLineNum;
                            currentState = GameState.StateStorageDeviceDisconnected;
                        }
                    }
                }
                /////////////// Instruction Menu
                if (gamePadCurrentState.Buttons.RightShoulder == ButtonState.Pressed && gamePadPreviousState.Buttons.RightShoulder != ButtonState.Pressed)
                {
                    // RB opens the instructions over the pause. musicWCRef keeps the flight track
                    // so B in the instruction menu restores it, and gameInterruptedRequest sends
                    // that B back here instead of to the main menu.
                    musicWCRef = musicWaveCounter;
                    if (musicCuePlaying[0])
                    {
                        StopMusic(musicCue[0]);
                        musicCuePlaying[0] = false;
                        musicWaveCounter = 30; //So menu music will play (starts with 30)

                        GamePublicVariables.musicVolume = musicFadeVolume;
                        musicCategory.SetVolume(GamePublicVariables.musicVolume);
                        musicCue[0] = Play(musicWaveFile[30]);
                        musicCuePlaying[0] = true; // The new menu music

                    }
                    else
                    {
                        musicWaveCounter = 30;
                        GamePublicVariables.musicVolume = musicFadeVolume;
                        musicCategory.SetVolume(GamePublicVariables.musicVolume);
                        musicCue[0] = Play(musicWaveFile[30]);
                        musicCuePlaying[0] = true; // The new menu music
                    }

                    soundBank.PlayCue("AButtonPress1");
                    MenuDisplayModelSetUp();
                    if (unlockMode) //Stop locked screen occurences
                    {
                        for (int i = 0; i < (27); i++)
                        {
                             missionLoadMax[i] = missionLoadMaxCopy[i];
                        }
                    }
                    gameInterruptedRequest = true;
                    currentState = GameState.StateInstructions;
                }

                if (GamePublicVariables.loadReadComplete == true && !Guide.IsTrialMode)
                {
                    rackOB = false;
                    // The first on-board section-0 item with an ID of 13 or more decides the
                    // missile load: 13 gives 15 missiles of type 0, 14 gives 10 of type 1, 15
                    // gives 5 of type 2. If none is on board, rackOB stays false and missileOB
                    // keeps its value.
                    for (int i = 0; i < GamePublicVariables.acquiredItemsNumber[0]; i++)
                    {
                        if (GamePublicVariables.itemOnBoard[0, i] == true && GamePublicVariables.itemID[0, i] >= 13)
                        {
                            rackOB = true;
                            switch (GamePublicVariables.itemID[0, i])
                            {
                                case 13:
                                    {
                                        GamePublicVariables.missilesRemaining = 15;
                                        missileOB = 0;
                                        break;
                                    }
                                case 14:
                                    {
                                        GamePublicVariables.missilesRemaining = 10;
                                        missileOB = 1;
                                        break;
                                    }
                                case 15:
                                    {
                                        GamePublicVariables.missilesRemaining = 5;
                                        missileOB = 2;
                                        break;
                                    }
                            }
                        // This break sits inside the if, so the search stops at the first rack
                        // item found.
                        break;
                        }
                    }
                    GamePublicVariables.loadReadComplete = false;
                    GamePublicVariables.fileReadComplete = false;
                    GamePublicVariables.loadReadRequest = false;
                    //All Hanger Bay / Purchase and Acquire variables set for normal game play
                    hBayOptionSelect = 0; // Back to select Hanger Bay menu per defintion
                    hBayPurchaseMenu = 0; // Default to weapons section
                    hBaySwitchMenu = 0; // Default to purchase section
                    hBayAquireMenu = 0; // The 'acquire' outcome of the purchaseMenu
                    purchaseStart = 0; // Helps us to generate the 8 item limit on scroll in HBay
                    purchaseEnd = purchaseNumToDisplay[0]; // Ditto
                    purchasePointer = 1; // Ditto
                    aquireStart = 0;
                    aquireEnd = GamePublicVariables.aquireNumToDisplay[0];
                    aquirePointer = 1;
                    PurchaseInit();
                    enteredHBay = true;
                    currentState = GameState.StateHangerBay;
                }

                break;
            case GameState.StateHangerBay:

                // A new game keeps help shown on every frame; the Y toggle is ignored until
                // NewGame is cleared at launch.
                if (NewGame)
                {
                    helpActive = true;
                }
                // D-pad navigation by sub-screen: 0 is the bay menu of six modes, 1 the purchase
                // and acquired lists. The second switch below handles the stick for the same
                // sub-screens.
                switch (hBayOptionSelect)
                {
///////////// MENU

                    case 0:
                    {
                        if (gamePadCurrentState.DPad.Down == ButtonState.Pressed && gamePadPreviousState.DPad.Down != ButtonState.Pressed)
                        {
                            soundBank.PlayCue("MenuMove1");
                            // Down cycles the six modes 0 to 5, wrapping 5 to 0.
                            hBayMode++;
                            if (hBayMode > 5)
                            {
                                hBayMode = 0;
                            }

                            // On the first visit modes 1, 2 and 4 are skipped going down: 1 or 2
                            // becomes 3 and 4 becomes 5.
                            if (hBayFirstVisit)
                            {
                                if (hBayMode > 0 && hBayMode < 3)
                                {
                                    hBayMode = 3;
                                }
                                if (hBayMode == 4)
                                {
                                    hBayMode = 5;
                                }
                            }

                        }
                        if (gamePadCurrentState.DPad.Up == ButtonState.Pressed && gamePadPreviousState.DPad.Up != ButtonState.Pressed)
                        {
                            soundBank.PlayCue("MenuMove1");
                            hBayMode--;
                            if (hBayMode < 0)
                            {
                                hBayMode = 5;
                            }
                            // Going up on the first visit, 1 or 2 becomes 0 and 4 becomes 3, so
                            // the reachable modes stay 0, 3 and 5.
                            if (hBayFirstVisit)
                            {
                                if (hBayMode > 0 && hBayMode < 3)
                                {
                                    hBayMode = 0;
                                }
                                if (hBayMode == 4)
                                {
                                    hBayMode = 3;
                                }
                            }

                        }

                        break;
                    }
////////////////// PURCHASE

                    case 1:
                    {
                        if (gamePadCurrentState.DPad.Down == ButtonState.Pressed && gamePadPreviousState.DPad.Down != ButtonState.Pressed)
                        {
                            // hBaySwitchMenu 0 is the purchase list and 1 the acquired list; the
                            // cursor moves within whichever is active and the item's text is read
                            // for display.
                            if (hBaySwitchMenu == 0)
                            {
                                if (purchaseOption < PurchaseItemsNumber[hBayPurchaseMenu] - 1)
                                {
                                    soundBank.PlayCue("MenuMove1");
                                }
                                PurchaseNavigationDown();
                                ReadTextFile(hBayPurchaseMenu, purchaseOption);
                            }
                            else
                            {
                                // In the acquired list the text comes from the item's ID,
                                // itemID[section, option], rather than its list position, and is
                                // read only when the section holds anything.
                                if (acquireOption < GamePublicVariables.acquiredItemsNumber[hBayPurchaseMenu] - 1)
                                {
                                    soundBank.PlayCue("MenuMove1");
                                }
                                AquireNavigationDown(hBayAquireMenu);
                                if (GamePublicVariables.acquiredItemsNumber[hBayAquireMenu] > 0)
                                {
                                    ReadTextFile(hBayAquireMenu, GamePublicVariables.itemID[hBayAquireMenu, acquireOption]);
                                }

                            }
                        }
                        if (gamePadCurrentState.DPad.Up == ButtonState.Pressed && gamePadPreviousState.DPad.Up != ButtonState.Pressed)
                        {
                            if (hBaySwitchMenu == 0)
                            {
                                if (purchaseOption > 0)
                                {
                                    soundBank.PlayCue("MenuMove1");
                                }
                                PurchaseNavigationUp();
                                ReadTextFile(hBayPurchaseMenu, purchaseOption);
                            }
                            else
                            {
                                if (acquireOption > 0)
                                {
                                    soundBank.PlayCue("MenuMove1");
                                }
                                AquireNavigationUp(hBayAquireMenu);
                                if (GamePublicVariables.acquiredItemsNumber[hBayAquireMenu] > 0)
                                {
                                    ReadTextFile(hBayAquireMenu, GamePublicVariables.itemID[hBayAquireMenu, acquireOption]);
                                }
                            }
                        }


                        if (hBayMode == 0) // Purchase
                        {
                            if (gamePadCurrentState.DPad.Left == ButtonState.Pressed && gamePadPreviousState.DPad.Left != ButtonState.Pressed)
                            {
                                if (hBaySwitchMenu != 1)
                                {
                                    MoveToAcquiredGroup(purchaseOption, hBayAquireMenu);
                                    if (GamePublicVariables.acquiredItemsNumber[hBayAquireMenu] > 0)
                                    {
                                         soundBank.PlayCue("MenuMove1");
                                        ReadTextFile(hBayAquireMenu, GamePublicVariables.itemID[hBayAquireMenu, acquireOption]);
                                    }
                                    else
                                    {
                                         soundBank.PlayCue("Unable2");
                                        equipmentLine[0] = "Nothing Currently Acquired In This Section";
                                        for (int i = 1; i < 100; i++)
                                        {
                                            equipmentLine[i] = "";
                                        }
                                    }
                                }
                            }                              

                            // Right returns focus to the purchase list with its window and option
                            // back at the top, reading item 0's text.
                            if (gamePadCurrentState.DPad.Right == ButtonState.Pressed && gamePadPreviousState.DPad.Right != ButtonState.Pressed)
                            {
                                if (hBaySwitchMenu != 0)
                                {
                                     soundBank.PlayCue("MenuMove1");
                                }
                                if (hBaySwitchMenu != 0)
                                {
                                    hBaySwitchMenu = 0;
                                    purchaseStart = 0;
                                    purchaseEnd = purchaseNumToDisplay[hBayPurchaseMenu];
                                    purchasePointer = 1;
                                    purchaseOption = 0;
                                    ReadTextFile(hBayPurchaseMenu, 0);
                                }
                            }
                        } //End of purchase
                        break;
                    }
                }

                ////////////////////////////////////////

                switch (hBayOptionSelect)
                {
///////////// MENU
                    case 0:
                    {
                        // Stick auto-repeat for the bay menu, with the same 400 ms delay and
                        // roughly 100 ms repeat as the other menus.
                        if (gamePadCurrentState.ThumbSticks.Left.Y == 0f)
                        {
                            tsCounter = 0;
                            menuMoveDown = false;
                            menuMoveUp = false;
                        }
                        else
                        {
                            tsCounter += elapsedTime;
                            if (tsCounter > 400)
                            {
                                tsCounter2 += elapsedTime;
                                if (tsCounter2 > 100)
                                {
                                    tsCounter2 = 0;
                                    menuMoveDown = false;
                                    menuMoveUp = false;
                                }
                            }
                        }

                        // Stick steps in the bay menu follow the same first-visit skipping as the
                        // D-pad.
                        if (gamePadCurrentState.ThumbSticks.Left.Y < 0f && !menuMoveDown)
                        {
                            menuMoveDown = true;

                            soundBank.PlayCue("MenuMove1");
                            hBayMode++;
                            if (hBayMode > 5)
                            {
                                hBayMode = 0;
                            }

                            if (hBayFirstVisit)
                            {
                                if (hBayMode > 0 && hBayMode < 3)
                                {
                                    hBayMode = 3;
                                }
                                if (hBayMode == 4)
                                {
                                    hBayMode = 5;
                                }
                            }
                        }

                        if (gamePadCurrentState.ThumbSticks.Left.Y > 0f && !menuMoveUp)
                        {
                            menuMoveUp = true;
                            soundBank.PlayCue("MenuMove1");
                            hBayMode--;
                            if (hBayMode < 0)
                            {
                                hBayMode = 5;
                            }
                            if (hBayFirstVisit)
                            {
                                if (hBayMode > 0 && hBayMode < 3)
                                {
                                    hBayMode = 0;
                                }
                                if (hBayMode == 4)
                                {
                                    hBayMode = 3;
                                }
                            }
                        }
                        break;
                    }


////////////////// PURCHASE
                    case 1:
                    {
                        if (gamePadCurrentState.ThumbSticks.Left.Y == 0f)
                        {
                            tsCounter = 0;
                            menuMoveDown = false;
                            menuMoveUp = false;
                        }
                        else
                        {
                            tsCounter += elapsedTime;
                            if (tsCounter > 400)
                            {
                                tsCounter2 += elapsedTime;
                                if (tsCounter2 > 100)
                                {
                                    tsCounter2 = 0;
                                    menuMoveDown = false;
                                    menuMoveUp = false;
                                }
                            }
                        }


                        // Stick steps in the lists mirror the D-pad handling above, including the
                        // text reads.
                        if (gamePadCurrentState.ThumbSticks.Left.Y < 0f && !menuMoveDown)
                        {
                               menuMoveDown = true;

                            if (hBaySwitchMenu == 0)
                            {
                                if (purchaseOption < PurchaseItemsNumber[hBayPurchaseMenu] - 1)
                                {
                                     soundBank.PlayCue("MenuMove1");
                                }
                                PurchaseNavigationDown();
                                ReadTextFile(hBayPurchaseMenu, purchaseOption);
                            }
                            else
                            {
                                if (acquireOption < GamePublicVariables.acquiredItemsNumber[hBayPurchaseMenu] - 1)
                                {
                                    soundBank.PlayCue("MenuMove1");
                                }
                                AquireNavigationDown(hBayAquireMenu);
                                if (GamePublicVariables.acquiredItemsNumber[hBayAquireMenu] > 0)
                                {
                                    ReadTextFile(hBayAquireMenu, GamePublicVariables.itemID[hBayAquireMenu, acquireOption]);
                                }

                            }
                        }
                        if (gamePadCurrentState.ThumbSticks.Left.Y > 0f && !menuMoveUp)
                        {
                            menuMoveUp = true;
                            if (hBaySwitchMenu == 0)
                            {
                                if (purchaseOption > 0)
                                {
                                    soundBank.PlayCue("MenuMove1");
                                }
                                PurchaseNavigationUp();
                                ReadTextFile(hBayPurchaseMenu, purchaseOption);
                            }
                            else
                            {
                                if (acquireOption > 0)
                                {
                                    soundBank.PlayCue("MenuMove1");
                                }
                                AquireNavigationUp(hBayAquireMenu);
                                if (GamePublicVariables.acquiredItemsNumber[hBayAquireMenu] > 0)
                                {
                                    ReadTextFile(hBayAquireMenu, GamePublicVariables.itemID[hBayAquireMenu, acquireOption]);
                                }
                            }
                        }


                        if (hBayMode == 0) // Purchase
                        {
                            sgStickTimer2 += elapsedTime;
                            // Left and right in the lists use a 0.5 threshold with no latch, so
                            // the test repeats on every frame the stick is held past it.
                            if (gamePadCurrentState.ThumbSticks.Left.X < -0.5f && hBaySwitchMenu != 1)
                            {
                                MoveToAcquiredGroup(purchaseOption, hBayAquireMenu);
                                if (GamePublicVariables.acquiredItemsNumber[hBayAquireMenu] > 0)
                                {
                                    soundBank.PlayCue("MenuMove1");
                                    ReadTextFile(hBayAquireMenu, GamePublicVariables.itemID[hBayAquireMenu, acquireOption]);
                                }
                                else
                                {
                                     soundBank.PlayCue("Unable2");
                                    equipmentLine[0] = "Nothing Currently Acquired In This Section";
                                    for (int i = 1; i < 100; i++)
                                    {
                                        equipmentLine[i] = "";
                                    }
                                }
                            }

                            if (gamePadCurrentState.ThumbSticks.Left.X > 0.5f)
                            {
                                if (hBaySwitchMenu != 0)
                                {
                                    soundBank.PlayCue("MenuMove1");

                                }
                                if (hBaySwitchMenu != 0)
                                {
                                    hBaySwitchMenu = 0;
                                    purchaseStart = 0;
                                    purchaseEnd = purchaseNumToDisplay[hBayPurchaseMenu];
                                    purchasePointer = 1;
                                    purchaseOption = 0;
                                    ReadTextFile(hBayPurchaseMenu, 0);
                                }
                            }
                        } //End of purchase
                        break;
                    }
                }

//////////////////////////////////////////////
                if (gamePadCurrentState.Buttons.Y == ButtonState.Pressed && gamePadPreviousState.Buttons.Y != ButtonState.Pressed)
                {
                    // Y toggles help, except while NewGame keeps it forced on.
                    if (!NewGame)
                    {
                         soundBank.PlayCue("AButtonPress1");
                        if (helpActive)
                        {
                            helpActive = false;
                        }
                        else
                        {
                            helpActive = true;
                        }
                    }
                }

                // B returns to the bay menu and ends the first-visit restriction, opening modes 1,
                // 2 and 4.
                if (gamePadCurrentState.Buttons.B == ButtonState.Pressed && gamePadPreviousState.Buttons.B != ButtonState.Pressed)
                {
                     soundBank.PlayCue("AButtonPress1");
                    hBayOptionSelect = 0;
                    hBayFirstVisit = false;
                }
                if (gamePadCurrentState.Buttons.A == ButtonState.Pressed && gamePadPreviousState.Buttons.A != ButtonState.Pressed)
                {
                    switch (hBayOptionSelect)
                    {
///////////// MENU
                        case 0:
                            {
                                soundBank.PlayCue("AButtonPress1");
                                // Choosing a mode moves to sub-screen 1; modes that cannot proceed
                                // set it back to 0 below.
                                hBayOptionSelect = 1; // When the switch returns to 1, pdated options will be included, with field as per logic following
                                nothingOB = false;
                                //////////////////////////////////// Trial Mode Stuff ///////
                                if (Guide.IsTrialMode && hBayMode == 0) //Trial Mode 
                                {
                                    // Trial purchase: the on-board weapon count is zeroed and the
                                    // purchase list opens at section 1, the stock weapons, with
                                    // item 0's text read in advance.
                                    GamePublicVariables.totalWeaponsOnBoard = 0;
                                    hBayOptionSelect = 1;
                                    hBayMode = 0; // Direct to Purchase
                                    hBayPurchaseMenu = 1; // Start at stock weapons
                                    hBaySwitchMenu = 0; // Default to purchase menu
                                    purchaseStart = 0;
                                    purchaseEnd = purchaseNumToDisplay[hBayPurchaseMenu];
                                    purchasePointer = 1;
                                    purchaseOption = 0;
                                    hBayAquireMenu = 1;
                                    ReadTextFile(1, 0); // Preload the Heavy Reavers
                                }
                                else
                                {
                                    if (hBayMode == 0) // Purchase - when 'A' is pressed, prepare for main purchase editor selector row, default first item
                                    {
                                        hBayPurchaseMenu = 1; // Start at stock weapons
                                        hBaySwitchMenu = 0; // Default to purchase menu
                                        purchaseStart = 0;
                                        purchaseEnd = purchaseNumToDisplay[hBayPurchaseMenu];
                                        purchasePointer = 1;
                                        purchaseOption = 0;
                                        hBayAquireMenu = 1;
                                        ReadTextFile(1, 0); // Preload the Heavy Reavers
                                    }
                                    // Repair and Sell open the acquired list of the first section,
                                    // 0 to 2, that holds anything, with its first item's text; if
                                    // all three are empty the menu stays up.
                                    if (hBayMode == 1) // Repair
                                    {
                                        itemCounter = 0;
                                        for (int i = 0; i < 3; i++)
                                        {
                                            if (GamePublicVariables.acquiredItemsNumber[i] > 0)
                                            {
                                                hBaySwitchMenu = 1;
                                                hBayAquireMenu = i;
                                                aquireStart = 0;
                                                aquireEnd = GamePublicVariables.aquireNumToDisplay[hBayAquireMenu];
                                                aquirePointer = 1;
                                                acquireOption = 0;
                                                ReadTextFile(i, GamePublicVariables.itemID[i, 0]);
                                                itemCounter++;
                                                break;
                                            }
                                        }
                                        if (itemCounter == 0)
                                        {
                                            hBayOptionSelect = 0; //Goback as not a single thing acquired
                                        }

                                    }
                                    if (hBayMode == 2) // Sell
                                    {
                                        itemCounter = 0;
                                        for (int i = 0; i < 3; i++)
                                        {
                                            if (GamePublicVariables.acquiredItemsNumber[i] > 0)
                                            {
                                                hBaySwitchMenu = 1;
                                                hBayAquireMenu = i;
                                                aquireStart = 0;
                                                aquireEnd = GamePublicVariables.aquireNumToDisplay[hBayAquireMenu];
                                                aquirePointer = 1;
                                                acquireOption = 0;
                                                ReadTextFile(i, GamePublicVariables.itemID[i, 0]);
                                                itemCounter++;
                                                break;
                                            }
                                        }
                                        if (itemCounter == 0)
                                        {
                                            hBayOptionSelect = 0; //Goback as not a single thing acquired
                                        }

                                    }
                                    // Launch, full version only: save, check the load, prepare the
                                    // weapons and enter flight.
                                    if (hBayMode == 4 && !Guide.IsTrialMode)  // Carry Out Mission ***** Setup phase complete!!
                                    {
                                        // A new game is saved through InitiateSave first.
                                        // sgSaveGameSuccessful is cleared again before the
                                        // snapshot, so the wait below ends on the snapshot save's
                                        // success.
                                        if (NewGame == true)
                                        {
                                            GamePublicVariables.sgSaveGameSuccessful = false;
                                            InitiateSave();
                                            NewGame = false;
                                        }
                                        GamePublicVariables.sgSaveGameSuccessful = false;
                                        // The snapshot is written under "SNAPSHOT", the file the
                                        // pause screen's Y and a failed briefing reload.
                                        GamePublicVariables.loadFileName = "SNAPSHOT";
                                        GamePublicVariables.storageDeviceDisconnected = false;
                                        SaveGames.SaveGame(GamePublicVariables.storageDevice);
                                        if (!GamePublicVariables.storageDeviceDisconnected)
                                        {
                                            while (GamePublicVariables.sgSaveGameSuccessful == false)
                                            {
                                                //Wait!
                                            }
                                            nothingOB = false;
                                            // nothingOB marks a ship with no weapons and no
                                            // missile type (-99); such a ship stays in the bay
                                            // menu with the music hand-over restarted.
                                            if (GamePublicVariables.totalWeaponsOnBoard <= 0 && missileOB == -99)
                                            {
                                                nothingOB = true;
                                            }
                                            if (!nothingOB)
                                            {
                                                // Every on-board slot starts with no lock-out and
                                                // the ON label; a type-4 weapon also enables its
                                                // rearm pickup with a fresh timer.
                                                kausOnB = false;
                                                kausRearmTimer = 0;
                                                kausRearm.alive = false;
                                                for (int j = 0; j < GamePublicVariables.totalWeaponsOnBoard; j++)
                                                {
                                                    dsWeaponLockOutCounter[j] = 0f;
                                                    weaponOnOff[j] = "ON";
                                                    int tempWepRef = GamePublicVariables.totalWeapons[j];
                                                    if (tempWepRef == 4)
                                                    {
                                                        kausOnB = true;
                                                        kausRearmTimer = 0;
                                                        kausRearm.alive = false;
                                                    }
                                                }
                                                //Remove Missile from existing vehicle before fire balls - removes rack based items!
                                                for (int j = 0; j < GamePublicVariables.acquiredItemsNumber[2]; j++)
                                                {
                                                    // Before flight, every on-board section-2 item is
                                                    // taken off and its weight removed, with
                                                    // MissileRemoveFromList called for each.
                                                    if (GamePublicVariables.itemOnBoard[2, j] == true)
                                                    {
                                                        GamePublicVariables.itemOnBoard[2, j] = false;
                                                        hBayAquireItem = j; //Points at the Item
                                                        MissileRemoveFromList();
                                                        GamePublicVariables.missionCurrentLoad -= itemWeight[2, GamePublicVariables.itemID[2, j]];
                                                    }
                                                }
                                                //Trial Mode Bug fix
                                                dsDecoyActive = false;

                                                // EquipmentActivation applies the fitted equipment;
                                                // if a shield is then present it starts on and full.
                                                EquipmentActivation();
                                                if (GamePublicVariables.dsShieldPresent)
                                                {
                                                    dsShieldOn = true;
                                                    GamePublicVariables.shieldRemaining = shieldStrengthMax;
                                                }


                                                KillAllObjects();
                                                FireObjectSetUp();
                                                GamePublicVariables.fireCounter = 0f;
                                                GamePublicVariables.hitsCounter = 0f;
                                                StopMusic(musicCue[0]);
                                                musicCuePlaying[0] = false;
                                                musicWaveCounter = musicLastWavePlayed;
                                                musicGamePlayTimer = 0;
                                                musicTime = 0;
                                                // Level 27 is flagged as the final level, whose end
                                                // leads to StateGameOver rather than the next
                                                // briefing.
                                                if (GamePublicVariables.currentLevel == 27)
                                                {
                                                    finalLevel = true;
                                                }
                                                else
                                                {
                                                    finalLevel = false;
                                                }
                                                GC.Collect();
                                                currentState = GameState.StateGamePlaying; // Full Game - Unlimited Flight              
                                            }
                                            else
                                            {
                                                // Nothing on board: back to the bay menu, with
                                                // enteredHBay restarting the bay music hand-over.
                                                hBayOptionSelect = 0;
                                                enteredHBay = true;
                                                currentState = GameState.StateHangerBay;
                                            }
                                        }
                                        else // Save Failed
                                        {
                                            // A failed snapshot save records "StateHangerBay" so
                                            // device recovery returns to the bay.
                                            saveFailed = true;
                                            saveFailPoint = "StateHangerBay";
                                            ReadInstructionFile(7);
                                            instStart = 0;
                                            instEnd = storyLineNum;
                                            currentState = GameState.StateStorageDeviceDisconnected;
                                        }
                                    }
                                    else if (Guide.IsTrialMode)
                                    {
                                        // In trial mode every mode handled in this branch returns
                                        // to the bay menu; the trial flight itself starts from the
                                        // main menu.
                                        hBayOptionSelect = 0;
                                    }
                                    // Exit to the main menu with menu track 30 started at
                                    // musicFadeVolume and the backdrop ships reset.
                                    if (hBayMode == 5) //Exit
                                    {
                                        if (musicCuePlaying[0])
                                        {
                                            StopMusic(musicCue[0]);
                                            musicCuePlaying[0] = false;
                                        }
                                        musicGamePlayTimer = 0;
                                        musicTime = 0;
                                        musicWaveCounter = 30; //So menu music will play (starts with 30)

                                        GamePublicVariables.musicVolume = musicFadeVolume;
                                        musicCategory.SetVolume(GamePublicVariables.musicVolume);
                                        musicCue[0] = Play(musicWaveFile[30]);
                                        musicCuePlaying[0] = true; // The new menu music
                                        MenuDisplayModelSetUp();
                                        currentState = GameState.StateMainMenuScreen;
                                    }
                                    // Briefing: page 0 is selected and BriefingSetUp reads the
                                    // pages.
                                    if (hBayMode == 3) // Mission Briefing / Tutorial Game Orientation
                                    {
                                        briefCurrentPage = 0;   // Read page 1 of the briefing that the player is at
                                        BriefingSetUp();     // Read a new stack of Instruction sheets for the briefing - and awaits buffering - watch this however!
                                    }
                                }
                                break;
                            }
/////////////////////// PURCHASE
                        case 1:
                            {
                                // Buy mode: with the purchase list active, A buys the highlighted
                                // item; with the acquired list active, it loads or unloads the
                                // highlighted item.
                                if (hBayMode == 0) //Buy Menu - refer to hanger bay spec sheet
                                {
                                    soundBank.PlayCue("AButtonPress1");
                                    if (hBaySwitchMenu == 0)
                                    {
                                        hBayPurchaseItem = purchaseOption;  // The item that the player is buying
                                        switch (hBayPurchaseMenu)
                                        {
                                            case 0:
                                                {
                                                    // Section 0 items with an ID of 13 or more can be
                                                    // owned once; an existing copy blocks the purchase.
                                                    acquireStop = false;
                                                    if (hBayPurchaseItem >= 13)
                                                    {
                                                        for (int j = 0; j < GamePublicVariables.acquiredItemsNumber[0]; j++)
                                                        {
                                                            if (GamePublicVariables.itemID[0, j] == hBayPurchaseItem)
                                                            {
                                                                acquireStop = true;
                                                            }
                                                        }
                                                    }

                                                    if (!acquireStop)
                                                    {

                                                        // A purchase appends the item at the end of the
                                                        // section's list. Example: with 2 items owned,
                                                        // credit 5000 and cost 1200, the count becomes 3,
                                                        // the item lands at index 2 with condition 100, off
                                                        // board and marked just purchased, and credit falls
                                                        // to 3800; SortAcquiredItems is then called for the
                                                        // section.
                                                        if (itemCost[0, hBayPurchaseItem] <= GamePublicVariables.credit)
                                                        {
                                                            GamePublicVariables.acquiredItemsNumber[0]++;
                                                            GamePublicVariables.aquireNumToDisplay[0]++;
                                                            // The cost is cast to int before subtraction, so any
                                                            // fraction of the price is not charged.
                                                            GamePublicVariables.credit -= (int)itemCost[0, hBayPurchaseItem];
                                                            GamePublicVariables.itemID[0, GamePublicVariables.acquiredItemsNumber[0] - 1] = hBayPurchaseItem;
                                                            GamePublicVariables.itemOnBoard[0, GamePublicVariables.acquiredItemsNumber[0] - 1] = false; //CHECK
                                                            GamePublicVariables.itemCondition[0, GamePublicVariables.acquiredItemsNumber[0] - 1] = 100;
                                                            GamePublicVariables.itemListID[0, GamePublicVariables.acquiredItemsNumber[0] - 1] = GamePublicVariables.acquiredItemsNumber[0] - 1;
                                                            // itemJustPurchased lets a sale refund the full cost
                                                            // instead of the condition-based price.
                                                            itemJustPurchased[0, GamePublicVariables.acquiredItemsNumber[0] - 1] = true;
                                                            hBayAquireMenu = 0;
                                                            SortAcquiredItems(0);
                                                        }
                                                        else 
                                                        {
                                                            acquireStop = true;
                                                        }
                                                    }
                                                    break;
                                                }
                                            case 1:
                                                {
                                                    acquireStop = false;
                                                    // Section 1 has no ownership limit; only the credit
                                                    // is checked.
                                                    if (itemCost[1, hBayPurchaseItem] <= GamePublicVariables.credit)
                                                    {
                                                        GamePublicVariables.acquiredItemsNumber[1]++;
                                                        GamePublicVariables.aquireNumToDisplay[1]++;
                                                        GamePublicVariables.credit -= (int)itemCost[1, hBayPurchaseItem];
                                                        GamePublicVariables.itemOnBoard[1, GamePublicVariables.acquiredItemsNumber[1] - 1] = false;
                                                        GamePublicVariables.itemCondition[1, GamePublicVariables.acquiredItemsNumber[1] - 1] = 100;
                                                        GamePublicVariables.itemID[1, GamePublicVariables.acquiredItemsNumber[1] - 1] = hBayPurchaseItem;
                                                        GamePublicVariables.itemListID[1, GamePublicVariables.acquiredItemsNumber[1] - 1] = GamePublicVariables.acquiredItemsNumber[1] - 1;
                                                        itemJustPurchased[1, GamePublicVariables.acquiredItemsNumber[1] - 1] = true;
                                                        hBayAquireMenu = 1;
                                                        SortAcquiredItems(1);
                                                    }
                                                    else
                                                    {
                                                        acquireStop = true;
                                                    }
                                                    break;
                                                }
                                            case 2:
                                                {
                                                    // Section 2 needs its matching section-0 item owned:
                                                    // purchase item 0 needs ID 13, item 1 ID 14, item 2
                                                    // ID 15. Without it the purchase is refused and
                                                    // missileHelpShow set.
                                                    acquireStop = true;
                                                    for (int j = 0; j < GamePublicVariables.acquiredItemsNumber[0]; j++)
                                                    {
                                                        switch (hBayPurchaseItem)
                                                        {
                                                            case 0:
                                                                {
                                                                    if (GamePublicVariables.itemID[0, j] == 13)
                                                                    {
                                                                        acquireStop = false;
                                                                    }
                                                                    break;
                                                                }
                                                            case 1:
                                                                {
                                                                    if (GamePublicVariables.itemID[0, j] == 14)
                                                                    {
                                                                        acquireStop = false;
                                                                    }
                                                                    break;
                                                                }
                                                            case 2:
                                                                {
                                                                    if (GamePublicVariables.itemID[0, j] == 15)
                                                                    {
                                                                        acquireStop = false;
                                                                    }
                                                                    break;
                                                                }
                                                        }
                                                    }
                                                    missileHelpShow = false;
                                                    if (acquireStop)
                                                    {
                                                        missileHelpShow = true;
                                                    }
                                                    if (!acquireStop)
                                                    {
                                                        if (itemCost[2, hBayPurchaseItem] <= GamePublicVariables.credit)
                                                        {
                                                            GamePublicVariables.acquiredItemsNumber[2]++;
                                                            GamePublicVariables.aquireNumToDisplay[2]++;
                                                            GamePublicVariables.credit -= (int)itemCost[2, hBayPurchaseItem];
                                                            GamePublicVariables.itemOnBoard[2, GamePublicVariables.acquiredItemsNumber[2] - 1] = false;
                                                            GamePublicVariables.itemCondition[2, GamePublicVariables.acquiredItemsNumber[2] - 1] = 100;
                                                            GamePublicVariables.itemID[2, GamePublicVariables.acquiredItemsNumber[2] - 1] = hBayPurchaseItem;
                                                            GamePublicVariables.itemListID[2, GamePublicVariables.acquiredItemsNumber[2] - 1] = GamePublicVariables.acquiredItemsNumber[2] - 1;
                                                            itemJustPurchased[2, GamePublicVariables.acquiredItemsNumber[2] - 1] = true;
                                                            hBayAquireMenu = 2;
                                                            SortAcquiredItems(2);
                                                        }
                                                        else
                                                        {
                                                            acquireStop = true;
                                                        }
                                                    }
                                                    break;
                                                }
                                        }//End of switch for the different sections in the game
                                    
                                        for (int j = 0; j < 3; j++)
                                        {
                                            // The visible acquired rows are capped at 8 per
                                            // section.
                                            if (GamePublicVariables.aquireNumToDisplay[j] >= 8)
                                            {
                                                GamePublicVariables.aquireNumToDisplay[j] = 8;
                                            }
                                        }
                                        // After a successful purchase focus moves to the acquired
                                        // list of the bought section, showing its first item.
                                        if (!acquireStop)
                                        {
                                            hBaySwitchMenu = 1;
                                            aquireStart = 0;
                                            aquireEnd = GamePublicVariables.aquireNumToDisplay[hBayAquireMenu];
                                            aquirePointer = 1;
                                            acquireOption = 0;
                                            ReadTextFile(hBayAquireMenu, GamePublicVariables.itemID[hBayAquireMenu, 0]);
                                        }
                                     
                                    }
                                    else // Ship Based Loadout - so long as there are more than 0 items by the pending acquire allocation
                                    {
                                        // Loadout toggle for the highlighted acquired item: if it
                                        // is off board the section's load rules apply, otherwise
                                        // it is unloaded.
                                        if (GamePublicVariables.acquiredItemsNumber[hBayAquireMenu] != 0)
                                        {
                                             hBayAquireItem = acquireOption; // Points to the item in the acquireOption menu, based on the acquiredItemsNumber for the hbayAquiremenu
                                            // Ok, once you have removed the object, do reload first, refer to HBay spec
                                            if (GamePublicVariables.itemOnBoard[hBayAquireMenu, hBayAquireItem] == false)// So if the item IS NOT ON BOARD!
                                            {
                                                switch (hBayAquireMenu)
                                                {
                                                    case 0: // Missile Logic
                                                        {
                                                            // Section 0 load rules: a second rack item (ID 13 or
                                                            // more) is refused while rackOB is set, an ID
                                                            // already on board is refused, and the load limit
                                                            // for the next level must not be exceeded.
                                                            loadStop = false;
                                                            if (rackOB == true && GamePublicVariables.itemID[0, hBayAquireItem] >= 13)
                                                            {
                                                                loadStop = true;
                                                            }

                                                            if (loadStop)
                                                            {
                                                                break;
                                                            }
                                                            alreadyOB = false;
                                                            int itemInSearch = GamePublicVariables.itemID[0, hBayAquireItem];
                                                            // The duplicate search covers all 50 entries of the
                                                            // section, not just the owned count.
                                                            for (int q = 0; q < 50; q++)
                                                            {
                                                                if (itemInSearch == GamePublicVariables.itemID[0, q] && GamePublicVariables.itemOnBoard[0, q] == true)
                                                                {
                                                                    alreadyOB = true;
                                                                    break;
                                                                }
                                                            }
                                                            if (alreadyOB)
                                                            {
                                                                break;
                                                            }
                                                            // Example: current load 240, item weight 70,
                                                            // missionLoadMax[currentLevel + 1] of 300: 310 is
                                                            // over the limit and nothing changes.
                                                            loadCheck = GamePublicVariables.missionCurrentLoad + itemWeight[0, GamePublicVariables.itemID[0, hBayAquireItem]];
                                                            if (loadCheck > missionLoadMax[GamePublicVariables.currentLevel + 1])
                                                            {
                                                                break;
                                                            }
                                                            GamePublicVariables.missionCurrentLoad += itemWeight[0, GamePublicVariables.itemID[0, hBayAquireItem]];
                                                            GamePublicVariables.itemOnBoard[hBayAquireMenu, hBayAquireItem] = true;

                                                            //Rack Based Weapon - Load the Weapon Rack, Load the Missiles
                                                            if (GamePublicVariables.itemID[0, hBayAquireItem] >= 13)
                                                            {
                                                                rackOB = true;
                                                            }
                                                            break;
                                                        }
                                                    case 1: // Weapons Rack Main Logic
                                                        {
                                                            //Fundemental Three Major Weapons -1 MPLPS 2 LH 3 HR
                                                            //Laser Booster 8
                                                            //Radial Capicitor 9
                                                            // Then Kaus Mallet 4 Missile Rolloff = 100% -  Cascade Clause here At and before reaching six

                                                            //Up to six or hbay screen misplaced, depending
                                                            hbContinue = true;
                                                            // Section 1 rules: a weapon of type 2 or 3 is
                                                            // refused while the same type is on board, and types
                                                            // 8 and 9 exclude each other.
                                                            for (int j = 2; j < 4; j++)
                                                            {
                                                                if (GamePublicVariables.itemID[1, hBayAquireItem] == j)
                                                                {
                                                                    for (int k = 0; k < GamePublicVariables.totalWeaponsOnBoard; k++)
                                                                    {
                                                                        if (GamePublicVariables.totalWeapons[k] == j)
                                                                        {
                                                                            hbContinue = false;
                                                                        }
                                                                    }
                                                                }
                                                            }

                                                            if (hbContinue)
                                                            {
                                                                for (int j = 8; j < 10; j++)
                                                                {
                                                                    if (GamePublicVariables.itemID[1, hBayAquireItem] == j)
                                                                    {
                                                                        for (int k = 0; k < GamePublicVariables.totalWeaponsOnBoard; k++)
                                                                        {
                                                                            if (GamePublicVariables.totalWeapons[k] >= 8 && GamePublicVariables.totalWeapons[k] <= 9)
                                                                            {
                                                                                hbContinue = false;
                                                                            }
                                                                        }
                                                                    }
                                                                }
                                                            }

                                                            if (!hbContinue)
                                                            {
                                                                break;
                                                            }
                                                            loadCheck = GamePublicVariables.missionCurrentLoad + itemWeight[1, GamePublicVariables.itemID[1, hBayAquireItem]];
                                                            // Loading also needs fewer than 5 weapons on board
                                                            // and the weight limit met. Types 2 and 3 are loaded
                                                            // first; a further LoadItemOnBoard call follows when
                                                            // fewer than 3 display slots are used and
                                                            // subComplete is still false.
                                                            if (GamePublicVariables.totalWeaponsOnBoard < 5 && loadCheck <= missionLoadMax[GamePublicVariables.currentLevel + 1])
                                                            {
                                                                subComplete = false;
                                                                if (GamePublicVariables.itemID[1, hBayAquireItem] == 2) // These guys are given priority
                                                                {
                                                                    LoadItemOnBoard();
                                                                }
                                                                 if (GamePublicVariables.itemID[1, hBayAquireItem] == 3) // for Purchase Necessity
                                                                {
                                                                    LoadItemOnBoard(); 
                                                                }


                                                                if (GamePublicVariables.dsWeaponDisplayCounter < 3 && !subComplete)
                                                                {
                                                                    LoadItemOnBoard();
                                                                }
                                                            }
                                                            // weaponOverload is raised when 5 weapons or 3
                                                            // display slots are in use.
                                                            weaponOverload = false;
                                                            if (GamePublicVariables.totalWeaponsOnBoard == 5)
                                                            {
                                                                weaponOverload = true; // Go to quarter mode with exclamation mark
                                                            }
                                                            if (GamePublicVariables.dsWeaponDisplayCounter == 3)
                                                            {
                                                                weaponOverload = true; // ditto
                                                            }
                                                            break;
                                                        }
                                                    case 2: //Weapons Rack Missile Logic
                                                        {
                                                            // check if anything ob in 1 and that there are not more than 3 missile types in missle rack
                                                            loadStop = false;
                                                            // Section 2 rules: only one missile type may be on
                                                            // board, and its rack must be on board in section 0
                                                            // (ID 13 for type 0, 14 for 1, 15 for 2). A missing
                                                            // rack sets missileSeqHelp.
                                                            for (int j = 0; j < GamePublicVariables.acquiredItemsNumber[2]; j++)
                                                            {
                                                                if (GamePublicVariables.itemOnBoard[2, j] == true)
                                                                {
                                                                    loadStop = true;
                                                                }
                                                            }
                                                            //See if item id is present in missle rack
                                                            rackStop = true;
                                                            switch (GamePublicVariables.itemID[2, hBayAquireItem])
                                                            {
                                                                case 0:
                                                                    {
                                                                        for (int j = 0; j < GamePublicVariables.acquiredItemsNumber[0]; j++)
                                                                        {
                                                                            if (GamePublicVariables.itemOnBoard[0, j] == true && GamePublicVariables.itemID[0, j] == 13)
                                                                            {
                                                                                rackStop = false;
                                                                                break;
                                                                            }
                                                                        }
                                                                        break;
                                                                    }
                                                                case 1:
                                                                    {
                                                                        for (int j = 0; j < GamePublicVariables.acquiredItemsNumber[0]; j++)
                                                                        {
                                                                            if (GamePublicVariables.itemOnBoard[0, j] == true && GamePublicVariables.itemID[0, j] == 14)
                                                                            {
                                                                                rackStop = false;
                                                                                break;
                                                                            }
                                                                        }
                                                                        break;
                                                                    }
                                                                case 2:
                                                                    {
                                                                        for (int j = 0; j < GamePublicVariables.acquiredItemsNumber[0]; j++)
                                                                        {
                                                                            if (GamePublicVariables.itemOnBoard[0, j] == true && GamePublicVariables.itemID[0, j] == 15)
                                                                            {
                                                                                rackStop = false;
                                                                                break;
                                                                            }
                                                                        }
                                                                        break;
                                                                    }
                                                            }
                                                            missileSeqHelp = false;
                                                            if (rackStop)
                                                            {
                                                                missileSeqHelp = true;
                                                            }
                                                            if (loadStop || rackStop)
                                                            {
                                                                break;
                                                            }
                                                            loadCheck = GamePublicVariables.missionCurrentLoad + itemWeight[2, GamePublicVariables.itemID[2, hBayAquireItem]];
                                                            if (loadCheck > missionLoadMax[GamePublicVariables.currentLevel + 1])
                                                            {
                                                                break;
                                                            }

                                                            GamePublicVariables.missionCurrentLoad += itemWeight[2, GamePublicVariables.itemID[2, hBayAquireItem]];
                                                            GamePublicVariables.itemOnBoard[hBayAquireMenu, hBayAquireItem] = true;
                                                            // Loading a missile type fills the magazine, 15 for
                                                            // type 0, 10 for type 1, 5 for type 2, and missileOB
                                                            // records the type for flight.
                                                            switch (GamePublicVariables.itemID[2, hBayAquireItem])
                                                            {
                                                                case 0:
                                                                    {
                                                                        GamePublicVariables.missilesRemaining = 15;
                                                                        missileOB = 0;
                                                                        break;
                                                                    }
                                                                case 1:
                                                                    {
                                                                        GamePublicVariables.missilesRemaining = 10;
                                                                        missileOB = 1;
                                                                        break;
                                                                    }
                                                                case 2:
                                                                    {
                                                                        GamePublicVariables.missilesRemaining = 5;
                                                                        missileOB = 2;
                                                                        break;
                                                                    }
                                                            }
                                                            break;
                                                        }
                                                }// End of switch for three onboard sections / checkpoints for purchase of items for game
                                            }
                                            else // if the item does that turn out to be on board a ready for offload
                                            {
                                                switch (hBayAquireMenu)
                                                {
                                                    case 0: // Missile Unload
                                                        {
                                                            // Unloading section 0 returns the weight; taking off
                                                            // a rack item also clears rackOB and calls
                                                            // RationaliseMissiles for it.
                                                            GamePublicVariables.missionCurrentLoad -= itemWeight[0, GamePublicVariables.itemID[0, hBayAquireItem]];
                                                            GamePublicVariables.itemOnBoard[0, hBayAquireItem] = false;
                                                            if (rackOB == true && GamePublicVariables.itemID[0, hBayAquireItem] >= 13)
                                                            {
                                                                rackOB = false;  // Fix local and global
                                                                RationaliseMissiles(hBayAquireItem); // Fix local and global 
                                                            }
                                                            break;
                                                        }
                                                    case 1: // Weapons Unload
                                                        {
                                                            // Unloading a weapon returns its weight, lowers
                                                            // dronesPresent for types 2 and 3, and calls
                                                            // UnloadWeaponFromShip.
                                                            GamePublicVariables.missionCurrentLoad -= itemWeight[1, GamePublicVariables.itemID[1, hBayAquireItem]];
                                                            GamePublicVariables.itemOnBoard[1, hBayAquireItem] = false;

                                                            if (GamePublicVariables.itemID[1, hBayAquireItem] == 2)
                                                            {
                                                                dronesPresent--;
                                                            }
                                                            if (GamePublicVariables.itemID[1, hBayAquireItem] == 3)
                                                            {
                                                                dronesPresent--;
                                                            }
                                                            UnloadWeaponFromShip();
                                                            weaponOverload = false;
                                                            break;
                                                        }
                                                    case 2: // Missile Sub-Section Unload
                                                        {
                                                            //Will now just unload the missile type - missiles remaining is zero
                                                            GamePublicVariables.missionCurrentLoad -= itemWeight[2, GamePublicVariables.itemID[2, hBayAquireItem]];
                                                            // Unloading the missile type empties the magazine
                                                            // and sets missileOB to -99, the value the launch
                                                            // and the pickup code treat as none.
                                                            GamePublicVariables.itemOnBoard[2, hBayAquireItem] = false;
                                                            GamePublicVariables.missilesRemaining = 0;
                                                            missileOB = -99;
                                                            break;
                                                        }
                                                }
                                            }

                                        }
                                    }
                                }
                                // Sell, full version only. An on-board item is unloaded first:
                                // weight removed, drones counted down for weapons, and
                                // RationaliseMissiles called for section 0.
                                if (hBayMode == 2 && !Guide.IsTrialMode) //Sell Menu
                                {
                                     soundBank.PlayCue("Sell1");
                                    if (GamePublicVariables.acquiredItemsNumber[hBayAquireMenu] > 0)
                                    {
                                        hBayAquireItem = acquireOption;

                                        //Execute Unload Logic from the Hanger Game Menu
                                        sellItemIsOB = false;
                                        // The loop acts only when j equals acquireOption, so it
                                        // tests the selected item once.
                                        for (int j = 0; j < 50; j++)
                                        {

                                            if (acquireOption == j && GamePublicVariables.itemOnBoard[hBayAquireMenu, acquireOption] == true)
                                            {
                                                if (hBayAquireMenu == 1)
                                                {
                                                    if (GamePublicVariables.itemID[1, acquireOption] == 2)
                                                    {
                                                        dronesPresent--;
                                                    }
                                                    if (GamePublicVariables.itemID[1, acquireOption] == 3)
                                                    {
                                                        dronesPresent--;
                                                    }
                                                    sellItemIsOB = true;
                                                }
                                                if (hBayAquireMenu == 0)
                                                {
                                                    RationaliseMissiles(acquireOption);
                                                }

                                                GamePublicVariables.itemOnBoard[hBayAquireMenu, acquireOption] = false;
                                                GamePublicVariables.missionCurrentLoad -= itemWeight[hBayAquireMenu, GamePublicVariables.itemID[hBayAquireMenu, acquireOption]];

                                                break;
                                            }
                                        }

                                        // Price: a just-purchased item sells for its full cost,
                                        // otherwise cost × sellValueRND × condition / 100.
                                        // Example: cost 1000, sellValueRND 0.6, condition 80 gives
                                        // 480.
                                        if (itemJustPurchased[hBayAquireMenu, acquireOption])
                                        {
                                            sellValue = (int)(itemCost[hBayAquireMenu, GamePublicVariables.itemID[hBayAquireMenu, acquireOption]]);
                                        }
                                        else
                                        {
                                            sellValue = (int)(itemCost[hBayAquireMenu, GamePublicVariables.itemID[hBayAquireMenu, acquireOption]] * sellValueRND * (GamePublicVariables.itemCondition[hBayAquireMenu, acquireOption] / 100));
                                        }
                                        GamePublicVariables.credit += sellValue;

                                        //////// Shifting stuff down
                                        if (hBayAquireItem < (GamePublicVariables.acquiredItemsNumber[hBayAquireMenu] - 1))
                                        {
                                            // Later entries move down one place, up to index 49.
                                            // Example: selling index 1 of 4 moves entries 2 and 3
                                            // to 1 and 2, and the count becomes 3.
                                            for (int j = (hBayAquireItem + 1); j < 50; j++)
                                            {
                                                GamePublicVariables.itemCondition[hBayAquireMenu, j-1] = GamePublicVariables.itemCondition[hBayAquireMenu, j];
                                                GamePublicVariables.itemID[hBayAquireMenu, j - 1] = GamePublicVariables.itemID[hBayAquireMenu, j];
                                                itemJustPurchased[hBayAquireMenu, j - 1] = itemJustPurchased[hBayAquireMenu, j];
                                                GamePublicVariables.itemOnBoard[hBayAquireMenu, j - 1] = GamePublicVariables.itemOnBoard[hBayAquireMenu, j];
                                                wepSlotArray[j - 1] = wepSlotArray[j];
                                                wepSlotArrayCopy[j - 1] = wepSlotArrayCopy[j];
                                            }
                                        }
                                        //////// End of stuff shifting stuff down
                                        GamePublicVariables.acquiredItemsNumber[hBayAquireMenu]--;
                                        if (GamePublicVariables.acquiredItemsNumber[hBayAquireMenu] <= 0)
                                        {
                                            GamePublicVariables.acquiredItemsNumber[hBayAquireMenu] = 0;
                                        }
                                        // The visible row count drops only once fewer than 8
                                        // remain: selling from 9 owned leaves 8 shown, while
                                        // selling from 8 owned leaves 7 owned and 7 shown.
                                        if (GamePublicVariables.acquiredItemsNumber[hBayAquireMenu] < 8)
                                        {
                                            GamePublicVariables.aquireNumToDisplay[hBayAquireMenu]--;
                                        }
                                        if (GamePublicVariables.aquireNumToDisplay[hBayAquireMenu] <= 0)
                                        {
                                            GamePublicVariables.aquireNumToDisplay[hBayAquireMenu] = 0;
                                        }

                                        // For weapons, an on-board sale calls UnloadWeaponFromShip
                                        // and an off-board sale calls SortAcquiredItems.
                                        if (hBayAquireMenu == 1)
                                        {
                                            if (sellItemIsOB)
                                            {
                                                UnloadWeaponFromShip();
                                            }
                                            else
                                            {
                                                SortAcquiredItems(hBayAquireMenu);
                                            }
                                        }

                                        // Both list windows and cursors return to the top after a
                                        // sale.
                                        purchaseStart = 0;
                                        purchaseEnd = purchaseNumToDisplay[hBayPurchaseMenu];
                                        purchasePointer = 1;
                                        aquireStart = 0;
                                        aquireEnd = GamePublicVariables.aquireNumToDisplay[hBayAquireMenu];
                                        aquirePointer = 1;
                                        acquireOption = 0;
                                        purchaseOption = 0;
                                    }
                                }
                                // Repair, full version only: restores condition to 100 for a third
                                // of the value lost.
                                if (hBayMode == 1 && !Guide.IsTrialMode) //Repair Menu - Refer to HBay Spec
                                {
                                     soundBank.PlayCue("Repair1");
                                    if (GamePublicVariables.acquiredItemsNumber[hBayAquireMenu] > 0)
                                    {
                                        // Example: cost 900 at condition 40: (900 - 360) × 0.3333
                                        // = 179.98, cut to 179. The repair happens only if the
                                        // credit covers it.
                                        repairCost = (int)((itemCost[hBayAquireMenu, GamePublicVariables.itemID[hBayAquireMenu, acquireOption]] - itemCost[hBayAquireMenu, GamePublicVariables.itemID[hBayAquireMenu, acquireOption]] * (GamePublicVariables.itemCondition[hBayAquireMenu, acquireOption] / 100)) * 0.3333f);

                                        if (GamePublicVariables.credit >= repairCost)
                                        {
                                            GamePublicVariables.itemCondition[hBayAquireMenu, acquireOption] = 100f;
                                            GamePublicVariables.credit -= repairCost;
                                            if (GamePublicVariables.credit < 0) { GamePublicVariables.credit = 0; }
                                        }
                                    }
                                }
                                break;
                            }
                    }  // End of A button switch
                } // End of A Button Press

                // LB steps the section 0, 1, 2, 0. With the purchase list active the acquired
                // section follows; with the acquired list active the purchase section follows, and
                // an empty section shows the placeholder text with the refusal cue.
                if (gamePadCurrentState.Buttons.LeftShoulder == ButtonState.Pressed && gamePadPreviousState.Buttons.LeftShoulder != ButtonState.Pressed)
                {
                    if (hBaySwitchMenu == 0)
                    {
                         soundBank.PlayCue("MenuChange1");
                        hBayPurchaseMenu++;
                        if (hBayPurchaseMenu >= 3)
                        {
                            hBayPurchaseMenu = 0;
                        }
                        hBayAquireMenu = hBayPurchaseMenu;// The 'acquire' outcome of the purchaseMenu
                        aquireStart = 0;
                        aquireEnd = GamePublicVariables.aquireNumToDisplay[hBayAquireMenu];
                        aquirePointer = 1;
                        acquireOption = 0;
                        purchaseStart = 0; // Helps us to generate the 8 item limit on scroll in HBay
                        purchaseEnd = purchaseNumToDisplay[hBayPurchaseMenu];
                        purchasePointer = 1;
                        purchaseOption = 0;
                        ReadTextFile(hBayPurchaseMenu, 0);//0 = default
                    }
                    else //if switch menu = 1
                    {
                        hBayAquireMenu++;
                        if (hBayAquireMenu >= 3)
                        {
                            hBayAquireMenu = 0;
                        }
                        if (GamePublicVariables.acquiredItemsNumber[hBayAquireMenu] > 0)
                        {
                            soundBank.PlayCue("MenuChange1");
                            hBayPurchaseMenu = hBayAquireMenu;
                            aquireStart = 0;
                            aquireEnd = GamePublicVariables.aquireNumToDisplay[hBayAquireMenu];
                            aquirePointer = 1;
                            acquireOption = 0;
                            purchaseStart = 0; // Helps us to generate the 8 item limit on scroll in HBay
                            purchaseEnd = purchaseNumToDisplay[hBayPurchaseMenu];
                            purchasePointer = 1;
                            purchaseOption = 0;
                            ReadTextFile(hBayAquireMenu, GamePublicVariables.itemID[hBayAquireMenu, acquireOption]);
                        }
                        else
                        {
                             soundBank.PlayCue("Unable2");
                            hBayPurchaseMenu = hBayAquireMenu;
                            aquireStart = 0;
                            aquireEnd = GamePublicVariables.aquireNumToDisplay[hBayAquireMenu];
                            aquirePointer = 1;
                            acquireOption = 0;
                            purchaseStart = 0; // Helps us to generate the 8 item limit on scroll in HBay
                            purchaseEnd = purchaseNumToDisplay[hBayPurchaseMenu];
                            purchasePointer = 1;
                            purchaseOption = 0;
                            equipmentLine[0] = "Nothing Currently Acquired In This Section";
                            for (int i = 1; i < 100; i++)
                            {
                                equipmentLine[i] = "";
                            }
                        }
                    }
                }





                //Music Fader - 5 Seconds of Music Fader Section
                if (enteredHBay)
                {
                    // Bay music hand-over: while cue 0 plays it fades out over 4000 ms as
                    // musicFadeVolume × (1 - timer / 4000); then track 45 starts and the up-fade
                    // below begins.
                    if (musicCuePlaying[0])
                    {
                         hBayMusicTimer += elapsedTime;
                         if (hBayMusicTimer < 4000)
                         {
                             GamePublicVariables.musicVolume = musicFadeVolume - (float)(musicFadeVolume * (hBayMusicTimer / 4000));
                             musicCategory.SetVolume(GamePublicVariables.musicVolume);
                         }
                         else
                         {
                            enteredHBay = false;
                            inHBay = true; //Easy way out.
                            hBayMusicTimer = 0;
                            StopMusic(musicCue[0]);
                            musicCuePlaying[0] = false;
                            musicWaveCounter = 45; //So hbay music will play (starts with 45)
                             musicCue[0] = Play(musicWaveFile[45]);
                             musicCuePlaying[0] = true; // The new hbay music
                         }
                    }
                    else
                    {
                         // With nothing playing, the bay track starts at once and the up-fade
                         // begins from the current hBayMusicTimer.
                         enteredHBay = false;
                         inHBay = true; //Easy way out.
                         musicWaveCounter = 45;
                         musicCue[0] = Play(musicWaveFile[45]);
                         musicCuePlaying[0] = true;
                    }

                 }

                 // Up-fade for 5000 ms as musicFadeVolume × (1 + timer / 5000); after that the
                 // volume stays where the last step left it.
                 if (inHBay) // Upfade Music
                 {
                     hBayMusicTimer += elapsedTime;
                     if (hBayMusicTimer < 5000)
                     {
                         GamePublicVariables.musicVolume = musicFadeVolume + (float)(musicFadeVolume * (hBayMusicTimer / 5000));
                         musicCategory.SetVolume(GamePublicVariables.musicVolume);
                     }
                     else
                     {
                         inHBay = false;
                     }
                 }

                break;

    
            case GameState.StateBriefing:

                MusicPlay30To33();

                if (!Guide.IsTrialMode)
                {
                    // Full version: a finished load, such as the snapshot reload after a failed
                    // mission below, rebuilds the missile state and opens the bay, as the pause
                    // screen does.
                    if (GamePublicVariables.loadReadComplete == true)
                    {
                        rackOB = false;
                        for (int i = 0; i < GamePublicVariables.acquiredItemsNumber[0]; i++)
                        {
                            if (GamePublicVariables.itemOnBoard[0, i] == true && GamePublicVariables.itemID[0, i] >= 13)
                            {
                                rackOB = true;
                                switch (GamePublicVariables.itemID[0, i])
                                {
                                    case 13:
                                        {
                                            GamePublicVariables.missilesRemaining = 15;
                                            missileOB = 0;
                                            break;
                                        }
                                    case 14:
                                        {
                                            GamePublicVariables.missilesRemaining = 10;
                                            missileOB = 1;
                                            break;
                                        }
                                    case 15:
                                        {
                                            GamePublicVariables.missilesRemaining = 5;
                                            missileOB = 2;
                                            break;
                                        }
                                }
                            break;
                            }
                        }
                        GamePublicVariables.loadReadComplete = false;
                        GamePublicVariables.fileReadComplete = false;
                        GamePublicVariables.loadReadRequest = false;
                        //All Hanger Bay / Purchase and Acquire variables set for normal game play
                        hBayOptionSelect = 0; // Back to select Hanger Bay menu per defintion
                        hBayPurchaseMenu = 0; // Default to weapons section
                        hBaySwitchMenu = 0; // Default to purchase section
                        hBayAquireMenu = 0; // The 'acquire' outcome of the purchaseMenu
                        purchaseStart = 0; // Helps us to generate the 8 item limit on scroll in HBay
                        purchaseEnd = purchaseNumToDisplay[0]; // Ditto
                        purchasePointer = 1; // Ditto
                        aquireStart = 0;
                        aquireEnd = GamePublicVariables.aquireNumToDisplay[0];
                        aquirePointer = 1;
                        PurchaseInit();
                        enteredHBay = true;
                        currentState = GameState.StateHangerBay; //Enter Hanger Bay first time
                    }
                    // While a failed mission's briefing is shown, two particle types burn at
                    // esFire2DX, esFire2DY every frame.
                    if (missionFailed)
                    {
                        ParticleInitiate(40, (int)esFire2DX, (int)esFire2DY);
                        ParticleInitiate(41, (int)esFire2DX, (int)esFire2DY);
                    }
                }
                if (gamePadCurrentState.Buttons.A == ButtonState.Pressed && gamePadPreviousState.Buttons.A != ButtonState.Pressed)
                {
                    // A stops any voice on cue 1 before turning the page.
                    if (musicCuePlaying[1])
                    {
                        StopMusic(musicCue[1]);
                        musicCuePlaying[1] = false;
                    }

                    if (!Guide.IsTrialMode)
                    {
                        soundBank.PlayCue("AButtonPress1");

                        if (!missionFailed)
                        {
                            // Success: pages run up to briefMaxPages for the next level, each read
                            // with ReadStoryFile into a 16-line window; past the last page the bay
                            // opens at its defaults.
                            briefCurrentPage++;
                            drawBriefModel = true;
                            if (briefCurrentPage <= briefMaxPages[GamePublicVariables.currentLevel + 1]) //There will be more pages, turn the page
                            {
                                textScrollInd = 0;
                                instStart = 0; // For Scrolling
                                instEnd = 16; // Ditto
                                ReadStoryFile(GamePublicVariables.currentLevel + 1);
                            }
                            else //Get back to the purchase menu
                            {
                                hBayOptionSelect = 0; // Back to select Hanger Bay menu per defintion
                                hBayPurchaseMenu = 0; // Default to weapons section
                                hBaySwitchMenu = 0; // Default to purchase section
                                hBayAquireMenu = 0; // The 'acquire' outcome of the purchaseMenu
                                purchaseStart = 0; // Helps us to generate the 8 item limit on scroll in HBay
                                purchaseEnd = purchaseNumToDisplay[0]; // Ditto
                                purchasePointer = 1; // Ditto
                                aquireStart = 0;
                                aquireEnd = GamePublicVariables.aquireNumToDisplay[0];
                                aquirePointer = 1;
                                PurchaseInit();
                                enteredHBay = true;
                                hBayMusicTimer = 0; // So we can get the fade out - dont know why it doesnt apply at current level
                                currentState = GameState.StateHangerBay; //Enter Hanger Bay first time
                            }
                        }
                        else //MISSION FAILED 
                        {
                            // Failure: the snapshot written at launch is reloaded; once the wait
                            // ends, the completion check at the top of this case opens the bay on
                            // the next frame.
                            NewGameInitialState();
                            GamePublicVariables.loadReadRequest = true;
                            GamePublicVariables.loadReadComplete = false;
                            GamePublicVariables.loadFileName = "SNAPSHOT";
                            GamePublicVariables.storageDeviceDisconnected = false;
                            SaveGames.LoadGame(GamePublicVariables.storageDevice);
                            if (!GamePublicVariables.storageDeviceDisconnected)
                            {
                                while (GamePublicVariables.loadReadComplete == false)
                                {
                                    //Wait!
                                }
                            }
                            else
                            {
                                ReadInstructionFile(7);
                                instStart = 0;
                                instEnd = storyLineNum;
                                currentState = GameState.StateStorageDeviceDisconnected;
                            }
                        }
                    }
                    else //TRIAL MODE
                    {
                        // Trial briefing: page 1 reads story 29; the following A opens the bay.
                        briefCurrentPage++;
                        if (briefCurrentPage < 2) //There will be more briefings
                        {
                            drawBriefModel = true;
                            ReadStoryFile(29); //The Ever Running Trial Mode Briefing - indices 0 thru 28 remember
                            instStart = 0; // For Scrolling
                            instEnd = 16; // Ditto
                        }
                        else //Get back to Main Menu Trial Mode
                        {
                            currentState = GameState.StateHangerBay;
                        }
                    }
                }

                // Text scrolling, one step each time sgStickTimer3 passes 60 ms. The 16-line
                // window moves one line while textScrollInd moves scrollVal = 1 + 16 / (lines -
                // 16); 48 lines give 1.5.
                sgStickTimer3 += elapsedTime;
                if (sgStickTimer3 > 60)
                {
                    sgStickTimer3 = 0;
                    storyLineFloat = storyLineNum;  // Just to ensure the right kind of division here..
                    scrollVal = 1f + (16f / (storyLineFloat - 16f));  // Should give us a smoother scroll
                    if (gamePadCurrentState.ThumbSticks.Left.Y < 0f && instEnd < storyLineNum) 
                    {
                        textScrollInd += scrollVal;
                        instStart++;
                        instEnd++;
                    }
                    if (gamePadCurrentState.ThumbSticks.Left.Y > 0f && instEnd > 16)
                    {
                        textScrollInd -= scrollVal;
                        instStart--;
                        instEnd--;
                    }
                }
                break;



                case GameState.StateGameOver:

                    MusicPlay30To33();

                    planet.position = new Vector3(-1700f, -400f, 0.0f);
                    planet.rotation.Y -= 0.002f;
                    MenuModelFlightPath();

                    esStillAlive = 0;
                    for (int i = 0; i < 12; i++)
                    {
                        if (displayShipObject[i].alive == true)
                        {
                            esStillAlive++;
                            break;
                        }
                    }
                    if (esStillAlive == 0)
                    {
                        MenuDisplayModelSetUp();
                    }

                    // B quits the game from the game-over screen.
                    if (gamePadCurrentState.Buttons.B == ButtonState.Pressed && gamePadPreviousState.Buttons.B != ButtonState.Pressed)
                    {
                         soundBank.PlayCue("AButtonPress1");
                        Exit();
                    }
                    break;

                case GameState.StateMidwave:

                // Mid-wave scene: rumble off, and cue 0 fades out over the first 4000 ms of
                // musicTime.
                GamePad.SetVibration(controllingPlayer, 0.0f, 0.0f); // Rumble off!
                musicTime += elapsedTime;
                if (musicTime < 4000 && musicCuePlaying[0] == true)
                {
                    GamePublicVariables.musicVolume = musicFadeVolume - (float)(musicFadeVolume * (musicTime / 4000));
                    musicCategory.SetVolume(GamePublicVariables.musicVolume);
                }
                // The display ship recedes by midWaveZAcc and rolls by midWaveZ each frame. While
                // its yaw is above 180 degrees it also slides 6 units left; from 190 degrees with
                // a yaw rate of -0.001 radians, the slide lasts 175 frames.
                defenderShipDisplay.position.Z -= midWaveZAcc;
                defenderShipDisplay.rotation.Z -= midWaveZ;
                if (defenderShipDisplay.rotation.Y > MathHelper.ToRadians(180f))
                {
                    midWaveX = 6f;
                    defenderShipDisplay.position.X -= midWaveX;
                    defenderShipDisplay.rotation.Y += midWaveY;
                }
                else
                {
                    defenderShipDisplay.rotation.Y += midWaveY;
                }
                break;



                // Options: difficulty, three volumes and five switches in a ring of goSelectMax
                // entries.
                case GameState.StateOptions:

                MusicPlay30To33();

                if (gamePadCurrentState.DPad.Down == ButtonState.Pressed && gamePadPreviousState.DPad.Down != ButtonState.Pressed)
                {
                    goSelect++;
                    soundBank.PlayCue("MenuMove1");
                    if (goSelect > goSelectMax-1)
                    {
                        goSelect = 0;
                    }
                }

                if (gamePadCurrentState.DPad.Up == ButtonState.Pressed && gamePadPreviousState.DPad.Up != ButtonState.Pressed)
                {
                    goSelect--;
                    soundBank.PlayCue("MenuMove1");
                    if (goSelect < 0)
                    {
                        goSelect = goSelectMax-1;
                    }
                }

                // Right raises the selected value: difficulty 1 to 4 in whole steps, sound effects
                // and voice 0 to 7 in steps of 0.07, music 0 to 9 in steps of 0.09; entries 4 to 8
                // switch on. The fade volumes follow the new values.
                if (gamePadCurrentState.DPad.Right == ButtonState.Pressed && gamePadPreviousState.DPad.Right != ButtonState.Pressed)
                {
                    switch (goSelect)
                    {
                        case 0:
                            {
                                GamePublicVariables.difficulty++;
                                if (GamePublicVariables.difficulty >= 4f)
                                {
                                    GamePublicVariables.difficulty = 4f;
                                }
                                break;
                            }
                        case 1:
                            {
                                // Example: sound effects from 1.0 to the cap of 7 take 86 presses,
                                // the last clamped from about 7.02.
                                GamePublicVariables.sfxVolume += 0.07f;
                                    if (GamePublicVariables.sfxVolume >= 7f)
                                {
                                    GamePublicVariables.sfxVolume = 7f;
                                }
                                sfxFadeVolume = GamePublicVariables.sfxVolume;
                                break;
                            }
                        case 2:
                            {
                                GamePublicVariables.musicVolume += 0.09f;
                                    if (GamePublicVariables.musicVolume >= 9f)
                                {
                                    GamePublicVariables.musicVolume = 9f;
                                }
                                musicFadeVolume = GamePublicVariables.musicVolume;
                                break;
                            }
                        case 3:
                            {
                                GamePublicVariables.voiceVolume += 0.07f;
                                if (GamePublicVariables.voiceVolume >= 7f)
                                {
                                    GamePublicVariables.voiceVolume = 7f;
                                }
                                voiceFadeVolume = GamePublicVariables.voiceVolume;
                                break;
                            }
                        case 4:
                            {
                                    GamePublicVariables.rumbleOn = true;
                                break;
                            }
                        case 5:
                            {
                                    GamePublicVariables.weaponRumbleOn = true;
                                break;
                            }
                        case 6:
                            {
                                    GamePublicVariables.randomStartpositions = true;
                                break;
                            }
                        case 7:
                            {
                                    GamePublicVariables.drawOrionBar = true;
                                break;
                            }
                        case 8:
                            {
                                    GamePublicVariables.drawHBAllShips = true;
                                break;
                            }
                    }
                }

                // Left lowers the same values to their floors, 1 for difficulty and 0 for the
                // volumes, and switches entries 4 to 8 off.
                if (gamePadCurrentState.DPad.Left == ButtonState.Pressed && gamePadPreviousState.DPad.Left != ButtonState.Pressed)
                {
                    switch (goSelect)
                    {
                        case 0:
                            {
                                GamePublicVariables.difficulty--;
                                if (GamePublicVariables.difficulty <= 1f)
                                {
                                    GamePublicVariables.difficulty = 1f;
                                }
                                break;
                            }
                        case 1:
                            {
                                GamePublicVariables.sfxVolume -= 0.07f;
                                    if (GamePublicVariables.sfxVolume <= 0)
                                {
                                    GamePublicVariables.sfxVolume = 0;
                                }
                                sfxFadeVolume = GamePublicVariables.sfxVolume;
                                break;
                            }
                        case 2:
                            {
                                GamePublicVariables.musicVolume -= 0.09f;
                                    if (GamePublicVariables.musicVolume <= 0)
                                {
                                    GamePublicVariables.musicVolume = 0;
                                }
                                musicFadeVolume = GamePublicVariables.musicVolume;
                                break;
                            }
                        case 3:
                            {
                                GamePublicVariables.voiceVolume -= 0.07f;
                                    if (GamePublicVariables.voiceVolume <= 0)
                                {
                                    GamePublicVariables.voiceVolume = 0;
                                }
                                voiceFadeVolume = GamePublicVariables.voiceVolume;
                                break;
                            }
                        case 4:
                            {
                                    GamePublicVariables.rumbleOn = false;
                                break;
                            }
                        case 5:
                            {
                                    GamePublicVariables.weaponRumbleOn = false;
                                break;
                            }
                        case 6:
                            {
                                    GamePublicVariables.randomStartpositions = false;
                                break;
                            }
                        case 7:
                            {
                                    GamePublicVariables.drawOrionBar = false;
                                break;
                            }
                        case 8:
                            {
                                    GamePublicVariables.drawHBAllShips = false;
                                break;
                            }
                    }
                }

                if (gamePadCurrentState.ThumbSticks.Left.Y == 0f)
                {
                    tsCounter = 0;
                    menuMoveDown = false;
                    menuMoveUp = false;
                }
                else
                {
                    tsCounter += elapsedTime;
                    if (tsCounter > 400)
                    {
                        tsCounter2 += elapsedTime;
                        if (tsCounter2 > 100)
                        {
                            tsCounter2 = 0;
                            menuMoveDown = false;
                            menuMoveUp = false;
                        }
                    }
                }

                // The stick moves the selection only when its X lies strictly within -0.5 to 0.5,
                // so a diagonal push is not taken as a move.
                if (gamePadCurrentState.ThumbSticks.Left.Y < 0f)
                {
                    if (gamePadCurrentState.ThumbSticks.Left.X > -(0.5f))
                    {
                        if (gamePadCurrentState.ThumbSticks.Left.X < (0.5f))
                        {
                            if (!menuMoveDown)
                            {
                                menuMoveDown = true;
                                goSelect++;
                                soundBank.PlayCue("MenuMove1");
                                if (goSelect > goSelectMax - 1)
                                {
                                    goSelect = 0;
                                }
                            }

                        }
                    }
                }

                if (gamePadCurrentState.ThumbSticks.Left.Y > 0f)
                {
                    if (gamePadCurrentState.ThumbSticks.Left.X > -(0.5f))
                    {
                        if (gamePadCurrentState.ThumbSticks.Left.X < (0.5f))
                        {
                            if (!menuMoveUp)
                            {
                                menuMoveUp = true;
                                goSelect--;
                                soundBank.PlayCue("MenuMove1");
                                if (goSelect < 0)
                                {
                                    goSelect = goSelectMax - 1;
                                }
                            }

                        }
                    }
                }

                // Stick X with Y exactly 0 adjusts the value, repeating each time mmStickTimer1
                // passes 130 ms, about every 9 frames of 16 ms.
                if (gamePadCurrentState.ThumbSticks.Left.X > 0f)
                {
                    if (gamePadCurrentState.ThumbSticks.Left.Y == 0f)
                    {
                        mmStickTimer1 += elapsedTime;
                        if (mmStickTimer1 > 130)
                        {
                            mmStickTimer1 = 0;
                            switch (goSelect)
                            {
                                case 0:
                                    {
                                        GamePublicVariables.difficulty++;
                                        if (GamePublicVariables.difficulty >= 4f)
                                        {
                                            GamePublicVariables.difficulty = 4f;
                                        }
                                        break;
                                    }
                                case 1:
                                    {
                                        GamePublicVariables.sfxVolume += 0.07f;
                                            if (GamePublicVariables.sfxVolume >= 7f)
                                        {
                                            GamePublicVariables.sfxVolume = 7f;
                                        }
                                        sfxFadeVolume = GamePublicVariables.sfxVolume;
                                        break;
                                    }
                                case 2:
                                    {
                                        GamePublicVariables.musicVolume += 0.09f;
                                            if (GamePublicVariables.musicVolume >= 9f)
                                        {
                                            GamePublicVariables.musicVolume = 9f;
                                        }
                                        musicFadeVolume = GamePublicVariables.musicVolume;
                                        break;
                                    }
                                case 3:
                                    {
                                        GamePublicVariables.voiceVolume += 0.07f;
                                        if (GamePublicVariables.voiceVolume >= 7f)
                                        {
                                            GamePublicVariables.voiceVolume = 7f;
                                        }
                                        voiceFadeVolume = GamePublicVariables.voiceVolume;
                                        break;
                                    }
                                case 4:
                                    {
                                            GamePublicVariables.rumbleOn = true;
                                        break;
                                    }
                                case 5:
                                    {
                                            GamePublicVariables.weaponRumbleOn = true;
                                        break;
                                    }
                                case 6:
                                    {
                                            GamePublicVariables.randomStartpositions = true;
                                        break;
                                    }
                                case 7:
                                    {
                                            GamePublicVariables.drawOrionBar = true;
                                        break;
                                    }
                                case 8:
                                    {
                                            GamePublicVariables.drawHBAllShips = true;
                                        break;
                                    }
                            }
                        }
                    }
                }

                if (gamePadCurrentState.ThumbSticks.Left.X < 0f)
                {
                    if (gamePadCurrentState.ThumbSticks.Left.Y == 0f)
                    {
                        mmStickTimer1 += elapsedTime;
                        if (mmStickTimer1 > 130)
                        {
                            mmStickTimer1 = 0;
                            switch (goSelect)
                            {
                                case 0:
                                    {
                                        GamePublicVariables.difficulty--;
                                        if (GamePublicVariables.difficulty <= 1f)
                                        {
                                            GamePublicVariables.difficulty = 1f;
                                        }
                                        break;
                                    }
                                case 1:
                                    {
                                        GamePublicVariables.sfxVolume -= 0.07f;
                                            if (GamePublicVariables.sfxVolume <= 0)
                                        {
                                            GamePublicVariables.sfxVolume = 0;
                                        }
                                        sfxFadeVolume = GamePublicVariables.sfxVolume;
                                        break;
                                    }
                                case 2:
                                    {
                                        GamePublicVariables.musicVolume -= 0.09f;
                                            if (GamePublicVariables.musicVolume <= 0)
                                        {
                                            GamePublicVariables.musicVolume = 0;
                                        }
                                        musicFadeVolume = GamePublicVariables.musicVolume;
                                        break;
                                    }
                                case 3:
                                    {
                                        GamePublicVariables.voiceVolume -= 0.07f;
                                            if (GamePublicVariables.voiceVolume <= 0)
                                        {
                                            GamePublicVariables.voiceVolume = 0;
                                        }
                                        voiceFadeVolume = GamePublicVariables.voiceVolume;
                                        break;
                                    }
                                case 4:
                                    {
                                            GamePublicVariables.rumbleOn = false;
                                        break;
                                    }
                                case 5:
                                    {
                                            GamePublicVariables.weaponRumbleOn = false;
                                        break;
                                    }
                                case 6:
                                    {
                                            GamePublicVariables.randomStartpositions = false;
                                        break;
                                    }
                                case 7:
                                    {
                                            GamePublicVariables.drawOrionBar = false;
                                        break;
                                    }
                                case 8:
                                    {
                                            GamePublicVariables.drawHBAllShips = false;
                                        break;
                                    }
                            }
                        }
                    }
                }

                // B writes the settings under "SETUP" and spins until saveSetUpComplete is true;
                // the block below then applies them in this same frame.
                if (gamePadCurrentState.Buttons.B == ButtonState.Pressed && gamePadPreviousState.Buttons.B != ButtonState.Pressed)
                {
                    GamePublicVariables.saveSetUpComplete = false;
                    GamePublicVariables.loadFileName = "SETUP";
                    GamePublicVariables.storageDeviceDisconnected = false;
                    SaveGames.SaveSetUp(GamePublicVariables.storageDevice);
                    if (!GamePublicVariables.storageDeviceDisconnected)
                    {
                        while (GamePublicVariables.saveSetUpComplete == false)
                        {
                            //Wait for confirmation of the write
                        }
                    }
                    else
                    {
                        ReadInstructionFile(7);
                        instStart = 0;
                        instEnd = storyLineNum;
                        currentState = GameState.StateStorageDeviceDisconnected;
                    }
                }

                // Applies the saved settings: difficulty 1, 2, 3, 4 gives difficultyInGame 1, 1.7,
                // 2.4, 3 and puOffSetDifficulty 1, 2, 2.4, 2.7. The volumes are pushed to the
                // three audio categories only here, and the main menu opens.
                if (GamePublicVariables.saveSetUpComplete == true)
                {
                    GamePublicVariables.saveSetUpComplete = false;
                    difficultyInGame = GamePublicVariables.difficulty;
                    puOffSetDifficulty = GamePublicVariables.difficulty;
                    if (GamePublicVariables.difficulty == 2f)
                    {
                        difficultyInGame = 1.7f;
                    }
                    if (GamePublicVariables.difficulty == 3f)
                    {
                        difficultyInGame = 2.4f;
                        puOffSetDifficulty = 2.4f;
                    }
                    if (GamePublicVariables.difficulty == 4f)
                    {
                        difficultyInGame = 3f;
                        puOffSetDifficulty = 2.7f;
                    }
                    musicFadeVolume = GamePublicVariables.musicVolume;
                    sfxFadeVolume = GamePublicVariables.sfxVolume;
                    voiceFadeVolume = GamePublicVariables.voiceVolume;
                    soundEffectsCategory.SetVolume(GamePublicVariables.sfxVolume);
                    voiceCategory.SetVolume(GamePublicVariables.voiceVolume);
                    musicCategory.SetVolume(GamePublicVariables.musicVolume);
                    currentState = GameState.StateMainMenuScreen;
                }

                break;

            case GameState.StateFailedFade:
                // Wreck fade: rumble off, the wreck moves 7 units right and rolls 0.01 radians per
                // frame, with smoke every frame and two more particle types each time TimerGeneral
                // passes 50 ms.
                GamePad.SetVibration(controllingPlayer, 0.0f, 0.0f);
                WreckDisplay.position.X += 7f;
                WreckDisplay.rotation.Z += 0.01f;

                X2DSpace = WreckDisplay.position.X * coordinateX2D_M + coordinateX2D_C;
                Y2DSpace = WreckDisplay.position.Y * coordinateY2D_M + coordinateY2D_C;
                ParticleInitiate(23, (int)X2DSpace - 120, (int)Y2DSpace);
                TimerGeneral += elapsedTime;
                if (TimerGeneral > 50)
                {
                    TimerGeneral = 0;
                    ParticleInitiate(3, (int)X2DSpace - 160, (int)Y2DSpace);
                    ParticleInitiate(33, (int)X2DSpace - 370, (int)Y2DSpace);
                }

                break;

            case GameState.StateLoadSetUp:

                // Storage selection at start-up. If the guide is open before the selector was
                // shown, play is suspended and resumes here on A.
                if (Guide.IsVisible && StorageDeviceSelectorShowed == false)
                {
                    suspendStateID = "StateLoadSetUp";
                    GamePad.SetVibration(controllingPlayer, 0.0f, 0.0f);
                    menuDrawAlpha = 255;
                    currentState = GameState.StateSuspendGame;
                }

                if (!Guide.IsVisible && StorageDeviceSelectorShowed == false)
                {
                    // The device selector opens asynchronously; SaveGames.SetStorageDevice
                    // receives the result through the callback.
                    Guide.BeginShowStorageDeviceSelector(
                        new AsyncCallback(SaveGames.SetStorageDevice), "loadRequest");
                    StorageDeviceSelectorShowed = true;
                }

                if (!Guide.IsVisible && StorageDeviceSelectorShowed == true)
                {
                    // After the selector closes, a further 2000 ms pass before the result is read.
                    // No device leads to the forced-selection screen; otherwise fileReadComplete
                    // starts the setup search below, and a restart after a lost device returns to
                    // the main menu unless a save failed.
                    waitTimer += elapsedTime;
                    if (waitTimer > 2000) 
                    { 
                        if ( GamePublicVariables.storageDevice == null)
                        {
                            StorageDeviceSelectorShowed = false;
                            currentState = GameState.StateForceStorageSelection;
                        }
                        else
                        {
                            if (scRestart && !saveFailed)
                            {
                                scRestart = false;
                                musicGamePlayTimer = 0;
                                currentState = GameState.StateMainMenuScreen;
                            }
                            GamePublicVariables.fileReadComplete = true;
                        }
                    }
                }

                
                // The setup search runs on every frame while fileReadComplete stays true and this
                // state is unchanged. It opens the save container, records its path, and sets
                // setUpFound if a file named "SETUP" is present.
                if (GamePublicVariables.fileReadComplete)
                {
                    if (GamePublicVariables.storageDevice.IsConnected)
                    {
                        StorageContainer container;
                        container = GamePublicVariables.storageDevice.OpenContainer("GravitonSaveGame");
                        GamePublicVariables.savedGamesLocation = container.Path;
                        GamePublicVariables.fileEnum = 0;

                        DirectoryInfo saveDirectory = new DirectoryInfo(GamePublicVariables.savedGamesLocation);
                        FileInfo[] files = saveDirectory.GetFiles("*.*");

                        if (saveDirectory.Exists)
                        {
                            foreach (FileInfo file in files)
                            {
                                if (file.Name == "SETUP")  //We have a possible save game file!
                                {
                                    GamePublicVariables.setUpFound = true;
                                    break;
                                }
                            }
                        }
                        // The container is disposed and the loop waits until IsDisposed reports
                        // it.
                        container.Dispose();
                        do
                        {
                        } while (!container.IsDisposed);
                    }

                    
                    // Setup written by the defaults path below: volumes applied, then the trial
                    // text with a 7-line window in trial mode, or the main menu, held back while a
                    // save failure is pending.
                    if (GamePublicVariables.saveSetUpComplete) // Generic Ending!
                    {
                        GamePublicVariables.saveSetUpComplete = false;
                        musicFadeVolume = GamePublicVariables.musicVolume;
                        sfxFadeVolume = GamePublicVariables.sfxVolume;
                        voiceFadeVolume = GamePublicVariables.voiceVolume;
                        soundEffectsCategory.SetVolume(GamePublicVariables.sfxVolume);
                        voiceCategory.SetVolume(GamePublicVariables.voiceVolume);
                        musicCategory.SetVolume(GamePublicVariables.musicVolume);
                        signInComplete = false;

                        if (Guide.IsTrialMode)
                        {
                            ReadTrialModeFile();
                            instStart = 0; // For Scrolling
                            instEnd = 7; // Ditto
                            musicGamePlayTimer = 0;
                            currentState = GameState.StateTrialMode;
                        }
                        else
                        {
                            if (!saveFailed)
                            {
                                musicGamePlayTimer = 0;
                                currentState = GameState.StateMainMenuScreen;
                            }
                        }
                    }
                    // Setup read: the same volume step, then the trial text or the main menu.
                    if (GamePublicVariables.loadSetUpComplete) // Generic Ending!
                    {
                        GamePublicVariables.loadSetUpComplete = false;
                        musicFadeVolume = GamePublicVariables.musicVolume;
                        sfxFadeVolume = GamePublicVariables.sfxVolume;
                        voiceFadeVolume = GamePublicVariables.voiceVolume;
                        soundEffectsCategory.SetVolume(GamePublicVariables.sfxVolume);
                        voiceCategory.SetVolume(GamePublicVariables.voiceVolume);
                        musicCategory.SetVolume(GamePublicVariables.musicVolume);
                        signInComplete = false;

                        if (Guide.IsTrialMode)
                        {
                            ReadTrialModeFile();
                            instStart = 0; // For Scrolling
                            instEnd = 7; // Ditto
                            musicGamePlayTimer = 0;
                            currentState = GameState.StateTrialMode;
                        }
                        else
                        {
                            musicGamePlayTimer = 0;
                            currentState = GameState.StateMainMenuScreen;
                        }
                    }
                    // The search result is acted on once, guarded by setUpSearchComplete. A found
                    // file is read; otherwise defaults are set and written. The waits leave the
                    // completion flag true, so one of the two blocks above applies it on the next
                    // frame.
                    if (!setUpSearchComplete)
                    {
                        if (GamePublicVariables.setUpFound)
                        {
                            GamePublicVariables.saveSetUpComplete = false;
                            GamePublicVariables.fileReadComplete = false;
                            GamePublicVariables.loadSetUpComplete = false;
                            GamePublicVariables.loadFileName = "SETUP";
                            GamePublicVariables.storageDeviceDisconnected = false;
                            SaveGames.LoadSetUp(GamePublicVariables.storageDevice);
                            if (!GamePublicVariables.storageDeviceDisconnected)
                            {
                                while (GamePublicVariables.loadSetUpComplete == false)
                                {
                                    // Wait for the setup data to be read in
                                }
                            }
                            else
                            {
                                ReadInstructionFile(7);
                                instStart = 0;
                                instEnd = storyLineNum;
                                currentState = GameState.StateStorageDeviceDisconnected;
                            }
                            setUpSearchComplete = true;
                        }
                        else
                        {
                            // Defaults: difficulty 2, sound effects 1, music 4, voice 2, with
                            // atmosphere, random start positions, the bar and both rumbles on.
                            GamePublicVariables.difficulty = 2f;  //2 is normal
                            GamePublicVariables.sfxVolume = 1f;		//off /low /normal / high, including menu and hbay sound
                            GamePublicVariables.musicVolume = 4f;    //off /low /normal / high, all other sound
                            GamePublicVariables.voiceVolume = 2f;    //off /low /normal / high, all other sound
                            GamePublicVariables.atmosphereDraw = true;
                            GamePublicVariables.randomStartpositions = true; //offdistant vessel planetwithatmosphere
                            GamePublicVariables.drawOrionBar = true;
                            GamePublicVariables.weaponRumbleOn = true; //offon
                            GamePublicVariables.rumbleOn = true; //offon							
                            
                            GamePublicVariables.loadSetUpComplete = false;
                            GamePublicVariables.saveSetUpComplete = false;
                            GamePublicVariables.loadFileName = "SETUP";
                            GamePublicVariables.storageDeviceDisconnected = false;
                            SaveGames.SaveSetUp(GamePublicVariables.storageDevice);
                            if (!GamePublicVariables.storageDeviceDisconnected)
                            {
                                while (GamePublicVariables.saveSetUpComplete == false)
                                {
                                    // Wait for the setup data to be written
                                }
                            }
                            else
                            {
                                ReadInstructionFile(7);
                                instStart = 0;
                                instEnd = storyLineNum;
                                currentState = GameState.StateStorageDeviceDisconnected;
                            }
                            setUpSearchComplete = true;
                        }
                    }
                    // After a save failure, the recorded point decides which screen the player
                    // returns to for another try.
                    if (saveFailed)
                    {
                        switch (saveFailPoint)
                        {
                            case "StateLevelEnd":
                                {
                                    saveFailPoint = "";
                                    saveFailed = false;
                                    currentState = GameState.StateLevelEnd;
                                    break;
                                }
                            case "StateHangerBay":
                                {
                                    saveFailPoint = "";
                                    saveFailed = false;
                                    currentState = GameState.StateHangerBay;
                                    break;
                                }
                            case "StateFade":
                                {
                                    saveFailPoint = "";
                                    saveFailed = false;
                                    currentState = GameState.StateFade;
                                    break;
                                }
                        }
                    }
                }
                break;

            case GameState.StateFade:
                // StateFade only stops rumble here.
                GamePad.SetVibration(controllingPlayer, 0.0f, 0.0f);
                break;

            case GameState.StateUnlockedLevel:

                    MusicPlay30To33();

                    // Leaving the unlocked level by Back or B turns unlockMode off and copies
                    // missionLoadMaxCopy back over entries 0 to 26.
                    if (gamePadCurrentState.Buttons.Back == ButtonState.Pressed && gamePadPreviousState.Buttons.Back != ButtonState.Pressed)
                    {
                         soundBank.PlayCue("AButtonPress1");
                         GamePublicVariables.fileReadComplete = false;
                        unlockMode = false;
                        for (int i = 0; i < (27); i++)
                        {
                             missionLoadMax[i] = missionLoadMaxCopy[i];
                        }
                        currentState = GameState.StateMainMenuScreen;
                    }

                    if (gamePadCurrentState.Buttons.B == ButtonState.Pressed && gamePadPreviousState.Buttons.B != ButtonState.Pressed)
                    {
                         soundBank.PlayCue("AButtonPress1");
                         GamePublicVariables.fileReadComplete = false;
                        unlockMode = false;
                        for (int i = 0; i < (27); i++)
                        {
                             missionLoadMax[i] = missionLoadMaxCopy[i];
                        }
                        currentState = GameState.StateMainMenuScreen;
                    }
                    break;


            case GameState.StateInstructions:

                MusicPlay30To33();

                if (gamePadCurrentState.ThumbSticks.Left.Y == 0f)
                {
                    tsCounter = 0;
                    menuMoveDown = false;
                    menuMoveUp = false;
                }
                else
                {
                    tsCounter += elapsedTime;
                    if (tsCounter > 400)
                    {
                        tsCounter2 += elapsedTime;
                        if (tsCounter2 > 100)
                        {
                            tsCounter2 = 0;
                            menuMoveDown = false;
                            menuMoveUp = false;
                        }
                    }
                }

                // The selection moves in every instruction mode, but the move cue plays only in
                // mode 0, the menu.
                if (gamePadCurrentState.ThumbSticks.Left.Y < 0f && !menuMoveDown)
                {
                    menuMoveDown = true;
                    instrSelect++;
                    if (instrMode == 0)
                    {
                        soundBank.PlayCue("MenuMove1");
                    }
                    if (instrSelect > instrSelectMax - 1)
                    {
                        instrSelect = 0;
                    }
                }

                if (gamePadCurrentState.ThumbSticks.Left.Y > 0f && !menuMoveUp)
                {
                    menuMoveUp = true;
                    instrSelect--;
                    if (instrMode == 0)
                    {
                        soundBank.PlayCue("MenuMove1");
                    }
                    if (instrSelect < 0)
                    {
                        instrSelect = instrSelectMax - 1;
                    }
                }

                if (gamePadCurrentState.DPad.Down == ButtonState.Pressed && gamePadPreviousState.DPad.Down != ButtonState.Pressed)
                {
                    instrSelect++;
                    if (instrMode == 0)
                    {
                        soundBank.PlayCue("MenuMove1");
                    }
                    if (instrSelect > instrSelectMax - 1)
                    {
                        instrSelect = 0;
                    }
                }

                if (gamePadCurrentState.DPad.Up == ButtonState.Pressed && gamePadPreviousState.DPad.Up != ButtonState.Pressed)
                {
                    instrSelect--;
                    if (instrMode == 0)
                    {
                        soundBank.PlayCue("MenuMove1");
                    }
                    if (instrSelect < 0)
                    {
                        instrSelect = instrSelectMax - 1;
                    }
                }
                    
                if (gamePadCurrentState.Buttons.B == ButtonState.Pressed && gamePadPreviousState.Buttons.B != ButtonState.Pressed)
                {
                    // B in the menu leaves: normally to the main menu, clearing the post-purchase
                    // flags when set; when opened from the pause screen, back to StateInterrupted
                    // with the saved flight track and the volume at musicFadeVolume. In any other
                    // mode B returns to the menu.
                    if (instrMode == 0)
                    {
                        if (!gameInterruptedRequest)
                        {
                           if (!Guide.IsTrialMode && trialModeWasRunning)
                           {
                                showPurTY = false;
                                trialModeWasRunning = false;
                           }
                            currentState = GameState.StateMainMenuScreen;
                        }
                        else // This menu was triggered by a game Interupt!!! A fresh fly mode will commence
                        {
                            if (musicCuePlaying[0] == true)
                            {
                                StopMusic(musicCue[0]);
                                musicCuePlaying[0] = false;
                            }
                            gameInterruptedRequest = false;
                            musicWaveCounter = musicWCRef;
                            GamePublicVariables.musicVolume = musicFadeVolume; // Reversed when orignial musicCue[0] restarted in interrupted
                            musicCategory.SetVolume(GamePublicVariables.musicVolume);
                            currentState = GameState.StateInterrupted;
                        }
                    }
                    else
                    {
                        instrMode = 0;
                    }
                }

                if (gamePadCurrentState.Buttons.A == ButtonState.Pressed && gamePadPreviousState.Buttons.A != ButtonState.Pressed)
                {
                    if (instrMode == 0)
                    {
                         soundBank.PlayCue("AButtonPress1");
                        // A picks a mode: option 0 opens mode 1, option 1 the text screen, options
                        // 2 and 3 modes 3 and 4.
                        switch (instrSelect)
                        {
                            case 0:
                                {
                                    instrMode = 1;
                                    // instGPDisplay starts at -1 because the A block below runs in
                                    // this same frame, sees mode 1 and advances it to 0, so page 0
                                    // shows first.
                                    instGPDisplay = -1;
                                    break;
                                }
                            case 1:
                                {
                                    instrMode = 2;
                                    currentState = GameState.StateInstructionText;
                                    break;
                                }
                            case 2:
                                {
                                    instrMode = 3;
                                    break;
                                }
                            case 3:
                                {
                                    instrMode = 4;
                                    break;
                                }
                        }
                    }
                }

                // In mode 1 each A alternates between pages 0 and 1 and resets textScrollInd.
                if (gamePadCurrentState.Buttons.A == ButtonState.Pressed && gamePadPreviousState.Buttons.A != ButtonState.Pressed)
                {
                    if (instrMode == 1)
                    {
                        instGPDisplay++;
                        textScrollInd = 0f;
                        if (instGPDisplay > 1)
                        {
                            instGPDisplay = 0;
                        }
                    }
                }
                // Mode 4 runs the menu backdrop animation.
                if (instrMode == 4)
                {
                    planet.position = new Vector3(-1700f, -400f, 0.0f);
                    planet.rotation.Y -= 0.002f;
                    MenuModelFlightPath();
                    esStillAlive = 0;
                    for (int i = 0; i < 12; i++)
                    {
                        if (displayShipObject[i].alive == true)
                        {
                            esStillAlive++;
                            break;
                        }
                    }
                    if (esStillAlive == 0)
                    {
                        MenuDisplayModelSetUp();
                    }
                }
                break;



                case GameState.StateInstructionText:
                    MusicPlay30To33();

                    sgStickTimer3 += elapsedTime;
                    if (sgStickTimer3 > 60)
                    {
                        sgStickTimer3 = 0;
                        storyLineFloat = storyLineNum;  // Just to ensure the right kind of division here..
                        // The text screen scrolls an 18-line window with scrollVal = 1 + 18 /
                        // (lines - 18); 36 lines give 2.
                        scrollVal = 1f + (18f / (storyLineFloat - 18f));  // Should give us a smoother scroll
                        if (gamePadCurrentState.ThumbSticks.Left.Y < 0f && instEnd < storyLineNum) 
                        {
                            textScrollInd += scrollVal;
                            instStart++;
                            instEnd++;
                        }
                        if (gamePadCurrentState.ThumbSticks.Left.Y > 0f && instEnd > 18)
                        {
                            textScrollInd -= scrollVal;
                            instStart--;
                            instEnd--;
                        }
                    }
                
                if (gamePadCurrentState.ThumbSticks.Left.Y == 0f)
                {
                    tsCounter = 0;
                    menuMoveDown = false;
                    menuMoveUp = false;
                }
                else
                {
                    tsCounter += elapsedTime;
                    if (tsCounter > 400)
                    {
                        tsCounter2 += elapsedTime;
                        if (tsCounter2 > 100)
                        {
                            tsCounter2 = 0;
                            menuMoveDown = false;
                            menuMoveUp = false;
                        }
                    }
                }

                // The topic list moves only while no text is open, with instrModeText at 0.
                if (instrModeText == 0)
                {
                    if (gamePadCurrentState.ThumbSticks.Left.Y < 0f && !menuMoveDown)
                    {
                        menuMoveDown = true;
                        instrTextSelect++;
                        soundBank.PlayCue("MenuMove1");
                        if (instrTextSelect > instrSelectMaxText - 1)
                        {
                            instrTextSelect = 0;
                        }
                    }

                    if (gamePadCurrentState.ThumbSticks.Left.Y > 0f && !menuMoveUp)
                    {
                        menuMoveUp = true;
                        instrTextSelect--;
                        soundBank.PlayCue("MenuMove1");
                        if (instrTextSelect < 0)
                        {
                            instrTextSelect = instrSelectMaxText - 1;
                        }
                    }
                }

                if (gamePadCurrentState.DPad.Down == ButtonState.Pressed && gamePadPreviousState.DPad.Down != ButtonState.Pressed && instrModeText == 0)
                {
                    instrTextSelect++;
                    soundBank.PlayCue("MenuMove1");
                    if (instrTextSelect > instrSelectMaxText - 1)
                    {
                        instrTextSelect = 0;
                    }
                }

                if (gamePadCurrentState.DPad.Up == ButtonState.Pressed && gamePadPreviousState.DPad.Up != ButtonState.Pressed && instrModeText == 0)
                {
                    instrTextSelect--;
                    soundBank.PlayCue("MenuMove1");
                    if (instrTextSelect < 0)
                    {
                        instrTextSelect = instrSelectMaxText - 1;
                    }
                }

                if (gamePadCurrentState.Buttons.A == ButtonState.Pressed && gamePadPreviousState.Buttons.A != ButtonState.Pressed && instrModeText == 0) 
                {
                     soundBank.PlayCue("AButtonPress1");
                    // A opens the selected topic's text at the top of an 18-line window.
                    instrModeText = 1; // So text will scroll
                    instStart = 0; // For Scrolling
                    instEnd = 18; // Ditto
                    textScrollInd = 0;
                    ReadInstructionFile(instrTextSelect);
                }

                if (gamePadCurrentState.Buttons.B == ButtonState.Pressed && gamePadPreviousState.Buttons.B != ButtonState.Pressed)
                {
                    // B closes an open text first; a second B returns to the instruction menu in
                    // mode 0.
                    if (instrModeText == 0)
                    {
                        instrMode = 0;
                        currentState = GameState.StateInstructions;
                    }
                    else
                    {
                        instrModeText = 0;
                    }
                }
                 break;

            case GameState.StateInitialScreen:

                // Title screen: the menu backdrop animates while all four pads are polled for
                // Start.
                planet.position = new Vector3(-1700f, -400f, 0.0f);
                planet.rotation.Y -= 0.002f;

                MenuModelFlightPath();
                esStillAlive = 0;
                for (int i = 0; i < 12; i++)
                {
                    if (displayShipObject[i].alive == true)
                    {
                        esStillAlive++;
                        break;
                    }
                }
                if (esStillAlive == 0)
                {
                    MenuDisplayModelSetUp();
                }

                // Pads are scanned One to Four and the first holding Start becomes
                // controllingPlayer; if several hold it, the lowest index wins.
                for (PlayerIndex pI = PlayerIndex.One; (int)pI <= 3; pI++)
                {
                    GamePadState gamePadProspector = GamePad.GetState(pI);
                    if (gamePadProspector.Buttons.Start == ButtonState.Pressed)
                    {
                        playerIneligible = false;
                        controllingPlayer = pI;
                        soundBank.PlayCue("AButtonPress1");

                        strOC = "Commander";
                            // The enum name maps to 1 to 4. Example: Start on pad three gives
                            // playerNumIndex 3 and, with nobody signed in there, the name "Test
                            // Pilot 3".
                            switch (controllingPlayer.ToString())
                            {
                                case "One":
                                    {
                                        playerNumIndex = 1;
                                        break;
                                    }
                                case "Two":
                                    {
                                        playerNumIndex = 2;
                                        break;
                                    }
                                case "Three":
                                    {
                                        playerNumIndex = 3;
                                        break;
                                    }
                                case "Four":
                                    {
                                        playerNumIndex = 4;
                                        break;
                                    }
                            }
                        // A signed-in profile on that pad supplies the gamertag; either way the
                        // next state is storage selection.
                        SignedInGamer signedInGamer = Gamer.SignedInGamers[controllingPlayer];
                        if (signedInGamer != null)
                        {
                            playerName = signedInGamer.Gamertag;
                            guideWasVisible = false;
                            currentState = GameState.StateLoadSetUp;
                        }
                        else
                        {
                            playerName = "Test Pilot " + playerNumIndex;
                            guideWasVisible = false;
                            currentState = GameState.StateLoadSetUp;
                        }
                        break;
                    }
                }

                break;

            case GameState.StateTrialMode:
                planet.position = new Vector3(-1700f, -400f, 0.0f);
                planet.rotation.Y -= 0.002f;
                MenuModelFlightPath();

                esStillAlive = 0;
                for (int i = 0; i < 12; i++)
                {
                    if (displayShipObject[i].alive == true)
                    {
                        esStillAlive++;
                        break;
                    }
                }
                if (esStillAlive == 0)
                {
                    MenuDisplayModelSetUp();
                }

                MusicPlay30To33();

                sgStickTimer3 += elapsedTime;
                if (sgStickTimer3 > 60)
                {
                    sgStickTimer3 = 0;
                    storyLineFloat = storyLineNum;  // Just to ensure the right kind of division here..
                    // Trial text uses a 7-line window and scrollVal = 1 + 7 / (lines - 7);
                    // textScrollInd and the window end are each checked against their own limit
                    // before they move.
                    scrollVal = 1f + (7f / (storyLineFloat - 7f));  // Should give us a smoother scroll
                    if (gamePadCurrentState.ThumbSticks.Left.Y < 0f) 
                    {
                        if (textScrollInd < storyLineNum)
                        {
                            textScrollInd += scrollVal;
                        }
                        if (instEnd < storyLineNum)
                        {
                            instStart++;
                            instEnd++;
                        }
                    }
                    if (gamePadCurrentState.ThumbSticks.Left.Y > 0f)
                    {
                        if (textScrollInd > 0)
                        {
                            textScrollInd -= scrollVal;
                        }
                        if (instEnd > 7)
                        {
                            instStart--;
                            instEnd--;
                        }
                    }
                }

                if (gamePadCurrentState.Buttons.A == ButtonState.Pressed && gamePadPreviousState.Buttons.A != ButtonState.Pressed)
                {
                     soundBank.PlayCue("AButtonPress1");
                    // A enters the main menu with trialModeWasRunning set, the flag the purchase
                    // redirect checks.
                    trialModeWasRunning = true;
                    currentState = GameState.StateMainMenuScreen; // Move to Core Game Logic
                }
                
                if (gamePadCurrentState.Buttons.B == ButtonState.Pressed && gamePadPreviousState.Buttons.B != ButtonState.Pressed)
                {
                     soundBank.PlayCue("AButtonPress1");
                     Exit();
                }
                break;

            case GameState.StateShowSplashScreen:

                // Splash timing by splashTimer: the first cue from 60 ms, the second after 2200
                // ms, the splash image after 4000 ms and the title screen after 7000 ms. Each step
                // fires once, guarded by its own flag.
                if (soloPlayPaws && splashTimer >= 60)
                {
                    soloPlayPaws = false;
                    soundBank.PlayCue("paws3");
                }
                if (splashTimer > 2200 && soloPlayBark)
                {
                    soloPlayBark = false;
                    soundBank.PlayCue("SoloBark");
                }
                if (splashTimer > 4000 && splashSoloShow)
                {
                    splashSoloShow = false;
                    splashScreenShow = true;
                }
                if (splashTimer > 7000 && splashScreenShow)
                {
                    splashScreenShow = false;
                    currentState = GameState.StateInitialScreen; // Arcade Game (will be bypassed once guide is disabled)
                }
                // The timer advances after the checks, so each frame's checks see the total of the
                // frames before it.
                splashTimer += elapsedTime;
                break;

            case GameState.StateSuspendGame:
                // The suspended state stops music each frame and waits for A, then returns to the
                // state named in suspendStateID; any other name leaves it waiting.
                if (musicCuePlaying[0])
                {
                    musicGamePlayTimer = 0;
                    StopMusic(musicCue[0]);
                    musicCuePlaying[0] = false;
                }
                if (gamePadCurrentState.Buttons.A == ButtonState.Pressed && gamePadPreviousState.Buttons.A != ButtonState.Pressed)
                {
                    switch (suspendStateID)
                    {
                        case "StateLoadSetUp":
                            {
                                currentState = GameState.StateLoadSetUp;
                                break;
                            }
                        case "StateGamePlaying":
                            {
                                currentState = GameState.StateGamePlaying;
                                break;
                            }
                    }
                }
                break;

            case GameState.StateForceStorageSelection:
                if (gamePadCurrentState.Buttons.A == ButtonState.Pressed && gamePadPreviousState.Buttons.A != ButtonState.Pressed)
                {
                    // A retries device selection with the 2000 ms wait restarted.
                    waitTimer = 0;
                    currentState = GameState.StateLoadSetUp;
                }
                break;

            case GameState.StateStorageDeviceDisconnected:
                if (gamePadCurrentState.Buttons.A == ButtonState.Pressed && gamePadPreviousState.Buttons.A != ButtonState.Pressed)
                {
                    // A drops the device and every setup-search flag and restarts selection;
                    // scRestart tells StateLoadSetUp to go to the main menu once a device is
                    // chosen, unless a save failure sends the player back to where it happened.
                    GamePublicVariables.setUpFound = false;
                     setUpSearchComplete = false;
                    GamePublicVariables.storageDevice = null;
                    GamePublicVariables.fileReadComplete = false;
                    waitTimer = 0;
                    StorageDeviceSelectorShowed = false;
                    scRestart = true;
                    currentState = GameState.StateLoadSetUp;
                }
                break;

            case GameState.StateExitGame:

                MusicPlay30To33();

                if (gamePadCurrentState.Buttons.A == ButtonState.Pressed && gamePadPreviousState.Buttons.A != ButtonState.Pressed)
                {
                    // A quits; B in the block below returns to the main menu.
                    Exit();
                }

                if (gamePadCurrentState.Buttons.B == ButtonState.Pressed && gamePadPreviousState.Buttons.B != ButtonState.Pressed)
                {
                    currentState = GameState.StateMainMenuScreen;
                }
                break;
            } // End of gameMode switch

            // Stored after the switch, so next frame's edge tests compare against this frame's pad
            // whichever case ran.
            gamePadPreviousState = gamePadCurrentState;
            // Lets the XNA Game base class update its registered components.
            base.Update(gameTime);
        }

    }//End of Game1
}//End of Namespace IxriTia
