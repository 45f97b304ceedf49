/*
 * Inventory item save data. ItemData keeps an index, count, reservation and new flag in obscured
 * types, and ItemDataDic maps string keys to these items.
 */
using System;
using System.Collections.Generic;
using CodeStage.AntiCheat.ObscuredTypes;
using UnityEngine;

[Serializable]
public class ItemData
{
    public ObscuredBool newCheck { get; set; }
    public ObscuredInt index { get; set; }
    public ObscuredInt count { get; set; }
    public ObscuredInt reservation { get; set; }
}

[Serializable]
public class ItemDataDic : ICloneable
{
    public ItemDataDic()
    {
        data = new Dictionary<string, ItemData>();
    }

    public Dictionary<string, ItemData> data { get; set; }

    /// <summary>
    /// Adds and removals on the cloned map stay separate from the original, but its ItemData
    /// entries are the same objects.
    /// </summary>
    public object Clone()
    {
        ItemDataDic obj = new ItemDataDic
        {
            data = new Dictionary<string, ItemData>(this.data)
        };

        return obj;
    }
}
