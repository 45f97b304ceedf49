using UnityEngine;
using UnityEngine.UI;

/** 유저 재료 정보 상세 팝업의 재료 리스트 클래스 */
public class DetailConsumList : MonoBehaviour
{
    public int index;
    public int levelText;
    public Image icon;
    public Text count;
    public Text level;

    /// <summary>
    /// levelText is an int despite its name and is passed to the popup as the level.
    /// </summary>
    public void Click()
    {
        GameManager.getInstance().UiClickSoundPlay();
        GameManager.getInstance().mUserConsumDetailPop.PopupShow(index, levelText);
    }
}
