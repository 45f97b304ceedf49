/*
 * Runs the raid map selection popup. Difficulty tabs each cover five consecutive entries of
 * mAdminRaidData, and the level of the raid building, or 1 when no level is stored, sets how many
 * tabs are unlocked. PopupShow calls CheckLastTab, which picks the highest unlocked tab whose
 * first map is within the player's next-clear raid level. TabSetting then styles the tabs and
 * stores mTargetLevel, and Refresh fills five pooled rows with that tab's maps, rewards and
 * treasure gear. TabAction lets the player switch to any unlocked tab through the same three
 * calls.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class RaidSelectMapPop : MonoBehaviour
{
    public GameObject parent;           // 레이드 맵 프리팹

    public GameObject ratingTabDetail;  // 맵 선택 난이도 텝 오픈
    public Text nowRatingTab;           // 현재 선택한 난이도 텍스트
    public Image[] ratingTabImage;      // 난이도 텍스트 배경색 활성화 체크
    public GameObject[] ratingTabLock;  // 난이도 텍스트 잠금
    public Text[] ratingTabText;        // 난이도 텍스트

    public int mTargetLevel;      // 선택한 난이도 텝 인덱스 (1챕터인 경우 가장 낮은 레이드 텝 가능, 다음 챕터 막 진행 시 두개의 레이드 텝 가능 ...)
    public int mTargetSubLevel;   // 레이드 세부조정 값 - 레이드를 제한

    /// <summary>
    /// Rows currently shown, always five after a Refresh; Refresh reuses them in order rather than
    /// creating new ones.
    /// </summary>
    List<RaidSelectMapList> mOrderItemList = new List<RaidSelectMapList>();     // 지도맵 리스트 갱신 리스트 (오브젝트만 리셋됨)

    #region 공용
    // 맵 선택 팝업 닫음
    public void PopupClose()
    {
        GameManager.getInstance().UiClickSoundPlay();
        this.gameObject.SetActive(false);
    }

    // 맵 선택 팝업 보여줌
    public void PopupShow()
    {
        // The tab and map list are rebuilt each time the popup opens, so unlocks gained while it
        // was closed show up.
        CheckLastTab();
        this.gameObject.SetActive(true);
    }
    #endregion

    #region 탭 설정
    // 난이도 탭 선택 초기화
    public void TabInit()
    {
        ratingTabDetail.SetActive(false);
    }

    // 난이도 탭 버튼 클릭시
    public void TabClick()
    {
        GameManager.getInstance().UiClickSoundPlay();
        // The detail panel toggles on each click; choosing a tab through TabAction closes it via
        // TabInit.
        if (ratingTabDetail.activeInHierarchy)
        {
            ratingTabDetail.SetActive(false);
        }
        else
        {
            ratingTabDetail.SetActive(true);
        }
    }

    // 각각의 난이도 탭 별 기능 - 탭 잠금 유무등등
    public void TabAction(int index)
    {
        GameManager.getInstance().UiClickSoundPlay();
        // The raid building's level under key "0" gives the number of unlocked tabs; without that
        // data, only the first tab counts as unlocked.
        int idx = 1;
        if (BuildManager.getInstance().mBuildData.data.ContainsKey(ConstantData.BUILD_RAID_IDX.ToString()))
        {
            if (BuildManager.getInstance().mBuildData.data[ConstantData.BUILD_RAID_IDX.ToString()].value.ContainsKey("0"))
                idx = BuildManager.getInstance().mBuildData.data[ConstantData.BUILD_RAID_IDX.ToString()].value["0"].buildingLevel;
        }
        // Tab index is zero-based, so building level 2 allows tabs 0 and 1; clicks on locked tabs
        // only play the sound.
        if (idx - 1 >= index)
        {
            TabInit();
            TabSetting(index);
            Refresh();
        }
    }

    // 마지막 정보를 통해 잠금 해제상태 업데이트
    void CheckLastTab()
    {
        int idx = 1;
        if (BuildManager.getInstance().mBuildData.data.ContainsKey(ConstantData.BUILD_RAID_IDX.ToString()))
        {
            if (BuildManager.getInstance().mBuildData.data[ConstantData.BUILD_RAID_IDX.ToString()].value.ContainsKey("0"))
                idx = BuildManager.getInstance().mBuildData.data[ConstantData.BUILD_RAID_IDX.ToString()].value["0"].buildingLevel;
        }
        // k is the first map index of the highest unlocked tab, for example building level 3 gives
        // 10.
        int k = (idx - 1) * 5;

        if (k > 0)
        {
            // It steps down a tab at a time: with k = 10 and a next-clear level of 7, map 10 fails
            // and map 5 passes, so tab 1 is chosen.
            for (int i = k; i >= 0; i -= 5)
            {
                if (GameManager.getInstance().mUserData.mNextClearRaidLevel >= i)
                {
                    TabInit();
                    TabSetting(i / 5);
                    Refresh();
                    break;
                }
            }
        }
        else
        {
            // Level 1 gives k = 0, and any lower level gives a negative k; both land on the first
            // tab.
            TabInit();
            TabSetting(0);
            Refresh();
        }
    }

    // 난이도 레벨 탭 세팅
    void TabSetting(int index)
    {
        int idx = 1;
        if (BuildManager.getInstance().mBuildData.data.ContainsKey(ConstantData.BUILD_RAID_IDX.ToString()))
        {
            if (BuildManager.getInstance().mBuildData.data[ConstantData.BUILD_RAID_IDX.ToString()].value.ContainsKey("0"))
                idx = BuildManager.getInstance().mBuildData.data[ConstantData.BUILD_RAID_IDX.ToString()].value["0"].buildingLevel;
        }

        // A tab takes one of three looks: selected (highlighted, unlocked, its label copied to the
        // header), unlocked but not selected, or locked. The selected tab is never shown locked.
        for (int i = 0; i < ratingTabImage.Length; i++)
        {
            if (index == i)
            {
                ratingTabImage[i].gameObject.SetActive(true);
                ratingTabLock[i].SetActive(false);
                ratingTabText[i].color = new Color32(255, 242, 208, 255);
                nowRatingTab.text = ratingTabText[i].text;
            }
            else
            {
                if (idx - 1 >= i)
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
        }
        // Refresh reads mTargetLevel, so TabSetting has to run before it.
        mTargetLevel = index;
    }
    #endregion

    #region 맵 리스트 갱신
    // 맵 리스트 갱신
    public void Refresh()
    {
        // Same reuse pattern as the hunter list: old rows are taken from the front of a copy,
        // extra rows come from the pool, and leftovers are released below.
        List<RaidSelectMapList> List = new List<RaidSelectMapList>(mOrderItemList);
        mOrderItemList.Clear();
       
        for (int i = 0; i < 5; i++)
        {
            RaidSelectMapList newItem;
            if (List.Count > 0)
            {
                newItem = List[0];
                List.RemoveAt(0);
            }
            else
            {
                newItem = PoolingSystem.Instance.InstantiateAPSList(ConstantData.RAID_SELECT_LIST_NAME, parent).GetComponent<RaidSelectMapList>();
            }
            // k maps slot i of tab mTargetLevel to a map index, for example tab 2 shows maps 10 to
            // 14.
            int k = i + (mTargetLevel * 5);
            newItem.index = DataManager.getInstance().mAdminRaidData[k].index;
            newItem.title.text = DataManager.getInstance().mAdminRaidData[k].title;
            newItem.desc.text = DataManager.getInstance().mAdminRaidData[k].desc;
            // The background sprite follows the slot position, so each tab reuses the same five
            // images and the tier tint below tells them apart.
            newItem.bgImage.sprite = ImageManager.getInstance().mRaidMapList[i];
            
            // The tier bounds at 5, 10, 15 and 20 match the hire fee tiers of RaidMoreInfoPop;
            // each tier sets a tint and a reward item from 161 to 165, shown with the map's
            // improve count.
            if (k >= 20)
            {
                newItem.bgImage.color = new Color32(97, 97, 97, 255);
                newItem.Reward1.text = DataManager.getInstance().mAdminItemData[165].title + " " + DataManager.getInstance().mAdminRaidData[k].improve + "개";
                newItem.Reward1Icon.sprite = GameManager.getInstance().GetMetImage(165);
            }
            else if (k >= 15)
            {
                newItem.bgImage.color = new Color32(108, 100, 119, 255);
                newItem.Reward1.text = DataManager.getInstance().mAdminItemData[164].title + " " + DataManager.getInstance().mAdminRaidData[k].improve + "개";
                newItem.Reward1Icon.sprite = GameManager.getInstance().GetMetImage(164);
            }
            else if (k >= 10)
            {
                newItem.bgImage.color = new Color32(195, 139, 139, 255);
                newItem.Reward1.text = DataManager.getInstance().mAdminItemData[163].title + " " + DataManager.getInstance().mAdminRaidData[k].improve + "개";
                newItem.Reward1Icon.sprite = GameManager.getInstance().GetMetImage(163);
            }
            else if (k >= 5)
            {
                newItem.bgImage.color = new Color32(170, 182, 219, 255);
                newItem.Reward1.text = DataManager.getInstance().mAdminItemData[162].title + " " + DataManager.getInstance().mAdminRaidData[k].improve + "개";
                newItem.Reward1Icon.sprite = GameManager.getInstance().GetMetImage(162);
            }
            else
            {
                newItem.bgImage.color = new Color32(255, 255, 255, 255);
                newItem.Reward1.text = DataManager.getInstance().mAdminItemData[161].title + " " + DataManager.getInstance().mAdminRaidData[k].improve + "개";
                newItem.Reward1Icon.sprite = GameManager.getInstance().GetMetImage(161);
            }

            // A map is playable when its index is no higher than mNextClearRaidLevel, so with a
            // level of 7 maps 0 to 7 are open and higher ones stay covered.
            if (GameManager.getInstance().mUserData.mNextClearRaidLevel >= k)
            {
                newItem.poss = true;
                newItem.hideObj.SetActive(false);
            }
            else
            {
                newItem.poss = false;
                newItem.hideObj.SetActive(true);
            }
            
            // Each map lists three treasure gears; the icon, the group frame and the star row all
            // use the same gear type and index from treasureGearIndex.
            newItem.Gear1Icon.sprite = GameManager.getInstance().GetGearImage(DataManager.getInstance().mAdminRaidData[k].treasureGearType, DataManager.getInstance().mAdminRaidData[k].treasureGearIndex[0], 0);
            newItem.Gear2Icon.sprite = GameManager.getInstance().GetGearImage(DataManager.getInstance().mAdminRaidData[k].treasureGearType, DataManager.getInstance().mAdminRaidData[k].treasureGearIndex[1], 0);
            newItem.Gear3Icon.sprite = GameManager.getInstance().GetGearImage(DataManager.getInstance().mAdminRaidData[k].treasureGearType, DataManager.getInstance().mAdminRaidData[k].treasureGearIndex[2], 0);

            // 등급별로 해당 색상 출현
            newItem.Gear1Group.sprite = ImageManager.getInstance().mGearEffectImage[DataManager.getInstance().mAdminGearData[DataManager.getInstance().mAdminRaidData[k].treasureGearType][DataManager.getInstance().mAdminRaidData[k].treasureGearIndex[0]].group];
            newItem.Gear2Group.sprite = ImageManager.getInstance().mGearEffectImage[DataManager.getInstance().mAdminGearData[DataManager.getInstance().mAdminRaidData[k].treasureGearType][DataManager.getInstance().mAdminRaidData[k].treasureGearIndex[1]].group];
            newItem.Gear3Group.sprite = ImageManager.getInstance().mGearEffectImage[DataManager.getInstance().mAdminGearData[DataManager.getInstance().mAdminRaidData[k].treasureGearType][DataManager.getInstance().mAdminRaidData[k].treasureGearIndex[2]].group];

            // A gear with rating r lights stars 0 through r, so rating 0 shows one star and rating
            // 2 shows three; at most five stars are lit.
            for (int j = 0; j < 5; j++)
            {
                if (DataManager.getInstance().mAdminRaidData[k].treasureGearRating[0] >= j)
                {
                    newItem.Gear1Rating[j].SetActive(true);
                }
                else
                {
                    newItem.Gear1Rating[j].SetActive(false);
                }
                if (DataManager.getInstance().mAdminRaidData[k].treasureGearRating[1] >= j)
                {
                    newItem.Gear2Rating[j].SetActive(true);
                }
                else
                {
                    newItem.Gear2Rating[j].SetActive(false);
                }
                if (DataManager.getInstance().mAdminRaidData[k].treasureGearRating[2] >= j)
                {
                    newItem.Gear3Rating[j].SetActive(true);
                }
                else
                {
                    newItem.Gear3Rating[j].SetActive(false);
                }
            }
            // The second reward line shows the map's gem count.
            newItem.Reward2.text = "피닉스의 깃털 " + DataManager.getInstance().mAdminRaidData[k].gem + "개";
            mOrderItemList.Add(newItem);
        }

        for (int i = 0; i < List.Count; i++)
        {
            // After the first fill there are exactly five rows, so on later calls nothing is left
            // over to release here.
            PoolingSystem.Instance.DestroyList(List[i].gameObject, ConstantData.RAID_SELECT_LIST_NAME);
        }
        List.Clear();
    }

    #endregion
}
