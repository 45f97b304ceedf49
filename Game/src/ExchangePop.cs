/*
 * Two popups for trading items. ExchangePop shows one hunter's inventory. Clicking a hunter row
 * moves units into a purchase list, and clicking a purchase row moves them back. After every
 * change, Init rebuilds both pooled row lists, the total price and the gold check, and Exchnage
 * then moves the selected units and charges the gold. ExchangeSelectPop chooses a reservation
 * quantity for one item, stores it on the player's item data, may complete a mission and refreshes
 * its parent BuildingPop. In both popups PopupShow must run first, because the other methods read
 * the index and the data it sets up.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;
using System.Collections.Generic;

public class ExchangePop : MonoBehaviour {
    public GameObject hunterParent, userParent;
    public Text hunterTitle, userTitle, moneyText;
    public Image exchangeButton;

    /// <summary>
    /// Init recomputes these three from scratch on every call. Nothing else accumulates into them.
    /// </summary>
    int totalMoney, hunterTotalCount, userTotalCount;
    /// <summary>
    /// These are the rows currently on screen. Init takes them as a pool and reuses them from the
    /// front before asking PoolingSystem for new ones.
    /// </summary>
    List<ExHunterList> mOrderItemList		= new List<ExHunterList>();
    List<ExUserList> mOrderUserList    = new List<ExUserList>();
    Dictionary<string, int[]> mUser         = new Dictionary<string, int[]>(); //0: index , 1: count
    string mStringIndex;
    /// <summary>
    /// This flag is true only when the player's gold covers totalMoney as of the last Init.
    /// Exchnage does nothing while it is false.
    /// </summary>
    bool possible;

    /// <summary>
    /// These fields hold the click-acceleration state: countValue is the step per click, clickCount
    /// counts clicks at the current step and clickType is the stage (0, 1 or 2).
    /// </summary>
    int countValue, clickCount, clickType;
    /// <summary>
    /// This field is non-null while a burst of clicks is in progress. ClickAction clears it 0.3
    /// seconds after the latest click.
    /// </summary>
    Coroutine clickRoutine;

    public void PopupClose(){
        // This assumes the hunter controller keyed by mStringIndex exists. PopupShow must have set
        // mStringIndex first.
        GameManager.getInstance().mHunterCtrl[mStringIndex].SpeakEnd();
        this.gameObject.SetActive(false);
    }

    public HunterData getHunterData(){
        return GameManager.getInstance().mHunterData.data[mStringIndex];
    }

    public void PopupShow(string index){
        countValue = 1;
        clickCount = 0;
        clickType = 0;
        mStringIndex = index;
        this.gameObject.SetActive(true);
        // Every inventory key gets an entry, even zero-count ones, because Init indexes mUser by
        // each listed inventory key. Slot 0 holds the item index and slot 1 the selected count,
        // which starts at 0.
        mUser = new Dictionary<string, int[]>();
        foreach ( KeyValuePair<string, ItemData> item in getHunterData().itemInventory ){
            int[] tmp = { (int)item.Value.index, 0 };
            mUser.Add(item.Key, tmp);
        }
        possible = false;
        Init();
    }

    public void Init(){
        totalMoney = 0;
        hunterTotalCount = 0;
        userTotalCount = 0;
        // The old rows are copied out so they can be reused in order. Any rows left unused are
        // returned to the pool after the loop.
        List<ExHunterList> tmpItemList = new List<ExHunterList>(mOrderItemList);
        mOrderItemList.Clear();
        ExHunterList tmpList;
        foreach ( KeyValuePair<string, ItemData> item in getHunterData().itemInventory ){
            // Items with a count of 0 get no row. A row is shown even when every unit is already
            // selected, with its remaining count drawn in red.
            if(item.Value.count > 0){
                if(tmpItemList.Count > 0){
                    tmpList = tmpItemList[0];
                    tmpItemList.RemoveAt(0);
                }
                else{
                    tmpList = PoolingSystem.Instance.InstantiateAPSList(ConstantData.EX_HUNTER_LIST_NAME, hunterParent).GetComponent<ExHunterList>();
                }
                tmpList.index = item.Key;
                tmpList.icon.sprite = GameManager.getInstance().GetMetImage((int)item.Value.index);
                tmpList.moneyCount.text = string.Format("{0:#,##0}", DataManager.getInstance().mAdminItemData[(int)item.Value.index].price);
                // Remaining is the stack count minus the selected units. For example, a stack of 5
                // with 5 selected leaves 0, so the row is shown in red and marked not possible.
                if(item.Value.count - mUser[item.Key][1] > 0){
                    tmpList.countText.text = string.Format("{0:#,##0}", (int)item.Value.count - mUser[item.Key][1]);
                    tmpList.possible = true;
                }
                else{
                    tmpList.countText.text = string.Format("<color=#f26c4f>{0:#,##0}</color>", (int)item.Value.count - mUser[item.Key][1]);
                    tmpList.possible = false;
                }
                hunterTotalCount++;
                mOrderItemList.Add(tmpList);
            }
        }
        for(int i = 0; i < tmpItemList.Count; i++){
            PoolingSystem.Instance.DestroyList(tmpItemList[i].gameObject, ConstantData.EX_HUNTER_LIST_NAME);
        }
        tmpItemList.Clear();

        List<ExUserList> tmpUserList = new List<ExUserList>(mOrderUserList);
        mOrderUserList.Clear();
        ExUserList tmpUser;
        foreach ( KeyValuePair<string, int[]> item in mUser ){
            if(item.Value[1] > 0){
                if(tmpItemList.Count > 0){
                    tmpUser = tmpUserList[0];
                    tmpItemList.RemoveAt(0);
                }
                else{
                    tmpUser = PoolingSystem.Instance.InstantiateAPSList(ConstantData.EX_USER_LIST_NAME, userParent).GetComponent<ExUserList>();
                }
                tmpUser.index = item.Key;
                tmpUser.countText.text = string.Format("{0:#,##0}", item.Value[1]);
                tmpUser.icon.sprite = GameManager.getInstance().GetMetImage(item.Value[0]);
                mOrderUserList.Add(tmpUser);
                userTotalCount++;
            	// The price lookup uses slot 0 of the entry, the same index as the row display. Example: 3
            	// of an item priced 150 adds 450.
            	totalMoney += (int)DataManager.getInstance().mAdminItemData[item.Value[0]].price * item.Value[1];
            }
        }
        for(int i = 0; i < tmpUserList.Count; i++){
            PoolingSystem.Instance.DestroyList(tmpUserList[i].gameObject, ConstantData.EX_USER_LIST_NAME);
        }
        tmpUserList.Clear();
        // The button sprite and possible both follow this comparison. For example, 900 gold
        // against a total of 450 gives the green sprite and allows the exchange.
        if((int)GameManager.getInstance().mUserData.gold >= totalMoney){
            moneyText.text = string.Format("{0:#,##0}", totalMoney) + " / " + string.Format("{0:#,##0}", GameManager.getInstance().mUserData.gold);
            exchangeButton.sprite = ImageManager.getInstance().mGreenButton[0];
            possible = true;
        }
        else{
            moneyText.text = string.Format("<color=#f26c4f>{0:#,##0}</color>", totalMoney) + " / " + string.Format("{0:#,##0}", GameManager.getInstance().mUserData.gold);
            exchangeButton.sprite = ImageManager.getInstance().mGreenButton[1];
            possible = false;
        }
        hunterTitle.text = (string)DataManager.getInstance().mAdminPersonality[(int)getHunterData().personality].title + " " + getHunterData().title + "의 인벤토리 (" + hunterTotalCount + "개)";
        userTitle.text = "구매목록 (" + userTotalCount + "개)";
    }

    /// <summary>
    /// The first click of a burst adds 1. Clicks that follow within 0.3 s add countValue, which
    /// steps from 1 to 2 and then to 4. Example: clicks 1 to 6 add 1 each, 6 in total; clicks 7 to
    /// 11 add 2 each, reaching 16; every later click adds 4.
    /// </summary>
    public void HunterListClick(string index){
        if(clickRoutine == null){
            mUser[index][1] += 1;
            countValue = 1; clickCount = 0; clickType = 0;
            clickRoutine = StartCoroutine(ClickAction());
        }
        else{
            mUser[index][1] += countValue;
            clickCount++;
            if(clickType == 0){
                if(clickCount > 4){
                    clickCount = 0;
                    clickType = 1;
                    countValue = 2;
                }
            }
            else if (clickType == 1){
                if(clickCount > 4){
                    clickType = 2;
                    countValue = 4;
                }
            }
            // The timer restarts on every click, so the burst continues only while each click
            // comes within 0.3 s of the one before.
            StopCoroutine(clickRoutine);
            clickRoutine = null;
            clickRoutine = StartCoroutine(ClickAction());
        }
        // The selection is capped at the hunter's stack. With a stack of 10, a selection that
        // would reach 16 becomes 10.
        if(mUser[index][1] > getHunterData().itemInventory[index].count) mUser[index][1] = getHunterData().itemInventory[index].count;

        Init();
    }

    /// <summary>
    /// This mirrors HunterListClick with the same accelerating steps, but subtracts from the
    /// selection.
    /// </summary>
    public void UserListClick(string index){
        if(clickRoutine == null){
            mUser[index][1] -= 1;
            countValue = 1; clickCount = 0; clickType = 0;
            clickRoutine = StartCoroutine(ClickAction());
        }
        else{
            mUser[index][1] -= countValue;
            clickCount++;
            if(clickType == 0){
                if(clickCount > 4){
                    clickCount = 0;
                    clickType = 1;
                    countValue = 2;
                }
            }
            else if (clickType == 1){
                if(clickCount > 4){
                    clickType = 2;
                    countValue = 4;
                }
            }
            StopCoroutine(clickRoutine);
            clickRoutine = null;
            clickRoutine = StartCoroutine(ClickAction());
        }
        // The selection is floored at 0, so a step of 4 taken from a selection of 3 leaves 0.
        if(mUser[index][1] < 1) mUser[index][1] = 0;

        Init();
    }

    IEnumerator ClickAction(){
        yield return new WaitForSeconds(0.3f);
        clickRoutine = null;
    }

    /// <summary>
    /// It acts only when possible was set by the last Init, and it uses the totalMoney computed
    /// there.
    /// </summary>
    public void Exchnage(){
        string itemIndex = "0";
        if(possible){
            foreach ( KeyValuePair<string, int[]> item in mUser ){
                // The hunter's stack is reduced by the selection. When that would leave nothing,
                // the key is removed from the inventory instead of being kept at 0.
                if( getHunterData().itemInventory[item.Key].count - item.Value[1] > 0){
                    getHunterData().itemInventory[item.Key].count -= item.Value[1];
                }
                else{
                    getHunterData().itemInventory.Remove(item.Key);
                }
                // Inventory key "0" is credited to the player under key "135". Every other key is
                // credited under its own key.
                if(item.Key == "0") itemIndex = "135";
                else itemIndex = item.Key;
                if(GameManager.getInstance().mItemData.data.ContainsKey(itemIndex)){
                    GameManager.getInstance().mItemData.data[itemIndex].count += item.Value[1];
                }
                else{
                    // An item the player lacks gets a new entry marked newCheck, stored under its
                    // parsed index re-stringified.
                    ItemData data = new ItemData();
                    data.index = int.Parse(itemIndex);
                    data.count = item.Value[1];
                    data.newCheck = true;
                    GameManager.getInstance().mItemData.data.Add(data.index.ToString(), data);
                }
            }
            // Gold is deducted once for the whole batch, after every entry has been moved.
            GameManager.getInstance().GoldMinus(totalMoney);
            PopupClose();
        }
    }
}

public class ExchangeSelectPop : MonoBehaviour {
    public GameObject mParent;
    public int mIndex;
    public string mStringIndex;
    /// <summary>
    /// This is the quantity being chosen. Minus and Minimum keep it at 1 or more, and Plus and
    /// Maximum have no upper limit.
    /// </summary>
    int reservation;
    public Image iconImage, createButton;
    public Text nowCount, haveCount, title, goldCount;
    Coroutine minusRoutine, plusRoutine;

    /// <summary>
    /// Init replaces this with the admin entry for mIndex.
    /// </summary>
    AdminItemData data            = new AdminItemData();
    List<ExchangeList> mExchangeList            = new List<ExchangeList>();

    public void PopupClose(){
        GameManager.getInstance().UiClickSoundPlay();
        this.gameObject.SetActive(false);
    }

    public void PopupShow(int index){
        mIndex = index;
        mStringIndex = index.ToString();
        reservation = 1;
        this.gameObject.SetActive(true);
        Init();
    }

    public void Init(){
        data = DataManager.getInstance().mAdminItemData[mIndex];
        iconImage.sprite = GameManager.getInstance().GetMetImage((int)data.index);
        title.text = data.title;
        // A missing entry shows as 0 owned. Reservation, however, indexes the same dictionary by
        // mStringIndex and expects the entry to exist.
        if(GameManager.getInstance().mItemData.data.ContainsKey(mIndex.ToString())){
            haveCount.text = GameManager.getInstance().mItemData.data[mIndex.ToString()].count.ToString();
        }
        else{
            haveCount.text = "0";
        }
        UiUpdate();
    }

    void UiUpdate(){
        nowCount.text = string.Format("예약수량 {0:#,##0}개", reservation);
        // The gold cost is the price times reservation. For example, a price of 25 with 12
        // reserved shows 300.
        goldCount.text = string.Format("{0:#,##0}골드", (int)DataManager.getInstance().mAdminItemData[mIndex].price * reservation);
    }

    public void Plus(){
        GameManager.getInstance().UiPressSoundPlay();
        reservation++;
        UiUpdate();
    }

    public void Minus(){
        GameManager.getInstance().UiPressSoundPlay();
        if(reservation > 1) {
            reservation--;
            UiUpdate();
        }
    }

    public void Maximum(){
        GameManager.getInstance().UiPressSoundPlay();
        reservation += 10;
        UiUpdate();
    }

    /// <summary>
    /// The step is taken only when reservation is above 1, and the result is clamped back to 1. For
    /// example, 7 becomes -3 and is clamped to 1.
    /// </summary>
    public void Minimum(){
        GameManager.getInstance().UiPressSoundPlay();
        if(reservation > 1) {
            reservation -= 10;
            if(reservation < 1) reservation = 1;
            UiUpdate();
        }
    }

    public void Reservation(){
        // The chosen quantity is stored on the player's item entry before the mission checks run.
        GameManager.getInstance().mItemData.data[mStringIndex].reservation = reservation;
        // Each branch pairs one item index with one mission. It completes that mission when it is
        // the current one and reservation is at least the mission's valueFirst, which is parsed as
        // an int. Only the first matching branch runs.
        if(mIndex == 1 && reservation >= int.Parse(GameManager.getInstance().mMissionCtrl.getMissionData().valueFirst) && (int)GameManager.getInstance().mUserData.currentMissionIdx == ConstantMissionData.MISSION_02){
            GameManager.getInstance().mMissionCtrl.CompMission();
        }
        else if(mIndex == 149 && reservation >= int.Parse(GameManager.getInstance().mMissionCtrl.getMissionData().valueFirst) && (int)GameManager.getInstance().mUserData.currentMissionIdx == ConstantMissionData.MISSION_06){
            GameManager.getInstance().mMissionCtrl.CompMission();
        }
        else if(mIndex == 32 && reservation >= int.Parse(GameManager.getInstance().mMissionCtrl.getMissionData().valueFirst) && (int)GameManager.getInstance().mUserData.currentMissionIdx == ConstantMissionData.MISSION_11){
            GameManager.getInstance().mMissionCtrl.CompMission();
        }
        else if(mIndex == 43 && reservation >= int.Parse(GameManager.getInstance().mMissionCtrl.getMissionData().valueFirst) && (int)GameManager.getInstance().mUserData.currentMissionIdx == ConstantMissionData.MISSION_14){
            GameManager.getInstance().mMissionCtrl.CompMission();
        }
        // The parent BuildingPop is refreshed only when one was assigned. Refresh repeats this
        // step without saving.
        if(mParent != null){
            mParent.GetComponent<BuildingPop>().Exchange();
        }
        PopupClose();
    }

    public void Refresh(){
        if(mParent != null){
            mParent.GetComponent<BuildingPop>().Exchange();
        }
    }

    /// <summary>
    /// The four press handlers start repeating actions that run every 0.1 s until PressUp stops
    /// them. Min and Minus share minusRoutine, and Max and Plus share plusRoutine.
    /// </summary>
    public void MinusPress(){
        minusRoutine = StartCoroutine(MinusAction());
    }

    public void PlusPress(){
        plusRoutine = StartCoroutine(PlusAction());
    }

    public void MinPress(){
        minusRoutine = StartCoroutine(MinAction());
    }

    public void MaxPress(){
        plusRoutine = StartCoroutine(MaxAction());
    }

    /// <summary>
    /// Both handles are stopped and cleared, so a release ends whichever hold was active.
    /// </summary>
    public void PressUp(){
        if(minusRoutine != null){
            StopCoroutine(minusRoutine);
            minusRoutine = null;
        }
        if(plusRoutine != null){
            StopCoroutine(plusRoutine);
            plusRoutine = null;
        }
    }


    IEnumerator MinAction(){
        // This loop calls Minimum immediately on press and then every 0.1 s, and it has no exit of
        // its own.
        while(true) {
            Minimum();
            yield return new WaitForSeconds(0.1f);
        }
    }

    IEnumerator MaxAction(){
        while(true) {
            Maximum();
            yield return new WaitForSeconds(0.1f);
        }
    }

    IEnumerator MinusAction(){
        while(true) {
            Minus();
            yield return new WaitForSeconds(0.1f);
        }
    }

    IEnumerator PlusAction(){
        while(true) {
            Plus();
            yield return new WaitForSeconds(0.1f);
        }
    }
}
