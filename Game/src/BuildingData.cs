using UnityEngine;
using System;
using System.Collections.Generic;

#if _BACK_END
using LitJson;
#else
using CodeStage.AntiCheat.ObscuredTypes;
#endif

#region BuildingData
[Serializable]
public class BuildingData
{
    public BuildingData()
    {
#if _BACK_END
        this.product = new Dictionary<string, int?>();
#else
        this.product = new Dictionary<string, ObscuredInt>();
#endif
    }
#if _BACK_END
	public int? buildIndex { get; set; }
#else
	public ObscuredInt buildIndex { get; set; }
#endif
#if _BACK_END
	public int? buildingIndex { get; set; }
#else
	public ObscuredInt buildingIndex { get; set; }
#endif
#if _BACK_END
	public int? buildingLevel { get; set; }
#else
	public ObscuredInt buildingLevel { get; set; }
#endif
#if _BACK_END
	public float? buildingRote { get; set; }
#else
	public ObscuredFloat buildingRote { get; set; }
#endif
#if _BACK_END
	public bool? buildingDelete { get; set; }
#else
	public ObscuredBool buildingDelete { get; set; }
#endif
#if _BACK_END
	public int? inBuildingFlag { get; set; }
#else
	public ObscuredInt inBuildingFlag { get; set; }
#endif
#if _BACK_END
	public int? isoX { get; set; }
#else
	public ObscuredInt isoX { get; set; }
#endif
#if _BACK_END
	public int? isoY { get; set; }
#else
	public ObscuredInt isoY { get; set; }
#endif
#if _BACK_END
    public Dictionary<string, int?> product { get; set; }
#else
    public Dictionary<string, ObscuredInt> product { get; set; }
#endif
}
#endregion

#region BuildingParent
[Serializable]
public class BuildingParent
{
    public BuildingParent()
    {
        value = new Dictionary<string, BuildingData>();
    }
#if _BACK_END
	public int? indexCount { get; set; }
#else
	public ObscuredInt indexCount { get; set; }
#endif
#if _BACK_END
    public int? totCount { get; set; }
#else
    public ObscuredInt totCount { get; set; }
#endif
    public Dictionary<string, BuildingData> value { get; set; }
}
#endregion

#region BuildingDataDic
[Serializable]
public class BuildingDataDic : ICloneable
{
    public BuildingDataDic()
    {
        data = new Dictionary<string, BuildingParent>();
        revive = new Dictionary<string, BuildHunterData>();
    }

    public Dictionary<string, BuildingParent> data { get; set; }
    public Dictionary<string, BuildHunterData> revive { get; set; }

    public object Clone()
    {
        return (new BuildingDataDic()
        {
            data = new Dictionary<string, BuildingParent>(this.data),
            revive = new Dictionary<string, BuildHunterData>(this.revive)
        });
    }
}
#endregion

#region BuildHunterData
[Serializable]
public class BuildHunterData
{
#if _BACK_END
	public int? index { get; set; }
#else
	public ObscuredInt index { get; set; }
#endif
#if _BACK_END
	public int? productIndex { get; set; }
#else
	public ObscuredInt productIndex { get; set; }
#endif
#if _BACK_END
	public float? value { get; set; }
#else
	public ObscuredFloat value { get; set; }
#endif
#if _BACK_END
	public float? time { get; set; }
#else
	public ObscuredFloat time { get; set; }
#endif
#if _BACK_END
	public float? startTime { get; set; }
#else
	public ObscuredFloat startTime { get; set; }
#endif
}
#endregion
