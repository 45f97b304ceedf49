/*
 * Shows the image and title for one item index. PopupShow stores the index, and Init reads both
 * values at that index from GameManager.GetMetImage and DataManager.mAdminItemData before the
 * popup is activated.
 */
using UnityEngine;
using UnityEngine.UI;

public class MetDetailPop : MonoBehaviour {

    /// <summary>
    /// Index of the item shown; set by PopupShow before Init reads it.
    /// </summary>
    public int mIndex = 0;

    public Image image;
    public Text title;
    
    public void PopupClose()
    {
        GameManager.getInstance().UiClickSoundPlay();
        gameObject.SetActive(false);
    }

    public void PopupShow(int index)
    {
        mIndex = index;

        Init();

        gameObject.SetActive(true);
    }

    private void Init()
    {
        image.sprite = GameManager.getInstance().GetMetImage(mIndex);

        title.text = DataManager.getInstance().mAdminItemData[mIndex].title;
    }
}
