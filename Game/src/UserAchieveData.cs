/*
 * Serializable pair of obscured integers, count and reward, which the constructor sets to zero; no
 * other logic.
 */
using System;
using UnityEngine;
using CodeStage.AntiCheat.ObscuredTypes;


// 퀘스트
[System.Serializable]
public class UserAchieveData
{
    public UserAchieveData()
    {
        this.count = 0;
        this.reward = 0;
    }

    /// <summary>AchieveTable_IDX</summary>
    public ObscuredInt count { get; set; }
    /// <summary>AchieveRewardTable_IDX</summary>
    public ObscuredInt reward { get; set; }
}
