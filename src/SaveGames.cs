/*
 * Saves and loads game progress, settings and a ten-row high-score table as XML files inside an
 * XNA storage container, and lists, counts and deletes saved-game files for the menu screens.
 * Every method is static and returns void, so callers read both data and completion from
 * GamePublicVariables: saves copy live fields into a serializable struct and write it, and loads
 * copy the deserialized struct back. Progress is reported through flags such as fileReadComplete,
 * loadReadComplete, deleteReadComplete, saveSetUpComplete and storageDeviceDisconnected, which
 * callers poll. The target file name comes from loadFileName, highScorePrefix or deleteFileName,
 * so callers set that field before the call. The listing methods sort saved-game names by their
 * two-digit numeric prefix and pad the name array out to 100 entries.
 */
using System;
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Storage;
using System.IO;
using System.Xml.Serialization;


namespace IxriTia
{
    public class SaveGames
    {
        // THIS IS USED BY LOAD SAVED GAME SCREEN TO LOAD SAVE GAMES
        //   THIS CONTROLS THE LOAD PROCESS IN THE LOAD SAVED GAME SCREEN ---  (ALL PLATFORMS)
        [Serializable]
        public struct GameData   // USES STORAGE CONTAINERS FOR EACH ID - USES XML SERIALIZATION
        {

            /// <summary>
            /// Mirrors the saved part of GamePublicVariables field for field. XmlSerializer writes
            /// each public field as an element, so an element missing from an older file loads as
            /// the field's default, which is null for the arrays.
            /// </summary>
            public int currentLevel;
            public int esWaveInLevel;
            public int esWaveCurrentInGame;
            public int score;
            public int credit;
            public float fireCounter;
            public float hitsCounter;
            public bool dsShieldRegenAllow;
            public bool dsShieldPresent;
            public float shieldRemaining;
            public float hullRemaining;
            public int missilesRemaining;
            /// <summary>
            /// These four arrays hold three entries each, matching the fixed 3 in the copy loops of
            /// SaveGame and LoadGame.
            /// </summary>
            public int[] aquireNumToDisplay;
            public int[] acquiredItemsNumber;
            public int[] dsWeaponDisplaySlot;
            public int[] dsWeaponFireDisplay;
            /// <summary>
            /// The suffixes 0, 1 and 2 hold rows 0, 1 and 2 of the live [3, 50] arrays, split into
            /// one-dimensional arrays because XmlSerializer cannot serialize multidimensional
            /// arrays; the same split applies to itemOnBoard, itemID and itemListID below.
            /// </summary>
            public float[] itemCondition0;
            public float[] itemCondition1;
            public float[] itemCondition2;
            public bool[] itemOnBoard0;
            public bool[] itemOnBoard1;
            public bool[] itemOnBoard2;
            public int[] itemID0;
            public int[] itemID1;
            public int[] itemID2;
            public int[] itemListID0;
            public int[] itemListID1;
            public int[] itemListID2;
            /// <summary>
            /// These are sized by GameConstants.dsWeaponsMax, so a save written while that constant
            /// was smaller has too few entries for LoadGame's copy loop.
            /// </summary>
            public int[] totalWeapons;
            public int[] totalWeaponsListID;
            public int totalWeaponsOnBoard;
            public int dsWeaponDisplayCounter;
            public int missionCurrentLoad;

        }

        // High score table - USES STORAGE CONTAINERS FOR EACH ID - USES XML SERIALIZATION
        [Serializable]
        public struct HighScoreData
        {

            /// <summary>
            /// Parallel arrays of ten rows: playerID[i] and highScore[i] form row i, and "---" with
            /// a score of 0 marks an unused row.
            /// </summary>
            public string[] playerID;
            public int[] highScore;

        }

        // Game settings - USES STORAGE CONTAINERS FOR EACH ID - USES XML SERIALIZATION
        [Serializable]
        public struct SetUpData
        {

            /// <summary>
            /// These values are copied one to one between GamePublicVariables and the file by
            /// SaveSetUp and LoadSetUp.
            /// </summary>
            public float difficulty;
            public float sfxVolume;
            public float musicVolume;
            public float voiceVolume;
            public bool rumbleOn;
            public bool weaponRumbleOn;
            public bool atmosphereDraw;
            public bool randomStartPositions;
            public bool drawOrionBar;
            /// <summary>
            /// This is filled from GamePublicVariables.drawHBAllShips, not a field of the same
            /// name; both SaveSetUp and LoadSetUp use that pairing, so any change has to be made in
            /// both.
            /// </summary>
            public bool drawStarField;

        }

