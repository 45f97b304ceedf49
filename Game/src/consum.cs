/*
 * Holds consumData rows in a consum ScriptableObject asset. Each row keeps its values in private
 * serialized fields that Unity saves with the asset, exposed through get/set properties. OnEnable
 * guards against a null dataArray, and every array in a new row starts empty.
 */
using UnityEngine;
using System;

[Serializable]
public class consum : ScriptableObject {
    /// <summary>
    /// Row order is the stored order; no lookup by Idx is provided here.
    /// </summary>
    public consumData[] dataArray;
    [HideInInspector][SerializeField]
    public string SheetName = string.Empty;
    [HideInInspector][SerializeField]
    public string WorksheetName = string.Empty;

    /// <summary>
    /// Called by Unity on load or creation; a null dataArray becomes an empty array so iteration is
    /// safe from null references.
    /// </summary>
    void OnEnable() {
        if (dataArray == null) {
            dataArray = new consumData[0];
        }
    }
}
 
[Serializable]
public class consumData {
    [SerializeField]
    private int idx;
    [SerializeField]
    private string name;
    [SerializeField]
    private string desc;
    [SerializeField]
    private string detaildesc;
    [SerializeField]
    private int type;
    [SerializeField]
    private int maxlevel;
    /// <summary>
    /// Cooltime is a single float for the whole row, while Keeptime below is a float array. They
    /// are separate values, and nothing ties one to the other.
    /// </summary>
    [SerializeField]
    private float cooltime;

    /// <summary>
    /// Keeptime is the only float array in consumData; every other array here holds ints.
    /// </summary>
    [SerializeField]
    private float[] keeptime = new float[0];
    [SerializeField]
    private int[] keepvalue = new int[0];
    [SerializeField]
    private int[] price = new int[0];
    /// <summary>
    /// Five numbered metidx/metvalue pairs follow. Each is an independent array, and nothing here
    /// keeps a pair's lengths equal.
    /// </summary>
    [SerializeField]
    private int[] metidx1 = new int[0];
    [SerializeField]
    private int[] metvalue1 = new int[0];
    [SerializeField]
    private int[] metidx2 = new int[0];
    [SerializeField]
    private int[] metvalue2 = new int[0];
    [SerializeField]
    private int[] metidx3 = new int[0];
    [SerializeField]
    private int[] metvalue3 = new int[0];
    [SerializeField]
    private int[] metidx4 = new int[0];
    [SerializeField]
    private int[] metvalue4 = new int[0];
    [SerializeField]
    private int[] metidx5 = new int[0];
    [SerializeField]
    private int[] metvalue5 = new int[0];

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

    public string Detaildesc {
        get {
            return detaildesc;
        }
        set {
            detaildesc = value;
        }
    }

    public int Type {
        get {
            return type;
        }
        set {
            type = value;
        }
    }

    /// <summary>
    /// Maxlevel is stored as given; nothing here ties it to the length of any array.
    /// </summary>
    public int Maxlevel {
        get {
            return maxlevel;
        }
        set {
            maxlevel = value;
        }
    }

    /// <summary>
    /// The getter hands back the stored array reference, so edits to its elements change this row
    /// directly. Assigning a new array replaces it.
    /// </summary>
    public float[] Keeptime {
        get {
            return keeptime;
        }
        set {
            keeptime = value;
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

    public float Cooltime {
        get {
            return cooltime;
        }
        set {
            cooltime = value;
        }
    }

    public int[] Price {
        get {
            return price;
        }
        set {
            price = value;
        }
    }

    public int[] Metidx1 {
        get {
            return metidx1;
        }
        set {
            metidx1 = value;
        }
    }

    public int[] Metvalue1 {
        get {
            return metvalue1;
        }
        set {
            metvalue1 = value;
        }
    }

    public int[] Metidx2 {
        get {
            return metidx2;
        }
        set {
            metidx2 = value;
        }
    }

    public int[] Metvalue2 {
        get {
            return metvalue2;
        }
        set {
            metvalue2 = value;
        }
    }

    public int[] Metidx3 {
        get {
            return metidx3;
        }
        set {
            metidx3 = value;
        }
    }

    public int[] Metvalue3 {
        get {
            return metvalue3;
        }
        set {
            metvalue3 = value;
        }
    }

    public int[] Metidx4 {
        get {
            return metidx4;
        }
        set {
            metidx4 = value;
        }
    }

    public int[] Metvalue4 {
        get {
            return metvalue4;
        }
        set {
            metvalue4 = value;
        }
    }

    public int[] Metidx5 {
        get {
            return metidx5;
        }
        set {
            metidx5 = value;
        }
    }

    /// <summary>
    /// Like the other array setters, this accepts null. After that, readers of Metvalue5 would need
    /// their own null check.
    /// </summary>
    public int[] Metvalue5 {
        get {
            return metvalue5;
        }
        set {
            metvalue5 = value;
        }
    }
}
