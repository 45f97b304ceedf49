/*
 * Holds one mission row: idx, title and contents; a string valuefirst; three int clear fields;
 * five speach strings with a speachcount; and a tip. All are exposed through unchecked get/set
 * properties.
 */
using UnityEngine;

[System.Serializable]
public class missionData
{
	[SerializeField]
	private int		idx;
	[SerializeField]
	private string		title;
	[SerializeField]
	private string		contents;
	/// <summary>
	/// valuefirst is stored as a string, so any numeric use of it needs parsing by the caller.
	/// </summary>
	[SerializeField]
	private string		valuefirst;
	[SerializeField]
	private int		clearidx;
	[SerializeField]
	private int		clearcount;
	[SerializeField]
	private int		cleartype;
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
	/// <summary>
	/// speachcount is independent of the five speach fields; setting it neither fills nor clears
	/// any of them. A loop bounded by it must still not go past five.
	/// </summary>
	[SerializeField]
	private int		speachcount;
	[SerializeField]
	private string		tip;


	public int Idx { get { return idx; } set { idx = value; } }
	public string Title { get { return title; } set { title = value; } }
	public string Contents { get { return contents; } set { contents = value; } }
	public string Valuefirst { get { return valuefirst; } set { valuefirst = value; } }
	public int Clearidx { get { return clearidx; } set { clearidx = value; } }
	public int Clearcount { get { return clearcount; } set { clearcount = value; } }
	public int Cleartype { get { return cleartype; } set { cleartype = value; } }
	public string Speach1 { get { return speach1; } set { speach1 = value; } }
	public string Speach2 { get { return speach2; } set { speach2 = value; } }
	public string Speach3 { get { return speach3; } set { speach3 = value; } }
	public string Speach4 { get { return speach4; } set { speach4 = value; } }
	public string Speach5 { get { return speach5; } set { speach5 = value; } }
	public int Speachcount { get { return speachcount; } set { speachcount = value; } }
	public string Tip { get { return tip; } set { tip = value; } }
}
