/*
 * Keeps a table of buffData rows as a Unity ScriptableObject asset. Unity saves and loads each row
 * through its private [SerializeField] fields, and the public properties only read and write those
 * fields. OnEnable makes sure dataArray is never left null, and each row's arrays start out empty.
 */
using UnityEngine;
using System;

[Serializable]
public class buff : ScriptableObject {
    /// <summary>
    /// Rows stay in the order they were stored. Nothing here sorts them, indexes them by Idx or
    /// rejects duplicate Idx values.
    /// </summary>
    public buffData[] dataArray;
    /// <summary>
    /// Both names are saved with the asset but hidden from the Inspector; no code in this class
    /// reads them.
    /// </summary>
    [HideInInspector][SerializeField]
    public string SheetName = string.Empty;
    [HideInInspector][SerializeField]
    public string WorksheetName = string.Empty;

    /// <summary>
    /// Unity calls this when the asset is loaded or created. A null array is replaced with an empty
    /// one, so Length checks and foreach loops over dataArray do not throw.
    /// </summary>
    void OnEnable() {
        if (dataArray == null) {
            dataArray = new buffData[0];
        }
    }
}
 
[Serializable]
public class buffData {
    [SerializeField]
    private int idx;
    [SerializeField]
    private string name;
    [SerializeField]
    private string desc;
    [SerializeField]
    private float time;
    [SerializeField]
    private int durationtype;
    [SerializeField]
    private int[] bufftype = new int[0];
    [SerializeField]
    private int[] keepvaluetype = new int[0];
    [SerializeField]
    private int[] keepvalue = new int[0];
    [SerializeField]
    private int[] minusbufftype = new int[0];
    [SerializeField]
    private int[] minuskeepvaluetype = new int[0];
    [SerializeField]
    private int[] minuskeepvalue = new int[0];

    public int Idx {
        get {
            return idx;
        }
        set {
            idx = value;
        }
    }

    public string Name {
        get {
            return name;
        }
        set {
            name = value;
        }
    }

    public string Desc {
        get {
            return desc;
        }
        set {
            desc = value;
        }
    }

    /// <summary>
    /// Inside buffData this property hides UnityEngine.Time, so any code added to this class that
    /// needs the engine clock must write UnityEngine.Time in full.
    /// </summary>
    public float Time {
        get {
            return time;
        }
        set {
            time = value;
        }
    }

    public int Durationtype {
        get {
            return durationtype;
        }
        set {
            durationtype = value;
        }
    }

    public int[] Bufftype {
        get {
            return bufftype;
        }
        set {
            bufftype = value;
        }
    }

    public int[] Keepvaluetype {
        get {
            return keepvaluetype;
        }
        set {
            keepvaluetype = value;
        }
    }

    public int[] Keepvalue {
        get {
            return keepvalue;
        }
        set {
            keepvalue = value;
        }
    }

    public int[] Minusbufftype {
        get {
            return minusbufftype;
        }
        set {
            minusbufftype = value;
        }
    }

    public int[] Minuskeepvaluetype {
        get {
            return minuskeepvaluetype;
        }
        set {
            minuskeepvaluetype = value;
        }
    }

    public int[] Minuskeepvalue {
        get {
            return minuskeepvalue;
        }
        set {
            minuskeepvalue = value;
        }
    }
}
