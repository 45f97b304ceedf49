/*
 * Describes one map slot: area and building indexes and names, a position and a BuildCtrl
 * reference. All fields are plain types with no constructor defaults.
 */
using System;
using UnityEngine;

[Serializable]
public class MapData 
{
    public int index { get; set; }
    public int areaIndex { get; set; }
    public string areaName { get; set; }
    public int buildIndex { get; set; }
    public int buildingIndex { get; set; }
    public string buildName { get; set; }
    public Vector3 position { get; set; }
    /// <summary>
    /// buildCtrl is null until assigned.
    /// </summary>
    public BuildCtrl buildCtrl { get; set; }
}
