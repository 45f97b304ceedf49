/*
 * ScriptableObject asset of rebonBuldingData rows with hidden sheet names. OnEnable replaces a
 * null dataArray with an empty one.
 */
using UnityEngine;

[System.Serializable]
public class rebonBulding : ScriptableObject {
	public rebonBuldingData[] dataArray;
	[HideInInspector]
	[SerializeField]
	public string SheetName = string.Empty;
	[HideInInspector]
	[SerializeField]
	public string WorksheetName = string.Empty;

	private void OnEnable() {
		if( dataArray == null ) {
			dataArray = new rebonBuldingData[0];
		}
	}
}
