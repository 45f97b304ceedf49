/*
 * Drives the game through scripted command lines from a new town, then checks both what the player
 * printed and what the game's data holds afterwards. Each test appends building constants to the
 * NewTown script, tops up materials with MetPlus taps, opens a building's popup, shows fields and
 * taps buttons. Play runs a single script, while PlaySteps interleaves scripts with Actions that
 * put data straight into the GameManager or record a baseline at that point. Final amounts are
 * read through Count, so each numeric assertion follows from the amounts added minus those spent.
 */
using System;
using System.Linq;
using Xunit;

namespace Tests
{
    /// <summary>
    /// Crafting and storage, played from a new town: gear made at the smithy and the process shop,
    /// gear dismantled from storage, potions made at the alchemist, materials converted and
    /// composed, buy orders at the exchange filled by a hunter, and the four storage tabs. The
    /// workshops are built on free tiles through BuildManager.BuildAction and the confirm button;
    /// materials come from GameManager.MetPlus, as if hunters had sold them.
    /// </summary>
    public class CraftingTests : GameHarness
    {
        /// <summary>
        /// Each constant is two command lines ending in a newline, so it can be appended to NewTown
        /// and to another constant. Its first BuildAction argument is the same number later passed
        /// second to BuildManager.BuildingPop to open that building: 10 here, then 21, 14, 17 and
        /// 18 below.
        /// </summary>
        const string Smithy = "tap BuildManager.BuildAction 10 24 35\ntap BuildSelectCtrl.Confirm\n";
        const string ProcessShop = "tap BuildManager.BuildAction 21 16 35\ntap BuildSelectCtrl.Confirm\n";
        const string Alchemist = "tap BuildManager.BuildAction 14 16 29\ntap BuildSelectCtrl.Confirm\n";
        /// <summary>
        /// The conversion and composition shops are both built in one test, which visits each in
        /// turn.
        /// </summary>
        const string ConvertShop = "tap BuildManager.BuildAction 17 28 35\ntap BuildSelectCtrl.Confirm\n";
        const string ComposeShop = "tap BuildManager.BuildAction 18 30 35\ntap BuildSelectCtrl.Confirm\n";

        /// <summary>
        /// Returns the current stored count of a material or item, looked up by the decimal string
        /// of its index, which is how mItemData.data is keyed.
        /// </summary>
        static int Count(int item)
        {
            return Game.mItemData.data[item.ToString()].count;
        }

