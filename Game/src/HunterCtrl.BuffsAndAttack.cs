/*
 * Runs a hunter's combat and movement. BuffSetting applies a skill's effect when its buff starts:
 * a tint, per-skill stat fields, coroutines for skills that hit over time, and an attack
 * animation. BuffEndSetting resets those fields and tints when the buff ends. HuntingAttackAction
 * is one attack tick: it pays hunger, drinks potions, then casts the job skill, fires a chance
 * proc, or does a basic attack with extra procs, and resets mAttackDelay. Move asks
 * PathfindManager for a path, and MoveSuccess or MoveFaield handle the result; mPath is then read
 * one node at a time by NextMovePosChange. HuntingAttackSetting must run before attacks to set
 * mRange and mAttackCheck, and HuntingAttackEnd clears the target and the nearby-enemy list
 * afterwards.
 */
using UnityEngine;
using CodeStage.AntiCheat.ObscuredTypes;
using System.Collections;
using System.Collections.Generic;
using Spine.Unity;


public partial class HunterCtrl : MonoBehaviour
{
    #region build 관련 코드
    /// <summary>
    /// 버프 사용했을때 들어가는 값 determine where to put.(몇번째 버프 어떤 값으로, 불러온 거면 true(아직만들지 않음), 카운트)
    /// </summary>
    /// <param name="buffIndex"></param>
    /// <param name="value"></param>
    public void BuffSetting(int buffIndex, int value, bool load, int valueCount)
    {
        // Berserk-style speed buff: value is a percent. With value 50, skillSpeedValue becomes 0.5
        // and FurySpeed becomes 1 + 0.5 × 0.2 = 1.1, which scales the basic attack animation in
        // HuntingAttackAction.
        if (buffIndex == AdminSkillData.BUSUKER_SKILL)
        {
            // When load is true the effect is reapplied without the speech line; the same pattern
            // is used by every branch below.
            if (!load)
            {
                mSkillMent[ConstantData.MENT_BUSUKER].Show();
            }
            // This exact tint is tested in BuffEndSetting, which restores white only if the
            // skeleton still has this colour.
            mAnimation.Skeleton.SetColor(new Color32(153, 51, 51, 255));
            GameManager.getInstance().mStatusData[mStringIndex].SetSkillSpeed(value);
            skillSpeedValue = value * 0.01f;
            FurySpeed = 1f + skillSpeedValue * 0.2f;
        }
        else if (buffIndex == AdminSkillData.WARCRY_SKILL)
        {
            if (!load)
            {
                mSkillMent[ConstantData.MENT_WARCRY].Show();
            }
            SkillOn(ConstantData.EFFECT_WARCRY);
            // warcryCheck and skillSturnValue are read by HuntingAttackAction, where
            // skillSturnValue is the percent chance to stun on each basic attack.
            warcryCheck = true;
            skillSturnValue = value;
        }
        else if (buffIndex == AdminSkillData.HOLY_SKILL)
        {
            if (!load)
            {
                mSkillMent[ConstantData.MENT_HOLY].Show();
            }
            // The first coroutine hits at once at full damage. If the gear property NumOfCanHeal
            // is above zero, a second run waits one second and deals half damage.
            StartCoroutine(HolyLightAction(value));
            if ((int)GameManager.getInstance().mStatusData[mStringIndex].GearProperty[(int)StatGearData.PropertyID.NumOfCanHeal][(int)StatGearData.PropertyIndex.STATUS_GEAR_PROPERTY_VALUE] > 0)
            {
                StartCoroutine(HolyLightAction(value, true));
            }
            // getAttackTimeScale also sets AttackAniTime and mAttackAniCheck. The facing is chosen
            // from vertical position: a target below plays the front attack, a target above plays
            // the back attack, and equal heights keep the current facing.
            float timeScale = getAttackTimeScale();
            if (mTransform.position.y > mTargetEvil.transform.position.y)
            {

                setAnimation(ConstantUnitData.ANI_ATTACK, ANI_ATTACK_NAME, timeScale);
            }
            else if (mTransform.position.y < mTargetEvil.transform.position.y)
            {

                setAnimation(ConstantUnitData.ANI_ATTACK_BACK, ANI_ATTACK_BACK_NAME, timeScale);
            }
            else
            {
                if (mNowAnimation == ConstantUnitData.ANI_ATTACK)
                {

                    setAnimation(ConstantUnitData.ANI_ATTACK, ANI_ATTACK_NAME, timeScale);
                }
                else
                {

                    setAnimation(ConstantUnitData.ANI_ATTACK_BACK, ANI_ATTACK_BACK_NAME, timeScale);
                }
            }
            // Resets the attack delay so the next basic attack waits a full interval after the
            // skill; the same applies in the other attack-style branches.
            mAttackDelay = GameManager.getInstance().mStatusData[mStringIndex].CalcAttackSpeed;
        }
        else if (buffIndex == AdminSkillData.BARRIER_SKILL)
        {
            if (!load)
            {
                mSkillMent[ConstantData.MENT_BARRIER].Show();
            }
            SkillOn(ConstantData.EFFECT_BARRIER);
            // skillArmorValue stays in effect until BuffEndSetting sets it back to 0.
            skillArmorValue = value;
        }
        else if (buffIndex == AdminSkillData.MULTISHOT_SKILL)
        {
            if (!load)
            {
                mSkillMent[ConstantData.MENT_MULTISHOT].Show();
            }
            // Fires valueCount arrows one after another; see MulitShotAction.
            StartCoroutine(MulitShotAction(value, valueCount));
            SoundManager.getInstance().PlayClip(normalAttackSound, new Vector3(mTransform.position.x, mTransform.position.y, 0f));
        }
        else if (buffIndex == AdminSkillData.DODGE_SKILL)
        {
            if (!load)
            {
                mSkillMent[ConstantData.MENT_DODGE].Show();
            }
            SkillOn(ConstantData.EFFECT_DODGE);
            // A half-transparent tint (alpha 140) marks the dodge state, and BuffEndSetting checks
            // for this exact colour.
            mAnimation.Skeleton.SetColor(new Color32(255, 255, 255, 140));
            skillDodgeValue = value;
        }
        else if (buffIndex == AdminSkillData.THUNDERBOLT_SKILL)
        {
            if (!load)
            {
                mSkillMent[ConstantData.MENT_THUNDERBOLT].Show();
            }
            // The thunder coroutine walks the nearby enemies, while the attack animation below
            // plays at once.
            StartCoroutine(ThunderBoltAction(value, valueCount));
            float timeScale = getAttackTimeScale();
            if (mTransform.position.y > mTargetEvil.transform.position.y)
            {

                setAnimation(ConstantUnitData.ANI_ATTACK, ANI_ATTACK_NAME, timeScale);
            }
            else if (mTransform.position.y < mTargetEvil.transform.position.y)
            {

                setAnimation(ConstantUnitData.ANI_ATTACK_BACK, ANI_ATTACK_BACK_NAME, timeScale);
            }
            else
            {
                if (mNowAnimation == ConstantUnitData.ANI_ATTACK)
                {

                    setAnimation(ConstantUnitData.ANI_ATTACK, ANI_ATTACK_NAME, timeScale);
                }
                else
                {

                    setAnimation(ConstantUnitData.ANI_ATTACK_BACK, ANI_ATTACK_BACK_NAME, timeScale);
                }
            }
            mAttackDelay = GameManager.getInstance().mStatusData[mStringIndex].CalcAttackSpeed;
            SoundManager.getInstance().PlayClip(ConstantData.THUNDER_SOUND, new Vector3(mTransform.position.x, mTransform.position.y, 0f));
        }
        else if (buffIndex == AdminSkillData.ICEARMOR_SKILL)
        {
            if (!load)
            {
                mSkillMent[ConstantData.MENT_ICEARMOR].Show();
            }
            SkillOn(ConstantData.EFFECT_ICEARMOR);
            // BuffEndSetting only clears this pale blue tint if it is still on the skeleton.
            mAnimation.Skeleton.SetColor(new Color32(204, 255, 255, 255));
            skillIceArmorValue = value;
        }
        else if (buffIndex == AdminSkillData.QUARDRO_SKILL)
        {
            if (!load)
            {
                mSkillMent[ConstantData.MENT_QUARDRO].Show();
            }
            // One direct hit worth value percent of a normal hit; for example, damage 200 with
            // value 150 deals 300.
            DamageData type = getDamage(false);
            mTargetEvil.Damaged(mStringIndex, (int)((int)type.damage * (value * 0.01f)), (int)type.type);
            SoundManager.getInstance().PlayClip(normalAttackSound, new Vector3(mTransform.position.x, mTransform.position.y, 0f));
            float timeScale = getAttackTimeScale();
            if (mTransform.position.y > mTargetEvil.transform.position.y)
            {

                setAnimation(ConstantUnitData.ANI_ATTACK, ANI_ATTACK_NAME, timeScale);
            }
            else if (mTransform.position.y < mTargetEvil.transform.position.y)
            {

                setAnimation(ConstantUnitData.ANI_ATTACK_BACK, ANI_ATTACK_BACK_NAME, timeScale);
            }
            else
            {
                if (mNowAnimation == ConstantUnitData.ANI_ATTACK)
                {

                    setAnimation(ConstantUnitData.ANI_ATTACK, ANI_ATTACK_NAME, timeScale);
                }
                else
                {

                    setAnimation(ConstantUnitData.ANI_ATTACK_BACK, ANI_ATTACK_BACK_NAME, timeScale);
                }
            }
            mAttackDelay = GameManager.getInstance().mStatusData[mStringIndex].CalcAttackSpeed;
        }
        else if (buffIndex == AdminSkillData.REGEN_SKILL)
        {
            // Heals value percent of CalcHp, only while the hunter is alive, and caps at CalcHp.
            // For example, CalcHp 1000, value 5 and nowHp 980 give 1030, which is cut to 1000.
            if (!getHunterData().dead && (int)getHunterData().nowHp > 0)
            {
                HunterData hunter = getHunterData();
                hunter.nowHp = hunter.nowHp + (ObscuredInt)((int)GameManager.getInstance().mStatusData[mStringIndex].CalcHp * (value * 0.01f));
                if ((int)getHunterData().nowHp > (int)GameManager.getInstance().mStatusData[mStringIndex].CalcHp)
                {
                    getHunterData().nowHp = GameManager.getInstance().mStatusData[mStringIndex].CalcHp;
                }
            }
        }
    }

