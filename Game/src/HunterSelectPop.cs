/*
 * Shows a single-choice list of the player's hunters and applies one special item to the chosen
 * hunter. Type picks the action: gift a costume, hand off to name input, randomize looks, summon a
 * fairy or randomize personality. PopupShow stores Type and SpecialIndex, and Init builds pooled
 * RequestCharacterList rows from mHunterData. PlusHunter and MinusHunter keep SelectHunterIndex
 * and SelectCount in step and refresh the action button through SelectCheck. OnClick acts only
 * when SelectCount is 1 and then closes the popup, which returns every row to the pool.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using CodeStage.AntiCheat.ObscuredTypes;

public class HunterSelectPop : MonoBehaviour {

    /// <summary>
    /// Container that newly pooled rows are instantiated under.
    /// </summary>
    public GameObject parent;

    /// <summary>
    /// Action button image and label, tinted white or gray by SelectCheck depending on whether a
    /// hunter is selected.
    /// </summary>
    public Image btnImage;

    public Text btnText;
    public Text Title;
    public Text Contents;

    /// <summary>
    /// Chooses the Init builder, the PlusHunter rejection rules, the button label and the OnClick
    /// branch. Values outside 0–4 build no rows and make OnClick do nothing.
    /// </summary>
    public CodeStage.AntiCheat.ObscuredTypes.ObscuredInt Type;
    /// <summary>
    /// Holds only 0 or 1 in this class, because the list allows a single choice.
    /// </summary>
    public CodeStage.AntiCheat.ObscuredTypes.ObscuredInt SelectCount;

    /// <summary>
    /// Key into mHunterData.data for the chosen hunter. PopupShow does not clear it, but OnClick
    /// ignores it unless SelectCount is 1.
    /// </summary>
    public CodeStage.AntiCheat.ObscuredTypes.ObscuredString SelectHunterIndex;
    /// <summary>
    /// Item id spent through SpecialMinus. Types 0 and 3 also store it on the hunter as
    /// costumeIndex or fairyIndex.
    /// </summary>
    public CodeStage.AntiCheat.ObscuredTypes.ObscuredInt SpecialIndex;


    //                      type 0 코스튬 선물
    //                      type 1 헌터이름 변경
    //                      type 2 헌터외모 변경
    //                      type 3 요정 소환
    //                      type 4 성격변경

    List<RequestCharacterList> mOrderList = new List<RequestCharacterList>();


    /// <summary>
    /// Returns all rows to the pool and empties mOrderList. OnClick calls this after every action
    /// it handles, so the click sound plays then too.
    /// </summary>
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
    /// <summary>
    /// Resets SelectCount to 0 so the action button starts gray, and activates the object before
    /// Init fills the rows.
    /// </summary>
    public void PopupShow(int type, CodeStage.AntiCheat.ObscuredTypes.ObscuredInt specialIndex)
    {
        Type = type;

        SpecialIndex = specialIndex;
        SelectCount = (CodeStage.AntiCheat.ObscuredTypes.ObscuredInt)0;
        this.gameObject.SetActive(true);
        Init();
    }


    /// <summary>
    /// Types 1 and 2 share InitChange and differ only in the heading text set here. Any other value
    /// leaves the rows and texts as they were.
    /// </summary>
    public void Init()
    {
        if (Type == 0)
        {
            InitCostume();

        }
        else if (Type== 1)
        {
            Title.text = "헌터이름 변경하기";
            Contents.text = "이름을 변경할 헌터를 선택해주세요.";
            InitChange();
        }
        else if (Type == 2)
        {
            Title.text = "헌터외모 변경하기";
            Contents.text = "외모를 변경할 헌터를 선택해주세요.\n<color='#FF5050'>외모는 랜덤으로 변경됩니다.</color>";
            
            InitChange();
        }
        else if (Type == 3)
        {
            InitFairy();
        }
        else if (Type == 4)
        {
            InitPerson();
        }
        
    }

    /// <summary>
    /// Rebuilds one row per hunter, reusing existing rows before taking new ones from the pool.
    /// Every hunter gets a row, including ones that cannot be picked; the actual rejection happens
    /// in PlusHunter.
    /// </summary>
    private void InitChange()
    {
        // Snapshot of the current rows, consumed from the front so that old rows are reused in
        // order.
        List<RequestCharacterList> cacheOrderList = new List<RequestCharacterList>(mOrderList);
        mOrderList.Clear();
        RequestCharacterList req;
        foreach (KeyValuePair<string, HunterData> pair in GameManager.getInstance().mHunterData.data)
        {
            if (cacheOrderList.Count > 0)
            {
                req = cacheOrderList[0];
                cacheOrderList.RemoveAt(0);
            }
            else
            {
                // Pool fallback, used only when there are more hunters than rows to reuse.
                req = PoolingSystem.Instance.InstantiateAPSList(ConstantData.REQUEST_CHARACTER_LIST_NAME, parent).GetComponent<RequestCharacterList>();
            }
            // Row position in mOrderList, set before Add so it equals the row's final index.
            req.listIndex = mOrderList.Count;
            req.mIndex = pair.Value.index;
            req.mIndexString = pair.Key;
            req.check.SetActive(false);
            req.select = false;
            req.type = 1;
            req.title.text = pair.Value.title;
            // Stored level is zero-based, so level 0 shows as "Lv.1".
            req.job.text = "Lv." + (pair.Value.level + 1) + " " + GameManager.getInstance().GetHunterJobColor(pair.Value.job);
            HunterManager.getInstance().setHunterCostumeThumb(req.characterBodyImage, req.characterCoostumeImage, req.characterHatImage, pair.Key);
            req.HunterBackground.sprite = GameManager.getInstance().GetHunterBackground(GameManager.getInstance().mHunterData.data[pair.Key].rankTotal);

            // Red status text for exiled hunters and for pattern 2. Both cases are also refused by
            // PlusHunter.
            if (pair.Value.patternIdx == (int)HUNTER_PATTERN.OUT)
            { req.poss.text = "<color='#EB4646'>추방중</color>"; }
            else if (pair.Value.patternIdx == 2)
            { req.poss.text = "<color='#EB4646'>탐험중</color>"; }
            else
            {
                req.poss.text = "변경가능";
            }


            mOrderList.Add(req);
        }
        // Returns rows left over when there are fewer hunters than before. For example, 5 old rows
        // and 3 hunters reuse 3 rows and return 2 to the pool.
        for (int i = 0; i < cacheOrderList.Count; i++)
        {
            PoolingSystem.Instance.DestroyList(cacheOrderList[i].gameObject, ConstantData.REQUEST_CHARACTER_LIST_NAME);
        }
        cacheOrderList.Clear();
        // Refreshes the button from the current SelectCount, because every row was just reset to
        // unchecked.
        SelectCheck();
    }
    /// <summary>
    /// Same row building as InitChange, with its own heading for the personality change.
    /// </summary>
    private void InitPerson()
    {
        Title.text = "헌터성격 변경하기";
        Contents.text = "성격을 변경할 헌터를 선택해주세요.";
        List<RequestCharacterList> cacheOrderList = new List<RequestCharacterList>(mOrderList);
        mOrderList.Clear();
        RequestCharacterList req;
        foreach (KeyValuePair<string, HunterData> pair in GameManager.getInstance().mHunterData.data)
        {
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
            req.type = 1;
            req.title.text = pair.Value.title;
            req.job.text = "Lv." + (pair.Value.level + 1) + " " + GameManager.getInstance().GetHunterJobColor(pair.Value.job);
            HunterManager.getInstance().setHunterCostumeThumb(req.characterBodyImage, req.characterCoostumeImage, req.characterHatImage, pair.Key);
            req.HunterBackground.sprite = GameManager.getInstance().GetHunterBackground(GameManager.getInstance().mHunterData.data[pair.Key].rankTotal);

            if (pair.Value.patternIdx == (int)HUNTER_PATTERN.OUT)
            { req.poss.text = "<color='#EB4646'>추방중</color>"; }
            else if (pair.Value.patternIdx == 2)
            { req.poss.text = "<color='#EB4646'>탐험중</color>"; }
            else
            {
                req.poss.text = "변경가능";
            }
            mOrderList.Add(req);
        }
        for (int i = 0; i < cacheOrderList.Count; i++)
        {
            PoolingSystem.Instance.DestroyList(cacheOrderList[i].gameObject, ConstantData.REQUEST_CHARACTER_LIST_NAME);
        }
        cacheOrderList.Clear();
        SelectCheck();
    }
    /// <summary>
    /// Same row building, plus a red cannot-summon label for hunters whose fairyIndex is nonzero.
    /// This matches PlusHunter's Type 3 rejection.
    /// </summary>
    private void InitFairy()
    {
        Title.text = "요정 소환하기";
        Contents.text = "요정을 소환할 헌터를 선택해주세요.";
        List<RequestCharacterList> cacheOrderList = new List<RequestCharacterList>(mOrderList);
        mOrderList.Clear();
        RequestCharacterList req;
        foreach (KeyValuePair<string, HunterData> pair in GameManager.getInstance().mHunterData.data)
        {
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
            req.type = 1;
            req.title.text = pair.Value.title;
            req.job.text = "Lv." + (pair.Value.level + 1) + " " + GameManager.getInstance().GetHunterJobColor(pair.Value.job);
            HunterManager.getInstance().setHunterCostumeThumb(req.characterBodyImage, req.characterCoostumeImage, req.characterHatImage, pair.Key);
            req.HunterBackground.sprite = GameManager.getInstance().GetHunterBackground(GameManager.getInstance().mHunterData.data[pair.Key].rankTotal);

            if (pair.Value.patternIdx == (int)HUNTER_PATTERN.OUT)
            { req.poss.text = "<color='#EB4646'>추방중</color>"; }
            else if (pair.Value.patternIdx == 2)
            { req.poss.text = "<color='#EB4646'>탐험중</color>"; }
            else if (pair.Value.fairyIndex != 0)
            { req.poss.text = "<color='#EB4646'>소환불가</color>"; }
            else
            { req.poss.text = "소환가능"; }


            mOrderList.Add(req);
        }
        for (int i = 0; i < cacheOrderList.Count; i++)
        {
            PoolingSystem.Instance.DestroyList(cacheOrderList[i].gameObject, ConstantData.REQUEST_CHARACTER_LIST_NAME);
        }
        cacheOrderList.Clear();
        SelectCheck();
    }
    /// <summary>
    /// Same row building, plus a red cannot-wear label for hunters whose costumeIndex is nonzero.
    /// This matches PlusHunter's Type 0 rejection.
    /// </summary>
    private void InitCostume()
    {
        Title.text = "코스튬 선물하기";
        Contents.text = "코스튬을 선물할 헌터를 선택해주세요.";
        List<RequestCharacterList> cacheOrderList = new List<RequestCharacterList>(mOrderList);
        mOrderList.Clear();
        RequestCharacterList req;
        foreach (KeyValuePair<string, HunterData> pair in GameManager.getInstance().mHunterData.data)
        {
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
            req.type = 1;
            req.title.text = pair.Value.title;
            req.job.text = "Lv." + (pair.Value.level + 1) + " " + GameManager.getInstance().GetHunterJobColor(pair.Value.job);
            HunterManager.getInstance().setHunterCostumeThumb(req.characterBodyImage, req.characterCoostumeImage, req.characterHatImage, pair.Key);
            req.HunterBackground.sprite = GameManager.getInstance().GetHunterBackground(GameManager.getInstance().mHunterData.data[pair.Key].rankTotal);

            if (pair.Value.patternIdx == (int)HUNTER_PATTERN.OUT)
            { req.poss.text = "<color='#EB4646'>추방중</color>"; }
            else if (pair.Value.patternIdx == 2)
            { req.poss.text = "<color='#EB4646'>탐험중</color>"; }
            else if (pair.Value.costumeIndex != 0)
            { req.poss.text = "<color='#EB4646'>착용불가</color>"; }
            else
            { req.poss.text = "선물가능"; }


            mOrderList.Add(req);
        }
        for (int i = 0; i < cacheOrderList.Count; i++)
        {
            PoolingSystem.Instance.DestroyList(cacheOrderList[i].gameObject, ConstantData.REQUEST_CHARACTER_LIST_NAME);
        }
        cacheOrderList.Clear();
        SelectCheck();
    }


    /// <summary>
    /// Selects the hunter under key index and returns whether the selection was accepted. Selecting
    /// a new hunter when one is already chosen replaces the old choice instead of adding to it. The
    /// mIndex argument is not read.
    /// </summary>
    public bool PlusHunter(string index, int mIndex)
    {
        // Refuses exiled hunters and pattern 2 hunters for every type. For gifting it also refuses
        // hunters already wearing a costume, and for summoning hunters that already have a fairy.
        if (GameManager.getInstance().mHunterData.data[index].patternIdx == (int)HUNTER_PATTERN.OUT || GameManager.getInstance().mHunterData.data[index].patternIdx == 2 || (Type == 0 && GameManager.getInstance().mHunterData.data[index].costumeIndex != 0) || (Type == 3 && GameManager.getInstance().mHunterData.data[index].fairyIndex != 0))
        {
            return false;
        }
        if (GameManager.getInstance().mHunterData.data.ContainsKey(index) && SelectCount == 0)
        {
            SelectHunterIndex = index;
            SelectCount = (ObscuredInt)1;
            SelectCheck();
            return true;
        }
        else if (GameManager.getInstance().mHunterData.data.ContainsKey(index) && SelectCount == 1)
        {
            // Unchecks every other row so that only one row shows as selected. SelectCount stays
            // at 1.
            for (int i = 0; i < mOrderList.Count; i++)
            {
                if (!mOrderList[i].mIndexString.Equals(index))
                {
                    mOrderList[i].Select(false);
                }
            }
            SelectHunterIndex = index;
            SelectCount = (ObscuredInt)1;
            SelectCheck();
            return true;
        }
            return false;
        
    }
    /// <summary>
    /// Clears the selection whatever the arguments are. This is correct only because at most one
    /// hunter is ever selected.
    /// </summary>
    public void MinusHunter(string index, int mIndex)
    {
        SelectHunterIndex = string.Empty;
        SelectCount = (ObscuredInt)0;
        SelectCheck();
    }
    /// <summary>
    /// Shows the button bright when exactly one hunter is selected and grayed otherwise. The label
    /// is gift for Type 0, summon for Type 3 and change for the rest.
    /// </summary>
    private void SelectCheck()
    {
        if (Type == 0)
        { 
            if (SelectCount == 1)
            {
                btnImage.color = new Color32(255, 255, 255, 255);
                btnText.text = "선물하기";
            }
            else
            {
                btnImage.color = new Color32(130, 130, 130, 255);
                btnText.text = "<color=#b2b2ae>선물하기</color>";
            }
        }
        else if (Type== 3)
        {
            if (SelectCount == 1)
            {
                btnImage.color = new Color32(255, 255, 255, 255);
                btnText.text = "소환하기";
            }
            else
            {
                btnImage.color = new Color32(130, 130, 130, 255);
                btnText.text = "<color=#b2b2ae>소환하기</color>";
            }
        }
        else
        { 
            if (SelectCount == 1)
            {
                btnImage.color = new Color32(255, 255, 255, 255);
            btnText.text = "변경하기";
            }
            else
            {
                btnImage.color = new Color32(130, 130, 130, 255);
                btnText.text = "<color=#b2b2ae>변경하기</color>";
            }
        }
    }
    private HunterData getHunterData()
    {
        return GameManager.getInstance().mHunterData.data[SelectHunterIndex];
    }
    /// <summary>
    /// Does nothing and keeps the popup open while no hunter is selected. Each handled branch
    /// closes the popup, whether the item was spent or not.
    /// </summary>
    public void OnClick()
    {
        // 코스튬일때
        if (Type == 0 && SelectCount == 1 && SpecialIndex !=0)
        {


            // The && short-circuit order means SpecialMinus, which spends the item, runs only
            // after both dictionaries are confirmed to hold the hunter.
            if (GameManager.getInstance().mStatusData.ContainsKey(SelectHunterIndex) &&
            GameManager.getInstance().mHunterCtrl.ContainsKey(SelectHunterIndex) &&
                GameManager.getInstance().SpecialMinus(SpecialIndex, 0, 1, true)
                )
            {
                getHunterData().costumeIndex = SpecialIndex;
                GameManager.getInstance().mStatusData[SelectHunterIndex].GearChange();
                // The hunter key is parsed as an int here, so this step needs the key to be
                // numeric text.
                GameManager.getInstance().mHunterCtrl[SelectHunterIndex].Init(int.Parse(SelectHunterIndex), false);
                GameManager.getInstance().mToastMsg.Show("코스튬을 착용했습니다."
                , 2);
            }



            // Closes even when a check failed or SpecialMinus returned false, so in that case
            // nothing changes.
            PopupClose();
        }
        else if (Type == 1 && SelectCount == 1 && SpecialIndex != 0)
        {
            // Spends no item here. The selected key and item id go to the shop input popup, which
            // handles the rename.
            GameManager.getInstance().mShopInputPop.PopupShow(1, SpecialIndex, 0, SelectHunterIndex);
            PopupClose();


        }
        else if (Type == 2 && SelectCount == 1 && SpecialIndex != 0)
        {
            if (GameManager.getInstance().mHunterData.data.ContainsKey(SelectHunterIndex)&&
                GameManager.getInstance().mHunterCtrl.ContainsKey(SelectHunterIndex)&&
                GameManager.getInstance().SpecialMinus(SpecialIndex, 0, 1, true)
                )
            {
                // The integer overload of Random.Range excludes the upper bound, giving a body
                // index from 0 to 119.
                int bodyIndex = Random.Range(0, 120);


                GameManager.getInstance().mHunterData.data[SelectHunterIndex].bodyIndex = bodyIndex;
                GameManager.getInstance().mHunterCtrl[SelectHunterIndex].Costume();

                GameManager.getInstance().mToastMsg.Show("헌터의 외모가 변경되었습니다.",2);
            }
            PopupClose();


        }
        else if (Type == 3 && SelectCount == 1)
        {
            if (GameManager.getInstance().mHunterCtrl.ContainsKey(SelectHunterIndex) && 
            GameManager.getInstance().SpecialMinus(SpecialIndex, 0, 1, true)
                )
            {
                getHunterData().fairyIndex = SpecialIndex;
                GameManager.getInstance().mHunterCtrl[SelectHunterIndex].InitFairy();
                GameManager.getInstance().mToastMsg.Show("요정을 소환했습니다.",2);
            }
            PopupClose();
        }
        else if (Type == 4 && SelectCount == 1)
        {
            if (GameManager.getInstance().mHunterCtrl.ContainsKey(SelectHunterIndex) &&
            GameManager.getInstance().SpecialMinus(SpecialIndex, 0, 1, true)
                )
            {
                // Integer Random.Range gives 0 to Length−1, so the result is always a valid index
                // into mAdminPersonality. It can match the current personality.
                getHunterData().personality = Random.Range(0, DataManager.getInstance().mAdminPersonality.Length);
                GameManager.getInstance().mToastMsg.Show("헌터의 성격을 변경햇습니다.",2);
                // The status view is refreshed only when it exists for this hunter.
                if (GameManager.getInstance().mStatusData.ContainsKey(SelectHunterIndex) &&
                GameManager.getInstance().mHunterData.data.ContainsKey(SelectHunterIndex))
                {
                    GameManager.getInstance().mStatusData[SelectHunterIndex].Init(SelectHunterIndex, false);
                }
            }
            PopupClose();
        }
    }
}
