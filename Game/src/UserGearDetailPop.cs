/*
 * Detail popup for one stored gear item, read from `GameManager`'s gear data through string keys
 * for inventory type and inventory index, and combined with `DataManager`'s admin gear tables.
 * `PopupShow` records those keys, chooses a one- or two-button layout and calls `Init`, which
 * clears and refills the stats, bonus and penalty lines, effect sprites and rating stars.
 * `RecycleGear` dismantles the item: it rolls a random reward of gems or a stage item, removes the
 * gear entry, refreshes storage and gear data, closes the popup, and refreshes the building popup
 * when it was opened from the shop. The remove panel toggled by `ShowRemovePopup` and
 * `HideRemovePopup` is the confirmation step before `RecycleGear`.
 */
using CodeStage.AntiCheat.ObscuredTypes;
using UnityEngine;
using UnityEngine.UI;

public class UserGearDetailPop : MonoBehaviour
{   
    public string mHunterIndex;
    /// <summary>
    /// The int type and gear index select rows of `mAdminGearData`. The string copies
    /// `mGearInentoryStringType` and `mInventoryIndex` are the keys into `mGearData.data`.
    /// </summary>
    public int mGearInentoryType;
    public int mGearIndex;
    public string mGearInentoryStringType;
    public string mInventoryIndex;

    /// <summary>
    /// When true, `RecycleGear` also refreshes the building popup.
    /// </summary>
    private bool mShopFlag;

    public Text title;
    public Text gearType;
    public Text desc;
    public Text quality;
    public Text ItemLevel;

    public Text[] mainProperty;
    public Text[] mainPropertyValue;

    public Image gearImage;
    public Image gearBorderImage;

    public Image gearEffect;
    public Image titleEffect;

    public Text[] property;
        
    public GameObject[] rating;

    public GameObject RemovePopup;

    public GameObject TwoButtonGroup;
    public GameObject OneButtonGroup;

    public GameObject Option01;
    public GameObject Option02;
    public GameObject Option03;

    public void PopupClose()
    {
        GameManager.getInstance().UiClickSoundPlay();

        this.gameObject.SetActive(false);       
    }

    public void PopupShow(int gearInventoryType, int gearIndex, int inventoryIndex, bool shopFlag = false, bool oneBtnFlag=false)
    {
        mGearInentoryType = gearInventoryType;
        mGearIndex = gearIndex;
        mGearInentoryStringType = gearInventoryType.ToString();
        mInventoryIndex = inventoryIndex.ToString();

        // Only `RecycleGear` reads this flag.
        mShopFlag = shopFlag;

        if (oneBtnFlag)
        {
            TwoButtonGroup.SetActive(false);
            OneButtonGroup.SetActive(true);
        }
        else
        {
            TwoButtonGroup.SetActive(true);
            OneButtonGroup.SetActive(false);
        }

        Init();
        this.gameObject.SetActive(true);
    }

