/*
 * Shows the list of help topics. PopupShow activates the popup and calls Refresh. Refresh builds
 * one row per entry of googleHelpData.dataArray, reusing existing rows in order before spawning
 * pooled ones, and returns any extras to the pool.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;

public class HelpListPop : MonoBehaviour {

    public GameObject parent;

    List<HelpList> HelpList = new List<HelpList>();
    #region 팝업 컨트롤
    public void PopupClose()
    {
        GameManager.getInstance().UiClickSoundPlay();
        gameObject.SetActive(false);
    }
    public void PopupShow()
    {
        gameObject.SetActive(true);
        Refresh();
    }
    #endregion
    public void Refresh()
    {
        List<HelpList> recycleObjList = new List<HelpList>(HelpList);
        HelpList.Clear();


        HelpList obj;
        // Data 세팅
        foreach (var data in DataManager.getInstance().googleHelpData.dataArray)
        {
            
            if (recycleObjList.Count > 0)
            {
                obj = recycleObjList[0];
                recycleObjList.RemoveAt(0);
            }
            else {
                obj = PoolingSystem.Instance.InstantiateAPSList(
                    ConstantData.HELP_LIST_NAME,
                    parent).GetComponent<HelpList>();
            }
            // The row keeps the topic's Idx for use when it is clicked.
            obj.Idx = data.Idx;
            obj.Contents.text = data.Title;
            HelpList.Add(obj);
        }

        for (int i = 0; i < recycleObjList.Count; i++)
        {
            PoolingSystem.Instance.DestroyList(recycleObjList[i].gameObject, ConstantData.HELP_LIST_NAME);
        }

        recycleObjList.Clear();
    }

}
