/*
 * Serializable snapshot of one player's progress: currencies, stage and summon counters, pet,
 * building and monster-zone values, plus keyed collections for achievements, mail, shop items,
 * receipts and purchase counts. Scalar values use Anti-Cheat obscured types, which keep them
 * encoded in memory. The constructor gives every collection, the request object and the stage-flag
 * array a starting value, while timeData and the obscured strings stay unset. Clone builds a
 * second UserData from the members of this one but shares each reference-type member with the
 * source, so the two objects are not independent.
 */
using System.Collections.Generic;
using CodeStage.AntiCheat.ObscuredTypes;


// 유저 데이터
[System.Serializable]
public class UserData : System.ICloneable
{
    /// <summary>
    /// Public field rather than a property, and not assigned by the constructor, so it is null on a
    /// fresh UserData until a caller sets it; Clone hands the same TimeData instance to the copy,
    /// so timer changes made through either object show in both.
    /// </summary>
    public TimeData timeData;
    public UserData()
    {
        // Only request, the six dictionaries and the stage-flag array are allocated here; each
        // obscured scalar keeps its type's default and each obscured string stays unset.
        this.request = new RequestData();

        // Each collection starts empty instead of null, so code can add entries to a new UserData
        // straight away; reading a missing key through the indexer still throws, so lookups need
        // ContainsKey or TryGetValue.
        this.UserAchieveData = new System.Collections.Generic.Dictionary<string, UserAchieveData>();
        this.UserMailData = new System.Collections.Generic.Dictionary<string, UserMailData>();
        this.ShopData = new System.Collections.Generic.Dictionary<string, ShopData>();
        this.ShopReceiptData = new System.Collections.Generic.Dictionary<string, ReceiptData>();
        this.ShopBuyData = new System.Collections.Generic.Dictionary<string, ObscuredInt>();
        this.PetData = new System.Collections.Generic.Dictionary<string, ObscuredInt>();
        // Fixed length of five, so valid indexes are 0 to 4, and each element starts as the
        // ObscuredBool default.
        this.mMaxStageLevel = new ObscuredBool[5];
    }
    
    /// <summary>뒤끝 inDate</summary>
    public ObscuredString BackendIndate { get; set; }
    /// <summary>뒤끝 클라우드 인덱스</summary>
    public ObscuredInt BackendCloudIdx { get; set; }
    /// <summary>유저코드</summary>
    public ObscuredString userCode { get; set; }
    /// <summary>캐쉬</summary>
    public ObscuredInt cash { get; set; }
    /// <summary>골드</summary>
    public ObscuredInt gold { get; set; }
    /// <summary>원소석</summary>
    public ObscuredInt elemental { get; set; }
    /// <summary>보스 모드</summary>
    public ObscuredBool bossMode { get; set; }
    /// <summary>소환된 보스 개수</summary>
    public ObscuredInt bossServantCount { get; set; }
    /// <summary>밸류팩</summary>
    public ObscuredBool valuePack { get; set; }
    /// <summary>밸류팩 구매횟수</summary>
    public ObscuredInt valuePackCount { get; set; }
    /// <summary>밸류팩 구매횟수 최대</summary>
    public ObscuredInt valuePackMaxCount { get; set; }
    /// <summary>밸류팩 기간</summary>
    public ObscuredString valuePackEndDate { get; set; }
    /// <summary>밸류팩 선물 기간</summary>
    public ObscuredString valuePackGiftDate { get; set; }

    /// <summary>
    /// The length of five comes only from the constructor; the public setter accepts an array of
    /// any length, and Clone passes the same array to the copy, so writing one element changes both
    /// objects.
    /// </summary>
    public ObscuredBool[] mMaxStageLevel { get; set; }
    /// <summary>스테이지 레벨</summary>
    public ObscuredInt mStageLevel { get; set; }
    /// <summary>자동진행 확율 증가 % </summary>
    public ObscuredInt mAutoPercent01 { get; set; }
    public ObscuredInt mAutoPercent02 { get; set; }
    public ObscuredInt mAutoPercent03 { get; set; }
    public ObscuredInt mAutoPercent04 { get; set; }

    /// <summary>자동 포션 여부</summary>
    public ObscuredBool autoPotion01 { get; set; }
    public ObscuredBool autoPotion02 { get; set; }
    public ObscuredBool autoPotion03 { get; set; }

    /// <summary>영웅석 소환 횟수</summary>
    public ObscuredInt mCreateHunterCount { get; set; }

    /// <summary>악마석 소환 횟수</summary>
    public ObscuredInt mCreateEvilCount { get; set; }

    /// <summary>진화석 소환 횟수</summary>
    public ObscuredInt mCreateGearCount { get; set; }

    /// <summary>던전석 소환 횟수</summary>
    public ObscuredInt mCreateRaidCount { get; set; }

    /// <summary>펫 소환 횟수</summary>
    public ObscuredInt mCreatePetCount { get; set; }

    /// <summary>원소석 소환 횟수</summary>
    public ObscuredInt mCreateEleCount { get; set; }
    /// <summary>다음 보스방</summary>
    public ObscuredInt mNextClearRaidLevel { get; set; }


