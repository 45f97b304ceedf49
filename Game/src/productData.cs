/*
 * One serializable production row. It holds an index, title and description, a type and level, a
 * linked building index and name, and a float time. It also holds money, cash and ele counts, plus
 * three integer arrays. Unity serializes only the private fields by name, so renaming a field
 * loses stored data, while the properties are plain pass-throughs.
 */
using UnityEngine;

[System.Serializable]
public class productData {
	[SerializeField]
	private int idx;
	[SerializeField]
	private string title;
	[SerializeField]
	private int type;
	[SerializeField]
	private int level;
	[SerializeField]
	private string desc;
	[SerializeField]
	private int buildidx;
	[SerializeField]
	private string buildname;
	/// <summary>
	/// time is the only float among the scalar fields; the rest are ints.
	/// </summary>
	[SerializeField]
	private float time;
	[SerializeField]
	private int firstvalue;
	[SerializeField]
	private int usemoney;
	[SerializeField]
	private int needcashcount;
	[SerializeField]
	private int cashcompletecount;
	[SerializeField]
	private int needelecount;
	[SerializeField]
	private int elecompletecount;

	/// <summary>
	/// These arrays start empty when a row is constructed, so a fresh row returns a zero-length
	/// array rather than null. Setting a property to null replaces that.
	/// </summary>
	[SerializeField]
	private int[] needmetidx = {};
	[SerializeField]
	private int[] needmetcount = {};
	[SerializeField]
	private int[] completecount = {};

	public int Idx
	{
		get { return this.idx; }
		set { this.idx = value; }
	}

	public string Title
	{
		get { return this.title; }
		set { this.title = value; }
	}

	public int Type
	{
		get { return this.type; }
		set { this.type = value; }
	}

	public int Level
	{
		get { return this.level; }
		set { this.level = value; }
	}

	public string Desc
	{
		get { return this.desc; }
		set { this.desc = value; }
	}

	public int Buildidx
	{
		get { return this.buildidx; }
		set { this.buildidx = value; }
	}

	public string Buildname
	{
		get { return this.buildname; }
		set { this.buildname = value; }
	}

	public float Time
	{
		get { return this.time; }
		set { this.time = value; }
	}

	public int Firstvalue
	{
		get { return this.firstvalue; }
		set { this.firstvalue = value; }
	}

	public int Usemoney
	{
		get { return this.usemoney; }
		set { this.usemoney = value; }
	}

	/// <summary>
	/// Each array getter returns the stored array itself, so writing to its elements changes this
	/// row directly.
	/// </summary>
	public int[] Needmetidx
	{
		get { return this.needmetidx; }
		set { this.needmetidx = value; }
	}

	public int[] Needmetcount
	{
		get { return this.needmetcount; }
		set { this.needmetcount = value; }
	}

	public int[] Completecount
	{
		get { return this.completecount; }
		set { this.completecount = value; }
	}

	public int Needcashcount
	{
		get { return this.needcashcount; }
		set { this.needcashcount = value; }
	}

	public int Cashcompletecount
	{
		get { return this.cashcompletecount; }
		set { this.cashcompletecount = value; }
	}

	public int Needelecount
	{
		get { return this.needelecount; }
		set { this.needelecount = value; }
	}

	public int Elecompletecount
	{
		get { return this.elecompletecount; }
		set { this.elecompletecount = value; }
	}
}