    /// <summary>
    /// Burn follow-up to a basic attack: waits 0.3 s, then deals the gear property
    /// DamageBurnProbability as a percent of a normal hit and starts the burn effect. The target is
    /// checked again after the wait because it may have been cleared in the meantime.
    /// </summary>
    private IEnumerator FireDamageAction()
    {
        yield return new WaitForSeconds(0.3f);
        if (mTargetEvil != null)
        {
            DamageData type = getDamage(false);
            mTargetEvil.Damaged(mStringIndex, (int)((int)type.damage * ((int)GameManager.getInstance().mStatusData[mStringIndex].GearProperty[(int)StatGearData.PropertyID.DamageBurnProbability][(int)StatGearData.PropertyIndex.STATUS_GEAR_PROPERTY_VALUE] *0.01f)), (int)type.type, false, AdminSkillData.BURN_SKILL);
            mTargetEvil.FireDamage(AdminSkillData.BURN_SKILL, 1f, 0);
        }
    }

    /// <summary>
    /// Area skill: hits every living enemy in mAroundEvil whose squared distance is under
    /// mSkillRange. With doubleDamage set, it runs as the delayed second wave at half strength.
    /// </summary>
    private IEnumerator HolyLightAction(int value,bool doubleDamage =false)
    {
        SoundManager.getInstance().PlayClip(ConstantData.HOLYLIGHT_SOUND, new Vector3(mTransform.position.x, mTransform.position.y, 0f));
        if (doubleDamage)
        {
            yield return new WaitForSeconds(1.0f);
        }
        // evilList is the same list object as mAroundEvil, not a copy, so changes to mAroundEvil
        // are seen by the loop.
        List<EvilCtrl> evilList = mAroundEvil;
        if (evilList != null && evilList.Count > 0)
        {
            for (int i = 0; i < evilList.Count; i++)
            {
                // An exception for one entry is swallowed and the loop moves on to the next enemy.
                try
                {
                    if (evilList[i] != null && evilList[i].getEvilData() != null && !(bool)evilList[i].getEvilData().dead && Vector2.SqrMagnitude(mTransform.localPosition - evilList[i].transform.position) < (float)mSkillRange)
                    {
                        DamageData type = getDamage(true);
                        if (doubleDamage)
                        {
                            // Halving comes before the value percent. For example, damage 100 is
                            // halved to 50, and value 200 then gives 100.
                            type.damage = (int)((int)type.damage * 0.5f);
                        }

                        evilList[i].Damaged(mStringIndex, (int)((int)type.damage * (value * 0.01f)), (int)type.type, true, AdminSkillData.HOLY_SKILL);
                    }
                }
                catch (System.Exception)
                {
                }
            }
        }

        SoundManager.getInstance().PlayClip(normalAttackSound, new Vector3(mTransform.position.x, mTransform.position.y, 0f));

        // The effect and the second sound play even when no enemy was in range.
        mHolyLightEffect.EffectStart();
        yield return null;
    }

