/*
 * Holds one row of the gearRing table in private fields that Unity serializes because of
 * [SerializeField]. Each field has a get/set property that stores and returns the value unchanged,
 * with no checks. The gearRing asset keeps these rows in its dataArray. A new instance has zero or
 * null scalars and empty int arrays.
 */
using UnityEngine;

/// <summary>
/// [System.Serializable] lets Unity save instances of this plain class inside gearRing.dataArray.
/// Without it, those rows would not be written to the asset.
/// </summary>
[System.Serializable]
public class gearRingData
{
	[SerializeField]
	private int		idx;
	[SerializeField]
	private string		name;
	[SerializeField]
	private int		job;
	[SerializeField]
	private int		group;
	[SerializeField]
	private string		desc;
	/// <summary>
	/// Array fields start as new int[0], so a freshly constructed record reports Length 0 instead
	/// of null. Reading Ratingvalue[0] on such a record still throws IndexOutOfRangeException, so
	/// check Length first.
	/// </summary>
	[SerializeField]
	private int[]		ratingvalue = new int[0];
	[SerializeField]
	private int[]		allvalue = new int[0];
	/// <summary>
	/// firstvalue is an int here, while the field of the same name in gearWeaponData is a float.
	/// Code that handles both record types cannot read it through one int path.
	/// </summary>
	[SerializeField]
	private int		firstvalue;
	[SerializeField]
	private int[]		firstpercent = new int[0];
	[SerializeField]
	private int		secondvalue;
	[SerializeField]
	private int		secondpercent;

	[SerializeField]
	private int		plustype1;
	[SerializeField]
	private int[]		plusvalue1 = new int[0];
	[SerializeField]
	private int		minustype1;
	[SerializeField]
	private int[]		minusvalue1 = new int[0];

	[SerializeField]
	private int		plustype2;
	[SerializeField]
	private int[]		plusvalue2 = new int[0];
	[SerializeField]
	private int		minustype2;
	[SerializeField]
	private int[]		minusvalue2 = new int[0];

	[SerializeField]
	private int		plustype3;
	[SerializeField]
	private int[]		plusvalue3 = new int[0];
	[SerializeField]
	private int		minustype3;
	[SerializeField]
	private int[]		minusvalue3 = new int[0];

	/// <summary>
	/// Five metidx/metvalue array pairs follow. Nothing in this class keeps a metidxN array the
	/// same length as its metvalueN array, so a loop reading both side by side must stop at the
	/// shorter one.
	/// </summary>
	[SerializeField]
	private int[]		metidx1 = new int[0];
	[SerializeField]
	private int[]		metvalue1 = new int[0];

	[SerializeField]
	private int[]		metidx2 = new int[0];
	[SerializeField]
	private int[]		metvalue2 = new int[0];

	[SerializeField]
	private int[]		metidx3 = new int[0];
	[SerializeField]
	private int[]		metvalue3 = new int[0];

	[SerializeField]
	private int[]		metidx4 = new int[0];
	[SerializeField]
	private int[]		metvalue4 = new int[0];

	[SerializeField]
	private int[]		metidx5 = new int[0];
	[SerializeField]
	private int[]		metvalue5 = new int[0];

	[SerializeField]
	private int[]		buymoney = new int[0];


	/// <summary>
	/// Getters hand out the stored field itself, so writing an element of an array returned here
	/// changes this record. A setter also accepts null, and later gets return that null.
	/// </summary>
	public int Idx { get { return idx; } set { idx = value; } }
	public string Name { get { return name; } set { name = value; } }
	public int Job { get { return job; } set { job = value; } }
	public int Group { get { return group; } set { group = value; } }
	public string Desc { get { return desc; } set { desc = value; } }
	public int[] Ratingvalue { get { return ratingvalue; } set { ratingvalue = value; } }
	public int[] Allvalue { get { return allvalue; } set { allvalue = value; } }
	public int Firstvalue { get { return firstvalue; } set { firstvalue = value; } }
	public int[] Firstpercent { get { return firstpercent; } set { firstpercent = value; } }
	public int Secondvalue { get { return secondvalue; } set { secondvalue = value; } }
	public int Secondpercent { get { return secondpercent; } set { secondpercent = value; } }
	public int Plustype1 { get { return plustype1; } set { plustype1 = value; } }
	public int[] Plusvalue1 { get { return plusvalue1; } set { plusvalue1 = value; } }
	public int Minustype1 { get { return minustype1; } set { minustype1 = value; } }
	public int[] Minusvalue1 { get { return minusvalue1; } set { minusvalue1 = value; } }
	public int Plustype2 { get { return plustype2; } set { plustype2 = value; } }
	public int[] Plusvalue2 { get { return plusvalue2; } set { plusvalue2 = value; } }
	public int Minustype2 { get { return minustype2; } set { minustype2 = value; } }
	public int[] Minusvalue2 { get { return minusvalue2; } set { minusvalue2 = value; } }
	public int Plustype3 { get { return plustype3; } set { plustype3 = value; } }
	public int[] Plusvalue3 { get { return plusvalue3; } set { plusvalue3 = value; } }
	public int Minustype3 { get { return minustype3; } set { minustype3 = value; } }
	public int[] Minusvalue3 { get { return minusvalue3; } set { minusvalue3 = value; } }
	public int[] Metidx1 { get { return metidx1; } set { metidx1 = value; } }
	public int[] Metvalue1 { get { return metvalue1; } set { metvalue1 = value; } }
	public int[] Metidx2 { get { return metidx2; } set { metidx2 = value; } }
	public int[] Metvalue2 { get { return metvalue2; } set { metvalue2 = value; } }
	public int[] Metidx3 { get { return metidx3; } set { metidx3 = value; } }
	public int[] Metvalue3 { get { return metvalue3; } set { metvalue3 = value; } }
	public int[] Metidx4 { get { return metidx4; } set { metidx4 = value; } }
	public int[] Metvalue4 { get { return metvalue4; } set { metvalue4 = value; } }
	public int[] Metidx5 { get { return metidx5; } set { metidx5 = value; } }
	public int[] Metvalue5 { get { return metvalue5; } set { metvalue5 = value; } }
	public int[] Buymoney { get { return buymoney; } set { buymoney = value; } }
}
