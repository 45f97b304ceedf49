/*
 * Shows one popup in three modes chosen by PopupShow: a random shop draw (type 0), or a
 * confirmation to remove a costume (type 1) or a fairy (type 2) from a hunter. PopupShow stores
 * the type, index and hunter key and sizes the frame. An Init method then fills the texts and icon
 * and activates the object. For a draw, InitRand picks the reward and grants it at once through
 * GameManager, and a coroutine only plays the reveal afterward. For removals, TwoBtnConfirm reads
 * the stored type and hunter key to do the removal, then closes the popup.
 */
using System.Collections;
using CodeStage.AntiCheat.ObscuredTypes;
using UnityEngine;
using UnityEngine.UI;

public class ShopRandPop : MonoBehaviour
{
    public Text Title;
    public GameObject Item;

    public Image Icon;

    public ParticleSystem Open;

    public Text Contents;

    public GameObject OneBtn;
    public GameObject TwoBtnGroup;

    /// <summary>
    /// Mode set by PopupShow; TwoBtnConfirm branches on it, so it must be set before the confirm
    /// button can act.
    /// </summary>
    private ObscuredInt Type;

    /// <summary>
    /// Shop or item index from PopupShow; InitRand uses it to pick the draw table, and the removal
    /// inits use it to pick the icon.
    /// </summary>
    private ObscuredInt Index;

    private ObscuredString HunterIndex;
    public RectTransform RectTop;
    public RectTransform RectBottom;
    public RectTransform RectBorder;

    /// <summary>
    /// Gold tables indexed by the player's highest reached stage grade, found in InitRand. Each
    /// step triples the one before it, randGold2 is three times randGold1 at the same grade, and
    /// randGold3 is eight times randGold1; e.g. grade 1 gives 1500, 4500 or 12000.
    /// </summary>
    private readonly ObscuredInt[] randGold1 = new ObscuredInt[5] {500, 1500, 4500, 13500, 40500};
    private readonly ObscuredInt[] randGold2 = new ObscuredInt[5] {1500, 4500, 13500, 40500, 121500};
    private readonly ObscuredInt[] randGold3 = new ObscuredInt[5] {4000, 12000, 36000, 108000, 324000};


    public void PopupClose()
    {
        GameManager.getInstance().UiClickSoundPlay();

        gameObject.SetActive(false);
    }

    /// <summary>
    /// Types other than 0, 1 and 2 leave the layout untouched and do not activate the popup. Type 0
    /// uses a wider frame (560) than the two removal confirmations (450).
    /// </summary>
    public void PopupShow(ObscuredInt type, ObscuredInt index, string hunterIndex = "")
    {
        Type = type;
        Index = index;
        HunterIndex = hunterIndex;

        if (type == 0)
        {
            RectTop.sizeDelta = new Vector2(560, 80);
            RectBottom.sizeDelta = new Vector2(560, 420);
            RectBorder.sizeDelta = new Vector2(500, 200);
            InitRand();
        }
        else if (type == 1)
        {
            RectTop.sizeDelta = new Vector2(450, 80);
            RectBottom.sizeDelta = new Vector2(450, 420);
            RectBorder.sizeDelta = new Vector2(390, 200);
            InitRemoveCostume();
        }
        else if (type == 2)
        {
            RectTop.sizeDelta = new Vector2(450, 80);
            RectBottom.sizeDelta = new Vector2(450, 420);
            RectBorder.sizeDelta = new Vector2(390, 200);
            InitRemoveFairy();
        }
    }

    /// <summary>
    /// Type 0 has no removal, so for it the confirm only closes the popup.
    /// </summary>
    public void TwoBtnConfirm()
    {
        if (Type == 1)
            GameManager.getInstance().RemoveCostume(HunterIndex, true);
        else if (Type == 2)
            GameManager.getInstance().RemoveFairy(HunterIndex, true);

        PopupClose();
    }

    void InitRemoveFairy()
    {
        OneBtn.SetActive(false);
        TwoBtnGroup.SetActive(true);

        gameObject.SetActive(true);

        Title.text = "요정 소환해제하기";
        Contents.text = "요정을 소환해제하면\n마을창고 스페셜탭으로 들어갑니다.";

        // Index 43 uses the first cash fairy sprite; every other index uses the second.
        if (Index == 43)
            Icon.sprite = ImageManager.getInstance().mCashFairyImage[0];
        else
            Icon.sprite = ImageManager.getInstance().mCashFairyImage[1];
    }

    void InitRemoveCostume()
    {
        OneBtn.SetActive(false);
        TwoBtnGroup.SetActive(true);

        gameObject.SetActive(true);

        Title.text = "코스튬 벗기기";
        Contents.text = "코스튬을 벗기면\n마을창고 스페셜탭으로 들어갑니다.";

        // Indexes 9, 10, 11 and 41 map to the four cash costume sprites in that order; any other
        // index falls back to the default costume slot icon.
        if (Index == 9)
            Icon.sprite = ImageManager.getInstance().mCashCostumeImage[0];
        else if (Index == 10)
            Icon.sprite = ImageManager.getInstance().mCashCostumeImage[1];
        else if (Index == 11)
            Icon.sprite = ImageManager.getInstance().mCashCostumeImage[2];
        else if (Index == 41)
            Icon.sprite = ImageManager.getInstance().mCashCostumeImage[3];
        else
            Icon.sprite = ImageManager.getInstance().mDefaultGearInventory[(int)ENUM.HUNTER_INVENTORY_INDEX.COSTUME];
    }

