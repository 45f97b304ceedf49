/*
 * Serializable table row with an index, description text and an integer first value, each read and
 * written through a property over a private serialized field.
 */
using UnityEngine;

[System.Serializable]
public class organizeData {
	[SerializeField]
	private int idx;
	[SerializeField]
	private string desc;
	[SerializeField]
	private int firstvalue;

	public int Idx
	{
		get { return this.idx; }
		set { this.idx = value; }
	}

	public string Desc
	{
		get { return this.desc; }
		set { this.desc = value; }
	}

	public int Firstvalue
	{
		get { return this.firstvalue; }
		set { this.firstvalue = value; }
	}
}
