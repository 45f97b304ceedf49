/*
 * A popup where a hunter buys a weapon, armor piece or accessory from the shop's gear pool and
 * compares it with what the hunter has in that slot. PopupShow stores the hunter key and category,
 * then calls Init, which clears both comparison panels and rebuilds the list rows from mGearData,
 * filtered by slot and by the level of the matching shop building. Clicking a row calls
 * CheckSelect, which fills the panels, runs the job, gold, cooldown and level checks, and sets
 * poss, the flag that enables the buy button. BuyGearCheck opens a confirmation popup. BuyGear
 * moves the gear from the shop pool into the hunter's inventory, charges the price, advances some
 * missions and calls Init again. selectListIndex, NowGear, SelectGear, poss and mOrderList are
 * shared across these calls.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;
using System;
using System.Text;

public class GearExchangePop : MonoBehaviour {

    /// <summary>
    /// Key of the hunter in mHunterData.data, mHunterCtrl and mStatusData, set by PopupShow before
    /// Init reads it.
    /// </summary>
    public string mStringIndex;
    /// <summary>
    /// 0 means weapons, 1 armor, and any other value accessories. It picks the title, placeholder
    /// icons, slot filter and shop building.
    /// </summary>
    public int mType;
    public GameObject parent;
    /// <summary>
    /// Rows currently shown, in the order Init built them. A row's listIndex equals its position
    /// here, and CheckSelect and BuyGear depend on that.
    /// </summary>
    List<GearBuyList> mOrderList = new List<GearBuyList>();

    /// <summary>
    /// Each rating loop sets indices 0 through 4, so both star arrays need at least five entries.
    /// </summary>
    public GameObject[] nowGearRating;
    public GameObject[] selectGearRating;

    public Text title;
    public Text ment;
    public Text hunterMoney;
    public Text nowGearTitle;
    public Text nowGearLevel;
    public Text selectGearTitle;
    public Text selectGearLevel;
    public Text buyButtonText;


    public Image nowGearIcon;
    public Image nowGearBorder;
    public Image nowGearEffect;
    public Image selectGearIcon;
    public Image selectGearBorder;
    public Image selectGearEffect;

    

    public Image characterBodyImage;
    public Image characterCoostumeImage;
    public Image characterHatImage;
    public Image buyButtonImage;
    /// <summary>
    /// Gear the hunter holds in the selected row's slot. It is null when that slot is empty or when
    /// nothing is selected.
    /// </summary>
    GearData NowGear;
    /// <summary>
    /// Shop pool entry for the selected row, read from mGearData.
    /// </summary>
    GearData SelectGear;

    /// <summary>
    /// Placeholder icons for an empty panel, one per category.
    /// </summary>
    public Sprite Type1Dummy;
    public Sprite Type2Dummy;
    public Sprite Type3Dummy;

    /// <summary>
    /// True only when the last CheckSelect approved the trade. Init resets it, and BuyGearCheck and
    /// BuyGear do nothing while it is false.
    /// </summary>
    bool poss = false;

    /// <summary>
    /// 99999 is the "no row selected" marker that CheckSelect tests.
    /// </summary>
    int selectListIndex = 0;
    public HunterData getHunterData()
    {
        // Reads the entry on every call, so money and inventory always reflect the hunter's
        // current data.
        return GameManager.getInstance().mHunterData.data[mStringIndex];
    }
    // 팝업 창 닫기
    public void PopupClose()
    {

        GameManager.getInstance().UiClickSoundPlay();
        // Ends the hunter's speech before the popup hides.
        GameManager.getInstance().mHunterCtrl[mStringIndex].SpeakEnd();
        gameObject.SetActive(false);
    }
    /// <summary>
    /// Both fields are set before Init, because Init reads mType and mStringIndex.
    /// </summary>
    public void PopupShow(string hunterIndex, int type)
    {
        GameManager.getInstance().UiClickSoundPlay();
        mStringIndex = hunterIndex;
        mType = type;
        gameObject.SetActive(true);
        Init();
    }
    void Init()
    {
        if(mType == 0)
        {
            title.text = "무기 거래";
            nowGearIcon.sprite = Type1Dummy;
            selectGearIcon.sprite = Type1Dummy;
        }
        else if (mType == 1)
        {
            title.text = "방어구 거래";
            nowGearIcon.sprite = Type2Dummy;
            selectGearIcon.sprite = Type2Dummy;
        }
        else
        {
            title.text = "악세사리 거래";
            nowGearIcon.sprite = Type3Dummy;
            selectGearIcon.sprite = Type3Dummy;
        }

        // Clears the selection so the next CheckSelect does not try to re-enable a row from the
        // previous list.
        selectListIndex = 99999;

        ment.text = "어떤걸 구매해볼까...?";
        poss = false;
        // Grey text and sprite 1 show a disabled button. CheckSelect switches to sprite 0 when
        // poss is true.
        buyButtonText.text = "<color=#b2b2ae>거래하기</color>";
        buyButtonImage.sprite = ImageManager.getInstance().mGreenButton[1];
        // Groups thousands, so 1234567 is shown as "1,234,567".
        hunterMoney.text = string.Format("{0:#,##0}", getHunterData().money); 
        nowGearTitle.text = string.Empty;
        nowGearLevel.text = string.Empty;
        selectGearTitle.text = string.Empty;
        selectGearLevel.text = string.Empty;

        nowGearBorder.color = ConvertUtility.convertColor("#ffffff", 255);
        selectGearBorder.color = ConvertUtility.convertColor("#ffffff", 255);
        NowGear = null;
        SelectGear = null;

        nowGearEffect.sprite = ImageManager.getInstance().mGearEffectImage[0];
        selectGearEffect.sprite = ImageManager.getInstance().mGearEffectImage[0];
        // 별점 처리
        for (int i = 0; i < nowGearRating.Length; i++)
        {
            nowGearRating[i].SetActive(false);
        }
        for (int i = 0; i < selectGearRating.Length; i++)
        {
            selectGearRating[i].SetActive(false);
        }

        // Draws the hunter's body, costume and hat layers in the portrait.
        HunterManager.getInstance().setHunterCostumeThumb(characterBodyImage, characterCoostumeImage, characterHatImage, mStringIndex,false);

        // Existing rows are copied aside and reused first, which saves spawning new pooled objects
        // on every rebuild.
        List<GearBuyList> recycleObjList = new List<GearBuyList>(mOrderList);
        mOrderList.Clear();

        GearBuyList taskData;
        int ListCount = 0;
        // The outer key is the gear slot index and the inner key the inventory index, which is how
        // CheckSelect and BuyGear look entries up.
        foreach (var hunter in GameManager.getInstance().mGearData.data)
        {
            foreach (var gear in hunter.Value)
            {
                if(mType == 0)
                {
                    // Weapons are slot 0, armor slots 3 to 6, and accessories slots 1 and 2.
                    if (gear.Value.index != 0)
                        continue;
                    if (BuildManager.getInstance().mBuildData.data.ContainsKey(ConstantData.BUILD_WEAPONSHOP_IDX.ToString()))
                    {
                        // The building caps the rating at its level minus one, so a level 3 weapon
                        // shop lists ratings 0, 1 and 2. If the building has no entry, nothing is
                        // filtered by rating.
                        if (gear.Value.rating > (BuildManager.getInstance().mBuildData.data[ConstantData.BUILD_WEAPONSHOP_IDX.ToString()].value["0"].buildingLevel-1))
                            continue;
                    }
                }
                else if (mType == 1)
                {
                    if (gear.Value.index != 3 && gear.Value.index != 4
                        && gear.Value.index != 5 && gear.Value.index != 6)
                        continue;
                    if (BuildManager.getInstance().mBuildData.data.ContainsKey(ConstantData.BUILD_ARMORSHOP_IDX.ToString()))
                    {
                        if (gear.Value.rating > (BuildManager.getInstance().mBuildData.data[ConstantData.BUILD_ARMORSHOP_IDX.ToString()].value["0"].buildingLevel-1))
                            continue;
                    }
                }
                else
                {
                    if (gear.Value.index != 1 && gear.Value.index != 2)
                        continue;
                    if (BuildManager.getInstance().mBuildData.data.ContainsKey(ConstantData.BUILD_ACCESSORY_IDX.ToString()))
                    {
                        if (gear.Value.rating > (BuildManager.getInstance().mBuildData.data[ConstantData.BUILD_ACCESSORY_IDX.ToString()].value["0"].buildingLevel-1))
                            continue;
                    }
                }

                // Takes the oldest recycled row so the reused rows keep their order.
                if (recycleObjList.Count > 0)
                {
                    taskData = recycleObjList[0];
                    recycleObjList.RemoveAt(0);
                }
                else {
                    taskData = PoolingSystem.Instance.InstantiateAPSList(
                        ConstantData.GEARBUY_LIST_NAME, parent).GetComponent<GearBuyList>();
                }

                // Ratings are zero-based. A rating of 2 lights stars 0 to 2, and the next loop
                // hides stars 3 and 4.
                for (int k = 0; k < gear.Value.rating + 1; k++)
                {
                    taskData.rating[k].SetActive(true);
                }
                for (int k = gear.Value.rating + 1; k < 5; k++)
                {
                    taskData.rating[k].SetActive(false);
                }


                taskData.title.text = GameManager.getInstance().GetItemName(gear.Value.index, gear.Value.gearIndex, gear.Value.rating);

                taskData.index = gear.Value.index;
                // This position is what the row passes back to CheckSelect, and it equals the
                // row's index in mOrderList.
                taskData.listIndex = ListCount;
                ListCount++;
                taskData.inventoryIndex = gear.Value.inventoryIndex;
                taskData.gearIndex = gear.Value.gearIndex;
                taskData.icon.sprite = GameManager.getInstance().GetGearImage(gear.Value.index, gear.Value.gearIndex, gear.Value.level);
                taskData.money.text = string.Format("{0:#,##0}골드", gear.Value.buyGold);
                taskData.job.text = GameManager.getInstance().GetGearJobColor(gear.Value.index, gear.Value.gearIndex);
                taskData.iconBorder.color = ConvertUtility.convertColor(GameManager.getInstance().GetGearQualityColor(gear.Value.quality), 255);
                // Every row starts with its select button visible, and CheckSelect hides it on the
                // chosen row.
                taskData.selectButton.SetActive(true);
                // The price is red when the hunter cannot afford it. The colour is set only here,
                // so it refreshes when Init runs again after a purchase.
                if (getHunterData().money >= gear.Value.buyGold)
                {
                   taskData.money.color = ConvertUtility.convertColor("#DED5BD", 255); 
                }
                else
                {
                    taskData.money.color = ConvertUtility.convertColor("#EB5050", 255);
                }
                // The gear's group picks its effect frame. The empty panels above use frame 0.
                taskData.iconEffect.sprite = ImageManager.getInstance().mGearEffectImage[gear.Value.group];

                taskData.level.text = GameManager.getInstance().LevelChangeString(gear.Value.level);
                mOrderList.Add(taskData);
            }
        }
        // Rows left over because the filtered list shrank go back to the pool.
        for (int i = 0; i < recycleObjList.Count; i++)
        {
            PoolingSystem.Instance.DestroyList(recycleObjList[i].gameObject, ConstantData.GEARBUY_LIST_NAME);
        }

        recycleObjList.Clear();

    }

    /// <summary>
    /// Called with the clicked row's listIndex. It updates both panels and decides poss.
    /// </summary>
    public void CheckSelect(int listIndex)
    {
        // Shows the select button again on the previously chosen row, unless nothing was chosen
        // since the last Init.
        if(selectListIndex != 99999)
        {
            if(mOrderList.Count > 0)
                mOrderList[selectListIndex].selectButton.SetActive(true);
        }

        // Hiding this row's button marks it as the current choice.
        mOrderList[listIndex].selectButton.SetActive(false);
        selectListIndex = listIndex;

        NowGear = new GearData();
        // Finds the shop entry through the row's slot index and inventory index.
        SelectGear = GameManager.getInstance().mGearData.data[mOrderList[listIndex].index.ToString()][mOrderList[listIndex].inventoryIndex.ToString()];

        // The hunter's inventory holds one gear per slot, keyed by slot index.
        if(getHunterData().gearInventory.ContainsKey(mOrderList[listIndex].index.ToString()))
        {
            NowGear = getHunterData().gearInventory[mOrderList[listIndex].index.ToString()];
            nowGearTitle.text = GameManager.getInstance().GetItemName(NowGear.index, NowGear.gearIndex, NowGear.rating);
            nowGearLevel.text = GameManager.getInstance().LevelChangeString(NowGear.level);
            nowGearIcon.sprite = GameManager.getInstance().GetGearImage(NowGear.index, NowGear.gearIndex, NowGear.level);
            
            nowGearBorder.color = ConvertUtility.convertColor(GameManager.getInstance().GetGearQualityColor(NowGear.quality), 255);

            // Same star rule as the rows: rating r lights stars 0 to r.
            for (int i = 0; i < NowGear.rating+1; i++)
            {
                nowGearRating[i].SetActive(true);
            }
            for (int i = NowGear.rating+1; i < 5; i++)
            {
                nowGearRating[i].SetActive(false);
            }

            nowGearEffect.sprite = ImageManager.getInstance().mGearEffectImage[NowGear.group];
        }
        else
        {
            // With an empty slot there is nothing to compare, and the trade is allowed further
            // down if the job and gold checks pass.
            NowGear = null;

            nowGearTitle.text = string.Empty;
            nowGearLevel.text = string.Empty;

            nowGearEffect.sprite = ImageManager.getInstance().mGearEffectImage[0];
            if (mType == 0)
            {
                nowGearIcon.sprite = Type1Dummy;
            }
            else if (mType == 1)
            {
                nowGearIcon.sprite = Type2Dummy;
            }
            else
            {
                nowGearIcon.sprite = Type3Dummy;
            }
        }

        selectGearTitle.text = GameManager.getInstance().GetItemName(SelectGear.index, SelectGear.gearIndex, SelectGear.rating);
        selectGearLevel.text = GameManager.getInstance().LevelChangeString(SelectGear.level);
        selectGearIcon.sprite = GameManager.getInstance().GetGearImage(SelectGear.index, SelectGear.gearIndex, SelectGear.level);
        selectGearBorder.color = ConvertUtility.convertColor(GameManager.getInstance().GetGearQualityColor(SelectGear.quality), 255);

        for (int i = 0; i < SelectGear.rating+1; i++)
        {
            selectGearRating[i].SetActive(true);
        }
        for (int i = SelectGear.rating+1; i < 5; i++)
        {
            selectGearRating[i].SetActive(false);
        }



        selectGearEffect.sprite = ImageManager.getInstance().mGearEffectImage[SelectGear.group];
        // The checks run in a fixed order, and the first failure decides the message: job, then
        // gold, then the 120-second cooldown, then level. A job value of 999 skips the job check.
        if(NowGear != null)
        {
            // Time since the equipped gear was bought. For example, gear bought 90 seconds ago is
            // still inside the 120-second window and gets message 91.
            TimeSpan timeSpan = GameManager.getInstance().getNowDate() - Convert.ToDateTime(NowGear.buyDate);

            if (DataManager.getInstance().mAdminGearData[SelectGear.index][SelectGear.gearIndex].job != 999)
            {
                if (DataManager.getInstance().mAdminGearData[SelectGear.index][SelectGear.gearIndex].job != getHunterData().job)
                {
                    ShowMent(60, 2);
                    poss = false;
                }
                else if (getHunterData().money < SelectGear.buyGold)
                {
                    ShowMent(55, 2);
                    poss = false;

                }
                else if (timeSpan.TotalSeconds > 120)
                {
                    // Here nowLevel holds the picked gear's item level and selectLevel holds the
                    // equipped gear's.
                    int nowLevel = GameManager.getInstance().GetGearItemLevel(SelectGear.rating, SelectGear.group);
                    int selectLevel = GameManager.getInstance().GetGearItemLevel(NowGear.rating, NowGear.group);

                    // A higher level is approved with tone 0 and an equal level with tone 1. A
                    // lower level is refused.
                    if (nowLevel > selectLevel)
                    {
                        ShowMent(54, 0);
                        poss = true;
                    }
                    else if (nowLevel == selectLevel)
                    {
                        ShowMent(53, 1);
                        poss = true;
                    }
                    else
                    {
                        ShowMent(52, 2);
                        poss = false;
                    }
                }
                else
                {
                    ShowMent(91, 2);
                    poss = false;

                }
            }
            else
            {
                // The gear fits any job, so only the gold, cooldown and level checks remain.
                if (getHunterData().money < SelectGear.buyGold)
                {
                    ShowMent(55, 2);
                    poss = false;

                }
                else if (timeSpan.TotalSeconds > 120)
                {
                    int nowLevel = GameManager.getInstance().GetGearItemLevel(SelectGear.rating, SelectGear.group);
                    int selectLevel = GameManager.getInstance().GetGearItemLevel(NowGear.rating, NowGear.group);

                    if (nowLevel > selectLevel)
                    {
                        ShowMent(54, 0);
                        poss = true;
                    }
                    else if (nowLevel == selectLevel)
                    {
                        ShowMent(53, 1);
                        poss = true;
                    }
                    else
                    {
                        ShowMent(52, 2);
                        poss = false;
                    }
                }
                else
                {
                    ShowMent(91, 2);
                    poss = false;

                }
            }
            
        }
        else
        {
            // With no gear in this slot, any pick that passes the job and gold checks is treated as an upgrade.
            if (DataManager.getInstance().mAdminGearData[SelectGear.index][SelectGear.gearIndex].job != 999
                && DataManager.getInstance().mAdminGearData[SelectGear.index][SelectGear.gearIndex].job != getHunterData().job)
            {
                ShowMent(60, 2);
                poss = false;
            }
            else if (getHunterData().money < SelectGear.buyGold)
            {
                ShowMent(55, 2);
                poss = false;
            }
            else
            {
                ShowMent(54, 0);
                poss = true;
            }
        }

        // The button's look follows poss, but the real gate is poss inside BuyGearCheck and
        // BuyGear.
        if (poss)
        {
            buyButtonText.text = "거래하기";
            buyButtonImage.sprite = ImageManager.getInstance().mGreenButton[0];
        }
        else
        {
            buyButtonText.text = "<color=#b2b2ae>거래하기</color>";
            buyButtonImage.sprite = ImageManager.getInstance().mGreenButton[1];
        }
    }

    /// <summary>
    /// Sets the speech line from entry index. Tone 0, 1 and any other value each wrap it in a
    /// different colour.
    /// </summary>
    void ShowMent(int index, int positive)
    {
        StringBuilder str = new StringBuilder();
        if (positive == 0)
        {
            str.Append("<color='#003266'>");
        }
        else if (positive == 1)
        {
            str.Append("<color='#331F16'>");
        }
        else
        {
            str.Append("<color='#631919'>");
        }
        str.Append(DataManager.getInstance().mAdminHunterSpeachData[index].speach[UnityEngine.Random.Range(0, 10)]);
        str.Append("</color>");

        ment.text = str.ToString();
    }

    /// <summary>
    /// Only opens the confirmation popup with the selected shop entry. The purchase itself happens
    /// in BuyGear.
    /// </summary>
    public void BuyGearCheck()
    {

        GameManager.getInstance().UiClickSoundPlay();
        if (poss)
        {
            GameManager.getInstance().mGearExchangeCheckPop.PopupShow(GameManager.getInstance().mGearData.data[mOrderList[selectListIndex].index.ToString()][mOrderList[selectListIndex].inventoryIndex.ToString()]);
        }
    }
    /// <summary>
    /// Checks poss again, since the selection may have been reset by Init since confirmation.
    /// </summary>
    public void BuyGear()
    {
        if (poss)
        {
            GearData selectGearData = GameManager.getInstance().mGearData.data[mOrderList[selectListIndex].index.ToString()][mOrderList[selectListIndex].inventoryIndex.ToString()];
            // The gear is removed from the shop pool before gold is charged. If payment fails, it
            // is added back further down.
            GameManager.getInstance().mGearData.data[mOrderList[selectListIndex].index.ToString()].Remove(mOrderList[selectListIndex].inventoryIndex.ToString());
            // Stamping the purchase time starts the 120-second window that CheckSelect enforces on
            // the next trade for this slot.
            selectGearData.buyDate = GameManager.getInstance().getNowDate().ToString();
            if (!GameManager.getInstance().mGearData.data[mOrderList[selectListIndex].index.ToString()].ContainsKey(mOrderList[selectListIndex].inventoryIndex.ToString()))
            {
                // Missions 19 and 28 complete when one specific gear is bought, and mission 19
                // also requires hunter job 0.
                if (GameManager.getInstance().mUserData.currentMissionIdx == ConstantMissionData.MISSION_19)
                {
                    if (SelectGear.gearIndex == 2 && SelectGear.index == 0 && GameManager.getInstance().mHunterCtrl[mStringIndex].getHunterData().job == 0)
                    {
                        GameManager.getInstance().mMissionCtrl.CompMission();
                    }
                   
                }
                else if (GameManager.getInstance().mUserData.currentMissionIdx == ConstantMissionData.MISSION_28)
                {
                    if (SelectGear.gearIndex == 2 && SelectGear.index == 4)
                    {
                        GameManager.getInstance().mMissionCtrl.CompMission();
                    }
                }
                else if (GameManager.getInstance().mUserData.currentMissionIdx == ConstantMissionData.MISSION_47)
                {
                    if (SelectGear.index == 0)
                    {
                        // Counting missions add one per matching purchase, refresh the mission
                        // display, and complete once the count reaches valueFirst.
                        GameManager.getInstance().mUserData.currentMissionCount++;
                        GameManager.getInstance().mMissionCtrl.InitContents();
                        if (GameManager.getInstance().mUserData.currentMissionCount >= int.Parse(GameManager.getInstance().mMissionCtrl.getMissionData().valueFirst))
                        {
                            GameManager.getInstance().mMissionCtrl.CompMission();
                        }
                    }
                }
                else if (GameManager.getInstance().mUserData.currentMissionIdx == ConstantMissionData.MISSION_49)
                {
                    if (SelectGear.index == 4 || SelectGear.index == 5 || SelectGear.index == 6)
                    {
                        GameManager.getInstance().mUserData.currentMissionCount++;
                        GameManager.getInstance().mMissionCtrl.InitContents();
                        if (GameManager.getInstance().mUserData.currentMissionCount >= int.Parse(GameManager.getInstance().mMissionCtrl.getMissionData().valueFirst))
                        {
                            GameManager.getInstance().mMissionCtrl.CompMission();
                        }
                    }
                }
                // MinusGold reports whether the hunter could pay. On success, the same amount is
                // added to the player's gold.
                if (GameManager.getInstance().mHunterCtrl[mStringIndex].MinusGold(selectGearData.buyGold))
                {
                    GameManager.getInstance().GoldPlus(selectGearData.buyGold);
                    // The bought gear replaces whatever was in the slot, or fills the empty slot.
                    if (getHunterData().gearInventory.ContainsKey(mOrderList[selectListIndex].index.ToString()))
                    {
                        getHunterData().gearInventory[mOrderList[selectListIndex].index.ToString()] = selectGearData;
                    }
                    else
                    {
                        getHunterData().gearInventory.Add(mOrderList[selectListIndex].index.ToString(), selectGearData);
                    }
                    // Recomputes the hunter's stats and reinitialises its controller with the new
                    // gear.
                    GameManager.getInstance().mStatusData[mStringIndex].GearChange();
                    GameManager.getInstance().mHunterCtrl[mStringIndex].Init(int.Parse(mStringIndex), false);
                    // Shows the gold popup above the shop building for this category, if that
                    // building exists.
                    if (mType == 0)
                    {
                        if(GameManager.getInstance().mBuildCtrl.ContainsKey(ConstantData.BUILD_WEAPONSHOP_IDX.ToString()))
                            DamageManager.getInstance().GoldShow(selectGearData.buyGold, true, GameManager.getInstance().mBuildCtrl[ConstantData.BUILD_WEAPONSHOP_IDX.ToString()].gameObject.transform.position);
                    }
                    else if (mType == 1)
                    {
                        if (GameManager.getInstance().mBuildCtrl.ContainsKey(ConstantData.BUILD_ARMORSHOP_IDX.ToString()))
                            DamageManager.getInstance().GoldShow(selectGearData.buyGold, true, GameManager.getInstance().mBuildCtrl[ConstantData.BUILD_ARMORSHOP_IDX.ToString()].gameObject.transform.position);
                    }
                    else
                    {
                        if (GameManager.getInstance().mBuildCtrl.ContainsKey(ConstantData.BUILD_ACCESSORY_IDX.ToString()))
                            DamageManager.getInstance().GoldShow(selectGearData.buyGold, true, GameManager.getInstance().mBuildCtrl[ConstantData.BUILD_ACCESSORY_IDX.ToString()].gameObject.transform.position);
                    }

                    // Rebuilds the list, which also clears the selection and resets poss.
                    Init();
                }
                else
                {
                    // Puts the gear back under its original key and tells the player the hunter
                    // lacks gold.
                    GameManager.getInstance().mGearData.data[mOrderList[selectListIndex].index.ToString()].Add(mOrderList[selectListIndex].inventoryIndex.ToString(), selectGearData);
                    GameManager.getInstance().mToastMsg.Show("<color=#EB5050>헌터가 보유하고 있는 골드가 부족합니다.</color>", 2f);
                }
            }
            
        }
    }

    
    /// <summary>
    /// Opens the detail view of the equipped gear, but only if it is still in the hunter's
    /// inventory.
    /// </summary>
    public void GearInventoryClick()
    {
        GameManager.getInstance().UiClickSoundPlay();
        if (NowGear != null)
        {
            if (getHunterData().gearInventory.ContainsKey(NowGear.index.ToString()))
            {
                GameManager.getInstance().mHunterGearDetailPop.PopupShow(mStringIndex, NowGear.index, false);
            }
        }
    }
    /// <summary>
    /// Opens the detail view of the selected shop gear.
    /// </summary>
    public void SelectGearClick()
    {
        GameManager.getInstance().UiClickSoundPlay();
        if(SelectGear != null)
        {
            GameManager.getInstance().mUserGearDetailPop.PopupShow(SelectGear.index, SelectGear.gearIndex, SelectGear.inventoryIndex, false, true);

        }
    }

}
