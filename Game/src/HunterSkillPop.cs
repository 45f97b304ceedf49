/*
 * Fills a detail view for one skill of a regular or waiting hunter. PopupShow records the hunter
 * key, skill slot and source, then Init builds the title, icon, cooldown and description before
 * the view is shown. The description template has its placeholder tokens replaced with per-level
 * values, wrapped in color tags.
 */
using UnityEngine;
using UnityEngine.UI;

public class HunterSkillPop : MonoBehaviour {

    public string mHunterIndex;
    public int mSkillIndex;
    public string mSkillStringIndex;

    public Text title;
    public Text level;
    public Text desc;
    public Text subDesc;
    public Text coolTime;
    
    public Image icon;

    /// <summary>
    /// 0 reads from mHunterData and 1 from mHunterWaitData. This is set by the waitYn argument of
    /// PopupShow.
    /// </summary>
    int type = 0;

    public void PopupClose()
    {
        GameManager.getInstance().UiClickSoundPlay();
        this.gameObject.SetActive(false);
    }
    public void PopupShow(string hunterIndex, int skillIndex, bool waitYn = false)
    {
        mHunterIndex = hunterIndex;
        mSkillIndex = skillIndex;
        // Skill dictionaries are keyed by the slot number as text.
        mSkillStringIndex = skillIndex.ToString();
        if (!waitYn)
        {
            type = 0;
        }
        else
        {
            type = 1;
        }

        // Runs Init before activating, so the view never shows stale text.
        Init();
        this.gameObject.SetActive(true);
    }
    public HunterData getHunterData()
    {
        // 일반
        if (type == 0)
        {
            return GameManager.getInstance().mHunterData.data[mHunterIndex];
        }
        // 대기
        else
        {
            return GameManager.getInstance().mHunterWaitData.data[mHunterIndex];
        }
    }
    /// <summary>
    /// The admin skill row is job * 2 + slot, for example job 3 and slot 1 give row 7. Per-level
    /// arrays are read at level − 1, so level 1 uses element 0.
    /// </summary>
    public void Init()
    {
        System.Text.StringBuilder stringBuilder = new System.Text.StringBuilder();
        // The "Lv." prefix is added only for levels above 0.
        if (getHunterData().skill[mSkillStringIndex].level > 0)
        {
            stringBuilder.Append("Lv.");
            stringBuilder.Append((int)getHunterData().skill[mSkillStringIndex].level);
            stringBuilder.Append(" ");
        }
        stringBuilder.Append(DataManager.getInstance().mAdminSkillData[(int)getHunterData().job * 2 + mSkillIndex].title);
        title.text = stringBuilder.ToString();

        icon.sprite = GameManager.getInstance().GetHunterSkillIcon((int)getHunterData().job, mSkillIndex);
        desc.text = DataManager.getInstance().mAdminSkillData[(int)getHunterData().job * 2 + mSkillIndex].desc;
        string message = DataManager.getInstance().mAdminSkillData[(int)getHunterData().job * 2 + mSkillIndex].detailDesc;
        message = message.Replace("keepTIme초", "<color=#46CCFF>" + DataManager.getInstance().mAdminSkillData[(int)getHunterData().job * 2 + mSkillIndex].keepTime[getHunterData().skill[mSkillStringIndex].level - 1] + "초</color>");
        // Row 0 shows its value as a multiplier, value × 0.01. For example, 150 shows as 1.5배.
        if ((int)getHunterData().job * 2 + mSkillIndex == 0)
        {
            message = message.Replace("keepValue배", "<color=#46CCFF>" + (int)DataManager.getInstance().mAdminSkillData[(int)getHunterData().job * 2 + mSkillIndex].value[getHunterData().skill[mSkillStringIndex].level - 1] * 0.01f + "배</color>");
        }
        else if ((int)getHunterData().job * 2 + mSkillIndex == 7)
        {
            message = message.Replace("keepValue배", "<color=#46CCFF>" + (100+ (int)DataManager.getInstance().mAdminSkillData[(int)getHunterData().job * 2 + mSkillIndex].value[getHunterData().skill[mSkillStringIndex].level - 1]) * 0.01f + "배</color>");
        }
        else
        {
            // All other rows insert the raw value in place of the bare keepValue token.
            message = message.Replace("keepValue", "<color=#46CCFF>" + DataManager.getInstance().mAdminSkillData[(int)getHunterData().job * 2 + mSkillIndex].value[getHunterData().skill[mSkillStringIndex].level - 1] + "</color>");
        }
        message = message.Replace("valueTime초", "<color=#46CCFF>" + DataManager.getInstance().mAdminSkillData[(int)getHunterData().job * 2 + mSkillIndex].valueTime[getHunterData().skill[mSkillStringIndex].level - 1] + "초</color>");
        message = message.Replace("valueCount회", "<color=#46CCFF>" + DataManager.getInstance().mAdminSkillData[(int)getHunterData().job * 2 + mSkillIndex].valueCount[getHunterData().skill[mSkillStringIndex].level - 1] + "회</color>");
        // Colors every percent sign, and runs after the value substitutions so that inserted
        // values are covered too.
        message = message.Replace("%", "<color=#46CCFF>%</color>");
        subDesc.text = message;
        coolTime.text = "재사용 대기시간 " + DataManager.getInstance().mAdminSkillData[(int)getHunterData().job * 2 + mSkillIndex].coolTime + "초";

    }
}
