/*
 * Backs a settings popup that holds four percentage thresholds and three on/off switches, all
 * stored in the game manager's user data. Start copies the stored values into the sliders, labels
 * and toggles. After that, each slider handler snaps its slider to a 20% step through
 * ChangeSliderValue, updates the matching label and writes the snapped value back to user data.
 * Each toggle handler plays the click sound and stores the toggle's new state in the matching
 * autoPotion field.
 */
using UnityEngine;
using UnityEngine.UI;
using CodeStage.AntiCheat.ObscuredTypes;

public class AIPop : MonoBehaviour
{
    public Slider slider01;
    public Slider slider02;
    public Slider slider03;
    public Slider slider04;
    public Toggle toggle01;
    public Toggle toggle02;
    public Toggle toggle03;
    public Text text01;
    public Text text02;
    public Text text03;
    public Text text04;

    /// <summary>
    /// Plays the click sound, closes the other menus and then activates this popup; because
    /// activation comes last, the popup ends up shown whatever MenuAllClose hides.
    /// </summary>
    public void PopupShow()
    {
        GameManager.getInstance().UiClickSoundPlay();
        GameManager.getInstance().MenuAllClose();
        gameObject.SetActive(true);
    }

    public void PopupClose()
    {
        GameManager.getInstance().UiClickSoundPlay();
        gameObject.SetActive(false);
    }

    public void OnSlider01Value()
    {
        GameManager.getInstance().mUserData.mAutoPercent01 = (ObscuredInt)ChangeSliderValue(slider01, text01);
    }

    public void OnSlider02Value()
    {
        GameManager.getInstance().mUserData.mAutoPercent02 = (ObscuredInt)ChangeSliderValue(slider02, text02);
    }

    public void OnSlider03Value()
    {
        GameManager.getInstance().mUserData.mAutoPercent03 = (ObscuredInt)ChangeSliderValue(slider03, text03);
    }

    public void OnSlider04Value()
    {
        GameManager.getInstance().mUserData.mAutoPercent04 = (ObscuredInt)ChangeSliderValue(slider04, text04);
    }

    /// <summary>
    /// Truncates the slider value to an int and snaps it to one of four steps, setting the label to
    /// match: 61 and above becomes 80, 41 to 60 becomes 60, 21 to 40 becomes 40, and 0 to 20
    /// becomes 20. For example, 55 gives 60, and 60.9 truncates to 60 and stays 60. A negative
    /// value matches no branch, so the slider and label are left unchanged and that value is
    /// returned as is.
    /// </summary>
    float ChangeSliderValue(Slider slider, Text text)
    {
        int value = (int)slider.value;

        if (value > 60)
        {
            slider.value = 80;
            text.text = "80%";
        }
        else if (value > 40)
        {
            slider.value = 60;
            text.text = "60%";
        }
        else if (value > 20)
        {
            slider.value = 40;
            text.text = "40%";
        }
        else if (value >= 0)
        {
            slider.value = 20;
            text.text = "20%";
        }
        return slider.value;
    }

    public void ToggleChage01(bool value)
    {
        GameManager.getInstance().UiClickSoundPlay();
        GameManager.getInstance().mUserData.autoPotion01 = (ObscuredBool)value;
    }

    public void ToggleChage02(bool value)
    {
        GameManager.getInstance().UiClickSoundPlay();
        GameManager.getInstance().mUserData.autoPotion02 = (ObscuredBool)value;
    }

    public void ToggleChage03(bool value)
    {
        GameManager.getInstance().UiClickSoundPlay();
        GameManager.getInstance().mUserData.autoPotion03 = (ObscuredBool)value;
    }

    /// <summary>
    /// Loads the stored settings into the controls. Labels are built straight from the stored
    /// numbers rather than through ChangeSliderValue, so a label shows the stored value as it is.
    /// </summary>
    private void Start()
    {
        slider01.value = (int)GameManager.getInstance().mUserData.mAutoPercent01;
        text01.text = GameManager.getInstance().mUserData.mAutoPercent01 + "%";

        slider02.value = (int)GameManager.getInstance().mUserData.mAutoPercent02;
        text02.text = GameManager.getInstance().mUserData.mAutoPercent02 + "%";

        slider03.value = (int)GameManager.getInstance().mUserData.mAutoPercent03;
        text03.text = GameManager.getInstance().mUserData.mAutoPercent03 + "%";

        slider04.value = (int)GameManager.getInstance().mUserData.mAutoPercent04;
        text04.text = GameManager.getInstance().mUserData.mAutoPercent04 + "%";

        toggle01.isOn = GameManager.getInstance().mUserData.autoPotion01;
        toggle02.isOn = GameManager.getInstance().mUserData.autoPotion02;
        toggle03.isOn = GameManager.getInstance().mUserData.autoPotion03;
    }
}
