/*
 * Shows and applies four revive-property upgrades for one hunter, selected by the string key
 * passed to PopupShow. PopupShow stores that key, activates the popup and calls Init. Init reads
 * the hunter's revive levels and points through getHunterData. It fills each of the four list rows
 * with a title, description, icon and cost, and sets each row's possible flag. Study spends points
 * on the chosen row, raises that level, may complete a mission and counts an achievement, then
 * calls Init again so every row shows the new state. Row i is tied to property data entry i and
 * icon i throughout.
 */
using UnityEngine;
using UnityEngine.UI;

public class RevivePropertyStudyPop : MonoBehaviour
{
    /// <summary>
    /// Init writes rows 0 to 3 without checking the array length, so at least four rows must be
    /// assigned.
    /// </summary>
    public RevivePropertyStudyList[] mRevivePropertyStudyList;
    public Text reviveText;
    public Image characterBodyImage, characterCoostumeImage, characterHatImage, npcImage;

    /// <summary>
    /// This is the key into the hunter data, hunter control and status dictionaries. Only PopupShow
    /// sets it, so Init and Study need PopupShow to have run first.
    /// </summary>
    private string mStringIndex;

    /// <summary>
    /// Looks the hunter up again on every call instead of caching it, so Init and Study read the
    /// current values. mStringIndex must be a key of the hunter data.
    /// </summary>
    public HunterData getHunterData()
    {
        return GameManager.getInstance().mHunterData.data[mStringIndex];
    }

    /// <summary>
    /// Plays the click sound, ends speech on the hunter control stored under the same key, then
    /// hides the popup.
    /// </summary>
    public void PopupClose()
    {
        GameManager.getInstance().UiClickSoundPlay();
        GameManager.getInstance().mHunterCtrl[mStringIndex].SpeakEnd();
        this.gameObject.SetActive(false);
    }

    public void PopupShow(string index)
    {
        GameManager.getInstance().UiClickSoundPlay();
        // The key must be stored before Init runs, because every lookup in Init goes through it.
        mStringIndex = index;
        this.gameObject.SetActive(true);
        Init();
    }

