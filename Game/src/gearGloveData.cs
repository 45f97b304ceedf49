/*
 * Defines a Unity asset type, gearGlove, whose dataArray holds gearGloveData rows, and defines the
 * row class itself. Each row keeps its values in private serialized fields reached through plain
 * get/set properties, mixing scalar ints and strings with int arrays that start empty. When Unity
 * enables the asset, OnEnable turns a null dataArray into an empty one, so code that loops over it
 * right after loading needs no null check. SheetName and WorksheetName are saved with the asset
 * but hidden from the Inspector.
 */
using UnityEngine;
using System.Xml.Serialization;

[System.Serializable]
public class gearGlove : ScriptableObject {
	
	/// <summary>
	/// Public, so Unity serializes it without an attribute; each element is one gearGloveData row,
	/// kept in the order it was assigned.
	/// </summary>
	public gearGloveData[] dataArray;
	
	/// <summary>
	/// [HideInInspector] keeps this string out of the Inspector, while its public access and
	/// [SerializeField] keep it saved with the asset; it starts as an empty string, not null.
	/// </summary>
	[HideInInspector][SerializeField]
	public string SheetName = string.Empty;
	
	[HideInInspector][SerializeField]
	public string WorksheetName = string.Empty;
	
	
		/// <summary>
		/// Unity calls OnEnable when the asset is created or loaded; only a null array is replaced,
		/// so an existing array, even a zero-length one, is left as it is.
		/// </summary>
		void OnEnable(){
			if(dataArray == null)
				dataArray = new gearGloveData[0];
		}
}

/// <summary>
/// Row type stored inside gearGlove.dataArray; [System.Serializable] is what lets Unity save it as
/// part of that asset.
/// </summary>
[System.Serializable]
public class gearGloveData
{
	[SerializeField]
	private int idx;
	
	public int Idx{
		get{ return this.idx;}
		set{this.idx = value;}
	}
	/// <summary>
	/// name and desc have no initializer, so a row built in code starts with both null until they
	/// are assigned.
	/// </summary>
	[SerializeField]
	private string name;
	
	public string Name{
		get{ return this.name;}
		set{this.name = value;}
	}
	[SerializeField]
	private int job;
	
	public int Job{
		get{ return this.job;}
		set{this.job = value;}
	}
	[SerializeField]
	private int group;
	
	public int Group{
		get{ return this.group;}
		set{this.group = value;}
	}
	[SerializeField]
	private string desc;
	
	public string Desc{
		get{ return this.desc;}
		set{this.desc = value;}
	}
	/// <summary>
	/// Initialized to a zero-length array so Length is 0 on a new row; assigning through
	/// Ratingvalue can replace it with any array, or with null.
	/// </summary>
	[SerializeField]
	private int[] ratingvalue = new int[0];
	
	/// <summary>
	/// Hands out the stored array reference, so a caller that writes to its elements changes this
	/// row directly.
	/// </summary>
	public int[] Ratingvalue{
		get{ return this.ratingvalue;}
		set{this.ratingvalue = value;}
	}
	[SerializeField]
	private int[] allvalue = new int[0];
	
	public int[] Allvalue{
		get{ return this.allvalue;}
		set{this.allvalue = value;}
	}
	[SerializeField]
	private int firstvalue;
	
	public int Firstvalue{
		get{ return this.firstvalue;}
		set{this.firstvalue = value;}
	}
	[SerializeField]
	private int[] firstpercent = new int[0];
	
	public int[] Firstpercent{
		get{ return this.firstpercent;}
		set{this.firstpercent = value;}
	}
	[SerializeField]
	private int secondvalue;
	
	public int Secondvalue{
		get{ return this.secondvalue;}
		set{this.secondvalue = value;}
	}
	[SerializeField]
	private int secondpercent;
	
	public int Secondpercent{
		get{ return this.secondpercent;}
		set{this.secondpercent = value;}
	}
	[SerializeField]
	private int plustype1;
	
	public int Plustype1{
		get{ return this.plustype1;}
		set{this.plustype1 = value;}
	}
	[SerializeField]
	private int[] plusvalue1 = new int[0];
	
