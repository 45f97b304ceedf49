/*
 * ShopData holds an index, a flag and a ten-slot count array made by the constructor.
 */
using UnityEngine;

using CodeStage.AntiCheat.ObscuredTypes;

[System.Serializable]
public class ShopData
{
    public ObscuredInt Index { get; set; }
    public ObscuredInt[] Count { get; set; }
    public ObscuredBool PrecentYn { get; set; }

    public ShopData()
    {
        Count = new ObscuredInt[10];
    }
}