    // 멀티샷 스킬
    private IEnumerator MulitShotAction(int value, int valueCount)
    {
        // While the volley runs, mAttackDelay is held at 2, and it is set back to CalcAttackSpeed
        // when the volley ends. With valueCount 5 the loop spends about 0.5 s.
        mAttackDelay = 2f;
        
        for (int i = 0; i < valueCount; i++)
        {
            // Liveness is read from GameManager's evil data by the target's index. A dead or
            // missing target skips that shot, but the 0.1 s wait still happens.
            if (mTargetEvil != null && !GameManager.getInstance().mEvilData.data[mTargetEvil.mStringIndex].dead)
            {
                if (mTransform.position.y > mTargetEvil.transform.position.y)
                {
                    // The volley uses a fixed time scale of 8 rather than getAttackTimeScale, so
                    // each shot plays the animation quickly.
                    setAnimation(ConstantUnitData.ANI_ATTACK, ANI_ATTACK_NAME, 8f);
                }
                else if (mTransform.position.y < mTargetEvil.transform.position.y)
                {
                    setAnimation(ConstantUnitData.ANI_ATTACK_BACK, ANI_ATTACK_BACK_NAME, 8f);
                }
                else
                {
                    if (mNowAnimation == ConstantUnitData.ANI_ATTACK)
                    {
                        setAnimation (ConstantUnitData.ANI_ATTACK, ANI_ATTACK_NAME, 8f);
                    }
                    else
                    {
                        setAnimation(ConstantUnitData.ANI_ATTACK_BACK, ANI_ATTACK_BACK_NAME, 8f);
                    }
                }

                DamageData type = getDamage(true);
                GameObject arrowObj = PoolingSystem.Instance.InstantiateAPSCtrl(ConstantData.ARROW_LOCAL_OBJ_NAME, 1, GameManager.getInstance().mHunterGroup);
                ArrowCtrl arrowCtrl = arrowObj.GetComponent<ArrowCtrl>();
                // The arrow carries MULTISHOT_SKILL so the hit can be told apart from a basic
                // arrow, and its damage is value percent of a skill hit.
                arrowCtrl.Init(mTransform.localPosition, mTargetEvil.mStringIndex, mStringIndex, (int)getHunterData().job, (int)((int)type.damage * (value * 0.01f)), (int)type.type, AdminSkillData.MULTISHOT_SKILL);
                SoundManager.getInstance().PlayClip(normalAttackSound, new Vector3(mTransform.position.x, mTransform.position.y, 0f));
            }
            yield return new WaitForSeconds(0.1f);
        }
        mAttackDelay = GameManager.getInstance().mStatusData[mStringIndex].CalcAttackSpeed;
        yield return null;
    }

