/*
 * Serializable holder for timer seconds, a day count and two scroll flags, each wrapped in an
 * Anti-Cheat obscured type that keeps the value encoded in memory; the empty constructor sets
 * nothing, so each property starts at its type's default until a caller assigns it.
 */
using System;
using UnityEngine;
using CodeStage.AntiCheat.ObscuredTypes;


[System.Serializable]
public class TimeData
{
    public TimeData()
    {
    }

    public ObscuredFloat second { get; set; }
    public ObscuredFloat totalSecond { get; set; }
    public ObscuredInt day { get; set; }

    public ObscuredFloat hunterCreateSecond { get; set; }
    public ObscuredFloat levelChangeSecond { get; set; }
    public ObscuredFloat bossModeSecond { get; set; }
    public ObscuredFloat bossScrollSecond { get; set; }
    public ObscuredFloat expScrollSecond { get; set; }
    public ObscuredBool expScroll { get; set; }
    public ObscuredFloat itemScrollSecond { get; set; }
    public ObscuredBool itemScroll { get; set; }

    /// <summary>몬스터 레벨 관리 변수</summary>
    public ObscuredFloat MonsterRespawn01ChangeSecond { get; set; }
    public ObscuredFloat MonsterRespawn02ChangeSecond { get; set; }
    public ObscuredFloat MonsterRespawn03ChangeSecond { get; set; }
}
