/*
 * Shows one help topic. PopupShow takes a position in googleHelpData.dataArray and fills the
 * title, text and image from it, so mHelpImage must follow the same order.
 */
using UnityEngine;
using UnityEngine.UI;

public class HelpPop : MonoBehaviour {
    public Text Title;
    public Image HelpImage;
    public Text HelpText;
    #region 팝업 컨트롤
    public void PopupClose()
    {
        GameManager.getInstance().UiClickSoundPlay();
        gameObject.SetActive(false);
    }
    public void PopupShow(int idx)
    {
        gameObject.SetActive(true);
        Title.text = DataManager.getInstance().googleHelpData.dataArray[idx].Title;
        HelpText.text = DataManager.getInstance().googleHelpData.dataArray[idx].Contents;
        HelpImage.sprite = ImageManager.getInstance().mHelpImage[idx];
    }
    #endregion


}
