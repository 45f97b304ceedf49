/*
 * Save record for an NPC, with index, type, title, position, state and area in obscured types. It
 * also has two int queues that the constructor creates empty. NpcDataDic stores these records by
 * string key.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using CodeStage.AntiCheat.ObscuredTypes;
using UnityEngine;

[Serializable]
public class NpcData
{
    public ObscuredInt index { get; set; }
    public ObscuredInt type { get; set; }
    public ObscuredString title { get; set; }
    public Vector3 position { get; set; }
    public ObscuredInt state { get; set; }
    public ObscuredInt areaIndex { get; set; }

    public Queue<int> mFsmQueue { get; set; }
    public Queue<int> mBackupQueue { get; set; }

    public NpcData()
    {
        mFsmQueue = new Queue<int>();
        mBackupQueue = new Queue<int>();
    }
}

[Serializable]
public class NpcDataDic : ICloneable
{
    public NpcDataDic()
    {
        data = new Dictionary<string, NpcData>();
    }

    public Dictionary<string, NpcData> data { get; set; }

    /// <summary>
    /// This is a shallow copy. The clone gets its own key set, but each NpcData, queues included,
    /// is shared with the original.
    /// </summary>
    public object Clone()
    {
        NpcDataDic obj = new NpcDataDic
        {
            data = new Dictionary<string, NpcData>(this.data)
        };

        return obj;
    }
}
