/*
 * Drives a hunter's town behaviour by filling its state-machine queue with the states for a chosen
 * errand. Most errand methods follow the same steps. They record a pattern index and close the
 * speech bubble. A hunter already in a village then has its walk and queue stopped, while any
 * other hunter goes through HuntingEscape. Finally BuildingException decides whether the
 * building's state sequence is queued, and the last insert passes true. The revive methods rewrite
 * the hunter's revive fields directly, and the recovery helpers back up the current state, clear
 * the queue and re-append the backup before FsmActionQueue runs.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using System.Linq;
using CodeStage.AntiCheat.ObscuredTypes;

public partial class HunterCtrl : MonoBehaviour {

    #region 패턴

    /// <summary>
    /// 구매 패턴
    /// </summary>
    public bool ItemPotionBuy()
    {
        // Pattern index 9 is recorded before any check, so it stays set even when the potion shop
        // check below fails and the method returns false.
        ChangePatternIndex(9);

        SpeakClose();

        // Only the village branch clears the queue. The HuntingEscape branch leaves the queue as
        // that call sets it, ahead of the states added below.
        if (PathfindManager.getInstance().NowAreaVillage(getHunterData().areaIndex))
        {
            WalkStop();
            FsmClearQueue();
        }
        else
        {
            HuntingEscape();
        }

        // When BuildingException reports true, the shop state, its end state and the auto-buy
        // state are queued in that order. When it reports false, nothing is queued, but the stop
        // or escape above has already happened.
        if (PathfindManager.getInstance().BuildingException(ConstantData.BUILD_POTIONSHOP_IDX))
        {
            FsmInsertQueue(ConstantUnitData.UNIT_FSM_BUILD_POTIONSHOP);
            FsmInsertQueue(ConstantUnitData.UNIT_FSM_BUILD_POTIONSHOP_END);
            FsmInsertQueue(ConstantUnitData.UNIT_FSM_AUTO_POTION_BUY, true);
            return true;
        }
        else
        {
            SeldenixLog.Log("건물없음");
            return false;
        }
    }

    /// <summary>
    /// 강화 패턴
    /// </summary>
    public bool ItemUpgrade()
    {
        // Same steps as the potion purchase, using pattern 18 and the smelt building. The upgrade
        // speech pair is queued after the building's end state, so the dialog comes after the
        // building visit.
        ChangePatternIndex(18);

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

        if (PathfindManager.getInstance().BuildingException(ConstantData.BUILD_SMELT_IDX))
        {
            FsmInsertQueue(ConstantUnitData.UNIT_FSM_BUILD_SMELT);
            FsmInsertQueue(ConstantUnitData.UNIT_FSM_BUILD_SMELT_END);
            FsmInsertQueue(ConstantUnitData.UNIT_FSM_SPEAK_UPGRADE);
            FsmInsertQueue(ConstantUnitData.UNIT_FSM_SPEAK_UPGRADE_END, true);
            return true;
        }
        else
        {
            SeldenixLog.Log("건물없음");
            return false;
        }
    }

    /// <summary>
    /// 개선 패턴
    /// </summary>
    public bool ItemImprove()
    {
        // Differs from ItemUpgrade only in pattern 19 and the improve speech pair that follows the
        // smelt building states.
        ChangePatternIndex(19);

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

        if (PathfindManager.getInstance().BuildingException(ConstantData.BUILD_SMELT_IDX))
        {
            FsmInsertQueue(ConstantUnitData.UNIT_FSM_BUILD_SMELT);
            FsmInsertQueue(ConstantUnitData.UNIT_FSM_BUILD_SMELT_END);
            FsmInsertQueue(ConstantUnitData.UNIT_FSM_SPEAK_IMPROVE);
            FsmInsertQueue(ConstantUnitData.UNIT_FSM_SPEAK_IMPROVE_END, true);
            return true;
        }
        else
        {
            SeldenixLog.Log("건물없음");
            return false;
        }
    }

    /// <summary>
    /// 거래+판매 패턴
    /// </summary>
    public bool ExChange()
    {
        // Pattern 3 with the exchange building; the sell state is the last one queued and carries
        // the true flag.
        ChangePatternIndex(3);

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

        if (PathfindManager.getInstance().BuildingException(ConstantData.BUILD_EXCHANGE_IDX))
        {
            FsmInsertQueue(ConstantUnitData.UNIT_FSM_BUILD_EXCHANGE);
            FsmInsertQueue(ConstantUnitData.UNIT_FSM_BUILD_EXCHANGE_END);
            FsmInsertQueue(ConstantUnitData.UNIT_FSM_EXCHANGE_SELL, true);
            return true;
        }
        else
        {
            SeldenixLog.Log("건물없음");
            return false;
        }
    }

    /// <summary>
    /// 스킬 연구 패턴
    /// </summary>
    public bool SkillStudy()
    {
        // Pattern 20 with the academy building, followed by the study speech pair.
        ChangePatternIndex(20);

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

        if (PathfindManager.getInstance().BuildingException(ConstantData.BUILD_ACADEMY_IDX))
        {
            FsmInsertQueue(ConstantUnitData.UNIT_FSM_BUILD_ACADEMY);
            FsmInsertQueue(ConstantUnitData.UNIT_FSM_BUILD_ACADEMY_END);
            FsmInsertQueue(ConstantUnitData.UNIT_FSM_SPEAK_STUDY);
            FsmInsertQueue(ConstantUnitData.UNIT_FSM_SPEAK_STUDY_END, true);
            return true;
        }
        else
        {
            SeldenixLog.Log("건물없음");
            return false;
        }
    }

    /// <summary>
    /// 환생 스킬 연구 패턴
    /// </summary>
    public bool RevivePropertyStudy()
    {
        // Uses the same academy check as SkillStudy, so both patterns succeed or fail together
        // depending on that building.
        ChangePatternIndex(21);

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

        if (PathfindManager.getInstance().BuildingException(ConstantData.BUILD_ACADEMY_IDX))
        {
            FsmInsertQueue(ConstantUnitData.UNIT_FSM_BUILD_ACADEMY);
            FsmInsertQueue(ConstantUnitData.UNIT_FSM_BUILD_ACADEMY_END);
            FsmInsertQueue(ConstantUnitData.UNIT_FSM_SPEAK_SKILL_REVIVE_STUDY);
            FsmInsertQueue(ConstantUnitData.UNIT_FSM_SPEAK_SKILL_REVIVE_STUDY_END, true);
            return true;
        }
        else
        {
            SeldenixLog.Log("건물없음");
            return false;
        }
    }

    /// <summary>
    /// 환생 특성 초기화
    /// </summary>
    public void ReviveReset()
    {
        // The sum of the four trait allocations is used only to refuse a reset when no point has
        // been spent.
        int totalRevivePoint = getHunterData().reviveQuicken + getHunterData().reviveDoubleAttack + getHunterData().reviveCurse + getHunterData().reviveStoneSkin;

        // Checks run in this order: at least one revive, then some spent points, then enough of
        // the reset item. An earlier failure shows its own toast and skips the rest.
        if(getHunterData().revive == 0)
        {
            GameManager.getInstance().mToastMsg.Show("한번이라도 환생을 해야 초기화 가능합니다.", 2.0f);
            return;
        }

        if(totalRevivePoint == 0)
        {
            GameManager.getInstance().mToastMsg.Show("초기화할 특성이 없습니다.", 2.0f);
            return;
        }

        // The cost is revive × 10 of item "31". At revive 3 that is 30; holding 29 shows the
        // shortage toast and changes nothing. A missing key gives the same message as a short
        // count.
        if (GameManager.getInstance().mItemData.data.ContainsKey("31"))
        {            
            if((int)GameManager.getInstance().mItemData.data["31"].count >= getHunterData().revive * 10)
            {
                // The item is deducted before the traits are zeroed, and both happen only inside
                // this sufficient-count branch.
                GameManager.getInstance().mItemData.data["31"].count -= getHunterData().revive * 10;

                GameManager.getInstance().mToastMsg.Show(DataManager.getInstance().mAdminItemData[31].title + " " + getHunterData().revive * 10 + "개를 사용하여 특성을 초기화했습니다.", 2.0f);

                getHunterData().reviveQuicken = 0;
                getHunterData().reviveDoubleAttack = 0;
                getHunterData().reviveCurse = 0;
                getHunterData().reviveStoneSkin = 0;

                // revivePoint is restored to the running total granted by ReviveComp, where the
                // nth revive adds n: 1, 1+2=3, 3+3=6, 6+4=10, 10+5=15. For revive above 5, the
                // traits are zeroed but revivePoint is left unchanged.
                if (getHunterData().revive == 1)
                {
                    getHunterData().revivePoint = 1;
                }
                else if (getHunterData().revive == 2)
                {
                    getHunterData().revivePoint = 3;
                }
                else if (getHunterData().revive == 3)
                {
                    getHunterData().revivePoint = 6;
                }
                else if (getHunterData().revive == 4)
                {
                    getHunterData().revivePoint = 10;
                }
                else if (getHunterData().revive == 5)
                {
                    getHunterData().revivePoint = 15;
                }

                // 열려있으면 갱신
                if (GameManager.getInstance().mHunterDetailPop.gameObject.activeInHierarchy)
                {
                    GameManager.getInstance().mHunterDetailPop.Init(true);
                }
            }
            else
            {
                GameManager.getInstance().mToastMsg.Show(DataManager.getInstance().mAdminItemData[31].title + "가 부족합니다.", 2.0f);
            }
        }
        else
        {
            GameManager.getInstance().mToastMsg.Show(DataManager.getInstance().mAdminItemData[31].title + "가 부족합니다.", 2.0f);
        }
   }

    /// <summary>
    /// 환생
    /// </summary>
    public bool ReviveComp()
    {
        // Reviving needs level exactly 99 and a revive count below REVIVE_MAX_LEVEL. Otherwise it
        // returns false with no data touched.
        if (getHunterData().revive < ConstantData.REVIVE_MAX_LEVEL && getHunterData().level == 99)
        {
            GameManager.getInstance().PlusAchieveData(1);

            // revive is incremented before the branch, so the branch tests the new count. Going
            // from 2 to 3 bumps mRevive3Cnt and adds 3 points. A count above 5 adds no points and
            // no counter.
            getHunterData().revive++;
            getHunterData().level = 0;
            getHunterData().exp = 0;

            if (getHunterData().revive == 1)
            {
                GameManager.getInstance().mUserData.mRevive1Cnt++;
                getHunterData().revivePoint += 1;
            }
            else if (getHunterData().revive == 2)
            {
                GameManager.getInstance().mUserData.mRevive2Cnt++;
                getHunterData().revivePoint += 2;
            }
            else if (getHunterData().revive == 3)
            {
                GameManager.getInstance().mUserData.mRevive3Cnt++;
                getHunterData().revivePoint += 3;
            }
            else if (getHunterData().revive == 4)
            {
                GameManager.getInstance().mUserData.mRevive4Cnt++;
                getHunterData().revivePoint += 4;
            }
            else if (getHunterData().revive == 5)
            {
                GameManager.getInstance().mUserData.mRevive5Cnt++;
                getHunterData().revivePoint += 5;
            }

            // Status re-init, the max-stage recompute, Init and leaving the revive building are
            // called only after revive, level and exp have been updated above.
            GameManager.getInstance().mStatusData[mStringIndex].Init(mStringIndex,false);

            GameManager.getInstance().initMaxStageLevel();

            Init(mIndex,false);

            OutReviveBuilding();

            #region 미션 카운트 초기화

            if (GameManager.getInstance().mUserData.currentMissionIdx == ConstantMissionData.MISSION_60)
            {
                // Mission 60 progress is recounted over every hunter with revive > 0 instead of
                // being incremented. A hunter reviving a second time therefore does not raise the
                // count again.
                int _reviveCount = 0;

                foreach (KeyValuePair<string, HunterData> _data in GameManager.getInstance().mHunterData.data)
                {
                    if (_data.Value.revive > 0)
                    {
                        _reviveCount++;
                    }
                }

                GameManager.getInstance().mUserData.currentMissionCount = _reviveCount;
                GameManager.getInstance().mMissionCtrl.InitContents();

                // valueFirst is parsed with int.Parse on every call, so a non-numeric value throws
                // FormatException. The mission completes once the count meets or passes the parsed
                // target.
                if (GameManager.getInstance().mUserData.currentMissionCount >= int.Parse(GameManager.getInstance().mMissionCtrl.getMissionData().valueFirst))
                {
                    GameManager.getInstance().mMissionCtrl.CompMission();
                }
            }

            #endregion

            return true;
        }
        else
        {
            return false;
        }
    }



    /// <summary>
    /// 수련 패턴
    /// </summary>
    public bool ReviveStudy()
    {
        // Pattern 23 does no building check and returns true on every call. The full revive trip,
        // from fence to house and pattern exit, is queued unconditionally.
        ChangePatternIndex(23);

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
            
        // Respawn is saved before the revive states and the village is saved after the visit
        // state. The order of these eleven inserts is the order in which the states are queued.
        FsmInsertQueue(ConstantUnitData.UNIT_FSM_REVIVE_FENCE);
        FsmInsertQueue(ConstantUnitData.UNIT_FSM_SAVE_RESPAWN);
        FsmInsertQueue(ConstantUnitData.UNIT_FSM_REVIVE);
        FsmInsertQueue(ConstantUnitData.UNIT_FSM_REVIVE_END);
        FsmInsertQueue(ConstantUnitData.UNIT_FSM_REVIVE_IN);
        FsmInsertQueue(ConstantUnitData.UNIT_FSM_REVIVE_ING);
        FsmInsertQueue(ConstantUnitData.UNIT_FSM_REVIVE_OUT);
        FsmInsertQueue(ConstantUnitData.UNIT_FSM_REVIVE_VISIT);
        FsmInsertQueue(ConstantUnitData.UNIT_FSM_SAVE_VILLAGE);
        FsmInsertQueue(ConstantUnitData.UNIT_FSM_HOUSE_AUTO);
        FsmInsertQueue(ConstantUnitData.UNIT_FSM_PATTERN_EXIT, true);

        return true;
    }

    /// <summary>
    /// 식사 패턴
    /// </summary>
    public bool FoodEat()
    {
        ChangePatternIndex(5);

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

        // Both food buildings are checked before choosing, so a random pick happens only when both
        // report true.
        bool hotdogIndex = PathfindManager.getInstance().BuildingException(ConstantData.BUILD_HOTDOG_IDX);
        bool restaurantIndex = PathfindManager.getInstance().BuildingException(ConstantData.BUILD_RESTAURANT_IDX);
       
        if (hotdogIndex && restaurantIndex)
        {

            // The integer overload of Random.Range excludes its upper bound, so this yields 0 or 1
            // at even odds; 1 picks the hotdog stand.
            if (UnityEngine.Random.Range(0, 2) > 0)
            {
                InBuildingInsert(ConstantUnitData.UNIT_FSM_BUILD_HOTDOG);
                return true;
            }
            else
            {
                InBuildingInsert(ConstantUnitData.UNIT_FSM_BUILD_RESTAURANT);
                return true;
            }
        }
        else if (hotdogIndex)
        {
            InBuildingInsert(ConstantUnitData.UNIT_FSM_BUILD_HOTDOG);
            return true;
        }
        else if (restaurantIndex)
        {
            InBuildingInsert(ConstantUnitData.UNIT_FSM_BUILD_RESTAURANT);
            return true;
        }
        else
        {
            SeldenixLog.Log("건물없음");
            return false;
        }
    }

    /// <summary>
    /// 기분전환 패턴
    /// </summary>
    public bool FeelChange()
    {
        // Pattern 6 follows the FoodEat selection: with both buildings available, 1 picks ice
        // cream and 0 picks the bar.
        ChangePatternIndex(6);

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

        bool icecreamIndex = PathfindManager.getInstance().BuildingException(ConstantData.BUILD_ICECREAM_IDX);
        bool barIndex = PathfindManager.getInstance().BuildingException(ConstantData.BUILD_BAR_IDX);
       
        
        if (icecreamIndex && barIndex)
        {
            if (UnityEngine.Random.Range(0, 2) > 0)
            {
                InBuildingInsert(ConstantUnitData.UNIT_FSM_BUILD_ICECREAM);
                return true;
            }
            else
            {
                InBuildingInsert(ConstantUnitData.UNIT_FSM_BUILD_BAR);
                return true;
            }
        }
        else if (icecreamIndex)
        {
            InBuildingInsert(ConstantUnitData.UNIT_FSM_BUILD_ICECREAM);
            return true;
        }
        else if (barIndex)
        {
            InBuildingInsert(ConstantUnitData.UNIT_FSM_BUILD_BAR);
            return true;
        }
        else
        {
            SeldenixLog.Log("건물없음");
            return false;
        }
    }

    /// <summary>
    /// 휴식 패턴
    /// </summary>
    public bool Sleeping()
    {
        // Pattern 7 sends the hunter to the inn through InBuildingInsert instead of an explicit
        // state pair.
        ChangePatternIndex(7);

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

        if (PathfindManager.getInstance().BuildingException(ConstantData.BUILD_INN_IDX))
        {
            InBuildingInsert(ConstantUnitData.UNIT_FSM_BUILD_INN);
            return true;
        }
        else
        {
            SeldenixLog.Log("건물없음");
            return false;
        }
    }

    /// <summary>
    /// 치료 패턴
    /// </summary>
    public bool Clinic()
    {
        ChangePatternIndex(4);

        SpeakClose();

        // A hunter with personality 19 shows speech 95. This comes after SpeakClose, so the new
        // bubble is not closed by it.
        if (getHunterData().personality == ConstantData.PERSONAL_19)
        {
            SpeakTextShow(95);
        }

        if (PathfindManager.getInstance().NowAreaVillage(getHunterData().areaIndex))
        {
            WalkStop();
            FsmClearQueue();
        }
        else
        {
            HuntingEscape();
        }

        if (PathfindManager.getInstance().BuildingException(ConstantData.BUILD_CLINIC_IDX))
        {
            InBuildingInsert(ConstantUnitData.UNIT_FSM_BUILD_CLINIC);
            return true;
        }
        else
        {
            SeldenixLog.Log("건물없음");
            return false;
        }
    }

    /// <summary>
    /// 다시 집으로 오게하기
    /// </summary>
    public void ReviveCheckComeBackHome(int stageLevel)
    {
        // Only a hunter that is currently hunting and whose revive count is below stageLevel is
        // sent home, with speech 67.
        if (getHunterData().revive < stageLevel && getHunterData().state == ConstantUnitData.UNIT_FSM_HUNTING)
        {
            SpeakTextShow(67);

            ComebackHome();
        }
    }

    /// <summary>
    /// 보스레이드 중 마을로 돌아오기
    /// </summary>
    public void BossModeComeBack()
    {
        // Every hunter outside the boss area shows speech 76 and heads home; one already in the
        // boss area is left alone.
        if (getHunterData().areaIndex != ConstantData.AREA_BOSS1_IDX)
        {
            SpeakTextShow(76);

            ComebackHome();
        }
    }

    public void ComebackHome()
    {
        // Unlike the errand patterns, HuntingEscape is called whatever the current area is, and
        // the queue is not cleared here before the house and exit states are added.
        ChangePatternIndex(25);

        SpeakClose();

        HuntingEscape();

        FsmInsertQueue(ConstantUnitData.UNIT_FSM_HOUSE_AUTO);
        FsmInsertQueue(ConstantUnitData.UNIT_FSM_PATTERN_EXIT, true);
    }

    /// <summary>
    /// 수련관 훈련
    /// </summary>
    public bool isTranning()
    {
        // Applies the same two conditions as Tranning without side effects: revive must be below
        // the user's stage level and level must not be HUNTER_MAX_LEVEL.
        bool isTime = false;

        if (getHunterData().revive < GameManager.getInstance().mUserData.mStageLevel)
        {
            // 만렙이면 못함.
            if (getHunterData().level == ConstantData.HUNTER_MAX_LEVEL)
            {
                isTime = false;
            }
            else
            {
                isTime = true;
            }
        }
        else
        {
            isTime = false;
        }

        return isTime;
    }

    public void Tranning()
    {
        SpeakClose();

        // Ineligible hunters only speak: 73 when at max level, 71 when revive is not below the
        // stage level. No pattern index is changed on those paths.
        if (getHunterData().revive < GameManager.getInstance().mUserData.mStageLevel)
        {
            if (getHunterData().level == ConstantData.HUNTER_MAX_LEVEL)
            {
                SpeakTextShow(73);
            }
            else
            {
                ChangePatternIndex(24);

                SpeakTextShow(ConstantData.SPEAK_TRAINING_TEXT);

                if (PathfindManager.getInstance().NowAreaVillage(getHunterData().areaIndex))
                {
                    WalkStop();
                    FsmClearQueue();
                }
                else
                {
                    HuntingEscape();
                }

                // Unlike the bool patterns, a missing training building is only logged, and the
                // pattern index and training speech set above remain.
                if (PathfindManager.getInstance().BuildingException(ConstantData.BUILD_TRANNING_IDX))
                {
                    InBuildingInsert(ConstantUnitData.UNIT_FSM_BUILD_TRANNING);
                }
                else
                {
                    SeldenixLog.Log("건물없음");
                }
            }
        }
        else
        {
            SpeakTextShow(71);
        }
    }

    /// <summary>
    /// 의뢰
    /// </summary>
    public void Request()
    {
        // Logs the request, shows the request star object and the request speech; no state is
        // queued.
        HistoryFile.Log("History", getHunterData().title + " // 의뢰하기");

        RequestStar.SetActive(true);
        SpeakTextShow(ConstantData.SPEAK_ADD_REQUEST_TEXT);
    }

    #endregion 

    #region 클릭

    /// <summary>
    /// 말풍선 클릭시
    /// </summary>
	public void SpeakTouch()
	{
		// SpeakIdx values 0–2 and 4–8 map to the speech actions below. Any other value, including
		// 3, does nothing.
		switch (SpeakIdx)
		{             
		        case 0:
					SpeakWeaponBuy();
					break;
					
				case 1:
					SpeakArmorBuy();
					break;
					
				case 2:
					SpeakAccessoryBuy();
					break;

                case 4:
					SpeakUpgrade();
					break;
					
				case 5:
					SpeakImprove();
					break;

                case 6:
					SpeakItemSell();
					break;

                case 7:
					SpeakSkillStudy();
					break;

                case 8:
					SpeakSkillReviveStudy();
					break;					
		}
	}

    /// <summary>
    /// 체력에 대한 대사 
    /// </summary>
	public void HpSpeakClick()
	{
		// Each stat speech click drops every pending state and queues only that stat's end state.
		FsmClearQueue();
		FsmInsertQueue(ConstantUnitData.UNIT_FSM_SPEAK_HP_END, true);
	}

    /// <summary>
    /// 배고픔에 대한 대사 >
    /// </summary>
	public void HungrySpeakClick()
	{
		FsmClearQueue();
		FsmInsertQueue(ConstantUnitData.UNIT_FSM_SPEAK_HUNGRY_END, true);
	}

    /// <summary>
    /// 기분에 대한 대사 >
    /// </summary>
    public void FeelSpeakClick()
	{
		FsmClearQueue();
		FsmInsertQueue(ConstantUnitData.UNIT_FSM_SPEAK_FEEL_END, true);
	}

    /// <summary>
    /// 피로에 대한 대사 >
    /// </summary>
    public void TireSpeakClick()
	{
		FsmClearQueue();
		FsmInsertQueue(ConstantUnitData.UNIT_FSM_SPEAK_TIRE_END, true);
	}


    #endregion




    #region 서브

    /// <summary>
    /// 휴터의 상태를 백업해두고 특정 건물에 가도록 한다.
    /// </summary>
    public void BuildingPatternLoss(int state)
    {
        // The current state is backed up before clearing, so the restart helpers below can restore
        // it after the given state runs.
        FsmBackupQueue(getHunterData().state);
        FsmClearQueue();
        FsmInsertQueue(state, true);
    }

    /// <summary>
    /// 특정 건물로 이동하며 잃어버리지 않도록 해준다.
    /// </summary>
    public void BuildingLoss(int state)
    {
        FsmBackupQueue(getHunterData().state);
        FsmClearQueue();
        // The given state is offset by 1600 before queuing; for example, state 5 becomes 1605.
        FsmInsertQueue(state + 1600, true);
    }

    /// <summary>
    /// 건물 출입실패시 로커 이동
    /// </summary>
    public void EntryFailed()
    {
        // Backs up the current state the same way as BuildingLoss, but queues the search-failed
        // state instead of a given one.
        FsmBackupQueue(getHunterData().state);
        FsmClearQueue();
        FsmInsertQueue(ConstantUnitData.UNIT_FSM_BUILD_SEARCH_FAILED, true);
    }

    /// <summary>
    /// 이동 실패 움직이기
    /// </summary>
    public void BuildingLossReStart()
    {
        // The loss-failed end state is inserted first, so it runs before every restored state.
        FsmClearQueue();
        FsmInsertQueue(ConstantUnitData.UNIT_FSM_BUILD_LOSS_FAILED_END);

        // Count is read once before the loop because each Dequeue shrinks the backup queue. The
        // backup is moved in FIFO order and ends up empty.
        int count = getHunterData().mBackupQueue.Count;

        for (int i = 0; i < count; i++)
        {
            getHunterData().mFsmQueue.Enqueue(getHunterData().mBackupQueue.Dequeue());
        }

        FsmActionQueue();
    }

    /// <summary>
    /// 이동 실패 움직이기
    /// </summary>
    public void EntryFailedReStart()
    {
        // Same restore as BuildingLossReStart, with the search-failed end state placed first.
        FsmClearQueue();
        FsmInsertQueue(ConstantUnitData.UNIT_FSM_BUILD_SEARCH_FAILED_END);

        int count = getHunterData().mBackupQueue.Count;

        for (int i = 0; i < count; i++)
        {
            getHunterData().mFsmQueue.Enqueue(getHunterData().mBackupQueue.Dequeue());
        }

        FsmActionQueue();
        
    }

    /// <summary>
    /// 도로실패시 층 교체
    /// </summary>
    public void RoadFailedReStart()
    {
        // Same restore, with the move-failed end state placed first.
        FsmClearQueue();
        FsmInsertQueue(ConstantUnitData.UNIT_FSM_BUILD_MOVE_FAILED_END);

        int count = getHunterData().mBackupQueue.Count;

        for (int i = 0; i < count; i++)
        {
            getHunterData().mFsmQueue.Enqueue(getHunterData().mBackupQueue.Dequeue());
        }

        FsmActionQueue();
    }

    /// <summary>
    /// 대상 건물이 이동할 때 백업해둔곳으로 이동한다.
    /// </summary>
    public void TargetBuildPositionChange()
    {
        HistoryFile.Log("History", getHunterData().title + " // TargetBuildPositionChange");

        // The current state is backed up and then moved straight back, so the queue holds only the
        // backup contents before FsmActionQueue runs.
        FsmBackupQueue(getHunterData().state);
        FsmClearQueue();

        int count = getHunterData().mBackupQueue.Count;

        for (int i = 0; i < count; i++)
        {
            getHunterData().mFsmQueue.Enqueue(getHunterData().mBackupQueue.Dequeue());
        }

        FsmActionQueue();
    }

    /// <summary>
    /// 기다리는 중에 대상 건물이 이동하면
    /// </summary>
    public void WaitBuildPositionChange(int buildingIndex, int buildIndex)
    {
        HistoryFile.Log("History", string.Empty + getHunterData().title + " // 기다리는 중에 건물의 포지션이 변경되었을 때");

        FsmClearQueue();

        // Queues five states offset from buildingIndex. For buildingIndex 3 these are 403, 503,
        // 1203, 1303 and 603, in that order.
        FsmInsertQueue(buildingIndex + 400);
        FsmInsertQueue(buildingIndex + 500);
        FsmInsertQueue(buildingIndex + 1200);
        FsmInsertQueue(buildingIndex + 1300);
        FsmInsertQueue(buildingIndex + 600);

        // If no target position is found, the five states queued above remain and only the log
        // below records the failure.
        List<TargetBuildData> _list = PathfindManager.getInstance().SearchTargetBuildPostion(buildIndex, buildingIndex);

        if (_list.Count > 0)
        {
            // The integer Random.Range excludes its upper bound, so the index always falls within
            // _list.
            int _randomIndex = UnityEngine.Random.Range(0, _list.Count);

            FsmClearQueue();

            FsmInsertQueue(buildingIndex + 400);
            FsmInsertQueue(buildingIndex + 500);
            FsmInsertQueue(buildingIndex + 1200);
            FsmInsertQueue(buildingIndex + 1300);
            FsmInsertQueue(buildingIndex + 600);

            // The same five states are rebuilt before one is dequeued into the current state. Move
            // then uses that state with a randomly picked target's position in the build area.
            FsmQueueDequeueSetState();

            getHunterData().targetBuildIndex = _list[_randomIndex].buildIndex;
            getHunterData().targetBuildingIndex = _list[_randomIndex].buildingIndex;

            Move(getHunterData().state, _list[_randomIndex].pos, ConstantData.AREA_BUILD_IDX);
        }
        else
        {
            HistoryFile.Log("History", getHunterData().title + " // 기다리는 중에 건물의 포지션이 변경되었을 때 - 문제 발생");
        }
    }


    /// <summary>
    /// 휴터 자기가 있는 곳이 건물이면 이동시킨다.
    /// </summary>
    public void HunterBuildPositionChange()
    {
        // The reposition state is queued ahead of the restored backup, so the hunter is moved off
        // the building before resuming.
        FsmBackupQueue(getHunterData().state);
        FsmClearQueue();
        FsmInsertQueue(ConstantUnitData.UNIT_FSM_BUILD_MOVE_REPOSITION);

        int count = getHunterData().mBackupQueue.Count;

        for (int i = 0; i < count; i++)
        {
            getHunterData().mFsmQueue.Enqueue(getHunterData().mBackupQueue.Dequeue());
        }

        FsmActionQueue();
    }

    /// <summary>
    /// 건물에서 이동될 유닛 위치를 검색한다.
    /// </summary>
    public Vector2 GetBuildRePosition(Vector2 hunterPos)
    {
        // Searches square rings around the hunter's cell for one where MoveException is false in
        // the build area. It returns (0,0) if none is found.
        Vector2 _pos = new Vector2(0, 0);
        bool _find = false;

        // The casts truncate toward zero, so a position of (10.7, 4.2) is searched from cell (10,
        // 4).
        int x = (int)hunterPos.x;
        int y = (int)hunterPos.y;
        int _max = 50;

        // Ring radius runs from 1 to 49. Each ring is checked side by side and the search stops
        // after the first side that has a free cell.
        for (int i = 1; i < _max; i++)
        {
            int _xStart = x - i;
            int _yStart = y - i;

            int _xEnd = x + i;
            int _yEnd = y + i;

            // 윗면
            for (int w = _xStart; w <= _xEnd; w++)
            {
                // A later free cell on the same side overwrites an earlier one, so the last match
                // wins. For ring 1 around (10,10), with x=9 and x=11 both free on row 9, the
                // result is (11,9).
                if (!PathfindManager.getInstance().MoveException(w, _yStart, ConstantData.AREA_BUILD_IDX))
                {
                    _pos = new Vector2(w, _yStart);
                    _find = true;
                }
            }            

            if (_find)
            {
                break;
            }

            // 오른쪽
            for (int h = _yStart + 1; h <= _yEnd; h++)
            {
                // Starting at _yStart + 1 skips the top corner, which the top row already checked.
                if (!PathfindManager.getInstance().MoveException(_xEnd, h, ConstantData.AREA_BUILD_IDX))
                {
                    _pos = new Vector2(_xEnd, h);
                    _find = true;
                }
            }

            if (_find)
            {
                break;
            }

            // 왼쪽
            for (int h = _yStart + 1; h <= _yEnd; h++)
            {
                if (!PathfindManager.getInstance().MoveException(_xStart, h, ConstantData.AREA_BUILD_IDX))
                {
                    _pos = new Vector2(_xStart, h);
                    _find = true;
                }
            }

            if (_find)
            {
                break;
            }

            // 아랫면
            for (int w = _xStart + 1; w <= _xEnd - 1; w++)
            {
                // The bottom row excludes both corners, which the right and left columns already
                // covered.
                if (!PathfindManager.getInstance().MoveException(w, _yEnd, ConstantData.AREA_BUILD_IDX))
                {
                    _pos = new Vector2(w, _yEnd);
                    _find = true;
                }
            }

            if (_find)
            {
                break;
            }
        }

        if (_find)
        {
            SeldenixLog.Log(getHunterData().title + " // 절대 이동 시키기 : " + _pos);
        }
        else
        {
            SeldenixLog.Log("HunterBuildPositionChange failed 절대나오면 안되는 에러");
        }

        // When no ring has a free cell, the (0,0) set at the start is returned after the error
        // log.
        return _pos;    
    }

    #region 버프

    /// <summary>
    /// 방어 버프형 스킬을 개별로 사용하도록 한다.
    /// </summary>
    private void CastingDefenseSkill()
    {
        // 방어버프형 스킬
        if (getHunterData().skill["1"].level > 0 && getHunterData().skill["1"].coolTime < GameManager.getInstance().mUserData.timeData.totalSecond)
        {
            //전사
            if (getHunterData().job == 0)
            {
                // Runs only when skill "1" has a level and its stored cool time is earlier than
                // the current total seconds. The buff's skill id is job × 2 + 1 (jobs 0–3 give 1,
                // 3, 5, 7), and level − 1 indexes the per-level tables.
                BuffManager.getInstance().HunterBuff(mStringIndex, getHunterData().job * 2 + 1,
                    DataManager.getInstance().mAdminSkillData[getHunterData().job * 2 + 1].keepTime[getHunterData().skill["1"].level - 1],
                    DataManager.getInstance().mAdminSkillData[getHunterData().job * 2 + 1].value[getHunterData().skill["1"].level - 1],
                    DataManager.getInstance().mAdminSkillData[getHunterData().job * 2 + 1].valueCount[getHunterData().skill["1"].level - 1]);
            }
            //궁수
            else if (getHunterData().job == 1)
            {
                // Jobs 1 and 3 add a gear property, truncated to int, to the buff's keep time.
                // Jobs 0 and 2 use the table value unchanged.
                BuffManager.getInstance().HunterBuff(mStringIndex, getHunterData().job * 2 + 1,
                    DataManager.getInstance().mAdminSkillData[getHunterData().job * 2 + 1].keepTime[getHunterData().skill["1"].level - 1] + (int)GameManager.getInstance().mStatusData[mStringIndex].GearProperty[ConstantData.STATUS_17][0],
                    DataManager.getInstance().mAdminSkillData[getHunterData().job * 2 + 1].value[getHunterData().skill["1"].level - 1],
                    DataManager.getInstance().mAdminSkillData[getHunterData().job * 2 + 1].valueCount[getHunterData().skill["1"].level - 1]);
            }
            //마법사
            else if (getHunterData().job == 2)
            {
                BuffManager.getInstance().HunterBuff(mStringIndex, getHunterData().job * 2 + 1,
                    DataManager.getInstance().mAdminSkillData[getHunterData().job * 2 + 1].keepTime[getHunterData().skill["1"].level - 1],
                    DataManager.getInstance().mAdminSkillData[getHunterData().job * 2 + 1].value[getHunterData().skill["1"].level - 1],
                    DataManager.getInstance().mAdminSkillData[getHunterData().job * 2 + 1].valueCount[getHunterData().skill["1"].level - 1]);
            }
            //도적
            else if (getHunterData().job == 3)
            {
                BuffManager.getInstance().HunterBuff(mStringIndex, getHunterData().job * 2 + 1,
                    DataManager.getInstance().mAdminSkillData[getHunterData().job * 2 + 1].keepTime[getHunterData().skill["1"].level - 1] + (int)GameManager.getInstance().mStatusData[mStringIndex].GearProperty[ConstantData.STATUS_18][0],
                    DataManager.getInstance().mAdminSkillData[getHunterData().job * 2 + 1].value[getHunterData().skill["1"].level - 1],
                    DataManager.getInstance().mAdminSkillData[getHunterData().job * 2 + 1].valueCount[getHunterData().skill["1"].level - 1]);
            }

            // The next cool time is set to the current total seconds plus that skill's cool time.
            // This runs after any branch, including a job outside 0–3 that casts no buff.
            getHunterData().skill["1"].coolTime = GameManager.getInstance().mUserData.timeData.totalSecond + DataManager.getInstance().mAdminSkillData[getHunterData().job * 2 + 1].coolTime;
        }
    }

    #endregion 

    #endregion



}
