/*
 * Runs the main game scene from a single MonoBehaviour, reached by the rest of the game through
 * getInstance. Awake restores saved user, building, item, gear, raid and consumable data. Start
 * spawns units, hooks the buff and building observers onto mTimeMessage, starts auto-save and the
 * top-bar counter, and contacts the game server; the server's success starts the per-second Time
 * loop. Save data passes from the live dictionaries through Clone snapshots, into JsonFx strings
 * held in mSaveData, and finally into ObscuredPrefs. The Saving and AutoSaveIng flags keep the
 * manual path and the threaded auto-save path apart. Menus, popups, currencies, boss phases and
 * monster zones are driven from here, and many helpers map indexes to sprites, names and colors.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;
using System.Threading;
using BitBenderGames;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using UnityEngine.EventSystems;
using BackEnd;
using CodeStage.AntiCheat.ObscuredTypes;

/// <summary>
/// Holds inspector references to UI, cameras and popups, plus the loaded game data containers.
/// These are exposed as public fields so that other code can read and change them through
/// getInstance.
/// </summary>
public class GameManager : MonoBehaviour {
    public GameObject HunterWaitViewBtn;
    public GameObject UiCanvas;
    public AudioSource AchieveSound;
    public AudioSource BossStartSound;
    public SpriteRenderer MonsterSign01;
    public SpriteRenderer MonsterSign02;
    public SpriteRenderer MonsterSign03;
    public Image HeroMissionImage;
    public Image HeroPattenImage;
    public InAppPurchaser IAP;
    private string FirebaseToken;
    public RectTransform FocusTran01;
    public RectTransform FocusTran02;
    public RectTransform FocusMaskTran;
    public RectTransform UiCanvasTran;
    public GameObject FocusMask;
    /// <summary>
    /// The game clock. InitServer sets it from the server date, and the Time loop adds one second
    /// per tick. OnApplicationPause copies it into mUserData.NowDate, so the next InitServer can
    /// measure how long the player was away.
    /// </summary>
    private DateTime NowDate;
    public GameObject[] mMenuGroup;
    public GameObject[] mBuildObject;
    public GameObject MiniMap;
    public Image[] mMunuBg;
    public Image[] mMunuIcon;
    public Text[] mMunuText;
    public Outline[] mMunuOutline;
    public Image mStageLevelIcon;
    public Text mGoldText;
    public Text mCashText;
    public Text mEleText;
    public Text mHumanText;
    public Text mHunterCreateTimer;
    public Text mLevelChangeTimer;
    public GameObject BossScrollBorder;
    public GameObject BossBack;
    public Text mBossModeTimer;
    public Text mBossScrollText;
    public GameObject[] BuffIcon;
    public Transform mMainCameraTrs;
    public RectTransform[] mResizeObj;
    public GameObject mHunter;
    public GameObject mEvil;
    public GameObject mHunterGroup;
    public GameObject mEvilGroup;
    public GameObject mElementalGroup;
    public GameObject mFocusCameraParent;
    public RectTransform mElementalCoinTarget;
    public Camera UiCamera;
    public Camera focusCamera;
    public Image Title1;
    public Image Title2;
    public Image Title3;
    public Image Background;
    public GameObject Boarder;
    public Image LoadingIcon;
    public Image LoadingText;
    public GameObject mCurrentSelectUnit;
    public int mNowMenuIndex;
    /// <summary>
    /// Gold, cash and elemental values currently shown in the top bar. ShowCount steps them toward
    /// the real values in mUserData, and TopUiUpdate sets them to the real values at once.
    /// </summary>
    private int CurrentShowGold;
    private int CurrentShowCash;
    private int CurrentShowEle;
    private Coroutine CountRoutine;
    /// <summary>
    /// Stack of open popups. LateUpdate closes the last entry when Escape is released. When the
    /// list is empty, Escape shows the exit popup on Android instead.
    /// </summary>
    public List<PopupFunction> mPopupFunction;
    [HideInInspector]
    public HunterDataDic mHunterData;
    /// <summary>
    /// Hunters waiting to enter. While there is free capacity, the Time loop moves one of them in
    /// per tick. The list is saved under its own pref key and is cleared when server data is
    /// loaded.
    /// </summary>
    public HunterDataDic mHunterWaitData;
    [HideInInspector]
    public EvilDataDic mEvilData;
    [HideInInspector]
    public GearDataDic mGearData;
    [HideInInspector]
    public ItemDataDic mItemData;
    [HideInInspector]
    public RaidData mRaidData;
    [HideInInspector]
    public MainCameraData mMainCameraPos;
    [HideInInspector]
    public Dictionary<string, BuildCtrl> mBuildCtrl;
    [HideInInspector]
    public Dictionary<string, HunterCtrl> mHunterCtrl;
    public Dictionary<string, StatusData> mStatusData;
    [HideInInspector]
    public Dictionary<string, EvilCtrl> mEvilCtrl;
    [HideInInspector]
    public Dictionary<string, PetCtrl> mPetCtrl;
    [HideInInspector]
    public Dictionary<string, ElementalCtrl> mElementalCtrl;
    [HideInInspector]
    public Dictionary<string, NpcCtrl> mNpcCtrl;
    [HideInInspector]
    public UserData mUserData;
    [HideInInspector]
    public PetDataDic mPetData;
    [HideInInspector]
    public NpcDataDic mNpcData;
    [HideInInspector]
    public ElementalDataDic mElementalData;
    [HideInInspector]
    public BuffManageDic mBuffManageData;
    [HideInInspector]
    public ConsumDataDic mConsumData;
    [HideInInspector]
    public ProductDic mProductData;
    /// <summary>
    /// Save slots keyed by pref key. data holds the last serialized string, action marks that the
    /// last serialization succeeded, and clear is lowered while a save refills the slots and raised
    /// after they are written.
    /// </summary>
    [HideInInspector]
    public SaveDataDic mSaveData;
    public BuildInfo mBuildInfo;
    public RaidInfo mRaidInfo;
    public CharacterInfo mCharacterInfo;
    public StorageInfo mStorageInfo;
    public StoreInfo mStoreInfo;
    public ChattingInfo mChattingInfo;
    public MissionCtrl mMissionCtrl;
    public HunterPatternCtrl mHunterPatternCtrl;
    public BuildSelectCtrl mBuildSelectCtrl;
    public BetCtrl Bet1;
    public MobileTouchCamera mMobileTouchCamera;
    public Transform mFocusCameraTrs;
    private HunterCtrl mFocusTargetUnit;
    public HunterDetailPop mHunterDetailPop;
    public HunterGearDetailPop mHunterGearDetailPop;
    public HunterSkillPop mHunteSkillPop;
    public HunterRevivePropertyPop mHunterRevivePropertyPop;
    public RaidSelectMapPop mRaidSelectMapPop;
    public RaidMoreInfoPop mRaidMoreInfoPop;
    public RequestPop mRequestPop;
    public GearCreatePop mGearCreatePop;
    public UserGearDetailPop mUserGearDetailPop;
    public MetDetailPop mMetDetailPop;
    public ConsumCreatePop mConsumCreatePop;
    public ConvertPop mConvertPop;
    public ComposePop mComposePop;
    public ComposeListPop mComposeListPop;
    public UpgradePop mUpgradePop;
    public UpgradeResultPop mUpgradeResultPop;
    public SkillStudyPop mSkillStudyPop;
    public RevivePropertyStudyPop mRevivePropertyStudyPop;
    public ExchangePop mExchangePop;
    public LevelChangePop mLevelChangePop;
    public LevelChangeCheckPop mLevelChangeCheckPop;
    public BuildingDeletePop mBuildingDeletePop;
    public ProductCreatePop mProductCreatePop;
    public PreductCreateCompletePop mPreductCreateCompletePop;
    public GearExchangePop mGearExchangePop;
    public GearExchangeCheckPop mGearExchangeCheckPop;
    public UserConsumDetailPop mUserConsumDetailPop;
    public BuildingReviveCheckPop mBuildingReviveCheckPop;
    public BuildingCompCheckPop mBuildingCompCheckPop;
    public SettingPop mSettingPop;
    public BuildingPop mBuildingPop;
    public ExchangeSelectPop mExchangeSelectPop;
    public AchievePop mAchievePop;
    public MailPop mMailPop;
    public CouponPop mCouponPop;
    public ShopPop mShopPop;
    public ShopRandPop mShopRandPop;
    public HunterSelectPop mHunterSelectPop;
    public NotiPop mNotiPop;
    public AttendPop mAttendPop;
    public ShopInputPop mShopInputPop;
    public GearCreateResultPop mGearCreateResultPop;
    public BossModeCancelPop mBossModeCancelPop;
    public HelpListPop mHelpListPop;
    public HelpPop mHelpPop;
    public HunterWaitSelectPop mHunterWaitSelectPop;
    public ToastMsgCtrl mToastMsg;
    public ItemToastMsgCtrl mItemToastMsg;
    /// <summary>
    /// Whole seconds counted by the Time loop since InitServer last reset the value to zero after
    /// resyncing NowDate.
    /// </summary>
    public ObscuredInt ElapTime;
    /// <summary>
    /// Cached singleton. Awake assigns it, and getInstance falls back to a scene search when it is
    /// unset.
    /// </summary>
    private static GameManager mInstance;
    /// <summary>
    /// timeData.second as it was before the current frame's delta was added. Comparing the
    /// whole-second parts detects the moment a new game second begins.
    /// </summary>
    private float backupTime;
    public bool mBuildMode;
    public bool mMenuView;
    public bool hunterSaveCheck;
    public bool evilSaveCheck;
    public bool raidSaveCheck;
    public bool mCameraUnitFocusMode;
    public bool mCameraBuildMode;
    public bool mFirstVisitMent;
    public Transform cameraTrs;
    /// <summary>
    /// Cursor and table for RandDamage. The 30 multipliers are read in a fixed cycle, not drawn at
    /// random.
    /// </summary>
    private int randDamageCount;
    private float[] randDamageArr;
    private Coroutine CameraFocusingRoutine;
    /// <summary>
    /// Boss phase derived on each tick from bossModeSecond. The stored value is compared with the
    /// new phase so that the phase-entry announcements and actions run only once.
    /// </summary>
    public BossMode BossTime;
    /// <summary>
    /// Checked together with the presence of a type-3 evil before the boss is spawned, and cleared
    /// in BossModeEnd.
    /// </summary>
    public bool BossCreate;
    public bool BossPost;
    public bool PrevBossSucess;
    /// <summary>
    /// Handle of the AutoSave coroutine. It is stopped and nulled before server data replaces or
    /// wipes the local prefs, so an auto-save cycle cannot write over them. AutoSave also flushes
    /// only while the handle is set.
    /// </summary>
    private Coroutine SaveRoutine;
    public Text HunterNumber;
    private bool RotationRoutine;
    /// <summary>
    /// Saving is true for the whole of SaveAction and makes AutoSave skip that cycle. AutoSaveIng
    /// is true while an auto-save runs and makes Save wait in WaitSave. Together they keep the two
    /// save paths from using the shared clone fields at the same time.
    /// </summary>
    private bool Saving;
    private bool AutoSaveIng;
    private bool AppOnCheck;
    /// <summary>
    /// Live evil counts per hunting area, recounted from zero on every tick before the respawn
    /// checks.
    /// </summary>
    private int Arena01MonsterCount;
    private int Arena02MonsterCount;
    private int Arena03MonsterCount;
    private Coroutine MoveCameraRoutine;
    /// <summary>
    /// Track last chosen: 0 for main, 1 for raid, 2 for boss. BgmAction compares against it so that
    /// it only fades when the track really changes.
    /// </summary>
    private int CurrentBgm;
    /// <summary>
    /// Step sizes used by ShowCount. InitCountGold, InitCountCash and InitCountEle recompute them
    /// from the gap between the shown value and the real value whenever an amount changes.
    /// </summary>
    private int CountRangeGold = 10;
    private int CountRangeCash = 10;
    private int CountRangeEle = 10;
    public readonly ObscuredBool UseAlternateAmounts = false;
    public string hunterSaveData = string.Empty;
    public string evilSaveData = string.Empty;
    public string raidSaveData = string.Empty;
    public Vector3 mainCameraDes = new Vector3(18.2f, 10.68f, -1f);

    public static string TempNpcName = string.Empty;
    public static int TempNpcType = 0;
    /// <summary>
    /// Hunter capacity, recomputed by initHunterNumber as the base maximum plus the house bonus.
    /// The Time loop and IsHunterCount compare the current hunter count against it.
    /// </summary>
    public static ObscuredInt HunterMaxNumber = 0;

    public delegate void timeMessage();
    /// <summary>
    /// Raised once per game second at the end of each Time tick. Start subscribes
    /// BuffManager.BuffObserve and BuildManager.BuildingObserve to it.
    /// </summary>
    public event timeMessage mTimeMessage;

    /// <summary>
    /// Boss fight phases: Pre while the boss is readying, Ing during the fight, and Post once it
    /// has turned to rage.
    /// </summary>
    public enum BossMode {
        Pre = 0,
        Ing = 1,
        Post = 2,
    }

    /// <summary>
    /// Returns the cached instance. When the field is unset, it searches the scene for the
    /// component instead. Unity's overloaded bool test also treats a destroyed object as missing,
    /// so a destroyed instance triggers the search too.
    /// </summary>
    public static GameManager getInstance() {
        if (!mInstance) {
            mInstance = (GameManager)FindObjectOfType(typeof(GameManager));
        }
        return mInstance;
    }

    /// <summary>
    /// Configures the frame loop and restores saved data before any Start method runs on this
    /// object. Units are spawned later, in Start.
    /// </summary>
    void Awake() {
        // The screen never dims, the loop keeps running while the app is unfocused, and vSync is
        // off so that targetFrameRate controls the frame rate.
        Screen.sleepTimeout = SleepTimeout.NeverSleep;
        QualitySettings.vSyncCount = 0;
        Application.runInBackground = true;

        // When the graphic flag is set the target is 50 fps; when it is not set the target is 60
        // fps.
        if (!PrefUtility.getPrefBool(PrefData.EDATA_GRAPHIC_YN_DATA)) {
            Application.targetFrameRate = 60;
        }
        else {
            Application.targetFrameRate = 50;
        }

        randDamageCount = 0;
        randDamageArr = new float[] { 0.91f, 1.00f, 1.10f, 0.92f, 0.91f, 1.10f, 1.03f, 1.06f, 1.13f, 0.95f,
            1.00f, 0.92f, 1.06f, 0.98f, 1.13f, 0.95f, 1.10f, 1.10f, 0.92f, 1.05f, 1.03f, 0.99f, 1.10f, 1.10f, 0.90f, 0.90f, 1.10f, 0.90f, 1.00f, 1.10f };

        // The instance is set before the loaders run, because getUserData and the other loaders
        // call getInstance.
        mInstance = this;
        // Empty containers are created first. The get* loaders below then replace them with saved
        // copies or fill them from the admin tables.
        mHunterData = new HunterDataDic();
        mHunterWaitData = new HunterDataDic();
        mEvilData = new EvilDataDic();
        mGearData = new GearDataDic();
        mItemData = new ItemDataDic();
        mRaidData = new RaidData();
        mBuildCtrl = new Dictionary<string, BuildCtrl>();
        mHunterCtrl = new Dictionary<string, HunterCtrl>();
        mStatusData = new Dictionary<string, StatusData>();
        mEvilCtrl = new Dictionary<string, EvilCtrl>();
        mPetCtrl = new Dictionary<string, PetCtrl>();
        mElementalCtrl = new Dictionary<string, ElementalCtrl>();
        mNpcCtrl = new Dictionary<string, NpcCtrl>();
        mPopupFunction = new List<PopupFunction>();
        mUserData = new UserData();
        mPetData = new PetDataDic();
        mNpcData = new NpcDataDic();
        mElementalData = new ElementalDataDic();
        mBuffManageData = new BuffManageDic();
        mSaveData = new SaveDataDic();

        resizeMenu();
        getProductData();
        getBuildData();
        getUserData();
        getItemData();
        getConsumData();
        getRaidData();
        getGearData();
        initMainCameraPos();
    }

    /// <summary>
    /// Builds the running scene from the loaded data. The loading cover stays up until GameStart
    /// fades it out.
    /// </summary>
    void Start() {
        Boarder.SetActive(true);
        StartCoroutine(RotationImage(LoadingIcon));

        // Each setup step sits in its own try block, so a failure is logged with its tag and the
        // remaining steps still run.
        try {
            getMenuSetting();
        }
        catch (Exception e) {
            SeldenixLog.Log("error1 : " + e.ToString());
            HistoryFile.Log("Error1", "에러 : " + e.ToString());
        }
        try {
            focusCamera.gameObject.SetActive(false);
            Tip.SetActive(true);
        }
        catch (Exception e) {
            SeldenixLog.Log("error2 : " + e.ToString());
            HistoryFile.Log("Error2", "에러 : " + e.ToString());
        }
        try {
            // Buildings are rebuilt before hunters, evils, pets and NPCs are loaded.
            BuildManager.getInstance().rebuildData();
        }
        catch (Exception e) {
            SeldenixLog.Log("error3 : " + e.ToString());
            HistoryFile.Log("Error3", "에러 : " + e.ToString());
        }
        try {
            getHunterData();
        }
        catch (Exception e) {
            SeldenixLog.Log("error4 : " + e.ToString());
            HistoryFile.Log("Error4", "에러 : " + e.ToString());
        }

        try {
            getHunterWaitData();
        }
        catch (Exception e) {
            SeldenixLog.Log("error4-1 : " + e.ToString());
            HistoryFile.Log("Error4-1", "에러 : " + e.ToString());
        }

        try {
            getEvilData();
        }
        catch (Exception e) {
            SeldenixLog.Log("error4.1 : " + e.ToString());
            HistoryFile.Log("Error4.1", "에러 : " + e.ToString());
        }

        try {
            getPetData();
        }
        catch (Exception e) {
            SeldenixLog.Log("error5.1 : " + e.ToString());
            HistoryFile.Log("Error5.1", "에러 : " + e.ToString());
        }

        try {
            getNpcData();
        }
        catch (Exception e) {
            SeldenixLog.Log("error5.2 : " + e.ToString());
            HistoryFile.Log("Error5.2", "에러 : " + e.ToString());
        }

        try {
            getElementalData();
        }
        catch (Exception e) {
            SeldenixLog.Log("error9 : " + e.ToString());
            HistoryFile.Log("Error9", "에러 : " + e.ToString());
        }
        try {
            mRaidInfo.Init();
        }
        catch (Exception e) {
            SeldenixLog.Log("error6 : " + e.ToString());
            HistoryFile.Log("Error6", "에러 : " + e.ToString());
        }

        try {
            getBuffData();
        }
        catch (Exception e) {
            SeldenixLog.Log("error6 : " + e.ToString());
            HistoryFile.Log("Error6", "에러 : " + e.ToString());
        }

        try {
            // Both observers are called from the Time loop once per game second.
            mTimeMessage += BuffManager.getInstance().BuffObserve;
        }
        catch (Exception e) {
            SeldenixLog.Log("error7 : " + e.ToString());
            HistoryFile.Log("Error7", "에러 : " + e.ToString());
        }

        try {
            mTimeMessage += BuildManager.getInstance().BuildingObserve;
        }
        catch (Exception e) {
            SeldenixLog.Log("error7 : " + e.ToString());
            HistoryFile.Log("Error7", "에러 : " + e.ToString());
        }

        try {
            StageLevelIcon();
        }
        catch (Exception e) {
            SeldenixLog.Log("error8 : " + e.ToString());
            HistoryFile.Log("Error8", "에러 : " + e.ToString());
        }

        try {
            TopUiUpdate();
        }
        catch (Exception e) {
            SeldenixLog.Log("error10 : " + e.ToString());
            HistoryFile.Log("Error10", "에러 : " + e.ToString());
        }

        // Runs after the hunters are loaded. Any hunter saved as dead or at zero hp while in the
        // hunting state is revived.
        try {
            ReviveCheck();
        }
        catch (Exception e) {
            SeldenixLog.Log("error11 : " + e.ToString());
            HistoryFile.Log("Error11", "에러 : " + e.ToString());
        }

        try {
            ResetStatusUpUi();
            getInstance().mRequestPop.InitRequestView();
        }
        catch (Exception e) {
            SeldenixLog.Log("error12 : " + e.ToString());
            HistoryFile.Log("Error12", "에러 : " + e.ToString());
        }

        // Auto-save and the animated top-bar counter start here. The Time loop waits until
        // InitServer gets a usable date.
        SaveRoutine = StartCoroutine(AutoSave());
        StartCoroutine(ShowCount());

        InitBgm();
        InitBossHornState();

        // A first call to InitServer is the one that starts GameStart and the Time loop.
        InitServer(true);
        InitHunterWaitView();

        // Backend setup reports back through backendCallback. The bet display is shown without
        // waiting for it.
        Backend.Initialize(backendCallback);
        getInstance().Bet1.Show();
    }

    /// <summary>
    /// Once the backend library has initialized, signs up and logs in an account keyed by the user
    /// code. The nickname is taken from NPC 1's title, or a fixed fallback when that NPC is
    /// missing. The device push token is then registered or removed. Every exception is swallowed,
    /// so a backend failure never stops the game.
    /// </summary>
    private void backendCallback() {
        if (Backend.IsInitialized) {
            try {
                Backend.BMember.CustomSignUp(mUserData.userCode, "1234", string.Empty);
                Backend.BMember.CustomLogin(mUserData.userCode, "1234", string.Empty);
                if(mNpcCtrl.ContainsKey("1")) {
                    Backend.BMember.CreateNickname(true, mNpcCtrl["1"].getNpcData().title);
                }
                else {
                    Backend.BMember.CreateNickname(true, "촌장");
                }
            }
            catch (Exception) { }

            try {
                // When the notice preference is unset the device token is registered; when it is
                // set the token is deleted.
                if (!PrefUtility.getPrefBool(PrefData.EDATA_NOTICE_YN_DATA)) {
                    Backend.Android.PutDeviceToken();
                }
                else {
                    Backend.Android.DeleteDeviceToken();
                }
            }
            catch (Exception) { }
        }
    }

    /// <summary>
    /// Credits elementals for time spent away: ELEMENTAL_TIME_COUNT for each whole minute of the
    /// span. For example, 150 seconds away gives 150/60 = 2 minutes, so 2 × ELEMENTAL_TIME_COUNT. A
    /// span of 1,000,000 seconds or more is ignored. A negative span gives a count that is not
    /// positive, so nothing is granted.
    /// </summary>
    private void InitElemental(double second) {
        if (second < 1000000) {
            ObscuredInt elementalCount = ConstantData.ELEMENTAL_TIME_COUNT * ((int)(second / 60));
            if ((int)elementalCount > 0) {
                // If the gain would pass ELEMENTAL_MAX_COUNT, the chat reports only the room that
                // was left. ElementalPlus below clamps the stored value either way.
                if (mUserData.elemental + elementalCount > ConstantData.ELEMENTAL_MAX_COUNT) {
                    // The overflow message appears only when some room remained. At the cap no
                    // message is shown, and ElementalPlus still runs and clamps.
                    if ((int)ConstantData.ELEMENTAL_MAX_COUNT - mUserData.elemental > 0) {
                        if (mNpcCtrl.ContainsKey("1")) {
                            mChattingInfo.InsertChat("<color='#FDDCAA'>" + mNpcCtrl["1"].getNpcData().title + "님이 외출하신 사이에 " + ((int)ConstantData.ELEMENTAL_MAX_COUNT - mUserData.elemental) + "개의</color> <color='#78EAFF'>엘리멘탈</color><color='#FDDCAA'>을 얻었습니다!</color>");
                        }
                    }
                }
                else {
                    if (mNpcCtrl.ContainsKey("1")) {
                        mChattingInfo.InsertChat("<color='#FDDCAA'>" + mNpcCtrl["1"].getNpcData().title + "님이 외출하신 사이에 " + elementalCount + "개의</color> <color='#78EAFF'>엘리멘탈</color><color='#FDDCAA'>을 얻었습니다!</color>");
                    }
                }
                ElementalPlus(elementalCount);
            }
        }
    }

    /// <summary>
    /// Asks the server to update the flagged account. Only a reply with result code 5 and message
    /// UPDATE wipes local saves and reloads the intro scene. Any other reply, or an Error, leaves
    /// the game as it is.
    /// </summary>
    private void RemoveBadUser() {
        ServerUtility.Request(this, ConstantData.SITE + "update_bad_user.jsp?id=" + mUserData.userCode, (result) => {
            if (!result.Equals("Error")) {
                var badUserData = JsonUtility.FromJson<BadUserData>(result.Trim());
                if (badUserData.resultCode.Equals("5") && badUserData.resultMsg.Equals("UPDATE")) {
                    SaveDelete();
                    SceneManager.LoadScene("IntroScene");
                }
            }
        });
    }

    /// <summary>
    /// 서버 연동을 처리한다.
    /// </summary>
    private void InitServer(bool first) {
        // On a normal reply, a flagged account goes to RemoveBadUser. Otherwise the server date
        // replaces the stored date, offline elementals are credited, new mail is merged, and the
        // minimum version is checked. On an Error reply, the backend's server time is used
        // instead, so play continues without mail or a notice. Only a first call (from Start) runs
        // GameStart and the Time loop; resume calls only refresh the date, value pack, badges and
        // missions.
        try {
            ServerUtility.Request(this, ConstantData.SITE + "main_v2.jsp?mailLastIdx=" + mUserData.LastMailIdx + "&id=" + mUserData.userCode, (result) => {
                if (!result.Equals("Error")) {
                    var mainData = JsonUtility.FromJson<MainData>(result.Trim());
                    if (mainData.badUser.Equals("Y")) {
                        RemoveBadUser();
                    }
                    else {
                        // temp is the date stored at the last pause or save. Its gap to the fresh
                        // server date is the offline span passed to InitElemental.
                        DateTime temp = Convert.ToDateTime(mUserData.NowDate);
                        mUserData.NowDate = ServerUtility.Decrypt(mainData.today, ConstantData.TYCOON);
                        NowDate = Convert.ToDateTime(mUserData.NowDate);

                        TimeSpan ts = NowDate - temp;
                        InitElemental(ts.TotalSeconds);

                        // ElapTime restarts because NowDate was just resynced. The mail windows
                        // below are tested against NowDate plus ElapTime, which is therefore
                        // NowDate itself here.
                        ElapTime = 0;

                        // Each mail's fields arrive encrypted and are decrypted one by one. Mails
                        // already stored are not added again, but they still raise LastMailIdx.
                        // That index is sent as mailLastIdx in the next request.
                        if (mainData.mail.Count > 0) {
                            for (int i = 0; i < mainData.mail.Count; i++) {
                                UserMailData mail = new UserMailData();
                                mail.idx = mainData.mail[i].idx;
                                mail.contents = ServerUtility.Decrypt(mainData.mail[i].contents, ConstantData.TYCOON);
                                mail.rewardIdx = ServerUtility.Decrypt(mainData.mail[i].reward_idx, ConstantData.TYCOON);
                                mail.rewardCnt = ServerUtility.Decrypt(mainData.mail[i].reward_cnt, ConstantData.TYCOON);
                                mail.rewardType = ServerUtility.Decrypt(mainData.mail[i].reward_type, ConstantData.TYCOON);
                                mail.startDate = ServerUtility.Decrypt(mainData.mail[i].start_date, ConstantData.TYCOON);
                                mail.endDate = ServerUtility.Decrypt(mainData.mail[i].end_date, ConstantData.TYCOON);
                                if (!mUserData.UserMailData.ContainsKey(mail.idx)) {
                                    mUserData.UserMailData.Add(mail.idx, mail);
                                    DateTime prevNow = (Convert.ToDateTime(mUserData.NowDate)).AddSeconds(ElapTime);
                                    DateTime mailStart = Convert.ToDateTime(mail.startDate);
                                    DateTime mailEnd = Convert.ToDateTime(mail.endDate);
                                    // The new-mail badge lights only for a mail whose start-to-end
                                    // window contains the current time, with both ends inclusive.
                                    if (DateTime.Compare(prevNow, mailStart) >= 0 && DateTime.Compare(mailEnd, prevNow) >= 0) {
                                        SetNewMailIcon(true);
                                    }
                                }
                                if (mUserData.LastMailIdx < int.Parse(mail.idx)) {
                                    mUserData.LastMailIdx = int.Parse(mail.idx);
                                }
                            }
                        }

                        bool updateYn = false;

                        try {
                            // Versions are compared as floats. For example, a server minimum of
                            // 1.5 against an app version of 1.4 shows popup 6 and skips the rest
                            // of startup. A parse failure leaves updateYn false, so startup
                            // continues.
                            if (float.Parse(mainData.minAndroidVer) > float.Parse(Application.version)) {
                                updateYn = true;
                            }
                        }
                        catch (Exception) {
                            SeldenixLog.Log("error");
                        }
                        if (updateYn) {
                            mNotiPop.PopupShow(6);
                        }
                        else {
                            // startCount counts launches. GameStart shows the server notice only
                            // once this count is above 1.
                            if (first) {
                                mUserData.startCount++;
                                StartCoroutine(GameStart(true, mainData.idx, mainData.notice));
                                StartCoroutine(Time());
                            }
                            ChackValuePackDay();
                            initNewMailIcon();
                            initNewAchieveIcon();
                            mMissionCtrl.MissionStart(true);
                        }
                    }
                }
                else {
                    // Fallback when the game server request returns Error. The backend time call
                    // returns its result directly and supplies the date. GameStart receives false,
                    // so no notice is shown, and no mail is fetched. If this call also fails,
                    // popup 0 is shown and nothing starts.
                    BackendReturnObject bro = Backend.Utils.GetServerTime();
                    if (bro.IsSuccess()) {
                        var timeData = JsonUtility.FromJson<BackendTimeData>(bro.GetReturnValue());

                        DateTime temp = Convert.ToDateTime(mUserData.NowDate);
                        mUserData.NowDate = Convert.ToDateTime(timeData.utcTime).ToString();
                        NowDate = Convert.ToDateTime(mUserData.NowDate);

                        TimeSpan ts = NowDate - temp;
                        InitElemental(ts.TotalSeconds);

                        if (first) {
                            mUserData.startCount++;
                            StartCoroutine(GameStart(false, string.Empty, string.Empty));
                            StartCoroutine(Time());
                        }

                        ChackValuePackDay();
                        initNewMailIcon();
                        initNewAchieveIcon();
                        mMissionCtrl.MissionStart(true);
                    }
                    else {
                        mNotiPop.PopupShow(0);
                        SeldenixLog.Log("서버연동 실패");
                    }
                }
            });
        }
        catch (Exception) {
            // An exception raised while sending the request is handled like a failed connection:
            // popup 0 is shown.
            mNotiPop.PopupShow(0);
            SeldenixLog.Log("서버연동 실패");
        }
    }

    /// <summary>
    /// 서버 측 세이브 데이터가 있는지 확인
    /// </summary>
    public void CheckSaveData() {
        // Shows popup 3 only when the server answers with result code 2 for this user code. Any
        // other code, or a failed request, shows nothing.
        ObscuredString url = ConstantData.SITE + "check_save_data_v2.jsp?id=" + getInstance().mUserData.userCode;
        ServerUtility.Request(this, url, (result) => {
            if (!result.Equals("Error")) {
                var serverData = JsonUtility.FromJson<ServerData>(result.Trim());
                if (serverData.resultCode.Equals("2")) {
                    getInstance().mNotiPop.PopupShow(3);
                }
            }
        });
    }

    /// <summary>
    /// Restores the achievement badge from the flag saved in user data.
    /// </summary>
    private void initNewAchieveIcon() {
        if (mUserData.NewUserAchieveReward) {
            NewAchieveIcon.SetActive(true);
        }
        else {
            NewAchieveIcon.SetActive(false);
        }
    }

    /// <summary>
    /// Restores the mail badge from the flag saved in user data.
    /// </summary>
    private void initNewMailIcon() {
        if (mUserData.NewUserMail) {
            NewMailIcon.SetActive(true);
        }
        else {
            NewMailIcon.SetActive(false);
        }
    }

    /// <summary>
    /// Spins the loading icon back and forth about its y axis, one step per frame, starting from
    /// the angle the intro scene left in IntroManager.LoadingRotation. A sweep always finishes
    /// before RotationRoutine is checked again. Once GameStart clears the flag, the icon is set
    /// back to no rotation.
    /// </summary>
    private IEnumerator RotationImage(Image image) {
        RotationRoutine = true;
        RectTransform trans = image.GetComponent<RectTransform>();
        trans.localRotation = Quaternion.Euler(0, IntroManager.LoadingRotation, 0);

        while (RotationRoutine) {
            if (trans.rotation.y >= 0f) {
                for (float i = trans.localRotation.y; i <= 180f; i += 100f * UnityEngine.Time.deltaTime) {
                    trans.localRotation = Quaternion.Euler(0, i, 0);
                    yield return null;
                }
            }
            else {
                for (float i = trans.localRotation.y; i >= 0f; i -= 100f * UnityEngine.Time.deltaTime) {
                    trans.localRotation = Quaternion.Euler(0, i, 0);
                    yield return null;
                }
            }
        }
        trans.localRotation = Quaternion.Euler(0, 0, 0);
    }

    /// <summary>
    /// Waits one second, then fades the cover images from alpha 1 to 0 over about a second of
    /// frames. It then hides the cover, stops the spinner and forces a garbage collection. Starts
    /// that went through the game server, past the first launch, then show the notice. Three
    /// seconds later the server save check runs.
    /// </summary>
    private IEnumerator GameStart(bool noticeYn, string idx, string notice) {
        SeldenixLog.Log("Game Start");
        yield return new WaitForSeconds(1f);
        for (float i = 1f; i >= 0; i -= UnityEngine.Time.deltaTime) {
            Background.color = new Color(1, 1, 1, i);
            Title1.color = new Color(1, 1, 1, i);
            Title2.color = new Color(1, 1, 1, i);
            Title3.color = new Color(1, 1, 1, i);
            LoadingIcon.color = new Color(1, 1, 1, i);
            LoadingText.color = new Color(1, 1, 1, i);

            yield return null;
        }
        Boarder.SetActive(false);
        RotationRoutine = false;
        GC.Collect();

        if (noticeYn && getInstance().mUserData.startCount > 1) {
            InitNotice(idx, notice);
        }

        yield return new WaitForSeconds(3f);
        CheckSaveData();
    }

    /// <summary>
    /// Shows the notice popup only when the notice index is higher than the one stored in prefs;
    /// for example, stored 4 and notice 5 shows it. With an equal or lower index, or an index that
    /// is not a number, it goes straight to the attendance check.
    /// </summary>
    private void InitNotice(string idx, string notice) {
        try {
            int saveIdx = PrefUtility.getPrefInt(PrefData.EDATA_NOTICE_IDX_DATA);
            int noticeIdx = int.Parse(idx);
            if (saveIdx < noticeIdx) {
                mNotiPop.PopupShow(5, notice, noticeIdx);
            }
            else {
                InitAttend();
            }
        }
        catch (Exception) {
            InitAttend();
        }
    }

    /// <summary>
    /// Opens the attendance popup once at least one full day has passed between attendDate and the
    /// game clock. A gap of 23 hours is about 0.96 days and shows nothing.
    /// </summary>
    public void InitAttend() {
        DateTime attendDay = Convert.ToDateTime(getInstance().mUserData.attendDate);
        TimeSpan ts = getInstance().getNowDate() - attendDay;

        SeldenixLog.Log("Attend : " + attendDay.ToString());
        SeldenixLog.Log("Span : " + ts.TotalDays);

        if (ts.TotalDays >= 1) {
            mAttendPop.PopupShow(false);
        }
    }

    /// <summary>
    /// Puts every menu tab into its closed look. mMunuBg, mMunuIcon, mMunuText, mMunuOutline and
    /// mMenuImageOff are indexed alongside mMenuGroup, so each must be at least as long.
    /// </summary>
    private void getMenuSetting() {
        for (int i = 0; i < mMenuGroup.Length; i++) {
            mMenuGroup[i].SetActive(false);
            mMunuBg[i].sprite = ImageManager.getInstance().mMenuBgImage[0];
            mMunuIcon[i].sprite = ImageManager.getInstance().mMenuImageOff[i];
            mMunuText[i].color = new Color32(255, 242, 208, 255);
            mMunuOutline[i].effectColor = new Color32(82, 77, 64, 130);
        }
    }

    /// <summary>
    /// Spawns one elemental under the hunter group and registers its data and controller under a
    /// new index taken from mCreateEleCount. The type roll is Random.Range(0, 180), which gives 0
    /// to 179. A roll of 0 gives type 2 (1 chance in 180), 1 to 10 gives type 1 (10 in 180), and
    /// all other rolls give type 0.
    /// </summary>
    private void getElementalData() {
        GameObject elementalObj = PoolingSystem.Instance.InstantiateAPSCtrl(ConstantData.ELEMENTAL_OBJ_NAME, 1, getInstance().mHunterGroup);
        elementalObj.transform.SetParent(getInstance().mHunterGroup.transform);
        elementalObj.name = "Elemental";
        ElementalData elementalData = new ElementalData();
        getInstance().mUserData.mCreateEleCount++;
        elementalData.index = getInstance().mUserData.mCreateEleCount;
        elementalData.title = "엘리멘탈";
        ObscuredInt eleType = UnityEngine.Random.Range(0, 180);
        if ((int)eleType == 0) {
            elementalData.type = 2;
        }
        else if ((int)eleType <= 10) {
            elementalData.type = 1;
        }
        else {
            elementalData.type = 0;
        }

        mElementalData.data.Add(elementalData.index.ToString(), elementalData);
        mElementalCtrl.Add(elementalData.index.ToString(), elementalObj.GetComponent<ElementalCtrl>());
        mElementalCtrl[elementalData.index.ToString()].Init(elementalData.index);
        mElementalCtrl[elementalData.index.ToString()].Respawn();
    }

    /// <summary>
    /// Groups the admin product rows by building index. Rows of type 0 are added to that building's
    /// Level map, keyed by level. A row of any other type becomes the building's ValuePack, and a
    /// later such row replaces an earlier one. A repeated level within one building makes
    /// Dictionary.Add throw.
    /// </summary>
    private void getProductData() {
        mProductData = new ProductDic();
        ProductParent productParent = new ProductParent();
        for (int i = 0; i < DataManager.getInstance().mAdminProductData.Length; i++) {
            if (mProductData.data.ContainsKey((int)DataManager.getInstance().mAdminProductData[i].buildingIndex)) {
                if ((int)DataManager.getInstance().mAdminProductData[i].type == 0) {
                    mProductData.data[(int)DataManager.getInstance().mAdminProductData[i].buildingIndex].Level.Add((int)DataManager.getInstance().mAdminProductData[i].level, DataManager.getInstance().mAdminProductData[i]);
                }
                else {
                    mProductData.data[(int)DataManager.getInstance().mAdminProductData[i].buildingIndex].ValuePack = DataManager.getInstance().mAdminProductData[i];
                }
            }
            else {
                productParent = new ProductParent();
                if ((int)DataManager.getInstance().mAdminProductData[i].type == 0) { 
                    productParent.Level.Add((int)DataManager.getInstance().mAdminProductData[i].level, DataManager.getInstance().mAdminProductData[i]);
                }
                else {
                    productParent.ValuePack = DataManager.getInstance().mAdminProductData[i];
                }
                mProductData.data.Add((int)DataManager.getInstance().mAdminProductData[i].buildingIndex, productParent);
            }
        }
    }

    /// <summary>
    /// Shrinks the resize targets to 0.88 on screens whose width/height ratio is below 0.559375. A
    /// 1080x1920 screen gives 0.5625 and stays at full size; a 1080x2340 screen gives about 0.46
    /// and is shrunk.
    /// </summary>
    private void resizeMenu() {
        if (0.559375f > (float)Screen.width / (float)Screen.height) {
            for (int i = 0; i < mResizeObj.Length; i++) {
                mResizeObj[i].localScale = new Vector3(0.88f, 0.88f, 0.88f);
            }
        }
    }

    /// <summary>
    /// Restores the saved main camera position. A stored x or y of zero counts as unset and leaves
    /// the scene's default position. Without saved data, a new MainCameraData is created, and
    /// OnApplicationPause fills its pos entry later.
    /// </summary>
    private void initMainCameraPos() {
        mMainCameraPos = (MainCameraData)PrefUtility.getPrefObj(PrefData.EDATA_MAINCAMERA_DATA);
        if (mMainCameraPos == null) {
            mMainCameraPos = new MainCameraData();
        }
        else {
            if (cameraTrs != null) {
                if (mMainCameraPos.dic["pos"].x != 0 && mMainCameraPos.dic["pos"].y != 0) {
                    cameraTrs.position = mMainCameraPos.dic["pos"];
                }
            }
        }
    }

    /// <summary>
    /// Deep copy made by a BinaryFormatter round trip through memory. Every object in the graph
    /// must be marked [Serializable], or Serialize throws.
    /// </summary>
    public static T SerializableDeepClone<T>(T obj) {
        using (MemoryStream memoryStream = new MemoryStream()) {
            var formatter = new BinaryFormatter();
            formatter.Serialize(memoryStream, obj);
            memoryStream.Position = 0;
            return (T)formatter.Deserialize(memoryStream);
        }
    }

    /// <summary>
    /// Serializes one object to JSON with JsonFx, using the save key as the type hint name and
    /// CustomConverter for custom types. The text goes into that key's slot with action set to
    /// true. A null object or a serializer exception leaves data null and action false, and that
    /// makes the whole save fail its all-slots check. It is called both from the auto-save worker
    /// thread and from the main thread, and it writes only the slot for its own key.
    /// </summary>
    public void ThreadSaveString(object saveData, string edata) {
        if (saveData != null) {
            try {
                var settings = new JsonFx.Json.JsonWriterSettings();
                settings.TypeHintName = edata;
                settings.AddTypeConverter(new CustomConverter());

                StringBuilder builder = new StringBuilder();
                JsonFx.Json.JsonWriter jsonWriter = new JsonFx.Json.JsonWriter(builder, settings);
                jsonWriter.Write(saveData);

                mSaveData.data[edata].data = builder.ToString();
                mSaveData.data[edata].action = true;
            }
            catch (Exception e) {
                SeldenixLog.Log("Save Error : Thread - " + edata);
                SeldenixLog.Log("e - " + e);
                mSaveData.data[edata].data = null;
                mSaveData.data[edata].action = false;
            }
        }
        else {
            SeldenixLog.Log("Save Error : Thread - " + edata);
            SeldenixLog.Log("e - saveData null");
            mSaveData.data[edata].data = null;
            mSaveData.data[edata].action = false;
        }
    }

    /// <summary>
    /// Snapshots taken on the main thread. The auto-save worker serializes these copies rather than
    /// the live dictionaries that game code keeps changing each frame.
    /// </summary>
    private HunterDataDic hunterClone = null;
    private HunterDataDic hunterWaitClone = null;
    private EvilDataDic evilClone = null;
    private RaidData raidClone = null;
    private GearDataDic gearClone = null;
    private ItemDataDic itemClone = null;
    private UserData userClone = null;
    private BuffManageDic buffClone = null;
    private ConsumDataDic consumClone = null;
    private BuildingDataDic buildClone = null;

    /// <summary>
    /// All or nothing: if any Clone call throws, every snapshot is reset to null. Each
    /// ThreadSaveString call then fails, so that cycle commits no partial state.
    /// </summary>
    private void CloneSaveData() {
        hunterClone = null;
        hunterWaitClone = null;
        evilClone = null;
        raidClone = null;
        gearClone = null;
        itemClone = null;
        userClone = null;
        buffClone = null;
        consumClone = null;
        buildClone = null;
        try {
            hunterClone = (HunterDataDic)mHunterData.Clone();
            hunterWaitClone = (HunterDataDic)mHunterWaitData.Clone();
            evilClone = (EvilDataDic)mEvilData.Clone();
            raidClone = (RaidData)mRaidData.Clone();
            gearClone = (GearDataDic)mGearData.Clone();
            itemClone = (ItemDataDic)mItemData.Clone();
            userClone = (UserData)mUserData.Clone();
            buffClone = (BuffManageDic)mBuffManageData.Clone();
            consumClone = (ConsumDataDic)mConsumData.Clone();
            buildClone = (BuildingDataDic)BuildManager.getInstance().mBuildData.Clone();
        }
        catch (Exception) {
            hunterClone = null;
            hunterWaitClone = null;
            evilClone = null;
            raidClone = null;
            gearClone = null;
            itemClone = null;
            userClone = null;
            buffClone = null;
            consumClone = null;
            buildClone = null;
        }
    }

    /// <summary>
    /// Body of the auto-save worker thread. It serializes the snapshots made by CloneSaveData, each
    /// into the slot for its key.
    /// </summary>
    private void ThreadSave() {
        ThreadSaveString(hunterClone, PrefData.EDATA_HUNTER_DATA);
        ThreadSaveString(hunterWaitClone, PrefData.EDATA_HUNTER_WAIT_DATA);
        ThreadSaveString(evilClone, PrefData.EDATA_EVIL_DATA);
        ThreadSaveString(raidClone, PrefData.EDATA_RAID_DATA);
        ThreadSaveString(gearClone, PrefData.EDATA_GEAR_DATA);
        ThreadSaveString(itemClone, PrefData.EDATA_ITEM_DATA);
        ThreadSaveString(userClone, PrefData.EDATA_USER_DATA);
        ThreadSaveString(buffClone, PrefData.EDATA_BUFF_DATA);
        ThreadSaveString(consumClone, PrefData.EDATA_CONSUM_DATA);
        ThreadSaveString(buildClone, PrefData.EDATA_BUILD_DATA);
    }

    /// <summary>
    /// Deletes every key stored through ObscuredPrefs.
    /// </summary>
    public void SaveDelete() {
        ObscuredPrefs.DeleteAll();
    }

    /// <summary>
    /// Holds back a manual save until the running auto-save clears AutoSaveIng, checking once per
    /// physics step. It then runs SaveAction on the main thread.
    /// </summary>
    private IEnumerator WaitSave(Action<bool> result) {
        while (true) {
            if (!AutoSaveIng) {
                SaveAction(result);
                break;
            }
            yield return new WaitForFixedUpdate();
        }
    }

    /// <summary>
    /// Saves synchronously on the main thread. It snapshots the data and serializes each slot. Only
    /// when all ten serializations succeed does it write every mSaveData slot to ObscuredPrefs,
    /// flush, and report true. Any failure reports false and leaves the stored prefs as they were.
    /// Saving stays true the whole time, so AutoSave skips its cycle, and the finally block clears
    /// it even after an exception.
    /// </summary>
    private void SaveAction(Action<bool> result) {
        Saving = true;
        try {
            // clear is lowered for the slots being refilled and raised again when the commit
            // writes them.
            mSaveData.data[PrefData.EDATA_HUNTER_DATA].clear = false;
            mSaveData.data[PrefData.EDATA_EVIL_DATA].clear = false;
            mSaveData.data[PrefData.EDATA_RAID_DATA].clear = false;
            mSaveData.data[PrefData.EDATA_GEAR_DATA].clear = false;
            mSaveData.data[PrefData.EDATA_ITEM_DATA].clear = false;
            mSaveData.data[PrefData.EDATA_USER_DATA].clear = false;
            mSaveData.data[PrefData.EDATA_BUFF_DATA].clear = false;
            mSaveData.data[PrefData.EDATA_CONSUM_DATA].clear = false;
            mSaveData.data[PrefData.EDATA_BUILD_DATA].clear = false;

            hunterClone = null;
            hunterWaitClone = null;
            evilClone = null;
            raidClone = null;
            gearClone = null;
            itemClone = null;
            userClone = null;
            buffClone = null;
            consumClone = null;
            buildClone = null;
            // Same all-or-nothing snapshot as CloneSaveData: one failed Clone nulls every copy.
            try {
                hunterClone = (HunterDataDic)mHunterData.Clone();
                hunterWaitClone = (HunterDataDic)mHunterWaitData.Clone();
                evilClone = (EvilDataDic)mEvilData.Clone();
                raidClone = (RaidData)mRaidData.Clone();
                gearClone = (GearDataDic)mGearData.Clone();
                itemClone = (ItemDataDic)mItemData.Clone();
                userClone = (UserData)mUserData.Clone();
                buffClone = (BuffManageDic)mBuffManageData.Clone();
                consumClone = (ConsumDataDic)mConsumData.Clone();
                buildClone = (BuildingDataDic)BuildManager.getInstance().mBuildData.Clone();
            }
            catch (Exception) {
                hunterClone = null;
                hunterWaitClone = null;
                evilClone = null;
                raidClone = null;
                gearClone = null;
                itemClone = null;
                userClone = null;
                buffClone = null;
                consumClone = null;
                buildClone = null;
            }

            ThreadSaveString(hunterClone, PrefData.EDATA_HUNTER_DATA);
            ThreadSaveString(hunterWaitClone, PrefData.EDATA_HUNTER_WAIT_DATA);
            ThreadSaveString(evilClone, PrefData.EDATA_EVIL_DATA);
            ThreadSaveString(raidClone, PrefData.EDATA_RAID_DATA);
            ThreadSaveString(gearClone, PrefData.EDATA_GEAR_DATA);
            ThreadSaveString(itemClone, PrefData.EDATA_ITEM_DATA);
            ThreadSaveString(userClone, PrefData.EDATA_USER_DATA);
            ThreadSaveString(buffClone, PrefData.EDATA_BUFF_DATA);
            ThreadSaveString(consumClone, PrefData.EDATA_CONSUM_DATA);
            ThreadSaveString(buildClone, PrefData.EDATA_BUILD_DATA);

            // Commits only when every slot serialized in this pass, so the prefs never get a mix
            // of fresh and failed slots from it.
            if (mSaveData.data[PrefData.EDATA_HUNTER_DATA].action &&
                mSaveData.data[PrefData.EDATA_HUNTER_WAIT_DATA].action &&
                mSaveData.data[PrefData.EDATA_EVIL_DATA].action &&
                mSaveData.data[PrefData.EDATA_RAID_DATA].action &&
                mSaveData.data[PrefData.EDATA_GEAR_DATA].action &&
                mSaveData.data[PrefData.EDATA_ITEM_DATA].action &&
                mSaveData.data[PrefData.EDATA_USER_DATA].action &&
                mSaveData.data[PrefData.EDATA_BUFF_DATA].action &&
                mSaveData.data[PrefData.EDATA_CONSUM_DATA].action &&
                mSaveData.data[PrefData.EDATA_BUILD_DATA].action) {
                
                // action is reset to false so the next save has to prove each slot again.
                foreach (KeyValuePair<string, SaveData> d in mSaveData.data) {
                    mSaveData.data[d.Key].action = false;
                    mSaveData.data[d.Key].clear = true;
                    ObscuredPrefs.SetString(d.Key, mSaveData.data[d.Key].data);
                }
                ObscuredPrefs.Save();

                SeldenixLog.Log("저장 성공");
                result(true);
            }
            else {
                SeldenixLog.Log("저장 실패");
                result(false);
            }
        }
        catch (Exception) {
            SeldenixLog.Log("저장 실패");
            result(false);
        }
        finally {
            Saving = false;
        }
    }

    /// <summary>
    /// Public entry point for saving. The callback receives true only after the prefs were written
    /// and flushed. During an auto-save the request waits in WaitSave, so the callback can arrive
    /// on a later frame.
    /// </summary>
    public void Save(Action<bool> result) {
        if (AutoSaveIng) {
            StartCoroutine(WaitSave(result));
        }
        else {
            SaveAction(result);
        }
    }

    /// <summary>
    /// Waits 5 seconds, then saves every 5 seconds. Each cycle snapshots the data on the main
    /// thread, serializes it on a new worker thread, and then, if all checked slots succeeded,
    /// writes them to ObscuredPrefs. A cycle is skipped, with a log line, while SaveAction is
    /// running.
    /// </summary>
    private IEnumerator AutoSave() {
        SeldenixLog.Log("자동저장 시작!");
        yield return new WaitForSeconds(5f);
        while (true) {
            if (!Saving) {
                AutoSaveIng = true;
                mSaveData.data[PrefData.EDATA_HUNTER_DATA].clear = false;
                mSaveData.data[PrefData.EDATA_EVIL_DATA].clear = false;
                mSaveData.data[PrefData.EDATA_RAID_DATA].clear = false;
                mSaveData.data[PrefData.EDATA_GEAR_DATA].clear = false;
                mSaveData.data[PrefData.EDATA_ITEM_DATA].clear = false;
                mSaveData.data[PrefData.EDATA_USER_DATA].clear = false;
                mSaveData.data[PrefData.EDATA_BUFF_DATA].clear = false;
                mSaveData.data[PrefData.EDATA_CONSUM_DATA].clear = false;
                mSaveData.data[PrefData.EDATA_BUILD_DATA].clear = false;

                // Snapshots are taken before the thread starts, so the worker never reads the live
                // containers.
                CloneSaveData();
                var autoSaveThread = new Thread(() => {
                    ThreadSave();
                });
                autoSaveThread.Start();
                // Yields every frame until the worker thread reaches Stopped. The slot results are
                // read only after that.
                while (autoSaveThread != null && autoSaveThread.ThreadState != ThreadState.Stopped) {
                    yield return null;
                }
                autoSaveThread = null;

                if (mSaveData.data[PrefData.EDATA_HUNTER_DATA].action &&
                mSaveData.data[PrefData.EDATA_EVIL_DATA].action &&
                mSaveData.data[PrefData.EDATA_RAID_DATA].action &&
                mSaveData.data[PrefData.EDATA_GEAR_DATA].action &&
                mSaveData.data[PrefData.EDATA_ITEM_DATA].action &&
                mSaveData.data[PrefData.EDATA_USER_DATA].action &&
                mSaveData.data[PrefData.EDATA_BUFF_DATA].action &&
                mSaveData.data[PrefData.EDATA_CONSUM_DATA].action &&
                mSaveData.data[PrefData.EDATA_BUILD_DATA].action) {
                    foreach (KeyValuePair<string, SaveData> d in mSaveData.data) {
                        mSaveData.data[d.Key].action = false;
                        mSaveData.data[d.Key].clear = true;
                        ObscuredPrefs.SetString(d.Key, mSaveData.data[d.Key].data);
                    }
                    // The flush to disk happens only while the coroutine handle is still set.
                    if (SaveRoutine != null)
                        ObscuredPrefs.Save();
                }
                else {
                    SeldenixLog.Log("자동저장 실패");
                }
                // Lowering the flag lets a manual save that is waiting in WaitSave proceed.
                AutoSaveIng = false;
            }
            else {
                SeldenixLog.Log("자동저장 보류 - 저장 진행중");
            }
            yield return new WaitForSeconds(5f);
        }
    }

    /// <summary>
    /// When the app goes to the background, the game clock is stored in user data so InitServer can
    /// later measure the time away, the camera position is saved, and a backup is uploaded through
    /// SaveDataBackendJsonProcess. When it returns, InitServer(false) resyncs the date and credits
    /// offline elementals without rerunning GameStart or Time. AppOnCheck makes the resume branch
    /// run only after a pause was seen.
    /// </summary>
    private void OnApplicationPause(bool flag) {
        if (flag) {
            AppOnCheck = true;
            mUserData.NowDate = NowDate.ToString();

            if (mMainCameraPos != null && cameraTrs != null) {
                mMainCameraPos.dic["pos"] = cameraTrs.position;
                PrefUtility.setPrefObj(PrefData.EDATA_MAINCAMERA_DATA, mMainCameraPos);
            }

            SaveDataBackendJsonProcess();
            HistoryFile.Log("History", "앱을 내림");
        }
        else {
            if (AppOnCheck) {
                AppOnCheck = false;
                HistoryFile.Log("History", "앱을 올림");
                InitServer(false);
            }
        }
    }

    public void StageLevelChange() {
        UiClickSoundPlay();
        MenuAllClose();
        mLevelChangePop.PopupShow();
    }

    /// <summary>
    /// mStageLevel indexes the stage icon array directly, so it must stay within that array's
    /// range.
    /// </summary>
    public void StageLevelIcon() {
        mStageLevelIcon.sprite = ImageManager.getInstance().mStageLevelIcon[(int)mUserData.mStageLevel];
    }

    /// <summary>
    /// Announces a new hunter and shows the focus camera for five seconds, following that hunter.
    /// LateUpdate tracks the target while mFirstVisitMent is set. A repeat call restarts the
    /// five-second timer. The camera is not switched on in unit focus mode.
    /// </summary>
    public void CameraFocusingShow(HunterCtrl target) {
        mFocusTargetUnit = target;
        mFirstVisitMent = true;
        mToastMsg.Show("새로운 헌터가 등장했습니다.", 2f);

        getInstance().InitFocusCameraPosition();

        if (!mCameraUnitFocusMode) {
            focusCamera.gameObject.SetActive(true);
            Tip.SetActive(false);
            if (CameraFocusingRoutine != null) {
                StopCoroutine(CameraFocusingRoutine);
                CameraFocusingRoutine = null;
            }
            CameraFocusingRoutine = StartCoroutine(CameraFocusingHide());
        }
    }

    private IEnumerator CameraFocusingHide() {
        yield return new WaitForSeconds(5f);
        mFirstVisitMent = false;
        focusCamera.gameObject.SetActive(false);
        Tip.SetActive(true);
        CameraFocusingRoutine = null;
    }

    /// <summary>
    /// Places the focus mask over one of two anchors, depending on whether any menu is open. It
    /// then converts the mask's rect and position into a normalized viewport rect for focusCamera,
    /// so the camera draws inside the mask.
    /// </summary>
    public void InitFocusCameraPosition() {
        bool menuYn = false;
        for (int i = 0; i < mMenuGroup.Length; i++) {
            if (mMenuGroup[i].activeInHierarchy) {
                menuYn = true;
                break;
            }
        }

        if (menuYn) {
            FocusMask.transform.position = FocusTran02.gameObject.transform.position;
        }
        else {
            FocusMask.transform.position = FocusTran01.gameObject.transform.position;
        }

        // Full canvas size from the upper extent divided by the pivot. With a centered pivot, yMax
        // is half the height, and dividing by 0.5 doubles it back.
        float uiCanvasMaxY = UiCanvasTran.rect.yMax * (1 / UiCanvasTran.pivot.y);
        float uiCanvasMaxX = UiCanvasTran.rect.xMax * (1 / UiCanvasTran.pivot.x);
        
        // Viewport size as a fraction of the canvas; this reduces to mask yMax / canvas height,
        // and likewise for x.
        float subRectY = 1 - ((uiCanvasMaxY - FocusMaskTran.rect.yMax) / uiCanvasMaxY);
        float subRectX = 1 - ((uiCanvasMaxX - FocusMaskTran.rect.xMax) / uiCanvasMaxX);

        float subPosY = FocusMaskTran.localPosition.y - UiCanvasTran.rect.yMax;
        float subPosX = FocusMaskTran.localPosition.x - UiCanvasTran.rect.xMax;

        // Viewport origin is 1 + (mask local y − half height) / height. For example, take a canvas
        // 1920 high with a centered pivot and a mask at local y 480 with yMax 200: uiCanvasMaxY is
        // 1920, subRectY is about 0.104, subPosY is −480, and topPosY is 0.75.
        float topPosY = 1 + subPosY / uiCanvasMaxY;
        float topPosX = 1 + subPosX / uiCanvasMaxX;
        
        focusCamera.rect = new Rect(topPosX, topPosY, subRectX, subRectY);
    }

    /// <summary>
    /// Game clock loop, resumed every physics step. It adds the frame delta to timeData.second and
    /// runs one tick whenever the whole-second part grows; a long frame still gives only one tick.
    /// In order, a tick advances the counters, then handles value pack expiry, scroll buffs, hunter
    /// entry, monster respawn, the difficulty cooldown, the boss horn, and boss phases, and finally
    /// raises mTimeMessage. Most stages have their own try block, so one failing stage does not
    /// skip the rest.
    /// </summary>
    private IEnumerator Time() {
        SeldenixLog.Log("Time Start");
        StringBuilder sb = new StringBuilder();
        StringBuilder bossModeText = new StringBuilder();

        while (true) {
            backupTime = mUserData.timeData.second;
            mUserData.timeData.second += UnityEngine.Time.deltaTime;

            if ((int)backupTime < (int)mUserData.timeData.second) {
                ElapTime++;
                mUserData.timeData.totalSecond++;
                // timeData.second wraps at 86400 seconds, one day, and increments day. totalSecond
                // keeps counting and is the base for every end time compared below.
                if (mUserData.timeData.second >= 86400f) {
                    mUserData.timeData.day++;
                    mUserData.timeData.second = 0;
                }

                // A value of −1 means the timer is idle; any other value counts up once per tick.
                if (mUserData.timeData.levelChangeSecond != -1) {
                    mUserData.timeData.levelChangeSecond++;
                }

                if (mUserData.timeData.bossModeSecond != -1) {
                    mUserData.timeData.bossModeSecond++;
                }

                NowDate = NowDate.AddSeconds(1);

                // The value pack ends once the clock passes valuePackEndDate. Because valuePack is
                // cleared in the same step, the end toast appears only once.
                if (mUserData.valuePack) {
                    if (DateTime.Compare(NowDate, Convert.ToDateTime(mUserData.valuePackEndDate)) > 0) {
                        mUserData.valuePack = false;
                        ValuePack.SetActive(false);
                        mToastMsg.Show("프리미엄이 종료되었습니다.", 2f);
                    }
                    else {
                        ValuePack.SetActive(true);
                    }
                }
                else {
                    if (ValuePack.activeSelf) {
                        ValuePack.SetActive(false);
                    }
                }

                try {
                    // Each scroll buff is active while totalSecond is below its end second. The
                    // end toast appears only if the icon was still showing, so loading a save
                    // after expiry stays silent.
                    if (mUserData.timeData.totalSecond >= mUserData.timeData.expScrollSecond) {
                        if (BuffIcon[4].activeSelf) {
                            getInstance().mToastMsg.Show("경험치 버프스크롤의 효과가 끝났습니다.", 5);
                            BuffIcon[4].SetActive(false);
                        }
                        mUserData.timeData.expScroll = false;
                    }
                    else {
                        if (!BuffIcon[4].activeSelf) {
                            BuffIcon[4].SetActive(true);
                        }
                        mUserData.timeData.expScroll = true;
                    }

                    if (mUserData.timeData.totalSecond >= mUserData.timeData.itemScrollSecond) {
                        if (BuffIcon[5].activeSelf) {
                            getInstance().mToastMsg.Show("아이템 드랍스크롤의 효과가 끝났습니다.", 5);
                            BuffIcon[5].SetActive(false);
                        }
                        mUserData.timeData.itemScroll = false;
                    }
                    else {
                        if (!BuffIcon[5].activeSelf) {
                            BuffIcon[5].SetActive(true);
                        }
                        mUserData.timeData.itemScroll = true;
                    }
                }
                catch (Exception) {

                }

                /**************************************************************************
                                                  헌터생성 타이머
                 **************************************************************************/
                try {
                    // While below capacity, a waiting hunter enters first, one per tick: whichever
                    // key the dictionary enumerates first. The creation countdown runs only when
                    // nobody is waiting.
                    if (mHunterData.data.Count < (int)HunterMaxNumber) {
                        // 대기 헌터 처리
                        if (getInstance().mHunterWaitData.data.Count > 0) {
                            string dicIndex = null;
                            foreach (KeyValuePair<string, HunterData> d in getInstance().mHunterWaitData.data) {
                                dicIndex = d.Key;
                                break;
                            }
                            if (dicIndex != null) {
                                HunterManager.getInstance().AddWaitHunter(dicIndex);
                            }
                        }
                        // 헌터 생성
                        else {
                            if (getInstance().mUserData.timeData.hunterCreateSecond - mUserData.timeData.totalSecond > 0) {
                                // A DateTime tick is 100 ns, so seconds × 10,000,000 builds a time
                                // whose minute and second fields format the countdown. For
                                // example, 125 seconds prints minute 02 and second 05.
                                mHunterCreateTimer.text = new DateTime((long)(getInstance().mUserData.timeData.hunterCreateSecond - mUserData.timeData.totalSecond) * 10000000).ToString("mm분 ss초");
                            }
                            else {
                                // When the countdown reaches zero or below, HunterManager creates
                                // a hunter and is expected to move hunterCreateSecond forward.
                                HunterManager.getInstance().HunterTimerCreate();
                            }
                        }
                    }
                    else {
                        mHunterCreateTimer.text = "정원이 가득참";
                    }
                }
                catch (Exception) {

                }

                try {
                    // Counts live evils in each hunting area. An area then spawns at most one evil
                    // per tick, and only while it is below its respawn count and its respawn time
                    // has arrived.
                    Arena01MonsterCount = 0;
                    Arena02MonsterCount = 0;
                    Arena03MonsterCount = 0;
                    foreach (KeyValuePair<string, EvilCtrl> e in mEvilCtrl) {
                        if ((int)e.Value.getEvilData().areaIndex == ConstantData.AREA_HUNTING1_IDX) {
                            Arena01MonsterCount++;
                        }
                        if ((int)e.Value.getEvilData().areaIndex == ConstantData.AREA_HUNTING2_IDX) {
                            Arena02MonsterCount++;
                        }
                        if ((int)e.Value.getEvilData().areaIndex == ConstantData.AREA_HUNTING3_IDX) {
                            Arena03MonsterCount++;
                        }
                    }
                    if (Arena01MonsterCount < mUserData.MonsterZoneRespawnCount01 && mUserData.timeData.totalSecond >= mUserData.MonsterRespawnTime01) {
                        HunterManager.getInstance().EvilCreate(0);
                    }

                    if (Arena02MonsterCount < mUserData.MonsterZoneRespawnCount02 && mUserData.timeData.totalSecond >= mUserData.MonsterRespawnTime02) {
                        HunterManager.getInstance().EvilCreate(1);
                    }
                    
                    if (Arena03MonsterCount < mUserData.MonsterZoneRespawnCount03 && mUserData.timeData.totalSecond >= mUserData.MonsterRespawnTime03) {
                        HunterManager.getInstance().EvilCreate(2);
                    }
                }
                catch (Exception) {

                }
                /**************************************************************************
                                                 난이도변경  타이머
                 **************************************************************************/

                if (mUserData.timeData.levelChangeSecond != -1) {
                    // Config entry 146 is read as the difficulty-change cooldown in seconds. The
                    // label shows the time left, and the timer goes idle (−1) once
                    // levelChangeSecond reaches the cooldown. An error also sets it idle.
                    float levelChangeWaitSeconds = (int)DataManager.getInstance().mAdminOrganizeData[146].value;
                    try {
                        mLevelChangeTimer.text = new DateTime((long)(levelChangeWaitSeconds - mUserData.timeData.levelChangeSecond) * 10000000).ToString("mm:ss");
                        mLevelChangeTimer.gameObject.transform.localScale = new Vector3(1f, 1f, 1f);
                        if (mUserData.timeData.levelChangeSecond >= levelChangeWaitSeconds) {
                            mUserData.timeData.levelChangeSecond = -1;
                        }
                    }
                    catch (Exception) {
                        mUserData.timeData.levelChangeSecond = -1;
                    }
                }
                else {
                    mLevelChangeTimer.text = "DIFFICULTY";
                    mLevelChangeTimer.gameObject.transform.localScale = new Vector3(0.9f, 1f, 1f);
                }

                // Outside boss mode, shows the horn countdown until bossScrollSecond. When it
                // expires, the border is hidden and the start prompt is written once.
                if (!mUserData.bossMode) {
                    if (mUserData.timeData.bossScrollSecond > mUserData.timeData.totalSecond) {
                        mBossScrollText.text = new DateTime((long)(mUserData.timeData.bossScrollSecond - mUserData.timeData.totalSecond) * 10000000).ToString("mm:ss");
                        if (!BossScrollBorder.activeSelf) {
                            BossScrollBorder.SetActive(true);
                        }
                    }
                    else {
                        if (BossScrollBorder.activeSelf) {
                            mBossModeTimer.text = "<color='#E1AE68'>보스전</color>\n시작하기";
                            BossScrollBorder.SetActive(false);
                        }
                    }
                }

                // Config entries 147, 148 and 149 are read as the fight, ready and rage durations
                // in seconds.
                if (mUserData.timeData.bossModeSecond != -1) {
                    float bossFightSeconds = (int)DataManager.getInstance().mAdminOrganizeData[147].value;
                    float bossReadySeconds = (int)DataManager.getInstance().mAdminOrganizeData[148].value;
                    float bossRageSeconds = (int)DataManager.getInstance().mAdminOrganizeData[149].value;
                    try {
                        bossModeText = new StringBuilder();
                        // Checked from the latest phase down: second ≥ ready + fight is rage
                        // (Post), second ≥ ready is the fight (Ing), and anything lower is
                        // readying (Pre). With ready 60, fight 300 and rage 120: second 30 shows
                        // 00:30 until the start; second 100 shows 06:20 (480 − 100) left; second
                        // 400 is rage; second 480 ends the fight.
                        if (mUserData.timeData.bossModeSecond >= bossReadySeconds + bossFightSeconds) {
                            if (BossTime != BossMode.Post) {
                                BossTime = BossMode.Post;
                                getInstance().mToastMsg.ShowBossMode("<color='#CD0000'>필드보스 광폭화!</color>", "필드보스가 폭주해 어마어마하게 강력해졌습니다.", 5f);
                                getInstance().mChattingInfo.InsertChat("<color='#CD0000'>필드보스가 폭주해 어마어마하게 강력해졌습니다.</color>");
                                // On entering rage, every type-3 evil receives BossPost.
                                foreach (KeyValuePair<string, EvilCtrl> eceKey in mEvilCtrl) {
                                    if ((int)eceKey.Value.getEvilData().evilType == 3) {
                                        eceKey.Value.BossPost();
                                    }
                                }
                            }
                            
                            bossModeText.Append("<color='#CD3C3C'>광폭중");
                            bossModeText.Append("</color>\n");
                            bossModeText.Append(new DateTime((long)(bossReadySeconds + bossFightSeconds + bossRageSeconds - getInstance().mUserData.timeData.bossModeSecond) * 10000000).ToString("mm:ss"));
                        }
                        else if (mUserData.timeData.bossModeSecond >= bossReadySeconds) {
                            if (BossTime != BossMode.Ing) {
                                BossTime = BossMode.Ing;
                                bool haveBoss = false;
                                getInstance().mToastMsg.ShowBossMode("<color='#6495ED'>필드보스 등장!</color>", "헌터들이 협동하여 필드보스를 공격하기 시작합니다.", 5f);
                                getInstance().mChattingInfo.InsertChat("<color='#6495ED'>헌터들이 협동하여 필드보스를 공격하기 시작합니다.</color>");
                                // The boss for the current stage is spawned only if BossCreate is
                                // false and no type-3 evil already exists.
                                foreach (KeyValuePair<string, EvilCtrl> eceKey in mEvilCtrl) {
                                    if ((int)eceKey.Value.getEvilData().evilType == 3) {
                                        haveBoss = true;
                                    }
                                }
                                if (!BossCreate && !haveBoss) {
                                    HunterManager.getInstance().BossCreate(mUserData.mStageLevel);
                                }
                            }
                            
                            bossModeText.Append("<color='#6E9FED'>진행중");
                            bossModeText.Append("</color>\n");
                            bossModeText.Append(new DateTime((long)(bossReadySeconds + bossFightSeconds + bossRageSeconds - getInstance().mUserData.timeData.bossModeSecond) * 10000000).ToString("mm:ss"));
                        }
                        else {
                            if (BossTime != BossMode.Pre) {
                                BossTime = BossMode.Pre;
                            }

                            bossModeText.Append("<color='#2ABCB4'>준비중");
                            bossModeText.Append("</color>\n");
                            bossModeText.Append(new DateTime((long)(bossReadySeconds - getInstance().mUserData.timeData.bossModeSecond) * 10000000).ToString("mm:ss"));
                        }
                        mBossModeTimer.text = bossModeText.ToString();

                        // Running out of time fails the fight. An exception anywhere in the boss
                        // block also ends boss mode, so it does not stay running.
                        if (getInstance().mUserData.timeData.bossModeSecond >= bossReadySeconds + bossFightSeconds + bossRageSeconds) {
                            getInstance().mToastMsg.ShowBossMode("<color='#CD0000'>필드보스 섬멸전 실패</color>", "제한시간동안 필드보스를 처치하지 못했습니다.", 5f);
                            getInstance().mChattingInfo.InsertChat("<color='#CD0000'>제한시간동안 필드보스를 처치하지 못했습니다.</color>");
                            BossModeEnd();
                        }
                    }
                    catch (Exception e) {
                        SeldenixLog.Log("보스모드 에러 : " + e.ToString());
                        BossModeEnd();
                    }
                }

                // Observer errors are logged and do not stop the clock.
                try {
                    if (mTimeMessage != null) {
                        mTimeMessage();
                    }
                }
                catch (Exception e) {
                    SeldenixLog.Log("메시지 호출 에러 : " + e.ToString());
                }
            }
            // Resumes every physics step. The whole-second test above keeps the tick rate
            // independent of the physics rate.
            yield return new WaitForFixedUpdate();
        }
    }

    public GameObject Tip;
    /// <summary>
    /// Acts only while boss mode is on. It stops the red overlay pulse, resets the overlay to
    /// black, and starts a 1200-second (20:00) horn cooldown. It also records the result in
    /// PrevBossSucess, clears the boss timers and flags, and calls BossDelete on every evil. SetBgm
    /// then fades back to the raid or main track.
    /// </summary>
    public void BossModeEnd(bool sucess = false) {        
        if (mUserData.bossMode) {
            if (OverlayRoutine != null) {
                StopCoroutine(OverlayRoutine);
            }
            Overlay.color = new Color32(0, 0, 0, 255);
            mUserData.timeData.bossScrollSecond = mUserData.timeData.totalSecond + 1200;
            mBossScrollText.text = "20:00";
            PrevBossSucess = sucess;
            mUserData.timeData.bossModeSecond = -1;
            mUserData.bossMode = false;
            mUserData.bossServantCount = 0;
            BossTime = BossMode.Pre;
            BossCreate = false;
            mBossModeTimer.text = "<color='#E1AE68'>뿔피리</color>\n생성중";
            getInstance().BossBack.SetActive(false);
            foreach (KeyValuePair<string, EvilCtrl> eceKey in mEvilCtrl) {
                eceKey.Value.BossDelete();
            }
            BossScrollBorder.SetActive(true);

            SetBgm();
        }
    }

    /// <summary>
    /// Runs after units move, so the cameras follow final positions. The focus camera tracks the
    /// new hunter 0.18 higher; the main camera tracks the selected unit 0.05 lower at z −1.
    /// </summary>
    private void LateUpdate() {
        if (mFirstVisitMent) {
            mFocusCameraTrs.position = new Vector3(mFocusTargetUnit.mTransform.position.x, mFocusTargetUnit.mTransform.position.y + 0.18f, 0);
        }

        if (mCameraUnitFocusMode && mCurrentSelectUnit != null) {
            cameraTrs.position = new Vector3(mCurrentSelectUnit.transform.position.x, mCurrentSelectUnit.transform.position.y - 0.05f, -1);
        }

        // Escape closes the newest popup. With no popup open, Android shows exit popup 9 and other
        // platforms do nothing.
        if (Input.GetKeyUp(KeyCode.Escape)) {
            if (mPopupFunction.Count > 0) {
                mPopupFunction[mPopupFunction.Count - 1].ClosePopup();
            }
            else {
                if (Application.platform == RuntimePlatform.Android) {
                    mNotiPop.PopupShow(9);
                }
            }
        }
    }

    /// <summary>
    /// Seconds since the Unix epoch, with both sides converted to local time, minus a fixed
    /// 1,400,000,000. For example, 1,500,000,000 seconds returns 100,000,000.
    /// </summary>
    public int GetNowIndex() {
        TimeSpan ts = DateTime.Now.ToLocalTime() - new DateTime(1970, 1, 1, 0, 0, 0, 0).ToLocalTime();
        int unixTime = (int)ts.TotalSeconds;

        return unixTime - 1400000000;
    }

    #region UpdateUi
    /// <summary>
    /// Writes the real values straight to the top bar and sets the shown values to match, so
    /// ShowCount has nothing left to animate. It also refreshes the hunter count label.
    /// </summary>
    public void TopUiUpdate() {
        mGoldText.text = string.Format("{0:#,##0}", mUserData.gold);
        mCashText.text = string.Format("{0:#,##0}", mUserData.cash);
        StringBuilder sbEle = new StringBuilder(string.Format("{0:#,##0}", mUserData.elemental));
        sbEle.Append("/");
        sbEle.Append((int)ConstantData.ELEMENTAL_MAX_COUNT);
        mEleText.text = sbEle.ToString();
        CurrentShowGold = (int)mUserData.gold;
        CurrentShowCash = (int)mUserData.cash;
        CurrentShowEle = (int)mUserData.elemental;
        initHunterNumber();
    }

    /// <summary>
    /// Recomputes capacity and shows count/max. The text is red when the hunter count is above
    /// capacity.
    /// </summary>
    public void initHunterNumber() {
        HunterMaxNumber = getMaxHunterNumber();
        StringBuilder sb = new StringBuilder();
        if(mHunterData.data.Count > (int)HunterMaxNumber) {
            sb.Append("<color='#EB5050'>");
        }
        sb.Append(mHunterData.data.Count);
        sb.Append("/");
        sb.Append((int)HunterMaxNumber);

        if (mHunterData.data.Count > (int)HunterMaxNumber) {
            sb.Append("</color>");
        }
        HunterNumber.text = sb.ToString();
    }

    /// <summary>
    /// Returns true while there is room for at least one more hunter.
    /// </summary>
    public bool IsHunterCount() {
        if (mHunterData.data.Count >= (int)HunterMaxNumber) {
            return false;
        }
        return true;
    }

    /// <summary>
    /// Base capacity from ConstantData plus the house bonus.
    /// </summary>
    public int getMaxHunterNumber() {
        return ConstantData.HUNTER_MAX + getAddHunterNumber();
    }

    /// <summary>
    /// Bonus of two per level of the first house found; a level 3 house gives +6. Further houses
    /// are not added, and with no house the bonus is 0.
    /// </summary>
    public int getAddHunterNumber() {
        foreach (KeyValuePair<string, BuildingParent> build1Key in BuildManager.getInstance().mBuildData.data) {
            foreach (KeyValuePair<string, BuildingData> build2Key in build1Key.Value.value) {
                if ((int)build2Key.Value.buildingIndex == ConstantData.BUILD_HOUSE_IDX) {
                    return (int)build2Key.Value.buildingLevel * 2;
                }
            }
        }
        return 0;
    }

    /// <summary>
    /// Raycasts the current mouse or touch position through every raycaster of the current
    /// EventSystem. Any hit means the pointer is over UI.
    /// </summary>
    public bool IsPointerOverUIObject() {
        PointerEventData eventDataCurrentPosition = new PointerEventData(EventSystem.current);
        eventDataCurrentPosition.position = new Vector2(Input.mousePosition.x, Input.mousePosition.y);
        List<RaycastResult> results = new List<RaycastResult>();
        EventSystem.current.RaycastAll(eventDataCurrentPosition, results);
        return results.Count > 0;
    }
    #endregion

    /// <summary>
    /// Loads the saved user data, or builds a new profile with starting values and the device id as
    /// its user code. Both paths then refresh the monster respawn settings. They also add a blank
    /// achievement record for each admin achievement the profile lacks, so PlusAchieveData can find
    /// one for every index.
    /// </summary>
    public void getUserData() {
        UserData prefUserData = (UserData)PrefUtility.getPrefObj(PrefData.EDATA_USER_DATA);
        if (prefUserData == null) {
            mUserData = new UserData();
            mUserData.userCode = SystemInfo.deviceUniqueIdentifier;
            mUserData.timeData = new TimeData();
            if (UseAlternateAmounts) {
                mUserData.gold = 3000;
                mUserData.cash = 0;
            }
            else {
                mUserData.gold = 3000;
                mUserData.cash = 0;
            }
            mUserData.timeData.expScrollSecond = 0;
            mUserData.timeData.itemScrollSecond = 0;
            mUserData.mAutoPercent01 = 60;
            mUserData.mAutoPercent02 = 60;
            mUserData.mAutoPercent03 = 60;
            mUserData.mAutoPercent04 = 60;
            mUserData.autoPotion01 = true;
            mUserData.autoPotion02 = true;
            mUserData.autoPotion03 = true;
            mUserData.elemental = 0;
            mUserData.bossMode = false;
            mUserData.mNextClearRaidLevel = 0;
            mUserData.attendCount = 0;
            // A name handed over in TempNpcName becomes the hero name; a null or empty one falls
            // back to a fixed name.
            if (TempNpcName == null || TempNpcName.Equals(string.Empty)) {
                mUserData.heroName = "촌장";
            }
            else {
                mUserData.heroName = TempNpcName;
            }
            mUserData.heroType = TempNpcType;
            mUserData.MonsterCountType01 = 0;
            mUserData.MonsterCountType02 = 0;
            mUserData.MonsterCountType03 = 0;

            // Random.Range with int bounds excludes its maximum, so the +1 makes config entry 139
            // reachable. For example, bounds 3 and 5 give 3, 4 or 5.
            mUserData.MonsterMiddleBossCount01 = UnityEngine.Random.Range((int)DataManager.getInstance().mAdminOrganizeData[138].value, (int)DataManager.getInstance().mAdminOrganizeData[139].value + 1);
            mUserData.MonsterMiddleBossCount02 = UnityEngine.Random.Range((int)DataManager.getInstance().mAdminOrganizeData[138].value, (int)DataManager.getInstance().mAdminOrganizeData[139].value + 1);
            mUserData.MonsterMiddleBossCount03 = UnityEngine.Random.Range((int)DataManager.getInstance().mAdminOrganizeData[138].value, (int)DataManager.getInstance().mAdminOrganizeData[139].value + 1);

            // Both timers start idle (−1).
            mUserData.timeData.levelChangeSecond = -1;
            mUserData.timeData.bossModeSecond = -1;
            mUserData.NewUserAchieveReward = false;

            // The creation second equals totalSecond, so the Time loop creates the first hunter on
            // its first tick.
            mUserData.timeData.hunterCreateSecond = getInstance().mUserData.timeData.totalSecond;
        }
        else {
            mUserData = prefUserData;
            // Saves that have no user code get the device id.
            if (mUserData.userCode == null) {
                mUserData.userCode = SystemInfo.deviceUniqueIdentifier;
            }
        }
        InitMonsterRespawnType();

        for (int i = 0; i < DataManager.getInstance().mAdminAchieveData.Length; i++) {
            if (!mUserData.UserAchieveData.ContainsKey(DataManager.getInstance().mAdminAchieveData[i].index.ToString())) {
                UserAchieveData temp = new UserAchieveData();
                mUserData.UserAchieveData.Add(DataManager.getInstance().mAdminAchieveData[i].index.ToString(), temp);
            }
        }
    }

    public void setUserData() {
        PrefUtility.setPrefObj(PrefData.EDATA_USER_DATA, mUserData);
    }

    public void getGearData() {
        GearDataDic gearData = (GearDataDic)PrefUtility.getPrefObj(PrefData.EDATA_GEAR_DATA);
        if (gearData == null) {
            mGearData = new GearDataDic();
        }
        else {
            mGearData = gearData;
        }
    }

    public void setGearData() {
        PrefUtility.setPrefObj(PrefData.EDATA_GEAR_DATA, mGearData);
    }

    /// <summary>
    /// BuffLoad runs after the buff data is in place.
    /// </summary>
    public void getBuffData() {
        BuffManageDic buffData = (BuffManageDic)PrefUtility.getPrefObj(PrefData.EDATA_BUFF_DATA);
        if (buffData == null) {
            mBuffManageData = new BuffManageDic();
        }
        else {
            mBuffManageData = buffData;
        }
        BuffManager.getInstance().BuffLoad();
    }

    /// <summary>
    /// Only checks that a saved hunter entry exists; the loaded object is not kept here. UnitLoad
    /// is then called to restore the hunter units.
    /// </summary>
    public void getHunterData() {
        HunterDataDic hunterData = (HunterDataDic)PrefUtility.getPrefObj(PrefData.EDATA_HUNTER_DATA);
        if (hunterData != null) {
            HunterManager.getInstance().UnitLoad();
        }
    }

    /// <summary>
    /// Without a saved list, the empty one created in Awake is kept.
    /// </summary>
    public void getHunterWaitData() {
        HunterDataDic waitData = (HunterDataDic)PrefUtility.getPrefObj(PrefData.EDATA_HUNTER_WAIT_DATA);
        if (waitData != null) {
            getInstance().mHunterWaitData = waitData;
        }
    }

    public void getEvilData() {
        EvilDataDic evilData = (EvilDataDic)PrefUtility.getPrefObj(PrefData.EDATA_EVIL_DATA);
        if (evilData != null) {
            HunterManager.getInstance().EvilLoad();
        }
    }

    /// <summary>
    /// A hunter saved as dead, or with hp at or below 0, is revived only when its state is hunting.
    /// Every such hunter must have a controller in mHunterCtrl, because the lookup is not guarded.
    /// </summary>
    private void ReviveCheck() {
        if (mHunterData != null) {
            foreach (KeyValuePair<string, HunterData> d in mHunterData.data) {
                if (mHunterData.data[d.Key].dead || (int)mHunterData.data[d.Key].nowHp <= 0) {
                    if ((int)mHunterData.data[d.Key].state == ConstantUnitData.UNIT_FSM_HUNTING) {
                        getInstance().mHunterCtrl[d.Key].Revive(true);
                    }
                }
            }
        }
    }

    /// <summary>
    /// Spawns two NPCs, with index and type 1 and 2. NPC 1 takes the hero name, or a fallback when
    /// it is null; NPC 2 has a fixed name. Both are keyed by their index in mNpcData and mNpcCtrl
    /// and placed at fixed map cells. The chat and nickname code look up NPC 1 by the key "1".
    /// </summary>
    public void getNpcData() {
        for (int i = 1; i <= 2; i++) {
            GameObject areaHunterObj = PoolingSystem.Instance.InstantiateAPSCtrl(ConstantData.NPC_OBJ_NAME, 1, getInstance().mHunterGroup);
            areaHunterObj.transform.SetParent(getInstance().mHunterGroup.transform);
            areaHunterObj.name = ConstantData.NPC_OBJ_NAME;
            NpcData npcData = new NpcData();
            npcData.index = i;
            npcData.type = i;
            if (i == 1) {
                if (mUserData.heroName != null) {
                    npcData.title = mUserData.heroName;
                }
                else {
                    npcData.title = "촌장";
                }
            }
            else {
                npcData.title = "마을주민";
            }
            mNpcData.data.Add(npcData.index.ToString(), npcData);
            mNpcCtrl.Add(npcData.index.ToString(), areaHunterObj.GetComponent<NpcCtrl>());
            mNpcCtrl[npcData.index.ToString()].Init(npcData.index);

            if (i == 1) {
                getInstance().mNpcCtrl[npcData.index.ToString()].Respawn(ConvertUtility.convertScreenVector(24, 32));
            }
            else {
                getInstance().mNpcCtrl[npcData.index.ToString()].Respawn(ConvertUtility.convertScreenVector(30, 35));
            }
        }
        // If heroType is outside the hero sprite array, the exception is swallowed and the images
        // stay as they were.
        try {
            HeroMissionImage.sprite = ImageManager.getInstance().mHeroImage[(int)mUserData.heroType];
            HeroPattenImage.sprite = ImageManager.getInstance().mHeroImage[(int)mUserData.heroType];
        }
        catch (Exception) {

        }
    }

    /// <summary>
    /// Resets the pet stat bonuses to zero, then calls AddPetData for each owned pet. A profile
    /// with no pets first gets one of value 0 under a new index from mCreatePetCount.
    /// </summary>
    public void getPetData() {
        mUserData.mPetBloodUp = 0;
        mUserData.mPetArmorUp = 0;
        mUserData.mPetAttackUp = 0;
        if (mUserData.PetData.Count == 0) {
            mUserData.mCreatePetCount++;
            mUserData.PetData.Add(mUserData.mCreatePetCount.ToString(), 0);
        }

        foreach (KeyValuePair<string, ObscuredInt> d in mUserData.PetData) {
            PetManager.getInstance().AddPetData(d.Value);
        }
    }

    /// <summary>
    /// 레이드 데이터를 불러온다.
    /// </summary>
    public void getRaidData() {
        // Without saved raid data, the empty RaidData from Awake is kept.
        RaidData raidData = (RaidData)PrefUtility.getPrefObj(PrefData.EDATA_RAID_DATA);
        if (raidData != null) {
            mRaidData = raidData;
        }
    }

    /// <summary>
    /// 창고를 갱신한다.
    /// </summary>
    public void InitStorageRefresh() {
        // Refreshes only when the storage panel is open.
        if (getInstance().mStorageInfo.gameObject.activeSelf) {
            getInstance().mStorageInfo.RefreshStorage();
        }
    }

    /// <summary>
    /// 필요한 경험치를 반환한다.
    /// </summary>
    public ObscuredInt GetNeedExp(int revive, int level) {
        // Reads row level + 1 of the exp table. revive 0 to 4 select exp1 to exp5, and any other
        // value selects exp6. For example, revive 2 at level 9 reads exp3 of row 10.
        if (revive == 0) {
            return DataManager.getInstance().mAdminExpData[level + 1].exp1;
        }
        else if (revive == 1) {
            return DataManager.getInstance().mAdminExpData[level + 1].exp2;
        }
        else if (revive == 2) {
            return DataManager.getInstance().mAdminExpData[level + 1].exp3;
        }
        else if (revive == 3) {
            return DataManager.getInstance().mAdminExpData[level + 1].exp4;
        }
        else if (revive == 4) {
            return DataManager.getInstance().mAdminExpData[level + 1].exp5;
        }
        return DataManager.getInstance().mAdminExpData[level + 1].exp6;
    }

    /// <summary>
    /// 아이템 데이터를 불러온다.
    /// </summary>
    public void getItemData() {
        // Rebuilds the item list from the admin item table. For each index present in the save, it
        // carries over count, reservation and the new flag. Items missing from the save start at
        // zero, and saved items no longer in the table are dropped.
        ItemDataDic itemData = (ItemDataDic)PrefUtility.getPrefObj(PrefData.EDATA_ITEM_DATA);
        mItemData = new ItemDataDic();
        for(int i = 0; i < DataManager.getInstance().mAdminItemData.Length; i++) {
            ItemData savetemp = new ItemData();
            savetemp.index = DataManager.getInstance().mAdminItemData[i].index;
            if (itemData != null) {
                if (itemData.data.ContainsKey(savetemp.index.ToString())) {
                    savetemp.count = itemData.data[savetemp.index.ToString()].count;
                    savetemp.reservation = itemData.data[savetemp.index.ToString()].reservation;
                    savetemp.newCheck = itemData.data[savetemp.index.ToString()].newCheck;
                }
                else {
                    if (UseAlternateAmounts) {
                        savetemp.count = 0;
                    }
                    else {
                        savetemp.count = 0;
                    }
                    savetemp.reservation = 0;
                    savetemp.newCheck = false;
                }
            }
            else {
                if (UseAlternateAmounts) {
                    savetemp.count = 0;
                }
                else {
                    savetemp.count = 0;
                }
                savetemp.reservation = 0;
                savetemp.newCheck = false;
            }
            mItemData.data.Add(savetemp.index.ToString(), savetemp);
        }
        itemData = null;
    }

    /// <summary>
    /// Maps item type 0–5 and stage 0–4 to a fixed item index. Any other pair returns −1.
    /// </summary>
    public ObscuredInt GetStageItemIdx(ObscuredInt type, ObscuredInt stage) {
        if (type == 0) {
            if (stage == 0) {
                return 139;
            }
            else if (stage == 1) {
                return 140;
            }
            else if (stage == 2) {
                return 141;
            }
            else if (stage == 3) {
                return 142;
            }
            else if (stage == 4) {
                return 143;
            }
        }
        else if (type == 1) {
            if (stage == 0) {
                return 16;
            }
            else if (stage == 1) {
                return 17;
            }
            else if (stage == 2) {
                return 18;
            }
            else if (stage == 3) {
                return 19;
            }
            else if (stage == 4) {
                return 20;
            }
        }
        else if (type == 2) {
            if (stage == 0) {
                return 6;
            }
            else if (stage == 1) {
                return 7;
            }
            else if (stage == 2) {
                return 8;
            }
            else if (stage == 3) {
                return 9;
            }
            else if (stage == 4) {
                return 10;
            }
        }
        else if (type == 3) {
            if (stage == 0) {
                return 11;
            }
            else if (stage == 1) {
                return 12;
            }
            else if (stage == 2) {
                return 13;
            }
            else if (stage == 3) {
                return 14;
            }
            else if (stage == 4) {
                return 15;
            }
        }
        else if (type == 4) {
            if (stage == 0) {
                return 1;
            }
            else if (stage == 1) {
                return 2;
            }
            else if (stage == 2) {
                return 3;
            }
            else if (stage == 3) {
                return 4;
            }
            else if (stage == 4) {
                return 5;
            }
        }
        else if (type == 5) {
            if (stage == 0) {
                return 21;
            }
            else if (stage == 1) {
                return 22;
            }
            else if (stage == 2) {
                return 23;
            }
            else if (stage == 3) {
                return 24;
            }
            else if (stage == 4) {
                return 25;
            }
        }
        return -1;
    }

    /// <summary>
    /// 아이템 데이터를 저장한다.
    /// </summary>
    public void setItemData() {
        PrefUtility.setPrefObj(PrefData.EDATA_ITEM_DATA, mItemData);
    }

    public void getConsumData() {
        // Without saved data, a new empty container is used.
        mConsumData = (ConsumDataDic)PrefUtility.getPrefObj(PrefData.EDATA_CONSUM_DATA);
        if (mConsumData == null) {
            mConsumData = new ConsumDataDic();
        }
    }

    public void setConsumData() {
        PrefUtility.setPrefObj(PrefData.EDATA_CONSUM_DATA, mConsumData);
    }

    /// <summary>
    /// 빌드 데이터를 불러온다.
    /// </summary>
    public void getBuildData() {
        // With no saved layout, BuildManager creates the initial one, and it is written to prefs
        // at once.
        BuildingDataDic buildData = (BuildingDataDic)PrefUtility.getPrefObj(PrefData.EDATA_BUILD_DATA);
        if (buildData == null) {
            BuildManager.getInstance().initBuild();
            setBuildData();
        }
        else {
            BuildManager.getInstance().mBuildData = buildData;
        }
    }

    /// <summary>
    /// 빌드 데이터를 저장한다.
    /// </summary>
    public void setBuildData() {
        PrefUtility.setPrefObj(PrefData.EDATA_BUILD_DATA, BuildManager.getInstance().mBuildData);
    }

    /// <summary>
    /// Returns the hunter's fairy to the shop inventory, clears the slot, and refreshes the hunter
    /// and any open detail or special-storage view. Does nothing for an unknown hunter or an empty
    /// slot (0).
    /// </summary>
    public void RemoveFairy(ObscuredString hunterIndex, bool msg = true) {
        if (mHunterData.data.ContainsKey(hunterIndex) && (int)mHunterData.data[hunterIndex].fairyIndex != 0) {
            mShopPop.AddShopItem(mHunterData.data[hunterIndex].fairyIndex, 0, 1, false);
            mHunterData.data[hunterIndex].fairyIndex = 0;
            if (mHunterCtrl.ContainsKey(hunterIndex)) {
                mHunterCtrl[hunterIndex].InitFairy();
            }
            if (msg)
                mToastMsg.Show("헌터에게서 요정이 떠났습니다.", 2f);
            if (mHunterDetailPop.gameObject.activeInHierarchy) {
                mHunterDetailPop.Init(true);
            }
            if (mStorageInfo.mSpecialGroup.activeInHierarchy) {
                mStorageInfo.SpecialRefresh();
            }
        }
    }

    /// <summary>
    /// Returns the hunter's costume to the shop inventory, clears the slot, and refreshes the stats
    /// and look along with any open views. Does nothing for an unknown hunter or an empty slot (0).
    /// </summary>
    public void RemoveCostume(ObscuredString hunterIndex, bool msg = true) {
        if (mHunterData.data.ContainsKey(hunterIndex) && (int)mHunterData.data[hunterIndex].costumeIndex != 0) {
            mShopPop.AddShopItem(mHunterData.data[hunterIndex].costumeIndex, 0, 1, false);
            mHunterData.data[hunterIndex].costumeIndex = 0;
            if (mStatusData.ContainsKey(hunterIndex)) {
                mStatusData[hunterIndex].GearChange();
            }
            if (mHunterCtrl.ContainsKey(hunterIndex)) {
                mHunterCtrl[hunterIndex].Costume();
            }
            if (msg)
                mToastMsg.Show("헌터가 코스튬을 벗었습니다.", 2f);
            if (mHunterDetailPop.gameObject.activeInHierarchy) {
                mHunterDetailPop.Init(true);
            }
            if (mStorageInfo.mSpecialGroup.activeInHierarchy) {
                mStorageInfo.SpecialRefresh();
            }
        }
    }

    /// <summary>
    /// Takes count from sub-slot subIndex of shop item index when enough is held. Otherwise it
    /// shows a toast and returns false without changing anything. The shop entry must exist, or the
    /// lookup throws.
    /// </summary>
    public bool SpecialMinus(ObscuredInt index, ObscuredInt subIndex, ObscuredInt count, bool refresh = true) {
        if ((int)mUserData.ShopData[index.ToString()].Count[(int)subIndex] >= (int)count) {
            mUserData.ShopData[index.ToString()].Count[(int)subIndex] -= count;
            if (refresh) {
                mStorageInfo.SpecialRefresh();
            }
            return true;
        }
        else {
            mToastMsg.Show("해당 상품이 없습니다.", 2f);
            return false;
        }
    }

    /// <summary>
    /// After the change, InitCountCash sizes the counter step from the new gap.
    /// </summary>
    public void CashPlus(ObscuredInt count) {
        mUserData.cash += count;
        InitCountCash();
    }
    /// <summary>
    /// Refuses with a toast when cash is short. Spending exactly the amount held is allowed and
    /// leaves 0.
    /// </summary>
    public bool CashMinus(ObscuredInt count) {
        if ((int)mUserData.cash < (int)count) {
            mToastMsg.Show("<color='#EB5050'>보석이 부족합니다.</color>", 2);
            return false;
        }
        else {
            mUserData.cash -= count;
            InitCountCash();
            return true;
        }
    }

    /// <summary>
    /// The result is clamped at ELEMENTAL_MAX_COUNT, so any excess over the cap is lost.
    /// </summary>
    public void ElementalPlus(ObscuredInt count) {
        mUserData.elemental += count;
        if ((int)ConstantData.ELEMENTAL_MAX_COUNT < (int)mUserData.elemental) {
            mUserData.elemental = ConstantData.ELEMENTAL_MAX_COUNT;
        }
        InitCountEle();
    }

    /// <summary>
    /// Refuses with a toast when elementals are short. Spending exactly the amount held is allowed.
    /// </summary>
    public bool ElementalMinus(ObscuredInt count) {
        if ((int)mUserData.elemental < (int)count) {
            mToastMsg.Show("<color='#EB5050'>엘리멘탈이 부족합니다.</color>", 2);
            return false;
        }
        else {
            mUserData.elemental -= count;
            InitCountEle();
            return true;
        }
    }

    /// <summary>
    /// Stores gear in two levels: first by gear type index, then by inventory index. An inventory
    /// index that is already present keeps its existing entry, and the new data is ignored.
    /// </summary>
    public void GearAddData(GearData data) {
        if (mGearData.data.ContainsKey(data.index.ToString())) {
            if (!mGearData.data[data.index.ToString()].ContainsKey(data.inventoryIndex.ToString())) {
                mGearData.data[data.index.ToString()].Add(data.inventoryIndex.ToString(), data);
            }
        }
        else {
            Dictionary<string, GearData> temp = new Dictionary<string, GearData>();
            mGearData.data.Add(data.index.ToString(), temp);
            if (!mGearData.data[data.index.ToString()].ContainsKey(data.inventoryIndex.ToString())) {
                mGearData.data[data.index.ToString()].Add(data.inventoryIndex.ToString(), data);
            }
        }
    }

    /// <summary>
    /// Merges by index, then by level. An existing stack gains data.count; a new level stores data
    /// itself. Either way the stack is flagged new.
    /// </summary>
    public void ConsumAddData(ConsumData data) {
        if (mConsumData.data.ContainsKey(data.index.ToString())) {
            if (mConsumData.data[data.index.ToString()].ContainsKey(data.level.ToString())) {
                mConsumData.data[data.index.ToString()][data.level.ToString()].count += data.count;
                mConsumData.data[data.index.ToString()][data.level.ToString()].newCheck = true;
            }
            else {
                mConsumData.data[data.index.ToString()].Add(data.level.ToString(), data);
                mConsumData.data[data.index.ToString()][data.level.ToString()].newCheck = true;
            }
        }
        else {
            Dictionary<string, ConsumData> temp = new Dictionary<string, ConsumData>();
            mConsumData.data.Add(data.index.ToString(), temp);
            mConsumData.data[data.index.ToString()].Add(data.level.ToString(), data);
            mConsumData.data[data.index.ToString()][data.level.ToString()].newCheck = true;
        }
    }

    /// <summary>
    /// The sprite index is job × 2, plus 1 when type is not 0. Jobs other than 0 to 2 use the last
    /// pair, 6 and 7.
    /// </summary>
    public Sprite GetHunterSkillIcon(int job, int type) {
        if (job == 0) {
            if (type == 0) {
                return ImageManager.getInstance().mSkillImage[0];
            }
            return ImageManager.getInstance().mSkillImage[1];
        }
        else if (job == 1) {
            if (type == 0) {
                return ImageManager.getInstance().mSkillImage[2];
            }
            return ImageManager.getInstance().mSkillImage[3];
        }
        else if (job == 2) {
            if (type == 0) {
                return ImageManager.getInstance().mSkillImage[4];
            }
            return ImageManager.getInstance().mSkillImage[5];
        }
        if (type == 0) {
            return ImageManager.getInstance().mSkillImage[6];
        }
        return ImageManager.getInstance().mSkillImage[7];
    }

    /// <summary>
    /// Sum of the nine rank fields; the functions below grade this sum.
    /// </summary>
    public int GetHunterRating(HunterData data) {
        return (int)data.rankHp + (int)data.rankDamage + (int)data.rankArmor + (int)data.rankCritical + (int)data.rankAttackSpeed + (int)data.rankDodge + (int)data.rankHungry + (int)data.rankFeel + (int)data.rankTire;
    }

    /// <summary>
    /// Grades step every 2 points: 13 gives H, 18 or more gives L+, and anything below 2 gives N.
    /// </summary>
    public string GetHunterRating(int rating) {
        if (rating >= 18) {
            return "L+";
        }
        else if (rating >= 16) {
            return "L";
        }
        else if (rating >= 14) {
            return "H+";
        }
        else if (rating >= 12) {
            return "H";
        }
        else if (rating >= 10) {
            return "S+";
        }
        else if (rating >= 8) {
            return "S";
        }
        else if (rating >= 6) {
            return "R+";
        }
        else if (rating >= 4) {
            return "R";
        }
        else if (rating >= 2) {
            return "N+";
        }
        return "N";
    }

    public string GetHunterRatingFullName(int rating) {
        if (rating >= 18) {
            return "LEGENDARY+";
        }
        else if (rating >= 16) {
            return "LEGENDARY";
        }
        else if (rating >= 14) {
            return "HEROIC+";
        }
        else if (rating >= 12) {
            return "HEROIC";
        }
        else if (rating >= 10) {
            return "SUPERIOR+";
        }
        else if (rating >= 8) {
            return "SUPERIOR";
        }
        else if (rating >= 6) {
            return "RARE+";
        }
        else if (rating >= 4) {
            return "RARE";
        }
        else if (rating >= 2) {
            return "NORMAL+";
        }
        return "NORMAL";
    }

    /// <summary>
    /// Background bands every 4 points, each covering two of the grade steps above.
    /// </summary>
    public Sprite GetHunterBackground(int rating) {
        if (rating >= 16) {
            return ImageManager.getInstance().mHunterBackground[4];
        }
        else if (rating >= 12) {
            return ImageManager.getInstance().mHunterBackground[3];
        }
        else if (rating >= 8) {
            return ImageManager.getInstance().mHunterBackground[2];
        }
        else if (rating >= 4) {
            return ImageManager.getInstance().mHunterBackground[1];
        }
        return ImageManager.getInstance().mHunterBackground[0];
    }

    public Color GetHunterRatingColor(int rating) {
        if (rating >= 16) {
            return ConvertUtility.convertColor("#F24141", 255);
        }
        else if (rating >= 12) {
            return ConvertUtility.convertColor("#44C8E5", 255);
        }
        else if (rating >= 8) {
            return ConvertUtility.convertColor("#FFE759", 255);
        }
        else if (rating >= 4) {
            return ConvertUtility.convertColor("#A9A9FF", 255);
        }
        return ConvertUtility.convertColor("#FFFFFF", 255);
    }

    public Color GetHunterRatingOutlineColor(int rating) {
        if (rating >= 16) {
            return ConvertUtility.convertColor("#A54444", 100);
        }
        else if (rating >= 12) {
            return ConvertUtility.convertColor("#3D8594", 100);
        }
        else if (rating >= 8) {
            return ConvertUtility.convertColor("#8B5927", 100);
        }
        else if (rating >= 4) {
            return ConvertUtility.convertColor("#635996", 100);
        }
        return ConvertUtility.convertColor("#787878", 100);
    }

    /// <summary>
    /// Any type above 2 gives the fourth job.
    /// </summary>
    public string GetHunterJob(int type) {
        if (type == 0) {
            return "버서커";
        }
        else if (type == 1) {
            return "팔라딘";
        }
        else if (type == 2) {
            return "레인져";
        }
        return "소서러";
    }

    public string GetHunterJobColor(int type) {
        if (type == 0) {
            return "<color=#d26a79>버서커</color>";
        }
        else if (type == 1) {
            return "<color=#d2aa6a>팔라딘</color>";
        }
        else if (type == 2) {
            return "<color=#7cc576>레인져</color>";
        }
        return "<color=#4ec2b6>소서러</color>";
    }

    public string GetHunterJobColorCode(int type) {
        if (type == 0) {
            return "#d26a79";
        }
        else if (type == 1) {
            return "#d2aa6a";
        }
        else if (type == 2) {
            return "#7cc576";
        }
        return "#4ec2b6";
    }

    /// <summary>
    /// Job values outside 0 to 3 are shown as usable by every job.
    /// </summary>
    public string GetGearJobColor(int index, int gearIndex) {
        if ((int)DataManager.getInstance().mAdminGearData[index][gearIndex].job == 0) {
            return "<color=#d26a79>버서커 사용가능</color>";
        }
        else if ((int)DataManager.getInstance().mAdminGearData[index][gearIndex].job == 1) {
            return "<color=#d2aa6a>팔라딘 사용가능</color>";
        }
        else if ((int)DataManager.getInstance().mAdminGearData[index][gearIndex].job == 2) {
            return "<color=#7cc576>레인져 사용가능</color>";
        }
        else if ((int)DataManager.getInstance().mAdminGearData[index][gearIndex].job == 3) {
            return "<color=#4ec2b6>소서러 사용가능</color>";
        }
        return "<color=#95EC89>모두 사용가능</color>";
    }

    /// <summary>
    /// Levels are stored from 0, so level 0 is shown as Lv.1.
    /// </summary>
    public string ConsumLevelChangeString(int level) {
        return "Lv." + (level + 1);
    }

    /// <summary>
    /// Level 0 shows nothing; other levels show as +n.
    /// </summary>
    public string LevelChangeString(int level) {
        if (level == 0)
            return string.Empty;

        return "+" + level;
    }

    /// <summary>
    /// Type 0 is a weapon labeled by job, types 1 to 5 have their own labels, and anything else
    /// gets the last label.
    /// </summary>
    public string GearTypeChangeString(int type, int job) {
        if (type == 0) {
            if (job == 0) {
                return "<color=#d26a79>버서커 전용</color> - 무기류";
            }
            else if (job == 1) {
                return "<color=#d2aa6a>팔라딘 전용</color> - 무기류";
            }
            else if (job == 2) {
                return "<color=#7cc576>레인져 전용</color> - 무기류";
            }
            return "<color=#4ec2b6>소서러 전용</color> - 무기류";
        }
        else if (type == 1) {
            return "목걸이류";
        }
        else if (type == 2) {
            return "반지류";
        }
        else if (type == 3) {
            return "모자류";
        }
        else if (type == 4) {
            return "갑옷류";
        }
        else if (type == 5) {
            return "장갑류";
        }
        return "신발류";
    }

    public int GearRatingProperty(int rating) {
        return 3;
    }

    /// <summary>
    /// Sums a per-level bonus for upgrade levels 1 to level. Levels 1–5 add firstPercent[0] each,
    /// 6–10 add [1], 11–15 add [2], and 16–20 add [3]; levels 0 and above 20 add nothing. For
    /// example, level 7 with [0] = 2 and [1] = 3 gives 5×2 + 2×3 = 16.
    /// </summary>
    public int GetFirstPercent(int index, int gearIndex, int level) {
        int per = 0;
        for (int j = 0; j <= level; j++) {
            if (j > 0 && j <= 5) {
                per += (int)DataManager.getInstance().mAdminGearData[index][gearIndex].firstPercent[0];
            }
            else if (j > 5 && j <= 10) {
                per += (int)DataManager.getInstance().mAdminGearData[index][gearIndex].firstPercent[1];
            }
            else if (j > 10 && j <= 15) {
                per += (int)DataManager.getInstance().mAdminGearData[index][gearIndex].firstPercent[2];
            }
            else if (j > 15 && j <= 20) {
                per += (int)DataManager.getInstance().mAdminGearData[index][gearIndex].firstPercent[3];
            }
        }
        return per;
    }

    /// <summary>
    /// Same banded sum as GetFirstPercent, over the allValue table.
    /// </summary>
    public int GetAllValuePercent(int index, int gearIndex, int level) {
        int per = 0;
        for (int j = 0; j <= level; j++) {
            if (j > 0 && j <= 5) {
                per += (int)DataManager.getInstance().mAdminGearData[index][gearIndex].allValue[0];
            }
            else if (j > 5 && j <= 10) {
                per += (int)DataManager.getInstance().mAdminGearData[index][gearIndex].allValue[1];
            }
            else if (j > 10 && j <= 15) {
                per += (int)DataManager.getInstance().mAdminGearData[index][gearIndex].allValue[2];
            }
            else if (j > 15 && j <= 20) {
                per += (int)DataManager.getInstance().mAdminGearData[index][gearIndex].allValue[3];
            }
        }
        return per;
    }

    /// <summary>
    /// Gear indexes in group index that the given job can use. Job 999 counts as usable by every
    /// job.
    /// </summary>
    public List<int> GetGearIndexToGroup(int index, int job) {
        List<int> tempGear = new List<int>();
        for (int i = 0; i < DataManager.getInstance().mAdminGearData[index].Length; i++) {
            if ((int)DataManager.getInstance().mAdminGearData[index][i].job == job || (int)DataManager.getInstance().mAdminGearData[index][i].job == 999) {
                tempGear.Add((int)DataManager.getInstance().mAdminGearData[index][i].index);
            }
        }
        return tempGear;
    }

    /// <summary>
    /// Called after a building changes. Hunters stuck on a failed search or move are restarted, and
    /// hunters in states 1600–1699 get BuildingLossReStart. When PathfindManager.BuildingException
    /// is true for the building, hunters in states 1400–1599 heading for it have their wait spot
    /// moved, other hunters targeting it have their target moved, and hunters standing on its
    /// footprint are moved off. NPCs on the footprint are always moved.
    /// </summary>
    public void RebuildingHunterCheck(int buildIndex, int buildingIndex) {
        bool buildException = PathfindManager.getInstance().BuildingException(buildingIndex);
        foreach (KeyValuePair<string, HunterData> hKey in mHunterData.data) {
            if ((int)hKey.Value.state == ConstantUnitData.UNIT_FSM_BUILD_SEARCH_FAILED) {
                mHunterCtrl[hKey.Key].EntryFailedReStart();
            }
            else if ((int)hKey.Value.state == ConstantUnitData.UNIT_FSM_BUILD_MOVE_FAILED) {
                mHunterCtrl[hKey.Key].RoadFailedReStart();
            }
            else if ((int)hKey.Value.state >= 1600 && (int)hKey.Value.state < 1700) {
                mHunterCtrl[hKey.Key].BuildingLossReStart();
            }
            else {
                if (buildException) {
                    if ((int)hKey.Value.state >= 1400 && (int)hKey.Value.state < 1500 && (int)hKey.Value.targetBuildIndex == buildIndex && (int)hKey.Value.targetBuildingIndex == buildingIndex) {
                        mHunterCtrl[hKey.Key].WaitBuildPositionChange(buildingIndex, buildIndex);
                    }
                    else if ((int)hKey.Value.state >= 1500 && (int)hKey.Value.state < 1600 && (int)hKey.Value.targetBuildIndex == buildIndex && (int)hKey.Value.targetBuildingIndex == buildingIndex) {
                        mHunterCtrl[hKey.Key].WaitBuildPositionChange(buildingIndex, buildIndex);
                    }
                    else if ((int)hKey.Value.targetBuildIndex == buildIndex && (int)hKey.Value.targetBuildingIndex == buildingIndex) {
                        mHunterCtrl[hKey.Key].TargetBuildPositionChange();
                    }
                    else {
                        Vector2 hunterPosition = ConvertUtility.convertMapVector(hKey.Value.position.x, hKey.Value.position.y);
                        // The footprint in map cells runs x from isoX to isoX + areaX − 1 and y
                        // from isoY − areaY − 1 to isoY. The area sizes come from the BuildCtrl
                        // stored at the anchor cell.
                        Vector2 buildPosMin = new Vector2((int)BuildManager.getInstance().mBuildData.data[buildingIndex.ToString()].value[buildIndex.ToString()].isoX, (int)BuildManager.getInstance().mBuildData.data[buildingIndex.ToString()].value[buildIndex.ToString()].isoY - MapManager.mMapData[(int)BuildManager.getInstance().mBuildData.data[buildingIndex.ToString()].value[buildIndex.ToString()].isoX, (int)BuildManager.getInstance().mBuildData.data[buildingIndex.ToString()].value[buildIndex.ToString()].isoY].buildCtrl.mBuildAreaY - 1);
                        Vector2 buildPosMax = new Vector2((int)BuildManager.getInstance().mBuildData.data[buildingIndex.ToString()].value[buildIndex.ToString()].isoX + MapManager.mMapData[(int)BuildManager.getInstance().mBuildData.data[buildingIndex.ToString()].value[buildIndex.ToString()].isoX, (int)BuildManager.getInstance().mBuildData.data[buildingIndex.ToString()].value[buildIndex.ToString()].isoY].buildCtrl.mBuildAreaX - 1, (int)BuildManager.getInstance().mBuildData.data[buildingIndex.ToString()].value[buildIndex.ToString()].isoY);
                        if (hunterPosition.x >= buildPosMin.x && hunterPosition.x <= buildPosMax.x && hunterPosition.y >= buildPosMin.y && hunterPosition.y <= buildPosMax.y) {
                            mHunterCtrl[hKey.Key].HunterBuildPositionChange();
                        }
                    }
                }
            }
        }

        foreach (KeyValuePair<string, NpcData> npcKey in mNpcData.data) {
            Vector2 npcPosition = ConvertUtility.convertMapVector(npcKey.Value.position.x, npcKey.Value.position.y);
            Vector2 buildPosMin = new Vector2((int)BuildManager.getInstance().mBuildData.data[buildingIndex.ToString()].value[buildIndex.ToString()].isoX, (int)BuildManager.getInstance().mBuildData.data[buildingIndex.ToString()].value[buildIndex.ToString()].isoY - MapManager.mMapData[(int)BuildManager.getInstance().mBuildData.data[buildingIndex.ToString()].value[buildIndex.ToString()].isoX, (int)BuildManager.getInstance().mBuildData.data[buildingIndex.ToString()].value[buildIndex.ToString()].isoY].buildCtrl.mBuildAreaY - 1);
            Vector2 buildPosMax = new Vector2((int)BuildManager.getInstance().mBuildData.data[buildingIndex.ToString()].value[buildIndex.ToString()].isoX + MapManager.mMapData[(int)BuildManager.getInstance().mBuildData.data[buildingIndex.ToString()].value[buildIndex.ToString()].isoX, (int)BuildManager.getInstance().mBuildData.data[buildingIndex.ToString()].value[buildIndex.ToString()].isoY].buildCtrl.mBuildAreaX - 1, (int)BuildManager.getInstance().mBuildData.data[buildingIndex.ToString()].value[buildIndex.ToString()].isoY);
            // A failed NPC move is logged and the loop continues with the next NPC.
            try {
                if (npcPosition.x >= buildPosMin.x && npcPosition.x <= buildPosMax.x && npcPosition.y >= buildPosMin.y && npcPosition.y <= buildPosMax.y) {
                    SeldenixLog.Log("건물 위치 변경 : 주인공 포지션 변경");
                    mNpcCtrl[npcKey.Key].UnitBuildPositionChange();
                }
            }
            catch (Exception) {
                SeldenixLog.Log("건물 위치 변경 : 주인공 포지션 변경 에러!!!!!");
            }
        }
    }

    public void CharacterSorting() {
        StartCoroutine(Sorting());
    }

    /// <summary>
    /// Fills the character list panel. Rows are reused from mOrderCharacterList by position, and
    /// new pooled rows are added when there are more hunters than rows. A frame is yielded after
    /// every 6 rows.
    /// </summary>
    public IEnumerator Sorting() {
        int count = 0;
        foreach (KeyValuePair<string, HunterData> dic in getInstance().mHunterData.data) {
            CharacterList charList;
            bool orderListCheck = false;
            if (mCharacterInfo.mOrderCharacterList.Count > count) {
                charList = mCharacterInfo.mOrderCharacterList[count];
            }
            else {
                charList = PoolingSystem.Instance.InstantiateAPSList(ConstantData.CHARACTER_LIST_NAME, mCharacterInfo.mParent).GetComponent<CharacterList>();
                orderListCheck = true;
            }

            charList.mIndex = dic.Value.index;
            charList.mIndexString = dic.Key;
            charList.gameObject.SetActive(true);
            charList.title.text = getInstance().mHunterData.data[dic.Key].title;
            charList.job.text = "Lv." + (getInstance().mHunterData.data[dic.Key].level + 1) + " " + getInstance().GetHunterJobColor(getInstance().mHunterData.data[dic.Key].job);
            
            HunterManager.getInstance().setHunterCostumeThumb(charList.characterBodyImage, charList.characterCoostumeImage, charList.characterHatImage, dic.Key, false);

            mCharacterInfo.mCharacterList.Add(dic.Value.index, charList);
            if(orderListCheck) {
                mCharacterInfo.mOrderCharacterList.Add(charList);
            }

            count++;
            if (count % 6 == 0) {
                yield return null;
            }
        }
    }

    public void RequestInit(bool speak = false) {
        if (mUserData.request != null) {
            foreach (string hKey in mUserData.request.hunter) {
                if (speak && getInstance().mHunterCtrl.ContainsKey(hKey)) {
                    getInstance().mHunterCtrl[hKey].RequestStar.SetActive(false);
                    getInstance().mHunterCtrl[hKey].SpeakTextShow(79, 0, true);
                }
            }
        }
        mUserData.request = new RequestData();
        getInstance().mRequestPop.InitRequestView();
    }

    /// <summary>
    /// Acts only when the request is marked complete. It pays CompGoldCount gold, announces the
    /// completion, and counts achievement Normal11. If mission 50 or 66 is active, it advances that
    /// mission and completes it once the count reaches the mission's first value. Finally it clears
    /// the request with speech.
    /// </summary>
    public void RequestComp() {
        if (mUserData.request != null && mUserData.request.requestCheck) {
            GoldPlus((int)mUserData.request.CompGoldCount);
            mToastMsg.Show("진행중인 의뢰가 완료되었습니다.", 1, 2, (int)mUserData.request.CompGoldCount, 2f);
            getInstance().mChattingInfo.InsertChat("<color='#E2C0E2'>진행중인 의뢰가 완료되었습니다.</color>");
            SoundManager.getInstance().PlayClip(AchieveSound, ConstantData.ACHIEVE_COMP_SOUND);
            getInstance().PlusAchieveData((int)ConstantAchieve.Normal11);
            if ((int)mUserData.currentMissionIdx == ConstantMissionData.MISSION_50 || (int)mUserData.currentMissionIdx == ConstantMissionData.MISSION_66) {
                mUserData.currentMissionCount++;
                getInstance().mMissionCtrl.InitContents();
                if ((int)mUserData.currentMissionCount >= int.Parse(getInstance().mMissionCtrl.getMissionData().valueFirst)) {
                    getInstance().mMissionCtrl.CompMission();
                }
            }
            RequestInit(true);
        }
    }

    public void SetBuildMode(bool flag) {
        if (flag) {
            mBuildObject[0].SetActive(true);
            mBuildMode = flag;
        }
        else {
            mBuildObject[0].SetActive(false);
            mBuildMode = flag;
        }
    }

    #region GoldCount

    public GameObject BossBtn;
    public GameObject ValuePack;
    /// <summary>
    /// Every 0.02 seconds, moves each shown value by its step toward the real value, snapping once
    /// the gap is no more than a step. For example, gold going from 1,000 to 13,000 has a gap of
    /// 12,000, which gives a step of 500; about 24 updates, roughly half a second, reach the
    /// target.
    /// </summary>
    private IEnumerator ShowCount() {
        StringBuilder sbEle = new StringBuilder();
        while (true) {
            if (CurrentShowGold != (int)mUserData.gold) {
                if ((int)mUserData.gold > CurrentShowGold && (int)mUserData.gold - CurrentShowGold > CountRangeGold) {
                    CurrentShowGold += CountRangeGold;
                }
                else if (CurrentShowGold > (int)mUserData.gold && CurrentShowGold - (int)mUserData.gold > CountRangeGold) {
                    CurrentShowGold -= CountRangeGold;
                }
                else {
                    CurrentShowGold = mUserData.gold;
                }
                mGoldText.text = string.Format("{0:#,##0}", CurrentShowGold);
            }

            if (CurrentShowCash != (int)mUserData.cash) {
                if ((int)mUserData.cash > CurrentShowCash && (int)mUserData.cash - CurrentShowCash > CountRangeCash) {
                    CurrentShowCash += CountRangeCash;
                }
                else if (CurrentShowCash > (int)mUserData.cash && CurrentShowCash - (int)mUserData.cash > CountRangeCash) {
                    CurrentShowCash -= CountRangeCash;
                }
                else {
                    CurrentShowCash = (int)mUserData.cash;
                }
                mCashText.text = string.Format("{0:#,##0}", CurrentShowCash);
            }

            if (CurrentShowEle != (int)mUserData.elemental) {
                if ((int)mUserData.elemental > CurrentShowEle && (int)mUserData.elemental - CurrentShowEle > CountRangeEle) {
                    CurrentShowEle += CountRangeEle;
                }
                else if (CurrentShowEle > (int)mUserData.elemental && CurrentShowEle - (int)mUserData.elemental > CountRangeEle) {
                    CurrentShowEle -= CountRangeEle;
                }
                else {
                    CurrentShowEle = (int)mUserData.elemental;
                }

                sbEle = new StringBuilder(string.Format("{0:#,##0}", CurrentShowEle));
                sbEle.Append("/");
                sbEle.Append((int)ConstantData.ELEMENTAL_MAX_COUNT);
                mEleText.text = sbEle.ToString();
            }
            yield return new WaitForSeconds(0.02f);
        }
    }

    /// <summary>
    /// Picks the gold step from the absolute gap: 100,000 or more gives 5000, 10,000 or more gives
    /// 500, 1,000 or more gives 50, 100 or more gives 5, and anything smaller gives 1.
    /// </summary>
    private void InitCountGold() {
        if ((int)mUserData.gold - CurrentShowGold >= 100000 || (int)mUserData.gold - CurrentShowGold <= -100000) {
            CountRangeGold = 5000;
        }
        else if ((int)mUserData.gold - CurrentShowGold >= 10000 || (int)mUserData.gold - CurrentShowGold <= -10000) {
            CountRangeGold = 500;
        }
        else if ((int)mUserData.gold - CurrentShowGold >= 1000 || (int)mUserData.gold - CurrentShowGold <= -1000) {
            CountRangeGold = 50;
        }
        else if ((int)mUserData.gold - CurrentShowGold >= 100 || (int)mUserData.gold - CurrentShowGold <= -100) {
            CountRangeGold = 5;
        }
        else {
            CountRangeGold = 1;
        }
    }

    /// <summary>
    /// Same bands as for gold, applied to cash.
    /// </summary>
    private void InitCountCash() {
        if ((int)mUserData.cash - CurrentShowCash >= 100000 || (int)mUserData.cash - CurrentShowCash <= -100000) {
            CountRangeCash = 5000;
        }
        else if ((int)mUserData.cash - CurrentShowCash >= 10000 || (int)mUserData.cash - CurrentShowCash <= -10000) {
            CountRangeCash = 500;
        }
        else if ((int)mUserData.cash - CurrentShowCash >= 1000 || (int)mUserData.cash - CurrentShowCash <= -1000) {
            CountRangeCash = 50;
        }
        else if ((int)mUserData.cash - CurrentShowCash >= 100 || (int)mUserData.cash - CurrentShowCash <= -100) {
            CountRangeCash = 5;
        }
        else {
            CountRangeCash = 1;
        }
    }

    /// <summary>
    /// Elementals use one band fewer: 10,000 or more gives 500, 1,000 or more gives 50, 100 or more
    /// gives 5, and anything smaller gives 1.
    /// </summary>
    private void InitCountEle() {
        if ((int)mUserData.elemental - CurrentShowEle >= 10000 || (int)mUserData.elemental - CurrentShowEle <= -10000) {
            CountRangeEle = 500;
        }
        else if ((int)mUserData.elemental - CurrentShowEle >= 1000 || (int)mUserData.elemental - CurrentShowEle <= -1000) {
            CountRangeEle = 50;
        }
        else if ((int)mUserData.elemental - CurrentShowEle >= 100 || (int)mUserData.elemental - CurrentShowEle <= -100) {
            CountRangeEle = 5;
        }
        else {
            CountRangeEle = 1;
        }
    }

    #endregion

    #region GoldPlusMinus
    /// <summary>
    /// After the change, the step is resized and the build list is refreshed.
    /// </summary>
    public void GoldPlus(int count) {
        mUserData.gold += count;
        InitCountGold();
        mBuildInfo.ListRefesh();
    }

    /// <summary>
    /// Refuses with a toast when gold is short. After spending, the value is floored at 0 and the
    /// counter and build list are updated.
    /// </summary>
    public bool GoldMinus(int count) {
        if ((int)mUserData.gold < count) {
            mToastMsg.Show("<color='#EB5050'>골드가 부족합니다.</color>", 2);
            return false;
        }
        else {
            mUserData.gold -= count;
            if ((int)mUserData.gold < 0) {
                mUserData.gold = 0;
            }

            InitCountGold();
            mBuildInfo.ListRefesh();
            return true;
        }
    }
    #endregion

    #region MetPlusMinus
    /// <summary>
    /// Adds to an item count, creating the entry when the index is new.
    /// </summary>
    public void MetPlus(int index, int count) {
        if (mItemData.data.ContainsKey(index.ToString())) {
            mItemData.data[index.ToString()].count += count;
        }
        else {
            ItemData addData = new ItemData();
            addData.index = index;
            addData.count = count;
            mItemData.data.Add(index.ToString(), addData);
        }
    }

    /// <summary>
    /// Unknown indexes are ignored, and counts never drop below 0.
    /// </summary>
    public void MetMinus(int index, int count) {
        if (mItemData.data.ContainsKey(index.ToString())) {
            mItemData.data[index.ToString()].count -= count;
            if ((int)mItemData.data[index.ToString()].count < 0) {
                mItemData.data[index.ToString()].count = 0;
            }
        }
    }
    #endregion

    /// <summary>
    /// Raises a building's level. Any town hall upgrade counts achievement Normal28. If mission 10,
    /// 24 or 41 is active, that mission completes once the new town hall level is above 1, 2 or 3
    /// respectively.
    /// </summary>
    public void UpgradeBuilding(string buildIndex, string buildingIndex) {
        BuildManager.getInstance().mBuildData.data[buildingIndex].value[buildIndex].buildingLevel++;
        if (buildingIndex.Equals(ConstantData.BUILD_TOWNHALL_IDX.ToString())) {
            getInstance().PlusAchieveData((int)ConstantAchieve.Normal28);
        }
        if (buildingIndex.Equals(ConstantData.BUILD_TOWNHALL_IDX.ToString()) && (int)mUserData.currentMissionIdx == ConstantMissionData.MISSION_10) {
            if ((int)BuildManager.getInstance().mBuildData.data[buildingIndex].value[buildIndex].buildingLevel > 1) {
                mMissionCtrl.CompMission();
            }
        }
        else if (buildingIndex.Equals(ConstantData.BUILD_TOWNHALL_IDX.ToString()) && (int)mUserData.currentMissionIdx == ConstantMissionData.MISSION_24) {
            if ((int)BuildManager.getInstance().mBuildData.data[buildingIndex].value[buildIndex].buildingLevel > 2) {
                mMissionCtrl.CompMission();
            }
        }
        else if (buildingIndex.Equals(ConstantData.BUILD_TOWNHALL_IDX.ToString()) && (int)mUserData.currentMissionIdx == ConstantMissionData.MISSION_41) {
            if ((int)BuildManager.getInstance().mBuildData.data[buildingIndex].value[buildIndex].buildingLevel > 3) {
                mMissionCtrl.CompMission();
            }
        }
    }

    /// <summary>
    /// Advances the cursor, then reads, so entries 1 to 29 come first and entry 0 comes after the
    /// wrap. The sequence repeats every 30 calls.
    /// </summary>
    public float RandDamage() {
        randDamageCount++;
        if (randDamageCount >= 30) {
            randDamageCount = 0;
        }
        return randDamageArr[randDamageCount];
    }

    public void smoothZoomAction() {
        StartCoroutine(smoothZoom());
    }
    /// <summary>
    /// Raises zoom from its start value in steps of 0.1 per frame until it passes 3. From 2.5 it
    /// goes 2.6, 2.7 … about 3.1 and stops. If the start is already above 3, nothing changes.
    /// </summary>
    private IEnumerator smoothZoom() {
        float startZoom = getInstance().mMobileTouchCamera.CamZoom;
        float cnt = 0.1f;
        while (getInstance().mMobileTouchCamera.CamZoom <= 3f) {
            getInstance().mMobileTouchCamera.CamZoom = startZoom + cnt;
            cnt += 0.1f;
            yield return null;
        }
    }

    /// <summary>
    /// Plays the press sound at the main camera's x and y, at z 0.
    /// </summary>
    public void UiPressSoundPlay() {
        SoundManager.getInstance().PlayClip(ConstantData.UI_PRESS_SOUND, new Vector3(mMainCameraTrs.position.x, mMainCameraTrs.position.y, 0));
    }

    public void UiClickSoundPlay() {
        SoundManager.getInstance().PlayUIClip(ConstantData.UI_CLICK_SOUND);
    }

    public void BuyClick(int type) {
        BuyClick(type, 0);
    }
    /// <summary>
    /// Opens the store tab (4) in buy mode for type 0, or in elemental mode otherwise, after
    /// closing any other open tab. The store tab itself is skipped by the close loop, so an open
    /// store switches view in place.
    /// </summary>
    public void BuyClick(int type, int subTab) {
        mBuildSelectCtrl.Cancle();
        mHunterPatternCtrl.SelectCancel();
        UiClickSoundPlay();
        for (int i = 0; i < mMenuGroup.Length; i++) {
            if (mMenuGroup[i].activeInHierarchy && i != 4) {
                mMenuGroup[i].SetActive(false);
                mMunuBg[i].sprite = ImageManager.getInstance().mMenuBgImage[0];
                mMunuIcon[i].sprite = ImageManager.getInstance().mMenuImageOff[i];
                mMunuText[i].color = new Color32(255, 242, 208, 255);
                mMunuOutline[i].effectColor = new Color32(82, 77, 64, 130);
                if (i == 0) {
                    mBuildInfo.Hide();
                }
                else if (i == 1) {
                    mRaidInfo.Hide();
                }
                else if (i == 2) {
                    mCharacterInfo.Hide();
                }
                else if (i == 3) {
                    mStorageInfo.Hide();
                }
                else if (i == 4) {
                    mStoreInfo.Hide();
                }
            }
        }

        mMunuBg[4].sprite = ImageManager.getInstance().mMenuBgImage[1];
        mMunuIcon[4].sprite = ImageManager.getInstance().mMenuImageOn[4];
        mMunuText[4].color = new Color32(30, 22, 17, 255);
        mMunuOutline[4].effectColor = new Color32(255, 242, 208, 130);
        if (type == 0) {
            mStoreInfo.BuyShow(subTab);
        }
        else {
            mStoreInfo.EleShow();
        }
        mMenuView = true;
        InitFocusCameraPosition();

        if (mMenuView) {
            SetBottomMenu(false);
        }
        else {
            SetBottomMenu(true);
        }
    }

    /// <summary>
    /// Toggles tab index. Every other open tab is hidden and styled off. The clicked tab flips
    /// between shown and hidden, and mMenuView follows that state. The mini-map and chat show only
    /// while no menu is open.
    /// </summary>
    public void MenuClick(int index) {
        mBuildSelectCtrl.Cancle();
        mHunterPatternCtrl.SelectCancel();
        UiClickSoundPlay();
        for (int i = 0; i < mMenuGroup.Length; i++) {
            if (mMenuGroup[i].activeInHierarchy && i != index) {
                mMenuGroup[i].SetActive(false);
                mMunuBg[i].sprite = ImageManager.getInstance().mMenuBgImage[0];
                mMunuIcon[i].sprite = ImageManager.getInstance().mMenuImageOff[i];
                mMunuText[i].color = new Color32(255, 242, 208, 255);
                mMunuOutline[i].effectColor = new Color32(82, 77, 64, 130);
                if (i == 0) {
                    mBuildInfo.Hide();
                }
                else if (i == 1) {
                    mRaidInfo.Hide();
                }
                else if (i == 2) {
                    mCharacterInfo.Hide();
                }
                else if (i == 3) {
                    mStorageInfo.Hide();
                }
                else if (i == 4) {
                    mStoreInfo.Hide();
                }
            }
        }

        if (index == 0) {
            if (mMenuGroup[index].activeInHierarchy) {
                mMunuBg[index].sprite = ImageManager.getInstance().mMenuBgImage[0];
                mMunuIcon[index].sprite = ImageManager.getInstance().mMenuImageOff[index];
                mMunuText[index].color = new Color32(255, 242, 208, 255);
                mMunuOutline[index].effectColor = new Color32(82, 77, 64, 130);
                mBuildInfo.Hide();
                mMenuView = false;
            }
            else {
                mMunuBg[index].sprite = ImageManager.getInstance().mMenuBgImage[1];
                mMunuIcon[index].sprite = ImageManager.getInstance().mMenuImageOn[index];
                mMunuText[index].color = new Color32(30, 22, 17, 255);
                mMunuOutline[index].effectColor = new Color32(255, 242, 208, 130);
                mBuildInfo.Show();
                mMenuView = true;
            }
        }
        else if (index == 1) {
            if (mMenuGroup[index].activeInHierarchy) {
                mMunuBg[index].sprite = ImageManager.getInstance().mMenuBgImage[0];
                mMunuIcon[index].sprite = ImageManager.getInstance().mMenuImageOff[index];
                mMunuText[index].color = new Color32(255, 242, 208, 255);
                mMunuOutline[index].effectColor = new Color32(82, 77, 64, 130);
                mRaidInfo.Hide();
                mMenuView = false;
            }
            else {
                mMunuBg[index].sprite = ImageManager.getInstance().mMenuBgImage[1];
                mMunuIcon[index].sprite = ImageManager.getInstance().mMenuImageOn[index];
                mMunuText[index].color = new Color32(30, 22, 17, 255);
                mMunuOutline[index].effectColor = new Color32(255, 242, 208, 130);
                mRaidInfo.Show();
                mMenuView = true;
            }
        }
        else if (index == 2) {
            if (mMenuGroup[index].activeInHierarchy) {
                mMunuBg[index].sprite = ImageManager.getInstance().mMenuBgImage[0];
                mMunuIcon[index].sprite = ImageManager.getInstance().mMenuImageOff[index];
                mMunuText[index].color = new Color32(255, 242, 208, 255);
                mMunuOutline[index].effectColor = new Color32(82, 77, 64, 130);
                mCharacterInfo.Hide();
                mMenuView = false;
            }
            else {
                mMunuBg[index].sprite = ImageManager.getInstance().mMenuBgImage[1];
                mMunuIcon[index].sprite = ImageManager.getInstance().mMenuImageOn[index];
                mMunuText[index].color = new Color32(30, 22, 17, 255);
                mMunuOutline[index].effectColor = new Color32(255, 242, 208, 130);
                mCharacterInfo.Show();
                mMenuView = true;
            }
        }
        else if (index == 3) {
            if (mMenuGroup[index].activeInHierarchy) {
                mMunuBg[index].sprite = ImageManager.getInstance().mMenuBgImage[0];
                mMunuIcon[index].sprite = ImageManager.getInstance().mMenuImageOff[index];
                mMunuText[index].color = new Color32(255, 242, 208, 255);
                mMunuOutline[index].effectColor = new Color32(82, 77, 64, 130);
                mStorageInfo.Hide();
                mMenuView = false;
            }
            else {
                mMunuBg[index].sprite = ImageManager.getInstance().mMenuBgImage[1];
                mMunuIcon[index].sprite = ImageManager.getInstance().mMenuImageOn[index];
                mMunuText[index].color = new Color32(30, 22, 17, 255);
                mMunuOutline[index].effectColor = new Color32(255, 242, 208, 130);
                mStorageInfo.Show();
                mMenuView = true;
            }
        }
        else if (index == 4) {
            if (mMenuGroup[index].activeInHierarchy) {
                mMunuBg[index].sprite = ImageManager.getInstance().mMenuBgImage[0];
                mMunuIcon[index].sprite = ImageManager.getInstance().mMenuImageOff[index];
                mMunuText[index].color = new Color32(255, 242, 208, 255);
                mMunuOutline[index].effectColor = new Color32(82, 77, 64, 130);
                mStoreInfo.Hide();
                mMenuView = false;
            }
            else {
                mMunuBg[index].sprite = ImageManager.getInstance().mMenuBgImage[1];
                mMunuIcon[index].sprite = ImageManager.getInstance().mMenuImageOn[index];
                mMunuText[index].color = new Color32(30, 22, 17, 255);
                mMunuOutline[index].effectColor = new Color32(255, 242, 208, 130);
                mStoreInfo.Show();
                mMenuView = true;
            }
        }
        InitFocusCameraPosition();

        if (mMenuView) {
            SetBottomMenu(false);
        }
        else {
            SetBottomMenu(true);
        }
    }

    /// <summary>
    /// The mini-map and chat share the bottom area with the menus and are toggled together.
    /// </summary>
    public void SetBottomMenu(bool value) {
        MiniMap.SetActive(value);
        mChattingInfo.gameObject.SetActive(value);
    }

    /// <summary>
    /// Closes every open tab except index and records index as the current tab. Tab 4 only has its
    /// group hidden, without the store's Hide. The bottom bar is always restored.
    /// </summary>
    public void MenuClose(int index) {
        mNowMenuIndex = index;
        for (int i = 0; i < mMenuGroup.Length; i++) {
            if (mMenuGroup[i].activeInHierarchy && i != index) {
                mMenuGroup[i].SetActive(false);
                mMunuBg[i].sprite = ImageManager.getInstance().mMenuBgImage[0];
                mMunuIcon[i].sprite = ImageManager.getInstance().mMenuImageOff[i];
                mMunuText[i].color = new Color32(255, 242, 208, 255);
                mMunuOutline[i].effectColor = new Color32(82, 77, 64, 130);
                if (i == 0) {
                    mBuildInfo.Hide();
                }
                else if (i == 1) {
                    mRaidInfo.Hide();
                }
                else if (i == 2) {
                    mCharacterInfo.Hide();
                }
                else if (i == 3) {
                    mStorageInfo.Hide();
                }
                else if (i == 4) {
                    mMenuGroup[i].SetActive(false);
                }
            }
        }
        InitFocusCameraPosition();
        SetBottomMenu(true);
    }

    public Sprite GetProductImage(int index) {
        return ImageManager.getInstance().mProductImage[index];
    }

    /// <summary>
    /// The sprite index is index × 5 + level, with level capped at 4 and any index above 3 treated
    /// as 4. For example, index 2 at level 3 gives 13, and level 7 gives 14.
    /// </summary>
    public Sprite GetConsumImage(int index, int level) {
        if (index == 0) {
            if (level == 0) {
                return ImageManager.getInstance().mPotion[0];
            }
            else if (level == 1) {
                return ImageManager.getInstance().mPotion[1];
            }
            else if (level == 2) {
                return ImageManager.getInstance().mPotion[2];
            }
            else if (level == 3) {
                return ImageManager.getInstance().mPotion[3];
            }
            return ImageManager.getInstance().mPotion[4];
        }
        else if (index == 1) {
            if (level == 0) {
                return ImageManager.getInstance().mPotion[5];
            }
            else if (level == 1) {
                return ImageManager.getInstance().mPotion[6];
            }
            else if (level == 2) {
                return ImageManager.getInstance().mPotion[7];
            }
            else if (level == 3) {
                return ImageManager.getInstance().mPotion[8];
            }
            return ImageManager.getInstance().mPotion[9];
        }
        else if (index == 2) {
            if (level == 0) {
                return ImageManager.getInstance().mPotion[10];
            }
            else if (level == 1) {
                return ImageManager.getInstance().mPotion[11];
            }
            else if (level == 2) {
                return ImageManager.getInstance().mPotion[12];
            }
            else if (level == 3) {
                return ImageManager.getInstance().mPotion[13];
            }
            return ImageManager.getInstance().mPotion[14];
        }
        else if (index == 3) {
            if (level == 0) {
                return ImageManager.getInstance().mPotion[15];
            }
            else if (level == 1) {
                return ImageManager.getInstance().mPotion[16];
            }
            else if (level == 2) {
                return ImageManager.getInstance().mPotion[17];
            }
            else if (level == 3) {
                return ImageManager.getInstance().mPotion[18];
            }
            return ImageManager.getInstance().mPotion[19];
        }
        else {
            if (level == 0) {
                return ImageManager.getInstance().mPotion[20];
            }
            else if (level == 1) {
                return ImageManager.getInstance().mPotion[21];
            }
            else if (level == 2) {
                return ImageManager.getInstance().mPotion[22];
            }
            else if (level == 3) {
                return ImageManager.getInstance().mPotion[23];
            }
            return ImageManager.getInstance().mPotion[24];
        }
    }

    /// <summary>
    /// Only type 0 items get a grade prefix, for levels 0 to 4. Other levels and types show the
    /// plain title.
    /// </summary>
    public string GetConsumTitle(int index, int level) {
        if ((int)DataManager.getInstance().mAdminConsumData[index].type == 0) {
            if (level == 0) {
                return "하급 " + DataManager.getInstance().mAdminConsumData[index].title;
            }
            else if (level == 1) {
                return "중급 " + DataManager.getInstance().mAdminConsumData[index].title;
            }
            else if (level == 2) {
                return "상급 " + DataManager.getInstance().mAdminConsumData[index].title;
            }
            else if (level == 3) {
                return "최상급 " + DataManager.getInstance().mAdminConsumData[index].title;
            }
            else if (level == 4) {
                return "특급 " + DataManager.getInstance().mAdminConsumData[index].title;
            }

            return DataManager.getInstance().mAdminConsumData[index].title;
        }
        return DataManager.getInstance().mAdminConsumData[index].title;
    }

    public string GetBuildName(int buildingIndex) {
        return DataManager.getInstance().mAdminBuildData[buildingIndex].title;
    }

    /// <summary>
    /// Index 0 is the road sprite; every other building index is shifted down by one into the
    /// building sprite array.
    /// </summary>
    public Sprite GetBuildImage(int buildingIndex) {
        if (buildingIndex == 0) {
            return ImageManager.getInstance().mRoadImage[0];
        }
        return ImageManager.getInstance().mBuildImage[buildingIndex - 1];
    }

    public Sprite GetMetImage(int index) {
        return ImageManager.getInstance().mMetrial[index];
    }

    /// <summary>
    /// Upgrades of 10, 15 and 20 switch to the white, yellow and red sprite sets respectively.
    /// Group indexes above 5 fall through to boots.
    /// </summary>
    public Sprite GetGearImage(int index, int gearIndex, int upgrade = 0) {
        if (index == 0) {
            if (upgrade >= 20) {
                return ImageManager.getInstance().mWeaponRedImage[gearIndex];
            }
            else if (upgrade >= 15) {
                return ImageManager.getInstance().mWeaponYellowImage[gearIndex];
            }
            else if (upgrade >= 10) {
                return ImageManager.getInstance().mWeaponWhiteImage[gearIndex];
            }
            return ImageManager.getInstance().mWeaponImage[gearIndex];
        }
        else if (index == 1) {
            if (upgrade >= 20) {
                return ImageManager.getInstance().mNeckRedImage[gearIndex];
            }
            else if (upgrade >= 15) {
                return ImageManager.getInstance().mNeckYellowImage[gearIndex];
            }
            else if (upgrade >= 10) {
                return ImageManager.getInstance().mNeckWhiteImage[gearIndex];
            }
            return ImageManager.getInstance().mNeckImage[gearIndex];
        }
        else if (index == 2) {
            if (upgrade >= 20) {
                return ImageManager.getInstance().mRingRedImage[gearIndex];
            }
            else if (upgrade >= 15) {
                return ImageManager.getInstance().mRingYellowImage[gearIndex];
            }
            else if (upgrade >= 10) {
                return ImageManager.getInstance().mRingWhiteImage[gearIndex];
            }
            return ImageManager.getInstance().mRingImage[gearIndex];
        }
        else if (index == 3) {
            if (upgrade >= 20) {
                return ImageManager.getInstance().mHatRedImage[gearIndex];
            }
            else if (upgrade >= 15) {
                return ImageManager.getInstance().mHatYellowImage[gearIndex];
            }
            else if (upgrade >= 10) {
                return ImageManager.getInstance().mHatWhiteImage[gearIndex];
            }
            return ImageManager.getInstance().mHatImage[gearIndex];
        }
        else if (index == 4) {
            if (upgrade >= 20) {
                return ImageManager.getInstance().mArmorRedImage[gearIndex];
            }
            else if (upgrade >= 15) {
                return ImageManager.getInstance().mArmorYellowImage[gearIndex];
            }
            else if (upgrade >= 10) {
                return ImageManager.getInstance().mArmorWhiteImage[gearIndex];
            }
            return ImageManager.getInstance().mArmorImage[gearIndex];
        }
        else if (index == 5) {
            if (upgrade >= 20) {
                return ImageManager.getInstance().mGloveRedImage[gearIndex];
            }
            else if (upgrade >= 15) {
                return ImageManager.getInstance().mGloveYellowImage[gearIndex];
            }
            else if (upgrade >= 10) {
                return ImageManager.getInstance().mGloveWhiteImage[gearIndex];
            }
            return ImageManager.getInstance().mGloveImage[gearIndex];
        }
        if (upgrade >= 20) {
            return ImageManager.getInstance().mBootsRedImage[gearIndex];
        }
        else if (upgrade >= 15) {
            return ImageManager.getInstance().mBootsYellowImage[gearIndex];
        }
        else if (upgrade >= 10) {
            return ImageManager.getInstance().mBootsWhiteImage[gearIndex];
        }
        return ImageManager.getInstance().mBootsImage[gearIndex];
    }

    /// <summary>
    /// Ratings 1 to 4 add a grade prefix; 0 and any other value show the plain title.
    /// </summary>
    public string GetItemName(int index, int gearIndex, int rating) {
        if (rating == 0) {
            return DataManager.getInstance().mAdminGearData[index][gearIndex].title;
        }
        else if (rating == 1) {
            return "튼튼한 " + DataManager.getInstance().mAdminGearData[index][gearIndex].title;
        }
        else if (rating == 2) {
            return "정교한 " + DataManager.getInstance().mAdminGearData[index][gearIndex].title;
        }
        else if (rating == 3) {
            return "강력한 " + DataManager.getInstance().mAdminGearData[index][gearIndex].title;
        }
        else if (rating == 4) {
            return "초월한 " + DataManager.getInstance().mAdminGearData[index][gearIndex].title;
        }
        return DataManager.getInstance().mAdminGearData[index][gearIndex].title;
    }

    public void OnPickableTransformSelected(Transform pickableTransform) {
        SeldenixLog.Log("OnPickableTransformSelected() - pickableTransform: " + pickableTransform);
    }

    public void BottomMenuCloseAction() {
        UiClickSoundPlay();
        MenuAllClose();
    }

    /// <summary>
    /// Hides every open tab and clears mMenuView. The bottom bar is restored unless unit focus mode
    /// is on.
    /// </summary>
    public void MenuAllClose() {
        mMenuView = false;
        for (int i = 0; i < mMenuGroup.Length; i++) {
            if (mMenuGroup[i].activeInHierarchy) {
                mMenuGroup[i].SetActive(false);
                mMunuBg[i].sprite = ImageManager.getInstance().mMenuBgImage[0];
                mMunuIcon[i].sprite = ImageManager.getInstance().mMenuImageOff[i];
                mMunuText[i].color = new Color32(255, 242, 208, 255);
                mMunuOutline[i].effectColor = new Color32(82, 77, 64, 130);
                if (i == 0) {
                    mBuildInfo.Hide();
                }
                else if (i == 1) {
                    mRaidInfo.Hide();
                }
                else if (i == 2) {
                    mCharacterInfo.Hide();
                }
                else if (i == 3) {
                    mStorageInfo.Hide();
                }
                else if (i == 4) {
                    mMenuGroup[i].SetActive(false);
                }
            }
        }
        InitFocusCameraPosition();
        if(!mCameraUnitFocusMode)
            SetBottomMenu(true);
    }

    public void SettingShow() {
        UiClickSoundPlay();
        mSettingPop.PopupShow();
    }

    /// <summary>
    /// Downloads the server save for userCode. On result code 0, the decrypted strings replace the
    /// local pref entries, the waiting-hunter list is cleared, and the intro scene reloads so
    /// everything is read again from the new prefs. Any other code shows that no data exists.
    /// </summary>
    public void LoadDataJsonProcess(string userCode) {
        ObscuredString url = ConstantData.SITE + "load_save_data_v2.jsp?id=" + userCode;
        ServerUtility.Request(this, url, (result) => {
            if (!result.Equals("Error")) {
                var serverData = JsonUtility.FromJson<ServerData>(result.Trim());
                SeldenixLog.Log("서버연동 성공");
                if (serverData.resultCode.Equals("0")) {
                    try {
                        // Auto-save is stopped first so a cycle cannot overwrite the downloaded
                        // data before the reload. If anything fails, it is restarted and the
                        // failure toast shows.
                        if (SaveRoutine != null) {
                            StopCoroutine(SaveRoutine);
                            SaveRoutine = null;
                        }
                        ObscuredPrefs.SetString(PrefData.EDATA_HUNTER_DATA, ServerUtility.Decrypt(serverData.hunter, ConstantData.TYCOON));
                        ObscuredPrefs.SetString(PrefData.EDATA_EVIL_DATA, ServerUtility.Decrypt(serverData.evil, ConstantData.TYCOON));
                        ObscuredPrefs.SetString(PrefData.EDATA_RAID_DATA, ServerUtility.Decrypt(serverData.raid, ConstantData.TYCOON));
                        ObscuredPrefs.SetString(PrefData.EDATA_GEAR_DATA, ServerUtility.Decrypt(serverData.gear, ConstantData.TYCOON));
                        ObscuredPrefs.SetString(PrefData.EDATA_ITEM_DATA, ServerUtility.Decrypt(serverData.item, ConstantData.TYCOON));
                        ObscuredPrefs.SetString(PrefData.EDATA_USER_DATA, ServerUtility.Decrypt(serverData.user, ConstantData.TYCOON));
                        ObscuredPrefs.SetString(PrefData.EDATA_BUFF_DATA, ServerUtility.Decrypt(serverData.buff, ConstantData.TYCOON));
                        ObscuredPrefs.SetString(PrefData.EDATA_CONSUM_DATA, ServerUtility.Decrypt(serverData.consum, ConstantData.TYCOON));
                        ObscuredPrefs.SetString(PrefData.EDATA_BUILD_DATA, ServerUtility.Decrypt(serverData.build, ConstantData.TYCOON));
                        ObscuredPrefs.Save();
                        // The server save has no waiting-hunter field, so the local entry is set
                        // to null.
                        PrefUtility.setPrefObj(PrefData.EDATA_HUNTER_WAIT_DATA, null);
                        SceneManager.LoadScene("IntroScene");
                    }
                    catch (Exception e) {
                        SeldenixLog.Log("error : " + e.ToString());
                        SaveRoutine = StartCoroutine(AutoSave());
                        FailedJsonLoad();
                    }
                }
                else {
                    mToastMsg.Show("저장된 데이터가 없습니다.", 2f);
                }
            }
            else {
                SeldenixLog.Log("서버연동 실패");
                FailedJsonLoad();
            }
        });
    }

    /// <summary>
    /// Posts a purchase receipt for server recording. The callback receives the server's result
    /// code, or "Error" when the request failed.
    /// </summary>
    public void BuyListAction(string itemIdx, string receipt, string mode, Action<string> buyResult = null) {
        ReceiptData receiptData = new ReceiptData() {
            mode = mode,
            userCode = mUserData.userCode,
            itemIdx = itemIdx,
            receipt = receipt
        };

        string jsonData = JsonUtility.ToJson(receiptData, true);
        ObscuredString url = ConstantData.SITE + "buy_list.jsp";
        ServerUtility.Request(this, url, jsonData, (result) => {
            if (!result.Equals("Error")) {
                var serverData = JsonUtility.FromJson<ServerData>(result.Trim());
                SeldenixLog.Log(serverData.resultMsg);
                if (buyResult != null) {
                    buyResult(serverData.resultCode);
                }
            }
            else {
                if (buyResult != null) {
                    buyResult("Error");
                }
            }
        });
    }

    /// <summary>
    /// Uploads the strings left in mSaveData by the preceding save, encrypted, together with the
    /// account id and name. On result code 0, auto-save is stopped and the local prefs are wiped;
    /// then the opening flag is stored and the intro scene reloads. Any other result posts a chat
    /// line and a failure toast.
    /// </summary>
    private void JsonSaveAction(string userId, string userName) {
        ServerData serverData = new ServerData() {
            hunter = ServerUtility.Encrypt(mSaveData.data[PrefData.EDATA_HUNTER_DATA].data, ConstantData.TYCOON),
            evil = ServerUtility.Encrypt(mSaveData.data[PrefData.EDATA_EVIL_DATA].data, ConstantData.TYCOON),
            raid = ServerUtility.Encrypt(mSaveData.data[PrefData.EDATA_RAID_DATA].data, ConstantData.TYCOON),
            gear = ServerUtility.Encrypt(mSaveData.data[PrefData.EDATA_GEAR_DATA].data, ConstantData.TYCOON),
            item = ServerUtility.Encrypt(mSaveData.data[PrefData.EDATA_ITEM_DATA].data, ConstantData.TYCOON),
            user = ServerUtility.Encrypt(mSaveData.data[PrefData.EDATA_USER_DATA].data, ConstantData.TYCOON),
            buff = ServerUtility.Encrypt(mSaveData.data[PrefData.EDATA_BUFF_DATA].data, ConstantData.TYCOON),
            consum = ServerUtility.Encrypt(mSaveData.data[PrefData.EDATA_CONSUM_DATA].data, ConstantData.TYCOON),
            build = ServerUtility.Encrypt(mSaveData.data[PrefData.EDATA_BUILD_DATA].data, ConstantData.TYCOON),
            id = userId,
            name = userName,
            userCode = mUserData.userCode
        };
        
        string jsonData = JsonUtility.ToJson(serverData, true);
        ObscuredString url = ConstantData.SITE + "add_save_data.jsp";
        ServerUtility.Request(this, url, jsonData, (result) => {
            if (!result.Equals("Error")) {
                var resultData = JsonUtility.FromJson<ServerData>(result.Trim());
                SeldenixLog.Log(resultData.resultMsg);
                if (resultData.resultCode.Equals("0")) {
                    if (SaveRoutine != null) {
                        StopCoroutine(SaveRoutine);
                        SaveRoutine = null;
                    }
                    SaveDelete();
                    PrefUtility.setPrefObj(PrefData.EDATA_OPENING_DATA, true);
                    SceneManager.LoadScene("IntroScene");
                }
                else {
                    SeldenixLog.Log("저장 실패 : " + resultData.resultCode);
                    mChattingInfo.InsertChat("저장 실패 - Code " + resultData.resultCode);
                    FailedJsonSave();
                }
            }
            else {
                SeldenixLog.Log("서버연동 실패");
                mChattingInfo.InsertChat("저장 실패 - 서버연동 실패");
                FailedJsonSave();
            }
        });

    }

    private void FailedJsonSave() {
        mToastMsg.Show("데이터 저장하기를 실패했습니다.", 2f);
    }

    private void FailedJsonLoad() {
        mToastMsg.Show("데이터 불러오기를 실패했습니다.", 2f);
    }

    /// <summary>
    /// Shape of the main_v2 reply. today and the mail fields arrive encrypted and are decrypted in
    /// InitServer.
    /// </summary>
    [Serializable]
    private class MainData {
        public string idx;
        public string ver;
        public string notice;
        public string today;
        public string minAndroidVer;
        public string minIOSVer;
        public string badUser;
        public List<MailList> mail;
    }

    /// <summary>
    /// One mail as sent by the server. Every field except idx is decrypted before it is stored.
    /// </summary>
    [Serializable]
    private class MailList {
        public string idx;
        public string contents;
        public string reward_idx;
        public string reward_cnt;
        public string reward_type;
        public string start_date;
        public string end_date;
    }

    /// <summary>
    /// Shape of the backend server time reply used by the InitServer fallback.
    /// </summary>
    [Serializable]
    private class BackendTimeData {
        public string utcTime;
    }

    /// <summary>
    /// Reply of update_bad_user; only code 5 with UPDATE triggers the wipe.
    /// </summary>
    [Serializable]
    private class BadUserData {
        public string resultCode;
        public string resultMsg;
    }

    /// <summary>
    /// Used both for upload and download bodies and for replies, so each use fills only some of the
    /// fields.
    /// </summary>
    public class ServerData {
        public string resultCode;
        public string resultMsg;
        public string id;
        public string name;
        public string userCode;
        public string hunter;
        public string evil;
        public string raid;
        public string gear;
        public string item;
        public string user;
        public string buff;
        public string consum;
        public string build;
    }

    /// <summary>
    /// Request body for buy_list; the result fields are not filled when sending.
    /// </summary>
    public class ReceiptData {
        public string resultCode;
        public string resultMsg;
        public string mode;
        public string userCode;
        public string itemIdx;
        public string receipt;
    }

    /// <summary>
    /// Runs a full local save first so that mSaveData holds fresh strings, then uploads them. A
    /// failed local save stops before the upload and reports it in chat.
    /// </summary>
    public void SaveDataJsonProcess(string userId, string userName) {
        Save((success) => {
            if (success) {
                JsonSaveAction(userId, userName);
            }
            else {
                mChattingInfo.InsertChat("저장 실패 - 가공 실패");
                FailedJsonSave();
            }
        });
    }

    /// <summary>
    /// Backup upload to the backend database after a local save. The strings in mSaveData are
    /// encrypted and sent as one row. Any exception is swallowed, so a failed backup never
    /// interrupts pausing.
    /// </summary>
    public void SaveDataBackendJsonProcess() {
        Save((success) => {
            if (success) {
                try {
                    ServerData sd = new ServerData();
                    sd.hunter = ServerUtility.Encrypt(mSaveData.data[PrefData.EDATA_HUNTER_DATA].data, ConstantData.TYCOON);
                    sd.evil = ServerUtility.Encrypt(mSaveData.data[PrefData.EDATA_EVIL_DATA].data, ConstantData.TYCOON);
                    sd.raid = ServerUtility.Encrypt(mSaveData.data[PrefData.EDATA_RAID_DATA].data, ConstantData.TYCOON);
                    sd.gear = ServerUtility.Encrypt(mSaveData.data[PrefData.EDATA_GEAR_DATA].data, ConstantData.TYCOON);
                    sd.item = ServerUtility.Encrypt(mSaveData.data[PrefData.EDATA_ITEM_DATA].data, ConstantData.TYCOON);
                    sd.user = ServerUtility.Encrypt(mSaveData.data[PrefData.EDATA_USER_DATA].data, ConstantData.TYCOON);
                    sd.buff = ServerUtility.Encrypt(mSaveData.data[PrefData.EDATA_BUFF_DATA].data, ConstantData.TYCOON);
                    sd.consum = ServerUtility.Encrypt(mSaveData.data[PrefData.EDATA_CONSUM_DATA].data, ConstantData.TYCOON);
                    sd.build = ServerUtility.Encrypt(mSaveData.data[PrefData.EDATA_BUILD_DATA].data, ConstantData.TYCOON);
                    sd.userCode = mUserData.userCode;

                    Param param = new Param();
                    param.Add("hunter", sd.hunter);
                    param.Add("evil", sd.evil);
                    param.Add("raid", sd.raid);
                    param.Add("gear", sd.gear);
                    param.Add("item", sd.item);
                    param.Add("user", sd.user);
                    param.Add("buff", sd.buff);
                    param.Add("consum", sd.consum);
                    param.Add("build", sd.build);
                    param.Add("userCode", sd.userCode);

                    // The table is picked once from 1 to 5 (int Random.Range excludes 6) and
                    // stored in user data, so later uploads go to the same table.
                    if (mUserData.BackendCloudIdx == 0) {
                        mUserData.BackendCloudIdx = UnityEngine.Random.Range(1, 6);
                    }

                    // Without a stored row id, a row is inserted and its InDate kept. Otherwise
                    // that row is updated, and a 404 clears the id so the next upload inserts a
                    // new row.
                    if (mUserData.BackendIndate == null || mUserData.BackendIndate.Equals(string.Empty)) {
                        Backend.GameInfo.Insert("cloud" + mUserData.BackendCloudIdx, param, (cb) => {
                            mUserData.BackendIndate = cb.GetInDate();
                        });
                    }
                    else {
                        Backend.GameInfo.Update("cloud" + mUserData.BackendCloudIdx, mUserData.BackendIndate, param, (cb) => {
                            if (cb.GetStatusCode().Equals("404")) {
                                mUserData.BackendIndate = null;
                            }
                        });
                    }
                }
                catch (Exception) {

                }
            }
        });
    }

    /// <summary>
    /// Damage = firstValue × ratingValue[rating]% × (1 + upgrade percent) × quality factor ×
    /// secondValue%, rounded. For example, 100 × 120% = 120; with an upgrade percent of 16 it is
    /// 139.2; quality 3 (×1.1) gives 153.12; secondValue 50 gives 76.56, which rounds to 77.
    /// Quality 0, 1, 3 and 4 scale by 0.8, 0.9, 1.1 and 1.2; quality 2 leaves it unchanged.
    /// </summary>
    public ObscuredInt GetGearDamage(GearData data, int upgradeValue = 0) {
        float addDamage = (int)DataManager.getInstance().mAdminGearData[data.index][data.gearIndex].firstValue;
        addDamage *= (int)DataManager.getInstance().mAdminGearData[data.index][data.gearIndex].ratingValue[data.rating] * 0.01f;
        float addPercent = GetFirstPercent(data.index, data.gearIndex, data.level + upgradeValue) * 0.01f;
        addDamage += addDamage * addPercent;
        float quality = 1f;
        if ((int)data.quality == 0) {
            quality -= 0.2f;
        }
        else if ((int)data.quality == 1) {
            quality -= 0.1f;
        }
        else if ((int)data.quality == 3) {
            quality += 0.1f;
        }
        else if ((int)data.quality == 4) {
            quality += 0.2f;
        }
        addDamage *= quality;

        float magicCount = (int)DataManager.getInstance().mAdminGearData[data.index][data.gearIndex].secondValue * 0.01f;
        addDamage *= magicCount;

        return (ObscuredInt)Mathf.RoundToInt(addDamage);
    }
    /// <summary>
    /// Same formula as GetGearDamage without the secondValue factor.
    /// </summary>
    public ObscuredInt GetGearArmor(GearData data, int upgradeValue = 0) {
        float addArmor = (int)DataManager.getInstance().mAdminGearData[data.index][data.gearIndex].firstValue;
        addArmor *= (int)DataManager.getInstance().mAdminGearData[data.index][data.gearIndex].ratingValue[data.rating] * 0.01f;
        float addPercent = GetFirstPercent(data.index, data.gearIndex, data.level + upgradeValue) * 0.01f;
        addArmor += addArmor * addPercent;

        float quality = 1f;
        if ((int)data.quality == 0) {
            quality -= 0.2f;
        }
        else if ((int)data.quality == 1) {
            quality -= 0.1f;
        }
        else if ((int)data.quality == 3) {
            quality += 0.1f;
        }
        else if ((int)data.quality == 4) {
            quality += 0.2f;
        }
        addArmor *= quality;

        return (ObscuredInt)Mathf.RoundToInt(addArmor);
    }

    /// <summary>
    /// (rating + 1) × 50 + (group + 1) × 25; rating 2 in group 1 gives 150 + 50 = 200.
    /// </summary>
    public int GetGearItemLevel(int rating, int group) {
        return (rating + 1) * 50 + (group + 1) * 25;
    }

    /// <summary>
    /// Quality 0, and any value outside 1 to 4, gets the fallback gray.
    /// </summary>
    public string GetGearQualityColor(int quality) {
        if (quality == 1) {
            return "#AAAAAA";
        }
        else if (quality == 2) {
            return "#FDF5E6";
        }
        else if (quality == 3) {
            return "#FDE1B4";
        }
        else if (quality == 4) {
            return "#FFB291";
        }
        return "#828282";
    }

    /// <summary>
    /// Same mapping as the color: qualities 1 to 4 get named grades, and anything else gets the
    /// lowest grade name.
    /// </summary>
    public string GetGearQualityName(int quality) {
        if (quality == 1) {
            return "<color='" + GetGearQualityColor(quality) + "'>하급</color>";
        }
        else if (quality == 2) {
            return "<color='" + GetGearQualityColor(quality) + "'>중급</color>";
        }
        else if (quality == 3) {
            return "<color='" + GetGearQualityColor(quality) + "'>상급</color>";
        }
        else if (quality == 4) {
            return "<color='" + GetGearQualityColor(quality) + "'>최상급</color>";
        }
        return "<color='" + GetGearQualityColor(quality) + "'>최하급</color>";
    }

    /// <summary>
    /// Same formula as GetGearArmor, applied to accuracy.
    /// </summary>
    public ObscuredInt GetGearAcc(GearData data, int upgradeValue = 0) {
        float addAccuracy = (int)DataManager.getInstance().mAdminGearData[data.index][data.gearIndex].firstValue;
        addAccuracy *= (int)DataManager.getInstance().mAdminGearData[data.index][data.gearIndex].ratingValue[data.rating] * 0.01f;
        float addPercent = GetFirstPercent(data.index, data.gearIndex, data.level + upgradeValue) * 0.01f;
        addAccuracy += addAccuracy * addPercent;

        float quality = 1f;
        if ((int)data.quality == 0) {
            quality -= 0.2f;
        }
        else if ((int)data.quality == 1) {
            quality -= 0.1f;
        }
        else if ((int)data.quality == 3) {
            quality += 0.1f;
        }
        else if ((int)data.quality == 4) {
            quality += 0.2f;
        }
        addAccuracy *= quality;

        return (ObscuredInt)Mathf.RoundToInt(addAccuracy);
    }

    /// <summary>
    /// Icon slots: 0 attack, 1 armor, 2 exp and 3 gold come from buildings; 6 blood, 7 armor and 8
    /// attack come from pets. Slots 4 and 5 are the scroll buffs handled in Time.
    /// </summary>
    public void ResetStatusUpUi() {
        if ((int)mUserData.mBuildingArmorUp > 0) {
            BuffIcon[1].SetActive(true);
        } else {
            BuffIcon[1].SetActive(false);
        }

        if ((int)mUserData.mBuildingAttackUp > 0) {
            BuffIcon[0].SetActive(true);
        } else {
            BuffIcon[0].SetActive(false);
        }

        if ((float)mUserData.mBuildingExpUp > 0) {
            BuffIcon[2].SetActive(true);
        }
        else {
            BuffIcon[2].SetActive(false);
        }

        if ((float)mUserData.mBuildingGoldUp > 0) {
            BuffIcon[3].SetActive(true);
        }
        else {
            BuffIcon[3].SetActive(false);
        }

        if ((int)mUserData.mPetArmorUp > 0) {
            BuffIcon[7].SetActive(true);
        }
        else {
            BuffIcon[7].SetActive(false);
        }

        if ((int)mUserData.mPetAttackUp > 0) {
            BuffIcon[8].SetActive(true);
        }
        else {
            BuffIcon[8].SetActive(false);
        }

        if ((int)mUserData.mPetBloodUp > 0) {
            BuffIcon[6].SetActive(true);
        }
        else {
            BuffIcon[6].SetActive(false);
        }
    }

    public GameObject NewAchieveIcon;
    public GameObject NewMailIcon;
    /// <summary>
    /// The flag is stored in user data, so the badge survives a restart through initNewAchieveIcon.
    /// </summary>
    public void SetNewAchieveIcon(bool value) {
        mUserData.NewUserAchieveReward = value;
        NewAchieveIcon.SetActive(value);
    }

    /// <summary>
    /// The flag is stored in user data, so the badge survives a restart through initNewMailIcon.
    /// </summary>
    public void SetNewMailIcon(bool value) {
        mUserData.NewUserMail = value;
        NewMailIcon.SetActive(value);
    }

    /// <summary>
    /// Counts one step toward achievement idx; the lookup throws if idx has no record. When the
    /// achievement popup is closed and the count equals the threshold of the current reward tier, a
    /// badge, toast and sound follow. Because the test is for equality, the alert fires once per
    /// tier. Errors in the threshold lookup are swallowed after the count has already been raised.
    /// </summary>
    public void PlusAchieveData(int idx) {
        mUserData.UserAchieveData[idx.ToString()].count++;
        try {
            if (!mAchievePop.gameObject.activeSelf && (int)DataManager.getInstance().mAdminAchieveData[idx].count[(int)mUserData.UserAchieveData[idx.ToString()].reward] == (int)mUserData.UserAchieveData[idx.ToString()].count) {
                SetNewAchieveIcon(true);
                mToastMsg.Show("새로운 업적보상을 받을 수 있습니다.", 2f);
                SoundManager.getInstance().PlayClip(AchieveSound, ConstantData.ACHIEVE_COMP_SOUND);
            }
        }
        catch (Exception) {

        }
    }

    /// <summary>
    /// Moves only when the target is more than about 0.71 away, because the squared distance is
    /// compared with 0.5 and measured on x and y only. Each frame it closes 4.5 × deltaTime of the
    /// remaining gap, and it stops inside about 0.32 (squared 0.1).
    /// </summary>
    private IEnumerator MainCameraMove(Vector3 vec3) {
        if (Vector2.SqrMagnitude(mMainCameraTrs.position - vec3) > 0.5f) {
            while (true) {
                getInstance().mMainCameraTrs.position = Vector3.Lerp(mMainCameraTrs.position, vec3, UnityEngine.Time.deltaTime * 4.5f);
                if (Vector2.SqrMagnitude(mMainCameraTrs.position - vec3) < 0.1f) {
                    break;
                }

                yield return null;
            }
        }
        MoveCameraRoutine = null;
    }

    public void StopMiniMapMove() {
        if (MoveCameraRoutine != null) {
            StopCoroutine(MoveCameraRoutine);
        }

    }

    /// <summary>
    /// Each minimap button stops any running camera move before easing toward its own fixed spot.
    /// </summary>
    public void MiniMapMoveHome() {
        SoundManager.getInstance().PlayUIClip(ConstantData.UI_PRESS_SOUND);
        if (MoveCameraRoutine != null) {
            StopCoroutine(MoveCameraRoutine);
        }
        MoveCameraRoutine = StartCoroutine(MainCameraMove(new Vector3(17.7f, 10.4f, -1)));
    }

    public void MiniMapMove1Zone() {
        SoundManager.getInstance().PlayUIClip(ConstantData.UI_PRESS_SOUND);
        if (MoveCameraRoutine != null) {
            StopCoroutine(MoveCameraRoutine);
        }
        MoveCameraRoutine = StartCoroutine(MainCameraMove(new Vector3(8.8f, 8.7f, -1)));
    }

    public void MiniMapMove2Zone() {
        SoundManager.getInstance().PlayUIClip(ConstantData.UI_PRESS_SOUND);
        if (MoveCameraRoutine != null) {
            StopCoroutine(MoveCameraRoutine);
        }
        MoveCameraRoutine = StartCoroutine(MainCameraMove(new Vector3(15.3f, 4.5f, -1)));
    }

    public void MiniMapMove3Zone() {
        SoundManager.getInstance().PlayUIClip(ConstantData.UI_PRESS_SOUND);
        if (MoveCameraRoutine != null) {
            StopCoroutine(MoveCameraRoutine);
        }
        MoveCameraRoutine = StartCoroutine(MainCameraMove(new Vector3(25.5f, 7.1f, -1)));
    }

    public void MiniMapMoveBossZone() {
        SoundManager.getInstance().PlayUIClip(ConstantData.UI_PRESS_SOUND);
        if (MoveCameraRoutine != null) {
            StopCoroutine(MoveCameraRoutine);
        }
        MoveCameraRoutine = StartCoroutine(MainCameraMove(new Vector3(25.4f, 11.5f, -1)));
    }

    /// <summary>
    /// The click sound always plays; the particle effect is skipped when the graphic flag is set.
    /// </summary>
    public void ShowElementClickEffect(Color32 color, Transform tras) {
        SoundManager.getInstance().PlayUIClip(ConstantData.ELEMENTAL_TOUCH_SOUND);
        if (!PrefUtility.getPrefBool(PrefData.EDATA_GRAPHIC_YN_DATA)) {
            GameObject elementalClickObj = PoolingSystem.Instance.InstantiateAPSCtrl(ConstantData.ELEMENT_CLICK_NAME, 1, getInstance().mElementalGroup);
            elementalClickObj.GetComponent<ElementalClickCtrl>().Show(color, tras);
        }
    }


    #region mainBgmAction
    /// <summary>
    /// Picks the track by priority: boss mode, then a raid in its fight state, then main. It
    /// changes only when that differs from CurrentBgm. The old track fades out, a 0.3-second pause
    /// follows, and the new clip loads at volume 0.8. It plays only if the BGM flag is unset.
    /// </summary>
    private IEnumerator BgmAction() {
        AudioClip clip = null;
        if (mUserData.bossMode) {
            if (CurrentBgm != 2) {
                clip = SoundManager.getInstance().Boss;
                CurrentBgm = 2;
            }
        }
        else if ((int)getInstance().mRaidData.mFsmState == ConstantUnitData.RAID_FSM_FIGHT) {
            if (CurrentBgm != 1) {
                clip = SoundManager.getInstance().Raid;
                CurrentBgm = 1;
            }
        }
        else {
            if (CurrentBgm != 0) {
                clip = SoundManager.getInstance().Main;
                CurrentBgm = 0;
            }
        }

        if (clip != null) {
            float startVolume = Bgm.volume;
            // Volume drops by startVolume × deltaTime / 2 per step, reaching 0 in about 2 seconds.
            while (Bgm.volume > 0) {
                Bgm.volume -= startVolume * UnityEngine.Time.deltaTime / 2f;
                yield return new WaitForFixedUpdate();
            }
            Bgm.Stop();
            yield return new WaitForSeconds(0.3f);
            Bgm.clip = clip;
            Bgm.volume = 0.8f;
            if (!PrefUtility.getPrefBool(PrefData.EDATA_BGM_YN_DATA)) {
                Bgm.Play();
            }
            else {
                Bgm.Stop();
            }
        }
    }

    public AudioSource Bgm;
    public Image Overlay;
    private Coroutine OverlayRoutine;
    /// <summary>
    /// Pulses the overlay's red channel between 0 and 60, one step per physics update, until
    /// BossModeEnd stops it. The direction of each sweep follows the current red value.
    /// </summary>
    private IEnumerator OverlaySmooth() {
        while (true) {
            if (Overlay.color.r * 255 > 0) {
                for (int i = 60; i >= 0; i--) {
                    Overlay.color = new Color32((byte)i, 0, 0, 255);
                    yield return new WaitForFixedUpdate();
                }
                Overlay.color = new Color32(0, 0, 0, 255);
            }
            else {
                for (int i = 0; i < 60; i++) {
                    Overlay.color = new Color32((byte)i, 0, 0, 255);
                    yield return new WaitForFixedUpdate();
                }
                Overlay.color = new Color32(60, 0, 0, 255);
            }
        }
    }

    /// <summary>
    /// The handle is kept so that BossModeEnd can stop the pulse.
    /// </summary>
    public void StartOverlaySmooth() {
        OverlayRoutine = StartCoroutine(OverlaySmooth());
    }

    /// <summary>
    /// Sets the starting track without a fade, using the same priority as BgmAction: boss, then
    /// raid fight, then main. In boss mode the red pulse also starts, unless the graphic flag is
    /// set.
    /// </summary>
    public void InitBgm() {
        if (mUserData.bossMode) {
            if (!PrefUtility.getPrefBool(PrefData.EDATA_GRAPHIC_YN_DATA)) {
                StartOverlaySmooth();
            }
            Bgm.clip = SoundManager.getInstance().Boss;
            CurrentBgm = 2;
        }
        else {
            Overlay.color = new Color32(0, 0, 0, 255);
            if ((int)getInstance().mRaidData.mFsmState == ConstantUnitData.RAID_FSM_FIGHT) {
                Bgm.clip = SoundManager.getInstance().Raid;
                CurrentBgm = 1;
            }
            else {
                Bgm.clip = SoundManager.getInstance().Main;
                CurrentBgm = 0;
            }
        }
        if (!PrefUtility.getPrefBool(PrefData.EDATA_BGM_YN_DATA)) {
            Bgm.volume = 0.8f;
            Bgm.Play();
        }
        else {
            if (Bgm.isPlaying) {
                Bgm.Stop();
            }
        }
    }

    public void SetBgm() {
        StartCoroutine(BgmAction());
    }
    #endregion

    /// <summary>
    /// Difficulty 0 is always open. Each difficulty from 1 to 4 opens once the matching revive
    /// count reaches config entry 11, 12, 13 or 14, and closes again if the count is below it. A
    /// toast appears only when a level newly opens.
    /// </summary>
    public void initMaxStageLevel() {
        getInstance().mUserData.mMaxStageLevel[0] = true;
        if ((int)getInstance().mUserData.mRevive1Cnt >= (int)DataManager.getInstance().mAdminOrganizeData[11].value) {
            if (!getInstance().mUserData.mMaxStageLevel[1]) {
                getInstance().mToastMsg.Show("이제 보통 난이도로 변경 가능합니다!", 2f);
            }
            getInstance().mUserData.mMaxStageLevel[1] = true;
        }
        else {
            getInstance().mUserData.mMaxStageLevel[1] = false;
        }
        if ((int)getInstance().mUserData.mRevive2Cnt >= (int)DataManager.getInstance().mAdminOrganizeData[12].value) {
            if (!getInstance().mUserData.mMaxStageLevel[2]) {
                getInstance().mToastMsg.Show("이제 어려움 난이도로 변경 가능합니다!", 2f);
            }
            getInstance().mUserData.mMaxStageLevel[2] = true;
        }
        else {
            getInstance().mUserData.mMaxStageLevel[2] = false;
        }
        if ((int)getInstance().mUserData.mRevive3Cnt >= (int)DataManager.getInstance().mAdminOrganizeData[13].value) {
            if (!getInstance().mUserData.mMaxStageLevel[3]) {
                getInstance().mToastMsg.Show("이제 고수 난이도로 변경 가능합니다!", 2f);
            }
            getInstance().mUserData.mMaxStageLevel[3] = true;
        }
        else {
            getInstance().mUserData.mMaxStageLevel[3] = false;
        }
        if ((int)getInstance().mUserData.mRevive4Cnt >= (int)DataManager.getInstance().mAdminOrganizeData[14].value) {
            if (!getInstance().mUserData.mMaxStageLevel[4]) {
                getInstance().mToastMsg.Show("이제 달인 난이도로 변경 가능합니다!", 2f);
            }
            getInstance().mUserData.mMaxStageLevel[4] = true;
        }
        else {
            getInstance().mUserData.mMaxStageLevel[4] = false;
        }
    }

    public DateTime getNowDate() {
        return NowDate;
    }

    #region PremierValuePackAction

    /// <summary>
    /// While a value pack is active and gifts remain, a gift is due when no gift date is stored, or
    /// when the clock's year, month or day number is greater than that of the stored date. A due
    /// gift raises valuePackCount, files a mail valid for one year, and stamps the gift date.
    /// </summary>
    public void ChackValuePackDay() {
        if (mUserData.valuePack && (int)getInstance().mUserData.valuePackCount < (int)getInstance().mUserData.valuePackMaxCount) {
            if (mUserData.valuePackGiftDate == null || NowDate.Year > Convert.ToDateTime(mUserData.valuePackGiftDate).Year ||
                NowDate.Month > Convert.ToDateTime(mUserData.valuePackGiftDate).Month || NowDate.Day > Convert.ToDateTime(mUserData.valuePackGiftDate).Day) {
                getInstance().mUserData.valuePackCount++;

                UserMailData mail = new UserMailData();
                // The mail id joins year, month, day and second with no separators. An id that is
                // already present is not added again, but the count and gift date still advance.
                mail.idx = "v" + NowDate.Year.ToString() + NowDate.Month.ToString() + NowDate.Day.ToString() + NowDate.Second.ToString();
                mail.contents = getInstance().mUserData.valuePackCount + "번째 프리미엄 보상입니다!";
                mail.rewardIdx = "0";
                mail.rewardCnt = DataManager.getInstance().mAdminShopData[18].valueFirst[0];
                mail.rewardType = "2";
                mail.startDate = NowDate.ToString();
                mail.endDate = NowDate.AddYears(1).ToString();
                if (!mUserData.UserMailData.ContainsKey(mail.idx)) {
                    mUserData.UserMailData.Add(mail.idx, mail);
                    DateTime mailStart = NowDate.AddSeconds(-30);
                    DateTime mailEnd = NowDate.AddYears(1);
                    DateTime prevNow = NowDate;
                    if (DateTime.Compare(prevNow, mailStart) >= 0 && DateTime.Compare(mailEnd, prevNow) >= 0) {
                        SetNewMailIcon(true);
                    }
                }
                mUserData.valuePackGiftDate = NowDate.ToString();
            }
        }
    }

    #endregion

    /// <summary>
    /// The boss button shows only when PathfindManager.BuildingException is true for the boss horn
    /// and horn level − 1 is at least the stage level. For example, a horn at level 3 serves stages
    /// 0 to 2. In boss mode the boss backdrop shows; otherwise the label shows either the horn
    /// countdown or the start prompt.
    /// </summary>
    public void InitBossHornState() {
        if (PathfindManager.getInstance().BuildingException(ConstantData.BUILD_BOSS_HORN_IDX)) {
            if (((int)BuildManager.getInstance().mBuildData.data[ConstantData.BUILD_BOSS_HORN_IDX.ToString()].value["0"].buildingLevel - 1) >= (int)getInstance().mUserData.mStageLevel) {
                BossBtn.SetActive(true);
                if (mUserData.bossMode) {
                    BossScrollBorder.SetActive(false);
                    BossBack.SetActive(true);
                }
                else {
                    BossBack.SetActive(false);
                    if (mUserData.timeData.bossScrollSecond > mUserData.timeData.totalSecond) {
                        mBossModeTimer.text = "<color='#E1AE68'>뿔피리</color>\n생성중";
                        BossScrollBorder.SetActive(true);
                    }
                    else {
                        mBossModeTimer.text = "<color='#E1AE68'>보스전</color>\n시작하기";
                        BossScrollBorder.SetActive(false);
                    }
                }
            }
            else {
                BossBtn.SetActive(false);
            }
        }
        else {
            BossBtn.SetActive(false);
        }
    }

    #region MonsterRespawnTimeChange
    /// <summary>
    /// Cycles zone 1 through calm (0), then 1, then 2, and back to calm, unless the change cooldown
    /// is still running. Returning to calm removes that area's evils, rerolls the mid-boss count,
    /// and starts a 60-second cooldown. Only zone 1 advances mission 34.
    /// </summary>
    public void ChangeMonsterCount01() {
        getInstance().UiClickSoundPlay();
        if (mUserData.timeData.MonsterRespawn01ChangeSecond > mUserData.timeData.totalSecond) {
            mToastMsg.Show("<color='#EB5050'>" + (mUserData.timeData.MonsterRespawn01ChangeSecond - mUserData.timeData.totalSecond) + "초 후에 변경가능합니다.</color>", 2f);
        }
        else {
            if ((int)mUserData.MonsterCountType01 <= 0) {
                mUserData.MonsterCountType01 = 1;
                mToastMsg.Show("침략의땅에 몬스터들이 몰려옵니다.", 2f);
            }
            else if ((int)mUserData.MonsterCountType01 == 1) {
                mUserData.MonsterCountType01 = 2;
                mToastMsg.Show("침략의땅에 몬스터들이 몰려옵니다.", 2f);
            }
            else if ((int)mUserData.MonsterCountType01 >= 2) {
                mUserData.MonsterCountType01 = 0;
                mToastMsg.Show("침략의땅에 몬스터들이 잠잠해졌다.", 2f);
                foreach (KeyValuePair<string, EvilCtrl> eceKey in mEvilCtrl) {
                    eceKey.Value.ArenaDelete(ConstantData.AREA_HUNTING1_IDX);
                }


                mUserData.MonsterMiddleBossCount01 = UnityEngine.Random.Range((int)DataManager.getInstance().mAdminOrganizeData[138].value, (int)DataManager.getInstance().mAdminOrganizeData[139].value + 1);

                // The 60-second cooldown starts only when the zone returns to calm.
                mUserData.timeData.MonsterRespawn01ChangeSecond = mUserData.timeData.totalSecond + 60;
            }
            InitMonsterRespawnType();
            if ((int)getInstance().mUserData.currentMissionIdx == ConstantMissionData.MISSION_34) {
                getInstance().mMissionCtrl.CompMission();
            }
        }
    }

    /// <summary>
    /// Same cycle as ChangeMonsterCount01 for zone 2, without the mission step.
    /// </summary>
    public void ChangeMonsterCount02() {
        getInstance().UiClickSoundPlay();
        if (mUserData.timeData.MonsterRespawn02ChangeSecond > mUserData.timeData.totalSecond) {
            mToastMsg.Show("<color='#EB5050'>" + (mUserData.timeData.MonsterRespawn02ChangeSecond - mUserData.timeData.totalSecond) + "초 후에 변경가능합니다.</color>", 2f);
        }
        else {
            if ((int)mUserData.MonsterCountType02 <= 0) {
                mUserData.MonsterCountType02 = 1;
                mToastMsg.Show("망자의땅에 몬스터들이 몰려옵니다.", 2f);
            }
            else if ((int)mUserData.MonsterCountType02 == 1) {
                mUserData.MonsterCountType02 = 2;
                mToastMsg.Show("망자의땅에 몬스터들이 몰려옵니다.", 2f);
            }
            else if ((int)mUserData.MonsterCountType02 >= 2) {
                mUserData.MonsterCountType02 = 0;
                mToastMsg.Show("망자의땅에 몬스터들이 잠잠해졌다.", 2f);
                foreach (KeyValuePair<string, EvilCtrl> eceKey in mEvilCtrl) {
                    eceKey.Value.ArenaDelete(ConstantData.AREA_HUNTING2_IDX);
                }


                mUserData.MonsterMiddleBossCount02 = UnityEngine.Random.Range((int)DataManager.getInstance().mAdminOrganizeData[138].value, (int)DataManager.getInstance().mAdminOrganizeData[139].value + 1);

                mUserData.timeData.MonsterRespawn02ChangeSecond = mUserData.timeData.totalSecond + 60;
            }
            InitMonsterRespawnType();
        }
    }

    /// <summary>
    /// Same cycle as ChangeMonsterCount01 for zone 3, without the mission step.
    /// </summary>
    public void ChangeMonsterCount03() {
        getInstance().UiClickSoundPlay();
        if (mUserData.timeData.MonsterRespawn03ChangeSecond > mUserData.timeData.totalSecond) {
            mToastMsg.Show("<color='#EB5050'>" + (mUserData.timeData.MonsterRespawn03ChangeSecond - mUserData.timeData.totalSecond) + "초 후에 변경가능합니다.</color>", 2f);
        }
        else {
            if ((int)mUserData.MonsterCountType03 <= 0) {
                mUserData.MonsterCountType03 = 1;
                mToastMsg.Show("파멸의땅에 몬스터들이 몰려옵니다.", 2f);
            }
            else if ((int)mUserData.MonsterCountType03 == 1) {
                mUserData.MonsterCountType03 = 2;
                mToastMsg.Show("파멸의땅에 몬스터들이 몰려옵니다.", 2f);
            }
            else if ((int)mUserData.MonsterCountType03 >= 2) {
                mUserData.MonsterCountType03 = 0;
                mToastMsg.Show("파멸의땅에 몬스터들이 잠잠해졌다.", 2f);
                foreach (KeyValuePair<string, EvilCtrl> eceKey in mEvilCtrl) {
                    eceKey.Value.ArenaDelete(ConstantData.AREA_HUNTING3_IDX);
                }


                mUserData.MonsterMiddleBossCount03 = UnityEngine.Random.Range((int)DataManager.getInstance().mAdminOrganizeData[138].value, (int)DataManager.getInstance().mAdminOrganizeData[139].value + 1);

                mUserData.timeData.MonsterRespawn03ChangeSecond = mUserData.timeData.totalSecond + 60;
            }
            InitMonsterRespawnType();
        }
    }

    /// <summary>
    /// For count types 0 to 2, config entries 132–134 give the respawn count and entries 135–137
    /// give the respawn seconds, and each zone's sign sprite shows its type. A type outside 0 to 2
    /// leaves that zone's previous values.
    /// </summary>
    private void InitMonsterRespawnType() {
        if ((int)mUserData.MonsterCountType01 == 0) {
            mUserData.MonsterZoneRespawnCount01 = DataManager.getInstance().mAdminOrganizeData[132].value;
            mUserData.MonsterZoneRespawnSecond01 = DataManager.getInstance().mAdminOrganizeData[135].value;
            MonsterSign01.sprite = ImageManager.getInstance().mSign1Image[0];
        }
        else if ((int)mUserData.MonsterCountType01 == 1) {
            mUserData.MonsterZoneRespawnCount01 = DataManager.getInstance().mAdminOrganizeData[133].value;
            mUserData.MonsterZoneRespawnSecond01 = DataManager.getInstance().mAdminOrganizeData[136].value;
            MonsterSign01.sprite = ImageManager.getInstance().mSign1Image[1];
        }
        else if ((int)mUserData.MonsterCountType01 == 2) {
            mUserData.MonsterZoneRespawnCount01 = DataManager.getInstance().mAdminOrganizeData[134].value;
            mUserData.MonsterZoneRespawnSecond01 = DataManager.getInstance().mAdminOrganizeData[137].value;
            MonsterSign01.sprite = ImageManager.getInstance().mSign1Image[2];
        }

        if ((int)mUserData.MonsterCountType02 == 0) {
            mUserData.MonsterZoneRespawnCount02 = DataManager.getInstance().mAdminOrganizeData[132].value;
            mUserData.MonsterZoneRespawnSecond02 = DataManager.getInstance().mAdminOrganizeData[135].value;
            MonsterSign02.sprite = ImageManager.getInstance().mSign2Image[0];
        }
        else if ((int)mUserData.MonsterCountType02 == 1) {
            mUserData.MonsterZoneRespawnCount02 = DataManager.getInstance().mAdminOrganizeData[133].value;
            mUserData.MonsterZoneRespawnSecond02 = DataManager.getInstance().mAdminOrganizeData[136].value;
            MonsterSign02.sprite = ImageManager.getInstance().mSign2Image[1];
        }
        else if ((int)mUserData.MonsterCountType02 == 2) {
            mUserData.MonsterZoneRespawnCount02 = DataManager.getInstance().mAdminOrganizeData[134].value;
            mUserData.MonsterZoneRespawnSecond02 = DataManager.getInstance().mAdminOrganizeData[137].value;
            MonsterSign02.sprite = ImageManager.getInstance().mSign2Image[2];
        }

        if ((int)mUserData.MonsterCountType03 == 0) {
            mUserData.MonsterZoneRespawnCount03 = DataManager.getInstance().mAdminOrganizeData[132].value;
            mUserData.MonsterZoneRespawnSecond03 = DataManager.getInstance().mAdminOrganizeData[135].value;
            MonsterSign03.sprite = ImageManager.getInstance().mSign3Image[0];
        }
        else if ((int)mUserData.MonsterCountType03 == 1) {
            mUserData.MonsterZoneRespawnCount03 = DataManager.getInstance().mAdminOrganizeData[133].value;
            mUserData.MonsterZoneRespawnSecond03 = DataManager.getInstance().mAdminOrganizeData[136].value;
            MonsterSign03.sprite = ImageManager.getInstance().mSign3Image[1];
        }
        else if ((int)mUserData.MonsterCountType03 == 2) {
            mUserData.MonsterZoneRespawnCount03 = DataManager.getInstance().mAdminOrganizeData[134].value;
            mUserData.MonsterZoneRespawnSecond03 = DataManager.getInstance().mAdminOrganizeData[137].value;
            MonsterSign03.sprite = ImageManager.getInstance().mSign3Image[2];
        }
    }
    #endregion

    public void RemoveUi() {
        UiCanvas.SetActive(false);
    }

    /// <summary>
    /// The waiting-hunter button shows only while at least one hunter is waiting.
    /// </summary>
    public void InitHunterWaitView() {
        if(mHunterWaitData != null) {
            if (mHunterWaitData.data.Count > 0) {
                HunterWaitViewBtn.SetActive(true);
            }
            else {
                HunterWaitViewBtn.SetActive(false);
            }
        }
    }
}
