/*
 * Asset holding metData rows in dataArray, with OnEnable turning a null array into an empty one.
 */
using UnityEngine;

[System.Serializable]
public class met : ScriptableObject
{
	[SerializeField, HideInInspector]
	public string	SheetName = string.Empty;
	[SerializeField, HideInInspector]
	public string	WorksheetName = string.Empty;

	public metData[] dataArray;

	void OnEnable()
	{
		if (dataArray == null) 
			dataArray = new metData[0];
	}
}
