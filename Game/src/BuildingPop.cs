/*
 * Drives one building's info popup. PopupShow or RevivePopopShow records which building is open.
 * Init or ReviveInit picks a layout through Setting and binds mBuildAction to the list builder for
 * that kind of building. Each builder then fills pooled list rows from GameManager, BuildManager
 * and DataManager state. Tab, filter and request handlers change the shared selection fields
 * (tabIndex, tabGearIndex, createPossible, requestType) and call mBuildAction again, while
 * builders that show timers are rerun each second by the RefreshList coroutine. Every builder
 * recycles the rows it made on its last pass, and ListAllDelete returns all of them to the pool on
 * close or before a full rebuild.
 */
using CodeStage.AntiCheat.ObscuredTypes;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// A popup component whose public fields are serialized references that Setting shows, hides and
/// resizes, and that the builders fill.
/// </summary>
public class BuildingPop : MonoBehaviour
{
    /// <summary>
    /// Key of the building instance inside its building-type entry. Init and the builders read
    /// BuildManager data as data[mBuildingStringIndex].value[mBuildStringIndex].
    /// </summary>
    [HideInInspector]
    public int mBuildIndex = 0;
    /// <summary>
    /// Building-type index. It selects the row in DataManager.mAdminBuildData and the Init branch,
    /// and it matches the hunters whose inBuildingIndex equals it.
    /// </summary>
    [HideInInspector]
    public int mBuildingIndex = 0;
    /// <summary>
    /// String forms set together with the ints in PopupShow. These are the dictionary keys for
    /// BuildManager.mBuildData, so changing only the ints would leave every lookup on the previous
    /// building.
    /// </summary>
    [HideInInspector]
    public string mBuildStringIndex = string.Empty;
    [HideInInspector]
    public string mBuildingStringIndex = string.Empty;
    /// <summary>
    /// Two alternative buttons. Setting shows index 0 when the building's buildingDelete flag is
    /// true and index 1 otherwise, and it hides both in the revive layout.
    /// </summary>
    public GameObject[] rePositionButton;
    public GameObject parent;
    public GameObject secondParent;
    public GameObject oneButtonGroup;
    public GameObject twoButtonGroup;
    public GameObject removeButtonGroup;
    public GameObject ListGroup;
    public GameObject ListFirstBorder;
    public GameObject ListSecondBorder;
    public GameObject normalGroup;
    public GameObject removeGroup;
    public GameObject gearTab;
    public GameObject textTab;
    public GameObject ratingTab;
    public GameObject ratingTabDetail;
    public GameObject createPossibleButton;
    public GameObject moneyChangeButton;
    public GameObject lineObj;
    public GameObject[] ratingTabLock;
    public GameObject[] gearTabDetail;
    public GameObject upgradeExplan;
    public GameObject[] upgradeItem;
    public GameObject[] upgradeBorder;
    public GameObject needMetText;
    public RectTransform background;
    public ScrollRect mScrollRect;
    public GridLayoutGroup mGridLayoutGroup;
    public GridLayoutGroup mGridSecondLayoutGroup;
    public Image buildImage;
    public Image upgradeButtonImage;
    public Image removeButtonImage;
    public Image removeIconImage;
    public Image createPossibleIcon;
    public Image requestStateImage;
    public Image[] upgradeImage;
    public Image[] ratingTabImage;
    public Image[] gearTabButton;
    public Image[] textTabButton;
    public Image[] gearTabIcon;
    public Text title;
    public Text listTitle;
    public Text buildDesc;
    public Text buildProperty;
    public Text upgradeButtonText;
    public Text nowRatingTab;
    public Text moneyChange;
    public Text removeText;
    public Text useHunterCount;
    public Text requestStateText;
    public Text[] upgradeText;
    public Text[] ratingTabText;
    public Text[] textTabText;
    public Text NotItem;
    /// <summary>
    /// The one progress card shown while a request is active. Request assigns it, RequestCount
    /// rewrites its counters each second, and ListAllDelete returns it and clears the field.
    /// </summary>
    private RequestInfoList mRequestInfoList = null;
    /// <summary>
    /// Handle of the running RefreshList loop; null means none is running. Init and ReviveInit
    /// start a loop only when this is null, so at most one exists, and PopupClose stops it and
    /// clears the handle.
    /// </summary>
    private Coroutine refreshRoutine = null;
    /// <summary>
    /// Rows taken from the pool, one list per row kind. Each builder treats its list as a reuse
    /// stock: it copies the list, clears it, takes rows from the front of the copy and returns the
    /// leftovers. Repeated refreshes therefore keep reusing the same objects instead of growing the
    /// pool.
    /// </summary>
    private List<HunterInfoList> mOrderHunterInfoList = new List<HunterInfoList>();
    private List<BuildInfoList> mOrderBuildInfoList = new List<BuildInfoList>();
    private List<RequestList> mOrderRequestList = new List<RequestList>();
    private List<GearCreateList> mOrderGearCreateList = new List<GearCreateList>();
    private List<GearDisplayList> mOrderGearDisplayList = new List<GearDisplayList>();
    private List<ConsumCreateList> mOrderConsumCreateList = new List<ConsumCreateList>();
    private List<ConvertCubeList> mOrderConvertList = new List<ConvertCubeList>();
    private List<ComposeCubeList> mOrderComposeList = new List<ComposeCubeList>();
    private List<ProductList> mOrderProductList = new List<ProductList>();
    private List<ReviveList> mOrderReviveList = new List<ReviveList>();
    private List<PotionDisplayList> mOrderPotionDisplayList = new List<PotionDisplayList>();
    private List<ExchangeList> mExchangeList = new List<ExchangeList>();
    /// <summary>
    /// Text colors for the selected and unselected text tabs. TabSetting writes the same selected
    /// value as a literal for the rating tabs.
    /// </summary>
    private Color32 tabOnColor = new Color32(255, 242, 208, 255);
    private Color32 tabOffColor = new Color32(126, 119, 102, 255);
    /// <summary>
    /// Selected rating tab, 0-based. Smithy and Process use it as the rating to craft, Alchemy as
    /// the consumable level, and Exchange as the item rating filter.
    /// </summary>
    private int tabIndex = 0;
    /// <summary>
    /// Row of mAdminGearData that Smithy and Process list. SmithTabClick sets it to 0, 4, 5 or 6,
    /// and ProcessTabClick sets it to 1 or 2.
    /// </summary>
    private int tabGearIndex = 0;
    /// <summary>
    /// When true, Smithy, Process and Alchemy skip entries whose materials the player lacks.
    /// CreatePossibleSetting resets it to false each time one of those buildings opens.
    /// </summary>
    private bool createPossible = false;
    /// <summary>
    /// Request size tab, 0 to 3. It picks which column of the request tables the open-request list
    /// uses, and it keeps its value between openings of the popup.
    /// </summary>
    private int requestType = 0;
    /// <summary>
    /// Target kill count of the active request. It is a float so that nowCount divided by it gives
    /// a fraction for the progress bar. Request sets it and resets it to 0 when no request is
    /// active.
    /// </summary>
    private float MaxCount = 0;

    private delegate void BuildAction();
    /// <summary>
    /// List builder for the open building. Init and ReviveInit bind it, and every tab or filter
    /// handler and the RefreshList loop invoke it. Invoking it while nothing is bound throws, as
    /// for any null C# delegate.
    /// </summary>
    private event BuildAction mBuildAction;

    public delegate void GearTabAction(int index);
    /// <summary>
    /// Handler behind the gear tab buttons. GearTabSetting binds it to SmithTabClick or
    /// ProcessTabClick, so the same buttons drive both layouts.
    /// </summary>
    public event GearTabAction mGearTabClick;

    public delegate void TextTabAction(int index);
    /// <summary>
    /// Handler behind the text tab buttons. TextTabProduct and TextTabRevive bind TextTabClick;
    /// TextTabRequest binds TextTabReqsutClick.
    /// </summary>
    public event TextTabAction mTextTabAction;

    /// <summary>
    /// Returns every pooled row of every list kind, plus the request card, to the pool under the
    /// same name it was created with, then empties the tracking lists. Any builder that runs
    /// afterwards has no rows to reuse and creates all of its rows anew.
    /// </summary>
    public void ListAllDelete()
    {
        for (int i = 0; i < mOrderBuildInfoList.Count; ++i)
        {
            PoolingSystem.Instance.DestroyList(mOrderBuildInfoList[i].gameObject, ConstantData.BUILD_INFO_LIST_NAME);
        }
        mOrderBuildInfoList.Clear();

        for (int i = 0; i < mOrderHunterInfoList.Count; ++i)
        {
            PoolingSystem.Instance.DestroyList(mOrderHunterInfoList[i].gameObject, ConstantData.HUNTER_INFO_LIST_NAME);
        }
        mOrderHunterInfoList.Clear();

        for (int i = 0; i < mOrderRequestList.Count; ++i)
        {
            PoolingSystem.Instance.DestroyList(mOrderRequestList[i].gameObject, ConstantData.REQUEST_LIST_NAME);
        }
        mOrderRequestList.Clear();

        for (int i = 0; i < mOrderGearCreateList.Count; ++i)
        {
            PoolingSystem.Instance.DestroyList(mOrderGearCreateList[i].gameObject, ConstantData.GEAR_CREATE_LIST_NAME);
        }
        mOrderGearCreateList.Clear();

        for (int i = 0; i < mOrderGearDisplayList.Count; ++i)
        {
            PoolingSystem.Instance.DestroyList(mOrderGearDisplayList[i].gameObject, ConstantData.GEAR_DIPLAY_LIST_NAME);
        }
        mOrderGearDisplayList.Clear();

        for (int i = 0; i < mOrderConsumCreateList.Count; ++i)
        {
            PoolingSystem.Instance.DestroyList(mOrderConsumCreateList[i].gameObject, ConstantData.CONSUM_CREATE_LIST_NAME);
        }
        mOrderConsumCreateList.Clear();

        for (int i = 0; i < mOrderConvertList.Count; ++i)
        {
            PoolingSystem.Instance.DestroyList(mOrderConvertList[i].gameObject, ConstantData.CONVERT_CUBE_LIST_NAME);
        }
        mOrderConvertList.Clear();

        for (int i = 0; i < mOrderComposeList.Count; ++i)
        {
            PoolingSystem.Instance.DestroyList(mOrderComposeList[i].gameObject, ConstantData.COMPOSE_CUBE_LIST_NAME);
        }
        mOrderComposeList.Clear();

        for (int i = 0; i < mOrderProductList.Count; ++i)
        {
            PoolingSystem.Instance.DestroyList(mOrderProductList[i].gameObject, ConstantData.PRODUCT_LIST_NAME);
        }
        mOrderProductList.Clear();

        for (int i = 0; i < mOrderReviveList.Count; ++i)
        {
            PoolingSystem.Instance.DestroyList(mOrderReviveList[i].gameObject, ConstantData.REVIVE_LIST_NAME);
        }
        mOrderReviveList.Clear();

        for (int i = 0; i < mOrderPotionDisplayList.Count; ++i)
        {
            PoolingSystem.Instance.DestroyList(mOrderPotionDisplayList[i].gameObject, ConstantData.POTION_DISPLAY_LIST_NAME);
        }
        mOrderPotionDisplayList.Clear();

        // This card is returned to the pool and the field is cleared, so RequestCount skips it
        // until Request assigns a new card.
        if (mRequestInfoList != null)
        {
            PoolingSystem.Instance.DestroyList(mRequestInfoList.gameObject, ConstantData.REQUEST_INFO_LIST_NAME);
            mRequestInfoList = null;
        }

        for (int i = 0; i < mExchangeList.Count; ++i)
        {
            PoolingSystem.Instance.DestroyList(mExchangeList[i].gameObject, ConstantData.EXCHANGE_LIST_NAME);
        }
        mExchangeList.Clear();
    }

    /// <summary>
    /// Hides the popup, stops the refresh loop, then releases every row.
    /// </summary>
    public void PopupClose()
    {
        GameManager.getInstance().UiClickSoundPlay();
        this.gameObject.SetActive(false);
        // Deactivating the object already halts its coroutines in Unity. The handle must still be
        // cleared, though: otherwise Init would find a non-null handle on the next opening and
        // start no new loop.
        if (refreshRoutine != null)
        {
            StopCoroutine(refreshRoutine);
            refreshRoutine = null;
        }
        ListAllDelete();
    }

    /// <summary>
    /// Opens the popup for one building instance, but only while GameManager's Boarder object is
    /// inactive; otherwise the call does nothing.
    /// </summary>
    public void PopupShow(int buildIndex, int buildingIndex)
    {
        if (GameManager.getInstance().Boarder.activeSelf == false)
        {
            // The indices and their string keys are stored before Init, because Init and every
            // builder look the building up through them.
            mBuildIndex = buildIndex;
            mBuildingIndex = buildingIndex;

            mBuildStringIndex = buildIndex.ToString();
            mBuildingStringIndex = buildingIndex.ToString();

            GameManager.getInstance().MenuAllClose();
            GameManager.getInstance().UiClickSoundPlay();
            this.gameObject.SetActive(true);

            // Hidden on each opening. TownHall, GearShop and PotionShop turn it on again when they
            // produce no rows.
            NotItem.gameObject.SetActive(false);
            Init();
        }
    }

    /// <summary>
    /// Opens the revive view without touching the building indices. ReviveInit and ReviveBuilding
    /// read only hunter and revive data.
    /// </summary>
    public void RevivePopopShow()
    {
        if (GameManager.getInstance().Boarder.activeSelf == false)
        {
            this.gameObject.SetActive(true);
            GameManager.getInstance().UiClickSoundPlay();
            ReviveInit();
        }
    }

    /// <summary>
    /// Runs the bound gear tab handler, which updates the tab visuals and tabGearIndex, and then
    /// rebuilds the list. This order matters because the builder reads tabGearIndex.
    /// </summary>
    public void GearTabClick(int index)
    {
        GameManager.getInstance().UiClickSoundPlay();
        mGearTabClick(index);
        mBuildAction();
    }

    /// <summary>
    /// Index 0 shows the first four of the five gear tabs and index 1 the first two; the rest are
    /// hidden in either case. The matching click handler is bound afterwards. Any other index
    /// changes nothing.
    /// </summary>
    void GearTabSetting(int index)
    {
        if (index == 0)
        {
            for (int i = 0; i < 4; ++i)
            {
                gearTabDetail[i].SetActive(true);
            }
            for (int i = 4; i < 5; ++i)
            {
                gearTabDetail[i].SetActive(false);
            }
            mGearTabClick = new GearTabAction(SmithTabClick);
        }
        else if (index == 1)
        {
            for (int i = 0; i < 2; ++i)
            {
                gearTabDetail[i].SetActive(true);
            }
            for (int i = 2; i < 5; ++i)
            {
                gearTabDetail[i].SetActive(false);
            }
            mGearTabClick = new GearTabAction(ProcessTabClick);
        }
    }

    /// <summary>
    /// Labels two text tabs, hides the other two and binds TextTabClick, which switches between the
    /// two list areas.
    /// </summary>
    public void TextTabProduct()
    {
        textTabText[0].text = "상품생산";
        textTabText[1].text = "이용헌터";
        textTabButton[0].gameObject.SetActive(true);
        textTabButton[1].gameObject.SetActive(true);
        textTabButton[2].gameObject.SetActive(false);
        textTabButton[3].gameObject.SetActive(false);
        mTextTabAction = new TextTabAction(TextTabClick);
    }

    /// <summary>
    /// Same two-tab setup as TextTabProduct with different labels for the first tab.
    /// </summary>
    public void TextTabRevive()
    {
        textTabText[0].text = "요금표";
        textTabText[1].text = "이용헌터";
        textTabButton[0].gameObject.SetActive(true);
        textTabButton[1].gameObject.SetActive(true);
        textTabButton[2].gameObject.SetActive(false);
        textTabButton[3].gameObject.SetActive(false);
        mTextTabAction = new TextTabAction(TextTabClick);
    }

    /// <summary>
    /// Labels all four tabs with request sizes and binds TextTabReqsutClick, so pressing a tab
    /// changes requestType and rebuilds the request list.
    /// </summary>
    public void TextTabRequest()
    {
        textTabText[0].text = "소형";
        textTabText[1].text = "중형";
        textTabText[2].text = "대형";
        textTabText[3].text = "초대형";
        textTabButton[0].gameObject.SetActive(true);
        textTabButton[1].gameObject.SetActive(true);
        textTabButton[2].gameObject.SetActive(true);
        textTabButton[3].gameObject.SetActive(true);
        mTextTabAction = new TextTabAction(TextTabReqsutClick);
    }

    /// <summary>
    /// Entry point for the text tab buttons. It dispatches to whichever handler the most recent
    /// TextTab setup bound.
    /// </summary>
    public void TextTabClickAction(int index)
    {
        GameManager.getInstance().UiClickSoundPlay();
        mTextTabAction(index);
    }

    /// <summary>
    /// Resets all four tabs to the off sprite and color, then marks the pressed one as on.
    /// </summary>
    public void TextTabClick(int index)
    {
        for (int i = 0; i < textTabButton.Length; ++i)
        {
            textTabButton[i].sprite = ImageManager.getInstance().mGearTab[1];
            textTabText[i].color = tabOffColor;
        }
        textTabButton[index].sprite = ImageManager.getInstance().mGearTab[0];
        textTabText[index].color = tabOnColor;

        // Tab 0 shows ListFirstBorder; any other index shows ListSecondBorder.
        if(index == 0)
        {
            ListFirstBorder.SetActive(true);
            ListSecondBorder.SetActive(false);
        }
        else
        {
            ListFirstBorder.SetActive(false);
            ListSecondBorder.SetActive(true);
        }
    }

    /// <summary>
    /// Pressing the tab that is already selected does nothing, so the list is rebuilt only when the
    /// size actually changes.
    /// </summary>
    public void TextTabReqsutClick(int index)
    {
        if (requestType != index)
        {
            requestType = index;
            for (int i = 0; i < textTabButton.Length; ++i)
            {
                textTabButton[i].sprite = ImageManager.getInstance().mGearTab[1];
                textTabText[i].color = tabOffColor;
            }
            textTabButton[index].sprite = ImageManager.getInstance().mGearTab[0];
            textTabText[index].color = tabOnColor;
            mBuildAction();
        }        
    }

