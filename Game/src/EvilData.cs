/*
 * Save record for one enemy, with combat stats, rewards, position, area and raid placement and a
 * death flag, mostly in obscured types. EvilDataDic maps string keys to these records. mFsmQueue
 * starts empty in the constructor, so a freshly built record never has a null queue.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using CodeStage.AntiCheat.ObscuredTypes;
using UnityEngine;

[Serializable]
public class EvilData
{
    public ObscuredInt index { get; set; }
    public ObscuredInt evilIndex { get; set; }
    public ObscuredInt evilType { get; set; }
    public ObscuredInt specialType { get; set; }
    public ObscuredInt exp { get; set; }
    public ObscuredInt gold { get; set; }
    public Vector3 position { get; set; }
    public ObscuredInt state { get; set; }
    public ObscuredInt damage { get; set; }
    public ObscuredInt hp { get; set; }
    public ObscuredInt armor { get; set; }
    public ObscuredInt nowHp { get; set; }
    public ObscuredInt areaIndex { get; set; }
    public ObscuredInt raidIndex { get; set; }
    public ObscuredBool dead { get; set; }

    public Vector2 mTarget { get; set; }
    public Vector2 mRespawn { get; set; }

    public Queue<int> mFsmQueue { get; set; }

    public EvilData()
    {
        mFsmQueue = new Queue<int>();
    }
}


[Serializable]
public class EvilDataDic : ICloneable
{
    public EvilDataDic()
    {
        data = new Dictionary<string, EvilData>();
    }

    public Dictionary<string, EvilData> data { get; set; }

    /// <summary>
    /// The clone gets a new outer dictionary but the same EvilData objects. Changing nowHp or dead
    /// on a cloned entry changes the original, while adding or removing keys does not.
    /// </summary>
    public object Clone()
    {
        EvilDataDic obj = new EvilDataDic
        {
            data = new Dictionary<string, EvilData>(this.data)
        };

        return obj;
    }
}
