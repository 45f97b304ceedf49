/*
 * One serializable speech row: an index, a contents string, an NPC line, and a hunter reply with a
 * separate hunter refusal line. Unity stores the private fields, and the public properties only
 * read and write them.
 */
using UnityEngine;

[System.Serializable]
public class patternSpeachData {
	[SerializeField]
	private int idx;
	[SerializeField]
	private string contents;
	[SerializeField]
	private string npcspeach;
	[SerializeField]
	private string hunterspeach;
	[SerializeField]
	private string hunterspeachdeny;

	public int Idx
	{
		get { return this.idx; }
		set { this.idx = value; }
	}

	public string Contents
	{
		get { return this.contents; }
		set { this.contents = value; }
	}

	public string Npcspeach
	{
		get { return this.npcspeach; }
		set { this.npcspeach = value; }
	}

	public string Hunterspeach
	{
		get { return this.hunterspeach; }
		set { this.hunterspeach = value; }
	}

	public string Hunterspeachdeny
	{
		get { return this.hunterspeachdeny; }
		set { this.hunterspeachdeny = value; }
	}
}
