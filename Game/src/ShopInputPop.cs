/*
 * Runs a rename popup for either the village chief (type 0) or a hunter identified by a string
 * key. PopupShow stores the target and the values later passed to SpecialMinus, then sets the
 * title and clears the field. Confirm relies on that stored state: it validates the typed name
 * and, if SpecialMinus succeeds, writes the name into the game data and refreshes the on-screen
 * nickname.
 */
using System;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public class ShopInputPop : MonoBehaviour
{
    public InputField InputField;
    public Text Title;
    public Text InputText;

    /// <summary>
    /// Zero renames the chief; any other value renames the hunter whose key is SubIndex2.
    /// </summary>
    private int Type;
    private int Index;
    private int SubIndex;
    private string SubIndex2;

    public void PopupClose()
    {
        GameManager.getInstance().UiClickSoundPlay();
        this.gameObject.SetActive(false);
    }

    public void PopupShow(int type, int index, int subIndex, string subIndex2 = "")
    {
        Type = type;
        Index = index;
        SubIndex = subIndex;
        SubIndex2 = subIndex2;
        GameManager.getInstance().UiClickSoundPlay();

        this.gameObject.SetActive(true);
        if (type == 0)
        {
            Title.text = "촌장이름 변경하기";
        }
        else
        {
            Title.text = "헌터이름 변경하기";
        }
        // Clearing stops a previously typed name from reappearing when the popup is reopened.
        InputField.text = string.Empty;
    }

    public void Confirm()
    {
        if (Type == 0)
        {
            bool bIsChange = true;
            char[] Length = InputText.text.ToCharArray();

            // A single character that is neither Korean nor English rejects the whole name, so
            // digits or spaces fail.
            foreach (char c in Length)
            {
                if (!ServerUtility.IsKorean(c) && !ServerUtility.IsEnglish(c))
                {
                    bIsChange = false;
                }
            }
            // Length counts UTF-16 chars: "홍길동" is 3 and passes, "Alexander" is 9 and fails, and
            // an empty name fails.
            if (InputText.text.Length > 6 || InputText.text.Length == 0)
            {
                bIsChange = false;
            }
            if (bIsChange == false)
            {
                GameManager.getInstance().mToastMsg.Show("이름은 최대 6자 한글, 영어만 입력 가능합니다.", 2f);
            }
            else
            {
                // Because && short-circuits, SpecialMinus runs only after both "1" entries are
                // found.
                if (GameManager.getInstance().mNpcData.data.ContainsKey("1") && GameManager.getInstance().mNpcCtrl.ContainsKey("1") && GameManager.getInstance().SpecialMinus(Index, SubIndex, 1, true))
                {
                    // The chief's name is kept in two places, heroName and the title of NPC "1".
                    GameManager.getInstance().mUserData.heroName = InputText.text;
                    GameManager.getInstance().mNpcData.data["1"].title = InputText.text;
                    GameManager.getInstance().mNpcCtrl["1"].InitNickname();
                    GameManager.getInstance().mToastMsg.Show("촌장의 이름이 변경되었습니다.", 2f);
                }
                // A valid name closes the popup even if the rename was skipped.
                this.PopupClose();
            }
        }
        else
        {
            bool bIsChange = true;
            char[] Length = InputText.text.ToCharArray();

            foreach (char c in Length)
            {
                if (!ServerUtility.IsKorean(c) && !ServerUtility.IsEnglish(c))
                {
                    bIsChange = false;
                }
            }
            if (InputText.text.Length > 6 || InputText.text.Length == 0)
            {
                bIsChange = false;
            }
            if (bIsChange == false)
            {
                GameManager.getInstance().mToastMsg.Show("이름은 최대 6자 한글, 영어만 입력 가능합니다.", 2f);
            }
            else
            {
                // Same ordering as the chief branch, keyed by SubIndex2.
                if (GameManager.getInstance().mHunterData.data.ContainsKey(SubIndex2) && GameManager.getInstance().mHunterCtrl.ContainsKey(SubIndex2) && GameManager.getInstance().SpecialMinus(Index, SubIndex, 1, true))
                {
                    GameManager.getInstance().mHunterData.data[SubIndex2].title = InputText.text;
                    GameManager.getInstance().mHunterCtrl[SubIndex2].InitNickname();
                    GameManager.getInstance().mToastMsg.Show("헌터의 이름이 변경되었습니다.", 2f);
                }
                this.PopupClose();
            }
        }

    }
}
