using UnityEngine;
using System;

#if _BACK_END
using LitJson;
#else
using CodeStage.AntiCheat.ObscuredTypes;
#endif

[Serializable]
public class AdminUnitCreateData
{
#if _BACK_END
	public int? index { get; set; }
#else
	public ObscuredInt index { get; set; }
#endif
#if _BACK_END
	public int? min { get; set; }
#else
	public ObscuredInt min { get; set; }
#endif
#if _BACK_END
	public int? max { get; set; }
#else
	public ObscuredInt max { get; set; }
#endif
#if _BACK_END
	public int? section { get; set; }
#else
	public ObscuredInt section { get; set; }
#endif
}
