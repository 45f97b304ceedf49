/*
 * Asset holding help rows in dataArray; OnEnable swaps a null array for an empty one.
 */
using UnityEngine;

[System.Serializable]
public class help : ScriptableObject
{
	[SerializeField, HideInInspector]
	public string	SheetName = string.Empty;
	[SerializeField, HideInInspector]
	public string	WorksheetName = string.Empty;

	public helpData[] dataArray;

	void OnEnable()
	{
		if (dataArray == null) 
			dataArray = new helpData[0];
	}
}
