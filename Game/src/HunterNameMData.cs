/*
 * One row with an int idx and two strings, eng and kor, exposed through plain get/set properties.
 */
using UnityEngine;

[System.Serializable]
public class hunterNameMData
{
	[SerializeField]
	private int		idx;
	[SerializeField]
	private string		eng;
	[SerializeField]
	private string		kor;


	public int Idx { get { return idx; } set { idx = value; } }
	public string Eng { get { return eng; } set { eng = value; } }
	public string Kor { get { return kor; } set { kor = value; } }
}