    /// <summary>
    /// Highlights the pressed smithy tab and turns the other three off. Each tab has a fixed icon
    /// slot in the on/off sprite arrays: 0, 4, 5 and 6.
    /// </summary>
    public void SmithTabClick(int index)
    {
        for (int i = 0; i < 4; ++i)
        {
            if (index == i)
            {
                gearTabButton[i].sprite = ImageManager.getInstance().mGearTab[0];

                if (i == 0)
                {
                    gearTabIcon[i].sprite = ImageManager.getInstance().mGearImageOn[0];
                }
                else if (i == 1)
                {
                    gearTabIcon[i].sprite = ImageManager.getInstance().mGearImageOn[4];
                }
                else if (i == 2)
                {
                    gearTabIcon[i].sprite = ImageManager.getInstance().mGearImageOn[5];
                }
                else if (i == 3)
                {
                    gearTabIcon[i].sprite = ImageManager.getInstance().mGearImageOn[6];
                }
            }
            else
            {
                gearTabButton[i].sprite = ImageManager.getInstance().mGearTab[1];

                if (i == 0)
                {
                    gearTabIcon[i].sprite = ImageManager.getInstance().mGearImageOff[0];
                }
                else if (i == 1)
                {
                    gearTabIcon[i].sprite = ImageManager.getInstance().mGearImageOff[4];
                }
                else if (i == 2)
                {
                    gearTabIcon[i].sprite = ImageManager.getInstance().mGearImageOff[5];
                }
                else if (i == 3)
                {
                    gearTabIcon[i].sprite = ImageManager.getInstance().mGearImageOff[6];
                }
            }
        }

        // The tab is mapped to its gear category row; for example, tab 2 gives tabGearIndex 5.
        // These are the same numbers as the icon slots above.
        if (index == 0)
        {
            tabGearIndex = 0;
        }
        else if(index == 1)
        {
            tabGearIndex = 4;
        }
        else if (index == 2)
        {
            tabGearIndex = 5;
        }
        else if (index == 3)
        {
            tabGearIndex = 6;
        }
    }

    /// <summary>
    /// Same scheme as SmithTabClick for the two process tabs, which use icon slots and gear
    /// category rows 1 and 2.
    /// </summary>
    public void ProcessTabClick(int index)
    {
        for (int i = 0; i < 2; ++i)
        {
            if (index == i)
            {
                gearTabButton[i].sprite = ImageManager.getInstance().mGearTab[0];

                if (i == 0)
                {
                    gearTabIcon[i].sprite = ImageManager.getInstance().mGearImageOn[1];
                }
                else if (i == 1)
                {
                    gearTabIcon[i].sprite = ImageManager.getInstance().mGearImageOn[2];
                }
            }
            else
            {
                gearTabButton[i].sprite = ImageManager.getInstance().mGearTab[1];

                if (i == 0)
                {
                    gearTabIcon[i].sprite = ImageManager.getInstance().mGearImageOff[1];
                }
                else if (i == 1)
                {
                    gearTabIcon[i].sprite = ImageManager.getInstance().mGearImageOff[2];
                }
            }
        }

        if(index == 0)
        {
            tabGearIndex = 1;
        }
        else if (index == 1)
        {
            tabGearIndex = 2;
        }
    }

    /// <summary>
    /// Collapses the rating tab dropdown.
    /// </summary>
    public void TabInit()
    {
         ratingTabDetail.SetActive(false);
    }

    /// <summary>
    /// Writes one of three sets of five rating labels. Init uses set 0 for the smithy and process
    /// buildings, set 1 for alchemy and set 2 for the exchange. Labels must be set before
    /// TabSetting, which copies the selected label into nowRatingTab.
    /// </summary>
    public void TabNameSetting(int type)
    {
        if(type == 0)
        {
            ratingTabText[0].text = "일반";
            ratingTabText[1].text = "튼튼한";
            ratingTabText[2].text = "정교한";
            ratingTabText[3].text = "강력한";
            ratingTabText[4].text = "초월한";
        }
        else if(type == 1)
        {
            ratingTabText[0].text = "하급";
            ratingTabText[1].text = "중급";
            ratingTabText[2].text = "상급";
            ratingTabText[3].text = "최상급";
            ratingTabText[4].text = "특급";
        }
        else if(type == 2)
        {
            ratingTabText[0].text = "쉬움";
            ratingTabText[1].text = "보통";
            ratingTabText[2].text = "어려움";
            ratingTabText[3].text = "고수";
            ratingTabText[4].text = "달인";
        }
    }

    /// <summary>
    /// Toggles the rating dropdown, using its current active state.
    /// </summary>
    public void TabClick()
    {
        GameManager.getInstance().UiClickSoundPlay();
        if (ratingTabDetail.activeInHierarchy)
        {
            ratingTabDetail.SetActive(false);
        }
        else
        {
            ratingTabDetail.SetActive(true);
        }
    }

    /// <summary>
    /// Paints each rating tab in one of three states: selected (highlighted, no lock), unlocked
    /// (building level minus one is at least the tab index, grey text), or locked (dark text with
    /// lock icon). For example, at building level 3 with index 1 selected, tab 1 is selected, tabs
    /// 0 and 2 are unlocked, and tabs 3 and 4 show locks.
    /// </summary>
    void TabSetting(int index)
    {
        for (int i = 0; i < ratingTabImage.Length; ++i)
        {
            if (index == i)
            {
                ratingTabImage[i].gameObject.SetActive(true);
                ratingTabLock[i].SetActive(false);
                ratingTabText[i].color = new Color32(255, 242, 208, 255);
                nowRatingTab.text = ratingTabText[i].text;
            }
            else if ((int)BuildManager.getInstance().mBuildData.data[mBuildingStringIndex].value[mBuildStringIndex].buildingLevel - 1 >= i)
            {
                ratingTabImage[i].gameObject.SetActive(false);
                ratingTabText[i].color = new Color32(140, 133, 114, 255);
                ratingTabLock[i].SetActive(false);
            }
            else
            {
                ratingTabImage[i].gameObject.SetActive(false);
                ratingTabText[i].color = new Color32(50, 46, 40, 255);
                ratingTabLock[i].SetActive(true);
            }
        }
        // Stored only after painting; the builders read it on their next run.
        tabIndex = index;
    }

    /// <summary>
    /// Accepts only unlocked ratings, meaning an index no higher than the building level minus one.
    /// Pressing a locked tab plays the click sound and does nothing else.
    /// </summary>
    public void TabAction(int index)
    {
        GameManager.getInstance().UiClickSoundPlay();
        if ((int)BuildManager.getInstance().mBuildData.data[mBuildingStringIndex].value[mBuildStringIndex].buildingLevel - 1 >= index)
        {
            // On accept, the dropdown closes, the tabs are repainted and tabIndex is set before
            // the rebuild that reads it.
            TabInit();
            TabSetting(index);

            mBuildAction();
        }
    }

    /// <summary>
    /// Clears the materials filter. Init calls it each time a crafting building opens, so the
    /// filter never carries over from an earlier opening.
    /// </summary>
    public void CreatePossibleSetting()
    {
        createPossibleIcon.gameObject.SetActive(false);
        createPossible = false;
    }

    /// <summary>
    /// Flips the materials filter based on whether its icon is visible, then rebuilds the list with
    /// the new setting.
    /// </summary>
    public void CreatePossibleClick()
    {
        GameManager.getInstance().UiClickSoundPlay();
        if (createPossibleIcon.gameObject.activeInHierarchy)
        {
            createPossibleIcon.gameObject.SetActive(false);
            createPossible = false;
        }
        else
        {
            createPossibleIcon.gameObject.SetActive(true);
            createPossible = true;
        }
        mBuildAction();
    }

    /// <summary>
    /// Hands control to GameManager.RequestInit(true), then rebuilds the whole popup so it reflects
    /// the request state that results.
    /// </summary>
    public void RequestStateClick()
    {
        GameManager.getInstance().UiClickSoundPlay();
        GameManager.getInstance().RequestInit(true);
        Refresh();
    }

    /// <summary>
    /// Raises the building one level if it is below maxLevel; at maxLevel the method only plays the
    /// click sound. Missing gold and materials are first gathered into one message. If nothing is
    /// missing, the level required of another building is checked. Only after both checks pass are
    /// costs paid and the popup and bonuses refreshed.
    /// </summary>
    public void Upgrade()
    {
        GameManager.getInstance().UiClickSoundPlay();
        
        // The current level doubles as the index into the per-level cost arrays. For example, a
        // level 2 building reads needGold[2] and each needMet slot at 2.
        int index = (int)BuildManager.getInstance().mBuildData.data[mBuildingStringIndex].value[mBuildStringIndex].buildingLevel;

        if ((int)DataManager.getInstance().mAdminBuildData[mBuildingIndex].maxLevel > index)
        {
            var validCheck = true;
            // The shortfall message opens a red color tag here. The closing tag and suffix are
            // appended after all checks, and the message is shown only if some check failed.
            StringBuilder sb = new StringBuilder("<color='#D97C7C'>");

            // Appends the missing gold, need minus held. For example, needGold 5000 with 3200 held
            // appends 1800.
            if ((int)GameManager.getInstance().mUserData.gold < (int)DataManager.getInstance().mAdminBuildData[mBuildingIndex].needGold[index])
            {
                validCheck = false;
                sb.Append((int)DataManager.getInstance().mAdminBuildData[mBuildingIndex].needGold[index] - (int)GameManager.getInstance().mUserData.gold);
                sb.Append("골드");
            }
            
            // An index of -1 marks an unused material slot. The && test skips such a slot before
            // any item lookup, so no "-1" key is ever read. A used slot is looked up directly in
            // mItemData, so that item's key must be present. The appended amount is need minus
            // held; for example, 12 needed with 5 held appends 7.
            if ((int)DataManager.getInstance().mAdminBuildData[mBuildingIndex].needMet1Idx[index] != -1 && (int)DataManager.getInstance().mAdminBuildData[mBuildingIndex].needMet1Count[index] > (int)GameManager.getInstance().mItemData.data[DataManager.getInstance().mAdminBuildData[mBuildingIndex].needMet1Idx[index].ToString()].count)
            {
                // validCheck is already false whenever an earlier part was appended, so it also
                // serves as the flag for adding a separator.
                if(validCheck == false)
                {
                    sb.Append(", ");
                }
                sb.Append(DataManager.getInstance().mAdminItemData[(int)DataManager.getInstance().mAdminBuildData[mBuildingIndex].needMet1Idx[index]].title);
                sb.Append(" ");
                sb.Append((int)DataManager.getInstance().mAdminBuildData[mBuildingIndex].needMet1Count[index] - (int)GameManager.getInstance().mItemData.data[DataManager.getInstance().mAdminBuildData[mBuildingIndex].needMet1Idx[index].ToString()].count);
                sb.Append("개");
                validCheck = false;
            }

            if ((int)DataManager.getInstance().mAdminBuildData[mBuildingIndex].needMet2Idx[index] != -1 && (int)DataManager.getInstance().mAdminBuildData[mBuildingIndex].needMet2Count[index] > (int)GameManager.getInstance().mItemData.data[DataManager.getInstance().mAdminBuildData[mBuildingIndex].needMet2Idx[index].ToString()].count)
            {
                if (validCheck == false)
                {
                    sb.Append(", ");
                }
                sb.Append(DataManager.getInstance().mAdminItemData[(int)DataManager.getInstance().mAdminBuildData[mBuildingIndex].needMet2Idx[index]].title);
                sb.Append(" ");
                sb.Append((int)DataManager.getInstance().mAdminBuildData[mBuildingIndex].needMet2Count[index] - (int)GameManager.getInstance().mItemData.data[DataManager.getInstance().mAdminBuildData[mBuildingIndex].needMet2Idx[index].ToString()].count);
                sb.Append("개");
                validCheck = false;
            }

            if ((int)DataManager.getInstance().mAdminBuildData[mBuildingIndex].needMet3Idx[index] != -1 && (int)DataManager.getInstance().mAdminBuildData[mBuildingIndex].needMet3Count[index] > (int)GameManager.getInstance().mItemData.data[DataManager.getInstance().mAdminBuildData[mBuildingIndex].needMet3Idx[index].ToString()].count)
            {
                if (validCheck == false)
                {
                    sb.Append(", ");
                }
                sb.Append(DataManager.getInstance().mAdminItemData[(int)DataManager.getInstance().mAdminBuildData[mBuildingIndex].needMet3Idx[index]].title);
                sb.Append(" ");
                sb.Append((int)DataManager.getInstance().mAdminBuildData[mBuildingIndex].needMet3Count[index] - (int)GameManager.getInstance().mItemData.data[DataManager.getInstance().mAdminBuildData[mBuildingIndex].needMet3Idx[index].ToString()].count);
                sb.Append("개");
                validCheck = false;
            }

            if ((int)DataManager.getInstance().mAdminBuildData[mBuildingIndex].needMet4Idx[index] != -1 && (int)DataManager.getInstance().mAdminBuildData[mBuildingIndex].needMet4Count[index] > (int)GameManager.getInstance().mItemData.data[DataManager.getInstance().mAdminBuildData[mBuildingIndex].needMet4Idx[index].ToString()].count)
            {
                if (validCheck == false)
                {
                    sb.Append(", ");
                }
                sb.Append(DataManager.getInstance().mAdminItemData[(int)DataManager.getInstance().mAdminBuildData[mBuildingIndex].needMet4Idx[index]].title);
                sb.Append(" ");
                sb.Append((int)DataManager.getInstance().mAdminBuildData[mBuildingIndex].needMet4Count[index] - (int)GameManager.getInstance().mItemData.data[DataManager.getInstance().mAdminBuildData[mBuildingIndex].needMet4Idx[index].ToString()].count);
                sb.Append("개");
                validCheck = false;
            }

            sb.Append("</color>가 부족합니다.");

            // With every cost met, possibleBuild for the target level is compared with the level
            // of the building stored under key "1", instance "0". If that level is too low, a
            // toast is shown and nothing is paid.
            if (validCheck)
            {
                if((int)DataManager.getInstance().mAdminBuildData[mBuildingIndex].possibleBuild[index] > (int)BuildManager.getInstance().mBuildData.data["1"].value["0"].buildingLevel)
                {
                    GameManager.getInstance().mToastMsg.Show("<color=#EB5050>Lv." + DataManager.getInstance().mAdminBuildData[mBuildingIndex].possibleBuild[index] + "이상의 마을회관이 필요합니다.</color>", 5f);
                }
                else
                {
                    // The level is raised before costs are charged. The bonus code below reads the
                    // building level after this call, so it sees the new level.
                    GameManager.getInstance().UpgradeBuilding(mBuildStringIndex, mBuildingStringIndex);
                    // The gold and material amounts charged are the same ones checked above for
                    // this index.
                    GameManager.getInstance().GoldMinus((int)DataManager.getInstance().mAdminBuildData[mBuildingIndex].needGold[index]);

                    if ((int)DataManager.getInstance().mAdminBuildData[mBuildingIndex].needMet1Idx[index] != -1)
                    {
                        GameManager.getInstance().MetMinus((int)DataManager.getInstance().mAdminBuildData[mBuildingIndex].needMet1Idx[index], (int)DataManager.getInstance().mAdminBuildData[mBuildingIndex].needMet1Count[index]);
                    }

                    if ((int)DataManager.getInstance().mAdminBuildData[mBuildingIndex].needMet2Idx[index] != -1)
                    {
                        GameManager.getInstance().MetMinus((int)DataManager.getInstance().mAdminBuildData[mBuildingIndex].needMet2Idx[index], (int)DataManager.getInstance().mAdminBuildData[mBuildingIndex].needMet2Count[index]);
                    }

                    if ((int)DataManager.getInstance().mAdminBuildData[mBuildingIndex].needMet3Idx[index] != -1)
                    {
                        GameManager.getInstance().MetMinus((int)DataManager.getInstance().mAdminBuildData[mBuildingIndex].needMet3Idx[index], (int)DataManager.getInstance().mAdminBuildData[mBuildingIndex].needMet3Count[index]);
                    }

                    if ((int)DataManager.getInstance().mAdminBuildData[mBuildingIndex].needMet4Idx[index] != -1)
                    {
                        GameManager.getInstance().MetMinus((int)DataManager.getInstance().mAdminBuildData[mBuildingIndex].needMet4Idx[index], (int)DataManager.getInstance().mAdminBuildData[mBuildingIndex].needMet4Count[index]);
                    }

                    // The popup is rebuilt from scratch so the title, cost rows and list show the
                    // new level.
                    ListAllDelete();
                    Init();

                    GameManager.getInstance().mBuildInfo.ShowRefresh();

                    // Buildings that grant a passive effect recompute it from the new level.
                    if (mBuildingIndex == ConstantData.BUILD_HOUSE_IDX)
                    {
                        GameManager.getInstance().initHunterNumber();
                    }
                    else if (mBuildingIndex == ConstantData.BUILD_WELL_IDX)
                    {
                        // firstValue is indexed by the new level minus one. After an upgrade from
                        // 2 to 3, firstValue[2] becomes the armor bonus, and every status entry is
                        // told to recompute it.
                        GameManager.getInstance().mUserData.mBuildingArmorUp = DataManager.getInstance().mAdminBuildData[ConstantData.BUILD_WELL_IDX].firstValue[(int)BuildManager.getInstance().mBuildData.data[mBuildingStringIndex].value[mBuildStringIndex].buildingLevel - 1];
                        GameManager.getInstance().ResetStatusUpUi();
                        foreach (var value in GameManager.getInstance().mStatusData.Values)
                        {
                            value.ResetBuildingArmorUp();
                        }
                    }
                    else if (mBuildingIndex == ConstantData.BUILD_STONE_IDX)
                    {
                        // Same scheme as the armor bonus, applied to attack.
                        GameManager.getInstance().mUserData.mBuildingAttackUp = DataManager.getInstance().mAdminBuildData[ConstantData.BUILD_STONE_IDX].firstValue[(int)BuildManager.getInstance().mBuildData.data[mBuildingStringIndex].value[mBuildStringIndex].buildingLevel - 1];
                        GameManager.getInstance().ResetStatusUpUi();
                        foreach (var value in GameManager.getInstance().mStatusData.Values)
                        {
                            value.ResetBuildingAttackUp();
                        }
                    }
                    else if (mBuildingIndex == ConstantData.BUILD_BANK_IDX)
                    {
                        // Stored as a multiplier: a firstValue of 15 gives 1 + 15 × 0.01 = 1.15.
                        GameManager.getInstance().mUserData.mBuildingGoldUp = 1f + (int)DataManager.getInstance().mAdminBuildData[ConstantData.BUILD_BANK_IDX].firstValue[(int)BuildManager.getInstance().mBuildData.data[mBuildingStringIndex].value[mBuildStringIndex].buildingLevel - 1] * 0.01f;
                        GameManager.getInstance().ResetStatusUpUi();
                    }
                    else if (mBuildingIndex == ConstantData.BUILD_LIBRARY_IDX)
                    {
                        // Same multiplier form as the gold bonus, applied to experience.
                        GameManager.getInstance().mUserData.mBuildingExpUp = 1f + (int)DataManager.getInstance().mAdminBuildData[ConstantData.BUILD_LIBRARY_IDX].firstValue[(int)BuildManager.getInstance().mBuildData.data[mBuildingStringIndex].value[mBuildStringIndex].buildingLevel - 1] * 0.01f;
                        GameManager.getInstance().ResetStatusUpUi();
                    }
                    else if (mBuildingIndex == ConstantData.BUILD_BOSS_HORN_IDX)
                    {
                        GameManager.getInstance().InitBossHornState();
                    }
                }
            }
            else
            {
                GameManager.getInstance().mToastMsg.Show(sb.ToString(), 5f);
            }
        }
    }