    public void Init()
    {
        // Every property row is emptied and hidden first, because the penalty branch below appends
        // with += and would otherwise add to a previous item's text.
        for(int loop=0;loop<this.property.Length;loop++)
        {
            this.property[loop].gameObject.SetActive(false);
            this.property[loop].text = string.Empty;
        }

        //rating Init
        for (int loop = 0; loop < rating.Length; loop++)
        {
            rating[loop].SetActive(false);
        }

        gearImage.sprite = GameManager.getInstance().GetGearImage(mGearInentoryType,mGearIndex,0);
        // The title is the level text, a space, and the item name built from the stored rating.
        title.text = GameManager.getInstance().LevelChangeString((int)GameManager.getInstance().mGearData.data[mGearInentoryStringType][mInventoryIndex].level) + " " + GameManager.getInstance().GetItemName(mGearInentoryType, mGearIndex, (int)GameManager.getInstance().mGearData.data[mGearInentoryStringType][mInventoryIndex].rating);
        gearType.text = GameManager.getInstance().GearTypeChangeString(mGearInentoryType, (int)DataManager.getInstance().mAdminGearData[mGearInentoryType][mGearIndex].job);
        desc.text = (string)DataManager.getInstance().mAdminGearData[mGearInentoryType][mGearIndex].desc;

        GearData targetData = GameManager.getInstance().mGearData.data[mGearInentoryStringType][mInventoryIndex];

        gearBorderImage.color = ConvertUtility.convertColor(GameManager.getInstance().GetGearQualityColor((int)targetData.quality));
        quality.text = GameManager.getInstance().GetGearQualityName((int)targetData.quality);
        ItemLevel.text = GameManager.getInstance().GetGearItemLevel((int)targetData.rating,(int)targetData.group).ToString();

        if(mGearInentoryType == 0)
        {
            mainProperty[0].text = "공격력";
            mainProperty[1].text = "공격속도";

            mainPropertyValue[0].text = "+"+GameManager.getInstance().GetGearDamage(targetData).ToString();

            // Attack speed is the admin `secondValue` divided by 100 and shown with two decimals,
            // so 125 becomes "1.25". Only this weapon branch shows `Option03`.
            float temp = (int)DataManager.getInstance().mAdminGearData[(int)targetData.index][(int)targetData.gearIndex].secondValue * 0.01f;
            mainPropertyValue[1].text = string.Format("{0:F2}", temp);

            Option03.SetActive(true);
        }
        else if(mGearInentoryType == 1 || mGearInentoryType == 2)
        {
            mainProperty[0].text = "체력";
            mainProperty[1].text = string.Empty;

            mainPropertyValue[0].text = "+"+GameManager.getInstance().GetGearAcc(targetData).ToString();
            mainPropertyValue[1].text = string.Empty;

            Option03.SetActive(false);
        }
        else
        {
            mainProperty[0].text = "방어력";
            mainProperty[1].text = string.Empty;

            mainPropertyValue[0].text = "+"+GameManager.getInstance().GetGearArmor(targetData).ToString();
            mainPropertyValue[1].text = string.Empty;

            Option03.SetActive(false);
        }


        string propertyStr = string.Empty;

        // For each slot, a positive `plusType` writes a blue "desc plusUnit" line, and a positive
        // `minusType` appends a red "desc minusUnit" part after a blue comma when the row already
        // has text. The word "value" in each composed part is replaced by the matching `plusValue`
        // or `minusValue`. The `property`, `minusType`, `plusValue` and `minusValue` arrays must
        // be at least as long as `plusType`.
        for (int loop = 0; loop < GameManager.getInstance().mGearData.data[mGearInentoryStringType][mInventoryIndex].plusType.Length; loop++)
        {
            if ((int)GameManager.getInstance().mGearData.data[mGearInentoryStringType][mInventoryIndex].plusType[loop] > 0)
            {
                property[loop].gameObject.SetActive(true);
                propertyStr = "<color=#157DD3>"+(string)DataManager.getInstance().mAdminGearPropertyData[(int)GameManager.getInstance().mGearData.data[mGearInentoryStringType][mInventoryIndex].plusType[loop]].desc +" "+ (string)DataManager.getInstance().mAdminGearPropertyData[(int)GameManager.getInstance().mGearData.data[mGearInentoryStringType][mInventoryIndex].plusType[loop]].plusUnit+"</color>";
                propertyStr = propertyStr.Replace("value", GameManager.getInstance().mGearData.data[mGearInentoryStringType][mInventoryIndex].plusValue[loop].ToString());
                property[loop].text = propertyStr;
            }

            if ((int)GameManager.getInstance().mGearData.data[mGearInentoryStringType][mInventoryIndex].minusType[loop] > 0)
            {
                if (property[loop].text.Length>0)
                {
                    property[loop].text += "<color=#157DD3>,</color> ";
                }
            
                // `activeInHierarchy` also reads false while the popup itself is still inactive,
                // as it is during `PopupShow`; in that case `SetActive(true)` simply runs again.
                if (!property[loop].gameObject.activeInHierarchy)
                {
                    property[loop].gameObject.SetActive(true);
                }
            
                propertyStr = "<color=#D31515>"+(string)DataManager.getInstance().mAdminGearPropertyData[(int)GameManager.getInstance().mGearData.data[mGearInentoryStringType][mInventoryIndex].minusType[loop]].desc + " " + (string)DataManager.getInstance().mAdminGearPropertyData[(int)GameManager.getInstance().mGearData.data[mGearInentoryStringType][mInventoryIndex].minusType[loop]].minusUnit+"</color>";
                propertyStr = propertyStr.Replace("value", GameManager.getInstance().mGearData.data[mGearInentoryStringType][mInventoryIndex].minusValue[loop].ToString());
                property[loop].text += propertyStr;
            }
        }

        // Both effect sprites are picked by the gear's group from the same image array.
        gearEffect.sprite = ImageManager.getInstance().mGearEffectImage[(int)GameManager.getInstance().mGearData.data[mGearInentoryStringType][mInventoryIndex].group];
        titleEffect.sprite = ImageManager.getInstance().mGearEffectImage[(int)GameManager.getInstance().mGearData.data[mGearInentoryStringType][mInventoryIndex].group];

        //rating Init
        for (int loop = 0; loop < (int)GameManager.getInstance().mGearData.data[mGearInentoryStringType][mInventoryIndex].rating + 1; loop++)
        {
            // Shows rating + 1 stars, so `rating` must hold more entries than the highest rating.
            rating[loop].SetActive(true);          
        }
    }

    public void ShowRemovePopup()
    {
        GameManager.getInstance().UiClickSoundPlay();

        RemovePopup.SetActive(true);
    }

