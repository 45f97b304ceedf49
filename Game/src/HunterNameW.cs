/*
 * Asset storing hunterNameWData rows in dataArray, which OnEnable sets to an empty array whenever
 * it is null.
 */
using UnityEngine;

[System.Serializable]
public class hunterNameW : ScriptableObject
{
	[SerializeField, HideInInspector]
	public string	SheetName = string.Empty;
	[SerializeField, HideInInspector]
	public string	WorksheetName = string.Empty;

	public hunterNameWData[] dataArray;

	void OnEnable()
	{
		if (dataArray == null) 
			dataArray = new hunterNameWData[0];
	}
}
