/*
 * Shows and hides a static popup, playing the UI click sound on both actions.
 */
using UnityEngine;

public class LicensePop : MonoBehaviour
{
    public void PopupShow()
    {
        gameObject.SetActive(true);
        GameManager.getInstance().UiClickSoundPlay();
    }

    public void PopupClose()
    {
        GameManager.getInstance().UiClickSoundPlay();
        gameObject.SetActive(false);
    }
}
