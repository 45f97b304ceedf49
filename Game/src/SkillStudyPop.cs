/*
 * Fills and drives a hunter's skill study popup with two rows, one for each skill slot of the
 * hunter's job. PopupShow stores the hunter key, activates the object and calls Init. Init reads
 * the hunter's skill levels and money, the skill table and the academy building level to set each
 * row's title, description, cost and state. Study charges the hunter for the next level of one
 * slot, raises that level, and calls Init again so both rows show the new state. PopupClose ends
 * that hunter's speech, so PopupShow must have run first to set the key.
 */
using CodeStage.AntiCheat.ObscuredTypes;
using UnityEngine;
using UnityEngine.UI;

public class SkillStudyPop : MonoBehaviour
{
    public SkillStudyList[] mSkillStudyList;

    public Text moneyText;

    public Image characterBodyImage;
    public Image characterCoostumeImage;
    public Image characterHatImage;
    public Image npcImage;
    /// <summary>
    /// Key of the hunter shown, used for hunter data, the hunter controller and the costume
    /// thumbnail; it is set only by PopupShow.
    /// </summary>
    string mStringIndex;


    public void PopupClose()
    {
        GameManager.getInstance().UiClickSoundPlay();
        GameManager.getInstance().mHunterCtrl[mStringIndex].SpeakEnd();
        gameObject.SetActive(false);
    }

    public void PopupShow(string index)
    {
        GameManager.getInstance().UiClickSoundPlay();
        mStringIndex = index;

        gameObject.SetActive(true);

        Init();
    }