    /// <summary>
    /// Pays the removal price, needGold[0], through GoldMinus. Only when that call reports success
    /// is the popup closed and the building on its map tile removed.
    /// </summary>
    public void RemoveBuilding()
    {
        GameManager.getInstance().UiClickSoundPlay();
        if (GameManager.getInstance().GoldMinus((int)DataManager.getInstance().mAdminBuildData[mBuildingIndex].needGold[0]))
        {
            PopupClose();
            // The map cell is found from the building's stored isoX and isoY. The BuildManager
            // entry is still reachable here because PopupClose does not change the index fields.
            MapManager.mMapData[(int)BuildManager.getInstance().mBuildData.data[mBuildingStringIndex].value[mBuildStringIndex].isoX, (int)BuildManager.getInstance().mBuildData.data[mBuildingStringIndex].value[mBuildStringIndex].isoY].buildCtrl.setBuildDelete();
        }
    }

    /// <summary>
    /// Closes all menus and this popup, then puts the building on its map tile into rebuild mode.
    /// </summary>
    public void RePostion()
    {
        GameManager.getInstance().MenuAllClose();
        PopupClose();
        MapManager.mMapData[(int)BuildManager.getInstance().mBuildData.data[mBuildingStringIndex].value[mBuildStringIndex].isoX, (int)BuildManager.getInstance().mBuildData.data[mBuildingStringIndex].value[mBuildStringIndex].isoY].buildCtrl.Rebuild();
    }

    /// <summary>
    /// Refuses removal of the boss horn building while boss mode is on. Otherwise it opens the
    /// separate delete confirmation popup, and the removal itself is done in DeleteAction.
    /// </summary>
    public void Delete()
    {
        GameManager.getInstance().UiClickSoundPlay();
        if (mBuildingIndex == ConstantData.BUILD_BOSS_HORN_IDX && GameManager.getInstance().mUserData.bossMode == true)
        {
            GameManager.getInstance().mToastMsg.Show("보스전 진행중에는 철거할 수 없습니다.", 4f);
        }
        else
        {
            GameManager.getInstance().mBuildingDeletePop.PopupShow();
        }
    }

    /// <summary>
    /// Closes the popup and removes the building on its map tile, with no gold charged here.
    /// </summary>
    public void DeleteAction()
    {
        PopupClose();
        MapManager.mMapData[(int)BuildManager.getInstance().mBuildData.data[mBuildingStringIndex].value[mBuildStringIndex].isoX, (int)BuildManager.getInstance().mBuildData.data[mBuildingStringIndex].value[mBuildStringIndex].isoY].buildCtrl.setBuildDelete();
    }

    /// <summary>
    /// Full rebuild: every row is released and Init runs again, rebinding mBuildAction. For
    /// buildings driven by the refresh loop, the existing loop is kept and Init does not call the
    /// builder, so their list refills at the loop's next pass, up to a second later.
    /// </summary>
    public void Refresh()
    {
        ListAllDelete();
        Init();
    }

    /// <summary>
    /// The revive view's counterpart to Refresh.
    /// </summary>
    public void ReviveRefresh()
    {
        ListAllDelete();
        ReviveInit();
    }

    /// <summary>
    /// Runs the current builder, then waits one second, forever.
    /// </summary>
    IEnumerator RefreshList()
    {
        while (true)
        {
            // The delegate is read on each pass, so rebinding it in Init takes effect at the next
            // pass. StartCoroutine runs this first pass immediately, so a newly started loop fills
            // the list without waiting.
            mBuildAction();
            yield return new WaitForSeconds(1f);
        }
    }

