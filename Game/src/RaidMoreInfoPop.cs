/*
 * Runs the raid preparation popup: the player picks hunters for the chosen map, sees the hiring
 * fee add up, switches on any of three owned buff items, and starts the raid. PopupShow stores the
 * map index and calls Refrsh, which resets the selection, picks the fee tier, refreshes item stock
 * and rebuilds the pooled hunter rows through InitList. PlusHunter and MinusHunter change
 * TempHunter, then call initHireCheck to recompute totPrice and StartCheck to set poss from it.
 * RaidConfirm acts only while poss is true: it deducts totPrice, closes the popup, copies the
 * picks into the shared raid roster, pays each hunter, and passes the option flags to RaidCreate.
 */
using CodeStage.AntiCheat.ObscuredTypes;
using System;
using System.Collections.Generic;
using System.Text;
using UnityEngine;
using UnityEngine.UI;

public class RaidMoreInfoPop : MonoBehaviour
{
    /// <summary>
    /// Chosen buff items, one flag per slot; toggled in OptionClick, rebuilt all false in each
    /// Refrsh and handed to RaidCreate as they stand.
    /// </summary>
    ObscuredBool[] option;
    /// <summary>
    /// Whether the player owns at least one of each slot's item; InitBuffItem fills it and
    /// OptionClick reads it to choose between toggling and opening the shop.
    /// </summary>
    ObscuredBool[] optionPoss;
    public int mMapIndex; // 선택한 맵의 인덱스

    public Text mapTitle; // 타이틀 텍스트
    public Text[] optionCount; // 아이템 옵션 보유 갯수 
    public GameObject[] optionUseCheck; // 아이텝 옵션 선택 체크
    public GameObject parent;

    public GameObject[] useImage;       // 정예멤버 소환 용병 이미지 object
    public GameObject[] useText;        // 정예멤버 소환 용병 텍스트 object
    public Text[] useCount;             // 정예멤버 소환 용병 숫자 
    public Text hunterCount;            // 원정대원 숫자
    public Text startButtonText;        // 출발버튼

    public Text HireText;       // 용병수당
    public Image startButton;

    /// <summary>
    /// True only after StartCheck found at least one picked hunter and enough gold; RaidConfirm
    /// ignores the click while it is false.
    /// </summary>
    bool poss;

    /// <summary>
    /// Hunters picked in this popup, keyed by hunter key; they reach GameManager's raid roster only
    /// when RaidConfirm succeeds.
    /// </summary>
    Dictionary<string, RaidHunterData> TempHunter;

    /// <summary>
    /// Fee per hunter, one tier per five map indices; Refrsh picks the tier and RaidConfirm gives
    /// each hunter half of it.
    /// </summary>
    readonly ObscuredInt[] HirePrice = new ObscuredInt[5] { 100, 300, 900, 2700, 8100 };
    ObscuredInt currentPrice = 0;
    /// <summary>
    /// Fee for the whole current selection, kept equal to TempHunter.Count times currentPrice by
    /// initHireCheck.
    /// </summary>
    ObscuredInt totPrice = 0;

    List<RequestCharacterList> mOrderList = new List<RequestCharacterList>();   // 새로고침 기능에 따른 캐릭터 리스트 갱신

    /// <summary>
    /// Static data of the map the popup was opened for; mMapIndex must be a valid index into
    /// mAdminRaidData.
    /// </summary>
    AdminRaidData getRaidData()
    {
        return DataManager.getInstance().mAdminRaidData[mMapIndex];
    }

    // 팝업창 닫음
    public void PopupClose()
    {
        GameManager.getInstance().UiClickSoundPlay();
        // Every row goes back to the pool and the list is emptied, so the next InitList finds
        // nothing to reuse and takes all rows from the pool.
        for (int i = 0; i < mOrderList.Count; i++)
        {
            PoolingSystem.Instance.DestroyList(mOrderList[i].gameObject, ConstantData.REQUEST_CHARACTER_LIST_NAME);
        }
        mOrderList.Clear();
        this.gameObject.SetActive(false);
    }

    // 팝업창 보여줌
    public void PopupShow(int index)        // 레이드 시작 버튼
    {
        GameManager.getInstance().UiClickSoundPlay();
        // The index has to be stored before Refrsh, which reads it for the title and the fee tier.
        mMapIndex = index;
        totPrice = 0;
        Refrsh();
        this.gameObject.SetActive(true);
    }

