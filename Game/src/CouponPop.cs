/*
 * Drives a coupon popup that closes other menus before it opens, and hides again when closed. On
 * use, one exact input posts a backend value to chat, and any other input hides the popup and
 * shows a two-second toast.
 */
using UnityEngine;
using UnityEngine.UI;

public class CouponPop : MonoBehaviour
{

    public Text InputText;


    public void PopupClose()
    {
        GameManager.getInstance().UiClickSoundPlay();
        this.gameObject.SetActive(false);
    }

    public void PopupShow()
    {
        GameManager.getInstance().MenuAllClose();
        this.gameObject.SetActive(true);
        GameManager.getInstance().UiClickSoundPlay();
    }

    public void UseClick()
    {
        GameManager.getInstance().UiClickSoundPlay();
        // The match is exact and case-sensitive on the whole text, so empty or other input goes to
        // the else branch.
        if (InputText.text.Equals("DEBUG_COUPON_CODE_PLACEHOLDER"))
        {
            GameManager.getInstance().mChattingInfo.InsertChat(BackEnd.Backend.Utils.GetGoogleHash());
        }
        else
        {
            this.gameObject.SetActive(false);
            GameManager.getInstance().mToastMsg.Show("현재 쿠폰기능은 추후 업데이트 예정입니다.", 2f);
        }
    }

}
