/*
 * Plays whole scenarios through GameHarness. Most tests start from NewTown, then run Actions at
 * set points to give currencies or put shop items into storage, then tap and show through the
 * popups. Each test asserts on the printed toasts and shown values, and then on GameManager's user
 * data. Count reads how many of a shop index the storage holds. NoteHoldings stores a baseline in
 * before, so later asserts can check differences. Some tests call Engine.Reset between plays to
 * launch again over the save kept in the harness's data folder.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using CodeStage.AntiCheat.ObscuredTypes;
using UnityEngine;
using UnityEngine.Purchasing;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The shop, missions, achievements, attendance, mail, coupon, settings, the log panel, the
    /// back key and saving, played through the player's scenes from a new town.
    /// </summary>
    public class ShopAndSettingsTests : GameHarness
    {
        /// <summary>How many of that shop item the storage holds.</summary>
        static int Count(string shopIndex)
        {
            // A shop index with no storage entry counts as 0; otherwise element 0 of its Count is
            // read.
            return Game.mUserData.ShopData.ContainsKey(shopIndex) ? (int)Game.mUserData.ShopData[shopIndex].Count[0] : 0;
        }

        // ------------------------------------------------------------------ shop

        [Fact]
        public void ShopSellsForGemsAndGoldAndRefusesWhatCannotBePaid()
        {
            // Set after NewTown so the sums are exact. 525 gems pay the 500-gem set and one 25-gem
            // stone pack, leaving 0. 1500 gold pays one 1,000-gold invitation, leaving 500.
            string output = PlaySteps(NewTown, (Action)(() =>
            {
                Game.mUserData.cash = 525;
                Game.mUserData.gold = 1500;
            }), @"
tap GameManager.MenuClick 4
show StoreInfo.BannerTitle
show ShopItemList[2].name
tap ShopItemList[2].OnClick
show ShopPop.BottomText
tap ShopPop.ClickLeftBtn
show ShopItemList[2].count
tap ShopItemList[2].OnClick
show ShopPop.gameObject.activeSelf
tap StoreInfo.TabClick 1
tap StoreInfo.OnClickSubCategory 1
show ShopItemList[0].name
tap ShopItemList[0].OnClick
tap ShopPop.ClickLeftBtn
tap ShopItemList[0].OnClick
tap ShopPop.ClickLeftBtn
tap StoreInfo.OnClickSubCategory 4
show ShopItemList[2].name
tap ShopItemList[2].OnClick
show ShopPop.BottomText
tap ShopPop.ClickLeftBtn
tap ShopItemList[2].OnClick
tap ShopPop.ClickLeftBtn
");

            // Any ERROR line the player printed fails the test, whatever the later asserts find.
            Assert.DoesNotContain("ERROR", output);
            Assert.Contains("StoreInfo.BannerTitle = Mira님에게 추천하는 할인상품", output);
            // The opening costume set (500 gems) may be bought once per account.
            Assert.Contains("ShopItemList[2].name = 오픈기념 코스튬 세트", output);
            Assert.Contains("ShopPop.BottomText = <color='#ffd1ef'>500보석</color>에 구매하시겠습니까?", output);
            Assert.Contains("ShopItemList[2].count = <color='#EB5050'>구매불가</color>", output);
            Assert.Contains("ShopPop.gameObject.activeSelf = False", output);
            // Five upgrade stones for 25 gems: the second costs more gems than are left.
            Assert.Contains("ShopItemList[0].name = 강화의 원석 5개", output);
            Assert.Equal(1, Lines(output, "TOAST: <color='#EB5050'>보석이 부족합니다.</color>"));
            // A hunter invitation for 1,000 gold: the second costs more gold than is left.
            Assert.Contains("ShopItemList[2].name = 헌터 초대장", output);
            Assert.Contains("ShopPop.BottomText = <color='#fff9d1'>1,000골드</color>에 구매하시겠습니까?", output);
            Assert.Equal(1, Lines(output, "TOAST: <color='#EB5050'>골드가 부족합니다.</color>"));
            // Three purchases go through: the costume set, one stone pack and one invitation.
            Assert.Equal(3, Lines(output, "TOAST: 상품을 구매하였습니다."));

            Assert.Equal(0, (int)Game.mUserData.cash);
            Assert.Equal(500, (int)Game.mUserData.gold);
            // Storage entries are keyed by shop index: 30 is the costume set, 6 the stones, 15 the
            // invitation. PrecentYn is set on the set's entry.
            Assert.Equal(1, Count("30"));
            Assert.True(Game.mUserData.ShopData["30"].PrecentYn);
            Assert.Equal(1, Count("6"));
            Assert.Equal(1, Count("15"));
        }

        [Fact]
        public void ItemsForRealMoneyStayUnpaid()
        {
            string output = PlaySteps(NewTown + @"
tap GameManager.MenuClick 4
tap StoreInfo.TabClick 1
show ShopItemList[0].name
tap ShopItemList[0].OnClick
show ShopPop.BottomText
tap ShopPop.ClickLeftBtn
wait 1",
                // The store takes the next payment.
                (Action)(() => UnityPurchasing.PayNextPurchaseForTest(GoogleReceipt)), @"
tap ShopItemList[0].OnClick
tap ShopPop.ClickLeftBtn
wait 1");

            // The wait 1 after each purchase tap gives the store's reply time to arrive before the
            // next command.
            Assert.DoesNotContain("ERROR", output);
            Assert.Contains("ShopItemList[0].name = 보석 한 줌", output);
            Assert.Contains("ShopPop.BottomText = <color='#ffffff'>1,200원</color>에 구매하시겠습니까?", output);
            // The store declines the first purchase; the second is paid, but the receipt check
            // refuses its receipt.
            Assert.Equal(1, Lines(output, "TOAST: 결제도중 문제가 생겼습니다."));
            // Neither attempt changes anything: no gems, no entry for shop index 0 and no stored
            // receipt.
            Assert.Equal(0, (int)Game.mUserData.cash);
            Assert.False(Game.mUserData.ShopData.ContainsKey("0"));
            Assert.Empty(Game.mUserData.ShopReceiptData);
        }

        [Fact]
        public void StoredItemsAreUsedFromTheStorage()
        {
            // Rows of the special tab, in the order the items came: 0 experience scrolls, 1
            // stones, 2 gold bag, 3 premium, 4 beginner's package, 5 invitation, 6 pet.
            string output = PlaySteps(NewTown, (Action)(() =>
            {
                // Adds 24 (two scrolls), 6, 3, 18, 28, 16 and 12. NoteHoldings runs after these,
                // so before includes them.
                AddItem(24, 2);
                AddItem(6, 1);
                AddItem(3, 1);
                AddItem(18, 1);
                AddItem(28, 1);
                AddItem(16, 1);
                AddItem(12, 1);
                NoteHoldings();
            }), @"
tap GameManager.MenuClick 3
tap StorageInfo.TabClick 3
tap StorageSpecialItemList[6].OnClick
tap ShopPop.ClickLeftBtn
tap StorageSpecialItemList[5].OnClick
tap ShopPop.ClickLeftBtn
wait 1
tap StorageSpecialItemList[4].OnClick
tap ShopPop.ClickLeftBtn
tap StorageSpecialItemList[3].OnClick
tap ShopPop.ClickLeftBtn
tap StorageSpecialItemList[2].OnClick
show ShopPop.ContentsText
tap ShopPop.ClickLeftBtn
tap StorageSpecialItemList[1].OnClick
tap ShopPop.ClickLeftBtn
tap StorageSpecialItemList[0].OnClick
tap ShopPop.ClickLeftBtn
tap StorageSpecialItemList[0].OnClick
tap ShopPop.ClickLeftBtn
");

            // The taps go from the last row up. Row 0 is tapped twice, once for each scroll.
            Assert.DoesNotContain("ERROR", output);
            // The pet joins the town, the invited hunter comes (or waits when the town is full).
            Assert.Equal(before.pets + 1, Game.mUserData.PetData.Count);
            // The invited hunter may join the town or the waiting list, so both lists are counted.
            Assert.Equal(before.hunters + 1, Game.mHunterData.data.Count + Game.mHunterWaitData.data.Count);
            // The package opens into a premium, three experience scrolls, three top invitations
            // and a costume.
            Assert.Contains("TOAST: 초보자 패키지를 개봉하였습니다!", output);
            // Package 28 is used up. Its three invitations (17) and costume (9) are now in
            // storage.
            Assert.Equal(0, Count("28"));
            Assert.Equal(3, Count("17"));
            Assert.Equal(1, Count("9"));
            // One premium is used: 30 days of 10 gems, the first day's sent by mail.
            Assert.Contains("TOAST: 프리미엄이 적용되었습니다.", output);
            Assert.True(Game.mUserData.valuePack);
            Assert.Equal(30, (int)Game.mUserData.valuePackMaxCount);
            // One premium was added and the package brought another; one was used, so 1 is left.
            Assert.Equal(1, Count("18"));
            Assert.Contains(Game.mUserData.UserMailData.Values, m => m.contents == "1번째 프리미엄 보상입니다!" && m.rewardCnt == "10");
            // The gold bag of the first difficulty, five stones, one scroll running for an hour;
            // a second scroll is refused while it runs.
            Assert.Contains("ShopPop.ContentsText = 초보 난이도 골드 5000", output);
            // The bag's 5000 gold and the five stones (item 154) are checked against the baseline.
            Assert.Equal(before.gold + 5000, (int)Game.mUserData.gold);
            Assert.Equal(before.stones + 5, (int)Game.mItemData.data["154"].count);
            Assert.True(Game.mUserData.timeData.expScroll);
            Assert.Contains("TOAST: 이미 경험치 버프스크롤이 적용되어 있습니다.", output);
            // Two scrolls plus the package's three make five; one ran, and the second was refused,
            // so 4 are left.
            Assert.Equal(4, Count("24"));
        }

        [Fact]
        public void RenameTicketsTakeOnlyKoreanOrEnglishNames()
        {
            // Rows: 0 the chief's rename ticket, 1 a hunter's.
            string output = PlaySteps(NewTown, (Action)(() =>
            {
                // Shop index 21 is the chief's ticket, 22 the hunter's.
                AddItem(21, 1);
                AddItem(22, 1);
            }), @"
tap GameManager.MenuClick 3
tap StorageInfo.TabClick 3
tap StorageSpecialItemList[1].OnClick
tap ShopPop.ClickLeftBtn
show HunterSelectPop.Title
show RequestCharacterList[0].mIndexString
tap RequestCharacterList[0].Click
tap HunterSelectPop.OnClick
show ShopInputPop.Title
type ShopInputPop.InputField Bob
tap ShopInputPop.Confirm
tap StorageSpecialItemList[0].OnClick
tap ShopPop.ClickLeftBtn
show ShopInputPop.Title
type ShopInputPop.InputField Mira1
tap ShopInputPop.Confirm
type ShopInputPop.InputField Abcdefg
tap ShopInputPop.Confirm
show ShopInputPop.gameObject.activeSelf
type ShopInputPop.InputField 한별
tap ShopInputPop.Confirm
");

            // The hunter's ticket is used first, on the only hunter listed (index 1). That
            // hunter's title becomes Bob.
            Assert.DoesNotContain("ERROR", output);
            Assert.Contains("HunterSelectPop.Title = 헌터이름 변경하기", output);
            Assert.Contains("RequestCharacterList[0].mIndexString = 1", output);
            Assert.Contains("ShopInputPop.Title = 헌터이름 변경하기", output);
            Assert.Contains("TOAST: 헌터의 이름이 변경되었습니다.", output);
            Assert.Equal("Bob", (string)Game.mHunterData.data["1"].title);
            Assert.Contains("ShopInputPop.Title = 촌장이름 변경하기", output);
            // A digit, then seven letters: refused, the popup stays and the ticket is kept.
            Assert.Equal(2, Lines(output, "TOAST: 이름은 최대 6자 한글, 영어만 입력 가능합니다."));
            Assert.Contains("ShopInputPop.gameObject.activeSelf = True", output);
            Assert.Contains("TOAST: 촌장의 이름이 변경되었습니다.", output);
            // The chief's new name is written both to the user data and to NPC 1's title.
            Assert.Equal("한별", (string)Game.mUserData.heroName);
            Assert.Equal("한별", (string)Game.mNpcData.data["1"].title);
            // Each ticket is used up only by the rename it made.
            Assert.Equal(0, Count("21"));
            Assert.Equal(0, Count("22"));
        }

        [Fact]
        public void HunterTakesACostumeAFairyAndANewPersonality()
        {
            // Rows: 0 two costumes, 1 a fairy, 2 a personality ticket.
            string output = PlaySteps(NewTown, (Action)(() =>
            {
                // Shop index 9 (two costumes), 43 (fairy) and 47 (personality ticket), used from
                // the last row up.
                AddItem(9, 2);
                AddItem(43, 1);
                AddItem(47, 1);
            }), @"
tap GameManager.MenuClick 3
tap StorageInfo.TabClick 3
tap StorageSpecialItemList[2].OnClick
tap ShopPop.ClickLeftBtn
show HunterSelectPop.Title
tap RequestCharacterList[0].Click
show HunterSelectPop.btnText
tap HunterSelectPop.OnClick
tap StorageSpecialItemList[1].OnClick
tap ShopPop.ClickLeftBtn
show HunterSelectPop.Title
tap RequestCharacterList[0].Click
tap HunterSelectPop.OnClick
tap StorageSpecialItemList[0].OnClick
tap ShopPop.ClickLeftBtn
show HunterSelectPop.Title
tap RequestCharacterList[0].Click
tap HunterSelectPop.OnClick
tap StorageSpecialItemList[0].OnClick
tap ShopPop.ClickLeftBtn
show RequestCharacterList[0].poss
tap RequestCharacterList[0].Click
show HunterSelectPop.btnText
tap HunterSelectPop.OnClick
");

            Assert.DoesNotContain("ERROR", output);
            Assert.Contains("HunterSelectPop.Title = 헌터성격 변경하기", output);
            Assert.Contains("HunterSelectPop.btnText = 변경하기", output);
            Assert.Contains("TOAST: 헌터의 성격을 변경햇습니다.", output);
            Assert.Equal(0, Count("47"));
            Assert.Contains("HunterSelectPop.Title = 요정 소환하기", output);
            Assert.Contains("TOAST: 요정을 소환했습니다.", output);
            // The hunter stores the shop index of the fairy and of the costume it received.
            Assert.Equal(43, (int)Game.mHunterData.data["1"].fairyIndex);
            Assert.Equal(0, Count("43"));
            Assert.Contains("HunterSelectPop.Title = 코스튬 선물하기", output);
            Assert.Equal(1, Lines(output, "TOAST: 코스튬을 착용했습니다."));
            Assert.Equal(9, (int)Game.mHunterData.data["1"].costumeIndex);
            // A hunter already in a costume cannot be picked for the second one, which is kept.
            Assert.Contains("RequestCharacterList[0].poss = <color='#EB4646'>착용불가</color>", output);
            Assert.Contains("HunterSelectPop.btnText = <color=#b2b2ae>선물하기</color>", output);
            // The refused second costume stays in storage.
            Assert.Equal(1, Count("9"));
        }

        [Fact]
        public void LotteryBoxesForElementalsPayOutAtOnce()
        {
            string output = PlaySteps(NewTown, (Action)(() =>
            {
                // 250 elementals cover the three boxes once each, at 100, 100 and 50. The second
                // invitation box finds none left.
                Game.mUserData.elemental = 250;
                NoteHoldings();
            }), @"
tap GameManager.MenuClick 4
tap StoreInfo.TabClick 2
show ShopItemList[0].name
show ShopItemList[1].name
show ShopItemList[2].name
tap ShopItemList[1].OnClick
show ShopPop.BottomText
tap ShopPop.ClickLeftBtn
wait 1
show ShopRandPop.Contents
tap ShopRandPop.PopupClose
tap ShopItemList[2].OnClick
tap ShopPop.ClickLeftBtn
wait 1
show ShopRandPop.Contents
tap ShopRandPop.PopupClose
tap ShopItemList[0].OnClick
tap ShopPop.ClickLeftBtn
wait 1
show ShopRandPop.Contents
tap ShopRandPop.PopupClose
tap ShopItemList[0].OnClick
tap ShopPop.ClickLeftBtn
show ShopRandPop.gameObject.activeSelf
");

            Assert.DoesNotContain("ERROR", output);
            Assert.Contains("ShopItemList[0].name = 초대장 상자", output);
            Assert.Contains("ShopItemList[1].name = 보물 상자", output);
            Assert.Contains("ShopItemList[2].name = 던전 보급 상자", output);
            Assert.Contains("ShopPop.BottomText = <color='#d1f5ff'>100엘리멘탈</color>에 구매하시겠습니까?", output);
            // The treasure box pays gold or gems (the amount shown).
            List<string> shown = Shown(output, "ShopRandPop.Contents");
            Assert.Equal(3, shown.Count);
            // The prize amount is the digits of the first ShopRandPop text. The gem case checks
            // cash exactly, since it started at 0.
            int amount = int.Parse(new string(shown[0].Where(char.IsDigit).ToArray()));
            if (shown[0].EndsWith("보석를 뽑았다!"))
                Assert.Equal(amount, (int)Game.mUserData.cash);
            else
            {
                Assert.EndsWith("골드를 뽑았다!", shown[0]);
                // Gold is checked with >=, which allows gold gained in other ways during the
                // waits.
                Assert.True(Game.mUserData.gold >= before.gold + amount);
            }
            // The supply box a scroll or a dungeon item, the invitation box an invitation.
            Assert.EndsWith("(을)를 뽑았다!", shown[1]);
            Assert.EndsWith("(을)를 뽑았다!", shown[2]);
            // Exactly one item from the supply-box set, and exactly one invitation from the
            // invitation box.
            Assert.Equal(1, new[] { "24", "26", "38", "39", "40" }.Sum(Count));
            Assert.Equal(1, new[] { "15", "16", "17" }.Sum(Count));
            // 250 - 100 - 100 - 50 leaves 0: the second invitation box is refused.
            Assert.Contains("TOAST: <color='#EB5050'>엘리멘탈이 부족합니다.</color>", output);
            Assert.Contains("ShopRandPop.gameObject.activeSelf = False", output);
            Assert.Equal(0, (int)Game.mUserData.elemental);
        }

        // ------------------------------------------------------------------ missions, achievements, attendance, mail, coupon

        [Fact]
        public void MissionsPayTheirRewardAndMoveOn()
        {
            // The first show runs right after NewTown. The Action then jumps to mission 30 with 50
            // elementals, exactly one invitation box.
            string output = PlaySteps(NewTown + @"
show MissionCtrl.Title
show GameManager.mUserData.gold",
                (Action)(() =>
                {
                    Game.mUserData.currentMissionIdx = 30;
                    Game.mUserData.elemental = 50;
                }), @"
tap GameManager.MenuClick 4
tap StoreInfo.TabClick 2
show ShopItemList[0].name
tap ShopItemList[0].OnClick
tap ShopPop.ClickLeftBtn
show MissionCtrl.Title
");

            Assert.DoesNotContain("ERROR", output);
            // The first two missions (select a hunter, send it hunting) paid 300 and 500 gold.
            Assert.Contains("TOAST: <color='#E5BDBD'>헌터 살펴보기</color>을 완료하였습니다. x300", output);
            Assert.Contains("TOAST: <color='#E5BDBD'>첫 사냥</color>을 완료하였습니다. x500", output);
            // 3000 starting gold plus 300 and 500 from the first two missions gives 3800.
            Assert.Contains("GameManager.mUserData.gold = 3800", output);
            Assert.Contains("MissionCtrl.Title = 가죽 구매예약", output);
            // Mission 30, buy an invitation box, pays an invitation and moves on to build a house.
            Assert.Contains("ShopItemList[0].name = 초대장 상자", output);
            Assert.Contains("TOAST: <color='#E5BDBD'>초대장 상자</color>을 완료하였습니다. x1", output);
            Assert.Contains("MissionCtrl.Title = 집 건설", output);
            // Moving on resets the mission count. The two invitations are the one from the box and
            // the mission's x1 reward.
            Assert.Equal(31, (int)Game.mUserData.currentMissionIdx);
            Assert.Equal(0, (int)Game.mUserData.currentMissionCount);
            Assert.Equal(2, new[] { "15", "16", "17" }.Sum(Count));
            Assert.True(Count("15") >= 1);
        }

        [Fact]
        public void AchievementsPayEachTierOnce()
        {
            // Play is enough here, since the test needs no Action steps.
            string output = Play(NewTown + @"
show GameManager.NewAchieveIcon.activeSelf
tap AchievePop.PopupShow
show GameManager.NewAchieveIcon.activeSelf
show AchieveList[0].Contents
show AchieveList[0].RewardBtn.activeSelf
tap AchieveList[0].RewardItem
show AchieveList[0].Contents
show AchieveList[0].RewardBtn.activeSelf
tap AchieveList[0].RewardItem
show AchieveList[1].AchieveCnt
");

            Assert.DoesNotContain("ERROR", output);
            // A hunter came: the first tier of "recruit hunters" is reached.
            Assert.Contains("TOAST: 새로운 업적보상을 받을 수 있습니다.", output);
            Assert.Contains("GameManager.NewAchieveIcon.activeSelf = True", output);
            Assert.Contains("GameManager.NewAchieveIcon.activeSelf = False", output);
            Assert.Contains("AchieveList[0].Contents = 헌터 <color=#ABA9C8>1</color>명 모집", output);
            Assert.Contains("AchieveList[0].RewardBtn.activeSelf = True", output);
            // The reward toast appears once, although the reward is tapped twice.
            Assert.Equal(1, Lines(output, "TOAST: 업적 보상을 받았습니다. x5"));
            // The next tier (5 hunters) is not reached: the second tap pays nothing.
            Assert.Contains("AchieveList[0].Contents = 헌터 <color=#ABA9C8>5</color>명 모집", output);
            Assert.Contains("AchieveList[0].RewardBtn.activeSelf = False", output);
            // Only the first tier paid, 5 gems. The achievement's reward field records one tier
            // taken.
            Assert.Equal(5, (int)Game.mUserData.cash);
            Assert.Equal(1, (int)Game.mUserData.UserAchieveData["0"].reward);
            Assert.Contains("AchieveList[1].AchieveCnt = 0/1", output);
        }

        [Fact]
        public void AttendanceSendsTheDaysRewardByMailOnceADay()
        {
            // The first play leaves a save in the data folder. Engine.Reset then starts the game
            // again over it, with a shorter title wait.
            Play(NewTown);

            // The next start (the first launch shows no attendance) checks in the first day.
            Engine.Reset();
            string output = Play(@"
wait 4
tap IntroManager.OpenMainScene
wait 8
show AttendPop.gameObject.activeSelf
show AttendPop.dayText[0]
show AttendPop.countText[0]
show AttendPop.Check[0].activeSelf
show AttendPop.Check[1].activeSelf
key Escape
show SettingPop.gameObject.activeSelf
tap GameManager.SettingShow
tap SettingPop.ClickSetting03
show AttendPop.gameObject.activeSelf
key Escape
show SettingPop.gameObject.activeSelf
tap MailPop.PopupShow
show MailList[1].Contents
show MailList[1].RewardCnt
tap MailList[1].RewardItem
");

            Assert.DoesNotContain("ERROR", output);
            Assert.Contains("AttendPop.gameObject.activeSelf = True", output);
            Assert.Contains("AttendPop.dayText[0] = 1일차", output);
            // Day one's count of 2 matches the two keys (38) in storage once the mail is
            // collected.
            Assert.Contains("AttendPop.countText[0] = 2", output);
            Assert.Contains("AttendPop.Check[0].activeSelf = True", output);
            Assert.Contains("AttendPop.Check[1].activeSelf = False", output);
            // Shown at the start it closes to the town; from the settings it returns there, and
            // the same day it checks in nothing more.
            Assert.Contains("SettingPop.gameObject.activeSelf = False", output);
            Assert.Contains("SettingPop.gameObject.activeSelf = True", output);
            Assert.Equal(1, (int)Game.mUserData.attendCount);
            // attendDate is stored as a string and must parse to today's date.
            Assert.Equal(Game.getNowDate().Date, Convert.ToDateTime((string)Game.mUserData.attendDate));
            // Day one: two dungeon keys, by mail (beside the server's welcome mail).
            Assert.Contains("MailList[1].Contents = 매일매일 출석체크 보상입니다!", output);
            Assert.Contains("MailList[1].RewardCnt = 2", output);
            Assert.Equal(2, Count("38"));
            // MailList[1] is the attendance mail. Collecting it leaves only the server's welcome
            // mail.
            Assert.Single(Game.mUserData.UserMailData);
        }

        [Fact]
        public void MailFromTheGameServerIsCollected()
        {
            string output = Play(NewTown + @"
show GameManager.NewMailIcon.activeSelf
tap MailPop.PopupShow
show GameManager.NewMailIcon.activeSelf
show MailList[0].Contents
show MailList[0].RewardCnt
show MailPop.NoMail.activeSelf
tap MailList[0].RewardItem
show MailPop.NoMail.activeSelf
");

            Assert.DoesNotContain("ERROR", output);
            // The server welcomes a new player with 100 gems.
            Assert.Contains("GameManager.NewMailIcon.activeSelf = True", output);
            Assert.Contains("GameManager.NewMailIcon.activeSelf = False", output);
            Assert.Contains("MailList[0].Contents = 헌터 마을에 오신 것을 환영합니다!", output);
            Assert.Contains("MailList[0].RewardCnt = 100", output);
            Assert.Contains("MailPop.NoMail.activeSelf = False", output);
            Assert.Equal(1, Lines(output, "TOAST: 우편물을 수령했습니다. x100"));
            Assert.Contains("MailPop.NoMail.activeSelf = True", output);
            Assert.Equal(100, (int)Game.mUserData.cash);
            Assert.Empty(Game.mUserData.UserMailData);
            // Collecting mail from the server moves LastMailIdx past 0.
            Assert.True(Game.mUserData.LastMailIdx > 0);
        }

        [Fact]
        public void CouponCodesAreChecked()
        {
            string output = Play(NewTown + @"
tap GameManager.SettingShow
tap SettingPop.ClickSetting04
show CouponPop.gameObject.activeSelf
type InputField DEBUG_COUPON_CODE_PLACEHOLDER
tap CouponPop.UseClick
show CouponPop.gameObject.activeSelf
type InputField SPRING2024
tap CouponPop.UseClick
show CouponPop.gameObject.activeSelf
");

            Assert.DoesNotContain("ERROR", output);
            Assert.Contains("CouponPop.gameObject.activeSelf = True", output);
            // The developers' code writes the build's key hash into the log and keeps the popup.
            string hash = BackEnd.Backend.Utils.GetGoogleHash();
            // The hash is looked for among the log panel's lines, including inactive ones. It must
            // end a line, after a closing bracket.
            Assert.Contains(Engine.FindAll(typeof(ChattingList), true), c => ((ChattingList)c).chat.text.EndsWith("] " + hash));
            // Any other code: coupons are not offered yet.
            Assert.Contains("TOAST: 현재 쿠폰기능은 추후 업데이트 예정입니다.", output);
            Assert.Contains("CouponPop.gameObject.activeSelf = False", output);
        }

        // ------------------------------------------------------------------ settings, log panel, back key

        [Fact]
        public void SettingsToggleSoundNoticesAndGraphics()
        {
            // The push token the backend holds for the player at each of these steps.
            var tokens = new List<string>();
            Action noteToken = () => tokens.Add(Server.Backend.PushTokenOf(Game.mUserData.userCode) ?? "null");
            // noteToken runs before the first notice tap, between the taps and after the second.
            // That gives three entries: registered, deleted, registered again.
            string output = PlaySteps(NewTown + @"
tap GameManager.SettingShow
show SettingPop.UserCode
show SettingPop.Version
show SettingPop.BackSoundImage.sprite.name
tap SettingPop.ClickBgm
show SettingPop.BackSoundImage.sprite.name
tap SettingPop.ClickEfm
show SettingPop.EffectSoundImage.sprite.name",
                noteToken, "tap SettingPop.ClickNotice", noteToken, "tap SettingPop.ClickNotice", noteToken, @"
tap SettingPop.ClickGraphic
show SettingPop.GraphicText
tap SettingPop.ClickSetting06
show HelpList[0].Contents
tap HelpList[0].OnClick
show HelpPop.Title
key Escape
key Escape
tap SettingPop.ClickSetting09
show LicensePop.gameObject.activeSelf
key Escape
tap SettingPop.ClickSetting07
tap SettingPop.ClickSetting08
tap SettingPop.ClickSetting05
");

            Assert.DoesNotContain("ERROR", output);
            Assert.Contains("SettingPop.UserCode = " + Game.mUserData.userCode, output);
            Assert.Contains("SettingPop.Version = v" + Application.version, output);
            Assert.Contains("SettingPop.BackSoundImage.sprite.name = ToggleOn", output);
            Assert.Contains("SettingPop.BackSoundImage.sprite.name = ToggleOff", output);
            // The prefs asserted here are read after the toggles changed the images.
            Assert.True(PrefUtility.getPrefBool(PrefData.EDATA_BGM_YN_DATA));
            Assert.Contains("SettingPop.EffectSoundImage.sprite.name = ToggleOff", output);
            Assert.True(PrefUtility.getPrefBool(PrefData.EDATA_EFM_YN_DATA));
            // Notices off deletes the push token at the backend, on registers it again.
            Assert.Equal(new[] { SystemInfo.deviceUniqueIdentifier, "null", SystemInfo.deviceUniqueIdentifier }, tokens);
            Assert.False(PrefUtility.getPrefBool(PrefData.EDATA_NOTICE_YN_DATA));
            Assert.Contains("TOAST: <color='#EB5050'>게임을 재시작해야", output);
            Assert.Contains("SettingPop.GraphicText = 저사양", output);
            Assert.True(PrefUtility.getPrefBool(PrefData.EDATA_GRAPHIC_YN_DATA));
            // Help, licences, and the links out of the game.
            Assert.Contains("HelpList[0].Contents = 마을", output);
            Assert.Contains("HelpPop.Title = 마을", output);
            Assert.Contains("LicensePop.gameObject.activeSelf = True", output);
            Assert.Contains("OpenURL: https://cafe.example/evilhuntertycoon/", output);
            Assert.Contains("OpenURL: https://social.example/evilhuntertycoon/", output);
            Assert.Contains("OpenURL: mailto:support@studio.example?subject=", output);
            Assert.False(Game.mHelpListPop.gameObject.activeSelf);
            Assert.False(Game.mSettingPop.gameObject.activeSelf);
        }

        [Fact]
        public void AutoPotionSettingsSnapToSteps()
        {
            // Setting a slider's value does not call the popup's handler in this player, so each
            // set_value is followed by tapping the handler that snaps and saves.
            string output = Play(NewTown + @"
tap AIPop.PopupShow
show AIPop.text01
show AIPop.slider01.value
tap Slider[1].set_value 33
tap AIPop.OnSlider02Value
show AIPop.text02
tap Slider[3].set_value 95
tap AIPop.OnSlider04Value
tap AIPop.ToggleChage03 false
");

            Assert.DoesNotContain("ERROR", output);
            // The saved 60% shows at first; 33 snaps to 40, 95 to 80.
            Assert.Contains("AIPop.text01 = 60%", output);
            Assert.Contains("AIPop.slider01.value = 60", output);
            Assert.Contains("AIPop.text02 = 40%", output);
            Assert.Equal(60, (int)Game.mUserData.mAutoPercent01);
            Assert.Equal(40, (int)Game.mUserData.mAutoPercent02);
            Assert.Equal(80, (int)Game.mUserData.mAutoPercent04);
            Assert.False(Game.mUserData.autoPotion03);
            Assert.True(Game.mUserData.autoPotion01);
        }

        [Fact]
        public void LogPanelFoldsAndChangesHeight()
        {
            // SelectCancel first clears the hunter selection that NewTown left, before the log
            // panel is used.
            string output = Play(NewTown + @"
tap HunterPatternCtrl.SelectCancel
tap ChattingInfo.Hide
show ChattingInfo.showContentRect.sizeDelta
show ChattingInfo.hideContent.activeSelf
tap ChattingInfo.Show
show ChattingInfo.showContentRect.sizeDelta
tap ChattingInfo.SettingUp
tap ChattingInfo.SettingUp
tap ChattingInfo.SettingUp
tap ChattingInfo.SettingUp
show ChattingInfo.showContentRect.sizeDelta
tap ChattingInfo.SettingDown
show ChattingInfo.showContentRect.sizeDelta
");

            Assert.DoesNotContain("ERROR", output);
            // Folded, the panel is 54 high. Unfolded it returns to 140.
            Assert.Contains("ChattingInfo.showContentRect.sizeDelta = (100.0, 54.0)", output);
            Assert.Contains("ChattingInfo.hideContent.activeSelf = True", output);
            Assert.Contains("ChattingInfo.showContentRect.sizeDelta = (100.0, 140.0)", output);
            // Four steps up stop at the highest (250), one down gives 210.
            Assert.Contains("ChattingInfo.showContentRect.sizeDelta = (100.0, 250.0)", output);
            Assert.Contains("ChattingInfo.showContentRect.sizeDelta = (100.0, 210.0)", output);
            // The saved size is a step number, 2 after four steps up and one down, not a height.
            Assert.Equal(2, ObscuredPrefs.GetInt("ChattingSize"));
            Assert.False(ObscuredPrefs.GetBool("ChattingInfo"));
        }

        [Fact]
        public void BackKeyClosesTheTopPopupThenAsksToQuit()
        {
            // Each Escape closes one popup, top first: the help list, then the settings. With none
            // left, the third asks to quit.
            string output = Play(NewTown + @"
tap GameManager.SettingShow
tap SettingPop.ClickSetting06
key Escape
show HelpListPop.gameObject.activeSelf
show SettingPop.gameObject.activeSelf
key Escape
show SettingPop.gameObject.activeSelf
key Escape
show NotiPop.Title
show NotiPop.Contents
tap NotiPop.OnClick
show GameManager.mUserData.heroName
");

            Assert.DoesNotContain("ERROR", output);
            Assert.Contains("HelpListPop.gameObject.activeSelf = False", output);
            Assert.Contains("SettingPop.gameObject.activeSelf = True", output);
            Assert.Contains("SettingPop.gameObject.activeSelf = False", output);
            Assert.Contains("NotiPop.Title = 게임종료", output);
            Assert.Contains("NotiPop.Contents = 정말로 게임을 종료하시겠습니까?", output);
            // Confirming quits: nothing after it runs.
            Assert.True(Engine.QuitRequested);
            Assert.DoesNotContain("GameManager.mUserData.heroName", output);
        }

        // ------------------------------------------------------------------ saving

        [Fact]
        public void CloudSaveGoesToTheGameServerAndLoadsBack()
        {
            // 12345 gold is set just before the save, so a later 12345 can only come from the
            // server copy.
            string output = PlaySteps(NewTown, (Action)(() => Game.mUserData.gold = 12345), @"
tap GameManager.SettingShow
tap SettingPop.ClickSetting01
tap NotiPop.UserCodeCopy
tap NotiPop.OnClick
show NotiPop.Title
tap NotiPop.OnClick
wait 3
show IntroManager.gameObject.activeSelf
wait 5
tap IntroManager.OpenMainScene
type NpcSelectPop.InputField Other
tap NpcSelectPop.OnClickGameStart
wait 10
show GameManager.mUserData.gold
show NotiPop.Contents
tap NotiPop.PopupClose
tap GameManager.SettingShow
tap SettingPop.ClickSetting02
type NotiPop.loadInputField nobody
tap NotiPop.OnClick
tap GameManager.SettingShow
tap SettingPop.ClickSetting02
type NotiPop.loadInputField " + SystemInfo.deviceUniqueIdentifier + @"
tap NotiPop.OnClick
wait 3
tap IntroManager.OpenMainScene
wait 10
show GameManager.mUserData.gold
show GameManager.mUserData.heroName
");

            Assert.DoesNotContain("ERROR", output);
            Assert.Contains("TOAST: 유저코드가 클립보드에 저장되었습니다.", output);
            Assert.Contains("NotiPop.Title = 경고", output);
            // Saved, the local save is wiped: the title, then a new town (3,000 gold) that the
            // server offers to replace with the save.
            Assert.Contains("IntroManager.gameObject.activeSelf = True", output);
            // A new town starts with 3000 gold, so this line shows the wiped save was not loaded.
            Assert.Contains("GameManager.mUserData.gold = 3000", output);
            Assert.Contains("NotiPop.Contents = 서버에 저장되어있는 데이터가 있습니다. 불러오시겠습니까?", output);
            // An unknown user code has no save; the device's own code loads the saved town.
            Assert.Contains("TOAST: 저장된 데이터가 없습니다.", output);
            // The device's unique identifier works as the user code for loading.
            Assert.Contains("GameManager.mUserData.gold = 12345", output);
            Assert.Contains("GameManager.mUserData.heroName = Mira", output);
        }

        [Fact]
        public void AutoSaveAndTheSaveOnPauseCarryToTheNextStart()
        {
            // Each wait 6 leaves time for an automatic save. Settle then lets that save's thread
            // finish before the next step.
            string output = PlaySteps(NewTown, (Action)(() => Game.mUserData.gold = 5555), "wait 6", Settle, "wait 6", Settle, "wait 1");
            Assert.DoesNotContain("ERROR", output);

            Engine.Reset();
            // The relaunch shows the 5555 that the automatic save kept. Moving the camera to zone
            // 1 makes its position worth saving.
            output = PlaySteps(LaterStart + @"
tap GameManager.MiniMapMove1Zone
wait 3",
                (Action)(() => Game.mUserData.gold = 7777), "pause", Settle, "resume\nwait 1");
            Assert.DoesNotContain("ERROR", output);
            Assert.Contains("GameManager.mUserData.gold = 5555", output);
            // The camera position is taken after resume, to compare with where the next launch
            // places it.
            Vector3 camera = Camera.main.transform.position;

            Engine.Reset();
            output = Play(LaterStart);
            Assert.DoesNotContain("ERROR", output);
            Assert.Contains("GameManager.mUserData.gold = 7777", output);
            // Only the save on pause keeps the camera's place.
            Assert.Equal(camera, Camera.main.transform.position);
        }

        // ------------------------------------------------------------------ set-up steps

        // A later launch: the title, then the saved town and its gold.
        const string LaterStart = @"
wait 4
tap IntroManager.OpenMainScene
wait 6
show GameManager.mUserData.gold
";

        // What the town held at NoteHoldings.
        (int pets, int hunters, int gold, int stones) before;

        void NoteHoldings()
        {
            // Hunters are counted in both the town and the waiting list, as in the assert that
            // follows a use. Stones are item 154.
            before = (Game.mUserData.PetData.Count, Game.mHunterData.data.Count + Game.mHunterWaitData.data.Count,
                (int)Game.mUserData.gold, (int)Game.mItemData.data["154"].count);
        }

        /// <summary>A shop item in the storage, as a mail or a purchase brings it.</summary>
        static void AddItem(int shopIndex, int count)
        {
            // Goes through the shop popup's own storage code, so items arrive as a mail or a
            // purchase would bring them.
            Game.mShopPop.AddShopItem(shopIndex, 0, count, false);
        }

        // A Google Play receipt as the store hands it over: its payload holds the purchase.
        const string GoogleReceipt = "{\"Store\":\"GooglePlay\",\"TransactionID\":\"t1\",\"Payload\":\"{\\\"json\\\":\\\"{\\\\\\\"productId\\\\\\\":\\\\\\\"gem1\\\\\\\",\\\\\\\"purchaseToken\\\\\\\":\\\\\\\"token-1\\\\\\\"}\\\",\\\"signature\\\":\\\"\\\"}\"}";

        // Real time passes, as it does during a frame on a phone: a save running on its own thread
        // ends.
        static readonly Action Settle = () => Thread.Sleep(500);
    }
}
