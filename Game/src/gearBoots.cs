/*
 * Declares the gearBoots asset, a ScriptableObject holding a gearBootsData array that OnEnable
 * replaces with an empty array when null.
 */
using UnityEngine;
using System;

[Serializable]
public class gearBoots : ScriptableObject {
    public gearBootsData[] dataArray;
    [HideInInspector][SerializeField]
    public string SheetName = string.Empty;
    [HideInInspector][SerializeField]
    public string WorksheetName = string.Empty;

    void OnEnable() {
        if (dataArray == null) {
            dataArray = new gearBootsData[0];
        }
    }
}