    public void Init()
    {
        // Formats revive points with group separators; for example, 12345 shows as 12,345 under a
        // culture that groups with commas.
        reviveText.text = (string.Format("{0:#,##0}", getHunterData().revivePoint));
        // The first NPC sprite is used for a male hero, and the second for any other hero type.
        if(GameManager.getInstance().mUserData.heroType == E_HERO_GENDER.MEN)
        {
            npcImage.sprite = ImageManager.getInstance().mSkillNpcImage[0];
        }
        else
        {
            npcImage.sprite = ImageManager.getInstance().mSkillNpcImage[1];
        }
        HunterManager.getInstance().setHunterCostumeThumb(characterBodyImage, characterCoostumeImage, characterHatImage, mStringIndex, false);

        // Each of the four description blocks follows the same pattern. Levels below 5 show the
        // values for the current level, and a level of 5 or more shows a fixed message instead.
        // This cap of 5 is separate from maxLevel, which the button logic further down uses.
        if (getHunterData().reviveQuicken < 5)
        {
            string valueText = DataManager.getInstance().mAdminRevivePropertyData[0].detailDesc;
            // The stored value is a percentage bonus turned into a multiplier: a value of 50 gives
            // (100 + 50) * 0.01 = 1.5, shown highlighted before the multiplier suffix. The current
            // level indexes both value and valueTime, so each array needs entries for levels 0 to
            // 4.
            valueText = valueText.Replace("keepValue배", "<color=#46CCFF>" + (100 + DataManager.getInstance().mAdminRevivePropertyData[0].value[GameManager.getInstance().mHunterData.data[mStringIndex].reviveQuicken]) * 0.01f + "배</color>");
            valueText = valueText.Replace("valueTime초", "<color=#46CCFF>" + DataManager.getInstance().mAdminRevivePropertyData[0].valueTime[GameManager.getInstance().mHunterData.data[mStringIndex].reviveQuicken] + "초</color>");
            // Wraps every percent sign in the template in the highlight colour. The numbers
            // inserted above contain no percent signs.
            valueText = valueText.Replace("%", "<color=#46CCFF>%</color>");
            // The title shows the next level to learn, so a stored level of 2 displays Lv.3.
            mRevivePropertyStudyList[0].title.text = DataManager.getInstance().mAdminRevivePropertyData[0].title + " (Lv." + (getHunterData().reviveQuicken + 1) + ")";
            mRevivePropertyStudyList[0].desc.text = valueText;
        }
        else
        {
            mRevivePropertyStudyList[0].title.text = DataManager.getInstance().mAdminRevivePropertyData[0].title;
            mRevivePropertyStudyList[0].desc.text = "헌터에게 더이상 가르칠게 없다.";
        }

        if (getHunterData().reviveDoubleAttack < 5)
        {
            string valueText = DataManager.getInstance().mAdminRevivePropertyData[1].detailDesc;
            // Unlike row 0, the raw value is inserted unchanged, and the placeholder matched is
            // keepValue without the multiplier suffix.
            valueText = valueText.Replace("keepValue", "<color=#46CCFF>" + DataManager.getInstance().mAdminRevivePropertyData[1].value[GameManager.getInstance().mHunterData.data[mStringIndex].reviveDoubleAttack] + "</color>");
            valueText = valueText.Replace("valueTime초", "<color=#46CCFF>" + DataManager.getInstance().mAdminRevivePropertyData[1].valueTime[GameManager.getInstance().mHunterData.data[mStringIndex].reviveDoubleAttack] + "초</color>");
            valueText = valueText.Replace("%", "<color=#46CCFF>%</color>");
            mRevivePropertyStudyList[1].title.text = DataManager.getInstance().mAdminRevivePropertyData[1].title + " (Lv." + (getHunterData().reviveDoubleAttack + 1) + ")";
            mRevivePropertyStudyList[1].desc.text = valueText;
        }
        else
        {
            mRevivePropertyStudyList[1].title.text = DataManager.getInstance().mAdminRevivePropertyData[1].title ;
            mRevivePropertyStudyList[1].desc.text = "헌터에게 더이상 가르칠게 없다.";
        }

        if (getHunterData().reviveCurse < 5)
        {
            string valueText = DataManager.getInstance().mAdminRevivePropertyData[2].detailDesc;
            valueText = valueText.Replace("keepValue", "<color=#46CCFF>" + DataManager.getInstance().mAdminRevivePropertyData[2].value[GameManager.getInstance().mHunterData.data[mStringIndex].reviveCurse] + "</color>");
            valueText = valueText.Replace("valueTime초", "<color=#46CCFF>" + DataManager.getInstance().mAdminRevivePropertyData[2].valueTime[GameManager.getInstance().mHunterData.data[mStringIndex].reviveCurse] + "초</color>");
            valueText = valueText.Replace("%", "<color=#46CCFF>%</color>");
            // Only this row fills a secondValue placeholder, and it always uses the fixed number
            // 20.
            valueText = valueText.Replace("secondValue", "<color=#46CCFF>20</color>");
            mRevivePropertyStudyList[2].title.text = DataManager.getInstance().mAdminRevivePropertyData[2].title + " (Lv." + (getHunterData().reviveCurse + 1) + ")";
            mRevivePropertyStudyList[2].desc.text = valueText;
        }
        else
        {
            mRevivePropertyStudyList[2].title.text = DataManager.getInstance().mAdminRevivePropertyData[2].title;
            mRevivePropertyStudyList[2].desc.text = "헌터에게 더이상 가르칠게 없다.";
        }

        if (getHunterData().reviveStoneSkin < 5)
        {
            string valueText = DataManager.getInstance().mAdminRevivePropertyData[3].detailDesc;
            valueText = valueText.Replace("keepValue", "<color=#46CCFF>" + DataManager.getInstance().mAdminRevivePropertyData[3].value[GameManager.getInstance().mHunterData.data[mStringIndex].reviveStoneSkin] + "</color>");
            valueText = valueText.Replace("valueTime초", "<color=#46CCFF>" + DataManager.getInstance().mAdminRevivePropertyData[3].valueTime[GameManager.getInstance().mHunterData.data[mStringIndex].reviveStoneSkin] + "초</color>");
            valueText = valueText.Replace("%", "<color=#46CCFF>%</color>");
            mRevivePropertyStudyList[3].title.text = DataManager.getInstance().mAdminRevivePropertyData[3].title + " (Lv." + (getHunterData().reviveStoneSkin + 1) + ")";
            mRevivePropertyStudyList[3].desc.text = valueText;
        }
        else
        {
            mRevivePropertyStudyList[3].title.text = DataManager.getInstance().mAdminRevivePropertyData[3].title;
            mRevivePropertyStudyList[3].desc.text = "헌터에게 더이상 가르칠게 없다.";
        }

        // Icons and row indices are reassigned on every Init, whatever the levels are.
        mRevivePropertyStudyList[0].icon.sprite = ImageManager.getInstance().mReviveIconImage[0];
        mRevivePropertyStudyList[1].icon.sprite = ImageManager.getInstance().mReviveIconImage[1];
        mRevivePropertyStudyList[2].icon.sprite = ImageManager.getInstance().mReviveIconImage[2];
        mRevivePropertyStudyList[3].icon.sprite = ImageManager.getInstance().mReviveIconImage[3];

        mRevivePropertyStudyList[0].index = 0;
        mRevivePropertyStudyList[1].index = 1;
        mRevivePropertyStudyList[2].index = 2;
        mRevivePropertyStudyList[3].index = 3;

        // Each row's button takes one of three states, checked in this order. At or above maxLevel
        // it shows MAX. Otherwise, if the academy allows this level, it shows the cost. Failing
        // both, it shows the academy level required. The academy check reads the academy's
        // secondValue at building level minus one: at academy level 3 it reads entry 2, and if
        // that holds 2, a property at level 1 passes and one at level 2 does not. possible is true
        // only when the academy check passes and the points cover the cost.
        if (getHunterData().reviveQuicken >= DataManager.getInstance().mAdminRevivePropertyData[0].maxLevel)
        {
            mRevivePropertyStudyList[0].studyButton.sprite = ImageManager.getInstance().mLearnButton[1];
            mRevivePropertyStudyList[0].studyGroup.SetActive(false);
            mRevivePropertyStudyList[0].textGroup.SetActive(true);
            mRevivePropertyStudyList[0].textGroupText.text = "MAX";
            mRevivePropertyStudyList[0].possible = false;
        }
        else if (DataManager.getInstance().mAdminBuildData[ConstantData.BUILD_ACADEMY_IDX].secondValue[BuildManager.getInstance().mBuildData.data[ConstantData.BUILD_ACADEMY_IDX.ToString()].value["0"].buildingLevel - 1] > getHunterData().reviveQuicken)
        {
            // The cost comes from studyPoint at the current level, so the price shown is for
            // moving from this level to the next.
            if(getHunterData().revivePoint >= DataManager.getInstance().mAdminRevivePropertyData[0].studyPoint[getHunterData().reviveQuicken])
            {
                mRevivePropertyStudyList[0].studyButton.sprite = ImageManager.getInstance().mLearnButton[0];
                mRevivePropertyStudyList[0].studyGroup.SetActive(true);
                mRevivePropertyStudyList[0].textGroup.SetActive(false);
                // This affordable case is the only one that uses the first button sprite and sets
                // possible to true.
                mRevivePropertyStudyList[0].moneyCount.text = DataManager.getInstance().mAdminRevivePropertyData[0].studyPoint[getHunterData().reviveQuicken] + " 포인트"; 
                mRevivePropertyStudyList[0].possible = true;
            }
            else
            {
                mRevivePropertyStudyList[0].studyButton.sprite = ImageManager.getInstance().mLearnButton[1];
                mRevivePropertyStudyList[0].studyGroup.SetActive(true);
                mRevivePropertyStudyList[0].textGroup.SetActive(false);
                // An unaffordable cost is shown in red; the cost group stays visible, but the row
                // is not possible.
                mRevivePropertyStudyList[0].moneyCount.text = "<color=#f26c4f>" + DataManager.getInstance().mAdminRevivePropertyData[0].studyPoint[getHunterData().reviveQuicken] + " 포인트</color>";
                mRevivePropertyStudyList[0].possible = false;
            }
        }
        else
        {
            mRevivePropertyStudyList[0].studyButton.sprite = ImageManager.getInstance().mLearnButton[1];
            mRevivePropertyStudyList[0].studyGroup.SetActive(false);
            mRevivePropertyStudyList[0].textGroup.SetActive(true);
            // The requirement names the academy level one above the current one; with the academy
            // at level 4, the text reads Lv.5.
            mRevivePropertyStudyList[0].textGroupText.text = "<size=18>Lv." + (BuildManager.getInstance().mBuildData.data[ConstantData.BUILD_ACADEMY_IDX.ToString()].value["0"].buildingLevel + 1) + "\n아카데미 필요</size>";
            mRevivePropertyStudyList[0].possible = false;
        }

        // Same three-way check as row 0, applied to the double-attack level and property entry 1.
        if (getHunterData().reviveDoubleAttack >= DataManager.getInstance().mAdminRevivePropertyData[1].maxLevel)
        {
            mRevivePropertyStudyList[1].studyButton.sprite = ImageManager.getInstance().mLearnButton[1];
            mRevivePropertyStudyList[1].studyGroup.SetActive(false);
            mRevivePropertyStudyList[1].textGroup.SetActive(true);
            mRevivePropertyStudyList[1].textGroupText.text = "MAX";
            mRevivePropertyStudyList[1].possible = false;
        }
        else if (DataManager.getInstance().mAdminBuildData[ConstantData.BUILD_ACADEMY_IDX].secondValue[BuildManager.getInstance().mBuildData.data[ConstantData.BUILD_ACADEMY_IDX.ToString()].value["0"].buildingLevel - 1] > getHunterData().reviveDoubleAttack)
        {
            if (getHunterData().revivePoint >= DataManager.getInstance().mAdminRevivePropertyData[1].studyPoint[getHunterData().reviveDoubleAttack])
            {
                mRevivePropertyStudyList[1].studyButton.sprite = ImageManager.getInstance().mLearnButton[0];
                mRevivePropertyStudyList[1].studyGroup.SetActive(true);
                mRevivePropertyStudyList[1].textGroup.SetActive(false);
                mRevivePropertyStudyList[1].moneyCount.text = DataManager.getInstance().mAdminRevivePropertyData[1].studyPoint[getHunterData().reviveDoubleAttack] + " 포인트";
                mRevivePropertyStudyList[1].possible = true;
            }
            else
            {
                mRevivePropertyStudyList[1].studyButton.sprite = ImageManager.getInstance().mLearnButton[1];
                mRevivePropertyStudyList[1].studyGroup.SetActive(true);
                mRevivePropertyStudyList[1].textGroup.SetActive(false);
                mRevivePropertyStudyList[1].moneyCount.text = "<color=#f26c4f>" + DataManager.getInstance().mAdminRevivePropertyData[1].studyPoint[getHunterData().reviveDoubleAttack] + " 포인트</color>";
                mRevivePropertyStudyList[1].possible = false;
            }
        }
        else
        {
            mRevivePropertyStudyList[1].studyButton.sprite = ImageManager.getInstance().mLearnButton[1];
            mRevivePropertyStudyList[1].studyGroup.SetActive(false);
            mRevivePropertyStudyList[1].textGroup.SetActive(true);
            mRevivePropertyStudyList[1].textGroupText.text = "<size=18>Lv." + (BuildManager.getInstance().mBuildData.data[ConstantData.BUILD_ACADEMY_IDX.ToString()].value["0"].buildingLevel + 1) + "\n아카데미 필요</size>";
            mRevivePropertyStudyList[1].possible = false;
        }

        // Same three-way check, applied to the curse level and property entry 2.
        if (getHunterData().reviveCurse >= DataManager.getInstance().mAdminRevivePropertyData[2].maxLevel)
        {
            mRevivePropertyStudyList[2].studyButton.sprite = ImageManager.getInstance().mLearnButton[1];
            mRevivePropertyStudyList[2].studyGroup.SetActive(false);
            mRevivePropertyStudyList[2].textGroup.SetActive(true);
            mRevivePropertyStudyList[2].textGroupText.text = "MAX";
            mRevivePropertyStudyList[2].possible = false;
        }
        else if (DataManager.getInstance().mAdminBuildData[ConstantData.BUILD_ACADEMY_IDX].secondValue[BuildManager.getInstance().mBuildData.data[ConstantData.BUILD_ACADEMY_IDX.ToString()].value["0"].buildingLevel - 1] > getHunterData().reviveCurse)
        {
            if (getHunterData().revivePoint >= DataManager.getInstance().mAdminRevivePropertyData[2].studyPoint[getHunterData().reviveCurse])
            {
                mRevivePropertyStudyList[2].studyButton.sprite = ImageManager.getInstance().mLearnButton[0];
                mRevivePropertyStudyList[2].studyGroup.SetActive(true);
                mRevivePropertyStudyList[2].textGroup.SetActive(false);
                mRevivePropertyStudyList[2].moneyCount.text = DataManager.getInstance().mAdminRevivePropertyData[2].studyPoint[getHunterData().reviveCurse] + " 포인트";
                mRevivePropertyStudyList[2].possible = true;
            }
            else
            {
                mRevivePropertyStudyList[2].studyButton.sprite = ImageManager.getInstance().mLearnButton[1];
                mRevivePropertyStudyList[2].studyGroup.SetActive(true);
                mRevivePropertyStudyList[2].textGroup.SetActive(false);
                mRevivePropertyStudyList[2].moneyCount.text = "<color=#f26c4f>" + DataManager.getInstance().mAdminRevivePropertyData[2].studyPoint[getHunterData().reviveCurse] + " 포인트</color>";
                mRevivePropertyStudyList[2].possible = false;
            }
        }
        else
        {
            mRevivePropertyStudyList[2].studyButton.sprite = ImageManager.getInstance().mLearnButton[1];
            mRevivePropertyStudyList[2].studyGroup.SetActive(false);
            mRevivePropertyStudyList[2].textGroup.SetActive(true);
            mRevivePropertyStudyList[2].textGroupText.text = "<size=18>Lv." + (BuildManager.getInstance().mBuildData.data[ConstantData.BUILD_ACADEMY_IDX.ToString()].value["0"].buildingLevel + 1) + "\n아카데미 필요</size>";
            mRevivePropertyStudyList[2].possible = false;
        }

        // Same three-way check, applied to the stone-skin level and property entry 3.
        if (getHunterData().reviveStoneSkin >= DataManager.getInstance().mAdminRevivePropertyData[3].maxLevel)
        {
            mRevivePropertyStudyList[3].studyButton.sprite = ImageManager.getInstance().mLearnButton[1];
            mRevivePropertyStudyList[3].studyGroup.SetActive(false);
            mRevivePropertyStudyList[3].textGroup.SetActive(true);
            mRevivePropertyStudyList[3].textGroupText.text = "MAX";
            mRevivePropertyStudyList[3].possible = false;
        }
        else if (DataManager.getInstance().mAdminBuildData[ConstantData.BUILD_ACADEMY_IDX].secondValue[BuildManager.getInstance().mBuildData.data[ConstantData.BUILD_ACADEMY_IDX.ToString()].value["0"].buildingLevel - 1] > getHunterData().reviveStoneSkin)
        {
            if (getHunterData().revivePoint >= DataManager.getInstance().mAdminRevivePropertyData[3].studyPoint[getHunterData().reviveStoneSkin])
            {
                mRevivePropertyStudyList[3].studyButton.sprite = ImageManager.getInstance().mLearnButton[0];
                mRevivePropertyStudyList[3].studyGroup.SetActive(true);
                mRevivePropertyStudyList[3].textGroup.SetActive(false);
                mRevivePropertyStudyList[3].moneyCount.text = DataManager.getInstance().mAdminRevivePropertyData[3].studyPoint[getHunterData().reviveStoneSkin] + " 포인트";
                mRevivePropertyStudyList[3].possible = true;
            }
            else
            {
                mRevivePropertyStudyList[3].studyButton.sprite = ImageManager.getInstance().mLearnButton[1];
                mRevivePropertyStudyList[3].studyGroup.SetActive(true);
                mRevivePropertyStudyList[3].textGroup.SetActive(false);
                mRevivePropertyStudyList[3].moneyCount.text = "<color=#f26c4f>" + DataManager.getInstance().mAdminRevivePropertyData[3].studyPoint[getHunterData().reviveStoneSkin] + " 포인트</color>";
                mRevivePropertyStudyList[3].possible = false;
            }
        }
        else
        {
            mRevivePropertyStudyList[3].studyButton.sprite = ImageManager.getInstance().mLearnButton[1];
            mRevivePropertyStudyList[3].studyGroup.SetActive(false);
            mRevivePropertyStudyList[3].textGroup.SetActive(true);
            mRevivePropertyStudyList[3].textGroupText.text = "<size=18>Lv." + (BuildManager.getInstance().mBuildData.data[ConstantData.BUILD_ACADEMY_IDX.ToString()].value["0"].buildingLevel + 1) + "\n아카데미 필요</size>";
            mRevivePropertyStudyList[3].possible = false;
        }
    }

