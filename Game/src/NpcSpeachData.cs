/*
 * Holds one npcSpeach row: an idx and title, the three ints count, npcidx and percent, and ten
 * speach strings. Each field sits behind a property that stores and returns values unchanged.
 */
using UnityEngine;

[System.Serializable]
public class npcSpeachData
{
	[SerializeField]
	private int		idx;
	[SerializeField]
	private string		title;
	/// <summary>
	/// count is stored separately from the ten speach fields. Nothing keeps it within 0..10 or in
	/// step with which strings are set.
	/// </summary>
	[SerializeField]
	private int		count;
	[SerializeField]
	private int		npcidx;
	/// <summary>
	/// percent is a raw int with no range check, so values outside 0..100 are stored exactly as
	/// given.
	/// </summary>
	[SerializeField]
	private int		percent;
	/// <summary>
	/// The speach strings are individual fields, so selecting the Nth one needs an explicit
	/// mapping. On a record built in code, unset ones are null.
	/// </summary>
	[SerializeField]
	private string		speach1;
	[SerializeField]
	private string		speach2;
	[SerializeField]
	private string		speach3;
	[SerializeField]
	private string		speach4;
	[SerializeField]
	private string		speach5;
	[SerializeField]
	private string		speach6;
	[SerializeField]
	private string		speach7;
	[SerializeField]
	private string		speach8;
	[SerializeField]
	private string		speach9;
	[SerializeField]
	private string		speach10;


	public int Idx { get { return idx; } set { idx = value; } }
	public string Title { get { return title; } set { title = value; } }
	public int Count { get { return count; } set { count = value; } }
	public int Npcidx { get { return npcidx; } set { npcidx = value; } }
	public int Percent { get { return percent; } set { percent = value; } }
	public string Speach1 { get { return speach1; } set { speach1 = value; } }
	public string Speach2 { get { return speach2; } set { speach2 = value; } }
	public string Speach3 { get { return speach3; } set { speach3 = value; } }
	public string Speach4 { get { return speach4; } set { speach4 = value; } }
	public string Speach5 { get { return speach5; } set { speach5 = value; } }
	public string Speach6 { get { return speach6; } set { speach6 = value; } }
	public string Speach7 { get { return speach7; } set { speach7 = value; } }
	public string Speach8 { get { return speach8; } set { speach8 = value; } }
	public string Speach9 { get { return speach9; } set { speach9 = value; } }
	public string Speach10 { get { return speach10; } set { speach10 = value; } }
}
