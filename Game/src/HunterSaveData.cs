/*
 * Save record for one hunter character, mostly in obscured types. It covers identity, level and
 * money, position and state, base and current hp, feel, hungry and tire, combat and revive stats,
 * building occupancy and timing, rank values and appearance indexes. The constructor creates four
 * inventory maps (gear, item, consumable totals and skill) and two empty int queues, so a new
 * record has no null collections. HunterDataDic holds these records by string key and can make a
 * shallow copy.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using CodeStage.AntiCheat.ObscuredTypes;
using UnityEngine;

[Serializable]
public class HunterData
{
    public ObscuredInt index { get; set; }
    public ObscuredInt job { get; set; }
    public ObscuredInt money { get; set; }
    public ObscuredString title { get; set; }
    public ObscuredInt level { get; set; }
    public ObscuredInt exp { get; set; }
    public Vector3 position { get; set; }
    public ObscuredInt personality { get; set; }
    public ObscuredInt revive { get; set; }
    public ObscuredInt state { get; set; }
    public ObscuredInt patternIdx { get; set; }
    public ObscuredInt deadAlive { get; set; }
    public ObscuredInt areaIndex { get; set; }
    public ObscuredInt raidIndex { get; set; }
    public ObscuredInt bodyIndex { get; set; }
    public ObscuredInt lastHunting { get; set; }
    public ObscuredInt hp { get; set; }
    /// <summary>
    /// nowHp pairs with hp, just as nowFeel, nowHungry and nowTire pair with their base values.
    /// Nothing here bounds one by the other, so any limit must be applied where they are written.
    /// </summary>
    public ObscuredInt nowHp { get; set; }
    public ObscuredFloat feel { get; set; }
    public ObscuredFloat nowFeel { get; set; }
    public ObscuredFloat hungry { get; set; }
    public ObscuredFloat nowHungry { get; set; }
    public ObscuredFloat tire { get; set; }
    public ObscuredFloat nowTire { get; set; }
    public ObscuredInt damage { get; set; }
    public ObscuredInt armor { get; set; }
    public ObscuredInt critical { get; set; }
    public ObscuredFloat attackSpeed { get; set; }
    public ObscuredInt dodge { get; set; }
    public ObscuredInt revivePoint { get; set; }
    public ObscuredInt reviveQuicken { get; set; }
    public ObscuredInt reviveDoubleAttack { get; set; }
    public ObscuredInt reviveCurse { get; set; }
    public ObscuredInt reviveStoneSkin { get; set; }
    public ObscuredBool dead { get; set; }
    public ObscuredBool reservCheck { get; set; }
    public ObscuredBool potionCheck { get; set; }
    public ObscuredBool hold { get; set; }
    public ObscuredInt inBuildIndex { get; set; }
    public ObscuredInt inBuildingIndex { get; set; }
    public ObscuredFloat inBuildingValue { get; set; }
    public ObscuredFloat inBuildingStartTime { get; set; }
    public ObscuredFloat inBuildingResultTime { get; set; }
    public ObscuredInt inBuildingProductIndex { get; set; }
    public ObscuredInt targetBuildIndex { get; set; }
    public ObscuredInt targetBuildingIndex { get; set; }
    public ObscuredInt rankHp { get; set; }
    public ObscuredInt rankDamage { get; set; }
    public ObscuredInt rankArmor { get; set; }
    public ObscuredInt rankCritical { get; set; }
    public ObscuredInt rankAttackSpeed { get; set; }
    public ObscuredInt rankDodge { get; set; }
    public ObscuredInt rankHungry { get; set; }
    public ObscuredInt rankFeel { get; set; }
    public ObscuredInt rankTire { get; set; }
    public ObscuredInt rankTotal { get; set; }
    public ObscuredInt costumeIndex { get; set; }
    public ObscuredInt fairyIndex { get; set; }

    /// <summary>
    /// gearInventory holds GearData directly. consumInventory holds one ConsumTotalData per key, so
    /// each entry carries its own TotCount and flat map.
    /// </summary>
    public Dictionary<string, GearData> gearInventory { get; set; }
    public Dictionary<string, ItemData> itemInventory { get; set; }
    public Dictionary<string, ConsumTotalData> consumInventory { get; set; }
    public Dictionary<string, SkillData> skill { get; set; }

    /// <summary>
    /// Both int queues start empty and are separate objects, so clearing mFsmQueue leaves
    /// mBackupQueue intact.
    /// </summary>
    public Queue<int> mFsmQueue { get; set; }
    public Queue<int> mBackupQueue { get; set; }

    public HunterData()
    {
        mFsmQueue = new Queue<int>();
        mBackupQueue = new Queue<int>();

        gearInventory = new Dictionary<string, GearData>();
        itemInventory = new Dictionary<string, ItemData>();
        consumInventory = new Dictionary<string, ConsumTotalData>();
        skill = new Dictionary<string, SkillData>();
    }
}

[Serializable]
public class HunterDataDic : ICloneable
{
    public HunterDataDic()
    {
        data = new Dictionary<string, HunterData>();
    }

    public Dictionary<string, HunterData> data { get; set; }

    /// <summary>
    /// Only the outer map is copied. Each HunterData, with its inventories and queues, is shared,
    /// so changing the money or gearInventory of a cloned hunter shows in the original.
    /// </summary>
    public object Clone()
    {
        HunterDataDic obj = new HunterDataDic
        {
            data = new Dictionary<string, HunterData>(this.data)
        };

        return obj;
    }
}
