/*
 * Drives the settings popup. Opening it closes other menus, syncs four toggle sprites with stored
 * preferences, and shows the user code and app version. Each toggle handler flips one boolean
 * preference and its sprite, with side effects such as reinitialising music, adding or removing
 * the push device token, or showing a restart warning. Other buttons close the popup and open
 * further popups, external pages or a prefilled support mail. Saving first asks the server through
 * CheckSaveData whether a save may go ahead, and loading needs a non-empty user code.
 */
using UnityEngine;
using UnityEngine.UI;

public class SettingPop : MonoBehaviour
{
    public AIPop aiPop;
    public LicensePop licensePop;


    public Image BackSoundImage, EffectSoundImage, NoticeImage, GraphicImage;
    public Text GraphicText;

    public Sprite ToggleOn, ToggleOff;

    /*[ Text ] */
    public Text UserCode, Version, GoogleLoginText;

    /// <summary>
    /// Closes every other menu first, so this popup opens alone.
    /// </summary>
    public void PopupShow()
    {
        GameManager.getInstance().MenuAllClose();
        this.gameObject.SetActive(true);
        InitToggle();

        var text = new System.Text.StringBuilder();
        text.Append(GameManager.getInstance().mUserData.userCode);
        UserCode.text = text.ToString();
        // The version label is the application version with a v prefix.
        Version.text = "v" + Application.version;
    }

    public void PopupClose()
    {
        GameManager.getInstance().UiClickSoundPlay();
        this.gameObject.SetActive(false);
    }

    public void OnClickBtn01()
    {
        PopupClose();
        Application.OpenURL("http://www.studio.example/evilhunter_privacy.html");
    }

    public void OnCLickBtn02()
    {
        PopupClose();
        Application.OpenURL("http://www.studio.example/evilhunter_terms.html");
    }

    public void InitLanguage()
    {
        GameManager.getInstance().UiClickSoundPlay();
    }

    /// <summary>
    /// Each stored flag is shown inverted: false shows ToggleOn and true shows ToggleOff, so a true
    /// flag records that the option is turned off. For graphics, false gets the high-spec label and
    /// true the low-spec one.
    /// </summary>
    public void InitToggle()
    {
        if (PrefUtility.getPrefBool(PrefData.EDATA_BGM_YN_DATA) == false)
        {
            BackSoundImage.sprite = ToggleOn;
        }
        else
        {
            BackSoundImage.sprite = ToggleOff;
        }

        if (PrefUtility.getPrefBool(PrefData.EDATA_EFM_YN_DATA) == false)
        {
            EffectSoundImage.sprite = ToggleOn;
        }
        else
        {
            EffectSoundImage.sprite = ToggleOff;
        }


        if (PrefUtility.getPrefBool(PrefData.EDATA_NOTICE_YN_DATA) == false)
        {
            NoticeImage.sprite = ToggleOn;
        }
        else
        {
            NoticeImage.sprite = ToggleOff;
        }

        if (PrefUtility.getPrefBool(PrefData.EDATA_GRAPHIC_YN_DATA) == false)
        {
            GraphicImage.sprite = ToggleOn;
            GraphicText.text = "고사양";
        }
        else
        {
            GraphicImage.sprite = ToggleOff;
            GraphicText.text = "저사양";
        }
    }

    /// <summary>
    /// Flips the background-music flag and sprite, then reinitialises music through GameManager so
    /// the change takes effect at once.
    /// </summary>
    public void ClickBgm()
    {
        SoundManager.getInstance().PlayUIClip(ConstantData.UI_PRESS_SOUND);
        if (PrefUtility.getPrefBool(PrefData.EDATA_BGM_YN_DATA) == false)
        {
            PrefUtility.setPrefObj(PrefData.EDATA_BGM_YN_DATA, true);
            BackSoundImage.sprite = ToggleOff;
        }
        else
        {
            PrefUtility.setPrefObj(PrefData.EDATA_BGM_YN_DATA, false);
            BackSoundImage.sprite = ToggleOn;
        }
        GameManager.getInstance().InitBgm();
    }

