/*
 * Save records for pets and elementals. PetData and ElementalData have identical fields: index,
 * type, title, position, state, area and two int queues created empty. Each type has its own
 * string-keyed container whose Clone copies the map but not the records.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using CodeStage.AntiCheat.ObscuredTypes;
using UnityEngine;

[Serializable]
public class PetData
{	
    public ObscuredInt index { get; set; }
    public ObscuredInt type { get; set; }
    public ObscuredString title { get; set; }
    public Vector3 position { get; set; }
    public ObscuredInt state { get; set; }
    public ObscuredInt areaIndex { get; set; }

    public Queue<int> mFsmQueue { get; set; }
    public Queue<int> mBackupQueue { get; set; }

    public PetData()
    {
        mFsmQueue = new Queue<int>();
        mBackupQueue = new Queue<int>();
    }
}

/// <summary>
/// ElementalData has the same shape as PetData but is a distinct type, so changing the fields of
/// one class does not carry over to the other.
/// </summary>
[Serializable]
public class ElementalData
{
    public ObscuredInt index { get; set; }
    public ObscuredInt type { get; set; }
    public ObscuredString title { get; set; }
    public Vector3 position { get; set; }
    public ObscuredInt state { get; set; }
    public ObscuredInt areaIndex { get; set; }

    public Queue<int> mFsmQueue { get; set; }
    public Queue<int> mBackupQueue { get; set; }

    public ElementalData()
    {
        mFsmQueue = new Queue<int>();
        mBackupQueue = new Queue<int>();
    }
}

[Serializable]
public class PetDataDic : ICloneable
{
    public PetDataDic()
    {
        data = new Dictionary<string, PetData>();
    }

    public Dictionary<string, PetData> data { get; set; }

    /// <summary>
    /// Adds and removals on the clone stay separate from the original, but the PetData objects and
    /// their queues are shared.
    /// </summary>
    public object Clone()
    {
        PetDataDic obj = new PetDataDic
        {
            data = new Dictionary<string, PetData>(this.data)
        };

        return obj;
    }
}

[Serializable]
public class ElementalDataDic : ICloneable
{
    public ElementalDataDic()
    {
        data = new Dictionary<string, ElementalData>();
    }

    public Dictionary<string, ElementalData> data { get; set; }

    /// <summary>
    /// This is the same shallow copy as in PetDataDic: the ElementalData entries are shared
    /// references.
    /// </summary>
    public object Clone()
    {
        ElementalDataDic obj = new ElementalDataDic
        {
            data = new Dictionary<string, ElementalData>(this.data)
        };

        return obj;
    }
}
