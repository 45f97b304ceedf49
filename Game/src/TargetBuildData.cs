/*
 * Pairs two building indices with a Vector2 position.
 */
using UnityEngine;

[System.Serializable]
public class TargetBuildData
{
    public int buildIndex { get; set; }
    public int buildingIndex { get; set; }
    public Vector2 pos { get; set; }
}    
