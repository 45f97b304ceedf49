/*
 * Defines the gearHelmet asset, which stores its content as an array of gearHelmetData rows, and
 * defines that row class. Each row field is private and serialized, with a property that passes
 * values straight through, so anything assigned is kept as is. Array fields begin as zero-length
 * arrays and scalars at their defaults. OnEnable runs when Unity enables the asset and replaces a
 * null dataArray with an empty array, which lets callers read dataArray.Length right after
 * loading. The two sheet-name strings are serialized but not shown in the Inspector.
 */
using UnityEngine;
using System.Xml.Serialization;

[System.Serializable]
public class gearHelmet : ScriptableObject {
	
	/// <summary>
	/// Serialized because it is public; readers should index it by position, since nothing here
	/// sorts rows or checks that Idx values are unique.
	/// </summary>
	public gearHelmetData[] dataArray;
	
	[HideInInspector][SerializeField]
	public string SheetName = string.Empty;
	
	/// <summary>
	/// Like SheetName, this starts as an empty string and is kept out of the Inspector by
	/// [HideInInspector] while still being saved with the asset.
	/// </summary>
	[HideInInspector][SerializeField]
	public string WorksheetName = string.Empty;
	
	
		/// <summary>
		/// Leaves a non-null array untouched; for example, an asset saved with three rows keeps all
		/// three, and only a null array becomes a new empty array.
		/// </summary>
		void OnEnable(){
			if(dataArray == null)
				dataArray = new gearHelmetData[0];
		}
}

/// <summary>
/// [System.Serializable] lets these rows be saved as elements of gearHelmet.dataArray.
/// </summary>
[System.Serializable]
public class gearHelmetData
{
	[SerializeField]
	private int idx;
	
	public int Idx{
		get{ return this.idx;}
		set{this.idx = value;}
	}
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
	[SerializeField]
	private int[] ratingvalue = new int[0];
	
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
	/// <summary>
	/// Scalar int fields such as firstvalue need no initializer; they start at 0 on a new row.
	/// </summary>
	[SerializeField]
	private int firstvalue;
	
	public int Firstvalue{
		get{ return this.firstvalue;}
		set{this.firstvalue = value;}
	}
	/// <summary>
	/// firstpercent is an array while the secondpercent field below is a single int, so the two are
	/// read differently even though their names match.
	/// </summary>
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
	/// <summary>
	/// Each numbered plustype or minustype int has a same-numbered value array after it; these
	/// pairs are related only by name and order, and no code here ties them together.
	/// </summary>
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
	/// metidx1 to metidx5 and metvalue1 to metvalue5 start empty, so a row with no entries in a
	/// group reads as a zero-length array rather than null.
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
	/// Returned by reference, like every array in this row; copy it before changing it if the
	/// stored row must stay as it is.
	/// </summary>
	[SerializeField]
	private int[] buymoney = new int[0];
	
	public int[] Buymoney{
		get{ return this.buymoney;}
		set{this.buymoney = value;}
	}
	
}
