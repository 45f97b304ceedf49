/*
 * Holds three obscured integers per record; ResolveDataDic maps string keys to those records.
 */
using System.Collections.Generic;
using CodeStage.AntiCheat.ObscuredTypes;


[System.Serializable]
public class ResolveData
{
    public ObscuredInt index { get; set; }
    public ObscuredInt unitIndex { get; set; }
    public ObscuredInt rataing { get; set; }
}

[System.Serializable]
public class ResolveDataDic
{
    public Dictionary<string, ResolveData> data { get; set; }
}