    void InitRand()
    {
        OneBtn.SetActive(true);
        TwoBtnGroup.SetActive(false);

        Title.text = DataManager.getInstance().mAdminShopData[Index].name + " 뽑기";

        // The particle and reward objects are hidden before activation so the reveal coroutine can
        // show them after its delays.
        Open.gameObject.SetActive(false);
        Item.SetActive(false);

        Contents.text = "제발! 좋은거나와랏!!";

        gameObject.SetActive(true);

        // Index 35 rolls 0-99: below 5 (5%) gives item 17, 5-29 (25%) gives item 16, and the
        // remaining 70% gives item 15. The item is added before the animation starts.
        if (Index == 35)
        {
            ObscuredInt tmp;
            ObscuredInt rand = Random.Range(0, 100);

            if (rand < 5)
                tmp = 17;
            else if (rand < 30)
                tmp = 16;
            else
                tmp = 15;

            GameManager.getInstance().mShopPop.AddShopItem(tmp, 0, 1, false);

            StartCoroutine(ActionRoutine(tmp));
        }
        else if (Index == 36)
        {
            ObscuredInt rand1 = Random.Range(0, 100);
            ObscuredInt rand2 = Random.Range(0, 100);
            ObscuredInt amt = 1; // 수령량
            ObscuredInt type = 0; // 수령타입
            // A first roll below 20 (20%) pays gems: 20 when the second roll is below 5, 10 for
            // 5-19, else 5. Otherwise the payout is gold.
            if (rand1 < 20)
            {
                type = 1;

                if (rand2 < 5)
                    amt = 20;
                else if (rand2 < 20)
                    amt = 10;
                else
                    amt = 5;

                GameManager.getInstance().CashPlus(amt);
            }
            else
            {
                type = 0;
                ObscuredInt grade = 0;

                // Scans from the end for the last true entry, which gives the highest reached
                // stage grade; if no entry is true, grade stays 0.
                for (int i = GameManager.getInstance().mUserData.mMaxStageLevel.Length - 1; i >= 0; i--)
                {
                    if (GameManager.getInstance().mUserData.mMaxStageLevel[i])
                    {
                        grade = i;
                        break;
                    }
                }

                // The same 5/15/80 split as the gem branch picks the table; e.g. grade 2 with
                // rand2 = 12 pays randGold2[2] = 13500.
                if (rand2 < 5)
                    amt = randGold3[grade];
                else if (rand2 < 20)
                    amt = randGold2[grade];
                else
                    amt = randGold1[grade];

                GameManager.getInstance().GoldPlus(amt);
            }


            StartCoroutine(ActionRoutine2(type, amt));
        }
        else
        {
            // Any other index rolls 0-99: below 5 gives item 24, 5-9 item 26, 10-39 item 38, 40-69
            // item 39, and 70-99 item 40.
            ObscuredInt tmp;
            ObscuredInt rand = Random.Range(0, 100);

            if (rand < 5)
                tmp = 24;
            else if (rand < 10)
                tmp = 26;
            else if (rand < 40)
                tmp = 38;
            else if (rand < 70)
                tmp = 39;
            else
                tmp = 40;

            GameManager.getInstance().mShopPop.AddShopItem(tmp, 0, 1, false);

            StartCoroutine(ActionRoutine(tmp));
        }
    }

    /// <summary>
    /// Waits 0.75 s, starts the burst and sound, then after 0.2 s more shows the drawn item's
    /// sprite and name. If the popup is closed during the waits, Unity stops the coroutine, so only
    /// the reveal is skipped; the reward was already granted.
    /// </summary>
    IEnumerator ActionRoutine(ObscuredInt index)
    {
        yield return new WaitForSeconds(0.75f);
        Open.gameObject.SetActive(true);
        Open.Play();

        SoundManager.getInstance().PlayUIClip(ConstantData.ELEMENTAL_TOUCH_SOUND);
        yield return new WaitForSeconds(0.2f);
        Icon.sprite = ImageManager.getInstance().mShopItemImage[index];
        Item.SetActive(true);
        Contents.text = DataManager.getInstance().mAdminShopData[index].name + "(을)를 뽑았다!";
    }

    /// <summary>
    /// Same timing as ActionRoutine but without the sound. Type 1 shows the gem sprite and count;
    /// any other type shows the gold sprite.
    /// </summary>
    IEnumerator ActionRoutine2(ObscuredInt type, ObscuredInt count)
    {
        yield return new WaitForSeconds(0.75f);
        Open.gameObject.SetActive(true);
        Open.Play();

        yield return new WaitForSeconds(0.2f);
        if (type == 1)
        {
            Icon.sprite = ImageManager.getInstance().mGemImage;
            Contents.text = string.Format("{0:#,##0}", count) + "보석를 뽑았다!";
        }
        else
        {
            Icon.sprite = ImageManager.getInstance().mGoldImage;
            Contents.text = string.Format("{0:#,##0}", count) + "골드를 뽑았다!";
        }

        Item.SetActive(true);
    }
}