    /// <summary>
    /// Same flip for sound effects, with no manager refresh afterwards.
    /// </summary>
    public void ClickEfm()
    {
        SoundManager.getInstance().PlayUIClip(ConstantData.UI_PRESS_SOUND);
        if (PrefUtility.getPrefBool(PrefData.EDATA_EFM_YN_DATA) == false)
        {
            PrefUtility.setPrefObj(PrefData.EDATA_EFM_YN_DATA, true);
            EffectSoundImage.sprite = ToggleOff;
        }
        else
        {
            PrefUtility.setPrefObj(PrefData.EDATA_EFM_YN_DATA, false);
            EffectSoundImage.sprite = ToggleOn;
        }
    }

    /// <summary>
    /// Besides flipping the flag, this removes the device token when notifications turn off and
    /// registers it when they turn back on. An exception from either call is caught and ignored, so
    /// the flag, sprite and chat message stay changed.
    /// </summary>
    public void ClickNotice()
    {
        SoundManager.getInstance().PlayUIClip(ConstantData.UI_PRESS_SOUND);

        if (PrefUtility.getPrefBool(PrefData.EDATA_NOTICE_YN_DATA) == false)
        {
            PrefUtility.setPrefObj(PrefData.EDATA_NOTICE_YN_DATA, true);
            NoticeImage.sprite = ToggleOff;
            GameManager.getInstance().mChattingInfo.InsertChat("알림설정 OFF");
            try
            {
                BackEnd.Backend.Android.DeleteDeviceToken();
            }
            catch (System.Exception)
            {
            }

        }
        else
        {
            PrefUtility.setPrefObj(PrefData.EDATA_NOTICE_YN_DATA, false);
            NoticeImage.sprite = ToggleOn;
            GameManager.getInstance().mChattingInfo.InsertChat("알림설정 ON");
            try
            {
                BackEnd.Backend.Android.PutDeviceToken();
            }
            catch (System.Exception)
            {
            }
        }
    }

    /// <summary>
    /// Only the flag, label and a toast change here. Both toasts say a restart is needed, and the
    /// low-spec one also warns about frame drops.
    /// </summary>
    public void ClickGraphic()
    {
        SoundManager.getInstance().PlayUIClip(ConstantData.UI_PRESS_SOUND);

        if (PrefUtility.getPrefBool(PrefData.EDATA_GRAPHIC_YN_DATA) == false)
        {
            PrefUtility.setPrefObj(PrefData.EDATA_GRAPHIC_YN_DATA, true);
            GraphicImage.sprite = ToggleOff;
            GraphicText.text = "저사양";
            GameManager.getInstance().mToastMsg.Show("<color='#EB5050'>게임을 재시작해야\n적용되는 옵션이 있습니다.\n저사양에서는 프레임이 떨어져서\n화면이 끊길수도 있습니다.</color>", 2.0f);
        }
        else
        {
            PrefUtility.setPrefObj(PrefData.EDATA_GRAPHIC_YN_DATA, false);
            GraphicImage.sprite = ToggleOn;
            GraphicText.text = "고사양";
            GameManager.getInstance().mToastMsg.Show("<color='#EB5050'>게임을 재시작해야\n적용되는 옵션이 있습니다.</color>", 2.0f);
        }
    }
    /// <summary>
    /// Requests the save-check endpoint for the current user code and reports through result2. It
    /// reports false only when the reply parses with resultCode 2. It reports true for any other
    /// code, and also when the request result equals Error.
    /// </summary>
    private void CheckSaveData(System.Action<bool> result2)
    {
        string url = ConstantData.SITE + "check_save_data_v2.jsp?id=" + GameManager.getInstance().mUserData.userCode;
        ServerUtility.Request(this, url, (result) =>
        {
            if (!result.Equals("Error"))
            {
                SeldenixLog.Log("서버연동 성공");
                // The reply is trimmed of surrounding whitespace before JSON parsing.
                var Result = JsonUtility.FromJson<GameManager.ServerData>(result.Trim());
                if (Result.resultCode.Equals("2"))
                {
                    result2(false);
                }
                else
                {
                    result2(true);
                }
            }
            else
            {
                SeldenixLog.Log("서버연동 실패");
                result2(true);
            }
        });
    }