    /// <summary>
    /// Applies one of the fixed layouts, then fills the header. As Init uses them: 0 town hall, 2
    /// convert and compose, 3 plain buildings, 4 active request, 5 smithy and process, 6 shops, 7
    /// alchemy, 9 and 10 hunter-using buildings, 11 request choice, 12 exchange, 13 stone, 99
    /// removal, 100 revive. Each branch sets the same group of panel toggles, so nothing from the
    /// previously opened building stays visible.
    /// </summary>
    public void Setting(int type)
    {
        if (type == 0)
        {// 타운홀
            createPossibleButton.SetActive(false);
            gearTab.SetActive(false);
            textTab.SetActive(false);
            ratingTabDetail.SetActive(false);
            ratingTab.SetActive(false);
            ListGroup.SetActive(true);
            ListFirstBorder.SetActive(true);
            ListSecondBorder.SetActive(false);
            moneyChangeButton.SetActive(false);
            normalGroup.SetActive(true);
            removeGroup.SetActive(false);
            useHunterCount.gameObject.SetActive(false);
            lineObj.SetActive(true);
            mScrollRect.enabled = true;
            requestStateImage.gameObject.SetActive(false);
            background.sizeDelta = new Vector2(background.sizeDelta.x, 900);
            mGridLayoutGroup.cellSize = new Vector2(121, 134);
            upgradeExplan.SetActive(true);
        }
        else if (type == 1)
        {
            createPossibleButton.SetActive(false);
            gearTab.SetActive(false);
            textTab.SetActive(false);
            ratingTabDetail.SetActive(false);
            ratingTab.SetActive(false);
            ListGroup.SetActive(true);
            ListFirstBorder.SetActive(true);
            ListSecondBorder.SetActive(false);
            moneyChangeButton.SetActive(false);
            normalGroup.SetActive(true);
            removeGroup.SetActive(false);
            useHunterCount.gameObject.SetActive(false);
            lineObj.SetActive(true);
            mScrollRect.enabled = true;
            requestStateImage.gameObject.SetActive(false);
            background.sizeDelta = new Vector2(background.sizeDelta.x, 900);
            mGridLayoutGroup.cellSize = new Vector2(162, 100);
            upgradeExplan.SetActive(true);
        }
        else if (type == 2)
        {
            createPossibleButton.SetActive(false);
            gearTab.SetActive(false);
            textTab.SetActive(false);
            ratingTabDetail.SetActive(false);
            ratingTab.SetActive(false);
            ListGroup.SetActive(true);
            ListFirstBorder.SetActive(true);
            ListSecondBorder.SetActive(false);
            moneyChangeButton.SetActive(false);
            normalGroup.SetActive(true);
            removeGroup.SetActive(false);
            useHunterCount.gameObject.SetActive(false);
            lineObj.SetActive(true);
            mScrollRect.enabled = true;
            requestStateImage.gameObject.SetActive(false);
            background.sizeDelta = new Vector2(background.sizeDelta.x, 900);
            mGridLayoutGroup.cellSize = new Vector2(498, 66);
            upgradeExplan.SetActive(true);
        }
        else if (type == 3)
        {// 기본건물
            createPossibleButton.SetActive(false);
            gearTab.SetActive(false);
            textTab.SetActive(false);
            ratingTabDetail.SetActive(false);
            ratingTab.SetActive(false);
            ListGroup.SetActive(false);
            ListFirstBorder.SetActive(false);
            ListSecondBorder.SetActive(false);
            moneyChangeButton.SetActive(false);
            normalGroup.SetActive(true);
            removeGroup.SetActive(false);
            useHunterCount.gameObject.SetActive(false);
            lineObj.SetActive(true);
            mScrollRect.enabled = true;
            requestStateImage.gameObject.SetActive(false);
            // Admin type 0 buildings get the taller panel with the upgrade explanation; other
            // admin types get the short panel without it.
            if ((int)DataManager.getInstance().mAdminBuildData[mBuildingIndex].type == 0) // 건설건물
            {
                background.sizeDelta = new Vector2(background.sizeDelta.x, 447);
                upgradeExplan.SetActive(true);
            }
            else
            {
                background.sizeDelta = new Vector2(background.sizeDelta.x, 327);
                upgradeExplan.SetActive(false);
            }
        }
        else if (type == 4)
        {// 의뢰
            createPossibleButton.SetActive(false);
            gearTab.SetActive(false);
            textTab.SetActive(false);
            ratingTabDetail.SetActive(false);
            ratingTab.SetActive(false);
            ListGroup.SetActive(true);
            ListFirstBorder.SetActive(true);
            ListSecondBorder.SetActive(false);
            moneyChangeButton.SetActive(false);
            normalGroup.SetActive(true);
            removeGroup.SetActive(false);
            useHunterCount.gameObject.SetActive(false);
            lineObj.SetActive(true);
            mScrollRect.enabled = true;
            requestStateImage.gameObject.SetActive(true);
            background.sizeDelta = new Vector2(background.sizeDelta.x, 900);
            mGridLayoutGroup.cellSize = new Vector2(498, 316);
            upgradeExplan.SetActive(true);
        }
        else if (type == 5)
        {// 대장간2
            createPossibleButton.SetActive(true);
            gearTab.SetActive(true);
            textTab.SetActive(false);
            ratingTabDetail.SetActive(false);
            ratingTab.SetActive(true);
            ListGroup.SetActive(true);
            ListFirstBorder.SetActive(true);
            ListSecondBorder.SetActive(false);
            moneyChangeButton.SetActive(false);
            normalGroup.SetActive(true);
            removeGroup.SetActive(false);
            useHunterCount.gameObject.SetActive(false);
            lineObj.SetActive(true);
            mScrollRect.enabled = true;
            requestStateImage.gameObject.SetActive(false);
            background.sizeDelta = new Vector2(background.sizeDelta.x, 900);
            mGridLayoutGroup.cellSize = new Vector2(120, 160);
            upgradeExplan.SetActive(true);
        }
        else if (type == 6)
        {// 무기상점,갑옥상점,악세서리,
            createPossibleButton.SetActive(false);
            gearTab.SetActive(false);
            textTab.SetActive(false);
            ratingTabDetail.SetActive(false);
            ratingTab.SetActive(false);
            ListGroup.SetActive(true);
            ListFirstBorder.SetActive(true);
            ListSecondBorder.SetActive(false);
            moneyChangeButton.SetActive(false);
            normalGroup.SetActive(true);
            removeGroup.SetActive(false);
            useHunterCount.gameObject.SetActive(false);
            lineObj.SetActive(true);
            mScrollRect.enabled = true;
            requestStateImage.gameObject.SetActive(false);
            background.sizeDelta = new Vector2(background.sizeDelta.x, 900);
            mGridLayoutGroup.cellSize = new Vector2(120, 160);
            upgradeExplan.SetActive(true);
        }
        else if (type == 7)
        {// 연금술사2
            createPossibleButton.SetActive(true);
            gearTab.SetActive(false);
            textTab.SetActive(false);
            ratingTabDetail.SetActive(false);
            ratingTab.SetActive(true);
            ListGroup.SetActive(true);
            ListFirstBorder.SetActive(true);
            ListSecondBorder.SetActive(false);
            moneyChangeButton.SetActive(false);
            normalGroup.SetActive(true);
            removeGroup.SetActive(false);
            useHunterCount.gameObject.SetActive(false);
            lineObj.SetActive(true);
            mScrollRect.enabled = true;
            requestStateImage.gameObject.SetActive(false);
            background.sizeDelta = new Vector2(background.sizeDelta.x, 900);
            mGridLayoutGroup.cellSize = new Vector2(120, 160);
            upgradeExplan.SetActive(true);
        }
        else if (type == 8)
        {
            createPossibleButton.SetActive(false);
            gearTab.SetActive(false);
            textTab.SetActive(false);
            ratingTabDetail.SetActive(false);
            ratingTab.SetActive(false);
            ListGroup.SetActive(true);
            ListFirstBorder.SetActive(true);
            ListSecondBorder.SetActive(false);
            moneyChangeButton.SetActive(true);
            normalGroup.SetActive(true);
            removeGroup.SetActive(false);
            useHunterCount.gameObject.SetActive(false);
            lineObj.SetActive(true);
            mScrollRect.enabled = true;
            requestStateImage.gameObject.SetActive(false);
            background.sizeDelta = new Vector2(background.sizeDelta.x, 900);
            mGridLayoutGroup.cellSize = new Vector2(162, 100);
            upgradeExplan.SetActive(true);
        }
        else if (type == 9)
        {
            createPossibleButton.SetActive(false);
            gearTab.SetActive(false);
            textTab.SetActive(true);
            ratingTabDetail.SetActive(false);
            ratingTab.SetActive(false);
            ListGroup.SetActive(true);
            ListFirstBorder.SetActive(true);
            ListSecondBorder.SetActive(false);
            moneyChangeButton.SetActive(false);
            normalGroup.SetActive(true);
            removeGroup.SetActive(false);
            useHunterCount.gameObject.SetActive(true);
            lineObj.SetActive(true);
            mScrollRect.enabled = true;
            requestStateImage.gameObject.SetActive(false);
            background.sizeDelta = new Vector2(background.sizeDelta.x, 900);
            mGridLayoutGroup.cellSize = new Vector2(498, 92);
            // The second grid holds the hunter rows that HunterInBuilding creates under
            // secondParent.
            mGridSecondLayoutGroup.cellSize = new Vector2(250, 116);
            upgradeExplan.SetActive(true);
        }
        else if (type == 10)
        {
            createPossibleButton.SetActive(false);
            gearTab.SetActive(false);
            textTab.SetActive(true);
            ratingTabDetail.SetActive(false);
            ratingTab.SetActive(false);
            ListGroup.SetActive(true);
            ListFirstBorder.SetActive(true);
            ListSecondBorder.SetActive(false);
            moneyChangeButton.SetActive(false);
            normalGroup.SetActive(true);
            removeGroup.SetActive(false);
            useHunterCount.gameObject.SetActive(true);
            lineObj.SetActive(true);
            mScrollRect.enabled = true;
            requestStateImage.gameObject.SetActive(false);
            background.sizeDelta = new Vector2(background.sizeDelta.x, 900);
            mGridLayoutGroup.cellSize = new Vector2(498, 50);
            mGridSecondLayoutGroup.cellSize = new Vector2(250, 116);
            upgradeExplan.SetActive(true);
        }
        else if(type == 11)
        {
            createPossibleButton.SetActive(false);
            gearTab.SetActive(false);
            textTab.SetActive(true);
            ratingTabDetail.SetActive(false);
            ratingTab.SetActive(false);
            ListGroup.SetActive(true);
            ListFirstBorder.SetActive(true);
            ListSecondBorder.SetActive(false);
            moneyChangeButton.SetActive(false);
            normalGroup.SetActive(true);
            removeGroup.SetActive(false);
            useHunterCount.gameObject.SetActive(false);
            lineObj.SetActive(true);
            mScrollRect.enabled = true;
            requestStateImage.gameObject.SetActive(false);
            background.sizeDelta = new Vector2(background.sizeDelta.x, 900);
            mGridLayoutGroup.cellSize = new Vector2(498, 92);
            upgradeExplan.SetActive(true);
        }
        else if (type == 99)
        {// 철거 이펙트
            createPossibleButton.SetActive(false);
            gearTab.SetActive(false);
            textTab.SetActive(false);
            ratingTabDetail.SetActive(false);
            ratingTab.SetActive(false);
            ListGroup.SetActive(false);
            ListFirstBorder.SetActive(false);
            ListSecondBorder.SetActive(false);
            moneyChangeButton.SetActive(false);
            normalGroup.SetActive(false);
            removeGroup.SetActive(true);
            useHunterCount.gameObject.SetActive(false);
            lineObj.SetActive(true);
            mScrollRect.enabled = true;
            requestStateImage.gameObject.SetActive(false);
            background.sizeDelta = new Vector2(background.sizeDelta.x, 540);
            upgradeExplan.SetActive(false);
        }
        else if (type == 100)
        {// 환생
            createPossibleButton.SetActive(false);
            gearTab.SetActive(false);
            textTab.SetActive(true);
            ratingTabDetail.SetActive(false);
            ratingTab.SetActive(false);
            ListGroup.SetActive(true);
            ListFirstBorder.SetActive(true);
            ListSecondBorder.SetActive(false);
            moneyChangeButton.SetActive(false);
            normalGroup.SetActive(true);
            removeGroup.SetActive(false);
            useHunterCount.gameObject.SetActive(true);
            lineObj.SetActive(true);
            mScrollRect.enabled = true;
            requestStateImage.gameObject.SetActive(false);
            background.sizeDelta = new Vector2(background.sizeDelta.x, 780);
            mGridLayoutGroup.cellSize = new Vector2(250, 130);
            upgradeExplan.SetActive(false);
        }
        else if (type == 12)
        {
            createPossibleButton.SetActive(false);
            gearTab.SetActive(false);
            textTab.SetActive(false);
            ratingTabDetail.SetActive(false);
            ratingTab.SetActive(true);
            ListGroup.SetActive(true);
            ListFirstBorder.SetActive(true);
            ListSecondBorder.SetActive(false);
            moneyChangeButton.SetActive(false);
            normalGroup.SetActive(true);
            removeGroup.SetActive(false);
            useHunterCount.gameObject.SetActive(false);
            lineObj.SetActive(true);
            mScrollRect.enabled = true;
            requestStateImage.gameObject.SetActive(false);
            background.sizeDelta = new Vector2(background.sizeDelta.x, 900);
            mGridLayoutGroup.cellSize = new Vector2(120, 160);
            upgradeExplan.SetActive(true);
        }
        else if (type == 13)
        {//돌비석
            createPossibleButton.SetActive(false);
            gearTab.SetActive(false);
            textTab.SetActive(false);
            ratingTabDetail.SetActive(false);
            ratingTab.SetActive(false);
            ListGroup.SetActive(false);
            ListFirstBorder.SetActive(false);
            ListSecondBorder.SetActive(false);
            moneyChangeButton.SetActive(false);
            normalGroup.SetActive(true);
            removeGroup.SetActive(false);
            useHunterCount.gameObject.SetActive(false);
            lineObj.SetActive(true);
            mScrollRect.enabled = true;
            requestStateImage.gameObject.SetActive(false);
            background.sizeDelta = new Vector2(background.sizeDelta.x, 327);
            upgradeExplan.SetActive(false);
        }

        // Removal header. The price is always needGold[0], and the button uses the disabled sprite
        // when gold is short. RemoveBuilding still checks the gold through GoldMinus when pressed.
        if (type == 99)
        {
            int index = 0;

            title.text = "알림";
            buildImage.gameObject.SetActive(false);
            removeText.text = string.Format("{0:#,##0}", DataManager.getInstance().mAdminBuildData[mBuildingIndex].needGold[index]) + "골드를 사용하여";
            oneButtonGroup.SetActive(false);
            twoButtonGroup.SetActive(false);
            removeButtonGroup.SetActive(true);
            removeIconImage.sprite = GameManager.getInstance().GetBuildImage(mBuildingIndex);
            removeIconImage.SetNativeSize();

            if ((int)DataManager.getInstance().mAdminBuildData[mBuildingIndex].needGold[index] > (int)GameManager.getInstance().mUserData.gold)
            {
                removeButtonImage.sprite = ImageManager.getInstance().mGreenButton[1];
            }
            else
            {
                removeButtonImage.sprite = ImageManager.getInstance().mGreenButton[0];
            }
        }
        else if (type == 100)
        {
            // The revive header comes from the first revive-building row. Text tabs and reposition
            // buttons are hidden, and the single-button group is shown.
            title.text = DataManager.getInstance().mAdminReviveBuilding[0].title;
            buildImage.sprite = ImageManager.getInstance().mReviveBuildImage;
            buildDesc.text = DataManager.getInstance().mAdminReviveBuilding[0].desc;
            buildProperty.text = DataManager.getInstance().mAdminReviveBuilding[0].subDesc;
            buildImage.gameObject.SetActive(true);
            textTabButton[0].gameObject.SetActive(false);
            textTabButton[1].gameObject.SetActive(false);
            textTabButton[2].gameObject.SetActive(false);
            textTabButton[3].gameObject.SetActive(false);
            rePositionButton[0].SetActive(false);
            rePositionButton[1].SetActive(false);
            oneButtonGroup.SetActive(true);
            twoButtonGroup.SetActive(false);
            removeButtonGroup.SetActive(false);
        }
        else
        {
            removeButtonGroup.SetActive(false);

            // The current level, used as the index of the next level in the per-level arrays; for
            // example, level 3 reads needGold[3].
            var index = (int)BuildManager.getInstance().mBuildData.data[mBuildingStringIndex].value[mBuildStringIndex].buildingLevel;

            if ((int)DataManager.getInstance().mAdminBuildData[mBuildingIndex].type == 0)
            {
                // Single-level buildings show the bare title; all others prefix it with the
                // current level.
                if ((int)DataManager.getInstance().mAdminBuildData[mBuildingIndex].maxLevel == 1)
                {
                    title.text = DataManager.getInstance().mAdminBuildData[mBuildingIndex].title;
                }
                else
                {
                    title.text = "Lv." + BuildManager.getInstance().mBuildData.data[mBuildingStringIndex].value[mBuildStringIndex].buildingLevel + " " + DataManager.getInstance().mAdminBuildData[mBuildingIndex].title;
                }
                buildImage.gameObject.SetActive(true);
            }
            else
            {
                title.text = DataManager.getInstance().mAdminBuildData[mBuildingIndex].title;
                buildImage.gameObject.SetActive(false);
            }

            buildDesc.text = DataManager.getInstance().mAdminBuildData[mBuildingIndex].desc;
            buildImage.sprite = GameManager.getInstance().GetBuildImage(mBuildingIndex);

            // Per-building image offsets: indices 4 and 12 raise the image by 15, 16 by 30 and 26
            // by 50, and all others sit at 0. Every case scales by 1.5 and keeps the current x
            // position.
            if (mBuildingIndex == 4)
            {
                buildImage.gameObject.transform.localPosition = new Vector3(buildImage.gameObject.transform.localPosition.x, 15);
                buildImage.gameObject.transform.localScale = new Vector3(1.5f, 1.5f);
            }
            else if (mBuildingIndex == 12)
            {
                buildImage.gameObject.transform.localPosition = new Vector3(buildImage.gameObject.transform.localPosition.x, 15);
                buildImage.gameObject.transform.localScale = new Vector3(1.5f, 1.5f);
            }
            else if (mBuildingIndex == 16)
            {
                buildImage.gameObject.transform.localPosition = new Vector3(buildImage.gameObject.transform.localPosition.x, 30);
                buildImage.gameObject.transform.localScale = new Vector3(1.5f, 1.5f);
            }
            else if (mBuildingIndex == 26)
            {
                buildImage.gameObject.transform.localPosition = new Vector3(buildImage.gameObject.transform.localPosition.x, 50);
                buildImage.gameObject.transform.localScale = new Vector3(1.5f, 1.5f);
            }
            else
            {
                buildImage.gameObject.transform.localPosition = new Vector3(buildImage.gameObject.transform.localPosition.x, 0);
                buildImage.gameObject.transform.localScale = new Vector3(1.5f, 1.5f);
            }
            
            // The buildingDelete flag decides which of the two reposition buttons appears.
            if ((bool)BuildManager.getInstance().mBuildData.data[mBuildingStringIndex].value[mBuildStringIndex].buildingDelete)
            {
                rePositionButton[0].SetActive(true);
                rePositionButton[1].SetActive(false);
            }
            else
            {
                rePositionButton[0].SetActive(false);
                rePositionButton[1].SetActive(true);
            }

            // maxLevel 1 means the building cannot be upgraded, so only the one-button group is
            // shown.
            if ((int)DataManager.getInstance().mAdminBuildData[mBuildingIndex].maxLevel == 1)
            {
                oneButtonGroup.SetActive(true);
                twoButtonGroup.SetActive(false);
            }
            else
            {
                oneButtonGroup.SetActive(false);
                twoButtonGroup.SetActive(true);

                // At or above maxLevel, every cost row and border is hidden and the upgrade button
                // is greyed out.
                if ((int)DataManager.getInstance().mAdminBuildData[mBuildingIndex].maxLevel <= index)
                {
                    for (int i = 0; i < upgradeImage.Length; ++i)
                    {
                        upgradeItem[i].SetActive(false);
                    }
                    upgradeBorder[0].SetActive(false);
                    upgradeBorder[1].SetActive(false);

                    upgradeButtonImage.sprite = ImageManager.getInstance().mGreenButton[1];
                    upgradeButtonText.text = "<color=#b2b2ae>업그레이드</color>";

                    buildProperty.text = "<color='#E3D5D4'>최대치까지 업그레이드하였습니다.</color>";
                }
                else
                {
                    // subDesc is a template: "lvLevel" becomes the next level, and the desc
                    // placeholders take per-level text. "descText" is replaced last because it is
                    // a prefix of "descTextThird" and "descTextSecond"; replacing it earlier would
                    // break those two placeholders.
                    string text = DataManager.getInstance().mAdminBuildData[mBuildingIndex].subDesc;
                    text = text.Replace("lvLevel", "Lv." + ((int)BuildManager.getInstance().mBuildData.data[mBuildingStringIndex].value[mBuildStringIndex].buildingLevel + 1));

                    // A placeholder array longer than one is indexed by the current level, which
                    // is the next level's entry. A single-entry array applies to every level.
                    if (DataManager.getInstance().mAdminBuildData[mBuildingIndex].descTextThird.Length > 1)
                    {
                        text = text.Replace("descTextThird", DataManager.getInstance().mAdminBuildData[mBuildingIndex].descTextThird[(int)BuildManager.getInstance().mBuildData.data[mBuildingStringIndex].value[mBuildStringIndex].buildingLevel]);
                    }
                    else
                    {
                        text = text.Replace("descTextThird", DataManager.getInstance().mAdminBuildData[mBuildingIndex].descTextThird[0]);
                    }

                    if (DataManager.getInstance().mAdminBuildData[mBuildingIndex].descTextSecond.Length > 1)
                    {
                        text = text.Replace("descTextSecond", DataManager.getInstance().mAdminBuildData[mBuildingIndex].descTextSecond[(int)BuildManager.getInstance().mBuildData.data[mBuildingStringIndex].value[mBuildStringIndex].buildingLevel]);
                    }
                    else
                    {
                        text = text.Replace("descTextSecond", DataManager.getInstance().mAdminBuildData[mBuildingIndex].descTextSecond[0]);
                    }

                    if (DataManager.getInstance().mAdminBuildData[mBuildingIndex].descText.Length > 1)
                    {
                        text = text.Replace("descText", DataManager.getInstance().mAdminBuildData[mBuildingIndex].descText[(int)BuildManager.getInstance().mBuildData.data[mBuildingStringIndex].value[mBuildStringIndex].buildingLevel]);
                    }
                    else
                    {
                        text = text.Replace("descText", DataManager.getInstance().mAdminBuildData[mBuildingIndex].descText[0]);
                    }
                    buildProperty.text = "<color='#B5CB28'>Lv." + ((int)BuildManager.getInstance().mBuildData.data[mBuildingStringIndex].value[mBuildStringIndex].buildingLevel + 1) + "로 업그레이드시</color> " + text;

                    // If the building under key "1", instance "0" is below the level the next
                    // upgrade requires, only row 0 is shown, holding the requirement text, and the
                    // button is greyed out. No costs are shown in that case.
                    if ((int)DataManager.getInstance().mAdminBuildData[mBuildingIndex].possibleBuild[index] > (int)BuildManager.getInstance().mBuildData.data["1"].value["0"].buildingLevel)
                    {
                        upgradeImage[0].gameObject.SetActive(false);
                        upgradeText[0].gameObject.SetActive(true);
                        upgradeItem[0].SetActive(true);

                        for (int i = 1; i < upgradeImage.Length; ++i)
                        {
                            upgradeItem[i].SetActive(false);
                        }
                        upgradeBorder[0].SetActive(true);
                        upgradeBorder[1].SetActive(false);

                        needMetText.SetActive(false);

                        upgradeButtonImage.sprite = ImageManager.getInstance().mGreenButton[1];
                        upgradeText[0].text = "<color=#D97C7C>Lv." + DataManager.getInstance().mAdminBuildData[mBuildingIndex].possibleBuild[index] + "이상 마을회관 필요</color>";
                        upgradeButtonText.text = "<color=#b2b2ae>업그레이드</color>";
                    }
                    else
                    {
                        // check ends false if gold or any used material is short. The short rows
                        // turn red, and a false check greys the button.
                        var check = true;
                        upgradeBorder[0].SetActive(true);

                        upgradeImage[0].gameObject.SetActive(true);
                        upgradeText[0].gameObject.SetActive(true);
                        upgradeItem[0].SetActive(true);

                        needMetText.SetActive(true);

                        upgradeImage[0].sprite = ImageManager.getInstance().mGoldBigImage;
                        // Gold is shown with thousands separators, for example 12500 as 12,500,
                        // and in red when it exceeds the player's gold.
                        if ((int)DataManager.getInstance().mAdminBuildData[mBuildingIndex].needGold[index] > (int)GameManager.getInstance().mUserData.gold)
                        {
                            upgradeText[0].text = string.Format("<color=#D97C7C>{0:#,##0}", DataManager.getInstance().mAdminBuildData[mBuildingIndex].needGold[index]) + "골드</color>";
                            check = false;
                        }
                        else
                        {
                            upgradeText[0].text = string.Format("{0:#,##0}", DataManager.getInstance().mAdminBuildData[mBuildingIndex].needGold[index]) + "골드";
                        }

                        // Material rows 1 to 4 follow slots needMet1 to needMet4, and an index of
                        // -1 hides the row. For a used slot, the held count is read from mItemData
                        // under the item index as a string.
                        if ((int)DataManager.getInstance().mAdminBuildData[mBuildingIndex].needMet1Idx[index] != -1)
                        {
                            upgradeItem[1].SetActive(true);
                            upgradeImage[1].gameObject.SetActive(true);
                            upgradeText[1].gameObject.SetActive(true);

                            upgradeImage[1].sprite = GameManager.getInstance().GetMetImage((int)DataManager.getInstance().mAdminBuildData[mBuildingIndex].needMet1Idx[index]);
                            if ((int)DataManager.getInstance().mAdminBuildData[mBuildingIndex].needMet1Count[index] > (int)GameManager.getInstance().mItemData.data[DataManager.getInstance().mAdminBuildData[mBuildingIndex].needMet1Idx[index].ToString()].count)
                            {
                                upgradeText[1].text = "<color=#D97C7C>" + DataManager.getInstance().mAdminItemData[(int)DataManager.getInstance().mAdminBuildData[mBuildingIndex].needMet1Idx[index]].title + string.Format(" {0:#,##0}개</color>", DataManager.getInstance().mAdminBuildData[mBuildingIndex].needMet1Count[index]);
                                check = false;
                            }
                            else
                            {
                                upgradeText[1].text = "<color=#b2b2ae>" + DataManager.getInstance().mAdminItemData[(int)DataManager.getInstance().mAdminBuildData[mBuildingIndex].needMet1Idx[index]].title + string.Format(" {0:#,##0}개</color>", DataManager.getInstance().mAdminBuildData[mBuildingIndex].needMet1Count[index]);
                            }
                        }
                        else
                        {
                            upgradeItem[1].SetActive(false);
                        }

                        // upgradeBorder[1] is tied to the second material slot and is shown or
                        // hidden with that row.
                        if ((int)DataManager.getInstance().mAdminBuildData[mBuildingIndex].needMet2Idx[index] != -1)
                        {
                            upgradeBorder[1].SetActive(true);
                            upgradeItem[2].SetActive(true);
                            upgradeImage[2].gameObject.SetActive(true);
                            upgradeText[2].gameObject.SetActive(true);

                            upgradeImage[2].sprite = GameManager.getInstance().GetMetImage((int)DataManager.getInstance().mAdminBuildData[mBuildingIndex].needMet2Idx[index]);
                            if ((int)DataManager.getInstance().mAdminBuildData[mBuildingIndex].needMet2Count[index] > (int)GameManager.getInstance().mItemData.data[DataManager.getInstance().mAdminBuildData[mBuildingIndex].needMet2Idx[index].ToString()].count)
                            {
                                upgradeText[2].text = "<color=#D97C7C>" + DataManager.getInstance().mAdminItemData[(int)DataManager.getInstance().mAdminBuildData[mBuildingIndex].needMet2Idx[index]].title + string.Format(" {0:#,##0}개</color>", DataManager.getInstance().mAdminBuildData[mBuildingIndex].needMet2Count[index]);
                                check = false;
                            }
                            else
                            {
                                upgradeText[2].text = "<color=#b2b2ae>" + DataManager.getInstance().mAdminItemData[(int)DataManager.getInstance().mAdminBuildData[mBuildingIndex].needMet2Idx[index]].title + string.Format(" {0:#,##0}개</color>", DataManager.getInstance().mAdminBuildData[mBuildingIndex].needMet2Count[index]);
                            }
                        }
                        else
                        {
                            upgradeBorder[1].SetActive(false);
                            upgradeItem[2].SetActive(false);
                        }

                        if ((int)DataManager.getInstance().mAdminBuildData[mBuildingIndex].needMet3Idx[index] != -1)
                        {
                            upgradeItem[3].SetActive(true);
                            upgradeImage[3].gameObject.SetActive(true);
                            upgradeText[3].gameObject.SetActive(true);

                            upgradeImage[3].sprite = GameManager.getInstance().GetMetImage((int)DataManager.getInstance().mAdminBuildData[mBuildingIndex].needMet3Idx[index]);
                            if ((int)DataManager.getInstance().mAdminBuildData[mBuildingIndex].needMet3Count[index] > (int)GameManager.getInstance().mItemData.data[DataManager.getInstance().mAdminBuildData[mBuildingIndex].needMet3Idx[index].ToString()].count)
                            {
                                upgradeText[3].text = "<color=#D97C7C>" + DataManager.getInstance().mAdminItemData[(int)DataManager.getInstance().mAdminBuildData[mBuildingIndex].needMet3Idx[index]].title + string.Format(" {0:#,##0}개</color>", DataManager.getInstance().mAdminBuildData[mBuildingIndex].needMet3Count[index]);
                                check = false;
                            }
                            else
                            {
                                upgradeText[3].text = "<color=#b2b2ae>" + DataManager.getInstance().mAdminItemData[(int)DataManager.getInstance().mAdminBuildData[mBuildingIndex].needMet3Idx[index]].title + string.Format(" {0:#,##0}개</color>", DataManager.getInstance().mAdminBuildData[mBuildingIndex].needMet3Count[index]);
                            }
                        }
                        else
                        {
                            upgradeItem[3].SetActive(false);
                        }

                        if ((int)DataManager.getInstance().mAdminBuildData[mBuildingIndex].needMet4Idx[index] != -1)
                        {
                            upgradeItem[4].SetActive(true);
                            upgradeImage[4].gameObject.SetActive(true);
                            upgradeText[4].gameObject.SetActive(true);

                            upgradeImage[4].sprite = GameManager.getInstance().GetMetImage((int)DataManager.getInstance().mAdminBuildData[mBuildingIndex].needMet4Idx[index]);
                            if ((int)DataManager.getInstance().mAdminBuildData[mBuildingIndex].needMet4Count[index] > (int)GameManager.getInstance().mItemData.data[DataManager.getInstance().mAdminBuildData[mBuildingIndex].needMet4Idx[index].ToString()].count)
                            {
                                upgradeText[4].text = "<color=#D97C7C>" + DataManager.getInstance().mAdminItemData[(int)DataManager.getInstance().mAdminBuildData[mBuildingIndex].needMet4Idx[index]].title + string.Format(" {0:#,##0}개</color>", DataManager.getInstance().mAdminBuildData[mBuildingIndex].needMet4Count[index]);
                                check = false;
                            }
                            else
                            {
                                upgradeText[4].text = "<color=#b2b2ae>" + DataManager.getInstance().mAdminItemData[(int)DataManager.getInstance().mAdminBuildData[mBuildingIndex].needMet4Idx[index]].title + string.Format(" {0:#,##0}개</color>", DataManager.getInstance().mAdminBuildData[mBuildingIndex].needMet4Count[index]);
                            }
                        }
                        else
                        {
                            upgradeItem[4].SetActive(false);
                        }

                        // The button's look only reflects this check; Upgrade runs the same tests
                        // again when the button is pressed.
                        if (check)
                        {
                            upgradeButtonText.text = "업그레이드";
                            upgradeButtonImage.sprite = ImageManager.getInstance().mGreenButton[0];
                        }
                        else
                        {
                            upgradeButtonText.text = "<color=#b2b2ae>업그레이드</color>";
                            upgradeButtonImage.sprite = ImageManager.getInstance().mGreenButton[1];
                        }
                    }
                }                
            }
        }
    }

