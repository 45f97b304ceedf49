/*
 * Shows a detail popup for one hunter, which is either an active hunter (type 0) or a waiting
 * hunter (type 1). Every read goes through getHunterData and getStatusData, and both pick their
 * source dictionary from mStringIndex and type. PopupShow sets that pair, fills the whole panel
 * once through Init, and then starts HpAutoUpdate. That coroutine rewrites the current HP, hunger,
 * feel, tire, experience and level text every 0.2 seconds until PopupClose or OutHunterClick stops
 * it. Inventory rows are pooled objects that are reused across Init calls, and the click handlers
 * open related popups, passing a wait flag taken from type.
 */
using UnityEngine;
using UnityEngine.UI;
using CodeStage.AntiCheat.ObscuredTypes;
using System.Collections.Generic;
using System.Text;
using System.Linq;
using System.Collections;

/// <summary>
/// MonoBehaviour whose UI references are wired in the Inspector. Its only per-hunter state is
/// mStringIndex, type, the cached waiting StatusData, the running coroutine handle, the current tab
/// and the two lists of pooled rows.
/// </summary>
public class HunterDetailPop : MonoBehaviour {
    /// <summary>
    /// Key of the shown hunter in the hunter dictionaries. PopupShow sets it, and every getter and
    /// click handler reads it.
    /// </summary>
    public string mStringIndex;
    /// <summary>
    /// 0 reads the active hunter maps and 1 reads the waiting hunter maps. PopupShow sets it from
    /// waitYn, and it also becomes the wait flag (type != 0) passed to the sub-popups.
    /// </summary>
    public int type;

    /// <summary>
    /// Container for the pooled DetailInventoryList rows. Init hides it when no item has a positive
    /// count.
    /// </summary>
    public GameObject parent;
    /// <summary>
    /// Container for the pooled DetailConsumList rows. Init hides it when no consumable has a
    /// positive count.
    /// </summary>
    public GameObject consumParent;

    /// <summary>
    /// Item rows currently on screen. The next Init reuses them in order before it takes new ones
    /// from the pool.
    /// </summary>
    List<DetailInventoryList> mOrderItemList = new List<DetailInventoryList>();
    /// <summary>
    /// Consumable rows currently on screen. They are reused the same way as mOrderItemList.
    /// </summary>
    List<DetailConsumList> mOrderConsumList = new List<DetailConsumList>();

    //UI
    public GameObject[] weaponRating;
    public GameObject[] neckRating;
    public GameObject[] ringRating;
    public GameObject[] helmatRating;
    public GameObject[] armorRating;
    public GameObject[] gloveRating;
    public GameObject[] bootsRating;
    /// <summary>
    /// Jagged array rebuilt in each Init from the seven per-slot arrays. The first index is a gear
    /// slot (gear.Value.index) and the second is a star position.
    /// </summary>
    public GameObject[][] gearRating;
    /// <summary>
    /// Indexed by ENUM.HUNTER_DETAIL_TAB. TabAction keeps exactly one entry active for indexes 0 to
    /// 2.
    /// </summary>
    public GameObject[] tabGroup;
    /// <summary>
    /// Shown for active hunters, while TwoBtnGroup is shown for waiting hunters.
    /// </summary>
    public GameObject OneBtnGroup;
    public GameObject TwoBtnGroup;

    /// <summary>
    /// Visible only for an active hunter whose revive count is above zero.
    /// </summary>
    public GameObject ReviveResetBtn;
    public Text reviveResetItemCount;


    // text
    public Text title;
    public Text subTitle;
    public Text levelJob;
    public Text exp;
    public Text money;
    public Text hp;
    public Text hungry;
    public Text feel;
    public Text tire;
    public Text dps;
    public Text damage;
    public Text armor;
    public Text critical;
    public Text attackSpeed;
    public Text dodge;
    public Text consumeCountText;
    public Text inventoryCountText;
    public Text NotInventory;
    public Text CostumeLevel;
    public Text FairyLevel;
    public Image characterBodyImage;
    public Image characterCoostumeImage;
    public Image characterHatImage;
    public Outline subTitleOutline;

    public Image hpImage;
    public Image hungryImage;
    public Image feelImage;
    public Image tireImage;
    public Image expImage;
    public Image CostumeImage;
    public Image FairyImage;

    //skill & revive
    public Text[] skillTitle;
    public Text[] skillDesc;
    public Text[] inventoryLevel;
    public Text[] reviveTitle;
    public Text[] reviveDesc;
    public Text[] tabText;
    public Image[] skillIcon;
    public Image[] reviveIcon;
    public Image[] inventoryImage;
    public Image[] inventoryBgImage;
    public Image[] tabImage;
    public Image[] reviveObj;

    /// <summary>
    /// Per-slot frame tint. Init resets every frame to a default color and then recolors the
    /// equipped slots by gear quality.
    /// </summary>
    public Image[] GearBorder;

    /// <summary>
    /// Handle returned by StartCoroutine in PopupShow, kept so that closing can stop the refresh
    /// loop.
    /// </summary>
    Coroutine autoHp;
    /// <summary>
    /// Lazily built stats for a waiting hunter. PopupShow clears it so that a new hunter never
    /// reuses the previous hunter's stats.
    /// </summary>
    StatusData WaitHunterStatusData;

    /// <summary>
    /// Looks up mStringIndex in the active or waiting dictionary, chosen by type. No result is
    /// cached, so each call sees the latest entry.
    /// </summary>
    public HunterData getHunterData()
    {
        if (type == 0)
        {
            return GameManager.getInstance().mHunterData.data[mStringIndex];
        }
        else
        {
            return GameManager.getInstance().mHunterWaitData.data[mStringIndex];
        }
    }