        /// <summary>
        /// Snapshots the live game state into a GameData and writes it as XML to the file named by
        /// loadFileName in the sgContainerName container, then sets sgSaveGameSuccessful.
        /// </summary>
        public static void SaveGame(StorageDevice storageDevice)
        {

            // When the device is gone nothing is written and sgSaveGameSuccessful is left as it
            // was; only storageDeviceDisconnected reports the outcome.
            if (storageDevice.IsConnected)
            {
                SaveGames.GameData data = new SaveGames.GameData();

                // Create variables to serialize from the game's live code
                data.aquireNumToDisplay = new int[3];
                data.acquiredItemsNumber = new int[3];
                data.dsWeaponDisplaySlot = new int[3];
                data.dsWeaponFireDisplay = new int[3];
                // Every array is allocated to exactly the length its copy loop below fills, so
                // nothing is serialized as null.
                data.itemCondition0 = new float[50];
                data.itemCondition1 = new float[50];
                data.itemCondition2 = new float[50];
                data.itemOnBoard0 = new bool[50];
                data.itemOnBoard1 = new bool[50];
                data.itemOnBoard2 = new bool[50];
                data.itemID0 = new int[50];
                data.itemID1 = new int[50];
                data.itemID2 = new int[50];
                data.itemListID0 = new int[50];
                data.itemListID1 = new int[50];
                data.itemListID2 = new int[50];
                data.totalWeapons = new int[GameConstants.dsWeaponsMax];
                data.totalWeaponsListID = new int[GameConstants.dsWeaponsMax];

                // Pull live game variables into proper struct
                data.currentLevel = GamePublicVariables.currentLevel;
                data.esWaveInLevel = GamePublicVariables.esWaveInLevel;
                data.esWaveCurrentInGame = GamePublicVariables.esWaveCurrentInGame;
                data.score = GamePublicVariables.score;
                data.credit = GamePublicVariables.credit;
                data.fireCounter = GamePublicVariables.fireCounter;
                data.hitsCounter = GamePublicVariables.hitsCounter;
                data.dsShieldRegenAllow = GamePublicVariables.dsShieldRegenAllow;
                data.dsShieldPresent = GamePublicVariables.dsShieldPresent;
                data.shieldRemaining = GamePublicVariables.shieldRemaining;
                data.hullRemaining = GamePublicVariables.hullRemaining;
                data.missilesRemaining = GamePublicVariables.missilesRemaining;
                // The live arrays must hold at least three entries, or this loop throws
                // IndexOutOfRangeException.
                for (int i = 0; i < 3; i++)
                {
                    data.aquireNumToDisplay[i] = GamePublicVariables.aquireNumToDisplay[i];
                    data.acquiredItemsNumber[i] = GamePublicVariables.acquiredItemsNumber[i];
                    data.dsWeaponDisplaySlot[i] = GamePublicVariables.dsWeaponDisplaySlot[i];
                    data.dsWeaponFireDisplay[i] = GamePublicVariables.dsWeaponFireDisplay[i];
                }
                // Flattens each [3, 50] live array into its three row arrays; for example
                // itemID[2, 7] lands in data.itemID2[7].
                for (int i = 0; i < 50; i++)
                {
                    data.itemCondition0[i] = GamePublicVariables.itemCondition[0, i];
                    data.itemCondition1[i] = GamePublicVariables.itemCondition[1, i];
                    data.itemCondition2[i] = GamePublicVariables.itemCondition[2, i];
                    data.itemOnBoard0[i] = GamePublicVariables.itemOnBoard[0, i];
                    data.itemOnBoard1[i] = GamePublicVariables.itemOnBoard[1, i];
                    data.itemOnBoard2[i] = GamePublicVariables.itemOnBoard[2, i];
                    data.itemID0[i] = GamePublicVariables.itemID[0, i];
                    data.itemID1[i] = GamePublicVariables.itemID[1, i];
                    data.itemID2[i] = GamePublicVariables.itemID[2, i];
                    data.itemListID0[i] = GamePublicVariables.itemListID[0, i];
                    data.itemListID1[i] = GamePublicVariables.itemListID[1, i];
                    data.itemListID2[i] = GamePublicVariables.itemListID[2, i];
                }
                // Both weapon arrays are copied up to GameConstants.dsWeaponsMax, the same bound
                // used to allocate them above.
                for (int i = 0; i < GameConstants.dsWeaponsMax; i++)
                {
                    data.totalWeapons[i] = GamePublicVariables.totalWeapons[i];
                    data.totalWeaponsListID[i] = GamePublicVariables.totalWeaponsListID[i];
                }
                data.totalWeaponsOnBoard = GamePublicVariables.totalWeaponsOnBoard;
                data.dsWeaponDisplayCounter = GamePublicVariables.dsWeaponDisplayCounter;
                data.missionCurrentLoad = GamePublicVariables.missionCurrentLoad;

                // Open a storage container and a file for this save game
                StorageContainer container = storageDevice.OpenContainer(GamePublicVariables.sgContainerName);
                // The file name is whatever loadFileName holds at call time, which lets one
                // container keep several saved games.
                string filePath = Path.Combine(container.Path, GamePublicVariables.loadFileName);
                // FileMode.Create truncates an existing file, so a shorter XML document does not
                // leave bytes from an older save behind it.
                FileStream stream = File.Open(filePath, FileMode.Create);

                // Convert the data object to XML and save it
                XmlSerializer serializer = new XmlSerializer(typeof(GameData));
                // If serialization throws, the method exits here and sgSaveGameSuccessful is not
                // set.
                serializer.Serialize(stream, data);

                // Close the stream
                stream.Close();

                // Dispose the container, to commit changes
                container.Dispose();

                // Set only after the stream is closed and the container disposed.
                GamePublicVariables.sgSaveGameSuccessful = true;

            }
            else
            {
                // This flag tells the caller that the device went away between selection and
                // saving.
                GamePublicVariables.storageDeviceDisconnected = true;
            }

        }