    /// <summary>출첵 카운트</summary>
    public ObscuredInt attendCount { get; set; }

    /// <summary>
    /// Stored as an ObscuredString like valuePackEndDate, valuePackGiftDate and NowDate, so any
    /// date arithmetic on it needs parsing first.
    /// </summary>
    public ObscuredString attendDate { get; set; }

    /// <summary>주인공 스킨 이름값</summary>
    public ObscuredString heroName { get; set; }
    /// <summary>주인공 스킨 타입</summary>
    public ObscuredInt heroType { get; set; }


    /// <summary>유저미션 ( 스테이지 몇 단계에서 몇 개 잡았는지? / 몇 엘레먼트랑)</summary>
    public ObscuredInt currentMissionIdx { get; set; }
    public ObscuredInt currentMissionCount { get; set; }

    /// <summary>시작 횟수</summary>
    public ObscuredInt startCount { get; set; }

    ///<summary>펫</summary>
    public Dictionary<string, ObscuredInt> PetData { get; set; }

    /// <summary>부활 스크롤1 사용한 횟수</summary>
    public ObscuredInt mRevive1Cnt { get; set; }
    /// <summary>부활 스크롤2 사용한 횟수</summary>
    public ObscuredInt mRevive2Cnt { get; set; }
    /// <summary>부활 스크롤3 사용한 횟수</summary>
    public ObscuredInt mRevive3Cnt { get; set; }
    /// <summary>부활 스크롤4 사용한 횟수</summary>
    public ObscuredInt mRevive4Cnt { get; set; }
    /// <summary>부활 스크롤5 사용한 횟수</summary>
    public ObscuredInt mRevive5Cnt { get; set; }

    ///<summary>request</summary>
    public RequestData request { get; set; }

    /// <summary>건물 공격력 레벨</summary>
    public ObscuredInt mBuildingAttackUp { get; set; }
    /// <summary>건물 방어력 레벨</summary>
    public ObscuredInt mBuildingArmorUp { get; set; }
    /// <summary>굴속일지 레벨</summary>
    public ObscuredFloat mBuildingExpUp { get; set; }
    /// <summary>금단지 레벨</summary>
    public ObscuredFloat mBuildingGoldUp { get; set; }

    /// <summary>펫 공격력 레벨</summary>
    public ObscuredInt mPetAttackUp { get; set; }
    /// <summary>펫 방어력 레벨</summary>
    public ObscuredInt mPetArmorUp { get; set; }
    /// <summary>펫 회복력 레벨</summary>
    public ObscuredInt mPetBloodUp { get; set; }


    /// <summary>
    /// Keyed by string; the constructor creates it empty and Clone shares the same dictionary
    /// instance, so an achievement added through a clone also appears in the source.
    /// </summary>
    public Dictionary<string, UserAchieveData> UserAchieveData { get; set; }
    /// <summary>
    /// Nothing in this class sets or clears this flag as achievement entries change; Clone only
    /// copies it.
    /// </summary>
    public ObscuredBool NewUserAchieveReward { get; set; }
    /// <summary>
    /// Mail entries keyed by string; like the other maps it is shared, not copied, by Clone.
    /// </summary>
    public Dictionary<string, UserMailData> UserMailData { get; set; }
    public ObscuredBool NewUserMail { get; set; }
    /// <summary>
    /// Plain obscured integer with no link to the keys of UserMailData inside this class; nothing
    /// here updates it when mail is added.
    /// </summary>
    public ObscuredInt LastMailIdx { get; set; }
    public Dictionary<string, ShopData> ShopData { get; set; }
    /// <summary>
    /// Receipts and purchase counts live in maps separate from ShopData, each created empty by the
    /// constructor and shared by reference in a clone.
    /// </summary>
    public Dictionary<string, ReceiptData> ShopReceiptData { get; set; }
    public Dictionary<string, ObscuredInt> ShopBuyData { get; set; }
    public ObscuredString NowDate { get; set; }
    /// <summary>
    /// The monster values come in trios numbered 01 to 03, held as separate properties rather than
    /// arrays, so adding a fourth needs new properties and new Clone lines; TimeData holds a
    /// matching trio of MonsterRespawn ChangeSecond timers.
    /// </summary>
    public ObscuredInt MonsterCountType01 { get; set; }
    public ObscuredInt MonsterCountType02 { get; set; }
    public ObscuredInt MonsterCountType03 { get; set; }
    public ObscuredInt MonsterZoneRespawnCount01 { get; set; }
    public ObscuredInt MonsterZoneRespawnCount02 { get; set; }
    public ObscuredInt MonsterZoneRespawnCount03 { get; set; }
    /// <summary>
    /// These respawn seconds are integers, while MonsterRespawnTime01 to 03 below are floats.
    /// </summary>
    public ObscuredInt MonsterZoneRespawnSecond01 { get; set; }
    public ObscuredInt MonsterZoneRespawnSecond02 { get; set; }
    public ObscuredInt MonsterZoneRespawnSecond03 { get; set; }
    public ObscuredInt MonsterMiddleBossCount01 { get; set; }
    public ObscuredInt MonsterMiddleBossCount02 { get; set; }
    public ObscuredInt MonsterMiddleBossCount03 { get; set; }