    /// <summary>
    /// Active hunters share the GameManager's StatusData entry. Waiting hunters get a private
    /// StatusData that is built on first use and kept until the next PopupShow.
    /// </summary>
    public StatusData getStatusData()
    {
        if (type == 0)
        {
            return GameManager.getInstance().mStatusData[mStringIndex];
        }
        else
        {
            if (WaitHunterStatusData == null)
            {
                WaitHunterStatusData = new StatusData();
                // Built from the hunter's numeric index with the second argument true. The stat
                // values then come from that StatusData.
                WaitHunterStatusData.Init(getHunterData().index.ToString(), true);

                // Seeds the waiting hunter's current HP from its calculated max HP, and its
                // current feel, tire and hunger from their max values. This writes into the shared
                // wait data, so the bars start full, and it happens once per PopupShow.
                GameManager.getInstance().mHunterWaitData.data[mStringIndex].nowHp = WaitHunterStatusData.CalcHp;
                GameManager.getInstance().mHunterWaitData.data[mStringIndex].nowFeel = GameManager.getInstance().mHunterWaitData.data[mStringIndex].feel;
                GameManager.getInstance().mHunterWaitData.data[mStringIndex].nowTire = GameManager.getInstance().mHunterWaitData.data[mStringIndex].tire;
                GameManager.getInstance().mHunterWaitData.data[mStringIndex].nowHungry = GameManager.getInstance().mHunterWaitData.data[mStringIndex].hungry;
            }

            return WaitHunterStatusData;
        }
    }

    /// <summary>
    /// Plays the click sound, stops the refresh loop and hides the popup, leaving the pooled rows
    /// in place for the next Init.
    /// </summary>
    public void PopupClose()
    {
        GameManager.getInstance().UiClickSoundPlay();
        StopCoroutine(autoHp);
        gameObject.SetActive(false);
    }

    /// <summary>
    /// Order matters here. mStringIndex and type must be set before Init because every getter reads
    /// them. The object is activated first because Unity cannot start a coroutine on an inactive
    /// GameObject.
    /// </summary>
    public void PopupShow(string index, bool waitYn = false)
    {
        mStringIndex = index;
        gameObject.SetActive(true);
        // Clearing the cache makes getStatusData rebuild stats for this hunter when it is a
        // waiting one.
        WaitHunterStatusData = null;

        if (waitYn == false)
        {
            type = 0;
            OneBtnGroup.SetActive(true);
            TwoBtnGroup.SetActive(false);
        }
        else
        {
            type = 1;
            OneBtnGroup.SetActive(false);
            TwoBtnGroup.SetActive(true);
        }

        // Passing false makes Init open the status tab instead of restoring the previous tab.
        Init(false);
        autoHp = StartCoroutine(HpAutoUpdate());
    }

    /// <summary>
    /// Builds the "/max" suffix for each bar once, so the max values are fixed for the life of the
    /// coroutine. The loop then refreshes only the current values. Example: nowHp 120, CalcHp 300
    /// and a GOLD HP rank give "120/&lt;color='#FE9A2E'&gt;300&lt;/color&gt;" and a fill of 0.4.
    /// </summary>
    IEnumerator HpAutoUpdate()
    {
        // The suffix starts with the slash, so the current value only needs to be prepended to it
        // in the loop.
        StringBuilder sbHp = new StringBuilder("/<color='");
        if (getHunterData().rankHp == HUNTER_RANKING_TYPE.GOLD)
        {
            sbHp.Append("#FE9A2E");
        }
        else if (getHunterData().rankHp == HUNTER_RANKING_TYPE.DIA)
        {
            sbHp.Append("#58D3F7");
        }
        else
        {
            sbHp.Append("#FFFFFF");
        }
        sbHp.Append("'>");
        // Max HP comes from StatusData, while the other three maximums come straight from
        // HunterData.
        sbHp.Append((int)getStatusData().CalcHp);
        sbHp.Append("</color>");

        StringBuilder sbHungry = new StringBuilder("/<color='");
        if (getHunterData().rankHungry == HUNTER_RANKING_TYPE.GOLD)
        {
            sbHungry.Append("#FE9A2E");
        }
        else if (getHunterData().rankHungry == HUNTER_RANKING_TYPE.DIA)
        {
            sbHungry.Append("#58D3F7");
        }
        else
        {
            sbHungry.Append("#FFFFFF");
        }
        sbHungry.Append("'>");
        sbHungry.Append(((int)getHunterData().hungry).ToString());
        sbHungry.Append("</color>");

        StringBuilder sbFeel = new StringBuilder("/<color='");
        if (getHunterData().rankFeel == HUNTER_RANKING_TYPE.GOLD)
        {
            sbFeel.Append("#FE9A2E");
        }
        else if (getHunterData().rankFeel == HUNTER_RANKING_TYPE.DIA)
        {
            sbFeel.Append("#58D3F7");
        }
        else
        {
            sbFeel.Append("#FFFFFF");
        }
        sbFeel.Append("'>");
        sbFeel.Append(((int)getHunterData().feel).ToString());
        sbFeel.Append("</color>");

        StringBuilder sbTire = new StringBuilder("/<color='");
        if (getHunterData().rankTire == HUNTER_RANKING_TYPE.GOLD)
        {
            sbTire.Append("#FE9A2E");
        }
        else if (getHunterData().rankTire == HUNTER_RANKING_TYPE.DIA)
        {
            sbTire.Append("#58D3F7");
        }
        else
        {
            sbTire.Append("#FFFFFF");
        }
        sbTire.Append("'>");
        sbTire.Append(((int)getHunterData().tire).ToString());
        sbTire.Append("</color>");

        // Runs until StopCoroutine is called on autoHp. Each pass re-reads the current values,
        // which the game changes while the popup is open.
        while (true)
        {
            // nowHp is printed without an int cast, unlike hunger, feel and tire, which are
            // truncated.
            StringBuilder sbText = new StringBuilder(getHunterData().nowHp.ToString());
            sbText.Append(sbHp);
            hp.text = sbText.ToString();

            sbText = new StringBuilder(((int)getHunterData().nowHungry).ToString());
            sbText.Append(sbHungry);
            hungry.text = sbText.ToString();

            sbText = new StringBuilder(((int)getHunterData().nowFeel).ToString());
            sbText.Append(sbFeel);
            feel.text = sbText.ToString();

            sbText = new StringBuilder(((int)getHunterData().nowTire).ToString());
            sbText.Append(sbTire);
            tire.text = sbText.ToString();

            // Both operands are truncated to int before the float division. Example: nowHp 120.7
            // and CalcHp 300.9 become 120/300 = 0.4.
            hpImage.fillAmount = (float)(int)getHunterData().nowHp / (float)(int)getStatusData().CalcHp;
            hungryImage.fillAmount = (float)getHunterData().nowHungry / (float)getHunterData().hungry;
            feelImage.fillAmount = (float)getHunterData().nowFeel / (float)getHunterData().feel;
            tireImage.fillAmount = (float)getHunterData().nowTire / (float)getHunterData().tire;

            // At the level cap the label becomes the MAX text and the bar is full, so no required
            // experience is looked up.
            if (getHunterData().level == ConstantData.HUNTER_MAX_LEVEL)
            {
                exp.text = "경험치 MAX";
                expImage.fillAmount = 1f;
            }
            else
            {
                // The required experience depends on both revive count and level. Example: exp
                // 1500 with needExp 6000 shows "1,500/6,000" and a fill of 0.25.
                float needExp = GameManager.getInstance().GetNeedExp(getHunterData().revive, getHunterData().level);
                float exped = getHunterData().exp;
                StringBuilder stringBuilder = new StringBuilder("경험치 ");
                stringBuilder.Append(string.Format("{0:#,##0}/{1:#,##0}", exped, needExp));
                exp.text = stringBuilder.ToString();
                expImage.fillAmount = exped / needExp;
            }
            // Level is stored zero-based and shown one-based, so level 0 displays as "Lv.1".
            levelJob.text = "Lv." + (getHunterData().level+1) + " " + GameManager.getInstance().GetHunterJobColor(getHunterData().job);

            // Sets the 0.2 second refresh interval.
            yield return new WaitForSeconds(0.2f);
        }
    }