    /// <summary>
    /// Spawns a pooled thunder object under the enemy's GameObject and passes it the chain count
    /// along with the damage values.
    /// </summary>
    private void ThunderBoltDamage(EvilCtrl evil, int count, int damage, int type)
    {
        GameObject thunderObj = PoolingSystem.Instance.InstantiateAPSCtrl(ConstantData.THUNDER_OBJ_NAME, 1, evil.gameObject);
        ThunderCtrl thunderCtrl = thunderObj.GetComponent<ThunderCtrl>();
        thunderCtrl.Action(count, evil, mStringIndex, damage, type);
    }


    private IEnumerator ThunderBoltAction(int value, int valueCount)
    {
        // The chain count is the skill's valueCount plus the gear property AdditionalChanOfSkill0.
        int count = valueCount + (int)GameManager.getInstance().mStatusData[mStringIndex].GearProperty[(int)StatGearData.PropertyID.AdditionalChanOfSkill0][(int)StatGearData.PropertyIndex.STATUS_GEAR_PROPERTY_VALUE];
        if (mAroundEvil != null && mAroundEvil.Count > 0)
        {
            // The copy is built in reverse, and the loop below walks it backwards, so enemies are
            // visited in mAroundEvil's original order. For example, [A,B,C] is copied as [C,B,A]
            // and visited as A, B, C. The copy is not affected by changes to mAroundEvil during
            // the waits.
            List<EvilCtrl> evilList = new List<EvilCtrl>();
            for (int i = mAroundEvil.Count; i > 0; i--)
            {
                evilList.Add(mAroundEvil[i - 1]);
            }

            for (int i = evilList.Count; i > 0; i--)
            {
                // Out-of-range enemies are skipped, but the 0.5 s wait still runs for each entry.
                if (Vector2.SqrMagnitude(mTransform.localPosition - evilList[i - 1].transform.position) < (float)mSkillRange)
                {
                    DamageData type = getDamage(true);
                    // The damage percent is value plus the gear property AdditionalValueOfSkill0;
                    // for example, 100 + 20 gives 1.2 times a skill hit.
                    ThunderBoltDamage(evilList[i - 1], count, (int)((int)type.damage * ((value + (int)GameManager.getInstance().mStatusData[mStringIndex].GearProperty[(int)StatGearData.PropertyID.AdditionalValueOfSkill0][(int)StatGearData.PropertyIndex.STATUS_GEAR_PROPERTY_VALUE]) * 0.01f)), (int)type.type);
                }
                yield return new WaitForSeconds(0.5f);
            }
        }
        yield return null;
    }


