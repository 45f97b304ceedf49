/*
 * ScriptableObject asset of raidData rows. OnEnable swaps a null dataArray for an empty array, so
 * callers can iterate it directly.
 */
using UnityEngine;

[System.Serializable]
public class raid : ScriptableObject {
	public raidData[] dataArray;
	[HideInInspector]
	[SerializeField]
	public string SheetName = string.Empty;
	[HideInInspector]
	[SerializeField]
	public string WorksheetName = string.Empty;

	private void OnEnable() {
		if( dataArray == null ) {
			dataArray = new raidData[0];
		}
	}
}
