/*
 * Each row in the refining popup's material list plays the click sound and opens the
 * consume-create popup for its index and level.
 */
using UnityEngine;
using UnityEngine.UI;

/** 제련 팝업의 재료 리스트 클래스 */
public class ConsumCreateList : MonoBehaviour
{
    public Image icon;
    public Text level;
    public Text title;
    public int mIndex;
    public int mLevel;

    public void Onclick()
    {
        GameManager.getInstance().UiClickSoundPlay();
        GameManager.getInstance().mConsumCreatePop.PopupShow(mIndex, mLevel);
    }
}
