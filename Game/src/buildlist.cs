/*
 * Drives one building row in the build menu. A click starts construction when buildPossible is
 * set; otherwise a toast reports which requirement falls short. The shortage check reads only the
 * first entries of the building's needGold, needMet1Idx and needMet1Count arrays. It compares them
 * with the user's gold and the inventory count of that material. DetailShow and DescShow switch
 * the row between its detail and description panels, along with the matching background sprite.
 */
using System;
using System.Text;
using UnityEngine;
using UnityEngine.UI;

public class BuildList : MonoBehaviour
{
    /// <summary>
    /// Index into mAdminBuildData; it is also the value passed to BuildAction.
    /// </summary>
    public int mBuildingIndex;

    // Build Info
    public Text title;
    public Text buildButtonText;
    public Text goldCount;
    public Text metCount;
    public Text btnTownText;

    public Text descText;
    public Text buildText;

    public Image buildBackground;
    public Image buildImage;
    public Image buildButtonImage;
    public Image metImage;

    /// <summary>
    /// Set outside this file. It decides whether Click builds or reports a shortage.
    /// </summary>
    public bool buildPossible;

    public GameObject metGroup;
    public GameObject btnBuildGroup;
    public GameObject btnTownGroup;
    public GameObject detailGroup;
    public GameObject descGroup;
    public GameObject btnLock;

    public void Click()
    {
        GameManager.getInstance().UiClickSoundPlay();

        // 마을 건설이 가능한 경우 마을 건설 진행
        if (buildPossible)
        {
            // Menus are closed before BuildAction starts construction.
            GameManager.getInstance().MenuAllClose();
            BuildManager.getInstance().BuildAction(mBuildingIndex);
        }
        // 건설에 불가능한 경우 부족한 원인을 노출 함
        else
        {
            FaiedBUilding();
        }
    }

    private void FaiedBUilding()
    {
        try
        {
            // The branches run from most to least specific: both gold and material short, then
            // material only, then gold only. If nothing is short, no toast appears. A needMet1Idx
            // of -1 means no material is required, so only the gold branch can fire.
            if (GameManager.getInstance().mUserData.gold < DataManager.getInstance().mAdminBuildData[mBuildingIndex].needGold[0] && DataManager.getInstance().mAdminBuildData[mBuildingIndex].needMet1Idx[0] != -1    // 골드와 재화가 모두 부족한 경우
                && GameManager.getInstance().mItemData.data[DataManager.getInstance().mAdminBuildData[mBuildingIndex].needMet1Idx[0].ToString()].count < DataManager.getInstance().mAdminBuildData[mBuildingIndex].needMet1Count[0])
            {
                // The toast states the amounts missing. For example, needing 500 gold with 320
                // held puts 180 first, followed by the material title and the missing material
                // count.
                StringBuilder sb = new StringBuilder().Append(DataManager.getInstance().mAdminBuildData[mBuildingIndex].needGold[0] - GameManager.getInstance().mUserData.gold)
                    .Append("골드와 <color='#E57092'>").Append(DataManager.getInstance().mAdminItemData[DataManager.getInstance().mAdminBuildData[mBuildingIndex].needMet1Idx[0]].title).Append("</color> ")
                    .Append(DataManager.getInstance().mAdminBuildData[mBuildingIndex].needMet1Count[0] - GameManager.getInstance().mItemData.data[DataManager.getInstance().mAdminBuildData[mBuildingIndex].needMet1Idx[0].ToString()].count).Append("개가 부족합니다.");
                GameManager.getInstance().mToastMsg.Show(sb.ToString(), 2.0f);
            }
            else if (DataManager.getInstance().mAdminBuildData[mBuildingIndex].needMet1Idx[0] != -1 && GameManager.getInstance().mItemData.data[DataManager.getInstance().mAdminBuildData[mBuildingIndex].needMet1Idx[0].ToString()].count < DataManager.getInstance().mAdminBuildData[mBuildingIndex].needMet1Count[0])
            {
                // The material is short but gold is enough, so only the material title and missing
                // count are shown.
                StringBuilder sb = new StringBuilder().Append("<color='#E57092'>").Append(DataManager.getInstance().mAdminItemData[DataManager.getInstance().mAdminBuildData[mBuildingIndex].needMet1Idx[0]].title).Append("</color> ")
                    .Append(DataManager.getInstance().mAdminBuildData[mBuildingIndex].needMet1Count[0] - GameManager.getInstance().mItemData.data[DataManager.getInstance().mAdminBuildData[mBuildingIndex].needMet1Idx[0].ToString()].count).Append("개가 부족합니다.");
                GameManager.getInstance().mToastMsg.Show(sb.ToString(), 2.0f);
            }
            else if (GameManager.getInstance().mUserData.gold < DataManager.getInstance().mAdminBuildData[mBuildingIndex].needGold[0])
            {
                // Only gold is short: needing 500 with 320 held reports 180.
                StringBuilder sb = new StringBuilder().Append(DataManager.getInstance().mAdminBuildData[mBuildingIndex].needGold[0] - GameManager.getInstance().mUserData.gold).Append("골드가 부족합니다.");
                GameManager.getInstance().mToastMsg.Show(sb.ToString(), 2.0f);
            }
        }
        catch (Exception)
        {

        }
    }


    /// <summary>
    /// The sound flag lets code switch panels without the click sound. Background sprite 0 goes
    /// with the detail panel.
    /// </summary>
    public void DetailShow(bool sound = true)
    {
        if (sound) {
            GameManager.getInstance().UiClickSoundPlay();
        }
        

        detailGroup.SetActive(true);
        descGroup.SetActive(false);
        buildBackground.sprite = ImageManager.getInstance().mBuildListBg[0];
    }

    /// <summary>
    /// Opposite of DetailShow: shows the description panel with background sprite 1.
    /// </summary>
    public void DescShow(bool sound = true)
    {
        if (sound) {
            GameManager.getInstance().UiClickSoundPlay();
        }
        

        detailGroup.SetActive(false);
        descGroup.SetActive(true);
        buildBackground.sprite = ImageManager.getInstance().mBuildListBg[1];
    }
}