    /// <summary>
    /// Each branch reads the cost at the current level before raising that level by one. Reversing
    /// those two steps would charge the next level's price. Index 0, 1 or 2 picks its own branch,
    /// and any other value, including negatives, falls to the stone-skin branch.
    /// </summary>
    public void Study(int index)
    {
        if (index == 0)
        {
            HunterData hunterData = getHunterData();
            // The price index uses the level as it stands before the increment on the following
            // line.
            hunterData.revivePoint -= DataManager.getInstance().mAdminRevivePropertyData[0].studyPoint[getHunterData().reviveQuicken];
            getHunterData().reviveQuicken += 1;

            // Only the quicken and stone-skin branches refresh the hunter's status entry
            // afterwards; double attack and curse call no reset.
            GameManager.getInstance().mStatusData[mStringIndex].ResetQuicken();
        }
        else if (index == 1)
        {
            HunterData hunterData = getHunterData();
            hunterData.revivePoint -= DataManager.getInstance().mAdminRevivePropertyData[1].studyPoint[getHunterData().reviveDoubleAttack];
            getHunterData().reviveDoubleAttack += 1;
        }
        else if (index == 2)
        {
            HunterData hunterData = getHunterData();
            hunterData.revivePoint -= DataManager.getInstance().mAdminRevivePropertyData[2].studyPoint[getHunterData().reviveCurse];
            getHunterData().reviveCurse += 1;
        }
        else
        {
            HunterData hunterData = getHunterData();
            hunterData.revivePoint -= DataManager.getInstance().mAdminRevivePropertyData[3].studyPoint[getHunterData().reviveStoneSkin];
            getHunterData().reviveStoneSkin += 1;

            GameManager.getInstance().mStatusData[mStringIndex].ResetStoneSkin();
        }
        // Whichever branch ran, the current mission is completed if it equals mission 59.
        if (GameManager.getInstance().mUserData.currentMissionIdx == ConstantMissionData.MISSION_59)
        {
            GameManager.getInstance().mMissionCtrl.CompMission();
        }

        // Every call adds to achievement entry 21. Init then redraws all rows with the new levels
        // and remaining points.
        GameManager.getInstance().PlusAchieveData(21);
        Init();
    }
}
