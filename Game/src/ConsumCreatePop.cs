/*
 * Shows the recipe for crafting one consumable at a given level and lets the player choose how
 * many to make. PopupShow resets the count to one. Init fills the title, icon, owned count and a
 * description whose placeholders are replaced with values for that level. MetInit builds one
 * pooled NeedMetList row per required material, showing the needed amount against the owned
 * amount, and sets createCheck. Every count change reruns MetInit, and Create spends the materials
 * and adds the consumables only while createCheck is true. Held buttons repeat the single and
 * ten-step changes every 0.1 seconds until PressUp.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;
using System.Collections.Generic;
using System;
/** 일반 팝업창 */
public class ConsumCreatePop : MonoBehaviour
{
    public GameObject parent;

    /// <summary>
    /// mIndex selects the consumable's admin entry. mLevel selects the position inside its
    /// per-level arrays: keepTime, keepValue, metIndex and metValue.
    /// </summary>
    public int mIndex;
    public int mLevel;
    public Text title;
    public Text subDesc;
    public Text coolTime;
    public Text createText;
    public Text createCountText;
    public Text HaveCount;
    public Image icon;
    public Image createButton;
    public Image minusButton;
    public Image plusButton;

    /// <summary>
    /// Only MetInit writes this. It is true when no listed material falls short for createCount
    /// units.
    /// </summary>
    private bool createCheck;

    private Coroutine minusRoutine;
    private Coroutine plusRoutine;

    private int createCount;

    /// <summary>
    /// Material rows now on screen, which the next MetInit reuses.
    /// </summary>
    private List<NeedMetList> mOrderNeedMetList = new List<NeedMetList>();

    //======================================================================
    // 팝업창 닫기
    //======================================================================
    public void PopupClose()
	{
        GameManager.getInstance().UiClickSoundPlay();
        gameObject.SetActive( false ); // 비활성화
	}

	//======================================================================
	// 팝업창 켜기
	//======================================================================
	public void PopupShow(int index, int level)
	{
        createCount = 1;
        mIndex = index;
        mLevel = level;

        Init();
        gameObject.SetActive( true );
    }

    public void Init()
    {
        title.text = GameManager.getInstance().GetConsumTitle(mIndex, mLevel);
        icon.sprite = GameManager.getInstance().GetConsumImage(mIndex, mLevel);

        // HaveCount shows the chosen craft amount, while createCountText shows how many of this
        // consumable are already owned.
        HaveCount.text = "제작수량 " + createCount.ToString() + "개";

        // Owned consumables are stored by index string and then by level string. A missing index
        // or a missing level shows 0.
        if (GameManager.getInstance().mConsumData.data.ContainsKey(mIndex.ToString()) && GameManager.getInstance().mConsumData.data[mIndex.ToString()].ContainsKey(mLevel.ToString()))
        {
            createCountText.text = GameManager.getInstance().mConsumData.data[mIndex.ToString()][mLevel.ToString()].count.ToString();
        }
        else
        {
            createCountText.text = "0";
        }

        // 자세한 설명.
        string mString = DataManager.getInstance().mAdminConsumData[mIndex].detailDesc;

        // Each Replace swaps every occurrence of its placeholder in the admin description for a
        // colored value for this level.
        mString = mString.Replace("keepTIme초", "<color=#46CCFF>" + DataManager.getInstance().mAdminConsumData[mIndex].keepTime[mLevel] + "초</color>");
        if (mIndex == 1)
        {
            // Consumable 1 shows its value as a multiplier: a keepValue of 50 gives (100 + 50) *
            // 0.01 = 1.5배. Other consumables replace only the word keepValue with the raw number.
            mString = mString.Replace("keepValue배", "<color=#46CCFF>" + ((100 + (int)DataManager.getInstance().mAdminConsumData[mIndex].keepValue[mLevel]) * 0.01f) + "배</color>");
        }
        else
        {
            mString = mString.Replace("keepValue", "<color=#46CCFF>" + DataManager.getInstance().mAdminConsumData[mIndex].keepValue[mLevel] + "</color>");
        }
        // This runs after the value swaps, so every percent sign in the text is colored on its
        // own, including one that followed keepValue.
        mString = mString.Replace("%", "<color=#46CCFF>%</color>");

        subDesc.text = mString;

        coolTime.text = "재사용 대기시간 " + DataManager.getInstance().mAdminConsumData[mIndex].coolTime + "초";

        MetInit();
    }