        /// <summary>
        /// Reads the GameData XML named by loadFileName from the sgContainerName container and
        /// copies every field back into GamePublicVariables, mirroring SaveGame field for field.
        /// </summary>
        public static void LoadGame(StorageDevice storageDevice)
        {
            // This method clears fileReadComplete but reports success through loadReadComplete.
            GamePublicVariables.fileReadComplete = false;

            if (storageDevice.IsConnected)
            {
                GameData data = new GameData();
                data.aquireNumToDisplay = new int[3];
                data.acquiredItemsNumber = new int[3];
                data.dsWeaponDisplaySlot = new int[3];
                data.dsWeaponFireDisplay = new int[3];
                data.itemCondition0 = new float[50];
                data.itemCondition1 = new float[50];
                data.itemCondition2 = new float[50];
                data.itemOnBoard0 = new bool[50];
                data.itemOnBoard1 = new bool[50];
                data.itemOnBoard2 = new bool[50];
                data.itemID0 = new int[50];
                data.itemID1 = new int[50];
                data.itemID2 = new int[50];
                data.itemListID0 = new int[50];
                data.itemListID1 = new int[50];
                data.itemListID2 = new int[50];
                data.totalWeapons = new int[GameConstants.dsWeaponsMax];
                data.totalWeaponsListID = new int[GameConstants.dsWeaponsMax];

                // Open a storage container and a file for this save game
                StorageContainer container = storageDevice.OpenContainer(GamePublicVariables.sgContainerName);
                // Uses the same container and file name as SaveGame, so loadFileName must name the
                // save chosen on the load screen.
                string filePath = Path.Combine(container.Path, GamePublicVariables.loadFileName);
                {    // Convert the data object to XML and load it
                    // With no such file, no live variable and no completion flag changes; only the
                    // container is disposed.
                    if (File.Exists(filePath))
                    {
                        FileStream stream = File.Open(filePath, FileMode.Open);
                        XmlSerializer deserializer = new XmlSerializer(typeof(GameData));
                        // Deserialize returns a new struct, so the arrays allocated above are
                        // replaced by the ones read from XML; an array missing from the file comes
                        // back null and the copy loops below then throw.
                        data = (GameData)deserializer.Deserialize(stream);

                        // Close the stream
                        stream.Close();

                        // Dispose the container, to commit changes
                        container.Dispose();

                        // Scalars are written first, then the fixed-size arrays, and finally the
                        // weapon counters; nothing reads these values inside the method, so the
                        // order only matters to code running concurrently.
                        GamePublicVariables.currentLevel = data.currentLevel;
                        GamePublicVariables.esWaveInLevel = data.esWaveInLevel;
                        GamePublicVariables.esWaveCurrentInGame = data.esWaveCurrentInGame;
                        GamePublicVariables.score = data.score;
                        GamePublicVariables.credit = data.credit;
                        GamePublicVariables.fireCounter = data.fireCounter;
                        GamePublicVariables.hitsCounter = data.hitsCounter;
                        GamePublicVariables.dsShieldRegenAllow = data.dsShieldRegenAllow;
                        GamePublicVariables.dsShieldPresent = data.dsShieldPresent;
                        GamePublicVariables.shieldRemaining = data.shieldRemaining;
                        GamePublicVariables.hullRemaining = data.hullRemaining;
                        GamePublicVariables.missilesRemaining = data.missilesRemaining;
                        // The file's arrays must hold at least 3, 50 and dsWeaponsMax entries for
                        // these loops, which use the live sizes rather than the lengths of the
                        // loaded arrays.
                        for (int j = 0; j < 3; j++)
                        {
                            GamePublicVariables.aquireNumToDisplay[j] = data.aquireNumToDisplay[j];
                            GamePublicVariables.acquiredItemsNumber[j] = data.acquiredItemsNumber[j];
                            GamePublicVariables.dsWeaponDisplaySlot[j] = data.dsWeaponDisplaySlot[j];
                            GamePublicVariables.dsWeaponFireDisplay[j] = data.dsWeaponFireDisplay[j];
                        }
                        // Rebuilds each [3, 50] live array from its three row arrays, the reverse
                        // of the split in SaveGame.
                        for (int j = 0; j < 50; j++)
                        {
                            GamePublicVariables.itemCondition[0, j] = data.itemCondition0[j];
                            GamePublicVariables.itemCondition[1, j] = data.itemCondition1[j];
                            GamePublicVariables.itemCondition[2, j] = data.itemCondition2[j];
                            GamePublicVariables.itemOnBoard[0, j] = data.itemOnBoard0[j];
                            GamePublicVariables.itemOnBoard[1, j] = data.itemOnBoard1[j];
                            GamePublicVariables.itemOnBoard[2, j] = data.itemOnBoard2[j];
                            GamePublicVariables.itemID[0, j] = data.itemID0[j];
                            GamePublicVariables.itemID[1, j] = data.itemID1[j];
                            GamePublicVariables.itemID[2, j] = data.itemID2[j];
                            GamePublicVariables.itemListID[0, j] = data.itemListID0[j];
                            GamePublicVariables.itemListID[1, j] = data.itemListID1[j];
                            GamePublicVariables.itemListID[2, j] = data.itemListID2[j];
                        }
                        for (int j = 0; j < GameConstants.dsWeaponsMax; j++)
                        {
                            GamePublicVariables.totalWeapons[j] = data.totalWeapons[j];
                            GamePublicVariables.totalWeaponsListID[j] = data.totalWeaponsListID[j];
                        }
                        GamePublicVariables.totalWeaponsOnBoard = data.totalWeaponsOnBoard;
                        GamePublicVariables.dsWeaponDisplayCounter = data.dsWeaponDisplayCounter;
                        GamePublicVariables.missionCurrentLoad = data.missionCurrentLoad;

                        // Set only when a file was found and fully copied.
                        GamePublicVariables.loadReadComplete = true;

                        container.Dispose();

                    }
                    else
                    {
                        container.Dispose(); // need to dispose container if no file found

                    }
                }
            }
            else
            {
                GamePublicVariables.storageDeviceDisconnected = true;
            }

        }

