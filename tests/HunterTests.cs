/*
 * Plays the hunter features of a new town through PlaySteps, which takes command strings (tap,
 * show, wait), Actions and WaitUntil conditions, and returns the text that the show commands and
 * toasts produced. The assertions then match that text against strings built from the game's own
 * data tables. Actions placed between command strings change state directly: they set gold, gems
 * or stock, build with Build, or record values to compare with later. Commands address hunters by
 * position, so HuntersInOrder first confirms that position i holds hunter key i + 1.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CodeStage.AntiCheat.ObscuredTypes;
using UnityEngine;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The hunter jobs, played from a new town through the player's commands: recruitment and the
    /// waiting list, the roster and the detail popups, the chief's orders, the requests a hunter
    /// makes from its speech bubble, and rebirth. An Action between the commands sets up the test's
    /// next precondition (what a new player cannot have yet: gems, buildings, stock, a hunter's
    /// level); the jobs themselves run through the game's handlers.
    /// </summary>
    public class HunterTests : GameHarness
    {
        /// <summary>
        /// Reads the live HunterData by its string key. Values checked after the steps therefore
        /// reflect every change the handlers made.
        /// </summary>
        static HunterData Hunter(string key) => Game.mHunterData.data[key];

        // Submenu slots of the chief's main menu (HunterPatternCtrl.initFirstStep), when no boss,
        // raid, rebirth or training action heads the list.
        const string ItemMenu = "0", FieldMenu = "1", StudyMenu = "2", CareMenu = "3", OtherMenu = "4";

        [Fact]
        public void TheTimerFillsTheTownAndInvitedHuntersWaitForRoom()
        {
            // The wait-list keys in the table's order. Later checks treat waiting[0] as first in
            // line and waiting[3] as the hunter dismissed through the detail popup.
            var waiting = new List<string>();
            // Filled just before the all-out dismissal with the keys rated 8 or more. These are
            // the waiters expected to survive it.
            var expectedKept = new List<string>();
            // Built as the personality title, a space, then the hunter's title, which is the form
            // HunterDetailPop.title shows.
            string dismissedTitle = null;
            // The 70-second wait lets the creation timer fill the town to its cap of 6 before any
            // invitation is used.
            string output = PlaySteps(NewTown + @"
wait 70
show GameManager.mHunterCreateTimer
show GameManager.HunterNumber",
                (Action)(() =>
                {
                    // One legendary invitation (six top stats) and three plain ones in storage.
                    Game.mUserData.ShopData["46"] = new ShopData { Index = 46 };
                    Game.mUserData.ShopData["46"].Count[0] = 1;
                    Game.mUserData.ShopData["15"] = new ShopData { Index = 15 };
                    // Three plain invitations are stored. The all-use tap consumes them, so their
                    // count is expected to end at 0.
                    Game.mUserData.ShopData["15"].Count[0] = 3;
                }), @"
tap GameManager.MenuClick 3
tap StorageInfo.TabClick 3
tap StorageSpecialItemList[0].OnClick
tap ShopPop.ClickLeftBtn
tap StorageSpecialItemList[0].OnClick
tap ShopPop.OnClickAllUse
wait 1
show GameManager.HunterNumber
tap HunterWaitSelectPop.PopupShow
show RequestCharacterList[0].poss",
                (Action)(() =>
                {
                    // Captured after the invitations are used and before any dismissal, so all
                    // four invited hunters are present.
                    waiting.AddRange(Game.mHunterWaitData.data.Keys);
                    // The fourth waiter. Tapping RequestCharacterList[3] opens this hunter's
                    // detail popup.
                    HunterData last = Game.mHunterWaitData.data[waiting[3]];
                    dismissedTitle = DataManager.getInstance().mAdminPersonality[last.personality].title + " " + last.title;
                }), @"
tap RequestCharacterList[3].Click
show HunterDetailPop.title
tap HunterDetailPop.OutHunterClick",
                (Action)(() => expectedKept.AddRange(Game.mHunterWaitData.data.Where(p => Game.GetHunterRating(p.Value) >= 8).Select(p => p.Key))), @"
tap HunterWaitSelectPop.OnClickConfirmShowBtn
tap HunterWaitSelectPop.AllOutAction",
                // A house makes room for two more hunters.
                (Action)(() => Build(ConstantData.BUILD_HOUSE_IDX, 24, 35)), @"
wait 3
show GameManager.HunterNumber");

            Assert.DoesNotContain("ERROR", output);
            // The timer's text once HunterNumber reaches its cap, instead of a countdown.
            Assert.Contains("GameManager.mHunterCreateTimer = 정원이 가득참", output);
            Assert.Contains("GameManager.HunterNumber = 6/6", output);
            // Invited into a full town, the hunters wait; the single use says so.
            Assert.Contains("TOAST: 마을에 정원이 가득차 초대된 헌터가 대기중입니다.", output);
            Assert.Contains("TOAST: 모든 헌터 초대장을 사용하였습니다.", output);
            // One legendary invitation plus three plain ones gives four hunters, all sent to the
            // wait list because the town was full.
            Assert.Equal(4, waiting.Count);
            Assert.Equal(0, (int)Game.mUserData.ShopData["15"].Count[0]);
            // The first list slot's position label is expected to read as waiter number 1.
            Assert.Contains("RequestCharacterList[0].poss = 1번 대기자", output);
            Assert.Contains("HunterDetailPop.title = " + dismissedTitle, output);
            // The dismissed one and those rated below 8 are gone; the legendary one stays.
            Assert.Contains(waiting[0], expectedKept);
            Assert.DoesNotContain(waiting[3], expectedKept);
            // With room in the town the waiting hunters join first, in the order they came.
            Assert.Equal(8, Game.mHunterData.data.Count);
            Assert.Contains("GameManager.HunterNumber = 8/8", output);
            Assert.True(Game.mHunterData.data.ContainsKey(waiting[0]));
            Assert.False(Game.mHunterWaitData.data.ContainsKey(waiting[0]));
            // Each waiter not kept must be gone from both tables, whether the single dismissal or
            // the all-out removed it.
            foreach (string key in waiting.Where(k => !expectedKept.Contains(k)))
                Assert.False(Game.mHunterData.data.ContainsKey(key) || Game.mHunterWaitData.data.ContainsKey(key));
        }

        [Fact]
        public void TheRosterAndTheDetailPopupsShowAHuntersStatsGearAndSkills()
        {
            // Expected texts, computed from the data before any popup opens and keyed by the field
            // they are compared with.
            var shown = new Dictionary<string, string>();
            string output = PlaySteps(NewTown + @"
tap GameManager.MenuClick 2
wait 0.5",
                (Action)(() =>
                {
                    HunterData first = Hunter("1");
                    shown["title"] = first.title;
                    // The shown level is the stored level plus one, so a stored level of 0
                    // displays as Lv.1.
                    shown["job"] = "Lv." + (first.level + 1) + " " + Game.GetHunterJobColor(first.job);
                    shown["detail"] = DataManager.getInstance().mAdminPersonality[first.personality].title + " " + first.title;
                    // Money is formatted with thousands separators and no decimals. For example,
                    // 12345 becomes 12,345.
                    shown["money"] = string.Format("{0:#,##0}", (int)first.money);
                    // The skill table is read at job * 2. For example, job 1 reads entry 2.
                    shown["skill"] = DataManager.getInstance().mAdminSkillData[first.job * 2].title;
                    shown["gear"] = Game.GetItemName(0, first.gearInventory["0"].gearIndex, first.gearInventory["0"].rating);
                    // Weapon damage for slot "0", prefixed with a plus sign as the gear popup
                    // shows it.
                    shown["damage"] = "+" + Game.GetGearDamage(first.gearInventory["0"], 0);
                    // The second hunter's title. The chief's menu is expected to show it after
                    // Location is tapped on CharacterList[1].
                    shown["second"] = Hunter("2").title;
                }), @"
show CharacterList[0].title
show CharacterList[0].job
tap CharacterList[0].UnitDetailView
show HunterDetailPop.title
show HunterDetailPop.levelJob
show HunterDetailPop.money
tap HunterDetailPop.TabAction 1
show HunterDetailPop.tabGroup[1].activeSelf
show HunterDetailPop.skillTitle[0]
tap HunterDetailPop.SkillClick 0
show HunterSkillPop.title
show HunterSkillPop.subDesc
tap HunterSkillPop.PopupClose
tap HunterDetailPop.RevivePropertyClick 0
show HunterRevivePropertyPop.title
show HunterRevivePropertyPop.subDesc
tap HunterRevivePropertyPop.PopupClose
tap HunterDetailPop.GearInventoryClick 0
show HunterGearDetailPop.title
show HunterGearDetailPop.mainPropertyValue[0]
tap HunterGearDetailPop.PopupClose
tap HunterDetailPop.PopupClose
tap CharacterList[1].UnitLocation
wait 0.5
show HunterPatternCtrl.HunterNickname
show HunterPatternCtrl.PatternList[0].Name");

            Assert.DoesNotContain("ERROR", output);
            // The roster lists the hunters by index.
            Assert.Contains("CharacterList[0].title = " + shown["title"], output);
            Assert.Contains("CharacterList[0].job = " + shown["job"], output);
            Assert.Contains("HunterDetailPop.title = " + shown["detail"], output);
            Assert.Contains("HunterDetailPop.levelJob = " + shown["job"], output);
            Assert.Contains("HunterDetailPop.money = " + shown["money"], output);
            Assert.Contains("HunterDetailPop.tabGroup[1].activeSelf = True", output);
            // A fresh hunter's first skill carries the level suffix (Lv.1).
            Assert.Contains("HunterDetailPop.skillTitle[0] = " + shown["skill"] + " (Lv.1)", output);
            Assert.Contains("HunterSkillPop.title = Lv.1 " + shown["skill"], output);
            // Every placeholder of the skill and trait texts is filled in.
            Assert.DoesNotContain("keep", Shown(output, "HunterSkillPop.subDesc")[0]);
            Assert.Contains("HunterRevivePropertyPop.title = " + DataManager.getInstance().mAdminRevivePropertyData[0].title, output);
            Assert.DoesNotContain("keep", Shown(output, "HunterRevivePropertyPop.subDesc")[0]);
            // Two spaces follow the equals sign because the shown gear title itself begins with a
            // space.
            Assert.Contains("HunterGearDetailPop.title =  " + shown["gear"], output);
            Assert.Contains("HunterGearDetailPop.mainPropertyValue[0] = " + shown["damage"], output);
            // "Location" selects the hunter on the map and opens the chief's menu for it.
            Assert.Contains("HunterPatternCtrl.HunterNickname = " + shown["second"], output);
            Assert.Contains("HunterPatternCtrl.PatternList[0].Name = 아이템", output);
            // Location on CharacterList[1] selects hunter "2"'s object as the current unit.
            Assert.Equal(Game.mHunterCtrl["2"].gameObject, Game.mCurrentSelectUnit);
        }

        [Fact]
        public void OrdersSendAHunterToAnotherFieldTheRaidAndTheBoss()
        {
            // Hunter "1" first reaches hunting field 1. In the field submenu, choosing field 1
            // only raises the toast, and choosing field 2 sends it away. Hunter "2" is then picked
            // for the raid and ordered into the dungeon. Boss mode is switched on, and hunter "3"
            // is sent to the boss.
            string output = PlaySteps(NewTown,
                (Action)(() => HuntersInOrder(3)),
                WaitUntil(() => Hunter("1").areaIndex == ConstantData.AREA_HUNTING1_IDX, 90), @"
tap HunterCtrl[0].selectUnit
wait 0.5
show HunterPatternCtrl.PatternList[1].Name
tap HunterPatternCtrl.ChangePattern " + FieldMenu + @"
wait 0.5
tap HunterPatternCtrl.ChangePattern 1
tap HunterPatternCtrl.ChangePattern 2",
                WaitUntil(() => Hunter("1").areaIndex == ConstantData.AREA_HUNTING2_IDX, 90), @"
tap GameManager.MenuClick 1
tap RaidInfo.showSelectMapPop
tap RaidSelectMapList[0].Click
tap RequestCharacterList[1].Click
tap RaidMoreInfoPop.RaidConfirm
tap HunterCtrl[1].selectUnit
wait 0.5
show HunterPatternCtrl.PatternList[0].Name
tap HunterPatternCtrl.ChangePattern 0
tap HunterManager.HunterBossHunting
wait 1
tap HunterCtrl[2].selectUnit
wait 0.5
show HunterPatternCtrl.PatternList[0].Name
tap HunterPatternCtrl.ChangePattern 0",
                WaitUntil(() => Hunter("3").areaIndex == ConstantData.AREA_BOSS1_IDX, 90));

            Assert.DoesNotContain("ERROR", output);
            // Before any raid or boss mode, slot 1 of the main menu is the field submenu.
            Assert.Contains("HunterPatternCtrl.PatternList[1].Name = 사냥터", output);
            // Sent to the field it is in, the hunter only says where it is.
            Assert.Contains("TOAST: 현재 침략의땅에 있습니다.", output);
            // A hunter called for the raid is offered the dungeon first, and goes.
            Assert.True(Game.mRaidData.hunter.ContainsKey("2"));
            Assert.Contains("HunterPatternCtrl.PatternList[0].Name = 지하던전", output);
            Assert.Contains("TOAST: 헌터가 지하던전에 탐험하러 가는 중입니다.", output);
            // Choosing the dungeon order sets the hunter's patternIdx to 2.
            Assert.Equal(2, (int)Hunter("2").patternIdx);
            // In boss mode the boss comes first, and the hunter reaches the boss's ground.
            Assert.Contains("HunterPatternCtrl.PatternList[0].Name = 필드보스", output);
            Assert.Equal(ConstantData.AREA_BOSS1_IDX, (int)Hunter("3").areaIndex);
        }

        [Fact]
        public void OrdersToEatRestAndTrainNeedTheBuildingAndTheNeed()
        {
            int gold = 0, money = 0, exp = 0, level = 0;
            // The first care order is given before any building exists, which yields the no-place
            // toast. The Action then builds and stocks the three buildings and makes hunter "1"
            // full, so the second food order meets a refusal. Once needs are reset, hunter "1"
            // eats, hunter "2" sleeps (care slot 3) and hunter "3" trains from slot 0 of its main
            // menu.
            string output = PlaySteps(NewTown, (Action)(() => HuntersInOrder(3)), OpenSubmenu(0, CareMenu) + @"
show HunterPatternCtrl.PatternList[1].Name
tap HunterPatternCtrl.ChangePattern 1",
                (Action)(() =>
                {
                    // Enough gold for the three buildings. Build asserts that each one was placed.
                    Game.mUserData.gold = 10000;
                    Build(ConstantData.BUILD_HOTDOG_IDX, 24, 35);
                    Build(ConstantData.BUILD_INN_IDX, 22, 32);
                    Build(ConstantData.BUILD_TRANNING_IDX, 29, 35);
                    // Each building has one meal, bed or lesson in stock; a higher difficulty opens
                    // training.
                    foreach (int building in new[] { ConstantData.BUILD_HOTDOG_IDX, ConstantData.BUILD_INN_IDX, ConstantData.BUILD_TRANNING_IDX })
                        BuildManager.getInstance().mBuildData.data[building.ToString()].value["0"].product["0"] = 1;
                    Game.mUserData.mStageLevel = 1;
                    // Hunger equal to its maximum means full. The food order is refused, and the
                    // speech lines show it.
                    Hunter("1").nowHungry = Hunter("1").hungry;
                }), OpenSubmenu(0, CareMenu) + @"
tap HunterPatternCtrl.ChangePattern 1
wait 3
show HunterPatternCtrl.NpcText
show HunterPatternCtrl.HunterText",
                (Action)(() =>
                {
                    // Hunger and tiredness at 0 give hunters "1" and "2" a real need. The values
                    // recorded here are the baseline for the assertions.
                    Hunter("1").nowHungry = 0;
                    Hunter("2").nowTire = 0;
                    gold = Game.mUserData.gold;
                    money = Hunter("1").money;
                    exp = Hunter("3").exp;
                    level = Hunter("3").level;
                }), OpenSubmenu(0, CareMenu) + @"
tap HunterPatternCtrl.ChangePattern 1
" + OpenSubmenu(1, CareMenu) + @"
show HunterPatternCtrl.PatternList[3].Name
tap HunterPatternCtrl.ChangePattern 3
tap HunterCtrl[2].selectUnit
wait 0.5
show HunterPatternCtrl.PatternList[0].Name
tap HunterPatternCtrl.ChangePattern 0",
                WaitUntil(() => Hunter("1").nowHungry > 0 && Hunter("2").nowTire > 0 && (Hunter("3").level > level || Hunter("3").exp > exp), 90));

            Assert.DoesNotContain("ERROR", output);
            Assert.Contains("HunterPatternCtrl.PatternList[1].Name = 식사", output);
            Assert.Contains("TOAST: 마을에 식사를 할만한 곳이 없습니다.", output);
            // A hunter that is not hungry refuses the meal, in the food order's own lines.
            Assert.Equal("밥을 먹게.", Shown(output, "HunterPatternCtrl.NpcText")[0]);
            Assert.Equal("배불러요.", Shown(output, "HunterPatternCtrl.HunterText")[0]);
            Assert.Contains("HunterPatternCtrl.PatternList[3].Name = 수면", output);
            Assert.Contains("HunterPatternCtrl.PatternList[0].Name = 수련", output);
            // Fed, rested and trained; the hunter paid for its hotdog.
            AdminProductData hotdog = Game.mProductData.data[ConstantData.BUILD_HOTDOG_IDX].Level[0];
            // Eating from an empty stomach sets hunger to exactly the hotdog's value.
            Assert.Equal((int)hotdog.value, (int)Hunter("1").nowHungry);
            Assert.Equal(money - hotdog.money, (int)Hunter("1").money);
            // The check is at least, not equal, which leaves room for gold the player earns while
            // the game keeps running.
            Assert.True(Game.mUserData.gold >= gold + hotdog.money);
            Assert.True(Hunter("2").nowTire > 0);
            Assert.True(Hunter("3").level > level || Hunter("3").exp > exp);
        }

        [Fact]
        public void DonatingNeedsThePlayersGoldAndADeportedHunterLeaves()
        {
            int gold = 0, money = 0;
            string title = null;
            // The OtherMenu submenu opens before hunter order is checked. Its slot 1 is donate and
            // slot 2 is deport.
            string output = PlaySteps(NewTown + OpenSubmenu(0, OtherMenu) + "show HunterPatternCtrl.PatternList[1].Name",
                (Action)(() =>
                {
                    HuntersInOrder(1);
                    gold = Game.mUserData.gold;
                    money = Hunter("1").money;
                    title = Hunter("1").title;
                }),
                "tap HunterPatternCtrl.ChangePattern 1",
                (Action)(() =>
                {
                    // One donation moves exactly 100 gold from the player to the hunter.
                    Assert.Equal(gold - 100, (int)Game.mUserData.gold);
                    Assert.Equal(money + 100, (int)Hunter("1").money);
                    // 50 gold is below the 100 a donation needs, so the next donation must be
                    // refused.
                    Game.mUserData.gold = 50;
                }), @"
tap HunterPatternCtrl.ChangePattern 1
wait 3
show HunterPatternCtrl.HunterText
show HunterPatternCtrl.PatternList[2].Name
tap HunterPatternCtrl.ChangePattern 2",
                WaitUntil(() => !Game.mHunterData.data.ContainsKey("1"), 90));

            Assert.DoesNotContain("ERROR", output);
            Assert.Contains("HunterPatternCtrl.PatternList[1].Name = 기부", output);
            Assert.Contains("TOAST: 헌터에게 100골드를 기부하였습니다.", output);
            // With less than 100 gold nothing moves and the hunter answers with the refusal line.
            Assert.Contains("TOAST: <color='#EB5050'>골드가 부족합니다.</color>", output);
            // Entry 103 of the speech table holds the refusal line expected from the hunter.
            Assert.Contains("HunterPatternCtrl.HunterText = " + DataManager.getInstance().googlePatternSpeachData.dataArray[103].Hunterspeach, output);
            Assert.Contains("HunterPatternCtrl.PatternList[2].Name = 추방", output);
            Assert.Contains("TOAST: " + title + "(이)가 마을에서 추방되었습니다.", output);
            // Deportation removes the hunter's controller as well as its data.
            Assert.False(Game.mHunterCtrl.ContainsKey("1"));
        }

        [Fact]
        public void AHunterBuysGearFromTheStorageWithItsOwnGold()
        {
            int gold = 0;
            GearData axe = null;
            string output = PlaySteps(NewTown,
                (Action)(() =>
                {
                    HuntersInOrder(1);
                    Game.mUserData.gold = 10000;
                    Build(ConstantData.BUILD_WEAPONSHOP_IDX, 24, 35);
                    // A crafted battle axe (a job 0 weapon) waits in the storage, for more gold
                    // than the hunter has.
                    axe = Gear(0, 1, Hunter("1").money + 1);
                    // Puts the axe into the storage table for slot "0", keyed by its
                    // inventoryIndex.
                    Game.GearAddData(axe);
                    gold = Game.mUserData.gold;
                }), OpenSubmenu(0, ItemMenu) + @"
tap HunterPatternCtrl.ChangePattern 1
wait 0.5
show HunterPatternCtrl.PatternList[1].Name
tap HunterPatternCtrl.ChangePattern 1",
                WaitUntil(() => Game.mHunterCtrl["1"].SpeakIdx == ConstantData.SPEAK_ITEM_WEAPON, 90), @"
tap HunterCtrl[0].SpeakTouch
show GearExchangePop.title
show GearBuyList[0].title
tap GearBuyList[0].Select
tap GearExchangePop.BuyGearCheck
show GearExchangeCheckPop.gameObject.activeSelf",
                (Action)(() =>
                {
                    // After the refused attempt the axe is still in storage.
                    Assert.True(Game.mGearData.data["0"].ContainsKey(axe.inventoryIndex.ToString()));
                    // Gold for the price plus 500, enough to pass the check and open the
                    // confirmation popup.
                    Hunter("1").money = axe.buyGold + 500;
                }), @"
tap GearBuyList[0].Select
tap GearExchangePop.BuyGearCheck",
                // The hunter's gold is gone by the time the trade is confirmed: the axe stays in
                // the storage.
                (Action)(() => Hunter("1").money = 0), @"
tap GearExchangeCheckPop.Confirm",
                (Action)(() =>
                {
                    Assert.True(Game.mGearData.data["0"].ContainsKey(axe.inventoryIndex.ToString()));
                    // Funds are restored after the failed confirmation, so the third attempt
                    // completes and leaves the hunter exactly 500.
                    Hunter("1").money = axe.buyGold + 500;
                }), @"
tap GearBuyList[0].Select
tap GearExchangePop.BuyGearCheck
show GearExchangeCheckPop.moneyText
tap GearExchangeCheckPop.Confirm
tap GearExchangePop.PopupClose");

            Assert.DoesNotContain("ERROR", output);
            Assert.Contains("HunterPatternCtrl.PatternList[1].Name = 무기 구매", output);
            Assert.Contains("GearExchangePop.title = 무기 거래", output);
            // Slot 0, gear index 1, rating 0: the same name the crafted axe carries.
            Assert.Contains("GearBuyList[0].title = " + Game.GetItemName(0, 1, 0), output);
            // Short of gold, the hunter says so and no trade opens.
            Assert.Contains("GearExchangeCheckPop.gameObject.activeSelf = False", output);
            // The confirmation shows the price with thousands separators, followed by its suffix.
            Assert.Contains("GearExchangeCheckPop.moneyText = " + string.Format("{0:#,##0}골드에", (int)axe.buyGold), output);
            Assert.Contains("TOAST: <color=#EB5050>헌터가 보유하고 있는 골드가 부족합니다.</color>", output);
            // The axe moves to the hunter, its gold to the player.
            Assert.Same(axe, Hunter("1").gearInventory["0"]);
            Assert.False(Game.mGearData.data["0"].ContainsKey(axe.inventoryIndex.ToString()));
            Assert.Equal(500, (int)Hunter("1").money);
            Assert.True(Game.mUserData.gold >= gold + axe.buyGold);
        }

        [Fact]
        public void AHunterUpgradesItsWeaponWithStonesAndItsGold()
        {
            int money = 0;
            string output = PlaySteps(NewTown,
                (Action)(() =>
                {
                    HuntersInOrder(1);
                    Game.mUserData.gold = 10000;
                    Build(ConstantData.BUILD_SMELT_IDX, 24, 35);
                    // Item 156 is the stone the upgrade popup counts. With none in storage, the
                    // first attempt must spend nothing.
                    Game.mItemData.data["156"].count = 0;
                }), OpenSubmenu(0, ItemMenu) + @"
show HunterPatternCtrl.PatternList[2].Name
tap HunterPatternCtrl.ChangePattern 2",
                WaitUntil(() => Game.mHunterCtrl["1"].SpeakIdx == ConstantData.SPEAK_ITEM_UPGRADE, 90),
                (Action)(() => money = Hunter("1").money), @"
tap HunterCtrl[0].SpeakTouch
tap UpgradeGearList[0].Click
show UpgradePop.stoneCount
tap UpgradePop.UpgradeAction",
                (Action)(() =>
                {
                    // Without a stone nothing was spent; now the storage holds ten.
                    Assert.Equal(0, (int)Hunter("1").gearInventory["0"].level);
                    // The refused upgrade left the gear at level 0 and the hunter's gold
                    // unchanged.
                    Assert.Equal(money, (int)Hunter("1").money);
                    Game.mItemData.data["156"].count = 10;
                }), @"
tap UpgradeGearList[0].Click
show UpgradePop.stoneCount
show UpgradePop.needMoneyCount
tap UpgradePop.UpgradeAction
wait 3
show UpgradeResultPop.title");

            Assert.DoesNotContain("ERROR", output);
            Assert.Contains("HunterPatternCtrl.PatternList[2].Name = 강화", output);
            // The red text reads one needed and none owned.
            Assert.Contains("UpgradePop.stoneCount = <color=#EB5050>1/0</color>", output);
            Assert.Contains("UpgradePop.stoneCount = 1/10", output);
            // One stone and the hunter's gold are spent; the result shows success or failure.
            int cost = (int)((int)DataManager.getInstance().mAdminItemData[156].price * 1.2f * (int)DataManager.getInstance().mAdminOrganizeData[45].value);
            Assert.Contains("UpgradePop.needMoneyCount = " + string.Format("{0:#,##0}", cost), output);
            // One stone spent, so the count goes from 10 to 9.
            Assert.Equal(9, (int)Game.mItemData.data["156"].count);
            Assert.Equal(money - cost, (int)Hunter("1").money);
            int level = Hunter("1").gearInventory["0"].level;
            // Either result is accepted; gear level 1 must pair with the success title, and any
            // other level with the failure title.
            Assert.Contains(level == 1 ? "UpgradeResultPop.title = <color=#1CBBB4>강화 성공!</color>" : "UpgradeResultPop.title = <color=#ff6d41>강화 실패!</color>", output);
        }

        [Fact]
        public void HuntersLearnASkillAtTheAcademyWithTheirOwnGold()
        {
            int money = 0, gold = 0;
            string output = PlaySteps(NewTown,
                (Action)(() =>
                {
                    // The commands below tap HunterCtrl[0] and [1], so both positions are checked
                    // first.
                    HuntersInOrder(2);
                    Game.mUserData.gold = 10000;
                    Build(ConstantData.BUILD_ACADEMY_IDX, 19, 40);
                    // Hunter "2" gets 50 gold, which the later assertions expect to fall short of
                    // its skill price.
                    Hunter("2").money = 50;
                }), OpenSubmenu(0, StudyMenu) + @"
show HunterPatternCtrl.PatternList[1].Name
tap HunterPatternCtrl.ChangePattern 1
" + OpenSubmenu(1, StudyMenu) + "tap HunterPatternCtrl.ChangePattern 1",
                WaitUntil(() => Game.mHunterCtrl["1"].SpeakIdx == ConstantData.SPEAK_SKILL_STUDY && Game.mHunterCtrl["2"].SpeakIdx == ConstantData.SPEAK_SKILL_STUDY, 90), @"
tap HunterCtrl[1].SpeakTouch
show SkillStudyList[0].moneyCount
tap SkillStudyList[0].Click
tap SkillStudyPop.PopupClose",
                (Action)(() =>
                {
                    // Baselines taken after hunter "2"'s refused study and before hunter "1" pays.
                    money = Hunter("1").money;
                    gold = Game.mUserData.gold;
                }), @"
tap HunterCtrl[0].SpeakTouch
tap SkillStudyList[0].Click
show SkillStudyList[0].title
show SkillStudyList[0].desc
tap SkillStudyPop.PopupClose");

            Assert.DoesNotContain("ERROR", output);
            Assert.Contains("HunterPatternCtrl.PatternList[1].Name = 스킬", output);
            // Too poor to pay: the price shows in red and the skill stays at level 1.
            int price = DataManager.getInstance().mAdminSkillData[Hunter("2").job * 2].studyMoney[1];
            Assert.Contains("SkillStudyList[0].moneyCount = <color=#f26c4f>" + price + "</color>", output);
            Assert.Equal(1, (int)Hunter("2").skill["0"].level);
            Assert.Equal(50, (int)Hunter("2").money);
            // Paid from the hunter's gold, half of it to the player; the next level is offered.
            price = DataManager.getInstance().mAdminSkillData[0].studyMoney[1];
            Assert.Equal(2, (int)Hunter("1").skill["0"].level);
            Assert.Equal(money - price, (int)Hunter("1").money);
            // Half the price goes to the player, with integer division. For example, a price of 75
            // adds at least 37 gold.
            Assert.True(Game.mUserData.gold >= gold + price / 2);
            // After reaching level 2 the list offers the next level, so the title carries (Lv.3).
            Assert.Contains("SkillStudyList[0].title = " + DataManager.getInstance().mAdminSkillData[0].title + " (Lv.3)", output);
            Assert.DoesNotContain("keep", Shown(output, "SkillStudyList[0].desc")[0]);
        }

        [Fact]
        public void AHunterSellsReservedMaterialsAtTheExchange()
        {
            int money = 0, stock = 0;
            string output = PlaySteps(NewTown,
                (Action)(() =>
                {
                    HuntersInOrder(1);
                    // The hunter carries five of material 1 and the player ordered three. (A
                    // personality without a price rule.)
                    Hunter("1").personality = ConstantData.PERSONAL_0;
                    Hunter("1").itemInventory["1"] = new ItemData { index = 1, count = 5 };
                    // A player order for three of material 1. The sale is expected to end when the
                    // order reaches 0.
                    Game.mItemData.data["1"].reservation = 3;
                    money = Hunter("1").money;
                    stock = Game.mItemData.data["1"].count;
                }), OpenSubmenu(0, ItemMenu) + @"
show HunterPatternCtrl.PatternList[4].Name
tap HunterPatternCtrl.ChangePattern 4",
                WaitUntil(() => Game.mItemData.data["1"].reservation == 0, 90));

            Assert.DoesNotContain("ERROR", output);
            Assert.Contains("HunterPatternCtrl.PatternList[4].Name = 판매", output);
            // Three move to the storage; the player pays the hunter for them.
            Assert.Equal(2, (int)Hunter("1").itemInventory["1"].count);
            Assert.Equal(stock + 3, (int)Game.mItemData.data["1"].count);
            // Paid the item's listed price for each of the three. For example, a price of 20 adds
            // 60.
            Assert.Equal(money + DataManager.getInstance().mAdminItemData[1].price * 3, (int)Hunter("1").money);
        }

        [Fact]
        public void RebirthAtLevel99GivesATraitPointToStudyAndReset()
        {
            string output = PlaySteps(NewTown,
                (Action)(() =>
                {
                    HuntersInOrder(1);
                    Game.mUserData.gold = 10000;
                    Build(ConstantData.BUILD_ACADEMY_IDX, 19, 40);
                    Game.mItemData.data["31"].count = 0;
                    // At level 98 the main menu's first slot is still the item submenu, not
                    // rebirth.
                    Hunter("1").level = 98;
                }), @"
tap HunterCtrl[0].selectUnit
wait 0.5
show HunterPatternCtrl.PatternList[0].Name",
                (Action)(() => Hunter("1").level = 99), @"
tap HunterCtrl[0].selectUnit
wait 0.5
show HunterPatternCtrl.PatternList[0].Name
tap HunterPatternCtrl.ChangePattern 0",
                WaitUntil(() => Hunter("1").inBuildingIndex == 888, 90),
                (Action)(() => Game.mUserData.cash = 0), @"
tap BuildingPop.RevivePopopShow
show HunterInfoList[0].poss
tap HunterInfoList[0].Click
show BuildingReviveCheckPop.gameObject.activeSelf",
                (Action)(() =>
                {
                    // No gem, no instant rebirth.
                    Assert.Equal(0, (int)Hunter("1").revive);
                    // Five gems cover the instant-finish cost, and the cash check expects exactly
                    // that cost to be taken.
                    Game.mUserData.cash = 5;
                }), @"
wait 1.5
show HunterInfoList[0].buttonText
tap HunterInfoList[0].Click
show BuildingReviveCheckPop.desc
tap BuildingReviveCheckPop.Confirm
tap BuildingPop.PopupClose",
                WaitUntil(() => Hunter("1").inBuildingIndex != 888 && Hunter("1").state != ConstantUnitData.UNIT_FSM_REVIVE_OUT, 90),
                OpenSubmenu(0, StudyMenu) + @"
show HunterPatternCtrl.PatternList[2].Name
tap HunterPatternCtrl.ChangePattern 2",
                WaitUntil(() => Game.mHunterCtrl["1"].SpeakIdx == ConstantData.SPEAK_SKILL_REVIVE_STUDY, 90), @"
tap HunterCtrl[0].SpeakTouch
show RevivePropertyStudyPop.reviveText
show RevivePropertyStudyList[0].desc
tap RevivePropertyStudyList[0].Click
show RevivePropertyStudyList[0].possible
tap RevivePropertyStudyPop.PopupClose
tap GameManager.MenuClick 2
wait 0.5
tap CharacterList[0].UnitDetailView
show HunterDetailPop.reviveTitle[0]
show HunterDetailPop.reviveResetItemCount
tap HunterDetailPop.OnClickReviveReset",
                (Action)(() =>
                {
                    // The learned trait set reviveQuicken to 1. The reset refused with no item 31
                    // left it in place.
                    Assert.Equal(1, (int)Hunter("1").reviveQuicken);
                    // Ten is the reset count the detail popup shows for one rebirth, so the stock
                    // ends at 0.
                    Game.mItemData.data["31"].count = 10;
                }), @"
tap HunterDetailPop.OnClickReviveReset
show HunterDetailPop.reviveTitle[0]");

            Assert.DoesNotContain("ERROR", output);
            // Only a hunter at level 99 is offered rebirth.
            Assert.Contains("HunterPatternCtrl.PatternList[0].Name = 아이템", output);
            Assert.Contains("HunterPatternCtrl.PatternList[0].Name = 환생", output);
            // With 0 gems the instant finish is shown as not possible, and its confirmation popup
            // stays closed.
            Assert.Contains("HunterInfoList[0].poss = False", output);
            Assert.Contains("BuildingReviveCheckPop.gameObject.activeSelf = False", output);
            int cost = DataManager.getInstance().mAdminReviveBuilding[0].cash[0];
            Assert.Contains("HunterInfoList[0].buttonText = " + cost + " 즉시종료", output);
            Assert.Contains("BuildingReviveCheckPop.desc = " + cost + "개를 사용해", output);
            // Cash falls from 5 by exactly the instant-finish cost.
            Assert.Equal(5 - cost, (int)Game.mUserData.cash);
            HunterData hunter = Hunter("1");
            Assert.Equal(1, (int)hunter.revive);
            // Rebirth counts one revive and returns the hunter to a level below 99.
            Assert.True(hunter.level < 99);
            // The rebirth point buys a trait at the academy.
            Assert.Contains("HunterPatternCtrl.PatternList[2].Name = 특성", output);
            Assert.Contains("RevivePropertyStudyPop.reviveText = 1", output);
            Assert.DoesNotContain("keep", Shown(output, "RevivePropertyStudyList[0].desc")[0]);
            // The only rebirth point is spent, so the trait shows as no longer learnable.
            Assert.Contains("RevivePropertyStudyList[0].possible = False", output);
            string trait = DataManager.getInstance().mAdminRevivePropertyData[0].title;
            Assert.Contains("HunterDetailPop.reviveTitle[0] = " + trait + " (Lv.1)", output);
            // The reset costs ten feathers for one rebirth and gives the point back.
            Assert.Contains("HunterDetailPop.reviveResetItemCount = 10개 소모", output);
            Assert.Contains("TOAST: " + DataManager.getInstance().mAdminItemData[31].title + "가 부족합니다.", output);
            Assert.Contains("개를 사용하여 특성을 초기화했습니다.", output);
            Assert.Contains("HunterDetailPop.reviveTitle[0] = " + trait + " <color=#FF5E5E>(미습득)</color>", output);
            // The reset clears the learned trait and returns its point.
            Assert.Equal(0, (int)hunter.reviveQuicken);
            Assert.Equal(1, (int)hunter.revivePoint);
            Assert.Equal(0, (int)Game.mItemData.data["31"].count);
        }

        // ------------------------------------------------------------------ helpers

        /// <summary>
        /// Commands: the hunter at that position is selected, and the chief's menu opens that
        /// submenu.
        /// </summary>
        static string OpenSubmenu(int hunter, string menu)
        {
            // One command per line, with half-second waits so the selection and the menu can open.
            // The trailing newline lets callers append further commands directly.
            return "tap HunterCtrl[" + hunter + "].selectUnit\nwait 0.5\ntap HunterPatternCtrl.ChangePattern " + menu + "\nwait 0.5\n";
        }

        /// <summary>
        /// Builds through the build menu on the given free tile, after dragging the map there as a
        /// player would (the camera's middle is where a new building goes).
        /// </summary>
        static void Build(int building, int isoX, int isoY)
        {
            // Clears any unit selection left by earlier commands before the camera moves.
            Game.mHunterPatternCtrl.SelectCancel();
            Engine.RunSeconds(1);
            CenterCameraOn(isoX, isoY);
            Game.MenuClick(0);
            // First throws if no BuildList entry in the menu has this building index.
            Engine.FindAll<BuildList>().First(b => b.mBuildingIndex == building).Click();
            Engine.RunSeconds(1);
            // The first BuildSelectCtrl found confirms placement at the camera's middle.
            Engine.FindAll<BuildSelectCtrl>()[0].Confirm();
            Engine.Frame();
            // Build data is keyed by the building index as a string. The key's presence shows the
            // building was placed.
            Assert.True(BuildManager.getInstance().mBuildData.data.ContainsKey(building.ToString()));
        }

        /// <summary>
        /// The commands tap hunters by position (HunterCtrl[0] for hunter "1", ...): the first
        /// hunters of a new town take the pool's objects in order.
        /// </summary>
        static void HuntersInOrder(int count)
        {
            // The order FindAll returns is what the commands' positions refer to.
            List<HunterCtrl> hunters = Engine.FindAll<HunterCtrl>();
            for (int i = 0; i < count; i++)
                Assert.Same(Game.mHunterCtrl[(i + 1).ToString()], hunters[i]);
        }

        /// <summary>A crafted piece of gear (rating 0, plain quality, no properties).</summary>
        static GearData Gear(int slot, int gearIndex, int buyGold)
        {
            // inventoryIndex comes from GetNowIndex, and group is copied from the gear table at
            // [slot][gearIndex]. The property arrays have three entries each.
            return new GearData
            {
                index = slot,
                gearIndex = gearIndex,
                inventoryIndex = Game.GetNowIndex(),
                quality = 2,
                group = DataManager.getInstance().mAdminGearData[slot][gearIndex].group,
                plusType = new ObscuredInt[3],
                plusValue = new ObscuredInt[3],
                minusType = new ObscuredInt[3],
                minusValue = new ObscuredInt[3],
                buyGold = buyGold,
            };
        }
    }
}
