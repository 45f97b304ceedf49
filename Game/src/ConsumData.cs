/*
 * Holds save records for consumables. ConsumData is one stack with index, level, count and a new
 * flag, stored in Anti-Cheat Toolkit obscured types. ConsumDataDic keys these records two levels
 * deep by string, and ConsumTotalData keeps one flat map plus a total count.
 */
using System;
using System.Collections.Generic;
using CodeStage.AntiCheat.ObscuredTypes;
using UnityEngine;

[Serializable]
public class ConsumData  
{
    public ObscuredInt index { get; set; }
    public ObscuredInt level { get; set; }
    public ObscuredInt count { get; set; }
    public ObscuredBool newCheck { get; set; }
}


[Serializable]
public class ConsumDataDic : ICloneable
{
    public ConsumDataDic()
    {
        data = new Dictionary<string, Dictionary<string, ConsumData>>();
    }

    public Dictionary<string, Dictionary<string, ConsumData>> data { get; set; }

    /// <summary>
    /// Only the outer dictionary is copied, so each inner dictionary is the same object in both
    /// copies. Adding to an inner map of the clone also changes the original. This throws if data
    /// was set to null.
    /// </summary>
    public object Clone()
    {
        ConsumDataDic obj = new ConsumDataDic
        {
            data = new Dictionary<string, Dictionary<string, ConsumData>>(this.data)
        };

        return obj;
    }
}

[Serializable]
public class ConsumTotalData
{
    public ConsumTotalData()
    {
        data = new Dictionary<string, ConsumData>();
    }

    public ObscuredInt TotCount { get; set; }
    public Dictionary<string, ConsumData> data { get; set; }

    /// <summary>
    /// TotCount is a struct and copies by value, but the ConsumData entries are shared references.
    /// Editing the count of a cloned entry therefore changes the original's entry too.
    /// </summary>
    public object Clone()
    {
        ConsumTotalData obj = new ConsumTotalData
        {
            TotCount = this.TotCount,
            data = new Dictionary<string, ConsumData>(this.data)
        };

        return obj;
    }
}
