// Stand-in for the game's two scene files (IntroScene and MainScene) and the prefabs MainScene hands
// on: each builder creates the objects the scene holds, in the order the code needs, and sets the
// references that must point at one particular object; the engine then fills the other serialized
// fields (blank engine objects, the scene's object of a game type, tables from the data files).
using System;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Spine.Unity;
using BitBenderGames;

namespace PlayerHost
{
    public static class Scenes
    {
        /// <summary>
        /// The Text that shows what is typed into an InputField (Unity's textComponent), for the
        /// player's "type" command: the game reads the name from that Text.
        /// </summary>
        public static readonly Dictionary<InputField, Text> InputDisplay = new Dictionary<InputField, Text>();

        public static void Register()
        {
            SceneManager.Register("IntroScene", BuildIntroScene);
            SceneManager.Register("MainScene", BuildMainScene);
        }

        // ------------------------------------------------------------------ IntroScene

        public static void BuildIntroScene()
        {
            InputDisplay.Clear();
            MainCamera();

            IntroManager intro = Add<IntroManager>("IntroManager");
            // Six story panels of pictures (0-5) and five of text (0-4).
            intro.OpeningImage = new Image[6];
            intro.OpeningText = new Text[5];

            NpcSelectPop npcSelect = Popup<NpcSelectPop>(null, false);
            npcSelect.InputField = Child<InputField>(npcSelect, "InputField");
            npcSelect.InputText = Child<Text>(npcSelect.InputField, "Text");
            InputDisplay[npcSelect.InputField] = npcSelect.InputText;
        }

        // ------------------------------------------------------------------ MainScene

