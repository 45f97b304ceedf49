/*
 * Fills a parent object with one AchieveList row for each entry of the admin achievement data.
 * Rows from the previous refresh are reused, new rows are drawn from the pooling system only when
 * needed, and extra rows are returned to it. PopupShow clears the new-achievement icon and
 * refreshes the list before showing it.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;
using System;
using CodeStage.AntiCheat.ObscuredTypes;

public class AchievePop : MonoBehaviour
{
    public GameObject parent;
    List<AchieveList> AchieveList = new List<AchieveList>();

    public void PopupClose()
    {
        GameManager.getInstance().UiClickSoundPlay();
        gameObject.SetActive(false);
    }

    public void PopupShow()
    {
        GameManager.getInstance().MenuAllClose();
        GameManager.getInstance().SetNewAchieveIcon(false); // new 마크 지우기
        Refresh();
        gameObject.SetActive(true);
    }

    /// <summary>
    /// Reuses the existing rows in order and re-indexes and re-initialises each one. For example,
    /// with 5 existing rows and 3 data entries, the first 3 are reused and the other 2 go back to
    /// the pool; with 2 rows and 4 entries, 2 more rows come from the pool. The click sound is
    /// played here, so PopupShow also plays it.
    /// </summary>
    public void Refresh()
    {
        GameManager.getInstance().UiClickSoundPlay();

        List<AchieveList> tempList = new List<AchieveList>(AchieveList);
        AchieveList.Clear();

        AchieveList mList;
        for (int i = 0; i < DataManager.getInstance().mAdminAchieveData.Length; i++)
        {
            if (tempList.Count > 0)
            {
                mList = tempList[0];
                tempList.RemoveAt(0);
            }
            else
            {
                mList = PoolingSystem.Instance.InstantiateAPSList(ConstantData.ACHIEVE_LIST_NAME, parent).GetComponent<AchieveList>();
            }
            mList.Index = DataManager.getInstance().mAdminAchieveData[i].index;
            mList.init();
            AchieveList.Add(mList);
        }

        for (int i = 0; i < tempList.Count; i++)
        {
            PoolingSystem.Instance.DestroyList(tempList[i].gameObject, ConstantData.ACHIEVE_LIST_NAME);
        }
        tempList.Clear();
    }
}