    /// <summary>
    /// Saves only when CheckSaveData reports true; on false it shows notice popup 4 instead of
    /// saving.
    /// </summary>
    public void InitJsonSave()
    {
        CheckSaveData((success2) =>
        {
            if (success2)
            {
                GameManager.getInstance().SaveDataJsonProcess("NotUsed", "NotUsed");
            }
            else
            {
                GameManager.getInstance().mNotiPop.PopupShow(4);
            }
        });
    }

    /// <summary>
    /// Null and empty codes get a toast and no load. Any other string is passed to the load process
    /// unchecked.
    /// </summary>
    public void InitJsonLoad(string userCode)
    {

        if (userCode != null && !userCode.Equals(string.Empty))
        {
            GameManager.getInstance().LoadDataJsonProcess(userCode);
        }
        else
        {
            GameManager.getInstance().mToastMsg.Show("잘못된 유저코드입니다.", 2.0f);
        }
    }
    /// <summary>
    /// Unlike the handlers below it, this one leaves the settings popup open while showing notice
    /// popup 1.
    /// </summary>
    public void ClickSetting01()
    {
        GameManager.getInstance().mNotiPop.PopupShow(1);
    }

    /// <summary>
    /// Closes settings first, so the notice popup is the only one left open.
    /// </summary>
    public void ClickSetting02()
    {
        PopupClose();
        GameManager.getInstance().mNotiPop.PopupShow(2); 
    }

    public void ClickSetting03()
    {
        PopupClose();
        GameManager.getInstance().mAttendPop.PopupShow(true);
    }

    public void ClickSetting04()
    {
        PopupClose();
        GameManager.getInstance().mCouponPop.PopupShow();
    }

    /// <summary>
    /// Closes settings and builds a mailto link. The body is prefilled with the user code, NPC
    /// entry 1's title when that key exists, an OS label, the app version and an empty inquiry
    /// line.
    /// </summary>
    public void ClickSetting05()
    {
        PopupClose();

        {
            // The OS label is set to Android regardless of the platform running the game.
            string osInfo = string.Empty;
            string versionInfo = string.Empty;
            osInfo = "Android";
            versionInfo = Application.version;

            string heroName = string.Empty;
            // Without NPC entry 1, the name line in the mail body stays empty.
            if (GameManager.getInstance().mNpcData.data.ContainsKey("1"))
            {
                heroName = GameManager.getInstance().mNpcData.data["1"].title;
            }

            string address = "support@studio.example";
            string subject = EscapeURL("이블헌터 타이쿤 - 오류신고 및 문의하기");
            string body = EscapeURL("유저코드 : " + GameManager.getInstance().mUserData.userCode + "\n촌장님 성함 : " + heroName + "\n사용하는 기기OS : " + osInfo + "\n게임버전 : v" + versionInfo + "\n문의내용 : ");
            Application.OpenURL("mailto:" + address + "?subject=" + subject + "&body=" + body);
        }
    }

    private string EscapeURL(string url)
    {
        return WWW.EscapeURL(url).Replace("+", "%20");
    }

    /// <summary>
    /// Plays the click sound and opens the help list while leaving settings open.
    /// </summary>
    public void ClickSetting06()
    {
        GameManager.getInstance().UiClickSoundPlay();
        GameManager.getInstance().mHelpListPop.PopupShow();
    }

    public void ClickSetting07()
    {
        GameManager.getInstance().UiClickSoundPlay();
        Application.OpenURL("https://cafe.example/evilhuntertycoon/");
    }

    public void ClickSetting08()
    {
        GameManager.getInstance().UiClickSoundPlay();
        Application.OpenURL("https://social.example/evilhuntertycoon/");
    }

    public void ClickSetting09()
    {
        // Opens the license popup without a click sound and without closing settings.
        licensePop.PopupShow();
    }
}
