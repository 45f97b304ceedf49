/*
 * Asset holding an array of gearRingData rows plus two hidden sheet-name strings; OnEnable turns a
 * null array into an empty one.
 */
using UnityEngine;
using System.Xml.Serialization;

[System.Serializable]
public class gearRing : ScriptableObject {
	
	public gearRingData[] dataArray;
	
	[HideInInspector][SerializeField]
	public string SheetName = string.Empty;
	
	[HideInInspector][SerializeField]
	public string WorksheetName = string.Empty;
	
	
		void OnEnable(){
			if(dataArray == null)
				dataArray = new gearRingData[0];
		}
}
