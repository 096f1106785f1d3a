/*
 * Spawns particles into a fixed-size pool kept as parallel per-slot arrays, using one preset for
 * each numeric type. ParticleInitiate picks a preset through its switch. For each particle the
 * preset asks for, it scans the pool from slot 0 for the first slot whose psAlive flag is false,
 * claims it, and writes every per-slot array: timer, position, the psXR/psYB pair, lifetime,
 * expansion, colour bytes and texture. The arrays, psNumParticlesMax and the RandomBetween helpers
 * are members of Game1, shared with the rest of the partial class. When no slot is free the
 * request is dropped without error, and type numbers with no case spawn nothing.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;

namespace IxriTia {
    /// <summary>
    /// This is the main type for your game
    /// </summary>
    public partial class Game1 : Microsoft.Xna.Framework.Game
    {
        /// <summary>
        /// Claims up to a preset number of free slots for the given type, places each at (xLeft,
        /// yTop) and fills the other fields from that preset's random ranges. The method returns
        /// nothing, so a caller cannot tell how many particles were actually placed; with a full
        /// pool none are. Both coordinates are written unchanged into psXL and psYT for every
        /// particle of the call, with no offset or clamping.
        /// </summary>
        public void ParticleInitiate(int type, int xLeft, int yTop) {
            // i counts the particles requested and j walks the pool; both are declared once and
            // shared by every case, and each for statement resets them before use.
            int i, j;
            switch (type) {
                // Types without a case label (2, 14, 16 to 19, 36, 42, any negative value and
                // anything above 47) return here before any slot is touched. A new preset needs
                // its own case label, or calls with its number will silently produce nothing.
                default: return;
                // Type 0 asks for two particles with lifetime 900 to 1200 and colour channels
                // drawn from red 50 to 255, green 10 to 255 and blue 70 to 255. It is the only
                // preset whose psXR comes from RandomBetweenInt rather than RandomBetweenFloat, so
                // its 90 to 190 draw is a whole number; type 40 shares its other ranges but draws
                // one larger particle.
                case 0:
                    // Each pass of this outer loop tries to place one particle, so the bound in
                    // the condition is the preset's particle budget. Worked case: in an empty
                    // pool, pass 0 fills slot 0 and pass 1 fills slot 1. If only one slot is free,
                    // pass 0 takes it and pass 1 scans the whole pool, finds nothing and ends, so
                    // one particle appears.
                    for (i = 0; i < 2; i++) {
                        // The first-fit search restarts at slot 0 on every pass. The slot claimed
                        // on the previous pass is already marked alive, so it is skipped rather
                        // than overwritten, which keeps the particles of one call in distinct
                        // slots.
                        for (j = 0; j < psNumParticlesMax; j++) {
                            // A dead slot still holds the fields of the particle that last used
                            // it, since nothing here clears the arrays. The assignments below must
                            // therefore write every per-slot field, or old values carry over into
                            // the new particle.
                            if (!psAlive[j]) {
                                // Setting the flag before the other fields is what makes the next
                                // pass of the outer loop pass this slot by.
                                psAlive[j] = true;
                                // psTimer goes back to 0 because a reused slot would otherwise
                                // start at whatever value its previous occupant left behind.
                                psTimer[j] = 0; psXL[j] = xLeft; psXR[j] = RandomBetweenInt(90, 190);
                                // psYB copies the psXR draw, so the pair is equal for this preset;
                                // types 9, 24 and 45 are the ones that set them differently.
                                psYT[j] = yTop; psYB[j] = psXR[j];
                                // Lifetime ranges differ widely between presets, from 10 to 30 in
                                // types 29 and 46 up to 900 to 1200 here and in types 3, 21 and
                                // 40.
                                psLifeTime[j] = RandomBetweenInt(900, 1200);
                                psExpansion[j] = RandomBetweenFloat(0.1f, 1.9f);
                                // Every RandomBetweenInt bound passed before a byte cast in this
                                // file lies between 0 and 255, so the requested colour ranges fit
                                // in a byte.
                                psRed[j] = (byte)RandomBetweenInt(50, 255); psGreen[j] = (byte)RandomBetweenInt(10, 255); psBlue[j] = (byte)RandomBetweenInt(70, 255);
                                // The texture is stored per slot, so a reused slot takes the new
                                // preset's texture. XNA's ContentManager caches loaded assets by
                                // name, so calling Load once per particle returns the already
                                // loaded texture after the first time.
                                particle[j] = Content.Load<Texture2D>("Textures\\SpaceBackGreenBlueCyan");
                                // This break leaves only the slot search, so each pass fills
                                // exactly one slot. Without it, a single pass would claim every
                                // free slot in the pool.
                                break;
                            }
                        }
                    }
                    // Ends the switch section once the outer loop has run its full count, whether
                    // or not every pass found a slot.
                    break;
                // Type 1 makes two small smoke particles of size 10 to 30, with lifetime 150 to
                // 300 and a narrow expansion of 0.03 to 0.05. All three colour bytes are fixed at
                // 255 rather than drawn, so every particle of this preset gets identical colour
                // values.
                case 1:
                    for (i = 0; i < 2; i++) {
                        for (j = 0; j < psNumParticlesMax; j++) {
                            if (!psAlive[j]) {
                                psAlive[j] = true;
                                // From this case on, psXR is drawn with RandomBetweenFloat; only
                                // type 0 uses the integer draw.
                                psTimer[j] = 0; psXL[j] = xLeft; psXR[j] = RandomBetweenFloat(10, 30);
                                psYT[j] = yTop; psYB[j] = psXR[j];
                                psLifeTime[j] = RandomBetweenInt(150, 300);
                                psExpansion[j] = RandomBetweenFloat(0.03f, 0.05f);
                                psRed[j] = 255; psGreen[j] = 255; psBlue[j] = 255;
                                particle[j] = Content.Load<Texture2D>("Textures\\smoke");
                                break;
                            }
                        }
                    }
                    break;
                // Type 3 makes three pure red particles (255, 0, 0) on SpaceBackRed, with size 100
                // to 200 and lifetime 900 to 1200. The case numbers skip 2, so type 2 reaches
                // default.
                case 3:
                    for (i = 0; i < 3; i++) {
                        for (j = 0; j < psNumParticlesMax; j++) {
                            if (!psAlive[j]) {
                                psAlive[j] = true;
                                psTimer[j] = 0; psXL[j] = xLeft; psXR[j] = RandomBetweenFloat(100, 200);
                                psYT[j] = yTop; psYB[j] = psXR[j];
                                psLifeTime[j] = RandomBetweenInt(900, 1200);
                                psExpansion[j] = RandomBetweenFloat(0.5f, 1);
                                psRed[j] = 255; psGreen[j] = 0; psBlue[j] = 0;
                                particle[j] = Content.Load<Texture2D>("Textures\\SpaceBackRed");
                                break;
                            }
                        }
                    }
                    break;
                // Type 4 makes three white Bits1 particles of size 9 to 17 and lifetime 100 to
                // 600. Type 33 keeps the texture, colour and expansion range but asks for four
                // larger particles (20 to 70) that live 300 to 600.
                case 4:
                    for (i = 0; i < 3; i++) {
                        for (j = 0; j < psNumParticlesMax; j++) {
                            if (!psAlive[j]) {
                                psAlive[j] = true;
                                psTimer[j] = 0; psXL[j] = xLeft; psXR[j] = RandomBetweenFloat(9, 17);
                                psYT[j] = yTop; psYB[j] = psXR[j];
                                psLifeTime[j] = RandomBetweenInt(100, 600);
                                psExpansion[j] = RandomBetweenFloat(0.3f, 1.3f);
                                psRed[j] = 255; psGreen[j] = 255; psBlue[j] = 255;
                                particle[j] = Content.Load<Texture2D>("Textures\\Bits1");
                                break;
                            }
                        }
                    }
                    break;
                // Type 5 uses SpaceBackRed like type 3, but its three particles are short-lived
                // (50 to 130) and their colour is drawn (red 150 to 255, green 70 to 200, blue 70
                // to 255) instead of fixed red.
                case 5:
                    for (i = 0; i < 3; i++) {
                        for (j = 0; j < psNumParticlesMax; j++) {
                            if (!psAlive[j]) {
                                psAlive[j] = true;
                                psTimer[j] = 0; psXL[j] = xLeft; psXR[j] = RandomBetweenFloat(60, 80);
                                psYT[j] = yTop; psYB[j] = psXR[j];
                                psLifeTime[j] = RandomBetweenInt(50, 130);
                                psExpansion[j] = RandomBetweenFloat(0.5f, 1.9f);
                                psRed[j] = (byte)RandomBetweenInt(150, 255); psGreen[j] = (byte)RandomBetweenInt(70, 200); psBlue[j] = (byte)RandomBetweenInt(70, 255);
                                particle[j] = Content.Load<Texture2D>("Textures\\SpaceBackRed");
                                break;
                            }
                        }
                    }
                    break;
                // Type 6 makes three particles of size 90 to 140 and lifetime 80 to 120, with blue
                // fixed at 255 and narrow red (80 to 110) and green (15 to 55) ranges.
                case 6:
                    for (i = 0; i < 3; i++) {
                        for (j = 0; j < psNumParticlesMax; j++) {
                            if (!psAlive[j]) {
                                psAlive[j] = true;
                                psTimer[j] = 0; psXL[j] = xLeft; psXR[j] = RandomBetweenFloat(90, 140);
                                psYT[j] = yTop; psYB[j] = psXR[j];
                                psLifeTime[j] = RandomBetweenInt(80, 120);
                                psExpansion[j] = RandomBetweenFloat(0.1f, 0.9f);
                                psRed[j] = (byte)RandomBetweenInt(80, 110); psGreen[j] = (byte)RandomBetweenInt(15, 55); psBlue[j] = 255;
                                particle[j] = Content.Load<Texture2D>("Textures\\SpaceBackGreenBlueCyanRed");
                                break;
                            }
                        }
                    }
                    break;
                // Type 7 asks for seven smoke particles, tied with type 34 for the largest count
                // here, so one call can claim up to seven slots. Its ranges are size 110 to 290,
                // lifetime 300 to 500, red 250 to 255, green 50 to 90 and blue 20 to 50; type 47
                // reuses these with four particles and a 30 to 100 lifetime.
                case 7:
                    for (i = 0; i < 7; i++) {
                        for (j = 0; j < psNumParticlesMax; j++) {
                            if (!psAlive[j]) {
                                psAlive[j] = true;
                                psTimer[j] = 0; psXL[j] = xLeft; psXR[j] = RandomBetweenFloat(110, 290);
                                psYT[j] = yTop; psYB[j] = psXR[j];
                                psLifeTime[j] = RandomBetweenInt(300, 500);
                                psExpansion[j] = RandomBetweenFloat(0.1f, 0.5f);
                                psRed[j] = (byte)RandomBetweenInt(250, 255); psGreen[j] = (byte)RandomBetweenInt(50, 90); psBlue[j] = (byte)RandomBetweenInt(20, 50);
                                particle[j] = Content.Load<Texture2D>("Textures\\smoke");
                                break;
                            }
                        }
                    }
                    break;
                // Type 8 makes three smokeCyanBlue particles with the narrowest lifetime range in
                // the file, 40 to 50, plus size 20 to 40 and a small 0.01 to 0.1 expansion.
                case 8:
                    for (i = 0; i < 3; i++) {
                        for (j = 0; j < psNumParticlesMax; j++) {
                            if (!psAlive[j]) {
                                psAlive[j] = true;
                                psTimer[j] = 0; psXL[j] = xLeft; psXR[j] = RandomBetweenFloat(20, 40);
                                psYT[j] = yTop; psYB[j] = psXR[j];
                                psLifeTime[j] = RandomBetweenInt(40, 50);
                                psExpansion[j] = RandomBetweenFloat(0.01f, 0.1f);
                                psRed[j] = (byte)RandomBetweenInt(15, 255); psGreen[j] = (byte)RandomBetweenInt(10, 255); psBlue[j] = 255;
                                particle[j] = Content.Load<Texture2D>("Textures\\smokeCyanBlue");
                                break;
                            }
                        }
                    }
                    break;
                // Type 9 makes one smoke particle whose psXR and psYB are fixed values rather than
                // one random draw copied to both, so it is the only preset where neither value
                // varies.
                case 9:
                    for (i = 0; i < 1; i++) {
                        for (j = 0; j < psNumParticlesMax; j++) {
                            if (!psAlive[j]) {
                                psAlive[j] = true;
                                // psXR is fixed at 1280 here, and psYB is set on its own on the
                                // next line, so the two do not match; changing either number
                                // changes every type 9 particle the same way.
                                psTimer[j] = 0; psXL[j] = xLeft; psXR[j] = 1280;
                                psYT[j] = yTop; psYB[j] = 110;
                                psLifeTime[j] = RandomBetweenInt(80, 130);
                                psExpansion[j] = RandomBetweenFloat(0.1f, 0.5f);
                                psRed[j] = (byte)RandomBetweenInt(0, 250); psGreen[j] = (byte)RandomBetweenInt(0, 250); psBlue[j] = (byte)RandomBetweenInt(200, 255);
                                particle[j] = Content.Load<Texture2D>("Textures\\smoke");
                                break;
                            }
                        }
                    }
                    break;
                // Type 10 makes two smoke particles with fixed colour (50, 255, 150), size 40 to
                // 60 and a tight 200 to 220 lifetime.
                case 10:
                    for (i = 0; i < 2; i++) {
                        for (j = 0; j < psNumParticlesMax; j++) {
                            if (!psAlive[j]) {
                                psAlive[j] = true;
                                psTimer[j] = 0; psXL[j] = xLeft; psXR[j] = RandomBetweenFloat(40, 60);
                                psYT[j] = yTop; psYB[j] = psXR[j];
                                psLifeTime[j] = RandomBetweenInt(200, 220);
                                psExpansion[j] = RandomBetweenFloat(0.01f, 0.7f);
                                psRed[j] = 50; psGreen[j] = 255; psBlue[j] = 150;
                                particle[j] = Content.Load<Texture2D>("Textures\\smoke");
                                break;
                            }
                        }
                    }
                    break;
                // Type 11 makes a single particle with the same red 50 and blue 150 as type 10,
                // but with green drawn from 180 to 255, size 50 to 90 and lifetime 100 to 150.
                case 11:
                    for (i = 0; i < 1; i++) {
                        for (j = 0; j < psNumParticlesMax; j++) {
                            if (!psAlive[j]) {
                                psAlive[j] = true;
                                psTimer[j] = 0; psXL[j] = xLeft; psXR[j] = RandomBetweenFloat(50, 90);
                                psYT[j] = yTop; psYB[j] = psXR[j];
                                psLifeTime[j] = RandomBetweenInt(100, 150);
                                psExpansion[j] = RandomBetweenFloat(0.2f, 0.6f);
                                psRed[j] = 50; psGreen[j] = (byte)RandomBetweenInt(180, 255); psBlue[j] = 150;
                                particle[j] = Content.Load<Texture2D>("Textures\\smoke");
                                break;
                            }
                        }
                    }
                    break;
                // Type 12 makes one long-lived smoke particle (900 to 1100) of size 90 to 160,
                // with red 100 to 140, green 10 to 20 and blue 170 to 255.
                case 12:
                    for (i = 0; i < 1; i++) {
                        for (j = 0; j < psNumParticlesMax; j++) {
                            if (!psAlive[j]) {
                                psAlive[j] = true;
                                psTimer[j] = 0; psXL[j] = xLeft; psXR[j] = RandomBetweenFloat(90, 160);
                                psYT[j] = yTop; psYB[j] = psXR[j];
                                psLifeTime[j] = RandomBetweenInt(900, 1100);
                                psExpansion[j] = RandomBetweenFloat(0.1f, 1.4f);
                                psRed[j] = (byte)RandomBetweenInt(100, 140); psGreen[j] = (byte)RandomBetweenInt(10, 20); psBlue[j] = (byte)RandomBetweenInt(170, 255);
                                particle[j] = Content.Load<Texture2D>("Textures\\smoke");
                                break;
                            }
                        }
                    }
                    break;
                // Type 13 makes two smoke particles of size 70 to 150 and lifetime 400 to 800,
                // with red fixed at 255, green 50 to 90 and blue 0. Type 14 has no case and
                // reaches default.
                case 13:
                    for (i = 0; i < 2; i++) {
                        for (j = 0; j < psNumParticlesMax; j++) {
                            if (!psAlive[j]) {
                                psAlive[j] = true;
                                psTimer[j] = 0; psXL[j] = xLeft; psXR[j] = RandomBetweenFloat(70, 150);
                                psYT[j] = yTop; psYB[j] = psXR[j];
                                psLifeTime[j] = RandomBetweenInt(400, 800);
                                psExpansion[j] = RandomBetweenFloat(0.1f, 1.4f);
                                psRed[j] = 255; psGreen[j] = (byte)RandomBetweenInt(50, 90); psBlue[j] = 0;
                                particle[j] = Content.Load<Texture2D>("Textures\\smoke");
                                break;
                            }
                        }
                    }
                    break;
                // Type 15 makes one small GreenTrail1 particle of size 10 to 20 and lifetime 50 to
                // 100. Type 30 is the same preset except that blue is 160 instead of 182; types 16
                // to 19 have no case.
                case 15:
                    for (i = 0; i < 1; i++) {
                        for (j = 0; j < psNumParticlesMax; j++) {
                            if (!psAlive[j]) {
                                psAlive[j] = true;
                                psTimer[j] = 0; psXL[j] = xLeft; psXR[j] = RandomBetweenFloat(10, 20);
                                psYT[j] = yTop; psYB[j] = psXR[j];
                                psLifeTime[j] = RandomBetweenInt(50, 100);
                                psExpansion[j] = RandomBetweenFloat(0.1f, 0.9f);
                                psRed[j] = 180; psGreen[j] = 255; psBlue[j] = 182;
                                particle[j] = Content.Load<Texture2D>("Textures\\GreenTrail1");
                                break;
                            }
                        }
                    }
                    break;
                // Type 20 makes one particle on SpaceBackGreenBlueCyanRed with size 50 to 90 and
                // lifetime 50 to 100, red fixed at 255, and green and blue each drawn from 0 to
                // 250.
                case 20:
                    for (i = 0; i < 1; i++) {
                        for (j = 0; j < psNumParticlesMax; j++) {
                            if (!psAlive[j]) {
                                psAlive[j] = true;
                                psTimer[j] = 0; psXL[j] = xLeft; psXR[j] = RandomBetweenFloat(50, 90);
                                psYT[j] = yTop; psYB[j] = psXR[j];
                                psLifeTime[j] = RandomBetweenInt(50, 100);
                                psExpansion[j] = RandomBetweenFloat(0.1f, 1.4f);
                                psRed[j] = 255; psGreen[j] = (byte)RandomBetweenInt(0, 250); psBlue[j] = (byte)RandomBetweenInt(0, 250);
                                particle[j] = Content.Load<Texture2D>("Textures\\SpaceBackGreenBlueCyanRed");
                                break;
                            }
                        }
                    }
                    break;
                // Type 21 makes one white smoke particle that is large (100 to 250) and long-lived
                // (900 to 1200) but has a small 0.1 to 0.2 expansion.
                case 21:
                    for (i = 0; i < 1; i++) {
                        for (j = 0; j < psNumParticlesMax; j++) {
                            if (!psAlive[j]) {
                                psAlive[j] = true;
                                psTimer[j] = 0; psXL[j] = xLeft; psXR[j] = RandomBetweenFloat(100, 250);
                                psYT[j] = yTop; psYB[j] = psXR[j];
                                psLifeTime[j] = RandomBetweenInt(900, 1200);
                                psExpansion[j] = RandomBetweenFloat(0.1f, 0.2f);
                                psRed[j] = 255; psGreen[j] = 255; psBlue[j] = 255;
                                particle[j] = Content.Load<Texture2D>("Textures\\smoke");
                                break;
                            }
                        }
                    }
                    break;
                // Type 22 asks for four particles of size 10 to 160 and lifetime 80 to 100, with
                // expansion up to 2.9. Type 23 copies every range but draws three particles on the
                // Fire texture instead.
                case 22:
                    for (i = 0; i < 4; i++) {
                        for (j = 0; j < psNumParticlesMax; j++) {
                            if (!psAlive[j]) {
                                psAlive[j] = true;
                                psTimer[j] = 0; psXL[j] = xLeft; psXR[j] = RandomBetweenFloat(10, 160);
                                psYT[j] = yTop; psYB[j] = psXR[j];
                                psLifeTime[j] = RandomBetweenInt(80, 100);
                                psExpansion[j] = RandomBetweenFloat(0.1f, 2.9f);
                                psRed[j] = (byte)RandomBetweenInt(80, 255); psGreen[j] = (byte)RandomBetweenInt(15, 255); psBlue[j] = 255;
                                particle[j] = Content.Load<Texture2D>("Textures\\SpaceBackGreenBlueCyan");
                                break;
                            }
                        }
                    }
                    break;
                // Type 23 uses the type 22 ranges with three Fire particles. Type 41 also uses
                // Fire, but with one much larger particle (150 to 360) and its own colour ranges.
                case 23:
                    for (i = 0; i < 3; i++) {
                        for (j = 0; j < psNumParticlesMax; j++) {
                            if (!psAlive[j]) {
                                psAlive[j] = true;
                                psTimer[j] = 0; psXL[j] = xLeft; psXR[j] = RandomBetweenFloat(10, 160);
                                psYT[j] = yTop; psYB[j] = psXR[j];
                                psLifeTime[j] = RandomBetweenInt(80, 100);
                                psExpansion[j] = RandomBetweenFloat(0.1f, 2.9f);
                                psRed[j] = (byte)RandomBetweenInt(80, 255); psGreen[j] = (byte)RandomBetweenInt(15, 255); psBlue[j] = 255;
                                particle[j] = Content.Load<Texture2D>("Textures\\Fire");
                                break;
                            }
                        }
                    }
                    break;
                // Type 24 makes two BlueTrail particles whose psYB is set from psXR minus 10
                // instead of copied, so the pair differs.
                case 24:
                    for (i = 0; i < 2; i++) {
                        for (j = 0; j < psNumParticlesMax; j++) {
                            if (!psAlive[j]) {
                                psAlive[j] = true;
                                psTimer[j] = 0; psXL[j] = xLeft; psXR[j] = RandomBetweenFloat(20, 40);
                                // Worked example: a psXR draw of 30 gives psYB 20. Since psXR
                                // ranges over 20 to 40 here, psYB lands in 10 to 30 and never goes
                                // below 10.
                                psYT[j] = yTop; psYB[j] = psXR[j] - 10;
                                psLifeTime[j] = RandomBetweenInt(100, 150);
                                psExpansion[j] = RandomBetweenFloat(0.1f, 0.2f);
                                psRed[j] = 255; psGreen[j] = (byte)RandomBetweenInt(10, 255); psBlue[j] = 255;
                                particle[j] = Content.Load<Texture2D>("Textures\\BlueTrail");
                                break;
                            }
                        }
                    }
                    break;
                // Type 25 makes one BlueTrail particle with psYB equal to psXR, size 20 to 50,
                // lifetime 70 to 180, red 18 to 255, green 10 to 255 and blue 255.
                case 25:
                    for (i = 0; i < 1; i++) {
                        for (j = 0; j < psNumParticlesMax; j++) {
                            if (!psAlive[j]) {
                                psAlive[j] = true;
                                psTimer[j] = 0; psXL[j] = xLeft; psXR[j] = RandomBetweenFloat(20, 50);
                                psYT[j] = yTop; psYB[j] = psXR[j];
                                psLifeTime[j] = RandomBetweenInt(70, 180);
                                psExpansion[j] = RandomBetweenFloat(0.1f, 0.9f);
                                psRed[j] = (byte)RandomBetweenInt(18, 255); psGreen[j] = (byte)RandomBetweenInt(10, 255); psBlue[j] = 255;
                                particle[j] = Content.Load<Texture2D>("Textures\\BlueTrail");
                                break;
                            }
                        }
                    }
                    break;
                // Type 26 makes five smokeBlue particles with lifetime 60 to 80 and a very small
                // 0.01 to 0.02 expansion. Type 34 reuses the colour, texture and expansion ranges
                // with seven particles, size 10 to 30 and lifetime 20 to 110.
                case 26:
                    for (i = 0; i < 5; i++) {
                        for (j = 0; j < psNumParticlesMax; j++) {
                            if (!psAlive[j]) {
                                psAlive[j] = true;
                                psTimer[j] = 0; psXL[j] = xLeft; psXR[j] = RandomBetweenFloat(20, 40);
                                psYT[j] = yTop; psYB[j] = psXR[j];
                                psLifeTime[j] = RandomBetweenInt(60, 80);
                                psExpansion[j] = RandomBetweenFloat(0.01f, 0.02f);
                                psRed[j] = 0; psGreen[j] = (byte)RandomBetweenInt(180, 255); psBlue[j] = 255;
                                particle[j] = Content.Load<Texture2D>("Textures\\smokeBlue");
                                break;
                            }
                        }
                    }
                    break;
                // Type 27 makes two SmokeGreen3 particles with green fixed at 255 and red at 0,
                // blue drawn from 18 to 255, and size 20 to 110.
                case 27:
                    for (i = 0; i < 2; i++) {
                        for (j = 0; j < psNumParticlesMax; j++) {
                            if (!psAlive[j]) {
                                psAlive[j] = true;
                                psTimer[j] = 0; psXL[j] = xLeft; psXR[j] = RandomBetweenFloat(20, 110);
                                psYT[j] = yTop; psYB[j] = psXR[j];
                                psLifeTime[j] = RandomBetweenInt(60, 80);
                                psExpansion[j] = RandomBetweenFloat(0.01f, 0.02f);
                                psRed[j] = 0; psGreen[j] = 255; psBlue[j] = (byte)RandomBetweenInt(18, 255);
                                particle[j] = Content.Load<Texture2D>("Textures\\SmokeGreen3");
                                break;
                            }
                        }
                    }
                    break;
                // Type 28 makes two GreenTrail1 particles of size 30 to 100 and lifetime 30 to 60,
                // with green and blue at 255 and red 18 to 255. Type 39 is close, with size 10 to
                // 35 and lifetime 30 to 130.
                case 28:
                    for (i = 0; i < 2; i++) {
                        for (j = 0; j < psNumParticlesMax; j++) {
                            if (!psAlive[j]) {
                                psAlive[j] = true;
                                psTimer[j] = 0; psXL[j] = xLeft; psXR[j] = RandomBetweenFloat(30, 100);
                                psYT[j] = yTop; psYB[j] = psXR[j];
                                psLifeTime[j] = RandomBetweenInt(30, 60);
                                psExpansion[j] = RandomBetweenFloat(0.1f, 0.9f);
                                psRed[j] = (byte)RandomBetweenInt(18, 255); psGreen[j] = 255; psBlue[j] = 255;
                                particle[j] = Content.Load<Texture2D>("Textures\\GreenTrail1");
                                break;
                            }
                        }
                    }
                    break;
                // Type 29 makes two GreenTrail1 particles with the shortest lifetime range in the
                // file, 10 to 30, which it shares with type 46.
                case 29:
                    for (i = 0; i < 2; i++) {
                        for (j = 0; j < psNumParticlesMax; j++) {
                            if (!psAlive[j]) {
                                psAlive[j] = true;
                                psTimer[j] = 0; psXL[j] = xLeft; psXR[j] = RandomBetweenFloat(10, 90);
                                psYT[j] = yTop; psYB[j] = psXR[j];
                                psLifeTime[j] = RandomBetweenInt(10, 30);
                                psExpansion[j] = RandomBetweenFloat(0.1f, 0.9f);
                                psRed[j] = (byte)RandomBetweenInt(80, 110); psGreen[j] = 255; psBlue[j] = (byte)RandomBetweenInt(50, 100);
                                particle[j] = Content.Load<Texture2D>("Textures\\GreenTrail1");
                                break;
                            }
                        }
                    }
                    break;
                // Type 30 repeats type 15 except that blue is 160, so editing one of the two
                // presets leaves the other unchanged.
                case 30:
                    for (i = 0; i < 1; i++) {
                        for (j = 0; j < psNumParticlesMax; j++) {
                            if (!psAlive[j]) {
                                psAlive[j] = true;
                                psTimer[j] = 0; psXL[j] = xLeft; psXR[j] = RandomBetweenFloat(10, 20);
                                psYT[j] = yTop; psYB[j] = psXR[j];
                                psLifeTime[j] = RandomBetweenInt(50, 100);
                                psExpansion[j] = RandomBetweenFloat(0.1f, 0.9f);
                                psRed[j] = 180; psGreen[j] = 255; psBlue[j] = 160;
                                particle[j] = Content.Load<Texture2D>("Textures\\GreenTrail1");
                                break;
                            }
                        }
                    }
                    break;
                // Type 31 makes one pure red RedExp particle of size 10 to 15 and lifetime 50 to
                // 100.
                case 31:
                    for (i = 0; i < 1; i++) {
                        for (j = 0; j < psNumParticlesMax; j++) {
                            if (!psAlive[j]) {
                                psAlive[j] = true;
                                psTimer[j] = 0; psXL[j] = xLeft; psXR[j] = RandomBetweenFloat(10, 15);
                                psYT[j] = yTop; psYB[j] = psXR[j];
                                psLifeTime[j] = RandomBetweenInt(50, 100);
                                psExpansion[j] = RandomBetweenFloat(0.1f, 0.9f);
                                psRed[j] = 255; psGreen[j] = 0; psBlue[j] = 0;
                                particle[j] = Content.Load<Texture2D>("Textures\\RedExp");
                                break;
                            }
                        }
                    }
                    break;
                // Type 32 makes two white BlueExp particles of size 10 to 90 and lifetime 30 to
                // 50.
                case 32:
                    for (i = 0; i < 2; i++) {
                        for (j = 0; j < psNumParticlesMax; j++) {
                            if (!psAlive[j]) {
                                psAlive[j] = true;
                                psTimer[j] = 0; psXL[j] = xLeft; psXR[j] = RandomBetweenFloat(10, 90);
                                psYT[j] = yTop; psYB[j] = psXR[j];
                                psLifeTime[j] = RandomBetweenInt(30, 50);
                                psExpansion[j] = RandomBetweenFloat(0.1f, 0.9f);
                                psRed[j] = 255; psGreen[j] = 255; psBlue[j] = 255;
                                particle[j] = Content.Load<Texture2D>("Textures\\BlueExp");
                                break;
                            }
                        }
                    }
                    break;
                // Type 33 makes four white Bits1 particles; see type 4 for the ranges the two
                // share.
                case 33:
                    for (i = 0; i < 4; i++) {
                        for (j = 0; j < psNumParticlesMax; j++) {
                            if (!psAlive[j]) {
                                psAlive[j] = true;
                                psTimer[j] = 0; psXL[j] = xLeft; psXR[j] = RandomBetweenFloat(20, 70);
                                psYT[j] = yTop; psYB[j] = psXR[j];
                                psLifeTime[j] = RandomBetweenInt(300, 600);
                                psExpansion[j] = RandomBetweenFloat(0.3f, 1.3f);
                                psRed[j] = 255; psGreen[j] = 255; psBlue[j] = 255;
                                particle[j] = Content.Load<Texture2D>("Textures\\Bits1");
                                break;
                            }
                        }
                    }
                    break;
                // Type 34 asks for seven particles, so in a nearly full pool the later passes are
                // the ones that find no slot and are dropped.
                case 34:
                    for (i = 0; i < 7; i++) {
                        for (j = 0; j < psNumParticlesMax; j++) {
                            if (!psAlive[j]) {
                                psAlive[j] = true;
                                psTimer[j] = 0; psXL[j] = xLeft; psXR[j] = RandomBetweenFloat(10, 30);
                                psYT[j] = yTop; psYB[j] = psXR[j];
                                psLifeTime[j] = RandomBetweenInt(20, 110);
                                psExpansion[j] = RandomBetweenFloat(0.01f, 0.02f);
                                psRed[j] = 0; psGreen[j] = (byte)RandomBetweenInt(180, 255); psBlue[j] = 255;
                                particle[j] = Content.Load<Texture2D>("Textures\\smokeBlue");
                                break;
                            }
                        }
                    }
                    break;
                // Type 35 makes one particle with the widest ranges here: size 10 to 320 and
                // expansion 0.1 to 10.0. That expansion bound is more than three times the next
                // highest, 2.9.
                case 35:
                    for (i = 0; i < 1; i++) {
                        for (j = 0; j < psNumParticlesMax; j++) {
                            if (!psAlive[j]) {
                                psAlive[j] = true;
                                psTimer[j] = 0; psXL[j] = xLeft; psXR[j] = RandomBetweenFloat(10, 320);
                                psYT[j] = yTop; psYB[j] = psXR[j];
                                psLifeTime[j] = RandomBetweenInt(80, 160);
                                psExpansion[j] = RandomBetweenFloat(0.1f, 10.0f);
                                psRed[j] = (byte)RandomBetweenInt(180, 255); psGreen[j] = (byte)RandomBetweenInt(15, 255); psBlue[j] = 255;
                                particle[j] = Content.Load<Texture2D>("Textures\\SpaceBackGreenBlueCyan");
                                break;
                            }
                        }
                    }
                    break;
                // Type 37 makes one BlueExp particle with the largest random size draw, 500 to
                // 1000, with blue fixed at 255 over low red and green of 10 to 50. Type 36 has no
                // case.
                case 37:
                    for (i = 0; i < 1; i++) {
                        for (j = 0; j < psNumParticlesMax; j++) {
                            if (!psAlive[j]) {
                                psAlive[j] = true;
                                psTimer[j] = 0; psXL[j] = xLeft; psXR[j] = RandomBetweenFloat(500, 1000);
                                psYT[j] = yTop; psYB[j] = psXR[j];
                                psLifeTime[j] = RandomBetweenInt(100, 300);
                                psExpansion[j] = RandomBetweenFloat(0.1f, 0.9f);
                                psRed[j] = (byte)RandomBetweenInt(10, 50); psGreen[j] = (byte)RandomBetweenInt(10, 50); psBlue[j] = 255;
                                particle[j] = Content.Load<Texture2D>("Textures\\BlueExp");
                                break;
                            }
                        }
                    }
                    break;
                // Type 38 makes two white BlueExp particles of size 10 to 15, like type 31, with
                // lifetime 50 to 100.
                case 38:
                    for (i = 0; i < 2; i++) {
                        for (j = 0; j < psNumParticlesMax; j++) {
                            if (!psAlive[j]) {
                                psAlive[j] = true;
                                psTimer[j] = 0; psXL[j] = xLeft; psXR[j] = RandomBetweenFloat(10, 15);
                                psYT[j] = yTop; psYB[j] = psXR[j];
                                psLifeTime[j] = RandomBetweenInt(50, 100);
                                psExpansion[j] = RandomBetweenFloat(0.1f, 0.9f);
                                psRed[j] = 255; psGreen[j] = 255; psBlue[j] = 255;
                                particle[j] = Content.Load<Texture2D>("Textures\\BlueExp");
                                break;
                            }
                        }
                    }
                    break;
                // Type 39 makes two GreenTrail1 particles with green and blue at 255, red 18 to
                // 255, size 10 to 35 and lifetime 30 to 130.
                case 39:
                    for (i = 0; i < 2; i++) {
                        for (j = 0; j < psNumParticlesMax; j++) {
                            if (!psAlive[j]) {
                                psAlive[j] = true;
                                psTimer[j] = 0; psXL[j] = xLeft; psXR[j] = RandomBetweenFloat(10, 35);
                                psYT[j] = yTop; psYB[j] = psXR[j];
                                psLifeTime[j] = RandomBetweenInt(30, 130);
                                psExpansion[j] = RandomBetweenFloat(0.1f, 0.9f);
                                psRed[j] = (byte)RandomBetweenInt(18, 255); psGreen[j] = 255; psBlue[j] = 255;
                                particle[j] = Content.Load<Texture2D>("Textures\\GreenTrail1");
                                break;
                            }
                        }
                    }
                    break;
                // Type 40 makes one particle with the type 0 colour, lifetime, expansion and
                // texture ranges, but draws psXR as a float from 150 to 390.
                case 40:
                    for (i = 0; i < 1; i++) {
                        for (j = 0; j < psNumParticlesMax; j++) {
                            if (!psAlive[j]) {
                                psAlive[j] = true;
                                psTimer[j] = 0; psXL[j] = xLeft; psXR[j] = RandomBetweenFloat(150, 390);
                                psYT[j] = yTop; psYB[j] = psXR[j];
                                psLifeTime[j] = RandomBetweenInt(900, 1200);
                                psExpansion[j] = RandomBetweenFloat(0.1f, 1.9f);
                                psRed[j] = (byte)RandomBetweenInt(50, 255); psGreen[j] = (byte)RandomBetweenInt(10, 255); psBlue[j] = (byte)RandomBetweenInt(70, 255);
                                particle[j] = Content.Load<Texture2D>("Textures\\SpaceBackGreenBlueCyan");
                                break;
                            }
                        }
                    }
                    break;
                // Type 41 makes one Fire particle of size 150 to 360 and lifetime 80 to 100, with
                // expansion up to 2.9, red 255, green 15 to 255 and blue 50 to 255. Type 42 has no
                // case.
                case 41:
                    for (i = 0; i < 1; i++) {
                        for (j = 0; j < psNumParticlesMax; j++) {
                            if (!psAlive[j]) {
                                psAlive[j] = true;
                                psTimer[j] = 0; psXL[j] = xLeft; psXR[j] = RandomBetweenFloat(150, 360);
                                psYT[j] = yTop; psYB[j] = psXR[j];
                                psLifeTime[j] = RandomBetweenInt(80, 100);
                                psExpansion[j] = RandomBetweenFloat(0.1f, 2.9f);
                                psRed[j] = 255; psGreen[j] = (byte)RandomBetweenInt(15, 255); psBlue[j] = (byte)RandomBetweenInt(50, 255);
                                particle[j] = Content.Load<Texture2D>("Textures\\Fire");
                                break;
                            }
                        }
                    }
                    break;
                // Type 43 makes three SmokeCyanBlue particles of size 10 to 150 with a short 10 to
                // 50 lifetime.
                case 43:
                    for (i = 0; i < 3; i++) {
                        for (j = 0; j < psNumParticlesMax; j++) {
                            if (!psAlive[j]) {
                                psAlive[j] = true;
                                psTimer[j] = 0; psXL[j] = xLeft; psXR[j] = RandomBetweenFloat(10, 150);
                                psYT[j] = yTop; psYB[j] = psXR[j];
                                psLifeTime[j] = RandomBetweenInt(10, 50);
                                psExpansion[j] = RandomBetweenFloat(0.1f, 0.9f);
                                psRed[j] = (byte)RandomBetweenInt(100, 255); psGreen[j] = (byte)RandomBetweenInt(100, 255); psBlue[j] = 255;
                                particle[j] = Content.Load<Texture2D>("Textures\\SmokeCyanBlue");
                                break;
                            }
                        }
                    }
                    break;
                // Type 44 makes two FireExp particles with lifetime 50 to 70, red fixed at 255,
                // and green and blue each drawn over the full 0 to 255 byte range.
                case 44:
                    for (i = 0; i < 2; i++) {
                        for (j = 0; j < psNumParticlesMax; j++) {
                            if (!psAlive[j]) {
                                psAlive[j] = true;
                                psTimer[j] = 0; psXL[j] = xLeft; psXR[j] = RandomBetweenFloat(50, 90);
                                psYT[j] = yTop; psYB[j] = psXR[j];
                                psLifeTime[j] = RandomBetweenInt(50, 70);
                                psExpansion[j] = RandomBetweenFloat(0.5f, 1.4f);
                                psRed[j] = 255; psGreen[j] = (byte)RandomBetweenInt(0, 255); psBlue[j] = (byte)RandomBetweenInt(0, 255);
                                particle[j] = Content.Load<Texture2D>("Textures\\FireExp");
                                break;
                            }
                        }
                    }
                    break;
                // Type 45 makes two SmokeGold1 particles with psYB 10 below psXR, as in type 24.
                // Here psXR ranges over 20 to 35, so psYB ranges over 10 to 25.
                case 45:
                    for (i = 0; i < 2; i++) {
                        for (j = 0; j < psNumParticlesMax; j++) {
                            if (!psAlive[j]) {
                                psAlive[j] = true;
                                psTimer[j] = 0; psXL[j] = xLeft; psXR[j] = RandomBetweenFloat(20, 35);
                                psYT[j] = yTop; psYB[j] = psXR[j] - 10;
                                psLifeTime[j] = RandomBetweenInt(100, 300);
                                psExpansion[j] = RandomBetweenFloat(0.1f, 0.2f);
                                psRed[j] = 255; psGreen[j] = (byte)RandomBetweenInt(10, 255); psBlue[j] = (byte)RandomBetweenInt(10, 255);
                                particle[j] = Content.Load<Texture2D>("Textures\\SmokeGold1");
                                break;
                            }
                        }
                    }
                    break;
                // Type 46 makes two BlueTrail particles with lifetime 10 to 30, red 120 to 255,
                // green 100 to 255 and blue 255.
                case 46:
                    for (i = 0; i < 2; i++) {
                        for (j = 0; j < psNumParticlesMax; j++) {
                            if (!psAlive[j]) {
                                psAlive[j] = true;
                                psTimer[j] = 0; psXL[j] = xLeft; psXR[j] = RandomBetweenFloat(20, 50);
                                psYT[j] = yTop; psYB[j] = psXR[j];
                                psLifeTime[j] = RandomBetweenInt(10, 30);
                                psExpansion[j] = RandomBetweenFloat(0.1f, 0.9f);
                                psRed[j] = (byte)RandomBetweenInt(120, 255); psGreen[j] = (byte)RandomBetweenInt(100, 255); psBlue[j] = 255;
                                particle[j] = Content.Load<Texture2D>("Textures\\BlueTrail");
                                break;
                            }
                        }
                    }
                    break;
                // Type 47 is the highest case number, so any larger type reaches default. It
                // reuses type 7's size, expansion, colour and texture ranges with four particles
                // and a shorter 30 to 100 lifetime.
                case 47:
                    for (i = 0; i < 4; i++) {
                        for (j = 0; j < psNumParticlesMax; j++) {
                            if (!psAlive[j]) {
                                psAlive[j] = true;
                                psTimer[j] = 0; psXL[j] = xLeft; psXR[j] = RandomBetweenFloat(110, 290);
                                psYT[j] = yTop; psYB[j] = psXR[j];
                                psLifeTime[j] = RandomBetweenInt(30, 100);
                                psExpansion[j] = RandomBetweenFloat(0.1f, 0.5f);
                                psRed[j] = (byte)RandomBetweenInt(250, 255); psGreen[j] = (byte)RandomBetweenInt(50, 90); psBlue[j] = (byte)RandomBetweenInt(20, 50);
                                particle[j] = Content.Load<Texture2D>("Textures\\smoke");
                                break;
                            }
                        }
                    }
                    // C# does not let a non-empty switch section fall through into the next one,
                    // so each section, including this last one, has to end with a break or return.
                    break;
            }
        }//ParticleInitiate
    }
}
