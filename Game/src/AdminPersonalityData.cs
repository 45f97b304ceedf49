using UnityEngine;
using System;

#if _BACK_END
using LitJson;
#else
using CodeStage.AntiCheat.ObscuredTypes;
#endif

[Serializable]
public class AdminPersonalityData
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
	public int? value { get; set; }
#else
	public ObscuredInt value { get; set; }
#endif
}