    /// <summary>
    /// Chooses layout and builder from the building type index, tested against the ConstantData
    /// constants in order. If none matches, it falls back on the admin type: 1 is a plain building,
    /// 2 the removal view, and any other value gets no setup. Buildings given only a layout keep
    /// whatever mBuildAction was bound before. Branches with live timers start the refresh loop
    /// instead of calling the builder directly.
    /// </summary>
    public void Init()
    {
        if (mBuildingIndex == ConstantData.BUILD_TOWNHALL_IDX)
        {// 타운홀
            Setting(0);
            mBuildAction = new BuildAction(TownHall);
            mBuildAction();
        }
        else if (mBuildingIndex == ConstantData.BUILD_REVIVE_IDX)
        {// 환생
            // The revive building uses the hunter layout, with its price table as tab 0.
            Setting(10);
            TextTabRevive();
            TextTabClick(0);
            mBuildAction = new BuildAction(Revive);
            // StartCoroutine runs the builder once right away, so the list appears on opening. If
            // a loop is already running, the new delegate is picked up at its next pass.
            if (refreshRoutine == null)
            {
                refreshRoutine = StartCoroutine(RefreshList());
            }
        }
        else if (mBuildingIndex == ConstantData.BUILD_EXCHANGE_IDX)
        {// 교환소
            TabNameSetting(2);
            TabInit();
            // The rating tab starts on the highest unlocked rating, building level minus one; for
            // example, level 3 selects tab 2.
            TabSetting((int)(BuildManager.getInstance().mBuildData.data[mBuildingStringIndex].value[mBuildStringIndex].buildingLevel) - 1);
            Setting(12);
            mBuildAction = new BuildAction(Exchange);
            mBuildAction();
        }
        else if (mBuildingIndex == ConstantData.BUILD_REQUEST_IDX)
        {// 의뢰소
            // No Setting call here; Request itself chooses layout 4 or 11, depending on whether a
            // request is active.
            TextTabRequest();
            mBuildAction = new BuildAction(Request);
            mBuildAction();

            // When a request is running, the first Request call has already built the card. The
            // loop is then switched to RequestCount, which only rewrites the counters instead of
            // taking a new card every second.
            if (GameManager.getInstance().mUserData.request != null && (bool)GameManager.getInstance().mUserData.request.requestCheck == true)
            {
                mBuildAction = new BuildAction(RequestCount);
                if (refreshRoutine == null)
                {
                    refreshRoutine = StartCoroutine(RefreshList());
                }
            }
        }
        else if (mBuildingIndex == ConstantData.BUILD_ICECREAM_IDX)
        {// 아이스크림 가판대
            Setting(9);
            TextTabProduct();
            TextTabClick(0);
            mBuildAction = new BuildAction(ProductInBulding);
            if (refreshRoutine == null)
            {
                refreshRoutine = StartCoroutine(RefreshList());
            }
        }
        else if (mBuildingIndex == ConstantData.BUILD_HOTDOG_IDX)
        {// 핫도그 가판대
            Setting(9);
            TextTabProduct();
            TextTabClick(0);
            mBuildAction = new BuildAction(ProductInBulding);
            if (refreshRoutine == null)
            {
                refreshRoutine = StartCoroutine(RefreshList());
            }
        }
        else if (mBuildingIndex == ConstantData.BUILD_WEAPONSHOP_IDX)
        {// 무기 상점
            Setting(6);
            mBuildAction = new BuildAction(GearShop);
            mBuildAction();
        }
        else if (mBuildingIndex == ConstantData.BUILD_ARMORSHOP_IDX)
        {// 갑옷 상점
            Setting(6);
            mBuildAction = new BuildAction(GearShop);
            mBuildAction();
        }
        else if (mBuildingIndex == ConstantData.BUILD_INN_IDX)
        {// 여관
            Setting(9);
            TextTabProduct();
            TextTabClick(0);
            mBuildAction = new BuildAction(ProductInBulding);
            if (refreshRoutine == null)
            {
                refreshRoutine = StartCoroutine(RefreshList());
            }
        }
        else if (mBuildingIndex == ConstantData.BUILD_SMITHY_IDX)
        {// 대장간
            // Crafting buildings reset the filter, name the ratings, select the top unlocked
            // rating and select the first gear tab before the layout and the first build. Smithy
            // reads tabIndex and tabGearIndex, so they must be set first.
            CreatePossibleSetting();
            TabNameSetting(0);
            TabInit();
            TabSetting((int)(BuildManager.getInstance().mBuildData.data[mBuildingStringIndex].value[mBuildStringIndex].buildingLevel) - 1);
            GearTabSetting(0);
            SmithTabClick(0);
            Setting(5);
            mBuildAction = new BuildAction(Smithy);
            mBuildAction();
        }
        else if (mBuildingIndex == ConstantData.BUILD_POTIONSHOP_IDX)
        {// 포션 상점
            Setting(6);
            mBuildAction = new BuildAction(PotionShop);
            mBuildAction();
        }
        else if (mBuildingIndex == ConstantData.BUILD_CLINIC_IDX)
        {// 병원
            Setting(9);
            TextTabProduct();
            TextTabClick(0);
            mBuildAction = new BuildAction(ProductInBulding);
            if (refreshRoutine == null)
            {
                refreshRoutine = StartCoroutine(RefreshList());
            }
        }
        else if (mBuildingIndex == ConstantData.BUILD_RESTAURANT_IDX)
        {// 식당
            Setting(9);
            TextTabProduct();
            TextTabClick(0);
            mBuildAction = new BuildAction(ProductInBulding);
            if (refreshRoutine == null)
            {
                refreshRoutine = StartCoroutine(RefreshList());
            }
        }
        else if (mBuildingIndex == ConstantData.BUILD_ALCHEMY_IDX)
        {// 연금술사
            CreatePossibleSetting();
            TabNameSetting(1);
            TabInit();
            TabSetting((int)(BuildManager.getInstance().mBuildData.data[mBuildingStringIndex].value[mBuildStringIndex].buildingLevel) - 1);
            Setting(7);
            mBuildAction = new BuildAction(Alchemy);
            mBuildAction();
        }
        else if (mBuildingIndex == ConstantData.BUILD_SMELT_IDX)
        {// 제련소
            // Buildings with no list only get layout 3.
            Setting(3);
        }
        else if (mBuildingIndex == ConstantData.BUILD_RAID_IDX)
        {// 레이드
            Setting(3);
        }
        else if (mBuildingIndex == ConstantData.BUILD_BOSS_HORN_IDX)
        {// 보스소집 나팔
            Setting(3);
        }
        else if (mBuildingIndex == ConstantData.BUILD_COLOSSEUM_IDX)
        {// 콜로세움
            Setting(3);
        }
        else if (mBuildingIndex == ConstantData.BUILD_CONVERT_IDX)
        {// 변환소
            Setting(2);
            mBuildAction = new BuildAction(ConvertCube);
            mBuildAction();
        }
        else if (mBuildingIndex == ConstantData.BUILD_COMPOSE_IDX)
        {// 합성소
            Setting(2);
            mBuildAction = new BuildAction(Compose);
            mBuildAction();
        }
        else if (mBuildingIndex == ConstantData.BUILD_BAR_IDX)
        {// 바
            Setting(9);
            TextTabProduct();
            TextTabClick(0);
            mBuildAction = new BuildAction(ProductInBulding);
            if (refreshRoutine == null)
            {
                refreshRoutine = StartCoroutine(RefreshList());
            }
        }
        else if (mBuildingIndex == ConstantData.BUILD_ACCESSORY_IDX)
        {// 액세서리상점
            Setting(6);
            mBuildAction = new BuildAction(GearShop);
            mBuildAction();
        }
        else if (mBuildingIndex == ConstantData.BUILD_PROCESS_IDX)
        {// 가공소
            CreatePossibleSetting();
            TabNameSetting(0);
            TabInit();
            TabSetting((int)(BuildManager.getInstance().mBuildData.data[mBuildingStringIndex].value[mBuildStringIndex].buildingLevel) - 1);
            GearTabSetting(1);
            ProcessTabClick(0);
            Setting(5);
            mBuildAction = new BuildAction(Process);
            mBuildAction();
        }

        else if (mBuildingIndex == ConstantData.BUILD_HOUSE_IDX)
        {// 집
            Setting(3);
        }
        else if (mBuildingIndex == ConstantData.BUILD_ACADEMY_IDX)
        {// 학원
            Setting(3);
        }
        else if (mBuildingIndex == ConstantData.BUILD_BANK_IDX)
        {// 창고
            Setting(3);
        }
        else if (mBuildingIndex == ConstantData.BUILD_LIBRARY_IDX)
        {// 서재
            Setting(3);
        }
        else if (mBuildingIndex == ConstantData.BUILD_WELL_IDX)
        {// 샘터
            Setting(3);
        }
        else if (mBuildingIndex == ConstantData.BUILD_STONE_IDX)
        {// 전투의 비석
            // The stone uses the short layout 13, without the list or the upgrade explanation.
            Setting(13);
        }
        else if (mBuildingIndex == ConstantData.BUILD_TRANNING_IDX)
        {// 수련장
            Setting(9);
            TextTabProduct();
            TextTabClick(0);
            mBuildAction = new BuildAction(ProductInBulding);
            if (refreshRoutine == null)
            {
                refreshRoutine = StartCoroutine(RefreshList());
            }
        }
        else if ((int)DataManager.getInstance().mAdminBuildData[mBuildingIndex].type == 1)
        {// 기본건물
            // Buildings not matched above are routed by their admin type.
            Setting(3);
        }
        else if ((int)DataManager.getInstance().mAdminBuildData[mBuildingIndex].type == 2)
        {// 철거 애니메이션
            Setting(99);
        }
    }

    /// <summary>
    /// Revive view: layout 100, with ReviveBuilding run once now and then each second by the loop.
    /// </summary>
    public void ReviveInit()
    {
        Setting(100);
        mBuildAction = new BuildAction(ReviveBuilding);
        mBuildAction();

        if (refreshRoutine == null)
        {
            refreshRoutine = StartCoroutine(RefreshList());
        }
    }

    /// <summary>
    /// Lists the hunters staying in this building, each with portrait, name, level shown 1-based
    /// with job color, and remaining time. It shares mOrderHunterInfoList with ReviveBuilding.
    /// </summary>
    void HunterInBuilding()
    {
        // Last pass's rows are reused from the front, and whatever remains unused is returned to
        // the pool after the loop.
        List<HunterInfoList> orderList = new List<HunterInfoList>(mOrderHunterInfoList);
        mOrderHunterInfoList.Clear();

        HunterInfoList hunter;

        foreach (var value in GameManager.getInstance().mHunterData.data)
        {
            var index = value.Value.index.ToString();

            // Only hunters whose inBuildingIndex equals this building's type index are listed, so
            // hunters in any building of the same type are included.
            if ((int)value.Value.inBuildingIndex == mBuildingIndex)
            {
                if (orderList.Count > 0)
                {
                    hunter = orderList[0];
                    orderList.RemoveAt(0);
                }
                else
                {
                    // New rows go under secondParent, the second grid, while the other builders
                    // use parent.
                    hunter = PoolingSystem.Instance.InstantiateAPSList(ConstantData.HUNTER_INFO_LIST_NAME, secondParent).GetComponent<HunterInfoList>();
                }

                hunter.type = 0;
                HunterManager.getInstance().setHunterCostumeThumb(hunter.characterBodyImage, hunter.characterCoostumeImage, hunter.characterHatImage, index, false);

                hunter.title.text = GameManager.getInstance().mHunterData.data[index].title;
                hunter.level.text = "Lv." + ((int)GameManager.getInstance().mHunterData.data[index].level + 1) + " " + GameManager.getInstance().GetHunterJobColor((int)GameManager.getInstance().mHunterData.data[index].job);
                // Remaining seconds are the result time minus the current total seconds. At zero
                // or below, the timer shows 00:00.
                if ((float)value.Value.inBuildingResultTime - GameManager.getInstance().mUserData.timeData.totalSecond <= 0)
                {
                    hunter.coolTime.text = "00:00";
                }
                else
                {
                    // The seconds are turned into DateTime ticks, 10,000,000 per second, so that
                    // mm:ss formatting can be used; for example, 125 seconds shows 02:05. The
                    // float is cast to long before the multiply, which drops any fraction.
                    hunter.coolTime.text = (new DateTime((long)((float)value.Value.inBuildingResultTime - GameManager.getInstance().mUserData.timeData.totalSecond) * 10000000)).ToString("mm:ss");
                }
                // The bar is remaining time over total duration: start 100, end 400 and now 250
                // give 150 / 300 = 0.5. Image.fillAmount clamps to the 0 to 1 range, so a finished
                // stay shows an empty bar.
                hunter.coolTimeBar.fillAmount = ((float)value.Value.inBuildingResultTime - GameManager.getInstance().mUserData.timeData.totalSecond) / ((float)value.Value.inBuildingResultTime - (float)value.Value.inBuildingStartTime);
                hunter.clickObj.SetActive(false);
                mOrderHunterInfoList.Add(hunter);
            }
        }

        // Rows left over because fewer hunters are present now go back to the pool.
        for(int i =0; i < orderList.Count; ++i)
        {
            PoolingSystem.Instance.DestroyList(orderList[i].gameObject, ConstantData.HUNTER_INFO_LIST_NAME);
        }

        orderList.Clear();
    }

    /// <summary>
    /// Lists what the next town hall level unlocks: for every visible building (visible 0), each
    /// level j whose possibleBuild equals the current level plus one. For each building, its
    /// new-level rows (j above 0) come first and its first-build row (j = 0) comes last.
    /// </summary>
    void TownHall()
    {
        List<BuildInfoList> orderList = new List<BuildInfoList>(mOrderBuildInfoList);
        mOrderBuildInfoList.Clear();

        listTitle.text = "업그레이드시 건설가능 건물";

        BuildInfoList build;
        int count = 0;

        for (int i = 0; i < DataManager.getInstance().mAdminBuildData.Length; ++i)
        {
            if ((int)DataManager.getInstance().mAdminBuildData[i].visible == 0)
            {
                for (int j = 0; j < DataManager.getInstance().mAdminBuildData[i].possibleBuild.Length; ++j)
                {
                    // Example: at current level 2, a building with possibleBuild {3, 3, 5} gets an
                    // Lv.2 row from this loop and an Lv.1 row from the next loop. j is 0-based, so
                    // the shown level is j + 1.
                    if ((int)DataManager.getInstance().mAdminBuildData[i].possibleBuild[j] == (int)(BuildManager.getInstance().mBuildData.data[mBuildingStringIndex].value[mBuildStringIndex].buildingLevel) + 1 && j != 0)
                    {
                        if (orderList.Count > 0)
                        {
                            build = orderList[0];
                            orderList.RemoveAt(0);
                        }
                        else
                        {
                            build = PoolingSystem.Instance.InstantiateAPSList(ConstantData.BUILD_INFO_LIST_NAME, parent).GetComponent<BuildInfoList>();
                        }

                        build.newObj.SetActive(false);

                        if ((int)DataManager.getInstance().mAdminBuildData[i].type == 0) // 건설건물
                        {
                            build.title.text = "Lv." + (j + 1) + " " + DataManager.getInstance().mAdminBuildData[i].title;
                        }
                        else
                        {
                            build.title.text = DataManager.getInstance().mAdminBuildData[i].title;
                        }
                        build.image.sprite = GameManager.getInstance().GetBuildImage(i);

                        // Image scale and offset by admin building index: 2 and 4 at 0.72, raised
                        // 20; 5, 6, 17, 18 and 39 at 0.48, raised 13; 16 and 26 at 0.61, raised
                        // 25; all others at 0.61, raised 15.
                        if ((int)DataManager.getInstance().mAdminBuildData[i].index == 2 || (int)DataManager.getInstance().mAdminBuildData[i].index == 4)
                        {
                            build.image.transform.localScale = new Vector3(0.72f, 0.72f);
                            build.image.transform.localPosition = new Vector3(0, 20, 0);
                        }
                        else if ((int)DataManager.getInstance().mAdminBuildData[i].index == 5 || (int)DataManager.getInstance().mAdminBuildData[i].index == 6 || (int)DataManager.getInstance().mAdminBuildData[i].index == 17 || (int)DataManager.getInstance().mAdminBuildData[i].index == 18 || (int)DataManager.getInstance().mAdminBuildData[i].index == 39)
                        {
                            build.image.transform.localScale = new Vector3(0.48f, 0.48f);
                            build.image.transform.localPosition = new Vector3(0, 13, 0);
                        }
                        else if ((int)DataManager.getInstance().mAdminBuildData[i].index == 16 || (int)DataManager.getInstance().mAdminBuildData[i].index == 26)
                        {
                            build.image.transform.localScale = new Vector3(0.61f, 0.61f);
                            build.image.transform.localPosition = new Vector3(0, 25, 0);
                        }
                        else
                        {
                            build.image.transform.localScale = new Vector3(0.61f, 0.61f);
                            build.image.transform.localPosition = new Vector3(0, 15, 0);
                        }
                        mOrderBuildInfoList.Add(build);
                        count++;
                    }
                }
                for (int j = 0; j < DataManager.getInstance().mAdminBuildData[i].possibleBuild.Length; ++j)
                {
                    if ((int)DataManager.getInstance().mAdminBuildData[i].possibleBuild[j] == (int)(BuildManager.getInstance().mBuildData.data[mBuildingStringIndex].value[mBuildStringIndex].buildingLevel) + 1 && j == 0)
                    {
                        if (orderList.Count > 0)
                        {
                            build = orderList[0];
                            orderList.RemoveAt(0);
                        }
                        else
                        {
                            build = PoolingSystem.Instance.InstantiateAPSList(ConstantData.BUILD_INFO_LIST_NAME, parent).GetComponent<BuildInfoList>();
                        }

                        // newObj marks rows for buildings that become buildable for the first time
                        // at the next level.
                        build.newObj.SetActive(true);

                        if ((int)DataManager.getInstance().mAdminBuildData[i].type == 0) // 건설건물
                        {
                            build.title.text = "Lv." + (j + 1) + " " + DataManager.getInstance().mAdminBuildData[i].title;
                        }
                        else
                        {
                            build.title.text = DataManager.getInstance().mAdminBuildData[i].title;
                        }
                        build.image.sprite = GameManager.getInstance().GetBuildImage(i);
                        if ((int)DataManager.getInstance().mAdminBuildData[i].index == 2 || (int)DataManager.getInstance().mAdminBuildData[i].index == 4)
                        {
                            build.image.transform.localScale = new Vector3(0.72f, 0.72f);
                            build.image.transform.localPosition = new Vector3(0, 20, 0);
                        }
                        else if ((int)DataManager.getInstance().mAdminBuildData[i].index == 5 || (int)DataManager.getInstance().mAdminBuildData[i].index == 6 || (int)DataManager.getInstance().mAdminBuildData[i].index == 17 || (int)DataManager.getInstance().mAdminBuildData[i].index == 18 || (int)DataManager.getInstance().mAdminBuildData[i].index == 39)
                        {
                            build.image.transform.localScale = new Vector3(0.48f, 0.48f);
                            build.image.transform.localPosition = new Vector3(0, 13, 0);
                        }
                        else if ((int)DataManager.getInstance().mAdminBuildData[i].index == 16 || (int)DataManager.getInstance().mAdminBuildData[i].index == 26)
                        {
                            build.image.transform.localScale = new Vector3(0.61f, 0.61f);
                            build.image.transform.localPosition = new Vector3(0, 25, 0);
                        }
                        else
                        {
                            build.image.transform.localScale = new Vector3(0.61f, 0.61f);
                            build.image.transform.localPosition = new Vector3(0, 15, 0);
                        }
                        mOrderBuildInfoList.Add(build);
                        count++;
                    }
                }
            }            
        }

        // When the next level unlocks nothing, an empty-list message is shown instead of rows.
        if (count > 0)
        {
            NotItem.gameObject.SetActive(false);
        }
        else
        {
            NotItem.gameObject.SetActive(true);
            NotItem.text = "건설가능한 건물이 없습니다.";
        }

        // Rows not reused in this pass are returned to the pool.
        for (int k = 0; k < orderList.Count; ++k)
        {
            PoolingSystem.Instance.DestroyList(orderList[k].gameObject, ConstantData.BUILD_INFO_LIST_NAME);
        }

        orderList.Clear();
    }