    public void Init()
    {
        // Shows the hunter's own money, which is also what the study cost is compared against, not
        // the player's gold.
        moneyText.text = string.Format("{0:#,##0}", GameManager.getInstance().mHunterData.data[mStringIndex].money);

        if (GameManager.getInstance().mUserData.heroType == E_HERO_GENDER.MEN)
            npcImage.sprite = ImageManager.getInstance().mSkillNpcImage[0];
        else
            npcImage.sprite = ImageManager.getInstance().mSkillNpcImage[1];

        HunterManager.getInstance()
            .setHunterCostumeThumb(characterBodyImage, characterCoostumeImage, characterHatImage, mStringIndex, false);

        mSkillStudyList[0].icon.sprite =
            GameManager.getInstance().GetHunterSkillIcon(GameManager.getInstance().mHunterData.data[mStringIndex].job,
                0);
        mSkillStudyList[1].icon.sprite =
            GameManager.getInstance().GetHunterSkillIcon(GameManager.getInstance().mHunterData.data[mStringIndex].job,
                1);

        // Stores each row's slot number, which matches the index argument Study expects.
        mSkillStudyList[0].index = 0;
        mSkillStudyList[1].index = 1;

        // Each job owns two consecutive skill table entries: job * 2 for slot 0 and job * 2 + 1
        // for slot 1; e.g. job 3 uses entries 6 and 7.
        ObscuredInt index1 = (int) GameManager.getInstance().mHunterData.data[mStringIndex].job * 2;
        ObscuredInt index2 = (int) GameManager.getInstance().mHunterData.data[mStringIndex].job * 2 + 1;

        // Levels come from the hunter's skill dictionary under keys "0" and "1"; Study uses the
        // same keys.
        ObscuredInt skilllevel1 = GameManager.getInstance().mHunterData.data[mStringIndex].skill["0"].level;
        ObscuredInt skilllevel2 = GameManager.getInstance().mHunterData.data[mStringIndex].skill["1"].level;


        // Slot 0 caps at level 10. At or above it, the row shows MAX and the base title without a
        // level, and is marked not possible to study.
        if (skilllevel1 >= 10)
        {
            mSkillStudyList[0].studyButton.sprite = ImageManager.getInstance().mLearnButton[1];
            mSkillStudyList[0].studyGroup.SetActive(false);
            mSkillStudyList[0].textGroup.SetActive(true);
            mSkillStudyList[0].textGroupText.text = "MAX";
            mSkillStudyList[0].possible = false;
            mSkillStudyList[0].title.text = DataManager.getInstance().mAdminSkillData[index1].title;
            mSkillStudyList[0].desc.text = "헌터에게 더이상 가르칠게 없다.";
        }
        else
        {
            // The per-level arrays are indexed by the current level, so the cost and values shown
            // are those for the next level, which the title shows as level + 1.
            ObscuredInt studyBtnMoney = DataManager.getInstance().mAdminSkillData[index1].studyMoney[skilllevel1];
            string desc = DataManager.getInstance().mAdminSkillData[index1].detailDesc;
            // Each Replace swaps a placeholder in the template for the per-level value in
            // highlight colour; a template without that placeholder is left as it is.
            desc = desc.Replace("keepTIme초",
                "<color=#46CCFF>" + DataManager.getInstance().mAdminSkillData[index1].keepTime[skilllevel1] +
                "초</color>");

            // Only entry 0 shows its value as a multiplier, the stored value times 0.01, so 150
            // displays as 1.5.
            if (index1 == 0)
                desc = desc.Replace("keepValue배",
                    "<color=#46CCFF>" +
                    DataManager.getInstance().mAdminSkillData[index1].value[skilllevel1] * 0.01f + "배</color>");
            else
                desc = desc.Replace("keepValue",
                    "<color=#46CCFF>" + DataManager.getInstance().mAdminSkillData[index1].value[skilllevel1] +
                    "</color>");


            desc = desc.Replace("valueTime초",
                "<color=#46CCFF>" + DataManager.getInstance().mAdminSkillData[index1].valueTime[skilllevel1] +
                "초</color>");
            desc = desc.Replace("valueCount회",
                "<color=#46CCFF>" + DataManager.getInstance().mAdminSkillData[index1].valueCount[skilllevel1] +
                "회</color>");
            // Runs after the other replacements so only percent signs are coloured; the inserted
            // colour tags contain no percent sign.
            desc = desc.Replace("%", "<color=#46CCFF>%</color>");

            mSkillStudyList[0].title.text = DataManager.getInstance().mAdminSkillData[index1].title + " (Lv." +
                                            (skilllevel1 + 1) + ")";
            mSkillStudyList[0].desc.text = desc;

            // The academy's firstValue, read at its building level minus one, is the highest
            // current slot 0 level from which studying is allowed. E.g. if firstValue[1] is 3, a
            // level 2 academy allows studying while the skill is at level 3 or lower.
            if (DataManager.getInstance().mAdminBuildData[ConstantData.BUILD_ACADEMY_IDX].firstValue[
                    BuildManager.getInstance().mBuildData.data[ConstantData.BUILD_ACADEMY_IDX.ToString()].value["0"]
                        .buildingLevel - 1] >= skilllevel1)
            {
                // An affordable row gets the active button sprite and a plain cost. Otherwise the
                // cost turns red and possible is false, but the cost stays visible.
                if (GameManager.getInstance().mHunterData.data[mStringIndex].money >=
                    studyBtnMoney)
                {
                    mSkillStudyList[0].studyButton.sprite = ImageManager.getInstance().mLearnButton[0];
                    mSkillStudyList[0].studyGroup.SetActive(true);
                    mSkillStudyList[0].textGroup.SetActive(false);
                    mSkillStudyList[0].moneyCount.text = string.Format("{0:#,##0}", studyBtnMoney);
                    mSkillStudyList[0].possible = true;
                }
                else
                {
                    mSkillStudyList[0].studyButton.sprite = ImageManager.getInstance().mLearnButton[1];
                    mSkillStudyList[0].studyGroup.SetActive(true);
                    mSkillStudyList[0].textGroup.SetActive(false);
                    mSkillStudyList[0].moneyCount.text = string.Format("<color=#f26c4f>{0:#,##0}</color>", studyBtnMoney);
                    mSkillStudyList[0].possible = false;
                }
            }
            else
            {
                // When the academy blocks the row, the cost group is hidden and the text asks for
                // the academy level one above the current one.
                mSkillStudyList[0].studyButton.sprite = ImageManager.getInstance().mLearnButton[1];
                mSkillStudyList[0].studyGroup.SetActive(false);
                mSkillStudyList[0].textGroup.SetActive(true);
                mSkillStudyList[0].textGroupText.text = "<size=18>Lv." + (BuildManager.getInstance().mBuildData.data[ConstantData.BUILD_ACADEMY_IDX.ToString()].value["0"].buildingLevel + 1) + "\n아카데미 필요</size>";
                mSkillStudyList[0].possible = false;
            }
        }

        // Slot 1 follows the same steps as slot 0, with a cap of 5 and the academy's secondValue
        // table.
        if (skilllevel2 >= 5)
        {
            mSkillStudyList[1].studyButton.sprite = ImageManager.getInstance().mLearnButton[1];
            mSkillStudyList[1].studyGroup.SetActive(false);
            mSkillStudyList[1].textGroup.SetActive(true);
            mSkillStudyList[1].textGroupText.text = "MAX";
            mSkillStudyList[1].possible = false;
            mSkillStudyList[1].title.text = DataManager.getInstance().mAdminSkillData[index2].title;
            mSkillStudyList[1].desc.text = "헌터에게 더이상 가르칠게 없다.";
        }
        else
        {
            ObscuredInt studyBtnMoney = DataManager.getInstance().mAdminSkillData[index2].studyMoney[skilllevel2];
            string desc = DataManager.getInstance().mAdminSkillData[index2].detailDesc;
            desc = desc.Replace("keepTIme초",
                "<color=#46CCFF>" + DataManager.getInstance().mAdminSkillData[index2].keepTime[skilllevel2] +
                "초</color>");

            // Entry 7 shows its value as a bonus over 100 percent, (100 + value) * 0.01, so 20
            // displays as 1.2.
            if (index2 == 7)
                desc = desc.Replace("keepValue배",
                    "<color=#46CCFF>" +
                    (100 + DataManager.getInstance().mAdminSkillData[index2].value[skilllevel2]) * 0.01f +
                    "배</color>");
            else
                desc = desc.Replace("keepValue",
                    "<color=#46CCFF>" + DataManager.getInstance().mAdminSkillData[index2].value[skilllevel2] +
                    "</color>");


            desc = desc.Replace("valueTime초",
                "<color=#46CCFF>" + DataManager.getInstance().mAdminSkillData[index2].valueTime[skilllevel2] +
                "초</color>");
            desc = desc.Replace("valueCount회",
                "<color=#46CCFF>" + DataManager.getInstance().mAdminSkillData[index2].valueCount[skilllevel2] +
                "회</color>");
            desc = desc.Replace("%", "<color=#46CCFF>%</color>");

            mSkillStudyList[1].title.text = DataManager.getInstance().mAdminSkillData[index2].title + " (Lv." +
                                            (skilllevel2 + 1) + ")";
            mSkillStudyList[1].desc.text = desc;

            if (DataManager.getInstance().mAdminBuildData[ConstantData.BUILD_ACADEMY_IDX].secondValue[
                    BuildManager.getInstance().mBuildData.data[ConstantData.BUILD_ACADEMY_IDX.ToString()].value["0"]
                        .buildingLevel - 1] >= skilllevel2)
            {
                if (GameManager.getInstance().mHunterData.data[mStringIndex].money >=
                    studyBtnMoney)
                {
                    mSkillStudyList[1].studyButton.sprite = ImageManager.getInstance().mLearnButton[0];
                    mSkillStudyList[1].studyGroup.SetActive(true);
                    mSkillStudyList[1].textGroup.SetActive(false);
                    mSkillStudyList[1].moneyCount.text = string.Format("{0:#,##0}", studyBtnMoney);
                    mSkillStudyList[1].possible = true;
                }
                else
                {
                    mSkillStudyList[1].studyButton.sprite = ImageManager.getInstance().mLearnButton[1];
                    mSkillStudyList[1].studyGroup.SetActive(true);
                    mSkillStudyList[1].textGroup.SetActive(false);
                    mSkillStudyList[1].moneyCount.text = string.Format("<color=#f26c4f>{0:#,##0}</color>", studyBtnMoney);
                    mSkillStudyList[1].possible = false;
                }
            }
            else
            {
                mSkillStudyList[1].studyButton.sprite = ImageManager.getInstance().mLearnButton[1];
                mSkillStudyList[1].studyGroup.SetActive(false);
                mSkillStudyList[1].textGroup.SetActive(true);
                mSkillStudyList[1].textGroupText.text = "<size=18>Lv." + (BuildManager.getInstance().mBuildData.data[ConstantData.BUILD_ACADEMY_IDX.ToString()].value["0"].buildingLevel + 1) + "\n아카데미 필요</size>";
                mSkillStudyList[1].possible = false;
            }
        }
    }