    // 아이템 옵션들을 보유 수량을 통해서 초기화
    public void InitBuffItem()
    {
        // The three blocks below differ only in shop key and slot: keys 38, 39 and 40 feed slots
        // 0, 1 and 2. A missing key counts as zero stock, which shows the purchase prompt centred
        // and marks the slot as not owned.
        if (GameManager.getInstance().mUserData.ShopData.ContainsKey("38") &&
            (int)GameManager.getInstance().mUserData.ShopData["38"].Count[0] > 0)
        {
            optionPoss[0] = true;
            optionCount[0].text = GameManager.getInstance().mUserData.ShopData["38"].Count[0].ToString();
            optionCount[0].alignment = TextAnchor.LowerRight;
        }
        else
        {
            optionPoss[0] = false;
            optionCount[0].text = "<color='#7BC6ED'>구매하기</color>";
            optionCount[0].alignment = TextAnchor.LowerCenter;
        }
        if (GameManager.getInstance().mUserData.ShopData.ContainsKey("39") &&
            (int)GameManager.getInstance().mUserData.ShopData["39"].Count[0] > 0)
        {
            optionPoss[1] = true;
            optionCount[1].text = GameManager.getInstance().mUserData.ShopData["39"].Count[0].ToString();
            optionCount[1].alignment = TextAnchor.LowerRight;
        }
        else
        {
            optionPoss[1] = false;
            optionCount[1].text = "<color='#7BC6ED'>구매하기</color>";
            optionCount[1].alignment = TextAnchor.LowerCenter;
        }
        if (GameManager.getInstance().mUserData.ShopData.ContainsKey("40") &&
            (int)GameManager.getInstance().mUserData.ShopData["40"].Count[0] > 0)
        {
            optionPoss[2] = true;
            optionCount[2].text = GameManager.getInstance().mUserData.ShopData["40"].Count[0].ToString();
            optionCount[2].alignment = TextAnchor.LowerRight;
        }
        else
        {
            optionPoss[2] = false;
            optionCount[2].text = "<color='#7BC6ED'>구매하기</color>";
            optionCount[2].alignment = TextAnchor.LowerCenter;
        }
    }

    // 용병리스트 초기화
    void InitList()
    {
        //If Status Can Create
        List<RequestCharacterList> List = new List<RequestCharacterList>(mOrderList);
        // The old rows were copied into List first, so they can be reused from its front while
        // mOrderList is refilled in hunter order.
        mOrderList.Clear();

        foreach (KeyValuePair<string, HunterData> v in GameManager.getInstance().mHunterData.data)
        {
            RequestCharacterList newItem;

            // With 4 old rows and 6 hunters, the first 4 are reused and 2 come from the pool; with
            // 6 old rows and 4 hunters, the last 2 stay in List and are released below.
            if (List.Count > 0)
            {
                newItem = List[0];
                List.RemoveAt(0);
            }
            else
            {
                newItem = PoolingSystem.Instance.InstantiateAPSList(ConstantData.REQUEST_CHARACTER_LIST_NAME, parent).GetComponent<RequestCharacterList>();
            }
            // listIndex is the row's position in mOrderList, starting at 0.
            newItem.listIndex = mOrderList.Count;
            newItem.mIndex = v.Value.index;
            newItem.mIndexString = v.Key;
            newItem.check.SetActive(false);
            newItem.select = false;
            newItem.type = 2;       // Have스크롤에서만 사용하기 때문에 2로 고정
            
            newItem.title.text = GameManager.getInstance().mHunterData.data[v.Key].title;
            newItem.job.text = "Lv." + (GameManager.getInstance().mHunterData.data[v.Key].level + 1) + " " + GameManager.getInstance().GetHunterJobColor(GameManager.getInstance().mHunterData.data[v.Key].job);
            HunterManager.getInstance().setHunterCostumeThumb(newItem.characterBodyImage, newItem.characterCoostumeImage, newItem.characterHatImage, v.Key, false);
            newItem.HunterBackground.sprite = GameManager.getInstance().GetHunterBackground(GameManager.getInstance().mHunterData.data[v.Key].rankTotal);

            // The status checks run in a fixed order, so a banished hunter shows that label even
            // when also tired. These are the same four states PlusHunter rejects.
            if (v.Value.patternIdx == (int)HUNTER_PATTERN.OUT)
            {
                newItem.poss.text = "<color='#EB4646'>추방중</color>";
            }
            else if (v.Value.nowTire == 0f)
            {
                newItem.poss.text = "<color='#EB4646'>피곤함</color>";
            }
            else if (v.Value.patternIdx == (int)HUNTER_PATTERN.TRAIN)
            {
                newItem.poss.text = "<color='#EB4646'>수련중</color>";
            }
            else if (v.Value.patternIdx == (int)HUNTER_PATTERN.REPEAT)
            {
                newItem.poss.text = "<color='#EB4646'>환생중</color>";
            }
            else
            {
                newItem.poss.text = "모집가능";
            }
            mOrderList.Add(newItem);
        }

        //Remove NOT USED
        for (int i = 0; i < List.Count; i++)
        {
            // Rows left over from a longer earlier list are released to the pool.
            PoolingSystem.Instance.DestroyList(List[i].gameObject, ConstantData.REQUEST_CHARACTER_LIST_NAME);
        }
        List.Clear();
    }