    /// <summary>
    /// Revive building view. It fills the hunter rows and shows how many hunters are inside. It
    /// then builds a price table: a header row (opaque white, no gold icon) followed by one row per
    /// level entry of this building's product data.
    /// </summary>
    void Revive()
    {
        listTitle.text = string.Empty;
        HunterInBuilding();

        int count = 0;

        foreach (var value in GameManager.getInstance().mHunterData.data)
        {
            if ((int)value.Value.inBuildingIndex == mBuildingIndex)
            {
                count++;
            }
        }

        useHunterCount.text = "현재인원 " + count + "명";

        List<ReviveList> orderList = new List<ReviveList>(mOrderReviveList);
        mOrderReviveList.Clear();

        ReviveList revive;

        if (orderList.Count > 0)
        {
            revive = orderList[0];
            orderList.RemoveAt(0);
        }
        else
        {
            revive = PoolingSystem.Instance.InstantiateAPSList(ConstantData.REVIVE_LIST_NAME, parent).GetComponent<ReviveList>();
        }

        // The header always takes the first reused row, so the level rows follow it in the order
        // of the Level collection.
        revive.title.text = "난이도";
         revive.desc.text = "이용요금";
        revive.background.color = new Color32(255, 255, 255, 255);
        revive.goldIcon.SetActive(false);
        mOrderReviveList.Add(revive);

        foreach (var value in GameManager.getInstance().mProductData.data[mBuildingIndex].Level)
        {
            if (orderList.Count > 0)
            {
                revive = orderList[0];
                orderList.RemoveAt(0);
            }
            else
            {
                revive = PoolingSystem.Instance.InstantiateAPSList(ConstantData.REVIVE_LIST_NAME, parent).GetComponent<ReviveList>();
            }

            revive.title.text = value.Value.title;
            revive.desc.text = string.Format("{0:#,##0}골드", value.Value.money);
            revive.background.color = new Color32(0, 0, 0, 0);
            revive.goldIcon.SetActive(true);
            mOrderReviveList.Add(revive);
        }

        for (int i = 0; i < orderList.Count; ++i)
        {
            PoolingSystem.Instance.DestroyList(orderList[i].gameObject, ConstantData.REVIVE_LIST_NAME);
        }

        orderList.Clear();
    }

    /// <summary>
    /// Per-second update for an active request. It writes progress onto the existing card; for
    /// example, nowCount 30 with MaxCount 120 shows 30 / 120 and a quarter-full bar. It does
    /// nothing while no card exists.
    /// </summary>
    void RequestCount()
    {
        if (mRequestInfoList != null && GameManager.getInstance().mUserData.request != null)
        {
            if ((bool)GameManager.getInstance().mUserData.request.requestCheck == true)
            {
                mRequestInfoList.amountCountText.text = GameManager.getInstance().mUserData.request.nowCount + " / " + MaxCount;
                mRequestInfoList.amountCountBar.fillAmount = (int)GameManager.getInstance().mUserData.request.nowCount / MaxCount;
                requestStateText.text = "의뢰중단";
            }
            else
            {
                // Once requestCheck turns false, the count is shown as complete and the state
                // label changes to the end text.
                mRequestInfoList.amountCountText.text = MaxCount + " / " + MaxCount;
                mRequestInfoList.amountCountBar.fillAmount = 1f;
                requestStateText.text = "의뢰종료";
            }
        }
    }

    void Request()
    {
        // Two modes. An active request shows one progress card (layout 4); otherwise the popup
        // lists the requests that can be taken for the chosen size (layout 11).
        if ((bool)GameManager.getInstance().mUserData.request.requestCheck == true)
        {
            Setting(4);
            listTitle.text = "진행중인 의뢰";
            // This mode takes a new card from the pool on every call. ListAllDelete returns it,
            // and Init switches the loop to RequestCount so this call does not repeat every
            // second.
            mRequestInfoList = PoolingSystem.Instance.InstantiateAPSList(ConstantData.REQUEST_INFO_LIST_NAME, parent).GetComponent<RequestInfoList>();
            mRequestInfoList.title.text = DataManager.getInstance().mAdminEvilData[(int)GameManager.getInstance().mUserData.request.evilIndex].title;
            mRequestInfoList.metIcon.sprite = ImageManager.getInstance().mEvilImage[(int)GameManager.getInstance().mUserData.request.evilIndex];

            // All hunter slots are hidden first, then one slot per hunter on the request is shown,
            // in order.
            for (int i = 0; i < mRequestInfoList.hunterObj.Length; ++i)
            {
                mRequestInfoList.hunterObj[i].SetActive(false);
            }

            // selectType 0 to 3 picks one column of the organize table: entries 21 + t are kill
            // targets, 25 + t gold multipliers and 29 + t experience multipliers. Any value above
            // 2 uses the last column.
            if ((int)GameManager.getInstance().mUserData.request.selectType == 0)
            {// 소형
                mRequestInfoList.amount.text = "<color=#ADD8E6>" + string.Format("{0:#,##0}", DataManager.getInstance().mAdminOrganizeData[21].value) + "마리</color> 처치하기";
                // Multipliers are stored as percentages: 150 becomes 1.5 and shows as x1.5.
                mRequestInfoList.gold.text = "x" + ((int)DataManager.getInstance().mAdminOrganizeData[25].value * 0.01f).ToString("#,#.#") + "배";
                mRequestInfoList.exp.text = "x" + ((int)DataManager.getInstance().mAdminOrganizeData[29].value * 0.01f).ToString("#,#.#") + "배";
                mRequestInfoList.requestTypeText.text = "소형";
                MaxCount = (int)DataManager.getInstance().mAdminOrganizeData[21].value;
            }
            else if ((int)GameManager.getInstance().mUserData.request.selectType == 1)
            {// 중형
                mRequestInfoList.amount.text = "<color=#87CEFA>" + string.Format("{0:#,##0}", DataManager.getInstance().mAdminOrganizeData[22].value) + "마리</color> 처치하기";
                mRequestInfoList.gold.text = "x" + ((int)DataManager.getInstance().mAdminOrganizeData[26].value * 0.01f).ToString("#,#.#") + "배";
                mRequestInfoList.exp.text = "x" + ((int)DataManager.getInstance().mAdminOrganizeData[30].value * 0.01f).ToString("#,#.#") + "배";
                mRequestInfoList.requestTypeText.text = "중형";
                MaxCount = (int)DataManager.getInstance().mAdminOrganizeData[22].value;
            }
            else if ((int)GameManager.getInstance().mUserData.request.selectType == 2)
            {// 대형
                mRequestInfoList.amount.text = "<color=#00BFFF>" + string.Format("{0:#,##0}", (int)DataManager.getInstance().mAdminOrganizeData[23].value) + "마리</color> 처치하기";
                mRequestInfoList.gold.text = "x" + ((int)DataManager.getInstance().mAdminOrganizeData[27].value * 0.01f).ToString("#,#.#") + "배";
                mRequestInfoList.exp.text = "x" + ((int)DataManager.getInstance().mAdminOrganizeData[31].value * 0.01f).ToString("#,#.#") + "배";
                mRequestInfoList.requestTypeText.text = "대형";
                MaxCount = (int)DataManager.getInstance().mAdminOrganizeData[23].value;
            }
            else
            {// 초대형
                mRequestInfoList.amount.text = "<color=#1E90FF>" + string.Format("{0:#,##0}", (int)DataManager.getInstance().mAdminOrganizeData[24].value) + "마리</color> 처치하기";
                mRequestInfoList.gold.text = "x" + ((int)DataManager.getInstance().mAdminOrganizeData[28].value * 0.01f).ToString("#,#.#") + "배";
                mRequestInfoList.exp.text = "x" + ((int)DataManager.getInstance().mAdminOrganizeData[32].value * 0.01f).ToString("#,#.#") + "배";
                mRequestInfoList.requestTypeText.text = "초대형";
                MaxCount = (int)DataManager.getInstance().mAdminOrganizeData[24].value;
            }
            // MaxCount is a float, so this division gives a fraction rather than truncating.
            mRequestInfoList.amountCountText.text = GameManager.getInstance().mUserData.request.nowCount + " / " + MaxCount;
            mRequestInfoList.amountCountBar.fillAmount = (int)GameManager.getInstance().mUserData.request.nowCount / MaxCount;
            mRequestInfoList.compCountText.text = string.Format("{0:#,##0}", GameManager.getInstance().mUserData.request.CompGoldCount);
            var orderIndex = 0;
            // The request's hunter list must not be longer than hunterObj, which sets the number
            // of slots.
            foreach (var value in GameManager.getInstance().mUserData.request.hunter)
            {
                mRequestInfoList.hunterObj[orderIndex].SetActive(true);
                HunterManager.getInstance().setHunterCostumeThumb(mRequestInfoList.characterBodyImage[orderIndex], mRequestInfoList.characterCoostumeImage[orderIndex], mRequestInfoList.characterHatImage[orderIndex], value, false);
                orderIndex++;
            }

            // Reaching the target switches the state button to the yellow sprite and the end
            // label.
            if ((int)GameManager.getInstance().mUserData.request.nowCount >= MaxCount)
            {
                requestStateImage.sprite = ImageManager.getInstance().mYellowButton[0];
                requestStateText.text = "의뢰종료";
            }
            else
            {
                requestStateText.text = "의뢰중단";
            }
        }
        else
        {
            Setting(11);
            listTitle.text = string.Empty;
            MaxCount = 0;
            List<RequestList> orderList = new List<RequestList>(mOrderRequestList);
            mOrderRequestList.Clear();

            RequestList request;

            var stageIndex = 0;
            // Requests are offered for the lower of building level minus one and the player's
            // stage level; for example, building level 5 with stage level 2 gives stage 2.
            if ((int)BuildManager.getInstance().mBuildData.data[mBuildingStringIndex].value[mBuildStringIndex].buildingLevel - 1 > (int)GameManager.getInstance().mUserData.mStageLevel)
            {
                stageIndex = (int)GameManager.getInstance().mUserData.mStageLevel;
            }
            else
            {
                stageIndex = (int)BuildManager.getInstance().mBuildData.data[mBuildingStringIndex].value[mBuildStringIndex].buildingLevel - 1;
            }

            // One reward table per stage, 0 to 6. A stageIndex outside that range keeps the first
            // table.
            ObscuredInt[] requestCompCount = RequestPop.RequestCompCount01;

            if (stageIndex == 0)
            {
                requestCompCount = RequestPop.RequestCompCount01;
            }
            else if (stageIndex == 1)
            {
                requestCompCount = RequestPop.RequestCompCount02;
            }
            else if (stageIndex == 2)
            {
                requestCompCount = RequestPop.RequestCompCount03;
            }
            else if (stageIndex == 3)
            {
                requestCompCount = RequestPop.RequestCompCount04;
            }
            else if (stageIndex == 4)
            {
                requestCompCount = RequestPop.RequestCompCount05;
            }
            else if (stageIndex == 5)
            {
                requestCompCount = RequestPop.RequestCompCount06;
            }
            else if(stageIndex == 6)
            {
                requestCompCount = RequestPop.RequestCompCount07;
            }

            for (int i = 0; i < DataManager.getInstance().mAdminEvilData.Length; ++i)
            {
                // Each evil entry of type 0 or 1 that was created at this stage becomes a row. Its
                // title, multipliers and reward come from the requestType column.
                if ((int)DataManager.getInstance().mAdminEvilData[i].type == 0 || (int)DataManager.getInstance().mAdminEvilData[i].type == 1)
                {
                    if ((int)DataManager.getInstance().mAdminEvilData[i].createLevel == stageIndex)
                    {
                        if (orderList.Count > 0)
                        {
                            request = orderList[0];
                            orderList.RemoveAt(0);
                        }
                        else
                        {
                            request = PoolingSystem.Instance.InstantiateAPSList(ConstantData.REQUEST_LIST_NAME, parent).GetComponent<RequestList>();
                        }
                        if (requestType == 0)
                        {
                            request.title.text = DataManager.getInstance().mAdminEvilData[i].title + " <color=#ADD8E6>" + string.Format("{0:#,##0}", DataManager.getInstance().mAdminOrganizeData[21].value) + "마리</color> 처치";
                            request.goldCount.text = "x" + ((int)DataManager.getInstance().mAdminOrganizeData[25].value * 0.01f).ToString("#,#.#") + "배";
                            request.expCount.text = "x" + ((int)DataManager.getInstance().mAdminOrganizeData[29].value * 0.01f).ToString("#,#.#") + "배";
                            // Reward by area: area 0 pays 60 %, area 1 80 %, and any other area
                            // the full amount. The product is truncated, so 1250 × 0.6 gives 750
                            // and 333 × 0.8 gives 266.
                            if ((int)DataManager.getInstance().mAdminEvilData[i].area == 0)
                            {
                                request.CompGoldCount = (ObscuredInt)((int)requestCompCount[0] * 0.6f);
                            }
                            else if ((int)DataManager.getInstance().mAdminEvilData[i].area == 1)
                            {
                                request.CompGoldCount = (ObscuredInt)((int)requestCompCount[0] * 0.8f);
                            }
                            else
                            {
                                request.CompGoldCount = requestCompCount[0];
                            }
                            request.compCount.text = string.Format("{0:#,##0}", request.CompGoldCount);
                        }
                        else if (requestType == 1)
                        {
                            request.title.text = DataManager.getInstance().mAdminEvilData[i].title + " <color=#87CEFA>" + string.Format("{0:#,##0}", DataManager.getInstance().mAdminOrganizeData[22].value) + "마리</color> 처치";
                            request.goldCount.text = "x" + ((int)DataManager.getInstance().mAdminOrganizeData[26].value * 0.01f).ToString("#,#.#") + "배";
                            request.expCount.text = "x" + ((int)DataManager.getInstance().mAdminOrganizeData[30].value * 0.01f).ToString("#,#.#") + "배";
                            if ((int)DataManager.getInstance().mAdminEvilData[i].area == 0)
                            {
                                request.CompGoldCount = (ObscuredInt)((int)requestCompCount[1] * 0.6f);
                            }
                            else if ((int)DataManager.getInstance().mAdminEvilData[i].area == 1)
                            {
                                request.CompGoldCount = (ObscuredInt)((int)requestCompCount[1] * 0.8f);
                            }
                            else
                            {
                                request.CompGoldCount = requestCompCount[1];
                            }
                            request.compCount.text = string.Format("{0:#,##0}", request.CompGoldCount);
                        }
                        else if (requestType == 2)
                        {
                            request.title.text = DataManager.getInstance().mAdminEvilData[i].title + " <color=#00BFFF>" + string.Format("{0:#,##0}", DataManager.getInstance().mAdminOrganizeData[23].value) + "마리</color> 처치";
                            request.goldCount.text = "x" + ((int)DataManager.getInstance().mAdminOrganizeData[27].value * 0.01f).ToString("#,#.#") + "배";
                            request.expCount.text = "x" + ((int)DataManager.getInstance().mAdminOrganizeData[31].value * 0.01f).ToString("#,#.#") + "배";
                            if ((int)DataManager.getInstance().mAdminEvilData[i].area == 0)
                            {
                                request.CompGoldCount = (ObscuredInt)((int)requestCompCount[2] * 0.6f);
                            }
                            else if ((int)DataManager.getInstance().mAdminEvilData[i].area == 1)
                            {
                                request.CompGoldCount = (ObscuredInt)((int)requestCompCount[2] * 0.8f);
                            }
                            else
                            {
                                request.CompGoldCount = requestCompCount[2];
                            }
                            request.compCount.text = string.Format("{0:#,##0}", request.CompGoldCount);
                        }
                        else
                        {
                            request.title.text = DataManager.getInstance().mAdminEvilData[i].title + " <color=#1E90FF>" + string.Format("{0:#,##0}", DataManager.getInstance().mAdminOrganizeData[24].value) + "마리</color> 처치";
                            request.goldCount.text = "x" + ((int)DataManager.getInstance().mAdminOrganizeData[28].value * 0.01f).ToString("#,#.#") + "배";
                            request.expCount.text = "x" + ((int)DataManager.getInstance().mAdminOrganizeData[32].value * 0.01f).ToString("#,#.#") + "배";
                            if ((int)DataManager.getInstance().mAdminEvilData[i].area == 0)
                            {
                                request.CompGoldCount = (ObscuredInt)((int)requestCompCount[3] * 0.6f);
                            }
                            else if ((int)DataManager.getInstance().mAdminEvilData[i].area == 1)
                            {
                                request.CompGoldCount = (ObscuredInt)((int)requestCompCount[3] * 0.8f);
                            }
                            else
                            {
                                request.CompGoldCount = requestCompCount[3];
                            }
                            request.compCount.text = string.Format("{0:#,##0}", request.CompGoldCount);
                        }
                        // The row stores the evil index and the size tab it was built for.
                        request.icon.sprite = ImageManager.getInstance().mEvilImage[(int)DataManager.getInstance().mAdminEvilData[i].index];
                        request.index = (int)DataManager.getInstance().mAdminEvilData[i].index;
                        request.requestType = requestType;
                        mOrderRequestList.Add(request);
                    }
                }
            }

            // Rows not reused in this pass are returned to the pool.
            for (int i = 0; i < orderList.Count; ++i)
            {
                PoolingSystem.Instance.DestroyList(orderList[i].gameObject, ConstantData.REQUEST_LIST_NAME);
            }

            orderList.Clear();
        }
    }

