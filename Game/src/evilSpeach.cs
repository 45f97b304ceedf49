/*
 * Holds evilSpeachData rows in an evilSpeach ScriptableObject asset. Each row pairs an Idx and a
 * Title with ten separate string fields, all serialized by Unity through [SerializeField].
 * OnEnable keeps dataArray from being null.
 */
using UnityEngine;
using System;

[Serializable]
public class evilSpeach : ScriptableObject {
    public evilSpeachData[] dataArray;
    [HideInInspector][SerializeField]
    public string SheetName = string.Empty;
    [HideInInspector][SerializeField]
    public string WorksheetName = string.Empty;

    /// <summary>
    /// Unity calls this on load or creation; a null dataArray is replaced with an empty array so
    /// callers can iterate without a null check.
    /// </summary>
    void OnEnable() {
        if (dataArray == null) {
            dataArray = new evilSpeachData[0];
        }
    }
}
 
[Serializable]
public class evilSpeachData {
    /// <summary>
    /// A row made with new evilSpeachData() leaves every string null until it is set. Unlike the
    /// arrays in the other row classes, these fields get no empty default.
    /// </summary>
    [SerializeField]
    private int idx;
    [SerializeField]
    private string title;
    /// <summary>
    /// The ten speach strings are separate fields, not an array. Code that wants to pick one by
    /// number has to map that number to a property itself.
    /// </summary>
    [SerializeField]
    private string speach1;
    [SerializeField]
    private string speach2;
    [SerializeField]
    private string speach3;
    [SerializeField]
    private string speach4;
    [SerializeField]
    private string speach5;
    [SerializeField]
    private string speach6;
    [SerializeField]
    private string speach7;
    [SerializeField]
    private string speach8;
    [SerializeField]
    private string speach9;
    [SerializeField]
    private string speach10;


    public int Idx {
        get {
            return idx;
        }
        set {
            idx = value;
        }
    }

    public string Title {
        get {
            return title;
        }
        set {
            title = value;
        }
    }

    public string Speach1 {
        get {
            return speach1;
        }
        set {
            speach1 = value;
        }
    }

    public string Speach2 {
        get {
            return speach2;
        }
        set {
            speach2 = value;
        }
    }

    public string Speach3 {
        get {
            return speach3;
        }
        set {
            speach3 = value;
        }
    }

    public string Speach4 {
        get {
            return speach4;
        }
        set {
            speach4 = value;
        }
    }

    public string Speach5 {
        get {
            return speach5;
        }
        set {
            speach5 = value;
        }
    }

    public string Speach6 {
        get {
            return speach6;
        }
        set {
            speach6 = value;
        }
    }

    public string Speach7 {
        get {
            return speach7;
        }
        set {
            speach7 = value;
        }
    }

    public string Speach8 {
        get {
            return speach8;
        }
        set {
            speach8 = value;
        }
    }

    public string Speach9 {
        get {
            return speach9;
        }
        set {
            speach9 = value;
        }
    }

    public string Speach10 {
        get {
            return speach10;
        }
        set {
            speach10 = value;
        }
    }
}
