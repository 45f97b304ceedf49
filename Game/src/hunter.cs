/*
 * Asset keeping hunterData rows in dataArray, which OnEnable sets to empty when null.
 */
using UnityEngine;

[System.Serializable]
public class hunter : ScriptableObject
{
	[SerializeField, HideInInspector]
	public string	SheetName = string.Empty;
	[SerializeField, HideInInspector]
	public string	WorksheetName = string.Empty;

	public hunterData[] dataArray;

	void OnEnable()
	{
		if (dataArray == null) 
			dataArray = new hunterData[0];
	}
}