    /// <summary>
    /// Hunter-using building view: hunter rows, occupancy against per-level capacity, and one
    /// product row for each level entry the building level has already unlocked.
    /// </summary>
    void ProductInBulding()
    {
        listTitle.text = string.Empty;
        HunterInBuilding();

        int count = 0;

        foreach (var value in GameManager.getInstance().mHunterData.data)
        {
            if ((int)value.Value.inBuildingIndex == mBuildingIndex)
            {
                count++;
            }
        }

        // Capacity is enterCount at building level minus one; for example, level 2 reads
        // enterCount[1].
        useHunterCount.text = "수용인원 " + count + " / " + (int)DataManager.getInstance().mAdminBuildData[mBuildingIndex].enterCount[(int)BuildManager.getInstance().mBuildData.data[mBuildingStringIndex].value[mBuildStringIndex].buildingLevel - 1] + "명";

        List<ProductList> orderList = new List<ProductList>(mOrderProductList);
        mOrderProductList.Clear();

        ProductList product;

        foreach (var value in GameManager.getInstance().mProductData.data[mBuildingIndex].Level)
        {
            // Level keys are 0-based, so at building level 3 the entries keyed 0, 1 and 2 are
            // listed.
            if ((int)BuildManager.getInstance().mBuildData.data[mBuildingStringIndex].value[mBuildStringIndex].buildingLevel - 1 >= value.Key)
            {
                if (orderList.Count > 0)
                {
                    product = orderList[0];
                    orderList.RemoveAt(0);
                }
                else
                {
                    product = PoolingSystem.Instance.InstantiateAPSList(ConstantData.PRODUCT_LIST_NAME, parent).GetComponent<ProductList>();
                }

                product.index = (int)value.Value.index;
                product.buildingIndex = (int)value.Value.buildingIndex;
                product.buildIndex = mBuildIndex;
                product.level = (int)value.Value.level;
                product.iconImage.sprite = GameManager.getInstance().GetProductImage((int)value.Value.index);

                // Each product's stock is kept per building instance, keyed by level as a string;
                // a missing key shows 0.
                if (BuildManager.getInstance().mBuildData.data[mBuildingStringIndex].value[mBuildStringIndex].product.ContainsKey(value.Value.level.ToString()))
                {
                    product.iconCount.text = string.Format("{0:#,##0}", BuildManager.getInstance().mBuildData.data[mBuildingStringIndex].value[mBuildStringIndex].product[value.Value.level.ToString()]);
                }
                else
                {
                    product.iconCount.text = "0";
                }

                product.titleText.text = value.Value.title;
                product.desc.text = value.Value.desc;
                // "time" and "firstValue" in the description are placeholders for the entry's time
                // and value, which are inserted with a color tag.
                product.desc.text = product.desc.text.Replace("time", "<color=#fbaf5d>" + value.Value.time + "</color>");
                product.desc.text = product.desc.text.Replace("firstValue", "<color=#fbaf5d>" + value.Value.value + "</color>");
                product.subDesc.text = string.Format("{0:#,##0}", value.Value.money) + "골드";
                product.bgImage.sprite = ImageManager.getInstance().mStoreListImage[0];
                product.buttonObj.SetActive(true);
                mOrderProductList.Add(product);
            }
        }

        for (int i = 0; i < orderList.Count; ++i)
        {
            PoolingSystem.Instance.DestroyList(orderList[i].gameObject, ConstantData.PRODUCT_LIST_NAME);
        }

        orderList.Clear();
    }

    /// <summary>
    /// Shop display list. Every held gear piece of the kinds this shop sells gets a row, marked
    /// displayable when its rating is at most the shop's level minus one. Weapon shop takes gear
    /// index 0, armor shop 3 to 6, and accessory shop 1 and 2.
    /// </summary>
    void GearShop()
    {
        listTitle.text = "진열 목록";

        List<GearDisplayList> orderList = new List<GearDisplayList>(mOrderGearDisplayList);
        mOrderGearDisplayList.Clear();

        GearDisplayList display;

        int count = 0;

        foreach (var value in GameManager.getInstance().mGearData.data)
        {
            foreach (var value2 in value.Value)
            {
                var check = false;
                var enableText = string.Empty;

                if ((int)value2.Value.index == 0 && mBuildingIndex == ConstantData.BUILD_WEAPONSHOP_IDX)
                {
                    check = true;

                    // The shop level comes from the shop type's own key with instance "0", not
                    // from the open instance's key.
                    if ((int)value2.Value.rating <= (int)BuildManager.getInstance().mBuildData.data[ConstantData.BUILD_WEAPONSHOP_IDX.ToString()].value["0"].buildingLevel - 1)
                    {
                        enableText = "<color='#8BD45D'>진열중</color>";
                    }
                    else
                    {
                        enableText = "<color='#D42113'>진열불가</color>";
                    }
                }
                else if ((int)value2.Value.index == 3 || (int)value2.Value.index == 4 || (int)value2.Value.index == 5 || (int)value2.Value.index == 6)
                {
                    if (mBuildingIndex == ConstantData.BUILD_ARMORSHOP_IDX)
                    {
                        check = true;
                        if ((int)value2.Value.rating <= (int)BuildManager.getInstance().mBuildData.data[ConstantData.BUILD_ARMORSHOP_IDX.ToString()].value["0"].buildingLevel - 1)
                        {
                            enableText = "<color='#8BD45D'>진열중</color>";
                        }
                        else
                        {
                            enableText = "<color='#D42113'>진열불가</color>";
                        }
                    }
                }
                else if ((int)value2.Value.index == 1 || (int)value2.Value.index == 2)
                {
                    if (mBuildingIndex == ConstantData.BUILD_ACCESSORY_IDX)
                    {
                        check = true;
                        if ((int)value2.Value.rating <= (int)BuildManager.getInstance().mBuildData.data[ConstantData.BUILD_ACCESSORY_IDX.ToString()].value["0"].buildingLevel - 1)
                        {
                            enableText = "<color='#8BD45D'>진열중</color>";
                        }
                        else
                        {
                            enableText = "<color='#D42113'>진열불가</color>";
                        }
                    }

                }
                // Pieces that belong to another shop leave check false and get no row.
                if (check)
                {
                    if (orderList.Count > 0)
                    {
                        display = orderList[0];
                        orderList.RemoveAt(0);
                    }
                    else
                    {
                        display = PoolingSystem.Instance.InstantiateAPSList(ConstantData.GEAR_DIPLAY_LIST_NAME, parent).GetComponent<GearDisplayList>();
                    }

                    // Stars 0 through rating are shown and the rest of the five are hidden; for
                    // example, rating 2 shows three stars.
                    for (int j = 0; j < (int)value2.Value.rating + 1; ++j)
                    {
                        display.rating[j].SetActive(true);
                    }

                    for (int j = (int)value2.Value.rating + 1; j < 5; ++j)
                    {
                        display.rating[j].SetActive(false);
                    }

                    display.gearInventoryType = (int)value2.Value.index;
                    display.inventoryIndex = (int)value2.Value.inventoryIndex;
                    display.gearIndex = (int)value2.Value.gearIndex;
                    display.gearImage.sprite = GameManager.getInstance().GetGearImage((int)value2.Value.index, (int)value2.Value.gearIndex, (int)value2.Value.level);
                    display.gearBorderImage.color = ConvertUtility.convertColor(GameManager.getInstance().GetGearQualityColor((int)value2.Value.quality), 255);
                    display.buyGold.text = string.Format("{0:#,##0}", value2.Value.buyGold);
                    display.gearEffect.sprite = ImageManager.getInstance().mGearEffectImage[(int)DataManager.getInstance().mAdminGearData[(int)value2.Value.index][(int)value2.Value.gearIndex].group];
                    display.title.text = GameManager.getInstance().GetItemName((int)value2.Value.index, (int)value2.Value.gearIndex, (int)value2.Value.rating);
                    display.gearEnable.text = enableText;
                    mOrderGearDisplayList.Add(display);
                    count++;
                }
            }
        }

        // An empty-list message replaces the rows when this shop has no pieces to show.
        if (count > 0)
        {
            NotItem.gameObject.SetActive(false);
        }
        else
        {
            NotItem.gameObject.SetActive(true);
            NotItem.text = "진열된 상품이 없습니다.";
        }

        for (int i = 0; i < orderList.Count; ++i)
        {
            PoolingSystem.Instance.DestroyList(orderList[i].gameObject, ConstantData.GEAR_DIPLAY_LIST_NAME);
        }

        orderList.Clear();
    }

    /// <summary>
    /// Potion shop display list: every consumable with a count above zero, each group ordered by
    /// level from high to low. A row is marked displayable when its level is at most the shop level
    /// minus one.
    /// </summary>
    void PotionShop()
    {
        listTitle.text = "진열 목록";

        List<PotionDisplayList> orderList = new List<PotionDisplayList>(mOrderPotionDisplayList);
        mOrderPotionDisplayList.Clear();

        PotionDisplayList display;

        int count = 0;

        foreach (var value in GameManager.getInstance().mConsumData.data)
        {
            foreach (var value2 in value.Value.OrderByDescending(x => (int)x.Value.level))
            {
                if ((int)value2.Value.count > 0)
                {
                    if (orderList.Count > 0)
                    {
                        display = orderList[0];
                        orderList.RemoveAt(0);
                    }
                    else
                    {
                        display = PoolingSystem.Instance.InstantiateAPSList(ConstantData.POTION_DISPLAY_LIST_NAME, parent).GetComponent<PotionDisplayList>();
                    }

                    display.index = (int)value2.Value.index;
                    display.level = (int)value2.Value.level;
                    display.title.text = GameManager.getInstance().GetConsumTitle((int)value2.Value.index, (int)value2.Value.level);
                    display.count.text = string.Format("{0:#,##0}", value2.Value.count);
                    display.icon.sprite = GameManager.getInstance().GetConsumImage((int)value2.Value.index, (int)value2.Value.level);
                    var enableText = string.Empty;
                    // As in GearShop, the level comes from the potion shop key with instance "0".
                    if ((int)value2.Value.level <= (int)BuildManager.getInstance().mBuildData.data[ConstantData.BUILD_POTIONSHOP_IDX.ToString()].value["0"].buildingLevel - 1)
                    {
                        enableText = "<color='#8BD45D'>진열중</color>";
                    }
                    else
                    {
                        enableText = "<color='#D42113'>진열불가</color>";
                    }
                    display.enable.text = enableText;
                    mOrderPotionDisplayList.Add(display);
                    count++;
                }
            }
        }

        if (count > 0)
        {
            NotItem.gameObject.SetActive(false);
        }
        else
        {
            NotItem.gameObject.SetActive(true);
            NotItem.text = "진열된 상품이 없습니다.";
        }

        for (int i = 0; i < orderList.Count; ++i)
        {
            PoolingSystem.Instance.DestroyList(orderList[i].gameObject, ConstantData.POTION_DISPLAY_LIST_NAME);
        }

        orderList.Clear();
    }

    /// <summary>
    /// Sets the list title and fills the hunter rows for this building.
    /// </summary>
    void Clinic()
    {
        listTitle.text = "치료중인 헌터";
        HunterInBuilding();
    }

    /// <summary>
    /// Sets the list title and fills the hunter rows for this building.
    /// </summary>
    void Inn()
    {
        listTitle.text = "휴식중인 헌터";
        HunterInBuilding();
    }

    /// <summary>
    /// Craft list for one gear category (tabGearIndex) at the selected rating (tabIndex). Entries
    /// with group 0 are left out, and the rest are sorted by group. With the filter on, entries
    /// lacking any material for this rating are skipped.
    /// </summary>
    public void Smithy()
    {
        listTitle.text = string.Empty;

        List<GearCreateList> orderList = new List<GearCreateList>(mOrderGearCreateList);
        mOrderGearCreateList.Clear();

        GearCreateList create;

        Dictionary<int, AdminGearData> orderGearData = new Dictionary<int, AdminGearData>();

        int count = 0;

        // Entries are keyed by a running counter so the table order is kept before sorting.
        // OrderBy is stable, so within a group the table order survives.
        for (int i = 0; i < DataManager.getInstance().mAdminGearData.Length; ++i)
        {
            if(i == tabGearIndex)
            {
                for (int j = 0; j < DataManager.getInstance().mAdminGearData[i].Length; ++j)
                {
                    if ((int)DataManager.getInstance().mAdminGearData[i][j].group != 0)
                    {
                        orderGearData.Add(count, DataManager.getInstance().mAdminGearData[i][j]);
                        count++;
                    }
                }
            }
        }

        foreach (var value in orderGearData.OrderBy(x => (int)x.Value.group))
        {
            if (createPossible)
            {
                var check = true;

                // Every material for this rating must be held in the required amount. An item
                // never held, with no key in mItemData, counts as short, and the first shortfall
                // ends the check.
                for (int i = 0; i < DataManager.getInstance().mAdminGearData[(int)value.Value.type][(int)value.Value.index].metIndex[tabIndex].Length; ++i)
                {
                    if (GameManager.getInstance().mItemData.data.ContainsKey(DataManager.getInstance().mAdminGearData[(int)value.Value.type][(int)value.Value.index].metIndex[tabIndex][i].ToString()))
                    {
                        if ((int)GameManager.getInstance().mItemData.data[DataManager.getInstance().mAdminGearData[(int)value.Value.type][(int)value.Value.index].metIndex[tabIndex][i].ToString()].count >= (int)DataManager.getInstance().mAdminGearData[(int)value.Value.type][(int)value.Value.index].metValue[tabIndex][i])
                        {

                        }
                        else
                        {// 수량부족
                            check = false;
                            break;
                        }
                    }
                    else
                    {
                        check = false;
                        break;
                    }
                }

                if (!check)
                    continue;
            }

            if (orderList.Count > 0)
            {
                create = orderList[0];
                orderList.RemoveAt(0);
            }
            else
            {
                create = PoolingSystem.Instance.InstantiateAPSList(ConstantData.GEAR_CREATE_LIST_NAME, parent).GetComponent<GearCreateList>();
            }

            // Stars are shown up to the selected rating; for example, rating 1 shows two stars.
            for (int i = 0; i < 5; ++i)
            {
                if (i <= tabIndex)
                {
                    create.rating[i].SetActive(true);
                }
                else
                {
                    create.rating[i].SetActive(false);
                }
            }

            create.type = (int)value.Value.type;
            create.ratingValue = tabIndex;
            create.gearIndex = (int)value.Value.index;
            create.gearImage.sprite = GameManager.getInstance().GetGearImage((int)value.Value.type, (int)value.Value.index, 0);

            // createCheck records whether the building level allows this rating. Rows are listed
            // either way.
            if ((int)BuildManager.getInstance().mBuildData.data[mBuildingStringIndex].value[mBuildStringIndex].buildingLevel - 1 >= tabIndex)
            {
                create.createCheck = true;
            }
            else
            {
                create.createCheck = false;
            }

            create.gearEffect.sprite = ImageManager.getInstance().mGearEffectImage[(int)DataManager.getInstance().mAdminGearData[(int)value.Value.type][(int)value.Value.index].group];
            // The name depends on the rating through GetItemName; Process uses the plain admin
            // title instead.
            create.title.text = GameManager.getInstance().GetItemName((int)value.Value.type, (int)value.Value.index, tabIndex);
            mOrderGearCreateList.Add(create);
        }

        for (int i = 0; i < orderList.Count; ++i)
        {
            PoolingSystem.Instance.DestroyList(orderList[i].gameObject, ConstantData.GEAR_CREATE_LIST_NAME);
        }

        orderList.Clear();
    }

    /// <summary>
    /// Alchemy craft list: each consumable of admin type 0 at level tabIndex, with the same
    /// optional materials filter as Smithy.
    /// </summary>
    void Alchemy()
    {
        listTitle.text = "제작 목록";

        List<ConsumCreateList> orderList = new List<ConsumCreateList>(mOrderConsumCreateList);
        mOrderConsumCreateList.Clear();

        ConsumCreateList create;

        for (int i = 0; i < DataManager.getInstance().mAdminConsumData.Length; ++i)
        {
            if ((int)DataManager.getInstance().mAdminConsumData[i].type == 0)
            {
                if (createPossible)
                {
                    var check = true;

                    for (int j = 0; j < DataManager.getInstance().mAdminConsumData[i].metIndex[tabIndex].Length; ++j)
                    {
                        if (GameManager.getInstance().mItemData.data.ContainsKey(DataManager.getInstance().mAdminConsumData[i].metIndex[tabIndex][j].ToString()))
                        {
                            if ((int)GameManager.getInstance().mItemData.data[DataManager.getInstance().mAdminConsumData[i].metIndex[tabIndex][j].ToString()].count >= (int)DataManager.getInstance().mAdminConsumData[i].metValue[tabIndex][j])
                            {

                            }
                            else
                            {// 수량부족
                                check = false;
                                break;
                            }
                        }
                        else
                        {
                            check = false;
                            break;
                        }
                    }

                    if (!check)
                        continue;
                }

                if (orderList.Count > 0)
                {
                    create = orderList[0];
                    orderList.RemoveAt(0);
                }
                else
                {
                    create = PoolingSystem.Instance.InstantiateAPSList(ConstantData.CONSUM_CREATE_LIST_NAME, parent).GetComponent<ConsumCreateList>();
                }

                create.mIndex = (int)DataManager.getInstance().mAdminConsumData[i].index;
                // The rating tab is the consumable level to craft, and the level label is left
                // empty.
                create.mLevel = tabIndex;
                create.level.text = string.Empty;
                create.title.text = GameManager.getInstance().GetConsumTitle(create.mIndex, create.mLevel);
                create.icon.sprite = GameManager.getInstance().GetConsumImage(create.mIndex, create.mLevel);
                mOrderConsumCreateList.Add(create);
            }
        }

        for (int i = 0; i < orderList.Count; ++i)
        {
            PoolingSystem.Instance.DestroyList(orderList[i].gameObject, ConstantData.CONSUM_CREATE_LIST_NAME);
        }

        orderList.Clear();
    }