        [Fact]
        public void GearMadeAtTheSmithyAndTheProcessShopGoesToStorage()
        {
            // The battle axe (weapon 1) takes 3 crude ore (6) and 2 crude wood (11); the silver
            // necklace (neck 1) 3 of item 47 and 2 of item 42. The first try has no materials.
            string output = Play(NewTown + Smithy + ProcessShop + @"
tap BuildManager.BuildingPop 0 10
show BuildingPop.title
tap GearCreateList[0].Onclick
show GearCreatePop.title
show NeedMetList[0].count
tap GearCreatePop.Create
show GearCreatePop.gameObject.activeSelf
tap GearCreatePop.PopupClose
tap GameManager.MetPlus 6 5
tap GameManager.MetPlus 11 5
tap GameManager.MetPlus 47 5
tap GameManager.MetPlus 42 5
tap GearCreateList[0].Onclick
show GearCreatePop.createText
show GearCreatePop.property[0]
tap GearCreatePop.Create
show GearCreatePop.gameObject.activeSelf
show GearCreateResultPop.gameObject.activeSelf
tap GearCreateResultPop.PopupClose
tap BuildingPop.PopupClose
tap BuildManager.BuildingPop 0 21
show BuildingPop.title
tap GearCreateList[1].Onclick
show GearCreatePop.title
tap GearCreatePop.Create
show GearCreateResultPop.gameObject.activeSelf
");

            // Any printed line containing ERROR fails the test, whatever the other assertions
            // find.
            Assert.DoesNotContain("ERROR", output);
            Assert.Contains("BuildingPop.title = Lv.1 대장간", output);
            Assert.Contains("GearCreatePop.title = 전투 도끼", output);
            // Shown before any MetPlus tap, the held/needed pair is drawn in red while the amount
            // held is below the need.
            Assert.Contains("NeedMetList[0].count = <color='#EB3232'>0/3</color>", output);
            // Refused: the popup stays open and nothing is made.
            Assert.Contains("GearCreatePop.gameObject.activeSelf = True", output);
            Assert.Contains("GearCreatePop.createText = 제작하기", output);
            // The popup closes only on the second Create, the one made after the materials were
            // added.
            Assert.Contains("GearCreatePop.gameObject.activeSelf = False", output);
            // The first bonus and its range: attack +2 to 5 %.
            Assert.Contains("GearCreatePop.property[0] = <color=#157DD3>공격력 +2~5%</color>", output);
            Assert.Contains("BuildingPop.title = Lv.1 가공소", output);
            Assert.Contains("GearCreatePop.title = 은 목걸이", output);
            // There is one result popup per successful Create, one at the smithy and one at the
            // process shop; the refused first try adds none.
            Assert.Equal(2, Lines(output, "GearCreateResultPop.gameObject.activeSelf = True"));

            // Single also asserts that exactly one gear sits under key "0", where the axe lands;
            // the necklace is under "1".
            GearData axe = Game.mGearData.data["0"].Values.Single();
            Assert.Equal(1, (int)axe.gearIndex);
            Assert.Equal(0, (int)axe.rating);
            Assert.True(axe.buyGold > 0);
            Assert.Equal(1, (int)Game.mGearData.data["1"].Values.Single().gearIndex);
            // Five of each were added, and only the two successful creations spent any: 5-3=2,
            // 5-2=3, 5-3=2, 5-2=3.
            Assert.Equal(new[] { 2, 3, 2, 3 }, new[] { Count(6), Count(11), Count(47), Count(42) });
        }

        [Fact]
        public void DismantledGearLeavesStorageForAReward()
        {
            // Baselines are taken inside the set-up Action, after the gear is added and before the
            // storage commands run, so any gain seen at the end comes from the dismantle.
            int cash = 0, materials = 0;
            string output = PlaySteps(NewTown, (Action)(() =>
            {
                // Puts gear straight into storage instead of crafting it; the three-slot bonus and
                // penalty arrays are given here, while the storage test leaves them out.
                Game.GearAddData(new GearData
                {
                    index = 0, gearIndex = 1, inventoryIndex = Game.GetNowIndex(), quality = 2, rating = 0, group = 1,
                    plusType = new CodeStage.AntiCheat.ObscuredTypes.ObscuredInt[3], plusValue = new CodeStage.AntiCheat.ObscuredTypes.ObscuredInt[3],
                    minusType = new CodeStage.AntiCheat.ObscuredTypes.ObscuredInt[3], minusValue = new CodeStage.AntiCheat.ObscuredTypes.ObscuredInt[3],
                });
                cash = Game.mUserData.cash;
                materials = Game.mItemData.data.Values.Sum(i => (int)i.count);
            }), @"
tap GameManager.MenuClick 3
tap StorageGearList[0].Onclick
show UserGearDetailPop.title
show UserGearDetailPop.quality
tap UserGearDetailPop.ShowRemovePopup
tap UserGearDetailPop.RecycleGear
show UserGearDetailPop.gameObject.activeSelf
show StorageInfo.NotItem
");

            Assert.DoesNotContain("ERROR", output);
            // Note the two spaces after the equals sign: the title text starts with a space.
            Assert.Contains("UserGearDetailPop.title =  전투 도끼", output);
            Assert.Contains("UserGearDetailPop.gameObject.activeSelf = False", output);
            Assert.Contains("StorageInfo.NotItem = 마을창고에 보유중인 장비가 없습니다.", output);
            // The bucket keyed "0" is empty again, and the gear tab shows its empty-storage
            // message.
            Assert.Empty(Game.mGearData.data["0"]);
            // The reward is gems or shards and materials, announced by a toast.
            Assert.Contains("TOAST: 장비를 분해하여", output);
            // Either reward kind satisfies this check: cash above the baseline, or a larger total
            // across all item counts.
            Assert.True(Game.mUserData.cash > cash || Game.mItemData.data.Values.Sum(i => (int)i.count) > materials);
        }

        [Fact]
        public void PotionsMadeAtTheAlchemist()
        {
            // A low healing potion takes 2 of item 32 and 1 of item 37; three would take 6 and 3.
            string output = Play(NewTown + Alchemist + @"
tap GameManager.MetPlus 32 5
tap GameManager.MetPlus 37 2
tap BuildManager.BuildingPop 0 14
tap ConsumCreateList[0].Onclick
show ConsumCreatePop.title
tap ConsumCreatePop.Plus
tap ConsumCreatePop.Plus
show ConsumCreatePop.HaveCount
tap ConsumCreatePop.Create
show ConsumCreatePop.gameObject.activeSelf
tap ConsumCreatePop.Minus
tap ConsumCreatePop.Create
show ConsumCreatePop.gameObject.activeSelf
");

            Assert.DoesNotContain("ERROR", output);
            Assert.Contains("ConsumCreatePop.title = 하급 체력 포션", output);
            // The count starts at one and was raised twice by Plus, giving 3, which would need 6
            // of item 32 while only 5 are held.
            Assert.Contains("ConsumCreatePop.HaveCount = 제작수량 3개", output);
            // Three are refused, two are made.
            Assert.Contains("ConsumCreatePop.gameObject.activeSelf = True", output);
            Assert.Contains("ConsumCreatePop.gameObject.activeSelf = False", output);
            // After Minus the count is 2; potions are stored under mConsumData.data["0"]["0"].
            Assert.Equal(2, (int)Game.mConsumData.data["0"]["0"].count);
            // Two potions spend 4 of item 32, leaving 5-4=1, and 2 of item 37, leaving 2-2=0.
            Assert.Equal(1, Count(32));
            Assert.Equal(0, Count(37));
        }

        [Fact]
        public void MaterialsConvertUpAndComposeAcross()
        {
            // Five of a material make one of the next rating (crude leather 1 -> common leather 2),
            // or one of another material of the same rating (crude wood 11 -> crude leather 1).
            string output = Play(NewTown + ConvertShop + ComposeShop + @"
tap GameManager.MetPlus 1 12
tap GameManager.MetPlus 11 10
tap BuildManager.BuildingPop 0 17
show ConvertCubeList[0].title
tap ConvertCubeList[0].Onclick
show ConvertPop.needTitle
tap ConvertPop.Convert
show ConvertPop.gameObject.activeSelf
show ConvertCubeList[1].title
tap ConvertCubeList[1].Onclick
show ConvertPop.nowCount
tap ConvertPop.Convert
show ConvertPop.gameObject.activeSelf
tap ConvertPop.PopupClose
tap BuildingPop.PopupClose
tap BuildManager.BuildingPop 0 18
show ComposeCubeList[0].title
tap ComposeCubeList[0].Onclick
show ComposeList[1].index
show ComposeList[1].count
tap ComposeList[1].Onclick
show ComposePop.needTitle
tap ComposePop.Convert
show ComposeListPop.gameObject.activeSelf
");

            Assert.DoesNotContain("ERROR", output);
            Assert.Contains("ConvertCubeList[0].title = 평범한 가죽", output);
            Assert.Contains("ConvertPop.needTitle = 조잡한 가죽", output);
            // Converting five crude leather succeeded, so the popup closed.
            Assert.Contains("ConvertPop.gameObject.activeSelf = False", output);
            // Sturdy leather needs five common leather; one is held, so it is refused.
            Assert.Contains("ConvertCubeList[1].title = 견고한 가죽", output);
            // nowCount is shown as needed / held, drawn in red when the amount held falls short.
            Assert.Contains("ConvertPop.nowCount = <color=#FF2A2A>5 / 1</color>", output);
            Assert.Contains("ConvertPop.gameObject.activeSelf = True", output);
            Assert.Contains("ComposeCubeList[0].title = 조잡한 가죽", output);
            // Row 1 of the compose list is crude wood, with all 10 held, shown in white.
            Assert.Contains("ComposeList[1].index = 11", output);
            Assert.Contains("ComposeList[1].count = <color=#FFFFFF>10</color>", output);
            Assert.Contains("ComposePop.needTitle = 조잡한 나무", output);
            Assert.Contains("ComposeListPop.gameObject.activeSelf = False", output);
            // Traced: item 1 starts at 12, loses 5 to the conversion and gains 1 from composing,
            // so 12-5+1=8. Item 2 holds the 1 converted, item 3 stays 0 because its conversion was
            // refused, and item 11 goes 10-5=5.
            Assert.Equal(new[] { 8, 1, 0, 5 }, new[] { Count(1), Count(2), Count(3), Count(11) });
        }

        [Fact]
        public void BuyOrderIsFilledByAReturningHunter()
        {
            // After some hunting, the first hunter carries three crude essences (144) and is worn
            // out, so it walks home, past the exchange.
            int gold = 0;
            // The first Action runs after 30 seconds of play. The last Action records gold only
            // after the second booking, so the drop checked below happens during the final
            // 90-second wait, when the order is filled, not at booking.
            string output = PlaySteps(NewTown + "wait 30", (Action)(() =>
            {
                HunterData hunter = Game.mHunterData.data["1"];
                // Replaces any entry under "144" with a fresh ItemData holding three.
                hunter.itemInventory["144"] = new ItemData { index = 144, count = 3 };
                // This is set directly rather than waited for, so the walk home can start within
                // the final wait.
                hunter.nowTire = 0;
            }), @"
tap BuildManager.BuildingPop 0 3
show ExchangeList[0].index
show ExchangeList[2].index
tap ExchangeList[2].Onclick
show ExchangeSelectPop.title
tap ExchangeSelectPop.Plus
tap ExchangeSelectPop.Plus
show ExchangeSelectPop.goldCount
tap ExchangeSelectPop.Reservation
show BuildingPop.listTitle
show ExchangeList[2].buttonText
tap ExchangeList[2].Onclick
show ExchangeList[2].buttonText
tap ExchangeList[2].Onclick
tap ExchangeSelectPop.Plus
tap ExchangeSelectPop.Plus
tap ExchangeSelectPop.Reservation
show ExchangeList[2].cnt
", (Action)(() => gold = Game.mUserData.gold), "wait 90");

            Assert.DoesNotContain("ERROR", output);
            // The phoenix feather (31) heads the list at every rating.
            Assert.Contains("ExchangeList[0].index = 31", output);
            Assert.Contains("ExchangeList[2].index = 144", output);
            Assert.Contains("ExchangeSelectPop.title = 조잡한 정수", output);
            // 60 gold is the price shown for the three booked after two Plus taps.
            Assert.Contains("ExchangeSelectPop.goldCount = 60골드", output);
            // listTitle counts open bookings; one is open after the first Reservation.
            Assert.Contains("BuildingPop.listTitle = 구매예약 1건", output);
            // A second tap on a booked row cancels it.
            Assert.Contains("ExchangeList[2].buttonText = 예약취소", output);
            Assert.Contains("ExchangeList[2].buttonText = 구매예약", output);
            // The rebooked row shows the three reserved, drawn in purple.
            Assert.Contains("ExchangeList[2].cnt = <color='#E99CFF'>3</color>", output);
            Assert.Equal(3, Count(144));
            // Filling the order clears the reservation and moves all three essences from the
            // hunter's inventory into storage.
            Assert.Equal(0, (int)Game.mItemData.data["144"].reservation);
            Assert.Equal(0, (int)Game.mHunterData.data["1"].itemInventory["144"].count);
            Assert.True(Game.mUserData.gold < gold);
        }

        [Fact]
        public void StorageListsGearMaterialsPotionsAndSpecialItems()
        {
            // The first script shows the gear tab while storage is still empty. The Action then
            // adds one entry for each of the four tabs.
            string output = PlaySteps(NewTown + @"
tap GameManager.MenuClick 3
show StorageInfo.NotItem
", (Action)(() =>
            {
                Game.GearAddData(new GearData { index = 0, gearIndex = 1, inventoryIndex = Game.GetNowIndex(), quality = 2, group = 1 });
                Game.MetPlus(6, 5);
                Game.ConsumAddData(new ConsumData { index = 0, level = 0, count = 2 });
                // The special-items tab is expected to show 2 of this item, matching the third
                // argument.
                Game.mShopPop.AddShopItem(38, 0, 2, false);
            }), @"
tap StorageInfo.TabClick 1
show StorageMetList[0].count
tap StorageMetList[0].Onclick
show MetDetailPop.title
tap StorageInfo.TabClick 2
show StorageEtcList[0].count
tap StorageEtcList[0].Onclick
show UserConsumDetailPop.title
tap StorageInfo.TabClick 3
show StorageSpecialItemList[0].Count
tap StorageSpecialItemList[0].OnClick
show ShopPop.gameObject.activeSelf
tap StorageInfo.TabClick 0
show StorageGearList[0].gearIndex
show StorageInfo.NotItem.gameObject.activeSelf
");

            Assert.DoesNotContain("ERROR", output);
            // This passes on the show from the first script, taken before anything was added.
            Assert.Contains("StorageInfo.NotItem = 마을창고에 보유중인 장비가 없습니다.", output);
            Assert.Contains("StorageMetList[0].count = 5", output);
            Assert.Contains("MetDetailPop.title = 조잡한 철광석", output);
            Assert.Contains("StorageEtcList[0].count = 2", output);
            Assert.Contains("UserConsumDetailPop.title = 하급 체력 포션", output);
            Assert.Contains("StorageSpecialItemList[0].Count = 2", output);
            Assert.Contains("ShopPop.gameObject.activeSelf = True", output);
            Assert.Contains("StorageGearList[0].gearIndex = 1", output);
            // Back on tab 0 with gear present, the empty-storage message is hidden.
            Assert.Contains("StorageInfo.NotItem.gameObject.activeSelf = False", output);
        }
    }
}
