/*
 * Raid progress save data. RaidData tracks the map, state, current and finishing floor and time,
 * earned totals, options, ability modifiers, a reward and a gear record. It also holds per-raid
 * hunter, evil and met maps, whose entries are RaidHunterData and RaidEvilData. The constructor
 * fills every collection and array, so a new raid record has no nulls. Clone copies fields one by
 * one, building new dictionaries but sharing the arrays and gearData.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using CodeStage.AntiCheat.ObscuredTypes;
using UnityEngine;

[Serializable]
public class RaidData
{
    public ObscuredInt mapIndex { get; set; }
    public ObscuredInt mFsmState { get; set; }
    public ObscuredInt mNowFloor { get; set; }
    public ObscuredInt mNowTime { get; set; }
    public ObscuredInt mFinishFloor { get; set; }
    public ObscuredInt mFinishTime { get; set; }
    public ObscuredInt totalDarkStone { get; set; }
    public ObscuredInt totalUpgade { get; set; }
    public ObscuredInt totalCash { get; set; }
    public ObscuredBool mCreateFlag { get; set; }
    public ObscuredBool mClear { get; set; }
    /// <summary>
    /// mHunterDie and mEvilDie hold five flags each and option holds three, all false at creation.
    /// An index outside those bounds throws.
    /// </summary>
    public ObscuredBool[] mHunterDie { get; set; }
    public ObscuredBool[] mEvilDie { get; set; }
    public ObscuredBool[] option { get; set; }
    public ObscuredBool abilUp { get; set; }
    public ObscuredBool abilDown { get; set; }
    public ObscuredFloat abilCalc { get; set; }
    public ObscuredBool rewardYn { get; set; }
    public ObscuredInt rewardMetIndex { get; set; }
    public ObscuredInt rewardMetCount { get; set; }
    /// <summary>
    /// Starts as an empty GearData rather than null.
    /// </summary>
    public GearData gearData { get; set; }

    public Dictionary<string, RaidHunterData> hunter { get; set; }
    public Dictionary<string, RaidEvilData> evil { get; set; }
    public Dictionary<string, int> met { get; set; }

    public RaidData()
    {
        hunter = new Dictionary<string, RaidHunterData>();
        evil = new Dictionary<string, RaidEvilData>();
        met = new Dictionary<string, int>();

        gearData = new GearData();
        option = new ObscuredBool[3];

        mHunterDie = new ObscuredBool[5];
        mEvilDie = new ObscuredBool[5];
    }

    /// <summary>
    /// The obscured fields are structs and copy by value. The three arrays and gearData are
    /// assigned by reference, so setting mHunterDie[0] on the clone changes the original's array
    /// too. The hunter, evil and met maps are new objects, but the RaidHunterData and RaidEvilData
    /// entries are shared. Since met stores ints, its values are fully independent.
    /// </summary>
    public object Clone()
    {
        RaidData obj = new RaidData
        {
            mapIndex = this.mapIndex,
            mFsmState = this.mFsmState,
            mNowFloor = this.mNowFloor,
            mNowTime = this.mNowTime,
            mFinishFloor = this.mFinishFloor,
            mFinishTime = this.mFinishTime,
            mCreateFlag = this.mCreateFlag,
            mHunterDie = this.mHunterDie,
            mEvilDie = this.mEvilDie,

            gearData = this.gearData,

            mClear = this.mClear,

            totalDarkStone = this.totalDarkStone,
            totalUpgade = this.totalUpgade,
            totalCash = this.totalCash,

            option = this.option,

            rewardYn = this.rewardYn,
            rewardMetIndex = this.rewardMetIndex,
            rewardMetCount = this.rewardMetCount,

            abilUp = this.abilUp,
            abilDown = this.abilDown,
            abilCalc = this.abilCalc,

            hunter = new Dictionary<string, RaidHunterData>(this.hunter),
            evil = new Dictionary<string, RaidEvilData>(this.evil),
            met = new Dictionary<string, int>(this.met),
        };

        return obj;
    }
}

[Serializable]
public class RaidEvilData
{
    public ObscuredInt listIndex { get; set; }
    public ObscuredInt order { get; set; }
    public ObscuredBool respawn { get; set; }
}

[Serializable]
public class RaidHunterData
{
    public ObscuredInt listIndex { get; set; }
    public ObscuredInt order { get; set; }
    public ObscuredInt state { get; set; }
    public Vector3 position { get; set; }
    public ObscuredInt nowHp { get; set; }
    public ObscuredInt maxHp { get; set; }

    /// <summary>
    /// Both queues start empty and are separate objects.
    /// </summary>
    public Queue<int> mFsmQueue { get; set; }
    public Queue<int> mBackupQueue { get; set; }

    public RaidHunterData()
    {
        mFsmQueue = new Queue<int>();
        mBackupQueue = new Queue<int>();
    }
}
