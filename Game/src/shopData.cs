/*
 * One serializable shop row: an index, category and subcategory, name and contents text, a price
 * index and price, and a count. It also has an order value, a duplicate index and count, visible
 * stored as an int, and three string arrays.
 */
using UnityEngine;

[System.Serializable]
public class shopData {
	[SerializeField]
	private int idx;
	[SerializeField]
	private int category;
	[SerializeField]
	private int subcategory;
	[SerializeField]
	private string name;
	[SerializeField]
	private string contents;
	/// <summary>
	/// priceidx and price are separate ints; this class does not relate them.
	/// </summary>
	[SerializeField]
	private int priceidx;
	[SerializeField]
	private int price;
	[SerializeField]
	private int count;
	[SerializeField]
	private int order;
	[SerializeField]
	private int duplicateidx;
	[SerializeField]
	private int duplicatecount;
	/// <summary>
	/// visible is an int, not a bool, so any integer can be stored in it.
	/// </summary>
	[SerializeField]
	private int visible;

	/// <summary>
	/// The value arrays hold strings, unlike the int arrays in the other rows, and start empty when
	/// a row is constructed.
	/// </summary>
	[SerializeField]
	private string[] valuefirst = {};
	[SerializeField]
	private string[] valuesecond = {};
	[SerializeField]
	private string[] valuethird = {};

	public int Idx
	{
		get { return this.idx; }
		set { this.idx = value; }
	}

	public int Category
	{
		get { return this.category; }
		set { this.category = value; }
	}

	public int Subcategory
	{
		get { return this.subcategory; }
		set { this.subcategory = value; }
	}

	public string Name
	{
		get { return this.name; }
		set { this.name = value; }
	}

	public string Contents
	{
		get { return this.contents; }
		set { this.contents = value; }
	}

	/// <summary>
	/// These getters return the stored arrays themselves, so writing an element changes this row.
	/// </summary>
	public string[] Valuefirst
	{
		get { return this.valuefirst; }
		set { this.valuefirst = value; }
	}

	public string[] Valuesecond
	{
		get { return this.valuesecond; }
		set { this.valuesecond = value; }
	}

	public string[] Valuethird
	{
		get { return this.valuethird; }
		set { this.valuethird = value; }
	}

	public int Priceidx
	{
		get { return this.priceidx; }
		set { this.priceidx = value; }
	}

	public int Price
	{
		get { return this.price; }
		set { this.price = value; }
	}

	public int Count
	{
		get { return this.count; }
		set { this.count = value; }
	}

	public int Order
	{
		get { return this.order; }
		set { this.order = value; }
	}

	public int Duplicateidx
	{
		get { return this.duplicateidx; }
		set { this.duplicateidx = value; }
	}

	public int Duplicatecount
	{
		get { return this.duplicatecount; }
		set { this.duplicatecount = value; }
	}

	public int Visible
	{
		get { return this.visible; }
		set { this.visible = value; }
	}
}
