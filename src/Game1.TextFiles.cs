/*
 * Game1 methods that spawn boss explosion particles, load text files into line arrays, and remove
 * a missile entry from the inventory lists. eBossExplode maps points around ship objects 2 to 8
 * from world to screen with a linear formula and starts paired particles from a cycling index.
 * After the boss is dead it also counts time toward a final bang. The four readers follow one
 * pattern: read every line of a .txt file under the title location, then copy the lines in order
 * into a fixed array through the shared counter storyLineNum. MissileRemoveFromList closes the gap
 * left by the selected item in the slot-2 inventory arrays.
 */
using System.Collections.Generic;
using System.IO;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Storage;

namespace IxriTia
{
    /// <summary>
    /// This is the main type for your game
    /// </summary>
    public partial class Game1 : Microsoft.Xna.Framework.Game
    {
        /// <summary>
        /// eBossExplode to look cool when the boss explodes
        /// </summary>
        public void eBossExplode()
        {
            // Seven passes, for objects 2 through 8, and each pass starts one burst above the
            // sphere centre and one below it.
            for (int i = 2; i < 9; i++)
            {
                eBossP++;
                // The wrap keeps eBossP between 0 and 7, so the second slot used, eBossP + 1, is
                // at most 8.
                if (eBossP > 7)
                {
                    eBossP = 0;
                }
                shipshpere = esShipObject[i].model.Meshes[0].BoundingSphere;
                shipshpere.Center = esShipObject[i].position;
                // The mesh sphere is in model units, so its radius is scaled to the object's size,
                // for example radius 10 at scale 3 gives 30.
                shipshpere.Radius *= esShipObject[i].scale;
                // The same random offset is added to the centre here and subtracted from it below,
                // which places the two bursts as a mirrored pair.
                eBossExpY = RandomBetweenFloat(000, shipshpere.Radius);
                // World X maps to screen X as X * M + C, and Y uses its own pair of constants.
                X2DSpace = shipshpere.Center.X * coordinateX2D_M + coordinateX2D_C;
                Y2DSpace = (eBossExpY + shipshpere.Center.Y) * coordinateY2D_M + coordinateY2D_C;
                ParticleInitiate(eBossExpParticle[eBossP], (int)X2DSpace, (int)Y2DSpace);
                ParticleInitiate(eBossExpParticle[eBossP + 1], (int)X2DSpace, (int)Y2DSpace);
                eBossP++;
                if (eBossP > 7)
                {
                    eBossP = 0;
                }
                X2DSpace = shipshpere.Center.X * coordinateX2D_M + coordinateX2D_C;
                Y2DSpace = (shipshpere.Center.Y - eBossExpY) * coordinateY2D_M + coordinateY2D_C;
                ParticleInitiate(eBossExpParticle[eBossP], (int)X2DSpace, (int)Y2DSpace);
                ParticleInitiate(eBossExpParticle[eBossP + 1], (int)X2DSpace, (int)Y2DSpace);
                // This block sits inside the loop, so each call adds elapsedTime to both timers
                // seven times.
                if (eBossAlive == false)
                {
                    if (eBossBang == false)
                    {
                        eBossBangTimer += elapsedTime;
                        // Past the threshold the bang flag stops further counting, and objects 0
                        // and 1 are moved to X = -5000.
                        if (eBossBangTimer > 8000)
                        {
                            eBossBang = true;
                            ebExpTimeDelay = 100;
                            esShipObject[0].position.X = -5000;
                            esShipObject[1].position.X = -5000;
                        }
                        TimerGeneral += elapsedTime;
                        // Each time the general timer passes 200 it resets and starts particle
                        // effect 37 at object 6's centre.
                        if (TimerGeneral > 200)
                        {
                            TimerGeneral = 0;
                            shipshpere = esShipObject[6].model.Meshes[0].BoundingSphere;
                            shipshpere.Center = esShipObject[6].position;
                            shipshpere.Radius *= esShipObject[6].scale;
                            X2DSpace = shipshpere.Center.X * coordinateX2D_M + coordinateX2D_C;
                            Y2DSpace = shipshpere.Center.Y * coordinateY2D_M + coordinateY2D_C;
                            ParticleInitiate(37, (int)X2DSpace, (int)Y2DSpace);
                        }
                    }
                }
            }
        }

