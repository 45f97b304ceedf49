using UnityEngine;
using System;

#if _BACK_END
using LitJson;
#else
using CodeStage.AntiCheat.ObscuredTypes;
#endif

#region AdminReviveBuildingData
[Serializable]
public class AdminReviveBuildingData
{
#if _BACK_END
	public int? index { get; set; }
#else
	public ObscuredInt index { get; set; }
#endif
#if _BACK_END
    public string title { get; set; }
#else
    public ObscuredString title { get; set; }
#endif
#if _BACK_END
    public string desc { get; set; }
#else
    public ObscuredString desc { get; set; }
#endif
#if _BACK_END
    public string subDesc { get; set; }
#else
    public ObscuredString subDesc { get; set; }
#endif
#if _BACK_END
	public int[] time { get; set; }
#else
	public ObscuredInt[] time { get; set; }
#endif
#if _BACK_END
	public int[] cash { get; set; }
#else
	public ObscuredInt[] cash { get; set; }
#endif
}
#endregion
#region AdminRevivePropertyData
[Serializable]
public class AdminRevivePropertyData
{
#if _BACK_END
	public int? index { get; set; }
#else
	public ObscuredInt index { get; set; }
#endif
#if _BACK_END
    public string title { get; set; }
#else
    public ObscuredString title { get; set; }
#endif
#if _BACK_END
    public string desc { get; set; }
#else
    public ObscuredString desc { get; set; }
#endif
#if _BACK_END
    public string detailDesc { get; set; }
#else
    public ObscuredString detailDesc { get; set; }
#endif
#if _BACK_END
	public int? maxLevel { get; set; }
#else
	public ObscuredInt maxLevel { get; set; }
#endif
#if _BACK_END
	public int[] value { get; set; }
#else
	public ObscuredInt[] value { get; set; }
#endif
#if _BACK_END
	public float[] valueTime { get; set; }
#else
	public ObscuredFloat[] valueTime { get; set; }
#endif
#if _BACK_END
	public int[] studyPoint { get; set; }
#else
	public ObscuredInt[] studyPoint { get; set; }
#endif
}
#endregion