    /// <summary>
    /// Rebuilds every static part of the panel: gear, portrait, title, stats, skills, revive
    /// properties and inventory rows. With currentReset true it reopens CurrentTab, and otherwise
    /// it opens tab 0.
    /// </summary>
    public void Init(bool currentReset)
    {
        // Rebuilt on every call from the seven Inspector arrays, in slot order weapon, neck, ring,
        // helmet, armor, glove, boots.
        gearRating = new GameObject[][] {
            weaponRating, neckRating, ringRating,
            helmatRating, armorRating, gloveRating,
            bootsRating
        };

        if (type == 0)
        {
            // The reset cost is revive × 10. For example, revive 3 shows 30 as the consumed count,
            // and revive 0 hides the button.
            int cost = getHunterData().revive * 10;
            if (cost > 0)
            {
                reviveResetItemCount.text = cost + "개 소모";
                ReviveResetBtn.SetActive(true);
            }
            else
            {
                ReviveResetBtn.SetActive(false);
            }
        }
        else
        {
            ReviveResetBtn.SetActive(false);
        }


        // Turns off every star before the gear loop lights the equipped ones. Without this, stars
        // from a previously shown hunter would stay lit.
        for (int i = 0; i < gearRating.Length; i++)
        {
            for (int x = 0; x <  gearRating[i].Length; x++)
            {
                gearRating[i][x].SetActive(false);
            }
        }

        for(int i = 0; i < GearBorder.Length; i++)
        {
            GearBorder[i].color = ConvertUtility.convertColor("FDF5E6", 255);
        }

        // First sets every revive marker to image 1. The loop below then switches the first revive
        // markers to image 0, so revive 2 marks slots 0 and 1. revive must not exceed
        // reviveObj.Length.
        for (int i = 0; i < reviveObj.Length; i++)
        {
            reviveObj[i].sprite = ImageManager.getInstance().mReviveImage[1];
        }

        for (int i = 0; i < inventoryLevel.Length; i++)
        {
            inventoryLevel[i].text = string.Empty;
        }

        for (int i = 0; i < inventoryImage.Length; i++)
        {
            // Each slot uses the default sprite at the same index, so mDefaultGearInventory needs
            // at least inventoryImage.Length entries.
            inventoryImage[i].sprite = ImageManager.getInstance().mDefaultGearInventory[i];
        }

        for (int i = 0; i < inventoryBgImage.Length; i++)
        {
            inventoryBgImage[i].gameObject.SetActive(false);
        }

        for (int i = 0; i < skillTitle.Length; i++)
        {
            skillTitle[i].text = string.Empty;
        }

        for (int i = 0; i < skillDesc.Length; i++)
        {
            // Every description starts as the placeholder text, and the skill section below
            // overwrites slots 0 and 1.
            skillDesc[i].text = "없음";
        }
        
        for(int i = 0; i < skillIcon.Length; i++)
        {
            // Icons depend only on the job and the slot position, so they are shown whether or not
            // the skill has been learned.
            skillIcon[i].sprite = GameManager.getInstance().GetHunterSkillIcon(getHunterData().job, i);
        }

        for (int i = 0; i < getHunterData().revive; i++)
        {
            reviveObj[i].sprite = ImageManager.getInstance().mReviveImage[0];
        }

        // Costume indexes 9, 10, 11 and 41 map to cash costume sprites 0 to 3. Any other index,
        // including 0, shows the default costume slot sprite.
        if (getHunterData().costumeIndex != 0)
        {
            if (getHunterData().costumeIndex == 9)
            {
                CostumeImage.sprite = ImageManager.getInstance().mCashCostumeImage[0];
            }
            else if (getHunterData().costumeIndex == 10)
            {
                CostumeImage.sprite = ImageManager.getInstance().mCashCostumeImage[1];
            }
            else if (getHunterData().costumeIndex == 11)
            {
                CostumeImage.sprite = ImageManager.getInstance().mCashCostumeImage[2];
            }
            else if (getHunterData().costumeIndex == 41)
            {
                CostumeImage.sprite = ImageManager.getInstance().mCashCostumeImage[3];
            }
            else
            {
                CostumeImage.sprite = ImageManager.getInstance().mDefaultGearInventory[(int)ENUM.HUNTER_INVENTORY_INDEX.COSTUME];
            }
        }
        else
        {
            CostumeImage.sprite = ImageManager.getInstance().mDefaultGearInventory[(int)ENUM.HUNTER_INVENTORY_INDEX.COSTUME];
        }

        // Fairy index 43 maps to cash sprite 0 and 45 maps to cash sprite 1. Index 0 shows the
        // default fairy slot sprite.
        if (getHunterData().fairyIndex != 0)
        {
            if (getHunterData().fairyIndex == 43)
            {
                FairyImage.sprite = ImageManager.getInstance().mCashFairyImage[0];
            }
            else if (getHunterData().fairyIndex == 45)
            {
                FairyImage.sprite = ImageManager.getInstance().mCashFairyImage[1];
            }
        }
        else
        {
            FairyImage.sprite = ImageManager.getInstance().mDefaultGearInventory[(int)ENUM.HUNTER_INVENTORY_INDEX.FAIRY];
        }

        // For each equipped gear, gear.Value.index is the slot index into every per-slot array. A
        // rating of r lights r+1 stars, so rating 2 lights stars 0, 1 and 2, and that slot's
        // rating array needs at least r+1 entries.
        foreach (var gear in getHunterData().gearInventory)
        {
            inventoryLevel[gear.Value.index].text = GameManager.getInstance().LevelChangeString((int)gear.Value.level);
            inventoryImage[gear.Value.index].sprite = GameManager.getInstance().GetGearImage(gear.Value.index, gear.Value.gearIndex, gear.Value.level);
            inventoryBgImage[gear.Value.index].gameObject.SetActive(true);
            // The background effect sprite is chosen by the gear's group, and the frame color by
            // its quality.
            inventoryBgImage[gear.Value.index].sprite = ImageManager.getInstance().mGearEffectImage[gear.Value.group];
            GearBorder[gear.Value.index].color = ConvertUtility.convertColor(GameManager.getInstance().GetGearQualityColor(gear.Value.quality), 255);
            for (int j = 0; j < gear.Value.rating + 1; j++)
            {
                gearRating[gear.Value.index][j].SetActive(true);
            }
        }

        // The wait flag passed to the thumbnail is false for active hunters and true for waiting
        // hunters, matching type.
        if (type == 0)
        {
            HunterManager.getInstance().setHunterCostumeThumb(characterBodyImage, characterCoostumeImage, characterHatImage, mStringIndex, false);
        }
        else
        {
            HunterManager.getInstance().setHunterCostumeThumb(characterBodyImage, characterCoostumeImage, characterHatImage, mStringIndex, true);
        }

        // The personality title from admin data is prefixed to the hunter's own title.
        title.text = DataManager.getInstance().mAdminPersonality[getHunterData().personality].title + " " + getHunterData().title;
        // The total rank drives the subtitle text, its color and its outline color together.
        subTitle.text = GameManager.getInstance().GetHunterRatingFullName(getHunterData().rankTotal);
        subTitle.color = GameManager.getInstance().GetHunterRatingColor(getHunterData().rankTotal);
        subTitleOutline.effectColor = GameManager.getInstance().GetHunterRatingOutlineColor(getHunterData().rankTotal);
        levelJob.text = "Lv." + (getHunterData().level+1) + " " + GameManager.getInstance().GetHunterJobColor(getHunterData().job);
        money.text = string.Format("{0:#,##0}", getHunterData().money);

        if (getHunterData().level == ConstantData.HUNTER_MAX_LEVEL)
        {
            exp.text = "경험치 MAX";
            expImage.fillAmount = 1f;
        }
        else
        {
            float needExp = GameManager.getInstance().GetNeedExp(getHunterData().revive, getHunterData().level);
            float exped = getHunterData().exp;
            StringBuilder stringBuilder = new StringBuilder("경험치 ");
            stringBuilder.Append(string.Format("{0:#,##0}/{1:#,##0}", exped, needExp));
            exp.text = stringBuilder.ToString();
            expImage.fillAmount = exped / needExp;
        }
        dps.text = getStatusData().GetDps().ToString("#,#.##");
        // Each combat stat is wrapped in a color tag chosen by its own rank. GOLD and DIA have
        // their own colors, and every other rank is grey, unlike the white used for the bar
        // suffixes in HpAutoUpdate.
        string text = "<color='";
        if (getHunterData().rankDamage == HUNTER_RANKING_TYPE.GOLD)
        {
            text += "#FE9A2E";
        }
        else if (getHunterData().rankDamage == HUNTER_RANKING_TYPE.DIA)
        {
            text += "#58D3F7";
        }
        else
        {
            text += "#BDBDBD";
        }
        text = text + "'>" + string.Format("{0:#,##0}", getStatusData().CalcDamage) + "</color>";
        damage.text = text;
        text = "<color='";
        if (getHunterData().rankArmor == HUNTER_RANKING_TYPE.GOLD)
        {
            text += "#FE9A2E";
        }
        else if (getHunterData().rankArmor == HUNTER_RANKING_TYPE.DIA)
        {
            text += "#58D3F7";
        }
        else
        {
            text += "#BDBDBD";
        }
        text = text + "'>" + string.Format("{0:#,##0}", getStatusData().CalcArmor) + "</color>";
        armor.text = text;
        text = "<color='";
        if (getHunterData().rankCritical == HUNTER_RANKING_TYPE.GOLD)
        {
            text += "#FE9A2E";
        }
        else if (getHunterData().rankCritical == HUNTER_RANKING_TYPE.DIA)
        {
            text += "#58D3F7";
        }
        else
        {
            text += "#BDBDBD";
        }
        // Critical and dodge put the percent sign inside the color tag.
        text = text + "'>" + string.Format("{0:#,##0}", getStatusData().CalcCritical) + "%</color>";
        critical.text = text;
        text = "<color='";
        if (getHunterData().rankAttackSpeed == HUNTER_RANKING_TYPE.GOLD)
        {
            text += "#FE9A2E";
        }
        else if (getHunterData().rankAttackSpeed == HUNTER_RANKING_TYPE.DIA)
        {
            text += "#58D3F7";
        }
        else
        {
            text += "#BDBDBD";
        }
        // Attack speed uses two fixed decimals, while the other stats are whole numbers with
        // thousands separators.
        text = text + "'>" + string.Format("{0:F2}", getStatusData().CalcAttackSpeed) + "</color>";
        attackSpeed.text = text;
        text = "<color='";
        if (getHunterData().rankDodge == HUNTER_RANKING_TYPE.GOLD)
        {
            text += "#FE9A2E";
        }
        else if (getHunterData().rankDodge == HUNTER_RANKING_TYPE.DIA)
        {
            text += "#58D3F7";
        }
        else
        {
            text += "#BDBDBD";
        }
        text = text + "'>" + string.Format("{0:#,##0}", getStatusData().CalcDodge) + "%</color>";
        dodge.text = text;        
        // These are the same truncated ratios that HpAutoUpdate computes each tick.
        hpImage.fillAmount = (float)(int)getHunterData().nowHp / (float)(int)getStatusData().CalcHp;
        hungryImage.fillAmount = (float)getHunterData().nowHungry / (float)getHunterData().hungry;
        feelImage.fillAmount = (float)getHunterData().nowFeel / (float)getHunterData().feel;
        tireImage.fillAmount = (float)getHunterData().nowTire / (float)getHunterData().tire;


        // The skill dictionary is keyed by the enum value as a string. Admin skill data holds two
        // entries per job: job*2 for FIRST and job*2+1 for END, so job 3 uses entries 6 and 7. A
        // level of 0 appends the red not-learned tag, and the description is shown either way.
        if (getHunterData().skill[((int)ENUM.HUNTER_SKILL_LEVEL.FIRST).ToString()].level > 0)
        {
            skillTitle[0].text = DataManager.getInstance().mAdminSkillData[getHunterData().job * 2].title + " (Lv." + getHunterData().skill[((int)ENUM.HUNTER_SKILL_LEVEL.FIRST).ToString()].level + ")";
            skillDesc[0].text = DataManager.getInstance().mAdminSkillData[getHunterData().job * 2].desc;
        }
        else
        {
            skillTitle[0].text = DataManager.getInstance().mAdminSkillData[getHunterData().job * 2].title + " <color=#FF5E5E>(미습득)</color>";
            skillDesc[0].text = DataManager.getInstance().mAdminSkillData[getHunterData().job * 2].desc;
        }

        if (getHunterData().skill[((int)ENUM.HUNTER_SKILL_LEVEL.END).ToString()].level > 0)
        {
            skillTitle[1].text = DataManager.getInstance().mAdminSkillData[getHunterData().job * 2 + 1].title + " (Lv." + getHunterData().skill[((int)ENUM.HUNTER_SKILL_LEVEL.END).ToString()].level + ")";
            skillDesc[1].text = DataManager.getInstance().mAdminSkillData[getHunterData().job * 2 + 1].desc;
        }
        else
        {
            skillTitle[1].text = DataManager.getInstance().mAdminSkillData[getHunterData().job * 2 + 1].title + " <color=#FF5E5E>(미습득)</color>";
            skillDesc[1].text = DataManager.getInstance().mAdminSkillData[getHunterData().job * 2 + 1].desc;
        }

        // The four revive slots are fixed in the order QUICKEN, DOUBLEATTACK, CURSE, STONESKIN. A
        // level above 0 shows the level and a full-color icon, and 0 shows the not-learned tag and
        // an icon dimmed to 0.4 grey.
        if (getHunterData().reviveQuicken > 0)
        {
            reviveTitle[0].text = DataManager.getInstance().mAdminRevivePropertyData[(int)ENUM.HUNTER_REVIVE.QUICKEN].title + " (Lv." + getHunterData().reviveQuicken + ")";
            reviveDesc[0].text = DataManager.getInstance().mAdminRevivePropertyData[(int)ENUM.HUNTER_REVIVE.QUICKEN].desc;
            reviveIcon[0].color = new Color(1f, 1f, 1f);
        }
        else
        {
            reviveTitle[0].text = DataManager.getInstance().mAdminRevivePropertyData[(int)ENUM.HUNTER_REVIVE.QUICKEN].title + " <color=#FF5E5E>(미습득)</color>";
            reviveDesc[0].text = DataManager.getInstance().mAdminRevivePropertyData[(int)ENUM.HUNTER_REVIVE.QUICKEN].desc;
            reviveIcon[0].color = new Color(0.4f, 0.4f, 0.4f);
        }

        if (getHunterData().reviveDoubleAttack > 0)
        {
            reviveTitle[1].text = DataManager.getInstance().mAdminRevivePropertyData[(int)ENUM.HUNTER_REVIVE.DOUBLEATTACK].title + " (Lv." + getHunterData().reviveDoubleAttack + ")";
            reviveDesc[1].text = DataManager.getInstance().mAdminRevivePropertyData[(int)ENUM.HUNTER_REVIVE.DOUBLEATTACK].desc;
            reviveIcon[1].color = new Color(1f, 1f, 1f);
        }
        else
        {
            reviveTitle[1].text = DataManager.getInstance().mAdminRevivePropertyData[(int)ENUM.HUNTER_REVIVE.DOUBLEATTACK].title + " <color=#FF5E5E>(미습득)</color>";
            reviveDesc[1].text = DataManager.getInstance().mAdminRevivePropertyData[(int)ENUM.HUNTER_REVIVE.DOUBLEATTACK].desc;
            reviveIcon[1].color = new Color(0.4f, 0.4f, 0.4f);
        }

        if (getHunterData().reviveCurse > 0)
        {
            reviveTitle[2].text = DataManager.getInstance().mAdminRevivePropertyData[(int)ENUM.HUNTER_REVIVE.CURSE].title + " (Lv." + getHunterData().reviveCurse + ")";
            reviveDesc[2].text = DataManager.getInstance().mAdminRevivePropertyData[(int)ENUM.HUNTER_REVIVE.CURSE].desc;
            reviveIcon[2].color = new Color(1f, 1f, 1f);
        }
        else
        {
            reviveTitle[2].text = DataManager.getInstance().mAdminRevivePropertyData[(int)ENUM.HUNTER_REVIVE.CURSE].title + " <color=#FF5E5E>(미습득)</color>";
            reviveDesc[2].text = DataManager.getInstance().mAdminRevivePropertyData[(int)ENUM.HUNTER_REVIVE.CURSE].desc;
            reviveIcon[2].color = new Color(0.4f, 0.4f, 0.4f);
        }

        if (getHunterData().reviveStoneSkin > 0)
        {
            reviveTitle[3].text = DataManager.getInstance().mAdminRevivePropertyData[(int)ENUM.HUNTER_REVIVE.STONESKIN].title + " (Lv." + getHunterData().reviveStoneSkin + ")";
            reviveDesc[3].text = DataManager.getInstance().mAdminRevivePropertyData[(int)ENUM.HUNTER_REVIVE.STONESKIN].desc;
            reviveIcon[3].color = new Color(1f, 1f, 1f);
        }
        else
        {
            reviveTitle[3].text = DataManager.getInstance().mAdminRevivePropertyData[(int)ENUM.HUNTER_REVIVE.STONESKIN].title + " <color=#FF5E5E>(미습득)</color>";
            reviveDesc[3].text = DataManager.getInstance().mAdminRevivePropertyData[(int)ENUM.HUNTER_REVIVE.STONESKIN].desc;
            reviveIcon[3].color = new Color(0.4f, 0.4f, 0.4f);
        }

        // Row reuse works by copying last call's rows into inventoryOrder and clearing
        // mOrderItemList. Each item with a positive count then takes the first leftover row or a
        // new pooled row under parent, and leftovers are returned to the pool. Example: 5 old rows
        // and 3 items reuse 3 rows and return 2.
        DetailInventoryList inventoryItem;
        int inventoryCount = 0;
        var inventoryOrder = new List<DetailInventoryList>(mOrderItemList);
        mOrderItemList.Clear();
        foreach (var item in getHunterData().itemInventory)
        {
            // Entries with a zero count get no row and are not counted.
            if ((int)item.Value.count > 0)
            {
                if (inventoryOrder.Count > 0)
                {
                    inventoryItem = inventoryOrder[0];
                    inventoryOrder.RemoveAt(0);
                }
                else
                {
                    // Pooled instances are created under parent, so reused and new rows share the
                    // same container.
                    inventoryItem = PoolingSystem.Instance.InstantiateAPSList(ConstantData.INVENTORY_DETAIL_LIST_NAME, parent).GetComponent<DetailInventoryList>();
                }

                inventoryItem.index = item.Value.index;
                inventoryItem.count.text = string.Format("{0:#,##0}", item.Value.count);
                inventoryItem.icon.sprite = GameManager.getInstance().GetMetImage(item.Value.index);
                mOrderItemList.Add(inventoryItem);
                inventoryCount++;
            }
        }

        // Rows not claimed in this pass go back to the pool under the same list name they were
        // created with.
        for(int i = 0; i < inventoryOrder.Count; i++)
        {
            PoolingSystem.Instance.DestroyList(inventoryOrder[i].gameObject, ConstantData.INVENTORY_DETAIL_LIST_NAME);
        }
        inventoryOrder.Clear();

        DetailConsumList consumItem;
        int consumCount = 0;
        var consumOrder = new List<DetailConsumList>(mOrderConsumList);
        mOrderConsumList.Clear();
        // Consumables are nested per category. Within each category, entries are ordered by level
        // from high to low before they use the same row reuse scheme.
        foreach (var cData in getHunterData().consumInventory)
        {
            foreach (var vData in cData.Value.data.OrderByDescending(x => (int)x.Value.level))
            {
                if ((int)vData.Value.count > 0)
                {
                    if (consumOrder.Count > 0)
                    {
                        consumItem = consumOrder[0];
                        consumOrder.RemoveAt(0);
                    }
                    else
                    {
                        consumItem = PoolingSystem.Instance.InstantiateAPSList(ConstantData.INVENTORY_CONSUM_LIST_NAME, consumParent).GetComponent<DetailConsumList>();
                    }

                    consumItem.index = vData.Value.index;
                    // The row receives the raw level value, while its level label is blanked.
                    consumItem.levelText = vData.Value.level;
                    consumItem.count.text = string.Format("{0:#,##0}", vData.Value.count);
                    consumItem.level.text = string.Empty;
                    consumItem.icon.sprite = GameManager.getInstance().GetConsumImage(vData.Value.index, vData.Value.level);
                    mOrderConsumList.Add(consumItem);
                    consumCount++;
                }
            }
        }

        for (int i = 0; i < consumOrder.Count; i++)
        {
            PoolingSystem.Instance.DestroyList(consumOrder[i].gameObject, ConstantData.INVENTORY_CONSUM_LIST_NAME);
        }
        consumOrder.Clear();

        // The empty-inventory message appears only when both counts are zero.
        if (inventoryCount + consumCount <= 0)
            NotInventory.gameObject.SetActive(true);
        else
            NotInventory.gameObject.SetActive(false);

        // The consumable header and its container are shown or hidden together based on
        // consumCount.
        if (consumCount > 0)
        {
            consumeCountText.gameObject.SetActive(true);
            consumParent.gameObject.SetActive(true);
        }
        else
        {
            consumeCountText.gameObject.SetActive(false);
            consumParent.gameObject.SetActive(false);
        }

        // The item header and its container are shown or hidden together based on inventoryCount.
        if (inventoryCount > 0)
        {
            inventoryCountText.gameObject.SetActive(true);
            parent.gameObject.SetActive(true);
        }
        else
        {
            inventoryCountText.gameObject.SetActive(false);
            parent.gameObject.SetActive(false);
        }
        // CurrentTab keeps the tab chosen before this Init, so a refresh with currentReset true
        // does not jump back to the status tab.
        if (currentReset == true)
        {
            TabAction(CurrentTab);
        }
        else
        {
            TabAction(0);
        }
    }

