/*
 * Turns several units of one material (mIndex, from PopupShow) into units of the item selected in
 * ComposeListPop (mTargetIndex). Each produced unit costs the amount in entry 119 of
 * mAdminOrganizeData. Init redraws the labels and stores in createCheck whether the cost is
 * covered, and Convert checks that flag before moving any items. While the plus or minus button is
 * held, a coroutine changes createCount every 0.1 seconds and stops itself at its limit. PopupShow
 * must run after ComposeListPop.PopupShow, because it copies that popup's mIndex.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;
using System.Collections.Generic;
using System;
/** 일반 팝업창 */
public class ComposePop : MonoBehaviour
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
    /// mIndex is the material that is spent; mTargetIndex is the item that is produced.
    /// </summary>
    public int mIndex;
    public int mTargetIndex;
    private int createCount;
    /// <summary>
    /// String form of mIndex, used as the key into the owned-item dictionary.
    /// </summary>
    private string mParentStringIndex;

    /// <summary>
    /// Only Init sets this. It is true when the owned material covers the cost of createCount
    /// units.
    /// </summary>
    private bool createCheck;
    private Coroutine plusRoutine;
    private Coroutine minusRoutine;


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
        mTargetIndex = GameManager.getInstance().mComposeListPop.mIndex;
        // Every opening starts at one unit; no earlier count is kept.
        createCount = 1;

        mParentStringIndex = mIndex.ToString();

        gameObject.SetActive( true );
        Init();
    }

    public void Init()
    {
        title.text = DataManager.getInstance().mAdminItemData[mTargetIndex].title;
        needCount.text = DataManager.getInstance().mAdminOrganizeData[119].value.ToString();

        needTitle.text = DataManager.getInstance().mAdminItemData[mIndex].title; 
        createCountText.text = createCount.ToString();
        nowIcon.sprite = GameManager.getInstance().GetMetImage(mTargetIndex);
        needIcon.sprite = GameManager.getInstance().GetMetImage(mIndex);

        // Example: if entry 119 holds 10 and createCount is 3, 30 units are needed. Owning 25
        // turns the labels red, switches to the second button sprite and clears createCheck. An
        // item missing from the dictionary counts as zero owned.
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
            // Spends the per-unit amount times the count of the material and adds count units of
            // the target. It then closes this popup and the list before refreshing the building
            // popup.
            GameManager.getInstance().MetMinus(mIndex, (int)DataManager.getInstance().mAdminOrganizeData[119].value * createCount);
            GameManager.getInstance().MetPlus(mTargetIndex, createCount);
            PopupClose();
            GameManager.getInstance().mComposeListPop.PopupClose();

            GameManager.getInstance().mBuildingPop.Refresh();

        }
    }

    private void Plus()
    {
        // An item that is not owned can never afford the next step, so holding plus simply stops.
        if (GameManager.getInstance().mItemData.data.ContainsKey(mParentStringIndex))
        {
            // The count grows only while the next amount is affordable. Once it is not, the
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
        // One is the floor; holding minus at one stops the repeat.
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
        // Starts a loop that calls Plus at once and then every 0.1 seconds until PlusStop runs.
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
            // WaitForSeconds uses scaled time, so the repeat slows or pauses along with
            // Time.timeScale.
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
