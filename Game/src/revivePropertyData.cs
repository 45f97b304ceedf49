/*
 * Serializable row with an index, name, short and detailed descriptions, a maximum level, and
 * three arrays: int keepvalue, float valuetime and int studypoint.
 */
using UnityEngine;

[System.Serializable]
public class revivePropertyData {
	[SerializeField]
	private int idx;
	[SerializeField]
	private string name;
	[SerializeField]
	private string desc;
	[SerializeField]
	private string detaildesc;
	/// <summary>
	/// maxlevel is stored apart from the arrays, and nothing here checks it against their lengths.
	/// </summary>
	[SerializeField]
	private int maxlevel;

	/// <summary>
	/// Arrays start empty on construction, so a fresh row returns zero-length arrays rather than
	/// null.
	/// </summary>
	[SerializeField]
	private int[] keepvalue = {};
	[SerializeField]
	private float[] valuetime = {};
	[SerializeField]
	private int[] studypoint = {};

	public int Idx
	{
		get { return this.idx; }
		set { this.idx = value; }
	}

	public string Name
	{
		get { return this.name; }
		set { this.name = value; }
	}

	public string Desc
	{
		get { return this.desc; }
		set { this.desc = value; }
	}

	public string Detaildesc
	{
		get { return this.detaildesc; }
		set { this.detaildesc = value; }
	}

	public int Maxlevel
	{
		get { return this.maxlevel; }
		set { this.maxlevel = value; }
	}

	public int[] Keepvalue
	{
		get { return this.keepvalue; }
		set { this.keepvalue = value; }
	}

	public float[] Valuetime
	{
		get { return this.valuetime; }
		set { this.valuetime = value; }
	}

	public int[] Studypoint
	{
		get { return this.studypoint; }
		set { this.studypoint = value; }
	}
}
