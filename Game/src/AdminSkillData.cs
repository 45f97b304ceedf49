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
	// Skill and buff indices: rows 0..7 of the skill table are the attack (job * 2) and defence
	// (job * 2 + 1) skills of jobs 0..3; 8..11 are effects with no table row of their own.
	public static readonly int BUSUKER_SKILL = 0;
	public static readonly int WARCRY_SKILL = 1;
	public static readonly int HOLY_SKILL = 2;
	public static readonly int BARRIER_SKILL = 3;
	public static readonly int MULTISHOT_SKILL = 4;
	public static readonly int DODGE_SKILL = 5;
	public static readonly int THUNDERBOLT_SKILL = 6;
	public static readonly int ICEARMOR_SKILL = 7;
	public static readonly int CURSE_SKILL = 8;
	public static readonly int QUARDRO_SKILL = 9;
	public static readonly int REGEN_SKILL = 10;
	public static readonly int BURN_SKILL = 11;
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
