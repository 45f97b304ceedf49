/*
 * Serializable request state: obscured counters and a flag, plus a list of hunter strings. The
 * constructor creates an empty list, sets the check flag false, puts -1 in four counters and sets
 * the gold count to 0.
 */
using System.Collections.Generic;
using UnityEngine;

using CodeStage.AntiCheat.ObscuredTypes;

[System.Serializable]
public class RequestData
{
    public ObscuredBool requestCheck { get; set; }
    public ObscuredInt evilIndex { get; set; }
    public ObscuredInt finishCount { get; set; }          
    public ObscuredInt nowCount { get; set; }
    public ObscuredInt selectType { get; set; }
    public ObscuredInt CompGoldCount { get; set; }

    public List<string> hunter { get; set; }

    public RequestData()
    {
        hunter = new List<string>();

        requestCheck = false;
        evilIndex = -1;
        finishCount = -1;
        nowCount = -1;
        selectType = -1;
        CompGoldCount = 0;
    }
}
