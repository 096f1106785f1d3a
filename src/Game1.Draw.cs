/*
 * Draws whichever screen currentState selects, once per frame, and also moves the game on: it ages
 * particles, applies beam damage to the hull, runs fades and music changes, and switches
 * currentState at the end of the fade and mid-wave screens. Most branches clear the screen, draw a
 * 2D background in its own SpriteBatch pass, then reset the depth and blend states before drawing
 * 3D models through DrawGameObject, and then draw 2D text on top. Branches read and write many
 * class fields and GamePublicVariables, such as elapsedTime, timers, indices and display flags. So
 * the visible result and some game effects depend on this method running every frame.
 * SpriteBatch.Begin and End calls must stay paired inside each branch.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Storage;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;

using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;



using System.IO;
using System.Xml.Serialization;

namespace IxriTia
{
    public partial class Game1 : Microsoft.Xna.Framework.Game
    {
        /// <summary>
        /// The framework calls this override once per frame. Anything the method adds to a field,
        /// such as elapsedTime added to a timer, advances only while this state is being drawn. So
        /// a timer tied to one branch pauses while another screen is showing.
        /// </summary>
        protected override void Draw(GameTime gameTime)
        {
            // Each case draws one screen. Some cases also assign currentState, for example after
            // the fade screens finish, so the next frame's call takes the new branch.
            switch (currentState)
            {
                case GameState.StateMainMenuScreen:

                    // The main menu background goes in a batch of its own. The 3D planet and
                    // display ships drawn next then sit in front of it, and the second batch puts
                    // text over both.
                    GraphicsDevice.Clear(Color.Black);
                    spriteBatch.Begin(SpriteSortMode.Deferred, BlendState.NonPremultiplied);
                    spriteBatch.Draw(menuMainBackground[0], new Rectangle(25, 15, 1245, 720), new Color(255, 255, 255, 255));
                    spriteBatch.End();
                    // SpriteBatch.Begin changes the device's depth and blend states for 2D work.
                    // Restoring depth testing and opaque blending here lets the 3D models after it
                    // sort by depth and draw solid.
                    GraphicsDevice.DepthStencilState = DepthStencilState.Default;
                    GraphicsDevice.BlendState = BlendState.Opaque;


                    DrawGameObject(planet);
                    // Twelve display ship slots are assumed. Only those flagged alive are drawn.
                    for (int j = 0; j < 12; j++)
                    {
                        if (displayShipObject[j].alive)
                        {
                            DrawGameObject(displayShipObject[j]);
                        }
                    }


                    // A second 2D pass starts after the 3D models so that the title, panel and
                    // labels are drawn over the models.
                    spriteBatch.Begin(SpriteSortMode.Deferred, BlendState.NonPremultiplied);

                    spriteBatch.Draw(menuMainTitle, new Rectangle(460, 70, 350, 130), Color.White);
                    // The box texture is tinted black with alpha 90, which gives a translucent
                    // dark panel behind the menu labels.
                    spriteBatch.Draw(savedGameBox, new Rectangle(420, 230, 440, 385), new Color(0, 0, 0, 90));

                    spriteBatch.DrawString(MenuFontSmall, strOC, new Vector2(110, 80), Color.Silver);
                    spriteBatch.DrawString(MenuFontSmall, playerName, new Vector2(110, 105), Color.Silver);

                    menuMainLabels[0] = "START NEW GAME";

                    // In trial mode a notice is shown. Either an ineligibility message or the
                    // Y-button purchase prompt follows, and labels 0 and 4 are renamed for the
                    // trial.
                    if (Guide.IsTrialMode)
                    {
                        spriteBatch.DrawString(Info, "Some menu options are not available in TRIAL MODE", new Vector2(310, 190), Color.Cyan);
                        // playerIneligible decides between the text-only warning and the prompt
                        // that pairs the yButton icon with the purchase text.
                        if (playerIneligible == true) spriteBatch.DrawString(Info2, "Signed In Player Not Eligible To Purchase - XBoxLive Account Required.", new Vector2(320, 230), Color.Cyan);
                        else
                        {
                            spriteBatch.DrawString(Info, "To Purchase Full Game", new Vector2(520, 230), Color.Cyan);
                            spriteBatch.Draw(yButton, new Rectangle(470, 235, 25, 25), Color.White);
                        }
                        

                        menuMainLabels[0] = "START TRIAL GAME"; 
                        menuMainLabels[4] = "TRIAL VISIT TO HANGAR BAY";
                    }
                    else
                    {
                        menuMainLabels[0] = "START NEW GAME";
                        menuMainLabels[4] = "UNLOCKED LEVEL";
                    }

                    // Seven labels are drawn. menuMainLabels and menuMainYPos need at least seven
                    // entries, and MenuMainOption must lie between 0 and 6 for the highlight and
                    // the red overlay below.
                    for (int j = 0; j < 7; j++)
                    {
                        if (j == MenuMainOption)
                        {
                            // Each label is centred on x = 640 at about 17 pixels per character.
                            // "START NEW GAME" has 14 characters, so 14 × 17 / 2 = 119 in integer
                            // arithmetic, and the text starts at x = 521.
                            drawPos = (640 - (menuMainLabels[j].Length * 17) / 2);
                            spriteBatch.DrawString(MenuFont, menuMainLabels[j], new Vector2(drawPos, menuMainYPos[j]), Color.Blue);
                        }
                        else
                        {
                            drawPos = (640 - (menuMainLabels[j].Length * 17) / 2);
                            spriteBatch.DrawString(MenuFont, menuMainLabels[j], new Vector2(drawPos, menuMainYPos[j]), Color.Silver);
                        }
                    }

                    // menuDrawTimer collects elapsedTime. Each time it reaches 1000 it goes back
                    // to zero and the alpha step changes sign, so the highlight brightens for one
                    // period and dims for the next.
                    menuDrawTimer = menuDrawTimer + elapsedTime;

                    if (menuDrawTimer >= 1000) { 
                        menuDrawTimer = 0;
                        if (menuAlphaInc < 0)
                        {
                            menuAlphaInc = 3;
                        }
                        else
                        {
                            menuAlphaInc = -3;
                        }
                    
                    }
                    
                    // The alpha moves by 3 each frame, not in proportion to time. From 0 it
                    // reaches 255 after 85 frames. The clamps then hold it at 255 (or 0) until the
                    // timer reverses the step.
                    menuDrawAlpha = menuDrawAlpha + menuAlphaInc;
                    if (menuDrawAlpha >= 255) menuDrawAlpha = 255;
                    if (menuDrawAlpha <= 0) menuDrawAlpha = 0;

                    // The selected label is drawn a second time, in red, over its blue copy. Its
                    // alpha comes from menuDrawAlpha, which gives the pulsing highlight. Because
                    // the clamps above keep the value in 0–255, the byte cast does not wrap.
                    drawPos = (640 - (menuMainLabels[MenuMainOption].Length * 17) / 2);
                    spriteBatch.DrawString(MenuFont, menuMainLabels[MenuMainOption], new Vector2(drawPos, menuMainYPos[MenuMainOption]), new Color(255, 0, 0, (int)(byte)menuDrawAlpha));

                    spriteBatch.End();

                    break;



                case GameState.StateGamePlaying:

                    // The play screen is drawn only after the game has started and while the level
                    // is not over. Otherwise this branch draws nothing, and none of the timers
                    // below advance.
                    if (gameStarted && !LevelOver)
                    {
                        GraphicsDevice.Clear(Color.Black);

                        // Additive blending makes overlapping background layers add light rather
                        // than cover each other.
                        spriteBatch.Begin(SpriteSortMode.Deferred, BlendState.Additive);


                        // Ten background tiles (720×620) and ten atmosphere strips (1280×270) are
                        // drawn at positions taken from the scrollX/scrollY and
                        // scrollAtmosX/scrollAtmosY arrays. Each array needs ten entries.
                        for (int j = 0; j < 10; j++)
                        {
                            spriteBatch.Draw(scrollBackground[j], new Rectangle((int)scrollX[j], (int)scrollY[j], 720, 620), Color.White);
                            spriteBatch.Draw(scrollAtmosphere[j], new Rectangle((int)scrollAtmosX[j], (int)scrollAtmosY[j], 1280, 270), Color.White);
                        }

                        if (drawGround)
                        {
                            // ***   GROUND ********** start

                            for (int j = 0; j < 4; j++)
                            {
                                // On levels with ground, four 1280-wide backdrop strips are laid
                                // at y = 470. Their X positions come from groundBackDispX.
                                spriteBatch.Draw(groundBackDrop[j], new Rectangle(groundBackDispX[j], 470, 1280, 40), new Color(255, 255, 255, 255));
                            }

                            // ***   GROUND ********** end
                        }

                        spriteBatch.End();


                        //******************** ATTRACTORS in level ********************start

                        if (attractorInLevel)
                        {
                            // attBeamInt gates all attractor work. Beams are processed only on
                            // frames where the time collected since the last reset is over 20. It
                            // is reset only when a live attractor's beam is drawn.
                            attBeamInt = attBeamInt + elapsedTime;
                            if (attBeamInt > 20)
                            {

                                // Each time the gate opens, every enemy slot in the current combo
                                // gets its beam damage timer advanced, whether or not it is an
                                // attractor.
                                for (int j = 0; j < esNumberInCombo; j++)
                                {
                                    attBeamDamageTimer[j] = attBeamDamageTimer[j] + elapsedTime;
                                    // A beam is drawn only for an attractor that is left of
                                    // mSXRight and not crashing.
                                    if (esIsAttractor[j] && esShipObject[j].position.X < mSXRight && !esIsCrashing[j])
                                    {
                                        // attractorInitialTimer[j] counts how long this attractor
                                        // has been beaming. For its first 1000 the beam tip
                                        // travels out from the enemy toward the defender.
                                        attractorInitialTimer[j] = attractorInitialTimer[j] + elapsedTime;
                                        if (attractorInitialTimer[j] < 1000)
                                        {
                                            // The tip sits at the enemy's X minus a growing
                                            // fraction of the X gap. Enemy X 400, defender X −200
                                            // and timer 500 give a gap of 600, and 600 × 0.5 =
                                            // 300, so the tip is at 400 − 300 = 100.
                                            dsBeamPosX = (Math.Abs(defenderShip.position.X - esShipObject[j].position.X)) * (attractorInitialTimer[j] / 1000);
                                            dsBeamPosX = esShipObject[j].position.X - dsBeamPosX;
                                            // attractorParticleTimer is the damage interval tested
                                            // further down: 30 while the beam is extending and 100
                                            // once it reaches the defender.
                                            attractorParticleTimer = 30;

                                        }
                                        else
                                        {
                                            dsBeamPosX = defenderShip.position.X;
                                            attractorParticleTimer = 100;
                                        }

                                        if (esIsAttractor[j])
                                        {
                                            if (esShipObject[j].alive)
                                            {

                                                // Only the tip's X is animated. Its Y always follows
                                                // the defender.
                                                dsBeamPosY = defenderShip.position.Y;

                                                // VertexDrawTriangle takes coordinates normalised by
                                                // mSXRight for X and 770 for Y. The apex is at the
                                                // enemy, and two corners 5 units either side of the
                                                // tip make a thin wedge.
                                                beamX0 = esShipObject[j].position.X / mSXRight;
                                                beamY0 = esShipObject[j].position.Y / 770;

                                                beamX1 = (dsBeamPosX + 5) / mSXRight;
                                                beamY1 = (dsBeamPosY + 5) / 770;

                                                beamX2 = (dsBeamPosX - 5) / mSXRight;
                                                beamY2 = (dsBeamPosY - 5) / 770;



                                                // The beam colour is picked by exact string match.
                                                // Any value other than "RED", "GREEN" or "BLUE"
                                                // draws no beam, but the damage step below still
                                                // runs.
                                                switch (attractorColour[j])
                                                {

                                                    case "RED":
                                                        // Each vertex takes x, y and then red, green, blue,
                                                        // alpha. The apex takes the attractor's colour and
                                                        // the two tip corners are blue, or magenta in the
                                                        // BLUE case, so the colour blends along the beam.
                                                        VertexDrawTriangle(beamX0, beamY0, 255, 0, 0, 255, beamX1, beamY1, 0, 0, 255, 255, beamX2, beamY2, 0, 0, 255, 255);
                                                        break;
                                                    case "GREEN":
                                                        VertexDrawTriangle(beamX0, beamY0, 0, 255, 0, 255, beamX1, beamY1, 0, 0, 255, 255, beamX2, beamY2, 0, 0, 255, 255);
                                                        break;
                                                    case "BLUE":
                                                        VertexDrawTriangle(beamX0, beamY0, 0, 0, 255, 255, beamX1, beamY1, 255, 0, 255, 255, beamX2, beamY2, 255, 0, 255, 255);
                                                        break;

                                                }

                                                // Damage lands when this attractor's damage timer
                                                // passes the current interval. The timer then
                                                // resets, so hits repeat at about that spacing,
                                                // counted in gate passes rather than frames.
                                                if (attBeamDamageTimer[j] > attractorParticleTimer)
                                                {
                                                    // The beam tip is mapped from world to screen with
                                                    // the linear X and Y coefficients, so effect 6
                                                    // starts at the defender's on-screen position.
                                                    es2DX = dsBeamPosX * coordinateX2D_M + coordinateX2D_C;
                                                    es2DY = dsBeamPosY * coordinateY2D_M + coordinateY2D_C;



                                                    attBeamDamageTimer[j] = 0;
                                                    // esDamageInf[j] is taken straight off the shared
                                                    // hull value. This code does not clamp the result at
                                                    // zero.
                                                    GamePublicVariables.hullRemaining = GamePublicVariables.hullRemaining - esDamageInf[j];
                                                    ParticleInitiate(6, (int)es2DX, (int)es2DY);
                                                }


                                                // The gate is reset inside the loop, but the loop
                                                // still finishes this pass. Every qualifying
                                                // attractor draws and deals damage in the same pass.
                                                attBeamInt = 0;
                                            }
                                        }
                                    }

                                }
                            }
                        }

                        //******************** ATTRACTORS in level ********************end



                        //******************** BOSS in level ********************start
                        
                        
                        if (levelBoss[GamePublicVariables.esWaveCurrentInGame])
                        {

                            // Only bossID 0 is handled here. Any other boss ID draws no boss beam
                            // in this block.
                            switch (bossID)
                            {
                                // ******************************BOSS 1 APPEARS
                                case 0:


                                    // Once enemy slots 2 and 3 are both dead, dsHeld is cleared
                                    // and no tractor beam is drawn. While either is alive the boss
                                    // keeps its hold.
                                    if (!esShipObject[2].alive && !esShipObject[3].alive) dsHeld = false;
                                    else
                                    {

                                        // The pull and the beams run only while bossRotCounter is
                                        // 0.
                                        if (bossRotCounter == 0)
                                        {

                                            // Slot 0 of attractorInitialTimer doubles as the boss
                                            // pull timer, so it shares its count with any
                                            // attractor in slot 0.
                                            attractorInitialTimer[0] = attractorInitialTimer[0] + elapsedTime;
                                            if (attractorInitialTimer[0] < 4000)
                                            {

                                                // Each frame the defender moves a fraction t/4000 of
                                                // its remaining distance toward (−900, 150), and the
                                                // fraction grows with t, so the pull speeds up. At t
                                                // = 2000 and X = 100 it moves halfway: 100 + (−1000
                                                // × 0.5) = −400. Once t reaches 4000 the pull stops.
                                                defenderShip.position.X = defenderShip.position.X + (-900 - defenderShip.position.X) * (attractorInitialTimer[0] / 4000);
                                                defenderShip.position.Y = defenderShip.position.Y + (150 - defenderShip.position.Y) * (attractorInitialTimer[0] / 4000);

                                            }

                                            // The boss beams are redrawn only when more than 50
                                            // has gone by since the last pass, so they flicker
                                            // instead of showing every frame.
                                            attBeamInt = attBeamInt + elapsedTime;
                                            if (attBeamInt > 50)
                                            {
                                                attBeamInt = 0;
                                                // Two beams are drawn per pass, both starting 185
                                                // units left of the boss. Their Y offsets come from
                                                // bossBeamPosY[0] and [1].
                                                for (int j = 0; j < 2; j++)
                                                {
                                                    // The slot 0 damage timer is advanced once per beam,
                                                    // which is twice per pass.
                                                    attBeamDamageTimer[0] = attBeamDamageTimer[0] + elapsedTime;
                                                    dsBeamPosX = defenderShip.position.X;

                                                    if (esShipObject[0].alive)
                                                    {

                                                        dsBeamPosY = defenderShip.position.Y;

                                                        beamX0 = (esShipObject[0].position.X - 185) / mSXRight;
                                                        beamY0 = (esShipObject[0].position.Y + bossBeamPosY[j]) / 770;

                                                        beamX1 = (dsBeamPosX + 5) / mSXRight;
                                                        beamY1 = (dsBeamPosY + 5) / 770;

                                                        beamX2 = (dsBeamPosX - 5) / mSXRight;
                                                        beamY2 = (dsBeamPosY - 5) / 770;

                                                        // Effect 22 is emitted at each beam's origin, 180
                                                        // units left of the boss, and is mapped to screen
                                                        // like the other effects.
                                                        es2DX = ((esShipObject[0].position.X - 180) * coordinateX2D_M + coordinateX2D_C);
                                                        es2DY = (esShipObject[0].position.Y + bossBeamPosY[j]) * coordinateY2D_M + coordinateY2D_C;
                                                        ParticleInitiate(22, (int)es2DX, (int)es2DY);

                                                        // bossBeamColour steps through 0, 1, 2 once per
                                                        // beam. The two beams of a pass always differ in
                                                        // colour, and the pattern shifts from pass to pass.
                                                        switch (bossBeamColour)
                                                        {

                                                            case 0:
                                                                VertexDrawTriangle(beamX0, beamY0, 255, 0, 0, 255, beamX1, beamY1, 0, 0, 255, 255, beamX2, beamY2, 0, 0, 255, 255);
                                                                break;
                                                            case 1:
                                                                VertexDrawTriangle(beamX0, beamY0, 0, 255, 0, 255, beamX1, beamY1, 0, 0, 255, 255, beamX2, beamY2, 0, 0, 255, 255);
                                                                break;
                                                            case 2:
                                                                VertexDrawTriangle(beamX0, beamY0, 0, 0, 255, 255, beamX1, beamY1, 255, 0, 255, 255, beamX2, beamY2, 255, 0, 255, 255);
                                                                break;

                                                        }
                                                        bossBeamColour++;
                                                        if (bossBeamColour > 2) bossBeamColour = 0;
                                                        // This test reuses attractorParticleTimer. The field
                                                        // keeps whatever value the attractor block or an
                                                        // earlier frame left in it.
                                                        if (attBeamDamageTimer[0] > attractorParticleTimer)
                                                        {
                                                            es2DX = dsBeamPosX * coordinateX2D_M + coordinateX2D_C;
                                                            es2DY = dsBeamPosY * coordinateY2D_M + coordinateY2D_C;



                                                            attBeamDamageTimer[0] = 0;
                                                            GamePublicVariables.hullRemaining = GamePublicVariables.hullRemaining - esDamageInf[0];
                                                            ParticleInitiate(6, (int)es2DX, (int)es2DY);
                                                        }


                                                        attBeamInt = 0;

                                                    }

                                                }
                                            }
                                        }
                                    }

                                    break;

                            }
                        }


                        // Beam 8 is a red wedge from its start point to a tip 6 units wide. Here Y
                        // is normalised by 830 rather than 770.
                        if (beam8On)
                        {   
                            beamX0 = beam8XSt / mSXRight;
                            beamY0 = beam8YSt / 830;

                            beamX1 = (beam8X + 6) / mSXRight;
                            beamY1 = (beam8Y + 6) / 830;

                            beamX2 = (beam8X - 6) / mSXRight;
                            beamY2 = (beam8Y - 6) / 830;


                            // The apex alpha is 155 and the tip alpha 255, so the beam is fainter
                            // at its source.
                            VertexDrawTriangle(beamX0, beamY0, 255, 0, 0, 155, beamX1, beamY1, 255, 0, 0, 255, beamX2, beamY2, 255, 0, 0, 255);

                            // The trail particles for beam 8 all share the beam tip's screen Y, so
                            // they lie on one horizontal line behind the tip.
                            es2DY = beam8Y * coordinateY2D_M + coordinateY2D_C;

                            int particleJ = 0;
                            // A fresh random length is taken every frame, so the trail's start
                            // jumps about.
                            float beam8Length = RandomBetweenFloat(200, 260);
                            // k steps one unit at a time from (tip − length) up to the tip, and a
                            // particle is emitted every 50th step. A length of 230 gives 230 steps
                            // and particles at steps 50, 100, 150 and 200. That is four particles,
                            // or five once the rounded-up length reaches 250.
                            for (float k = beam8X - beam8Length; k < beam8X; k++)
                            {
                                particleJ++;
                                if (particleJ >= 50)
                                {
                                    particleJ = 0;
                                    es2DX = k * coordinateX2D_M + coordinateX2D_C;
                                    ParticleInitiate(26, (int)es2DX, (int)es2DY + 2);
                                }
                            }

                        }



                        // Beam 9 mirrors beam 8 but is wider (±8). It has a green apex, white tip
                        // corners and trail effect 27.
                        if (beam9On)
                        {
                            beamX0 = beam9XSt / mSXRight;
                            beamY0 = beam9YSt / 830;

                            beamX1 = (beam9X + 8) / mSXRight;
                            beamY1 = (beam9Y + 8) / 830;

                            beamX2 = (beam9X - 8) / mSXRight;
                            beamY2 = (beam9Y - 8) / 830;


                            VertexDrawTriangle(beamX0, beamY0, 0, 255, 0, 255, beamX1, beamY1, 255, 255, 255, 255, beamX2, beamY2, 255, 255, 255, 255);
                       
                            
                            es2DY = beam9Y * coordinateY2D_M + coordinateY2D_C;
                            int particleJ = 0;
                            float beam9Length = RandomBetweenFloat(200, 260);
                            for (float k = beam9X - beam9Length; k < beam9X; k++)
                            {
                                particleJ++;
                                if (particleJ >= 50)
                                {
                                    particleJ = 0;
                                    es2DX = k * coordinateX2D_M + coordinateX2D_C;
                                    ParticleInitiate(27, (int)es2DX, (int)es2DY + 2);
                                }
                            }

                        }

                        //******************** BOSS in level ********************end



                        if (lastLevel)
                        {
                            // On the last level, particles are aged and drawn before the 3D
                            // models, so enemy ships drawn afterwards cover them.
                            spriteBatch.Begin(SpriteSortMode.Deferred, BlendState.Additive);
                            for (int j = 0; j < psNumParticlesMax; j++)
                            {
                                if (psAlive[j])
                                {
                                    // Each live particle's timer grows by elapsedTime. At or past
                                    // its lifetime the particle is marked dead, and its timer goes
                                    // back to zero so the slot can be reused.
                                    psTimer[j] = psTimer[j] + elapsedTime;
                                    if (psTimer[j] >= psLifeTime[j])
                                    {
                                        psTimer[j] = 0;
                                        psAlive[j] = false;
                                    }
                                    else
                                    {
                                        // Rectangle takes x, y, width, height, so psXR and psYB
                                        // act as width and height. Each frame x and y gain a tenth
                                        // of psExpansion, while width and height lose twice
                                        // psExpansion.
                                        psXL[j] = psXL[j] + psExpansion[j] / 10;
                                        psYT[j] = psYT[j] + psExpansion[j] / 10;
                                        psXR[j] = psXR[j] - psExpansion[j] * 2;
                                        psYB[j] = psYB[j] - psExpansion[j] * 2;
                                        // The origin is set to the texture's centre and used as
                                        // the pivot for the destination rectangle. Rotation is 0
                                        // and layer depth is 1.
                                        origin.X = particle[j].Width / 2;
                                        origin.Y = particle[j].Height / 2;
                                        spriteBatch.Draw(particle[j], new Rectangle((int)psXL[j], (int)psYT[j], (int)psXR[j], (int)psYB[j]), null, new Color(psRed[j], psGreen[j], psBlue[j], (byte)255), 0, origin, SpriteEffects.None, 1);
                                    }
                                }
                            }
                            spriteBatch.End();

                        }



                        // Depth and blend states are restored so that the enemy ships, ground
                        // models and pickups below draw as solid 3D.
                        GraphicsDevice.DepthStencilState = DepthStencilState.Default;
                        GraphicsDevice.BlendState = BlendState.Opaque;
                        

                        //*************************************** DRAW ENEMY SHIPS
                        for (int j = 0; j < esNumberInCombo; j++)
                        {
                            if (esShipObject[j].alive)
                            {
                                DrawGameObject(esShipObject[j]);
                            }
                        }



                        // Ten gun silos and two flat ground models are drawn on ground levels,
                        // whether or not they are alive.
                        if (drawGround)
                        {
                            // ***   GROUND ********** start

                            for (int j = 0; j < 10; j++)
                            {
                                // **********SILOS
                                DrawGameObject(gunSilo[j]);
                            }

                            for (int j = 0; j < 2; j++)
                            {
                                // **********GROUND - Not actual 3D
                                DrawGameObject(ground[j]);
                            }

                            // **** DEFENDER SHIP SHADOW

                            spriteBatch.Begin(SpriteSortMode.Deferred, BlendState.NonPremultiplied);
                            // The defender's world position is mapped to screen space to place its
                            // shadow.
                            X2DSpace = defenderShip.position.X * coordinateX2D_M + coordinateX2D_C;
                            Y2DSpace = defenderShip.position.Y * coordinateY2D_M + coordinateY2D_C;

                            // The shadow scales with the defender's screen height. At screen Y 560
                            // it is 100×13. At Y 280 it is 50×6, because 6.5 is truncated. It is
                            // always drawn at y = 560, 35 pixels left of the ship's X.
                            float scaleX = (Y2DSpace / 560) * 100;
                            float scaleY = (Y2DSpace / 560) * 13;


                            spriteBatch.Draw(dsShadow, new Rectangle((int)X2DSpace - 35, 560, (int)scaleX, (int)scaleY), new Color(255, 100, 255, 190));


                            spriteBatch.End();


                            //************************* EXPLOSION BACKGROUND 3D ********************************************

                            spriteBatch.Begin(SpriteSortMode.Deferred, BlendState.Additive);

                            // On ground levels the particles are aged and drawn here, after the
                            // shadow and before the ground objects, so ground models can cover
                            // them.
                            for (int j = 0; j < psNumParticlesMax; j++)
                            {
                                if (psAlive[j])
                                {
                                    psTimer[j] = psTimer[j] + elapsedTime;
                                    if (psTimer[j] >= psLifeTime[j])
                                    {
                                        psTimer[j] = 0;
                                        psAlive[j] = false;
                                    }
                                    else
                                    {
                                        psXL[j] = psXL[j] + psExpansion[j] / 10;
                                        psYT[j] = psYT[j] + psExpansion[j] / 10;
                                        psXR[j] = psXR[j] - psExpansion[j] * 2;
                                        psYB[j] = psYB[j] - psExpansion[j] * 2;
                                        origin.X = particle[j].Width / 2;
                                        origin.Y = particle[j].Height / 2;
                                        spriteBatch.Draw(particle[j], new Rectangle((int)psXL[j], (int)psYT[j], (int)psXR[j], (int)psYB[j]), null, new Color(psRed[j], psGreen[j], psBlue[j], (byte)255), 0, origin, SpriteEffects.None, 1);
                                    }
                                }
                            }

                            spriteBatch.End();


                            GraphicsDevice.DepthStencilState = DepthStencilState.Default;
                            GraphicsDevice.BlendState = BlendState.Opaque;


                            // Only the slice of groundObject from grdObjStart up to but not
                            // including grdObjEnd is drawn.
                            for (int j = grdObjStart; j < grdObjEnd; j++)
                            {
                               DrawGameObject(groundObject[j]);
                            }

                            // ***   GROUND ********** end
                        }



                        // Five bonus credit pickups are drawn while alive. Their labels come later
                        // in the HUD pass.
                        for (int j = 0; j < 5; j++)
                        {
                            if (puBonusCredit[j].alive)
                            {
                                DrawGameObject(puBonusCredit[j]);
                            }

                        }



                        // Each loaded weapon slot j holds a weapon type in totalWeapons[j]. Types
                        // 2 and 3 also draw their drone models. The slot's projectiles live in row
                        // j of dsFireObject, up to the per-type maximum dsFireObjectsMaxSp[type].
                        for (int j = 0; j < GamePublicVariables.totalWeaponsOnBoard; j++)
                        {
                            int index = GamePublicVariables.totalWeapons[j];
                            if (index == 2) DrawGameObject(droneShip[0]);
                            if (index == 3) DrawGameObject(droneShip[1]);

                            for (int k = 0; k < dsFireObjectsMaxSp[index]; k++)
                            {
                                if (dsFireObject[j, k].alive)
                                {
                                    DrawGameObject(dsFireObject[j, k]);
                                }
                            }
                        }



                        // Enemy projectiles are drawn only for enemies flagged as able to fire, up
                        // to each one's own projectile limit.
                        for (int j = 0; j < esNumberInCombo; j++)
                        {
                            if (esCanFire[j])
                            {
                                for (int k = 0; k < esMaxNumFireObjects[j]; k++)
                                {
                                    if (esFireObject[j, k].alive)
                                    {
                                        DrawGameObject(esFireObject[j, k]);
                                    }
                                }

                            }
                        }


                        // A negative missileOB means no missile type is loaded, and every missile
                        // block below is skipped.
                        if (missileOB >= 0)
                        {
                            for (int j = 0; j < dsBigMissileMaxNum[missileOB]; j++)
                            {
                                if (bigMissile[j].alive)
                                {
                                    float missile2DY = bigMissile[j].position.Y * coordinateY2D_M + coordinateY2D_C;

                                    // A missile is drawn only while its screen Y is below 630, so
                                    // it never shows over the console strip at the bottom.
                                    if (missile2DY < 630)
                                    {
                                        DrawGameObject(bigMissile[j]);
                                    }
                                }
                            }

                        }



                        if (puHullHealth.alive)
                        {
                            DrawGameObject(puHullHealth);
                        }

                        if (puMissileRearm.alive)
                        {
                            DrawGameObject(puMissileRearm);
                        }



                        if (kausRearm.alive)
                        {
                            DrawGameObject(kausRearm);
                        }


                        // This opaque batch paints black over the console strip and hides any 3D
                        // object that reached it before the HUD is added on top. On ground levels
                        // the strip is wider and taller.
                        spriteBatch.Begin(SpriteSortMode.Deferred, BlendState.Opaque);
                          
                        if (!drawGround)
                        {
                            spriteBatch.Draw(blackScreen, new Rectangle(65, 628, 1150, 68), Color.Black);
                        }
                        else
                        {
                            spriteBatch.Draw(blackScreen, new Rectangle(0, 628, 1280, 100), Color.Black);
                        }

                        spriteBatch.End();



                        spriteBatch.Begin(SpriteSortMode.Deferred, BlendState.Additive);

                        // This HUD-stage particle pass runs only on levels with no ground that are
                        // not the last level. Those cases have no earlier particle pass, so each
                        // particle still ages once per frame.
                        if (!drawGround && !lastLevel)
                        {

                            for (int j = 0; j < psNumParticlesMax; j++)
                            {
                                if (psAlive[j])
                                {
                                    psTimer[j] = psTimer[j] + elapsedTime;
                                    if (psTimer[j] >= psLifeTime[j])
                                    {
                                        psTimer[j] = 0;
                                        psAlive[j] = false;
                                    }
                                    else
                                    {
                                        psXL[j] = psXL[j] + psExpansion[j] / 10;
                                        psYT[j] = psYT[j] + psExpansion[j] / 10;
                                        psXR[j] = psXR[j] - psExpansion[j] * 2;
                                        psYB[j] = psYB[j] - psExpansion[j] * 2;
                                        origin.X = particle[j].Width / 2;
                                        origin.Y = particle[j].Height / 2;
                                        spriteBatch.Draw(particle[j], new Rectangle((int)psXL[j], (int)psYT[j], (int)psXR[j], (int)psYB[j]), null, new Color(psRed[j], psGreen[j], psBlue[j], (byte)255), 0, origin, SpriteEffects.None, 1);
                                    }
                                }
                            }
                            // Live particles are counted into tempCounter after the update.
                            tempCounter = 0;
                            for (int j = 0; j < psNumParticlesMax; j++)
                            {
                                if (psAlive[j]) tempCounter++;
                            }
                        }



                        // The missile-target tallies are cleared every frame before recounting.
                        // esTargetedByBM needs 20 entries, and every target index must be below
                        // 20.
                        for (int j = 0; j < 20; j++)
                        {
                            esTargetedByBM[j] = 0;
                        }



                        // Target badges and the missile counter show only with missiles loaded.
                        // Badges also need at least one enemy still alive.
                        if (missileOB >= 0)
                        {
                            if (esStillAlive > 0)
                            {

                                for (int j = 0; j < dsBigMissileMaxNum[missileOB]; j++)
                                {
                                    if (bigMissile[j].alive )
                                    {

                                        // Each live missile adds one to the tally of the enemy in
                                        // its missileTargetNext entry.
                                        esTargetedByBM[missileTargetNext[j]]++;

                                    }
                                }

                                // A small box with the tally is drawn 26 pixels right of and 32
                                // above each live missile's target. Several missiles on one target
                                // draw the same badge on top of each other.
                                for (int j = 0; j < dsBigMissileMaxNum[missileOB]; j++)
                                {
                                    if (bigMissile[j].alive)
                                    {

                                        es2DX = esShipObject[missileTargetNext[j]].position.X * coordinateX2D_M + coordinateX2D_C;
                                        es2DY = esShipObject[missileTargetNext[j]].position.Y * coordinateY2D_M + coordinateY2D_C;


                                        spriteBatch.Draw(esEnergyBarBox, new Rectangle((int)es2DX + 26, (int)es2DY - 32, 17, 10), new Color(255, 255, 255, 255));
                                        spriteBatch.DrawString(ShipID, Convert.ToString(esTargetedByBM[missileTargetNext[j]]), new Vector2(es2DX + 31, es2DY - 34), new Color(255, 0, 0, 255));

                                    }
                                }


                                // For missile type 2, the first missile also gets an expanding
                                // ring and a repeating sonar sound.
                                if (bigMissile[0].alive && missileOB == 2)
                                {
                                    es2DX = bigMissile[0].position.X * coordinateX2D_M + coordinateX2D_C;
                                    es2DY = bigMissile[0].position.Y * coordinateY2D_M + coordinateY2D_C;
                                    // The ring grows by 12×8 pixels per frame and goes back to
                                    // zero once its width reaches 100. The sizes drawn run 0, 12,
                                    // 24 … 96, then start again.
                                    proximaIncX = proximaIncX + 12;
                                    proximaIncY = proximaIncY + 8;
                                    if (proximaIncX >= 100)
                                    {
                                        proximaIncX = 0;
                                        proximaIncY = 0;
                                    }

                                    // The "Sonar2" cue plays each time more than 1500 has built up
                                    // while the ring is active.
                                    sonarTimer = sonarTimer + elapsedTime;
                                    if (sonarTimer > 1500)
                                    {
                                        sonarTimer = 0;
                                        soundBank.PlayCue("Sonar2");
                                    }

                                    // The ring is centred on the missile by offsetting it by half
                                    // its current size.
                                    spriteBatch.Draw(proximaCircle, new Rectangle((int)(es2DX - proximaIncX / 2), (int)(es2DY - proximaIncY / 2), (int)proximaIncX, (int)proximaIncY), Color.White);
                                }
                            }

                            // The green and blue channels are 255 times the ratio of missiles left
                            // to the type's maximum. A full load shows white and an empty one red.
                            spriteBatch.DrawString(font, "MISSILES  " + GamePublicVariables.missilesRemaining.ToString(), missileDisplay, new Color((byte)255, (byte)(255 * (GamePublicVariables.missilesRemaining / missilesMaxNum[missileOB])), (byte)(255 * (GamePublicVariables.missilesRemaining / missilesMaxNum[missileOB])), (byte)255));
                        }



                        // Enemy health bars show only when drawESBar is set.
                        if (GamePublicVariables.drawESBar)
                        {
                            for (int j = 0; j < esNumberInCombo; j++)
                            {
                                // A bar is drawn for an enemy that is alive, not waiting to be
                                // collected, not crashing, and has esRegHit set.
                                if (esShipObject[j].alive && !esReadyToCollect[j] && !esIsCrashing[j] && esRegHit[j])
                                {


                                    es2DX = (esShipObject[j].position.X * coordinateX2D_M + coordinateX2D_C);
                                    es2DY = (esShipObject[j].position.Y * coordinateY2D_M + coordinateY2D_C);

                                    // Half the name's width is worked out at 9 pixels per
                                    // character to centre it. An 8-character name gives 36.
                                    drawPosName = esName[j].Length *9 / 2;



                                    if (GamePublicVariables.drawHBAllShips)
                                    {
                                        // The bar is 40 pixels wide with no hits taken and 0 when
                                        // the hits received equal the hits needed to destroy. Its
                                        // box is 44×9, offset 2 pixels up and left.
                                        ebard = 40f * (1 - (esHitsReceived[j] / esHitsToDestroy[j]));


                                        spriteBatch.Draw(esEnergyBar, new Rectangle((int)es2DX - esDisplayCoordX[j], (int)es2DY - esDisplayCoordY[j], (int)ebard, 5), new Color((byte)0, (byte)255, (byte)0, (byte)255));
                                        spriteBatch.Draw(esEnergyBarBox, new Rectangle((int)es2DX - (esDisplayCoordX[j] + 2), (int)es2DY - (esDisplayCoordY[j] + 2), 44, 9), new Color(255, 255, 255, 255));

                                        spriteBatch.DrawString(InfoVerySmall, esName[j], new Vector2(es2DX - drawPosName - esNameXOffSet[j], es2DY - (esDisplayCoordY[j] + 17)), new Color(255, 255, 255, 255));
                                    }
                                    else
                                    {
                                        // Without the all-ships option, a bar shows only for
                                        // enemies within 20 pixels of the defender's screen Y.
                                        // defender2DYPos is refreshed only in the hull-bar block
                                        // below while drawOrionBar is on, so here it holds the
                                        // last value set.
                                        if (defender2DYPos > (es2DY - 20) && defender2DYPos < (es2DY + 20))
                                        {
                                            ebard = 40f * (1 - (esHitsReceived[j] / esHitsToDestroy[j]));


                                            spriteBatch.Draw(esEnergyBar, new Rectangle((int)es2DX - esDisplayCoordX[j], (int)es2DY - esDisplayCoordY[j], (int)ebard, 5), new Color((byte)0, (byte)255, (byte)0, (byte)255));
                                            spriteBatch.Draw(esEnergyBarBox, new Rectangle((int)es2DX - (esDisplayCoordX[j] + 2), (int)es2DY - (esDisplayCoordY[j] + 2), 44, 9), new Color(255, 255, 255, 255));

                                            spriteBatch.DrawString(InfoVerySmall, esName[j], new Vector2(es2DX - drawPosName - esNameXOffSet[j], es2DY - (esDisplayCoordY[j] + 17)), new Color(255, 255, 255, 255));
                                        }
                                    }

                                }
                            }

                        }



                        // The defender's own hull bar floats above the ship. It is 40 pixels at
                        // full hull, scaled by hullRemaining over hullIntegrityMax.
                        if (GamePublicVariables.drawOrionBar)
                        {
                            defender2DXPos = (defenderShip.position.X * coordinateX2D_M + coordinateX2D_C);
                            defender2DYPos = (defenderShip.position.Y * coordinateY2D_M + coordinateY2D_C);
                            ebard = 40f * (GamePublicVariables.hullRemaining / hullIntegrityMax);

                            spriteBatch.Draw(esEnergyBar, new Rectangle((int)defender2DXPos - 22, (int)defender2DYPos - 42, (int)ebard, 3), new Color((byte)0, (byte)255, (byte)0, (byte)255));
                            spriteBatch.Draw(esEnergyBarBox, new Rectangle((int)defender2DXPos - 24, (int)defender2DYPos - 44, 44, 8), new Color(255, 255, 255, 255));



                            // A shield bar sits 10 pixels above the hull bar, only when a shield
                            // is fitted and switched on.
                            if (GamePublicVariables.dsShieldPresent && dsShieldOn)
                            {
                                ebard = 40f * (GamePublicVariables.shieldRemaining / shieldStrengthMax);
                                spriteBatch.Draw(sheildRemainingDisplay, new Rectangle((int)defender2DXPos - 22, (int)defender2DYPos - 52, (int)ebard, 3), new Color((byte)255, (byte)255, (byte)255, (byte)255));
                                spriteBatch.Draw(esEnergyBarBox, new Rectangle((int)defender2DXPos - 24, (int)defender2DYPos - 54, 44, 8), new Color(255, 255, 255, 255));
                            }
                        }


                        //*******************
                        for (int j = 0; j < esNumberInCombo; j++)
                        {
                            // A disabled enemy waiting for salvage shows a shrinking timer bar
                            // until CargoTimeLimit passes. After that this block draws nothing for
                            // it.
                            if (esReadyToCollect[j] && esShipObject[j].alive)
                            {
                                esCargoTimer[j] = esCargoTimer[j] + elapsedTime;
                                if (esCargoTimer[j] < CargoTimeLimit)
                                {

                                    es2DX = (esShipObject[j].position.X * coordinateX2D_M + coordinateX2D_C);
                                    es2DY = (esShipObject[j].position.Y * coordinateY2D_M + coordinateY2D_C);
                                    spriteBatch.Draw(esEnergyBarBox, new Rectangle((int)es2DX - (esCargoCoorX[j] / 2), (int)es2DY - (esCargoCoorY[j] / 2), esCargoCoorX[j], esCargoCoorY[j]), new Color(255, 255, 255, 255));

                                    // The bar falls linearly from 40 to 0. With a limit of 5000
                                    // and a timer of 1250 it is 40 − 10 = 30 pixels.
                                    ebard = 40f - 40f * esCargoTimer[j] / CargoTimeLimit;

                                    // The enemy's name is replaced with a countdown string. Every
                                    // later use of esName[j], such as the health bar label, reads
                                    // this text.
                                    esName[j]= "SALVAGE " + (CargoTimeLimit - esCargoTimer[j]);

                                    // The countdown text is centred at 6.5 pixels per character.
                                    drawPosName = (int)(esName[j].Length * 6.5 / 2);



                                    spriteBatch.Draw(esEnergyBar, new Rectangle((int)es2DX - esDisplayCoordX[j], (int)es2DY - esDisplayCoordY[j], (int)ebard, 5), new Color((byte)0, (byte)255, (byte)0, (byte)255));
                                    spriteBatch.Draw(esEnergyBarBox, new Rectangle((int)es2DX - (esDisplayCoordX[j] + 2), (int)es2DY - (esDisplayCoordY[j] + 2), 44, 9), new Color(255, 255, 255, 255));

                                    spriteBatch.DrawString(ShipID, esName[j], new Vector2(es2DX - drawPosName, es2DY - (esDisplayCoordY[j] + 15)), new Color(255, 255, 255, 255));


                                }
                            }
                        }



                        // One HUD row is drawn per loaded weapon slot.
                        for (int j = 0; j < GamePublicVariables.totalWeaponsOnBoard; j++)
                        {

                            // The row's Y depends on which display slot holds weapon slot j: 655,
                            // 637 or 674. If none matches, dsWeaponDisplayY keeps the value it had
                            // before.
                            if (GamePublicVariables.dsWeaponFireDisplay[0] == j) dsWeaponDisplayY = 655;
                            if (GamePublicVariables.dsWeaponFireDisplay[1] == j) dsWeaponDisplayY = 637;
                            if (GamePublicVariables.dsWeaponFireDisplay[2] == j) dsWeaponDisplayY = 674;


                            int index = GamePublicVariables.totalWeapons[j];


                            // The lockout counter is capped at the type's lockout value, so the
                            // bars and counts below never go past full.
                            if (dsWeaponLockOutCounter[j] > dsWeaponLockOutValue[index]) dsWeaponLockOutCounter[j] = dsWeaponLockOutValue[index];

                            // skipDraw is reset per slot. The drone cases set it so their rows
                            // show only a name and count, with no status text or condition bar.
                            skipDraw = false;

                            switch (index)
                            {
                                case 2:  // DRONE 1

                                    // A drone's remaining count is its lockout value minus the
                                    // slot's counter, floored at 0. It is drawn at fixed positions
                                    // whatever the display slot.
                                    droneShotCount2 = (int)(dsWeaponLockOutValue[2] - dsWeaponLockOutCounter[j]);
                                    if (droneShotCount2 < 0) droneShotCount2 = 0;


                                    spriteBatch.DrawString(font, "DRONE 1", new Vector2(759, 654), Color.Silver);
                                    spriteBatch.DrawString(font, droneShotCount2.ToString(), new Vector2(821, 654), Color.Green);
                                    skipDraw = true;

                                    break;

                                case 3:  // DRONE 2

                                    droneShotCount3 = (int)(dsWeaponLockOutValue[3] - dsWeaponLockOutCounter[j]);
                                    if (droneShotCount3 < 0) droneShotCount3 = 0;

                                    spriteBatch.DrawString(font, "DRONE 2", new Vector2(759, 674), Color.Silver);
                                    spriteBatch.DrawString(font, droneShotCount3.ToString(), new Vector2(821, 674), Color.Green);
                                    skipDraw = true;

                                    break;

                                case 0:  // PULSE GUN

                                    // Pulse and rail guns show heat. The width is the counter
                                    // divided by a thousandth of the lockout value, times 0.255 ×
                                    // 1.18. When the division is exact, a full counter gives 1000
                                    // × 0.3009 ≈ 300 pixels.
                                    weaponBarY = dsWeaponLockOutCounter[j] / (dsWeaponLockOutValue[index] / 1000) * .255f * 1.18f;
                                    // Red rises and green falls with the counter-to-value ratio,
                                    // so the bar goes from green when cold to red at the lockout.
                                    spriteBatch.Draw(gunTempDisplay, new Rectangle(868, dsWeaponDisplayY, (int)weaponBarY, 13), new Color((byte)(255 * (dsWeaponLockOutCounter[j] / dsWeaponLockOutValue[index])), (byte)(255 - 255 * (dsWeaponLockOutCounter[j] / dsWeaponLockOutValue[index])), (byte)0, (byte)255));
                                    break;
                                case 1:  // RAIL GUN

                                    weaponBarY = dsWeaponLockOutCounter[j] / (dsWeaponLockOutValue[index] / 1000) * .255f * 1.18f;
                                    spriteBatch.Draw(gunTempDisplay, new Rectangle(868, dsWeaponDisplayY, (int)weaponBarY, 13), new Color((byte)(255 * (dsWeaponLockOutCounter[j] / dsWeaponLockOutValue[index])), (byte)(255 - 255 * (dsWeaponLockOutCounter[j] / dsWeaponLockOutValue[index])), (byte)0, (byte)255));
                                    break;
                                default:
                                    // Other weapons show what remains: the lockout value minus the
                                    // counter, then scaled by 1000 / value × 0.255 × 1.18 to the
                                    // same pixel range as the heat bars.
                                    weaponBarY = dsWeaponLockOutValue[index] - dsWeaponLockOutCounter[j] / dsWeaponLockOutValue[index] * dsWeaponLockOutValue[index];
                                    weaponBarY = (int)(weaponBarY * (1000 / dsWeaponLockOutValue[index]) * .255 * 1.18);
                                    wepRed = 0;
                                    wepGreen = 128;
                                    // A fresh bar is green (0,128,0). Below 220 pixels it turns
                                    // yellow-green, and below 110 the second test overrides that
                                    // with red.
                                    if (weaponBarY < 220) // then Yellow - Half Way !
                                    {
                                        wepRed = 154;
                                        wepGreen = 205;
                                    }


                                    if (weaponBarY < 110) // then Red
                                    {
                                        wepRed = 255;
                                        wepGreen = 0;
                                    }

                                    spriteBatch.Draw(gunTempDisplay, new Rectangle(868, dsWeaponDisplayY, (int)weaponBarY, 13), new Color(wepRed, wepGreen, (byte)0, (byte)255));
                                    break;
                            }



                            // The status text and condition bar are drawn only for non-drone
                            // weapons.
                            if (!skipDraw)
                            {
                                if (weaponDown[j])
                                {
                                    itemWepDispFinal = "WEAPON DAMAGED - REPAIRING";
                                }
                                else
                                {
                                    itemWepDispFinal = itemWepDisp[index];

                                  }

                                // The recharging message is checked last, so it replaces both the
                                // damaged and the normal label.
                                if (weaponRecharging[j])
                                {
                                    itemWepDispFinal = "WEAPON RECHARGING - STANBY";
                                }

                            

                                // The status text is centred on x = 1100 at 15 pixels per
                                // character, 2 pixels above the row.
                                drawPos = (1100 - (itemWepDispFinal.Length * 15) / 2);
                                spriteBatch.DrawString(font, itemWepDispFinal, new Vector2(drawPos, dsWeaponDisplayY - 2), Color.Silver);



                                // The condition bar reads category 1 of itemCondition, which is
                                // the category whose hangar rows carry bay labels. It is scaled so
                                // that 100 gives 34 pixels, green when the weapon is on and red
                                // when off. The ON/OFF word is drawn over it.
                                if (weaponOnOff[j] == "ON")
                                {
                                    spriteBatch.Draw(gunTempDisplay, new Rectangle(1171, dsWeaponDisplayY, (int)((GamePublicVariables.itemCondition[1, GamePublicVariables.totalWeaponsListID[j]] / 100) * 34), 13), Color.Green);
                                }
                                else
                                {
                                    spriteBatch.Draw(gunTempDisplay, new Rectangle(1171, dsWeaponDisplayY, (int)((GamePublicVariables.itemCondition[1, GamePublicVariables.totalWeaponsListID[j]] / 100) * 34), 13), new Color(255, 0, 0, 255));

                                }



                                spriteBatch.DrawString(font, weaponOnOff[j], new Vector2(1178, dsWeaponDisplayY), Color.Silver);

                            }

                        }



                        // The shield panel has three outcomes. Shield up shows strength or "off".
                        // Shield down shows an orange-red bar and a re-establishing message. No
                        // shield fitted shows a warning only.
                        if (GamePublicVariables.dsShieldPresent)
                        {
                            if (!shieldDown)
                            {
                                if (dsShieldOn)
                                {
                                    // The shield bar width is shieldRemaining / 10 × 1.32, so 1000
                                    // gives 132 pixels. The hull bar below uses the same scale.
                                    spriteBatch.Draw(sheildRemainingDisplay, new Rectangle(sheildRemainDisplayX, sheildRemainDisplayY, (int)(GamePublicVariables.shieldRemaining / 10f * 1.32), sheildRemainDisplayZ), new Color(255, 255, 255, 255));
                                    spriteBatch.DrawString(font, "SHIELD STRENGTH", shieldLabel, Color.Silver);
                                }
                                else
                                {
                                    spriteBatch.Draw(sheildRemainingDisplay, new Rectangle(sheildRemainDisplayX, sheildRemainDisplayY, (int)(GamePublicVariables.shieldRemaining / 10f * 1.32), sheildRemainDisplayZ), new Color(255, 255, 255, 255));

                                    spriteBatch.DrawString(font, "SHIELD OFF", shieldLabel, Color.Silver);
                                }
                            }
                            else
                            {
                                spriteBatch.Draw(gunTempDisplay, new Rectangle(sheildRemainDisplayX, sheildRemainDisplayY, (int)(GamePublicVariables.shieldRemaining / 10f * 1.32), sheildRemainDisplayZ), new Color(255, 69, 0, 255));
                                spriteBatch.DrawString(font, "SHIELD CORE RE-ESTABLISHING --- STANDBY", shieldLabel4, Color.White);
                            }
                        }
                        else
                        {
                            spriteBatch.DrawString(font, "SHIELD NOT AVAILABLE", shieldLabel3, Color.Crimson);
                        }



                        // Each live pickup gets labels above and below its screen position, mapped
                        // from world space as elsewhere.
                        if (puHullHealth.alive)
                        {
                            obj2DX = (int)(puHullHealth.position.X * coordinateX2D_M + coordinateX2D_C);
                            obj2DY = (int)(puHullHealth.position.Y * coordinateY2D_M + coordinateY2D_C);
                            hitsDraw = new Vector2((obj2DX - 14), (obj2DY - 37));
                            spriteBatch.DrawString(font, "HULL", hitsDraw, Color.White);
                            hitsDraw = new Vector2((obj2DX - 19), (obj2DY + 20));
                            spriteBatch.DrawString(font, "REPAIR", hitsDraw, Color.White);

                        }

                        if (puMissileRearm.alive)
                        {
                            obj2DX = (int)(puMissileRearm.position.X * coordinateX2D_M + coordinateX2D_C);
                            obj2DY = (int)(puMissileRearm.position.Y * coordinateY2D_M + coordinateY2D_C);
                            hitsDraw = new Vector2((obj2DX - 20), (obj2DY - 37));
                            spriteBatch.DrawString(font, "MISSILE", hitsDraw, Color.White);
                            hitsDraw = new Vector2((obj2DX - 19), (obj2DY + 20));
                            spriteBatch.DrawString(font, "RE-ARM", hitsDraw, Color.White);

                        }

                        if (kausRearm.alive)
                        {
                            obj2DX = (int)(kausRearm.position.X * coordinateX2D_M + coordinateX2D_C);
                            obj2DY = (int)(kausRearm.position.Y * coordinateY2D_M + coordinateY2D_C);
                            hitsDraw = new Vector2((obj2DX - 20), (obj2DY - 37));
                            spriteBatch.DrawString(font, "KAUS", hitsDraw, Color.White);
                            hitsDraw = new Vector2((obj2DX - 19), (obj2DY + 20));
                            spriteBatch.DrawString(font, "RE-ARM", hitsDraw, Color.White);
                        }

                        spriteBatch.Draw(hullIntegrityDisplay, new Rectangle(hullRemainDisplayX, hullRemainDisplayY, (int)(GamePublicVariables.hullRemaining / 10f * 1.32), hullRemainDisplayZ), Color.Green);


                        // The repair countdown bar shrinks from 255 to 0 as puHullRepairTimer
                        // reaches the difficulty-scaled interval. With an interval of 10000 and a
                        // timer of 2500 it is 255 × 0.75 = 191.25, and × 1.32 gives a 252-pixel
                        // bar.
                        hullPUTimeToNext = (255f / (puHullRepairLevelTimer * puOffSetDifficulty)) * ((puHullRepairLevelTimer * puOffSetDifficulty) - puHullRepairTimer);
                        spriteBatch.Draw(hullPUdtNext, new Rectangle(sheildRemainDisplayX, sheildRemainDisplayY - 17, (int)(hullPUTimeToNext * 1.32), sheildRemainDisplayZ), new Color(0, 139, 139, 255));
                        spriteBatch.DrawString(font, "TIME TO NEXT HULL REPAIR", new Vector2(140, 635), Color.Silver);

                        

                        // The target cross is drawn on the enemy at targetCrossTrackObj, only
                        // while enemies remain and the cross is on.
                        if (esStillAlive > 0 && targetCrossOn)
                        {

                            targetCrossX = esShipObject[targetCrossTrackObj].position.X * coordinateX2D_M + coordinateX2D_C;
                            targetCrossY = esShipObject[targetCrossTrackObj].position.Y * coordinateY2D_M + coordinateY2D_C;
                            spriteBatch.Draw(targetCross, new Rectangle((int)targetCrossX - 38, (int)targetCrossY - 36, 80, 75), Color.Red);
                        }
                       

                        spriteBatch.DrawString(font, "HULL INTEGRITY", hullLabel, Color.Silver);
                        // Score and credit are centred on x = 645 at 15 pixels per digit. A
                        // 5-digit score gives 5 × 15 / 2 = 37, so it starts at x = 608.
                        drawPos = (645 - (Convert.ToString(GamePublicVariables.score).Length * 15) / 2);
                        scoreDraw = new Vector2(drawPos, 634);
                        spriteBatch.DrawString(ScoreFont, GamePublicVariables.score.ToString(), scoreDraw, Color.Silver);
                        drawPos2 = (645 - (Convert.ToString(GamePublicVariables.credit).Length * 15) / 2);
                        creditDraw = new Vector2(drawPos2, 665);
                        spriteBatch.DrawString(ScoreFont, GamePublicVariables.credit.ToString(), creditDraw, Color.Silver);
                        // The shot and hit counters are centred at 7 pixels per digit, on x = 442
                        // and x = 498.
                        drawPos3 = (442 - (Convert.ToString(GamePublicVariables.fireCounter).Length * 7) / 2);
                        fireCountDraw = new Vector2(drawPos3, 637);
                        spriteBatch.DrawString(ScoreLabelFont, GamePublicVariables.fireCounter.ToString(), fireCountDraw, Color.Silver);
                        drawPos4 = (498 - (Convert.ToString(GamePublicVariables.hitsCounter).Length * 7) / 2);
                        hitsDraw = new Vector2(drawPos4, 637);
                        spriteBatch.DrawString(ScoreLabelFont, GamePublicVariables.hitsCounter.ToString(), hitsDraw, Color.LimeGreen);

                        // The defender's raw world X and Y are printed as text in the console.
                        hitsDraw = new Vector2(422, 655);
                        spriteBatch.DrawString(ScoreLabelFont, defenderShip.position.X.ToString(), hitsDraw, Color.Silver);
                        hitsDraw = new Vector2(479, 655);
                        spriteBatch.DrawString(ScoreLabelFont, defenderShip.position.Y.ToString(), hitsDraw, Color.Silver);



                        if ((GamePublicVariables.fireCounter) > 0) // avoid divide by zero
                        {
                            fireDisplayPercent = ((GamePublicVariables.hitsCounter / (GamePublicVariables.fireCounter)) * 100);
                            spriteBatch.DrawString(InfoSmall, ((int)fireDisplayPercent).ToString(), new Vector2(465, 674), Color.Cyan);
                        }



                        spriteBatch.DrawString(ScoreLabelFont, "SCORE", new Vector2(534, 640), Color.Silver);
                        spriteBatch.DrawString(ScoreLabelFont, "CREDIT", new Vector2(534, 670), Color.Silver);



                        // The fire efficiency banner fades using fireEffAlphaDraw, which is set
                        // elsewhere.
                        if (fireEffDisplay)
                        {
                            spriteBatch.DrawString(ScreenFlashMessage, "FIRE EFFICIENCY BONUS", fireEffDraw, new Color(250, 100, 0, (int)fireEffAlphaDraw));
                        }


                    // Labels for live bonus credit pickups show "CREDIT" above and the amount from
                    // bonusCredit[j] below.
                    for (int j =0; j < 5; j++)
                    {
                       
                        if (puBonusCredit[j].alive)
                        {
                            obj2DX = (int)(puBonusCredit[j].position.X * coordinateX2D_M + coordinateX2D_C);
                            obj2DY = (int)(puBonusCredit[j].position.Y * coordinateY2D_M + coordinateY2D_C);
                            hitsDraw = new Vector2((obj2DX - 21), (obj2DY - 44));
                            spriteBatch.DrawString(font, "CREDIT", hitsDraw, Color.White);
                            hitsDraw = new Vector2((obj2DX - 12), (obj2DY + 25));
                            spriteBatch.DrawString(font, bonusCredit[j].ToString(), hitsDraw, Color.White);
                        }
                        
                    }

                        // Deferred mode keeps call order, so the console panel texture is added
                        // over the HUD items already drawn in this additive batch.
                        spriteBatch.Draw(displayBackground, new Rectangle(65, 628, 1150, 68), new Color(255, 255, 255, 255));



                        // Timed levels show a banner. It counts down until timedLevelTimer passes
                        // timedLevelDuration and then switches to "FINISH THEM OFF".
                        if (timedLevel)
                        {
                            if (timedLevelTimer > timedLevelDuration)
                            {
                                drawPos = (620 - ("FINISH THEM OFF".Length * 15) / 2);
                                spriteBatch.Draw(savedGameBoxMenu3, new Rectangle(420, 35, 440, 55), new Color(100, 100, 100, 130));
                                spriteBatch.DrawString(MenuFont, "FINISH THEM OFF", new Vector2(drawPos, 46), Color.Red);
                            }
                            else
                            {
                                // The remaining time is (duration − timer) / 1000. The banner is
                                // centred on x = 620 by the length of the whole string, so it
                                // shifts as the digit count changes.
                                drawPos = (620 - ("TIME REMAINING " + ((timedLevelDuration - timedLevelTimer) / 1000)).Length * 15 / 2);


                                spriteBatch.Draw(savedGameBoxMenu3, new Rectangle(420, 35, 440, 55), new Color(100, 100, 100, 130));
                                spriteBatch.DrawString(MenuFont, "TIME REMAINING " + ((timedLevelDuration - timedLevelTimer) / 1000), new Vector2(drawPos, 46), Color.Red);
                            }
                        }
                        // The additive batch ends here. The mission status boxes use normal alpha
                        // blending, so their translucent panels darken rather than brighten.
                        spriteBatch.End();

                        spriteBatch.Begin(SpriteSortMode.Deferred, BlendState.NonPremultiplied);
                        if (percentLevel)
                        {
                            if (missionFailed)
                            {
                                drawPos = (245 - ("MISSION FAILED".Length * 15) / 2);
                                spriteBatch.Draw(savedGameBoxMenu4, new Rectangle(100, 35, 310, 55), new Color(100, 100, 100, 130));
                                spriteBatch.DrawString(MenuFont, "MISSION FAILED", new Vector2(drawPos, 46), Color.Red);
                            }
                            else
                            {
                                // The percentage of generated enemies that survived is shown in
                                // green at or below percentToSurvive and in red above it.
                                esPercentSurvived = (int)((esSurvived / esGenerated) * 100);

                                drawPos = (245 - ("SURVIVING  " + esPercentSurvived + " %").ToString().Length * 15 / 2);
                                spriteBatch.Draw(savedGameBoxMenu4, new Rectangle(100, 35, 310, 55), new Color(100, 100, 100, 130));
                                if (esPercentSurvived <= percentToSurvive)
                                {
                                    spriteBatch.DrawString(MenuFont, "SURVIVING  " + esPercentSurvived + (" %").ToString(), new Vector2(drawPos, 53), Color.LimeGreen);
                                }
                                else
                                {
                                    spriteBatch.DrawString(MenuFont, "SURVIVING  " + esPercentSurvived + (" %").ToString(), new Vector2(drawPos, 53), Color.Red);
                                }
                                // The goal line is centred on x = 285 at 12 pixels per character,
                                // above the percentage.
                                drawPos = (285 - ("Prevent " + percentToSurvive + "% Getting Through").ToString().Length * 12 / 2);
                                spriteBatch.DrawString(Info2, ("Prevent " + percentToSurvive + "% Getting Through").ToString(), new Vector2(drawPos, 36), Color.Red);
                            }

                        }

                        if (destroyLevel)
                        {
                            if (missionFailed)
                            {
                                drawPos = (245 - ("MISSION FAILED".Length * 15) / 2);
                                spriteBatch.Draw(savedGameBoxMenu4, new Rectangle(100, 35, 310, 55), new Color(100, 100, 100, 130));
                                spriteBatch.DrawString(MenuFont, "MISSION FAILED", new Vector2(drawPos, 46), Color.Red);
                            }
                            else
                            {
                                // Destroy missions show the kill count against esNumberToDestroy
                                // in the same box.
                                drawPos = (245 - ("DESTROYED  " + esNumberDestroyed).ToString().Length * 15 / 2);
                                spriteBatch.Draw(savedGameBoxMenu4, new Rectangle(100, 35, 310, 55), new Color(100, 100, 100, 130));
                                spriteBatch.DrawString(MenuFont, ("DESTROYED  " + esNumberDestroyed).ToString(), new Vector2(drawPos, 53), Color.LimeGreen);
                                drawPos = (285 - ("MISSION TARGET  " + esNumberToDestroy).ToString().Length * 15 / 2);
                                spriteBatch.DrawString(Info2, ("MISSION TARGET  " + esNumberToDestroy).ToString(), new Vector2(drawPos, 36), Color.Red);
                            }
                        }

                        spriteBatch.End();


                        // Depth and blend states are reset once more so that the defender and its
                        // shield, drawn last, appear over the whole HUD.
                        GraphicsDevice.DepthStencilState = DepthStencilState.Default;
                        GraphicsDevice.BlendState = BlendState.Opaque;


                        DrawGameObject(defenderShip);

                        // The shield model is drawn only while it is switched on and not down.
                        if (dsShieldOn && !shieldDown)
                        {
                            // The shield takes the defender's position each frame.
                            dsShield.position = new Vector3(defenderShip.position.X, defenderShip.position.Y, defenderShip.position.Z);
                            // Its X rotation drops by 0.74 radians per frame, which spins it.
                            dsShield.rotation.X = dsShield.rotation.X - 0.74f;
                            DrawGameObject(dsShield);
                        }


                    }

                    break;



                // The load screen draws a menu over a spinning enemy model. It shows a window of
                // save names with the selected one in red.
                case GameState.StateLoadGame:
                    GraphicsDevice.Clear(Color.Black);

                    spriteBatch.Begin(SpriteSortMode.Deferred, BlendState.NonPremultiplied);
                    spriteBatch.Draw(menuMainBackground[1], new Rectangle(0, 0, 1280, 720), new Color(255, 255, 255, 255));
                    spriteBatch.Draw(splashAILogo, new Rectangle(100, 90, 300, 190), Color.White);

                    spriteBatch.Draw(savedGameBox, new Rectangle(saveGameBoxDispX, saveGameBoxDispY, 600, 500), new Color(0, 0, 0, 90));

                    // unlockMode shows the unlocked-level header image in place of the load-file
                    // one.
                    if (!unlockMode)
                    {
                        spriteBatch.Draw(loadFile, new Rectangle(720, 100, 220, 50), new Color(255, 255, 255, 255));
                    }
                    else
                    {
                        spriteBatch.Draw(unlocked, new Rectangle(705, 100, 280, 50), new Color(255, 255, 255, 255));
                    }
                    spriteBatch.Draw(savedGameBox2, new Rectangle(50, 570, 400, 100), new Color(0, 0, 0, 90));
                    spriteBatch.DrawString(LabelFont2, "Accept Saved Game", new Vector2(210, 600), Color.White);
                    spriteBatch.DrawString(LabelFont2, "Cancel", new Vector2(210, 625), Color.White);
                    spriteBatch.Draw(aButton, new Rectangle(150, 600, 20, 20), new Color(255, 255, 255, 255));
                    spriteBatch.Draw(bButton, new Rectangle(150, 625, 20, 20), new Color(255, 255, 255, 255));

                    // The save list appears only when fileEnum reports files. Otherwise a centred
                    // "no saved games" line is shown.
                    if (GamePublicVariables.fileEnum > 0)
                    {   // *** standard 10 saved games ***
                        sgOffsetY = saveGameBoxDispY;
                        // Only saves from saveGameStartFile up to but not including
                        // saveGameEndFile are listed, which gives a scrolling window.
                        for (int i = saveGameStartFile; i < saveGameEndFile; i++)
                        {

                            // Each row sits 25 pixels below the last, so the first listed save is
                            // 25 pixels below the box top.
                            sgOffsetY = sgOffsetY + 25;
                          
                            spriteBatch.DrawString(ScoreFont, GamePublicVariables.savedGameName[i], new Vector2((saveGameBoxDispX + 70), sgOffsetY), Color.Silver);

                        }
                        // The red copy is drawn at box top + saveGamePointer × 25, which makes
                        // saveGamePointer a 1-based row within the window. Pointer 3 covers the
                        // third listed row. MenuLoadGameOption is the absolute save index shown
                        // there.
                        spriteBatch.DrawString(ScoreFont, GamePublicVariables.savedGameName[MenuLoadGameOption], new Vector2((saveGameBoxDispX + 70), (saveGameBoxDispY + saveGamePointer * 25)), Color.Red);

                    }
                    else
                    {
                        // The message is centred on x = 840 at 9 pixels per character.
                        drawPos = (840 - ("--- NO SAVED GAMES FOUND ---".Length * 9) / 2);

                        spriteBatch.DrawString(ScoreFont, "--- NO SAVED GAMES FOUND ---", new Vector2(drawPos, saveGameBoxDispY + 25), Color.Red);
                    }
                    spriteBatch.End();


                    GraphicsDevice.DepthStencilState = DepthStencilState.Default;
                    GraphicsDevice.BlendState = BlendState.Opaque;


                    // Enemy slot 0 is reused as the spinning model. Its position is forced every
                    // frame and its Y rotation grows by 0.01 radians per frame, which overwrites
                    // that slot's gameplay state.
                    esShipObject[0].position = new Vector3(-900, 0, 0);
                    esShipObject[0].rotation.Y = esShipObject[0].rotation.Y + 0.01f;


                    DrawGameObject(esShipObject[0]);

                    break;



                // The level-end screen shows the station and the returning ship or its wreck.
                // Success text or failure text with lingering particles follows.
                case GameState.StateLevelEnd:

                    GraphicsDevice.Clear(Color.Black);
                    spriteBatch.Begin(SpriteSortMode.Deferred, BlendState.NonPremultiplied);
                    spriteBatch.Draw(menuMainBackground[1], new Rectangle(25, 15, 1245, 720), new Color(255, 255, 255, 255));
                    spriteBatch.End();
                    GraphicsDevice.DepthStencilState = DepthStencilState.Default;
                    GraphicsDevice.BlendState = BlendState.Opaque;


                    DrawGameObject(spaceStation);


                    // The ship or wreck is drawn only while its Z is above 0. The fade screens
                    // move it and set its final position.
                    if (defenderShipDisplay.position.Z > 0)
                    {
                        if (LevelOver)
                        {
                            DrawGameObject(defenderShipDisplay);
                        }
                        else
                        {
                            DrawGameObject(WreckDisplay);
                        }
                    }



                    spriteBatch.Begin(SpriteSortMode.Deferred, BlendState.NonPremultiplied);


                    // LevelOver picks the success layout. The failure layout also runs the
                    // particle update, so explosions continue.
                    if (LevelOver)
                    {

                        spriteBatch.Draw(missionSuccess, new Rectangle(325, 70, 680, 50), Color.White);

                        spriteBatch.Draw(endOfLevelBox, new Rectangle(140, 450, 400, 150), new Color(0, 0, 0, 90));

                        spriteBatch.DrawString(LabelFont2, "MISSION SUCCESS", new Vector2(275, 490), Color.White);
                        // The save prompt is hidden in trial mode.
                        if (!Guide.IsTrialMode)
                        {
                            spriteBatch.DrawString(LabelFont2, "READY TO SAVE GAME", new Vector2(265, 520), Color.White);
                        }

                        // bonusWaveAwarded is shown only when the bonus wave was won.
                        if (bonusWaveWon)
                        {

                            spriteBatch.DrawString(Info2, "BONUS CREDIT AWARDED ... " + bonusWaveAwarded, new Vector2(190, 460), Color.Red);
                        }

                        // A warning appears when 100 − fileSpaceRemaining is 10 or less, and that
                        // figure is printed as the number of saves left. A fileSpaceRemaining of
                        // 95 prints "Only Space For 5 Saves".
                        if ((100 - GamePublicVariables.fileSpaceRemaining) <= 10)
                        {
                            spriteBatch.Draw(warningBox, new Rectangle(440, 550, 400, 80), new Color(0, 0, 0, 110));
                            spriteBatch.DrawString(LabelFont2, "Only Space For " + (100 - GamePublicVariables.fileSpaceRemaining) + " Saves", new Vector2(540, 565), Color.White);
                            spriteBatch.DrawString(LabelFont2, "... Consider Deleting Some Old Saves.", new Vector2(485, 590), Color.White);
                        }

                    }
                    else
                    {

                        spriteBatch.Draw(missionFail, new Rectangle(345, 70, 600, 50), Color.White);

                        spriteBatch.Draw(endOfLevelBox, new Rectangle(140, 450, 400, 150), new Color(0, 0, 0, 110));

                        spriteBatch.DrawString(LabelFont2, "MISSION FAILED", new Vector2(275, 475), Color.Red);
                        spriteBatch.DrawString(LabelFont2, "Returning To Hangar Bay", new Vector2(240, 510), Color.White);
                        spriteBatch.DrawString(LabelFont2, "- Start of Current Sector -", new Vector2(238, 530), Color.White);


                        for (int j = 0; j < psNumParticlesMax; j++)
                        {
                            if (psAlive[j])
                            {
                                psTimer[j] = psTimer[j] + elapsedTime;
                                if (psTimer[j] >= psLifeTime[j])
                                {
                                    psTimer[j] = 0;
                                    psAlive[j] = false;
                                }
                                else
                                {
                                    psXL[j] = psXL[j] + psExpansion[j] / 10;
                                    psYT[j] = psYT[j] + psExpansion[j] / 10;
                                    psXR[j] = psXR[j] - psExpansion[j] * 2;
                                    psYB[j] = psYB[j] - psExpansion[j] * 2;
                                    origin.X = particle[j].Width / 2;
                                    origin.Y = particle[j].Height / 2;
                                    spriteBatch.Draw(particle[j], new Rectangle((int)psXL[j], (int)psYT[j], (int)psXR[j], (int)psYB[j]), null, new Color(psRed[j], psGreen[j], psBlue[j], (byte)255), 0, origin, SpriteEffects.None, 1);
                                }
                            }
                        }

                    }


                    // The continue prompt is drawn in both outcomes.
                    spriteBatch.Draw(aButton, new Rectangle(280, 562, 22, 22), new Color(255, 255, 255, 255));
                    spriteBatch.DrawString(LabelFont2, "Continue", new Vector2(330, 565), Color.White);

                    spriteBatch.End();

                    break;



                // The delete screen has the same save list as the load screen. displayDelCon swaps
                // the list for a confirmation panel.
                case GameState.StateDeleteGame:
                    GraphicsDevice.Clear(Color.Black);

                    spriteBatch.Begin(SpriteSortMode.Deferred, BlendState.NonPremultiplied);
                    spriteBatch.Draw(menuMainBackground[2], new Rectangle(0, 0, 1280, 720), new Color(255, 255, 255, 255));
                    spriteBatch.Draw(splashAILogo, new Rectangle(100, 90, 300, 190), Color.White);
                    spriteBatch.Draw(deleteFile, new Rectangle(720, 100, 220, 50), new Color(255, 255, 255, 255));
                    if (!displayDelCon)
                    {
                        spriteBatch.Draw(savedGameBox, new Rectangle(saveGameBoxDispX, saveGameBoxDispY, 600, 500), new Color(0, 0, 0, 90));
                        spriteBatch.Draw(savedGameBox2, new Rectangle(50, 570, 400, 100), new Color(0, 0, 0, 90));
                        spriteBatch.DrawString(LabelFont2, "Delete Selected File", new Vector2(210, 600), Color.White);
                        spriteBatch.DrawString(LabelFont2, "Cancel", new Vector2(210, 625), Color.White);
                        spriteBatch.Draw(aButton, new Rectangle(150, 600, 20, 20), new Color(255, 255, 255, 255));
                        spriteBatch.Draw(bButton, new Rectangle(150, 625, 20, 20), new Color(255, 255, 255, 255));

                        if (GamePublicVariables.fileEnum > 0)
                        {

                            sgOffsetY = saveGameBoxDispY;
                            for (int i = saveGameStartFile; i < saveGameEndFile; i++)
                            {
                                sgOffsetY = sgOffsetY + 25;
                            
                                spriteBatch.DrawString(ScoreFont, GamePublicVariables.savedGameName[i], new Vector2((saveGameBoxDispX + 70), sgOffsetY), Color.Silver);

                            }
                            // The highlight uses the same 1-based saveGamePointer row as the load
                            // screen.
                            spriteBatch.DrawString(ScoreFont, GamePublicVariables.savedGameName[MenuLoadGameOption], new Vector2((saveGameBoxDispX + 70), (saveGameBoxDispY + saveGamePointer * 25)), Color.Red);

                            // A progress box is shown while deleteInProgress is set.
                            if (deleteInProgress)
                            {
                                spriteBatch.Draw(savedGameBox2, new Rectangle(50, 440, 400, 100), new Color(0, 0, 0, 90));
                                spriteBatch.DrawString(LabelFont2, "Delete In Progress ... Please Wait.", new Vector2(100, 480), Color.White);
                            }

                        }
                        else
                        {
                            drawPos = (840 - ("--- NO SAVED GAMES FOUND ---".Length * 9) / 2);

                            spriteBatch.DrawString(ScoreFont, "--- NO SAVED GAMES FOUND ---", new Vector2(drawPos, saveGameBoxDispY + 25), Color.Red);
                        }
                    }

                    // The confirmation panel needs at least one save and displayDelCon set. It
                    // shows the selected save name in red.
                    if (GamePublicVariables.fileEnum > 0 && displayDelCon)
                    {
                        spriteBatch.Draw(savedGameBox5, new Rectangle(290, 310, 700, 280), new Color(0, 0, 0, 80));
                        spriteBatch.DrawString(MenuFont, "READY  TO  DELETE  FILE", new Vector2(460, 360), Color.Cyan);
                        // The save name is centred on x = 640 at 12 pixels per character.
                        drawPos = (640 - (GamePublicVariables.savedGameName[MenuLoadGameOption].Length * 12) / 2);
                        spriteBatch.DrawString(MenuFontSmall, GamePublicVariables.savedGameName[MenuLoadGameOption], new Vector2(drawPos, 410), Color.Red);
                        spriteBatch.Draw(xButton, new Rectangle(365, 517, 20, 20), new Color(255, 255, 255, 255));
                        spriteBatch.DrawString(MenuFont, "CONFIRM DELETE", new Vector2(410, 510), Color.Cyan);
                        spriteBatch.Draw(bButton, new Rectangle(745, 517, 20, 20), new Color(255, 255, 255, 255));
                        spriteBatch.DrawString(MenuFont, "CANCEL", new Vector2(790, 510), Color.Cyan);

                    }



                    spriteBatch.End();


                    GraphicsDevice.DepthStencilState = DepthStencilState.Default;
                    GraphicsDevice.BlendState = BlendState.Opaque;


                    esShipObject[0].position = new Vector3(-900, 0, 0);
                    esShipObject[0].rotation.Y = esShipObject[0].rotation.Y + 0.01f;


                    // The spinning enemy model is hidden while the confirmation panel is up.
                    if (!displayDelCon) DrawGameObject(esShipObject[0]);

                    break;



                // The pause screen does not clear and draws no 3D. Its panel and options go over
                // whatever the back buffer already holds.
                case GameState.StateInterrupted:

                    spriteBatch.Begin(SpriteSortMode.Deferred, BlendState.NonPremultiplied);


                    // The black overlay has alpha 2 only, so it barely darkens what lies beneath.
                    spriteBatch.Draw(blackScreen, new Rectangle(0, 0, 1280, 620), new Color(255, 255, 255, 2));
                    spriteBatch.Draw(savedGameBox, new Rectangle(390, 190, 500, 300), new Color(0, 0, 0, 90));
                    spriteBatch.DrawString(LabelFont2, "RESUME GAME", new Vector2(520, 315), Color.White);
                    spriteBatch.DrawString(LabelFont2, "RETURN TO MAIN MENU (NO SAVE)", new Vector2(520, 355), Color.White);
                    spriteBatch.DrawString(LabelFont2, "SHOW CONTROLS", new Vector2(520, 435), Color.White);

                    // The return-to-hangar option and its Y-button icon are hidden in trial mode
                    // or while trialModePauseBlock is set.
                    if (!Guide.IsTrialMode && !trialModePauseBlock)
                    {
                        spriteBatch.DrawString(LabelFont2, "RETURN TO HANGAR BAY (NO SAVE)", new Vector2(520, 395), Color.White);
                        spriteBatch.Draw(yButton, new Rectangle(460, 395, 21, 21), new Color(255, 255, 255, 255));
                    }
                    spriteBatch.Draw(gamePaused, new Rectangle(470, 230, 330, 40), Color.Red);
                    spriteBatch.Draw(aButton, new Rectangle(460, 315, 21, 21), new Color(255, 255, 255, 255));
                    spriteBatch.Draw(bButton, new Rectangle(460, 355, 21, 21), new Color(255, 255, 255, 255));
                    spriteBatch.Draw(rightShoulder, new Rectangle(405, 435, 90, 21), new Color(255, 255, 255, 255));


                    spriteBatch.End();

                    break;



                // The hangar bay has two screens chosen by hBayOptionSelect: the top menu (0) and
                // the item lists (1).
                case GameState.StateHangerBay:

                    switch (hBayOptionSelect)
                    {
                        case 0:
                            GraphicsDevice.Clear(Color.Black);
                            spriteBatch.Begin(SpriteSortMode.Deferred, BlendState.NonPremultiplied);
                            spriteBatch.Draw(menuMainBackground[0], new Rectangle(0, 0, 1280, 720), new Color(255, 255, 255, 255));

                            spriteBatch.Draw(menuMainTitle, new Rectangle(460, 70, 350, 130), Color.White);
                            if (Guide.IsTrialMode)
                            {
                                spriteBatch.DrawString(Info, "Some menu options are not available in TRIAL MODE", new Vector2(310, 190), Color.Cyan);
                                trialR = 47;
                                trialG = 79;
                                trialB = 79;
                                trialR1 = 72;
                                trialG1 = 61;
                                trialB1 = 139;


                            }
                            else
                            {
                                trialR = 0;
                                trialG = 139;
                                trialB = 139;
                                trialR1 = 0;
                                trialG1 = 255;
                                trialB1 = 255;
                            }

                            // These colour pairs are the ones the option labels below use.
                            // trialModeWasRunning selects dim shades, and otherwise they are cyan.
                            // The second set is used to redraw the selected option.
                            if (trialModeWasRunning)
                            {
                                trialR = 47;
                                trialG = 79;
                                trialB = 79;
                                trialR1 = 72;
                                trialG1 = 61;
                                trialB1 = 139;
                            }
                            else
                            {
                                trialR = 0;
                                trialG = 139;
                                trialB = 139;
                                trialR1 = 0;
                                trialG1 = 255;
                                trialB1 = 255;
                            }



                            // Two translucent panels group the options: shopping options first,
                            // then briefing and play.
                            spriteBatch.Draw(savedGameBoxMenu, new Rectangle(420, 230, 440, 150), new Color(0, 0, 0, 90));

                            
                            if (Guide.IsTrialMode)
                            {
                                spriteBatch.DrawString(MenuFont, "TRIAL VISIT TO HANGAR BAY", new Vector2(435, 250), Color.DarkCyan);
                            }
                            else
                            {
                                spriteBatch.DrawString(MenuFont, "PURCHASE-LOAD-UNLOAD", new Vector2(445, 250), Color.DarkCyan);
                            }

                           
                            spriteBatch.DrawString(MenuFont, "REPAIR", new Vector2(575, 290), new Color(trialR, trialG, trialB, (byte)255));

                            spriteBatch.DrawString(MenuFont, "SELL", new Vector2(590, 330), new Color(trialR, trialG, trialB, (byte)255));

                            spriteBatch.Draw(savedGameBoxMenu, new Rectangle(420, 400, 440, 90), new Color(0, 0, 0, 90));
                           

                            spriteBatch.DrawString(MenuFont, "BRIEFING", new Vector2(560, 410), Color.DarkCyan);
                           
                            spriteBatch.DrawString(MenuFont, "PLAY", new Vector2(590, 450), new Color(trialR, trialG, trialB, (byte)255));
                            spriteBatch.Draw(savedGameBoxMenu2, new Rectangle(420, 510, 440, 55), new Color(0, 0, 0, 90));
                            spriteBatch.DrawString(MenuFont, ("MAIN MENU").ToString(), new Vector2(550, 520), Color.DarkCyan);



                            // hBayMode marks the selected option. The side box shows that option's
                            // sub-items, and the option's label is drawn again in the bright
                            // colour.
                            switch (hBayMode)
                            {
                                // For purchase, the title line is redrawn in cyan over its dark
                                // cyan copy, because that line names the option.
                                case 0: // Purchase

                                    spriteBatch.Draw(savedGameBox, new Rectangle(180, 260, 220, 90), new Color(0, 0, 0, 90));

                                    spriteBatch.DrawString(MenuFontSmall, "EQUIPMENT", new Vector2(215, 275), Color.Cyan);

                                    spriteBatch.DrawString(MenuFontSmall, "WEAPONS", new Vector2(225, 305), Color.Cyan);

                                    if (Guide.IsTrialMode)
                                    {
                                        spriteBatch.DrawString(MenuFont, "TRIAL VISIT TO HANGAR BAY", new Vector2(435, 250), Color.Cyan);
                                    }
                                    else
                                    {
                                        spriteBatch.DrawString(MenuFont, "PURCHASE-LOAD-UNLOAD", new Vector2(445, 250), Color.Cyan);
                                    }
                                    break;
                                case 1: // Repair

                                    spriteBatch.Draw(savedGameBox, new Rectangle(180, 260, 220, 90), new Color(0, 0, 0, 90));

                                    spriteBatch.DrawString(MenuFontSmall, "EQUIPMENT", new Vector2(215, 275), Color.Cyan);

                                    spriteBatch.DrawString(MenuFontSmall, "WEAPONS", new Vector2(225, 305), Color.Cyan);

                                    spriteBatch.DrawString(MenuFont, "REPAIR", new Vector2(575, 290), new Color(trialR1, trialG1, trialB1, (byte)255));
                                    break;
                                case 2: // Sell

                                    spriteBatch.Draw(savedGameBox, new Rectangle(180, 260, 220, 90), new Color(0, 0, 0, 90));

                                    spriteBatch.DrawString(MenuFontSmall, "EQUIPMENT", new Vector2(215, 275), Color.Cyan);

                                    spriteBatch.DrawString(MenuFontSmall, "WEAPONS", new Vector2(225, 305), Color.Cyan);

                                    spriteBatch.DrawString(MenuFont, "SELL", new Vector2(590, 330), new Color(trialR1, trialG1, trialB1, (byte)255));

                                    break;
                                case 3:  // Breif

                                    spriteBatch.Draw(savedGameBox, new Rectangle(180, 420, 220, 55), new Color(0, 0, 0, 90));

                                    spriteBatch.DrawString(MenuFontSmall, "MISSION", new Vector2(235, 435), Color.Cyan);

                                    spriteBatch.DrawString(MenuFont, "BRIEFING", new Vector2(560, 410), Color.Cyan);

                                    break;
                                case 4:  // PLAY

                                    spriteBatch.Draw(savedGameBox, new Rectangle(180, 420, 220, 55), new Color(0, 0, 0, 90));

                                    spriteBatch.DrawString(MenuFontSmall, "MISSION", new Vector2(235, 435), Color.Cyan);

                                    spriteBatch.DrawString(MenuFont, "PLAY", new Vector2(590, 450), new Color(trialR1, trialG1, trialB1, (byte)255));
                                    break;
                                case 5:  // MAIN MENU

                                    spriteBatch.Draw(savedGameBox, new Rectangle(180, 510, 220, 55), new Color(0, 0, 0, 90));

                                    spriteBatch.DrawString(MenuFontSmall, "EXIT", new Vector2(260, 525), Color.Cyan);

                                    spriteBatch.DrawString(MenuFont, ("MAIN MENU").ToString(), new Vector2(550, 520), Color.Cyan);
                                    break;

                            }



                            // nothingOB shows a warning that no weapons are loaded.
                            if (nothingOB)
                            {
                                spriteBatch.Draw(warningBox, new Rectangle(880, 405, 360, 80), new Color(255, 255, 255, 180));
                                spriteBatch.DrawString(Info2, "NO WEAPONS LOADED ON SHIP", new Vector2(915, 435), Color.Cyan);
                            }



                            SpriteBatch.End();


                            break;
                        // The item screen has two lists, picked by hBaySwitchMenu. A purchase list
                        // sits on the right, and a list of owned items is used for load, repair
                        // and sell.
                        case 1:
                            GraphicsDevice.Clear(Color.Black);
                            spriteBatch.Begin(SpriteSortMode.Deferred, BlendState.NonPremultiplied);
                            spriteBatch.Draw(menuMainBackground[0], new Rectangle(0, 0, 1280, 720), new Color(255, 255, 255, 255));

                            // hBayMode sets the highlight bar colour and the text colour of the
                            // selected row. It also sets the mode word that heads the screen
                            // title.
                            switch (hBayMode)
                            {
                                case 4:

                                    aqBarR = 0;
                                    aqBarG = 255;
                                    aqBarB = 255;
                                    aqItemR = 0;
                                    aqItemG = 0;
                                    aqItemB = 0;

                                    break;
                                case 5:
                                    aqBarR = 0;
                                    aqBarG = 255;
                                    aqBarB = 255;
                                    aqItemR = 0;
                                    aqItemG = 0;
                                    aqItemB = 0;

                                    break;
                                case 1:  // REPAIR section


                                    aqBarR = 255;
                                    aqBarG = 0;
                                    aqBarB = 0;
                                    aqItemR = 255;
                                    aqItemG = 255;
                                    aqItemB = 255;

                                    hBayModeStr = "REPAIR ";

                                    break;
                                case 2:  // SELL SECTION

                                    aqBarR = 150;
                                    aqBarG = 50;
                                    aqBarB = 255;
                                    aqItemR = 255;
                                    aqItemG = 255;
                                    aqItemB = 255;

                                    hBayModeStr = "SELL ";

                                    break;
                                case 0:

                                    aqBarR = 0;
                                    aqBarG = 255;
                                    aqBarB = 255;
                                    aqItemR = 0;
                                    aqItemG = 0;
                                    aqItemB = 0;

                                        // In purchase mode the title word comes from
                                        // hBaySwitchMenu: "PURCHASE " for the shop list and "LOAD
                                        // " for the owned list.
                                        if (hBaySwitchMenu == 0) hBayModeStr = "PURCHASE ";
                                        if (hBaySwitchMenu == 1) hBayModeStr = "LOAD ";

                                    break;

                            }


                            spriteBatch.Draw(hangarBay, new Rectangle(70, 60, 300, 35), Color.White);

                            spriteBatch.Draw(aButton, new Rectangle(150, 600, 20, 20), new Color(255, 255, 255, 255));
                            spriteBatch.Draw(bButton, new Rectangle(380, 600, 20, 20), new Color(255, 255, 255, 255));

                            spriteBatch.DrawString(Info2, "LEFT SHOULDER BUTTON <switch> MENU", new Vector2(790, 590), Color.Cyan);


                            spriteBatch.DrawString(Info2, "EXIT", new Vector2(420, 597), Color.Cyan);

                            spriteBatch.Draw(savedGameBox3, new Rectangle(70, 165, 1100, 403), new Color(255, 255, 255, 90));



                            // The help toggle prompt is hidden in a new game. The text at the
                            // bottom says help stays on during the first visit.
                            if (!NewGame)
                            {
                                spriteBatch.Draw(yButton, new Rectangle(500, 600, 20, 20), new Color(255, 255, 255, 255));

                                if (helpActive)
                                {
                                    spriteBatch.DrawString(Info2, "HIDE HELP", new Vector2(540, 597), Color.Cyan);
                                }
                                else
                                {
                                    spriteBatch.DrawString(Info2, "SHOW HELP", new Vector2(540, 597), Color.Cyan);
                                }
                            }

                            if (helpActive)
                            {
                                spriteBatch.Draw(warningBox, new Rectangle(582, 43, 650, 118), new Color(255, 255, 255, 90));
                            }



                            // This block fills in the purchase list's headers and prompts. The
                            // else branch fills in the owned list's.
                            if (hBaySwitchMenu == 0)
                            {


                                // The prompt is centred on x = 1040 at 15 pixels per character.
                                drawPos = 1040 - (("<LEFT STICK-LEFT> = " + hBayPurchaseTitle[hBayPurchaseMenu] + " ACQUIRED MENU")).ToString().Length * 15 / 2;
                                spriteBatch.DrawString(Info2, "<LEFT STICK-LEFT> = " + hBayPurchaseTitle[hBayPurchaseMenu] + " ACQUIRED MENU", new Vector2(drawPos, 620), Color.Cyan);
                                spriteBatch.DrawString(Info2, hBayModeStr + hBayPurchaseTitle[hBayPurchaseMenu], new Vector2(75, 100), Color.White);
                                drawPos = 970 - (("AVAILABLE " + hBayPurchaseTitle[hBayPurchaseMenu])).ToString().Length * 15 / 2;
                                spriteBatch.DrawString(Info2, "AVAILABLE " + hBayPurchaseTitle[hBayPurchaseMenu], new Vector2(drawPos, 175), Color.Cyan);
                                spriteBatch.DrawString(Info2, "COST", new Vector2(1145, 175), Color.Cyan);

                                spriteBatch.DrawString(Info2, "PURCHASE", new Vector2(193, 597), Color.Cyan);


                            }
                            else
                            {

                                // The stick hint and the "LOAD / UNLOAD" action appear only in
                                // purchase mode. Repair and sell show their own action word
                                // further down.
                                if (hBayMode == 0) // PURCHASE
                                {
                                    drawPos = 440 - ("<LEFT STICK-RIGHT> = " + hBayPurchaseTitle[hBayPurchaseMenu] + " PURCHASE MENU").ToString().Length * 15 / 2;

                                    spriteBatch.DrawString(Info2, "<LEFT STICK-RIGHT> = " + hBayPurchaseTitle[hBayPurchaseMenu] + " PURCHASE MENU", new Vector2(drawPos, 620), Color.Cyan);
                                    spriteBatch.DrawString(Info2, "LOAD / UNLOAD", new Vector2(193, 597), Color.Cyan);
                                }

                                drawPos = (220 - (hBayPurchaseTitle[hBayPurchaseMenu].ToString().Length * 15) / 2);
                                spriteBatch.DrawString(Info2, "ACQUIRED " + hBayPurchaseTitle[hBayPurchaseMenu], new Vector2(drawPos, 175), Color.Cyan);
                                spriteBatch.DrawString(Info2, "COND(%)", new Vector2(445, 175), Color.Cyan);
                                // The fourth column header comes from hBayAqCap, indexed by mode,
                                // and is centred on x = 590.
                                drawPos = 590 - ((hBayAqCap[hBayMode].Length * 15) / 2);
                                spriteBatch.DrawString(Info2, (hBayAqCap[hBayMode]), new Vector2(drawPos, 175), Color.Cyan);



                                spriteBatch.DrawString(Info2, hBayModeStr + hBayPurchaseTitle[hBayPurchaseMenu], new Vector2(75, 100), Color.White);



                                if (hBayMode == 1)
                                {
                                    spriteBatch.DrawString(Info2, "REPAIR", new Vector2(193, 597), Color.Cyan);
                                }
                                if (hBayMode == 2) spriteBatch.DrawString(Info2, "SELL", new Vector2(193, 597), Color.Cyan);

                            }


                            spriteBatch.DrawString(Info2, "CURRENT CREDIT <                         >", new Vector2(75, 125), Color.White);


                            // The credit figure is centred on x = 315 at 11 pixels per digit,
                            // inside the brackets of the label.
                            drawPos = (315 - (GamePublicVariables.credit.ToString().Length * 11) / 2);
                            spriteBatch.DrawString(Info2, GamePublicVariables.credit.ToString(), new Vector2(drawPos, 125), Color.Cyan);



                            //*********************    HANGAR AQUIRED **************************start
                            if (hBaySwitchMenu == 0)
                            {
                                hBayPuYDraw = -1;
                                // The purchase list draws the window from purchaseStart up to but
                                // not including purchaseEnd. Rows are 45 pixels apart from y =
                                // 200, and each has an image, a name and a centred cost.
                                for (int i = purchaseStart; i < purchaseEnd; i++)
                                {
                                    hBayPuYDraw++;

                                    spriteBatch.Draw(whiteScreen, new Rectangle(753, 200 + (hBayPuYDraw * 45), 460, 44), new Color(255, 255, 255, 70));


                                    spriteBatch.Draw(itemImage[hBayPurchaseMenu, i], new Rectangle(656, 200 + (hBayPuYDraw * 45), 95, 44), Color.White);

                                    spriteBatch.DrawString(ListFont, itemName[hBayPurchaseMenu, i], new Vector2(760, 200 + (hBayPuYDraw * 45) + 12), Color.White);

                                    drawPos = (1175 - (itemCost[hBayPurchaseMenu, i].ToString().Length * 15) / 2);
                                    spriteBatch.DrawString(Info2, (itemCost[hBayPurchaseMenu, i]).ToString(), new Vector2(drawPos, 200 + (hBayPuYDraw * 45) + 12), Color.White); 

                                }
                                
                                // The selected row gets a cyan bar with black text.
                                // purchasePointer is a 1-based row in the window, so pointer 3
                                // puts the bar at y = 201 + 2 × 45 = 291. purchaseOption is the
                                // item's absolute index.
                                spriteBatch.Draw(cyanScreen, new Rectangle(754, 201 + ((purchasePointer - 1) * 45), 458, 43), Color.Cyan);
                                spriteBatch.DrawString(Info2, itemName[hBayPurchaseMenu, purchaseOption], new Vector2(760, 200 + ((purchasePointer - 1) * 45) + 12), Color.Black);
                                drawPos = (1175 - (itemCost[hBayPurchaseMenu, purchaseOption].ToString().Length * 15) / 2);
                                spriteBatch.DrawString(Info2, itemCost[hBayPurchaseMenu, purchaseOption].ToString(), new Vector2(drawPos, 200 + ((purchasePointer - 1) * 45) + 12), Color.Black); 



                                // The divider height is 45 pixels per displayed item, capped at
                                // 360, which is eight rows.
                                menuLen = purchaseNumToDisplay[hBayPurchaseMenu] * 45;
                                if (menuLen > 360) menuLen = 360;


                                spriteBatch.Draw(blackScreen, new Rectangle(1125, 200, 2, menuLen), Color.White);


                            }
                            //*********************    HANGAR AQUIRED **************************end



                            //*********************    HANGAR AQUIRED Repair and Sell **************************start
                            if (hBaySwitchMenu == 1 && GamePublicVariables.acquiredItemsNumber[hBayAquireMenu] > 0)
                            {
                                // The owned list draws rows aquireStart up to but not including
                                // aquireEnd from the chosen category. Rows are 45 pixels apart,
                                // with a name, a condition bar and figure, and a mode-dependent
                                // value.
                                hBayAqYDraw = -1;
                                for (int i = aquireStart; i < aquireEnd; i++)
                                {
                                    hBayAqYDraw++;

                                    spriteBatch.Draw(whiteScreen, new Rectangle(75, 200 + (hBayAqYDraw * 45), 558, 44), new Color(255, 255, 255, 70));

                                    
                                    // Items on board get a red tag at x = 533–633 with a
                                    // category-specific label.
                                    if (GamePublicVariables.itemOnBoard[hBayAquireMenu, i])
                                    {
                                        spriteBatch.Draw(whiteScreen, new Rectangle(533, 200 + (hBayAqYDraw * 45), 100, 43), Color.Red);

                                        switch (hBayAquireMenu)
                                        {
                                            case 0:

                                              spriteBatch.DrawString(InfoVerySmall, "INSTALLED", new Vector2(552, 200 + (hBayAqYDraw * 45)), Color.Black);


                                                break;


                                            case 1:

                                                // For weapons, the tag names the bay by which of the
                                                // three display slots holds this row: 0 upper, 1
                                                // centre, 2 lower.
                                                for (int j = 0; j < 3; j++)
                                                {
                                                    if (GamePublicVariables.dsWeaponDisplaySlot[j] == i)
                                                    {
                                                        switch (j)
                                                        {
                                                            case 0:
                                                                dsWeaponBay = "UPPER";
                                                                break;
                                                            case 1:
                                                                dsWeaponBay = "CENTRE";
                                                                break;
                                                            case 2:
                                                                dsWeaponBay = "LOWER";
                                                                break;

                                                        }
                                                        spriteBatch.DrawString(InfoVerySmall, "INSTALLED", new Vector2(550, 200 + (hBayAqYDraw * 45)), Color.Black);



                                                        drawPos = (590 - ((dsWeaponBay + " BAY").ToString().Length * 9) / 2);
                                                        spriteBatch.DrawString(InfoVerySmall, (dsWeaponBay + " BAY").ToString(), new Vector2(drawPos, 200 + (hBayAqYDraw * 45) + 29), Color.Black);



                                                    }
                                                }


                                                // Drone items, catalogue IDs 2 and 3, get a drone
                                                // number and "STANDING BY" over the tag.
                                                switch (GamePublicVariables.itemID[hBayAquireMenu, i])
                                                {
                                                    case 2:

                                                        spriteBatch.DrawString(InfoVerySmall, "DRONE " + 1, new Vector2(556, 200 + (hBayAqYDraw * 45)), Color.Black);
                                                        spriteBatch.DrawString(InfoVerySmall, "STANDING BY", new Vector2(542, 200 + (hBayAqYDraw * 45) + 29), Color.Black);
                                                        break;
                                                    case 3:
                                                        spriteBatch.DrawString(InfoVerySmall, "DRONE " + 2, new Vector2(556, 200 + (hBayAqYDraw * 45)), Color.Black);
                                                        spriteBatch.DrawString(InfoVerySmall, "STANDING BY", new Vector2(542, 200 + (hBayAqYDraw * 45) + 29), Color.Black);

                                                        break;

                                                }



                                                break;
                                            case 2:
                                                spriteBatch.DrawString(InfoVerySmall, "MISSILES", new Vector2(555, 200 + (hBayAqYDraw * 45)), Color.Black);

                                        
                                                spriteBatch.DrawString(InfoVerySmall, "LOADED", new Vector2(558, 200 + (hBayAqYDraw * 45) + 29), Color.Black);


                                                break;


                                        }



                                    }
                                    // Owned rows keep a catalogue ID in itemID. Name, cost and
                                    // weight are looked up through it, while condition and
                                    // on-board flags are indexed by the row itself.
                                    spriteBatch.DrawString(ListFont, itemName[hBayAquireMenu, GamePublicVariables.itemID[hBayAquireMenu, i]], new Vector2(83, 200 + (hBayAqYDraw * 45) + 12), Color.White);

                                    // The condition bar is 66 pixels at 100 %, so an item at 50 %
                                    // gives 33.
                                    ebard = 66f * (GamePublicVariables.itemCondition[hBayAquireMenu, i] / 100f);
                                    // Above 30 pixels the bar keeps full green, and red follows
                                    // the gyM/gyC line. At 30 or below it keeps full red, and
                                    // green follows the yrM/yrC line.
                                    if (ebard > 30)
                                    {
                                        gG = 255;
                                        rR = (byte)((gyM * ebard) + gyC);

                                    }

                                    if (ebard <= 30)
                                    {
                                        rR = 255;
                                        gG = (byte)((yrM * ebard) + yrC);
                                    }

                                    spriteBatch.Draw(conditionBar, new Rectangle(462, 200 + (hBayAqYDraw * 45) + 3, (int)ebard, 15), new Color(rR, gG, (byte)0, (byte)255));



                                    // The condition figure is truncated to an integer and centred
                                    // on x = 500.
                                    drawPos = (500 - (Convert.ToString((int)GamePublicVariables.itemCondition[hBayAquireMenu, i]).Length * 15) / 2);
                                    spriteBatch.DrawString(ListFont, ((int)(GamePublicVariables.itemCondition[hBayAquireMenu, i])).ToString(), new Vector2(drawPos, 200 + (hBayAqYDraw * 45) + 19), Color.White);



                                    switch (hBayMode)
                                    {
                                        case 1:  // REPAIR
                                            // Repair cost is a third of the value lost to wear. A
                                            // cost of 900 at 40 % condition loses 540, and 540 ×
                                            // 0.3333 = 179.98, truncated to 179.
                                            repairCost = (int)((itemCost[hBayAquireMenu, GamePublicVariables.itemID[hBayAquireMenu, i]] - (itemCost[hBayAquireMenu, GamePublicVariables.itemID[hBayAquireMenu, i]] * (GamePublicVariables.itemCondition[hBayAquireMenu, i] / 100f))) * 0.3333f);

                                            drawPos = (583 - (repairCost.ToString().Length * 15) / 2);
                                            spriteBatch.DrawString(ListFont, repairCost.ToString(), new Vector2(drawPos, 200 + (hBayAqYDraw * 45) + 9), Color.White);
                                            break;

                                        case 2:  // SELL

                                            // An item just bought sells back at full catalogue
                                            // cost. Otherwise the price is cost × sellValueRND ×
                                            // condition fraction.
                                            if (itemJustPurchased[hBayAquireMenu, i])
                                            {
                                                sellValue = (int)itemCost[hBayAquireMenu, GamePublicVariables.itemID[hBayAquireMenu, i]];
                                            }
                                            else
                                            {
                                                sellValue = (int)((itemCost[hBayAquireMenu, GamePublicVariables.itemID[hBayAquireMenu, i]] * sellValueRND) * (GamePublicVariables.itemCondition[hBayAquireMenu, i] / 100f));
                                            }

                                            drawPos = (583 - (sellValue.ToString().Length * 15) / 2);
                                            spriteBatch.DrawString(ListFont, sellValue.ToString(), new Vector2(drawPos, 200 + (hBayAqYDraw * 45) + 9), Color.White);
                                            break;

                                        default:


                                            // Outside repair and sell, the last column shows the
                                            // item's catalogue weight.
                                            drawPos = (583 - (itemWeight[hBayAquireMenu, GamePublicVariables.itemID[hBayAquireMenu, i]].ToString().Length * 15) / 2);
                                            spriteBatch.DrawString(ListFont, itemWeight[hBayAquireMenu, GamePublicVariables.itemID[hBayAquireMenu, i]].ToString(), new Vector2(drawPos, 200 + (hBayAqYDraw * 45) + 9), Color.White);
                                            break;


                                    }



                                }


                                //************** BAR DISPLAY********************



                                if (hBaySwitchMenu == 1)
                                {
                                    // The highlight bar is 558 pixels wide by default.
                                    hbBarY = 558;

                                    switch (hBayMode)
                                    {
                                        case 1:  // REPAIR SECTION


                                            // For items on board the bar shrinks to 456 so it ends
                                            // at x = 76 + 456 = 532, just left of the red tag at
                                            // 533.
                                            if (GamePublicVariables.itemOnBoard[hBayAquireMenu, acquireOption]) hbBarY = 456;
                                            // acquireOption is the absolute index of the selected
                                            // item, and aquirePointer its 1-based row within the
                                            // window. The selected row is redrawn over the bar in
                                            // the mode's text colour.
                                            spriteBatch.Draw(cyanScreen, new Rectangle(76, 201 + ((aquirePointer - 1) * 45), hbBarY, 43), new Color(aqBarR, aqBarG, aqBarB, (byte)255));
                                            spriteBatch.DrawString(ListFont, itemName[hBayAquireMenu, GamePublicVariables.itemID[hBayAquireMenu, acquireOption]], new Vector2(83, 200 + ((aquirePointer - 1) * 45) + 12), new Color(aqItemR, aqItemG, aqItemB, (byte)255));

                                            drawPos = (500 - (Convert.ToString((int)GamePublicVariables.itemCondition[hBayAquireMenu, acquireOption]).Length * 15) / 2);
                                            spriteBatch.DrawString(ListFont, ((int)(GamePublicVariables.itemCondition[hBayAquireMenu, acquireOption])).ToString(), new Vector2(drawPos, 200 + ((aquirePointer - 1) * 45) + 19), new Color(aqItemR, aqItemG, aqItemB, (byte)255));

                                            // The highlighted row's colour bands switch at 33
                                            // pixels, where the plain rows above switch at 30.
                                            ebard = 66f * (GamePublicVariables.itemCondition[hBayAquireMenu, acquireOption] / 100f);
                                            if (ebard > 33)
                                            {
                                                gG = 255;
                                                rR = (byte)((gyM * ebard) + gyC);


                                            }

                                            if (ebard <= 33)
                                            {
                                                rR = 255;
                                                gG = (byte)((yrM * ebard) + yrC);
                                            }



                                            spriteBatch.Draw(conditionBar, new Rectangle(462, 200 + ((aquirePointer - 1) * 45) + 3, (int)(ebard), 15), new Color(rR, gG, (byte)0, (byte)255));



                                            // The repair cost for the highlighted row uses the
                                            // same one-third formula as the plain rows.
                                            repairCost = (int)((itemCost[hBayAquireMenu, GamePublicVariables.itemID[hBayAquireMenu, acquireOption]] - (itemCost[hBayAquireMenu, GamePublicVariables.itemID[hBayAquireMenu, acquireOption]] * (GamePublicVariables.itemCondition[hBayAquireMenu, acquireOption] / 100f))) * 0.3333f);

                                            drawPos = (583 - (repairCost.ToString().Length * 15) / 2);
                                            spriteBatch.DrawString(ListFont, repairCost.ToString(), new Vector2(drawPos, 200 + ((aquirePointer - 1) * 45) + 9), new Color(aqItemR, aqItemG, aqItemB, (byte)255));
                                            break;

                                        case 2:  // SELL SECTION

                                            // The sell row follows the same pattern as repair. It
                                            // uses the full-refund rule for items just bought.
                                            if (GamePublicVariables.itemOnBoard[hBayAquireMenu, acquireOption]) hbBarY = 456;
                                            spriteBatch.Draw(cyanScreen, new Rectangle(76, 201 + ((aquirePointer - 1) * 45), hbBarY, 43), new Color(aqBarR, aqBarG, aqBarB, (byte)255));
                                            spriteBatch.DrawString(ListFont, itemName[hBayAquireMenu, GamePublicVariables.itemID[hBayAquireMenu, acquireOption]], new Vector2(83, 200 + ((aquirePointer - 1) * 45) + 12), new Color(aqItemR, aqItemG, aqItemB, (byte)255));

                                            drawPos = (500 - (Convert.ToString((int)GamePublicVariables.itemCondition[hBayAquireMenu, acquireOption]).Length * 15) / 2);
                                            spriteBatch.DrawString(ListFont, ((int)(GamePublicVariables.itemCondition[hBayAquireMenu, acquireOption])).ToString(), new Vector2(drawPos, 200 + ((aquirePointer - 1) * 45) + 19), new Color(aqItemR, aqItemG, aqItemB, (byte)255));

                                            ebard = 66f * (GamePublicVariables.itemCondition[hBayAquireMenu, acquireOption] / 100f);
                                            if (ebard > 33)
                                            {
                                                gG = 255;
                                                rR = (byte)((gyM * ebard) + gyC);
                                                
                                            }

                                            if (ebard <= 33)
                                            {
                                                rR = 255;
                                                gG = (byte)((yrM * ebard) + yrC);
                                            }


                                            spriteBatch.Draw(conditionBar, new Rectangle(462, 200 + ((aquirePointer - 1) * 45) + 3, (int)ebard, 15), new Color(rR, gG, (byte)0, (byte)255));



                                            if (itemJustPurchased[hBayAquireMenu, acquireOption])
                                            {
                                                sellValue = (int)itemCost[hBayAquireMenu, GamePublicVariables.itemID[hBayAquireMenu, acquireOption]];
                                            }
                                            else
                                            {
                                                sellValue = (int)((itemCost[hBayAquireMenu, GamePublicVariables.itemID[hBayAquireMenu, acquireOption]] * sellValueRND) * (GamePublicVariables.itemCondition[hBayAquireMenu, acquireOption] / 100f));
                                            }

                                            drawPos = (583 - (sellValue.ToString().Length * 15) / 2);
                                            spriteBatch.DrawString(ListFont, sellValue.ToString(), new Vector2(drawPos, 200 + ((aquirePointer - 1) * 45) + 9), new Color(aqItemR, aqItemG, aqItemB, (byte)255));
                                            break;

                                        default: // Load Menu

                                            // The load menu highlight shows name and condition. It
                                            // shows weight only when the item is not on board,
                                            // because the red tag covers that column otherwise.
                                            if (GamePublicVariables.itemOnBoard[hBayAquireMenu, acquireOption]) hbBarY = 456;
                                            spriteBatch.Draw(cyanScreen, new Rectangle(76, 201 + ((aquirePointer - 1) * 45), hbBarY, 43), new Color(aqBarR, aqBarG, aqBarB, (byte)255));
                                            spriteBatch.DrawString(ListFont, itemName[hBayAquireMenu, GamePublicVariables.itemID[hBayAquireMenu, acquireOption]], new Vector2(83, 200 + ((aquirePointer - 1) * 45) + 12), new Color(aqItemR, aqItemG, aqItemB, (byte)255));

                                            ebard = 66f * (GamePublicVariables.itemCondition[hBayAquireMenu, acquireOption] / 100f);

                                            if (ebard > 30)
                                            {
                                                gG = 255;
                                                rR = (byte)((gyM * ebard) + gyC);
                                               
                                            }

                                            if (ebard <= 30)
                                            {
                                                rR = 255;
                                                gG = (byte)((yrM * ebard) + yrC);
                                            }

                                            spriteBatch.Draw(conditionBar, new Rectangle(462, 200 + ((aquirePointer - 1) * 45) + 3, (int)ebard, 15), new Color(rR, gG, (byte)0, (byte)255));

                                            drawPos = (500 - (Convert.ToString((int)GamePublicVariables.itemCondition[hBayAquireMenu, acquireOption]).Length * 15) / 2);
                                            spriteBatch.DrawString(ListFont, ((int)(GamePublicVariables.itemCondition[hBayAquireMenu, acquireOption])).ToString(), new Vector2(drawPos, 200 + ((aquirePointer - 1) * 45) + 19), new Color(aqItemR, aqItemG, aqItemB, (byte)255));

                                            if (!GamePublicVariables.itemOnBoard[hBayAquireMenu, acquireOption])
                                            {
                                                drawPos = (583 - (itemWeight[hBayAquireMenu, GamePublicVariables.itemID[hBayAquireMenu, acquireOption]].ToString().Length * 15) / 2);
                                                spriteBatch.DrawString(ListFont, itemWeight[hBayAquireMenu, GamePublicVariables.itemID[hBayAquireMenu, acquireOption]].ToString(), new Vector2(drawPos, 200 + ((aquirePointer - 1) * 45) + 9), new Color(aqItemR, aqItemG, aqItemB, (byte)255));
                                            }

                                            break;


                                    }



                                }



                            }

                            //*********************    HANGAR AQUIRED  Repair and Sell **************************end



                            //*********************    HANGAR AQUIRED BORDERS **************************start

                            if (hBaySwitchMenu == 1)
                            {
                                // Column dividers at x = 457 and 530 are as tall as the item count
                                // allows, capped at eight rows (360 pixels).
                                menuLen = GamePublicVariables.acquiredItemsNumber[hBayAquireMenu] * 45;
                                if (menuLen > 360) menuLen = 360;

                                spriteBatch.Draw(blackScreen, new Rectangle(457, 200, 2, menuLen), Color.White);

                                spriteBatch.Draw(blackScreen, new Rectangle(530, 200, 2, menuLen), Color.White);

                                // With more than eight owned items, a scroll track appears at x =
                                // 630 with a marker.
                                if (GamePublicVariables.acquiredItemsNumber[hBayAquireMenu] > 8)
                                {
                                    spriteBatch.Draw(hullPUdtNext, new Rectangle(630, 200, 20, 360), new Color(255, 255, 255, 255));
                                    scrollIE = acquireOption;
                                    scrollSLN = GamePublicVariables.acquiredItemsNumber[hBayAquireMenu];
                                    // The marker's Y is scrollIE / scrollSLN of the 360-pixel
                                    // track, measured down from y = 200.
                                    spriteBatch.Draw(menuMarker, new Rectangle(630, (int)((scrollIE / scrollSLN) * 360) + 200, 20, 20), new Color(255, 255, 255, 255));

                                }
                            }

                            //*********************    HANGAR AQUIRED BORDERS **************************end



                            spriteBatch.DrawString(Info2, "MISSION LOAD MAX: ", new Vector2(90, 570), Color.White);

                            // The load limit is read for the next mission index, currentLevel + 1.
                            // missionLoadMax needs an entry there.
                            spriteBatch.DrawString(Info2, missionLoadMax[GamePublicVariables.currentLevel + 1].ToString(), new Vector2(295, 570), Color.Cyan);

                            spriteBatch.DrawString(Info2, "  CURRENT LOAD <                   >", new Vector2(355, 570), Color.White);
                            drawPos = (575 - (GamePublicVariables.missionCurrentLoad.ToString().Length * 11) / 2);
                            spriteBatch.DrawString(Info2, GamePublicVariables.missionCurrentLoad.ToString(), new Vector2(drawPos, 570), Color.Cyan);



                            //****  STORY INSIDE BOX START


                            if (hBaySwitchMenu == 0)
                            {
                                // The equipment text lines fill the left area in the purchase view
                                // and the right area in the owned view. storyLineNum gives how
                                // many lines are valid.
                                for (int i = 0; i < storyLineNum; i++)
                                {
                                    spriteBatch.DrawString(ListFont, equipmentLine[i], new Vector2(170, 180 + (i * 20)), Color.White);
                                }
                                // The purchase list gets a scroll track at x = 1200 only when the
                                // category has more items than it can display.
                                if (PurchaseItemsNumber[hBayPurchaseMenu] > purchaseNumToDisplay[hBayPurchaseMenu])
                                {
                                    scrollIE = purchaseOption;
                                    scrollSLN = PurchaseItemsNumber[hBayPurchaseMenu];
                                    spriteBatch.Draw(hullPUdtNext, new Rectangle(1200, 200, 20, 360), new Color(255, 255, 255, 255));
                                    spriteBatch.Draw(menuMarker, new Rectangle(1200, (int)((scrollIE / scrollSLN) * 360) + 200, 20, 20), new Color(255, 255, 255, 255));

                                }

                            }

                            //****  STORY INSIDE BOX END
                            if (helpActive)
                            {
                                // A new game explains why help cannot be switched off.
                                if (NewGame)
                                {
                                    spriteBatch.DrawString(Info2, "Help stays on", new Vector2(420, 70), Color.OrangeRed);
                                    spriteBatch.DrawString(Info2, "during first visit", new Vector2(420, 90), Color.OrangeRed);
                                    spriteBatch.DrawString(Info2, "of a New Game", new Vector2(420, 110), Color.OrangeRed);
                                }

                                // helpDisplay is told which list is showing (0 purchase, 1 owned),
                                // the category and the mode.
                                if (hBaySwitchMenu == 0)
                                {
                                    helpDisplay(0, hBayPurchaseMenu, hBayMode);
                                }
                                else
                                {
                                    helpDisplay(1, hBayAquireMenu, hBayMode);
                                }

                            }

                            if (hBaySwitchMenu == 1 && storyLineNum > 0)
                            {
                                for (int i = 0; i < storyLineNum; i++)
                                {
                                    spriteBatch.DrawString(ListFont, equipmentLine[i], new Vector2(700, 180 + (i * 20)), Color.White);
                                }
                            }

                            spriteBatch.End();

                            break;
                           
                    }

                    break;



                // The briefing screen shows scrolling text. It can also show rotating enemy
                // models, with red name labels, once the reader nears the end.
                case GameState.StateBriefing:

                    GraphicsDevice.Clear(Color.Black);
                    spriteBatch.Begin(SpriteSortMode.Deferred, BlendState.NonPremultiplied);
                    spriteBatch.Draw(menuMainBackground[0], new Rectangle(0, 0, 1280, 720), new Color(255, 255, 255, 255));

                    // A failed mission shows a status report header. Otherwise it shows the
                    // briefing header with "Mission N of 28", where N is currentLevel + 2.
                    if (missionFailed)
                    {
                        spriteBatch.Draw(statusReport, new Rectangle(410, 90, 450, 40), Color.White);
                    }
                    else
                    {
                        spriteBatch.Draw(missionBriefing, new Rectangle(410, 90, 450, 40), Color.White);
                        spriteBatch.DrawString(Info, "Mission " + (GamePublicVariables.currentLevel + 2).ToString() + " of 28", new Vector2(129, 90), Color.White);
                    }


                    spriteBatch.Draw(savedGameBox3, new Rectangle(100, 130, 1080, 490), new Color(255, 255, 255, 70));

                    // More than 16 lines get a scroll track and marker plus the thumbstick hint.
                    if (storyLineNum > 16)
                    {
                        spriteBatch.Draw(hullPUdtNext, new Rectangle(1170, 140, 20, 430), new Color(255, 255, 255, 255));
                        // Copying storyLineNum into storyLineFloat makes the division fractional.
                        // textScrollInd 10 of 40 lines puts the marker at 140 + 0.25 × 420 = 245.
                        storyLineFloat = storyLineNum;

                        scrollPos = 140 + (textScrollInd / storyLineFloat) * 420;

                        spriteBatch.Draw(esEnergyBar, new Rectangle(1170, (int)scrollPos, 20, 20), new Color(255, 255, 255, 255));
                        spriteBatch.Draw(thumbStickLeft, new Rectangle(350, 610, 45, 45), new Color(255, 255, 255, 255));
                        spriteBatch.DrawString(Info2, "<ThumbStick.Left> Scroll Page Up/Down", new Vector2(410, 618), Color.Cyan);
                    }



                    //****  STORY INSIDE BOX START
                    instLineCounter = -1;
                    // The visible window is lines instStart up to but not including instEnd, each
                    // 27 pixels apart from y = 140.
                    for (int i = instStart; i < instEnd; i++)
                    {
                        instLineCounter++;
                        spriteBatch.DrawString(Info, briefingLine[i], new Vector2(125, 140 + (instLineCounter * 27)), Color.White);
                    }

                    // On a failed mission the player's name is drawn at a fixed spot within the
                    // report text.
                    if (missionFailed)
                    {
                        spriteBatch.DrawString(Info, playerName, new Vector2(256, 167), Color.White);
                    }


                    //****  STORY INSIDE BOX END


                    spriteBatch.Draw(aButton, new Rectangle(850, 620, 23, 23), new Color(255, 255, 255, 255));
                    spriteBatch.DrawString(Info2, "Continue Mission", new Vector2(890, 618), Color.Cyan);


                    // Model names and models appear only once instEnd is within 4 lines of the
                    // last line, that is, when scrolled near the bottom.
                    if (drawBriefModel && instEnd >= storyLineNum - 4)
                    {
                        for (int j = 0; j < briefModelsToDraw; j++)
                        {
                            spriteBatch.DrawString(InfoSmall, briefShipName[j], briefShipPos[j], Color.Red);
                        }


                    }

                    // The particles go on ageing and drawing on this screen, in the same batch as
                    // the text.
                    for (int j = 0; j < psNumParticlesMax; j++)
                    {
                        if (psAlive[j])
                        {
                            psTimer[j] = psTimer[j] + elapsedTime;
                            if (psTimer[j] >= psLifeTime[j])
                            {
                                psTimer[j] = 0;
                                psAlive[j] = false;
                            }
                            else
                            {
                                psXL[j] = psXL[j] + psExpansion[j] / 10;
                                psYT[j] = psYT[j] + psExpansion[j] / 10;
                                psXR[j] = psXR[j] - psExpansion[j] * 2;
                                psYB[j] = psYB[j] - psExpansion[j] * 2;
                                origin.X = particle[j].Width / 2;
                                origin.Y = particle[j].Height / 2;
                                spriteBatch.Draw(particle[j], new Rectangle((int)psXL[j], (int)psYT[j], (int)psXR[j], (int)psYB[j]), null, new Color(psRed[j], psGreen[j], psBlue[j], (byte)255), 0, origin, SpriteEffects.None, 1);
                            }
                        }
                    }

                    spriteBatch.End();


                    // Depth and blend states are restored before the briefing models are drawn
                    // over the 2D layer.
                    GraphicsDevice.DepthStencilState = DepthStencilState.Default;
                    GraphicsDevice.BlendState = BlendState.Opaque;
                    if (drawBriefModel && instEnd >= storyLineNum - 4)
                        {
                            for (int j = 0; j < briefModelsToDraw; j++)
                            {
                                // Each model spins by its own esRotationY step every frame. This
                                // reuses the first briefModelsToDraw enemy slots.
                                esShipObject[j].rotation.Y = esShipObject[j].rotation.Y + esRotationY[j];
                                DrawGameObject(esShipObject[j]);
                            }
                           
                        }

                    break;



                // The game over screen shows an enlarged background, the display ships, a title
                // panel and credit lines, with an exit prompt.
                case GameState.StateGameOver:
                    
                    GraphicsDevice.Clear(Color.Black);
                    spriteBatch.Begin(SpriteSortMode.Deferred, BlendState.NonPremultiplied);
                    // The background rectangle runs past every screen edge, so the texture appears
                    // zoomed in.
                    spriteBatch.Draw(menuMainBackground[0], new Rectangle(-100, -200,1545, 1100), new Color(255, 255, 255, 255));
                    spriteBatch.End();
                    GraphicsDevice.DepthStencilState = DepthStencilState.Default;
                    GraphicsDevice.BlendState = BlendState.Opaque;


                    for (int j = 0; j < 12; j++)
                    {
                        if (displayShipObject[j].alive)
                        {
                            DrawGameObject(displayShipObject[j]);
                        }
                    }


                    spriteBatch.Begin(SpriteSortMode.Deferred, BlendState.NonPremultiplied);



                    spriteBatch.Draw(savedGameBox3, new Rectangle(100, 110, 1080, 540), new Color(255, 255, 255, 130));

                    spriteBatch.Draw(menuMainTitle, new Rectangle(460, 120, 350, 130), Color.White);
                    // Credit lines are centred on x = 590 at 13 pixels per character. The length
                    // is taken from a string that can differ slightly in spacing from the text
                    // drawn.
                    drawPos = 590 - ("Design & Programming  ALEX CARTWELL").Length * 13 / 2;
                    spriteBatch.DrawString(MenuFont, "Design & Programming   ALEX CARTWELL", new Vector2(drawPos, 270), Color.Cyan);

                    drawPos = 590 - ("Design & Testing  SAM WESTBROOK").Length * 13 / 2;
                    spriteBatch.DrawString(MenuFont, "Design & Testing   SAM WESTBROOK", new Vector2(drawPos, 320), Color.Cyan);

                    drawPos = 590 - ("Music, Design & Testing   TOM RIVERSIDE").Length * 13 / 2;
                    spriteBatch.DrawString(MenuFont, "Music, Design & Testing   TOM RIVERSIDE", new Vector2(drawPos, 370), Color.Cyan);
                    
                    drawPos = 590 - ("Voice & Story   KIM ASHFIELD").Length * 13 / 2;
                    spriteBatch.DrawString(MenuFont, "Voice & Story   KIM ASHFIELD", new Vector2(drawPos, 420), Color.Cyan);

                    drawPos = 590 - ("DorleLor Logo Design   EMMA STANWORTH").Length * 13 / 2;
                    spriteBatch.DrawString(MenuFont, "DorleLor Logo Design   EMMA STANWORTH", new Vector2(drawPos, 470), Color.Cyan);

                    spriteBatch.DrawString(Info, "Thank you for playing IxriTia - hope you enjoyed it.", new Vector2(280, 550), Color.Cyan);

                    spriteBatch.Draw(bButton, new Rectangle(600, 610, 20, 20), new Color(255, 255, 255, 255));
                    spriteBatch.DrawString(ListFontSmall, "EXIT", new Vector2(640, 612), Color.Cyan);

                    spriteBatch.End();

                    break; 



                // The success fade moves the display ship away from view and fades the screen and
                // the music to black. Once the fade completes, it sets up the level-end scene and
                // changes state.
                case GameState.StateFade:
                    GraphicsDevice.Clear(Color.Black);
                    spriteBatch.Begin(SpriteSortMode.Deferred, BlendState.NonPremultiplied);
                    spriteBatch.Draw(menuMainBackground[1], new Rectangle(25, 15, 1245, 720), new Color(255, 255, 255, 255));
                    spriteBatch.End();
                    GraphicsDevice.DepthStencilState = DepthStencilState.Default;
                    GraphicsDevice.BlendState = BlendState.Opaque;

                    // Each frame the ship moves 10 units down in Z and 4 right in X. Once Z drops
                    // to 0 or below, the level-end screen stops drawing it.
                    defenderShipDisplay.position.Z = defenderShipDisplay.position.Z - 10f;
                    defenderShipDisplay.position.X = defenderShipDisplay.position.X + 4f;

                    DrawGameObject(defenderShipDisplay);
                    DrawGameObject(spaceStation);
                    spriteBatch.Begin(SpriteSortMode.Deferred, BlendState.NonPremultiplied);
                    spriteBatch.DrawString(MenuFont, "RETURNING TO SIRIUS STATION 07", new Vector2(70, 70), Color.Silver);


                    // fadeOutTimer must be zero when this state begins. Nothing in this branch
                    // resets it.
                    fadeOutTimer = fadeOutTimer + elapsedTime;
                    if (fadeOutTimer < 6000)
                    {
                        // The black overlay's alpha is 255 × fadeOutTimer / 6000.
                        fadeOutAlpha = (byte)(255 * (fadeOutTimer / 6000));
                        spriteBatch.Draw(blackScreen, new Rectangle(0, 0, 1280, 720), new Color(255, 255, 255, (int)fadeOutAlpha));
                        if (musicCuePlaying[0])
                        {
                            // While menu music cue 0 is playing, its volume drops from
                            // musicFadeVolume toward zero in step with the overlay.
                            GamePublicVariables.musicVolume = musicFadeVolume - (float)(musicFadeVolume * (fadeOutTimer / 6000));
                            musicCategory.SetVolume(GamePublicVariables.musicVolume);
                        }

                    }
                    else // Show Level End Options
                    {
                        // Once the fade completes, cue 0 is stopped and musicTime reset. Music
                        // wave 50 then starts at full fade volume.
                        if (musicCuePlaying[0])
                        {
                            StopMusic(musicCue[0]);
                            musicCuePlaying[0] = false;
                            musicTime = 0;
                        }

                        GamePublicVariables.musicVolume = musicFadeVolume;
                        musicCue[0] = Play(musicWaveFile[50]);
                        musicCategory.SetVolume(GamePublicVariables.musicVolume);
                        musicCuePlaying[0] = true;

                        // The station and display ship are put in their level-end poses: ship at
                        // (0, −450, 850), turned 130° and scaled 5.
                        spaceStation.position = new Vector3(500, -80, -100);


                        defenderShipDisplay.position = new Vector3(0, -450, 850);


                        defenderShipDisplay.rotation = new Vector3(0, MathHelper.ToRadians(130), 0);
                        defenderShipDisplay.scale = 5.0f;
                        // LevelOver is set so the level-end screen shows the success layout and
                        // the ship rather than the wreck.
                        LevelOver = true;


                        // Music cue 1 is also stopped if running.
                        if (musicCuePlaying[1])
                        {
                            StopMusic(musicCue[1]);
                            musicCuePlaying[1] = false;
                        }



                        // Outside unlock mode the game goes to the level-end screen. In unlock
                        // mode UnlockHighScoreFind runs first, and its saveFailed result picks the
                        // next screen.
                        if (!unlockMode)
                        {
                            currentState = GameState.StateLevelEnd;
                        }
                        else  // Unlock Mode
                        {
                            
                            UnlockHighScoreFind();
                            if (saveFailed)
                            {

                                saveFailPoint = "StateFade";
                                // On a save failure, instruction file 7 is read and all of its
                                // lines are shown (instStart 0 to storyLineNum) on the storage
                                // disconnected screen. saveFailPoint records "StateFade".
                                ReadInstructionFile(7);
                                instStart = 0;
                                instEnd = storyLineNum;

                                currentState = GameState.StateStorageDeviceDisconnected;
                            }
                            else
                            {
                                currentState = GameState.StateUnlockedLevel;

                            }
                            
                        }

                    }
                    spriteBatch.End();
                    break;

                // The failure fade shows the wreck with particles still burning. The screen fades
                // over 7000 before the failed level-end scene is set up.
                case GameState.StateFailedFade:
                    GraphicsDevice.Clear(Color.Black);
                    spriteBatch.Begin(SpriteSortMode.Deferred, BlendState.NonPremultiplied);
                    spriteBatch.Draw(menuMainBackground[1], new Rectangle(25, 15, 1245, 720), new Color(255, 255, 255, 255));
                    spriteBatch.End();
                    GraphicsDevice.DepthStencilState = DepthStencilState.Default;
                    GraphicsDevice.BlendState = BlendState.Opaque;


                    // The wreck keeps whatever pose it had when this state began. Only the
                    // completion step below repositions it.
                    DrawGameObject(WreckDisplay);

                    spriteBatch.Begin(SpriteSortMode.Deferred, BlendState.NonPremultiplied);
                    spriteBatch.DrawString(MenuFont, "SHIP BADLY DAMAGED", new Vector2(140, 70), Color.Red);
                    spriteBatch.DrawString(MenuFont, "RETURNING TO SIRIUS STATION 07", new Vector2(70, 110), Color.Red);



                    for (int j = 0; j < psNumParticlesMax; j++)
                    {
                        if (psAlive[j])
                        {
                            psTimer[j] = psTimer[j] + elapsedTime;
                            if (psTimer[j] >= psLifeTime[j])
                            {
                                psTimer[j] = 0;
                                psAlive[j] = false;
                            }
                            else
                            {
                                psXL[j] = psXL[j] + psExpansion[j] / 10;
                                psYT[j] = psYT[j] + psExpansion[j] / 10;
                                psXR[j] = psXR[j] - psExpansion[j] * 2;
                                psYB[j] = psYB[j] - psExpansion[j] * 2;
                                origin.X = particle[j].Width / 2;
                                origin.Y = particle[j].Height / 2;
                                spriteBatch.Draw(particle[j], new Rectangle((int)psXL[j], (int)psYT[j], (int)psXR[j], (int)psYB[j]), null, new Color(psRed[j], psGreen[j], psBlue[j], (byte)255), 0, origin, SpriteEffects.None, 1);
                            }
                        }
                    }
                    // fadeFailTimer wraps to zero each time it reaches 1300.
                    fadeFailTimer = fadeFailTimer + elapsedTime;
                    if (fadeFailTimer >= 1300)
                    {
                        fadeFailTimer = 0;
                    }
                    // The overlay alpha is 255 × fadeOutTimer / 7000, a slower fade than the
                    // success path.
                    fadeOutTimer = fadeOutTimer + elapsedTime;
                    if (fadeOutTimer < 7000)
                    {
                        fadeOutAlpha = (byte)(255 * (fadeOutTimer / 7000));
                        spriteBatch.Draw(blackScreen, new Rectangle(0, 0, 1280, 720), new Color(255, 255, 255, (int)fadeOutAlpha));
                    }
                    else // Show Level End Options
                    {

                        // LevelOver is cleared so the level-end screen shows the failure layout
                        // and the wreck.
                        LevelOver = false;

                        spaceStation.position = new Vector3(500, -80, -100);


                        WreckDisplay.position = new Vector3(0, -450, 850);


                        WreckDisplay.rotation = new Vector3(0, MathHelper.ToRadians(130), 0);
                        WreckDisplay.scale = 5.0f;
                     
                        // A full garbage collection is forced at this one-off transition.
                        System.GC.Collect();



                        // mfDispX and mfDispY are set from the wreck's final position, 40 left and
                        // 350 down.
                        mfDispY = WreckDisplay.position.Y - 350;
                        mfDispX = WreckDisplay.position.X - 40;



                        // fileReadComplete is cleared, so any code that waits on it treats the
                        // next file read as pending.
                        GamePublicVariables.fileReadComplete = false;



                        // Music wave 50 is restarted at the fade volume, as in the success path,
                        // and cue 2 is stopped if running.
                        GamePublicVariables.musicVolume = musicFadeVolume;
                        musicCue[0] = Play(musicWaveFile[50]);
                        musicCategory.SetVolume(GamePublicVariables.musicVolume);
                        musicCuePlaying[0] = true;



                        if (musicCuePlaying[2])
                        {
                            StopMusic(musicCue[2]);
                            musicCuePlaying[2] = false;
                        }

                        // The state change matches the success fade, including the unlock-mode
                        // path and the storage failure path.
                        if (!unlockMode)
                        {
                            currentState = GameState.StateLevelEnd;


                        }

                        else  // Unlock Mode
                        {
                            UnlockHighScoreFind();
                            if (saveFailed)
                            {

                                saveFailPoint = "StateFade";
                                ReadInstructionFile(7);
                                instStart = 0;
                                instEnd = storyLineNum;

                                currentState = GameState.StateStorageDeviceDisconnected;
                            }
                            else
                            {
                                currentState = GameState.StateUnlockedLevel;

                            }
                            
                        }


                    }
                    spriteBatch.End();
                    break;


                // The mid-wave screen shows the display ship with a warning and fades to black
                // over 6000. It then puts the defender back at its start and returns to play.
                case GameState.StateMidwave:

                    GraphicsDevice.Clear(Color.Black);
                    spriteBatch.Begin(SpriteSortMode.Deferred, BlendState.NonPremultiplied);
                    spriteBatch.Draw(menuMainBackground[0], new Rectangle(25, 15, 1245, 720), new Color(255, 255, 255, 255));
                    spriteBatch.End();
                    GraphicsDevice.DepthStencilState = DepthStencilState.Default;
                    GraphicsDevice.BlendState = BlendState.Opaque;

                    DrawGameObject(defenderShipDisplay);

                    spriteBatch.Begin(SpriteSortMode.Deferred, BlendState.NonPremultiplied);
                    spriteBatch.DrawString(MenuFont, "PREPARE TO ENGAGE ENEMY", new Vector2(70, 70), Color.Red);


                    // Like the other fades, this branch relies on fadeOutTimer being zero when the
                    // state begins.
                    fadeOutTimer = fadeOutTimer + elapsedTime;
                    if (fadeOutTimer < 6000)
                    {
                        fadeOutAlpha = (byte)(255 * (fadeOutTimer / 6000));
                        spriteBatch.Draw(blackScreen, new Rectangle(0, 0, 1280, 720), new Color(255, 255, 255, (int)fadeOutAlpha));
                    }
                    else // Show Level End Options
                    {

                        // The display ship is given its next pose, turned 310° rather than the
                        // 130° used after a level.
                        defenderShipDisplay.position = new Vector3(0, -450, 850);


                        defenderShipDisplay.rotation = new Vector3(0, MathHelper.ToRadians(310), 0);
                        defenderShipDisplay.scale = 5.0f;



                        // If cue 0 was playing, the music timers are reset and musicWaveCounter
                        // moves on, cycling 0 to 4. That selects a different track for the next
                        // wave.
                        if (musicCuePlaying[0])
                        {
                            StopMusic(musicCue[0]);
                            musicCuePlaying[0] = false;

                            musicTime = 0;
                            musicGamePlayTimer = 0;
                            musicWaveCounter++;
                            if (musicWaveCounter > 4) musicWaveCounter = 0;
                        }



                        if (musicCuePlaying[1])
                        {
                            StopMusic(musicCue[1]);
                            musicCuePlaying[1] = false;
                        }


                        // musicGamePlayingStart is set, which flags game music to start, and the
                        // defender is placed at (−1300, 150).
                        musicGamePlayingStart = true;
                        defenderShip.position.X = -1300;
                        defenderShip.position.Y = 150;

                        // Play resumes on the next frame through the StateGamePlaying branch.
                        currentState = GameState.StateGamePlaying;

                    }
                    spriteBatch.End();

                    break;

                // The options screen draws a name box and a value box for each setting. Values are
                // drawn dark cyan, and the selected row's name and value are drawn again in bright
                // cyan.
                case GameState.StateOptions:

                    GraphicsDevice.Clear(Color.Black);
                    spriteBatch.Begin(SpriteSortMode.Deferred, BlendState.NonPremultiplied);
                    spriteBatch.Draw(menuMainBackground[0], new Rectangle(25, 15, 1245, 720), new Color(255, 255, 255, 255));



                    spriteBatch.Draw(options, new Rectangle(490, 102, 300, 35), Color.White);



                    // goSelectMax rows are drawn. goNamePosX and goNamePosY supply each box's
                    // position, and names are centred on x = 395 at 16 pixels per character.
                    for (int j = 0; j < goSelectMax; j++)
                    {
                        spriteBatch.Draw(savedGameBoxMenu2, new Rectangle(goNamePosX[j], goNamePosY[j], 480, 45), new Color(0, 0, 0, 90));
                        drawPos = (395 - (goName[j].Length * 16) / 2);
                        spriteBatch.DrawString(MenuFont, goName[j], new Vector2(drawPos, goNamePosY[j] + 5), Color.DarkCyan);
                        // A name starting with "*" is drawn again in dark red over its dark cyan
                        // copy. Every goName entry must be non-empty, because Substring(0, 1)
                        // throws on an empty string.
                        if ((goName[j].Substring(0, 1)) == "*")
                        {
                            spriteBatch.DrawString(MenuFont, goName[j], new Vector2(drawPos, goNamePosY[j] + 5), Color.DarkRed);
                        }
                        spriteBatch.Draw(savedGameBoxMenu2, new Rectangle(goNamePosX[j] + 500, goNamePosY[j], 480, 45), new Color(0, 0, 0, 90));

                     }



                    // **************  showing for display only, not currently playng
                    drawPos = (870 - (gameDif[(int)GamePublicVariables.difficulty - 1].Length * 16) / 2);
                    // difficulty is 1-based. It must lie between 1 and gameDif.Length, or the
                    // index goes out of range.
                    spriteBatch.DrawString(MenuFont, gameDif[(int)GamePublicVariables.difficulty - 1], new Vector2(drawPos, goNamePosY[0] + 5), Color.DarkCyan);
                    // Volumes are shown as percentages of their maximums: 7 for effects and voice,
                    // 9 for music. A music volume of 4.5 shows 50 %.
                    int tInt = (int)((GamePublicVariables.sfxVolume / 7) * 100);
                    drawPos = (870 - ((tInt + "%").ToString().Length * 16) / 2);
                    spriteBatch.DrawString(MenuFont, ((tInt + "%").ToString()), new Vector2(drawPos, goNamePosY[1] + 5), Color.DarkCyan);
                    tInt = (int)((GamePublicVariables.musicVolume / 9) * 100);
                    drawPos = (870 - ((tInt + "%").ToString().Length * 16) / 2);
                    spriteBatch.DrawString(MenuFont, ((tInt + "%").ToString()), new Vector2(drawPos, goNamePosY[2] + 5), Color.DarkCyan);
                    tInt = (int)((GamePublicVariables.voiceVolume / 7) * 100);
                    drawPos = (870 - ((tInt + "%").ToString().Length * 16) / 2);
                    spriteBatch.DrawString(MenuFont, ((tInt + "%").ToString()), new Vector2(drawPos, goNamePosY[3] + 5), Color.DarkCyan);

                    // The four boolean settings are turned into "ON"/"OFF" strings. The
                    // selected-row switch below reuses them, so they must be set before it.
                    if (GamePublicVariables.rumbleOn) rumbleStr = "ON"; else rumbleStr = "OFF";
                    drawPos = (870 - (rumbleStr.Length * 16) / 2);
                    spriteBatch.DrawString(MenuFont, rumbleStr, new Vector2(drawPos, goNamePosY[4] + 5), Color.DarkCyan);

                    if (GamePublicVariables.weaponRumbleOn) weaponRumbleStr = "ON"; else weaponRumbleStr = "OFF";
                    drawPos = (870 - (weaponRumbleStr.Length * 16) / 2);
                    spriteBatch.DrawString(MenuFont, weaponRumbleStr, new Vector2(drawPos, goNamePosY[5] + 5), Color.DarkCyan);

                    if (GamePublicVariables.randomStartpositions) randomStartStr = "ON"; else randomStartStr = "OFF";
                    drawPos = (870 - (randomStartStr.Length * 16) / 2);
                    spriteBatch.DrawString(MenuFont, randomStartStr, new Vector2(drawPos, goNamePosY[6] + 5), Color.DarkCyan);


                    if (GamePublicVariables.drawOrionBar) drawOrionBarStr = "ON"; else drawOrionBarStr = "OFF";
                    drawPos = (870 - (drawOrionBarStr.Length * 16) / 2);
                    spriteBatch.DrawString(MenuFont, drawOrionBarStr, new Vector2(drawPos, goNamePosY[7] + 5), Color.DarkCyan);

                    if (GamePublicVariables.drawHBAllShips) drawHBAllShipsStr = "ON"; else drawHBAllShipsStr = "OFF";
                    drawPos = (870 - (drawHBAllShipsStr.Length * 16) / 2);
                    spriteBatch.DrawString(MenuFont, drawHBAllShipsStr, new Vector2(drawPos, goNamePosY[8] + 5), Color.DarkCyan);



                    // The selected setting's name is drawn again in cyan over the plain copy.
                    drawPos = (395 - (goName[goSelect].Length * 16) / 2);
                    spriteBatch.DrawString(MenuFont, goName[goSelect], new Vector2(drawPos, goNamePosY[goSelect] + 5), Color.Cyan);



                    // Only the selected setting's value is redrawn in cyan, reusing the strings
                    // and formulas above.
                    switch (goSelect)
                    {
                        case 0:
                            drawPos = (870 - (gameDif[(int)GamePublicVariables.difficulty - 1].Length * 16) / 2);
                            spriteBatch.DrawString(MenuFont, gameDif[(int)GamePublicVariables.difficulty - 1], new Vector2(drawPos, goNamePosY[0] + 5), Color.Cyan);

                            break;
                        case 1:

                            tInt = (int)((GamePublicVariables.sfxVolume / 7) * 100);
                            drawPos = (870 - ((tInt + "%").ToString().Length * 16) / 2);
                            spriteBatch.DrawString(MenuFont, ((tInt + "%").ToString()), new Vector2(drawPos, goNamePosY[1] + 5), Color.Cyan);
                            break;
                        case 2:
                            tInt = (int)((GamePublicVariables.musicVolume / 9) * 100);
                            drawPos = (870 - ((tInt + "%").ToString().Length * 16) / 2);
                            spriteBatch.DrawString(MenuFont, ((tInt + "%").ToString()), new Vector2(drawPos, goNamePosY[2] + 5), Color.Cyan);

                            break;
                        case 3:
                            tInt = (int)((GamePublicVariables.voiceVolume / 7) * 100);
                            drawPos = (870 - ((tInt + "%").ToString().Length * 16) / 2);
                            spriteBatch.DrawString(MenuFont, ((tInt + "%").ToString()), new Vector2(drawPos, goNamePosY[3] + 5), Color.Cyan);
                            break;
                        case 4:

                            drawPos = (870 - (rumbleStr.Length * 16) / 2);
                            spriteBatch.DrawString(MenuFont, rumbleStr, new Vector2(drawPos, goNamePosY[4] + 5), Color.Cyan);
                            break;
                        case 5:
                            drawPos = (870 - (weaponRumbleStr.Length * 16) / 2);
                            spriteBatch.DrawString(MenuFont, weaponRumbleStr, new Vector2(drawPos, goNamePosY[5] + 5), Color.Cyan);
                            break;
                        case 6:
                            drawPos = (870 - (randomStartStr.Length * 16) / 2);
                            spriteBatch.DrawString(MenuFont, randomStartStr, new Vector2(drawPos, goNamePosY[6] + 5), Color.Cyan);
                            break;

                        case 7:

                            drawPos = (870 - (drawOrionBarStr.Length * 16) / 2);
                            spriteBatch.DrawString(MenuFont, drawOrionBarStr, new Vector2(drawPos, goNamePosY[7] + 5), Color.Cyan);
                            break;

                        case 8:

                            drawPos = (870 - (drawHBAllShipsStr.Length * 16) / 2);
                            spriteBatch.DrawString(MenuFont, drawHBAllShipsStr, new Vector2(drawPos, goNamePosY[8] + 5), Color.Cyan);
                            break;

                    }



                    spriteBatch.Draw(bButton, new Rectangle(600, 615, 20, 20), Color.White);

                    spriteBatch.DrawString(Info, "Save & Exit", new Vector2(640, 606), Color.Cyan);



                    spriteBatch.End();
                    break;

                // The unlocked level screen shows the level name and mission statistics, with a
                // ten-entry high score table beside them.
                case GameState.StateUnlockedLevel:
                    GraphicsDevice.Clear(Color.Black);

                    spriteBatch.Begin(SpriteSortMode.Deferred, BlendState.NonPremultiplied);
                    spriteBatch.Draw(menuMainBackground[1], new Rectangle(0, 0, 1280, 720), Color.White);
                    spriteBatch.Draw(unlocked, new Rectangle(490, 90, 300, 30), Color.White);


                    spriteBatch.Draw(savedGameBox, new Rectangle(440, 175, 800, 500), new Color(0, 0, 0, 90));
                    // The level name comes from unlockedFileName at currentLevel, centred on x =
                    // 840.
                    drawPos = 840 - ((unlockedFileName[GamePublicVariables.currentLevel]).Length * 16) / 2;
                    spriteBatch.DrawString(MenuFont, (unlockedFileName[GamePublicVariables.currentLevel]).ToString(), new Vector2(drawPos, 220), Color.Red);


                    spriteBatch.DrawString(MenuFont, "SCORE", new Vector2(530, 300), Color.Cyan);
                    // The statistic values are nudged left by only 4 pixels per character, so they
                    // sit near x = 1080 whatever their length.
                    drawPos = 1080 - ((GamePublicVariables.score.ToString()).Length * 4) / 2;
                    spriteBatch.DrawString(MenuFont, (GamePublicVariables.score.ToString()).ToString(), new Vector2(drawPos, 300), Color.Cyan);

                    spriteBatch.DrawString(MenuFont, "ENEMY SHIPS DESTOYED", new Vector2(530, 350), Color.Cyan);
                    drawPos = 1080 - ((esDestroyed.ToString()).Length * 4) / 2;
                    spriteBatch.DrawString(MenuFont, (esDestroyed.ToString()).ToString(), new Vector2(drawPos, 350), Color.Cyan);

                    spriteBatch.DrawString(MenuFont, "HITS ON ENEMY SHIPS", new Vector2(530, 400), Color.Cyan);
                    drawPos = 1080 - ((esHitsAccumulator.ToString()).Length * 4) / 2;
                    spriteBatch.DrawString(MenuFont, (esHitsAccumulator.ToString()).ToString(), new Vector2(drawPos, 400), Color.Cyan);

                    spriteBatch.DrawString(MenuFont, "HITS FROM ENEMY SHIPS", new Vector2(530, 450), Color.Cyan);
                    drawPos = 1080 - ((dsHitsReceived.ToString()).Length * 4) / 2;
                    spriteBatch.DrawString(MenuFont, (dsHitsReceived.ToString()).ToString(), new Vector2(drawPos, 450), Color.Cyan);

                    spriteBatch.DrawString(MenuFont, "SHOTS FIRED BY YOU", new Vector2(530, 500), Color.Cyan);
                    drawPos = 1080 - ((GamePublicVariables.fireCounter.ToString()).Length * 4) / 2;
                    spriteBatch.DrawString(MenuFont, (GamePublicVariables.fireCounter.ToString()).ToString(), new Vector2(drawPos, 500), Color.Cyan);

                    // Divides by at least 1 shot, so a mission with no shots shows 0 % efficiency
                    // instead of dividing by zero. A local copy keeps the shared counter as it is.
                    float shotsFired = GamePublicVariables.fireCounter; if (shotsFired <= 0f) shotsFired = 1f;
                    float cv = (esHitsAccumulator / shotsFired) * 100;

                    spriteBatch.DrawString(MenuFont, "YOUR FIRE EFFICIENCY", new Vector2(530, 550), Color.Cyan);
                    // Efficiency is printed with two decimals and a percent sign.
                    drawPos = 1080 - ((cv.ToString("F2")).Length * 4) / 2;
                    spriteBatch.DrawString(MenuFont, (cv.ToString("F2") + " %").ToString(), new Vector2(drawPos, 550), Color.Cyan);



                    spriteBatch.Draw(savedGameBox, new Rectangle(50, 175, 350, 500), new Color(0, 0, 0, 90));
                    spriteBatch.DrawString(MenuFont, "HIGH SCORES", new Vector2(120, 220), Color.Red);
                    // Ten high score rows are shown, 40 pixels apart. playerID and highScore need
                    // ten entries each.
                    for (int j = 0; j < 10; j++)
                    {
                        spriteBatch.DrawString(MenuFontSmall, GamePublicVariables.playerID[j] + " : " + (GamePublicVariables.highScore[j].ToString()), new Vector2(70, 260 + (j * 40)), Color.Cyan);
                    }


                    spriteBatch.Draw(bButton, new Rectangle(730, 625, 20, 20), new Color(255, 255, 255, 255));
                    spriteBatch.DrawString(LabelFont2, "Return To Main Menu", new Vector2(790, 625), Color.White);



                    spriteBatch.End();

                    break;



                // The instructions screen has a menu (mode 0), controller diagrams (1), a console
                // diagram (3) and the credits screen (4).
                case GameState.StateInstructions:

                    GraphicsDevice.Clear(Color.Black);
                    spriteBatch.Begin(SpriteSortMode.Deferred, BlendState.NonPremultiplied);

                    // instrMode values other than 0, 1, 3 and 4 draw nothing but the clear.
                    switch (instrMode)
                    {


                        case 0:
                            spriteBatch.Draw(menuMainBackground[0], new Rectangle(25, 15, 1245, 720), new Color(255, 255, 255, 255));
                            spriteBatch.Draw(instructions, new Rectangle(290, 100, 700, 34), Color.White);

                            spriteBatch.Draw(savedGameBox3, new Rectangle(400, 200, 490, 270), new Color(0, 0, 0, 90));

                            for (int j = 0; j < instrSelectMax; j++)
                            {
                                drawPos = (640 - (instrName[j].Length * 18) / 2);
                                spriteBatch.DrawString(MenuFont, instrName[j], new Vector2(drawPos, instrNamePosY[j] + 10), Color.DarkCyan);
                            }


                            drawPos = (640 - (instrName[instrSelect].Length * 18) / 2);
                            spriteBatch.DrawString(MenuFont, instrName[instrSelect], new Vector2(drawPos, instrNamePosY[instrSelect] + 10), Color.Cyan);

                            // showPurTY shows a purchase thank-you image and moves the exit prompt
                            // up to make room for it.
                            if (showPurTY)
                            {
                                // Clearing trialModeWasRunning here makes the hangar bay menu use
                                // its bright colours from then on.
                                trialModeWasRunning = false;
                                
                                spriteBatch.Draw(gravitonPurchased, new Rectangle(240, 500, 800, 120), Color.White);
                                spriteBatch.Draw(bButton, new Rectangle(610, 480, 20, 20), Color.White);
                                spriteBatch.DrawString(ListFontSmall, "Exit", new Vector2(650, 482), Color.Cyan);
                            }
                            else
                            {
                                spriteBatch.Draw(bButton, new Rectangle(610, 530, 20, 20), Color.White);
                                spriteBatch.DrawString(ListFontSmall, "Exit", new Vector2(650, 532), Color.Cyan);
                            }

                            break;

                        case 1:  // Game Play Control

                            spriteBatch.Draw(menuMainBackground[0], new Rectangle(-100, -200, 1545, 1100), new Color(255, 255, 255, 255));
                            spriteBatch.Draw(gamePadBox, new Rectangle(50, 130, 1200, 500), new Color(255, 255, 255, 120));
                            spriteBatch.Draw(aButton, new Rectangle(600, 600, 20, 20), Color.White);

                            // instGPDisplay switches between the game play and hangar bay
                            // controller images. Each shows a hint naming the other.
                            switch (instGPDisplay)
                            {
                                case 0:
                                    spriteBatch.Draw(gamePadImage1, new Rectangle(100, 190, 770, 340), Color.White);
                                    spriteBatch.DrawString(MenuFont, "GAME PLAY", new Vector2(900, 310), Color.Cyan);
                                    spriteBatch.DrawString(ListFontSmall, "To Show Game Pad Controller In Hangar Bay", new Vector2(640, 602), Color.Cyan);
                                    break;
                                case 1:
                                    spriteBatch.Draw(gamePadImage2, new Rectangle(100, 220, 720, 280), Color.White);
                                    spriteBatch.DrawString(MenuFont, "HANGAR BAY", new Vector2(900, 310), Color.Cyan);
                                    spriteBatch.DrawString(ListFontSmall, "To Show Game Pad Controller In Game Play", new Vector2(640, 602), Color.Cyan);

                                    break;
                            }

                            spriteBatch.Draw(bButton, new Rectangle(500, 600, 20, 20), Color.White);
                            spriteBatch.DrawString(ListFontSmall, "Exit", new Vector2(540, 602), Color.Cyan);
                            break;


                        case 3:  // Game Play Console Controls

                            spriteBatch.Draw(menuMainBackground[0], new Rectangle(-100, -200, 1545, 1100), Color.White);
                            spriteBatch.Draw(gamePadBox, new Rectangle(50, 130, 1200, 520), new Color(255, 255, 255, 120));
                            spriteBatch.Draw(ConsoleInstruction, new Rectangle(70, 150, 1070, 480), Color.White);
                            spriteBatch.Draw(bButton, new Rectangle(600, 600, 20, 20), Color.White);
                            spriteBatch.DrawString(ListFontSmall, "Exit", new Vector2(640, 602), Color.Cyan);


                            break;

                        case 4:  // End Instructions and Puchase Thank You - FULL GAME 

                            spriteBatch.Draw(menuMainBackground[0], new Rectangle(-100, -200, 1545, 1100), new Color(255, 255, 255, 255));
                            // Mode 4 ends the batch here to draw 3D ships, then opens a new one.
                            // The shared End after the switch closes that second batch, so the
                            // Begin/End pairs stay balanced.
                            spriteBatch.End();



                            GraphicsDevice.DepthStencilState = DepthStencilState.Default;
                            GraphicsDevice.BlendState = BlendState.Opaque;
                            for (int j = 0; j < 12; j++)
                            {
                                if (displayShipObject[j].alive)
                                {
                                    DrawGameObject(displayShipObject[j]);
                                }
                            }


                            // The credits overlay is drawn in the reopened batch, with the same
                            // layout as the game over screen.
                            spriteBatch.Begin(SpriteSortMode.Deferred, BlendState.NonPremultiplied);



                            spriteBatch.Draw(savedGameBox3, new Rectangle(100, 110, 1080, 540), new Color(255, 255, 255, 130));
                            spriteBatch.Draw(menuMainTitle, new Rectangle(460, 120, 350, 130), Color.White);

                            drawPos = 590 - ("Design & Programming  ALEX CARTWELL").Length * 13 / 2;
                            spriteBatch.DrawString(MenuFont, "Design & Programming   ALEX CARTWELL", new Vector2(drawPos, 270), Color.Cyan);

                            drawPos = 590 - ("Design & Testing  SAM WESTBROOK").Length * 13 / 2;
                            spriteBatch.DrawString(MenuFont, "Design & Testing   SAM WESTBROOK", new Vector2(drawPos, 320), Color.Cyan);
                            
                            drawPos = 590 - ("Music, Design & Testing   TOM RIVERSIDE").Length * 13 / 2;
                            spriteBatch.DrawString(MenuFont, "Music, Design & Testing   TOM RIVERSIDE", new Vector2(drawPos, 370), Color.Cyan);
                           
                            drawPos = 590 - ("Voice & Story   KIM ASHFIELD").Length * 13 / 2;
                            spriteBatch.DrawString(MenuFont, "Voice & Story   KIM ASHFIELD", new Vector2(drawPos, 420), Color.Cyan);

                            drawPos = 590 - ("DorleLor Logo Design   EMMA STANWORTH").Length * 13 / 2;
                            spriteBatch.DrawString(MenuFont, "DorleLor Logo Design   EMMA STANWORTH", new Vector2(drawPos, 470), Color.Cyan);

                            spriteBatch.DrawString(Info, "Thank you for playing IxriTia - hope you enjoyed it.", new Vector2(280, 550), Color.Cyan);

                            spriteBatch.Draw(bButton, new Rectangle(600, 610, 20, 20), new Color(255, 255, 255, 255));
                            spriteBatch.DrawString(ListFontSmall, "EXIT", new Vector2(640, 612), Color.Cyan);

                      break;
                    

                    }



                    // This closes whichever batch is open: the one started at the top of this
                    // state, or the one mode 4 reopened.
                    spriteBatch.End();
                    break;



                // The instruction text screen shows a menu of topics (mode 0) or one topic's
                // scrolling text (mode 1).
                case GameState.StateInstructionText:

                    GraphicsDevice.Clear(Color.Black);
                    spriteBatch.Begin(SpriteSortMode.Deferred, BlendState.NonPremultiplied);

                    switch (instrModeText)
                    {
                        case 0:
                            spriteBatch.Draw(menuMainBackground[0], new Rectangle(25, 15, 1245, 720), new Color(255, 255, 255, 255));

                            spriteBatch.Draw(menuMainTitle, new Rectangle(460, 70, 350, 130), Color.White);

                            spriteBatch.Draw(savedGameBox3, new Rectangle(400, 200, 490, 330), new Color(0, 0, 0, 90));

                            for (int j = 0; j < instrSelectMaxText; j++)
                            {
                                drawPos = (640 - (instrNameText[j].Length * 18) / 2);
                                spriteBatch.DrawString(MenuFont, instrNameText[j], new Vector2(drawPos, instrNameTextPosY[j] + 10), Color.DarkCyan);
                            }


                            drawPos = (640 - (instrNameText[instrTextSelect].Length * 18) / 2);
                            spriteBatch.DrawString(MenuFont, instrNameText[instrTextSelect], new Vector2(drawPos, instrNameTextPosY[instrTextSelect] + 10), Color.Cyan);
                            spriteBatch.Draw(bButton, new Rectangle(600, 620, 20, 20), Color.White);
                            spriteBatch.DrawString(ListFontSmall, "Exit", new Vector2(640, 622), Color.Cyan);
                            break;
                        case 1:  // instructions - helps + warnings

                            spriteBatch.Draw(menuMainBackground[0], new Rectangle(-100, -200, 1545, 1100), new Color(255, 255, 255, 255));
                            spriteBatch.Draw(savedGameBox3, new Rectangle(100, 50, 1100, 620), new Color(255, 255, 255, 70));
                            spriteBatch.Draw(hullPUdtNext, new Rectangle(1170, 60, 20, 510), new Color(255, 255, 255, 255));



                            //****  STORY INSIDE BOX START
                            instLineCounter = -1;
                            // The topic text shows lines instStart up to but not including
                            // instEnd, 27 pixels apart from y = 70.
                            for (int i = instStart; i < instEnd; i++)
                            {
                                instLineCounter++;
                                spriteBatch.DrawString(Info, instructionLine[i], new Vector2(125, 70 + (instLineCounter * 27)), Color.White);
                            }

                            storyLineFloat = storyLineNum;

                            // The scroll marker sits at 60 + textScrollInd / storyLineNum × 500,
                            // on the track drawn at x = 1170.
                            scrollPos = 60 + (textScrollInd / storyLineFloat) * 500;

                            spriteBatch.Draw(esEnergyBar, new Rectangle(1170, (int)scrollPos, 20, 20), new Color(255, 255, 255, 255));

                            //****  STORY INSIDE BOX END
                            spriteBatch.Draw(esEnergyBar, new Rectangle(1170, (int)scrollPos, 20, 20), new Color(255, 255, 255, 255));
                            spriteBatch.Draw(thumbStickLeft, new Rectangle(350, 610, 45, 45), new Color(255, 255, 255, 255));


                            spriteBatch.DrawString(Info2, "<ThumbStick.Left> Scroll Page Up/Down", new Vector2(410, 620), Color.Cyan);
                            spriteBatch.Draw(bButton, new Rectangle(850, 620, 23, 23), new Color(255, 255, 255, 255));
                            spriteBatch.DrawString(Info2, "Exit", new Vector2(890, 620), Color.Cyan);

                            break;

                    }



                    spriteBatch.End();
                    break;



                // The welcome screen shows the planet and display ships behind a start prompt.
                case GameState.StateInitialScreen:

                   
                    GraphicsDevice.Clear(Color.Black);
                    spriteBatch.Begin(SpriteSortMode.Deferred, BlendState.NonPremultiplied);
                    spriteBatch.Draw(menuMainBackground[0], new Rectangle(25, 15, 1245, 720), new Color(255, 255, 255, 255));

                    spriteBatch.End();


                    GraphicsDevice.DepthStencilState = DepthStencilState.Default;
                    GraphicsDevice.BlendState = BlendState.Opaque;


                    // The planet and ships are drawn as 3D models between the background and
                    // overlay batches, after the state reset above.
                    DrawGameObject(planet);
                    for (int j = 0; j < 12; j++)
                    {
                        if (displayShipObject[j].alive)
                        {
                            DrawGameObject(displayShipObject[j]);
                        }
                    }


                    spriteBatch.Begin(SpriteSortMode.Deferred, BlendState.NonPremultiplied);



                    spriteBatch.Draw(menuMainTitle, new Rectangle(460, 70, 350, 130), Color.White);


                    spriteBatch.Draw(savedGameBox, new Rectangle(420, 230, 440, 300), new Color(0, 0, 0, 90));



                    spriteBatch.DrawString(MenuFont, "Welcome", new Vector2(580, 310), Color.White);
                    spriteBatch.DrawString(MenuFont, "Please Press", new Vector2(560, 360), Color.White);

                    spriteBatch.Draw(startButton, new Rectangle(550, 400, 60, 60), new Color(255, 255, 255, 255));
                    spriteBatch.DrawString(MenuFontSmall, "To Begin", new Vector2(630, 414), Color.White);



                    spriteBatch.End();

                    break;



                // The trial mode screen shows scrolling trial text over the 3D background, with
                // the controller image and start/exit prompts.
                case GameState.StateTrialMode:

                    GraphicsDevice.Clear(Color.Black);
                    spriteBatch.Begin(SpriteSortMode.Deferred, BlendState.NonPremultiplied);
                    spriteBatch.Draw(menuMainBackground[0], new Rectangle(25, 15, 1245, 720), new Color(255, 255, 255, 255));

                    spriteBatch.End();


                    GraphicsDevice.DepthStencilState = DepthStencilState.Default;
                    GraphicsDevice.BlendState = BlendState.Opaque;


                    DrawGameObject(planet);
                    for (int j = 0; j < 12; j++)
                    {
                        if (displayShipObject[j].alive)
                        {
                            DrawGameObject(displayShipObject[j]);
                        }
                    }


                    spriteBatch.Begin(SpriteSortMode.Deferred, BlendState.NonPremultiplied);



                    spriteBatch.Draw(menuMainTitle, new Rectangle(460, 70, 350, 130), Color.White);


                    spriteBatch.Draw(gamePadBox2, new Rectangle(30, 150, 1220, 540), new Color(255, 255, 255, 150));


                    spriteBatch.Draw(hullPUdtNext, new Rectangle(1170, 185, 20, 200), new Color(255, 255, 255, 255));

                    // trialLine rows from instStart up to but not including instEnd are listed 27
                    // pixels apart from y = 190.
                    instLineCounter = -1;
                    for (int i = instStart; i < instEnd; i++)
                    {
                        instLineCounter++;
                        spriteBatch.DrawString(Info, trialLine[i], new Vector2(125, 190 + (instLineCounter * 27)), Color.White);
                    }

                    storyLineFloat = storyLineNum;

                    // The marker moves over a 175-pixel track starting at y = 190, as a fraction
                    // of textScrollInd over the line count.
                    scrollPos = 190 + (textScrollInd / storyLineFloat) * 175;

                    spriteBatch.Draw(esEnergyBar, new Rectangle(1170, (int)scrollPos, 20, 20), new Color(255, 255, 255, 255));


                    spriteBatch.DrawString(Info, "TRIAL MODE", new Vector2(570, 150), Color.Cyan);


                    spriteBatch.Draw(thumbStickLeft, new Rectangle(840, 470, 45, 45), new Color(255, 255, 255, 255));
                    spriteBatch.DrawString(Info2, "<ThumbStick.Left>", new Vector2(900, 465), Color.Cyan);
                    spriteBatch.DrawString(Info2, "Scroll Page Up/Down", new Vector2(900, 485), Color.Cyan);

                    spriteBatch.Draw(gamePadImage1, new Rectangle(190, 400, 620, 265), Color.White);

                    spriteBatch.Draw(aButton, new Rectangle(850, 545, 23, 23), new Color(255, 255, 255, 255));
                    spriteBatch.DrawString(ListFontSmall, "START", new Vector2(900, 547), Color.Cyan);
                    spriteBatch.Draw(bButton, new Rectangle(850, 575, 23, 23), new Color(255, 255, 255, 255));
                    spriteBatch.DrawString(ListFontSmall, "EXIT TRIAL GAME", new Vector2(900, 577), Color.Cyan);



                    spriteBatch.End();

                    break;



                // The setup screen shows only the background until a storage device is chosen.
                case GameState.StateLoadSetUp:

                    GraphicsDevice.Clear(Color.Black);
                    spriteBatch.Begin(SpriteSortMode.Deferred, BlendState.NonPremultiplied);
                    spriteBatch.Draw(menuMainBackground[0], new Rectangle(25, 15, 1245, 720), new Color(255, 255, 255, 255));
                    // The initialising message appears only once GamePublicVariables.storageDevice
                    // is set.
                    if (GamePublicVariables.storageDevice != null)
                    {
                        spriteBatch.DrawString(Info, "Initialising - This may take a few seconds", new Vector2(410, 350), Color.Cyan);
                        spriteBatch.DrawString(Info, "Please Wait ....", new Vector2(570, 385), Color.Cyan);
                    }
                    spriteBatch.End();

                    break;



                // The splash screen shows one of two images, picked by flags kept elsewhere.
                case GameState.StateShowSplashScreen:

                    GraphicsDevice.Clear(Color.Black);
                    spriteBatch.Begin(SpriteSortMode.Deferred, BlendState.NonPremultiplied);


                    // In the first splash, eight paw prints appear one by one as splashTimer
                    // passes each threshold. Each print is 75 pixels further right and lower down.
                    if (splashSoloShow)
                    {
                        spriteBatch.Draw(soloBG, new Rectangle(300, 120, 680, 480), new Color(255, 255, 255, 255));


                        if (splashTimer > 59) spriteBatch.Draw(soloPaw, new Rectangle(340, 120, 41, 40), new Color(255, 255, 255, 255));
                        if (splashTimer > 290) spriteBatch.Draw(soloPaw, new Rectangle(415, 150, 41, 40), new Color(255, 255, 255, 255));
                        if (splashTimer > 539) spriteBatch.Draw(soloPaw, new Rectangle(490, 240, 41, 40), new Color(255, 255, 255, 255));
                        if (splashTimer > 795) spriteBatch.Draw(soloPaw, new Rectangle(565, 270, 41, 40), new Color(255, 255, 255, 255));
                        if (splashTimer > 1023) spriteBatch.Draw(soloPaw, new Rectangle(640, 360, 41, 40), new Color(255, 255, 255, 255));
                        if (splashTimer > 1283) spriteBatch.Draw(soloPaw, new Rectangle(715, 390, 41, 40), new Color(255, 255, 255, 255));
                        if (splashTimer > 1529) spriteBatch.Draw(soloPaw, new Rectangle(790, 480, 41, 40), new Color(255, 255, 255, 255));
                        if (splashTimer > 1761) spriteBatch.Draw(soloPaw, new Rectangle(865, 500, 41, 40), new Color(255, 255, 255, 255));
                    }
                    // The second splash image is drawn if its flag is set, after the first, so it
                    // covers it if both are on.
                    if (splashScreenShow)
                    {
                        spriteBatch.Draw(splashStart, new Rectangle(290, 100, 700, 510), new Color(255, 255, 255, 255));
                    }
                    spriteBatch.End();

                    break;



                // The suspend screen shows a resume image with a prompt to return to the game.
                case GameState.StateSuspendGame:

                    GraphicsDevice.Clear(Color.Black);
                    spriteBatch.Begin(SpriteSortMode.Deferred, BlendState.NonPremultiplied);
                    spriteBatch.Draw(splashScreenResume, new Rectangle(290, 100, 700, 450), new Color(255, 255, 255, 255));
                    spriteBatch.DrawString(MenuFont, "Return To Game", new Vector2(555, 610), Color.Cyan);
                    spriteBatch.Draw(aButton, new Rectangle(508, 620, 20, 20), new Color(255, 255, 255, 255));
                    
                    spriteBatch.End();
                    break;



                // The storage selection screen asks the player to pick a storage device before
                // continuing.
                case GameState.StateForceStorageSelection:

                    GraphicsDevice.Clear(Color.Black);
                    spriteBatch.Begin(SpriteSortMode.Deferred, BlendState.NonPremultiplied);
                    spriteBatch.Draw(splashScreenResume, new Rectangle(290, 100, 700, 450), new Color(255, 255, 255, 255));
                    spriteBatch.DrawString(MenuFont, "Please Select a Storage Device", new Vector2(440, 580), Color.Cyan);
                    
                    spriteBatch.DrawString(MenuFont, "Continue", new Vector2(595, 610), Color.Cyan);
                    spriteBatch.Draw(aButton, new Rectangle(548, 623, 20, 20), new Color(255, 255, 255, 255));
                    spriteBatch.End();
                    break;

                // The storage disconnected screen lists the instruction lines loaded before entry,
                // such as file 7 after a failed save, and shows a continue prompt.
                case GameState.StateStorageDeviceDisconnected:

                    GraphicsDevice.Clear(Color.Black);
                    spriteBatch.Begin(SpriteSortMode.Deferred, BlendState.NonPremultiplied);
                    spriteBatch.Draw(menuMainBackground[0], new Rectangle(25, 15, 1245, 720), new Color(255, 255, 255, 255));
                    // The lines shown run from instStart up to but not including instEnd, 27
                    // pixels apart from y = 70.
                    instLineCounter = -1;
                    for (int i = instStart; i < instEnd; i++)
                    {
                        instLineCounter++;
                        spriteBatch.DrawString(Info, instructionLine[i], new Vector2(125, 70 + (instLineCounter * 27)), Color.White);
                    }
                    
                    spriteBatch.DrawString(Info, "Continue", new Vector2(595, 610), Color.Cyan);
                    spriteBatch.Draw(aButton, new Rectangle(548, 620, 20, 20), new Color(255, 255, 255, 255));
                    spriteBatch.End();
                    break;

                // The exit confirmation draws a near-transparent black layer and a dialog asking
                // whether to quit, with A and B prompts.
                case GameState.StateExitGame:
                    GraphicsDevice.Clear(Color.Black);
                    spriteBatch.Begin(SpriteSortMode.Deferred, BlendState.NonPremultiplied);
                    spriteBatch.Draw(blackScreen, new Rectangle(0, 0, 1280, 720), new Color(255, 255, 255, 5));
                    spriteBatch.Draw(exitConfirm, new Rectangle(240, 200, 790, 330), new Color(255, 255, 255, 255));
                    spriteBatch.DrawString(ListFont, "Really Quit Game?", new Vector2(345, 390), Color.Cyan);
                    spriteBatch.DrawString(ListFont, "Cancel", new Vector2(345, 430), Color.Cyan);
                    spriteBatch.Draw(aButton, new Rectangle(300, 393, 25, 25), new Color(255, 255, 255, 255));
                    spriteBatch.Draw(bButton, new Rectangle(300, 433, 25, 25), new Color(255, 255, 255, 255));
                    spriteBatch.DrawString(MenuFont, "Return To Game Library?", new Vector2(300, 235), Color.Red);
                    spriteBatch.End();

                    break;


            }
          


            // base.Draw lets the framework draw any registered drawable components after this
            // frame's screen.
            base.Draw(gameTime);
        }
    }
}