    /// <summary>
    /// 버프타임 끝났을때 원래대로 돌려놓기. determine where to put.(몇번째 버프 )
    /// </summary>
    /// <param name="buffIndex"></param>
    public void BuffEndSetting(int buffIndex)
    {
        if (mAnimation != null)
        {
            // Converts the current skeleton colour to 0–255 so it can be compared with the tints
            // set in BuffSetting. A tint is removed only while it still matches, so a different
            // tint set later is kept.
            int r = (int)(mAnimation.Skeleton.R * 255.0f);
            int g = (int)(mAnimation.Skeleton.G * 255.0f);
            int b = (int)(mAnimation.Skeleton.B * 255.0f);
            int a = (int)(mAnimation.Skeleton.A * 255.0f);

            if (buffIndex == AdminSkillData.BUSUKER_SKILL)
            {
                if (r == 153 && g == 51 && b == 51 && a == 255)
                {
                    mAnimation.Skeleton.SetColor(new Color32(255, 255, 255, 255));
                }
                GameManager.getInstance().mStatusData[mStringIndex].SetSkillSpeed(0);
                // skillSpeedValue goes back to 1, not 0, because getAttackTimeScale multiplies by
                // it.
                skillSpeedValue = 1;
                FurySpeed = 1;
            }
            else if (buffIndex == AdminSkillData.WARCRY_SKILL)
            {
                SkillOff(ConstantData.EFFECT_WARCRY);
                warcryCheck = false;
                skillSturnValue = 0;
            }
            else if (buffIndex == AdminSkillData.BARRIER_SKILL)
            {
                SkillOff(ConstantData.EFFECT_BARRIER);
                skillArmorValue = 0;
            }
            else if (buffIndex == AdminSkillData.DODGE_SKILL)
            {
                if (r == 255 && g == 255 && b == 255 && a == 140)
                {
                    mAnimation.Skeleton.SetColor(new Color32(255, 255, 255, 255));
                }
                SkillOff(ConstantData.EFFECT_DODGE);
                skillDodgeValue = 0;
            }
            else if (buffIndex == AdminSkillData.ICEARMOR_SKILL)
            {
                if (r == 204 && g == 255 && b == 255 && a == 255)
                {
                    mAnimation.Skeleton.SetColor(new Color32(255, 255, 255, 255));
                }
                SkillOff(ConstantData.EFFECT_ICEARMOR);
                skillIceArmorValue = 0;
            }
            else if (buffIndex == AdminSkillData.REGEN_SKILL)
            {
                // If the gear property CoolTimeSkill0 is above zero, another REGEN_SKILL buff is
                // asked from BuffManager with 5 as its time and the gear value as its amount, so
                // each end of the regen buff can start the next one.
                if ((int)GameManager.getInstance().mStatusData[mStringIndex].GearProperty[(int)StatGearData.PropertyID.CoolTimeSkill0][(int)StatGearData.PropertyIndex.STATUS_GEAR_PROPERTY_VALUE] > 0)
                {
                    BuffManager.getInstance().HunterBuff(mStringIndex, AdminSkillData.REGEN_SKILL, 5f, (int)GameManager.getInstance().mStatusData[mStringIndex].GearProperty[(int)StatGearData.PropertyID.CoolTimeSkill0][(int)StatGearData.PropertyIndex.STATUS_GEAR_PROPERTY_VALUE], 0);
                }
            }
        }
    }

    // 스킬작동 및 공격로직 작동
    private void CastingAttackSkill()
    {
        // The job's first skill id is job × SKILL_JOB_NUM. Its per-level arrays are indexed by
        // level − 1, so skill "0" must be at least level 1, which the caller checks.
        BuffManager.getInstance().HunterBuff(mStringIndex, (int)getHunterData().job * (ConstantData.SKILL_JOB_NUM), DataManager.getInstance().mAdminSkillData[(int)getHunterData().job * (ConstantData.SKILL_JOB_NUM)].keepTime[(int)getHunterData().skill["0"].level - 1], (int)DataManager.getInstance().mAdminSkillData[(int)getHunterData().job * (ConstantData.SKILL_JOB_NUM)].value[(int)getHunterData().skill["0"].level - 1], (int)DataManager.getInstance().mAdminSkillData[(int)getHunterData().job * (ConstantData.SKILL_JOB_NUM)].valueCount[(int)getHunterData().skill["0"].level - 1]);
        // The cooldown is stored as an absolute time: the current totalSecond plus the skill's
        // coolTime, and it is compared with totalSecond in HuntingAttackAction.
        getHunterData().skill["0"].coolTime = GameManager.getInstance().mUserData.timeData.totalSecond + DataManager.getInstance().mAdminSkillData[(int)getHunterData().job * (ConstantData.SKILL_JOB_NUM)].coolTime;
    }

