using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using UnityEngine;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The town, played from a new town through the player's touches: the bottom menu's tabs, a
    /// building put up from the build menu (with the roads under it torn down), a touch on a
    /// building and its popup (upgrade, move, demolish, rubble cleared), production in a shop that
    /// hunters then buy from, elementals tapped, and the mini-map.
    /// </summary>
    public class TownTests : GameHarness
    {
        // After the opening, the bottom menu's build tab (MenuClick deselects the hunter), and the
        // camera sent out to the first field: a building asked for from there goes up on the free
        // tiles at the town's middle, where the camera then returns (BuildCtrl.startBuild).
        const string BuildMenu = @"
tap GameManager.MenuClick 0
tap GameManager.MiniMapMove1Zone
wait 2
";
        // The town's 86 buildings (town hall, rebirth house, exchange, board, rubble, roads) come
        // first; the next one built is BuildCtrl[86].
        const string TouchNewBuilding = "tap BuildCtrl[86].OnMouseDown\ntap BuildCtrl[86].OnMouseUp\n";
        // An ice cream stand (the build menu's second row) put up and touched.
        const string IceCreamStand = BuildMenu + @"
tap BuildList[1].Click
wait 2
tap BuildSelectCtrl.Confirm
" + TouchNewBuilding;

        static BuildingParent Built(int building)
        {
            return BuildManager.getInstance().mBuildData.data[building.ToString()];
        }

        static List<int> ShownGold(string output)
        {
            return Shown(output, "GameManager.mUserData.gold").Select(v => int.Parse(v, CultureInfo.InvariantCulture)).ToList();
        }

        [Fact]
        public void MenuTabsOpenAndCloseTheirPanels()
        {
            string output = Play(NewTown + @"
tap GameManager.MenuClick 0
show BuildInfo.gameObject.activeSelf
show BuildList[0].title
tap GameManager.MenuClick 1
show BuildInfo.gameObject.activeSelf
show RaidInfo.mViewCheckObj.activeSelf
tap GameManager.MenuClick 2
show RaidInfo.mViewCheckObj.activeSelf
show CharacterInfo.gameObject.activeSelf
show CharacterList[0].title
tap GameManager.MenuClick 3
show CharacterInfo.gameObject.activeSelf
show StorageInfo.gameObject.activeSelf
tap GameManager.MenuClick 4
show StorageInfo.gameObject.activeSelf
show StoreInfo.gameObject.activeSelf
tap GameManager.MenuClick 4
show StoreInfo.gameObject.activeSelf
");

            Assert.DoesNotContain("ERROR", output);
            // Each tab opens its panel and closes the one before; the shop tab closes itself.
            Assert.Equal(new[] { "True", "False" }, Shown(output, "BuildInfo.gameObject.activeSelf"));
            Assert.Contains("BuildList[0].title = 의뢰소", output);
            Assert.Equal(new[] { "True", "False" }, Shown(output, "RaidInfo.mViewCheckObj.activeSelf"));
            Assert.Equal(new[] { "True", "False" }, Shown(output, "CharacterInfo.gameObject.activeSelf"));
            Assert.Contains("CharacterList[0].title = " + Game.mHunterData.data["1"].title, output);
            Assert.Equal(new[] { "True", "False" }, Shown(output, "StorageInfo.gameObject.activeSelf"));
            Assert.Equal(new[] { "True", "False" }, Shown(output, "StoreInfo.gameObject.activeSelf"));
            Assert.False(Game.mMenuView);
        }

        [Fact]
        public void BuildingGoesUpFromTheBuildMenuOverTheRoads()
        {
            // A first weapon shop is cancelled; a road is laid at the town's middle from the
            // decorations tab; a weapon shop then put up there, turned, tears down that road.
            string output = Play(NewTown + BuildMenu + @"
show BuildList[3].title
tap BuildList[3].Click
wait 2
show BuildSelectCtrl.mBuild.mBuildingIndex
show GameManager.mUserData.gold
tap BuildSelectCtrl.Cancle
show BuildSelectCtrl.gameObject.activeSelf
show GameManager.mUserData.gold
" + BuildMenu + @"
tap BuildInfo.TabClick 1
show BuildList[0].title
tap BuildList[0].Click
wait 2
show GameManager.mUserData.gold
tap BuildSelectCtrl.Confirm
show GameManager.mUserData.gold
" + BuildMenu + @"
tap BuildInfo.TabClick 0
tap BuildList[3].Click
wait 2
tap BuildSelectCtrl.Rotate
tap BuildSelectCtrl.Confirm
show BuildingCompCheckPop.desc
show GameManager.mUserData.gold
tap BuildingCompCheckPop.Confirm
show BuildSelectCtrl.gameObject.activeSelf
show GameManager.mUserData.gold
");

            Assert.DoesNotContain("ERROR", output);
            Assert.Contains("BuildList[3].title = 무기 상점", output);
            Assert.Contains("BuildSelectCtrl.mBuild.mBuildingIndex = 7", output);
            Assert.Contains("BuildList[0].title = 길", output);
            Assert.Contains("BuildingCompCheckPop.desc = 건설시 1개의 길이 철거됩니다.", output);
            Assert.Equal(new[] { "False", "False" }, Shown(output, "BuildSelectCtrl.gameObject.activeSelf"));
            // The cancelled shop cost nothing; the road 10 gold and the shop 500.
            List<int> gold = ShownGold(output);
            Assert.Equal(new[] { gold[0], gold[2] - 10, gold[4] - 500 }, new[] { gold[1], gold[3], gold[5] });
            BuildingData shop = Built(ConstantData.BUILD_WEAPONSHOP_IDX).value["0"];
            Assert.Equal(1, (int)Built(ConstantData.BUILD_WEAPONSHOP_IDX).indexCount);
            Assert.Equal(new[] { 24, 35 }, new[] { (int)shop.isoX, (int)shop.isoY });
            Assert.Equal(-1f, (float)shop.buildingRote);
            Assert.Equal(ConstantData.BUILD_WEAPONSHOP_IDX, MapManager.mMapData[24, 35].buildingIndex);
            Assert.Equal(ConstantData.BUILD_WEAPONSHOP_IDX, MapManager.mMapData[25, 34].buildingIndex);
            Assert.DoesNotContain(Built(ConstantData.BUILD_ROAD_IDX).value.Values, r => (int)r.isoX == 24 && (int)r.isoY == 35);
        }

        [Fact]
        public void BuildingIsRefusedWithoutTheGold()
        {
            // 100 gold for a 500-gold shop: the row says what is missing and nothing is placed.
            // With gold taken away after the shop is placed, the confirm button refuses it too.
            string output = PlaySteps(NewTown, (Action)(() => Game.mUserData.gold = 100), BuildMenu + @"
show BuildList[3].buildText
tap BuildList[3].Click
show BuildSelectCtrl.gameObject.activeSelf
tap GameManager.MenuClick 0
", (Action)(() => Game.mUserData.gold = 3000), BuildMenu + @"
tap BuildList[3].Click
wait 2
", (Action)(() => Game.mUserData.gold = 100), @"
tap BuildSelectCtrl.Confirm
show BuildSelectCtrl.gameObject.activeSelf
");

            Assert.DoesNotContain("ERROR", output);
            Assert.Contains("BuildList[3].buildText = <color='#EFAFAF'>자원부족</color>", output);
            Assert.Contains("TOAST: 400골드가 부족합니다.", output);
            Assert.Contains("TOAST: 자원이 부족합니다.", output);
            Assert.Equal(new[] { "False", "True" }, Shown(output, "BuildSelectCtrl.gameObject.activeSelf"));
            Assert.Equal(100, (int)Game.mUserData.gold);
            Assert.False(BuildManager.getInstance().mBuildData.data.ContainsKey(ConstantData.BUILD_WEAPONSHOP_IDX.ToString()));
        }

        [Fact]
        public void UpgradeNeedsTheTownHallAndTheMaterials()
        {
            // BuildCtrl[0] is the town hall, BuildCtrl[1] the rebirth house: a touch opens the
            // building's popup. The house's level 2 needs a level 2 town hall; its level 3 needs
            // 10 crude ore and 10 crude wood.
            string output = Play(NewTown + @"
tap GameManager.MenuClick 0
tap GameManager.MenuClick 0
tap BuildCtrl[1].OnMouseDown
tap BuildCtrl[1].OnMouseUp
show BuildingPop.title
show GameManager.mUserData.gold
tap BuildingPop.Upgrade
tap BuildingPop.PopupClose
show GameManager.mUserData.gold
tap BuildCtrl[0].OnMouseDown
tap BuildCtrl[0].OnMouseUp
show BuildingPop.title
show GameManager.mUserData.gold
tap BuildingPop.Upgrade
show BuildingPop.title
show GameManager.mUserData.gold
tap BuildingPop.PopupClose
tap BuildCtrl[1].OnMouseDown
tap BuildCtrl[1].OnMouseUp
show GameManager.mUserData.gold
tap BuildingPop.Upgrade
show BuildingPop.title
show GameManager.mUserData.gold
tap BuildingPop.Upgrade
show BuildingPop.title
show GameManager.mUserData.gold
");

            Assert.DoesNotContain("ERROR", output);
            Assert.Contains("TOAST: <color=#EB5050>Lv.2이상의 마을회관이 필요합니다.</color>", output);
            Assert.Contains("TOAST: <color='#D97C7C'>조잡한 철광석 10개, 조잡한 나무 10개</color>가 부족합니다.", output);
            Assert.Equal(new[] { "Lv.1 부활의 집", "Lv.1 마을회관", "Lv.2 마을회관", "Lv.2 부활의 집", "Lv.2 부활의 집" }, Shown(output, "BuildingPop.title"));
            // The town hall cost 1,000 gold and the house 500; the refusals nothing.
            List<int> gold = ShownGold(output);
            Assert.Equal(new[] { gold[0], gold[2] - 1000, gold[4] - 500, gold[5] }, new[] { gold[1], gold[3], gold[5], gold[6] });
            Assert.Equal(2, (int)Built(ConstantData.BUILD_TOWNHALL_IDX).value["0"].buildingLevel);
            Assert.Equal(2, (int)Built(ConstantData.BUILD_REVIVE_IDX).value["0"].buildingLevel);
        }

        [Fact]
        public void BuildingsMoveAndAreDemolishedAndRubbleIsCleared()
        {
            // The rebirth house is moved: with the camera on the mini-map's home spot, screen
            // pixel (505, 449) is tile (16, 35). An ice cream stand is put up and demolished; the
            // rubble BuildCtrl[4] (200 gold) is cleared.
            string output = Play(NewTown + @"
tap GameManager.MenuClick 0
tap GameManager.MenuClick 0
tap GameManager.MiniMapMoveHome
wait 2
tap BuildCtrl[1].OnMouseDown
tap BuildCtrl[1].OnMouseUp
tap BuildingPop.RePostion
show BuildSelectCtrl.mBuild.mBuildingIndex
drag BuildCtrl[1] 505 449
show GameManager.mUserData.gold
tap BuildSelectCtrl.Confirm
show GameManager.mUserData.gold
" + IceCreamStand + @"
show BuildingPop.title
tap BuildingPop.Delete
show GameManager.mUserData.gold
tap BuildingDeletePop.Click
show BuildingPop.gameObject.activeSelf
show GameManager.mUserData.gold
tap BuildCtrl[4].OnMouseDown
tap BuildCtrl[4].OnMouseUp
show BuildingPop.removeText
show GameManager.mUserData.gold
tap BuildingPop.RemoveBuilding
show BuildingPop.gameObject.activeSelf
show GameManager.mUserData.gold
");

            Assert.DoesNotContain("ERROR", output);
            Assert.Contains("BuildSelectCtrl.mBuild.mBuildingIndex = 2", output);
            BuildingData house = Built(ConstantData.BUILD_REVIVE_IDX).value["0"];
            Assert.Equal(new[] { 16, 35 }, new[] { (int)house.isoX, (int)house.isoY });
            Assert.Equal(ConstantData.BUILD_REVIVE_IDX, MapManager.mMapData[17, 34].buildingIndex);
            Assert.Equal(ConstantData.BUILD_EMPTY_IDX, MapManager.mMapData[28, 34].buildingIndex);
            Assert.Contains("BuildingPop.title = Lv.1 아이스크림 가판대", output);
            Assert.Contains("BuildingPop.removeText = 200골드를 사용하여", output);
            Assert.Equal(new[] { "False", "False" }, Shown(output, "BuildingPop.gameObject.activeSelf"));
            // The move and the demolition are free, clearing the rubble costs 200.
            List<int> gold = ShownGold(output);
            Assert.Equal(new[] { gold[0], gold[2], gold[4] - 200 }, new[] { gold[1], gold[3], gold[5] });
            Assert.Equal(0, (int)Built(ConstantData.BUILD_ICECREAM_IDX).indexCount);
            Assert.Empty(Built(ConstantData.BUILD_ICECREAM_IDX).value);
            Assert.Equal(1, (int)Built(ConstantData.BUILD_REMOVE_1_IDX).indexCount);
        }

        [Fact]
        public void ABuildingPutUpAfterADemolitionTakesAnIdNotInUse()
        {
            // Two flower beds (building 41, the decorations tab's fourth row), the second moved
            // off the first onto a road; the first is demolished, and a third goes up in its place.
            const string FlowerBed = BuildMenu + "tap BuildInfo.TabClick 1\ntap BuildList[3].Click\nwait 2\n";
            string output = Play(NewTown + FlowerBed + "tap BuildSelectCtrl.Confirm\n" + FlowerBed + @"
drag BuildCtrl[87] 700 360
tap BuildSelectCtrl.Confirm
tap BuildingCompCheckPop.Confirm
tap BuildManager.BuildingPop 0 41
tap BuildingPop.Delete
tap BuildingDeletePop.Click
" + FlowerBed + "tap BuildSelectCtrl.Confirm\n");

            Assert.DoesNotContain("ERROR", output);
            Assert.Equal(new[] { "1", "2" }, Built(41).value.Keys.OrderBy(k => k));
            Assert.Equal(2, (int)Built(41).indexCount);
        }

        [Fact]
        public void ShopProductionFillsTheStockThatHuntersBuy()
        {
            // An elemental tapped (25) pays for 10 crude ice creams (10 elementals a batch of 5);
            // the materials rows have nothing to make them from. The hunter, in a bad mood, is
            // then sent for a change of mood (menu slot 3, then 2) and buys one.
            string output = PlaySteps(NewTown + @"
tap ElementalCtrl[0].Click
" + IceCreamStand + @"
show ProductList[0].titleText
tap ProductList[0].Click
show ProductCreatePop.nowCount
tap ProductCreatePop.Create
show PreductCreateCompletePop.gameObject.activeSelf
show ProductMetList[3].title
tap ProductMetList[3].Click
tap ProductCreatePop.Plus
show ProductCreatePop.nowCount
tap ProductCreatePop.Create
show PreductCreateCompletePop.gameObject.activeSelf
show ProductCreatePop.iconCount
tap PreductCreateCompletePop.PopupClose
tap BuildingPop.PopupClose
", (Action)(() => Game.mHunterData.data["1"].nowFeel = 0), @"
tap HunterCtrl[0].selectUnit
wait 1
tap HunterPatternCtrl.ChangePattern 3
wait 1
tap HunterPatternCtrl.ChangePattern 2
wait 120
");

            Assert.DoesNotContain("ERROR", output);
            Assert.Contains("ProductList[0].titleText = 조잡한 아이스크림", output);
            Assert.Equal(new[] { "<color='#EB3232'>생산수량 0/0</color>", "생산수량 10/10" }, Shown(output, "ProductCreatePop.nowCount"));
            Assert.Equal(new[] { "False", "True" }, Shown(output, "PreductCreateCompletePop.gameObject.activeSelf"));
            Assert.Contains("ProductMetList[3].title = 엘리멘탈", output);
            Assert.Contains("ProductCreatePop.iconCount = 10", output);
            Assert.Equal(5, (int)Game.mUserData.elemental);
            // Ice cream sold: the hunter's mood came back up.
            Assert.InRange((int)Built(ConstantData.BUILD_ICECREAM_IDX).value["0"].product["0"], 0, 9);
            Assert.True((int)Game.mHunterData.data["1"].nowFeel > 0);
        }

        [Fact]
        public void TappedElementalsAddToTheCount()
        {
            string output = Play(NewTown + @"
show ElementalCtrl[0].ElementCnt
tap ElementalCtrl[0].Click
tap ElementalCtrl[0].Click
wait 3
show GameManager.mEleText
");

            Assert.DoesNotContain("ERROR", output);
            // Each tapped elemental gives its count and another takes its place.
            Assert.Contains("ElementalCtrl[0].ElementCnt = 25", output);
            Assert.Equal(50, (int)Game.mUserData.elemental);
            Assert.Contains("GameManager.mEleText = 50/" + (int)ConstantData.ELEMENTAL_MAX_COUNT, output);
            Assert.Single(Game.mElementalData.data);
        }

        [Fact]
        public void MiniMapMovesTheCamera()
        {
            string output = Play(NewTown + @"
tap HunterPatternCtrl.SelectCancel
tap GameManager.MiniMapMove1Zone
wait 2
show GameManager.mMainCameraTrs.position
tap GameManager.MiniMapMove2Zone
wait 2
show GameManager.mMainCameraTrs.position
tap GameManager.MiniMapMove3Zone
wait 2
show GameManager.mMainCameraTrs.position
tap GameManager.MiniMapMoveBossZone
wait 2
show GameManager.mMainCameraTrs.position
tap GameManager.MiniMapMoveHome
wait 2
show GameManager.mMainCameraTrs.position
");

            Assert.DoesNotContain("ERROR", output);
            // Each button eases the camera to its spot until it is within about 0.3 of it.
            var spots = new[] { new Vector2(8.8f, 8.7f), new Vector2(15.3f, 4.5f), new Vector2(25.5f, 7.1f), new Vector2(25.4f, 11.5f), new Vector2(17.7f, 10.4f) };
            List<string> shown = Shown(output, "GameManager.mMainCameraTrs.position");
            Assert.Equal(spots.Length, shown.Count);
            for (int i = 0; i < spots.Length; i++)
            {
                string[] xyz = shown[i].Trim('(', ')').Split(',');
                var at = new Vector2(float.Parse(xyz[0], CultureInfo.InvariantCulture), float.Parse(xyz[1], CultureInfo.InvariantCulture));
                Assert.True((at - spots[i]).magnitude < 0.35f, "spot " + i + " at " + shown[i]);
            }
        }
    }
}
