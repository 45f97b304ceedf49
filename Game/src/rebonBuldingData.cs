/*
 * Serializable row with an index, title, two description strings, and two integer arrays, time and
 * needcash, that start empty when a row is constructed.
 */
using UnityEngine;

[System.Serializable]
public class rebonBuldingData {
	[SerializeField]
	private int idx;
	[SerializeField]
	private string title;
	[SerializeField]
	private string desc;
	[SerializeField]
	private string subdesc;

	[SerializeField]
	private int[] time = {};
	[SerializeField]
	private int[] needcash = {};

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

	public string Desc
	{
		get { return this.desc; }
		set { this.desc = value; }
	}

	public string Subdesc
	{
		get { return this.subdesc; }
		set { this.subdesc = value; }
	}

	/// <summary>
	/// The array getters return the stored arrays themselves, so element writes change this row.
	/// </summary>
	public int[] Time
	{
		get { return this.time; }
		set { this.time = value; }
	}

	public int[] Needcash
	{
		get { return this.needcash; }
		set { this.needcash = value; }
	}
}
