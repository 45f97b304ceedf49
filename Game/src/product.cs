/*
 * ScriptableObject asset of productData rows. OnEnable makes dataArray an empty array instead of
 * null once the asset is enabled.
 */
using UnityEngine;

[System.Serializable]
public class product : ScriptableObject {
	public productData[] dataArray;
	[HideInInspector]
	[SerializeField]
	public string SheetName = string.Empty;
	[HideInInspector]
	[SerializeField]
	public string WorksheetName = string.Empty;

	private void OnEnable() {
		if( dataArray == null ) {
			dataArray = new productData[0];
		}
	}
}