    /// <summary>
    /// index is the slot, 0 or 1, as set on each row by Init. The cost is recomputed from the
    /// current level rather than taken from the row.
    /// </summary>
    public void Study(int index)
    {
        ObscuredInt studyBtnMoney = DataManager.getInstance()
            .mAdminSkillData[(int) GameManager.getInstance().mHunterData.data[mStringIndex].job * 2 + index]
            .studyMoney[GameManager.getInstance().mHunterData.data[mStringIndex].skill[index.ToString()].level];

        // MinusGold on the hunter's controller takes the cost from the hunter and reports whether
        // it succeeded; nothing else changes unless it does.
        if (GameManager.getInstance().mHunterCtrl[mStringIndex].MinusGold(studyBtnMoney))
        {
            // Half the cost is added to the player's gold, e.g. a 1500 cost gives 750.
            GameManager.getInstance().GoldPlus(studyBtnMoney / 2);
            GameManager.getInstance().mHunterData.data[mStringIndex].skill[index.ToString()].level++;
            GameManager.getInstance().PlusAchieveData((int)AchieveManager.AchieveType.SkillUp); // 업적 획득 정보 저장 기능

            // Completes the current mission only when it is mission 38.
            if (GameManager.getInstance().mUserData.currentMissionIdx == ConstantMissionData.MISSION_38)
                GameManager.getInstance().mMissionCtrl.CompMission();

            // Rebuilds both rows so the level, cost and button states match the raised level.
            Init();
        }
        else
        {
            GameManager.getInstance().mToastMsg.Show("<color=#EB5050>헌터가 보유하고 있는 골드가 부족합니다.</color>", 2f);
        }
    }
}