    /// <summary>
    /// Convert list: one row per item flagged convert. It shows success when the source item is
    /// held in at least the amount in organize entry 119, and failure when it is short or not held
    /// at all.
    /// </summary>
    void ConvertCube()
    {
        listTitle.text = "변환 목록";

        List<ConvertCubeList> orderList = new List<ConvertCubeList>(mOrderConvertList);
        mOrderConvertList.Clear();

        ConvertCubeList convert;

        for (int i = 0; i < DataManager.getInstance().mAdminItemData.Length; ++i)
        {
            if ((bool)DataManager.getInstance().mAdminItemData[i].convert)
            {
                if (orderList.Count > 0)
                {
                    convert = orderList[0];
                    orderList.RemoveAt(0);
                }
                else
                {
                    convert = PoolingSystem.Instance.InstantiateAPSList(ConstantData.CONVERT_CUBE_LIST_NAME, parent).GetComponent<ConvertCubeList>();
                }

                convert.title.text = DataManager.getInstance().mAdminItemData[i].title;
                convert.index = (int)DataManager.getInstance().mAdminItemData[i].index;
                convert.icon.sprite = GameManager.getInstance().GetMetImage(i);

                // Items rated above 1 take their source from mConvertData by parent index and
                // rating minus one. Items rated 1 or lower use the parent item itself as the
                // source.
                if ((int)DataManager.getInstance().mAdminItemData[i].rating > 1)
                {
                    if (GameManager.getInstance().mItemData.data.ContainsKey(DataManager.getInstance().mConvertData[(int)DataManager.getInstance().mAdminItemData[i].parentIndex][(int)DataManager.getInstance().mAdminItemData[i].rating - 1].ToString()))
                    {
                        if ((int)GameManager.getInstance().mItemData.data[DataManager.getInstance().mConvertData[(int)DataManager.getInstance().mAdminItemData[i].parentIndex][(int)DataManager.getInstance().mAdminItemData[i].rating - 1].ToString()].count >= (int)DataManager.getInstance().mAdminOrganizeData[119].value)
                        {
                            convert.SuccessGroup.SetActive(true);
                            convert.FailedGroup.SetActive(false);
                        }
                        else
                        {
                            convert.SuccessGroup.SetActive(false);
                            convert.FailedGroup.SetActive(true);
                        }
                    }
                    else
                    {
                        convert.SuccessGroup.SetActive(false);
                        convert.FailedGroup.SetActive(true);
                    }
                }
                else
                {
                    if (GameManager.getInstance().mItemData.data.ContainsKey(DataManager.getInstance().mAdminItemData[i].parentIndex.ToString()))
                    {
                        if ((int)GameManager.getInstance().mItemData.data[DataManager.getInstance().mAdminItemData[i].parentIndex.ToString()].count >= (int)DataManager.getInstance().mAdminOrganizeData[119].value)
                        {
                            convert.SuccessGroup.SetActive(true);
                            convert.FailedGroup.SetActive(false);
                        }
                        else
                        {
                            convert.SuccessGroup.SetActive(false);
                            convert.FailedGroup.SetActive(true);

                        }
                    }
                    else
                    {
                        convert.SuccessGroup.SetActive(false);
                        convert.FailedGroup.SetActive(true);
                    }
                }
                
                mOrderConvertList.Add(convert);
            }
        }

        for (int i = 0; i < orderList.Count; ++i)
        {
            PoolingSystem.Instance.DestroyList(orderList[i].gameObject, ConstantData.CONVERT_CUBE_LIST_NAME);
        }

        orderList.Clear();
    }

    /// <summary>
    /// Compose list: one row per composable item. A row shows success when some held item of the
    /// same rating exceeds the count in organize entry 120.
    /// </summary>
    void Compose()
    {
        listTitle.text = "합성 목록";

        List<ComposeCubeList> orderList = new List<ComposeCubeList>(mOrderComposeList);
        mOrderComposeList.Clear();

        ComposeCubeList compose;

        // One flag per rating from 0 to 4, computed once over all held items before any row is
        // built.
        bool[] ratingCheck = new bool[5];

        foreach (var value in GameManager.getInstance().mItemData.data)
        {
            // The test is strictly greater than the threshold, so holding exactly that amount does
            // not count.
            if((int)value.Value.count > (int)DataManager.getInstance().mAdminOrganizeData[120].value)
            {
                ratingCheck[(int)DataManager.getInstance().mAdminItemData[(int)value.Value.index].rating] = true;
            }
        }

        for (int i = 0; i < DataManager.getInstance().mAdminItemData.Length; ++i)
        {
            if ((bool)DataManager.getInstance().mAdminItemData[i].compose)
            {
                if (orderList.Count > 0)
                {
                    compose = orderList[0];
                    orderList.RemoveAt(0);
                }
                else
                {
                    compose = PoolingSystem.Instance.InstantiateAPSList(ConstantData.COMPOSE_CUBE_LIST_NAME, parent).GetComponent<ComposeCubeList>();
                }

                compose.title.text = DataManager.getInstance().mAdminItemData[i].title;
                compose.index = (int)DataManager.getInstance().mAdminItemData[i].index;
                compose.icon.sprite = GameManager.getInstance().GetMetImage(i);

                if (ratingCheck[(int)DataManager.getInstance().mAdminItemData[i].rating])
                {
                    compose.SuccessGroup.SetActive(true);
                    compose.FailedGroup.SetActive(false);
                }
                else
                {
                    compose.SuccessGroup.SetActive(false);
                    compose.FailedGroup.SetActive(true);
                }
                mOrderComposeList.Add(compose);
            }
        }

        for (int i = 0; i < orderList.Count; ++i)
        {
            PoolingSystem.Instance.DestroyList(orderList[i].gameObject, ConstantData.COMPOSE_CUBE_LIST_NAME);
        }

        orderList.Clear();
    }

    /// <summary>
    /// Exchange list for the selected rating tab, built in two passes. The first pass lists the
    /// ExchangeItemCode items of that rating plus item 31 on every tab; the second lists every
    /// other item of that rating not in NOTExchangeItemCode. All ExchangeItemCode entries and 31
    /// are also in NOTExchangeItemCode, so no item is listed twice and the fixed items always come
    /// first.
    /// </summary>
    public void Exchange()
    {
        // Items excluded from the second pass: 0, 31 and 132 to 165. Item 0, and those from 132 to
        // 165 missing from ExchangeItemCode (132 to 138, 154, 155 and 161 to 165), appear in
        // neither pass.
        int[] NOTExchangeItemCode = new int[]
        {
            0,
            31,
            132,
            133,
            134,
            135,
            136,
            137,
            138,
            139,
            140,
            141,
            142,
            143,
            144,
            145,
            146,
            147,
            148,
            149,
            150,
            151,
            152,
            153,
            154,
            155,
            156,
            157,
            158,
            159,
            160,
            161,
            162,
            163,
            164,
            165
        };

        // Items listed in the first pass, when their rating matches the tab.
        int[] ExchangeItemCode = new int[]
        {
            139,
            140,
            141,
            142,
            143,
            144,
            145,
            146,
            147,
            148,
            149,
            150,
            151,
            152,
            153,
            156,
            157,
            158,
            159,
            160
        };

        List<AdminItemData> orderList = new List<AdminItemData>();
        List<ExchangeList> orderList2 = new List<ExchangeList>(mExchangeList);
        mExchangeList.Clear();

        ExchangeList exchange;

        var reservationCount = 0;

        for (int i = 0; i < DataManager.getInstance().mAdminItemData.Length; ++i)
        {
            var check = false;

            for (int j = 0; j < ExchangeItemCode.Length; ++j)
            {
                if ((int)DataManager.getInstance().mAdminItemData[i].index == ExchangeItemCode[j])
                {
                    check = true;
                }
            }

            // Item 31 skips the rating test, so it appears on every tab.
            if (check || (int)DataManager.getInstance().mAdminItemData[i].index == 31)
            {
                if ((int)DataManager.getInstance().mAdminItemData[i].rating == tabIndex || (int)DataManager.getInstance().mAdminItemData[i].index == 31)
                {
                    if (orderList2.Count > 0)
                    {
                        exchange = orderList2[0];
                        orderList2.RemoveAt(0);
                    }
                    else
                    {
                        exchange = PoolingSystem.Instance.InstantiateAPSList(ConstantData.EXCHANGE_LIST_NAME, parent).GetComponent<ExchangeList>();
                    }                    

                    // The item's entry is read from mItemData without a key check, so it must
                    // exist. Its reservation count decides the row's button label, sprite and
                    // count text.
                    exchange.reservation = (int)GameManager.getInstance().mItemData.data[DataManager.getInstance().mAdminItemData[i].index.ToString()].reservation;
                    exchange.title.text = DataManager.getInstance().mAdminItemData[i].title;
                    exchange.index = (int)DataManager.getInstance().mAdminItemData[i].index;
                    exchange.icon.sprite = GameManager.getInstance().GetMetImage(exchange.index);

                    if (exchange.reservation > 0)
                    {
                        reservationCount++;
                        exchange.buttonText.text = "예약취소";
                        exchange.buttonImage.sprite = ImageManager.getInstance().mGreenButton[0];
                        exchange.cnt.text = string.Format("<color='#E99CFF'>{0:#,##0}</color>", exchange.reservation.ToString());
                    }
                    else
                    {
                        exchange.buttonText.text = "구매예약";
                        exchange.buttonImage.sprite = ImageManager.getInstance().mYellowButton[0];
                        exchange.cnt.text = string.Empty;
                    }
                    mExchangeList.Add(exchange);
                }
            }
        }

        for (int i = 0; i < DataManager.getInstance().mAdminItemData.Length; ++i)
        {
            var check = false;

            for (int j = 0; j < NOTExchangeItemCode.Length; ++j)
            {
                if ((int)DataManager.getInstance().mAdminItemData[i].index == NOTExchangeItemCode[j])
                {
                    check = true;
                }
            }

            // The second pass covers items outside the exclusion list whose rating equals the tab.
            if(!check)
            {
                if ((int)DataManager.getInstance().mAdminItemData[i].rating == tabIndex)
                {
                    if (orderList2.Count > 0)
                    {
                        exchange = orderList2[0];
                        orderList2.RemoveAt(0);
                    }
                    else
                    {
                        exchange = PoolingSystem.Instance.InstantiateAPSList(ConstantData.EXCHANGE_LIST_NAME, parent).GetComponent<ExchangeList>();
                    }

                    exchange.reservation = (int)GameManager.getInstance().mItemData.data[DataManager.getInstance().mAdminItemData[i].index.ToString()].reservation;

                    exchange.title.text = DataManager.getInstance().mAdminItemData[i].title;
                    exchange.index = (int)DataManager.getInstance().mAdminItemData[i].index;
                    exchange.icon.sprite = GameManager.getInstance().GetMetImage(exchange.index);

                    if (exchange.reservation > 0)
                    {
                        reservationCount++;
                        exchange.buttonText.text = "예약취소";
                        exchange.buttonImage.sprite = ImageManager.getInstance().mGreenButton[0];
                        exchange.cnt.text = string.Format("<color='#E99CFF'>{0:#,##0}</color>", exchange.reservation.ToString());
                    }
                    else
                    {
                        exchange.buttonText.text = "구매예약";
                        exchange.buttonImage.sprite = ImageManager.getInstance().mYellowButton[0];
                        exchange.cnt.text = string.Empty;
                    }
                    mExchangeList.Add(exchange);
                }
            }
        }

        // The title counts only the rows on the current tab that carry a reservation.
        listTitle.text = "구매예약 " + reservationCount + "건";
        for (int i = 0; i < orderList2.Count; ++i)
        {
            PoolingSystem.Instance.DestroyList(orderList2[i].gameObject, ConstantData.EXCHANGE_LIST_NAME);
        }

        orderList2.Clear();
    }

    /// <summary>
    /// Like Smithy, but for the process building. Every entry of the category is listed, including
    /// group 0, and titles come straight from the admin data without the rating.
    /// </summary>
    void Process()
    {
        listTitle.text = string.Empty;

        List<GearCreateList> orderList = new List<GearCreateList>(mOrderGearCreateList);
        mOrderGearCreateList.Clear();

        GearCreateList create;

        Dictionary<int, AdminGearData> orderGearData = new Dictionary<int, AdminGearData>();

        int count = 0;

        for (int i = 0; i < DataManager.getInstance().mAdminGearData.Length; ++i)
        {
            if (i == tabGearIndex)
            {
                for (int j = 0; j < DataManager.getInstance().mAdminGearData[i].Length; ++j)
                {
                    orderGearData.Add(count, DataManager.getInstance().mAdminGearData[i][j]);
                    count++;
                }
            }
        }

        foreach (var value in orderGearData.OrderBy(x => (int)x.Value.group))
        {
            if (createPossible)
            {
                var check = true;

                for (int i = 0; i < DataManager.getInstance().mAdminGearData[(int)value.Value.type][(int)value.Value.index].metIndex[tabIndex].Length; ++i)
                {
                    if (GameManager.getInstance().mItemData.data.ContainsKey(DataManager.getInstance().mAdminGearData[(int)value.Value.type][(int)value.Value.index].metIndex[tabIndex][i].ToString()))
                    {
                        if ((int)GameManager.getInstance().mItemData.data[DataManager.getInstance().mAdminGearData[(int)value.Value.type][(int)value.Value.index].metIndex[tabIndex][i].ToString()].count >= (int)DataManager.getInstance().mAdminGearData[(int)value.Value.type][(int)value.Value.index].metValue[tabIndex][i])
                        {

                        }
                        else
                        {// 수량부족
                            check = false;
                            break;
                        }
                    }
                    else
                    {
                        check = false;
                        break;
                    }
                }

                if (!check)
                    continue;
            }

            if (orderList.Count > 0)
            {
                create = orderList[0];
                orderList.RemoveAt(0);
            }
            else
            {
                create = PoolingSystem.Instance.InstantiateAPSList(ConstantData.GEAR_CREATE_LIST_NAME, parent).GetComponent<GearCreateList>();
            }

            for (int i = 0; i < 5; ++i)
            {
                if (i <= tabIndex)
                {
                    create.rating[i].SetActive(true);
                }
                else
                {
                    create.rating[i].SetActive(false);
                }
            }

            create.type = (int)value.Value.type;
            create.ratingValue = tabIndex;
            create.gearIndex = (int)value.Value.index;
            create.gearImage.sprite = GameManager.getInstance().GetGearImage((int)value.Value.type, (int)value.Value.index, 0);
            if ((int)BuildManager.getInstance().mBuildData.data[mBuildingStringIndex].value[mBuildStringIndex].buildingLevel - 1 >= tabIndex)
            {
                create.createCheck = true;
            }
            else
            {
                create.createCheck = false;
            }
            create.gearEffect.sprite = ImageManager.getInstance().mGearEffectImage[(int)DataManager.getInstance().mAdminGearData[(int)value.Value.type][(int)value.Value.index].group];
            // Plain admin title, unlike Smithy's rating-based name.
            create.title.text = DataManager.getInstance().mAdminGearData[(int)value.Value.type][(int)value.Value.index].title;
            mOrderGearCreateList.Add(create);
        }

        for (int i = 0; i < orderList.Count; ++i)
        {
            PoolingSystem.Instance.DestroyList(orderList[i].gameObject, ConstantData.GEAR_CREATE_LIST_NAME);
        }

        orderList.Clear();
    }

    /// <summary>
    /// Revive progress list. Hunters whose inBuildingIndex is 888 each get a row with a timer and
    /// an instant-finish button priced from mAdminReviveBuilding[0].cash by the hunter's revive
    /// count.
    /// </summary>
    void ReviveBuilding()
    {
        listTitle.text = string.Empty;
        NotItem.gameObject.SetActive(false);

        int count = 0;
        foreach (var value in GameManager.getInstance().mHunterData.data)
        {
            if ((int)value.Value.inBuildingIndex == 888)
            {
                count++;
            }
        }

        useHunterCount.text = "환생중인 헌터 " + count + "명";

        List<HunterInfoList> orderList = new List<HunterInfoList>(mOrderHunterInfoList);
        mOrderHunterInfoList.Clear();

        HunterInfoList hunter;

        // Rows here go under parent and have clickObj enabled, unlike the rows from
        // HunterInBuilding. mStringIndex ties each row to its hunter.
        foreach (var value in GameManager.getInstance().mHunterData.data)
        {
            var index = value.Value.index.ToString();

            if ((int)value.Value.inBuildingIndex == 888)
            {
                if (orderList.Count > 0)
                {
                    hunter = orderList[0];
                    orderList.RemoveAt(0);
                }
                else
                {
                    hunter = PoolingSystem.Instance.InstantiateAPSList(ConstantData.HUNTER_INFO_LIST_NAME, parent).GetComponent<HunterInfoList>();
                }

                hunter.mStringIndex = index;
                HunterManager.getInstance().setHunterCostumeThumb(hunter.characterBodyImage, hunter.characterCoostumeImage, hunter.characterHatImage, index, false);

                hunter.title.text = GameManager.getInstance().mHunterData.data[index].title;
                hunter.level.text = "Lv." + ((int)GameManager.getInstance().mHunterData.data[index].level + 1) + " " + GameManager.getInstance().GetHunterJobColor((int)GameManager.getInstance().mHunterData.data[index].job);
                if ((float)value.Value.inBuildingResultTime - GameManager.getInstance().mUserData.timeData.totalSecond <= 0)
                {
                    hunter.coolTime.text = "00:00";
                }
                else
                {
                    hunter.coolTime.text = (new DateTime((long)((float)value.Value.inBuildingResultTime - GameManager.getInstance().mUserData.timeData.totalSecond) * 10000000)).ToString("mm:ss");
                }
                hunter.coolTimeBar.fillAmount = ((float)value.Value.inBuildingResultTime - GameManager.getInstance().mUserData.timeData.totalSecond) / ((float)value.Value.inBuildingResultTime - (float)value.Value.inBuildingStartTime);

                // Hunters at or above ConstantData.REVIVE_MAX_LEVEL get a disabled button without
                // a price. This test comes first, so the cash table is never read for them.
                if ((int)GameManager.getInstance().mHunterData.data[index].revive >= ConstantData.REVIVE_MAX_LEVEL)
                {
                    hunter.buttonText.text = "즉시종료 X";
                    hunter.buttomIconImage.sprite = ImageManager.getInstance().mCashImage;
                    hunter.buttomImage.sprite = ImageManager.getInstance().mLearnButton[1];
                    hunter.poss = false;
                }
                else if ((int)GameManager.getInstance().mUserData.cash >= (int)DataManager.getInstance().mAdminReviveBuilding[0].cash[(int)GameManager.getInstance().mHunterData.data[index].revive])
                {
                    // Enabled only when the player's cash covers the price for the hunter's
                    // current revive count. poss carries that result to the row.
                    hunter.buttonText.text = DataManager.getInstance().mAdminReviveBuilding[0].cash[(int)GameManager.getInstance().mHunterData.data[index].revive] + " 즉시종료";
                    hunter.buttomIconImage.sprite = ImageManager.getInstance().mCashImage;
                    hunter.buttomImage.sprite = ImageManager.getInstance().mLearnButton[0];
                    hunter.poss = true;
                }
                else
                {
                    // When cash is short, the price is still shown but the button is disabled.
                    hunter.buttonText.text = DataManager.getInstance().mAdminReviveBuilding[0].cash[(int)GameManager.getInstance().mHunterData.data[index].revive] + " 즉시종료";
                    hunter.buttomIconImage.sprite = ImageManager.getInstance().mCashImage;
                    hunter.buttomImage.sprite = ImageManager.getInstance().mLearnButton[1];
                    hunter.poss = false;
                }
                hunter.clickObj.SetActive(true);
                mOrderHunterInfoList.Add(hunter);
            }
        }

        for (int i = 0; i < orderList.Count; ++i)
        {
            PoolingSystem.Instance.DestroyList(orderList[i].gameObject, ConstantData.HUNTER_INFO_LIST_NAME);
        }

        orderList.Clear();
    }
}
