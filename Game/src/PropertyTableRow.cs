using UnityEngine;

/// <summary>
/// One player property row of the property table: its id, name, display unit and the range its
/// value may take.
/// </summary>
[System.Serializable]
public class propertyData {
	[SerializeField]
	private int idx;
	[SerializeField]
	private string name;
	[SerializeField]
	private string unit;
	[SerializeField]
	private int min;
	[SerializeField]
	private int max;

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

	public string Unit
	{
		get { return this.unit; }
		set { this.unit = value; }
	}

	public int Min
	{
		get { return this.min; }
		set { this.min = value; }
	}

	public int Max
	{
		get { return this.max; }
		set { this.max = value; }
	}
}
