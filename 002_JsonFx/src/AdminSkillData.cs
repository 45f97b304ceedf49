using UnityEngine;
using System;

#if _BACK_END
using LitJson;
#else
using CodeStage.AntiCheat.ObscuredTypes;
#endif
[Serializable]
public class AdminSkillData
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
    public int? job { get; set; }
#else
    public ObscuredInt job { get; set; }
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
	public float? coolTime { get; set; }
#else
	public ObscuredFloat coolTime { get; set; }
#endif
#if _BACK_END
	public float[] keepTime { get; set; }
#else
	public ObscuredFloat[] keepTime { get; set; }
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
	public int[] valueCount { get; set; }
#else
	public ObscuredInt[] valueCount { get; set; }
#endif
#if _BACK_END
	public int[] studyLevel { get; set; }
#else
	public ObscuredInt[] studyLevel { get; set; }
#endif
#if _BACK_END
	public int[] studyMoney { get; set; }
#else
	public ObscuredInt[] studyMoney { get; set; }
#endif
}