        /// <summary>
        /// Lists the saved-game files in the fixed-name container into savedGameName, sorts them by
        /// numeric prefix, pads the rest with empty-slot labels and raises the completion flag that
        /// matches the pending request.
        /// </summary>
        public static void ExtractSavedGames(StorageDevice storageDevice)
        {
            // fileReadComplete is cleared here and not set again in this method; completion is
            // reported through deleteReadComplete or loadReadComplete.
            GamePublicVariables.fileReadComplete = false;

            if (storageDevice.IsConnected)
            {   // Open a storage container.

                // This opens a fixed container name rather than sgContainerName.
                StorageContainer container = GamePublicVariables.storageDevice.OpenContainer("GravitonSaveGame");
                // The container path is kept so that other code can reach the same directory.
                GamePublicVariables.savedGamesLocation = container.Path;
                // fileEnum becomes both the count of saved games and the next free index in
                // savedGameName.
                GamePublicVariables.fileEnum = 0;
                DirectoryInfo directory = new DirectoryInfo(GamePublicVariables.savedGamesLocation);
                FileInfo[] files = directory.GetFiles("*.*");
                if (directory.Exists)
                {
                    foreach (FileInfo file in files)
                    {

                        // Skips the settings file SETUP, SNAPSHOT and any name beginning with HS;
                        // Substring(0, 2) requires each remaining name to be at least two
                        // characters long.
                        if (file.Name != null && file.Name != "SETUP" && file.Name != "SNAPSHOT" && file.Name.Substring(0, 2) != "HS")
                        {
                            GamePublicVariables.savedGameName[GamePublicVariables.fileEnum] = file.Name;
                            GamePublicVariables.fileEnum++;
                        }
                    }
                }

                // -- # START OF FILE REORDERING ---
                {
                    // Simple bubble sort each time we add a new file to our FILE MANAGER.

                    if (GamePublicVariables.fileEnum > 0)
                    {

                        // Each slot i is compared with every later slot j and swapped when i has
                        // the larger prefix, so slot i ends each outer pass holding the smallest
                        // remaining prefix. Example: prefixes 12, 03, 07 become 03, 12, 07 after i
                        // = 0 and 03, 07, 12 after i = 1. Equal prefixes are not kept in their
                        // original order.
                        for (int i = 0; i < GamePublicVariables.fileEnum - 1; i++)
                        {
                            for (int j = i + 1; j < GamePublicVariables.fileEnum; j++)
                            {
                                // Every listed name must begin with two digits, since int.Parse
                                // throws FormatException on anything else.
                                if ((int.Parse(GamePublicVariables.savedGameName[i].Substring(0, 2)) >
                                    int.Parse(GamePublicVariables.savedGameName[j].Substring(0, 2))))
                                {
                                    string temp = GamePublicVariables.savedGameName[i];
                                    GamePublicVariables.savedGameName[i] = GamePublicVariables.savedGameName[j];
                                    GamePublicVariables.savedGameName[j] = temp;
                                }
                            }
                        }

                        // In unlock mode, count only the files whose ID differs from the last one.
                        if (GamePublicVariables.unlockModeActive)
                        {
                            // After sorting, the last name has the largest prefix, and the count
                            // covers only the names with other prefixes. Example: prefixes 01, 02,
                            // 05, 05 give unlockID "05" and fileEnum 2, so the padding loop below
                            // overwrites both 05 entries.
                            string unlockID = GamePublicVariables.savedGameName[GamePublicVariables.fileEnum - 1].Substring(0, 2);
                            int inistialFileEnum = GamePublicVariables.fileEnum;
                            GamePublicVariables.fileEnum = 0;
                            for (int k = 0; k < inistialFileEnum; k++)
                            {
                                if (GamePublicVariables.savedGameName[k].Substring(0, 2) != unlockID)
                                {
                                    GamePublicVariables.fileEnum += 1;
                                }                               
                            }
                        }
                    }

                    // Slots from fileEnum to 99 get a numbered placeholder, so savedGameName must
                    // hold at least 100 entries; with no files, every slot reads "--- Empty Slot j
                    // ---" with j from 0 to 99.
                    for (int j = GamePublicVariables.fileEnum; j < 100; j++)
                    {
                        GamePublicVariables.savedGameName[j] = "--- Empty Slot " + j + " ---";
                    }

                    // Important - this closes the file!!! Let go and free it up for other use!
                    container.Dispose();


                    // Both request flags are checked independently, so if both are set, both
                    // completion flags are raised.
                    if (GamePublicVariables.deleteReadRequest)
                    {
                        GamePublicVariables.deleteReadComplete = true;
                    }

                    if (GamePublicVariables.loadReadRequest)
                    {
                        GamePublicVariables.loadReadComplete = true;
                    }


                }
                // END FILE REORDERING
            }
            else
            {
                GamePublicVariables.storageDeviceDisconnected = true;
            }

        }


