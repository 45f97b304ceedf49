/*
 * Storage row whose click plays the click sound and opens the met detail popup for index.
 */
using UnityEngine;
using UnityEngine.UI;

public class StorageMetList : MonoBehaviour 
{
	public int 			index;
	public Text			count;
	public Image		itemImage;
	public GameObject	newObj;

	public void Onclick()
	{
		GameManager.getInstance ().UiClickSoundPlay ();

		GameManager.getInstance ().mMetDetailPop.PopupShow (index);
	}
}
