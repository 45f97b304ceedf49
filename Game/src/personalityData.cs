using UnityEngine;

/// <summary>
/// One personality row. keepvalue is the trait's strength in percent, which StatusData and the
/// hunter controllers read through AdminPersonalityData.value.
/// </summary>
[System.Serializable]
public class personalityData {
	[SerializeField]
	private int idx;
	[SerializeField]
	private string name;
	[SerializeField]
	private string desc;
	[SerializeField]
	private int keepvalue;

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

	public int Keepvalue
	{
		get { return this.keepvalue; }
		set { this.keepvalue = value; }
	}
}
