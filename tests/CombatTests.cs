using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The combat jobs, played from a new town through the player's commands: the automatic hunt
    /// with its rewards, pick-ups and potions, monster density, difficulty, the field boss, the
    /// raid and the requests board, with the checks each makes (cooldowns, the horn, hunters
    /// needed, gold). Where a job needs more than a new player has, a step sets it directly.
    /// </summary>
    public class CombatTests : GameHarness
    {
        [Fact]
        public void HuntersKillDieReviveAndLeaveDropsToPickUp()
        {
            bool fell = false;
            int dropsBefore = 0, pickUpsBefore = 0;
            // The first hunter goes out hunting on his last hit point.
            string output = PlaySteps(NewTown,
                (Action)(() => Game.mHunterData.data["1"].nowHp = 1),
                WaitUntil(() => Game.mHunterData.data["1"].dead, 120),
                (Action)(() => fell = Game.mHunterData.data["1"].dead),
                "wait 200",
                (Action)(() =>
                {
                    dropsBefore = Engine.FindAll(typeof(MetrialTouchCtrl), false).Count;
                    pickUpsBefore = Game.mUserData.UserAchieveData["13"].count;
                }),
                "tap MetrialTouchCtrl[0].OnTouch");

            NoFaults(output);
            // Monster kills (achievement 27) pay the hunters experience, gold and materials.
            Assert.True((int)Game.mUserData.UserAchieveData["27"].count >= 10);
            Assert.Contains(Game.mHunterData.data.Values, h => (int)h.level >= 1);
            Assert.Contains(Game.mHunterData.data.Values, h => (int)h.money > 2000);
            Assert.Contains(Game.mHunterData.data.Values, h => h.itemInventory.Count > 0);
            // The weak hunter fell, and was brought back at the revive building.
            Assert.True(fell);
            Assert.False((bool)Game.mHunterData.data["1"].dead);
            Assert.True((int)Game.mHunterData.data["1"].nowHp > 0);
            // Some materials fall to the ground for the player: a tap takes one into storage
            // (achievement 13 counts those pick-ups).
            Assert.True(dropsBefore > 0);
            Assert.Equal(pickUpsBefore + 1, (int)Game.mUserData.UserAchieveData["13"].count);
        }

        // The first hunter's pattern menu: its first page (0), the shops page (1), the potion
        // shop (4).
        const string SendFirstHunterForPotions = @"
tap HunterCtrl[0].selectUnit
wait 1
tap HunterPatternCtrl.ChangePattern 0
wait 1
tap HunterPatternCtrl.ChangePattern 1
wait 1
tap HunterPatternCtrl.ChangePattern 4
";

        [Fact]
        public void HuntersBuyPotionsAtThePotionShop()
        {
            int goldBefore = 0;
            // Refused without a potion shop; then the shop goes up, holding ten HP potions
            // (level 0) that the player made.
            string output = PlaySteps(NewTown + SendFirstHunterForPotions,
                ScrollToFreeSpot(2), "tap BuildManager.BuildAction 11\ntap BuildSelectCtrl.Confirm",
                (Action)(() =>
                {
                    Game.mConsumData.data["0"] = new Dictionary<string, ConsumData> { { "0", new ConsumData { index = 0, level = 0, count = 10 } } };
                    goldBefore = Game.mUserData.gold;
                }),
                SendFirstHunterForPotions + "wait 30");

            NoFaults(output);
            Assert.Contains("TOAST: 포션 상점 건물이 없습니다.", output);
            // The hunter fills up to five HP potions and pays their price to the town.
            Assert.Equal(5, (int)Game.mHunterData.data["1"].consumInventory["0"].TotCount);
            Assert.Equal(5, (int)Game.mConsumData.data["0"]["0"].count);
            Assert.True((int)Game.mUserData.gold >= goldBefore + 5 * DataManager.getInstance().mAdminConsumData[0].price[0]);
            // A speed potion (50%) and berserk (50%) together shorten the attack interval more
            // than the potion alone.
            StatusData status = Game.mStatusData["1"];
            status.SetPotionSpeed(50);
            float potionOnly = status.CalcAttackSpeed;
            status.SetSkillSpeed(50);
            Assert.True(status.CalcAttackSpeed < potionOnly);
        }

        [Fact]
        public void MonsterDensityRisesCalmsAndWaitsOutItsCooldown()
        {
            List<string> crowd = null;
            bool sentAway = false;
            string output = PlaySteps(NewTown + @"
tap GameManager.ChangeMonsterCount01
wait 30
tap GameManager.ChangeMonsterCount01",
                (Action)(() => crowd = AreaMonsters(ConstantData.AREA_HUNTING1_IDX)), @"
tap GameManager.ChangeMonsterCount01
wait 1",
                (Action)(() => sentAway = !crowd.Any(Game.mEvilData.data.ContainsKey)), @"
tap GameManager.ChangeMonsterCount01
wait 60
tap GameManager.ChangeMonsterCount01");

            NoFaults(output);
            // Calm allows five monsters in the first field, the next level ten: they came.
            Assert.True(crowd.Count > 5);
            Assert.Contains("TOAST: 침략의땅에 몬스터들이 잠잠해졌다.", output);
            Assert.True(sentAway);
            // Calming starts a minute's cooldown; after it the field fills again.
            string refused = "초 후에 변경가능합니다.</color>";
            Assert.Contains(refused, output);
            Assert.Equal(1, Lines(output.Substring(output.IndexOf(refused, StringComparison.Ordinal)), "TOAST: 침략의땅에 몬스터들이 몰려옵니다."));
            Assert.Equal(1, (int)Game.mUserData.MonsterCountType01);
            Assert.Equal((int)DataManager.getInstance().mAdminOrganizeData[133].value, (int)Game.mUserData.MonsterZoneRespawnCount01);
        }

        [Fact]
        public void DifficultyOpensAfterARebirthAndWaitsOutItsCooldown()
        {
            // Normal difficulty needs a hunter reborn once: refused first; then the rebirth
            // count is met (as a rebirth leaves it) and the change goes through.
            string output = PlaySteps(NewTown + @"
tap GameManager.StageLevelChange
tap LevelChangePop.StageLevelChange 1
show LevelChangePop.descTite
tap LevelChangePop.ChangeAction
show LevelChangeCheckPop.gameObject.activeSelf
tap LevelChangePop.PopupClose",
                (Action)(() =>
                {
                    Game.mUserData.mRevive1Cnt = (int)DataManager.getInstance().mAdminOrganizeData[11].value;
                    Game.initMaxStageLevel();
                }), @"
tap GameManager.StageLevelChange
tap LevelChangePop.StageLevelChange 1
show LevelChangePop.descTite
tap LevelChangePop.ChangeAction
tap LevelChangeCheckPop.Confirm
wait 20
tap GameManager.StageLevelChange
show LevelChangePop.gameObject.activeSelf
wait 45
tap GameManager.StageLevelChange
show LevelChangePop.gameObject.activeSelf");

            NoFaults(output);
            Assert.Contains("LevelChangePop.descTite = 한번이상 환생한 헌터 수 : <color=#ff785c>0</color> / 1", output);
            Assert.Contains("LevelChangeCheckPop.gameObject.activeSelf = False", output);
            Assert.Contains("TOAST: 이제 보통 난이도로 변경 가능합니다!", output);
            Assert.Contains("LevelChangePop.descTite = 한번이상 환생한 헌터 수 : 1 / 1", output);
            Assert.Equal(1, (int)Game.mUserData.mStageLevel);
            // The field monsters came back at the new level (table row area*15 + type*5 + level).
            Assert.NotEmpty(Game.mEvilData.data.Values);
            Assert.All(Game.mEvilData.data.Values, e => Assert.Equal(1, (int)e.evilIndex % 5));
            // Within its cooldown the popup stays shut; after it, it opens.
            Assert.Contains("TOAST: <color=#EB5050>지금은 난이도를 변경할 수 없습니다.</color>", output);
            Assert.Contains("LevelChangePop.gameObject.activeSelf = False", output);
            Assert.EndsWith("LevelChangePop.gameObject.activeSelf = True", output.Trim());
        }

        // The boss horn (building 39) goes up in a free spot.
        static readonly object[] BuildHorn = { ScrollToFreeSpot(1), "tap BuildManager.BuildAction 39\ntap BuildSelectCtrl.Confirm\nwait 1" };

        [Fact]
        public void FieldBossComesWithTheHornAndFallsToTheHunters()
        {
            bool buttonBefore = true;
            string output = PlaySteps(NewTown, (Action)(() => buttonBefore = Game.BossBtn.activeSelf), BuildHorn,
                "tap HunterManager.HunterBossHunting\nwait 15",
                // The boss has been worn down to its last hit points.
                (Action)(() =>
                {
                    EvilData boss = Game.mEvilData.data.Values.Single(e => (int)e.evilType == 3);
                    Assert.Equal(ConstantData.AREA_BOSS1_IDX, (int)boss.areaIndex);
                    boss.nowHp = 20;
                }),
                WaitUntil(() => !Game.mEvilData.data.Values.Any(e => (int)e.evilType == 3), 120),
                "tap HunterManager.HunterBossHunting");

            NoFaults(output);
            Assert.False(buttonBefore);
            Assert.True(Game.BossBtn.activeSelf);
            Assert.Contains("TOAST: 필드보스 섬멸전을 시작할 수 있습니다.", output);
            Assert.Contains("TOAST: <color='#20B2AA'>필드보스 섬멸전</color>", output);
            Assert.Contains("TOAST: <color='#6495ED'>필드보스 등장!</color>", output);
            Assert.Contains("TOAST: <color='#E1AE68'>필드보스 처치</color>", output);
            Assert.Equal(1, (int)Game.mUserData.UserAchieveData["22"].count);
            // The horn takes twenty minutes to come back: until then the hunt is refused.
            Assert.False((bool)Game.mUserData.bossMode);
            float hornIn = Game.mUserData.timeData.bossScrollSecond - Game.mUserData.timeData.totalSecond;
            Assert.InRange(hornIn, 1150f, 1200f);
            Assert.EndsWith("TOAST: 보스를 유인하려면 <color='#E1AE68'>뿔피리</color>가 필요합니다.", output.Trim());
        }

        [Fact]
        public void FieldBossModeCanBeCalledOff()
        {
            string output = PlaySteps(NewTown, BuildHorn, @"
tap HunterManager.HunterBossHunting
wait 15
tap HunterManager.HunterBossHunting
show BossModeCancelPop.gameObject.activeSelf
tap BossModeCancelPop.Confirm
wait 2");

            NoFaults(output);
            Assert.Contains("BossModeCancelPop.gameObject.activeSelf = True", output);
            Assert.Contains("TOAST: <color='#CD0000'>필드보스 섬멸전 종료</color>", output);
            Assert.False((bool)Game.mUserData.bossMode);
            Assert.Equal(-1f, (float)Game.mUserData.timeData.bossModeSecond);
            Assert.DoesNotContain(Game.mEvilData.data.Values, e => (int)e.evilType == 3);
        }

        // The raid building (16) goes up in a free spot, and the raid panel opens the first map.
        static readonly object[] OpenFirstRaidMap =
        {
            ScrollToFreeSpot(3), @"
tap BuildManager.BuildAction 16
tap BuildSelectCtrl.Confirm
tap GameManager.MenuClick 1
tap RaidInfo.showSelectMapPop
show RaidSelectMapList[1].poss
tap RaidSelectMapList[0].Click
show RaidMoreInfoPop.mapTitle"
        };

        /// <summary>The town's hunters are as strong as good gear would make them.</summary>
        static readonly Action StrongHunters = () =>
        {
            foreach (string key in Game.mHunterData.data.Keys.ToList())
            {
                Game.mHunterData.data[key].hp = 2000;
                Game.mHunterData.data[key].nowHp = 2000;
                Game.mHunterData.data[key].damage = 200;
                Game.mStatusData[key].Init(key);
            }
        };

        [Fact]
        public void RaidPartyClearsTheDungeonAndOpensTheChest()
        {
            int goldBefore = 0, gemsBefore = 0, stonesBefore = 0;
            string output = PlaySteps(NewTown, StrongHunters,
                // The player owns one speed scroll (shop item 40).
                (Action)(() =>
                {
                    Game.mUserData.ShopData["40"] = new ShopData { Index = 40 };
                    Game.mUserData.ShopData["40"].Count[0] = 1;
                }),
                OpenFirstRaidMap,
                // Three hunters, one taken off and put back; the scroll is switched on.
                @"
tap RequestCharacterList[0].Click
tap RequestCharacterList[1].Click
tap RequestCharacterList[2].Click
tap RequestCharacterList[2].Click
show RaidMoreInfoPop.hunterCount
tap RequestCharacterList[2].Click
show RaidMoreInfoPop.hunterCount
show RaidMoreInfoPop.HireText
tap RaidMoreInfoPop.OptionClick 2",
                (Action)(() =>
                {
                    goldBefore = Game.mUserData.gold;
                    gemsBefore = Game.mItemData.data["31"].count;
                    stonesBefore = Game.mItemData.data["161"].count;
                }),
                "tap RaidMoreInfoPop.RaidConfirm",
                WaitUntil(() => Game.mRaidInfo.ChestShow, 300), @"
show RaidInfo.RaidBottomText
tap RaidActionList.ChestClick
wait 20
show RaidInfo.rewardResult
tap RaidInfo.ResultHide
wait 10");

            NoFaults(output);
            Assert.Contains("RaidSelectMapList[1].poss = False", output);
            Assert.Contains("RaidMoreInfoPop.mapTitle = 지하던전 1-1", output);
            Assert.Contains("RaidMoreInfoPop.hunterCount = 2 / 5", output);
            Assert.Contains("RaidMoreInfoPop.hunterCount = 3 / 5", output);
            // 100 gold a hunter on the first maps; the scroll is used up when the raid sets out.
            Assert.Contains("RaidMoreInfoPop.HireText = 300골드", output);
            Assert.Equal(goldBefore - 300, (int)Game.mUserData.gold);
            Assert.Equal(0, (int)Game.mUserData.ShopData["40"].Count[0]);
            Assert.Contains("TOAST: <color='#A8A3C5'>지하던전 시작</color>", output);
            Assert.Contains("TOAST: <color='#E6C27F'>지하던전 성공</color>", output);
            Assert.Contains("RaidInfo.RaidBottomText = 상자대기", output);
            Assert.Contains("RaidInfo.rewardResult = <color=#24FFFFFF>원정 성공</color>", output);
            // The chest: a gem, an upgrade stone and the treasure; the next map opens.
            Assert.Equal(gemsBefore + 1, (int)Game.mItemData.data["31"].count);
            Assert.Equal(stonesBefore + 1, (int)Game.mItemData.data["161"].count);
            Assert.Equal(1, (int)Game.mUserData.mNextClearRaidLevel);
            Assert.Equal(1, (int)Game.mUserData.UserAchieveData["19"].count);
            // Back to the map list, and the party has left the dungeon.
            Assert.Equal(ConstantUnitData.RAID_FSM_NOTHING, (int)Game.mRaidData.mFsmState);
            Assert.True(Game.mRaidInfo.mCreateList.activeSelf);
            Assert.DoesNotContain(Game.mHunterData.data.Values, h => (int)h.inBuildingIndex == ConstantData.BUILD_RAID_IDX);
        }

        [Fact]
        public void RaidNeedsHuntersAndTheirPayAndCanRetreat()
        {
            int stateWhenRefused = -1;
            string output = PlaySteps(NewTown, StrongHunters, OpenFirstRaidMap,
                // Nobody picked; then one hunter with 50 gold left, short of the 100 gold fee.
                "tap RaidMoreInfoPop.RaidConfirm\nshow RaidMoreInfoPop.gameObject.activeSelf",
                (Action)(() => Game.mUserData.gold = 50), @"
tap RequestCharacterList[0].Click
show RaidMoreInfoPop.HireText
tap RaidMoreInfoPop.RaidConfirm
show RaidMoreInfoPop.gameObject.activeSelf",
                (Action)(() =>
                {
                    stateWhenRefused = Game.mRaidData.mFsmState;
                    Game.mUserData.gold = 1000;
                }),
                // With the gold there, the hunter is picked again and the party sets out; once the
                // fight is on, the player calls it back.
                @"
tap RequestCharacterList[0].Click
tap RequestCharacterList[0].Click
tap RaidMoreInfoPop.RaidConfirm",
                WaitUntil(() => Game.mRaidData.mFsmState == ConstantUnitData.RAID_FSM_FIGHT, 200), @"
wait 2
tap RaidInfo.RaidExit
wait 10
show RaidInfo.rewardResult
tap RaidInfo.ResultHide");

            NoFaults(output);
            Assert.Equal(2, Lines(output, "RaidMoreInfoPop.gameObject.activeSelf = True"));
            Assert.Contains("RaidMoreInfoPop.HireText = <color='#EB5050'>100골드</color>", output);
            Assert.Equal(ConstantUnitData.RAID_FSM_NOTHING, stateWhenRefused);
            Assert.Equal(900, (int)Game.mUserData.gold);
            Assert.Contains("TOAST: <color='#A8A3C5'>지하던전 시작</color>", output);
            Assert.Contains("RaidInfo.rewardResult = <color=#F65114FF>원정 실패</color>", output);
            Assert.StartsWith("지하던전 탐험 중 퇴각하였습니다.", Game.mRaidInfo.FailText.GetComponent<Text>().text);
            Assert.Equal(ConstantUnitData.RAID_FSM_NOTHING, (int)Game.mRaidData.mFsmState);
            Assert.Equal(0, (int)Game.mUserData.mNextClearRaidLevel);
        }

        // The requests board (building 4) goes up and opens; its first row is ten slimes.
        static readonly object[] OpenRequestBoard =
        {
            ScrollToFreeSpot(2), @"
tap BuildManager.BuildAction 4
tap BuildSelectCtrl.Confirm
tap BuildManager.BuildingPop 0 4
show RequestList[0].title
tap RequestList[0].Onclick"
        };

        [Fact]
        public void RequestPaysWhenItsHuntersMakeTheKills()
        {
            int goldBefore = 0;
            string output = PlaySteps(NewTown, OpenRequestBoard,
                // A small request takes one hunter: without it the request does not go out, and a
                // second one is turned away.
                @"
tap RequestPop.Request
show RequestPop.gameObject.activeSelf
tap RequestCharacterList[0].Click
tap RequestCharacterList[1].Click
show RequestPop.hunterCount
tap RequestPop.Request
show RequestPop.gameObject.activeSelf
show BuildingPop.requestStateText",
                // The hunter has made all but the last kill, and is strong enough to stay out.
                (Action)(() =>
                {
                    Game.mUserData.request.nowCount = Game.mUserData.request.finishCount - 1;
                    Game.mHunterData.data["1"].hp = 2000;
                    Game.mHunterData.data["1"].nowHp = 2000;
                    Game.mHunterData.data["1"].damage = 200;
                    Game.mStatusData["1"].Init("1");
                    goldBefore = Game.mUserData.gold;
                }),
                WaitUntil(() => !Game.mUserData.request.requestCheck, 300));

            NoFaults(output);
            Assert.Contains("RequestList[0].title = Lv.1 슬라임 <color=#ADD8E6>10마리</color> 처치", output);
            Assert.Contains("RequestPop.gameObject.activeSelf = True", output);
            Assert.Contains("RequestPop.hunterCount = 1 / 1", output);
            Assert.Contains("RequestPop.gameObject.activeSelf = False", output);
            Assert.Contains("BuildingPop.requestStateText = 의뢰중단", output);
            // Ten slimes of the first field pay 60% of 400 gold, and the board is free again.
            Assert.Contains("TOAST: 진행중인 의뢰가 완료되었습니다. x240", output);
            Assert.True((int)Game.mUserData.gold >= goldBefore + 240);
            Assert.False((bool)Game.mUserData.request.requestCheck);
            Assert.Equal(1, (int)Game.mUserData.UserAchieveData[((int)ConstantAchieve.Normal11).ToString()].count);
        }

        [Fact]
        public void RequestCanBeCalledOff()
        {
            string output = PlaySteps(NewTown, OpenRequestBoard, @"
tap RequestCharacterList[0].Click
tap RequestPop.Request
wait 5
tap BuildingPop.RequestStateClick
show RequestList[0].title");

            NoFaults(output);
            // The board lists the monsters again.
            Assert.Equal(2, Lines(output, "RequestList[0].title = Lv.1 슬라임"));
            Assert.False((bool)Game.mUserData.request.requestCheck);
            Assert.Empty(Game.mUserData.request.hunter);
            Assert.Equal(-1, (int)Game.mUserData.request.evilIndex);
        }

        // ------------------------------------------------------------------ helpers

        /// <summary>
        /// The player scrolls the town until the middle of the screen, where a new building
        /// starts, has a free square of that size on buildable ground.
        /// </summary>
        static Action ScrollToFreeSpot(int size)
        {
            return () =>
            {
                Transform camera = Camera.main.transform;
                int cx = ConvertUtility.convertIsometricX(camera.position.x, camera.position.y, true);
                int cy = ConvertUtility.convertIsometricY(camera.position.x, camera.position.y, true);
                for (int r = 0; r < 30; r++)
                    for (int x = cx - r; x <= cx + r; x++)
                        for (int y = cy - r; y <= cy + r; y++)
                            if (Fits(x, y, size))
                            {
                                CenterCameraOn(x, y);
                                return;
                            }
                throw new InvalidOperationException("no free spot");
            };
        }

        static bool Fits(int x, int y, int size)
        {
            for (int i = 0; i < size; i++)
                for (int j = 0; j < size; j++)
                {
                    var tile = MapManager.mMapData[x + i, y - j];
                    if (tile.areaIndex != ConstantData.AREA_BUILD_IDX || tile.buildingIndex != ConstantData.BUILD_EMPTY_IDX)
                        return false;
                }
            return true;
        }

        /// <summary>
        /// Nothing threw: neither a command nor the game. (A Unity-style error log, such as a
        /// coroutine refused on an object already back in its pool, is not a fault here.)
        /// </summary>
        static void NoFaults(string output)
        {
            Assert.DoesNotContain("Exception", output);
        }

        static List<string> AreaMonsters(int area)
        {
            return Game.mEvilData.data.Where(e => (int)e.Value.areaIndex == area && !(bool)e.Value.dead).Select(e => e.Key).ToList();
        }
    }
}
