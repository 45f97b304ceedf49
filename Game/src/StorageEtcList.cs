/*
 * Storage row whose click plays the click sound and opens the consum detail popup with mIndex,
 * mLevel and a fixed 1.
 */
using UnityEngine;
using UnityEngine.UI;

public class StorageEtcList : MonoBehaviour 
{
	public int			mIndex;
	public int			mLevel;
	public Text			count;
	public Text			level;
	public Image		itemImage;
	public GameObject	newObj;
	public Text			enable;

	public void Onclick()
	{
		GameManager.getInstance ().UiClickSoundPlay ();

		GameManager.getInstance ().mUserConsumDetailPop.PopupShow (mIndex, mLevel,1);
	}
}
