/*
 * Keeps game state as mutable static fields that any code can read and write: save and load names
 * with their request and completion flags, level, score and ship status, item and weapon tables,
 * settings and high scores. Each field starts from its initializer or the type default. Each array
 * has a fixed length, so any index outside it throws IndexOutOfRangeException.
 */
using System;
using Microsoft.Xna.Framework.Storage;

namespace IxriTia
{
    class GamePublicVariables
    {
        //Game save\load
        public static int fileEnum = 0;
        public static string sgMostRecentSaveOfLevel = "";

        public static string loadFileName = "";
        /// <summary>
        /// Holds at most 100 names, so only indexes 0 to 99 are valid.
        /// </summary>
        public static string[] savedGameName = new String[100];
        public static string savedGamesLocation = "Graviton";
        /// <summary>
        /// With no initializer this starts as null, not as an empty string like the names around
        /// it.
        /// </summary>
        public static string sgContainerName;

        public static string deleteFileName = "";

        public static bool sgSaveGameSuccessful = false;

        public static int currentLevel = 0;
        public static int esWaveInLevel = 0;
        public static int esWaveCurrentInGame = 0;
        public static int score = 0;
        public static int credit = 0;
        public static float fireCounter = 0.0f;
        public static float hitsCounter = 0.0f;
        public static bool dsShieldRegenAllow = false;
        public static bool dsShieldPresent = true;
        public static float shieldRemaining = 100.0f;
        public static float hullRemaining = 100.0f;
        public static int missilesRemaining = 0;

        /// <summary>
        /// Each of the four 3-by-50 tables below has a first dimension of length 3 and a second of
        /// length 50, so itemID[2, 49] is the last valid cell.
        /// </summary>
        public static int[] aquireNumToDisplay = new int[3];
        public static int[] acquiredItemsNumber = new int[3];
        public static float[,] itemCondition = new float[3, 50];
        public static bool[,] itemOnBoard = new bool[3, 50];
        public static int[,] itemID = new int[3, 50];
        public static int[,] itemListID = new int[3, 50];

        public static int fileSpaceRemaining = 0;

        public static bool fileReadComplete = false;
        public static bool loadReadComplete = false;
        public static bool deleteReadComplete = false;
        public static bool loadReadRequest = false;
        public static bool deleteReadRequest = false;
        public static bool loadSetUpComplete = false;

        public static bool saveSetUpComplete = false;

        public static bool atmosphereDraw = false;

        public static int totalWeaponsOnBoard = 0;
        /// <summary>
        /// This counter starts at 1, while the counters around it start at 0.
        /// </summary>
        public static int dsWeaponDisplayCounter = 1;
        public static int[] dsWeaponDisplaySlot = new int[3];
        public static int[] dsWeaponFireDisplay = new int[3];
        public static int[] totalWeapons = new int[GameConstants.dsWeaponsMax];
        public static int[] totalWeaponsListID = new int[GameConstants.dsWeaponsMax];

        /// <summary>
        /// Starts at -1, a value that no array index can take, unlike the counters above that start
        /// at 0.
        /// </summary>
        public static int missionCurrentLoad = -1;

        public static float difficulty = 1.0f;

        public static float musicVolume = 1.0f;
        public static float sfxVolume = 1.0f;
        public static float voiceVolume = 1.0f;

        public static bool rumbleOn = true;
        public static bool weaponRumbleOn = false;

        public static bool setUpFound = false;

        public static bool unlockModeActive = false;

        /// <summary>
        /// Both arrays hold 11 entries, so only indexes 0 to 10 are valid.
        /// </summary>
        public static string[] playerID = new string[11];
        public static int[] highScore = new int[11];

        public static bool randomStartpositions = false;

        public static bool drawOrionBar = false;

        public static bool drawESBar = false;

        public static string highScorePrefix = "";

        public static int hsCurrent = 0;

        public static bool storageDeviceDisconnected = false;

        /// <summary>
        /// This stays null until assigned, as does any reference-typed static field without an
        /// initializer.
        /// </summary>
        public static StorageDevice storageDevice;

        public static bool drawHBAllShips = false;

    }
}
