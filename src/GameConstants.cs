/*
 * Holds compile-time constants shared across the game in one region. GamePublicVariables sizes its
 * two weapon arrays from dsWeaponsMax, so changing that value also changes those array lengths.
 */
namespace IxriTia
{
    class GameConstants
    {
        #region Common
        public const float cameraHeight = 2000.0f;
        public const int numDefenderMissiles = 20;
        public const int numDefenderLaserShots = 20;
        public const float defenderGunOffset = 110.0f;
        public const float defenderMissilePower = 40.0f;
        public const float defenderBigMissilePower = 50.0f;
        public const float defenderBigMissileOffset = -100.0f;

        public const float dsDefaultScale = 11.0f;

        public const float defenderMaxGunTemp = 1000.0f;
        public const float defenderShipForwardVelocity = 10.0f;
        public const float defenderShipClimbVelocity = 8.0f;
        public const float enemyShipChange_X_DirectionMin = 0.1f;
        public const float enemyShipChange_X_DirectionMax = 2.0f;
        public const float enemyShipChange_Y_DirectionMin = 0.1f;
        public const float enemyShipChange_Y_DirectionMax = 2.0f;
        public const int enemyShipDestroyValueType1 = 4; 
        public const int LevelsTotalNumber = 10;
        public const int esTotalNumberOfTypes = 10;
        public const int esMaxNumberInType = 10;
        public const int esNumRapidFireObjs = 100;

        /// <summary>
        /// These bounds span 2900 units horizontally (-1450 to 1450) and 1320 vertically (770 down
        /// to -550), so top is greater than bottom here, unlike the 2D area below.
        /// </summary>
        public const int modelSpaceLeft = -1450;
        public const int modelSpaceRight = 1450;
        public const int modelSpaceTop = 770;
        public const int modelSpaceBottom = -550;

        public const int MainMenuMaxMenus = 7;

        public const int MenuLoadGameMaxMenus = 2;
        public const int MenuDeleteGameMaxMenus = 2;
        public const int MenuSaveGameMaxMenus = 2;

        public const int MenuFailGameMaxMenus = 2;

        public const int MenuHangarBayMaxMenus = 4;

        /// <summary>
        /// The 2D area is 1280 wide and 630 high, and its top value of 0 is smaller than its bottom
        /// value of 630.
        /// </summary>
        public const float area2DXLeft = 0f;
        public const float area2DXRight = 1280f;
        public const float area2DYTop = 0f;
        public const float area2DYBottom = 630f;

        public const int sectorNamesMax = 5;

        /// <summary>
        /// This length sizes totalWeapons and totalWeaponsListID in GamePublicVariables, so their
        /// valid indexes run from 0 to dsWeaponsMax - 1, which is 0 to 4 here.
        /// </summary>
        public const int dsWeaponsMax = 5;


        #endregion
    }
}
