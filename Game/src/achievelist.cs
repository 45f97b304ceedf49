/*
 * Shows one achievement row using admin achievement data and the user's progress, and lets the
 * player claim the current tier's reward. init reads the user's claimed-tier counter. From it, the
 * row shows either the fully cleared state or the current tier's target, reward amount and icon.
 * RewardItem grants that tier's reward, advances the counter and calls init again, so the row
 * moves on to the next tier. Both methods read Index and its string form, so init must run before
 * RewardItem.
 */
using System;
using System.Linq;
using System.Text;
using UnityEngine;
using UnityEngine.UI;

using CodeStage.AntiCheat.ObscuredTypes;

public class AchieveList : MonoBehaviour
{
    public GameObject Dim;

    public GameObject RewardBtn;
    public GameObject AchieveCntBorder;
    public GameObject RewardBorder;
    public Image RewardIcon;

    public Text Contents;
    public Text RewardCnt;
    public Text AchieveCnt;
    public Text Reward;

    /// <summary>
    /// Position in mAdminAchieveData. Its string form, set by init, is the key into the user's
    /// achievement dictionary.
    /// </summary>
    public ObscuredInt Index;
    public ObscuredString StringIndex;

    public void init()
    {
        StringIndex = Index.ToString();
        string tContents = DataManager.getInstance().mAdminAchieveData[Index].contents;

        // If the user has no entry for this achievement, every widget keeps its previous state.
        if (GameManager.getInstance().mUserData.UserAchieveData.ContainsKey(StringIndex))
        {
            // The user's reward field counts claimed tiers and is also the index of the next tier.
            // When it reaches the length of the reward array, every tier has been claimed.
            if (GameManager.getInstance().mUserData.UserAchieveData[StringIndex].reward >= DataManager.getInstance().mAdminAchieveData[Index].reward.Length)
            {
                // ALL CLEAR
                Dim.SetActive(true);
                // Shows the last tier's target: with three tiers and reward 3, count[2] is used.
                ObscuredInt tAchCnt = DataManager.getInstance().mAdminAchieveData[Index].count[GameManager.getInstance().mUserData.UserAchieveData[StringIndex].reward - 1];
                StringBuilder sb = new StringBuilder().Append("<color=#ABA9C8>").Append(string.Format("{0:#,##0}", tAchCnt)).Append("</color>");
                // The admin text holds a literal placeholder "count". It is replaced with the
                // coloured, comma-grouped target, so 12000 becomes 12,000.
                Contents.text = tContents.Replace("count", sb.ToString());
                RewardBorder.SetActive(false);
                AchieveCntBorder.SetActive(true);
                RewardBtn.SetActive(false);

                AchieveCnt.text = "업적달성";
            }
            else
            {
                Dim.SetActive(false);
                // Current
                ObscuredInt tAchCnt = GameManager.getInstance().mUserData.UserAchieveData[StringIndex].count;
                // Progress, target and reward amount all use the tier at the claimed-tier index.
                // With reward 1, count[1] and reward[1] are read.
                ObscuredInt tCnt = DataManager.getInstance().mAdminAchieveData[Index].count[GameManager.getInstance().mUserData.UserAchieveData[StringIndex].reward];
                ObscuredInt tRewardCnt = DataManager.getInstance().mAdminAchieveData[Index].reward[GameManager.getInstance().mUserData.UserAchieveData[StringIndex].reward];

                // A rewardIdx of -1 marks a gem reward. Any other value is an item index, used
                // here to pick the icon.
                if (DataManager.getInstance().mAdminAchieveData[Index].rewardIdx != -1)
                {
                    RewardIcon.sprite = GameManager.getInstance().GetMetImage(DataManager.getInstance().mAdminAchieveData[Index].rewardIdx);
                }
                else
                {
                    RewardIcon.sprite = ImageManager.getInstance().mGemImage;
                }
                
                StringBuilder sb = new StringBuilder().Append("<color=#ABA9C8>").Append(string.Format("{0:#,##0}", tCnt)).Append("</color>");
                Contents.text = tContents.Replace("count", sb.ToString());
                RewardCnt.text = tRewardCnt.ToString();
                RewardBorder.SetActive(true);
                // Once progress reaches the target, the claim button replaces the counter. Until
                // then the counter reads progress/target, for example 5/10.
                if (tAchCnt >= tCnt)
                {
                    // ALL CLEAR but Reward Button Click
                    AchieveCntBorder.SetActive(false);
                    RewardBtn.SetActive(true);
                }
                else
                {
                    AchieveCntBorder.SetActive(true);
                    RewardBtn.SetActive(false);

                    AchieveCnt.text = tAchCnt + "/" + tCnt;
                }
            }
        }
    }

    public void RewardItem()
    {
        try
        {
            GameManager.getInstance().UiClickSoundPlay();

            // The target is checked again, so a click cannot claim a tier before progress reaches
            // it.
            if (GameManager.getInstance().mUserData.UserAchieveData[StringIndex].count >= DataManager.getInstance().mAdminAchieveData[Index].count[GameManager.getInstance().mUserData.UserAchieveData[StringIndex].reward])
            {
                if (DataManager.getInstance().mAdminAchieveData[Index].rewardIdx != -1)
                {
                    // An item reward is added to the inventory entry keyed by the item index as a
                    // string. A gem reward goes through CashPlus instead.
                    ItemData tItem = GameManager.getInstance().mItemData.data[DataManager.getInstance().mAdminAchieveData[Index].rewardIdx.ToString()];
                    tItem.count += DataManager.getInstance().mAdminAchieveData[Index].reward[GameManager.getInstance().mUserData.UserAchieveData[StringIndex].reward];

                    GameManager.getInstance().mToastMsg.Show("업적 보상을 받았습니다.", DataManager.getInstance().mAdminAchieveData[Index].rewardIdx, 0, DataManager.getInstance().mAdminAchieveData[Index].reward[GameManager.getInstance().mUserData.UserAchieveData[StringIndex].reward], 2.0f);
                }
                else
                {
                    GameManager.getInstance().CashPlus(DataManager.getInstance().mAdminAchieveData[Index].reward[GameManager.getInstance().mUserData.UserAchieveData[StringIndex].reward]);
                    GameManager.getInstance().mToastMsg.Show("업적 보상을 받았습니다.", 0, 2, DataManager.getInstance().mAdminAchieveData[Index].reward[GameManager.getInstance().mUserData.UserAchieveData[StringIndex].reward], 2.0f);
                }



                // The tier counter advances only after the grant, and init then redraws the row
                // for the next tier or the cleared state. Any exception in this block, such as a
                // missing key, is caught and discarded.
                GameManager.getInstance().mUserData.UserAchieveData[StringIndex].reward += 1;
                init();
            }
        }
        catch (Exception)
        {

        }
    }
}
