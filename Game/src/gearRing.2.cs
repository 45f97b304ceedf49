/*
 * Asset holding gearRingData rows in dataArray, replaced by an empty array on enable if null.
 */
using UnityEngine;

[System.Serializable]
public class gearRing : ScriptableObject
{
	[SerializeField, HideInInspector]
	public string	SheetName = string.Empty;
	[SerializeField, HideInInspector]
	public string	WorksheetName = string.Empty;

	public gearRingData[] dataArray;

	void OnEnable()
	{
		if (dataArray == null) 
			dataArray = new gearRingData[0];
	}
}