    /// <summary>
    /// Does nothing unless the hunter has an entry in mHunterCtrl, and otherwise leaves the reset
    /// itself to that controller.
    /// </summary>
    public void OnClickReviveReset()
    {
        if (GameManager.getInstance().mHunterCtrl.ContainsKey(mStringIndex))
        {
            GameManager.getInstance().mHunterCtrl[mStringIndex].ReviveReset();
        }
    }

    /// <summary>
    /// Written by every TabAction call and read back by Init(true).
    /// </summary>
    int CurrentTab;
    /// <summary>
    /// Indexes 0, 1 and 2 activate the status, skill and costume groups. The selected tab gets
    /// mHunterTab[0] and light text, and the others get mHunterTab[1] and dim text. Any other index
    /// only plays the sound and records CurrentTab. The click sound also plays when Init calls
    /// this.
    /// </summary>
    public void TabAction(int index)
    {
        GameManager.getInstance().UiClickSoundPlay();
        CurrentTab = index;
        if (index == 0)
        {
            tabGroup[(int)ENUM.HUNTER_DETAIL_TAB.STATUS].SetActive(true);
            tabGroup[(int)ENUM.HUNTER_DETAIL_TAB.SKILL].SetActive(false);
            tabGroup[(int)ENUM.HUNTER_DETAIL_TAB.COSTUME].SetActive(false);
            tabImage[(int)ENUM.HUNTER_DETAIL_TAB.STATUS].sprite = ImageManager.getInstance().mHunterTab[0];
            tabImage[(int)ENUM.HUNTER_DETAIL_TAB.SKILL].sprite = ImageManager.getInstance().mHunterTab[1];
            tabImage[(int)ENUM.HUNTER_DETAIL_TAB.COSTUME].sprite = ImageManager.getInstance().mHunterTab[1];
            tabText[(int)ENUM.HUNTER_DETAIL_TAB.STATUS].color = new Color32(255, 242, 208, 255);
            tabText[(int)ENUM.HUNTER_DETAIL_TAB.SKILL].color = new Color32(126, 119, 102, 255);
            tabText[(int)ENUM.HUNTER_DETAIL_TAB.COSTUME].color = new Color32(126, 119, 102, 255);
        }
        else if (index == 1)
        {
            tabGroup[(int)ENUM.HUNTER_DETAIL_TAB.STATUS].SetActive(false);
            tabGroup[(int)ENUM.HUNTER_DETAIL_TAB.SKILL].SetActive(true);
            tabGroup[(int)ENUM.HUNTER_DETAIL_TAB.COSTUME].SetActive(false);
            tabImage[(int)ENUM.HUNTER_DETAIL_TAB.STATUS].sprite = ImageManager.getInstance().mHunterTab[1];
            tabImage[(int)ENUM.HUNTER_DETAIL_TAB.SKILL].sprite = ImageManager.getInstance().mHunterTab[0];
            tabImage[(int)ENUM.HUNTER_DETAIL_TAB.COSTUME].sprite = ImageManager.getInstance().mHunterTab[1];
            tabText[(int)ENUM.HUNTER_DETAIL_TAB.STATUS].color = new Color32(126, 119, 102, 255);
            tabText[(int)ENUM.HUNTER_DETAIL_TAB.SKILL].color = new Color32(255, 242, 208, 255);
            tabText[(int)ENUM.HUNTER_DETAIL_TAB.COSTUME].color = new Color32(126, 119, 102, 255);
        }
        else if (index == 2)
        {
            tabGroup[(int)ENUM.HUNTER_DETAIL_TAB.STATUS].SetActive(false);
            tabGroup[(int)ENUM.HUNTER_DETAIL_TAB.SKILL].SetActive(false);
            tabGroup[(int)ENUM.HUNTER_DETAIL_TAB.COSTUME].SetActive(true);
            tabImage[(int)ENUM.HUNTER_DETAIL_TAB.STATUS].sprite = ImageManager.getInstance().mHunterTab[1];
            tabImage[(int)ENUM.HUNTER_DETAIL_TAB.SKILL].sprite = ImageManager.getInstance().mHunterTab[1];
            tabImage[(int)ENUM.HUNTER_DETAIL_TAB.COSTUME].sprite = ImageManager.getInstance().mHunterTab[0];
            tabText[(int)ENUM.HUNTER_DETAIL_TAB.STATUS].color = new Color32(126, 119, 102, 255);
            tabText[(int)ENUM.HUNTER_DETAIL_TAB.SKILL].color = new Color32(126, 119, 102, 255);
            tabText[(int)ENUM.HUNTER_DETAIL_TAB.COSTUME].color = new Color32(255, 242, 208, 255);
        }
    }