        public static void BuildMainScene()
        {
            InputDisplay.Clear();
            Camera camera = MainCamera();
            // The town's middle, where the camera rests (GameManager.mainCameraDes).
            camera.transform.position = new Vector3(18.2f, 10.68f, -1f);
            camera.gameObject.AddComponent<MobileTouchCamera>();
            // The input hub: a touch on a building asks it whether the finger is over the UI.
            Add<UnityEngine.EventSystems.EventSystem>("EventSystem").gameObject.AddComponent<EventSystemSetting>();

            // Managers. Awake runs in this order: DataManager and BuildManager before GameManager,
            // and PoolingSystem's Start fills the pools before GameManager's Start.
            Add<DataManager>("DataManager");
            Add<MapManager>("MapManager");
            // The raid chest opens in three pictures (closed, opening, open), which its animation
            // steps through.
            Add<ImageManager>("ImageManager").mChest = new Sprite[3];
            Add<SoundManager>("SoundManager");
            Add<PathfindManager>("PathfindManager");
            Add<BuffManager>("BuffManager");
            Add<PetManager>("PetManager");
            Add<NpcManager>("NpcManager");
            Add<HunterManager>("HunterManager");
            Add<DamageManager>("DamageManager");
            BuildManager build = Add<BuildManager>("BuildManager");
            build.mNewObj = BuildingPrefab();
            build.mCurrentSelectBuilding = Missing();
            Add<ReviveBuildingCtrl>("ReviveBuildingCtrl");
            PoolingSystem pooling = Add<PoolingSystem>("PoolingSystem");
            pooling.poolingItems = PoolingItems();
            Add<InAppPurchaser>("InAppPurchaser");

            GameManager game = Add<GameManager>("GameManager");
            game.cameraTrs = camera.transform;
            game.mMainCameraTrs = camera.transform;
            game.mCurrentSelectUnit = Missing();
            // The buff icons of the top bar are shown only while a buff runs.
            game.BuffIcon = new GameObject[9];
            for (int i = 0; i < game.BuffIcon.Length; i++)
                game.BuffIcon[i] = Child(game, "BuffIcon" + i, false);

            // The bottom menu's five panels: build, raid, characters, storage, shop. Their
            // groups are what MenuClick shows and hides.
            BuildInfo buildInfo = Add<BuildInfo>("BuildInfo", false);
            // Its two tabs: each group holds its list, so the rows of the hidden tab are hidden.
            buildInfo.mBuildGroup = Child(buildInfo, "BuildGroup");
            buildInfo.mBuildParent = Child(buildInfo.mBuildGroup.transform, "BuildParent");
            buildInfo.mDecoGroup = Child(buildInfo, "DecoGroup", false);
            buildInfo.mDecoParent = Child(buildInfo.mDecoGroup.transform, "DecoParent");
            RaidInfo raidInfo = BuildRaidInfo();
            CharacterInfo characterInfo = Add<CharacterInfo>("CharacterInfo", false);
            StorageInfo storageInfo = Add<StorageInfo>("StorageInfo", false);
            StoreInfo storeInfo = Add<StoreInfo>("StoreInfo", false);
            // The shop's rows are laid out in its grid, shown with the panel.
            storeInfo.Grid = Child(storeInfo, "Grid");
            game.mMenuGroup = new[] { buildInfo.gameObject, raidInfo.mViewCheckObj, characterInfo.gameObject, storageInfo.gameObject, storeInfo.gameObject };
            game.mMunuBg = new Image[5];
            game.mMunuIcon = new Image[5];
            game.mMunuText = new Text[5];
            game.mMunuOutline = new Outline[5];

            // Panels that stay on screen.
            Add<ChattingInfo>("ChattingInfo");
            Add<MissionCtrl>("MissionCtrl");
            Add<BetCtrl>("BetCtrl");
            Add<ToastMsgCtrl>("ToastMsgCtrl");
            Add<ItemToastMsgCtrl>("ItemToastMsgCtrl", false);

            // Panels shown over a selected building or hunter.
            Add<BuildSelectCtrl>("BuildSelectCtrl", false);
            HunterPatternCtrl pattern = Add<HunterPatternCtrl>("HunterPatternCtrl", false);
            pattern.PatternList = new PatternList[7];
            for (int i = 0; i < pattern.PatternList.Length; i++)
                pattern.PatternList[i] = Child<PatternList>(pattern, "PatternList" + i);
            // The button labels, indexed by the action ids (HunterPatternCtrl.PATTERN_*, 0-33).
            pattern.PatternName = new[] {
                "아이템", "구매", "무기 구매", "방어구 구매", "악세사리 구매", "포션 구매", "강화", "개선", "판매", "", "", "",
                "사냥터", "침략의땅", "망자의땅", "파멸의땅", "마을", "학습", "스킬", "특성",
                "휴식", "식사", "기분전환", "수면", "치료", "기타", "기부", "추방",
                "필드보스", "부활", "지하던전", "환생", "수련", "뒤로" };
            Add<HunterSelectCtrl>("HunterSelectCtrl", false);

            // Popups: hidden until their PopupShow activates them.
            Popup<HunterDetailPop>();
            Popup<HunterGearDetailPop>();
            Popup<HunterSkillPop>();
            Popup<HunterRevivePropertyPop>();
            Popup<RaidSelectMapPop>();
            Popup<RaidMoreInfoPop>();
            Popup<RequestPop>();
            Popup<GearCreatePop>();
            Popup<UserGearDetailPop>();
            Popup<MetDetailPop>();
            Popup<ConsumCreatePop>();
            Popup<ConvertPop>();
            Popup<ComposePop>();
            Popup<ComposeListPop>();
            Popup<UpgradePop>();
            Popup<UpgradeResultPop>();
            SkillStudyPop skillStudy = Popup<SkillStudyPop>();
            skillStudy.mSkillStudyList = new SkillStudyList[2];
            for (int i = 0; i < skillStudy.mSkillStudyList.Length; i++)
                skillStudy.mSkillStudyList[i] = Child<SkillStudyList>(skillStudy, "SkillStudyList" + i);
            RevivePropertyStudyPop reviveStudy = Popup<RevivePropertyStudyPop>();
            reviveStudy.mRevivePropertyStudyList = new RevivePropertyStudyList[4];
            for (int i = 0; i < reviveStudy.mRevivePropertyStudyList.Length; i++)
                reviveStudy.mRevivePropertyStudyList[i] = Child<RevivePropertyStudyList>(reviveStudy, "RevivePropertyStudyList" + i);
            Popup<ExchangePop>();
            // The buy-order popup refreshes the exchange building's list through its parent.
            ExchangeSelectPop exchangeSelect = Popup<ExchangeSelectPop>();
            Popup<LevelChangePop>();
            Popup<LevelChangeCheckPop>();
            Popup<BuildingDeletePop>();
            Popup<ProductCreatePop>();
            Popup<PreductCreateCompletePop>();
            Popup<GearExchangePop>();
            Popup<GearExchangeCheckPop>();
            Popup<UserConsumDetailPop>();
            Popup<BuildingReviveCheckPop>();
            Popup<BuildingCompCheckPop>();
            Popup<SettingPop>();
            // The auto-potion thresholds are percentages: the sliders run from 0 to 100.
            AIPop ai = Popup<AIPop>();
            ai.slider01 = Percent(ai, "Slider01");
            ai.slider02 = Percent(ai, "Slider02");
            ai.slider03 = Percent(ai, "Slider03");
            ai.slider04 = Percent(ai, "Slider04");
            Popup<LicensePop>();
            exchangeSelect.mParent = Popup<BuildingPop>().gameObject;
            // Popups with a list: the rows go under a visible child.
            AchievePop achieve = Popup<AchievePop>();
            achieve.parent = Child(achieve, "List");
            MailPop mail = Popup<MailPop>();
            mail.parent = Child(mail, "List");
            // The coupon code is typed into an input whose text the popup reads.
            CouponPop coupon = Popup<CouponPop>();
            InputField couponField = Child<InputField>(coupon, "InputField");
            coupon.InputText = Child<Text>(couponField, "Text");
            InputDisplay[couponField] = coupon.InputText;
            Popup<ShopPop>();
            Popup<ShopRandPop>();
            HunterSelectPop hunterSelect = Popup<HunterSelectPop>();
            hunterSelect.parent = Child(hunterSelect, "List");
            Popup<NotiPop>();
            // Ten days of attendance rewards.
            AttendPop attend = Popup<AttendPop>();
            attend.Icon = new Image[10];
            attend.Check = new GameObject[10];
            attend.dayText = new Text[10];
            attend.countText = new Text[10];
            ShopInputPop shopInput = Popup<ShopInputPop>();
            shopInput.InputField = Child<InputField>(shopInput, "InputField");
            shopInput.InputText = Child<Text>(shopInput.InputField, "Text");
            InputDisplay[shopInput.InputField] = shopInput.InputText;
            Popup<GearCreateResultPop>();
            Popup<BossModeCancelPop>();
            HelpListPop helpList = Popup<HelpListPop>();
            helpList.parent = Child(helpList, "List");
            Popup<HelpPop>();
            Popup<HunterWaitSelectPop>();
        }

