/*
 * ScriptableObject asset of shopData rows. OnEnable replaces a null dataArray with an empty array,
 * so it can be iterated directly.
 */
using UnityEngine;

[System.Serializable]
public class shop : ScriptableObject {
	public shopData[] dataArray;
	[HideInInspector]
	[SerializeField]
	public string SheetName = string.Empty;
	[HideInInspector]
	[SerializeField]
	public string WorksheetName = string.Empty;

	private void OnEnable() {
		if( dataArray == null ) {
			dataArray = new shopData[0];
		}
	}
}
