/*
 * Runs the shop screen with three tabs: recommended (category 0), gem shop (category 1, split into
 * sub-categories by a top menu) and elemental shop (category 2). Show, BuyShow and EleShow reset
 * the tab state, find the highest stage reached and open one tab; TabClick and OnClickSubCategory
 * switch tabs afterwards. Each refresh returns the previous rows to the pool, collects its
 * category's products from mAdminShopData and sorts them by their order field. InitList then
 * builds one row per product and sets its purchase-limit state through InitBuyList. Spawned rows
 * stay in mTempList until the next refresh.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using System.Linq;

using CodeStage.AntiCheat.ObscuredTypes;

public class StoreInfo : MonoBehaviour
{
    public ScrollRect Scroll;
    public ScrollRect TopMenuScroll;
    public GameObject Grid;
    public GameObject Banner;
    public GameObject TopMenu;

    /// <summary>
    /// Indexed by each product's priceIdx.
    /// </summary>
    public Sprite[] PriceIcon;

    /// <summary>
    /// Entry 0 is the selected top-menu look and entry 1 the unselected one.
    /// </summary>
    public Sprite[] ToMenuSprite;
    public Image[] TopMenuImage;
    public Text[] TopMenuText;

    /// <summary>
    /// Entry 0 is used by the recommended tab's banner and entry 1 by the elemental tab's banner.
    /// </summary>
    public Sprite[] BannerBgSprite;
    public Sprite[] BannerImgSprite;
    public Image BannerBg;
    public Image BannerImg;
    public Text BannerTitle;
    public Text BannerContents;
    public Outline BannerTitleOutline;
    public Outline BannerContentsOutline;

    public Image[] mTab;
    public GameObject[] mTabLight;
    public Text[] mTabText;

    /// <summary>
    /// Shown or hidden by InitScollValue, based on the top menu's scroll position.
    /// </summary>
    public GameObject ScrollLeft;   // left arrow
    public GameObject ScrollRight;  // right arrow

    /// <summary>
    /// A value of -1 means no tab or sub-tab is current. This forces the next TabClick or
    /// CashRefresh to rebuild.
    /// </summary>
    private int CurrentTabIndex = -1;
    private int CurrentSubTabIdx = -1;

    /// <summary>
    /// Highest stage index the user has reached. It selects which stage-limited variant of a
    /// product is shown.
    /// </summary>
    private ObscuredInt MaxStageLevel;

    /// <summary>
    /// Rows spawned from the pool by InitList. Each refresh returns them to the pool before
    /// building new ones.
    /// </summary>
    List<ShopItemList> mTempList = new List<ShopItemList>();
    public void Show()
    {
        // Resetting both indices lets the next refresh rebuild. Show leaves CurrentTabIndex at -1,
        // so a later TabClick(0) still rebuilds the recommended list.
        CurrentTabIndex = -1;
        CurrentSubTabIdx = -1;
        MaxStageLevel = 0;
        // Scans the reached-stage flags from the end, so the first true flag is the highest stage.
        // With flags true at 0 through 4, MaxStageLevel becomes 4; with none true, it stays 0.
        for (int i = GameManager.getInstance().mUserData.mMaxStageLevel.Length - 1; i >= 0; i--)
        {
            if (GameManager.getInstance().mUserData.mMaxStageLevel[i])
            {
                MaxStageLevel = i;
                break;
            }
        }
        gameObject.SetActive(true);
        RecoRefresh();
    }
    public void EleShow()
    {
        CurrentTabIndex = -1;
        CurrentSubTabIdx = -1;
        MaxStageLevel = 0;
        for (int i = GameManager.getInstance().mUserData.mMaxStageLevel.Length - 1; i >= 0; i--)
        {
            if (GameManager.getInstance().mUserData.mMaxStageLevel[i])
            {
                MaxStageLevel = i;
                break;
            }
        }
        gameObject.SetActive(true);
        EleRefresh();
    }
    // 상품 구매창을 바로 노출할 때 탭 정보와 스테이지 정보 초기화
    public void BuyShow(int subTab = 0)
    {
        // Opens straight to the gem shop at the given sub-category. Resetting CurrentSubTabIdx to
        // -1 keeps CashRefresh from skipping the rebuild.
        CurrentTabIndex = -1;
        CurrentSubTabIdx = -1;
        MaxStageLevel = 0;
        for (int i = GameManager.getInstance().mUserData.mMaxStageLevel.Length - 1; i >= 0; i--)
        {
            if (GameManager.getInstance().mUserData.mMaxStageLevel[i])
            {
                MaxStageLevel = i;
                break;
            }
        }
        gameObject.SetActive(true);

        CashRefresh(subTab);
    }
    public void Hide()
    {
        gameObject.SetActive(false);
    }

    /// <summary>
    /// Keeps the arrows in step as the top menu is dragged.
    /// </summary>
    public void OnScrollValueChanged()
    {
        InitScollValue();
    }

    void InitScollValue()
    {
        // The arrows hide within 5% of either end. At 0.03 the left arrow hides and the right one
        // shows; at 0.5 both show.
        if (TopMenuScroll.horizontalNormalizedPosition <= 0.05f)
        {
            ScrollLeft.SetActive(false);
        }
        else
        {
            ScrollLeft.SetActive(true);
        }

        if (TopMenuScroll.horizontalNormalizedPosition >= 0.95f)
        {
            ScrollRight.SetActive(false);
        }
        else
        {
            ScrollRight.SetActive(true);
        }
    }
    public void TabClick(int index)
    {
        GameManager.getInstance().UiClickSoundPlay();

        // Each branch runs only when the tab changes, so clicking the tab already open only plays
        // the sound.
        if (index == 0 && CurrentTabIndex != index)
        {
            RecoRefresh();
        }
        else if (index == 1 && CurrentTabIndex != index)
        {
            // Clearing the sub-tab makes CashRefresh(0) pass its changed-sub-tab check, even when
            // sub-category 0 was shown last. The top menu is then scrolled to its start and the
            // arrows are updated to match.
            CurrentSubTabIdx = -1;
            TopMenuScroll.horizontalNormalizedPosition = 0;

            CashRefresh(0);

            InitScollValue();
        }
        else if (index == 2 && CurrentTabIndex != index)
        {
            EleRefresh();
        }
        // Recorded after the branches, because they compare against the previous tab.
        CurrentTabIndex = index;
    }

    /** list 생성 */
    void InitList(int index)
    {
        // Only products whose visible field is 0 get a row. Here index is the position in
        // mAdminShopData, not the product's index field.
        if (DataManager.getInstance().mAdminShopData[index].visible == 0)
        {
            GameObject obj = PoolingSystem.Instance.InstantiateAPSList(ConstantData.SHOP_ITEM_LIST_NAME, Grid);

            ShopItemList info = obj.GetComponent<ShopItemList>();
            info.List = info;
            // The row keeps the product's admin index, which is also the key for purchase records.
            info.Index = DataManager.getInstance().mAdminShopData[index].index;

            // Stage-limited products hold one entry per stage in valueFirst, and the stage is
            // clamped to the last entry. With four entries and MaxStageLevel 6, tStage is 3.
            int tStage = MaxStageLevel; // 최대 스테이지
            if (DataManager.getInstance().mAdminShopData[index].valueFirst.Length <= MaxStageLevel)
            {
                tStage = DataManager.getInstance().mAdminShopData[index].valueFirst.Length - 1;
            }

            // A single-entry product is not stage-limited, so it gets no stage label and SubIndex
            // 0.
            if (DataManager.getInstance().mAdminShopData[index].valueFirst.Length > 1)
            {
                info.stage.text
                    = "[" + DataManager.getInstance().mAdminShopData[index].valueSecond[tStage] + " 한정판]";
                info.SubIndex = tStage;
            }
            else
            {
                info.stage.text = string.Empty;
                info.SubIndex = 0;
            }

            // The icon comes from the image array at the same position as the admin row.
            info.icon.sprite = ImageManager.getInstance().mShopItemImage[index];
            info.name.text = DataManager.getInstance().mAdminShopData[index].name;

            // priceIdx picks the currency icon. The price gets comma grouping, so 1500 shows as
            // 1,500.
            info.priceicon.sprite = PriceIcon[(int)DataManager.getInstance().mAdminShopData[index].priceIdx];
            info.price.text = string.Format("{0:#,##0}", DataManager.getInstance().mAdminShopData[index].price);

            InitBuyList(info, index);

            // Tracked so the next refresh can return this row to the pool.
            mTempList.Add(info);
        }
    }

    /** 어드민에서 설정한 제한 구매... 구매 가능하면 true 못하면 false... */
    public void InitBuyList(ShopItemList list, ObscuredInt index)
    {
        // How many times the user has bought this product; zero when there is no record.
        int tCount = 0;

        if (GameManager.getInstance().mUserData.ShopBuyData.ContainsKey(DataManager.getInstance().mAdminShopData[index].index.ToString()))
        {
            tCount = GameManager.getInstance().mUserData.ShopBuyData[DataManager.getInstance().mAdminShopData[index].index.ToString()];
        }

        //중복 제어 있는 상품일 경우 getDuplicateIdx 
        bool tDuplicate = false;
        // duplicateIdx names another product's purchase key. Once that product has been bought
        // duplicateCount times or more, this one is blocked.
        if (DataManager.getInstance().mAdminShopData[index].duplicateIdx != -1)
        {
            if (GameManager.getInstance().mUserData.ShopBuyData.ContainsKey(DataManager.getInstance().mAdminShopData[index].duplicateIdx.ToString()))
            {
                if (GameManager.getInstance().mUserData.ShopBuyData[DataManager.getInstance().mAdminShopData[index].duplicateIdx.ToString()] >= DataManager.getInstance().mAdminShopData[index].duplicateCount)
                {
                    tDuplicate = true;
                }
            }
        }


        bool tPossibility = false;
        // A count above 0 is a per-account limit: with a limit of 3 and one purchase, the row
        // shows 2 remaining. Without a limit the product is always marked purchasable, and the
        // duplicate block is not applied.
        if (DataManager.getInstance().mAdminShopData[index].count > 0)
        {
            if (tCount >= DataManager.getInstance().mAdminShopData[index].count || tDuplicate)	// 중복 제어 상품 구매했을 경우 다른 상품 구매 불가
            {
                list.count.text = "<color='#EB5050'>구매불가</color>";
            }
            else
            {
                tPossibility = true;
                list.count.text = string.Format("계정당 {0}회 제한", DataManager.getInstance().mAdminShopData[index].count - tCount);
            }
        }
        else
        {
            tPossibility = true;
            list.count.text = "구매가능";
        }
        // Stores the result on the row.
        list.BuyYn = tPossibility;
    }

    /** UI 갱신 */
    void RecoRefresh()
    {
        // The list scroll returns to its start before rebuilding.
        Scroll.horizontalNormalizedPosition = 0;

        // Sprite 0 and the light mark the active tab, and sprite 1 marks the others. Active tab
        // text is white; inactive text is #bd88c4.
        mTab[0].sprite = ImageManager.getInstance().mTabShop[0];
        mTab[1].sprite = ImageManager.getInstance().mTabShop[1];
        mTab[2].sprite = ImageManager.getInstance().mTabShop[1];
        mTabLight[0].SetActive(true);
        mTabLight[1].SetActive(false);
        mTabLight[2].SetActive(false);
        mTabText[0].text = "<color=#ffffff>추천</color>";
        mTabText[1].text = "<color=#bd88c4>보석샵</color>";
        mTabText[2].text = "<color=#bd88c4>엘리멘탈샵</color>";

        Banner.SetActive(true);
        TopMenu.SetActive(false);

        BannerBg.sprite = BannerBgSprite[0];
        BannerImg.sprite = BannerImgSprite[0];
        // The banner title uses the title of NPC entry "1".
        BannerTitle.text = GameManager.getInstance().mNpcData.data["1"].title + "님에게 추천하는 할인상품";
        BannerContents.text = "초보자부터 숙련자까지 유용하고 편리한 아이템이 한가득!!";
        BannerTitleOutline.effectColor = ConvertUtility.convertColor("#500000");
        BannerContentsOutline.effectColor = ConvertUtility.convertColor("#FFA100");

        // Rows from the previous listing go back to the pool before new ones are spawned, so rows
        // do not pile up under Grid.
        if (mTempList.Count > 0)
        {
            for (int i = 0; i < mTempList.Count; ++i)
            {
                PoolingSystem.Instance.DestroyList(mTempList[i].gameObject, ConstantData.SHOP_ITEM_LIST_NAME);
            }
            mTempList.Clear();
        }

        // The key is the array position that InitList needs. The ShopItemList values only carry
        // index and order for sorting.
        Dictionary<int, ShopItemList> tDict = new Dictionary<int, ShopItemList>();
        for (int i = 0; i < DataManager.getInstance().mAdminShopData.Length; ++i)
        {
            if (DataManager.getInstance().mAdminShopData[i].category == 0)
            {
                ShopItemList orderItem = new ShopItemList();
                orderItem.Index = DataManager.getInstance().mAdminShopData[i].index;
                orderItem.order = DataManager.getInstance().mAdminShopData[i].order;

                tDict.Add(i, orderItem);
            }
        }
        // OrderBy is stable, so products with equal order values keep their array order.
        var orderedList = tDict.OrderBy(x => x.Value.order);
        foreach (KeyValuePair<int, ShopItemList> item in orderedList)
        {
            InitList(item.Key);
        }
    }

    public void OnClickSubCategory(int subCategory)
    {
        CashRefresh(subCategory);
    }

    /// <summary>
    /// Rebuilds only when the sub-category changes, so clicking the current sub-tab again leaves
    /// the list as it is. Callers reset CurrentSubTabIdx to -1 to force a rebuild.
    /// </summary>
    void CashRefresh(int subCategory)
    {
        if (CurrentSubTabIdx != subCategory)
        {
            CurrentSubTabIdx = subCategory;
            Scroll.horizontalNormalizedPosition = 0;

            // The selected top-menu button gets sprite 0 and white text. The others get sprite 1
            // and the colour (189,136,196), which is #bd88c4.
            for (int i = 0; i < TopMenuImage.Length; ++i)
            {
                if (i == subCategory)
                {
                    TopMenuImage[i].sprite = ToMenuSprite[0];
                    TopMenuText[i].color = new Color32(255, 255, 255, 255);
                }
                else
                {
                    TopMenuImage[i].sprite = ToMenuSprite[1];
                    TopMenuText[i].color = new Color32(189, 136, 196, 255);
                }
            }

            // The gem tab becomes the active main tab, and the banner gives way to the top menu.
            mTab[0].sprite = ImageManager.getInstance().mTabShop[1];
            mTab[1].sprite = ImageManager.getInstance().mTabShop[0];
            mTab[2].sprite = ImageManager.getInstance().mTabShop[1];
            mTabLight[0].SetActive(false);
            mTabLight[1].SetActive(true);
            mTabLight[2].SetActive(false);
            mTabText[0].text = "<color=#bd88c4>추천</color>";
            mTabText[1].text = "<color=#ffffff>보석샵</color>";
            mTabText[2].text = "<color=#bd88c4>엘리멘탈샵</color>";

            Banner.SetActive(false);
            TopMenu.SetActive(true);


            if (mTempList.Count > 0)
            {
                for (int i = 0; i < mTempList.Count; ++i)
                {
                    PoolingSystem.Instance.DestroyList(mTempList[i].gameObject, ConstantData.SHOP_ITEM_LIST_NAME);
                }
                mTempList.Clear();
            }

            Dictionary<int, ShopItemList> tDict = new Dictionary<int, ShopItemList>();
            for (int i = 0; i < DataManager.getInstance().mAdminShopData.Length; ++i)
            {
                // A product must match both category 1 and the chosen sub-category.
                if (DataManager.getInstance().mAdminShopData[i].category == 1 && DataManager.getInstance().mAdminShopData[i].subCategory == subCategory)
                {
                    ShopItemList orderItem = new ShopItemList();
                    orderItem.Index = DataManager.getInstance().mAdminShopData[i].index;
                    orderItem.order = DataManager.getInstance().mAdminShopData[i].order;

                    tDict.Add(i, orderItem);
                }
            }
            var orderedList = tDict.OrderBy(x => x.Value.order);
            foreach (KeyValuePair<int, ShopItemList> item in orderedList)
            {
                InitList(item.Key);
            }
        }
    }


    /// <summary>
    /// Same rebuild as RecoRefresh, but with banner sprites at index 1 and category 2 products.
    /// </summary>
    void EleRefresh()
    {
        Scroll.horizontalNormalizedPosition = 0;

        mTab[0].sprite = ImageManager.getInstance().mTabShop[1];
        mTab[1].sprite = ImageManager.getInstance().mTabShop[1];
        mTab[2].sprite = ImageManager.getInstance().mTabShop[0];
        mTabLight[0].SetActive(false);
        mTabLight[1].SetActive(false);
        mTabLight[2].SetActive(true);
        mTabText[0].text = "<color=#bd88c4>추천</color>";
        mTabText[1].text = "<color=#bd88c4>보석샵</color>";
        mTabText[2].text = "<color=#ffffff>엘리멘탈샵</color>";

        Banner.SetActive(true);
        TopMenu.SetActive(false);

        BannerBg.sprite = BannerBgSprite[1];
        BannerImg.sprite = BannerImgSprite[1];
        BannerTitle.text = "아주아주 특별한 엘리멘탈 교환소";
        BannerContents.text = "마을에 필요한 엘리멘탈을 주고 무작위 상자를 얻자!";
        BannerTitleOutline.effectColor = ConvertUtility.convertColor("#144270");
        BannerContentsOutline.effectColor = ConvertUtility.convertColor("#7AA8B5");

        if (mTempList.Count > 0)
        {
            for (int i = 0; i < mTempList.Count; ++i)
            {
                PoolingSystem.Instance.DestroyList(mTempList[i].gameObject, ConstantData.SHOP_ITEM_LIST_NAME);
            }
            mTempList.Clear();
        }

        Dictionary<int, ShopItemList> tDict = new Dictionary<int, ShopItemList>();
        for (int i = 0; i < DataManager.getInstance().mAdminShopData.Length; ++i)
        {
            // Elemental products are not split into sub-categories; every category 2 entry is
            // listed.
            if (DataManager.getInstance().mAdminShopData[i].category == 2)
            {
                ShopItemList orderItem = new ShopItemList();
                orderItem.Index = DataManager.getInstance().mAdminShopData[i].index;
                orderItem.order = DataManager.getInstance().mAdminShopData[i].order;

                tDict.Add(i, orderItem);
            }
        }
        var orderedList = tDict.OrderBy(x => x.Value.order);
        foreach (KeyValuePair<int, ShopItemList> item in orderedList)
        {
            InitList(item.Key);
        }
    }
}