        // Used by both the LoadGame and the DeleteSaveGame
        public static void GetFilesFromDirectory(string DirPath)
        {
            // Builds the same sorted, padded savedGameName list as ExtractSavedGames, but reads a
            // directory path given by the caller instead of opening a container, and reports
            // completion through fileReadComplete.
            GamePublicVariables.fileReadComplete = false;

            GamePublicVariables.fileEnum = 0;
            DirectoryInfo directory = new DirectoryInfo(DirPath);
            FileInfo[] files = directory.GetFiles("*.*");
            foreach (FileInfo file in files)
            {
                // Uses the same filter as ExtractSavedGames, so settings, SNAPSHOT and HS files
                // never appear in the list.
                if (file.Name != null && file.Name != "SETUP" && file.Name != "SNAPSHOT" && file.Name.Substring(0, 2) != "HS")
                {
                    GamePublicVariables.savedGameName[GamePublicVariables.fileEnum] = file.Name;
                    GamePublicVariables.fileEnum++;
                }
            }
            // Now we have the possible number we can sort them, reorder them, 

            {
                // Simple bubble sort each time we add a new file

                if (GamePublicVariables.fileEnum > 0)
                {

                    // This is the same exchange sort on the two-digit prefix as in
                    // ExtractSavedGames, with the same requirement that each name starts with two
                    // digits.
                    for (int i = 0; i < GamePublicVariables.fileEnum - 1; i++)
                    {
                        for (int j = i + 1; j < GamePublicVariables.fileEnum; j++)
                        {
                            if ((int.Parse(GamePublicVariables.savedGameName[i].Substring(0, 2)) >
                                int.Parse(GamePublicVariables.savedGameName[j].Substring(0, 2))))
                            {
                                string temp = GamePublicVariables.savedGameName[i];
                                GamePublicVariables.savedGameName[i] = GamePublicVariables.savedGameName[j];
                                GamePublicVariables.savedGameName[j] = temp;
                            }
                        }
                    }

                    // In unlock mode, count only the files whose ID differs from the last one.
                    if (GamePublicVariables.unlockModeActive)
                    {
                        // As in ExtractSavedGames, names that share the largest prefix drop out of
                        // the count and are then overwritten by the padding loop.
                        string unlockID = GamePublicVariables.savedGameName[GamePublicVariables.fileEnum - 1].Substring(0, 2);
                        int inistialFileEnum = GamePublicVariables.fileEnum;
                        GamePublicVariables.fileEnum = 0;
                        for (int k = 0; k < inistialFileEnum; k++)
                        {
                            if (GamePublicVariables.savedGameName[k].Substring(0, 2) != unlockID)
                            {
                                GamePublicVariables.fileEnum += 1;
                            }
                        }
                    }
                }
                // This pads up to index 99, as in ExtractSavedGames.
                for (int j = GamePublicVariables.fileEnum; j < 100; j++)
                {
                    GamePublicVariables.savedGameName[j] = "--- Empty Slot " + j + " ---";
                }
                // Set only after sorting and padding, so a poller never sees a half-built list.
                GamePublicVariables.fileReadComplete = true;
            }
        }

        // Deletes the file named by deleteFileName from the given directory
        public static void DeleteFileFromDirectory(string DirPath)
        {
            // fileEnum is reset without recounting, so the saved-game list has to be rebuilt by
            // one of the listing methods after a delete.
            GamePublicVariables.fileEnum = 0;

            DirectoryInfo directory = new DirectoryInfo(DirPath);
            FileInfo[] files = directory.GetFiles("*.*");
            foreach (FileInfo file in files)
            {
                // The comparison is an exact, case-sensitive string match against deleteFileName;
                // names that differ only in case are kept.
                if (file.Name == GamePublicVariables.deleteFileName)
                {
                    file.Delete();
                    GamePublicVariables.deleteReadComplete = true;
                }
            }
            // As in XBoxDeleteFiles, the delete is complete whether or not a file matched.
            GamePublicVariables.deleteReadComplete = true;
            // Busy-waits on the calling thread until deleteReadComplete is true.
            do { } while (!GamePublicVariables.deleteReadComplete);

        }