    /// <summary>
    /// Nothing happens without an equipped costume. When patternIdx is 2, a two-second toast is
    /// shown and the popup is not opened. Otherwise the shop popup opens in mode 1 with the costume
    /// index and the hunter's index string.
    /// </summary>
    public void ShowCostumePop()
    {
        GameManager.getInstance().UiClickSoundPlay();
        if (getHunterData().costumeIndex != 0)
        {
            if (getHunterData().patternIdx == 2)
            {
                GameManager.getInstance().mToastMsg.Show("지하던전 탐험 도중에는\n코스튬을 벗을 수 없습니다.", 2f);
                return;
            }

            GameManager.getInstance().mShopRandPop.PopupShow(1, getHunterData().costumeIndex, getHunterData().index.ToString());
        }
    }

    /// <summary>
    /// Same flow as ShowCostumePop, using the fairy index, its own toast text and shop popup mode
    /// 2.
    /// </summary>
    public void ShowFairyPop()
    {
        GameManager.getInstance().UiClickSoundPlay();
        if (getHunterData().fairyIndex != 0)
        {
            if (getHunterData().patternIdx == 2)
            {
                GameManager.getInstance().mToastMsg.Show("지하던전 탐험 도중에는\n요정을 소환해제할 수 없습니다.", 2f);
                return;
            }

            GameManager.getInstance().mShopRandPop.PopupShow(2, getHunterData().fairyIndex, getHunterData().index.ToString());
        }
    }

