/*
 * Holds one met row: an idx, a name and six int fields (price, convert, compose, parentindex,
 * rating, level). Each is read and written through a property that keeps the value unchanged.
 */
using UnityEngine;

[System.Serializable]
public class metData
{
	[SerializeField]
	private int		idx;
	[SerializeField]
	private string		name;
	[SerializeField]
	private int		price;
	[SerializeField]
	private int		convert;
	[SerializeField]
	private int		compose;
	/// <summary>
	/// parentindex is a plain int; nothing here checks that it equals the idx of another row.
	/// </summary>
	[SerializeField]
	private int		parentindex;
	[SerializeField]
	private int		rating;
	[SerializeField]
	private int		level;


	public int Idx { get { return idx; } set { idx = value; } }
	public string Name { get { return name; } set { name = value; } }
	public int Price { get { return price; } set { price = value; } }
	public int Convert { get { return convert; } set { convert = value; } }
	public int Compose { get { return compose; } set { compose = value; } }
	public int Parentindex { get { return parentindex; } set { parentindex = value; } }
	public int Rating { get { return rating; } set { rating = value; } }
	public int Level { get { return level; } set { level = value; } }
}