        // Counts the files in the given directory  (ALL PLATFORMS)
        public static void FindFileInDirectory(string DirPath)
        {
            // Counts every file in the directory into fileSpaceRemaining, including SETUP,
            // SNAPSHOT and HS files that the listing methods leave out; no completion flag is
            // raised.
            GamePublicVariables.fileEnum = 0;
            DirectoryInfo directory = new DirectoryInfo(DirPath);
            FileInfo[] files = directory.GetFiles("*.*");
            // Reset before counting, so an empty directory yields 0.
            GamePublicVariables.fileSpaceRemaining = 0;
            foreach (FileInfo file in files)
            {
                GamePublicVariables.fileSpaceRemaining++;
            }
        }

        // Counts the files in the save game container
        public static void XBoxFindFileInDirectory(StorageDevice storageDevice)
        {
            // Performs the same unfiltered file count as FindFileInDirectory on the fixed-name
            // container, then sets fileReadComplete.
            if (storageDevice.IsConnected)
            {   // Open a storage container.

                StorageContainer container = storageDevice.OpenContainer("GravitonSaveGame");
                GamePublicVariables.savedGamesLocation = container.Path;

                DirectoryInfo directory = new DirectoryInfo(GamePublicVariables.savedGamesLocation);
                FileInfo[] files = directory.GetFiles("*.*");

                GamePublicVariables.fileSpaceRemaining = 0;
                foreach (FileInfo file in files)
                {
                    GamePublicVariables.fileSpaceRemaining++;
                }

                // The container is disposed before fileReadComplete is raised, so a caller that
                // reacts to the flag finds it already closed.
                container.Dispose();
                GamePublicVariables.fileReadComplete = true;
            }
            else
            {
                GamePublicVariables.storageDeviceDisconnected = true;
            }

        }

        // Used by both xbox and pc delete saved game function
        public static void XBoxDeleteFiles(StorageDevice storageDevice)
        {
            // Deletes the file whose name equals deleteFileName from the fixed-name container;
            // fileReadComplete is cleared here, and the caller is left to refresh the list.
            GamePublicVariables.fileReadComplete = false;
            if (storageDevice.IsConnected)
            {   // Open a storage container.

                StorageContainer container = storageDevice.OpenContainer("GravitonSaveGame");
                GamePublicVariables.savedGamesLocation = container.Path;

                DirectoryInfo directory = new DirectoryInfo(GamePublicVariables.savedGamesLocation);
                FileInfo[] files = directory.GetFiles("*.*");
                // The directory is only scanned for a match when it exists.
                if (directory.Exists)
                {
                    foreach (FileInfo file in files)
                    {
                        // Every exact match is deleted; a single directory cannot hold two files
                        // with the same name, so at most one is removed.
                        if (file.Name == GamePublicVariables.deleteFileName)
                        {
                            file.Delete();
                        }
                    }

                }

                container.Dispose();
                // Raised whether or not any file matched, once the container has been disposed.
                GamePublicVariables.deleteReadComplete = true;
            }
            else
            {
                GamePublicVariables.storageDeviceDisconnected = true;
            }

        }

        // Checks whether the setup file has been made
        public static void SearchForSetUpFile(string DirPath)
        {
            // Reset first, so a SETUP file deleted since the last search is no longer reported;
            // LoadSetUp's wait reads this flag.
            GamePublicVariables.setUpFound = false;

            // the setup file has no symbol on purpose so that they don't show up in the directory search
            DirectoryInfo directory = new DirectoryInfo(DirPath);
            FileInfo[] files = directory.GetFiles("*.*");
            foreach (FileInfo file in files)
            {
                // Matched by exact name; since no other file is called SETUP, the flag is true
                // exactly when the settings file exists.
                if (file.Name == "SETUP")   
                {
                    GamePublicVariables.setUpFound = true;
                }

            }
        }

        // Saves the game settings
        public static void SaveSetUp(StorageDevice storageDevice)
        {
            // Copies the ten settings fields into a SetUpData and writes it as XML to the file
            // named by loadFileName in the sgContainerName container, then sets saveSetUpComplete.
            if (storageDevice.IsConnected)
            {

                // Create variables to serialize from the game's live code
                SaveGames.SetUpData data = new SaveGames.SetUpData();

                // Pull live game variables into proper struct

                data.difficulty = GamePublicVariables.difficulty;
                data.sfxVolume = GamePublicVariables.sfxVolume;
                data.musicVolume = GamePublicVariables.musicVolume;
                data.voiceVolume = GamePublicVariables.voiceVolume;
                data.rumbleOn = GamePublicVariables.rumbleOn;
                data.weaponRumbleOn = GamePublicVariables.weaponRumbleOn;
                data.atmosphereDraw = GamePublicVariables.atmosphereDraw;
                data.randomStartPositions = GamePublicVariables.randomStartpositions;
                data.drawOrionBar = GamePublicVariables.drawOrionBar;
                data.drawStarField = GamePublicVariables.drawHBAllShips;

                // Open a storage container and a file for this save game
                StorageContainer container = storageDevice.OpenContainer(GamePublicVariables.sgContainerName);
                // loadFileName must hold the settings file name when this runs, since the same
                // field also names saved games.
                string filePath = Path.Combine(container.Path, GamePublicVariables.loadFileName);
                // FileMode.Create replaces any earlier settings file entirely.
                FileStream stream = File.Open(filePath, FileMode.Create);

                // Convert the data object to XML and save it
                XmlSerializer serializer = new XmlSerializer(typeof(SetUpData));
                serializer.Serialize(stream, data);

                // Close the stream
                stream.Close();

                // Dispose the container, to commit changes
                container.Dispose();

                // Set only when the write finished; a missing device sets
                // storageDeviceDisconnected instead.
                GamePublicVariables.saveSetUpComplete = true;

            }
            else
            {
                GamePublicVariables.storageDeviceDisconnected = true;
            }


        }