    //사냥터 어태커
    public void HuntingAttackAction()
    {
        HunterData hunter = getHunterData();
        // Each attack tick uses up hunger. At zero or below it is set to 0, the hunter speaks a
        // line and goes home, and no attack happens this tick.
        hunter.nowHungry = (ObscuredFloat)(hunter.nowHungry - GameManager.getInstance().mStatusData[mStringIndex].MinusHungry);
        if (getHunterData().nowHungry <= 0f)
        {
            getHunterData().nowHungry = 0f;
            SpeakTextShow(83, 0, true);
            ComebackHome();
        }
        else
        {
            //포션 작동 (정죄,가혹)
            DrinkPotion(ConstantData.SPEED_POTION);
            // Potions are tried on every attack tick before any attack choice is made.
            DrinkPotion(ConstantData.POWER_POTION);

            //스킬 사용하기
            if ((int)getHunterData().skill["0"].level > 0 && (getHunterData().skill["0"]).coolTime < GameManager.getInstance().mUserData.timeData.totalSecond
                && ((int)getHunterData().job != (int)StatUnitData.eUnit.WIZARD_CLASS || TargetAttackCount > 0))
            {
                // The skill is cast when it is learned and off cooldown. A wizard also needs at
                // least one basic attack on the current target (TargetAttackCount > 0). Casting
                // takes the place of the basic attack for this tick.
                CastingAttackSkill();
            }
            //%발동 하는 스킬(생명갈취,연쇄,결사)
            else if (attackPercentCheck[1] == true && UnityEngine.Random.Range(0, 101) < attackPercent)
            {
                // Random.Range(0, 101) on ints returns 0–100, so the proc fires on a roll below
                // attackPercent; for example, 30 fires on 30 of 101 outcomes. Slot 1 is tried
                // before slot 0.
                AttackPercentAction();
            }
            //연쇄 공격(hp높은 몹 100% 어짜피 몹이 하나일때는 이부분은 제외)
            else if (attackPercentCheck[0] == true && UnityEngine.Random.Range(0, 101) < attackPercent)
            {
                AttackPercentAction();
            }
            else
            {
                // 화염공격
                if ((int)GameManager.getInstance().mStatusData[mStringIndex].GearProperty[(int)StatGearData.PropertyID.DamageBurnProbability][(int)StatGearData.PropertyIndex.STATUS_GEAR_PROPERTY_VALUE] > 0)
                {
                    // Burn is started alongside, not instead of, the basic hit.
                    StartCoroutine(FireDamageAction());
                }
                if (warcryCheck == true)
                {
                    // The stun roll uses <=, so skillSturnValue 20 succeeds on 21 of 101 rolls.
                    // Its duration comes from skill "1"'s level, which must be at least 1.
                    if (UnityEngine.Random.Range(0, 101) <= skillSturnValue)
                    {
                        mTargetEvil.WarcryAction(AdminSkillData.WARCRY_SKILL, DataManager.getInstance().mAdminSkillData[AdminSkillData.WARCRY_SKILL].valueTime[(int)getHunterData().skill["1"].level - 1], 0);
                    }
                }
                //기본공격(데미지 공식 숨겨주기)
                if ((int)getHunterData().reviveCurse > 0 && UnityEngine.Random.Range(0, 101) < DataManager.getInstance().mAdminRevivePropertyData[(int)StatUnitData.eReivive.CURSE].value[(int)getHunterData().reviveCurse - 1])
                {
                    // The curse chance and duration come from the revive level's row, indexed by
                    // reviveCurse − 1.
                    mTargetEvil.CurseDamage(AdminSkillData.CURSE_SKILL, DataManager.getInstance().mAdminRevivePropertyData[(int)StatUnitData.eReivive.CURSE].valueTime[(int)getHunterData().reviveCurse - 1], 20);
                }
                DamageData type = getDamage(false);
                // Soldier and priest hit the target directly; every other job fires a pooled arrow
                // that carries the damage.
                if ((int)getHunterData().job == (int)StatUnitData.eUnit.SOLDIER_CLASS || (int)getHunterData().job == (int)StatUnitData.eUnit.PRIEST_CLASS)
                {
                    mTargetEvil.Damaged(mStringIndex, (int)type.damage, (int)type.type);
                    SoundManager.getInstance().PlayClip(normalAttackSound, new Vector3(mTransform.position.x, mTransform.position.y, 0f));
                }
                else
                {
                    GameObject arrowObj = PoolingSystem.Instance.InstantiateAPSCtrl(ConstantData.ARROW_LOCAL_OBJ_NAME, 1, GameManager.getInstance().mHunterGroup);
                    ArrowCtrl arrowCtrl = arrowObj.GetComponent<ArrowCtrl>();
                    arrowCtrl.Init(mTransform.localPosition, mTargetEvil.mStringIndex, mStringIndex, (int)getHunterData().job, (int)type.damage, (int)type.type);
                    SoundManager.getInstance().PlayClip(normalAttackSound, new Vector3(mTransform.position.x, mTransform.position.y, 0f));
                }

                // 더블어택(가능하면 그림자공격)
                if ((int)GameManager.getInstance().mStatusData[mStringIndex].GearProperty[(int)StatGearData.PropertyID.NumberOfMultipleAttacks][(int)StatGearData.PropertyIndex.STATUS_GEAR_PROPERTY_VALUE] > 0)
                {

                    // The gear property NumberOfMultipleAttacks always triggers a second attack.
                    // The revive-based chance is rolled only when that gear is absent.
                    StartCoroutine(DoubleAttack());
                }
                else
                {
                    if ((int)getHunterData().reviveDoubleAttack > 0 && UnityEngine.Random.Range(0, 101) < DataManager.getInstance().mAdminRevivePropertyData[(int)StatUnitData.eReivive.DOUBLE_ATTACK].value[(int)getHunterData().reviveDoubleAttack - 1])
                    {
                        StartCoroutine(DoubleAttack());
                    }
                }

                //일반공격 %발동 하는 스킬
                if (attackPercentCheck[2] == true && UnityEngine.Random.Range(0, 101) < attackPercent)
                {
                    // Slot 2 is a chance proc rolled after the basic attack has already happened.
                    AttackPercentAction();
                }
                // The return value is not used for the animations below, which use aniAttackSpeed
                // × FurySpeed. The call still updates AttackAniTime and mAttackAniCheck.
                float timeScale = getAttackTimeScale();
                if (mTransform.position.y > mTargetEvil.transform.position.y)
                {

                    setAnimation(ConstantUnitData.ANI_ATTACK, ANI_ATTACK_NAME, aniAttackSpeed * FurySpeed);
                    // The fairy follows the facing only in the front and back cases; equal heights
                    // send no trigger.
                    if ((int)getHunterData().fairyIndex != 0 && FairyAni.gameObject.activeSelf)
                    {
                        FairyAni.SetTrigger("Front");
                    }
                }
                else if (mTransform.position.y < mTargetEvil.transform.position.y)
                {

                    setAnimation(ConstantUnitData.ANI_ATTACK_BACK, ANI_ATTACK_BACK_NAME, aniAttackSpeed * FurySpeed);
                    if ((int)getHunterData().fairyIndex != 0 && FairyAni.gameObject.activeSelf)
                    {
                        FairyAni.SetTrigger("Back");
                    }
                }
                else
                {
                    if (mNowAnimation == ConstantUnitData.ANI_ATTACK)
                    {

                        setAnimation(ConstantUnitData.ANI_ATTACK, ANI_ATTACK_NAME, aniAttackSpeed * FurySpeed);
                    }
                    else
                    {

                        setAnimation(ConstantUnitData.ANI_ATTACK_BACK, ANI_ATTACK_BACK_NAME, aniAttackSpeed * FurySpeed);
                    }

                }


                mAttackDelay = GameManager.getInstance().mStatusData[mStringIndex].CalcAttackSpeed;
                // Counts basic attacks on the current target, which lets a wizard cast its skill.
                TargetAttackCount++;
            }
        }
    }