    /// <summary>몬스터 레벨 관리 변수</summary>
    public ObscuredFloat MonsterRespawnTime01 { get; set; }
    public ObscuredFloat MonsterRespawnTime02 { get; set; }
    public ObscuredFloat MonsterRespawnTime03 { get; set; }

    /// <summary>
    /// Shallow copy: obscured number and flag values are copied, but timeData, request,
    /// mMaxStageLevel and all six dictionaries are the same instances in both objects, so an
    /// independent snapshot needs those copied separately.
    /// </summary>
    public System.Object Clone()
    {
        // new UserData() runs the constructor first, so its fresh dictionaries, request and array
        // are allocated and then replaced by the initializer below; a property added to the class
        // must also be listed here, or the clone keeps the constructor's default instead of the
        // source's value.
        return new UserData() {
            BackendIndate = this.BackendIndate,
            BackendCloudIdx = this.BackendCloudIdx,
            userCode = this.userCode,
            timeData = this.timeData,
            cash = this.cash,
            gold = this.gold,
            elemental = this.elemental,
            valuePackGiftDate = this.valuePackGiftDate,
            bossMode = this.bossMode,
            bossServantCount = this.bossServantCount,
            valuePack = this.valuePack,
            valuePackCount = this.valuePackCount,
            valuePackMaxCount = this.valuePackMaxCount,
            valuePackEndDate = this.valuePackEndDate,
            mMaxStageLevel = this.mMaxStageLevel,
            mStageLevel = this.mStageLevel,
            mAutoPercent01 = this.mAutoPercent01,
            mAutoPercent02 = this.mAutoPercent02,
            mAutoPercent03 = this.mAutoPercent03,
            mAutoPercent04 = this.mAutoPercent04,
            autoPotion01 = this.autoPotion01,
            autoPotion02 = this.autoPotion02,
            autoPotion03 = this.autoPotion03,
            mCreateHunterCount = this.mCreateHunterCount,
            mCreateEvilCount = this.mCreateEvilCount,
            mCreateGearCount = this.mCreateGearCount,
            mCreateRaidCount = this.mCreateRaidCount,
            mCreatePetCount = this.mCreatePetCount,
            mCreateEleCount = this.mCreateEleCount,
            mNextClearRaidLevel = this.mNextClearRaidLevel,
            attendCount = this.attendCount,
            attendDate = this.attendDate,
            heroName = this.heroName,
            heroType = this.heroType,
            currentMissionIdx = this.currentMissionIdx,
            currentMissionCount = this.currentMissionCount,
            PetData = this.PetData,
            startCount = this.startCount,
            mRevive1Cnt = this.mRevive1Cnt,
            mRevive2Cnt = this.mRevive2Cnt,
            mRevive3Cnt = this.mRevive3Cnt,
            mRevive4Cnt = this.mRevive4Cnt,
            mRevive5Cnt = this.mRevive5Cnt,
            request = this.request,
            mBuildingAttackUp = this.mBuildingAttackUp,
            mBuildingArmorUp = this.mBuildingArmorUp,
            mBuildingExpUp = this.mBuildingExpUp,
            mBuildingGoldUp = this.mBuildingGoldUp,
            mPetArmorUp = this.mPetArmorUp,
            mPetAttackUp = this.mPetAttackUp,
            mPetBloodUp = this.mPetBloodUp,
            UserAchieveData = this.UserAchieveData,
            NewUserAchieveReward = this.NewUserAchieveReward,
            UserMailData = this.UserMailData,
            NewUserMail = this.NewUserMail,
            LastMailIdx = this.LastMailIdx,
            ShopData = this.ShopData,
            ShopReceiptData = this.ShopReceiptData,
            ShopBuyData = this.ShopBuyData,
            NowDate = this.NowDate,
            MonsterCountType01 = this.MonsterCountType01,
            MonsterCountType02 = this.MonsterCountType02,
            MonsterCountType03 = this.MonsterCountType03,
            MonsterZoneRespawnCount01 = this.MonsterZoneRespawnCount01,
            MonsterZoneRespawnCount02 = this.MonsterZoneRespawnCount02,
            MonsterZoneRespawnCount03 = this.MonsterZoneRespawnCount03,
            MonsterZoneRespawnSecond01 = this.MonsterZoneRespawnSecond01,
            MonsterZoneRespawnSecond02 = this.MonsterZoneRespawnSecond02,
            MonsterZoneRespawnSecond03 = this.MonsterZoneRespawnSecond03,
            MonsterMiddleBossCount01 = this.MonsterMiddleBossCount01,
            MonsterMiddleBossCount02 = this.MonsterMiddleBossCount02,
            MonsterMiddleBossCount03 = this.MonsterMiddleBossCount03,
            MonsterRespawnTime01 = this.MonsterRespawnTime01,
            MonsterRespawnTime02 = this.MonsterRespawnTime02,
            MonsterRespawnTime03 = this.MonsterRespawnTime03
        };
    }
}