        // Loads the game settings
        public static void LoadSetUp(StorageDevice storageDevice)
        {
            // Reads the SetUpData XML named by loadFileName from the sgContainerName container and
            // pushes each setting into GamePublicVariables, then waits on loadSetUpComplete.
            if (storageDevice.IsConnected)
            {

                // Open a storage container and a file for the settings
                StorageContainer container = storageDevice.OpenContainer(GamePublicVariables.sgContainerName);
                string filePath = Path.Combine(container.Path, GamePublicVariables.loadFileName);
                // With no file, the live settings keep their current values and loadSetUpComplete
                // stays unset.
                if (File.Exists(filePath))
                {
                    SetUpData data = new SetUpData();

                    // Convert the XML back into the data object
                    FileStream stream = File.Open(filePath, FileMode.Open);
                    XmlSerializer deserializer = new XmlSerializer(typeof(SetUpData));
                    // A file missing an element leaves that setting at its default: 0 for the
                    // floats and false for the bools.
                    data = (SetUpData)deserializer.Deserialize(stream);

                    // Close the stream
                    stream.Close();

                    // Dispose the container
                    container.Dispose();

                    // Push the loaded values into the live game variables
                    GamePublicVariables.difficulty = data.difficulty;
                    GamePublicVariables.sfxVolume = data.sfxVolume;
                    GamePublicVariables.musicVolume = data.musicVolume;
                    GamePublicVariables.voiceVolume = data.voiceVolume;
                    GamePublicVariables.rumbleOn = data.rumbleOn;
                    GamePublicVariables.weaponRumbleOn = data.weaponRumbleOn;
                    GamePublicVariables.atmosphereDraw = data.atmosphereDraw;
                    GamePublicVariables.randomStartpositions = data.randomStartPositions;
                    GamePublicVariables.drawOrionBar = data.drawOrionBar;
                    GamePublicVariables.drawHBAllShips = data.drawStarField;

                    // This is the only place here that sets the flag which ends the wait below.
                    GamePublicVariables.loadSetUpComplete = true;
                }
                // This runs on both the found and the not-found paths.
                container.Dispose();
            }
            else
            {
                GamePublicVariables.storageDeviceDisconnected = true;
            }

            // Busy-waits until loadSetUpComplete is true. A disconnected device, or a first run
            // with no SETUP file found yet, leaves it false and ends the wait.
            do { } while (!GamePublicVariables.loadSetUpComplete && !GamePublicVariables.storageDeviceDisconnected && GamePublicVariables.setUpFound);
        }