    // 새로고침 기능
    public void Refrsh()
    {
        // Both the shared raid roster and the local selection start empty, so anything picked
        // earlier is dropped.
        GameManager.getInstance().mRaidData.hunter = new Dictionary<string, RaidHunterData>();
        TempHunter = new Dictionary<string, RaidHunterData>();
        totPrice = 0;

        // Example: map index 12 fails the checks for 20 and 15 and passes the one for 10, so each
        // hunter costs HirePrice[2] = 900.
        if (mMapIndex >= 20)
            currentPrice = HirePrice[4];
        else if (mMapIndex >= 15)
            currentPrice = HirePrice[3];
        else if (mMapIndex >= 10)
            currentPrice = HirePrice[2];
        else if (mMapIndex >= 5)
            currentPrice = HirePrice[1];
        else
            currentPrice = HirePrice[0];

        // New arrays start all false, so no buff stays selected; InitBuffItem must follow because
        // it writes into the new optionPoss.
        option = new ObscuredBool[3];
        optionPoss = new ObscuredBool[3];
        mapTitle.text = getRaidData().title;
        optionUseCheck[0].SetActive(false);
        optionUseCheck[1].SetActive(false);
        optionUseCheck[2].SetActive(false);
        
        optionCount[0].gameObject.SetActive(true);
        optionCount[1].gameObject.SetActive(true);
        optionCount[2].gameObject.SetActive(true);
        InitBuffItem();
        hunterCount.text = "0 / " + GameManager.getInstance().mRaidInfo.maxHunterCount;
        HireText.text = string.Format("{0:#,##0}골드", totPrice);

        startButton.sprite = ImageManager.getInstance().mGreenButton[1];
        startButtonText.text = "<color=#b2b2ae>원정대 출발</color>";

        // The start button stays greyed until a pick passes StartCheck.
        poss = false;
        InitList();
    }

    // 용병 슬롯에 추가
    public bool PlusHunter(string index, int mIndex, RequestCharacterList list)
    {
        //해당 캐릭터 상태 체크
        if (GameManager.getInstance().mHunterData.data.ContainsKey(index))
        {
            //상태 체크..
            if (GameManager.getInstance().mHunterData.data[index].patternIdx == (int)HUNTER_PATTERN.OUT || 
                GameManager.getInstance().mHunterData.data[index].nowTire == 0f ||
                GameManager.getInstance().mHunterData.data[index].patternIdx == (int)HUNTER_PATTERN.TRAIN || 
                GameManager.getInstance().mHunterData.data[index].patternIdx == (int)HUNTER_PATTERN.REPEAT)
                return false;

            // Once the selection holds maxHunterCount hunters, further picks are refused and false
            // is returned. Dictionary.Add throws if the key is already present, so callers must
            // not add the same hunter twice.
            if (GameManager.getInstance().mRaidInfo.maxHunterCount > TempHunter.Count)
            {
                RaidHunterData hunter = new RaidHunterData();
                // Both values are the number of hunters picked before this one, so the first pick
                // gets 0.
                hunter.listIndex = TempHunter.Count;
                hunter.order = TempHunter.Count;
                TempHunter.Add(index, hunter);
                StringBuilder sb = new StringBuilder(TempHunter.Count.ToString());
                sb.Append(" / ");
                sb.Append(GameManager.getInstance().mRaidInfo.maxHunterCount.ToString());
                hunterCount.text = sb.ToString();
                list.poss.text = "모집가능";
                // initHireCheck has to run first because StartCheck compares gold against the
                // totPrice it sets.
                initHireCheck();
                StartCheck();
                return true;
            }
            else
                return false;
        }
        return false;
    }

    // 용병 슬롯에서 제거
    public void MinusHunter(string index, int mIndex, RequestCharacterList list)
    {
        // Removing a key that is not in the selection changes nothing, but the count, fee and
        // button are refreshed anyway.
        TempHunter.Remove(index);
        StringBuilder sb = new StringBuilder(TempHunter.Count.ToString());
        sb.Append(" / ");
        sb.Append(GameManager.getInstance().mRaidInfo.maxHunterCount.ToString());
        hunterCount.text = sb.ToString();
        initHireCheck();
        StartCheck();
    }

    // 마지막으로 체크해야할 용병수당을 초기화함
    void initHireCheck()
    {
        // Example: 3 hunters at 900 each give 2,700; if the player holds less gold, the amount is
        // shown in red.
        totPrice = TempHunter.Count * currentPrice;
        if (GameManager.getInstance().mUserData.gold >= totPrice)
        {
            HireText.text = string.Format("{0:#,##0}골드", totPrice);
        }
        else
        {
            HireText.text = "<color='#EB5050'>" + string.Format("{0:#,##0}골드", totPrice) + "</color>";
        }
    }

