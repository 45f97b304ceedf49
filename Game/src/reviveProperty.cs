/*
 * ScriptableObject asset of revivePropertyData rows. OnEnable makes dataArray an empty array
 * rather than null once enabled.
 */
using UnityEngine;

[System.Serializable]
public class reviveProperty : ScriptableObject {
	public revivePropertyData[] dataArray;
	[HideInInspector]
	[SerializeField]
	public string SheetName = string.Empty;
	[HideInInspector]
	[SerializeField]
	public string WorksheetName = string.Empty;

	private void OnEnable() {
		if( dataArray == null ) {
			dataArray = new revivePropertyData[0];
		}
	}
}
