using UnityEngine;
using System;

#if _BACK_END
using LitJson;
#else
using CodeStage.AntiCheat.ObscuredTypes;
#endif

[Serializable]
public class AdminMissionData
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
    public string contents { get; set; }
#else
    public ObscuredString contents { get; set; }
#endif
#if _BACK_END
    public string valueFirst { get; set; }
#else
    public ObscuredString valueFirst { get; set; }
#endif
#if _BACK_END
	public int? clearIdx { get; set; }
#else
	public ObscuredInt clearIdx { get; set; }
#endif
#if _BACK_END
	public int? clearCount { get; set; }
#else
	public ObscuredInt clearCount { get; set; }
#endif
#if _BACK_END
	public int? clearType { get; set; }
#else
	public ObscuredInt clearType { get; set; }
#endif
#if _BACK_END
    public string speach1 { get; set; }
#else
    public ObscuredString speach1 { get; set; }
#endif
#if _BACK_END
    public string speach2 { get; set; }
#else
    public ObscuredString speach2 { get; set; }
#endif
#if _BACK_END
    public string speach3 { get; set; }
#else
    public ObscuredString speach3 { get; set; }
#endif
#if _BACK_END
    public string speach4 { get; set; }
#else
    public ObscuredString speach4 { get; set; }
#endif
#if _BACK_END
    public string speach5 { get; set; }
#else
    public ObscuredString speach5 { get; set; }
#endif
#if _BACK_END
    public int? speachCount { get; set; }
#else
    public ObscuredInt speachCount { get; set; }
#endif
#if _BACK_END
    public string tip { get; set; }
#else
    public ObscuredString tip { get; set; }
#endif
}