        // Loads the high score table, creating an empty one if none exists yet
        public static void LoadHighScores(StorageDevice storageDevice)
        {
            // first - initialize
            for (int i = 0; i < 10; i++)
            {
                // Every row is reset before any file access, so a missing device or a failed read
                // leaves a table of ten "---" rows with score 0.
                GamePublicVariables.playerID[i] = "---";
                GamePublicVariables.highScore[i] = 0;
            }


            // The high-score table lives in the same sgContainerName container as the settings,
            // under the name held by highScorePrefix.
            if (storageDevice.IsConnected)
            {

                // Open a storage container and a file for this save game
                StorageContainer container = storageDevice.OpenContainer(GamePublicVariables.sgContainerName);
                // The file name is the value of highScorePrefix itself.
                string filePath = Path.Combine(container.Path, GamePublicVariables.highScorePrefix);
                {
                    // Once the stored table is read, each of the ten rows is copied in; if no file
                    // exists, a fresh table is written so that the next call finds one.
                    if (File.Exists(filePath))
                    {
                        HighScoreData data = new HighScoreData();
                        data.playerID = new string[10];
                        data.highScore = new int[10];

                        // Convert the data object to XML and load it
                        FileStream stream = File.Open(filePath, FileMode.Open);
                        XmlSerializer deserializer = new XmlSerializer(typeof(HighScoreData));
                        data = (HighScoreData)deserializer.Deserialize(stream);

                        // Close the stream
                        stream.Close();

                        // Dispose the container, to commit changes
                        container.Dispose();

                        // Name and score are checked separately for each row; for example, a
                        // stored row "ABC" with score 1200 copies both, while "---" with score 0
                        // leaves the reset values.
                        for (int i = 0; i < 10; i++)
                        {
                            if (data.playerID[i] != "---")
                            {
                                GamePublicVariables.playerID[i] = data.playerID[i];
                            }
                            else
                            {
                                GamePublicVariables.playerID[i] = "---";
                                GamePublicVariables.highScore[i] = 0;
                            }
                            // A zero score is written as 0 either way, so the else branch gives
                            // the same result as the copy would.
                            if (data.highScore[i] != 0)
                            {
                                GamePublicVariables.highScore[i] = data.highScore[i];
                            }
                            else
                            {
                                GamePublicVariables.highScore[i] = 0;
                            }
                        }

                        GamePublicVariables.loadReadComplete = true;

                    }

                    // initial setup of HighScores for a first time user

                    else
                    {
                        // First run: an all-empty table is built in both the struct and the live
                        // arrays so that they match what is written.
                        HighScoreData data = new HighScoreData();
                        data.playerID = new string[10];
                        data.highScore = new int[10];
                        for (int i = 0; i < 10; i++)
                        {
                            data.playerID[i] = "---";
                            GamePublicVariables.playerID[i] = "---";
                            data.highScore[i] = 0;
                            GamePublicVariables.highScore[i] = 0;
                        }

                        // The file is created in the container that is still open, using the same
                        // path that File.Exists checked.
                        FileStream stream = File.Open(filePath, FileMode.Create);
                        XmlSerializer serializer = new XmlSerializer(typeof(HighScoreData));
                        serializer.Serialize(stream, data);

                        // Close the stream
                        stream.Close();

                        // Dispose the container, to commit changes
                        container.Dispose();

                        // Either branch ends with loadReadComplete set, so a caller can treat a
                        // fresh table the same as a loaded one.
                        GamePublicVariables.loadReadComplete = true;

                    }

                }
                container.Dispose();
            }
            else
            {
                GamePublicVariables.storageDeviceDisconnected = true;
            }


        }

        // Saves the high score table
        public static void SaveHighScores(StorageDevice storageDevice)
        {

            // Copies the ten live rows into a HighScoreData and overwrites the high-score file
            // with them.
            if (storageDevice.IsConnected)
            {
                // Cleared before the write and set again after it, so a caller polling
                // loadReadComplete sees false while the file is being replaced.
                GamePublicVariables.loadReadComplete = false;

                // Create variables to serialize from the game's live code
                HighScoreData data = new HighScoreData();
                data.playerID = new string[10];
                data.highScore = new int[10];

                // Pull live game variables into proper struct
                for (int i = 0; i < 10; i++)
                {
                    // The live arrays must hold at least ten entries; the rows keep their order,
                    // so sorting is left to the caller.
                    data.playerID[i] = GamePublicVariables.playerID[i];
                    data.highScore[i] = GamePublicVariables.highScore[i];
                }

                // Open a storage container and a file for this save game
                StorageContainer container = storageDevice.OpenContainer(GamePublicVariables.sgContainerName);
                // This matches the path LoadHighScores reads, so a save followed by a load returns
                // the same table.
                string filePath = Path.Combine(container.Path, GamePublicVariables.highScorePrefix);

                FileStream stream = File.Open(filePath, FileMode.Create);

                // Convert the data object to XML and save it
                XmlSerializer serializer = new XmlSerializer(typeof(HighScoreData));
                serializer.Serialize(stream, data);

                // Close the stream
                stream.Close();

                // Dispose the container, to commit changes
                container.Dispose();

                // This is the same flag LoadHighScores uses, so it cannot tell a finished save
                // apart from a finished load.
                GamePublicVariables.loadReadComplete = true;
            }
            else
            {
                GamePublicVariables.storageDeviceDisconnected = true;
            }
        }

        /// <summary>
        /// Finishes the asynchronous storage-device selector started through Guide, stores the
        /// chosen device in GamePublicVariables.storageDevice, and sets fileReadComplete when a
        /// connected device was chosen.
        /// </summary>
        public static void SetStorageDevice(IAsyncResult result)
        {
            // Cleared first, so other code reading the device during the selector call sees none
            // instead of the previous one.
            GamePublicVariables.storageDevice = null;
            GamePublicVariables.fileReadComplete = false;

            // EndShowStorageDeviceSelector returns null when no device was chosen.
            GamePublicVariables.storageDevice = Guide.EndShowStorageDeviceSelector(result);
            // Busy-waits while no device is set and the selector is still open. If the player
            // cancels, the device stays null and StateLoadSetUp asks for one again.
            while (GamePublicVariables.storageDevice == null && !result.IsCompleted)
            {
            } // keeps it in a state of suspension

            // fileReadComplete is raised only when all three hold: a device was returned, it is
            // connected, and the selector result reports completion; otherwise it stays false.
            if (GamePublicVariables.storageDevice != null)
            {
                if (GamePublicVariables.storageDevice.IsConnected)
                {
                    if (result.IsCompleted)
                    {
                        GamePublicVariables.fileReadComplete = true;
                    }
                }
            }
        }

    }

}
