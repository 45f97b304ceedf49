/*
 * Result popup for upgrading (type 0) or improving (any other type) one gear slot of one hunter.
 * `PopupShow` hides the upgrade popup, stores the slot and the outcome, resets the visuals and
 * fills the texts through `UpgradeInit` or `ImproveInit`. It then starts `EffectAction`, which
 * after a charge-up effect reveals the success or failure effect, the matching grid group, the
 * refreshed icon, the rating stars and the close button. `PopupClose` hides every effect and this
 * popup, then shows the upgrade popup again. Each gear read goes through `getHunterData`, so the
 * hunter key and slot key must be present in `GameManager`'s hunter data.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class UpgradeResultPop : MonoBehaviour
{
    public Text title;

    public Text targetLevel;

    public Text improveValue;

    public Text valueTitle;
    public Text valueText;
    public Text valueNextText;

    public Image targetIcon;
    public Image targetBg;
    public Image targetBorder;

    public GameObject Btn;

    public GameObject Top;

    public GameObject upgradeGridGroup;
    public GameObject improveGridGroup;

    public GameObject[] targetRating;

    public ParticleSystem Prev;
    public ParticleSystem Success;
    public ParticleSystem Fail;

    /// <summary>
    /// Hunter key into `mHunterData.data`. `mIndex` is the slot key into that hunter's
    /// `gearInventory`; `UpgradeInit` shows damage for "0", health for "1" or "2", and armor
    /// otherwise.
    /// </summary>
    private string mStringIndex;
    private string mIndex;
    private bool mSuccess;
    /// <summary>
    /// Only read on failure: chooses whether the previous value is computed with offset 1 or 0.
    /// </summary>
    private bool mDown;
    private int type;

    private Coroutine routine;

    public HunterData getHunterData()
    {
        // The lookup runs again on every call, so the values shown are whatever `GameManager`
        // holds at that moment.
        return GameManager.getInstance().mHunterData.data[mStringIndex];
    }

    public void PopupClose()
    {
        GameManager.getInstance().UiClickSoundPlay();

        Prev.gameObject.SetActive(false);
        Success.gameObject.SetActive(false);
        Fail.gameObject.SetActive(false);

        this.gameObject.SetActive(false);

        // Restores the upgrade popup that `PopupShow` hid.
        GameManager.getInstance().mUpgradePop.gameObject.SetActive(true);
    }

    

    public void PopupShow(string hunterIndex, string index,bool success,int targetType, bool down = false)
    {
        GameManager.getInstance().mUpgradePop.gameObject.SetActive(false);    
        
        mStringIndex = hunterIndex;
        mIndex = index;
        mSuccess = success;
        type = targetType;
        mDown = down;

        // The close button stays hidden until `EffectAction` finishes its reveal.
        Btn.SetActive(false);

        this.gameObject.SetActive(true);

        upgradeGridGroup.SetActive(false);
        improveGridGroup.SetActive(false);

        // The first icon is drawn with its second and third arguments at zero. `EffectAction`
        // redraws it with the entry's `gearIndex` and level at the reveal.
        targetIcon.sprite = GameManager.getInstance().GetGearImage((int)getHunterData().gearInventory[this.mIndex].index, 0, 0);

        targetLevel.gameObject.SetActive(false);
       
        Top.SetActive(false);

        Prev.gameObject.SetActive(false);
        Success.gameObject.SetActive(false);
        Fail.gameObject.SetActive(false);

        // The quality color string must be six hex digits, because `convertColor` throws
        // otherwise.
        targetBorder.color = ConvertUtility.convertColor(GameManager.getInstance().GetGearQualityColor((int)getHunterData().gearInventory[this.mIndex].quality));

        //rating Init
        for (int loop = 0; loop < targetRating.Length; loop++)
        {
            // All stars are hidden first, so that only `EffectAction` shows the count for the
            // current rating.
            targetRating[loop].SetActive(false);
        }

        if(type == 0)
        {
            UpgradeInit();
        }
        else
        {
            ImproveInit();
        }
        
        // This must follow the `SetActive(true)` above, because Unity cannot start a coroutine on
        // an inactive object.
        StartCoroutine(EffectAction());
    }

    IEnumerator EffectAction()
    {
        // The timeline is a 0.1 s pause and then 2.1 s of the charge-up effect, so the result
        // appears about 2.2 s after `PopupShow`.
        yield return new WaitForSeconds(0.1f);
        Prev.gameObject.SetActive(true);

        SoundManager.getInstance().PlayUIClip(ConstantData.UPGRADE_START_SOUND);

        yield return new WaitForSeconds(2.1f);

        Prev.gameObject.SetActive(false);

        if (mSuccess)
        {
            Success.gameObject.SetActive(true);
            SoundManager.getInstance().PlayUIClip(ConstantData.UPGRADE_SUCCESS_SOUND);
        }
        else
        {
            // A failure plays no sound.
            Fail.gameObject.SetActive(true);
        }

        Top.SetActive(true);

        if (type == 0)
        {
            upgradeGridGroup.SetActive(true);
            improveGridGroup.SetActive(false);
        }
        else
        {
            upgradeGridGroup.SetActive(false);
            improveGridGroup.SetActive(true);
        }

        targetLevel.gameObject.SetActive(true);
        targetIcon.sprite = GameManager.getInstance().GetGearImage((int)getHunterData().gearInventory[this.mIndex].index, (int)getHunterData().gearInventory[this.mIndex].gearIndex, (int)getHunterData().gearInventory[this.mIndex].level);
       
        //rating Init
        for(int loop =0; loop < (int)getHunterData().gearInventory[this.mIndex].rating+1; loop++)
        {
            // Shows rating + 1 stars; for example, rating 2 lights stars 0 to 2. `targetRating`
            // must therefore hold more entries than the highest rating.
            targetRating[loop].SetActive(true);
        }
        
        Btn.SetActive(true);
    }

    private void UpgradeInit()
    {
        if (mSuccess)
        {
            title.text = "<color=#1CBBB4>강화 성공!</color>";
        }
        else
        {
            title.text = "<color=#ff6d41>강화 실패!</color>";
        }

        targetBg.sprite = ImageManager.getInstance().mGearEffectImage[(int)getHunterData().gearInventory[this.mIndex].group];
        targetLevel.text = GameManager.getInstance().LevelChangeString((int)getHunterData().gearInventory[this.mIndex].level);

        int gearIndex = (int)getHunterData().gearInventory[this.mIndex].index;
        int gearGroupIndex = (int)getHunterData().gearInventory[this.mIndex].gearIndex;

        // The "next" text is always the stat at offset 0. The "current" text uses offset -1 after
        // success, 1 after a level-down and 0 otherwise, and the next-value color is cyan, red or
        // white to match. The same pattern repeats for damage, health and armor.
        if (this.mIndex == "0")
        {
            valueTitle.text = "공격력";
            valueNextText.text = GameManager.getInstance().GetGearDamage(getHunterData().gearInventory[this.mIndex],0).ToString();
            valueNextText.color = new Color32(255, 255, 255, 255);

            if (mSuccess)
            {   
                valueText.text = GameManager.getInstance().GetGearDamage(getHunterData().gearInventory[this.mIndex],-1).ToString();
                valueNextText.color = new Color32(81, 224, 255, 255);
                           
            }
            else if(mDown)
            {
                valueText.text = GameManager.getInstance().GetGearDamage(getHunterData().gearInventory[this.mIndex],1).ToString();
                valueNextText.color = new Color32(241, 69, 76, 255);
            }
            else
            {       
                
                valueText.text = GameManager.getInstance().GetGearDamage(getHunterData().gearInventory[this.mIndex],0).ToString();
                valueNextText.color = new Color32(255, 255, 255, 255);
            }         
        }
        else if(this.mIndex == "1" || this.mIndex == "2")
        {
            valueTitle.text = "체력";
            valueNextText.text = GameManager.getInstance().GetGearAcc(getHunterData().gearInventory[this.mIndex],0).ToString();
            valueNextText.color = new Color32(255, 255, 255, 255);

            if (mSuccess)
            {
                valueText.text = GameManager.getInstance().GetGearAcc(getHunterData().gearInventory[this.mIndex],-1).ToString();
                valueNextText.color = new Color32(81, 224, 255, 255);
            }
            else if(mDown)
            {
                valueText.text = GameManager.getInstance().GetGearAcc(getHunterData().gearInventory[this.mIndex],1).ToString();
                valueNextText.color = new Color32(241, 69, 76, 255);
            }
            else
            {
               
                valueText.text = GameManager.getInstance().GetGearAcc(getHunterData().gearInventory[this.mIndex],0).ToString();
                valueNextText.color = new Color32(255, 255, 255, 255);
            }          
        }
        else
        {
            valueTitle.text = "방어";
            valueNextText.text = GameManager.getInstance().GetGearArmor(getHunterData().gearInventory[this.mIndex],0).ToString();
            valueNextText.color = new Color32(255, 255, 255, 255);

            if (mSuccess)
            {
                valueText.text = GameManager.getInstance().GetGearArmor(getHunterData().gearInventory[this.mIndex],-1).ToString();
                valueNextText.color = new Color32(81, 224, 255, 255);
            }
            else if(mDown)
            {
                valueText.text = GameManager.getInstance().GetGearArmor(getHunterData().gearInventory[this.mIndex],1).ToString();
                valueNextText.color = new Color32(241, 69, 76, 255);
            }
            else
            {
               
                valueText.text = GameManager.getInstance().GetGearArmor(getHunterData().gearInventory[this.mIndex],0).ToString();
                valueNextText.color = new Color32(255, 255, 255, 255);
            }          
        }

        // After this popup's texts are set, the hidden upgrade popup refreshes its own upgrade
        // view.
        GameManager.getInstance().mUpgradePop.UpgradeInit();
    }

    private void ImproveInit()
    {                
        if (mSuccess)
        {
            title.text = "<color=#1CBBB4>개량 성공!</color>";
            // The success message is the item name built from the gear's present rating, with the
            // Korean suffix appended.
            System.Text.StringBuilder result = new System.Text.StringBuilder(GameManager.getInstance().GetItemName((int)getHunterData().gearInventory[this.mIndex].index, (int)getHunterData().gearInventory[this.mIndex].gearIndex, (int)getHunterData().gearInventory[this.mIndex].rating));
            result.Append("으로 개량되었다!");

            improveValue.text = result.ToString();
        }
        else
        {
            title.text = "<color=#ff6d41>개량 실패!</color>";
            // Clearing the text on failure keeps a message from an earlier success from staying
            // visible.
            improveValue.text = string.Empty;
        }


        targetBg.sprite = ImageManager.getInstance().mGearEffectImage[(int)getHunterData().gearInventory[this.mIndex].group];
        targetLevel.text = GameManager.getInstance().LevelChangeString((int)getHunterData().gearInventory[this.mIndex].level);

        // The hidden upgrade popup refreshes its improve view, just as `UpgradeInit` refreshes the
        // upgrade view.
        GameManager.getInstance().mUpgradePop.ImproveInit();
    }

}
