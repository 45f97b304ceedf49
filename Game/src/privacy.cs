/*
 * ScriptableObject asset of privacyData rows. OnEnable turns a null dataArray into an empty array,
 * so callers can loop without checking.
 */
using UnityEngine;

[System.Serializable]
public class privacy : ScriptableObject {
	public privacyData[] dataArray;
	[HideInInspector]
	[SerializeField]
	public string SheetName = string.Empty;
	[HideInInspector]
	[SerializeField]
	public string WorksheetName = string.Empty;

	private void OnEnable() {
		if( dataArray == null ) {
			dataArray = new privacyData[0];
		}
	}
}
