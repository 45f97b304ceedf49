/*
 * Holds one hunterSpeach row: an idx, a title, ten separate speach strings and an int expression.
 * Each field sits behind a property that stores and returns it unchanged.
 */
using UnityEngine;

[System.Serializable]
public class hunterSpeachData
{
	[SerializeField]
	private int		idx;
	[SerializeField]
	private string		title;
	/// <summary>
	/// The ten speach fields are distinct strings, not an array, so code picking one by number
	/// needs its own switch or mapping. On an instance built in code, any that were never assigned
	/// are null.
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
	/// <summary>
	/// expression is a plain int with no range check here, so whatever value is assigned is stored
	/// and returned as is.
	/// </summary>
	[SerializeField]
	private int		expression;


	public int Idx { get { return idx; } set { idx = value; } }
	public string Title { get { return title; } set { title = value; } }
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
	public int Expression { get { return expression; } set { expression = value; } }
}
