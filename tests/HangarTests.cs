/*
 * Each test drives a bought game through GameHarness into the hangar and checks shopping, repair,
 * selling and loading by reading GamePublicVariables and Game1's private fields. Hangar reaches
 * the top menu and sets the credit. Buy and Load skip the cursor movement: they write the hangar's
 * menu fields directly and then press A, so each call acts on the chosen section and row. Every
 * test disposes its harness, and the next harness resets the public variables and uses a new save
 * folder, so no purchase carries over.
 */
using Xunit;
using static IxriTia.VirtualGamePad;

namespace IxriTia.Tests
{
    public class HangarTests
    {
        /// <summary>
        /// A new bought game in the hangar's top menu, past the first visit, with the given credit.
        /// </summary>
        private static GameHarness Hangar(int credit)
        {
            // bought: true turns trial mode off, which the hangar's shop needs here.
            GameHarness h = new GameHarness(bought: true);
            h.ToMainMenu();
            // Entry 0 opens the hangar on its first-visit menu, and B leaves that menu for the top
            // menu.
            h.MainMenu(0);
            h.Press(Control.B);
            // This replaces the new game's starting credit of 1200, which the first test checks.
            GamePublicVariables.credit = credit;
            return h;
        }

        /// <summary>
        /// A on a row of a shop section's list (0 equipment, 1 primary, 2 secondary).
        /// </summary>
        private static void Buy(GameHarness h, int section, int item)
        {
            // hBaySwitchMenu 0 picks the shop list, where Load uses 1 for the owned list.
            h.Put("hBayOptionSelect", 1);
            h.Put("hBayMode", 0);
            h.Put("hBaySwitchMenu", 0);
            h.Put("hBayPurchaseMenu", section);
            // The shown window runs from row 0 to the section's display count, so purchaseOption
            // counts from the top of the list. For example, Buy(h, 0, 13) selects row 13 of
            // equipment.
            h.Put("purchaseStart", 0);
            h.Put("purchaseEnd", h.Get<int[]>("purchaseNumToDisplay")[section]);
            h.Put("purchaseOption", item);
            // Press holds A for 3 frames and then runs 3 more with it released, so the purchase is
            // finished before the caller checks anything.
            h.Press(Control.A);
        }

        /// <summary>
        /// A on a row of a section's owned list, which loads or unloads it.
        /// </summary>
        private static void Load(GameHarness h, int section, int row)
        {
            h.Put("hBayOptionSelect", 1);
            h.Put("hBayMode", 0);
            h.Put("hBaySwitchMenu", 1);
            h.Put("hBayAquireMenu", section);
            // The row indexes the section's owned items. Owned rows can differ from shop item
            // numbers once purchases are reordered.
            h.Put("acquireOption", row);
            h.Press(Control.A);
        }

        [Fact]
        public void ANewGameOpensTheHangarWhereAWeaponIsBought()
        {
            using (GameHarness h = new GameHarness(bought: true))
            {
                h.ToMainMenu();
                Assert.Equal(Game1.GameState.StateMainMenuScreen, h.State);
                h.MainMenu(0);
                Assert.Equal(Game1.GameState.StateHangerBay, h.State);
                Assert.Equal(1200, GamePublicVariables.credit);
                // From the top menu, two A presses buy primary item 0. The credit falling from
                // 1200 to 200 puts its price at 1000, and the later tests count on that price.
                h.Press(Control.A);
                h.Press(Control.A);
                Assert.Equal(200, GamePublicVariables.credit);
                Assert.Equal(1, GamePublicVariables.acquiredItemsNumber[1]);
                Assert.Equal(0, GamePublicVariables.itemID[1, 0]);
            }
        }

        [Fact]
        public void TheHangarBriefingReadsTheMissionPages()
        {
            using (GameHarness h = new GameHarness(bought: true))
            {
                h.ToMainMenu();
                h.MainMenu(0);
                // One step down from the top menu is the briefing entry.
                h.Press(Control.DPadDown);
                h.Press(Control.A);
                Assert.Equal(Game1.GameState.StateBriefing, h.State);
                // A turns the page, and the second page repeats the mission title with
                // "(continued)".
                Assert.Equal("MISSION 1: REGULUS", h.Get<string[]>("briefingLine")[0]);
                h.Press(Control.A);
                Assert.Equal("MISSION 1: REGULUS (continued)", h.Get<string[]>("briefingLine")[0]);
            }
        }

        [Fact]
        public void TheFirstVisitsMenuSkipsToMainMenuWhichLeavesTheHangar()
        {
            using (GameHarness h = new GameHarness(bought: true))
            {
                h.ToMainMenu();
                h.MainMenu(0);
                // Two steps down in the first-visit menu reach hBayMode 5, and A there leaves the
                // hangar.
                h.Press(Control.DPadDown);
                h.Press(Control.DPadDown);
                Assert.Equal(5, h.Get<int>("hBayMode"));
                h.Press(Control.A);
                Assert.Equal(Game1.GameState.StateMainMenuScreen, h.State);
            }
        }

        [Fact]
        public void RepairRestoresAWornWeaponForAThirdOfItsLostValue()
        {
            using (GameHarness h = Hangar(1200))
            {
                Buy(h, 1, 0);
                // A condition of 40, out of the full 100 that the repair restores, is set directly
                // instead of being worn down in flight.
                GamePublicVariables.itemCondition[1, 0] = 40;
                h.Press(Control.B);
                h.Press(Control.DPadDown);
                h.Press(Control.A);
                h.Press(Control.A);
                Assert.Equal(100, GamePublicVariables.itemCondition[1, 0]);
                // 200 is left after the purchase. The repair takes 199 of it and leaves 1.
                Assert.Equal(200 - 199, GamePublicVariables.credit);
            }
        }