        /// <summary>
        /// The raid panel stays active (it only moves its view off screen); its corridor holds five
        /// hunter and five monster slots, and its waiting list five portraits.
        /// </summary>
        static RaidInfo BuildRaidInfo()
        {
            RaidInfo raid = Add<RaidInfo>("RaidInfo");
            raid.mViewCheckObj = Child(raid, "ViewCheckObj", false);
            // The result panel's failure line is a Text that RaidEvilWin and RaidExit write.
            raid.FailText = Child<Text>(raid, "FailText").gameObject;
            raid.mRaidWaitHunterList = new RaidWaitHunterList[raid.maxHunterCount];
            for (int i = 0; i < raid.mRaidWaitHunterList.Length; i++)
                raid.mRaidWaitHunterList[i] = Child<RaidWaitHunterList>(raid, "RaidWaitHunterList" + i);

            RaidActionList action = Child<RaidActionList>(raid, "RaidActionList", false);
            raid.mRaidActionList = action;
            action.mBackgroundCtrl = Child<BackgroundCtrl>(action, "Background");
            action.mRaidHunterCtrl = new RaidHunterCtrl[5];
            action.mRaidEvilCtrl = new RaidEvilCtrl[5];
            for (int i = 0; i < 5; i++)
            {
                RaidHunterCtrl hunter = Child<RaidHunterCtrl>(action, "RaidHunter" + i);
                hunter.mTransform = hunter.transform;
                hunter.mCharacter = Child(hunter, "Character").transform;
                hunter.mAnimation = hunter.mCharacter.gameObject.AddComponent<SkeletonAnimation>();
                hunter.mSkillMent = SkillMents(hunter);
                hunter.mPotionEffect = Effects(hunter, "PotionEffect", 5);
                hunter.mLevelUpEffect = Effects(hunter, "LevelUpEffect", 1)[0];
                hunter.mHolyLightEffect = Effects(hunter, "HolyLightEffect", 1)[0];
                // The trigger by which a raid hunter and a monster notice each other (the
                // corridor is laid out in UI units, about 100 a body).
                hunter.tag = "RaidUnit";
                hunter.mCollider = RaidSight(hunter.gameObject, 100f);
                action.mRaidHunterCtrl[i] = hunter;

                RaidEvilCtrl evil = Child<RaidEvilCtrl>(action, "RaidEvil" + i);
                evil.mTransform = evil.transform;
                evil.mCharacter = Child(evil, "Character").transform;
                evil.mAnimation = evil.mCharacter.gameObject.AddComponent<SkeletonAnimation>();
                // RaidEvilCtrl scales itself by 240 to 360, which scales its box: 0.4 makes it
                // 96 to 144 units.
                evil.tag = "RaidEvil";
                evil.mCollider = RaidSight(evil.gameObject, 0.4f);
                action.mRaidEvilCtrl[i] = evil;
            }
            return raid;
        }

