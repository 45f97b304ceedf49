/*
 * Shows a village storage panel with four tabs (gear, materials, potions and special items) and
 * rebuilds the visible tab's rows from GameManager data each time it is shown or switched. Each
 * refresh method activates its own group, restyles the tab sprites and labels, and records
 * CurrentTab. It then fills its list by reusing the rows it built last time, draws extra rows from
 * PoolingSystem only when those run out, and returns any unused rows to the pool. Show, TabClick,
 * RefreshStorage and the two Check methods only decide which refresh to run or whether to skip it.
 * Building a row clears that item's newCheck flag in the game data, so the new badge appears on
 * one build only.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

public class StorageInfo : MonoBehaviour
{
    /// <summary>
    /// Parent objects under which newly pooled rows of each kind are instantiated.
    /// </summary>
    public GameObject mGearParent;
    public GameObject mMetParent;
    public GameObject mEtcParent;
    public GameObject mSpecialParent;

    /// <summary>
    /// Tab content groups. Each refresh method sets exactly one of them active, and Show, TabClick
    /// and RefreshStorage read their active state to find the visible tab.
    /// </summary>
    public GameObject mGearGroup;
    public GameObject mMetGroup;
    public GameObject mEtcGroup;
    public GameObject mSpecialGroup;

    public Image TopBackground;
    /// <summary>
    /// Index 0 serves the gear, material and potion tabs, and index 1 serves the special tab only.
    /// </summary>
    public Sprite[] TopBackImage;

    public Image[] mTab;
    public Text[] mTabText;
    /// <summary>
    /// Shown in place of rows when the current tab has nothing to list. Each refresh sets its own
    /// text.
    /// </summary>
    public Text NotItem;

    /// <summary>
    /// Running key for the temporary dictionary in GearRefresh. It is reset to zero at the start of
    /// every gear refresh.
    /// </summary>
    private int listCreateCount;

    /// <summary>
    /// Rows currently displayed for each tab. They are kept so the next refresh of that tab can
    /// reuse them in the same order before going back to the pool.
    /// </summary>
    List<StorageGearList> mOrderList = new List<StorageGearList>();
    List<StorageMetList> mOrderMetList = new List<StorageMetList>();
    List<StorageEtcList> mOrderEtcList = new List<StorageEtcList>();
    List<StorageSpecialItemList> mOrderSpecialList = new List<StorageSpecialItemList>();

    /// <summary>
    /// 0 is gear, 1 materials, 2 potions and 3 special. Only the refresh methods write it, and
    /// RefreshStorage reads it.
    /// </summary>
    int CurrentTab;

    public void Show()
    {
        // The panel is activated first so that activeInHierarchy on the groups reflects their own
        // flags when choosing which tab to redraw. If no group is active, it falls back to the
        // gear tab.
        this.gameObject.SetActive(true);
        NotItem.gameObject.SetActive(false);

        if (mGearGroup.activeInHierarchy)
        {
            GearRefresh();
        }
        else if (mMetGroup.activeInHierarchy)
        {
            MetRefresh();
        }
        else if (mEtcGroup.activeInHierarchy)
        {
            EtcRefresh();
        }
        else if (mSpecialGroup.activeInHierarchy)
        {
            SpecialRefresh();
        }
        else
        {
            GearRefresh();
        }
    }

    public void Hide()
    {
        this.gameObject.SetActive(false);
    }

    /// <summary>
    /// Rebuilds only the tab recorded in CurrentTab, and only if its group is active in the
    /// hierarchy. A hidden panel is therefore left alone until Show redraws it.
    /// </summary>
    public void RefreshStorage()
	{
        if(CurrentTab == 0)
		{
            if (mGearGroup.activeInHierarchy)
            {
                GearRefresh();
            }
        }
        else if(CurrentTab == 1)
		{
            if (mMetGroup.activeInHierarchy)
            {
                MetRefresh();
            }
        }
        else if(CurrentTab == 2)
		{
            if (mEtcGroup.activeInHierarchy)
            {
                EtcRefresh();
            }
        }
        else if(CurrentTab == 3)
		{
            if (mSpecialGroup.activeInHierarchy)
            {
                SpecialRefresh();
            }
        }
	}


    /// <summary>
    /// The click sound plays for any index, but a rebuild happens only when the chosen tab is not
    /// already visible. Clicking the current tab keeps its rows and their new badges as they are,
    /// and indexes outside 0 to 3 do nothing beyond the sound.
    /// </summary>
    public void TabClick(int index)
    {
        GameManager.getInstance().UiClickSoundPlay();

        if (index == 0)
        {
            if (!mGearGroup.activeInHierarchy)
            {
                GearRefresh();
            }
        }
        else if (index == 1)
        {
            if (!mMetGroup.activeInHierarchy)
            {
                MetRefresh();
            }
        }
        else if (index == 2)
        {
            if (!mEtcGroup.activeInHierarchy)
            {
                EtcRefresh();
            }
        }
        else if (index == 3)
        {
            if (!mSpecialGroup.activeInHierarchy)
            {
                SpecialRefresh();
            }
        }
    }

    /// <summary>
    /// Lets other code request a gear list redraw that is skipped unless that list is on screen.
    /// EtcRefreshCheck does the same for potions.
    /// </summary>
    public void GearRefreshCheck()
    {
        if (mGearGroup.activeInHierarchy)
        {
            GearRefresh();
        }
    }

    public void EtcRefreshCheck()
    {
        if (mEtcGroup.activeInHierarchy)
        {
            EtcRefresh();
        }
    }

    public void GearRefresh()
    {
        CurrentTab = 0;
        mGearGroup.SetActive(true);
        mMetGroup.SetActive(false);
        mEtcGroup.SetActive(false);
        mSpecialGroup.SetActive(false);

        // The selected tab gets sprite 0 and label colour FFF2D0, and the other normal tabs get
        // sprite 1. The special tab keeps sprite 3 and its own colour in every non-special view.
        mTab[0].sprite = ImageManager.getInstance().mTab[0];
        mTab[1].sprite = ImageManager.getInstance().mTab[1];
        mTab[2].sprite = ImageManager.getInstance().mTab[1];
        mTab[3].sprite = ImageManager.getInstance().mTab[3];

        mTabText[0].text = "<color=#FFF2D0>장비</color>";
        mTabText[1].text = "<color=#8C8572>재료</color>";
        mTabText[2].text = "<color=#8C8572>포션</color>";
        mTabText[3].text = "<color=#BD88C4>스페셜</color>";

        TopBackground.sprite = TopBackImage[0];

        // Snapshot of the previous rows. Cells are taken from its front in order, and whatever
        // remains after the loop is surplus that goes back to the pool.
        List<StorageGearList> mTempOrderList = new List<StorageGearList>(mOrderList);
        mOrderList.Clear();

        listCreateCount = 0;

        int index = 0;

        StorageGearList orderCell;
        // Flattens the two-level gear dictionary into one keyed by a running counter, so insertion
        // order is kept for the sort below.
        Dictionary<int, GearData> mTempData = new Dictionary<int, GearData>();

        // Each flag is looked up once per refresh rather than once per item. Each one decides
        // whether items of its shop kind can be marked as on display at all.
        bool mWeaponEnableYn = PathfindManager.getInstance().BuildingException(ConstantData.BUILD_WEAPONSHOP_IDX);
        bool mArmorEnableYn = PathfindManager.getInstance().BuildingException(ConstantData.BUILD_ARMORSHOP_IDX);
        bool mAccessoryEnableYn = PathfindManager.getInstance().BuildingException(ConstantData.BUILD_ACCESSORY_IDX);

        foreach (KeyValuePair<string, Dictionary<string, GearData>> gearData in GameManager.getInstance().mGearData.data)
        {
            foreach (KeyValuePair<string, GearData> inventory in gearData.Value)
            {
                mTempData.Add(listCreateCount, inventory.Value);
                listCreateCount++;
            }
        }

        // LINQ's OrderByDescending is stable, so items that share a group stay in flattened order.
        // For groups 1, 3, 1, the rows come out as the group 3 item, then the two group 1 items in
        // their original order.
        foreach (KeyValuePair<int, GearData> element in mTempData.OrderByDescending(x => (int)x.Value.group))
        {
            if (mTempOrderList.Count > 0)
            {
                orderCell = mTempOrderList[0];
                mTempOrderList.RemoveAt(0);
            }
            else
            {
                orderCell = PoolingSystem.Instance.InstantiateAPSList(ConstantData.STORAGE_LIST_NAME, mGearParent).GetComponent<StorageGearList>();
            }

            if (element.Value.newCheck)
            {
                // Clears the flag in GameManager's stored data rather than on the enumerated
                // element. The badge therefore shows on this build and not on the next refresh.
                GameManager.getInstance().mGearData.data[element.Value.index.ToString()][element.Value.inventoryIndex.ToString()].newCheck = false;
                orderCell.newObj.SetActive(true);
            }
            else
            {
                orderCell.newObj.SetActive(false);
            }

            // Turns on rating + 1 stars and hides the rest of the five. Rating 2 shows stars 0 to
            // 2 and hides stars 3 and 4.
            for (int i = 0; i < (int)element.Value.rating + 1; i++)
            {
                orderCell.star[i].SetActive(true);
            }

            for (int i = (int)element.Value.rating + 1; i < 5; i++)
            {
                orderCell.star[i].SetActive(false);
            }

            orderCell.itemBorderImage.color = ConvertUtility.convertColor(GameManager.getInstance().GetGearQualityColor(element.Value.quality), 255);

            orderCell.gearInventoryType = element.Value.index;
            orderCell.inventoryIndex = element.Value.inventoryIndex;
            orderCell.gearIndex = element.Value.gearIndex;
            orderCell.itemImage.sprite = GameManager.getInstance().GetGearImage(element.Value.index, element.Value.gearIndex, element.Value.level);
            orderCell.itemEffectImage.sprite = ImageManager.getInstance().mGearEffectImage[element.Value.group];
            orderCell.level.text = GameManager.getInstance().LevelChangeString(element.Value.level);

            // The gear index picks the building: 0 is the weapon shop, 1 and 2 the accessory shop,
            // and 3 to 6 the armor shop. Any other index leaves itemEnable as it was on the reused
            // row.
            if (element.Value.index == 0)
            {
                if (mWeaponEnableYn)
                {
                    // An item counts as on display when its rating is at most the building's level
                    // minus one. A level 3 weapon shop covers ratings 0 to 2, so a rating 3 item
                    // gets the cannot-display label.
                    if (element.Value.rating <= BuildManager.getInstance().mBuildData.data[ConstantData.BUILD_WEAPONSHOP_IDX.ToString()].value["0"].buildingLevel - 1)
                    {
                        orderCell.itemEnable.text = "<color='#8BD45D'>진열중</color>";
                    }
                    else
                    {
                        orderCell.itemEnable.text = "<color='#D42113'>진열불가</color>";
                    }
                }
                else
                {
                    orderCell.itemEnable.text = "<color='#D42113'>진열불가</color>";
                }
            }
            else if (element.Value.index == 1 || element.Value.index == 2)
            {
                if (mAccessoryEnableYn)
                {
                    if (element.Value.rating <= BuildManager.getInstance().mBuildData.data[ConstantData.BUILD_ACCESSORY_IDX.ToString()].value["0"].buildingLevel - 1)
                    {
                        orderCell.itemEnable.text = "<color='#8BD45D'>진열중</color>";
                    }
                    else
                    {
                        orderCell.itemEnable.text = "<color='#D42113'>진열불가</color>";
                    }
                }
                else
                {
                    orderCell.itemEnable.text = "<color='#D42113'>진열불가</color>";
                }
            }
            else if (element.Value.index == 3 || element.Value.index == 4 || element.Value.index == 5 || element.Value.index == 6)
            {
                if (mArmorEnableYn)
                {
                    if (element.Value.rating <= BuildManager.getInstance().mBuildData.data[ConstantData.BUILD_ARMORSHOP_IDX.ToString()].value["0"].buildingLevel - 1)
                    {
                        orderCell.itemEnable.text = "<color='#8BD45D'>진열중</color>";
                    }
                    else
                    {
                        orderCell.itemEnable.text = "<color='#D42113'>진열불가</color>";
                    }
                }
                else
                {
                    orderCell.itemEnable.text = "<color='#D42113'>진열불가</color>";
                }
            }


            mOrderList.Add(orderCell);

            index++;
        }

        // Index counts the rows built in this pass. Zero means the empty message takes the place
        // of the list.
        if (index > 0)
        {
            NotItem.gameObject.SetActive(false);
        }
        else
        {
            NotItem.gameObject.SetActive(true);
            NotItem.text = "마을창고에 보유중인 장비가 없습니다.";
        }
        

        // Rows left over because the list shrank are handed back to the pool under the same name
        // they were created with.
        for (int i = 0; i < mTempOrderList.Count; i++)
        {
            PoolingSystem.Instance.DestroyList(mTempOrderList[i].gameObject, ConstantData.STORAGE_LIST_NAME);
        }

        mTempOrderList.Clear();
    }

    public void MetRefresh() 
    {
        CurrentTab = 1;
        mGearGroup.SetActive(false);
        mMetGroup.SetActive(true);
        mEtcGroup.SetActive(false);
        mSpecialGroup.SetActive(false);

        mTab[0].sprite = ImageManager.getInstance().mTab[1];
        mTab[1].sprite = ImageManager.getInstance().mTab[0];
        mTab[2].sprite = ImageManager.getInstance().mTab[1];
        mTab[3].sprite = ImageManager.getInstance().mTab[3];

        mTabText[0].text = "<color=#8C8572>장비</color>";
        mTabText[1].text = "<color=#FFF2D0>재료</color>";
        mTabText[2].text = "<color=#8C8572>포션</color>";
        mTabText[3].text = "<color=#BD88C4>스페셜</color>";

        TopBackground.sprite = TopBackImage[0];

        List<StorageMetList> mTempOrderList = new List<StorageMetList>(mOrderMetList);
        mOrderMetList.Clear();

        StorageMetList orderCell;

        int index = 0;

        // Only materials with a positive count get a row. Rows follow the dictionary's enumeration
        // order with no sorting.
        foreach (KeyValuePair<string, ItemData> itemData in GameManager.getInstance().mItemData.data)
        {
            if (itemData.Value.count > 0)
            {
                if (mTempOrderList.Count > 0)
                {
                    orderCell = mTempOrderList[0];
                    mTempOrderList.RemoveAt(0);
                }
                else
                {
                    orderCell = PoolingSystem.Instance.InstantiateAPSList(ConstantData.STORAGE_MET_LIST_NAME, mMetParent).GetComponent<StorageMetList>();
                }

                if (itemData.Value.newCheck)
                {
                    // Written through the key, so the stored item loses its new flag after this
                    // build.
                    GameManager.getInstance().mItemData.data[itemData.Key].newCheck = false;
                    orderCell.newObj.SetActive(true);
                }
                else
                {
                    orderCell.newObj.SetActive(false);
                }

                orderCell.itemImage.sprite = GameManager.getInstance().GetMetImage(itemData.Value.index);
                orderCell.index = itemData.Value.index;
                orderCell.count.text = itemData.Value.count.ToString();
                mOrderMetList.Add(orderCell);
                index++;
            }
        }
       
        if(index > 0)
        {
            NotItem.gameObject.SetActive(false);
        }
        else
        {
            NotItem.gameObject.SetActive(true);
            NotItem.text = "마을창고에 보유중인 재료가 없습니다.";
        }
            

        for (int i = 0; i < mTempOrderList.Count; i++)
        {
            PoolingSystem.Instance.DestroyList(mTempOrderList[i].gameObject, ConstantData.STORAGE_MET_LIST_NAME);
        }

        mTempOrderList.Clear();
    }

    public void EtcRefresh()
    {
        CurrentTab = 2;
        mGearGroup.SetActive(false);
        mMetGroup.SetActive(false);
        mEtcGroup.SetActive(true);
        mSpecialGroup.SetActive(false);

        mTab[0].sprite = ImageManager.getInstance().mTab[1];
        mTab[1].sprite = ImageManager.getInstance().mTab[1];
        mTab[2].sprite = ImageManager.getInstance().mTab[0];
        mTab[3].sprite = ImageManager.getInstance().mTab[3];

        mTabText[0].text = "<color=#8C8572>장비</color>";
        mTabText[1].text = "<color=#8C8572>재료</color>";
        mTabText[2].text = "<color=#FFF2D0>포션</color>";
        mTabText[3].text = "<color=#BD88C4>스페셜</color>";

        TopBackground.sprite = TopBackImage[0];

        // Uses the same gate as the gear shops. A potion shows as on display only if the potion
        // shop passes this check and the potion's level is at most the building level minus one.
        bool mDisplayEnableYn = PathfindManager.getInstance().BuildingException(ConstantData.BUILD_POTIONSHOP_IDX);

        List<StorageEtcList> mTempOrderList = new List<StorageEtcList>(mOrderEtcList);
        mOrderEtcList.Clear();

        StorageEtcList orderCell;

        int index = 0;

        foreach (KeyValuePair<string, Dictionary<string, ConsumData>> consumData in GameManager.getInstance().mConsumData.data)
        {
            // Each inner group is ordered by level, highest first, while the outer groups keep
            // dictionary order.
            foreach (KeyValuePair<string, ConsumData> element in consumData.Value.OrderByDescending(x => (int)x.Value.level))
            {
                if (element.Value.count > 0)
                {
                    if (mTempOrderList.Count > 0)
                    {
                        orderCell = mTempOrderList[0];
                        mTempOrderList.RemoveAt(0);
                    }
                    else
                    {
                        orderCell = PoolingSystem.Instance.InstantiateAPSList(ConstantData.STORAGE_ETC_LIST_NAME, mEtcParent).GetComponent<StorageEtcList>();
                    }

                    if (element.Value.newCheck)
                    {
                        GameManager.getInstance().mConsumData.data[consumData.Key][element.Key].newCheck = false;
                        orderCell.newObj.SetActive(true);
                    }
                    else
                    {
                        orderCell.newObj.SetActive(false);
                    }

                    orderCell.mIndex = element.Value.index;
                    orderCell.mLevel = element.Value.level;
                    // Cleared because a reused row may still carry text from its earlier use.
                    orderCell.level.text = string.Empty;
                    orderCell.itemImage.sprite = GameManager.getInstance().GetConsumImage(element.Value.index, element.Value.level);
                    orderCell.count.text = element.Value.count.ToString();

                    // With potion shop level 1, a level 0 potion shows as on display and a level 1
                    // potion does not.
                    if (mDisplayEnableYn)
                    {
                        if (element.Value.level <= BuildManager.getInstance().mBuildData.data[ConstantData.BUILD_POTIONSHOP_IDX.ToString()].value["0"].buildingLevel - 1)
                        {
                            orderCell.enable.text = "<color='#8BD45D'>진열중</color>";
                        }
                        else
                        {
                            orderCell.enable.text = "<color='#D42113'>진열불가</color>";
                        }
                    }
                    else
                    {
                        orderCell.enable.text = "<color='#D42113'>진열불가</color>";
                    }


                    mOrderEtcList.Add(orderCell);
                    index++;
                }
            }
        }
        
        if(index > 0)
        {
            NotItem.gameObject.SetActive(false);
        }
        else
        {
            NotItem.gameObject.SetActive(true);
            NotItem.text = "마을창고에 보유중인 포션이 없습니다.";
        }
            

        for (int i = 0; i < mTempOrderList.Count; i++)
        {
            PoolingSystem.Instance.DestroyList(mTempOrderList[i].gameObject, ConstantData.STORAGE_ETC_LIST_NAME);
        }

        mTempOrderList.Clear();
    }

    public void SpecialRefresh()
    {
        CurrentTab = 3;
        mGearGroup.SetActive(false);
        mMetGroup.SetActive(false);
        mEtcGroup.SetActive(false);
        mSpecialGroup.SetActive(true);

        // In the special view the three normal tabs use sprite 4 and the special tab uses sprite
        // 2, and the top background switches to image 1.
        mTab[0].sprite = ImageManager.getInstance().mTab[4];
        mTab[1].sprite = ImageManager.getInstance().mTab[4];
        mTab[2].sprite = ImageManager.getInstance().mTab[4];
        mTab[3].sprite = ImageManager.getInstance().mTab[2];

        mTabText[0].text = "<color=#8C8572>장비</color>";
        mTabText[1].text = "<color=#8C8572>재료</color>";
        mTabText[2].text = "<color=#8C8572>포션</color>";
        mTabText[3].text = "<color=#FFFFFF>스페셜</color>";

        TopBackground.sprite = TopBackImage[1];

        List<StorageSpecialItemList> mTempOrderList = new List<StorageSpecialItemList>(mOrderSpecialList);
        mOrderSpecialList.Clear();

        StorageSpecialItemList orderCell;

        int index = 0;

        // Each ShopData entry holds an array of counts, and every slot above zero becomes its own
        // row with SubIndex set to that slot. Counts of 0, 2, 1 produce two rows, with SubIndex 1
        // and 2.
        foreach (KeyValuePair<string, ShopData> itemData in GameManager.getInstance().mUserData.ShopData)
        {
            for (int i = 0; i < itemData.Value.Count.Length; i++)
            {
                if (itemData.Value.Count[i] > 0)
                {
                    if (mTempOrderList.Count > 0)
                    {
                        orderCell = mTempOrderList[0];
                        mTempOrderList.RemoveAt(0);
                    }
                    else
                    {
                        orderCell = PoolingSystem.Instance.InstantiateAPSList(ConstantData.STORAGE_SPECAIL_ITEM_LIST_NAME, mSpecialParent).GetComponent<StorageSpecialItemList>();
                    }

                    // PrecentYn and the icon come from the entry, so every slot row of the same
                    // entry shares them.
                    if (itemData.Value.PrecentYn)
                    {
                        orderCell.Precent.gameObject.SetActive(true);
                    }
                    else
                    {
                        orderCell.Precent.gameObject.SetActive(false);
                    }

                    orderCell.Icon.sprite = ImageManager.getInstance().mShopItemImage[itemData.Value.Index];
                    orderCell.Count.text = itemData.Value.Count[i].ToString();
                    orderCell.Index = itemData.Value.Index;
                    orderCell.SubIndex = i;

                    // Shop indexes 3 to 5 label the row with the admin shop's valueSecond entry
                    // for this slot plus a limited-edition suffix. Other indexes clear the label,
                    // which a reused row might otherwise keep.
                    if (orderCell.Index >= 3 && orderCell.Index <= 5)
                    {
                        orderCell.Stage.text = DataManager.getInstance().mAdminShopData[orderCell.Index].valueSecond[orderCell.SubIndex] + " 한정판";
                    }
                    else
                    {
                        orderCell.Stage.text = string.Empty;
                    }
 
                    mOrderSpecialList.Add(orderCell);
                    index++;
                }
            }
        }
        
        if(index > 0)
        {
            NotItem.gameObject.SetActive(false);
        }
        else
        {
            NotItem.gameObject.SetActive(true);
            NotItem.text = "마을창고에 보유중인 스페셜 아이템이 없습니다.\n상점에서 구입가능합니다.";
        }
            

        // Surplus special rows return to the pool under the special-item list name, matching how
        // they were instantiated.
        for (int i = 0; i < mTempOrderList.Count; i++)
        {
            PoolingSystem.Instance.DestroyList(mTempOrderList[i].gameObject, ConstantData.STORAGE_SPECAIL_ITEM_LIST_NAME);
        }

        mTempOrderList.Clear();
    }

    public void SortClick(int index)
	{

	}

    public void ResolveClick(int index)
	{

	}
}
