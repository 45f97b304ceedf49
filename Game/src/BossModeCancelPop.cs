/*
 * Confirms cancelling the field boss mode. Confirm ends the mode, posts a toast for 5 seconds and
 * a chat line, and then closes the popup with a click sound.
 */
using UnityEngine;
using UnityEngine.UI;
using CodeStage.AntiCheat.ObscuredTypes;

public class BossModeCancelPop : MonoBehaviour
{
    public void PopupClose()
    {
        GameManager.getInstance().UiClickSoundPlay();
        gameObject.SetActive(false);
    }

    public void PopupShow()
    {
        gameObject.SetActive(true);
    }

    public void Confirm()
    {
        GameManager.getInstance().BossModeEnd(false);

        GameManager.getInstance().mToastMsg.ShowBossMode("<color='#CD0000'>필드보스 섬멸전 종료</color>", "진행중이던 필드보스 섬멸전이 종료되었습니다.", 5.0f);
        GameManager.getInstance().mChattingInfo.InsertChat("<color='#CD0000'>진행중이던 필드보스 섬멸전이 종료되었습니다.</color>");
        PopupClose();
    }
}