    // 애니메이션 스피드 값 넘겨주기.(스프린마다 애니메이션 동작시간이 조금씩 다르기 때문에 넣어줬어야함.)사냥터 전용
    private float getAttackTimeScale()
    {

        //전→기본(0.333초)→후(0.333초)→대기(0.333초)또는적공격→전(0.333초)(스테이터스창 애니메이션씬에서 확인)→대기(0.333초)또는적공격되풀이
        float timeScale = aniAttackSpeed * skillSpeedValue;
        // One animation step is 0.333 s divided by timeScale. For example, aniAttackSpeed 2 and
        // skillSpeedValue 0.5 give timeScale 1 and an AttackAniTime of 0.333 s.
        AttackAniTime = 0.333f / timeScale;
        mAttackAniCheck = true;
        return timeScale;
    }


    //공격 범위 설정
    public void HuntingAttackSetting()
    {
        // Soldier and priest get a short reach (0.08); every other job reaches 1.5.
        if ((int)getHunterData().job == (int)StatUnitData.eUnit.SOLDIER_CLASS || (int)getHunterData().job == (int)StatUnitData.eUnit.PRIEST_CLASS)
        {
            mRange = 0.08f;
        }
        else
        {
            mRange = 1.5f;
        }
        mAttackCheck = true;
    }

    public void HuntingAttackEnd()
    {
        // Dropping the target lets the mTargetEvil null check in FireDamageAction skip delayed
        // burn damage.
        mTargetEvil = null;
        mAttackCheck = false;
        if (mAroundEvil != null && mAroundEvil.Count > ConstantData.DEFAULT_INT)
        {
            mAroundEvil.Clear();
        }
        StartCoroutine(HuntingAttackEndRoutine());
    }

    private IEnumerator HuntingAttackEndRoutine()
    {
        // The collider is turned off for one frame and then back on, so overlaps that are still
        // present are detected again as new contacts.
        mCollider.enabled = false;
        yield return null;
        mCollider.enabled = true;
    }

    // 지정된 어딘가로 유닛 이동
    public void Move(int state, Vector2 destination, int areaIndex)
    {
        // Sets mMyCurPos and clears the old path before either branch below reads them.
        MoveInit(destination); // 유닛 이동에 필요한 변수 초기화
        // If the hunter stands on a build-area cell that MoveException reports, it is moved by
        // HunterBuildPositionChange instead of pathfinding. AREA_ABSOLUTE_IDX skips this branch,
        // and the retries from MoveFaield use that index.
        if (MapManager.mMapData[(int)mMyCurPos.x, (int)mMyCurPos.y].areaIndex == ConstantData.AREA_BUILD_IDX && PathfindManager.getInstance().MoveException((int)mMyCurPos.x, (int)mMyCurPos.y, ConstantData.AREA_BUILD_IDX) && areaIndex != ConstantData.AREA_ABSOLUTE_IDX)  //길 못찾을 가능성 에러로그를 대비하여 찾기 전 지나갈수 없는 길이면 해당 좌표로 워프
        {
            // The position change is put off by one frame.
            StartCoroutine(HunterBuildPositionChangeFrame());
            return;
        }
        // 유닛의 위치에서 -> 목적지까지의 경로를 찾아라!
        PathfindManager.getInstance().FindPath(mMyCurPos, destination, areaIndex, state, MoveSuccess, MoveFaield);
    }