        /// <summary>A raid unit's trigger, a square box of that size before its object's scale.</summary>
        static CapsuleCollider2D RaidSight(GameObject go, float size)
        {
            CapsuleCollider2D sight = go.AddComponent<CapsuleCollider2D>();
            sight.isTrigger = true;
            sight.size = new Vector2(size, size);
            return sight;
        }

        /// <summary>A slider child set for a percentage (Unity's default range is 0 to 1).</summary>
        static Slider Percent(Component owner, string name)
        {
            Slider slider = Child<Slider>(owner, name);
            slider.maxValue = 100f;
            return slider;
        }

        // ------------------------------------------------------------------ prefabs

        /// <summary>BuildManager.mNewObj: the building object every construction copies.</summary>
        static GameObject BuildingPrefab()
        {
            GameObject prefab = Engine.CreatePrefab("Building");
            BuildCtrl ctrl = prefab.AddComponent<BuildCtrl>();
            ctrl.mBuilding = Child(ctrl, "Building");
            ctrl.BuildingSprite = ctrl.mBuilding.AddComponent<SpriteRenderer>();
            ctrl.mAnimator = ctrl.mBuilding.AddComponent<Animator>();
            ctrl.colider = prefab.AddComponent<CapsuleCollider2D>();
            return prefab;
        }

