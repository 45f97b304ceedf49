/*
 * Lists the waiting hunters from mHunterWaitData as pooled rows numbered by queue position. It
 * also offers a confirmed bulk removal of every waiting hunter whose recomputed rating is below 8.
 * When the list ends up empty, Init refreshes the waiting view and closes the popup, so removing
 * the last hunters also closes it.
 */
using System.Collections.Generic;
using UnityEngine;

public class HunterWaitSelectPop : MonoBehaviour {

    public GameObject parent;
    public GameObject ConfirmPop;

    /// <summary>
    /// Rows currently shown, in mHunterWaitData enumeration order.
    /// </summary>
    List<RequestCharacterList> mOrderList = new List<RequestCharacterList>();

    public void PopupClose()
    {
        GameManager.getInstance().UiClickSoundPlay();
        for (int i = 0; i < mOrderList.Count; i++)
        {
            PoolingSystem.Instance.DestroyList(mOrderList[i].gameObject, ConstantData.REQUEST_CHARACTER_LIST_NAME);
        }
        mOrderList.Clear();
        this.gameObject.SetActive(false);
    }
    public void PopupShow()
    {
        GameManager.getInstance().UiClickSoundPlay();
        this.gameObject.SetActive(true);
        Init();
    }
    /// <summary>
    /// Reuses existing rows first, takes new ones from the pool, and returns any leftovers to the
    /// pool.
    /// </summary>
    public void Init()
    {
        List<RequestCharacterList> cacheOrderList = new List<RequestCharacterList>(mOrderList);
        mOrderList.Clear();
        RequestCharacterList req;
        int index = 0;
        foreach (System.Collections.Generic.KeyValuePair<string, HunterData> pair in GameManager.getInstance().mHunterWaitData.data)
        {
            // Counts from 1, so the first entry is labeled as waiting number 1. The final value
            // also tells whether any hunters exist.
            index++;
            if (cacheOrderList.Count > 0)
            {
                req = cacheOrderList[0];
                cacheOrderList.RemoveAt(0);
            }
            else
            {
                req = PoolingSystem.Instance.InstantiateAPSList(ConstantData.REQUEST_CHARACTER_LIST_NAME, parent).GetComponent<RequestCharacterList>();
            }
            req.listIndex = mOrderList.Count;
            req.mIndex = pair.Value.index;
            req.mIndexString = pair.Key;
            req.check.SetActive(false);
            req.select = false;
            req.type = 3;
            req.title.text = pair.Value.title;
            req.job.text = "Lv." + (pair.Value.level + 1) + " " + GameManager.getInstance().GetHunterJobColor(pair.Value.job);
            // The trailing true makes the thumbnail use waiting-hunter data.
            HunterManager.getInstance().setHunterCostumeThumb(req.characterBodyImage, req.characterCoostumeImage, req.characterHatImage, pair.Key, true);
            req.poss.text = index + "번 대기자";

            // Recomputes the rating and writes it back onto the hunter before choosing the
            // background.
            pair.Value.rankTotal = GameManager.getInstance().GetHunterRating(pair.Value);
            req.HunterBackground.sprite = GameManager.getInstance().GetHunterBackground(pair.Value.rankTotal);

            mOrderList.Add(req);
        }
        for (int i = 0; i < cacheOrderList.Count; i++)
        {
            PoolingSystem.Instance.DestroyList(cacheOrderList[i].gameObject, ConstantData.REQUEST_CHARACTER_LIST_NAME);
        }
        cacheOrderList.Clear();
        // With no waiting hunters, this refreshes the waiting view and closes instead of showing
        // an empty list.
        if(index == 0)
        {
            GameManager.getInstance().InitHunterWaitView();
            PopupClose();
        }
    }

    public void OnClickConfirmShowBtn()
    {
        GameManager.getInstance().UiClickSoundPlay();
        ConfirmPop.SetActive(true);
    }
    public void OnClickConfirmCloseBtn()
    {
        GameManager.getInstance().UiClickSoundPlay();
        ConfirmPop.SetActive(false);
    }
    /// <summary>
    /// Removes every waiting hunter whose recomputed rating is below 8, then rebuilds the list and
    /// hides the confirmation.
    /// </summary>
    public void AllOutAction()
    {
        GameManager.getInstance().UiClickSoundPlay();
        try
        {
            // Keys are collected first because removing entries from a dictionary while
            // enumerating it throws.
            List<string> outHunterList = new List<string>();
            foreach (System.Collections.Generic.KeyValuePair<string, HunterData> pair in GameManager.getInstance().mHunterWaitData.data)
            {
                pair.Value.rankTotal = GameManager.getInstance().GetHunterRating(pair.Value);
                if (pair.Value.rankTotal < 8)
                {
                    outHunterList.Add(pair.Key);
                }
            }
            for (int i = 0; i < outHunterList.Count; i++)
            {
                if (GameManager.getInstance().mHunterWaitData.data.ContainsKey(outHunterList[i]))
                {
                    GameManager.getInstance().mHunterWaitData.data.Remove(outHunterList[i]);
                }
            }
        }
        catch (System.Exception) { }
        Init();
        ConfirmPop.SetActive(false);
    }

}
