/*
 * Storage row for one gear item; a click plays the click sound and opens the gear detail popup.
 */
using UnityEngine;
using UnityEngine.UI;
using CodeStage.AntiCheat.ObscuredTypes;

public class StorageGearList : MonoBehaviour 
{
	public int 			gearInventoryType;
	public int 			gearIndex;
	public int 			inventoryIndex;

	public Text			level;
	public Text			itemEnable;
	public Image		itemImage;
    public Image        itemBorderImage;
    public Image        itemEffectImage;
	public GameObject	newObj;
	public GameObject[]	star;

	public void Onclick()
	{
        GameManager.getInstance ().UiClickSoundPlay ();
		
		// Passes gear type, gear index and inventory slot, with both trailing flags fixed to
		// false.
		GameManager.getInstance ().mUserGearDetailPop.PopupShow (gearInventoryType, gearIndex, inventoryIndex, false, false);
	}
}