	public int[] Plusvalue1{
		get{ return this.plusvalue1;}
		set{this.plusvalue1 = value;}
	}
	[SerializeField]
	private int minustype1;
	
	public int Minustype1{
		get{ return this.minustype1;}
		set{this.minustype1 = value;}
	}
	[SerializeField]
	private int[] minusvalue1 = new int[0];
	
	public int[] Minusvalue1{
		get{ return this.minusvalue1;}
		set{this.minusvalue1 = value;}
	}
	[SerializeField]
	private int plustype2;
	
	public int Plustype2{
		get{ return this.plustype2;}
		set{this.plustype2 = value;}
	}
	[SerializeField]
	private int[] plusvalue2 = new int[0];
	
	public int[] Plusvalue2{
		get{ return this.plusvalue2;}
		set{this.plusvalue2 = value;}
	}
	[SerializeField]
	private int minustype2;
	
	public int Minustype2{
		get{ return this.minustype2;}
		set{this.minustype2 = value;}
	}
	[SerializeField]
	private int[] minusvalue2 = new int[0];
	
	public int[] Minusvalue2{
		get{ return this.minusvalue2;}
		set{this.minusvalue2 = value;}
	}
	[SerializeField]
	private int plustype3;
	
	public int Plustype3{
		get{ return this.plustype3;}
		set{this.plustype3 = value;}
	}
	[SerializeField]
	private int[] plusvalue3 = new int[0];
	
	public int[] Plusvalue3{
		get{ return this.plusvalue3;}
		set{this.plusvalue3 = value;}
	}
	[SerializeField]
	private int minustype3;
	
	public int Minustype3{
		get{ return this.minustype3;}
		set{this.minustype3 = value;}
	}
	[SerializeField]
	private int[] minusvalue3 = new int[0];
	
	public int[] Minusvalue3{
		get{ return this.minusvalue3;}
		set{this.minusvalue3 = value;}
	}
	/// <summary>
	/// Renaming a private field such as metidx1 cuts it off from values already saved in assets,
	/// because Unity matches serialized data by field name.
	/// </summary>
	[SerializeField]
	private int[] metidx1 = new int[0];
	
	public int[] Metidx1{
		get{ return this.metidx1;}
		set{this.metidx1 = value;}
	}
	[SerializeField]
	private int[] metvalue1 = new int[0];
	
	public int[] Metvalue1{
		get{ return this.metvalue1;}
		set{this.metvalue1 = value;}
	}
	[SerializeField]
	private int[] metidx2 = new int[0];
	
	public int[] Metidx2{
		get{ return this.metidx2;}
		set{this.metidx2 = value;}
	}
	[SerializeField]
	private int[] metvalue2 = new int[0];
	
	public int[] Metvalue2{
		get{ return this.metvalue2;}
		set{this.metvalue2 = value;}
	}
	[SerializeField]
	private int[] metidx3 = new int[0];
	
	public int[] Metidx3{
		get{ return this.metidx3;}
		set{this.metidx3 = value;}
	}
	[SerializeField]
	private int[] metvalue3 = new int[0];
	
	public int[] Metvalue3{
		get{ return this.metvalue3;}
		set{this.metvalue3 = value;}
	}
	[SerializeField]
	private int[] metidx4 = new int[0];
	
	public int[] Metidx4{
		get{ return this.metidx4;}
		set{this.metidx4 = value;}
	}
	[SerializeField]
	private int[] metvalue4 = new int[0];
	
	public int[] Metvalue4{
		get{ return this.metvalue4;}
		set{this.metvalue4 = value;}
	}
	[SerializeField]
	private int[] metidx5 = new int[0];
	
	public int[] Metidx5{
		get{ return this.metidx5;}
		set{this.metidx5 = value;}
	}
	[SerializeField]
	private int[] metvalue5 = new int[0];
	
	public int[] Metvalue5{
		get{ return this.metvalue5;}
		set{this.metvalue5 = value;}
	}
	/// <summary>
	/// Ends the row; buymoney is stored and returned exactly as assigned, with no range checks.
	/// </summary>
	[SerializeField]
	private int[] buymoney = new int[0];
	
	public int[] Buymoney{
		get{ return this.buymoney;}
		set{this.buymoney = value;}
	}
	
}
