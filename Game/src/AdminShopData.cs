using UnityEngine;
using System;

#if _BACK_END
using LitJson;
#else
using CodeStage.AntiCheat.ObscuredTypes;
#endif

[Serializable]
public class AdminShopData
{
#if _BACK_END
	public int? index { get; set; }
#else
    public ObscuredInt index { get; set; }
#endif
#if _BACK_END
	public int? category { get; set; }
#else
    public ObscuredInt category { get; set; }
#endif
#if _BACK_END
	public int? subCategory { get; set; }
#else
    public ObscuredInt subCategory { get; set; }
#endif
#if _BACK_END
    public string name { get; set; }
#else
    public ObscuredString name { get; set; }
#endif
#if _BACK_END
    public string contents { get; set; }
#else
    public ObscuredString contents { get; set; }
#endif
#if _BACK_END
    public string[] valueFirst { get; set; }
#else
    public ObscuredString[] valueFirst { get; set; }
#endif
#if _BACK_END
    public string[] valueSecond { get; set; }
#else
    public ObscuredString[] valueSecond { get; set; }
#endif
#if _BACK_END
    public string[] valuethird { get; set; }
#else
    public ObscuredString[] valuethird { get; set; }
#endif
#if _BACK_END
	public int? priceIdx { get; set; }
#else
    public ObscuredInt priceIdx { get; set; }
#endif
#if _BACK_END
	public int? price { get; set; }
#else
    public ObscuredInt price { get; set; }
#endif
#if _BACK_END
	public int? count { get; set; }
#else
    public ObscuredInt count { get; set; }
#endif
#if _BACK_END
	public int? order { get; set; }
#else
    public ObscuredInt order { get; set; }
#endif
#if _BACK_END
	public int? duplicateIdx { get; set; }
#else
    public ObscuredInt duplicateIdx { get; set; }
#endif
#if _BACK_END
	public int? duplicateCount { get; set; }
#else
    public ObscuredInt duplicateCount { get; set; }
#endif
#if _BACK_END
	public int? visible { get; set; }
#else
    public ObscuredInt visible { get; set; }
#endif
}