    // 출발 버튼 활성화 체크
    public void StartCheck()
    {
        // An empty selection cannot start even though its fee of 0 is affordable.
        if (TempHunter.Count > 0 && GameManager.getInstance().mUserData.gold >= totPrice)
        {
            poss = true;
        }
        else
        {
            poss = false;
        }

        if (poss)
        {
            startButton.sprite = ImageManager.getInstance().mGreenButton[0];
            startButtonText.text = "원정대 출발";
        }
        else
        {
            startButton.sprite = ImageManager.getInstance().mGreenButton[1];
            startButtonText.text = "<color=#b2b2ae>원정대 출발</color>";
        }
    }

    // 아이템 옵션 사용 및 사용 해제
    public void OptionClick(int index)
    {
        GameManager.getInstance().UiClickSoundPlay();
        // Owned items toggle their flag and check mark; items not owned open the shop popup on the
        // matching item instead.
        if (optionPoss[index] == true)
        {
            if (option[index] == true)
            {
                option[index] = false;
                optionUseCheck[index].SetActive(false);
            }
            else
            {
                option[index] = true;
                optionUseCheck[index].SetActive(true);
            }
        }
        else
        {
            if (index == 0) GameManager.getInstance().mShopPop.PopupShow(0, 38, 0, null, false);
            else if (index == 1) GameManager.getInstance().mShopPop.PopupShow(0, 39, 0, null, false);
            else if (index == 2) GameManager.getInstance().mShopPop.PopupShow(0, 40, 0, null, false);
        }
    }

    // 레이드 시작
    public void RaidConfirm()
    {
        GameManager.getInstance().UiClickSoundPlay();
        if (poss)
        {
            // When GoldMinus fails, nothing is committed and the fee and button are recomputed
            // against the current gold.
            if (GameManager.getInstance().GoldMinus(totPrice))
            {
                // Closing first releases the list rows; TempHunter is still read afterwards.
                PopupClose();

                try
                {
                    // Four passes add hunters by job in the order 1, 0, 2, 3; hunters with any
                    // other job value are not added here.
                    foreach (KeyValuePair<string, RaidHunterData> h in TempHunter)
                    {
                        if (GameManager.getInstance().mHunterData.data.ContainsKey(h.Key) && GameManager.getInstance().mHunterData.data[h.Key].job == 1)
                        {
                            GameManager.getInstance().mRaidData.hunter.Add(h.Key, h.Value);
                        }
                    }
                    foreach (KeyValuePair<string, RaidHunterData> h in TempHunter)
                    {
                        if (GameManager.getInstance().mHunterData.data.ContainsKey(h.Key) && GameManager.getInstance().mHunterData.data[h.Key].job == 0)
                        {
                            GameManager.getInstance().mRaidData.hunter.Add(h.Key, h.Value);
                        }
                    }
                    foreach (KeyValuePair<string, RaidHunterData> h in TempHunter)
                    {
                        if (GameManager.getInstance().mHunterData.data.ContainsKey(h.Key) && GameManager.getInstance().mHunterData.data[h.Key].job == 2)
                        {
                            GameManager.getInstance().mRaidData.hunter.Add(h.Key, h.Value);
                        }
                    }
                    foreach (KeyValuePair<string, RaidHunterData> h in TempHunter)
                    {
                        if (GameManager.getInstance().mHunterData.data.ContainsKey(h.Key) && GameManager.getInstance().mHunterData.data[h.Key].job == 3)
                        {
                            GameManager.getInstance().mRaidData.hunter.Add(h.Key, h.Value);
                        }
                    }
                    
                    // Each hunter added to the roster receives half the per-hunter fee with
                    // integer division, for example 900 / 2 = 450 or 100 / 2 = 50.
                    foreach (KeyValuePair<string, RaidHunterData> h in GameManager.getInstance().mRaidData.hunter)
                        GameManager.getInstance().mHunterCtrl[h.Key].PlusGold(currentPrice / 2);
                }
                catch (Exception)
                {
                    // If any step above throws, the roster becomes the TempHunter dictionary
                    // itself, in pick order, and payouts not yet made are skipped.
                    GameManager.getInstance().mRaidData.hunter = new Dictionary<string, RaidHunterData>();
                    GameManager.getInstance().mRaidData.hunter = TempHunter;
                }
                // The raid is created on both paths, with the buff flags exactly as toggled.
                GameManager.getInstance().mRaidInfo.RaidCreate(option);
            }
            else
            {
                initHireCheck();
                StartCheck();
            }
        }
    }
}
