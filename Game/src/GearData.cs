/*
 * Equipment save data. GearData describes one piece of gear with quality, level, rating, bonus and
 * penalty arrays, purchase price and date, all in obscured types. GearDataDic nests these records
 * in string-keyed maps two levels deep.
 */
using System;
using System.Collections.Generic;
using CodeStage.AntiCheat.ObscuredTypes;
using UnityEngine;

[Serializable]
public class GearData
{
    public ObscuredInt index { get; set; }
    public ObscuredInt gearIndex { get; set; }
    public ObscuredInt inventoryIndex { get; set; }
    public ObscuredInt quality { get; set; }
    public ObscuredBool newCheck { get; set; }
    public ObscuredInt level { get; set; }
    public ObscuredInt rating { get; set; }
    public ObscuredInt group { get; set; }
    /// <summary>
    /// No constructor sets the four arrays, so they stay null until assigned.
    /// </summary>
    public ObscuredInt[] plusType { get; set; }
    public ObscuredInt[] plusValue { get; set; }
    public ObscuredInt[] minusType { get; set; }
    public ObscuredInt[] minusValue { get; set; }
    public ObscuredInt buyGold { get; set; }
    public ObscuredString buyDate { get; set; }
}

[Serializable]
public class GearDataDic: ICloneable
{
    public GearDataDic()
    {
        data = new Dictionary<string, Dictionary<string, GearData>>();
    }

    public Dictionary<string, Dictionary<string, GearData>> data { get; set; }

    /// <summary>
    /// Only the outer dictionary is new. The inner dictionaries and the GearData objects are shared
    /// with the original.
    /// </summary>
    public object Clone()
    {
        GearDataDic obj = new GearDataDic
        {
            data = new Dictionary<string, Dictionary<string, GearData>>(this.data)
        };

        return obj;
    }
}
