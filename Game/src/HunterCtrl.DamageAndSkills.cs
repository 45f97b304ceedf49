/*
 * Handles a hunter being hit, auto-drinking potions, dying and being revived, along with
 * skill-effect icon layout and outgoing damage rolls. Damaged is the hub: it fires defense skills
 * and the shield potion, rolls a dodge, scales armor by the hunter's feel ratio, and subtracts HP.
 * It then either calls Revive or sends the hunter home once HP falls under an escape threshold.
 * Revive, PatternRevive and PatternDeport rebuild behavior by clearing or escaping, then inserting
 * FSM states one after another. PotionSetting and PotionEndSetting apply and undo potion effects
 * on the shared status entry keyed by mStringIndex, and getDamage supplies the rolled damage and
 * hit type used by DoubleAttack.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public partial class HunterCtrl : MonoBehaviour
{
    #region Hunter Damage
    /// <summary>
    /// Damaged
    /// </summary>
    /// <param name="damage"></param>
    /// <param name="evilIndex"></param>
    public void Damaged(int damage, string evilIndex)
    {
        // A hunter that is marked dead or has no HP ignores the hit entirely, so no defense skill,
        // potion, feel drain or animation runs for it.
        if (getHunterData().nowHp > 0 && !getHunterData().dead)
        {
            //방어 스킬 시전
            CastingDefenseSkill();
            //체력/쉴드 포션 자동 사용
            DrinkPotion(ConstantData.SHIELD_POTION);

            // Random.Range with int bounds excludes the max, so the roll is 0..100 and the dodge
            // chance is the total out of 101. A total dodge of 20 passes on rolls 0..19, about
            // 19.8%. The defense skill and shield potion above still fire on a dodged hit.
            if (Random.Range(0, 101) < GameManager.getInstance().mStatusData[mStringIndex].CalcDodge + skillDodgeValue)
            {
                // A dodge returns before armor, HP, feel, the attacker list and the animation are
                // touched.
                DamageManager.getInstance().Show(3, 0, mTransform.position);
                return;
            }

            // The ice armor retaliates against the attacking evil looked up by evilIndex. Skill
            // slot "1" level is used as a 1-based index into valueTime and value, so it assumes
            // that level is at least 1.
            if (skillIceArmorValue > 0)
            {
                GameManager.getInstance().mEvilCtrl[evilIndex].IceArmorAction(AdminSkillData.ICEARMOR_SKILL,
                    DataManager.getInstance().mAdminSkillData[AdminSkillData.ICEARMOR_SKILL].valueTime[getHunterData().skill["1"].level - 1],
                    (int)DataManager.getInstance().mAdminSkillData[AdminSkillData.ICEARMOR_SKILL].value[getHunterData().skill["1"].level - 1]);
            }

            //기력에 따른 방어력 계산
            if (getHunterData().nowFeel >= getHunterData().feel * 0.8f)
            {
                // Feel bands are tested from highest down, and each band writes armor fresh from
                // CalcArmor. With feel 100 and nowFeel 65, the 80% test fails and the 60% test
                // picks FEEL_VALUE[1].
                armor = (int)(GameManager.getInstance().mStatusData[mStringIndex].CalcArmor * ConstantData.FEEL_VALUE[0]);
            }
            else if (getHunterData().nowFeel >= getHunterData().feel * 0.6f)
            {
                armor = (int)(GameManager.getInstance().mStatusData[mStringIndex].CalcArmor * ConstantData.FEEL_VALUE[1]);
            }
            else if (getHunterData().nowFeel >= getHunterData().feel * 0.4f)
            {
                armor = (int)(GameManager.getInstance().mStatusData[mStringIndex].CalcArmor * ConstantData.FEEL_VALUE[2]);
            }
            else if (getHunterData().nowFeel >= getHunterData().feel * 0.2f)
            {
                armor = (int)(GameManager.getInstance().mStatusData[mStringIndex].CalcArmor * ConstantData.FEEL_VALUE[3]);
            }
            else
            {
                // Anything under 20% of feel, including zero feel, falls through to the last
                // multiplier, FEEL_VALUE[4].
                armor = (int)(GameManager.getInstance().mStatusData[mStringIndex].CalcArmor * ConstantData.FEEL_VALUE[4]);
            }

            //방어력 스킬 7번 계산
            if (skillArmorValue > 0)
            {
                // skillArmorValue acts as a percent bonus on the banded armor. 30 turns armor 50
                // into 50 × 1.3 = 65, truncated to int.
                armor = (int)(armor * (1 + (skillArmorValue * 0.01f)));
            }
            
            // Incoming damage is scaled by the RandDamage multiplier, then armor is subtracted and
            // the result truncated. With damage 100, multiplier 1.1 and armor 40, it gives 70. It
            // goes negative when armor is larger, which the minimum-one branches below absorb.
            takeDamageValue = (int)(damage * GameManager.getInstance().RandDamage() - (int)armor);

            if (takeDamageValue > 1)
            {
                // personalImmuned is a fraction removed from the hit, and only hits above 1 get
                // it. 0.25 on 70 gives 70 − 17.5 = 52.5, stored as 52.
                if (personalImmuned > 0)
                {
                    takeDamageValue = (int)((int)takeDamageValue - (int)takeDamageValue * (float)personalImmuned);
                }
            }

            //무시 체크
            if (GameManager.getInstance().mStatusData[mStringIndex].GearProperty[ConstantData.GEAR_OPTION_35][0] > 0)
            {
                // The first value of gear option 35 is a percent chance rolled on 0..100. On
                // success the immune ment shows and the hit is multiplied by
                // ConstantData.IMMUNE_VALUE.
                if (Random.Range(0, 101) < (int)GameManager.getInstance().mStatusData[mStringIndex].GearProperty[ConstantData.GEAR_OPTION_35][0])
                {
                    mSkillMent[ConstantData.MENT_IMMUNE].Show();

                    // If the scaled hit truncates below 1, one point is still taken, so every
                    // branch costs at least 1 HP per hit.
                    if ((int)(takeDamageValue * ConstantData.IMMUNE_VALUE) < 1)
                    {
                        getHunterData().nowHp -= 1;
                        // The pooled hit effect is spawned only while the EDATA_GRAPHIC_YN_DATA
                        // preference reads false. The number popup below is shown either way.
                        if (!PrefUtility.getPrefBool(PrefData.EDATA_GRAPHIC_YN_DATA))
                        {
                            PoolingSystem.Instance.InstantiateAPSCtrl(ConstantData.DAMAGE_EFFECT, 1f, gameObject).
                                GetComponent<DamageEffectCtrl>().Show();
                        }
                        DamageManager.getInstance().Show(11, 1, mTransform.position);
                    }
                    else
                    {
                        getHunterData().nowHp -= (int)(takeDamageValue * ConstantData.IMMUNE_VALUE);
                        if (!PrefUtility.getPrefBool(PrefData.EDATA_GRAPHIC_YN_DATA))
                        {
                            PoolingSystem.Instance.InstantiateAPSCtrl(ConstantData.DAMAGE_EFFECT, 1f, gameObject).
                                GetComponent<DamageEffectCtrl>().Show();
                        }
                        DamageManager.getInstance().Show(11, (int)(takeDamageValue * ConstantData.IMMUNE_VALUE), mTransform.position);
                    }
                }
                else
                {
                    //1이하면 1데미지로 변경
                    if (takeDamageValue < 1)
                    {
                        // This failed-roll branch uses the same minimum-one rule as the branch for
                        // hunters whose gear has no option 35.
                        getHunterData().nowHp -= 1;
                        if (!PrefUtility.getPrefBool(PrefData.EDATA_GRAPHIC_YN_DATA))
                        {
                            PoolingSystem.Instance.InstantiateAPSCtrl(ConstantData.DAMAGE_EFFECT, 1f, gameObject).
                                GetComponent<DamageEffectCtrl>().Show();
                        }
                        DamageManager.getInstance().Show(0, 1, mTransform.position);
                    }
                    else
                    {
                        getHunterData().nowHp -= (int)takeDamageValue;
                        if (!PrefUtility.getPrefBool(PrefData.EDATA_GRAPHIC_YN_DATA))
                        {
                            PoolingSystem.Instance.InstantiateAPSCtrl(ConstantData.DAMAGE_EFFECT, 1f, gameObject).
                                GetComponent<DamageEffectCtrl>().Show();
                        }
                        DamageManager.getInstance().Show(0, takeDamageValue, mTransform.position);
                    }
                }
            }
            else
            {
                //1이하면 1데미지로 변경
                if (takeDamageValue < 1)
                {
                    // This branch is reached when the hunter's gear option 35 is zero, so no
                    // immune roll is made.
                    getHunterData().nowHp -= 1;
                    if (!PrefUtility.getPrefBool(PrefData.EDATA_GRAPHIC_YN_DATA))
                    {
                        PoolingSystem.Instance.InstantiateAPSCtrl(ConstantData.DAMAGE_EFFECT, 1f, gameObject).
                            GetComponent<DamageEffectCtrl>().Show();
                    }
                    DamageManager.getInstance().Show(0, 1, mTransform.position);
                }
                else
                {
                    getHunterData().nowHp -= (int)takeDamageValue;
                    if (!PrefUtility.getPrefBool(PrefData.EDATA_GRAPHIC_YN_DATA))
                    {
                        PoolingSystem.Instance.InstantiateAPSCtrl(ConstantData.DAMAGE_EFFECT, 1f, gameObject).
                            GetComponent<DamageEffectCtrl>().Show();
                    }
                    DamageManager.getInstance().Show(0, takeDamageValue, mTransform.position);
                }
            }

            // Auto HP potion triggers at or below 40% of CalcHp, so 200 for CalcHp 500. It runs
            // before the clamp and the death check below.
            if (getHunterData().nowHp <= (int)GameManager.getInstance().mStatusData[mStringIndex].CalcHp * 0.4f)
            {
                DrinkPotion(ConstantData.HP_POTION);
            }
            // Each hit that was not dodged drains MinusFeel from the hunter's feel, which lowers
            // the armor band on later hits.
            getHunterData().nowFeel -= GameManager.getInstance().mStatusData[mStringIndex].MinusFeel;

            // Any feel under 1 is floored to zero, so 0.6 left after the drain becomes 0.
            if (getHunterData().nowFeel < 1)
            {
                getHunterData().nowFeel = 0f;
            }

            if (mAroundEvil != null)
            {
                // The attacker is recorded in mAroundEvil once, so repeated hits from the same
                // evil add no duplicates.
                if (!mAroundEvil.Contains(GameManager.getInstance().mEvilCtrl[evilIndex]))
                {
                    mAroundEvil.Add(GameManager.getInstance().mEvilCtrl[evilIndex]);
                }
            }
            // Hit Animation
            if (!mAttackAniCheck && getHunterData().state < 10000)
            {
                // The hit animation is skipped while an attack animation is playing. Front or back
                // is chosen by comparing y with the target evil, or with mTargetPosition when
                // there is no target evil. Equal y plays neither.
                if (mTargetEvil != null)
                {
                    if (mTransform.position.y > mTargetEvil.transform.position.y)
                    {
                        setAnimation(ConstantUnitData.ANI_DAMAGE, ConstantUnitData.ANI_DAMAGE_NAME, aniSpeed);
                    }
                    else if (mTransform.position.y < mTargetEvil.transform.position.y)
                    {
                        setAnimation(ConstantUnitData.ANI_DAMAGE_BACK, ConstantUnitData.ANI_DAMAGE_BACK_NAME, aniSpeed);
                    }
                }
                else
                {
                    if (mTargetPosition != null)
                    {
                        if (mTransform.position.y > mTargetPosition.position.y)
                        {
                            setAnimation(ConstantUnitData.ANI_DAMAGE, ConstantUnitData.ANI_DAMAGE_NAME, aniSpeed);
                        }
                        else if (mTransform.position.y < mTargetPosition.position.y)
                        {
                            setAnimation(ConstantUnitData.ANI_DAMAGE_BACK, ConstantUnitData.ANI_DAMAGE_BACK_NAME, aniSpeed);
                        }
                    }
                }
            }


            if (getHunterData().nowHp < 1)
            {
                // HP is clamped to zero so the HP bar and the checks below never see a negative
                // value.
                getHunterData().nowHp = 0;
            }
            else
            {
                //개성 조건
                if (getHunterData().personality == ConstantData.PERSONAL_17)
                {
                    // Random.Range(0, 10) gives 0..9, so a PERSONAL_17 hunter that survives speaks
                    // on one hit in ten.
                    if (Random.Range(0, 10) == 0)
                    {
                        SpeakTextShow(93, 0, true);
                    }
                }
            }
            
            //체력바 초기화
            InitHunterHpBar();

            // When deadAlive is 1 or boss mode is on, the hunter never flees. It only dies at zero
            // HP, and the method returns before the escape checks.
            if (getHunterData().deadAlive == 1 || GameManager.getInstance().mUserData.bossMode == true)
            {
                if (getHunterData().nowHp <= 0)
                {
                    //죽음
                    Revive(false);
                }
                return;
            }

            if (getHunterData().nowHp <= 0)
            {
                //죽음
                Revive(false);
            }
            else
            {
 
                // Two escape thresholds are checked: the personal absolute HP value first, then a
                // percent of CalcHp from admin organize entry 16. A value of 30 with CalcHp 500
                // gives 150. Either one sends the hunter home only if it is not already escaping.
                if (getHunterData().nowHp <= escapePersonalValue)
                {
                    if (getHunterData().state != ConstantUnitData.UNIT_FSM_ESCAPE)
                    {
                        SpeakTextShow(74, 0, false);
                        ComebackHome();
                    }
                }
                else if(getHunterData().nowHp <= (int)GameManager.getInstance().mStatusData[mStringIndex].CalcHp * ((int)DataManager.getInstance().mAdminOrganizeData[16].value * 0.01f))
                {
                    if (getHunterData().state != ConstantUnitData.UNIT_FSM_ESCAPE)
                    {
                        SpeakTextShow(74, 0, false);
                        ComebackHome();
                    }
                }
            }
        }
    }
    #endregion

    /// <summary>
    /// 현재 시간에 맞게 포션 사용
    /// </summary>
    /// <param name="potionIdx"></param>
    private void DrinkPotion(int potionIdx)
    {
        //자동포션01,자동포션03
        if ((getHunterData().areaIndex == ConstantData.AREA_BOSS1_IDX && GameManager.getInstance().mUserData.autoPotion03) ||
            (getHunterData().areaIndex != ConstantData.AREA_BOSS1_IDX && GameManager.getInstance().mUserData.autoPotion01))
        {
            //쿨타임 체크
            string ind = potionIdx.ToString();

            // In boss area 1 the autoPotion03 switch gates drinking; everywhere else autoPotion01
            // does. The hunter must also hold a stack with TotCount above zero while the shared
            // GlobalPotionDeday cooldown has run out.
            if (getHunterData().consumInventory.ContainsKey(ind) && getHunterData().consumInventory[ind].TotCount > 0 && GlobalPotionDeday <= 0)
            {
                // The per-potion cooldown lives in BuffManageData, keyed by hunter and then potion
                // id. A missing hunter or potion entry counts as ready, while an existing one
                // needs totalSecond strictly past the stored time.
                bool drinkCheck = false;
                if (GameManager.getInstance().mBuffManageData.data.potion.ContainsKey(mStringIndex))
                {
                    //포션 타입이 존재
                    if (GameManager.getInstance().mBuffManageData.data.potion[mStringIndex].coolTime.ContainsKey(ind))
                    {
                        //현재시간이 포션사용 가능 시간이 됬는지 체크
                        if (GameManager.getInstance().mUserData.timeData.totalSecond > GameManager.getInstance().mBuffManageData.data.potion[mStringIndex].coolTime[ind])
                        {
                            drinkCheck = true;
                        }
                    }
                    else
                    {
                        //포션 타입의 존재하지 않음
                        drinkCheck = true;
                    }
                }
                else
                {
                    //포션 타입의 존재하지 않음
                    drinkCheck = true;
                }

                if (drinkCheck)
                {
                    // The first level entry with count above zero in the dictionary's enumeration
                    // order is consumed. Both TotCount and that level's count drop by one, and an
                    // emptied level is removed. The lookup relies on each entry being keyed by its
                    // own level as a string.
                    foreach (var item in getHunterData().consumInventory[ind].data)
                    {
                        if (item.Value.count > 0)
                        {
                            getHunterData().consumInventory[ind].TotCount -= 1;
                            getHunterData().consumInventory[ind].data[item.Value.level.ToString()].count -= 1;

                            //0이면 삭제
                            if (getHunterData().consumInventory[ind].data[item.Value.level.ToString()].count <= 0)
                            {
                                getHunterData().consumInventory[ind].data.Remove(item.Value.level.ToString());
                            }
                            // The buff duration always comes from keepTime[4], while the strength
                            // comes from keepValue at the consumed potion's level.
                            BuffManager.getInstance().HunterPotion(mStringIndex, potionIdx, item.Value.level,
                                DataManager.getInstance().mAdminConsumData[potionIdx].keepTime[4],
                                (int)DataManager.getInstance().mAdminConsumData[potionIdx].keepValue[item.Value.level]);

                            //전역포션쿨타임 5초 적용
                            GlobalPotionDeday = 5f;

                            GameManager.getInstance().PlusAchieveData(ConstantData.COUNT_POTION);

                            //개성 보냄
                            if (getHunterData().personality == ConstantData.PERSONAL_18)
                            {
                                SpeakTextShow(94, 0, true);
                            }
                            // Only one potion is drunk per call. The loop also stops right after
                            // the dictionary it enumerates was changed.
                            break;
                        }
                    }
                }
            }
        }
    }

    #region Hunter State Pattern Logic
    /// <summary>
    /// Kick Out
    /// </summary>
    public bool PatternDeport()
    {
        // A hunter registered for a raid that is still waiting, or one on an active request,
        // cannot be deported. The method shows a toast and returns false without touching its
        // state.
        if (GameManager.getInstance().mRaidData.hunter.ContainsKey(mStringIndex) && GameManager.getInstance().mRaidData.mFsmState == ConstantUnitData.RAID_FSM_HUNTER_WAIT)
        {
            GameManager.getInstance().mToastMsg.Show("지하던전 모집에 등록되었는\n" + "헌터는 추방할 수 없습니다.", 2f);
            return false;
        }

        if (GameManager.getInstance().mUserData.request.requestCheck && GameManager.getInstance().mUserData.request.hunter.Contains(mStringIndex))
        {
            GameManager.getInstance().mToastMsg.Show("의뢰중인\n" + "헌터는 추방할 수 없습니다.", 2f);
            return false;
        }

        //행동패턴
        ChangePatternIndex(22, true);
        //말하기
        SpeakTextShow(85, 0, true);
        SpeakClose();
        //즉시 퇴치하러 나간다 + 행동취소
        if (PathfindManager.getInstance().NowAreaVillage(getHunterData().areaIndex))
        {
            // In the village the hunter stops walking and its queued states are dropped; outside,
            // HuntingEscape(true) is used instead. Either way the deport states below are then
            // inserted.
            WalkStop();
            FsmClearQueue();
        }
        else
        {
            HuntingEscape(true);
        }
        // Four deport states are inserted in order, and only the last insert passes true, the same
        // pattern ReviveAction ends with.
        FsmInsertQueue(ConstantUnitData.UNIT_FSM_REVIVE_FENCE, false);
        FsmInsertQueue(ConstantUnitData.UNIT_FSM_SAVE_RESPAWN, false);
        FsmInsertQueue(ConstantUnitData.UNIT_FSM_DEPORT_MOVE, false);
        FsmInsertQueue(ConstantUnitData.UNIT_FSM_DEPORT_HUNTER, true);

        return true;
    }

    /// <summary>
    /// Revive
    /// </summary>
    public void PatternRevive()
    {
        // This only acts on a hunter with no HP or the dead flag set. If its state is already DEAD
        // or DEAD_ANGEL, only the speech is closed and a toast shown, so the queue already built
        // by Revive is kept.
        if (getHunterData().nowHp <= 0 || getHunterData().dead == true)
        {
            SpeakClose();
            GameManager.getInstance().mToastMsg.Show("헌터가 부활하러 가는 중입니다.", 2f);
            if (getHunterData().state != ConstantUnitData.UNIT_FSM_DEAD && getHunterData().state != ConstantUnitData.UNIT_FSM_DEAD_ANGEL)
            {
                //즉시 마을로 돌아감 + 행동취소
                if (PathfindManager.getInstance().NowAreaVillage(getHunterData().areaIndex))
                {
                    WalkStop();
                    FsmClearQueue();
                }
                else
                {
                    HuntingEscape(true);
                }
                ReviveAction();
            }
        }
    }


    /// <summary>
    /// Revive Action
    /// </summary>
    private void ReviveAction()
    {
        //행동패턴
        ChangePatternIndex(1, true);

        // Five building-revive states are appended after whatever the caller queued, so in Revive
        // they run after the area-specific return route.
        FsmInsertQueue(ConstantUnitData.UNIT_FSM_BUILD_REVIVE, false);//건물 이리로 이동
        FsmInsertQueue(ConstantUnitData.UNIT_FSM_BUILD_REVIVE_END, false);//재건 완료
        FsmInsertQueue(ConstantUnitData.UNIT_FSM_BUILD_REVIVE_IN, false);//재건 건물 입장
        FsmInsertQueue(ConstantUnitData.UNIT_FSM_BUILD_REVIVE_ING, false);//재건 진행
        FsmInsertQueue(ConstantUnitData.UNIT_FSM_BUILD_REVIVE_OUT, true);//재건 건물 퇴장
    }
    #endregion

    #region REVIVE
    /// <summary>
    /// Revive
    /// </summary>
    public void Revive(bool value = false)
    {
        // Damaged calls this with false, so a hunter whose state is already at or past
        // UNIT_FSM_DEAD is not queued again. Passing true forces the whole sequence: set dead,
        // clear attack flags, run ExpHunterDelete, clear the queue, then insert the death, route
        // and revive states.
        if (getHunterData().state < ConstantUnitData.UNIT_FSM_DEAD || value == true)
        {
            HistoryFile.Log("History", getHunterData().title + " // 헌터가 죽음, 부활 프로세스 시작");
            getHunterData().dead = true;
            mAttackCheck = false;
            mAttackAniCheck = false;

            ExpHunterDelete();

            FsmClearQueue();

            FsmInsertQueue(ConstantUnitData.UNIT_FSM_DEAD, false);//사망
            FsmInsertQueue(ConstantUnitData.UNIT_FSM_DEAD_ANGEL, false);//사망 연출

            // Each hunting area inserts its own init and fence-exit states. Boss area 1 adds
            // BOSS_INIT_OUT and then reuses the area 3 route. Any other area goes straight from
            // the death states to ReviveAction.
            if (getHunterData().areaIndex == ConstantData.AREA_HUNTING1_IDX)
            {
                FsmInsertQueue(ConstantUnitData.UNIT_FSM_HUNTING_INIT_1, false);//셋팅
                FsmInsertQueue(ConstantUnitData.UNIT_FSM_HUNTING_SETTING_END, false);
                FsmInsertQueue(ConstantUnitData.UNIT_FSM_FENCE_OUT_1, false);//마을 입성 출구
                FsmInsertQueue(ConstantUnitData.UNIT_FSM_SAVE_VILLAGE, false);//마을 주요 위치로 이동 테스트
            }
            else if (getHunterData().areaIndex == ConstantData.AREA_HUNTING2_IDX)
            {
                FsmInsertQueue(ConstantUnitData.UNIT_FSM_HUNTING_INIT_2, false);//셋팅
                FsmInsertQueue(ConstantUnitData.UNIT_FSM_HUNTING_SETTING_END, false);
                FsmInsertQueue(ConstantUnitData.UNIT_FSM_FENCE_OUT_2, false);//마을 입성 출구
                FsmInsertQueue(ConstantUnitData.UNIT_FSM_SAVE_VILLAGE, false);//마을 주요 위치로 이동 테스트
            }
            else if (getHunterData().areaIndex == ConstantData.AREA_HUNTING3_IDX)
            {
                FsmInsertQueue(ConstantUnitData.UNIT_FSM_HUNTING_INIT_3, false);//셋팅
                FsmInsertQueue(ConstantUnitData.UNIT_FSM_HUNTING_SETTING_END, false);
                FsmInsertQueue(ConstantUnitData.UNIT_FSM_FENCE_OUT_3, false);//마을 입성 출구
                FsmInsertQueue(ConstantUnitData.UNIT_FSM_SAVE_VILLAGE, false);//마을 주요 위치로 이동 테스트
            }
            else if (getHunterData().areaIndex == ConstantData.AREA_BOSS1_IDX)
            {
                FsmInsertQueue(ConstantUnitData.UNIT_FSM_BOSS_INIT_OUT, false);//셋팅
                FsmInsertQueue(ConstantUnitData.UNIT_FSM_HUNTING_INIT_3, false);//셋팅
                FsmInsertQueue(ConstantUnitData.UNIT_FSM_HUNTING_SETTING_END, false);
                FsmInsertQueue(ConstantUnitData.UNIT_FSM_FENCE_OUT_3, false);//마을 입성 출구
                FsmInsertQueue(ConstantUnitData.UNIT_FSM_SAVE_VILLAGE, false);//마을 주요 위치로 이동 테스트
            }
            ReviveAction();
        }
    }

    #endregion

    /// <summary>
    /// Sinobi Move
    /// </summary>
    /// <param name="state"></param>
    /// <returns></returns>
    IEnumerator AutoMoveRoutine(int state)
    {
        int targetx = 0;
        int targety = 0;
        int count = 0;

        Vector2 nowPos = ConvertUtility.convertMapVector(mTransform.localPosition.x, mTransform.localPosition.y);

        // Tiles are drawn from the LEVEL1 bounds, with +1 because int Random.Range excludes the
        // max. The loop retries until a building-area tile that is empty or road is found, other
        // than the current one. There is no attempt cap.
        while (true)
        {
            targetx = Random.Range(ConstantData.LEVEL1_MIN_X, ConstantData.LEVEL1_MAX_X + 1);
            targety = Random.Range(ConstantData.LEVEL1_MIN_Y, ConstantData.LEVEL1_MAX_Y + 1);

            if (nowPos == new Vector2(targetx, targety))
            {
                continue;
            }

            if (MapManager.mMapData[targetx, targety].areaIndex.Equals(ConstantData.AREA_BUILD_IDX))
            {
                if (MapManager.mMapData[targetx, targety].buildingIndex.Equals(ConstantData.BUILD_EMPTY_IDX) ||
                    MapManager.mMapData[targetx, targety].buildingIndex.Equals(ConstantData.BUILD_ROAD_IDX))
                {
                    break;
                }
            }
            // A frame is yielded after every fifth failed attempt (counts 5, 10, …), which spreads
            // a long search across frames.
            if (count != 0)
            {
                if (count % 5 == 0)
                {
                    yield return null;
                }
            }
            count++;
        }
        // The move is issued only after the loop breaks on a valid tile, using the state passed in
        // by the caller.
        Move(state, new Vector2(targetx, targety), ConstantData.AREA_BUILD_IDX);
    }

    #region Skill Callback
    /// <summary>
    /// SkillMent
    /// </summary>
    public void SkillMent(int index)
    {
        //넣고

        mSkillMentOrder.Add(index);
        // Every active ment is restacked by its position in mSkillMentOrder, 0.085 apart, so the
        // third sits at y 0.17. The list allows duplicate indices.
        for (int i = 0; i < mSkillMentOrder.Count; ++i)
        {
            mSkillMent[mSkillMentOrder[i]].trs.localPosition = new Vector3(mSkillMent[mSkillMentOrder[i]].trs.localPosition.x,
                                                                                                              i * 0.085f,
                                                                                                 mSkillMent[mSkillMentOrder[i]].trs.localPosition.z);
        }
    }

    /// <summary>
    /// SkillMent End
    /// </summary>
    public void SkillMentEnd(int index)
    {
        //정렬
        mSkillMentOrder.Remove(index);
        // Remove drops only the first matching index, and the remaining ments close the gap by
        // being restacked from zero.
        for (int i = 0; i < mSkillMentOrder.Count; ++i)
        {
            mSkillMent[mSkillMentOrder[i]].trs.localPosition = new Vector3(mSkillMent[mSkillMentOrder[i]].trs.localPosition.x,
                                                                                                              i * 0.085f,
                                                                                                 mSkillMent[mSkillMentOrder[i]].trs.localPosition.z);
        }
    }
    #endregion Skill Callback

    #region SkillOn

    /// <summary>
    /// Skill On
    /// </summary>
    /// <param name="index"></param>
    public void SkillOn(int index)
    {
        // Only WARCRY and ICEARMOR are tracked in mEffectOrder, without duplicates. BARRIER and
        // DODGE are just switched on and take no part in the side-by-side layout.
        if(index == ConstantData.EFFECT_WARCRY)
        {
            //돌출됨
            if (!mEffectOrder.Contains(index))
            {
                mEffectOrder.Add(index);
            }
            mEffect[index].SetActive(true);
        }
        else if(index == ConstantData.EFFECT_BARRIER)
        {
            mEffect[index].SetActive(true);
        }
        else if (index == ConstantData.EFFECT_DODGE)
        {
            mEffect[index].SetActive(true);
        }
        else if (index == ConstantData.EFFECT_ICEARMOR)
        {
            //돌출됨
            if (!mEffectOrder.Contains(index))
            {
                mEffectOrder.Add(index);
            }
            mEffect[index].SetActive(true);
        }

        if (mEffectOrder.Count > 0)
        {
            //4개 이펙트중 2개만 존재할수 있음
            //1개일경우 가운데 배치
            if (mEffectOrder.Count == 1)
            {
                // With one tracked effect, the effect at the given index is centered at x 0.
                mEffect[index].transform.localPosition =
                    new Vector3(0f, mEffect[index].transform.localPosition.y, mEffect[index].transform.localPosition.z);
            }
            else if (mEffectOrder.Count == 2)
            {
                // With two tracked effects, they sit at x −0.04 and 0.04 in the order they were
                // switched on.
                mEffect[mEffectOrder[0]].transform.localPosition =
                    new Vector3(-0.04f, mEffect[mEffectOrder[0]].transform.localPosition.y, mEffect[mEffectOrder[0]].transform.localPosition.z);

                mEffect[mEffectOrder[1]].transform.localPosition =
                    new Vector3(0.04f, mEffect[mEffectOrder[1]].transform.localPosition.y, mEffect[mEffectOrder[1]].transform.localPosition.z);
            }

            // The ment group rises to 0.595 while any tracked effect shows and drops back to 0.55
            // otherwise. The effect group stays at 0.45 in both cases.
            mMentGroup.transform.localPosition = new Vector3(mMentGroup.transform.localPosition.x, 0.595f, mMentGroup.transform.localPosition.z);
            mEffectGroup.transform.localPosition = new Vector3(mEffectGroup.transform.localPosition.x, 0.45f, mEffectGroup.transform.localPosition.z);
        }
        else
        {
            mMentGroup.transform.localPosition = new Vector3(mMentGroup.transform.localPosition.x, 0.55f, mMentGroup.transform.localPosition.z);
            mEffectGroup.transform.localPosition = new Vector3(mEffectGroup.transform.localPosition.x, 0.45f, mEffectGroup.transform.localPosition.z);
        }
    }
    #endregion SkillOn

    #region SkillOff
    /// <summary>
    /// Skill Off
    /// </summary>
    /// <param name="index"></param>
    public void SkillOff(int index)
    {
        if (index == ConstantData.EFFECT_WARCRY)
        {
            // Removing from mEffectOrder lets the layout below re-center the effect that remains.
            mEffectOrder.Remove(index);
            mEffect[index].SetActive(false);
        }
        else if (index == ConstantData.EFFECT_BARRIER)
        {
            mEffect[index].SetActive(false);
        }
        else if (index == ConstantData.EFFECT_DODGE)
        {
            mEffect[index].SetActive(false);
        }
        else if (index == ConstantData.EFFECT_ICEARMOR)
        {
            mEffectOrder.Remove(index);
            mEffect[index].SetActive(false);
        }

        if (mEffectOrder.Count > 0)
        {
            //4개 이펙트중 2개만 존재할수 있음
            //1개일경우 가운데 배치
            if (mEffectOrder.Count == 1)
            {
                // Unlike SkillOn, the single remaining tracked effect is centered by its entry in
                // the order list.
                mEffect[mEffectOrder[0]].transform.localPosition =
                    new Vector3(0f, mEffect[mEffectOrder[0]].transform.localPosition.y, mEffect[mEffectOrder[0]].transform.localPosition.z);
            }
            else if (mEffectOrder.Count == 2)
            {
                mEffect[mEffectOrder[0]].transform.localPosition =
                    new Vector3(-0.04f, mEffect[mEffectOrder[0]].transform.localPosition.y, mEffect[mEffectOrder[0]].transform.localPosition.z);

                mEffect[mEffectOrder[1]].transform.localPosition =
                    new Vector3(0.04f, mEffect[mEffectOrder[1]].transform.localPosition.y, mEffect[mEffectOrder[1]].transform.localPosition.z);
            }

            mMentGroup.transform.localPosition = new Vector3(mMentGroup.transform.localPosition.x, 0.595f, mMentGroup.transform.localPosition.z);
            mEffectGroup.transform.localPosition = new Vector3(mEffectGroup.transform.localPosition.x, 0.45f, mEffectGroup.transform.localPosition.z);
        }
        else
        {
            mMentGroup.transform.localPosition = new Vector3(mMentGroup.transform.localPosition.x, 0.55f, mMentGroup.transform.localPosition.z);
            mEffectGroup.transform.localPosition = new Vector3(mEffectGroup.transform.localPosition.x, 0.45f, mEffectGroup.transform.localPosition.z);
        }
    }
    #endregion SkillOff

    #region DoubleAttack
    /// <summary>
    /// DoubleAttack
    /// </summary>
    IEnumerator DoubleAttack()
    {
        // The second hit lands 0.2 seconds later with a fresh getDamage roll, so its critical and
        // damage are independent of the first hit. The target is checked only after the wait.
        yield return new WaitForSeconds(0.2f);
        mSkillMent[ConstantData.MENT_DOUBLE].Show();

        DamageData dData = getDamage();

        if (mTargetEvil != null)
        {
            // Jobs 0 and 1 damage the target directly. Any other job spawns a pooled ArrowCtrl
            // under mHunterGroup that carries the rolled damage and type.
            if (getHunterData().job == 0 || getHunterData().job == 1)
            {
                mTargetEvil.Damaged(mStringIndex, dData.damage, dData.type);

                SoundManager.getInstance().PlayClip(normalAttackSound, new Vector3(mTransform.position.x, mTransform.position.y, 0f));
            }
            else
            {
                PoolingSystem.Instance.InstantiateAPSCtrl(ConstantData.ARROW_LOCAL_OBJ_NAME, 1f, GameManager.getInstance().mHunterGroup).
                    GetComponent<ArrowCtrl>().Init(mTransform.localPosition, mTargetEvil.mStringIndex, mStringIndex, getHunterData().job, dData.damage, dData.type);
                SoundManager.getInstance().PlayClip(normalAttackSound, new Vector3(mTransform.position.x, mTransform.position.y, 0f));
            }
        }
    }
    #endregion DoubleAttack


    #region POTIONS 
    /// <summary>
    /// Potion Setting
    /// </summary>
    /// <param name="potionIndex"></param>
    /// <param name="value"></param>
    public void PotionSetting(int potionIndex, int value, bool load)
    {
        if (potionIndex == ConstantData.HP_POTION)
        {
            // HP potions add value and cap at CalcHp, so 450 + 100 with CalcHp 500 ends at 500.
            // With load true the visual effect is skipped, and an unknown index does nothing.
            getHunterData().nowHp += value;

            if (getHunterData().nowHp > (int)GameManager.getInstance().mStatusData[mStringIndex].CalcHp)
            {
                getHunterData().nowHp = GameManager.getInstance().mStatusData[mStringIndex].CalcHp;
            }

            if (!load)
            {
                mPotionEffect[0].EffectStart();
            }
        }
        else if (potionIndex == ConstantData.SPEED_POTION)
        {
            GameManager.getInstance().mStatusData[mStringIndex].SetPotionSpeed(value);

            if (!load)
            {
                mPotionEffect[1].EffectStart();
            }
        }
        else if (potionIndex == ConstantData.POWER_POTION)
        {
            GameManager.getInstance().mStatusData[mStringIndex].DamagePotion(value);

            if (!load)
            {
                mPotionEffect[2].EffectStart();
            }
        }
        else if (potionIndex == ConstantData.SHIELD_POTION)
        {
            GameManager.getInstance().mStatusData[mStringIndex].ShiledPotion(value);

            if (!load)
            {
                mPotionEffect[3].EffectStart();
            }
        }
        else if (potionIndex == ConstantData.LUCKY_POTION)
        {
            GameManager.getInstance().mStatusData[mStringIndex].LuckyPotion(value);

            if (!load)
            {
                mPotionEffect[4].EffectStart();
            }
        }
    }

    /// <summary>
    /// 포션 버프 종료
    /// </summary>
    /// <param name="potionIndex"></param>
    public void PotionEndSetting(int potionIndex)
    {
        // The HP potion has no end branch here; the other potions are undone on the status entry,
        // with speed reset by passing 0.
        if (potionIndex == ConstantData.SPEED_POTION)
        {
            GameManager.getInstance().mStatusData[mStringIndex].SetPotionSpeed(0f);
        }
        else if (potionIndex == ConstantData.POWER_POTION)
        {
            GameManager.getInstance().mStatusData[mStringIndex].DamagePotionEnd();
        }
        else if (potionIndex == ConstantData.SHIELD_POTION)
        {
            GameManager.getInstance().mStatusData[mStringIndex].ShiledPotionEnd();
        }
        else if (potionIndex == ConstantData.LUCKY_POTION)
        {
            GameManager.getInstance().mStatusData[mStringIndex].LuckyPotionEnd();
        }
    }
    #endregion  POTIONS

    /// <summary>
    /// Damage 계산
    /// </summary>
    /// <returns></returns>
    private DamageData getDamage(bool dps = false)
    {
        DamageData data = new DamageData();
        float damage = 1f;

        if (dps)
        {
            // The dps path uses GetDps as a float, while the normal path truncates CalcDamage to
            // int first.
            damage = GameManager.getInstance().mStatusData[mStringIndex].GetDps();
        }
        else
        {
            damage = (int)GameManager.getInstance().mStatusData[mStringIndex].CalcDamage;
        }

        float critical = 1f;
        data.type = 1;

        // A critical multiplies damage by 1.5 and sets type 2. It happens when a 0..100 roll falls
        // under CalcCritical, or on every hit while gear option 14 is above zero.
        if (Random.Range(0, 101) < (int)GameManager.getInstance().mStatusData[mStringIndex].CalcCritical ||
            (int)(GameManager.getInstance().mStatusData[mStringIndex].GearProperty[ConstantData.GEAR_OPTION_14][0]) > 0)
        {
            critical = 1.5f;
            data.type = 2;
        }

        float race = 1f;

        if (mTargetEvil != null)
        {
            // Evil races 1, 2 and 3 add gear options 11, 12 and 13 as percent bonuses. Without a
            // target, or for any other race, the multiplier stays 1.
            if (DataManager.getInstance().mAdminEvilData[GameManager.getInstance().mEvilData.data[mTargetEvil.mStringIndex].evilIndex].race == 1)
            {
                race += (int)GameManager.getInstance().mStatusData[mStringIndex].GearProperty[ConstantData.GEAR_OPTION_11][0] * 0.01f;
            }
            else if (DataManager.getInstance().mAdminEvilData[GameManager.getInstance().mEvilData.data[mTargetEvil.mStringIndex].evilIndex].race == 2)
            {
                race += (int)GameManager.getInstance().mStatusData[mStringIndex].GearProperty[ConstantData.GEAR_OPTION_12][0] * 0.01f;
            }
            else if (DataManager.getInstance().mAdminEvilData[GameManager.getInstance().mEvilData.data[mTargetEvil.mStringIndex].evilIndex].race == 3)
            {
                race += (int)GameManager.getInstance().mStatusData[mStringIndex].GearProperty[ConstantData.GEAR_OPTION_13][0] * 0.01f;
            }
        }
        // Base damage 200, a race bonus of 20 and a critical give 200 × 1.2 × 1.5 = 360, truncated
        // to int.
        data.damage = (int)(damage * race * critical);

        return data;
    }
}