        /// <summary>
        /// PoolingSystem.poolingItems: each prefab carries the component its users take from it;
        /// name lookups use the prefab's name and list lookups its tag, which are the same here.
        /// </summary>
        static PoolingSystem.PoolingItems[] PoolingItems()
        {
            var items = new List<PoolingSystem.PoolingItems>();
            Action<string, GameObject, int> pool = (tag, prefab, amount) =>
                items.Add(new PoolingSystem.PoolingItems { listTag = tag, prefab = prefab, amount = amount });

            // Units and what they drop or throw.
            pool(ConstantData.HUNTER_OBJ_NAME, HunterPrefab(), 10);
            pool(ConstantData.EVIL_OBJ_NAME, EvilPrefab(), 10);
            pool(ConstantData.NPC_OBJ_NAME, NpcPrefab(), 2);
            pool(ConstantData.PET_OBJ_NAME, PetPrefab(), 2);
            pool(ConstantData.ELEMENTAL_OBJ_NAME, ElementalPrefab(), 2);
            pool(ConstantData.ELEMENTALCOIN_OBJ_NAME, CoinPrefab<ElementalCoinCtrl>(ConstantData.ELEMENTALCOIN_OBJ_NAME), 3);
            pool(ConstantData.ELEMENT_CLICK_NAME, Prefab<ElementalClickCtrl>(ConstantData.ELEMENT_CLICK_NAME, true), 3);
            pool(ConstantData.COIN_OBJ_NAME, CoinPrefab<CoinCtrl>(ConstantData.COIN_OBJ_NAME), 5);
            pool(ConstantData.COIN_RAID_OBJ_NAME, CoinPrefab<CoinCtrl>(ConstantData.COIN_RAID_OBJ_NAME), 3);
            pool(ConstantData.METRIAL_OBJ_NAME, Prefab<MetrialCtrl>(ConstantData.METRIAL_OBJ_NAME, false), 5);
            pool(ConstantData.METRIAL_RAID_OBJ_NAME, Prefab<MetrialCtrl>(ConstantData.METRIAL_RAID_OBJ_NAME, false), 3);
            // A drop to tap settles by moving its own transform.
            GameObject touch = Prefab<MetrialTouchCtrl>(ConstantData.METRIAL_TOUCH_OBJ_NAME, false);
            touch.GetComponent<MetrialTouchCtrl>().trs = touch.transform;
            pool(ConstantData.METRIAL_TOUCH_OBJ_NAME, touch, 3);
            pool(ConstantData.RAID_ARROW_OBJ_NAME, Prefab<ArrowCtrl>(ConstantData.RAID_ARROW_OBJ_NAME, true), 5);
            pool(ConstantData.ARROW_LOCAL_OBJ_NAME, Prefab<ArrowCtrl>(ConstantData.ARROW_LOCAL_OBJ_NAME, false), 5);
            pool(ConstantData.THUNDER_OBJ_NAME, Prefab<ThunderCtrl>(ConstantData.THUNDER_OBJ_NAME, false), 3);
            pool(ConstantData.THUNDER_RAID_OBJ_NAME, Prefab<ThunderCtrl>(ConstantData.THUNDER_RAID_OBJ_NAME, false), 3);
            pool(ConstantData.HOLY_OBJ_NAME, Prefab<HolyCtrl>(ConstantData.HOLY_OBJ_NAME, false), 3);
            pool(ConstantData.HOLY_RAID_OBJ_NAME, Prefab<HolyCtrl>(ConstantData.HOLY_RAID_OBJ_NAME, false), 3);
            pool(ConstantData.DAMAGE, Prefab<DamageCtrl>(ConstantData.DAMAGE, true), 10);
            pool(ConstantData.DAMAGE_EFFECT, Prefab<DamageEffectCtrl>(ConstantData.DAMAGE_EFFECT, false), 10);
            pool(ConstantData.DAMAGE_EFFECT_RAID, Prefab<DamageEffectRaidCtrl>(ConstantData.DAMAGE_EFFECT_RAID, true), 5);
            pool(ConstantData.PES_NAME, Engine.CreatePrefab(ConstantData.PES_NAME), 3);
            pool(ConstantData.PEH_NAME, Engine.CreatePrefab(ConstantData.PEH_NAME), 3);
            pool(ConstantData.PEL_NAME, Engine.CreatePrefab(ConstantData.PEL_NAME), 3);
            GameObject sound = Engine.CreatePrefab(ConstantData.ONE_SHOT_SOUND);
            sound.AddComponent<AudioSource>();
            sound.AddComponent<SoundCtrl>();
            pool(ConstantData.ONE_SHOT_SOUND, sound, 10);

            // The rows of the popups' lists (UI objects).
            pool(ConstantData.BUILD_LIST_NAME, Row<BuildList>(ConstantData.BUILD_LIST_NAME), 3);
            pool(ConstantData.BUILD_INFO_LIST_NAME, Row<BuildInfoList>(ConstantData.BUILD_INFO_LIST_NAME), 3);
            pool(ConstantData.CHARACTER_LIST_NAME, Row<CharacterList>(ConstantData.CHARACTER_LIST_NAME), 3);
            pool(ConstantData.CHATTING_LIST_NAME, Row<ChattingList>(ConstantData.CHATTING_LIST_NAME), 5);
            pool(ConstantData.STORAGE_LIST_NAME, Row<StorageGearList>(ConstantData.STORAGE_LIST_NAME), 3);
            pool(ConstantData.STORAGE_MET_LIST_NAME, Row<StorageMetList>(ConstantData.STORAGE_MET_LIST_NAME), 3);
            pool(ConstantData.STORAGE_ETC_LIST_NAME, Row<StorageEtcList>(ConstantData.STORAGE_ETC_LIST_NAME), 3);
            pool(ConstantData.STORAGE_SPECAIL_ITEM_LIST_NAME, Row<StorageSpecialItemList>(ConstantData.STORAGE_SPECAIL_ITEM_LIST_NAME), 3);
            pool(ConstantData.INVENTORY_DETAIL_LIST_NAME, Row<DetailInventoryList>(ConstantData.INVENTORY_DETAIL_LIST_NAME), 3);
            pool(ConstantData.INVENTORY_CONSUM_LIST_NAME, Row<DetailConsumList>(ConstantData.INVENTORY_CONSUM_LIST_NAME), 3);
            pool(ConstantData.HUNTER_INFO_LIST_NAME, Row<HunterInfoList>(ConstantData.HUNTER_INFO_LIST_NAME), 3);
            pool(ConstantData.REQUEST_LIST_NAME, Row<RequestList>(ConstantData.REQUEST_LIST_NAME), 3);
            pool(ConstantData.REQUEST_CHARACTER_LIST_NAME, Row<RequestCharacterList>(ConstantData.REQUEST_CHARACTER_LIST_NAME), 3);
            pool(ConstantData.REQUEST_INFO_LIST_NAME, Row<RequestInfoList>(ConstantData.REQUEST_INFO_LIST_NAME), 3);
            pool(ConstantData.GEAR_CREATE_LIST_NAME, Row<GearCreateList>(ConstantData.GEAR_CREATE_LIST_NAME), 3);
            pool(ConstantData.GEAR_DIPLAY_LIST_NAME, Row<GearDisplayList>(ConstantData.GEAR_DIPLAY_LIST_NAME), 3);
            pool(ConstantData.GEARBUY_LIST_NAME, Row<GearBuyList>(ConstantData.GEARBUY_LIST_NAME), 3);
            pool(ConstantData.NEED_MET_LIST_NAME, Row<NeedMetList>(ConstantData.NEED_MET_LIST_NAME), 3);
            pool(ConstantData.CONSUM_CREATE_LIST_NAME, Row<ConsumCreateList>(ConstantData.CONSUM_CREATE_LIST_NAME), 3);
            pool(ConstantData.CONVERT_CUBE_LIST_NAME, Row<ConvertCubeList>(ConstantData.CONVERT_CUBE_LIST_NAME), 3);
            pool(ConstantData.COMPOSE_CUBE_LIST_NAME, Row<ComposeCubeList>(ConstantData.COMPOSE_CUBE_LIST_NAME), 3);
            pool(ConstantData.COMPOSE_LIST_NAME, Row<ComposeList>(ConstantData.COMPOSE_LIST_NAME), 3);
            pool(ConstantData.UPGRADE_GEAR_LIST_NAME, Row<UpgradeGearList>(ConstantData.UPGRADE_GEAR_LIST_NAME), 3);
            pool(ConstantData.EX_HUNTER_LIST_NAME, Row<ExHunterList>(ConstantData.EX_HUNTER_LIST_NAME), 3);
            pool(ConstantData.EX_USER_LIST_NAME, Row<ExUserList>(ConstantData.EX_USER_LIST_NAME), 3);
            pool(ConstantData.EXCHANGE_LIST_NAME, Row<ExchangeList>(ConstantData.EXCHANGE_LIST_NAME), 3);
            pool(ConstantData.PRODUCT_LIST_NAME, Row<ProductList>(ConstantData.PRODUCT_LIST_NAME), 3);
            pool(ConstantData.PRODUCT_MET_LIST_NAME, Row<ProductMetList>(ConstantData.PRODUCT_MET_LIST_NAME), 3);
            pool(ConstantData.REVIVE_LIST_NAME, Row<ReviveList>(ConstantData.REVIVE_LIST_NAME), 3);
            pool(ConstantData.POTION_DISPLAY_LIST_NAME, Row<PotionDisplayList>(ConstantData.POTION_DISPLAY_LIST_NAME), 3);
            pool(ConstantData.RAID_SELECT_LIST_NAME, Row<RaidSelectMapList>(ConstantData.RAID_SELECT_LIST_NAME), 3);
            pool(ConstantData.ACHIEVE_LIST_NAME, Row<AchieveList>(ConstantData.ACHIEVE_LIST_NAME), 3);
            pool(ConstantData.MAIL_LIST_NAME, Row<MailList>(ConstantData.MAIL_LIST_NAME), 3);
            pool(ConstantData.SHOP_ITEM_LIST_NAME, Row<ShopItemList>(ConstantData.SHOP_ITEM_LIST_NAME), 3);
            pool(ConstantData.HELP_LIST_NAME, Row<HelpList>(ConstantData.HELP_LIST_NAME), 3);
            return items.ToArray();
        }

