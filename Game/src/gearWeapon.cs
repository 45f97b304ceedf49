/*
 * Asset storing gearWeaponData rows in dataArray; OnEnable substitutes an empty array when it
 * finds null.
 */
using UnityEngine;

[System.Serializable]
public class gearWeapon : ScriptableObject
{
	[SerializeField, HideInInspector]
	public string	SheetName = string.Empty;
	[SerializeField, HideInInspector]
	public string	WorksheetName = string.Empty;

	public gearWeaponData[] dataArray;

	void OnEnable()
	{
		if (dataArray == null) 
			dataArray = new gearWeaponData[0];
	}
}