    private IEnumerator HunterBuildPositionChangeFrame()
    {
        yield return null;
        HunterBuildPositionChange();
    }

    /// <summary>
    /// A path result resets the failure counter. mWalkCheck is set only for a non-empty path; for
    /// an empty one NextMovePosChange clears it.
    /// </summary>
    private void MoveSuccess(List<Node> node, int state)
    {
        MoveFailCount = 0;
        //mwalkcheck는 list.count > 0만 가능하도록....
        if (node.Count > 0)  //node가 없거나, 비어있을 때 확인 하기 위한 조건 갈수있는 길로 맞춰주는것이라 에러로그에 찍혀도 통과가된다. 통과를 막아주기 위한 조건.
        {
            mWalkCheck = true;
        }
        mPath = node;
        NextMovePosChange();
    }

    private void MoveFaield(List<Node> node, int state, Vector2 destination, int areaIndex)
    {
        // Each failure retries through Move with AREA_ABSOLUTE_IDX. After the fourth failure in a
        // row, the hunter is placed at the destination and its FSM queue is replaced.
        MoveFailCount++;
        mWalkCheck = false;  // mWalkCheck 변수 강제로 수정...
        SeldenixLog.Log("name : " + (string)getHunterData().title + " // MoveFailed");
        if (MoveFailCount > 3)
        {
            //여러 번 길을 못찾았을경우.... 강제로 지정된 위치로 이동시킨다.
            SeldenixLog.Log("강제이동 실패: " + (string)getHunterData().title);
            MoveFailCount = 0;
            Vector3 fail = new Vector3();
            // Converts the destination grid cell to a screen position, then takes z from the
            // isometric depth so draw order stays right.
            fail = ConvertUtility.convertScreenVector((int)destination.x, (int)destination.y);
            getHunterData().position = new Vector3(fail.x, fail.y, ConvertUtility.convertIsometicZ(fail.x, fail.y));
            mTransform.localPosition = getHunterData().position;


            // Clearing the queue first makes the house and exit states the only pending ones.
            FsmClearQueue();
            FsmInsertQueue(ConstantUnitData.UNIT_FSM_HOUSE_AUTO, false);
            FsmInsertQueue(ConstantUnitData.UNIT_FSM_PATTERN_EXIT, true);
        }
        else
        {
            SeldenixLog.Log("강제이동 실패: " + (string)getHunterData().title + " // " + MoveFailCount);
            Move(state, destination, ConstantData.AREA_ABSOLUTE_IDX);       //아마 영원히 이 밑으로는 닿지 않겠지만 항상 예기치 못한 변수가 생기니 강제이동시켜버리자.
        }
    }

    private void MoveInit(Vector2 destination)
    {
        mMyCurPos = ConvertUtility.convertMapVector(mTransform.localPosition.x, mTransform.localPosition.y);
        mDestination = destination;
        // The progress index is reset together with the path, so NextMovePosChange starts from the
        // first node of the new path.
        mPath.Clear();
        mPathPrograss = ConstantData.DEFAULT_INT;
    }

    private void MoveInit(HunterCtrl _unit)
    {
        mMyCurPos = ConvertUtility.convertMapVector(mTransform.localPosition.x, mTransform.localPosition.y);
        mDestination = ConvertUtility.convertMapVector(_unit.transform.localPosition.x, _unit.transform.localPosition.y);
        mPath.Clear();
        mPathPrograss = ConstantData.DEFAULT_INT;
    }

    // 리스트에서 다음 위치.
    private void NextMovePosChange()
    {
        if (mPath.Count > ConstantData.DEFAULT_INT)
        {
            // Reads the node at mPathPrograss and advances the index. mMyCurPos is set to the next
            // cell right away, and mTargetPosition is that cell's world position.
            mNextMovePos = new Vector2(mPath[mPathPrograss].gridX, mPath[mPathPrograss].gridY);
            mMyCurPos = mNextMovePos;
            mPathPrograss++;
            mTargetPosition = new TargetPosition(MapManager.mMapData[(int)mNextMovePos.x, (int)mNextMovePos.y].position);
        }
        else
        {
            mWalkCheck = false;
        }
    }

    // 캠프장 바깥 범위 있는지 체크.
    private bool CampPositionException()
    {
        // Returns true when the hunter's map cell is inside the LEVEL1 bounds (edges included) and
        // false when it is outside.
        Vector2 campPos = ConvertUtility.convertMapVector(mTransform.localPosition.x, mTransform.localPosition.y);
        if (campPos.x < ConstantData.LEVEL1_MIN_X || campPos.x > ConstantData.LEVEL1_MAX_X || campPos.y < ConstantData.LEVEL1_MIN_Y || campPos.y > ConstantData.LEVEL1_MAX_Y)
        {
            return false;
        }
        return true;
    }
    #endregion
}
