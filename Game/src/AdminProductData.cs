using UnityEngine;
using System;
using System.Collections.Generic;

#if _BACK_END
using LitJson;
#else
using CodeStage.AntiCheat.ObscuredTypes;
#endif

#region AdminProductData
[Serializable]
public class AdminProductData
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
	public int? type { get; set; }
#else
	public ObscuredInt type { get; set; }
#endif
#if _BACK_END
	public int? level { get; set; }
#else
	public ObscuredInt level { get; set; }
#endif
#if _BACK_END
	public int? buildingIndex { get; set; }
#else
	public ObscuredInt buildingIndex { get; set; }
#endif
#if _BACK_END
	public int? value { get; set; }
#else
	public ObscuredInt value { get; set; }
#endif
#if _BACK_END
	public int? money { get; set; }
#else
	public ObscuredInt money { get; set; }
#endif
#if _BACK_END
	public int? needCashCount { get; set; }
#else
	public ObscuredInt needCashCount { get; set; }
#endif
#if _BACK_END
	public int? cashCompleteCount { get; set; }
#else
	public ObscuredInt cashCompleteCount { get; set; }
#endif
#if _BACK_END
	public int? needEleCount { get; set; }
#else
	public ObscuredInt needEleCount { get; set; }
#endif
#if _BACK_END
	public int? eleCompleteCount { get; set; }
#else
	public ObscuredInt eleCompleteCount { get; set; }
#endif
#if _BACK_END
	public int[] needMetIdx { get; set; }
#else
	public ObscuredInt[] needMetIdx { get; set; }
#endif
#if _BACK_END
	public int[] needMetCount { get; set; }
#else
	public ObscuredInt[] needMetCount { get; set; }
#endif
#if _BACK_END
	public int[] completeCount { get; set; }
#else
	public ObscuredInt[] completeCount { get; set; }
#endif
#if _BACK_END
	public float? time { get; set; }
#else
	public ObscuredFloat time { get; set; }
#endif
}
#endregion
#region ProductParent
[Serializable]
public class ProductParent
{
    public ProductParent()
    {
        Level = new Dictionary<int , AdminProductData>();
        ValuePack = new AdminProductData();
    }

    public Dictionary<int, AdminProductData> Level { get; set; }
    public AdminProductData ValuePack { get; set; }
}
#endregion
#region ProductDic
[Serializable]
public class ProductDic
{
    public ProductDic()
    {
        data = new Dictionary<int, ProductParent>();
    }
    public Dictionary<int, ProductParent> data { get; set; }
}
#endregion
