using System;
using CodeStage.AntiCheat.ObscuredTypes;


/// <summary>
/// Every field, counts and dates included, is a string, so callers must parse them; a new instance
/// leaves all of them null.
/// </summary>
[System.Serializable]
public class UserMailData
{
    public UserMailData()
    {

    }

    /// <summary>우편 인덱스</summary>
    public ObscuredString idx { get; set; }
    /// <summary>메일 내용</summary>
    public ObscuredString contents { get; set; }
    /// <summary>보상 아이템 인덱스</summary>
    public ObscuredString rewardIdx { get; set; }
    /// <summary>아이템 개수</summary>
    public ObscuredString rewardCnt { get; set; }
    /// <summary>보상 아이템 타입</summary>
    public ObscuredString rewardType { get; set; }
    /// <summary>메일 시작 날짜</summary>
    public ObscuredString startDate { get; set; }
    /// <summary>메일 종료 날짜</summary>
    public ObscuredString endDate { get; set; }
}
