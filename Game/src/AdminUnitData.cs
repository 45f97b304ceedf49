using UnityEngine;
using System;

#if _BACK_END
using LitJson;
#else
using CodeStage.AntiCheat.ObscuredTypes;
#endif

[Serializable]
public class AdminUnitData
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
	public int? rating { get; set; }
#else
	public ObscuredInt rating { get; set; }
#endif
#if _BACK_END
	public int? battle { get; set; }
#else
	public ObscuredInt battle { get; set; }
#endif
#if _BACK_END
	public int? survival { get; set; }
#else
	public ObscuredInt survival { get; set; }
#endif
#if _BACK_END
	public int? produce { get; set; }
#else
	public ObscuredInt produce { get; set; }
#endif
#if _BACK_END
	public int? explore { get; set; }
#else
	public ObscuredInt explore { get; set; }
#endif
#if _BACK_END
	public int? luck { get; set; }
#else
	public ObscuredInt luck { get; set; }
#endif
#if _BACK_END
	public int? highStat { get; set; }
#else
	public ObscuredInt highStat { get; set; }
#endif
#if _BACK_END
	public int? maxProperty { get; set; }
#else
	public ObscuredInt maxProperty { get; set; }
#endif
#if _BACK_END
	public int? uniqueProperty { get; set; }
#else
	public ObscuredInt uniqueProperty { get; set; }
#endif
#if _BACK_END
	public float? uniquePropertyValue { get; set; }
#else
	public ObscuredFloat uniquePropertyValue { get; set; }
#endif
	public Sprite image { get; set; }
}
