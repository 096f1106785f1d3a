/*
 * Prepares the briefing screen that comes before a mission. It stops the first music cue, resets
 * the music counters and volume, loads story text, and fills up to three display slots with a
 * model, a name, a spin value and a label position. It then starts a new cue and switches the game
 * state to the briefing. In trial mode, one fixed story file and one fixed ship set are used.
 * Otherwise the current level plus one selects both the story file and the switch case, so text
 * and ships stay matched. All results are written into Game1 fields rather than returned, and
 * currentState is assigned last, after every other field.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;

namespace IxriTia
{
	public partial class Game1 : Microsoft.Xna.Framework.Game
	{
		#region Brief Methods

		/// <summary>
		/// Takes no arguments. Its inputs are Guide.IsTrialMode, GamePublicVariables.currentLevel,
		/// missionFailed and the current music fields. Each display slot i is described by four
		/// parallel entries at the same index: esShipObject[i], esRotationY[i], briefShipName[i]
		/// and briefShipPos[i]. A case assigns only slots 0 to briefModelsToDraw - 1. Higher slots
		/// are not touched and keep whatever an earlier call stored there, so briefModelsToDraw is
		/// the count that tells which slots this call filled. Every call creates new GameObject
		/// instances and calls Content.Load for each model name; ContentManager hands back its
		/// cached asset for a name it has already loaded.
		/// </summary>
		public void BriefingSetUp()
		{
			// The flag guards StopMusic so it is only called for a cue this code recorded as
			// playing.
			if (musicCuePlaying[0])
			{
				// The stop has to happen before the end of the method, where musicCue[0] is
				// overwritten with a new cue. Without it, the array entry would be replaced while
				// the earlier cue was still sounding.
				StopMusic(musicCue[0]);
				// Cleared right after the stop so the flag matches the cue again, even though it
				// is set back to true at the end of the method.
				musicCuePlaying[0] = false;
			}
			// The music counters are reset to their starting values. musicWaveCounter gets 30, the
			// same index used on musicWaveFile when the new cue is played at the end of the
			// method.
			musicGamePlayTimer = 0;
			musicTime = 0;
			musicWaveCounter = 30;
			// Copies musicFadeVolume into the shared volume and applies it to the whole music
			// category. This happens before the new cue is started at the end of the method.
			GamePublicVariables.musicVolume = musicFadeVolume;
			musicCategory.SetVolume(GamePublicVariables.musicVolume);

			// Guide.IsTrialMode is the XNA GamerServices flag that is true while the game runs as
			// a trial. In this branch the level number is not read at all.
			if (Guide.IsTrialMode) //IS TRIAL MODE
			{
				// Story file 29 is one past the highest switch case (28) used in the full game.
				// briefCurrentPage is not assigned in this branch, so it keeps its earlier value.
				ReadStoryFile(29);

				// The column layout used throughout the method: slot 0 sits left at world x -100
				// with its label at screen (570, 560); slot 1 is in the middle at x 400 with its
				// label at (780, 560); slot 2 is on the right at x 900 with its label at (990,
				// 560). Most entries share world y -390 and z 0.
				esShipObject[0] = new GameObject();
				esShipObject[0].model = Content.Load<Model>("Models\\Fighter5Display");
				// Only the Y axis is turned: 90 degrees becomes about 1.5708 radians through
				// MathHelper.ToRadians, while X and Z stay 0. Most slots in the method use this
				// same rotation.
				esShipObject[0].rotation = new Vector3(MathHelper.ToRadians(0), MathHelper.ToRadians(90), 0);
				esShipObject[0].scale = 7;
				// The spin value lives in esRotationY, not in the GameObject. It must therefore be
				// written at the same index as the object it goes with.
				esRotationY[0] = -0.02f;
				esShipObject[0].position = new Vector3(-100, -390, 0);
				briefShipName[0] = "TAU FIGHTER";
				briefShipPos[0] = new Vector2(570, 560);

				// The middle slot uses scale 20 for this model, against 7 for the two fighters
				// beside it.
				esShipObject[1] = new GameObject();
				esShipObject[1].model = Content.Load<Model>("Models\\AC3D_AttractorGreen");
				esShipObject[1].rotation = new Vector3(MathHelper.ToRadians(0), MathHelper.ToRadians(90), 0);
				esShipObject[1].scale = 20;
				esRotationY[1] = 0.02f;
				esShipObject[1].position = new Vector3(400, -390, 0);
				briefShipName[1] = "ATTRACTOR";
				briefShipPos[1] = new Vector2(780, 560);

				// The third slot fills the right column. With slots 0 to 2 assigned,
				// briefModelsToDraw below is set to 3.
				esShipObject[2] = new GameObject();
				esShipObject[2].model = Content.Load<Model>("Models\\Fighter62");
				esShipObject[2].rotation = new Vector3(MathHelper.ToRadians(0), MathHelper.ToRadians(90), 0);
				esShipObject[2].scale = 7;
				esRotationY[2] = 0.01f;
				esShipObject[2].position = new Vector3(900, -390, 0);
				briefShipName[2] = "RHO FIGHTER";
				briefShipPos[2] = new Vector2(990, 560);

				// drawBriefModel is false here and in cases 0 and 28, and true in every other
				// case. briefModelsToDraw is still 3, so the slots are filled even when the flag
				// is off.
				drawBriefModel = false;
				briefModelsToDraw = 3;

				// instStart and instEnd get 0 and 16 in both branches, independent of the level.
				instStart = 0;
				instEnd = 16;
			}
			else //NOT TRIAL MODE
			{
				// Only a failed attempt while currentLevel is -1 opens the briefing on page 1. Any
				// other level, or no failure, starts on page 0.
				if (GamePublicVariables.currentLevel == -1 && missionFailed == true)
					briefCurrentPage = 1;
				else
					briefCurrentPage = 0;
				// currentLevel is offset by one, so level -1 reads story file 0 and level 0 reads
				// file 1. The switch below uses the same offset: for example, currentLevel 3 loads
				// story file 4 and takes case 4.
				ReadStoryFile(GamePublicVariables.currentLevel + 1);


				instStart = 0;
				instEnd = 16;

				// The cases cover 0 through 28. A value outside that range matches no case. The
				// slots, drawBriefModel and briefModelsToDraw then keep what an earlier call left
				// in them.
				switch (GamePublicVariables.currentLevel + 1)
				{
					// Case 0 is reached when currentLevel is -1. Case 0 and case 28 assign
					// identical values, including drawBriefModel false.
					case 0:
						esShipObject[0] = new GameObject();
						esShipObject[0].model = Content.Load<Model>("Models\\AC3D_Ship3");
						esShipObject[0].rotation = new Vector3(MathHelper.ToRadians(0), MathHelper.ToRadians(90), 0);
						esShipObject[0].scale = 7;
						esRotationY[0] = -0.02f;
						esShipObject[0].position = new Vector3(-100, -390, 0);
						briefShipName[0] = "OMEGA";
						briefShipPos[0] = new Vector2(570, 560);

						esShipObject[1] = new GameObject();
						esShipObject[1].model = Content.Load<Model>("Models\\AC3D_Ship22");
						esShipObject[1].rotation = new Vector3(MathHelper.ToRadians(0), MathHelper.ToRadians(90), 0);
						esShipObject[1].scale = 12;
						esRotationY[1] = 0.02f;
						esShipObject[1].position = new Vector3(400, -390, 0);
						briefShipName[1] = "OMICRON";
						briefShipPos[1] = new Vector2(780, 560);

						esShipObject[2] = new GameObject();
						esShipObject[2].model = Content.Load<Model>("Models\\Fighter5Display");
						esShipObject[2].rotation = new Vector3(MathHelper.ToRadians(0), MathHelper.ToRadians(90), 0);
						esShipObject[2].scale = 7;
						esRotationY[2] = -0.01f;
						esShipObject[2].position = new Vector3(900, -390, 0);
						briefShipName[2] = "TAU FIGHTER";
						briefShipPos[2] = new Vector2(990, 560);

						drawBriefModel = false;
						briefModelsToDraw = 3;
						break;
					// Same three models, scales, spins and positions as case 0. The only
					// difference is that drawBriefModel is set to true.
					case 1:
						esShipObject[0] = new GameObject();
						esShipObject[0].model = Content.Load<Model>("Models\\AC3D_Ship3");
						esShipObject[0].rotation = new Vector3(MathHelper.ToRadians(0), MathHelper.ToRadians(90), 0);
						esShipObject[0].scale = 7;
						esRotationY[0] = -0.02f;
						esShipObject[0].position = new Vector3(-100, -390, 0);
						briefShipName[0] = "OMEGA";
						briefShipPos[0] = new Vector2(570, 560);

						esShipObject[1] = new GameObject();
						esShipObject[1].model = Content.Load<Model>("Models\\AC3D_Ship22");
						esShipObject[1].rotation = new Vector3(MathHelper.ToRadians(0), MathHelper.ToRadians(90), 0);
						esShipObject[1].scale = 12;
						esRotationY[1] = 0.02f;
						esShipObject[1].position = new Vector3(400, -390, 0);
						briefShipName[1] = "OMICRON";
						briefShipPos[1] = new Vector2(780, 560);

						esShipObject[2] = new GameObject();
						esShipObject[2].model = Content.Load<Model>("Models\\Fighter5Display");
						esShipObject[2].rotation = new Vector3(MathHelper.ToRadians(0), MathHelper.ToRadians(90), 0);
						esShipObject[2].scale = 7;
						esRotationY[2] = -0.01f;
						esShipObject[2].position = new Vector3(900, -390, 0);
						briefShipName[2] = "TAU FIGHTER";
						briefShipPos[2] = new Vector2(990, 560);

						drawBriefModel = true;
						briefModelsToDraw = 3;
						break;
					// One slot, placed in the middle column at x 400. The same model appears in
					// slot 0 of cases 0 and 1 at scale 7 and x -100; here it is scale 12 with a
					// positive spin. Slots 1 and 2 are left as before.
					case 2:
						esShipObject[0] = new GameObject();
						esShipObject[0].model = Content.Load<Model>("Models\\AC3D_Ship3");
						esShipObject[0].rotation = new Vector3(MathHelper.ToRadians(0), MathHelper.ToRadians(90), 0);
						esShipObject[0].scale = 12;
						esRotationY[0] = 0.02f;
						esShipObject[0].position = new Vector3(400, -390, 0);
						briefShipName[0] = "OMEGA";
						briefShipPos[0] = new Vector2(780, 560);

						drawBriefModel = true;
						briefModelsToDraw = 1;
						break;
					// With two ships, this case uses the middle and right columns (x 400 and 900)
					// and leaves the left column empty, while slots 0 and 1 are still filled in
					// order.
					case 3:
						esShipObject[0] = new GameObject();
						esShipObject[0].model = Content.Load<Model>("Models\\Fighter5Display");
						esShipObject[0].rotation = new Vector3(MathHelper.ToRadians(0), MathHelper.ToRadians(90), 0);
						esShipObject[0].scale = 7;
						esRotationY[0] = -0.01f;
						esShipObject[0].position = new Vector3(400, -390, 0);
						briefShipName[0] = "TAU FIGHTER";
						briefShipPos[0] = new Vector2(780, 560);

						esShipObject[1] = new GameObject();
						esShipObject[1].model = Content.Load<Model>("Models\\BigShip12");
						esShipObject[1].rotation = new Vector3(MathHelper.ToRadians(0), MathHelper.ToRadians(90), 0);
						esShipObject[1].scale = 12;
						esRotationY[1] = 0.01f;
						esShipObject[1].position = new Vector3(900, -390, 0);
						briefShipName[1] = "THOR TRANSPORT";
						briefShipPos[1] = new Vector2(990, 560);

						drawBriefModel = true;
						briefModelsToDraw = 2;
						break;
					// Cases 4 and 5 are identical. Both match the trial-mode set except that
					// drawBriefModel is true here.
					case 4:
						esShipObject[0] = new GameObject();
						esShipObject[0].model = Content.Load<Model>("Models\\Fighter5Display");
						esShipObject[0].rotation = new Vector3(MathHelper.ToRadians(0), MathHelper.ToRadians(90), 0);
						esShipObject[0].scale = 7;
						esRotationY[0] = -0.02f;
						esShipObject[0].position = new Vector3(-100, -390, 0);
						briefShipName[0] = "TAU FIGHTER";
						briefShipPos[0] = new Vector2(570, 560);

						esShipObject[1] = new GameObject();
						esShipObject[1].model = Content.Load<Model>("Models\\AC3D_AttractorGreen");
						esShipObject[1].rotation = new Vector3(MathHelper.ToRadians(0), MathHelper.ToRadians(90), 0);
						esShipObject[1].scale = 20;
						esRotationY[1] = 0.02f;
						esShipObject[1].position = new Vector3(400, -390, 0);
						briefShipName[1] = "ATTRACTOR";
						briefShipPos[1] = new Vector2(780, 560);

						esShipObject[2] = new GameObject();
						esShipObject[2].model = Content.Load<Model>("Models\\Fighter62");
						esShipObject[2].rotation = new Vector3(MathHelper.ToRadians(0), MathHelper.ToRadians(90), 0);
						esShipObject[2].scale = 7;
						esRotationY[2] = 0.01f;
						esShipObject[2].position = new Vector3(900, -390, 0);
						briefShipName[2] = "RHO FIGHTER";
						briefShipPos[2] = new Vector2(990, 560);

						drawBriefModel = true;
						briefModelsToDraw = 3;
						break;
					case 5:
						esShipObject[0] = new GameObject();
						esShipObject[0].model = Content.Load<Model>("Models\\Fighter5Display");
						esShipObject[0].rotation = new Vector3(MathHelper.ToRadians(0), MathHelper.ToRadians(90), 0);
						esShipObject[0].scale = 7;
						esRotationY[0] = -0.02f;
						esShipObject[0].position = new Vector3(-100, -390, 0);
						briefShipName[0] = "TAU FIGHTER";
						briefShipPos[0] = new Vector2(570, 560);

						esShipObject[1] = new GameObject();
						esShipObject[1].model = Content.Load<Model>("Models\\AC3D_AttractorGreen");
						esShipObject[1].rotation = new Vector3(MathHelper.ToRadians(0), MathHelper.ToRadians(90), 0);
						esShipObject[1].scale = 20;
						esRotationY[1] = 0.02f;
						esShipObject[1].position = new Vector3(400, -390, 0);
						briefShipName[1] = "ATTRACTOR";
						briefShipPos[1] = new Vector2(780, 560);

						esShipObject[2] = new GameObject();
						esShipObject[2].model = Content.Load<Model>("Models\\Fighter62");
						esShipObject[2].rotation = new Vector3(MathHelper.ToRadians(0), MathHelper.ToRadians(90), 0);
						esShipObject[2].scale = 7;
						esRotationY[2] = 0.01f;
						esShipObject[2].position = new Vector3(900, -390, 0);
						briefShipName[2] = "RHO FIGHTER";
						briefShipPos[2] = new Vector2(990, 560);

						drawBriefModel = true;
						briefModelsToDraw = 3;
						break;
					// Slot 1 loads the blue attractor model instead of the green one.
					case 6:
						esShipObject[0] = new GameObject();
						esShipObject[0].model = Content.Load<Model>("Models\\Fighter5Display");
						esShipObject[0].rotation = new Vector3(MathHelper.ToRadians(0), MathHelper.ToRadians(90), 0);
						esShipObject[0].scale = 7;
						esRotationY[0] = -0.01f;
						esShipObject[0].position = new Vector3(-100, -390, 0);
						briefShipName[0] = "TAU FIGHTER";
						briefShipPos[0] = new Vector2(570, 560);

						esShipObject[1] = new GameObject();
						esShipObject[1].model = Content.Load<Model>("Models\\AC3D_AttractorBlue");
						// Slots 1 and 2 here use a Y rotation of 270 degrees, about 4.712 radians,
						// which is half a turn from the 90 degrees used in most cases.
						esShipObject[1].rotation = new Vector3(MathHelper.ToRadians(0), MathHelper.ToRadians(270), 0);
						esShipObject[1].scale = 20;
						esRotationY[1] = 1.1f;
						esShipObject[1].position = new Vector3(400, -390, 0);
						briefShipName[1] = "ATTRACTOR";
						briefShipPos[1] = new Vector2(780, 560);

						esShipObject[2] = new GameObject();
						esShipObject[2].model = Content.Load<Model>("Models\\Fighter62");
						esShipObject[2].rotation = new Vector3(MathHelper.ToRadians(0), MathHelper.ToRadians(270), 0);
						esShipObject[2].scale = 7;
						esRotationY[2] = 0.01f;
						esShipObject[2].position = new Vector3(900, -390, 0);
						briefShipName[2] = "RHO FIGHTER";
						briefShipPos[2] = new Vector2(990, 560);

						drawBriefModel = true;
						briefModelsToDraw = 3;
						break;
					// A single Fighter62 in the middle column. It is also turned to 270 degrees,
					// as in case 6.
					case 7:
						esShipObject[0] = new GameObject();
						esShipObject[0].model = Content.Load<Model>("Models\\Fighter62");
						esShipObject[0].rotation = new Vector3(MathHelper.ToRadians(0), MathHelper.ToRadians(270), 0);
						esShipObject[0].scale = 7;
						esRotationY[0] = 0.01f;
						esShipObject[0].position = new Vector3(400, -390, 0);
						briefShipName[0] = "RHO FIGHTER";
						briefShipPos[0] = new Vector2(780, 560);

						drawBriefModel = true;
						briefModelsToDraw = 1;
						break;
					// Cases 8 and 10 are identical. They do not use the shared columns: their
					// ships sit at world x 470 and 1000, with labels at (800, 560) and (1060,
					// 560).
					case 8:
						esShipObject[0] = new GameObject();
						esShipObject[0].model = Content.Load<Model>("Models\\HeavyFighter2");
						esShipObject[0].rotation = new Vector3(MathHelper.ToRadians(0), MathHelper.ToRadians(90), 0);
						esShipObject[0].scale = 7;
						esRotationY[0] = -0.01f;
						esShipObject[0].position = new Vector3(470, -390, 0);
						briefShipName[0] = "SPIROGYRA";
						briefShipPos[0] = new Vector2(800, 560);

						esShipObject[1] = new GameObject();
						esShipObject[1].model = Content.Load<Model>("Models\\HeavyFighter4");
						esShipObject[1].rotation = new Vector3(MathHelper.ToRadians(0), MathHelper.ToRadians(90), 0);
						esShipObject[1].scale = 12;
						esRotationY[1] = 0.01f;
						esShipObject[1].position = new Vector3(1000, -390, 0);
						briefShipName[1] = "VULCAN";
						briefShipPos[1] = new Vector2(1060, 560);

						drawBriefModel = true;
						briefModelsToDraw = 2;
						break;
					// Middle and right columns again. Ship3 at scale 30 is the largest scale set
					// anywhere in this method.
					case 9:
						esShipObject[0] = new GameObject();
						esShipObject[0].model = Content.Load<Model>("Models\\HeavyFighter3");
						esShipObject[0].rotation = new Vector3(MathHelper.ToRadians(0), MathHelper.ToRadians(90), 0);
						esShipObject[0].scale = 8;
						esRotationY[0] = -0.01f;
						esShipObject[0].position = new Vector3(400, -390, 0);
						briefShipName[0] = "VIXEN";
						briefShipPos[0] = new Vector2(780, 560);

						esShipObject[1] = new GameObject();
						esShipObject[1].model = Content.Load<Model>("Models\\Ship3");
						esShipObject[1].rotation = new Vector3(MathHelper.ToRadians(0), MathHelper.ToRadians(90), 0);
						esShipObject[1].scale = 30;
						esRotationY[1] = -0.01f;
						esShipObject[1].position = new Vector3(900, -390, 0);
						briefShipName[1] = "PROMETHEUS";
						briefShipPos[1] = new Vector2(990, 560);

						drawBriefModel = true;
						briefModelsToDraw = 2;
						break;
					// Repeats case 8 value for value.
					case 10:
						esShipObject[0] = new GameObject();
						esShipObject[0].model = Content.Load<Model>("Models\\HeavyFighter2");
						esShipObject[0].rotation = new Vector3(MathHelper.ToRadians(0), MathHelper.ToRadians(90), 0);
						esShipObject[0].scale = 7;
						esRotationY[0] = -0.01f;
						esShipObject[0].position = new Vector3(470, -390, 0);
						briefShipName[0] = "SPIROGYRA";
						briefShipPos[0] = new Vector2(800, 560);

						esShipObject[1] = new GameObject();
						esShipObject[1].model = Content.Load<Model>("Models\\HeavyFighter4");
						esShipObject[1].rotation = new Vector3(MathHelper.ToRadians(0), MathHelper.ToRadians(90), 0);
						esShipObject[1].scale = 12;
						esRotationY[1] = 0.01f;
						esShipObject[1].position = new Vector3(1000, -390, 0);
						briefShipName[1] = "VULCAN";
						briefShipPos[1] = new Vector2(1060, 560);

						drawBriefModel = true;
						briefModelsToDraw = 2;
						break;
					// One slot in the middle column, at scale 15.
					case 11:
						esShipObject[0] = new GameObject();
						esShipObject[0].model = Content.Load<Model>("Models\\HeavyFighter1");
						esShipObject[0].rotation = new Vector3(MathHelper.ToRadians(0), MathHelper.ToRadians(90), 0);
						esShipObject[0].scale = 15;
						esRotationY[0] = -0.01f;
						esShipObject[0].position = new Vector3(400, -390, 0);
						briefShipName[0] = "HYDRA";
						briefShipPos[0] = new Vector2(780, 560);

						drawBriefModel = true;
						briefModelsToDraw = 1;
						break;
					// HeavyFighter4 uses scale 10 here, against 12 in cases 8, 10, 16 and 20, and
					// 18 in case 26.
					case 12:
						esShipObject[0] = new GameObject();
						esShipObject[0].model = Content.Load<Model>("Models\\HeavyFighter4");
						esShipObject[0].rotation = new Vector3(MathHelper.ToRadians(0), MathHelper.ToRadians(90), 0);
						esShipObject[0].scale = 10;
						esRotationY[0] = 0.01f;
						esShipObject[0].position = new Vector3(400, -390, 0);
						briefShipName[0] = "VULCAN";
						briefShipPos[0] = new Vector2(780, 560);

						esShipObject[1] = new GameObject();
						esShipObject[1].model = Content.Load<Model>("Models\\Ship3");
						esShipObject[1].rotation = new Vector3(MathHelper.ToRadians(0), MathHelper.ToRadians(90), 0);
						esShipObject[1].scale = 30;
						esRotationY[1] = -0.01f;
						esShipObject[1].position = new Vector3(900, -390, 0);
						briefShipName[1] = "PROMETHEUS";
						briefShipPos[1] = new Vector2(990, 560);

						drawBriefModel = true;
						briefModelsToDraw = 2;
						break;
					// Left and right columns are used (x -100 and 900); the middle column is
					// empty.
					case 13:
						esShipObject[0] = new GameObject();
						esShipObject[0].model = Content.Load<Model>("Models\\HeavyFighter2");
						esShipObject[0].rotation = new Vector3(MathHelper.ToRadians(0), MathHelper.ToRadians(90), 0);
						esShipObject[0].scale = 7;
						esRotationY[0] = -0.01f;
						esShipObject[0].position = new Vector3(-100, -390, 0);
						briefShipName[0] = "SPIROGYRA";
						briefShipPos[0] = new Vector2(570, 560);

						esShipObject[1] = new GameObject();
						esShipObject[1].model = Content.Load<Model>("Models\\Ship3");
						esShipObject[1].rotation = new Vector3(MathHelper.ToRadians(0), MathHelper.ToRadians(90), 0);
						esShipObject[1].scale = 30;
						esRotationY[1] = -0.01f;
						esShipObject[1].position = new Vector3(900, -390, 0);
						briefShipName[1] = "PROMETHEUS";
						briefShipPos[1] = new Vector2(990, 560);

						drawBriefModel = true;
						briefModelsToDraw = 2;
						break;
					// Cases 14 and 15 are identical. Each shows one model in the right column at x
					// 900, with its label at (990, 560).
					case 14:
						esShipObject[0] = new GameObject();
						esShipObject[0].model = Content.Load<Model>("Models\\Ship52");
						esShipObject[0].rotation = new Vector3(MathHelper.ToRadians(0), MathHelper.ToRadians(90), 0);
						esShipObject[0].scale = 20;
						esRotationY[0] = -0.03f;
						esShipObject[0].position = new Vector3(900, -390, 0);
						briefShipName[0] = "OMEN";
						briefShipPos[0] = new Vector2(990, 560);

						drawBriefModel = true;
						briefModelsToDraw = 1;
						break;
					case 15:
						esShipObject[0] = new GameObject();
						esShipObject[0].model = Content.Load<Model>("Models\\Ship52");
						esShipObject[0].rotation = new Vector3(MathHelper.ToRadians(0), MathHelper.ToRadians(90), 0);
						esShipObject[0].scale = 20;
						esRotationY[0] = -0.03f;
						esShipObject[0].position = new Vector3(900, -390, 0);
						briefShipName[0] = "OMEN";
						briefShipPos[0] = new Vector2(990, 560);

						drawBriefModel = true;
						briefModelsToDraw = 1;
						break;
					// Slot 0 sits at x -90 rather than the usual -100. Its label still uses the
					// left position (570, 560).
					case 16:
						esShipObject[0] = new GameObject();
						esShipObject[0].model = Content.Load<Model>("Models\\CrystalSphere2");
						esShipObject[0].rotation = new Vector3(MathHelper.ToRadians(0), MathHelper.ToRadians(90), 0);
						esShipObject[0].scale = 10;
						esRotationY[0] = -0.05f;
						// This method writes esRotationX only here and in case 18, both times for
						// slot 0. No other branch resets it, so after this case it still holds
						// -0.05 when a later call takes a different case.
						esRotationX[0] = -0.05f;
						esShipObject[0].position = new Vector3(-90, -390, 0);
						briefShipName[0] = "CRYOSPHERE";
						briefShipPos[0] = new Vector2(570, 560);

						esShipObject[1] = new GameObject();
						esShipObject[1].model = Content.Load<Model>("Models\\HeavyFighter4");
						esShipObject[1].rotation = new Vector3(MathHelper.ToRadians(0), MathHelper.ToRadians(90), 0);
						esShipObject[1].scale = 12;
						esRotationY[1] = -0.01f;
						esShipObject[1].position = new Vector3(900, -390, 0);
						briefShipName[1] = "VULCAN";
						briefShipPos[1] = new Vector2(990, 560);

						drawBriefModel = true;
						briefModelsToDraw = 2;
						break;
					// Middle and right columns. MORNINGSTAR2 is scaled to 11, and SCORPION32 spins
					// at -0.03.
					case 17:
						esShipObject[0] = new GameObject();
						esShipObject[0].model = Content.Load<Model>("Models\\MORNINGSTAR2");
						esShipObject[0].rotation = new Vector3(MathHelper.ToRadians(0), MathHelper.ToRadians(90), 0);
						esShipObject[0].scale = 11;
						esRotationY[0] = 0.01f;
						esShipObject[0].position = new Vector3(400, -390, 0);
						briefShipName[0] = "CRYSTAL";
						briefShipPos[0] = new Vector2(780, 560);

						esShipObject[1] = new GameObject();
						esShipObject[1].model = Content.Load<Model>("Models\\SCORPION32");
						esShipObject[1].rotation = new Vector3(MathHelper.ToRadians(0), MathHelper.ToRadians(90), 0);
						esShipObject[1].scale = 10;
						esRotationY[1] = -0.03f;
						esShipObject[1].position = new Vector3(900, -390, 0);
						briefShipName[1] = "SCORPION";
						briefShipPos[1] = new Vector2(990, 560);

						drawBriefModel = true;
						briefModelsToDraw = 2;
						break;
					// Slot 0 repeats case 16, including the esRotationX value. Slot 1 puts the
					// blue attractor model in the middle column at the 90-degree rotation.
					case 18:
						esShipObject[0] = new GameObject();
						esShipObject[0].model = Content.Load<Model>("Models\\CrystalSphere2");
						esShipObject[0].rotation = new Vector3(MathHelper.ToRadians(0), MathHelper.ToRadians(90), 0);
						esShipObject[0].scale = 10;
						esRotationY[0] = -0.05f;
						esRotationX[0] = -0.05f;
						esShipObject[0].position = new Vector3(-90, -390, 0);
						briefShipName[0] = "CRYOSPHERE";
						briefShipPos[0] = new Vector2(570, 560);

						esShipObject[1] = new GameObject();
						esShipObject[1].model = Content.Load<Model>("Models\\AC3D_AttractorBlue");
						esShipObject[1].rotation = new Vector3(MathHelper.ToRadians(0), MathHelper.ToRadians(90), 0);
						esShipObject[1].scale = 20;
						esRotationY[1] = 0.02f;
						esShipObject[1].position = new Vector3(400, -390, 0);
						briefShipName[1] = "ATTRACTOR";
						briefShipPos[1] = new Vector2(780, 560);

						drawBriefModel = true;
						briefModelsToDraw = 2;
						break;
					// Cases 19 through 22 each fill all three columns, so briefModelsToDraw is 3
					// for each.
					case 19:
						esShipObject[0] = new GameObject();
						esShipObject[0].model = Content.Load<Model>("Models\\HeavyFighter1");
						esShipObject[0].rotation = new Vector3(MathHelper.ToRadians(0), MathHelper.ToRadians(90), 0);
						esShipObject[0].scale = 15;
						esRotationY[0] = -0.02f;
						esShipObject[0].position = new Vector3(-100, -390, 0);
						briefShipName[0] = "HYDRA";
						briefShipPos[0] = new Vector2(570, 560);

						esShipObject[1] = new GameObject();
						esShipObject[1].model = Content.Load<Model>("Models\\HeavyFighter3");
						esShipObject[1].rotation = new Vector3(MathHelper.ToRadians(0), MathHelper.ToRadians(90), 0);
						esShipObject[1].scale = 8;
						esRotationY[1] = -0.01f;
						esShipObject[1].position = new Vector3(400, -390, 0);
						briefShipName[1] = "VIXEN";
						briefShipPos[1] = new Vector2(780, 560);

						esShipObject[2] = new GameObject();
						esShipObject[2].model = Content.Load<Model>("Models\\Ship52");
						esShipObject[2].rotation = new Vector3(MathHelper.ToRadians(0), MathHelper.ToRadians(90), 0);
						esShipObject[2].scale = 20;
						esRotationY[2] = 0.01f;
						esShipObject[2].position = new Vector3(900, -390, 0);
						briefShipName[2] = "OMEN";
						briefShipPos[2] = new Vector2(990, 560);

						drawBriefModel = true;
						briefModelsToDraw = 3;
						break;
					// The HeavyFighter1 spin here is -0.03, against -0.02 in case 19.
					case 20:
						esShipObject[0] = new GameObject();
						esShipObject[0].model = Content.Load<Model>("Models\\HeavyFighter1");
						esShipObject[0].rotation = new Vector3(MathHelper.ToRadians(0), MathHelper.ToRadians(90), 0);
						esShipObject[0].scale = 15;
						esRotationY[0] = -0.03f;
						esShipObject[0].position = new Vector3(-100, -390, 0);
						briefShipName[0] = "HYDRA";
						briefShipPos[0] = new Vector2(570, 560);

						esShipObject[1] = new GameObject();
						esShipObject[1].model = Content.Load<Model>("Models\\HeavyFighter4");
						esShipObject[1].rotation = new Vector3(MathHelper.ToRadians(0), MathHelper.ToRadians(90), 0);
						esShipObject[1].scale = 12;
						esRotationY[1] = -0.01f;
						esShipObject[1].position = new Vector3(400, -390, 0);
						briefShipName[1] = "VULCAN";
						briefShipPos[1] = new Vector2(780, 560);

						esShipObject[2] = new GameObject();
						esShipObject[2].model = Content.Load<Model>("Models\\MORNINGSTAR2");
						esShipObject[2].rotation = new Vector3(MathHelper.ToRadians(0), MathHelper.ToRadians(90), 0);
						esShipObject[2].scale = 11;
						esRotationY[2] = 0.01f;
						esShipObject[2].position = new Vector3(900, -390, 0);
						briefShipName[2] = "CRYSTAL";
						briefShipPos[2] = new Vector2(990, 560);

						drawBriefModel = true;
						briefModelsToDraw = 3;
						break;
					// Fighter62 is in the left column with a spin of -0.04, faster than its 0.01
					// spin in earlier cases.
					case 21:
						esShipObject[0] = new GameObject();
						esShipObject[0].model = Content.Load<Model>("Models\\Fighter62");
						esShipObject[0].rotation = new Vector3(MathHelper.ToRadians(0), MathHelper.ToRadians(90), 0);
						esShipObject[0].scale = 7;
						esRotationY[0] = -0.04f;
						esShipObject[0].position = new Vector3(-100, -390, 0);
						briefShipName[0] = "RHO FIGHTER";
						briefShipPos[0] = new Vector2(570, 560);

						esShipObject[1] = new GameObject();
						esShipObject[1].model = Content.Load<Model>("Models\\Fighter5Display");
						esShipObject[1].rotation = new Vector3(MathHelper.ToRadians(0), MathHelper.ToRadians(90), 0);
						esShipObject[1].scale = 7;
						esRotationY[1] = -0.01f;
						esShipObject[1].position = new Vector3(400, -390, 0);
						briefShipName[1] = "TAU FIGHTER";
						briefShipPos[1] = new Vector2(780, 560);

						esShipObject[2] = new GameObject();
						esShipObject[2].model = Content.Load<Model>("Models\\Ship52");
						esShipObject[2].rotation = new Vector3(MathHelper.ToRadians(0), MathHelper.ToRadians(90), 0);
						esShipObject[2].scale = 20;
						esRotationY[2] = 0.01f;
						esShipObject[2].position = new Vector3(900, -390, 0);
						briefShipName[2] = "OMEN";
						briefShipPos[2] = new Vector2(990, 560);

						drawBriefModel = true;
						briefModelsToDraw = 3;
						break;
					// HeavyFighter2 is scaled to 12 here, against 7 in cases 8, 10 and 13.
					case 22:
						esShipObject[0] = new GameObject();
						esShipObject[0].model = Content.Load<Model>("Models\\HeavyFighter2");
						esShipObject[0].rotation = new Vector3(MathHelper.ToRadians(0), MathHelper.ToRadians(90), 0);
						esShipObject[0].scale = 12;
						esRotationY[0] = -0.03f;
						esShipObject[0].position = new Vector3(-100, -390, 0);
						briefShipName[0] = "SPIROGYRA";
						briefShipPos[0] = new Vector2(570, 560);

						esShipObject[1] = new GameObject();
						esShipObject[1].model = Content.Load<Model>("Models\\HeavyFighter1");
						esShipObject[1].rotation = new Vector3(MathHelper.ToRadians(0), MathHelper.ToRadians(90), 0);
						esShipObject[1].scale = 15;
						esRotationY[1] = -0.02f;
						esShipObject[1].position = new Vector3(400, -390, 0);
						briefShipName[1] = "HYDRA";
						briefShipPos[1] = new Vector2(780, 560);

						esShipObject[2] = new GameObject();
						esShipObject[2].model = Content.Load<Model>("Models\\Ship52");
						esShipObject[2].rotation = new Vector3(MathHelper.ToRadians(0), MathHelper.ToRadians(90), 0);
						esShipObject[2].scale = 20;
						esRotationY[2] = 0.03f;
						esShipObject[2].position = new Vector3(900, -390, 0);
						briefShipName[2] = "OMEN";
						briefShipPos[2] = new Vector2(990, 560);

						drawBriefModel = true;
						briefModelsToDraw = 3;
						break;
					// The three models in this case use their own heights: y -270, -290 and -280
					// instead of -390. The middle and right models also sit at x 430 and 920
					// rather than 400 and 900.
					case 23:
						esShipObject[0] = new GameObject();
						esShipObject[0].model = Content.Load<Model>("Models\\Gun2");
						esShipObject[0].rotation = new Vector3(MathHelper.ToRadians(0), MathHelper.ToRadians(90), 0);
						esShipObject[0].scale = 15;
						esRotationY[0] = -0.01f;
						esShipObject[0].position = new Vector3(-100, -270, 0);
						briefShipName[0] = "TURRET";
						briefShipPos[0] = new Vector2(570, 560);

						esShipObject[1] = new GameObject();
						esShipObject[1].model = Content.Load<Model>("Models\\Gun4");
						esShipObject[1].rotation = new Vector3(MathHelper.ToRadians(0), MathHelper.ToRadians(90), 0);
						esShipObject[1].scale = 15;
						esRotationY[1] = 0.01f;
						esShipObject[1].position = new Vector3(430, -290, 0);
						briefShipName[1] = "MISSILE TURRET";
						briefShipPos[1] = new Vector2(780, 560);

						esShipObject[2] = new GameObject();
						esShipObject[2].model = Content.Load<Model>("Models\\Gun5");
						esShipObject[2].rotation = new Vector3(MathHelper.ToRadians(0), MathHelper.ToRadians(90), 0);
						esShipObject[2].scale = 15;
						esRotationY[2] = -0.01f;
						esShipObject[2].position = new Vector3(920, -280, 0);
						briefShipName[2] = "MISSILE SILO";
						briefShipPos[2] = new Vector2(990, 560);

						drawBriefModel = true;
						briefModelsToDraw = 3;
						break;
					// Same layout as case 23 with different models. Heights are -290, -200 and
					// -330, and the right model goes back to x 900.
					case 24:
						esShipObject[0] = new GameObject();
						esShipObject[0].model = Content.Load<Model>("Models\\Gun7");
						esShipObject[0].rotation = new Vector3(MathHelper.ToRadians(0), MathHelper.ToRadians(90), 0);
						esShipObject[0].scale = 15;
						esRotationY[0] = -0.01f;
						esShipObject[0].position = new Vector3(-100, -290, 0);
						briefShipName[0] = "TURRET";
						briefShipPos[0] = new Vector2(570, 560);

						esShipObject[1] = new GameObject();
						esShipObject[1].model = Content.Load<Model>("Models\\Gun8");
						esShipObject[1].rotation = new Vector3(MathHelper.ToRadians(0), MathHelper.ToRadians(90), 0);
						esShipObject[1].scale = 15;
						esRotationY[1] = 0.01f;
						esShipObject[1].position = new Vector3(430, -200, 0);
						briefShipName[1] = "MISSILE TURRET";
						briefShipPos[1] = new Vector2(780, 560);

						esShipObject[2] = new GameObject();
						esShipObject[2].model = Content.Load<Model>("Models\\Gun9");
						esShipObject[2].rotation = new Vector3(MathHelper.ToRadians(0), MathHelper.ToRadians(90), 0);
						esShipObject[2].scale = 15;
						esRotationY[2] = -0.01f;
						esShipObject[2].position = new Vector3(900, -330, 0);
						briefShipName[2] = "MISSILE SILO";
						briefShipPos[2] = new Vector2(990, 560);

						drawBriefModel = true;
						briefModelsToDraw = 3;
						break;
					// Scales are larger from this case on. Ship52 is 27 here, against 20 in cases
					// 14, 15, 19, 21 and 22, and Fighter62 is 11 instead of 7.
					case 25:
						esShipObject[0] = new GameObject();
						esShipObject[0].model = Content.Load<Model>("Models\\Ship52");
						esShipObject[0].rotation = new Vector3(MathHelper.ToRadians(0), MathHelper.ToRadians(90), 0);
						esShipObject[0].scale = 27;
						esRotationY[0] = -0.04f;
						esShipObject[0].position = new Vector3(-100, -390, 0);
						briefShipName[0] = "OMEN";
						briefShipPos[0] = new Vector2(570, 560);

						esShipObject[1] = new GameObject();
						esShipObject[1].model = Content.Load<Model>("Models\\AC3D_Ship22");
						esShipObject[1].rotation = new Vector3(MathHelper.ToRadians(0), MathHelper.ToRadians(90), 0);
						esShipObject[1].scale = 13;
						esRotationY[1] = 0.03f;
						esShipObject[1].position = new Vector3(400, -390, 0);
						briefShipName[1] = "OMICRON";
						briefShipPos[1] = new Vector2(780, 560);

						esShipObject[2] = new GameObject();
						esShipObject[2].model = Content.Load<Model>("Models\\Fighter62");
						esShipObject[2].rotation = new Vector3(MathHelper.ToRadians(0), MathHelper.ToRadians(90), 0);
						esShipObject[2].scale = 11;
						esRotationY[2] = -0.01f;
						esShipObject[2].position = new Vector3(900, -390, 0);
						briefShipName[2] = "RHO FIGHTER";
						briefShipPos[2] = new Vector2(990, 560);

						drawBriefModel = true;
						briefModelsToDraw = 3;
						break;
					// Same left and right entries as case 25. The middle slot is HeavyFighter4 at
					// scale 18.
					case 26:
						esShipObject[0] = new GameObject();
						esShipObject[0].model = Content.Load<Model>("Models\\Ship52");
						esShipObject[0].rotation = new Vector3(MathHelper.ToRadians(0), MathHelper.ToRadians(90), 0);
						esShipObject[0].scale = 27;
						esRotationY[0] = -0.03f;
						esShipObject[0].position = new Vector3(-100, -390, 0);
						briefShipName[0] = "OMEN";
						briefShipPos[0] = new Vector2(570, 560);

						esShipObject[1] = new GameObject();
						esShipObject[1].model = Content.Load<Model>("Models\\HeavyFighter4");
						esShipObject[1].rotation = new Vector3(MathHelper.ToRadians(0), MathHelper.ToRadians(90), 0);
						esShipObject[1].scale = 18;
						esRotationY[1] = 0.01f;
						esShipObject[1].position = new Vector3(400, -390, 0);
						briefShipName[1] = "VULCAN";
						briefShipPos[1] = new Vector2(780, 560);

						esShipObject[2] = new GameObject();
						esShipObject[2].model = Content.Load<Model>("Models\\Fighter62");
						esShipObject[2].rotation = new Vector3(MathHelper.ToRadians(0), MathHelper.ToRadians(90), 0);
						esShipObject[2].scale = 11;
						esRotationY[2] = -0.01f;
						esShipObject[2].position = new Vector3(900, -390, 0);
						briefShipName[2] = "RHO FIGHTER";
						briefShipPos[2] = new Vector2(990, 560);

						drawBriefModel = true;
						briefModelsToDraw = 3;
						break;
					// All three use enlarged scales: 13, 14 and 10.
					case 27:
						esShipObject[0] = new GameObject();
						esShipObject[0].model = Content.Load<Model>("Models\\HeavyFighter2");
						esShipObject[0].rotation = new Vector3(MathHelper.ToRadians(0), MathHelper.ToRadians(90), 0);
						esShipObject[0].scale = 13;
						esRotationY[0] = -0.04f;
						esShipObject[0].position = new Vector3(-100, -390, 0);
						briefShipName[0] = "SPIROGYRA";
						briefShipPos[0] = new Vector2(570, 560);

						esShipObject[1] = new GameObject();
						esShipObject[1].model = Content.Load<Model>("Models\\HeavyFighter3");
						esShipObject[1].rotation = new Vector3(MathHelper.ToRadians(0), MathHelper.ToRadians(90), 0);
						esShipObject[1].scale = 14;
						esRotationY[1] = 0.01f;
						esShipObject[1].position = new Vector3(400, -390, 0);
						briefShipName[1] = "VIXEN";
						briefShipPos[1] = new Vector2(780, 560);

						esShipObject[2] = new GameObject();
						esShipObject[2].model = Content.Load<Model>("Models\\Fighter62");
						esShipObject[2].rotation = new Vector3(MathHelper.ToRadians(0), MathHelper.ToRadians(90), 0);
						esShipObject[2].scale = 10;
						esRotationY[2] = -0.01f;
						esShipObject[2].position = new Vector3(900, -390, 0);
						briefShipName[2] = "RHO FIGHTER";
						briefShipPos[2] = new Vector2(990, 560);

						drawBriefModel = true;
						briefModelsToDraw = 3;
						break;
					// Matches case 0 in every value, including the false drawBriefModel, even
					// though story file 28 is loaded instead of 0.
					case 28:
						esShipObject[0] = new GameObject();
						esShipObject[0].model = Content.Load<Model>("Models\\AC3D_Ship3");
						esShipObject[0].rotation = new Vector3(MathHelper.ToRadians(0), MathHelper.ToRadians(90), 0);
						esShipObject[0].scale = 7;
						esRotationY[0] = -0.02f;
						esShipObject[0].position = new Vector3(-100, -390, 0);
						briefShipName[0] = "OMEGA";
						briefShipPos[0] = new Vector2(570, 560);

						esShipObject[1] = new GameObject();
						esShipObject[1].model = Content.Load<Model>("Models\\AC3D_Ship22");
						esShipObject[1].rotation = new Vector3(MathHelper.ToRadians(0), MathHelper.ToRadians(90), 0);
						esShipObject[1].scale = 12;
						esRotationY[1] = 0.02f;
						esShipObject[1].position = new Vector3(400, -390, 0);
						briefShipName[1] = "OMICRON";
						briefShipPos[1] = new Vector2(780, 560);

						esShipObject[2] = new GameObject();
						esShipObject[2].model = Content.Load<Model>("Models\\Fighter5Display");
						esShipObject[2].rotation = new Vector3(MathHelper.ToRadians(0), MathHelper.ToRadians(90), 0);
						esShipObject[2].scale = 7;
						esRotationY[2] = -0.01f;
						esShipObject[2].position = new Vector3(900, -390, 0);
						briefShipName[2] = "TAU FIGHTER";
						briefShipPos[2] = new Vector2(990, 560);

						drawBriefModel = false;
						briefModelsToDraw = 3;
						break;
				}
			}

			// Index 30 is the same value written to musicWaveCounter above. The cue returned by
			// Play is kept in musicCue[0], which the guard at the top of this method stops on a
			// later call.
			musicCue[0] = Play(musicWaveFile[30]);
			// Marks the cue as playing, so the next call into this method stops it before it
			// replaces musicCue[0].
			musicCuePlaying[0] = true;
			// Resets the scroll index to 0 for the text that ReadStoryFile has just loaded.
			textScrollInd = 0;
			// Assigned after the slots, counts, text and music are all set. By the time the state
			// reads StateBriefing, every field this method writes already holds its new value.
			currentState = GameState.StateBriefing;
		}

		#endregion
	}
}