    /// <summary>
    /// The gear dictionary is keyed by the slot index as a string, so clicking an empty slot only
    /// plays the sound.
    /// </summary>
    public void GearInventoryClick(int index)
    {
        GameManager.getInstance().UiClickSoundPlay();
        if (getHunterData().gearInventory.ContainsKey(index.ToString()))
        {
            if (type == 0)
                GameManager.getInstance().mHunterGearDetailPop.PopupShow(mStringIndex, index, false);
            else
                GameManager.getInstance().mHunterGearDetailPop.PopupShow(mStringIndex, index, true);
        }
    }

    /// <summary>
    /// Always opens the skill popup for the clicked slot, passing true as the wait flag for a
    /// waiting hunter.
    /// </summary>
    public void SkillClick(int index)
    {
        GameManager.getInstance().UiClickSoundPlay();
        if (type == 0)
            GameManager.getInstance().mHunteSkillPop.PopupShow(mStringIndex, index, false);
        else
            GameManager.getInstance().mHunteSkillPop.PopupShow(mStringIndex, index, true);
    }

    /// <summary>
    /// Always opens the revive property popup for the clicked slot, passing true as the wait flag
    /// for a waiting hunter.
    /// </summary>
    public void RevivePropertyClick(int index)
    {
        GameManager.getInstance().UiClickSoundPlay();
        if (type == 0)
            GameManager.getInstance().mHunterRevivePropertyPop.PopupShow(mStringIndex, index, false);
        else
            GameManager.getInstance().mHunterRevivePropertyPop.PopupShow(mStringIndex, index, true);
    }


    /// <summary>
    /// Only acts for waiting hunters. The refresh loop is stopped first because it reads the entry
    /// through getHunterData every tick, and the entry is removed next. The waiting selection popup
    /// is refreshed only if it is active in the hierarchy.
    /// </summary>
    public void OutHunterClick()
    {
        GameManager.getInstance().UiClickSoundPlay();
        if (type == 1)
        {
            StopCoroutine(autoHp);
            if (GameManager.getInstance().mHunterWaitData.data.ContainsKey(mStringIndex))
            {
                GameManager.getInstance().mHunterWaitData.data.Remove(mStringIndex);
                if(GameManager.getInstance().mHunterWaitSelectPop.gameObject.activeInHierarchy)
                    GameManager.getInstance().mHunterWaitSelectPop.Init();
            }
            // PopupClose stops the same coroutine handle again, then plays the sound and hides the
            // popup.
            PopupClose();
        }
    }
}
