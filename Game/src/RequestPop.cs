/*
 * Drives a popup where the player picks hunters for a request against a chosen evil entry, then
 * commits it. PopupShow stores the target, type and gold count, then calls Init. Init clears the
 * stored hunter selection, fills the labels from admin rows chosen by type, and builds one pooled
 * row per hunter. PlusHunter and MinusHunter edit the selection in the user's request record, and
 * each calls RequestCheck to sync the button. Request writes the request into user data, starts
 * each selected hunter and closes the popup, which returns all rows to the pool.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using System;
using CodeStage.AntiCheat.ObscuredTypes;

public class RequestPop : MonoBehaviour {

    /// <summary>
    /// Rows currently shown, taken from the pool. Init reuses them, and PopupClose hands each one
    /// back with DestroyList and empties the list.
    /// </summary>
    List<RequestCharacterList> mOrderList = new List<RequestCharacterList>();
    public Image metIcon;
    public Image requestButton;

    public Text title;
    public Text exp;
    public Text gold;
    public Text amount;
    public Text requestTypeText;
    public Text requestButtonText;
    public Text hunterCount;
    public Text compCount;

    public GameObject parent;

    public GameObject RequestView;
    public Image ReqeustViewIcon;
    public Text RequestViewText;
    /// <summary>
    /// True only while the selection count equals maxHunterCount, as set by RequestCheck. While it
    /// is false, Request does nothing but play a click sound.
    /// </summary>
    bool requestCheck = false;
    int mEvilIndex;

    int requestType;
    /// <summary>
    /// Read from admin rows 17 to 20 depending on requestType. It is set in Init, so it only holds
    /// a value for the current target after PopupShow.
    /// </summary>
    int maxHunterCount;
    ObscuredInt RequestCompGoldCount;

    public static readonly ObscuredInt[] RequestCompCount01 = { 400, 1140, 3240, 9180 };
    public static readonly ObscuredInt[] RequestCompCount02 = { 1200, 3420, 9720, 27540 };
    public static readonly ObscuredInt[] RequestCompCount03 = { 3600, 10260, 29160, 82620 };
    public static readonly ObscuredInt[] RequestCompCount04 = { 10800, 30780, 87480, 247860 };
    public static readonly ObscuredInt[] RequestCompCount05 = { 32400, 92340, 262440, 743580 };
    public static readonly ObscuredInt[] RequestCompCount06 = { 97200, 277020, 787320, 2230740 };
    public static readonly ObscuredInt[] RequestCompCount07 = { 291600, 831060, 2361960, 6692220 };

    public void PopupClose()
    {
        GameManager.getInstance().UiClickSoundPlay();

        // Releases each pooled row before the list is cleared, so the next Init takes every row
        // fresh from the pool.
        for (int i = 0; i < mOrderList.Count; i++)
        {
            PoolingSystem.Instance.DestroyList(mOrderList[i].gameObject, ConstantData.REQUEST_CHARACTER_LIST_NAME);
        }

        mOrderList.Clear();

        this.gameObject.SetActive(false);
    }

    public void PopupShow(int metIndex, int type, ObscuredInt requestCompGoldCount)
    {
        // The three stored values are set before Init because Init reads all of them; calling Init
        // first would show the previous target.
        mEvilIndex = metIndex;
        requestType = type;
        this.gameObject.SetActive(true);
        RequestCompGoldCount = requestCompGoldCount;

        Init();
    }

    public void InitRequestView()
    {
        if(GameManager.getInstance().mUserData.request != null && GameManager.getInstance().mUserData.request.requestCheck)
        {
            // The icon is set only on the transition to visible, while the percentage below is
            // recomputed on every call.
            if (!RequestView.activeSelf)
            {
                RequestView.SetActive(true);
                ReqeustViewIcon.sprite = ImageManager.getInstance().mEvilImage[(int)DataManager.getInstance().mAdminEvilData[GameManager.getInstance().mUserData.request.evilIndex].index];
            }

            // Progress is truncated, not rounded: a nowCount of 37 against a finishCount of 200
            // gives 18.5, which is cast to 18 and shown as "18%".
            RequestViewText.text = (int)((float)GameManager.getInstance().mUserData.request.nowCount / (float)GameManager.getInstance().mUserData.request.finishCount * 100f) + "%";
        }
        else
        {
            if (RequestView.activeSelf)
            {
                RequestView.SetActive(false);
            }
        }
    }

    public void Init()
    {
        // Each opening starts from an empty selection. The counter below therefore reads 0 / max,
        // and the button starts on the mGreenButton[1] sprite.
        GameManager.getInstance().mUserData.request.hunter.Clear();
        requestCheck = false;
        title.text = DataManager.getInstance().mAdminEvilData[mEvilIndex].title;
        metIcon.sprite = ImageManager.getInstance().mEvilImage[(int)DataManager.getInstance().mAdminEvilData[mEvilIndex].index];

        compCount.text = string.Format("{0:#,##0}", RequestCompGoldCount);

        // Each type reads its own admin rows: the kill target from 21 + type, the gold multiplier
        // from 25 + type, the experience multiplier from 29 + type and the hunter limit from 17 +
        // type. Any type above 2 falls to the last branch, which uses rows 24, 28, 32 and 20.
        if (requestType == 0)
        {
            amount.text = "<color=#ADD8E6>" + string.Format("{0:#,##0}", DataManager.getInstance().mAdminOrganizeData[21].value) + "마리</color> 처치하기";
            // Stored values are hundredths. A value of 150 becomes 1.5 and prints as "x1.5", while
            // 200 prints as "x2" because the format drops a zero fraction.
            gold.text = "x" + (((int)DataManager.getInstance().mAdminOrganizeData[25].value * 0.01f).ToString("#,#.#")) + "배";
            exp.text = "x" + (((int)DataManager.getInstance().mAdminOrganizeData[29].value * 0.01f).ToString("#,#.#")) + "배";
            requestTypeText.text = "소형";
            maxHunterCount = (int)DataManager.getInstance().mAdminOrganizeData[17].value;
        }
        else if (requestType == 1)
        {
            amount.text = "<color=#87CEFA>" + string.Format("{0:#,##0}", DataManager.getInstance().mAdminOrganizeData[22].value) + "마리</color> 처치하기";
            gold.text = "x" + (((int)DataManager.getInstance().mAdminOrganizeData[26].value * 0.01f).ToString("#,#.#")) + "배";
            exp.text = "x" + (((int)DataManager.getInstance().mAdminOrganizeData[30].value * 0.01f).ToString("#,#.#")) + "배";
            requestTypeText.text = "중형";
            maxHunterCount = (int)DataManager.getInstance().mAdminOrganizeData[18].value;
        }
        else if (requestType == 2)
        {
            amount.text = "<color=#00BFFF>" + string.Format("{0:#,##0}", DataManager.getInstance().mAdminOrganizeData[23].value) + "마리</color> 처치하기";
            gold.text = "x" + (((int)DataManager.getInstance().mAdminOrganizeData[27].value * 0.01f).ToString("#,#.#")) + "배";
            exp.text = "x" + (((int)DataManager.getInstance().mAdminOrganizeData[31].value * 0.01f).ToString("#,#.#")) + "배";
            requestTypeText.text = "대형";
            maxHunterCount = (int)DataManager.getInstance().mAdminOrganizeData[19].value;
        }
        else
        {
            amount.text = "<color=#1E90FF>" + string.Format("{0:#,##0}", DataManager.getInstance().mAdminOrganizeData[24].value) + "마리</color> 처치하기";
            gold.text = "x" + (((int)DataManager.getInstance().mAdminOrganizeData[28].value * 0.01f).ToString("#,#.#")) + "배";
            exp.text = "x" + (((int)DataManager.getInstance().mAdminOrganizeData[32].value * 0.01f).ToString("#,#.#")) + "배";
            requestTypeText.text = "초대형";
            maxHunterCount = (int)DataManager.getInstance().mAdminOrganizeData[20].value;
        }

        hunterCount.text = GameManager.getInstance().mUserData.request.hunter.Count + " / " + maxHunterCount;

        requestButton.sprite = ImageManager.getInstance().mGreenButton[1];

        // Existing rows are reused front to back before new ones are pulled from the pool. With
        // five old rows and three hunters, three rows are reused and the two left in oldList are
        // released after the loop.
        List<RequestCharacterList> oldList = new List<RequestCharacterList>(mOrderList);
        mOrderList.Clear();

        RequestCharacterList tempList;
        foreach (KeyValuePair<string, HunterData> item in GameManager.getInstance().mHunterData.data)
        {
            if (oldList.Count > 0)
            {
                tempList = oldList[0];
                oldList.RemoveAt(0);
            }
            else
            {
                tempList = PoolingSystem.Instance.InstantiateAPSList(ConstantData.REQUEST_CHARACTER_LIST_NAME, parent).GetComponent<RequestCharacterList>();
            }

            // listIndex is the row's position in mOrderList, taken before the Add at the end of
            // the loop. It therefore runs 0, 1, 2 in dictionary enumeration order.
            tempList.listIndex = mOrderList.Count;
            tempList.mIndex = (int)item.Value.index;
            tempList.mIndexString = item.Key;
            // Reused rows may still carry a tick from an earlier selection, so check and select
            // are reset on every row.
            tempList.check.SetActive(false);

            tempList.select = false;
            tempList.type = 0;

            tempList.title.text = GameManager.getInstance().mHunterData.data[item.Key].title;

            // The stored level is shown plus one, so a level of 0 reads "Lv.1".
            tempList.job.text = "Lv." + (GameManager.getInstance().mHunterData.data[item.Key].level + 1) + " " + GameManager.getInstance().GetHunterJobColor((int)GameManager.getInstance().mHunterData.data[item.Key].job);
            tempList.HunterBackground.sprite = GameManager.getInstance().GetHunterBackground((int)GameManager.getInstance().mHunterData.data[item.Key].rankTotal);
            HunterManager.getInstance().setHunterCostumeThumb(tempList.characterBodyImage, tempList.characterCoostumeImage, tempList.characterHatImage, item.Key, false);

            // Hunters in the OUT, REPEAT or TRAIN pattern are labelled busy here, and PlusHunter
            // rejects the same three patterns.
            if (item.Value.patternIdx == (int)HUNTER_PATTERN.OUT)
            {
                tempList.poss.text = "<color='#EB4646'>추방중</color>";
            }
            else if (item.Value.patternIdx == (int)HUNTER_PATTERN.REPEAT)
            {
                tempList.poss.text = "<color='#EB4646'>환생중</color>";
            }
            else if (item.Value.patternIdx == (int)HUNTER_PATTERN.TRAIN)
            {
                tempList.poss.text = "<color='#EB4646'>수련중</color>";
            }
            else
            {
                tempList.poss.text = "의뢰가능";
            }

            mOrderList.Add(tempList);
        }

        for (int i = 0; i < oldList.Count; i++)
        {
            PoolingSystem.Instance.DestroyList(oldList[i].gameObject, ConstantData.REQUEST_CHARACTER_LIST_NAME);
        }

        oldList.Clear();
    }

    public bool PlusHunter(string index, int mIndex)
    {
        // Returns true only when the hunter exists, is not in one of the three busy patterns and
        // the selection has room. Every path calls RequestCheck, so the button state follows the
        // count.
        if (GameManager.getInstance().mHunterData.data.ContainsKey(index))
        {
            if (GameManager.getInstance().mHunterData.data[index].patternIdx == (int)HUNTER_PATTERN.OUT
                || GameManager.getInstance().mHunterData.data[index].patternIdx == (int)HUNTER_PATTERN.REPEAT
                || GameManager.getInstance().mHunterData.data[index].patternIdx == (int)HUNTER_PATTERN.TRAIN)
            {
                RequestCheck();
                return false;
            }
            else
            {
                // With a limit of 3 and 2 already chosen, the add succeeds and the count becomes
                // 3, which enables the button. A fourth attempt returns false.
                if (maxHunterCount > GameManager.getInstance().mUserData.request.hunter.Count)
                {
                    GameManager.getInstance().mUserData.request.hunter.Add(index);
                    hunterCount.text = GameManager.getInstance().mUserData.request.hunter.Count + " / " + maxHunterCount;

                    RequestCheck();

                    return true;
                }
                else
                {
                    RequestCheck();
                    return false;
                }
            }
        }
        else
        {
            RequestCheck();
            return false;
        }
    }

    public void MinusHunter(string index, int mIndex)
    {
        // The label and button state are refreshed after the removal, the same way PlusHunter does
        // after an add.
        GameManager.getInstance().mUserData.request.hunter.Remove(index);
        hunterCount.text = GameManager.getInstance().mUserData.request.hunter.Count + " / " + maxHunterCount;

        RequestCheck();
    }

    void RequestCheck()
    {
        // The test is equality, not at-least: with a limit of 3, two selected hunters keep the
        // button grey and the request blocked.
        if (maxHunterCount == GameManager.getInstance().mUserData.request.hunter.Count)
        {
            requestCheck = true;
            requestButton.sprite = ImageManager.getInstance().mGreenButton[0];
            requestButtonText.text = "의뢰하기";
        }
        else
        {
            requestCheck = false;
            requestButton.sprite = ImageManager.getInstance().mGreenButton[1];
            requestButtonText.text = "<color=#b2b2ae>의뢰하기</color>";
        }
    }

    public void Request()
    {
        if (requestCheck)
        {
            // Copies the popup's target, type and gold count into the user's request record and
            // resets progress to zero. InitRequestView later reads these same fields.
            GameManager.getInstance().mUserData.request.requestCheck = true;
            GameManager.getInstance().mUserData.request.evilIndex = mEvilIndex;
            GameManager.getInstance().mUserData.request.nowCount = 0;
            GameManager.getInstance().mUserData.request.selectType = requestType;
            GameManager.getInstance().mUserData.request.CompGoldCount = RequestCompGoldCount;

            // finishCount uses the same rows 21 to 24 that Init showed as the kill target, so the
            // displayed and stored targets match.
            if(requestType == 0)
            {
                GameManager.getInstance().mUserData.request.finishCount = DataManager.getInstance().mAdminOrganizeData[21].value;
            }
            else if(requestType == 1)
            {
                GameManager.getInstance().mUserData.request.finishCount = DataManager.getInstance().mAdminOrganizeData[22].value;
            }
            else if (requestType == 2)
            {
                GameManager.getInstance().mUserData.request.finishCount = DataManager.getInstance().mAdminOrganizeData[23].value;
            }
            else
            {
                GameManager.getInstance().mUserData.request.finishCount = DataManager.getInstance().mAdminOrganizeData[24].value;
            }

            // Each selected hunter's controller is looked up by the same string key used in
            // mHunterData.
            foreach (string index in GameManager.getInstance().mUserData.request.hunter)
            {
                GameManager.getInstance().mHunterCtrl[index].Request();
            }

            // The mission completes only when the current mission is MISSION_21, the target is
            // evil index 0, and the kill target equals row 21, the type 0 target.
            if (GameManager.getInstance().mUserData.currentMissionIdx == ConstantMissionData.MISSION_21 && GameManager.getInstance().mUserData.request.evilIndex == 0 &&
                (int)GameManager.getInstance().mUserData.request.finishCount == (int)DataManager.getInstance().mAdminOrganizeData[21].value)
            {
                GameManager.getInstance().mMissionCtrl.CompMission();
            }
            GameManager.getInstance().mBuildingPop.Refresh();
            // InitRequestView runs after the request record is filled, so the progress view turns
            // on at 0%. PopupClose comes last; it releases the rows and plays the click sound.
            InitRequestView();
            PopupClose();
        }
        else
        {
            // A press while the selection is not full only plays the click sound.
            GameManager.getInstance().UiClickSoundPlay();
        }
    }
}
