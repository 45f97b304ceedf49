/*
 * Stores named Vector3 values in a string-keyed map that the constructor creates empty. Vector3 is
 * a struct, so values read out are copies.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

[Serializable]
public class MainCameraData
{
    public MainCameraData()
    {
        dic = new Dictionary<string, Vector3>();
    }

    public Dictionary<string, Vector3> dic { get; set; }
}
