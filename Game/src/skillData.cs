/*
 * One serializable skill row: an index, a name, job as an int, short and detailed descriptions, a
 * max level and a float cooldown, plus six arrays of mixed float and int types.
 */
using UnityEngine;

[System.Serializable]
public class skillData {
	[SerializeField]
	private int idx;
	[SerializeField]
	private string name;
	[SerializeField]
	private int job;
	[SerializeField]
	private string desc;
	[SerializeField]
	private string detaildesc;
	/// <summary>
	/// maxlevel is not checked against the array lengths anywhere in this class.
	/// </summary>
	[SerializeField]
	private int maxlevel;
	/// <summary>
	/// cooltime is the only float scalar here.
	/// </summary>
	[SerializeField]
	private float cooltime;

	/// <summary>
	/// keeptime and valuetime are float arrays, while keepvalue, valuecount, studylevel and
	/// studymoney are int. All of them start empty on construction.
	/// </summary>
	[SerializeField]
	private float[] keeptime = {};
	[SerializeField]
	private int[] keepvalue = {};
	[SerializeField]
	private float[] valuetime = {};
	[SerializeField]
	private int[] valuecount = {};
	[SerializeField]
	private int[] studylevel = {};
	[SerializeField]
	private int[] studymoney = {};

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

	public int Job
	{
		get { return this.job; }
		set { this.job = value; }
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

	public float Cooltime
	{
		get { return this.cooltime; }
		set { this.cooltime = value; }
	}

	/// <summary>
	/// Array getters return the stored arrays themselves, so element edits change this row.
	/// </summary>
	public float[] Keeptime
	{
		get { return this.keeptime; }
		set { this.keeptime = value; }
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

	public int[] Valuecount
	{
		get { return this.valuecount; }
		set { this.valuecount = value; }
	}

	public int[] Studylevel
	{
		get { return this.studylevel; }
		set { this.studylevel = value; }
	}

	public int[] Studymoney
	{
		get { return this.studymoney; }
		set { this.studymoney = value; }
	}
}
