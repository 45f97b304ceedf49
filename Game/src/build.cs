/*
 * Stores buildData rows in a build ScriptableObject asset. Unity serializes each row through
 * private fields marked [SerializeField], and the public properties pass values to and from those
 * fields. OnEnable turns a null dataArray into an empty one, and each row's arrays begin empty. No
 * row or property checks lengths or ranges, so readers must check them.
 */
using UnityEngine;
using System;

[Serializable]
public class build : ScriptableObject {
    /// <summary>
    /// Each element is one buildData row. The array order is whatever was stored, and lookups by
    /// Idx need a search.
    /// </summary>
    public buildData[] dataArray;
    /// <summary>
    /// Saved with the asset and hidden in the Inspector; nothing in this class uses either value.
    /// </summary>
    [HideInInspector][SerializeField]
    public string SheetName = string.Empty;
    [HideInInspector][SerializeField]
    public string WorksheetName = string.Empty;

    /// <summary>
    /// Runs when Unity enables the asset. It replaces a null dataArray with an empty array so
    /// callers can loop over it without a null check.
    /// </summary>
    void OnEnable() {
        if (dataArray == null) {
            dataArray = new buildData[0];
        }
    }
}
 
/// <summary>
/// [Serializable] is what lets Unity store buildData elements inside the build asset's array.
/// Without it the rows would not be saved.
/// </summary>
[Serializable]
public class buildData {
    /// <summary>
    /// Unity serializes these private fields because of [SerializeField]. The properties below are
    /// not serialized themselves and only forward to the fields.
    /// </summary>
    [SerializeField]
    private int idx;
    [SerializeField]
    private string title;
    [SerializeField]
    private string desc;
    [SerializeField]
    private string subdesc;
    [SerializeField]
    private int type;
    [SerializeField]
    private int maxbuild;
    [SerializeField]
    private int maxlevel;
    [SerializeField]
    private int inbuildingflag;
    [SerializeField]
    private int visible;
    [SerializeField]
    private int move;

    /// <summary>
    /// Array fields start as empty arrays, so a row made with new buildData() has no null arrays. A
    /// setter given null removes that guarantee.
    /// </summary>
    [SerializeField]
    private string[] desctext = new string[0];
    [SerializeField]
    private string[] desctextsecond = new string[0];
    [SerializeField]
    private string[] desctextthird = new string[0];
    /// <summary>
    /// Nothing in this class keeps the int arrays the same length. Code that reads several of them
    /// with one shared index must check each Length itself.
    /// </summary>
    [SerializeField]
    private int[] possiblebuild = new int[0];
    [SerializeField]
    private int[] createbuild = new int[0];
    [SerializeField]
    private int[] size = new int[0];
    [SerializeField]
    private int[] needgold = new int[0];
    /// <summary>
    /// These come as four numbered idx/count pairs. Beyond their names, this class sets up no link
    /// between the two arrays of a pair.
    /// </summary>
    [SerializeField]
    private int[] needmet1idx = new int[0];
    [SerializeField]
    private int[] needmet1count = new int[0];
    [SerializeField]
    private int[] needmet2idx = new int[0];
    [SerializeField]
    private int[] needmet2count = new int[0];
    [SerializeField]
    private int[] needmet3idx = new int[0];
    [SerializeField]
    private int[] needmet3count = new int[0];
    [SerializeField]
    private int[] needmet4idx = new int[0];
    [SerializeField]
    private int[] needmet4count = new int[0];
    [SerializeField]
    private int[] entercount = new int[0];
    [SerializeField]
    private int[] firstvalue = new int[0];
    [SerializeField]
    private int[] secondvalue = new int[0];
    [SerializeField]
    private int[] thirdvalue = new int[0];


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

    public string Desc {
        get {
            return desc;
        }
        set {
            desc = value;
        }
    }

    public string Subdesc {
        get {
            return subdesc;
        }
        set {
            subdesc = value;
        }
    }

    /// <summary>
    /// The getter returns the stored array itself, not a copy, so writing to an element through
    /// Desctext changes the row's data in place.
    /// </summary>
    public string[] Desctext {
        get {
            return desctext;
        }
        set {
            desctext = value;
        }
    }

    public string[] Desctextsecond {
        get {
            return desctextsecond;
        }
        set {
            desctextsecond = value;
        }
    }

    public string[] Desctextthird {
        get {
            return desctextthird;
        }
        set {
            desctextthird = value;
        }
    }

    /// <summary>
    /// The properties are declared in a different order from the fields. Unity serializes the
    /// fields, so moving properties around does not change stored data.
    /// </summary>
    public int Type {
        get {
            return type;
        }
        set {
            type = value;
        }
    }

    public int Maxbuild {
        get {
            return maxbuild;
        }
        set {
            maxbuild = value;
        }
    }

    public int Maxlevel {
        get {
            return maxlevel;
        }
        set {
            maxlevel = value;
        }
    }

    public int[] Possiblebuild {
        get {
            return possiblebuild;
        }
        set {
            possiblebuild = value;
        }
    }

    public int[] Createbuild {
        get {
            return createbuild;
        }
        set {
            createbuild = value;
        }
    }

    public int[] Size {
        get {
            return size;
        }
        set {
            size = value;
        }
    }

    public int[] Needgold {
        get {
            return needgold;
        }
        set {
            needgold = value;
        }
    }

    public int[] Needmet1idx {
        get {
            return needmet1idx;
        }
        set {
            needmet1idx = value;
        }
    }

    public int[] Needmet1count {
        get {
            return needmet1count;
        }
        set {
            needmet1count = value;
        }
    }

    public int[] Needmet2idx {
        get {
            return needmet2idx;
        }
        set {
            needmet2idx = value;
        }
    }

    public int[] Needmet2count {
        get {
            return needmet2count;
        }
        set {
            needmet2count = value;
        }
    }

    public int[] Needmet3idx {
        get {
            return needmet3idx;
        }
        set {
            needmet3idx = value;
        }
    }

    public int[] Needmet3count {
        get {
            return needmet3count;
        }
        set {
            needmet3count = value;
        }
    }

    public int[] Needmet4idx {
        get {
            return needmet4idx;
        }
        set {
            needmet4idx = value;
        }
    }

    public int[] Needmet4count {
        get {
            return needmet4count;
        }
        set {
            needmet4count = value;
        }
    }

    public int[] Entercount {
        get {
            return entercount;
        }
        set {
            entercount = value;
        }
    }

    public int[] Firstvalue {
        get {
            return firstvalue;
        }
        set {
            firstvalue = value;
        }
    }

    public int[] Secondvalue {
        get {
            return secondvalue;
        }
        set {
            secondvalue = value;
        }
    }

    public int[] Thirdvalue {
        get {
            return thirdvalue;
        }
        set {
            thirdvalue = value;
        }
    }

    /// <summary>
    /// Inbuildingflag, Visible and Move are plain ints. Nothing here limits them to 0 and 1 or to
    /// any other range.
    /// </summary>
    public int Inbuildingflag {
        get {
            return inbuildingflag;
        }
        set {
            inbuildingflag = value;
        }
    }

    public int Visible {
        get {
            return visible;
        }
        set {
            visible = value;
        }
    }

    public int Move {
        get {
            return move;
        }
        set {
            move = value;
        }
    }
}
