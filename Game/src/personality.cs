/*
 * ScriptableObject asset holding personalityData rows plus hidden sheet and worksheet names.
 * OnEnable replaces a null dataArray with an empty one.
 */
using UnityEngine;

[System.Serializable]
public class personality : ScriptableObject {
	public personalityData[] dataArray;
	[HideInInspector]
	[SerializeField]
	public string SheetName = string.Empty;
	[HideInInspector]
	[SerializeField]
	public string WorksheetName = string.Empty;

	private void OnEnable() {
		if( dataArray == null ) {
			dataArray = new personalityData[0];
		}
	}
}
