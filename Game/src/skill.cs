/*
 * ScriptableObject asset of skillData rows. OnEnable swaps a null dataArray for an empty array.
 */
using UnityEngine;

[System.Serializable]
public class skill : ScriptableObject {
	public skillData[] dataArray;
	[HideInInspector]
	[SerializeField]
	public string SheetName = string.Empty;
	[HideInInspector]
	[SerializeField]
	public string WorksheetName = string.Empty;

	private void OnEnable() {
		if( dataArray == null ) {
			dataArray = new skillData[0];
		}
	}
}