    public void HideRemovePopup()
    {
        GameManager.getInstance().UiClickSoundPlay();

        RemovePopup.SetActive(false);
    }

    public void RecycleGear()
    {
        GameManager.getInstance().UiClickSoundPlay();

        // Rewards and removal happen only if the entry still exists. Otherwise the method just
        // hides the panel and closes.
        if (GameManager.getInstance().mGearData.data[mGearInentoryStringType].ContainsKey(mInventoryIndex) == true)
        {
            try
            {
                ObscuredInt itemRating = GameManager.getInstance().mGearData.data[mGearInentoryStringType][mInventoryIndex].rating;
                ObscuredInt itemGroup = GameManager.getInstance().mGearData.data[mGearInentoryStringType][mInventoryIndex].group;
                ObscuredInt gearChance = UnityEngine.Random.Range(0, 101);
                // `Random.Range` with ints excludes its upper bound, so the roll is 0 to 100 and
                // gems come on 8 of 101 outcomes. The gem amount is group * (rating + 1); for
                // example, group 3 at rating 2 gives 9, and a zero amount grants nothing.
                if (gearChance < 8)
                {
                    // 보석
                    ObscuredInt amount = (itemGroup) * (itemRating + 1);

                    if (amount > 0)
                    {
                        GameManager.getInstance().CashPlus(amount);
                        GameManager.getInstance().mToastMsg.Show("장비를 분해하여 <color='#ffd1ef'>보석</color>을 얻었다!", 0, 2, amount);
                    }
                }
                else
                {
                    ObscuredInt itemIndex = -1;
                    ObscuredInt amount = 0;
                    // The roll covers 0 to 100. Rolls 0–2 pick stage category 1 with 1–2 items,
                    // 3–59 category 0, 60–69 category 2, 70–79 category 3, 80–89 category 4 and
                    // 90–100 category 5, each with 1–5 items, and the category index is chosen by
                    // the item's rating.
                    ObscuredInt percent = UnityEngine.Random.Range(0, 101);
                    if (percent < 3)
                    {
                        itemIndex = GameManager.getInstance().GetStageItemIdx(1, itemRating);
                        amount = UnityEngine.Random.Range(1, 3);

                    }
                    else if (percent < 60)
                    {
                        itemIndex = GameManager.getInstance().GetStageItemIdx(0, itemRating);
                        amount = UnityEngine.Random.Range(1, 6);

                    }
                    else if (percent < 70)
                    {
                        itemIndex = GameManager.getInstance().GetStageItemIdx(2, itemRating);
                        amount = UnityEngine.Random.Range(1, 6);

                    }
                    else if (percent < 80)
                    {
                        itemIndex = GameManager.getInstance().GetStageItemIdx(3, itemRating);
                        amount = UnityEngine.Random.Range(1, 6);

                    }
                    else if (percent < 90)
                    {
                        itemIndex = GameManager.getInstance().GetStageItemIdx(4, itemRating);
                        amount = UnityEngine.Random.Range(1, 6);

                    }
                    else
                    {
                        itemIndex = GameManager.getInstance().GetStageItemIdx(5, itemRating);
                        amount = UnityEngine.Random.Range(1, 6);
                    }

                    // The count is scaled by group with a minimum of 1. For example, 4 items at
                    // group 2 gives 8, and group 0 gives 1.
                    amount = amount * itemGroup;
                    if (amount <= 0)
                        amount = 1;

                    if (itemIndex != -1 && amount > 0)
                    {
                        // The count is added only when the player already has an entry for that
                        // item key; otherwise no item is granted.
                        if (GameManager.getInstance().mItemData.data.ContainsKey(itemIndex.ToString()))
                        {
                            ItemData itemData = GameManager.getInstance().mItemData.data[itemIndex.ToString()];
                            itemData.count += amount;
                            GameManager.getInstance().mToastMsg.Show("장비를 분해하여 <color='#FFFFFF'>" + (string)DataManager.getInstance().mAdminItemData[itemIndex].title + "</color>(을)를 얻었다!", itemIndex, 0, amount);
                        }
                    }
                }
            }
            catch(System.Exception)
            {
            }

            // Removal comes after the try block, and any exception in the reward step is caught
            // and ignored, so the gear entry is deleted either way. `GearRefreshCheck` and
            // `setGearData` then run on the reduced data.
            GameManager.getInstance().mGearData.data[mGearInentoryStringType].Remove(mInventoryIndex);
            GameManager.getInstance().mStorageInfo.GearRefreshCheck();
            GameManager.getInstance().setGearData();
        }
      
        // The confirmation panel is hidden and the popup closed whether or not anything was
        // removed.
        RemovePopup.SetActive(false);

        PopupClose();

        if(mShopFlag)
        {
            GameManager.getInstance().mBuildingPop.Refresh();
        }
    }
}
