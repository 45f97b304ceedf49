/*
 * One reusable notice dialog whose layout and button action depend on Type, compared against
 * ConstantPopUpData.PopUpType00-10. PopupShow stores the type and calls Init. Init resets the
 * shared widgets, then sizes the background, picks the scroll or plain content view and a one- or
 * two-button group, and sets their labels. OnClick hides the dialog and runs the action for the
 * same Type. Because one instance serves every type, Init's resets keep leftovers from a previous
 * type off the screen.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class NotiPop : MonoBehaviour {

    public InputField loadInputField;

    public GameObject BtnGroup01;
    public GameObject BtnGroup02;
    public GameObject ScrollView;
    public GameObject ContentsView;

    public GameObject UserCodeBtn;
    public GameObject InputBorder;

    public RectTransform RectBackground;

    public Text Title;
    public Text NoticeContents;
    public Text Contents;
    public Text OneBtnText;
    public Text TwoBtnText;
    public Text TwoBtnRightText;
    public Text InputText;

    /// <summary>
    /// Current dialog kind; read by Init, OnClick and PopupClose, so it must be set before Init.
    /// </summary>
    public int Type;
	/// <summary>
	/// Notice id from the three-argument PopupShow; -1 means none, and OnClick for type 05 stores
	/// it in prefs only when it is not -1.
	/// </summary>
	public int NoticeIdx = -1;

    //0 : 서버 연결 실패
    //1 : 데이터 저장
    //2 : 데이터 불러오기
    //3 : 저장된 데이터 불러오기
    //4 : 저장된 데이터 덮어쓰기
    //5 : 공지사항
    //6 : 업데이트

    public void PopupClose()
    {
        GameManager.getInstance().UiClickSoundPlay();
        gameObject.SetActive(false);

        // Closing the notice type still calls InitAttend, the same follow-up the confirm path in
        // OnClick runs.
        if(Type == ConstantPopUpData.PopUpType05)
        {
            GameManager.getInstance().InitAttend();
        }
    }

    /// <summary>
    /// The one-argument overload leaves NoticeContents and NoticeIdx as they were; types 07 and 08
    /// refill NoticeContents in Init.
    /// </summary>
    public void PopupShow(int type)
    {
        Type = type;
        Init();
        gameObject.SetActive(true);
    }

	/// <summary>
	/// Contents and index are stored before Init runs.
	/// </summary>
	public void PopupShow(int type, string contents, int noticeIdx)
	{
		Type = type;
		NoticeContents.text = contents;
		NoticeIdx = noticeIdx;
		Init();
		gameObject.SetActive(true);
	}

    public void UserCodeCopy()
    {
        // Copies the user code to the clipboard through UniClipboard and confirms with a toast.
        UniClipboard.SetText(GameManager.getInstance().mUserData.userCode);
        GameManager.getInstance().mToastMsg.Show("유저코드가 클립보드에 저장되었습니다.\n다른곳에 꼭 저장해두세요!", 2f);
    }

    public void OnClick()
    {
        GameManager.getInstance().UiClickSoundPlay();

        // Hidden before branching, so the type 01 branch can reopen the same object as type 10,
        // and PopupShow there activates it again.
        gameObject.SetActive(false);

        if (Type == ConstantPopUpData.PopUpType00)//00. 알림 - 서버와의 연동이 실패하였습니다. ( 버튼 1개 닫기)
        {
            // Type 00 returns to IntroScene.
            SceneManager.LoadScene("IntroScene");
        }
        else if( Type == ConstantPopUpData.PopUpType01)//01. 유저코드 입력 String
        {
            // Type 01 leads to the type 10 warning; the save itself runs only when that second
            // dialog is confirmed.
            PopupShow(ConstantPopUpData.PopUpType10);
        }
        else if (Type == ConstantPopUpData.PopUpType02)//02. 분기 byJsonLoad , byUserCode
        {
            // Type 02 loads with the code typed into loadInputField; type 03 uses the player's own
            // userCode.
            GameManager.getInstance().mSettingPop.InitJsonLoad(loadInputField.text);
        }
        else if (Type == ConstantPopUpData.PopUpType03)//03. 저장된 데이터 불러오기 byUserCode
        {
            GameManager.getInstance().mSettingPop.InitJsonLoad(GameManager.getInstance().mUserData.userCode);
        }
        else if (Type == ConstantPopUpData.PopUpType04)// 04.저장된 데이터 invoker
        {
            // Type 04 is the overwrite confirmation and goes straight to SaveDataJsonProcess.
            GameManager.getInstance().SaveDataJsonProcess("NotUsed", "NotUsed");
        }
        else if(Type == ConstantPopUpData.PopUpType05)
        {
			if(NoticeIdx != -1)
			{
				// The don't-show-again button stores this notice index in prefs; attendance then
				// starts as it does on closing.
				PrefUtility.setPrefObj(PrefData.EDATA_NOTICE_IDX_DATA, NoticeIdx);
			}

			GameManager.getInstance().InitAttend();
		}
		else if(Type == ConstantPopUpData.PopUpType06)
		{
			// Type 06 opens the store page through a market URI.
			Application.OpenURL("market://details?id=com.welmevia.evilhuntertycoon");
		}
        else if(Type == ConstantPopUpData.PopUpType07 || Type == ConstantPopUpData.PopUpType08)
        {
            // Types 07 and 08 just close, which plays the click sound again through PopupClose.
            PopupClose();
        }
        else if (Type == ConstantPopUpData.PopUpType09 && Application.platform == RuntimePlatform.Android)
        {
            // Type 09 quits only on Android; on other platforms confirming just hides the dialog.
            Application.Quit();
        }
        else if (Type == ConstantPopUpData.PopUpType10)
        {
            // Type 10 runs the cloud save.
            GameManager.getInstance().mSettingPop.InitJsonSave();
        }
    }   

    /// <summary>
    /// Shared defaults first, so buttons and input from an earlier type don't carry over; each
    /// branch then turns on only what it needs. Backgrounds are 560 wide, with the height chosen by
    /// content: 400 for short messages, 480 for input, 800 for scroll text and 1000 for the
    /// user-code guide.
    /// </summary>
    private void Init()
    {
        TwoBtnText.text = "예";
        TwoBtnRightText.text = "아니오";
        UserCodeBtn.SetActive(false);
        InputBorder.SetActive(false);

        if (Type == ConstantPopUpData.PopUpType00)//00. 알림 - 서버와의 연동이 실패하였습니다. ( 버튼 1개 닫기)
        {
            RectBackground.sizeDelta = new Vector2(560, 400);
            ScrollView.SetActive(false);
            ContentsView.SetActive(true);
            BtnGroup01.SetActive(true);
            BtnGroup02.SetActive(false);

            Title.text = "알림";

            Contents.text = "서버와의 연동이 실패했습니다.";
            OneBtnText.text = "닫기";
        }
        else if (Type == ConstantPopUpData.PopUpType01)//01. 알림 - 유저코드 String (버튼 2개)
        {
            // Type 01 shows the user code with warnings and usage steps, and turns on UserCodeBtn.
            RectBackground.sizeDelta = new Vector2(560, 1000);
            ScrollView.SetActive(false);
            ContentsView.SetActive(true);
            BtnGroup01.SetActive(false);
            BtnGroup02.SetActive(true);

            Title.text = "알림";

            Contents.text = "유저코드\n" + GameManager.getInstance().mUserData.userCode + "\n\n\n<color='#D7858E'>경고 (신중하게 확인 부탁해요.)</color>" +
                                "\n\n1. 이 기능은 아이폰 또는 기기간의 데이터 이동을 위해 쓰입니다. 게임은 자동으로 저장됩니다." +
                                "\n\n2. 데이터를 저장하고 나면 게임이 종료되고 초기화면으로 이동됩니다." +
                                "\n\n3. 대기중인 헌터들은 저장되지 않습니다." +
                                "\n\n4. 현재 유저코드는 데이터를 불러올 때 쓰입니다." +
                                "\n\n5. 유저코드를 분실하면 데이터를 불러올 수 없으니 꼭 다른곳에 저장해둬야합니다." +
                                "\n\n\n<color='#FFEF99'>사용방법</color>" + 
                                "\n\n1. 유저코드를 복사하고 다른곳에 적어둔다." + 
                                "\n\n2. 저장하기를 누른다. (자동으로 게임이 종료됩니다.)" +
                                "\n\n3. 새로운 기기에서 플레이 화면까지 들어와 설정에서 클라우드 불러오기를 누른다." +
                                "\n\n4. 적어둔 유저코드를 입력창에 입력후 불러오기를 누른다.";

            UserCodeBtn.SetActive(true);

            TwoBtnText.text = "저장하기";
            TwoBtnRightText.text = "닫기";
        }
        else if (Type == ConstantPopUpData.PopUpType02)//02. 알림 - inputField (버튼 2개)
        {
            // Type 02 shows only the input field, with no text view.
            RectBackground.sizeDelta = new Vector2(560, 480);
            ScrollView.SetActive(false);
            ContentsView.SetActive(false);
            InputBorder.SetActive(true);
            BtnGroup01.SetActive(false);
            BtnGroup02.SetActive(true);

            Title.text = "알림";

            TwoBtnText.text = "불러오기";
            TwoBtnRightText.text = "닫기";
        }
        else if (Type == ConstantPopUpData.PopUpType03)//03. 알림 - 저장된 데이터 있음 불러오시겠습니까? (버튼 2개)
        {
            RectBackground.sizeDelta = new Vector2(560, 400);
            ScrollView.SetActive(false);
            ContentsView.SetActive(true);
            BtnGroup01.SetActive(false);
            BtnGroup02.SetActive(true);

            Title.text = "알림";

            Contents.text = "서버에 저장되어있는 데이터가 있습니다. 불러오시겠습니까?";
        }
        else if (Type == ConstantPopUpData.PopUpType04)//04. 알림 - 데이터 덮어씁니다. 저장 하겠습니까?
        {
            RectBackground.sizeDelta = new Vector2(560, 400);
            ScrollView.SetActive(false);
            ContentsView.SetActive(true);
            BtnGroup01.SetActive(false);
            BtnGroup02.SetActive(true);

            Title.text = "알림";

            Contents.text = "이미 저장되어있는 데이터가 있습니다. 덮어씌우겠습니까?";
        }
        else if(Type == ConstantPopUpData.PopUpType05)
        {
            // Type 05 uses the scroll view and relabels the left button as don't show again.
            RectBackground.sizeDelta = new Vector2(560, 800);
            ScrollView.SetActive(true);
            ContentsView.SetActive(false);
            BtnGroup01.SetActive(false);
            BtnGroup02.SetActive(true);

            Title.text = "공지사항";

            TwoBtnText.text = "다시보지않기";
            TwoBtnRightText.text = "닫기";
        }
        else if(Type == ConstantPopUpData.PopUpType06)
        {
            RectBackground.sizeDelta = new Vector2(560, 400);
            ScrollView.SetActive(false);
            ContentsView.SetActive(true);
            BtnGroup01.SetActive(true);
            BtnGroup02.SetActive(false);

            Title.text = "알림";

            Contents.text = "새로운 업데이트가 있습니다. 업데이트하시겠습니까?";
            OneBtnText.text = "업데이트";
        }
        else if (Type == ConstantPopUpData.PopUpType07)
        {
            RectBackground.sizeDelta = new Vector2(560, 800);
            ScrollView.SetActive(true);
            ContentsView.SetActive(false);
            BtnGroup01.SetActive(true);
            BtnGroup02.SetActive(false);

            Title.text = "개인정보 보호정책";
            // Privacy text comes from the first row of googlePrivacyData; type 08 reads the Use
            // field of the same row.
            NoticeContents.text = DataManager.getInstance().googlePrivacyData.dataArray[0].Privacy;
            OneBtnText.text = "확인";
        }
        else if (Type == ConstantPopUpData.PopUpType08)
        {
            RectBackground.sizeDelta = new Vector2(560, 800);
            ScrollView.SetActive(true);
            ContentsView.SetActive(false);
            BtnGroup01.SetActive(true);
            BtnGroup02.SetActive(false);

            Title.text = "이용약관";
            NoticeContents.text = DataManager.getInstance().googlePrivacyData.dataArray[0].Use;
            OneBtnText.text = "확인";
        }
        else if (Type == ConstantPopUpData.PopUpType09)
        {
            RectBackground.sizeDelta = new Vector2(560, 400);
            ScrollView.SetActive(false);
            ContentsView.SetActive(true);
            BtnGroup01.SetActive(false);
            BtnGroup02.SetActive(true);

            Title.text = "게임종료";

            Contents.text = "정말로 게임을 종료하시겠습니까?";
        }
        else if(Type == ConstantPopUpData.PopUpType10)
        {
            // Type 10 is the final warning before the cloud save; confirming runs InitJsonSave.
            RectBackground.sizeDelta = new Vector2(560, 400);
            ScrollView.SetActive(false);
            ContentsView.SetActive(true);
            BtnGroup01.SetActive(false);
            BtnGroup02.SetActive(true);

            Title.text = "경고";

            Contents.text = "클라우드 저장을하면 대기중인 헌터는 사라집니다.\n저장이 완료되면 게임이 종료됩니다.\n\n클라우드 저장을 하시겠습니까?";
            TwoBtnText.text = "저장후 게임종료";
            TwoBtnRightText.text = "취소";
        }
    }
}
