using UnityEngine;
using UnityEngine.UI;

/** 유저 장비 정보 상세(이미 보유한 장비 정보)의 장비 리스트 클래스 */
public class DetailInventoryList : MonoBehaviour
{
    public int index;
    public Image icon;
    public Text count;

    /// <summary>
    /// Opens the owned-equipment detail popup for this row's index.
    /// </summary>
    public void Click()
    {
        GameManager.getInstance().UiClickSoundPlay();
        GameManager.getInstance().mMetDetailPop.PopupShow(index);
    }
}