        static GameObject HunterPrefab()
        {
            GameObject prefab = Engine.CreatePrefab(ConstantData.HUNTER_OBJ_NAME);
            HunterCtrl hunter = prefab.AddComponent<HunterCtrl>();
            hunter.mTransform = prefab.transform;
            hunter.mCharacter = Child(hunter, "Character").transform;
            hunter.mAnimation = hunter.mCharacter.gameObject.AddComponent<SkeletonAnimation>();
            hunter.skeletonRenderer = hunter.mAnimation;
            prefab.tag = "Unit";
            hunter.mCollider = Sight(prefab);
            hunter.MentCtrl = Child<MentCtrl>(hunter, "Ment", false);
            hunter.mEffect = new GameObject[4];
            hunter.mSkillMent = SkillMents(hunter);
            hunter.mPotionEffect = Effects(hunter, "PotionEffect", 5);
            hunter.mLevelUpEffect = Effects(hunter, "LevelUpEffect", 1)[0];
            hunter.mRebornEffect = Effects(hunter, "RebornEffect", 1)[0];
            hunter.mHolyLightEffect = Effects(hunter, "HolyLightEffect", 1)[0];
            Child<HunterClickCtrl>(hunter, "Touch").hunter = hunter;
            return prefab;
        }

        static GameObject EvilPrefab()
        {
            GameObject prefab = Engine.CreatePrefab(ConstantData.EVIL_OBJ_NAME);
            prefab.tag = "Evil";
            EvilCtrl evil = prefab.AddComponent<EvilCtrl>();
            evil.mTransform = prefab.transform;
            evil.mCharacter = Child(evil, "Character").transform;
            evil.mAnimation = evil.mCharacter.gameObject.AddComponent<SkeletonAnimation>();
            evil.mCollider = Sight(prefab);
            evil.MentCtrl = Child<MentCtrl>(evil, "Ment", false);
            return prefab;
        }

