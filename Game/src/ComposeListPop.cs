/*
 * Lists owned items that share a rating with the item chosen in PopupShow, that are flagged
 * composable in their admin entry, and that are not the item itself. Init rebuilds the list each
 * time it runs. It reuses the ComposeList rows already shown before it pulls new ones from the
 * pool, and it returns unused rows to the pool. Each row's count and title are white or red,
 * depending on how the owned count compares with entry 120 of mAdminOrganizeData.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;
/** 일반 팝업창 */
public class ComposeListPop : MonoBehaviour
{
    public GameObject parent;

    /// <summary>
    /// This is the item index that ComposePop reads as its target. It must stay set while that
    /// popup is open.
    /// </summary>
    public int mIndex;
    /// <summary>
    /// Holds the rows currently shown, so the next Init can reuse them instead of creating new
    /// ones.
    /// </summary>
    private List<ComposeList> mOrderList = new List<ComposeList>();

	//======================================================================
	// 팝업창 닫기
	//======================================================================
	public void PopupClose()
	{
		gameObject.SetActive( false ); // 비활성화
	}

	//======================================================================
	// 팝업창 켜기
	//======================================================================
	public void PopupShow(int index)
	{
        mIndex = index;

        // ShowMe 킨다.
        gameObject.SetActive( true );
        Init();
    }

    public void Init()
    {
        // Old rows move to a spare list. Each match takes the first spare row, and a new pooled
        // row is made only when no spares are left. Example: 5 old rows and 3 matches reuse 3 rows
        // and return 2.
        List<ComposeList> mOrderListNoti = new List<ComposeList>(mOrderList);
        mOrderList.Clear();

        ComposeList mObj;

        foreach (KeyValuePair<string, ItemData> data in GameManager.getInstance().mItemData.data)
        {
            // Skips the chosen item itself. Both mIndex and the item's index are used directly as
            // keys into mAdminItemData.
            if (mIndex != (int)data.Value.index)
            {
                if ((bool)DataManager.getInstance().mAdminItemData[(int)(data.Value.index)].compose)
                {
                    if((int)DataManager.getInstance().mAdminItemData[mIndex].rating == (int)DataManager.getInstance().mAdminItemData[(int)(data.Value.index)].rating)
                    {

                        if (mOrderListNoti.Count > 0)
                        {
                            mObj = mOrderListNoti[0];
                            mOrderListNoti.RemoveAt(0);
                        }
                        else
                        {
                            mObj = PoolingSystem.Instance.InstantiateAPSList(ConstantData.COMPOSE_LIST_NAME, parent).GetComponent<ComposeList>();
                        }


                        mObj.index = (int)DataManager.getInstance().mAdminItemData[(int)(data.Value.index)].index;
                        mObj.icon.sprite = GameManager.getInstance().GetMetImage((int)data.Value.index);
                        // Owned counts at or above the value in entry 120 of mAdminOrganizeData
                        // show in white; lower counts show in red.
                        if ((int)data.Value.count >= (int)DataManager.getInstance().mAdminOrganizeData[120].value)
                        {
                            mObj.count.text = "<color=#FFFFFF>" + data.Value.count + "</color>";
                            mObj.title.text = "<color=#FFFFFF>" + DataManager.getInstance().mAdminItemData[(int)(data.Value.index)].title + "</color>";
                        }
                        else
                        {
                            mObj.count.text = "<color=#FF2A2A>" + data.Value.count + "</color>";
                            mObj.title.text = "<color=#FF2A2A>" + DataManager.getInstance().mAdminItemData[(int)(data.Value.index)].title + "</color>";

                        }

                        mOrderList.Add(mObj);
                    }
                }
            }
        }
        // Spare rows not reused this time go back to the pool, so no stale rows stay visible.
        for (int i = 0; i < mOrderListNoti.Count; ++i)
        {
            PoolingSystem.Instance.DestroyList(mOrderListNoti[i].gameObject, ConstantData.COMPOSE_LIST_NAME);
        }

        mOrderListNoti.Clear();
    }
}
