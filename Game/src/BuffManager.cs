/*
 * Tracks timed buffs and potion effects for hunters and evils in GameManager's mBuffManageData,
 * and applies or ends those effects on their controllers. HunterBuff, EvilBuff, HunterPotion and
 * their Raid variants each write an entry keyed first by target index and then by buff or potion
 * index. The entry holds an expiry of the current totalSecond plus a duration, and the method then
 * applies the effect on a regular controller, or on a raid controller chosen by listIndex.
 * BuffLoad re-applies every stored entry. Each BuffObserveAction pass ends and removes expired
 * entries and potion cooldowns and lowers hunter tiredness. The RaidAllEnd methods clear all of
 * one target's entries at once.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// A MonoBehaviour so the expiry pass can run as a coroutine. getInstance hands out one instance:
/// the last one whose Awake ran, or else the first one FindObjectOfType finds in the scene.
/// </summary>
public class BuffManager : MonoBehaviour
{
    private static BuffManager mInstance;            // シングルトン
    /// <summary>
    /// BuffObserve checks this before it starts a pass, and BuffObserveAction sets it back to null
    /// once its pass is over.
    /// </summary>
    private Coroutine routine;
    List<string> targetIndexList;
    /// <summary>
    /// Scratch list of dictionary keys to delete, made new before each use. Keys are gathered
    /// during a foreach and removed afterwards, because changing a Dictionary while it is being
    /// enumerated throws InvalidOperationException.
    /// </summary>
    List<string> buffIndexList;

    /// <summary>
    /// Returns the shared instance and searches the scene only when the cached reference is unset.
    /// </summary>
    public static BuffManager getInstance()
    {
        // Unity's overloaded bool test treats a destroyed object as null, so a destroyed cached
        // instance is also replaced by a fresh search.
        if (!mInstance)
        {
            mInstance = (BuffManager)FindObjectOfType(typeof(BuffManager));
        }
        return mInstance;
    }

    void Awake()
    {
        // Overwrites any earlier reference, so with two BuffManagers in the scene the one that
        // awoke last is returned by getInstance.
        mInstance = this;
    }

    /// <summary>
    /// Entry point for one expiry pass. It starts BuffObserveAction only while routine is null.
    /// </summary>
    public void BuffObserve()
    {
        if (routine == null)
        {
            StartCoroutine(BuffObserveAction());
        }
    }

    /// <summary>
    /// Pushes every stored hunter buff, evil buff and potion back onto its controller, passing true
    /// as the third argument where the Buff and Potion methods below pass false. Entries with
    /// raidCheck go to the raid controller at their listIndex, and the others go to the regular
    /// controller found by the target key.
    /// </summary>
    public void BuffLoad()
    {
        foreach (KeyValuePair<string, BuffDic> buffDic in GameManager.getInstance().mBuffManageData.data.hunter)
        {
            foreach (KeyValuePair<string, BuffData> buffData in buffDic.Value.data)
            {
                // A missing controller or a failing setting call for one entry is swallowed, so
                // the remaining entries are still applied and the stored entry itself is left
                // unchanged.
                try
                {
                    if (buffData.Value.raidCheck)
                    {
                        GameManager.getInstance().mRaidInfo.mRaidActionList.mRaidHunterCtrl[buffData.Value.listIndex].BuffSetting(buffData.Value.index, buffData.Value.value, true, buffData.Value.valueCount);
                    }
                    else
                    {
                        GameManager.getInstance().mHunterCtrl[buffDic.Key].BuffSetting(buffData.Value.index, buffData.Value.value, true, buffData.Value.valueCount);
                    }
                }
                catch (Exception e)
                {

                }
            }
        }
        // Same walk for evils. Evil controllers take no valueCount argument.
        foreach (KeyValuePair<string, BuffDic> buffDic in GameManager.getInstance().mBuffManageData.data.evil)
        {
            foreach (KeyValuePair<string, BuffData> buffData in buffDic.Value.data)
            {
                try
                {
                    if (buffData.Value.raidCheck)
                    {
                        GameManager.getInstance().mRaidInfo.mRaidActionList.mRaidEvilCtrl[buffData.Value.listIndex].BuffSetting(buffData.Value.index, buffData.Value.value, true);
                    }
                    else
                    {
                        GameManager.getInstance().mEvilCtrl[buffDic.Key].BuffSetting(buffData.Value.index, buffData.Value.value, true);
                    }
                }
                catch (Exception e)
                {

                }
            }
        }
        // Potions belong to hunters, so both branches use hunter controllers and call
        // PotionSetting instead of BuffSetting.
        foreach (KeyValuePair<string, PotionDic> potionDic in GameManager.getInstance().mBuffManageData.data.potion)
        {
            foreach (KeyValuePair<string, PotionData> potionData in potionDic.Value.data)
            {
                try
                {
                    if (potionData.Value.raidCheck)
                    {
                        GameManager.getInstance().mRaidInfo.mRaidActionList.mRaidHunterCtrl[potionData.Value.listIndex].PotionSetting(potionData.Value.index, potionData.Value.value, true);
                    }
                    else
                    {
                        GameManager.getInstance().mHunterCtrl[potionDic.Key].PotionSetting(potionData.Value.index, potionData.Value.value, true);
                    }
                }
                catch (Exception e)
                {

                }
            }
        }
    }

    /// <summary>
    /// One full sweep, done in a single frame before the yield. It ends and deletes expired hunter
    /// buffs, evil buffs and potions, deletes elapsed potion cooldowns, and lowers each hunter's
    /// nowTire. Each sweep is separate, so something must call BuffObserve again for expiry to keep
    /// happening.
    /// </summary>
    IEnumerator BuffObserveAction()
    {
        int count = 0;
        // Read once so every entry in this sweep is compared against the same moment, even if
        // totalSecond advances while the sweep runs.
        float nowTime = GameManager.getInstance().mUserData.timeData.totalSecond;
        targetIndexList = new List<string>();
        foreach (KeyValuePair<string, BuffDic> buffDic in GameManager.getInstance().mBuffManageData.data.hunter)
        {
            buffIndexList = new List<string>();
            foreach (KeyValuePair<string, BuffData> buffData in buffDic.Value.data)
            {
                // Strictly less than: an entry stored with time 1060 is kept while nowTime is
                // exactly 1060 and ends from the first sweep after that.
                if (buffData.Value.time < nowTime)
                {
                    try
                    {
                        if (buffData.Value.raidCheck)
                        {
                            GameManager.getInstance().mRaidInfo.mRaidActionList.mRaidHunterCtrl[buffData.Value.listIndex].BuffEndSetting(buffData.Value.index);
                        }
                        else
                        {
                            GameManager.getInstance().mHunterCtrl[buffDic.Key].BuffEndSetting(buffData.Value.index);
                        }

                        // Added only after the end call succeeds. An entry whose controller lookup
                        // or end call throws stays stored and is tried again on the next sweep.
                        buffIndexList.Add(buffData.Key);
                    }
                    catch (Exception e)
                    {

                    }
                }
            }

            // Removal happens here, after the inner foreach has finished, so the dictionary being
            // enumerated is never changed mid-loop. The outer per-hunter dictionary keeps its key
            // even when it becomes empty.
            for (int j = 0; j < buffIndexList.Count; j++)
            {
                GameManager.getInstance().mBuffManageData.data.hunter[buffDic.Key].data.Remove(buffIndexList[j]);
            }
            count++;
        }

        // Same expiry rule for evils, using evil controllers.
        foreach (KeyValuePair<string, BuffDic> buffDic in GameManager.getInstance().mBuffManageData.data.evil)
        {
            buffIndexList = new List<string>();
            foreach (KeyValuePair<string, BuffData> buffData in buffDic.Value.data)
            {
                if (buffData.Value.time < nowTime)
                {
                    try
                    {
                        if (buffData.Value.raidCheck)
                        {
                            GameManager.getInstance().mRaidInfo.mRaidActionList.mRaidEvilCtrl[buffData.Value.listIndex].BuffEndSetting(buffData.Value.index);
                        }
                        else
                        {
                            GameManager.getInstance().mEvilCtrl[buffDic.Key].BuffEndSetting(buffData.Value.index);
                        }

                        buffIndexList.Add(buffData.Key);
                    }
                    catch (Exception e)
                    {

                    }
                }
            }
            for (int j = 0; j < buffIndexList.Count; j++)
            {
                GameManager.getInstance().mBuffManageData.data.evil[buffDic.Key].data.Remove(buffIndexList[j]);
            }
            count++;
        }

        // Potions expire the same way and also carry a separate per-potion cooldown map, handled
        // after the potion effects.
        foreach (KeyValuePair<string, PotionDic> potionDic in GameManager.getInstance().mBuffManageData.data.potion)
        {
            buffIndexList = new List<string>();
            foreach (KeyValuePair<string, PotionData> potionData in potionDic.Value.data)
            {
                if (potionData.Value.time < nowTime)
                {
                    try
                    {
                        if (potionData.Value.raidCheck)
                        {
                            GameManager.getInstance().mRaidInfo.mRaidActionList.mRaidHunterCtrl[potionData.Value.listIndex].PotionEndSetting(potionData.Value.index);
                        }
                        else
                        {
                            GameManager.getInstance().mHunterCtrl[potionDic.Key].PotionEndSetting(potionData.Value.index);
                        }
                        buffIndexList.Add(potionData.Key);
                    }
                    catch (Exception e)
                    {

                    }
                }
            }
            for (int j = 0; j < buffIndexList.Count; j++)
            {
                GameManager.getInstance().mBuffManageData.data.potion[potionDic.Key].data.Remove(buffIndexList[j]);
            }

            // Cooldowns need no end call on a controller. Once a cooldown's stored time has
            // passed, its key is simply dropped, which lets HunterPotion add a new cooldown for
            // that potion index.
            buffIndexList = new List<string>();
            foreach (KeyValuePair<string, float> coolTime in potionDic.Value.coolTime)
            {
                if (coolTime.Value < nowTime)
                {
                    buffIndexList.Add(coolTime.Key);
                }
            }
            for (int j = 0; j < buffIndexList.Count; j++)
            {
                GameManager.getInstance().mBuffManageData.data.potion[potionDic.Key].coolTime.Remove(buffIndexList[j]);
            }

            count++;
        }

        // Tiredness recovery runs once per sweep for every hunter in mHunterData. It uses the
        // MinusTire of the matching mStatusData entry, so each hunter key must exist there too.
        foreach (KeyValuePair<string, HunterData> hunterData in GameManager.getInstance().mHunterData.data)
        {
            if (GameManager.getInstance().mHunterData.data[hunterData.Key].nowTire > 0)
            {
                // For example, nowTire 5 with MinusTire 2 becomes 3, and nowTire 1 becomes -1 and
                // is then clamped to 0 below. Hunters already at 0 are skipped.
                GameManager.getInstance().mHunterData.data[hunterData.Key].nowTire -= GameManager.getInstance().mStatusData[hunterData.Key].MinusTire;
                if (GameManager.getInstance().mHunterData.data[hunterData.Key].nowTire <= 0)
                {
                    GameManager.getInstance().mHunterData.data[hunterData.Key].nowTire = 0;
                }
            }

        }

        // All work above is already done by this point. The yield only delays clearing routine
        // until the next frame.
        yield return null;

        routine = null;
    }

    /// <summary>
    /// Starts or refreshes buff buffIndex on a regular hunter. The effect is applied right away,
    /// and it is recorded for expiry only when time is positive.
    /// </summary>
    public void HunterBuff(string hunterIndex, int buffIndex, float time, int value, int valueCount = 0)
    {
        // Buffs are keyed by the decimal text of their index, so buff 3 is stored under "3". Each
        // hunter holds at most one entry per buff index.
        string buffIndexString = buffIndex.ToString();
        // With time zero or below, nothing is stored, so the effect set at the end of this method
        // is never ended by BuffObserveAction.
        if (time > 0)
        {
            //既に同系のバフがあった場合
            if (GameManager.getInstance().mBuffManageData.data.hunter.ContainsKey(hunterIndex))
            {
                // A repeat of the same buff index overwrites the entry rather than stacking. Its
                // expiry restarts from now, and the existing valueCount is kept as it was.
                if (GameManager.getInstance().mBuffManageData.data.hunter[hunterIndex].data.ContainsKey(buffIndexString))
                {
                    GameManager.getInstance().mBuffManageData.data.hunter[hunterIndex].data[buffIndexString].index = buffIndex;
                    GameManager.getInstance().mBuffManageData.data.hunter[hunterIndex].data[buffIndexString].raidCheck = false;
                    // Expiry is an absolute clock value. With totalSecond 1000 and time 60 the
                    // stored time is 1060, not 60 added to the old expiry.
                    GameManager.getInstance().mBuffManageData.data.hunter[hunterIndex].data[buffIndexString].time = GameManager.getInstance().mUserData.timeData.totalSecond + time;
                    GameManager.getInstance().mBuffManageData.data.hunter[hunterIndex].data[buffIndexString].value = value;
                }
                else
                {
                    // First buff of this index for a hunter that already has an entry map.
                    BuffData buffData = new BuffData();
                    buffData.index = buffIndex;
                    buffData.raidCheck = false;
                    buffData.time = GameManager.getInstance().mUserData.timeData.totalSecond + time;
                    buffData.value = value;
                    buffData.valueCount = valueCount;
                    GameManager.getInstance().mBuffManageData.data.hunter[hunterIndex].data.Add(buffIndexString, buffData);
                }
            }
            //初バフの場合
            else
            {
                // First buff of any kind for this hunter. The per-hunter map is created together
                // with its first entry.
                BuffDic buffDic = new BuffDic();
                BuffData buffData = new BuffData();
                buffData.index = buffIndex;
                buffData.raidCheck = false;
                buffData.time = GameManager.getInstance().mUserData.timeData.totalSecond + time;
                buffData.value = value;
                buffData.valueCount = valueCount;
                buffDic.data.Add(buffIndexString, buffData);
                GameManager.getInstance().mBuffManageData.data.hunter.Add(hunterIndex, buffDic);
            }
        }
        // Applied even when nothing was stored. The false flag marks a new application, where
        // BuffLoad passes true.
        GameManager.getInstance().mHunterCtrl[hunterIndex].BuffSetting(buffIndex, value, false, valueCount);
    }

    /// <summary>
    /// Same store-and-apply flow as HunterBuff, for evils in the evil map and without valueCount.
    /// </summary>
    public void EvilBuff(string evilIndex, int buffIndex, float time, int value = 0)
    {
        string buffIndexString = buffIndex.ToString();
        // A non-positive time applies the effect without tracking it for expiry.
        if (time > 0)
        {
            //既に同系のバフがあった場合
            if (GameManager.getInstance().mBuffManageData.data.evil.ContainsKey(evilIndex))
            {
                if (GameManager.getInstance().mBuffManageData.data.evil[evilIndex].data.ContainsKey(buffIndexString))
                {
                    GameManager.getInstance().mBuffManageData.data.evil[evilIndex].data[buffIndexString].index = buffIndex;
                    GameManager.getInstance().mBuffManageData.data.evil[evilIndex].data[buffIndexString].raidCheck = false;
                    GameManager.getInstance().mBuffManageData.data.evil[evilIndex].data[buffIndexString].time = GameManager.getInstance().mUserData.timeData.totalSecond + time;
                    GameManager.getInstance().mBuffManageData.data.evil[evilIndex].data[buffIndexString].value = value;
                }
                else
                {
                    BuffData buffData = new BuffData();
                    buffData.index = buffIndex;
                    buffData.raidCheck = false;
                    buffData.time = GameManager.getInstance().mUserData.timeData.totalSecond + time;
                    buffData.value = value;
                    GameManager.getInstance().mBuffManageData.data.evil[evilIndex].data.Add(buffIndexString, buffData);
                }
            }
            //初バフの場合
            else
            {
                BuffDic buffDic = new BuffDic();
                BuffData buffData = new BuffData();
                buffData.index = buffIndex;
                buffData.raidCheck = false;
                buffData.time = GameManager.getInstance().mUserData.timeData.totalSecond + time;
                buffData.value = value;
                buffDic.data.Add(buffIndexString, buffData);
                GameManager.getInstance().mBuffManageData.data.evil.Add(evilIndex, buffDic);
            }
        }
        // Applied to the regular evil controller found by evilIndex. If that key is missing the
        // exception reaches the caller, after the store has already been updated.
        GameManager.getInstance().mEvilCtrl[evilIndex].BuffSetting(buffIndex, value, false);
    }

    /// <summary>
    /// Starts or refreshes potion potionIndex on a regular hunter. It records the effect only when
    /// time is positive, but always restarts the potion's cooldown and applies the effect.
    /// </summary>
    public void HunterPotion(string hunterIndex, int potionIndex, int potionLevel, float time, int value = 0)
    {
        string buffIndexString = potionIndex.ToString();
        // The per-hunter potion map is created up front because the cooldown step below indexes it
        // even when time is zero or below.
        if (!GameManager.getInstance().mBuffManageData.data.potion.ContainsKey(hunterIndex))
        {
            PotionDic potionDic = new PotionDic();
            GameManager.getInstance().mBuffManageData.data.potion.Add(hunterIndex, potionDic);
        }
        if (time > 0)
        {
            //既に同系のバフがあった場合
            if (GameManager.getInstance().mBuffManageData.data.potion.ContainsKey(hunterIndex))
            {
                if (GameManager.getInstance().mBuffManageData.data.potion[hunterIndex].data.ContainsKey(buffIndexString))
                {
                    GameManager.getInstance().mBuffManageData.data.potion[hunterIndex].data[buffIndexString].index = potionIndex;
                    GameManager.getInstance().mBuffManageData.data.potion[hunterIndex].data[buffIndexString].raidCheck = false;
                    // Potions also store their level, which BuffData entries do not have.
                    GameManager.getInstance().mBuffManageData.data.potion[hunterIndex].data[buffIndexString].level = potionLevel;
                    GameManager.getInstance().mBuffManageData.data.potion[hunterIndex].data[buffIndexString].time = GameManager.getInstance().mUserData.timeData.totalSecond + time;
                    GameManager.getInstance().mBuffManageData.data.potion[hunterIndex].data[buffIndexString].value = value;
                }
                else
                {
                    PotionData buffData = new PotionData();
                    buffData.index = potionIndex;
                    buffData.raidCheck = false;
                    buffData.level = potionLevel;
                    buffData.time = GameManager.getInstance().mUserData.timeData.totalSecond + time;
                    buffData.value = value;
                    GameManager.getInstance().mBuffManageData.data.potion[hunterIndex].data.Add(buffIndexString, buffData);
                }
            }
            //初バフの場合
            else
            {
                PotionDic buffDic = new PotionDic();
                PotionData buffData = new PotionData();
                buffData.index = potionIndex;
                buffData.raidCheck = false;
                buffData.level = potionLevel;
                buffData.time = GameManager.getInstance().mUserData.timeData.totalSecond + time;
                buffData.value = value;
                buffDic.data.Add(buffIndexString, buffData);
                GameManager.getInstance().mBuffManageData.data.potion.Add(hunterIndex, buffDic);
            }
        }

        // The cooldown end is now plus the potion's coolTime from mAdminConsumData. With
        // totalSecond 1000 and coolTime 300 it is 1300, and BuffObserveAction drops it once
        // nowTime passes 1300.
        if (GameManager.getInstance().mBuffManageData.data.potion[hunterIndex].coolTime.ContainsKey(buffIndexString))
        {
            GameManager.getInstance().mBuffManageData.data.potion[hunterIndex].coolTime[buffIndexString] = GameManager.getInstance().mUserData.timeData.totalSecond + DataManager.getInstance().mAdminConsumData[potionIndex].coolTime;
        }
        else
        {
            GameManager.getInstance().mBuffManageData.data.potion[hunterIndex].coolTime.Add(buffIndexString, GameManager.getInstance().mUserData.timeData.totalSecond + DataManager.getInstance().mAdminConsumData[potionIndex].coolTime);
        }
        // Applied whether or not a timed entry was stored, with false as the new-application flag.
        GameManager.getInstance().mHunterCtrl[hunterIndex].PotionSetting(potionIndex, value, false);
    }

    /*****　レイドバフ　******/
    public void RaidHunterBuff(int listIndex, string hunterIndex, int buffIndex, float time, int value, int valueCount = 0)
    {
        // Raid version of HunterBuff. It stores raidCheck true and the listIndex, and it refreshes
        // valueCount as well. Raid and regular buffs share the same hunter map, so a raid buff
        // overwrites a regular buff with the same index for that hunter.
        string buffIndexString = buffIndex.ToString();
        if (time > 0)
        {
            //既に同系のバフがあった場合
            if (GameManager.getInstance().mBuffManageData.data.hunter.ContainsKey(hunterIndex))
            {
                if (GameManager.getInstance().mBuffManageData.data.hunter[hunterIndex].data.ContainsKey(buffIndexString))
                {
                    GameManager.getInstance().mBuffManageData.data.hunter[hunterIndex].data[buffIndexString].index = buffIndex;
                    GameManager.getInstance().mBuffManageData.data.hunter[hunterIndex].data[buffIndexString].raidCheck = true;
                    // listIndex is what later lets BuffObserveAction, BuffLoad and
                    // RaidHunterBuffAllEnd find the raid controller for this entry.
                    GameManager.getInstance().mBuffManageData.data.hunter[hunterIndex].data[buffIndexString].listIndex = listIndex;
                    GameManager.getInstance().mBuffManageData.data.hunter[hunterIndex].data[buffIndexString].time = GameManager.getInstance().mUserData.timeData.totalSecond + time;
                    GameManager.getInstance().mBuffManageData.data.hunter[hunterIndex].data[buffIndexString].value = value;
                    GameManager.getInstance().mBuffManageData.data.hunter[hunterIndex].data[buffIndexString].valueCount = valueCount;
                }
                else
                {
                    BuffData buffData = new BuffData();
                    buffData.index = buffIndex;
                    buffData.raidCheck = true;
                    buffData.listIndex = listIndex;
                    buffData.time = GameManager.getInstance().mUserData.timeData.totalSecond + time;
                    buffData.value = value;
                    buffData.valueCount = valueCount;
                    GameManager.getInstance().mBuffManageData.data.hunter[hunterIndex].data.Add(buffIndexString, buffData);
                }
            }
            //初バフの場合
            else
            {
                BuffDic buffDic = new BuffDic();
                BuffData buffData = new BuffData();
                buffData.index = buffIndex;
                buffData.raidCheck = true;
                buffData.listIndex = listIndex;
                buffData.time = GameManager.getInstance().mUserData.timeData.totalSecond + time;
                buffData.value = value;
                buffData.valueCount = valueCount;
                buffDic.data.Add(buffIndexString, buffData);
                // First buff for this hunter, so the new per-hunter map holds only this raid
                // entry.
                GameManager.getInstance().mBuffManageData.data.hunter.Add(hunterIndex, buffDic);
            }
        }
        // The controller comes from the raid action list by position, not from mHunterCtrl by key.
        GameManager.getInstance().mRaidInfo.mRaidActionList.mRaidHunterCtrl[listIndex].BuffSetting(buffIndex, value, false, valueCount);
    }

    /// <summary>
    /// Raid version of EvilBuff. It stores raidCheck true and listIndex in the shared evil map,
    /// then applies the effect on the raid evil controller at listIndex.
    /// </summary>
    public void RaidEvilBuff(int listIndex, string evilIndex, int buffIndex, float time, int value = 0)
    {
        string buffIndexString = buffIndex.ToString();
        if (time > 0)
        {
            //既に同系のバフがあった場合
            if (GameManager.getInstance().mBuffManageData.data.evil.ContainsKey(evilIndex))
            {
                if (GameManager.getInstance().mBuffManageData.data.evil[evilIndex].data.ContainsKey(buffIndexString))
                {
                    GameManager.getInstance().mBuffManageData.data.evil[evilIndex].data[buffIndexString].index = buffIndex;
                    GameManager.getInstance().mBuffManageData.data.evil[evilIndex].data[buffIndexString].raidCheck = true;
                    // Overwriting raidCheck and listIndex here redirects where a later sweep sends
                    // the end call for this buff index.
                    GameManager.getInstance().mBuffManageData.data.evil[evilIndex].data[buffIndexString].listIndex = listIndex;
                    GameManager.getInstance().mBuffManageData.data.evil[evilIndex].data[buffIndexString].time = GameManager.getInstance().mUserData.timeData.totalSecond + time;
                    GameManager.getInstance().mBuffManageData.data.evil[evilIndex].data[buffIndexString].value = value;
                }
                else
                {
                    BuffData buffData = new BuffData();
                    buffData.index = buffIndex;
                    buffData.raidCheck = true;
                    buffData.listIndex = listIndex;
                    buffData.time = GameManager.getInstance().mUserData.timeData.totalSecond + time;
                    buffData.value = value;
                    GameManager.getInstance().mBuffManageData.data.evil[evilIndex].data.Add(buffIndexString, buffData);
                }
            }
            //初バフの場合
            else
            {
                BuffDic buffDic = new BuffDic();
                BuffData buffData = new BuffData();
                buffData.index = buffIndex;
                buffData.raidCheck = true;
                buffData.listIndex = listIndex;
                buffData.time = GameManager.getInstance().mUserData.timeData.totalSecond + time;
                buffData.value = value;
                buffDic.data.Add(buffIndexString, buffData);
                GameManager.getInstance().mBuffManageData.data.evil.Add(evilIndex, buffDic);
            }
        }
        // As with the hunter variant, the controller is picked by list position.
        GameManager.getInstance().mRaidInfo.mRaidActionList.mRaidEvilCtrl[listIndex].BuffSetting(buffIndex, value, false);
    }

    /// <summary>
    /// Raid version of HunterPotion. It stores raidCheck and listIndex, restarts the cooldown, and
    /// applies the effect on the raid hunter controller at listIndex.
    /// </summary>
    public void RaidHunterPotion(int listIndex, string hunterIndex, int potionIndex, int potionLevel, float time, int value = 0)
    {
        // Unlike the other setters, any exception here is swallowed. The store may then be partly
        // updated with no effect applied, and the caller gets no error.
        try
        {
            string buffIndexString = potionIndex.ToString();
            if (!GameManager.getInstance().mBuffManageData.data.potion.ContainsKey(hunterIndex))
            {
                PotionDic potionDic = new PotionDic();
                GameManager.getInstance().mBuffManageData.data.potion.Add(hunterIndex, potionDic);
            }
            if (time > 0)
            {
                //既に同系のバフがあった場合
                if (GameManager.getInstance().mBuffManageData.data.potion.ContainsKey(hunterIndex))
                {
                    if (GameManager.getInstance().mBuffManageData.data.potion[hunterIndex].data.ContainsKey(buffIndexString))
                    {
                        GameManager.getInstance().mBuffManageData.data.potion[hunterIndex].data[buffIndexString].index = potionIndex;
                        GameManager.getInstance().mBuffManageData.data.potion[hunterIndex].data[buffIndexString].raidCheck = true;
                        GameManager.getInstance().mBuffManageData.data.potion[hunterIndex].data[buffIndexString].listIndex = listIndex;
                        GameManager.getInstance().mBuffManageData.data.potion[hunterIndex].data[buffIndexString].level = potionLevel;
                        GameManager.getInstance().mBuffManageData.data.potion[hunterIndex].data[buffIndexString].time = GameManager.getInstance().mUserData.timeData.totalSecond + time;
                        GameManager.getInstance().mBuffManageData.data.potion[hunterIndex].data[buffIndexString].value = value;
                    }
                    else
                    {
                        PotionData buffData = new PotionData();
                        buffData.index = potionIndex;
                        buffData.raidCheck = true;
                        buffData.listIndex = listIndex;
                        buffData.level = potionLevel;
                        buffData.time = GameManager.getInstance().mUserData.timeData.totalSecond + time;
                        buffData.value = value;
                        GameManager.getInstance().mBuffManageData.data.potion[hunterIndex].data.Add(buffIndexString, buffData);
                    }
                }
                //初バフの場合
                else
                {
                    PotionDic buffDic = new PotionDic();
                    PotionData buffData = new PotionData();
                    buffData.index = potionIndex;
                    buffData.raidCheck = true;
                    buffData.listIndex = listIndex;
                    buffData.level = potionLevel;
                    buffData.time = GameManager.getInstance().mUserData.timeData.totalSecond + time;
                    buffData.value = value;
                    buffDic.data.Add(buffIndexString, buffData);
                    GameManager.getInstance().mBuffManageData.data.potion.Add(hunterIndex, buffDic);
                }
            }

            if (GameManager.getInstance().mBuffManageData.data.potion[hunterIndex].coolTime.ContainsKey(buffIndexString))
            {
                GameManager.getInstance().mBuffManageData.data.potion[hunterIndex].coolTime[buffIndexString] = GameManager.getInstance().mUserData.timeData.totalSecond + DataManager.getInstance().mAdminConsumData[potionIndex].coolTime;
            }
            else
            {
                GameManager.getInstance().mBuffManageData.data.potion[hunterIndex].coolTime.Add(buffIndexString, GameManager.getInstance().mUserData.timeData.totalSecond + DataManager.getInstance().mAdminConsumData[potionIndex].coolTime);
            }
            GameManager.getInstance().mRaidInfo.mRaidActionList.mRaidHunterCtrl[listIndex].PotionSetting(potionIndex, value, false);
        }
        catch (Exception e)
        {

        }
    }


    /// <summary>
    /// Removes every buff and potion entry and every potion cooldown held under this hunter key,
    /// but sends end calls only for entries marked raidCheck. Regular entries are dropped without
    /// ending their effect. The outer keys stay, with empty inner maps.
    /// </summary>
    public void RaidHunterBuffAllEnd(string index)
    {
        if (GameManager.getInstance().mBuffManageData.data.hunter.ContainsKey(index))
        {
            buffIndexList = new List<string>();
            foreach (KeyValuePair<string, BuffData> buffData in GameManager.getInstance().mBuffManageData.data.hunter[index].data)
            {
                // Ended on the raid controller at the stored listIndex. An exception here stops
                // the method before any removal.
                if (buffData.Value.raidCheck)
                {
                    GameManager.getInstance().mRaidInfo.mRaidActionList.mRaidHunterCtrl[buffData.Value.listIndex].BuffEndSetting(buffData.Value.index);

                }
                // Added whatever raidCheck is, so regular buffs under the same key are removed as
                // well.
                buffIndexList.Add(buffData.Key);
            }

            for (int i = 0; i < buffIndexList.Count; i++)
            {
                GameManager.getInstance().mBuffManageData.data.hunter[index].data.Remove(buffIndexList[i]);
            }
        }

        if (GameManager.getInstance().mBuffManageData.data.potion.ContainsKey(index))
        {
            buffIndexList = new List<string>();
            foreach (KeyValuePair<string, PotionData> potionData in GameManager.getInstance().mBuffManageData.data.potion[index].data)
            {
                if (potionData.Value.raidCheck)
                {
                    GameManager.getInstance().mRaidInfo.mRaidActionList.mRaidHunterCtrl[potionData.Value.listIndex].PotionEndSetting(potionData.Value.index);
                }
                buffIndexList.Add(potionData.Key);
            }
            for (int i = 0; i < buffIndexList.Count; i++)
            {
                GameManager.getInstance().mBuffManageData.data.potion[index].data.Remove(buffIndexList[i]);
            }

            // Cooldowns are cleared whatever their remaining time, so every potion can be used
            // again at once for this hunter.
            buffIndexList = new List<string>();
            foreach (KeyValuePair<string, float> coolTime in GameManager.getInstance().mBuffManageData.data.potion[index].coolTime)
            {
                buffIndexList.Add(coolTime.Key);
            }
            for (int i = 0; i < buffIndexList.Count; i++)
            {
                GameManager.getInstance().mBuffManageData.data.potion[index].coolTime.Remove(buffIndexList[i]);
            }
        }
    }

    /// <summary>
    /// Evil counterpart of RaidHunterBuffAllEnd for buffs only, since evils have no potion map.
    /// </summary>
    public void RaidEvilBuffAllEnd(string index)
    {
        if (GameManager.getInstance().mBuffManageData.data.evil.ContainsKey(index))
        {
            buffIndexList = new List<string>();
            foreach (KeyValuePair<string, BuffData> buffData in GameManager.getInstance().mBuffManageData.data.evil[index].data)
            {
                if (buffData.Value.raidCheck)
                {
                    GameManager.getInstance().mRaidInfo.mRaidActionList.mRaidEvilCtrl[buffData.Value.listIndex].BuffEndSetting(buffData.Value.index);

                }
                // Every key is collected, so regular evil buffs are deleted too, without an end
                // call.
                buffIndexList.Add(buffData.Key);
            }

            for (int i = 0; i < buffIndexList.Count; i++)
            {
                GameManager.getInstance().mBuffManageData.data.evil[index].data.Remove(buffIndexList[i]);
            }
        }
    }
}