    public void MetInit()
    {
        List<NeedMetList> mOrderListNoti = new List<NeedMetList>(mOrderNeedMetList);
        mOrderNeedMetList.Clear();

        NeedMetList mObj;

        // Starts as true and can only be cleared inside the loop. With no material entries it
        // stays true, and the button sprite is left as it was.
        createCheck = true;
        // metIndex[mLevel] and metValue[mLevel] are parallel arrays. Entry i is a material item
        // index and the amount of it that each crafted unit costs.
        for(int i = 0; i < DataManager.getInstance().mAdminConsumData[mIndex].metIndex[mLevel].Length; i++)
        {
            if (mOrderListNoti.Count > 0)
            {
                mObj = mOrderListNoti[0];
                mOrderListNoti.RemoveAt(0);
            }
            else
            {
                mObj = PoolingSystem.Instance.InstantiateAPSList(ConstantData.NEED_MET_LIST_NAME, parent).GetComponent<NeedMetList>();
            }

            mObj.icon.sprite = GameManager.getInstance().GetMetImage((int)DataManager.getInstance().mAdminItemData[(int)DataManager.getInstance().mAdminConsumData[mIndex].metIndex[mLevel][i]].index);
            mObj.title.text = DataManager.getInstance().mAdminItemData[(int)DataManager.getInstance().mAdminConsumData[mIndex].metIndex[mLevel][i]].title;

            if (GameManager.getInstance().mItemData.data.ContainsKey(DataManager.getInstance().mAdminConsumData[mIndex].metIndex[mLevel][i].ToString()))
            {
                // Example: a cost of 3 per unit, a createCount of 4 and 10 owned means 12 are
                // needed. The row turns red and createCheck becomes false.
                if((int)GameManager.getInstance().mItemData.data[DataManager.getInstance().mAdminConsumData[mIndex].metIndex[mLevel][i].ToString()].count >= (int)DataManager.getInstance().mAdminConsumData[mIndex].metValue[mLevel][i] * createCount)
                {
                    // The first sprite is set only while no earlier row has failed. Once a
                    // material falls short, the button keeps the second sprite for the rest of the
                    // loop.
                    if (createCheck)
                    {
                        createButton.sprite = ImageManager.getInstance().mGreenButton[0];
                        createText.text = "제작하기";
                    }
                    mObj.count.text = (int)DataManager.getInstance().mAdminConsumData[mIndex].metValue[mLevel][i] * createCount + "/" + GameManager.getInstance().mItemData.data[DataManager.getInstance().mAdminConsumData[mIndex].metIndex[mLevel][i].ToString()].count;
                }
                else
                {
                    createCheck = false;
                    createButton.sprite = ImageManager.getInstance().mGreenButton[1];
                    createText.text = "<color=#b2b2ae>제작하기</color>";
                    mObj.count.text = "<color='#EB3232'>" + (int)DataManager.getInstance().mAdminConsumData[mIndex].metValue[mLevel][i] * createCount + "/" + GameManager.getInstance().mItemData.data[DataManager.getInstance().mAdminConsumData[mIndex].metIndex[mLevel][i].ToString()].count + "</color>";
                }
            }
            else
            {
                createCheck = false;
                createButton.sprite = ImageManager.getInstance().mGreenButton[1];
                createText.text = "<color=#b2b2ae>제작하기</color>";
                mObj.count.text = "<color='#EB3232'>" + (int)DataManager.getInstance().mAdminConsumData[mIndex].metValue[mLevel][i] * createCount + "/0</color>";
            }

            mOrderNeedMetList.Add(mObj);
        }

        // When this recipe has fewer materials than the one shown before, the leftover spare rows
        // return to the pool.
        for (int i = 0; i < mOrderListNoti.Count; ++i)
        {
            PoolingSystem.Instance.DestroyList(mOrderListNoti[i].gameObject, ConstantData.NEED_MET_LIST_NAME);
        }

        mOrderListNoti.Clear();
    }

