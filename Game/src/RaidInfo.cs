/*
 * Runs the raid panel as a state machine keyed on mFsmState in the shared raid data. RaidCreate
 * fills that data and enters hunter wait, and the RaidTime coroutine polls the state every fixed
 * step. WaitHunterCheck moves the raid to start wait once every listed hunter counts as present,
 * RaidWaitStart counts down and enters the fight, and RaidResult, RaidEvilWin or RaidExit move it
 * to ending. Refresh maps each state to the visible panels and runs after each transition.
 * ResultRoutine holds the result overlay coroutine and also guards so the ending starts once.
 * RaidFinish and RaidCancel replace the raid data and return to idle.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using CodeStage.AntiCheat.ObscuredTypes;

/// <summary>
/// Nearly every method dereferences the inspector references below and the GameManager singletons
/// without null checks, so all of them must be assigned before use.
/// </summary>
public class RaidInfo : MonoBehaviour
{
    /// <summary>
    /// Bottom status label, rewritten on every fixed step by RaidTime and restored to the idle text
    /// when that loop exits.
    /// </summary>
    public Text RaidBottomText;
    public GameObject mParent;
    public GameObject mRaidDamgeGroup;
    public GameObject mGrid;
    public GameObject mHideGroup;
    public GameObject mViewParent;
    public GameObject mBackgroundParent;
    public GameObject mHideViewParent;
    public GameObject mHideBackgroundParent;
    public GameObject mView;
    public GameObject mViewCheckObj;
    /// <summary>
    /// Show and Hide slide this rect between x 0 and x 2500 instead of deactivating it.
    /// </summary>
    public RectTransform mVeiwRect;
    public GameObject RecruitBtn;

    public GameObject Next;
    public GameObject Exit;

    public GameObject mCreateList;
    public GameObject mNoBuild;
    public GameObject mHideObj;

    public RaidActionList mRaidActionList;

    public GameObject mRaidHunterWaitView;
    public GameObject WaitExplenText;
    /// <summary>
    /// Slot i displays the i-th hunter in the enumeration order of the raid's hunter dictionary;
    /// initHunterWaitThumb shows only as many slots as there are hunters.
    /// </summary>
    public RaidWaitHunterList[] mRaidWaitHunterList;
    public int maxHunterCount = 5;
    public Text mRaidWaitTitle;
    public Text mRaidWaitCount;

    public Text hideTitle;
    public Image hideBg;

    public GameObject rewardGroup;
    public GameObject rewardGearGroup;
    public GameObject[] rewardGearRating;
    public Text rewardResult;
    public Text rewardUpgrade;
    public Text rewardCash;
    public Text rewardGearTitle;
    public Text rewardGearCount;
    public Text rewardUpgadeTitle;
    public Image rewardUpgadeIcon;
    public Image rewardGearBg;
    public Image rewardGearIcon;
    public GameObject SuccessGroup;
    public GameObject FailText;

    /// <summary>
    /// True between Show and Hide; only those two methods set it here.
    /// </summary>
    public bool viewShowCheck = false;

    private bool initCheck = false;

    private bool RaidEnd = false;
    /// <summary>
    /// Non-null once the result overlay coroutine has started; RaidEvilWin and RaidExit check it so
    /// the ending sequence starts once. Hide stops the coroutine but keeps the reference, and only
    /// RaidFinish and RaidCreate set it back to null.
    /// </summary>
    private Coroutine ResultRoutine;

    /// <summary>
    /// Keeps every running RaidTime loop alive; RaidFinish, RaidCancel and an idle initRaidTime
    /// clear it, which lets the loop exit and restore the idle label.
    /// </summary>
    private bool RaidTimeFlag = false;
    /// <summary>
    /// Fixed-step counter for blinking the Next object during fights; only the toggle in RaidTime
    /// resets it, so it carries over between raids.
    /// </summary>
    private int NextTimer = 0;

    /// <summary>
    /// Read here only to pick the fight label; cleared when the panel returns to idle.
    /// </summary>
    public bool ChestShow = false;

    /// <summary>
    /// Reparents mHideGroup under the visible parent while keeping its y, brings the view rect back
    /// to the origin, then calls Refresh so the panels match the current raid state.
    /// </summary>
    public void Show()
    {
        mHideGroup.transform.SetParent(mHideViewParent.transform);
        mHideGroup.transform.localPosition = new Vector2(0f, mHideGroup.transform.localPosition.y);
        mVeiwRect.localPosition = new Vector3(0f, 0f, 0f);
        mViewCheckObj.SetActive(true);
        viewShowCheck = true;

        Refresh();
    }

    /// <summary>
    /// Mirror of Show. It also hides the damage group and stops any running result coroutine, so
    /// the overlay fade does not go on while the panel is away.
    /// </summary>
    public void Hide()
    {
        mHideGroup.transform.SetParent(mHideBackgroundParent.transform);
        mHideGroup.transform.localPosition = new Vector2(0f, mHideGroup.transform.localPosition.y);
        // Pushes the view 2500 units to the right instead of deactivating it, so the objects under
        // it stay active.
        mVeiwRect.localPosition = new Vector3(2500f, 0f, 0f);
        mRaidDamgeGroup.SetActive(false);
        mViewCheckObj.SetActive(false);
        viewShowCheck = false;

        if (ResultRoutine != null)
        {
            StopCoroutine(ResultRoutine);
        }
    }

    /// <summary>
    /// Writes to whatever RaidData object GameManager holds at that moment, so callers that replace
    /// mRaidData must do so first, as RaidFinish and RaidCancel do.
    /// </summary>
    public void SetRaidState(int state)
    {
        GameManager.getInstance().mRaidData.mFsmState = state;
    }

    /// <summary>
    /// Rebuilds the panel for the state already stored in the raid data. It hides everything and
    /// applies Refresh. It then restores the wait list, restarts the countdown, or reattaches unit
    /// controllers for a running fight. Last, it starts the RaidTime loop if a raid exists.
    /// </summary>
    public void Init()
    {
        Hide();

        // Every hunter controller is hidden first; the fight branch below re-initialises only as
        // many as there are hunters.
        for (int i = 0; i < mRaidActionList.mRaidHunterCtrl.Length; i++)
        {
            mRaidActionList.mRaidHunterCtrl[i].Hide();
        }

        Refresh();

        // Slot groups are hidden so that WaitHunterCheck fills each one again on its first pass;
        // the title starts at 0 joined out of the hunter count.
        if (GameManager.getInstance().mRaidData.mFsmState == ConstantUnitData.RAID_FSM_HUNTER_WAIT)
        {
            #region wait list Init
            for (int i = 0; i < mRaidWaitHunterList.Length; i++)
            {
                mRaidWaitHunterList[i].hunterGroup.SetActive(false);
            }
            initHunterWaitThumb();

            StringBuilder str = new StringBuilder("원정대원 모집중...  0 / ");
            str.Append(GameManager.getInstance().mRaidData.hunter.Count.ToString());
            mRaidWaitTitle.text = str.ToString();
            #endregion
        }
        else if (GameManager.getInstance().mRaidData.mFsmState == ConstantUnitData.RAID_FSM_START_WAIT)
        {
            #region Start Init
            // In start wait the slots are repainted from hunter data and the countdown starts
            // again from five seconds, even if it had partly run before.
            HunterImageChange();
            initHunterWaitThumb();
            StartCoroutine(RaidWaitStart());
            #endregion
        }
        else if (GameManager.getInstance().mRaidData.mFsmState == ConstantUnitData.RAID_FSM_FIGHT)
        {
            #region Fight Init
            mRaidActionList.Init(GameManager.getInstance().mRaidData.mapIndex);

            int hunterCount = 0;
            // The controller index follows the enumeration order of the hunter dictionary, so
            // there can be no more hunters than hunter controllers.
            foreach (KeyValuePair<string, RaidHunterData> hunter in GameManager.getInstance().mRaidData.hunter)
            {
                mRaidActionList.mRaidHunterCtrl[hunterCount].Init(hunter.Key, GameManager.getInstance().mRaidData.mapIndex, hunterCount);
                // The new queue puts the current state first, then the queued states in their old
                // order; for example, state 7 with queue [3, 5] becomes [7, 3, 5]. Dequeue drains
                // the old queue, and j caches its starting count so the loop runs exactly that
                // many times.
                Queue<int> newQueue = new Queue<int>();
                newQueue.Enqueue(hunter.Value.state);
                for (int i = 0, j = hunter.Value.mFsmQueue.Count; i < j; i++)
                {
                    newQueue.Enqueue(hunter.Value.mFsmQueue.Dequeue());
                }
                // The rebuilt queue is assigned to the controller's own data before FsmActionQueue
                // replays it.
                mRaidActionList.mRaidHunterCtrl[hunterCount].getHunterData().mFsmQueue = newQueue;
                mRaidActionList.mRaidHunterCtrl[hunterCount].FsmActionQueue();
                hunterCount++;
            }

            int evilCount = 0;
            foreach (KeyValuePair<string, RaidEvilData> evil in GameManager.getInstance().mRaidData.evil)
            {
                // Evil keys are stored as strings but parsed as integers here, so each key must be
                // numeric or int.Parse throws.
                mRaidActionList.mRaidEvilCtrl[evilCount].Init(int.Parse(evil.Key), GameManager.getInstance().mRaidData.mapIndex, evilCount);
                Queue<int> evilQueue = new Queue<int>();
                // Unlike the hunter loop, this queue is rebuilt from the controller's data after
                // Init, not from the raid dictionary entry.
                evilQueue.Enqueue(mRaidActionList.mRaidEvilCtrl[evilCount].getEvilData().state);
                for (int i = 0, j = mRaidActionList.mRaidEvilCtrl[evilCount].getEvilData().mFsmQueue.Count; i < j; i++)
                {
                    evilQueue.Enqueue(mRaidActionList.mRaidEvilCtrl[evilCount].getEvilData().mFsmQueue.Dequeue());
                }
                mRaidActionList.mRaidEvilCtrl[evilCount].getEvilData().mFsmQueue = evilQueue;
                mRaidActionList.mRaidEvilCtrl[evilCount].FsmActionQueue();
                evilCount++;
            }
            #endregion
        }

        // Starts the RaidTime coroutine for every state except nothing.
        initRaidTime();
    }

    /// <summary>
    /// Sets panel visibility purely from mFsmState. It starts no coroutines; only the ending branch
    /// fills the result panel, through ResultShow.
    /// </summary>
    private void Refresh()
    {
        #region 상태에 따른 화면 Init
        if (GameManager.getInstance().mRaidData.mFsmState == ConstantUnitData.RAID_FSM_HUNTER_WAIT)
        {
            #region 대기중인 상태
            // The left alignment leaves room for the separate count label; the start-wait branch
            // centres the title because the countdown replaces that label.
            mRaidWaitTitle.alignment = TextAnchor.MiddleLeft;
            mRaidWaitCount.gameObject.SetActive(true);
            mRaidDamgeGroup.SetActive(false);
            rewardGroup.SetActive(false);
            mRaidHunterWaitView.SetActive(true);

            mCreateList.SetActive(false);
            mNoBuild.SetActive(false);

            RecruitBtn.SetActive(true);

            // The action list stays hidden until the fight starts.
            mRaidActionList.Hide();

            WaitExplenText.SetActive(false);
            #endregion
        }
        else if (GameManager.getInstance().mRaidData.mFsmState == ConstantUnitData.RAID_FSM_START_WAIT)
        {
            #region 대기중이 끝나 시작하기전 설명 출력
            mRaidWaitTitle.alignment = TextAnchor.MiddleCenter;
            mRaidWaitCount.gameObject.SetActive(false);
            mRaidDamgeGroup.SetActive(false);
            rewardGroup.SetActive(false);
            mRaidHunterWaitView.SetActive(true);

            mCreateList.SetActive(false);
            mNoBuild.SetActive(false);

            RecruitBtn.SetActive(false);

            mRaidActionList.Hide();

            WaitExplenText.SetActive(true);
            #endregion
        }
        else if (GameManager.getInstance().mRaidData.mFsmState == ConstantUnitData.RAID_FSM_FIGHT)
        {
            #region 레이드 진행중...
            // The fight layout shows damage and the action list and hides the wait view; the
            // recruit button and explanation text keep whatever state the wait branches left.
            mRaidDamgeGroup.SetActive(true);
            rewardGroup.SetActive(false);
            mRaidHunterWaitView.SetActive(false);

            mCreateList.SetActive(false);
            mNoBuild.SetActive(false);

            mRaidActionList.Show();
            #endregion
        }
        else if (GameManager.getInstance().mRaidData.mFsmState == ConstantUnitData.RAID_FSM_ENDING)
        {
            #region 레이드 종료후 결과 출력 대기중...
            mRaidDamgeGroup.SetActive(false);
            rewardGroup.SetActive(false);
            mRaidHunterWaitView.SetActive(false);

            mCreateList.SetActive(false);
            mNoBuild.SetActive(false);

            mRaidActionList.Hide();

            // The fade overlay is set transparent and hidden before the results are shown, so the
            // panel stays readable even if ResultAction never reached its fade-out.
            hideBg.color = new Color32(0, 0, 0, 0);
            mHideObj.SetActive(false);

            ResultShow();
            #endregion
        }
        else
        {
            #region 아무런 요청이 없을 경우 시작
            mRaidDamgeGroup.SetActive(false);
            rewardGroup.SetActive(false);
            mRaidHunterWaitView.SetActive(false);

            // The create list appears only when the raid building entry exists and its indexCount
            // is above zero; a missing entry or a count of zero shows the no-build notice instead.
            if (BuildManager.getInstance().mBuildData.data.ContainsKey(ConstantData.BUILD_RAID_IDX.ToString()))
            {
                if ((int)(BuildManager.getInstance().mBuildData.data[ConstantData.BUILD_RAID_IDX.ToString()].indexCount) > 0)
                {
                    mCreateList.SetActive(true);
                    mNoBuild.SetActive(false);
                }
                else
                {
                    mCreateList.SetActive(false);
                    mNoBuild.SetActive(true);
                }
            }
            else
            {
                mCreateList.SetActive(false);
                mNoBuild.SetActive(true);
            }

            mRaidActionList.Hide();
            // In the idle state no chest is pending.
            ChestShow = false;
            #endregion
        }
        #endregion
    }

    #region RaidTime체크
    /// <summary>
    /// Each call made while a raid exists starts another RaidTime coroutine. All of them share
    /// RaidTimeFlag, so clearing it ends every running loop.
    /// </summary>
    public void initRaidTime()
    {
        if (GameManager.getInstance().mRaidData.mFsmState != ConstantUnitData.RAID_FSM_NOTHING)
        {
            RaidTimeFlag = true;
            StartCoroutine(RaidTime());
        }
        else
        {
            RaidTimeFlag = false;
            ChestShow = false;
        }
    }

    /// <summary>
    /// Polls the raid state once per fixed update until RaidTimeFlag is cleared. It updates the
    /// bottom label and does the work of each state: wait checks while recruiting, fight stepping
    /// while the background moves, and defeat or floor advance once it stops.
    /// </summary>
    private IEnumerator RaidTime()
    {
        // Cycles from 1 to 46: when it passes 45 it is reset to 0 and then incremented.
        // WaitHunterCheck therefore sees one, two or three dots for 15, 15 and 16 steps.
        int WaitDelayCount = 0;

        while (RaidTimeFlag)
        {
            #region 모집중 체크
            if (GameManager.getInstance().mRaidData.mFsmState == ConstantUnitData.RAID_FSM_HUNTER_WAIT)
            {
                RaidBottomText.text = "모집중";

                if (WaitDelayCount > 45)
                {
                    WaitDelayCount = 0;
                }
                WaitDelayCount++;

                WaitHunterCheck(WaitDelayCount);
            }
            #endregion

            #region 시작 체크
            else if (GameManager.getInstance().mRaidData.mFsmState == ConstantUnitData.RAID_FSM_START_WAIT)
            {
                // Start wait only changes the label here; RaidWaitStart runs the countdown itself.
                RaidBottomText.text = "시작!";
            }
            #endregion

            #region RAID 전투중
            else if (GameManager.getInstance().mRaidData.mFsmState == ConstantUnitData.RAID_FSM_FIGHT)
            {
                #region 전투 중
                // While the background moves, the fight advances. Once it stops, the units are
                // waiting to be reordered, and the else branch decides between defeat and the next
                // floor.
                if (mRaidActionList.mBackgroundCtrl.MoveFlag())
                {
                    // mCreateFlag gates RaidTimeLoop; RaidReOrderStart clears it when moving to a
                    // new floor.
                    if (!GameManager.getInstance().mRaidData.mCreateFlag)
                    {
                        mRaidActionList.RaidTimeLoop();
                    }

                    // Toggles Next about every 21 fixed steps. The check sees 21, resets the
                    // counter to 0, and the increment below sets it to 1; from 0 at the very
                    // start, the first toggle takes 22 steps.
                    if (NextTimer > 20)
                    {
                        NextTimer = 0;
                        if (Next.activeSelf == true)
                        {
                            Next.SetActive(false);
                        }
                        else if (Next.activeSelf == false)
                        {
                            Next.SetActive(true);
                        }
                    }
                    NextTimer++;
                }
                #endregion

                #region 전투 대기중...
                else
                {
                    // Next stays hidden whenever movement has stopped.
                    if (Next.activeSelf)
                    {
                        Next.SetActive(false);
                    }
                    // Defeat is checked before reordering, so a wiped party ends the raid instead
                    // of advancing a floor.
                    if (HunterAllDie())
                    {
                        RaidEvilWin();
                    }
                    else
                    {
                        // Reordering starts only when every living hunter controller has reached
                        // reorder end. Dead hunters, looked up by their list index, are ignored.
                        // This runs on every fixed step until the condition holds.
                        bool ReOrderStart = true;
                        for (int i = 0; i < GameManager.getInstance().mRaidData.hunter.Count; i++)
                        {
                            // 죽지않았는데... reOrderend가 아니면 reorder 되면 안되므로...
                            // 모두 reorder end가 되면 reorder 시작
                            if (!GameManager.getInstance().mRaidData.mHunterDie[mRaidActionList.mRaidHunterCtrl[i].mListIndex]
                            && mRaidActionList.mRaidHunterCtrl[i].getHunterData().state != ConstantUnitData.UNIT_FSM_RAID_REORDER_END)
                            {
                                ReOrderStart = false;
                            }
                        }
                        if (ReOrderStart)
                        {
                            RaidReOrderStart();
                        }
                    }
                }
                #endregion

                #region 상자가 나온 경우
                // The chest flag only changes which fight label is shown.
                if (ChestShow)
                {
                    RaidBottomText.text = "상자대기";
                }
                else
                {
                    RaidBottomText.text = "진행중";
                }
                #endregion
            }
            #endregion

            #region RAID 종료 처리
            else if (GameManager.getInstance().mRaidData.mFsmState == ConstantUnitData.RAID_FSM_ENDING)
            {
                // In ending the loop only updates the label; the results are handled by
                // ResultAction and the result buttons.
                RaidBottomText.text = "해산대기";
            }
            #endregion

            // WaitForFixedUpdate ties this poll to the physics step rather than to the frame rate.
            yield return new WaitForFixedUpdate();
        }

        // Reached only after RaidTimeFlag is cleared; restores the idle label.
        RaidBottomText.text = "지하던전";
    }
    #endregion

    #region 원정대에 투입되여 있는 헌터, 마녀 초상화 다시 가져오기
    /// <summary>
    /// Repaints title, level and costume for each wait slot. Hunters no longer in the raid building
    /// are skipped but still use up a slot index, which keeps slot positions in line with
    /// dictionary order.
    /// </summary>
    private void HunterImageChange()
    {
        int count = 0;
        foreach (KeyValuePair<string, RaidHunterData> hunter in GameManager.getInstance().mRaidData.hunter)
        {
            if (GameManager.getInstance().mHunterData.data.ContainsKey(hunter.Key) &&
                (int)(GameManager.getInstance().mHunterData.data[hunter.Key].inBuildingIndex) == ConstantData.BUILD_RAID_IDX)
            {
                mRaidWaitHunterList[count].title.text = (string)(GameManager.getInstance().mHunterData.data[hunter.Key].title);
                // Level is stored zero-based and shown plus one; for example, a stored 4 is shown
                // as Lv.5.
                mRaidWaitHunterList[count].job.text = "Lv." + ((int)GameManager.getInstance().mHunterData.data[hunter.Key].level + 1).ToString() + " "
                        + GameManager.getInstance().GetHunterJobColor((int)GameManager.getInstance().mHunterData.data[hunter.Key].job);
                HunterManager.getInstance().setHunterCostumeThumb(mRaidWaitHunterList[count].characterBodyImage, mRaidWaitHunterList[count].characterCoostumeImage
                    , mRaidWaitHunterList[count].characterHatImage, hunter.Key);
            }
            count++;
        }
    }
    #endregion

    #region 모집중인 경우 Check하는 부분
    /// <summary>
    /// Called on each fixed step while recruiting. A hunter counts as present unless their record
    /// exists and names another building. Present hunters are drawn fully opaque, the others at 30%
    /// alpha. Once the present count reaches the hunter count, the raid moves to start wait.
    /// </summary>
    public void WaitHunterCheck(int WaitDelayCount)
    {
        int count = 0;
        int playerCount = 0;
        foreach (KeyValuePair<string, RaidHunterData> hunter in GameManager.getInstance().mRaidData.hunter)
        {
            // A slot is filled only the first time it is found inactive. This reads the hunter
            // record by key without a check, so every raid hunter must exist in the hunter data at
            // that point.
            if (!mRaidWaitHunterList[count].hunterGroup.activeSelf)
            {
                mRaidWaitHunterList[count].hunterGroup.SetActive(true);
                mRaidWaitHunterList[count].title.text = (string)(GameManager.getInstance().mHunterData.data[hunter.Key].title);
                mRaidWaitHunterList[count].job.text = "Lv." + ((int)GameManager.getInstance().mHunterData.data[hunter.Key].level + 1).ToString() + " "
                        + GameManager.getInstance().GetHunterJobColor((int)GameManager.getInstance().mHunterData.data[hunter.Key].job);
                HunterManager.getInstance().setHunterCostumeThumb(mRaidWaitHunterList[count].characterBodyImage, mRaidWaitHunterList[count].characterCoostumeImage
                    , mRaidWaitHunterList[count].characterHatImage, hunter.Key);
            }

            if (GameManager.getInstance().mHunterData.data.ContainsKey(hunter.Key) &&
                (int)(GameManager.getInstance().mHunterData.data[hunter.Key].inBuildingIndex) != ConstantData.BUILD_RAID_IDX)
            {
                // 원정대에서 퇴각한 헌터...
                if (mRaidWaitHunterList[count].characterBodyImage.color.a == 1)
                {
                    #region 특정 상황에(원정대원 탑승시) image변경
                    mRaidWaitHunterList[count].characterBodyImage.color = new Color(1f, 1f, 1f, 0.3f);
                    mRaidWaitHunterList[count].characterCoostumeImage.color = new Color(1f, 1f, 1f, 0.3f);
                    mRaidWaitHunterList[count].characterHatImage.color = new Color(1f, 1f, 1f, 0.3f);
                    #endregion
                }
            }
            else
            {
                if (mRaidWaitHunterList[count].characterBodyImage.color.a != 1)
                {
                    mRaidWaitHunterList[count].characterBodyImage.color = new Color(1f, 1f, 1f, 1f);
                    mRaidWaitHunterList[count].characterCoostumeImage.color = new Color(1f, 1f, 1f, 1f);
                    mRaidWaitHunterList[count].characterHatImage.color = new Color(1f, 1f, 1f, 1f);
                }
                // A hunter missing from the hunter data also falls through to this branch and is
                // counted as present.
                playerCount++;
            }
            count++;
        }

        StringBuilder str = new StringBuilder();
        // The dot count follows the WaitDelayCount cycle from RaidTime; for example, 20 gives two
        // dots.
        if (WaitDelayCount > 30)
        {
            str.Append("원정대원 모집중... ");
        }
        else if (WaitDelayCount > 15)
        {
            str.Append("원정대원 모집중.. ");
        }
        else
        {
            str.Append("원정대원 모집중. ");
        }
        mRaidWaitTitle.text = str.ToString();

        str = new StringBuilder();
        str.Append(playerCount.ToString());
        str.Append(" / ");
        str.Append(GameManager.getInstance().mRaidData.hunter.Count.ToString());
        mRaidWaitCount.text = str.ToString();

        // With three hunters, the transition fires on the step where playerCount reaches 3. An
        // empty hunter dictionary gives 0 >= 0 and moves on at once.
        if (playerCount >= GameManager.getInstance().mRaidData.hunter.Count)
        {
            SetRaidState(ConstantUnitData.RAID_FSM_START_WAIT);
            #region 명성 채우기 처리
            // Each enabled raid option takes one unit from its shop entry at this moment, but only
            // when that entry exists and its first count is above zero. A disabled option or an
            // empty stock takes nothing.
            if (GameManager.getInstance().mRaidData.option[0])
            {
                if (GameManager.getInstance().mUserData.ShopData.ContainsKey("38") &&
                    (int)(GameManager.getInstance().mUserData.ShopData["38"].Count[0]) > 0)
                {
                    GameManager.getInstance().mUserData.ShopData["38"].Count[0]--;
                }
            }
            #endregion

            #region 명성 계속 증가 처리
            if (GameManager.getInstance().mRaidData.option[1])
            {
                if (GameManager.getInstance().mUserData.ShopData.ContainsKey("39") &&
                    (int)(GameManager.getInstance().mUserData.ShopData["39"].Count[0]) > 0)
                {
                    GameManager.getInstance().mUserData.ShopData["39"].Count[0]--;
                }
            }
            #endregion

            #region 이동속도 3배 처리
            if (GameManager.getInstance().mRaidData.option[2])
            {
                if (GameManager.getInstance().mUserData.ShopData.ContainsKey("40") &&
                    (int)(GameManager.getInstance().mUserData.ShopData["40"].Count[0]) > 0)
                {
                    GameManager.getInstance().mUserData.ShopData["40"].Count[0]--;
                }
            }
            #endregion
            // After the stock changes, the storage view is refreshed, the panel switches to the
            // start-wait layout and the countdown begins. RaidTime does not call this method
            // again, because the state has changed.
            GameManager.getInstance().InitStorageRefresh();
            Refresh();
            StartCoroutine(RaidWaitStart());
        }
    }
    #endregion

    #region 보스 Raid 시작하기 전 메세지 및 레이드 시작
    /// <summary>
    /// Runs the countdown, fades to black and shows the start banner. It then switches to the fight
    /// state and initialises the hunters behind the black overlay before fading it out, so the
    /// layout change happens unseen.
    /// </summary>
    private IEnumerator RaidWaitStart()
    {
        // Shows 5 down to 1, one second apart; then the zero message stays for half a second.
        for (int i = 0; i < 5; i++)
        {
            StringBuilder sb = new StringBuilder((5 - i).ToString());
            sb.Append("초후 시작합니다.");
            mRaidWaitTitle.text = sb.ToString();
            yield return new WaitForSeconds(1f);
        }

        mRaidWaitTitle.text = "0초후 시작합니다.";
        yield return new WaitForSeconds(0.5f);

        mHideObj.SetActive(true);
        
        #region 보스전 시작 이펙트 show
        hideTitle.text = string.Empty;
        hideBg.color = new Color32(0, 0, 0, 0);
        // Alpha rises by 10 each frame: 10, 20 … 220. Then 230 exceeds 220 and the alpha snaps to
        // 255, so the fade takes 23 frames and the byte never overflows.
        byte color = 0;
        while (true)
        {
            color += 10;
            if (color > 220)
            {
                hideBg.color = new Color32(0, 0, 0, 255);
                break;
            }
            else
            {
                hideBg.color = new Color32(0, 0, 0, color);
            }
            yield return null;
        }

        // The toast and chat messages go out while the screen is black; the ability messages below
        // follow the abilUp and abilDown flags set in RaidCreate.
        GameManager.getInstance().mToastMsg.ShowBossMode("<color='#A8A3C5'>지하던전 시작</color>", "지하던전 탐험이 시작되었습니다.", 4f);
        GameManager.getInstance().mChattingInfo.InsertChat("<color='#A8A3C5'>지하던전 탐험이 시작되었습니다.</color>");

        // 리더쉽, 고문관인 경우 체크 메세지
        if (GameManager.getInstance().mRaidData.abilUp)
        {
            GameManager.getInstance().mChattingInfo.InsertChat("<color='#B7DBFF'>리더쉽이 강한 헌터와 동행하여 탐험하는 헌터들의 능력치가 상승했습니다.</color>");
        }

        if (GameManager.getInstance().mRaidData.abilDown)
        {
            GameManager.getInstance().mChattingInfo.InsertChat("<color='#FFA8A5'>고문관인 헌터와 동행하여 탐험하는 헌터들의 능력치가 하락했습니다.</color>");
        }

        // Same 23-frame ramp as above, this time fading the START! title in over the black
        // background.
        color = 0;
        hideTitle.text = "START!";
        hideTitle.color = new Color32(255, 255, 255, 0);
        while (true)
        {
            color += 10;
            if (color > 220)
            {
                hideTitle.color = new Color32(255, 255, 255, 255);
                break;
            }
            else
            {
                hideTitle.color = new Color32(255, 255, 255, color);
            }
            yield return null;
        }
        #endregion

        yield return new WaitForSeconds(0.5f);
        // The state switches to fight before SetBgm runs and before the controllers are
        // initialised; RaidTime starts stepping the fight once the background reports movement.
        SetRaidState(ConstantUnitData.RAID_FSM_FIGHT);
        mRaidActionList.mBackgroundCtrl.MoveStop();

        GameManager.getInstance().SetBgm(); 
        mRaidDamgeGroup.SetActive(true);
        mRaidHunterWaitView.SetActive(false);

        mRaidActionList.Show();

        #region 보스전 ACTION 시작
        mRaidActionList.Init(GameManager.getInstance().mRaidData.mapIndex);
        int count = 0;
        foreach (KeyValuePair<string, RaidHunterData> hunter in GameManager.getInstance().mRaidData.hunter)
        {
            // The extra true argument and FirstVisit are used only on a fresh start; the fight
            // branch of Init resumes existing queues instead.
            mRaidActionList.mRaidHunterCtrl[count].Init(hunter.Key, GameManager.getInstance().mRaidData.mapIndex, count, true);
            mRaidActionList.mRaidHunterCtrl[count].FirstVisit();
            count++;
        }
        #endregion
        #region 보스전 시작 이펙트 hide
        // Fades the overlay and the title out together: 245, 235 … 25, then 15 is below 20 and
        // both snap to fully transparent. That takes 23 frames, and the loop stops before the byte
        // could wrap.
        color = 255;
        while (true)
        {
            color -= 10;

            if (color < 20)
            {
                hideBg.color = new Color32(0, 0, 0, 0);
                hideTitle.color = new Color32(255, 255, 255, 0);
                break;
            }
            else
            {
                hideBg.color = new Color32(0, 0, 0, color);
                hideTitle.color = new Color32(255, 255, 255, color);
            }

            yield return null;
        }
        mHideObj.SetActive(false);
        #endregion
    }
    #endregion

    #region 원정대 생성시 설정
    /// <summary>
    /// Plays the click sound and opens the map selection popup.
    /// </summary>
    public void showSelectMapPop()
    {
        GameManager.getInstance().UiClickSoundPlay();
        GameManager.getInstance().mRaidSelectMapPop.PopupShow();
    }

    /// <summary>
    /// Swaps the map selection popup for the detail popup of the given map; RaidCreate later reads
    /// the map index from that popup's mMapIndex.
    /// </summary>
    public void RaidMapSelect(int mapIndex)
    {
        GameManager.getInstance().mRaidSelectMapPop.PopupClose();
        GameManager.getInstance().mRaidMoreInfoPop.PopupShow(mapIndex);
    }

    /// <summary>
    /// Checks the first hunter-count flags of mHunterDie by position, not by controller list index;
    /// with no hunters it returns true.
    /// </summary>
    public bool HunterAllDie()
    {
        for (int i = 0; i < GameManager.getInstance().mRaidData.hunter.Count; i++)
        {
            if (!GameManager.getInstance().mRaidData.mHunterDie[i])
            {
                return false;
            }
        }
        return true;
    }

    /// <summary>
    /// Checks every entry of mEvilDie; an empty array returns true.
    /// </summary>
    public bool EvilAllDie()
    {
        for (int i = 0; i < GameManager.getInstance().mRaidData.mEvilDie.Length; i++)
        {
            if (!GameManager.getInstance().mRaidData.mEvilDie[i])
            {
                return false;
            }
        }
        return true;
    }
    #endregion

    #region 원정대 Result 처리
    /// <summary>
    /// 원정대 Result 화면 출력
    /// </summary>
    public void ResultShow()
    {
        // Fills the result panel from mRaidData. On success it shows the upgrade and cash totals,
        // plus either the rolled gear or the fallback material reward chosen in RaidCreate; on
        // failure it shows only the fail text.
        mRaidActionList.Particle.gameObject.SetActive(false);
        rewardGroup.SetActive(true);
        if (GameManager.getInstance().mRaidData.mClear)
        {
            #region 원정대 성공
            rewardResult.text = "<color=#24FFFFFF>원정 성공</color>";
            SuccessGroup.SetActive(true);
            FailText.SetActive(false);
            rewardUpgrade.text = GameManager.getInstance().mRaidData.totalUpgade.ToString();
            rewardCash.text = GameManager.getInstance().mRaidData.totalCash.ToString();
            if (GameManager.getInstance().mRaidData.rewardYn)
            {
                rewardGearGroup.SetActive(true);
                rewardGearIcon.sprite = GameManager.getInstance().GetGearImage(
                    GameManager.getInstance().mRaidData.gearData.index
                    , GameManager.getInstance().mRaidData.gearData.gearIndex
                    , GameManager.getInstance().mRaidData.gearData.level);
                rewardGearTitle.text = GameManager.getInstance().GetItemName(
                    GameManager.getInstance().mRaidData.gearData.index
                    , GameManager.getInstance().mRaidData.gearData.gearIndex
                    , GameManager.getInstance().mRaidData.gearData.rating);
                rewardGearCount.gameObject.SetActive(false);
                rewardGearBg.gameObject.SetActive(true);
                rewardGearBg.sprite = ImageManager.getInstance().mGearEffectImage[GameManager.getInstance().mRaidData.gearData.group];
                // All rating markers are hidden first, then rating + 1 markers are lit from the
                // start; for example, rating 2 lights markers 0, 1 and 2. The array must hold at
                // least rating + 1 entries.
                for (int i = 0; i < rewardGearRating.Length; i++)
                {
                    rewardGearRating[i].SetActive(false);
                }
                for (int i = 0; i < GameManager.getInstance().mRaidData.gearData.rating + 1; i++)
                {
                    rewardGearRating[i].SetActive(true);
                }
            }
            else
            {
                // For a material reward, the icon and title come from rewardMetIndex, and the
                // count label replaces the gear background and rating markers.
                rewardGearGroup.SetActive(true);
                rewardGearIcon.sprite = GameManager.getInstance().GetMetImage(
                    GameManager.getInstance().mRaidData.rewardMetIndex);
                rewardGearTitle.text = (string)(DataManager.getInstance().mAdminItemData[GameManager.getInstance().mRaidData.rewardMetIndex].title);
                rewardGearCount.text = GameManager.getInstance().mRaidData.rewardMetCount.ToString();
                rewardGearCount.gameObject.SetActive(true);
                rewardGearBg.gameObject.SetActive(false);
                for (int i = 0; i < rewardGearRating.Length; i++)
                {
                    rewardGearRating[i].SetActive(false);
                }
            }
            #endregion
        }
        else
        {
            #region 원정대 실패
            rewardResult.text = "<color=#F65114FF>원정 실패</color>";
            SuccessGroup.SetActive(false);
            FailText.SetActive(true);
            #endregion
        }
    }

    /// <summary>
    /// Result 처리가 끝난 후
    /// </summary>
    public void ResultHide()
    {
        // Close handler for the result panel: plays the click sound and tears the raid down
        // through RaidFinish.
        GameManager.getInstance().UiClickSoundPlay();
        RaidFinish();
    }

    /// <summary>
    /// Puts the rolled raid gear into the hunter's inventory under the gear index as a string key,
    /// overwriting any entry with that key. It then re-initialises the hunter's status and
    /// controller. index must be a numeric hunter key present in mHunterData, mStatusData and
    /// mHunterCtrl.
    /// </summary>
    public void GearHunterReward(string index)
    {
        GearData newGearData = GameManager.getInstance().mRaidData.gearData;

        if (GameManager.getInstance().mHunterData.data[index].gearInventory.ContainsKey(newGearData.index.ToString()))
        {
            GameManager.getInstance().mHunterData.data[index].gearInventory[newGearData.index.ToString()] = newGearData;
        }
        else
        {
            GameManager.getInstance().mHunterData.data[index].gearInventory.Add(newGearData.index.ToString(), newGearData);
        }

        GameManager.getInstance().mStatusData[index].Init(index);
        GameManager.getInstance().mHunterCtrl[index].Init(int.Parse(index));
    }

    /// <summary>
    /// 레이드 결과 정리 함수
    /// </summary>
    public void RaidFinish()
    {
        // Raid monsters are removed from the global evil data and the evil buff table before the
        // raid data is replaced, because the new object no longer holds their keys.
        foreach (KeyValuePair<string, RaidEvilData> evil in GameManager.getInstance().mRaidData.evil)
        {
            if (GameManager.getInstance().mEvilData.data.ContainsKey(evil.Key))
            {
                GameManager.getInstance().mEvilData.data.Remove(evil.Key);
            }
            if (GameManager.getInstance().mBuffManageData.data.evil.ContainsKey(evil.Key))
            {
                GameManager.getInstance().mBuffManageData.data.evil.Remove(evil.Key);
            }
        }

        // The new RaidData is created first, so SetRaidState writes the nothing state into it.
        // Then the RaidTime loop is stopped, the result guard is cleared for the next raid, and
        // Refresh shows the idle panel.
        GameManager.getInstance().mRaidData = new RaidData();
        SetRaidState(ConstantUnitData.RAID_FSM_NOTHING);
        RaidTimeFlag = false;
        ResultRoutine = null;
        Refresh();
    }

    /// <summary>
    /// Hunters whose raid state is hunting are sent home, raid monsters are purged as in
    /// RaidFinish, and the raid data is reset to idle. Unlike RaidFinish, ResultRoutine is not
    /// changed.
    /// </summary>
    public void RaidCancel()
    {
        GameManager.getInstance().UiClickSoundPlay();
        foreach (KeyValuePair<string, RaidHunterData> hunter in GameManager.getInstance().mRaidData.hunter)
        {
            if (hunter.Value.state == ConstantUnitData.UNIT_FSM_HUNTING)
            {
                GameManager.getInstance().mHunterCtrl[hunter.Key].ComebackHome();
            }
        }

        foreach (KeyValuePair<string, RaidEvilData> evil in GameManager.getInstance().mRaidData.evil)
        {
            if (GameManager.getInstance().mEvilData.data.ContainsKey(evil.Key))
            {
                GameManager.getInstance().mEvilData.data.Remove(evil.Key);
            }
            if (GameManager.getInstance().mBuffManageData.data.evil.ContainsKey(evil.Key))
            {
                GameManager.getInstance().mBuffManageData.data.evil.Remove(evil.Key);
            }
        }

        GameManager.getInstance().mRaidData = new RaidData();
        SetRaidState(ConstantUnitData.RAID_FSM_NOTHING);
        RaidTimeFlag = false;
        Refresh();
    }
    #endregion

    #region 원정대 모집하기
    /// <summary>
    /// Shows exactly as many wait slots as there are raid hunters; for example, three hunters show
    /// slots 0 to 2 and hide 3 and 4. With init true, the inner hunter groups are hidden too, so
    /// WaitHunterCheck fills them again.
    /// </summary>
    private void initHunterWaitThumb(bool init = false)
    {
        for (int i = 0; i < mRaidWaitHunterList.Length; i++)
        {
            if (init)
            {
                mRaidWaitHunterList[i].hunterGroup.SetActive(false);
            }
            
            if (GameManager.getInstance().mRaidData.hunter.Count > i)
            {
                mRaidWaitHunterList[i].gameObject.SetActive(true);
            }
            else
            {
                mRaidWaitHunterList[i].gameObject.SetActive(false);
            }
        }
        
    }

    /// <summary>
    /// 원정대 생성시 처리 프로세스
    /// </summary>
    /// <param name="option"></param>
    public void RaidCreate(ObscuredBool[] option)
    {
        #region Wait List 초기화 처리
        // mRaidData.hunter must be filled before this call, because the wait list and the title
        // use its count; the rest of the raid data is reset here from the selected map's admin
        // row.
        initHunterWaitThumb(true);

        StringBuilder str = new StringBuilder("원정대원 모집중...  0 / ");
        str.Append(GameManager.getInstance().mRaidData.hunter.Count.ToString());
        mRaidWaitTitle.text = str.ToString();
        #endregion

        // Clears the result guard so the new raid's ending can run, and counts the creation.
        ResultRoutine = null;
        GameManager.getInstance().mUserData.mCreateRaidCount++;

        // Stops the background controller and clears the hunter tracking it kept from any earlier
        // raid.
        mRaidActionList.Particle.gameObject.SetActive(false);
        mRaidActionList.mBackgroundCtrl.MoveStop();
        mRaidActionList.mBackgroundCtrl.hunterTrans.Clear();
        mRaidActionList.mBackgroundCtrl.hunterOrder.Clear();

        // The state is set to hunter wait before the other fields are filled; RaidTime starts only
        // at the end, through initRaidTime.
        SetRaidState(ConstantUnitData.RAID_FSM_HUNTER_WAIT);

        GameManager.getInstance().mRaidData.mapIndex = GameManager.getInstance().mRaidMoreInfoPop.mMapIndex;
        // Floor and time counters restart at zero; the finish floor and finish time come from the
        // admin raid row for this map.
        GameManager.getInstance().mRaidData.mNowFloor = 0;
        GameManager.getInstance().mRaidData.mNowTime = 0;
        GameManager.getInstance().mRaidData.mFinishFloor = DataManager.getInstance().mAdminRaidData[GameManager.getInstance().mRaidData.mapIndex].floor;
        GameManager.getInstance().mRaidData.mFinishTime = DataManager.getInstance().mAdminRaidData[GameManager.getInstance().mRaidData.mapIndex].floorTime;
        GameManager.getInstance().mRaidData.mCreateFlag = false;
        GameManager.getInstance().mRaidData.mClear = false;

        GameManager.getInstance().mRaidData.totalDarkStone = DataManager.getInstance().mAdminRaidData[GameManager.getInstance().mRaidData.mapIndex].darkStone;
        GameManager.getInstance().mRaidData.totalCash = DataManager.getInstance().mAdminRaidData[GameManager.getInstance().mRaidData.mapIndex].gem;
        GameManager.getInstance().mRaidData.totalUpgade = DataManager.getInstance().mAdminRaidData[GameManager.getInstance().mRaidData.mapIndex].improve;

        GameManager.getInstance().mRaidData.met = new Dictionary<string, int>();

        // Both death arrays have five entries, matching the five hunter controllers reset below;
        // HunterAllDie, RaidReOrderStart and RaidResult index into them.
        GameManager.getInstance().mRaidData.mHunterDie = new ObscuredBool[5];
        GameManager.getInstance().mRaidData.mHunterDie[0] = false;
        GameManager.getInstance().mRaidData.mHunterDie[1] = false;
        GameManager.getInstance().mRaidData.mHunterDie[2] = false;
        GameManager.getInstance().mRaidData.mHunterDie[3] = false;
        GameManager.getInstance().mRaidData.mHunterDie[4] = false;

        GameManager.getInstance().mRaidData.mEvilDie = new ObscuredBool[5];
        GameManager.getInstance().mRaidData.mEvilDie[0] = false;
        GameManager.getInstance().mRaidData.mEvilDie[1] = false;
        GameManager.getInstance().mRaidData.mEvilDie[2] = false;
        GameManager.getInstance().mRaidData.mEvilDie[3] = false;
        GameManager.getInstance().mRaidData.mEvilDie[4] = false;

        // Resets all five hunter controllers, so the action list must hold at least five.
        GameManager.getInstance().mRaidInfo.mRaidActionList.mRaidHunterCtrl[0].init();
        GameManager.getInstance().mRaidInfo.mRaidActionList.mRaidHunterCtrl[1].init();
        GameManager.getInstance().mRaidInfo.mRaidActionList.mRaidHunterCtrl[2].init();
        GameManager.getInstance().mRaidInfo.mRaidActionList.mRaidHunterCtrl[3].init();
        GameManager.getInstance().mRaidInfo.mRaidActionList.mRaidHunterCtrl[4].init();

        // Only the first three flags of the caller's array are copied; WaitHunterCheck reads them
        // when recruiting ends.
        GameManager.getInstance().mRaidData.option = new ObscuredBool[3];
        GameManager.getInstance().mRaidData.option[0] = option[0];
        GameManager.getInstance().mRaidData.option[1] = option[1];
        GameManager.getInstance().mRaidData.option[2] = option[2];

        Exit.SetActive(true);

        // Range(0, 100) returns 0 to 99, so 0 to 34 (35 of 100) rolls a gear reward and the rest
        // rolls a material reward.
        int TreasureGear = UnityEngine.Random.Range(0, 100);
        if (TreasureGear < 35)
        {
            #region 일반 보물상자 당첨(35%)
            int totalPercent = 0;
            int[] gearPercent;
            int randomIndex = 0;
            int resultIndex = 0;

            gearPercent = new int[DataManager.getInstance().mAdminRaidData[GameManager.getInstance().mRaidData.mapIndex].treasureGearPercent.Length];

            // gearPercent holds cumulative weights; for example, weights [50, 30, 20] become [50,
            // 80, 100].
            for (int i = 0; i < DataManager.getInstance().mAdminRaidData[GameManager.getInstance().mRaidData.mapIndex].treasureGearPercent.Length; i++)
            {
                totalPercent += DataManager.getInstance().mAdminRaidData[GameManager.getInstance().mRaidData.mapIndex].treasureGearPercent[i];
                gearPercent[i] = totalPercent;
            }

            // The draw runs from 0 to totalPercent inclusive. With [50, 80, 100], 0 to 50 picks
            // index 0, 51 to 80 index 1, and 81 to 100 index 2. If all weights are zero, the draw
            // is 0 and index 0 is picked.
            randomIndex = UnityEngine.Random.Range(0, totalPercent + 1);

            for (int i = 0; i < gearPercent.Length; i++)
            {
                if (randomIndex <= gearPercent[i])
                {
                    resultIndex = i;
                    break;
                }
            }

            // The gear type comes from the map row, the item and rating come from the picked
            // index, the inventory index comes from GetNowIndex, and the level starts at 0.
            GameManager.getInstance().mRaidData.rewardYn = true;
            GameManager.getInstance().mRaidData.gearData = new GearData();
            GameManager.getInstance().mRaidData.gearData.index = DataManager.getInstance().mAdminRaidData[GameManager.getInstance().mRaidData.mapIndex].treasureGearType;
            GameManager.getInstance().mRaidData.gearData.gearIndex = DataManager.getInstance().mAdminRaidData[GameManager.getInstance().mRaidData.mapIndex].treasureGearIndex[resultIndex];
            GameManager.getInstance().mRaidData.gearData.inventoryIndex = GameManager.getInstance().GetNowIndex();
            GameManager.getInstance().mRaidData.gearData.level = 0;
            GameManager.getInstance().mRaidData.gearData.rating = DataManager.getInstance().mAdminRaidData[GameManager.getInstance().mRaidData.mapIndex].treasureGearRating[resultIndex];
            GameManager.getInstance().mRaidData.gearData.group = DataManager.getInstance().mAdminGearData[GameManager.getInstance().mRaidData.gearData.index][GameManager.getInstance().mRaidData.gearData.gearIndex].group;
            // randomPer runs from 0 to 99: 90 to 99 gives quality 4, 70 to 89 gives 3, 30 to 69
            // gives 2, 10 to 29 gives 1, and 0 to 9 gives 0. That is 10, 20, 40, 20 and 10
            // percent.
            int randomPer = UnityEngine.Random.Range(0, 100);
            int randomQuality = 2;

            if (randomPer >= 90)
            {
                randomQuality = 4;
            }
            else if (randomPer >= 70)
            {
                randomQuality = 3;
            }
            else if (randomPer >= 30)
            {
                randomQuality = 2;
            }
            else if (randomPer >= 10)
            {
                randomQuality = 1;
            }
            else
            {
                randomQuality = 0;
            }

            GameManager.getInstance().mRaidData.gearData.quality = randomQuality;

            #region 판매가
            float newGold = 0f;

            // The sell price is the sum of price times amount for each material listed for this
            // gear at its rating.
            for (int i = 0; i < DataManager.getInstance().mAdminGearData[GameManager.getInstance().mRaidData.gearData.index][GameManager.getInstance().mRaidData.gearData.gearIndex].metIndex[GameManager.getInstance().mRaidData.gearData.rating].Length; i++)
            {
                newGold = newGold
                    + DataManager.getInstance().mAdminItemData[DataManager.getInstance().mAdminGearData[GameManager.getInstance().mRaidData.gearData.index][GameManager.getInstance().mRaidData.gearData.gearIndex].metIndex[GameManager.getInstance().mRaidData.gearData.rating][i]].price
                    * DataManager.getInstance().mAdminGearData[GameManager.getInstance().mRaidData.gearData.index][GameManager.getInstance().mRaidData.gearData.gearIndex].metValue[GameManager.getInstance().mRaidData.gearData.rating][i];
            }

            // Quality scales the price: 0 gives 1.0, 1 gives 1.15, 2 gives 1.3, 3 gives 1.45 and 4
            // gives 1.6. For example, materials worth 350 at quality 3 give 507.5, stored as 507
            // after truncation.
            float qualityRate = 1.3f;
            if (GameManager.getInstance().mRaidData.gearData.quality == 0)
            {
                qualityRate = qualityRate - 0.3f;
            }
            if (GameManager.getInstance().mRaidData.gearData.quality == 1)
            {
                qualityRate = qualityRate - 0.15f;
            }
            if (GameManager.getInstance().mRaidData.gearData.quality == 3)
            {
                qualityRate = qualityRate + 0.15f;
            }
            if (GameManager.getInstance().mRaidData.gearData.quality == 4)
            {
                qualityRate = qualityRate + 0.3f;
            }
            newGold *= qualityRate;

            GameManager.getInstance().mRaidData.gearData.buyGold = (int)newGold;
            #endregion

            // The property count comes from the rating; all four arrays share that length and are
            // filled entry by entry from the gear's admin row.
            GameManager.getInstance().mRaidData.gearData.plusType = new ObscuredInt[GameManager.getInstance().GearRatingProperty(GameManager.getInstance().mRaidData.gearData.rating)];
            GameManager.getInstance().mRaidData.gearData.plusValue = new ObscuredInt[GameManager.getInstance().mRaidData.gearData.plusType.Length];
            GameManager.getInstance().mRaidData.gearData.minusType = new ObscuredInt[GameManager.getInstance().mRaidData.gearData.plusType.Length];
            GameManager.getInstance().mRaidData.gearData.minusValue = new ObscuredInt[GameManager.getInstance().mRaidData.gearData.plusType.Length];

            for (int i = 0; i < GameManager.getInstance().GearRatingProperty(GameManager.getInstance().mRaidData.gearData.rating); i++)
            {
                GameManager.getInstance().mRaidData.gearData.plusType[i] = DataManager.getInstance().mAdminGearData[GameManager.getInstance().mRaidData.gearData.index][GameManager.getInstance().mRaidData.gearData.gearIndex].plusType[i];
            }

            for (int i = 0; i < GameManager.getInstance().GearRatingProperty(GameManager.getInstance().mRaidData.gearData.rating); i++)
            {
                // A range with two or more entries rolls a value from the first two inclusive:
                // Range's integer upper bound is exclusive and 1 is added, so [5, 8] yields 5 to
                // 8. A single value is copied as it is.
                if (DataManager.getInstance().mAdminGearData[GameManager.getInstance().mRaidData.gearData.index][GameManager.getInstance().mRaidData.gearData.gearIndex].plusValue[i].Length > 1)
                {
                    GameManager.getInstance().mRaidData.gearData.plusValue[i] = UnityEngine.Random.Range(
                        DataManager.getInstance().mAdminGearData[GameManager.getInstance().mRaidData.gearData.index][GameManager.getInstance().mRaidData.gearData.gearIndex].plusValue[i][0],
                        DataManager.getInstance().mAdminGearData[GameManager.getInstance().mRaidData.gearData.index][GameManager.getInstance().mRaidData.gearData.gearIndex].plusValue[i][1] + 1);
                }
                else
                {
                    GameManager.getInstance().mRaidData.gearData.plusValue[i] = DataManager.getInstance().mAdminGearData[GameManager.getInstance().mRaidData.gearData.index][GameManager.getInstance().mRaidData.gearData.gearIndex].plusValue[i][0];
                }
            }

            for (int i = 0; i < GameManager.getInstance().GearRatingProperty(GameManager.getInstance().mRaidData.gearData.rating); i++)
            {
                GameManager.getInstance().mRaidData.gearData.minusType[i] = DataManager.getInstance().mAdminGearData[GameManager.getInstance().mRaidData.gearData.index][GameManager.getInstance().mRaidData.gearData.gearIndex].minusType[i];
            }

            for (int i = 0; i < GameManager.getInstance().GearRatingProperty(GameManager.getInstance().mRaidData.gearData.rating); i++)
            {
                // Minus values follow the same rule as plus values.
                if (DataManager.getInstance().mAdminGearData[GameManager.getInstance().mRaidData.gearData.index][GameManager.getInstance().mRaidData.gearData.gearIndex].minusValue[i].Length > 1)
                {
                    GameManager.getInstance().mRaidData.gearData.minusValue[i] = UnityEngine.Random.Range(
                        DataManager.getInstance().mAdminGearData[GameManager.getInstance().mRaidData.gearData.index][GameManager.getInstance().mRaidData.gearData.gearIndex].minusValue[i][0],
                        DataManager.getInstance().mAdminGearData[GameManager.getInstance().mRaidData.gearData.index][GameManager.getInstance().mRaidData.gearData.gearIndex].minusValue[i][1] + 1);
                }
                else
                {
                    GameManager.getInstance().mRaidData.gearData.minusValue[i] = DataManager.getInstance().mAdminGearData[GameManager.getInstance().mRaidData.gearData.index][GameManager.getInstance().mRaidData.gearData.gearIndex].minusValue[i][0];
                }
            }

            #endregion
        }
        else
        {
            #region 꽝
            // With rewardYn false, ResultShow displays the material reward instead of gear.
            GameManager.getInstance().mRaidData.rewardYn = false;

            // Range(0, 40) returns 0 to 39. 0 (1 in 40) gives index 155; 1 to 10 (10 in 40) gives
            // index 138; 11 to 20 (10 in 40) gives one item by map tier; 21 to 39 (19 in 40) gives
            // five items by map tier.
            int random = UnityEngine.Random.Range(0, 40); // 0~40 MET 아이템
            if (random == 0) //<=2.5%
            {
                GameManager.getInstance().mRaidData.rewardMetIndex = 155;
                GameManager.getInstance().mRaidData.rewardMetCount = 1;
            }
            else if (random <= 10)
            {
                GameManager.getInstance().mRaidData.rewardMetIndex = 138;
                GameManager.getInstance().mRaidData.rewardMetCount = 1;
            }
            else if (random <= 20)
            {
                // The map tiers are mapIndex 20 and above, 15 to 19, 10 to 14, 5 to 9, and below
                // 5; for example, map 12 gives index 18 here.
                if (GameManager.getInstance().mRaidData.mapIndex >= 20)
                {
                    GameManager.getInstance().mRaidData.rewardMetIndex = 20;
                    GameManager.getInstance().mRaidData.rewardMetCount = 1;
                }
                else if ((int)GameManager.getInstance().mRaidData.mapIndex >= 15)
                {
                    GameManager.getInstance().mRaidData.rewardMetIndex = 19;
                    GameManager.getInstance().mRaidData.rewardMetCount = 1;
                }
                else if ((int)GameManager.getInstance().mRaidData.mapIndex >= 10)
                {
                    GameManager.getInstance().mRaidData.rewardMetIndex = 18;
                    GameManager.getInstance().mRaidData.rewardMetCount = 1;
                }
                else if ((int)GameManager.getInstance().mRaidData.mapIndex >= 5)
                {
                    GameManager.getInstance().mRaidData.rewardMetIndex = 17;
                    GameManager.getInstance().mRaidData.rewardMetCount = 1;
                }
                else
                {
                    GameManager.getInstance().mRaidData.rewardMetIndex = 16;
                    GameManager.getInstance().mRaidData.rewardMetCount = 1;
                }
            }
            else
            {
                // Same tiers with a count of five; for example, map 12 gives index 141.
                if (GameManager.getInstance().mRaidData.mapIndex >= 20)
                {
                    GameManager.getInstance().mRaidData.rewardMetIndex = 143;
                    GameManager.getInstance().mRaidData.rewardMetCount = 5;
                }
                else if (GameManager.getInstance().mRaidData.mapIndex >= 15)
                {
                    GameManager.getInstance().mRaidData.rewardMetIndex = 142;
                    GameManager.getInstance().mRaidData.rewardMetCount = 5;
                }
                else if (GameManager.getInstance().mRaidData.mapIndex >= 10)
                {
                    GameManager.getInstance().mRaidData.rewardMetIndex = 141;
                    GameManager.getInstance().mRaidData.rewardMetCount = 5;
                }
                else if (GameManager.getInstance().mRaidData.mapIndex >= 5)
                {
                    GameManager.getInstance().mRaidData.rewardMetIndex = 140;
                    GameManager.getInstance().mRaidData.rewardMetCount = 5;
                }
                else
                {
                    GameManager.getInstance().mRaidData.rewardMetIndex = 139;
                    GameManager.getInstance().mRaidData.rewardMetCount = 5;
                }
            }
            #endregion
        }

        #region 리더쉽, 고문관인 경우 능력치 증가
        // One hunter with a given personality is enough to set its flag, and both flags can be set
        // at once; RaidJoin is called only for hunters that have a controller.
        GameManager.getInstance().mRaidData.abilUp = false;
        GameManager.getInstance().mRaidData.abilDown = false;
        GameManager.getInstance().mRaidData.abilCalc = 1f;
        foreach (KeyValuePair<string, RaidHunterData> hunter in GameManager.getInstance().mRaidData.hunter)
        {
            if (GameManager.getInstance().mHunterCtrl.ContainsKey(hunter.Key))
            {
                #region 원정관련 기운 체크
                GameManager.getInstance().mHunterCtrl[hunter.Key].RaidJoin();

                if (GameManager.getInstance().mHunterCtrl[hunter.Key].getHunterData().personality == ConstantData.PERSONAL_8)
                {
                    GameManager.getInstance().mRaidData.abilUp = true;
                }
                if (GameManager.getInstance().mHunterCtrl[hunter.Key].getHunterData().personality == ConstantData.PERSONAL_9)
                {
                    GameManager.getInstance().mRaidData.abilDown = true;
                }
                #endregion
            }
        }
        #endregion // 리더쉽, 고문관 END

        // abilCalc starts at 1 and moves by each personality value as a percent; for example, up
        // 10 and down 5 give 1 + 0.10 − 0.05 = 1.05.
        if (GameManager.getInstance().mRaidData.abilUp)
        {
            GameManager.getInstance().mRaidData.abilCalc += (float)(DataManager.getInstance().mAdminPersonality[ConstantData.PERSONAL_8].value * 0.01f);
        }
        if (GameManager.getInstance().mRaidData.abilDown)
        {
            GameManager.getInstance().mRaidData.abilCalc -= (float)(DataManager.getInstance().mAdminPersonality[ConstantData.PERSONAL_9].value * 0.01f);
        }

        // Monster controllers left from an earlier raid are hidden; then the panel switches to the
        // recruiting layout and the RaidTime loop starts.
        for (int i = 0; i < mRaidActionList.mRaidEvilCtrl.Length; i++)
        {
            mRaidActionList.mRaidEvilCtrl[i].Hide();
        }

        Refresh();
        initRaidTime();
    }
    #endregion

    private IEnumerator ResultAction()
    {
        // After a 1.5 second pause the screen fades to black over 23 frames. The result panel is
        // then filled and the units hidden behind the overlay, and the screen fades back out over
        // 23 frames. This coroutine is started only through ResultRoutine.
        yield return new WaitForSeconds(1.5f);

        #region Effect ON
        byte color = 0;
        hideTitle.text = string.Empty;
        hideBg.color = new Color32(0, 0, 0, 0);
        mHideObj.SetActive(true);
        while (true)
        {
            color += 10;
            if (color > 220)
            {
                hideBg.color = new Color32(0, 0, 0, 255);
                break;
            }
            else
            {
                hideBg.color = new Color32(0, 0, 0, color);
            }
            yield return null;
        }
        #endregion
        // ResultShow runs while the screen is fully dark, so the swap stays hidden.
        ResultShow();
        yield return new WaitForSeconds(0.5f);
        // The half-second pauses on either side let the dark overlay hold while every hunter and
        // monster controller and the action list are hidden.
        for (int i = 0; i < mRaidActionList.mRaidHunterCtrl.Length; i++)
        {
            mRaidActionList.mRaidHunterCtrl[i].Hide();
        }
        for (int i = 0; i < mRaidActionList.mRaidEvilCtrl.Length; i++)
        {
            mRaidActionList.mRaidEvilCtrl[i].Hide();
        }
        mRaidActionList.Hide();
        mRaidDamgeGroup.SetActive(false);
        yield return new WaitForSeconds(0.5f);
        #region Effect OFF
        // Same 23-frame fade-out as in RaidWaitStart, without the title.
        color = 255;
        while (true)
        {
            color -= 10;

            if (color < 20)
            {
                hideBg.color = new Color32(0, 0, 0, 0);
                break;
            }
            else
            {
                hideBg.color = new Color32(0, 0, 0, color);
            }

            yield return null;
        }
        mHideObj.SetActive(false);
        #endregion
    }

    public void RaidEvilWin()
    {
        // Defeat path, reached from RaidTime when every hunter is down. The guard makes it run
        // once, and RaidResult(false) also moves the state to ending, so RaidTime stops reaching
        // the fight branch.
        if (ResultRoutine == null)
        {
            GameManager.getInstance().mToastMsg.ShowBossMode("<color='#DF5C5C'>지하던전 실패</color>", "지하던전 탐험에 실패했습니다.", 4f);
            GameManager.getInstance().mChattingInfo.InsertChat("<color='#DF5C5C'>지하던전 탐험에 실패했습니다. 원정대를 해산하고 헌터들을 마을로 복귀시키세요.</color>");
            FailText.GetComponent<Text>().text = "헌터들이 모두 행동불능이 되었습니다.\n원정대를 해산하고 헌터들을 마을로 복귀시키세요.";
            RaidResult(false);
            ResultRoutine = StartCoroutine(ResultAction());
        }
    }

    public void RaidReOrderStart()
    {
        // Called once all living hunters finish reordering. Floors count from 0, so with a finish
        // floor of 5 the last floor is 4. On the last floor the living hunters show the chest and
        // success is announced. Otherwise the floor advances, mCreateFlag is cleared so
        // RaidTimeLoop runs again, and the living hunters restart.
        if ((int)(GameManager.getInstance().mRaidData.mNowFloor) >= GameManager.getInstance().mRaidData.mFinishFloor - 1)
        {
            for (int i = 0; i < GameManager.getInstance().mRaidData.hunter.Count; i++)
            {
                if (!GameManager.getInstance().mRaidData.mHunterDie[mRaidActionList.mRaidHunterCtrl[i].mListIndex])
                {
                    mRaidActionList.mRaidHunterCtrl[i].ChestShow();
                }
            }
            GameManager.getInstance().mToastMsg.ShowBossMode("<color='#E6C27F'>지하던전 성공</color>", "지하던전 탐험에 성공했습니다.", 4f);
            GameManager.getInstance().mChattingInfo.InsertChat("<color='#E6C27F'>지하던전 탐험에 성공했습니다. 보물상자를 열어주세요!</color>");
        }
        else
        {
            GameManager.getInstance().mRaidData.mCreateFlag = false;
            GameManager.getInstance().mRaidData.mNowFloor++;

            for (int i = 0; i < GameManager.getInstance().mRaidData.hunter.Count; i++)
            {
                if (!GameManager.getInstance().mRaidData.mHunterDie[mRaidActionList.mRaidHunterCtrl[i].mListIndex])
                {
                    mRaidActionList.mRaidHunterCtrl[i].RaidReStart();
                }
            }

            // Every monster controller is hidden, and its mStringIndex key is removed from both
            // the global evil data and the raid's evil dictionary; keys that are missing are
            // skipped.
            for (int i = 0; i < mRaidActionList.mRaidEvilCtrl.Length; i++)
            {
                mRaidActionList.mRaidEvilCtrl[i].Hide();
                if (GameManager.getInstance().mEvilData.data.ContainsKey(mRaidActionList.mRaidEvilCtrl[i].mStringIndex))
                {
                    GameManager.getInstance().mEvilData.data.Remove(mRaidActionList.mRaidEvilCtrl[i].mStringIndex);
                }
                if (GameManager.getInstance().mRaidData.evil.ContainsKey(mRaidActionList.mRaidEvilCtrl[i].mStringIndex))
                {
                    GameManager.getInstance().mRaidData.evil.Remove(mRaidActionList.mRaidEvilCtrl[i].mStringIndex);
                }
            }
        }
    }

    public void RaidResult(bool success)
    {
        // Moves the raid to ending, records success and updates the BGM. On success,
        // mNextClearRaidLevel rises to mapIndex + 1 only if it is not already past it: level 3
        // with map 3 gives 4, while map 1 leaves it at 3. The raid then adds to achievement 19.
        SetRaidState(ConstantUnitData.RAID_FSM_ENDING);
        GameManager.getInstance().mRaidData.mClear = success;
        GameManager.getInstance().SetBgm();
        if (success)
        {
            if (GameManager.getInstance().mUserData.mNextClearRaidLevel <= GameManager.getInstance().mRaidData.mapIndex)
            {
                GameManager.getInstance().mUserData.mNextClearRaidLevel = GameManager.getInstance().mRaidData.mapIndex + 1;
            }

            // 지하던전 수 업적
            GameManager.getInstance().PlusAchieveData(19);

            // Mission 23 completes at once; missions 53 and 64 count raids and complete when the
            // count reaches the mission's valueFirst, which must parse as an integer.
            if ((int)(GameManager.getInstance().mUserData.currentMissionIdx) == ConstantMissionData.MISSION_23)
            {
                GameManager.getInstance().mMissionCtrl.CompMission();
            }
            else if ((int)(GameManager.getInstance().mUserData.currentMissionIdx) == ConstantMissionData.MISSION_53
                || (int)(GameManager.getInstance().mUserData.currentMissionIdx) == ConstantMissionData.MISSION_64)
            {
                GameManager.getInstance().mUserData.currentMissionCount++;
                GameManager.getInstance().mMissionCtrl.InitContents();

                if (GameManager.getInstance().mUserData.currentMissionCount >= int.Parse((string)GameManager.getInstance().mMissionCtrl.getMissionData().valueFirst))
                {
                    GameManager.getInstance().mMissionCtrl.CompMission();
                }
            }
        }

        // RaidEnd goes to every active hunter controller and to every active monster controller
        // whose death flag, looked up by list index, is still false.
        for (int i = 0; i < mRaidActionList.mRaidHunterCtrl.Length; i++)
        {
            if (mRaidActionList.mRaidHunterCtrl[i].gameObject.activeSelf)
            {
                mRaidActionList.mRaidHunterCtrl[i].RaidEnd();
            }
        }

        for (int i = 0; i < mRaidActionList.mRaidEvilCtrl.Length; i++)
        {
            if (mRaidActionList.mRaidEvilCtrl[i].gameObject.activeSelf && !GameManager.getInstance().mRaidData.mEvilDie[mRaidActionList.mRaidEvilCtrl[i].mListIndex])
            {
                mRaidActionList.mRaidEvilCtrl[i].RaidEnd();
            }
        }
    }

    public void RaidExit()
    {
        GameManager.getInstance().UiClickSoundPlay();
        // Retreat path: with no result sequence yet, it sets the fail text, ends the raid as
        // failed and starts ResultAction. Unlike RaidEvilWin it skips RaidResult, so no controller
        // gets a RaidEnd call and no success bookkeeping runs.
        if (ResultRoutine == null)
        {
            FailText.GetComponent<Text>().text = "지하던전 탐험 중 퇴각하였습니다.\n원정대를 해산하고 헌터들을 마을로 복귀시키세요.";
            SetRaidState(ConstantUnitData.RAID_FSM_ENDING);
            GameManager.getInstance().mRaidData.mClear = false;
            GameManager.getInstance().SetBgm();
            ResultRoutine = StartCoroutine(ResultAction());
        }
    }
}
