/*
 * Plans what a hunter does next by filling the per-hunter queue of integer FSM state codes
 * (getHunterData().mFsmQueue) and setting getHunterData().state. It covers leaving a building, the
 * decision tree run on pattern exit, trips to hunting zones, the boss area, raids and shops, and
 * the building and gear popups. Almost every planner first empties the queue, directly or through
 * HuntingEscape, and then appends steps. Because of that order, walk-back steps from a hunting
 * area always run before the steps for the new destination. Shared hunter fields such as
 * areaIndex, revive, hold, lastHunting and the two target indexes steer which sequence is built.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using CodeStage.AntiCheat.ObscuredTypes;

public partial class HunterCtrl : MonoBehaviour
{
    /// <summary>
    /// Puts the hunter back on the respawn tile, makes it visible and resumes its queue. Both
    /// building targets are reset to -1 so no building entry is pending, and the in-building data
    /// is reset before walking stops and the next queued action runs.
    /// </summary>
    public void OutReviveBuilding()
    {
        // The respawn point's x and y are cast to int to index the map grid, so fractional parts
        // are dropped.
        TargetPosition pos = new TargetPosition(MapManager.mMapData[(int)ConstantUnitData.UNIT_RESPAWN_POINT.x, (int)ConstantUnitData.UNIT_RESPAWN_POINT.y].position);
        // Z is derived from x and y so isometric depth follows the tile. It is written to the
        // hunter data and the transform so both hold the same position.
        getHunterData().position = new Vector3(pos.position.x, pos.position.y, (float)ConvertUtility.convertIsometicZ(pos.position.x, pos.position.y));
        mTransform.localPosition = getHunterData().position;

        gameObject.SetActive(true);
        getHunterData().targetBuildIndex = -1;
        getHunterData().targetBuildingIndex = -1;

        initInBuildingData();
        WalkStop();
        FsmActionQueue();
    }

    /// <summary>
    /// Spawns the hunter on a random entrance tile of the given building and resumes its queue. It
    /// returns false when the search finds no tile, and in that case nothing is moved, activated or
    /// dequeued.
    /// </summary>
    public bool OutBuilding(int buildIndex, int buildingIndex)
    {

        List<TargetBuildData> buildPos = PathfindManager.getInstance().SearchTargetBuildPostion(buildIndex, buildingIndex);

        if (buildPos.Count > 0)
        {
            // The int overload of Random.Range excludes the upper bound, so with 3 tiles count is
            // 0, 1 or 2 and the index stays in range.
            int count = Random.Range(0, buildPos.Count);
            TargetPosition pos = new TargetPosition(MapManager.mMapData[(int)buildPos[count].pos.x, (int)buildPos[count].pos.y].position);
            getHunterData().position = new Vector3(pos.position.x, pos.position.y, (float)ConvertUtility.convertIsometicZ(pos.position.x, pos.position.y));
            mTransform.localPosition = getHunterData().position;

            gameObject.SetActive(true);
            getHunterData().targetBuildIndex = -1;
            getHunterData().targetBuildingIndex = -1;

            initInBuildingData();
            WalkStop();
        }
        else
        {
            return false;
        }

        FsmActionQueue();

        return true;

    }

    /// <summary>
    /// Sends the hunter to a building and plays its visit. If the hunter already targets this exact
    /// building, only the in-building step (buildingIndex + 400) is re-queued. Otherwise it queues
    /// five codes offset from buildingIndex and pops the first into state. For example,
    /// buildingIndex 7 queues 407, 507, 1207, 1307 and 607, sets state to 407, and leaves 507,
    /// 1207, 1307 and 607 pending. Move then walks toward the chosen tile under that state. With no
    /// tile found, the hunter is only stopped and its queue is left as it was.
    /// </summary>
    public void WaitBuildingPlay(int buildIndex, int buildingIndex)
    {
        if ((int)getHunterData().targetBuildIndex == buildIndex && (int)getHunterData().targetBuildingIndex == buildingIndex)
        {
            FsmClearQueue();
            InBuildingReInsert(buildingIndex + 400);
        }
        else
        {
            WalkStop();
            List<TargetBuildData> buildPos = PathfindManager.getInstance().SearchTargetBuildPostion(buildIndex, buildingIndex);

            if (buildPos.Count > 0)
            {
                int count = Random.Range(0, buildPos.Count);
                FsmClearQueue();
                FsmInsertQueue(buildingIndex + 400);
                FsmInsertQueue(buildingIndex + 500);
                FsmInsertQueue(buildingIndex + 1200);
                FsmInsertQueue(buildingIndex + 1300);
                FsmInsertQueue(buildingIndex + 600);
                FsmQueueDequeueSetState();
                // The target comes from the chosen search result rather than from the parameters,
                // so later checks such as InBuildingCheck use the building that was actually
                // found.
                getHunterData().targetBuildIndex = buildPos[count].buildIndex;
                getHunterData().targetBuildingIndex = buildPos[count].buildingIndex;
                Move((int)getHunterData().state, buildPos[count].pos, ConstantData.AREA_BUILD_IDX);
            }
        }
    }

    /// <summary>
    /// Replaces the whole queue with just the in-building step for this building, using the same
    /// +400 offset as WaitBuildingPlay.
    /// </summary>
    public void WaitProductPlay(int buildIndex, int buildingIndex)
    {
        FsmClearQueue();
        InBuildingReInsert(buildingIndex + 400);
    }

    /// <summary>
    /// Returns 0 when the target building has room, 1 when it is full, and 2 when either the
    /// building type key or the instance key is missing from the build data. The type is keyed by
    /// targetBuildingIndex and the instance by targetBuildIndex, both as strings.
    /// </summary>
    int InBuildingCheck()
    {

        if (BuildManager.getInstance().mBuildData.data.ContainsKey(getHunterData().targetBuildingIndex.ToString()))
        {
            if (BuildManager.getInstance().mBuildData.data[getHunterData().targetBuildingIndex.ToString()].value.ContainsKey(getHunterData().targetBuildIndex.ToString()))
            {
                BuildingData building = BuildManager.getInstance().mBuildData.data[getHunterData().targetBuildingIndex.ToString()].value[getHunterData().targetBuildIndex.ToString()];

                // Capacity is read per building level, and level 1 maps to element 0. A level of 0
                // would index -1.
                int enterCount = DataManager.getInstance().mAdminBuildData[getHunterData().targetBuildingIndex].enterCount[building.buildingLevel - 1];

                int nowCount = 0;

                // Hunters are counted by building type, not by instance, so hunters in any
                // instance of the same type count toward this capacity. For example, enterCount 3
                // with two hunters inside gives 3 > 2, which returns 0; with three hunters inside
                // it returns 1.
                foreach (var item in GameManager.getInstance().mHunterData.data)
                {
                    if (item.Value.inBuildingIndex.ToString().Equals(getHunterData().targetBuildingIndex.ToString()))
                    {
                        nowCount++;
                    }
                }

                if (enterCount > nowCount)
                {
                    return 0;
                }
                else
                {
                    return 1;
                }
            }
        }
        return 2;
    }

    /// <summary>
    /// Uses the same codes as InBuildingCheck but ignores capacity. It returns 0 if the instance
    /// exists, 1 if the type exists but the instance does not, and 2 if the type is absent.
    /// </summary>
    int InBuildingCheckRaid()
    {

        if (BuildManager.getInstance().mBuildData.data.ContainsKey(getHunterData().targetBuildingIndex.ToString()))
        {
            if (BuildManager.getInstance().mBuildData.data[getHunterData().targetBuildingIndex.ToString()].value.ContainsKey(getHunterData().targetBuildIndex.ToString()))
            {
                return 0;
            }
            else
            {
                return 1;
            }
        }
        return 2;
    }

    /// <summary>
    /// Pops the head of the queue into state. On a null or empty queue, state keeps its previous
    /// value.
    /// </summary>
    void FsmQueueDequeueSetState()
    {
        if (getHunterData().mFsmQueue != null && getHunterData().mFsmQueue.Count > 0)
        {

            getHunterData().state = getHunterData().mFsmQueue.Dequeue();

        }
    }

    /// <summary>
    /// Discards the head of the queue without touching state. It does nothing when the queue is
    /// null or empty.
    /// </summary>
    void FsmQueueDequeue()
    {
        if (getHunterData().mFsmQueue != null && getHunterData().mFsmQueue.Count > 0)
        {

            getHunterData().mFsmQueue.Dequeue();

        }
    }

    /// <summary>
    /// Acts only when this hunter is on the raid roster and the raid FSM is waiting for hunters. In
    /// the village, walking stops and the queue is cleared. Elsewhere, HuntingEscape first queues
    /// the return trip. In both cases the raid building step is added last.
    /// </summary>
    public void PatternRaid()
    {

        if (GameManager.getInstance().mRaidData.hunter.ContainsKey(mStringIndex) && (int)GameManager.getInstance().mRaidData.mFsmState == ConstantUnitData.RAID_FSM_HUNTER_WAIT)
        {
            // 상태변경
            ChangePatternIndex(2);
            SpeakClose();
            SpeakTextShow(81);
            GameManager.getInstance().mToastMsg.Show($"헌터가 지하던전에 탐험하러 가는 중입니다.");


            if (PathfindManager.getInstance().NowAreaVillage((int)getHunterData().areaIndex))
            {
                WalkStop();
                FsmClearQueue();
            }
            else
            {
                HuntingEscape();
            }

            InBuildingInsert(ConstantUnitData.UNIT_FSM_BUILD_RAID);
        }
    }


    public void PatternExit()
    {
        //체력 있으면 죽은상태 해제
        if ((int)getHunterData().nowHp > 0)
        {
            // A hunter that still has HP is no longer treated as dead, so it skips ReviveAction
            // below. The angel ring fades out only if it is showing.
            getHunterData().dead = false;
            if (mAngelRing.activeSelf)
            {
                StartCoroutine(HideAngelRing());
            }
        }

        initInBuildingData();
        InitHunterHpBar();
        // The next queued state becomes current before any branch runs. Branches that do not clear
        // the queue append their steps after whatever is still pending.
        FsmQueueDequeueSetState();

        if (getHunterData().dead == true)
        {
            ReviveAction();
        }
        else if (GameManager.getInstance().mRaidData.hunter.ContainsKey(mStringIndex) && (int)GameManager.getInstance().mRaidData.mFsmState == ConstantUnitData.RAID_FSM_HUNTER_WAIT)
        {
            ChangePatternIndex(2);
            InBuildingInsert(ConstantUnitData.UNIT_FSM_BUILD_RAID);
        }
        else if (getHunterData().reservCheck == true && PathfindManager.getInstance().BuildingException(ConstantData.BUILD_EXCHANGE_IDX) == true)//교환소
        {
            // The exchange reservation is consumed only when an exchange building exists.
            // Otherwise reservCheck stays true for a later exit.
            ChangePatternIndex(3);
            getHunterData().reservCheck = false;
            FsmInsertQueue(ConstantUnitData.UNIT_FSM_BUILD_EXCHANGE);
            FsmInsertQueue(ConstantUnitData.UNIT_FSM_BUILD_EXCHANGE_END);
            FsmInsertQueue(ConstantUnitData.UNIT_FSM_EXCHANGE_SELL, true);
        }
        else
        {
            // Collects every need that has fallen to its auto-threshold: 0 for HP, 1 for hunger, 2
            // for mood and 3 for tiredness. One of them is then chosen at random.
            List<int> warnningCategory = new List<int>();

            // The threshold is the maximum times the user's percentage times 0.01. For example,
            // CalcHp 500 with mAutoPercent01 at 30 gives 150, and nowHp 150 qualifies because the
            // test is <=. A percentage of 0 only catches values of 0 or less.
            if ((int)getHunterData().nowHp <= (int)GameManager.getInstance().mStatusData[mStringIndex].CalcHp * ((int)GameManager.getInstance().mUserData.mAutoPercent01 * 0.01f))
            {
                //체력이 적음
                warnningCategory.Add(0);
            }
            if ((float)getHunterData().nowHungry <= (float)getHunterData().hungry * ((int)GameManager.getInstance().mUserData.mAutoPercent02 * 0.01f))
            {
                warnningCategory.Add(1);
            }
            // Low mood counts only when an ice-cream building, or failing that a bar, has some
            // product above 0. Each stocked building instance adds another 2, because the break
            // leaves only the inner loop.
            if ((float)getHunterData().nowFeel <= (float)getHunterData().feel * ((int)GameManager.getInstance().mUserData.mAutoPercent03 * 0.01f))
            {
                //기분 낮음
                bool buildingCheck = false;
                //냠냠 체크
                if (PathfindManager.getInstance().BuildingException(ConstantData.BUILD_ICECREAM_IDX) == true)
                {
                    // buildingCheck is set here so the bar buildings are checked only when no
                    // ice-cream stock was found.
                    foreach (KeyValuePair<string, BuildingData> item in BuildManager.getInstance().mBuildData.data[ConstantData.BUILD_ICECREAM_IDX.ToString()].value)
                    {
                        foreach (KeyValuePair<string, ObscuredInt> items in item.Value.product)
                        {
                            if (items.Value > 0)
                            {
                                warnningCategory.Add(2);
                                buildingCheck = true;
                                break;
                            }
                        }
                    }
                }

                //냠냠 아니면 짭짭! 체크
                if (buildingCheck == false && PathfindManager.getInstance().BuildingException(ConstantData.BUILD_BAR_IDX) == true)
                {
                    foreach (KeyValuePair<string, BuildingData> item in BuildManager.getInstance().mBuildData.data[ConstantData.BUILD_BAR_IDX.ToString()].value)
                    {
                        foreach (KeyValuePair<string, ObscuredInt> items in item.Value.product)
                        {
                            if (items.Value > 0)
                            {
                                warnningCategory.Add(2);
                                break;
                            }
                        }
                    }
                }

            }
            if ((float)getHunterData().nowTire <= (float)getHunterData().tire * ((int)GameManager.getInstance().mUserData.mAutoPercent04 * 0.01f))
            {
                //피곤함
                warnningCategory.Add(3);
            }

            if (warnningCategory.Count > 0)
            {
                // Each list entry has an equal chance. For example, [0, 2, 2, 3] picks mood half
                // the time.
                int random = warnningCategory[Random.Range(0, warnningCategory.Count)];

                // One rest step is always queued, and Random.Range(0, 2) returns 0 or 1, so a
                // second rest step is added half the time.
                FsmInsertQueue(ConstantUnitData.UNIT_FSM_HOUSE_AUTO);

                if (Random.Range(0, 2) == 0)
                {
                    FsmInsertQueue(ConstantUnitData.UNIT_FSM_HOUSE_AUTO);
                }

                // Each need gets its own pattern index and a matching speech end step after the
                // rest.
                if (random == 0)
                {
                    ChangePatternIndex(4);
                    FsmInsertQueue(ConstantUnitData.UNIT_FSM_SPEAK_HP_END, true);
                }
                else if (random == 1)
                {
                    ChangePatternIndex(5);
                    FsmInsertQueue(ConstantUnitData.UNIT_FSM_SPEAK_HUNGRY_END, true);
                }
                else if (random == 2)
                {
                    ChangePatternIndex(6);
                    FsmInsertQueue(ConstantUnitData.UNIT_FSM_SPEAK_FEEL_END, true);
                }
                else if (random == 3)
                {
                    ChangePatternIndex(7);
                    FsmInsertQueue(ConstantUnitData.UNIT_FSM_SPEAK_TIRE_END, true);
                }
                else
                {
                    ChangePatternIndex(8);
                    FsmInsertQueue(ConstantUnitData.UNIT_FSM_HOUSE_AUTO, true);
                }

            }
            else if (getHunterData().potionCheck && PathfindManager.getInstance().BuildingException(ConstantData.BUILD_POTIONSHOP_IDX))//포션가게확인
            {
                // potionCheck is cleared before buying, so the shop is visited once per flag.
                getHunterData().potionCheck = false;
                ItemPotionBuy();
            }
            else if (getHunterData().hold == false)
            {

                // Boss mode takes precedence over the last hunting zone.
                if (GameManager.getInstance().mUserData.bossMode)// 보스모드
                {
                    BossHuntingMove();
                }
                else if (getHunterData().lastHunting == 0)
                {
                    HuntingFirst();
                }
                else if (getHunterData().lastHunting == 1)
                {
                    HuntingSecond();
                }
                else if (getHunterData().lastHunting == 2)
                {
                    HuntingThird();
                }
                else
                {
                    // Any lastHunting value other than 0, 1 or 2 falls back to the first zone.
                    HuntingFirst();
                }
            }
            else
            {
                // A held hunter does not hunt. Its queue is replaced by a single rest step under
                // pattern 14.
                ChangePatternIndex(14);
                FsmClearQueue();
                FsmInsertQueue(ConstantUnitData.UNIT_FSM_HOUSE_AUTO, true);
            }
        }
    }

    /// <summary>
    /// Each popup call passes mStringIndex so the popup acts on this hunter. The second argument
    /// picks the variant: 0, 1 and 2 here, and 0 and 1 for the upgrade popup.
    /// </summary>
    public void SpeakWeaponBuy()
    {
        GameManager.getInstance().mGearExchangePop.PopupShow(mStringIndex, 0);
    }

    public void SpeakArmorBuy()
    {
        GameManager.getInstance().mGearExchangePop.PopupShow(mStringIndex, 1);
    }

    public void SpeakAccessoryBuy()
    {
        GameManager.getInstance().mGearExchangePop.PopupShow(mStringIndex, 2);
    }

    public void SpeakUpgrade()
    {
        GameManager.getInstance().mUpgradePop.PopupShow(mStringIndex, 0);
    }

    public void SpeakImprove()
    {
        GameManager.getInstance().mUpgradePop.PopupShow(mStringIndex, 1);
    }

    public void SpeakItemSell()
    {
        GameManager.getInstance().mExchangePop.PopupShow(mStringIndex);
    }

    public void SpeakSkillStudy()
    {
        GameManager.getInstance().mSkillStudyPop.PopupShow(mStringIndex);
    }

    public void SpeakSkillReviveStudy()
    {
        GameManager.getInstance().mRevivePropertyStudyPop.PopupShow(mStringIndex);
    }

    public void SpeakReviveStudy()
    {

    }

    /// <summary>
    /// 9999999 is a sentinel meaning no extra state. A real state is placed at the head of the
    /// backup, followed by every pending step. For example, state 42 with queue [5, 6] gives backup
    /// [42, 5, 6].
    /// </summary>
    public void FsmBackupQueue(int state = 9999999)
    {
        getHunterData().mBackupQueue.Clear();

        if (state != 9999999)
        {
            getHunterData().mBackupQueue.Enqueue(state);
        }

        // que is the live queue itself, so the loop drains mFsmQueue and leaves it empty.
        Queue<int> que = getHunterData().mFsmQueue;

        // The count is captured first because each Dequeue shrinks the queue.
        int max = getHunterData().mFsmQueue.Count;

        for (int i = 0; i < max; i++)
        {
            getHunterData().mBackupQueue.Enqueue(que.Dequeue());
        }

    }


    /// <summary>
    /// Called when a walk step finishes. While the hunter is not yet on its destination cell and
    /// path steps remain, the next step starts. On arrival, the next queued action runs. Off the
    /// destination with the path used up, nothing happens.
    /// </summary>
    public void FsmMoveEnd()
    {
        mMyCurPos = ConvertUtility.convertMapVector(mTransform.localPosition.x, mTransform.localPosition.y);

        if (!mMyCurPos.Equals(mDestination) && mPath.Count > mPathPrograss)
        {
            NextMovePosChange();
        }
        else if (mMyCurPos.Equals(mDestination))
        {
            FsmActionQueue();
        }
    }

    /// <summary>
    /// Keeps at most one pending delay. Starting a new one stops the previous coroutine.
    /// </summary>
    public void FsmDelay(float time, int state)
    {

        if (mDelayRoutine != null)
        {
            StopCoroutine(mDelayRoutine);
        }

        mDelayRoutine = StartCoroutine(FsmDelayAction(time, state));
    }

    IEnumerator FsmDelayAction(float time, int state)
    {
        yield return new WaitForSeconds(time);

        // The queue advances only if the state is unchanged after the wait. For example,
        // FsmDelay(2, 10) followed by a switch to state 11 within 2 seconds does nothing.
        if (state == (int)getHunterData().state)
        {
            FsmActionQueue();
        }
    }


    /// <summary>
    /// Clears the tag on every EvilCtrl whose target unit index matches this hunter's index.
    /// </summary>
    void EvilTagRemove()
    {
        foreach (EvilCtrl item in GameManager.getInstance().mEvilCtrl.Values)
        {
            if (item.mTargetUnit != null)
            {
                if (item.mTargetUnit.mIndex == getHunterData().index)
                {
                    item.TagRemove();
                }
            }
        }
    }

    public bool DonateHunter()
    {

        int GoldMount = 0;

        // The amount triples per stage level, 100 × 3^level, giving 100, 300, 900, 2700 and 8100.
        // Any other level leaves 0, which is still passed to GoldMinus.
        if (GameManager.getInstance().mUserData.mStageLevel == 0)
        {
            GoldMount = 100;
        }
        else if (GameManager.getInstance().mUserData.mStageLevel == 1)
        {
            GoldMount = 300;
        }
        else if (GameManager.getInstance().mUserData.mStageLevel == 2)
        {
            GoldMount = 900;
        }
        else if (GameManager.getInstance().mUserData.mStageLevel == 3)
        {
            GoldMount = 2700;
        }
        else if (GameManager.getInstance().mUserData.mStageLevel == 4)
        {
            GoldMount = 8100;
        }

        // Gold reaches the hunter's money only when GoldMinus returns true.
        if (GameManager.getInstance().GoldMinus(GoldMount) == true)
        {
            HunterData data = getHunterData();
            data.money += GoldMount;
            GameManager.getInstance().mToastMsg.Show($"헌터에게 " + GoldMount + "골드를 기부하였습니다.");
            return true;
        }
        else
        {
            return false;
        }
    }

    /// <summary>
    /// Replaces nothing and appends a fixed first-visit sequence under pattern 26. It ends with a
    /// pattern-exit step, so PatternExit decides what follows.
    /// </summary>
    public void FirstVisit()
    {
        ChangePatternIndex(26);
        FsmInsertQueue(ConstantUnitData.UNIT_FSM_SAVE_RESPAWN);
        FsmInsertQueue(ConstantUnitData.UNIT_FSM_FIRST_VISIT_WAIT);
        FsmInsertQueue(ConstantUnitData.UNIT_FSM_FIRST_VISIT);
        FsmInsertQueue(ConstantUnitData.UNIT_FSM_SAVE_VILLAGE);
        FsmInsertQueue(ConstantUnitData.UNIT_FSM_HOUSE_AUTO);
        FsmInsertQueue(ConstantUnitData.UNIT_FSM_PATTERN_EXIT, true);
    }

    /// <summary>
    /// Clears hold and routes the hunter to the boss. A village hunter whose revive is below the
    /// stage level refuses through FearWaitTown, for example revive 1 at stage 2. Outside the
    /// village that check is skipped.
    /// </summary>
    public void BossHuntingMove()
    {
        getHunterData().hold = false;
        ChangePatternIndex(10);
        SpeakClose();
        if ((int)getHunterData().revive < (int)GameManager.getInstance().mUserData.mStageLevel && PathfindManager.getInstance().NowAreaVillage(getHunterData().areaIndex))
        {
            FearWaitTown();
        }
        else
        {
            if (PathfindManager.getInstance().NowAreaVillage(getHunterData().areaIndex) == false)
            {
                HuntingEscape();
            }
            else
            {
                FsmClearQueue();
            }

            // The boss is reached through the zone 3 fence and hunting init, then the boss init-in
            // step. HuntingEscape's boss branch walks this path back in reverse.
            FsmInsertQueue(ConstantUnitData.UNIT_FSM_SAVE_BOSS);
            FsmInsertQueue(ConstantUnitData.UNIT_FSM_FENCE_IN_3);
            FsmInsertQueue(ConstantUnitData.UNIT_FSM_HUNTING_INIT_3);
            FsmInsertQueue(ConstantUnitData.UNIT_FSM_BOSS_INIT_IN);
            FsmInsertQueue(ConstantUnitData.UNIT_FSM_HUNTING_SETTING);
            FsmInsertQueue(ConstantUnitData.UNIT_FSM_BOSS_HUNTING);
            FsmInsertQueue(ConstantUnitData.UNIT_FSM_HUNTING, true);

        }
    }

    /// <summary>
    /// Picks one of three zones uniformly from 0 to 2 and queues fence-in, init, save-area, setting
    /// and hunting. Unlike HuntingFirst, it adds no walk-back steps.
    /// </summary>
    public void Hunting()
    {
        FsmClearQueue();

        int huntingZone = Random.Range(0, 3);

        if (huntingZone == 0)
        {
            FsmInsertQueue(ConstantUnitData.UNIT_FSM_FENCE_IN_1);
            FsmInsertQueue(ConstantUnitData.UNIT_FSM_HUNTING_INIT_1);
            FsmInsertQueue(ConstantUnitData.UNIT_FSM_SAVE_AREA_1);
            FsmInsertQueue(ConstantUnitData.UNIT_FSM_HUNTING_SETTING);
            FsmInsertQueue(ConstantUnitData.UNIT_FSM_HUNTING, true);
        }
        else if (huntingZone == 1)
        {
            FsmInsertQueue(ConstantUnitData.UNIT_FSM_FENCE_IN_2);
            FsmInsertQueue(ConstantUnitData.UNIT_FSM_HUNTING_INIT_2);
            FsmInsertQueue(ConstantUnitData.UNIT_FSM_SAVE_AREA_2);
            FsmInsertQueue(ConstantUnitData.UNIT_FSM_HUNTING_SETTING);
            FsmInsertQueue(ConstantUnitData.UNIT_FSM_HUNTING, true);
        }
        else if (huntingZone == 2)
        {
            FsmInsertQueue(ConstantUnitData.UNIT_FSM_FENCE_IN_3);
            FsmInsertQueue(ConstantUnitData.UNIT_FSM_HUNTING_INIT_3);
            FsmInsertQueue(ConstantUnitData.UNIT_FSM_SAVE_AREA_3);
            FsmInsertQueue(ConstantUnitData.UNIT_FSM_HUNTING_SETTING);
            FsmInsertQueue(ConstantUnitData.UNIT_FSM_HUNTING, true);
        }
    }


    /// <summary>
    /// Speech 72 is shown at max level and 68 otherwise. The hunter then rests and exits the
    /// pattern. While revive stays below the stage level, PatternExit leads back to the hunting
    /// planners, which choose this method again.
    /// </summary>
    void FearWaitTown()
    {
        if ((int)getHunterData().level == ConstantData.HUNTER_MAX_LEVEL)
        {
            SpeakTextShow(72);
        }
        else
        {
            SpeakTextShow(68);
        }
        FsmClearQueue();
        FsmInsertQueue(ConstantUnitData.UNIT_FSM_HOUSE_AUTO);
        FsmInsertQueue(ConstantUnitData.UNIT_FSM_PATTERN_EXIT, true);
    }



    /// <summary>
    /// Checks in order: fear of the stage, boss mode and raid roster. The last two only show a
    /// speech and leave the queue untouched. Otherwise it heads to zone 1 under pattern 11.
    /// </summary>
    public void HuntingFirst(bool inVillage = true)
    {
        SpeakClose();
        if ((int)getHunterData().revive < (int)GameManager.getInstance().mUserData.mStageLevel && PathfindManager.getInstance().NowAreaVillage(getHunterData().areaIndex))
        {
            FearWaitTown();
        }
        else if (GameManager.getInstance().mUserData.bossMode)
        {
            SpeakTextShow(78);
        }
        else if (GameManager.getInstance().mRaidData.hunter.ContainsKey(mStringIndex))
        {
            SpeakTextShow(82);
        }
        else
        {
            ChangePatternIndex(11);
            SpeakTextShow(ConstantData.SPEAK_HUNTING_TEXT);
            if (PathfindManager.getInstance().NowAreaVillage(getHunterData().areaIndex) == false)
            {
                HuntingEscape(inVillage);
            }
            else
            {
                FsmClearQueue();
            }

            // With inVillage false, the escape drops the fence-out and village steps for zones 1
            // and 2, and the fence-in and init steps here are skipped. The hunter then stays out
            // and re-saves zone 1.
            if (inVillage)
            {
                FsmInsertQueue(ConstantUnitData.UNIT_FSM_FENCE_IN_1);
                FsmInsertQueue(ConstantUnitData.UNIT_FSM_HUNTING_INIT_1);
            }
            FsmInsertQueue(ConstantUnitData.UNIT_FSM_SAVE_AREA_1);
            FsmInsertQueue(ConstantUnitData.UNIT_FSM_HUNTING_SETTING);
            FsmInsertQueue(ConstantUnitData.UNIT_FSM_HUNTING, true);
        }
    }

    /// <summary>
    /// Same flow as HuntingFirst, but for zone 2 under pattern 12.
    /// </summary>
    public void HuntingSecond(bool inVillage = true)
    {
        SpeakClose();
        if ((int)getHunterData().revive < (int)GameManager.getInstance().mUserData.mStageLevel && PathfindManager.getInstance().NowAreaVillage(getHunterData().areaIndex))
        {
            FearWaitTown();
        }
        else if (GameManager.getInstance().mUserData.bossMode)
        {
            SpeakTextShow(78);
        }
        else if (GameManager.getInstance().mRaidData.hunter.ContainsKey(mStringIndex))
        {
            SpeakTextShow(82);
        }
        else
        {

            ChangePatternIndex(12);
            SpeakTextShow(ConstantData.SPEAK_HUNTING_TEXT);

            if (PathfindManager.getInstance().NowAreaVillage(getHunterData().areaIndex) == false)
            {
                HuntingEscape(inVillage);
            }
            else
            {
                FsmClearQueue();
            }

            if (inVillage)
            {
                FsmInsertQueue(ConstantUnitData.UNIT_FSM_FENCE_IN_2);
                FsmInsertQueue(ConstantUnitData.UNIT_FSM_HUNTING_INIT_2);
            }
            FsmInsertQueue(ConstantUnitData.UNIT_FSM_SAVE_AREA_2);
            FsmInsertQueue(ConstantUnitData.UNIT_FSM_HUNTING_SETTING);
            FsmInsertQueue(ConstantUnitData.UNIT_FSM_HUNTING, true);

        }
    }

    /// <summary>
    /// Same checks as HuntingFirst, for zone 3 under pattern 13. With no inVillage option, it
    /// always queues the full walk back and the fence-in.
    /// </summary>
    public void HuntingThird()
    {
        SpeakClose();

        if ((int)getHunterData().revive < (int)GameManager.getInstance().mUserData.mStageLevel && PathfindManager.getInstance().NowAreaVillage(getHunterData().areaIndex))
        {
            FearWaitTown();
        }
        else if (GameManager.getInstance().mUserData.bossMode)
        {
            SpeakTextShow(78);
        }
        else if (GameManager.getInstance().mRaidData.hunter.ContainsKey(mStringIndex))
        {
            SpeakTextShow(82);
        }
        else
        {
            ChangePatternIndex(13);
            SpeakTextShow(ConstantData.SPEAK_HUNTING_TEXT);

            if (PathfindManager.getInstance().NowAreaVillage(getHunterData().areaIndex) == false)
            {
                HuntingEscape();
            }
            else
            {
                FsmClearQueue();
            }

            FsmInsertQueue(ConstantUnitData.UNIT_FSM_FENCE_IN_3);
            FsmInsertQueue(ConstantUnitData.UNIT_FSM_HUNTING_INIT_3);
            FsmInsertQueue(ConstantUnitData.UNIT_FSM_SAVE_AREA_3);
            FsmInsertQueue(ConstantUnitData.UNIT_FSM_HUNTING_SETTING);
            FsmInsertQueue(ConstantUnitData.UNIT_FSM_HUNTING, true);

        }
    }

    /// <summary>
    /// Replaces the whole queue with a single move-stop step.
    /// </summary>
    public void MoveStop()
    {
        FsmClearQueue();
        FsmInsertQueue(ConstantUnitData.UNIT_FSM_MOVE_STOP, true);
    }


    /// <summary>
    /// Hides the pattern UI and reacts to a raid call. A hunting hunter speaks and heads home. A
    /// hunter with the click speech bubble showing speaks, clears its queue and reruns PatternExit.
    /// If neither applies and the ment object is hidden, the hunter only speaks; if the ment is
    /// showing, nothing else happens.
    /// </summary>
    public void RaidJoin()
    {
        PatternGroup.SetActive(false);

        if ((int)getHunterData().state == ConstantUnitData.UNIT_FSM_HUNTING)
        {
            SpeakClose();
            SpeakTextShow(81);
            ComebackHome();

        }
        else if (ClickSpeak.activeInHierarchy)
        {
            SpeakClose();
            SpeakTextShow(81);
            FsmClearQueue();
            PatternExit();
        }
        else if (!MentCtrl.gameObject.activeSelf)
        {
            SpeakClose();
            SpeakTextShow(81);
        }
    }

    public void RaidStart(int raidIndex)
    {
        // The raid index is stored before the queue is replaced by the join, cave and cave-end
        // steps.
        getHunterData().raidIndex = raidIndex;
        FsmClearQueue();
        FsmInsertQueue(ConstantUnitData.UNIT_FSM_RAID_JOIN);
        FsmInsertQueue(ConstantUnitData.UNIT_FSM_RAID_CAVE);
        FsmInsertQueue(ConstantUnitData.UNIT_FSM_RAID_CAVE_END, true);
    }

    public void ReBuild()
    {
        WalkStop();

        // que is a copy of the pending steps, taken before FsmClearQueue clears the live queue.
        Queue<int> que = new Queue<int>(getHunterData().mFsmQueue);

        FsmClearQueue();

        // The current state is re-queued at the head, so its action runs again before the earlier
        // pending steps. For example, state 30 with [31, 32] becomes [30, 31, 32].
        FsmInsertQueue((int)getHunterData().state);
        while (que.Count > 0)
        {
            FsmInsertQueue(que.Dequeue());
        }

        FsmActionQueue();
    }

    /// <summary>
    /// Does nothing in the village. Elsewhere it sets pattern 25, walks back and ends with a
    /// pattern exit.
    /// </summary>
    public void TireComeBack()
    {
        if (PathfindManager.getInstance().NowAreaVillage(getHunterData().areaIndex))
        {

        }
        else
        {
            ChangePatternIndex(25);
            HuntingEscape();
            FsmInsertQueue(ConstantUnitData.UNIT_FSM_PATTERN_EXIT, true);
        }
    }

    /// <summary>
    /// Stops walking, drops the hunter's experience entry, clears the queue and queues the escape
    /// step. Area-specific return steps follow. inVillage matters only in zones 1 and 2. Any area
    /// not matched below gets the escape step alone.
    /// </summary>
    void HuntingEscape(bool inVillage = true)
    {
        WalkStop();
        ExpHunterDelete();
        FsmClearQueue();
        FsmInsertQueue(ConstantUnitData.UNIT_FSM_ESCAPE);
        if (getHunterData().areaIndex == ConstantData.AREA_HUNTING1_IDX)
        {
            FsmInsertQueue(ConstantUnitData.UNIT_FSM_HUNTING_INIT_1);
            if (inVillage)
            {
                FsmInsertQueue(ConstantUnitData.UNIT_FSM_HUNTING_SETTING_END);
                FsmInsertQueue(ConstantUnitData.UNIT_FSM_FENCE_OUT_1);
                FsmInsertQueue(ConstantUnitData.UNIT_FSM_SAVE_VILLAGE);
            }
        }
        else if (getHunterData().areaIndex == ConstantData.AREA_HUNTING2_IDX)
        {
            FsmInsertQueue(ConstantUnitData.UNIT_FSM_HUNTING_INIT_2);
            if (inVillage)
            {
                FsmInsertQueue(ConstantUnitData.UNIT_FSM_HUNTING_SETTING_END);
                FsmInsertQueue(ConstantUnitData.UNIT_FSM_FENCE_OUT_2);
                FsmInsertQueue(ConstantUnitData.UNIT_FSM_SAVE_VILLAGE);
            }
        }
        else if (getHunterData().areaIndex == ConstantData.AREA_HUNTING3_IDX)
        {
            FsmInsertQueue(ConstantUnitData.UNIT_FSM_HUNTING_INIT_3);
            FsmInsertQueue(ConstantUnitData.UNIT_FSM_HUNTING_SETTING_END);
            FsmInsertQueue(ConstantUnitData.UNIT_FSM_FENCE_OUT_3);
            FsmInsertQueue(ConstantUnitData.UNIT_FSM_SAVE_VILLAGE);
        }
        else if (getHunterData().areaIndex == ConstantData.AREA_BOSS1_IDX)
        {
            // The boss area first leaves through its init-out step and then reuses zone 3's exit
            // path.
            FsmInsertQueue(ConstantUnitData.UNIT_FSM_BOSS_INIT_OUT);
            FsmInsertQueue(ConstantUnitData.UNIT_FSM_HUNTING_INIT_3);
            FsmInsertQueue(ConstantUnitData.UNIT_FSM_HUNTING_SETTING_END);
            FsmInsertQueue(ConstantUnitData.UNIT_FSM_FENCE_OUT_3);
            FsmInsertQueue(ConstantUnitData.UNIT_FSM_SAVE_VILLAGE);
        }
        else if(getHunterData().areaIndex == ConstantData.AREA_RESPAWN_IDX)
        {
            // From the respawn area, the hunter makes the revive visit before being saved to the
            // village.
            FsmInsertQueue(ConstantUnitData.UNIT_FSM_REVIVE_VISIT);
            FsmInsertQueue(ConstantUnitData.UNIT_FSM_SAVE_VILLAGE);
        }
    }


    /// <summary>
    /// Sets pattern 15, clears the queue or queues a walk back, then appends the weapon shop visit.
    /// It returns false when there is no weapon shop, but the pattern change and queue changes made
    /// above remain in place.
    /// </summary>
    public bool ItemWeaponBuy()
    {
        ChangePatternIndex(15);

        SpeakClose();
        if (PathfindManager.getInstance().NowAreaVillage(getHunterData().areaIndex))
        {
            WalkStop();
            FsmClearQueue();

        }
        else
        {
            HuntingEscape();
        }

        if(PathfindManager.getInstance().BuildingException(ConstantData.BUILD_WEAPONSHOP_IDX))
        {
            FsmInsertQueue(ConstantUnitData.UNIT_FSM_BUILD_WEAPONSHOP);
            FsmInsertQueue(ConstantUnitData.UNIT_FSM_BUILD_WEAPONSHOP_END);
            FsmInsertQueue(ConstantUnitData.UNIT_FSM_SPEAK_WEAPON);
            FsmInsertQueue(ConstantUnitData.UNIT_FSM_SPEAK_WEAPON_END, true);

            return true;
        }
        else
        {
            SeldenixLog.Log("건물없음");
            return false;
        }
    }

    /// <summary>
    /// Same flow as ItemWeaponBuy for the armor shop under pattern 16. On false, the earlier queue
    /// changes also stay.
    /// </summary>
    public bool ItemArmorBuy()
    {

        ChangePatternIndex(16);

        SpeakClose();
        if (PathfindManager.getInstance().NowAreaVillage(getHunterData().areaIndex))
        {
            WalkStop();
            FsmClearQueue();

        }
        else
        {
            HuntingEscape();
        }

        if (PathfindManager.getInstance().BuildingException(ConstantData.BUILD_ARMORSHOP_IDX))
        {

            FsmInsertQueue(ConstantUnitData.UNIT_FSM_BUILD_ARMORSHOP);
            FsmInsertQueue(ConstantUnitData.UNIT_FSM_BUILD_ARMORSHOP_END);
            FsmInsertQueue(ConstantUnitData.UNIT_FSM_SPEAK_ARMOR);
            FsmInsertQueue(ConstantUnitData.UNIT_FSM_SPEAK_ARMOR_END, true);

            return true;
        }
        else
        {
            SeldenixLog.Log("건물없음");
            return false;
        }
    }
    /// <summary>
    /// Same flow as ItemWeaponBuy for the accessory shop under pattern 17. On false, the earlier
    /// queue changes also stay.
    /// </summary>
    public bool ItemAccessoryBuy()
    {


        ChangePatternIndex(17);

        SpeakClose();
        if (PathfindManager.getInstance().NowAreaVillage(getHunterData().areaIndex))
        {
            WalkStop();
            FsmClearQueue();

        }
        else
        {
            HuntingEscape();
        }

        if (PathfindManager.getInstance().BuildingException(ConstantData.BUILD_ACCESSORY_IDX))
        {

            FsmInsertQueue(ConstantUnitData.UNIT_FSM_BUILD_ACCESSORY);
            FsmInsertQueue(ConstantUnitData.UNIT_FSM_BUILD_ACCESSORY_END);
            FsmInsertQueue(ConstantUnitData.UNIT_FSM_SPEAK_ACCESSORY);
            FsmInsertQueue(ConstantUnitData.UNIT_FSM_SPEAK_ACCESSORY_END, true);

            return true;
        }
        else
        {
            SeldenixLog.Log("건물없음");
            return false;
        }

    }
}