        [Fact]
        public void SellingRefundsANewWeaponInFullAndAWornOneAtItsResaleValue()
        {
            using (GameHarness h = Hangar(3200))
            {
                Buy(h, 1, 0);
                // Two purchases at 1000 each take 3200 down to 1200.
                Buy(h, 1, 0);
                h.Press(Control.B);
                h.Press(Control.DPadDown);
                h.Press(Control.DPadDown);
                // The first A opens the sell list and the second sells row 0. A weapon that was
                // just bought comes back at its full 1000, giving 2200.
                h.Press(Control.A);
                h.Press(Control.A);
                Assert.Equal(2200, GamePublicVariables.credit);
                Assert.Equal(1, GamePublicVariables.acquiredItemsNumber[1]);
                // Get returns the game's own array, so this write clears the new-purchase mark on
                // the weapon that now sits in row 0.
                h.Get<bool[,]>("itemJustPurchased")[1, 0] = false;
                GamePublicVariables.itemCondition[1, 0] = 50;
                h.Press(Control.A);
                // Without that mark, the weapon sells at a resale value that depends on its 50
                // condition. That value is checked only as falling between 200 and 300.
                Assert.InRange(GamePublicVariables.credit, 2200 + 200, 2200 + 300);
                Assert.Equal(0, GamePublicVariables.acquiredItemsNumber[1]);
            }
        }

        [Fact]
        public void PurchasesNeedTheCreditAndAMissileNeedsItsMountWhichIsOwnedOnce()
        {
            using (GameHarness h = Hangar(1200))
            {
                // Primary item 1 is not bought with 1200 credit.
                Buy(h, 1, 1);
                Assert.Equal(0, GamePublicVariables.acquiredItemsNumber[1]);
                // Secondary item 0 is refused while equipment item 13 is not owned, and the
                // refusal sets missileHelpShow.
                Buy(h, 2, 0);
                Assert.Equal(0, GamePublicVariables.acquiredItemsNumber[2]);
                Assert.True(h.Get<bool>("missileHelpShow"));
                // Item 13 costs 1000 and leaves 200 of the 1200.
                Buy(h, 0, 13);
                Assert.Equal(200, GamePublicVariables.credit);
                GamePublicVariables.credit = 5000;
                // The second purchase of item 13 is refused even with 5000 credit, so only one is
                // owned.
                Buy(h, 0, 13);
                Assert.Equal(1, GamePublicVariables.acquiredItemsNumber[0]);
                Buy(h, 2, 0);
                Assert.Equal(1, GamePublicVariables.acquiredItemsNumber[2]);
                // The missile now buys, and its 350 is the only charge taken from 5000.
                Assert.Equal(5000 - 350, GamePublicVariables.credit);
            }
        }

        [Fact]
        public void BuyingEquipmentLeavesTheLoadedWeaponsOnTheirDisplaySlots()
        {
            using (GameHarness h = Hangar(100000))
            {
                Buy(h, 1, 0);
                Buy(h, 1, 0);
                Load(h, 1, 0);
                Load(h, 1, 1);
                // The slots are copied so that the expected values can't change along with the
                // game's array.
                int[] slots = (int[])GamePublicVariables.dsWeaponDisplaySlot.Clone();
                Buy(h, 0, 5);
                Buy(h, 0, 4);
                // Item 4 was bought after item 5 but takes row 0, so the owned list is reordered
                // on purchase. The display slots of the loaded weapons must stay where they were.
                Assert.Equal(4, GamePublicVariables.itemID[0, 0]);
                Assert.Equal(slots, GamePublicVariables.dsWeaponDisplaySlot);
            }
        }

        [Fact]
        public void LoadingKeepsToThreeShownWeaponsEachDroneOnceOneMountItsMissilesAndTheWeightLimit()
        {
            using (GameHarness h = Hangar(100000))
            {
                for (int i = 0; i < 4; i++)
                {
                    // With purchases in this order, owned rows 0 to 3 are primary item 0 and rows
                    // 4 and 5 are item 2.
                    Buy(h, 1, 0);
                }
                Buy(h, 1, 2);
                Buy(h, 1, 2);
                for (int row = 0; row < 4; row++)
                {
                    Load(h, 1, row);
                }
                // Four weapons are loaded but only three count, the limit of shown weapons.
                Assert.Equal(3, GamePublicVariables.totalWeaponsOnBoard);
                Load(h, 1, 4);
                Load(h, 1, 5);
                // Rows 4 and 5 are the same item, and only one of them is added, which makes 4.
                Assert.Equal(4, GamePublicVariables.totalWeaponsOnBoard);

                Buy(h, 0, 0);
                Buy(h, 0, 13);
                Buy(h, 0, 14);
                Buy(h, 2, 1);
                // Equipment rows 0, 1 and 2 are items 0, 13 and 14. The mount in row 1 loads and
                // the second mount, in row 2, is refused.
                Load(h, 0, 1);
                Load(h, 0, 2);
                Assert.False(GamePublicVariables.itemOnBoard[0, 2]);
                // Secondary item 1 is refused with the loaded mount, and missileSeqHelp is set.
                Load(h, 2, 0);
                Assert.False(GamePublicVariables.itemOnBoard[2, 0]);
                Assert.True(h.Get<bool>("missileSeqHelp"));

                // This leaves room for 1 below missionLoadMax[0]. Equipment row 0 doesn't fit that
                // room and stays unloaded.
                GamePublicVariables.missionCurrentLoad = h.Get<int[]>("missionLoadMax")[0] - 1;
                Load(h, 0, 0);
                Assert.False(GamePublicVariables.itemOnBoard[0, 0]);
            }
        }
    }
}
