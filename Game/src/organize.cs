/*
 * Asset holding organizeData rows in dataArray, which OnEnable replaces with an empty array if
 * null.
 */
using UnityEngine;

[System.Serializable]
public class organize : ScriptableObject
{
	[SerializeField, HideInInspector]
	public string	SheetName = string.Empty;
	[SerializeField, HideInInspector]
	public string	WorksheetName = string.Empty;

	public organizeData[] dataArray;

	void OnEnable()
	{
		if (dataArray == null) 
			dataArray = new organizeData[0];
	}
}
