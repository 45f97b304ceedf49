/*
 * ScriptableObject asset holding patternSpeachData rows. OnEnable swaps a null array for an empty
 * one, so loops over dataArray need no null check.
 */
using UnityEngine;

[System.Serializable]
public class patternSpeach : ScriptableObject {
	public patternSpeachData[] dataArray;
	[HideInInspector]
	[SerializeField]
	public string SheetName = string.Empty;
	[HideInInspector]
	[SerializeField]
	public string WorksheetName = string.Empty;

	private void OnEnable() {
		if( dataArray == null ) {
			dataArray = new patternSpeachData[0];
		}
	}
}
