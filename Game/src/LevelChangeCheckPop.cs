/*
 * Asks for confirmation before a level change; Confirm closes this popup, then calls ChangeStart
 * on mLevelChangePop.
 */
using UnityEngine;

public class LevelChangeCheckPop : MonoBehaviour {

    public void PopupClose()
    {
        GameManager.getInstance().UiClickSoundPlay();
        this.gameObject.SetActive(false);
    }
    public void PopupShow()
    {
        this.gameObject.SetActive(true);
        GameManager.getInstance().UiClickSoundPlay();
    }
    public void Confirm()
    {
        PopupClose();
        GameManager.getInstance().mLevelChangePop.ChangeStart();
    }
}
