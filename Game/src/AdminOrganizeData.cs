using UnityEngine;
using System;

#if _BACK_END
using LitJson;
#else
using CodeStage.AntiCheat.ObscuredTypes;
#endif

#region AdminOrganizeData
[Serializable]
public class AdminOrganizeData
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
	public int? value { get; set; }
#else
	public ObscuredInt value { get; set; }
#endif
}
#endregion
