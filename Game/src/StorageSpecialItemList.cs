/*
 * Special item storage row that opens the shop popup when clicked.
 */
using UnityEngine;
using CodeStage.AntiCheat.ObscuredTypes;
using UnityEngine.UI;


public class StorageSpecialItemList : MonoBehaviour 
{
	public	ObscuredInt	Index;
	public	ObscuredInt	SubIndex;
	public	Image		Icon;
	public 	Image 		Precent;
	public	Text		Stage;
	public 	Text		Count;

	public void OnClick()
	{
		GameManager.getInstance ().UiClickSoundPlay ();
		// hasStage mirrors whether the Precent image is active, and goes to the popup with a fixed
		// 1 and null.
		bool hasStage = false;
		
		if (Precent.gameObject.activeSelf) 
		{
			hasStage = true;	
		}
		
		GameManager.getInstance().mShopPop.PopupShow(1, Index, SubIndex, null, hasStage);
	}
}
