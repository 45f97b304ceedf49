/*
 * Pairs an index with a value, both obscured ints, and has no logic of its own.
 */
using System;
using CodeStage.AntiCheat.ObscuredTypes;
using UnityEngine;

[Serializable]
public class PropertyData
{
    public ObscuredInt index { get; set; }
    public ObscuredInt value { get; set; }
}
