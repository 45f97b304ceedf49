/*
 * Asset storing missionData rows in dataArray; a null array is swapped for an empty one in
 * OnEnable.
 */
using UnityEngine;

[System.Serializable]
public class mission : ScriptableObject
{
	[SerializeField, HideInInspector]
	public string	SheetName = string.Empty;
	[SerializeField, HideInInspector]
	public string	WorksheetName = string.Empty;

	public missionData[] dataArray;

	void OnEnable()
	{
		if (dataArray == null) 
			dataArray = new missionData[0];
	}
}