        // Arrange to read text file for tuning
        public void ReadTextFile(int menu, int option)
        {
            // The file name comes from the equipmentFile table for this menu and option, and a
            // missing file makes StreamReader throw.
            string path = Path.Combine(StorageContainer.TitleLocation, equipmentFile[menu, option] + ".txt");
            List<string> lines = new List<string>();
            using (StreamReader reader = new StreamReader(path))
            {
                string line;
                while ((line = reader.ReadLine()) != null)
                {
                    lines.Add(line);
                }
            }
            // Starting at -1 makes the first increment give index 0. Afterwards storyLineNum holds
            // the last index written, or -1 for an empty file.
            storyLineNum = -1;
            foreach (string line in lines)
            {
                storyLineNum += 1;
                // A file with more lines than equipmentLine holds throws IndexOutOfRangeException;
                // lines past the new count keep their earlier text.
                equipmentLine[storyLineNum] = line;
            }
        }
        // Arrange to read text file for briefing
        public void ReadStoryFile(int fileNum)
        {

            // The page is chosen by briefCurrentPage, so that field must be set before the call.
            string path = Path.Combine(StorageContainer.TitleLocation, storyFile[fileNum, briefCurrentPage] + ".txt");
            List<string> lines = new List<string>();
            using (StreamReader reader = new StreamReader(path))
            {
                string line;
                while ((line = reader.ReadLine()) != null)
                {
                    lines.Add(line);
                }
            }
            // storyLineNum is shared by all four readers, so each read overwrites the count left
            // by the previous one.
            storyLineNum = -1;
            foreach (string line in lines)
            {
                storyLineNum += 1;
                briefingLine[storyLineNum] = line;
            }
        }
        // Arrange to read text file for instruction
        public void ReadInstructionFile(int fileNum)
        {
            // Instruction files are indexed by number only.
            string path = Path.Combine(StorageContainer.TitleLocation, instructionFile[fileNum] + ".txt");

            List<string> lines = new List<string>();
            using (StreamReader reader = new StreamReader(path))
            {
                string line;
                while ((line = reader.ReadLine()) != null)
                {
                    lines.Add(line);
                }
            }
            storyLineNum = -1;
            foreach (string line in lines)
            {
                storyLineNum += 1;
                instructionLine[storyLineNum] = line;
            }
        }

        public void ReadTrialModeFile()
        {
            // The file name is fixed, so each call reloads the same text into trialLine.
            string path = Path.Combine(StorageContainer.TitleLocation, "TrialMode.txt");

            List<string> lines = new List<string>();
            using (StreamReader reader = new StreamReader(path))
            {
                string line;
                while ((line = reader.ReadLine()) != null)
                {
                    lines.Add(line);
                }
            }
            storyLineNum = -1;
            foreach (string line in lines)
            {
                storyLineNum += 1;
                trialLine[storyLineNum] = line;
            }
        }

        public void MissileRemoveFromList()
        {
            // Index 2 of the inventory arrays is the missile list, and nothing happens when it is
            // empty.
            if (GamePublicVariables.acquiredItemsNumber[2] > 0)
            {
                // When the selected item is the last one, no shift is needed because lowering the
                // count drops it. For example, with count 5 and item 2 selected, entries 3 to 49
                // move down to 2 to 48.
                if (hBayAquireItem < GamePublicVariables.acquiredItemsNumber[2] - 1)
                {
                    // The shift runs to the array end rather than to the count, so entry 49 ends
                    // up copied at both 48 and 49.
                    for (int i = hBayAquireItem + 1; i < 50; i++)
                    {
                        GamePublicVariables.itemCondition[2, i - 1] = GamePublicVariables.itemCondition[2, i];
                        GamePublicVariables.itemID[2, i - 1] = GamePublicVariables.itemID[2, i];
                        itemJustPurchased[2, i - 1] = itemJustPurchased[2, i];
                        GamePublicVariables.itemOnBoard[2, i - 1] = GamePublicVariables.itemOnBoard[2, i];
                    }
                }
                // The stored count and the displayed count are lowered together.
                GamePublicVariables.acquiredItemsNumber[2] -= 1;
                GamePublicVariables.aquireNumToDisplay[2] -= 1;
            }
        }

    }
}
