/*
 * Defines the gearProperty asset, which holds gearPropertyData rows of an int idx and three
 * strings, desc, plusunit and minusunit, each a private serialized field behind a plain property;
 * OnEnable replaces a null dataArray with an empty array.
 */
using UnityEngine;
using System.Xml.Serialization;

[System.Serializable]
public class gearProperty : ScriptableObject {
	
	public gearPropertyData[] dataArray;
	
	[HideInInspector][SerializeField]
	public string SheetName = string.Empty;
	
	[HideInInspector][SerializeField]
	public string WorksheetName = string.Empty;
	
	
		void OnEnable(){
			if(dataArray == null)
				dataArray = new gearPropertyData[0];
		}
}

[System.Serializable]
public class gearPropertyData
{
	[SerializeField]
	private int idx;
	
	public int Idx{
		get{ return this.idx;}
		set{this.idx = value;}
	}
	[SerializeField]
	private string desc;
	
	public string Desc{
		get{ return this.desc;}
		set{this.desc = value;}
	}
	/// <summary>
	/// plusunit and minusunit have no initializer, so they start null on a row built in code.
	/// </summary>
	[SerializeField]
	private string plusunit;
	
	public string Plusunit{
		get{ return this.plusunit;}
		set{this.plusunit = value;}
	}
	[SerializeField]
	private string minusunit;
	
	public string Minusunit{
		get{ return this.minusunit;}
		set{this.minusunit = value;}
	}
	
}
