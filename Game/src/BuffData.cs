using UnityEngine;
using System;
using System.Collections.Generic;

#if _BACK_END
using LitJson;
#else
using CodeStage.AntiCheat.ObscuredTypes;
#endif

#region BuffData
[Serializable]
public class BuffData
{
#if _BACK_END
	public int? index { get; set; }
#else
	public ObscuredInt index { get; set; }
#endif
#if _BACK_END
	public int? listIndex { get; set; }
#else
	public ObscuredInt listIndex { get; set; }
#endif
#if _BACK_END
	public bool? raidCheck { get; set; }
#else
	public ObscuredBool raidCheck { get; set; }
#endif
#if _BACK_END
	public float? time { get; set; }
#else
	public ObscuredFloat time { get; set; }
#endif
#if _BACK_END
	public int? value { get; set; }
#else
	public ObscuredInt value { get; set; }
#endif
#if _BACK_END
	public int? valueCount { get; set; }
#else
	public ObscuredInt valueCount { get; set; }
#endif
}
#endregion

#region PotionData
[Serializable]
public class PotionData
{
#if _BACK_END
	public int? index { get; set; }
#else
	public ObscuredInt index { get; set; }
#endif
#if _BACK_END
	public int? listIndex { get; set; }
#else
	public ObscuredInt listIndex { get; set; }
#endif
#if _BACK_END
	public bool? raidCheck { get; set; }
#else
	public ObscuredBool raidCheck { get; set; }
#endif
#if _BACK_END
	public int? level { get; set; }
#else
	public ObscuredInt level { get; set; }
#endif
#if _BACK_END
	public float? time { get; set; }
#else
	public ObscuredFloat time { get; set; }
#endif
#if _BACK_END
	public int? value { get; set; }
#else
	public ObscuredInt value { get; set; }
#endif
}
#endregion

#region BuffDic
[Serializable]
public class BuffDic
{
    public BuffDic()
    {
		data = new Dictionary<string , BuffData>();
	}

	public Dictionary<string , BuffData> data { get; set; }
}
#endregion

#region PotionDic
[Serializable]
public class PotionDic
{
    public PotionDic()
    {
		data = new Dictionary<string , PotionData>();
		coolTime = new Dictionary<string , float>();
	}

	public Dictionary<string , PotionData> data { get; set; }
	public Dictionary<string , float> coolTime { get; set; }
}
#endregion

#region BuffManageData
[Serializable]
public class BuffManageData
{
    public BuffManageData()
    {
        this.hunter = new Dictionary<string, BuffDic>();
        this.evil = new Dictionary<string, BuffDic>();
        potion = new Dictionary<string, PotionDic>();
    }

    public Dictionary<string, BuffDic> hunter { get; set; }
    public Dictionary<string, BuffDic> evil { get; set; }
    public Dictionary<string, PotionDic> potion { get; set; }
}
#endregion

#region BuffManageDic
[Serializable]
public class BuffManageDic : ICloneable
{
    public BuffManageDic()
    {
        data = new BuffManageData();
    }

    public BuffManageData data { get; set; }

    public object Clone()
    {
        return (new BuffManageDic()
        {
            data = this.data
        });
    }
}
#endregion
