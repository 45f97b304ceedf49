/*
 * Asks the player to confirm finishing a building. PopupShow stores the target BuildCtrl and shows
 * the given message. Confirm then calls AreaRoadDelete and BuildCompAction on that target, so
 * PopupShow must run before Confirm.
 */
using UnityEngine;
using UnityEngine.UI;
using CodeStage.AntiCheat.ObscuredTypes;

public class BuildingCompCheckPop : MonoBehaviour
{
    public Text desc;
    BuildCtrl target;
    public void PopupClose()
    {
        GameManager.getInstance().UiClickSoundPlay();
        gameObject.SetActive(false);
    }

    public void PopupShow(BuildCtrl ctrl, string descText)
    {
        gameObject.SetActive(true);
        GameManager.getInstance().UiClickSoundPlay();
        desc.text = descText;
        target = ctrl;
    }

    public void Confirm()
    {
        target.AreaRoadDelete();
        target.BuildCompAction();
        PopupClose();
    }
}
