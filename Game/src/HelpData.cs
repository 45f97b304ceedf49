/*
 * One help record: an int idx plus title and contents strings, each behind an unchecked get/set
 * property.
 */
using UnityEngine;

[System.Serializable]
public class helpData
{
	[SerializeField]
	private int		idx;
	[SerializeField]
	private string		title;
	[SerializeField]
	private string		contents;


	public int Idx { get { return idx; } set { idx = value; } }
	public string Title { get { return title; } set { title = value; } }
	public string Contents { get { return contents; } set { contents = value; } }
}
