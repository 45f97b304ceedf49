using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// NPC 선택 팝업 -> 선택 완료 후 인트로 씬 활성화 
/// </summary>
public class NpcSelectPop : MonoBehaviour {

    // 남자 NPC 버튼 
    public Image Npc1;

    // 여자 NPC 버튼 
    public Image Npc2;

    // 닉네임 입력 InputField
    public InputField InputField;

    // 닉네임 텍스트
    public Text InputText;

    // 닉네임 설명 텍스트
    public Text InputExplan;
    
    public void PopupClose()
    {
        this.gameObject.SetActive(false);
    }

    public void PopupShow()
    {
        this.gameObject.SetActive(true);
        IntroManager.getInstance().PlayClickSound02();

        InputField.text = string.Empty;
    }
    
    /// <summary>
    /// NPC 타입 선택 
    /// </summary>
    /// <param name="type"></param>
    public void SelectNpc(int type)
    {
        IntroManager.getInstance().PlayClickSound();

        // 남자 NPC 타입을 선택했을 시 
        if (type == 0)
        {
            Npc1.color = new Color(1, 1, 1, 1);
            Npc2.color = new Color(1, 1, 1, 0.4f);

            // The choice goes into a static field so it is still available after the intro scene
            // hands over.
            GameManager.TempNpcType = 0;
        }

        // 여자 NPC 타입을 선택했을 시 
        else
        {
            Npc1.color = new Color(1, 1, 1, 0.4f);
            Npc2.color = new Color(1, 1, 1, 1);

            GameManager.TempNpcType = 1;
        }
    }

    /// <summary>
    /// 게임 시작 버튼 , 닉네임 유효성 체크 
    /// </summary>
    public void OnClickGameStart()
    {
        // 유효성 체크
        bool valid = true;

        // Validates the label text, not InputField.text.
        char[] chars = InputText.text.ToCharArray();

        // 한글, 영어 제외 이외의 경우는 처리 
        foreach (char chTemp in chars)
        {
            // Every character must be Korean or English; spaces, digits and symbols fail.
            if (!ServerUtility.IsKorean(chTemp) && !ServerUtility.IsEnglish(chTemp))
            {
                valid = false;
            }
        }

        // 닉네임 최대 6자
        if (InputText.text.Length > 6 || InputText.text.Length == 0)
        {
            valid = false;
        }

        // 닉네임 유효성 실패 시 예외처리 
        if (!valid)
        {
            IntroManager.getInstance().PlayClickSound();

            InputExplan.color = ConvertUtility.convertColor("#FF7A85", 255);
            InputExplan.text = "이름은 최대 6자 한글, 영어만 입력 가능합니다.";
        }

        // 닉네임 유효성 성공 시 게임 시작 
        else
        {
            IntroManager.getInstance().PlayStartSound();

            GameManager.TempNpcName = InputText.text;

            PopupClose();
            // The name is stored before the fade starts so the next scene can read it.
            IntroManager.getInstance().FadeBackgroundAction();
        }
    }
}
