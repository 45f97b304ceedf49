/*
 * Holds evilData rows in an evil ScriptableObject asset. Each row's values sit in private fields
 * that Unity serializes through [SerializeField], with public properties for access. OnEnable
 * makes sure the row array exists even when nothing was stored.
 */
using UnityEngine;
using System;

[Serializable]
public class evil : ScriptableObject {
    public evilData[] dataArray;
    [HideInInspector][SerializeField]
    public string SheetName = string.Empty;
    [HideInInspector][SerializeField]
    public string WorksheetName = string.Empty;

    /// <summary>
    /// When Unity enables the asset, a null dataArray is swapped for an empty one so loops and
    /// Length reads do not throw.
    /// </summary>
    void OnEnable() {
        if (dataArray == null) {
            dataArray = new evilData[0];
        }
    }
}
 
[Serializable]
public class evilData {
    [SerializeField]
    private int idx;
    [SerializeField]
    private string name;
    [SerializeField]
    private int type;
    [SerializeField]
    private int area;
    [SerializeField]
    private int createlevel;
    [SerializeField]
    private int damage;
    [SerializeField]
    private int armor;
    [SerializeField]
    private int hp;
    [SerializeField]
    private int exp;
    [SerializeField]
    private int gold;
    [SerializeField]
    private int race;
    /// <summary>
    /// metidx, metcount and metpercent are three separate arrays. Nothing in the class checks that
    /// they have equal lengths or that metpercent stays within any range.
    /// </summary>
    [SerializeField]
    private int[] metidx = new int[0];
    [SerializeField]
    private int[] metcount = new int[0];
    [SerializeField]
    private int[] metpercent = new int[0];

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

    public int Type {
        get {
            return type;
        }
        set {
            type = value;
        }
    }

    public int Area {
        get {
            return area;
        }
        set {
            area = value;
        }
    }

    public int Createlevel {
        get {
            return createlevel;
        }
        set {
            createlevel = value;
        }
    }

    public int Damage {
        get {
            return damage;
        }
        set {
            damage = value;
        }
    }

    public int Armor {
        get {
            return armor;
        }
        set {
            armor = value;
        }
    }

    /// <summary>
    /// Hp, Damage and Armor are plain ints with no bounds checks, so zero or negative values are
    /// stored as given.
    /// </summary>
    public int Hp {
        get {
            return hp;
        }
        set {
            hp = value;
        }
    }

    public int[] Metidx {
        get {
            return metidx;
        }
        set {
            metidx = value;
        }
    }

    public int[] Metcount {
        get {
            return metcount;
        }
        set {
            metcount = value;
        }
    }

    public int[] Metpercent {
        get {
            return metpercent;
        }
        set {
            metpercent = value;
        }
    }

    /// <summary>
    /// This Exp property belongs to evilData and has nothing to do with the exp asset class; C#
    /// tells them apart by case.
    /// </summary>
    public int Exp {
        get {
            return exp;
        }
        set {
            exp = value;
        }
    }

    public int Gold {
        get {
            return gold;
        }
        set {
            gold = value;
        }
    }

    public int Race {
        get {
            return race;
        }
        set {
            race = value;
        }
    }
}
