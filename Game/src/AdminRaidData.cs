using UnityEngine;
using System;

#if _BACK_END
using LitJson;
#else
using CodeStage.AntiCheat.ObscuredTypes;
#endif

[Serializable]
public class AdminRaidData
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
	public int? floor { get; set; }
#else
	public ObscuredInt floor { get; set; }
#endif
#if _BACK_END
	public int? floorTime { get; set; }
#else
	public ObscuredInt floorTime { get; set; }
#endif
#if _BACK_END
	public int? restTime { get; set; }
#else
	public ObscuredInt restTime { get; set; }
#endif
#if _BACK_END
	public int[] evilIndex { get; set; }
#else
	public ObscuredInt[] evilIndex { get; set; }
#endif
#if _BACK_END
	public int? bossEvilIndex { get; set; }
#else
	public ObscuredInt bossEvilIndex { get; set; }
#endif
#if _BACK_END
	public int? needOption1Count { get; set; }
#else
	public ObscuredInt needOption1Count { get; set; }
#endif
#if _BACK_END
	public int? needOption2Count { get; set; }
#else
	public ObscuredInt needOption2Count { get; set; }
#endif
#if _BACK_END
	public int? needOption3Count { get; set; }
#else
	public ObscuredInt needOption3Count { get; set; }
#endif
#if _BACK_END
	public int[] treasureGoldCount { get; set; }
#else
	public ObscuredInt[] treasureGoldCount { get; set; }
#endif
#if _BACK_END
	public int? treasureGearType { get; set; }
#else
	public ObscuredInt treasureGearType { get; set; }
#endif
#if _BACK_END
	public int[] treasureGearIndex { get; set; }
#else
	public ObscuredInt[] treasureGearIndex { get; set; }
#endif
#if _BACK_END
	public int[] treasureGearLevel { get; set; }
#else
	public ObscuredInt[] treasureGearLevel { get; set; }
#endif
#if _BACK_END
	public int[] treasureGearRating { get; set; }
#else
	public ObscuredInt[] treasureGearRating { get; set; }
#endif
#if _BACK_END
	public int[] treasureGearPercent { get; set; }
#else
	public ObscuredInt[] treasureGearPercent { get; set; }
#endif
#if _BACK_END
	public int? damage { get; set; }
#else
	public ObscuredInt damage { get; set; }
#endif
#if _BACK_END
	public int? armor { get; set; }
#else
	public ObscuredInt armor { get; set; }
#endif
#if _BACK_END
	public int? hp { get; set; }
#else
	public ObscuredInt hp { get; set; }
#endif
#if _BACK_END
	public int[] exp { get; set; }
#else
	public ObscuredInt[] exp { get; set; }
#endif
#if _BACK_END
	public int[] gold { get; set; }
#else
	public ObscuredInt[] gold { get; set; }
#endif
#if _BACK_END
	public int[] metIdx { get; set; }
#else
	public ObscuredInt[] metIdx { get; set; }
#endif
#if _BACK_END
	public int[] metCount { get; set; }
#else
	public ObscuredInt[] metCount { get; set; }
#endif
#if _BACK_END
	public int[] metPercent { get; set; }
#else
	public ObscuredInt[] metPercent { get; set; }
#endif
#if _BACK_END
	public int? bossDamage { get; set; }
#else
	public ObscuredInt bossDamage { get; set; }
#endif
#if _BACK_END
	public int? bossArmor { get; set; }
#else
	public ObscuredInt bossArmor { get; set; }
#endif
#if _BACK_END
	public int? bossHp { get; set; }
#else
	public ObscuredInt bossHp { get; set; }
#endif
#if _BACK_END
	public int? bossGold { get; set; }
#else
	public ObscuredInt bossGold { get; set; }
#endif
#if _BACK_END
	public int? bossExp { get; set; }
#else
	public ObscuredInt bossExp { get; set; }
#endif
#if _BACK_END
	public int[] bossMetIdx { get; set; }
#else
	public ObscuredInt[] bossMetIdx { get; set; }
#endif
#if _BACK_END
	public int[] bossMetCount { get; set; }
#else
	public ObscuredInt[] bossMetCount { get; set; }
#endif
#if _BACK_END
	public int[] bossMetPercent { get; set; }
#else
	public ObscuredInt[] bossMetPercent { get; set; }
#endif
#if _BACK_END
	public float? time { get; set; }
#else
	public ObscuredFloat time { get; set; }
#endif
#if _BACK_END
	public float[] createTime { get; set; }
#else
	public ObscuredFloat[] createTime { get; set; }
#endif
#if _BACK_END
	public int[] createEvilIndex { get; set; }
#else
	public ObscuredInt[] createEvilIndex { get; set; }
#endif
#if _BACK_END
	public int[] createEvilCount { get; set; }
#else
	public ObscuredInt[] createEvilCount { get; set; }
#endif
#if _BACK_END
	public float[] breakTime { get; set; }
#else
	public ObscuredFloat[] breakTime { get; set; }
#endif
#if _BACK_END
	public float[] breakTimeValue { get; set; }
#else
	public ObscuredFloat[] breakTimeValue { get; set; }
#endif
#if _BACK_END
	public int? improve { get; set; }
#else
	public ObscuredInt improve { get; set; }
#endif
#if _BACK_END
	public int? darkStone { get; set; }
#else
	public ObscuredInt darkStone { get; set; }
#endif
#if _BACK_END
	public int? gem { get; set; }
#else
	public ObscuredInt gem { get; set; }
#endif
}
