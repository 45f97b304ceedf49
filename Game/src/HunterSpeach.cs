/*
 * Asset keeping hunterSpeachData rows in dataArray; a null array becomes an empty one in OnEnable.
 */
using UnityEngine;

[System.Serializable]
public class hunterSpeach : ScriptableObject
{
	[SerializeField, HideInInspector]
	public string	SheetName = string.Empty;
	[SerializeField, HideInInspector]
	public string	WorksheetName = string.Empty;

	public hunterSpeachData[] dataArray;

	void OnEnable()
	{
		if (dataArray == null) 
			dataArray = new hunterSpeachData[0];
	}
}
