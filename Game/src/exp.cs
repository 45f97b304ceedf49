/*
 * Holds expData rows in an exp ScriptableObject asset. Each row has an Idx and six int values
 * stored in serialized private fields, and OnEnable makes sure dataArray is not null.
 */
using UnityEngine;
using System;

[Serializable]
public class exp : ScriptableObject {
    public expData[] dataArray;
    [HideInInspector][SerializeField]
    public string SheetName = string.Empty;
    [HideInInspector][SerializeField]
    public string WorksheetName = string.Empty;

    /// <summary>
    /// A null dataArray is replaced with an empty array when Unity enables the asset.
    /// </summary>
    void OnEnable() {
        if (dataArray == null) {
            dataArray = new expData[0];
        }
    }
}
 
[Serializable]
public class expData {
    [SerializeField]
    private int idx;
    /// <summary>
    /// exp1 to exp6 are separate fields, so choosing one by a number from 1 to 6 takes a switch or
    /// similar mapping in the caller.
    /// </summary>
    [SerializeField]
    private int exp1;
    [SerializeField]
    private int exp2;
    [SerializeField]
    private int exp3;
    [SerializeField]
    private int exp4;
    [SerializeField]
    private int exp5;
    [SerializeField]
    private int exp6;

    public int Idx {
        get {
            return idx;
        }
        set {
            idx = value;
        }
    }

    public int Exp1 {
        get {
            return exp1;
        }
        set {
            exp1 = value;
        }
    }

    public int Exp2 {
        get {
            return exp2;
        }
        set {
            exp2 = value;
        }
    }

    public int Exp3 {
        get {
            return exp3;
        }
        set {
            exp3 = value;
        }
    }

    public int Exp4 {
        get {
            return exp4;
        }
        set {
            exp4 = value;
        }
    }

    public int Exp5 {
        get {
            return exp5;
        }
        set {
            exp5 = value;
        }
    }

    public int Exp6 {
        get {
            return exp6;
        }
        set {
            exp6 = value;
        }
    }
}
