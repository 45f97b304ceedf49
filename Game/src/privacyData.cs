/*
 * Serializable row pairing a privacy string with a use string, both read and written through plain
 * properties.
 */
using UnityEngine;

[System.Serializable]
public class privacyData {
	[SerializeField]
	private string privacy;
	[SerializeField]
	private string use;

	public string Privacy
	{
		get { return this.privacy; }
		set { this.privacy = value; }
	}

	public string Use
	{
		get { return this.use; }
		set { this.use = value; }
	}
}
