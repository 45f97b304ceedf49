using UnityEngine;
using System;

#if _BACK_END
using LitJson;
#else
using CodeStage.AntiCheat.ObscuredTypes;
#endif

[Serializable]
public class AdminNpcSpeachData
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
	public int? count { get; set; }
#else
	public ObscuredInt count { get; set; }
#endif
#if _BACK_END
	public int? npcidx { get; set; }
#else
	public ObscuredInt npcidx { get; set; }
#endif
#if _BACK_END
	public int? percent { get; set; }
#else
	public ObscuredInt percent { get; set; }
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
    public string speach6 { get; set; }
#else
    public ObscuredString speach6 { get; set; }
#endif
#if _BACK_END
    public string speach7 { get; set; }
#else
    public ObscuredString speach7 { get; set; }
#endif
#if _BACK_END
    public string speach8 { get; set; }
#else
    public ObscuredString speach8 { get; set; }
#endif
#if _BACK_END
    public string speach9 { get; set; }
#else
    public ObscuredString speach9 { get; set; }
#endif
#if _BACK_END
    public string speach10 { get; set; }
#else
    public ObscuredString speach10 { get; set; }
#endif
}
