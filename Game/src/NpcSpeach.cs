/*
 * Asset holding npcSpeachData rows in dataArray; OnEnable turns a null array into an empty one so
 * loops can run.
 */
using UnityEngine;

[System.Serializable]
public class npcSpeach : ScriptableObject
{
	[SerializeField, HideInInspector]
	public string	SheetName = string.Empty;
	[SerializeField, HideInInspector]
	public string	WorksheetName = string.Empty;

	public npcSpeachData[] dataArray;

	void OnEnable()
	{
		if (dataArray == null) 
			dataArray = new npcSpeachData[0];
	}
}