        /// <summary>The trigger by which hunters and monsters notice each other within 1.5 units.</summary>
        static CapsuleCollider2D Sight(GameObject go)
        {
            CapsuleCollider2D sight = go.AddComponent<CapsuleCollider2D>();
            sight.isTrigger = true;
            sight.size = new Vector2(1.5f, 1.5f);
            return sight;
        }

        static GameObject NpcPrefab()
        {
            GameObject prefab = Engine.CreatePrefab(ConstantData.NPC_OBJ_NAME);
            NpcCtrl npc = prefab.AddComponent<NpcCtrl>();
            npc.mTransform = prefab.transform;
            npc.mCharacter = Child(npc, "Character").transform;
            npc.mAnimation = npc.mCharacter.gameObject.AddComponent<SkeletonAnimation>();
            npc.MentCtrl = Child<MentCtrl>(npc, "Ment", false);
            Child<NpcClickCtrl>(npc, "Touch").npc = npc;
            return prefab;
        }

        static GameObject PetPrefab()
        {
            GameObject prefab = Engine.CreatePrefab(ConstantData.PET_OBJ_NAME);
            PetCtrl pet = prefab.AddComponent<PetCtrl>();
            pet.mTransform = prefab.transform;
            pet.mCharacter = Child(pet, "Character").transform;
            pet.mAnimation = pet.mCharacter.gameObject.AddComponent<SkeletonAnimation>();
            return prefab;
        }

        static GameObject ElementalPrefab()
        {
            GameObject prefab = Engine.CreatePrefab(ConstantData.ELEMENTAL_OBJ_NAME);
            ElementalCtrl elemental = prefab.AddComponent<ElementalCtrl>();
            elemental.mTransform = prefab.transform;
            elemental.mCharacter = Child(elemental, "Character").transform;
            elemental.mAnimation = elemental.mCharacter.gameObject.AddComponent<SkeletonAnimation>();
            return prefab;
        }