    public void Create()
    {
        GameManager.getInstance().UiClickSoundPlay();
        // The flag reflects the last MetInit, which every count change reruns.
        if (createCheck)
        {
            for(int i = 0; i < DataManager.getInstance().mAdminConsumData[mIndex].metIndex[mLevel].Length; i++)
            {
                // Each material is reduced by its per-unit amount times createCount, the same
                // product that MetInit compared.
                GameManager.getInstance().MetMinus((int)DataManager.getInstance().mAdminConsumData[mIndex].metIndex[mLevel][i], (int)DataManager.getInstance().mAdminConsumData[mIndex].metValue[mLevel][i] * createCount);
            }

            // A single record carries the whole batch: its count equals createCount.
            ConsumData mTempData = new ConsumData();
            mTempData.index = mIndex;
            mTempData.level = mLevel;
            mTempData.count = createCount;

            GameManager.getInstance().ConsumAddData(mTempData);

            // The refreshes follow the addition, so both show the new totals.
            GameManager.getInstance().mStorageInfo.EtcRefreshCheck();
            GameManager.getInstance().setConsumData();
            PopupClose();

        }
    }

    public void Minus()
    {
        GameManager.getInstance().UiPressSoundPlay();
        // Stepping down from 1 gives 0, which is reset to 1, so the count stays at least one.
        if (createCount > 0)
        {
            createCount--;
            if(createCount <= 0)
            {
                createCount = 1;
            }
            // The format adds thousands separators, so 1234 shows as 1,234.
            HaveCount.text = string.Format("제작수량 {0:#,##0}개", createCount);
            MetInit();
        }
    }
    public void MinusTen()
    {
        GameManager.getInstance().UiPressSoundPlay();
        if (createCount > 0)
        {
            // Example: 7 - 10 = -3, which is clamped to 1; 25 becomes 15.
            createCount -= 10;
            if (createCount <= 0)
            {
                createCount = 1;
            }
            HaveCount.text = string.Format("제작수량 {0:#,##0}개", createCount);
            MetInit();
        }
    }

    public void Plus()
    {
        GameManager.getInstance().UiPressSoundPlay();
        // The count has no upper limit. A shortfall only disables creation, through MetInit.
        createCount++;
        if (createCount <= 0)
        {
            createCount = 1;
        }
        HaveCount.text = string.Format("제작수량 {0:#,##0}개", createCount);
        MetInit();
    }

    public void PlusTen()
    {
        GameManager.getInstance().UiPressSoundPlay();
        // The reset for values of zero or less also catches an int overflow that wraps to a
        // negative number.
        createCount += 10;
        if (createCount <= 0)
        {
            createCount = 1;
        }
        HaveCount.text = string.Format("제작수량 {0:#,##0}개", createCount);
        MetInit();
    }

    public void MinusTenPress()
    {
        // Starts a loop that applies MinusTen at once and then every 0.1 seconds. PressUp stops
        // whichever minus and plus loops are stored.
        minusRoutine = StartCoroutine(MinusTenAction());
    }

    public void PlusTenPress()
    {
        plusRoutine = StartCoroutine(PlusTenAction());
    }

    public void MinusPress()
    {
        minusRoutine = StartCoroutine(MinusAction());
    }

    public void PlusPress()
    {
        plusRoutine = StartCoroutine(PlusAction());
    }

    public void PressUp()
    {
        // 아래테이블 버튼 액션.
        if (minusRoutine != null)
        {
            // Both handles are cleared, so a later PressUp with no button held does nothing.
            StopCoroutine(minusRoutine);
            minusRoutine = null;
        }
        if (plusRoutine != null)
        {
            StopCoroutine(plusRoutine);
            plusRoutine = null;
        }
    }

    IEnumerator MinusTenAction()
    {
        while (true)
        {
            MinusTen();
            yield return new WaitForSeconds(0.1f);
        }
    }
    IEnumerator PlusTenAction()
    {
        while (true)
        {
            PlusTen();
            yield return new WaitForSeconds(0.1f);
        }
    }

    IEnumerator MinusAction()
    {
        while (true)
        {
            // Unlike in ComposePop, these loops never stop themselves. At the limit they keep
            // running until PressUp.
            Minus();
            yield return new WaitForSeconds(0.1f);
        }
    }

    IEnumerator PlusAction()
    {
        while (true)
        {
            Plus();
            yield return new WaitForSeconds(0.1f);
        }
    }
}
