/*
 * Runs a production popup for one building: it lists the materials that a product level can be
 * made from, lets the player pick one and choose a batch count, then spends the cost and adds the
 * output to the building's stored product. PopupShow records which building, slot and level the
 * popup serves, resets the counters and calls Init. Init rebuilds the material rows and works out
 * the count limits from the chosen material. The plus, minus, max and min handlers change only the
 * batch count within those limits, and the press handlers repeat them every 0.1 seconds until
 * PressUp. Select and Create both end by calling Init, so the rows and limits reflect the new
 * selection or the new stock.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class ProductCreatePop : MonoBehaviour
{

    public GameObject mParent;
    /// <summary>
    /// Rows currently shown under mParent, in display order. Init reuses these before drawing new
    /// ones from the pool, and each row's position in this list equals its listIndex.
    /// </summary>
    private List<ProductMetList> mOrderList = new List<ProductMetList>();

    /// <summary>
    /// mIndex picks the product image. The other three pick the production table and the building's
    /// product entry, and are turned into string keys for the build data dictionaries.
    /// </summary>
    public int mIndex;
    public int mBuildingIndex;
    public int mBuildIndex;
    public int mLevel;

    public Image iconImage;
    public Image createButton;
    public Text iconCount;
    public Text nowCount;
    public Text contents;
    public Text title;

    /// <summary>
    /// nowSelect is the row position of the chosen material and nowMetIndex is its id. Init gives
    /// the cash row the id 9999 and the elemental row the id 10000, and every branch below tests
    /// those two values.
    /// </summary>
    private int nowSelect;
    private int nowMetIndex;

    /// <summary>
    /// nowCreateCount and maxRealCreateCount count batches, while minCreateCount and maxCreateCount
    /// count produced units. For example, 25 items at 10 per batch with 3 units per batch give
    /// maxRealCreateCount 2, minCreateCount 3 and maxCreateCount 6.
    /// </summary>
    private int maxCreateCount;
    private int minCreateCount;
    private int nowCreateCount;
    private int maxRealCreateCount;
    /// <summary>
    /// Set only when at least one batch is affordable. While it is false, Create only plays a click
    /// sound.
    /// </summary>
    private bool createCheck;

    AdminProductData data = new AdminProductData();

    /// <summary>
    /// Handles of the repeating press coroutines, kept so that PressUp can stop them.
    /// </summary>
    private Coroutine minusRoutine;
    private Coroutine plusRoutine;

    public void PopupClose()
    {
        GameManager.getInstance().UiClickSoundPlay();
        this.gameObject.SetActive(false);
    }

    /// <summary>
    /// Resets the selection to the first row and clears all counts each time the popup opens, so
    /// nothing carries over from the previous building.
    /// </summary>
    public void PopupShow(int index, int buildingIndex, int buildIndex, int level)
    {
        mIndex = index;
        mBuildingIndex = buildingIndex;
        mBuildIndex = buildIndex;
        mLevel = level;
        nowSelect = 0;
        nowMetIndex = 0;
        maxCreateCount = 0;
        minCreateCount = 0;
        nowCreateCount = 0;
        maxRealCreateCount = 0;
        createCheck = false;
        this.gameObject.SetActive(true);
        Init();
    }

    public void Init()
    {
        // Init also runs after Select and Create, so the batch count starts at zero and becomes 1
        // below only when a batch is affordable.
        nowCreateCount = 0;
        // Product data is indexed by building and level, while build data further down is keyed by
        // the same values as strings.
        data = GameManager.getInstance().mProductData.data[mBuildingIndex].Level[mLevel];
        iconImage.sprite = GameManager.getInstance().GetProductImage(mIndex);
        title.text = data.title + " 생산";

        // Shows the stored amount of this product for the level, or 0 when the building has no
        // entry yet. Create adds that entry on the first production.
        if (BuildManager.getInstance().mBuildData.data[mBuildingIndex.ToString()].value[mBuildIndex.ToString()].product.ContainsKey(mLevel.ToString()))
        {
            iconCount.text = string.Format("{0:#,##0}", BuildManager.getInstance().mBuildData.data[mBuildingIndex.ToString()].value[mBuildIndex.ToString()].product[mLevel.ToString()]);
        }
        else
        {
            iconCount.text = "0";
        }

        // Existing rows are copied aside and handed out from the front. Any rows left over go back
        // to the pool, so the row count always equals the number of materials plus the optional
        // cash and elemental rows.
        List<ProductMetList> picker = new List<ProductMetList>(mOrderList);
        mOrderList.Clear();
        // 재료 개수 만큼 재료리스트 생성
        for (int i = 0; i < data.needMetIdx.Length; i++)
        {
            ProductMetList tempScript;
            if (picker.Count > 0)
            {
                tempScript = picker[0];
                picker.RemoveAt(0);
            }
            else
            {
                tempScript = PoolingSystem.Instance.InstantiateAPSList(ConstantData.PRODUCT_MET_LIST_NAME, mParent).GetComponent<ProductMetList>();
            }
            tempScript.index = data.needMetIdx[i];
            tempScript.listIndex = i;

            // Checks the row at nowSelect and takes its id, so right after PopupShow the first
            // material is the chosen one.
            if (nowSelect == i)
            {
                nowMetIndex = data.needMetIdx[i];
                tempScript.check.SetActive(true);
            }
            else
            {
                tempScript.check.SetActive(false);
            }

            tempScript.iconImage.sprite = GameManager.getInstance().GetMetImage(data.needMetIdx[i]);
            // A material with no inventory entry is shown with a count of 0.
            if (GameManager.getInstance().mItemData.data.ContainsKey(data.needMetIdx[i].ToString()))
            {
                tempScript.iconCount.text = string.Format("{0:#,##0}", GameManager.getInstance().mItemData.data[data.needMetIdx[i].ToString()].count);
            }
            else
            {
                tempScript.iconCount.text = "0";
            }
            tempScript.title.text = DataManager.getInstance().mAdminItemData[data.needMetIdx[i]].title;

            mOrderList.Add(tempScript);
        }

        // 재료리스트에 보석 추가
        if (data.needCashCount > 0)
        {
            ProductMetList tempScript;
            if (picker.Count > 0)
            {
                tempScript = picker[0];
                picker.RemoveAt(0);
            }
            else
            {
                tempScript = PoolingSystem.Instance.InstantiateAPSList(ConstantData.PRODUCT_MET_LIST_NAME, mParent).GetComponent<ProductMetList>();
            }
            // The cash row always comes after all material rows and takes the next free position.
            tempScript.index = 9999;
            tempScript.listIndex = mOrderList.Count;

            if (nowSelect == tempScript.listIndex)
            {
                nowMetIndex = 9999;
                tempScript.check.SetActive(true);
            }
            else
            {
                tempScript.check.SetActive(false);
            }

            tempScript.iconImage.sprite = ImageManager.getInstance().mCashImage;
            tempScript.iconCount.text = string.Format("{0:#,##0}", GameManager.getInstance().mUserData.cash);
            tempScript.title.text = "보석";
            mOrderList.Add(tempScript);
        }
        // 재료리스트에 엘리멘탈 추가
        if (data.needEleCount > 0)
        {
            ProductMetList tempScript;
            if (picker.Count > 0)
            {
                tempScript = picker[0];
                picker.RemoveAt(0);
            }
            else
            {
                tempScript = PoolingSystem.Instance.InstantiateAPSList(ConstantData.PRODUCT_MET_LIST_NAME, mParent).GetComponent<ProductMetList>();
            }
            // The elemental row comes last: after the cash row when cash is needed, otherwise
            // right after the materials.
            tempScript.index = 10000;
            tempScript.listIndex = mOrderList.Count;

            if (nowSelect == tempScript.listIndex)
            {
                nowMetIndex = 10000;
                tempScript.check.SetActive(true);
            }
            else
            {
                tempScript.check.SetActive(false);
            }
            tempScript.iconImage.sprite = ImageManager.getInstance().mElementalImage;
            tempScript.iconCount.text = string.Format("{0:#,##0}", GameManager.getInstance().mUserData.elemental);
            tempScript.title.text = "엘리멘탈";
            mOrderList.Add(tempScript);
        }

        // Returns the rows left unused to the pool under the same list name they were drawn from.
        for(int i = 0; i<picker.Count; i++)
        {
            PoolingSystem.Instance.DestroyList(picker[i].gameObject, ConstantData.PRODUCT_MET_LIST_NAME);
        }
        picker.Clear();

        // 선택된 재료에 따라 정보를 갱신
        if (nowMetIndex == 9999)
        {
            // 보석재료 선택시
            if (GameManager.getInstance().mUserData.cash / data.needCashCount > 0)
            {
                // Integer division gives the number of whole batches affordable. For example, 250
                // cash at 100 per batch with 5 units each gives 2 batches: min 5, max 10.
                nowCreateCount = 1;
                minCreateCount = data.cashCompleteCount;
                maxCreateCount = (GameManager.getInstance().mUserData.cash / data.needCashCount) * data.cashCompleteCount;
                maxRealCreateCount = GameManager.getInstance().mUserData.cash / data.needCashCount;
                createCheck = true;
                createButton.sprite = ImageManager.getInstance().mGreenButton[0];
            }
            else
            {
                nowCreateCount = 0;
                minCreateCount = 0;
                maxCreateCount = 0;
                maxRealCreateCount = 0;
                createCheck = false;
                createButton.sprite = ImageManager.getInstance().mGreenButton[1];
            }
            contents.text = "<color='#ffd1ef'>보석</color> " + data.needCashCount + "개당 <color='#ffffff'>" + data.title + "</color> " + data.cashCompleteCount + "개 생산가능";
        }
        else if (nowMetIndex == 10000)
        {
            // 엘리멘탈 재료 선택시
            if (GameManager.getInstance().mUserData.elemental / data.needEleCount > 0)
            {
                // Same rule as the cash branch, using the elemental balance and the elemental cost
                // and output per batch.
                nowCreateCount = 1;
                minCreateCount = data.eleCompleteCount;
                maxCreateCount = (GameManager.getInstance().mUserData.elemental / data.needEleCount) * data.eleCompleteCount;
                maxRealCreateCount = GameManager.getInstance().mUserData.elemental / data.needEleCount;
                createCheck = true;
                createButton.sprite = ImageManager.getInstance().mGreenButton[0];
            }
            else
            {
                nowCreateCount = 0;
                minCreateCount = 0;
                maxCreateCount = 0;
                maxRealCreateCount = 0;
                createCheck = false;
                createButton.sprite = ImageManager.getInstance().mGreenButton[1];
            }
            contents.text = "<color='#d1f5ff'>엘리멘탈</color> " + data.needEleCount + "개당 <color='#ffffff'>" + data.title + "</color> " + data.eleCompleteCount + "개 생산가능";
        }
        else
        {
            // 일반 재료 선택시
            if (GameManager.getInstance().mItemData.data.ContainsKey(nowMetIndex.ToString()))
            {
                // needMetCount and completeCount are indexed by nowSelect, the row position. This
                // matches the material's position in needMetIdx because material rows always come
                // first.
                if (GameManager.getInstance().mItemData.data[nowMetIndex.ToString()].count / data.needMetCount[nowSelect] > 0)
                {
                    nowCreateCount = 1;
                    minCreateCount = data.completeCount[nowSelect];
                    maxCreateCount = (GameManager.getInstance().mItemData.data[nowMetIndex.ToString()].count / data.needMetCount[nowSelect]) * data.completeCount[nowSelect];
                    maxRealCreateCount = GameManager.getInstance().mItemData.data[nowMetIndex.ToString()].count / data.needMetCount[nowSelect];
                    createCheck = true;
                    createButton.sprite = ImageManager.getInstance().mGreenButton[0];
                }
                else
                {
                    nowCreateCount = 0;
                    minCreateCount = 0;
                    maxCreateCount = 0;
                    maxRealCreateCount = 0;
                    createCheck = false;
                    createButton.sprite = ImageManager.getInstance().mGreenButton[1];
                }
                contents.text = "<color='#E57092'>" + DataManager.getInstance().mAdminItemData[nowMetIndex].title + "</color> " + data.needMetCount[nowSelect] + "개당 <color='#ffffff'>" + data.title + "</color> " + data.completeCount[nowSelect] + "개 생산가능";
            }
            else
            {
                // The player holds none of this material. The counts drop to zero and the contents
                // text keeps whatever it showed before.
                nowCreateCount = 0;
                minCreateCount = 0;
                maxCreateCount = 0;
                maxRealCreateCount = 0;
                createCheck = false;
                createButton.sprite = ImageManager.getInstance().mGreenButton[1];
            }
        }

        //지금 창조개수 갱신
        if (minCreateCount == 0 && maxCreateCount == 0)
        {
            // When affordable, shows one batch's units against the maximum, for example 5/10,
            // because nowCreateCount is 1 at this point.
            nowCount.text = "<color='#EB3232'>생산수량 0/0</color>";
        }
        else
        {
            nowCount.text = "생산수량 " + minCreateCount + "/" + maxCreateCount;
        }
    }

    // 정보 데이터만 갱신
    private void UiUpdate()
    {
        // Converts the batch count into units using the per-batch output of the selected source.
        // The 0/0 case matches Init's unaffordable branches.
        if (minCreateCount == 0 && maxCreateCount == 0)
        {
            nowCount.text = "<color='#EB3232'>생산수량 0/0</color>";
        }
        else if (nowMetIndex == 9999)
        {
            nowCount.text = "생산수량 " + (nowCreateCount * data.cashCompleteCount) + "/" + maxCreateCount;
        }
        else if (nowMetIndex == 10000)
        {
            nowCount.text = "생산수량 " + (nowCreateCount * data.eleCompleteCount) + "/" + maxCreateCount;
        }
        else
        {
            nowCount.text = "생산수량 " + (nowCreateCount * data.completeCount[nowSelect]) + "/" + maxCreateCount;
        }
    }

    // 증가 버튼 이벤트
    public void Plus()
    {
        GameManager.getInstance().UiPressSoundPlay();
        // Caps the count at maxRealCreateCount batches. A maxCreateCount of 0 means nothing is
        // affordable, so the count stays as it is.
        if (maxCreateCount != 0 && nowCreateCount < maxRealCreateCount)
        {
            nowCreateCount = nowCreateCount + 1;
            UiUpdate();
        }
    }

    // 감소 버튼 이벤트
    public void Minus()
    {
        GameManager.getInstance().UiPressSoundPlay();
        // Never lowers the count below one batch, and does nothing when no batch is affordable.
        if (minCreateCount != 0 && nowCreateCount > 1)
        {
            nowCreateCount = nowCreateCount - 1;
            UiUpdate();
        }
    }

    public void Maximum()
    {
        GameManager.getInstance().UiPressSoundPlay();
        if (maxCreateCount != 0 && nowCreateCount < maxRealCreateCount)
        {
            // Steps up ten batches and clamps to the limit. For example, 7 with a limit of 12
            // becomes 12.
            nowCreateCount = nowCreateCount + 10;
            if(nowCreateCount > maxRealCreateCount)
            {
                nowCreateCount = maxRealCreateCount;
            }
            UiUpdate();
        }
    }

    public void Minimum()
    {
        GameManager.getInstance().UiPressSoundPlay();
        if (minCreateCount != 0 && nowCreateCount > 1)
        {
            // Steps down ten batches and clamps to one. For example, 8 becomes 1 and 15 becomes 5.
            nowCreateCount = nowCreateCount - 10;
            if(nowCreateCount < 1)
            {
                nowCreateCount = 1;
            }
            UiUpdate();
        }
    }

    // 재료 선택
    public void Select(int listIndex, int metIndex)
    {
        // Choosing the row that is already selected does nothing. Otherwise the check marks move,
        // and Init recomputes the limits, which also resets the batch count.
        if(nowSelect != listIndex)
        {
            nowSelect = listIndex;
            nowMetIndex = metIndex;

            for(int i = 0; i<mOrderList.Count; i++)
            {
                if(i == listIndex)
                {
                    mOrderList[i].check.SetActive(true);
                }
                else
                {
                    mOrderList[i].check.SetActive(false);
                }
            }
            Init();
        }
    }

    public void MinusPress()
    {
        // The coroutine calls Minus at once and then every 0.1 seconds while the button is held.
        // PressUp stops it on release.
        minusRoutine = StartCoroutine(MinusAction());
    }

    public void PlusPress()
    {
        plusRoutine = StartCoroutine(PlusAction());
    }

    public void PressUp()
    {
        // Clears both handles, so one release handler serves all four press handlers. The min
        // press shares the minus handle and the max press shares the plus handle.
        if (minusRoutine != null)
        {
            StopCoroutine(minusRoutine);
            minusRoutine = null;
        }
        if (plusRoutine != null)
        {
            StopCoroutine(plusRoutine);
            plusRoutine = null;
        }
    }

    public void MinPress()
    {
        minusRoutine = StartCoroutine(MinAction());
    }

    public void MaxPress()
    {
        plusRoutine = StartCoroutine(MaxAction());
    }

    /// <summary>
    /// Loops without end. It stops only through StopCoroutine in PressUp or when the object is
    /// deactivated, which happens when PopupClose is called.
    /// </summary>
    IEnumerator MinAction()
    {
        while (true)
        {
            Minimum();
            yield return new WaitForSeconds(0.1f);
        }
    }

    IEnumerator MaxAction()
    {
        while (true)
        {
            Maximum();
            yield return new WaitForSeconds(0.1f);
        }
    }

    IEnumerator MinusAction()
    {
        while (true)
        {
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

    // 생성
    public void Create()
    {
        //조건을 갖추고 생성버튼을 눌렀을 시
        if (createCheck)
        {
            // The total cost is the number of batches times the cost per batch. The product is
            // credited only when CashMinus returns true.
            if (nowMetIndex == 9999)
            {
                if (GameManager.getInstance().CashMinus(nowCreateCount * data.needCashCount))
                {
                    GameManager.getInstance().mPreductCreateCompletePop.PopupShow(data.title, nowCreateCount * data.cashCompleteCount);
                    // Adds the produced units to the building's stored count for this level, and
                    // creates the key on the first production.
                    if (BuildManager.getInstance().mBuildData.data[mBuildingIndex.ToString()].value[mBuildIndex.ToString()].product.ContainsKey(mLevel.ToString()))
                    {
                        BuildManager.getInstance().mBuildData.data[mBuildingIndex.ToString()].value[mBuildIndex.ToString()].product[mLevel.ToString()] = BuildManager.getInstance().mBuildData.data[mBuildingIndex.ToString()].value[mBuildIndex.ToString()].product[mLevel.ToString()] + (nowCreateCount * data.cashCompleteCount);
                    }
                    else
                    {
                        BuildManager.getInstance().mBuildData.data[mBuildingIndex.ToString()].value[mBuildIndex.ToString()].product.Add(mLevel.ToString(), nowCreateCount * data.cashCompleteCount);
                    }
                }
            }
            else if (nowMetIndex == 10000)
            {
                // Mirrors the cash branch, using ElementalMinus and the elemental output per
                // batch.
                if (GameManager.getInstance().ElementalMinus(nowCreateCount * data.needEleCount))
                {
                    GameManager.getInstance().mPreductCreateCompletePop.PopupShow(data.title, nowCreateCount * data.eleCompleteCount);
                    if (BuildManager.getInstance().mBuildData.data[mBuildingIndex.ToString()].value[mBuildIndex.ToString()].product.ContainsKey(mLevel.ToString()))
                    {
                        BuildManager.getInstance().mBuildData.data[mBuildingIndex.ToString()].value[mBuildIndex.ToString()].product[mLevel.ToString()] = BuildManager.getInstance().mBuildData.data[mBuildingIndex.ToString()].value[mBuildIndex.ToString()].product[mLevel.ToString()] + (nowCreateCount * data.eleCompleteCount);
                    }
                    else
                    {
                        BuildManager.getInstance().mBuildData.data[mBuildingIndex.ToString()].value[mBuildIndex.ToString()].product.Add(mLevel.ToString(), nowCreateCount * data.eleCompleteCount);
                    }
                }
            }
            else
            {
                // Item stock is checked and reduced here directly rather than through a manager
                // call, and the result is floored at zero.
                if (GameManager.getInstance().mItemData.data[nowMetIndex.ToString()].count >= nowCreateCount * data.needMetCount[nowSelect])
                {
                    GameManager.getInstance().mItemData.data[nowMetIndex.ToString()].count = GameManager.getInstance().mItemData.data[nowMetIndex.ToString()].count - (nowCreateCount * data.needMetCount[nowSelect]);
                    if (GameManager.getInstance().mItemData.data[nowMetIndex.ToString()].count < 0)
                    {
                        GameManager.getInstance().mItemData.data[nowMetIndex.ToString()].count = 0;
                    }

                    GameManager.getInstance().mPreductCreateCompletePop.PopupShow(data.title, nowCreateCount * data.completeCount[nowSelect]);
                    if (BuildManager.getInstance().mBuildData.data[mBuildingIndex.ToString()].value[mBuildIndex.ToString()].product.ContainsKey(mLevel.ToString()))
                    {
                        BuildManager.getInstance().mBuildData.data[mBuildingIndex.ToString()].value[mBuildIndex.ToString()].product[mLevel.ToString()] = BuildManager.getInstance().mBuildData.data[mBuildingIndex.ToString()].value[mBuildIndex.ToString()].product[mLevel.ToString()] + (nowCreateCount * data.completeCount[nowSelect]);
                    }
                    else
                    {
                        BuildManager.getInstance().mBuildData.data[mBuildingIndex.ToString()].value[mBuildIndex.ToString()].product.Add(mLevel.ToString(), nowCreateCount * data.completeCount[nowSelect]);
                    }
                }
            }
            // Completes the current mission when the produced product index and the player's
            // current mission form one of the three listed pairs.
            if (data.index == 5 && GameManager.getInstance().mUserData.currentMissionIdx == ConstantMissionData.MISSION_05)
            {
                GameManager.getInstance().mMissionCtrl.CompMission();

            }

            else if (data.index == 10 && GameManager.getInstance().mUserData.currentMissionIdx == ConstantMissionData.MISSION_08)
            {
                GameManager.getInstance().mMissionCtrl.CompMission();

            }
            else if (data.index == 0 && GameManager.getInstance().mUserData.currentMissionIdx == ConstantMissionData.MISSION_13)
            {
                GameManager.getInstance().mMissionCtrl.CompMission();
            }

            // Tells the build manager about this slot and building. Init then rereads balances so
            // the limits reflect the reduced stock and the new stored count.
            BuildManager.getInstance().BuildingReProduct(mBuildIndex, mBuildingIndex);
            Init();
        }
        // 생성버튼을 눌러도 반응을 안하게 할 시 버튼 눌렀다고 구분해주는 코드
        else
        {
            // Plays the click sound so the press is still acknowledged when nothing is affordable.
            GameManager.getInstance().UiClickSoundPlay();
        }

    }
}