        /// <summary>A burst of five coins.</summary>
        static GameObject CoinPrefab<T>(string name) where T : Component
        {
            GameObject prefab = Prefab<T>(name, typeof(T) == typeof(ElementalCoinCtrl));
            T ctrl = prefab.GetComponent<T>();
            CoinCtrl coin = ctrl as CoinCtrl;
            if (coin != null)
            {
                coin.coinTrs = new Transform[5];
                for (int i = 0; i < 5; i++)
                    coin.coinTrs[i] = Child(coin, "Coin" + i).transform;
            }
            ElementalCoinCtrl elementalCoin = ctrl as ElementalCoinCtrl;
            if (elementalCoin != null)
            {
                elementalCoin.rect = (RectTransform)prefab.transform;
                elementalCoin.coinTrs = new RectTransform[5];
                for (int i = 0; i < 5; i++)
                    elementalCoin.coinTrs[i] = Child<RectTransform>(elementalCoin, "Coin" + i);
            }
            return prefab;
        }

        static GameObject Prefab<T>(string name, bool ui) where T : Component
        {
            GameObject prefab = Engine.CreatePrefab(name);
            if (ui)
                prefab.AddComponent<RectTransform>();
            prefab.AddComponent<T>();
            return prefab;
        }

        /// <summary>A list row: a UI object carrying the row's component.</summary>
        static GameObject Row<T>(string name) where T : Component
        {
            return Prefab<T>(name, true);
        }

        /// <summary>
        /// The twelve skill speech bubbles over a hunter (ConstantData.MENT_*), each pointing at
        /// its own hunter (the five raid hunters are scene objects, which the fill would not tell
        /// apart).
        /// </summary>
        static SkillMentCtrl[] SkillMents(Component owner)
        {
            var ments = new SkillMentCtrl[12];
            for (int i = 0; i < ments.Length; i++)
            {
                ments[i] = Child<SkillMentCtrl>(owner, "SkillMent" + i, false);
                ments[i].mHunterCtrl = owner as HunterCtrl;
                ments[i].mRaidHunterCtrl = owner as RaidHunterCtrl;
            }
            return ments;
        }

        static NormalEffectCtrl[] Effects(Component owner, string name, int count)
        {
            var effects = new NormalEffectCtrl[count];
            for (int i = 0; i < count; i++)
                effects[i] = Child<NormalEffectCtrl>(owner, name + i, false);
            return effects;
        }

        // ------------------------------------------------------------------ helpers

        /// <summary>The camera Camera.main finds.</summary>
        static Camera MainCamera()
        {
            GameObject go = new GameObject("Main Camera");
            go.tag = "MainCamera";
            return go.AddComponent<Camera>();
        }

        /// <summary>A scene object carrying T, named after it.</summary>
        static T Add<T>(string name, bool active = true) where T : Component
        {
            GameObject go = new GameObject(name);
            T component = go.AddComponent<T>();
            go.SetActive(active);
            return component;
        }

        /// <summary>
        /// A popup: an inactive UI object named after its class and carrying PopupFunction (in
        /// MainScene), so the back key can close it through its PopupClose.
        /// </summary>
        static T Popup<T>() where T : Component
        {
            return Popup<T>(typeof(T).GetMethod("PopupClose", Type.EmptyTypes) != null ? typeof(PopupFunction) : null, false);
        }

        static T Popup<T>(Type extra, bool active) where T : Component
        {
            GameObject go = new GameObject(typeof(T).FullName, typeof(RectTransform));
            T component = go.AddComponent<T>();
            if (extra != null)
                go.AddComponent(extra);
            go.SetActive(active);
            return component;
        }

        static GameObject Child(Component owner, string name, bool active = true)
        {
            GameObject go = new GameObject(name);
            go.transform.SetParent(owner.transform, false);
            go.SetActive(active);
            return go;
        }

        /// <summary>A child carrying T (a UI object, with a RectTransform, under a UI owner).</summary>
        static T Child<T>(Component owner, string name, bool active = true) where T : Component
        {
            GameObject go = owner.transform is RectTransform || typeof(T) == typeof(RectTransform)
                ? new GameObject(name, typeof(RectTransform)) : new GameObject(name);
            go.transform.SetParent(owner.transform, false);
            T component = go.GetComponent<T>();
            if (component == null)
                component = go.AddComponent<T>();
            go.SetActive(active);
            return component;
        }

        /// <summary>
        /// A reference the scene leaves unset (a target set at run time): a destroyed object, which
        /// the game sees as null (Unity's null rule) and the engine's fill leaves alone.
        /// </summary>
        static GameObject Missing()
        {
            GameObject go = new GameObject("Missing");
            UnityEngine.Object.Destroy(go);
            return go;
        }
    }
}
