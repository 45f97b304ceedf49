/*
 * Food save data in three nested classes. FoodData holds index, sale price and count as plain
 * ints, FoodDataParent wraps a string-keyed map of them, and FoodDataDic keys those parents by
 * string, so lookups take two levels.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

[Serializable]
public class FoodData 
{
    public int index { get; set; }
    public int sellMoney { get; set; }
    public int count { get; set; }
}

[Serializable]
public class FoodDataParent
{
    public FoodDataParent()
    {
        value = new Dictionary<string, FoodData>();
    }
    public Dictionary<string, FoodData> value { get; set; }
}


[Serializable]
public class FoodDataDic
{
    public FoodDataDic()
    {
        data = new Dictionary<string, FoodDataParent>();
    }

    public Dictionary<string, FoodDataParent> data { get; set; }
}
