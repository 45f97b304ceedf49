/*
 * Turns a number of units of a parent material into the item passed to PopupShow. Each produced
 * unit costs the amount in entry 119 of mAdminOrganizeData. PopupShow finds the parent from the
 * item's rating and parentIndex. Init then redraws the labels and sets createCheck, which Convert
 * checks before spending the parent and adding the item. Held plus and minus buttons change
 * createCount every 0.1 seconds. They stop themselves when the next unit is not affordable or when
 * the count reaches one.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;
using System.Collections.Generic;
using System;
/** 일반 팝업창 */
public class ConvertPop : MonoBehaviour
{
    public Text title;
    public Text needCount;
    public Text needTitle;
    public Text createCountText;
    public Text nowCount;
    public Image nowIcon;
    public Image needIcon;
    public Image createButton;

    /// <summary>
    /// mIndex is the item produced and mParentIndex is the material spent. mParentStringIndex is
    /// the parent's key in the owned-item dictionary.
    /// </summary>
    public int mIndex;
    private int mParentIndex;
    private int createCount;
    private string mParentStringIndex;

    private bool createCheck;
    private Coroutine plusRoutine;
    private Coroutine minusRoutine;

    //======================================================================
    // 팝업창 닫기
    //======================================================================
    public void PopupClose()
    {
        gameObject.SetActive(false); // 비활성화
    }

    //======================================================================
    // 팝업창 켜기
    //======================================================================
    public void PopupShow(int index)
    {
        mIndex = index;
        createCount = 1;
        // For a rating above 1, the parent comes from mConvertData at row parentIndex and column
        // rating - 1, so rating 3 reads column 2. For a rating of 1 or less, parentIndex is used
        // directly as the item index.
        if ((int)DataManager.getInstance().mAdminItemData[mIndex].rating > 1)
        {
            mParentIndex = DataManager.getInstance().mConvertData[(int)DataManager.getInstance().mAdminItemData[mIndex].parentIndex][((int)DataManager.getInstance().mAdminItemData[mIndex].rating) - 1];
        }
        else
        {
            mParentIndex = (int)DataManager.getInstance().mAdminItemData[mIndex].parentIndex;
        }
        mParentStringIndex = mParentIndex.ToString();

        // Init runs after activation and reads mParentIndex, so the parent must be resolved first.
        gameObject.SetActive(true);
        Init();
    }

    public void Init()
    {
        title.text = DataManager.getInstance().mAdminItemData[mIndex].title;
        needCount.text = DataManager.getInstance().mAdminOrganizeData[119].value.ToString();

        needTitle.text = DataManager.getInstance().mAdminItemData[mParentIndex].title; 
        createCountText.text = createCount.ToString();
        nowIcon.sprite = GameManager.getInstance().GetMetImage(mIndex);
        needIcon.sprite = GameManager.getInstance().GetMetImage(mParentIndex);

        // Example: if entry 119 holds 10 and the count is 2, owning 20 or more of the parent
        // enables the button and shows 20 / owned. A parent that is not in the dictionary shows /
        // 0 and stays disabled.
        if (GameManager.getInstance().mItemData.data.ContainsKey(mParentStringIndex))
        {
            if ((int)GameManager.getInstance().mItemData.data[mParentStringIndex].count >= (int)DataManager.getInstance().mAdminOrganizeData[119].value * createCount)
            {
				createCountText.text = "<color=#D2D2D2>" + createCount + "</color>";
                nowCount.text = "<color=#D2D2D2>" + (int)DataManager.getInstance().mAdminOrganizeData[119].value * createCount + " / " + GameManager.getInstance().mItemData.data[mParentStringIndex].count + "</color>";
                createButton.sprite = ImageManager.getInstance().mGreenButton[0];
                createCheck = true;
                
            }
            else
            {
                createCountText.text = "<color=#FF2A2A>" + createCount + "</color>";
                nowCount.text = "<color=#FF2A2A>" + (int)DataManager.getInstance().mAdminOrganizeData[119].value * createCount + " / " + GameManager.getInstance().mItemData.data[mParentStringIndex].count + "</color>";
                createButton.sprite = ImageManager.getInstance().mGreenButton[1];
                createCheck = false;
            }
        }
        else
        {
            createCountText.text = "<color=#FF2A2A>" + createCount + "</color>";
            nowCount.text = "<color=#FF2A2A>" + (int)DataManager.getInstance().mAdminOrganizeData[119].value * createCount + " / 0 </color>";
            createButton.sprite = ImageManager.getInstance().mGreenButton[1];
            createCheck = false;
        }
    }

    public void Convert()
    {
        if (createCheck)
        {
            // The amounts match the check that Init made. Afterward only this popup closes, and
            // the building popup refreshes.
            GameManager.getInstance().MetMinus(mParentIndex, (int)DataManager.getInstance().mAdminOrganizeData[119].value * createCount);
            GameManager.getInstance().MetPlus(mIndex, createCount);
            PopupClose();

            GameManager.getInstance().mBuildingPop.Refresh();

        }
    }

    private void Plus()
    {
        // When the parent is not owned, holding plus stops at once.
        if (GameManager.getInstance().mItemData.data.ContainsKey(mParentStringIndex))
        {
            // The count increases only while the next amount is affordable. Otherwise the
            // repeat stops itself.
            if ((int)GameManager.getInstance().mItemData.data[mParentStringIndex].count >= (int)DataManager.getInstance().mAdminOrganizeData[119].value * (createCount + 1))
            {
                createCount++;
                Init();
            }
            else
            {
                PlusStop();
            }
        }
        else
        {
            PlusStop();
        }
    }

    private void Minus()
    {
        // One is the floor; holding minus at one ends the repeat.
        if (createCount > 1)
        {
            createCount--;
            Init();
        }
        else
        {
            MinusStop();
        }
    }

    public void PlusStart()
    {
        // Runs Plus immediately and then every 0.1 seconds of scaled time, until PlusStop runs.
        plusRoutine = StartCoroutine(PlusStartAction());
    }

    public void PlusStop()
    {
        if (plusRoutine != null)
        {
            // Clearing the handle makes a second stop do nothing, such as the release that follows
            // after Plus has already stopped itself.
            StopCoroutine(plusRoutine);
            plusRoutine = null;
        }
    }

    public void MinusStart()
    {
        minusRoutine = StartCoroutine(MinusStartAction());
    }

    public void MinusStop()
    {
        if (minusRoutine != null)
        {
            StopCoroutine(minusRoutine);
            minusRoutine = null;
        }
    }

    IEnumerator PlusStartAction()
    {
        while (true)
        {
            Plus();
            yield return new WaitForSeconds(0.1f);
        }
    }

    IEnumerator MinusStartAction()
    {
        while (true)
        {
            Minus();
            yield return new WaitForSeconds(0.1f);
        }
    }
}
