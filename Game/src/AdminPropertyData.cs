using UnityEngine;
using System;

#if _BACK_END
using LitJson;
#else
using CodeStage.AntiCheat.ObscuredTypes;
#endif

[Serializable]
public class AdminPropertyData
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
    public string unit { get; set; }
#else
    public ObscuredString unit { get; set; }
#endif
#if _BACK_END
	public int? minValue { get; set; }
#else
	public ObscuredInt minValue { get; set; }
#endif
#if _BACK_END
	public int? maxValue { get; set; }
#else
	public ObscuredInt maxValue { get; set; }
#endif
}
