/*
 * Reports a finished production: PopupShow closes mProductCreatePop if it is active in the
 * hierarchy, writes the product title and count into desc and shows this popup.
 */
using UnityEngine;
using UnityEngine.UI;

public class PreductCreateCompletePop : MonoBehaviour {

    public Text desc;

    public void PopupClose()
    {
        GameManager.getInstance().UiClickSoundPlay();
        this.gameObject.SetActive(false);
    }

    public void PopupShow(string productTitle, int count)
    {
        if (GameManager.getInstance().mProductCreatePop.gameObject.activeInHierarchy)
        {
            GameManager.getInstance().mProductCreatePop.PopupClose();
        }

        // E.g. title X and count 3 give "X 3" followed by the produced message, split over two
        // lines.
        desc.text = productTitle + " " + count + "개를\n생산 하였습니다.";
        this.gameObject.SetActive(true);
    }
}
