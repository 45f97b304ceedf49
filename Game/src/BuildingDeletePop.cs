/*
 * Confirms deleting a building. Click closes this popup and every open menu, then passes the
 * deletion to the building popup's DeleteAction.
 */
using UnityEngine;
using UnityEngine.UI;
using CodeStage.AntiCheat.ObscuredTypes;

public class BuildingDeletePop : MonoBehaviour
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

    public void Click()
    {
        PopupClose();
        GameManager.getInstance().MenuAllClose();
        GameManager.getInstance().mBuildingPop.DeleteAction();
    }
}
