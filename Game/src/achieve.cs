using UnityEngine;
using System;

/// <summary>
/// Asset holding the achievement rows as dataArray, one achieveData per achievement.
/// </summary>
[Serializable]
public class achieve : ScriptableObject {
    public achieveData[] dataArray;
    [HideInInspector][SerializeField]
    public string SheetName = string.Empty;
    [HideInInspector][SerializeField]
    public string WorksheetName = string.Empty;

    /// <summary>
    /// A missing array becomes an empty one, so DataManager can loop over it without a null check.
    /// </summary>
    void OnEnable() {
        if (dataArray == null) {
            dataArray = new achieveData[0];
        }
    }
}
