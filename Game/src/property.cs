/*
 * ScriptableObject asset of propertyData rows with hidden sheet names. OnEnable replaces a null
 * dataArray with an empty one.
 */
using UnityEngine;

[System.Serializable]
public class property : ScriptableObject {
	public propertyData[] dataArray;
	[HideInInspector]
	[SerializeField]
	public string SheetName = string.Empty;
	[HideInInspector]
	[SerializeField]
	public string WorksheetName = string.Empty;

	private void OnEnable() {
		if( dataArray == null ) {
			dataArray = new propertyData[0];
		}
	}
}
