/*
 * Shows a popup describing one of a hunter's four revive properties, read from the owned-hunter or
 * waiting-hunter table depending on the flag given to PopupShow. PopupShow stores the hunter key
 * and property index, sets type, then Init fills the title, level tag, icon and text before
 * activating the object. Init starts from the property's detail text template and replaces its
 * tokens with colored values. When the hunter's level for the property is above 0, the values come
 * from that level's row. At level 0, the title has no level prefix, the level tag is shown, and
 * most values are given as a range across rows 0 to 4.
 */
using UnityEngine;
using UnityEngine.UI;

public class HunterRevivePropertyPop : MonoBehaviour
{
	public string mHunterIndex;
	public int mReviveIndex;
	public string mReviveStringIndex;

	public Text title;
	public Text level;
	public Text desc;
	public Text subDesc;
	public Image icon;

	/// <summary>
	/// Set only by PopupShow and read by getHunterData on each lookup.
	/// </summary>
	int type = 0; // 0 : 가진 사냥꾼, 1 : 대기 사냥꾼

	public void PopupClose()
	{
		GameManager.getInstance().UiClickSoundPlay();
		gameObject.SetActive(false);
	}

	// 열기
	public void PopupShow(string hunterIndex, int reviveIndex, bool waitYn = false)
	{
		mHunterIndex = hunterIndex;
		mReviveIndex = reviveIndex;
		// Init reads only the int form of the index.
		mReviveStringIndex = reviveIndex.ToString();

		if(!waitYn)
        {
			type = 0;
        }
		else
        {
			type = 1;
        }

		// Values are filled before the popup becomes visible.
		Init();

		gameObject.SetActive(true);
	}

	// 사냥꾼 데이타 얻기
	public HunterData getHunterData()
	{
		if(type == 0)
        {
			return GameManager.getInstance().mHunterData.data[mHunterIndex];
		}
		else
        {
			return GameManager.getInstance().mHunterWaitData.data[mHunterIndex];
		}
	}

	// 초기화
	public void Init()
	{
		// Description and icon depend only on the property index, not on the hunter's level.
		desc.text = (string)DataManager.getInstance().mAdminRevivePropertyData[mReviveIndex].desc;
		icon.sprite = ImageManager.getInstance().mReviveIconImage[mReviveIndex];

		// Tokens in this template are replaced below, and the finished text goes into subDesc at
		// the end.
		string temp = (string)DataManager.getInstance().mAdminRevivePropertyData[mReviveIndex].detailDesc;
		// Index 0, 1 and 2 each read their own level field; any other index falls to the last
		// branch, which reads reviveStoneSkin.
		if(mReviveIndex == 0)
        {
			// 1.신속
			if(getHunterData().reviveQuicken > 0)
            {
				title.text = "Lv." + getHunterData().reviveQuicken + " " + ((string)DataManager.getInstance().mAdminRevivePropertyData[mReviveIndex].title);
				level.gameObject.SetActive(false);
				// Level L reads row L-1, and the multiplier is (100 + value) * 0.01, e.g. value 20
				// at level 1 shows "1.2" followed by the 배 suffix. The token includes that suffix,
				// so it is put back inside the color tag.
				temp = temp.Replace("keepValue배", "<color=#46CCFF>" + ((100 + (int)DataManager.getInstance().mAdminRevivePropertyData[mReviveIndex].value[getHunterData().reviveQuicken - 1]) * 0.01f) + "배</color>");
				temp = temp.Replace("valueTime초", "<color=#46CCFF>" + (DataManager.getInstance().mAdminRevivePropertyData[mReviveIndex].valueTime[getHunterData().reviveQuicken - 1]) + "초</color>");
				// Each percent sign in the text gets its own color tag.
				temp = temp.Replace("%", "<color=#46CCFF>%</color>");
			}
			else
            {
				title.text = (string)DataManager.getInstance().mAdminRevivePropertyData[mReviveIndex].title;
				level.text = "<color=#FF5E5E>미습득</color>";
				level.gameObject.SetActive(true);
				// Unlearned text shows rows 0 and 4 as a range, e.g. values 20 and 100 give "1.2 ~
				// 2".
				temp = temp.Replace("keepValue배", "<color=#46CCFF>" + ((100 + (int)DataManager.getInstance().mAdminRevivePropertyData[mReviveIndex].value[0]) * 0.01f) + " ~ " + ((100 + (int)DataManager.getInstance().mAdminRevivePropertyData[mReviveIndex].value[4]) * 0.01f) + "배</color>");
				temp = temp.Replace("valueTime초", "<color=#46CCFF>" + DataManager.getInstance().mAdminRevivePropertyData[mReviveIndex].valueTime[0] + " ~ " + DataManager.getInstance().mAdminRevivePropertyData[mReviveIndex].valueTime[4] + "초</color>");
				temp = temp.Replace("%", "<color=#46CCFF>%</color>");
			}
        }
        else if(mReviveIndex == 1)
        {
			// 2.쌍수
			if (getHunterData().reviveDoubleAttack > 0)
			{
				title.text = "Lv." + getHunterData().reviveDoubleAttack + " " + ((string)DataManager.getInstance().mAdminRevivePropertyData[mReviveIndex].title);
				level.gameObject.SetActive(false);
				// Unlike index 0, the raw value is shown with no multiplier, and the token has no
				// 배 suffix, so every "keepValue" occurrence is replaced.
				temp = temp.Replace("keepValue", "<color=#46CCFF>" + (DataManager.getInstance().mAdminRevivePropertyData[mReviveIndex].value[getHunterData().reviveDoubleAttack - 1]) + "</color>");
				temp = temp.Replace("valueTime초", "<color=#46CCFF>" + (DataManager.getInstance().mAdminRevivePropertyData[mReviveIndex].valueTime[getHunterData().reviveDoubleAttack - 1]) + "초</color>");
				temp = temp.Replace("%", "<color=#46CCFF>%</color>");
			}
			else
			{
				title.text = (string)DataManager.getInstance().mAdminRevivePropertyData[mReviveIndex].title;
				level.text = "<color=#FF5E5E>미습득</color>";
				level.gameObject.SetActive(true);
				// Both the value and the time are shown as ranges from row 0 to row 4.
				temp = temp.Replace("keepValue", "<color=#46CCFF>" + DataManager.getInstance().mAdminRevivePropertyData[mReviveIndex].value[0] + " ~ " + DataManager.getInstance().mAdminRevivePropertyData[mReviveIndex].value[4] + "</color>");
				temp = temp.Replace("valueTime초", "<color=#46CCFF>" + DataManager.getInstance().mAdminRevivePropertyData[mReviveIndex].valueTime[0] + " ~ " + DataManager.getInstance().mAdminRevivePropertyData[mReviveIndex].valueTime[4] + "초</color>");
				temp = temp.Replace("%", "<color=#46CCFF>%</color>");
			}
		}
		else if(mReviveIndex == 2)
        {
			// 3.저주
			if (getHunterData().reviveCurse > 0)
			{
				title.text = "Lv." + getHunterData().reviveCurse + " " + ((string)DataManager.getInstance().mAdminRevivePropertyData[mReviveIndex].title);
				level.gameObject.SetActive(false);
				temp = temp.Replace("keepValue", "<color=#46CCFF>" + (DataManager.getInstance().mAdminRevivePropertyData[mReviveIndex].value[getHunterData().reviveCurse - 1]) + "</color>");
				temp = temp.Replace("valueTime초", "<color=#46CCFF>" + (DataManager.getInstance().mAdminRevivePropertyData[mReviveIndex].valueTime[getHunterData().reviveCurse - 1]) + "초</color>");
				temp = temp.Replace("%", "<color=#46CCFF>%</color>");
				// The secondValue token always gets the fixed number 20, whatever the level.
				temp = temp.Replace("secondValue", "<color=#46CCFF>20</color>");
			}
			else
			{
				title.text = (string)DataManager.getInstance().mAdminRevivePropertyData[mReviveIndex].title;
				level.text = "<color=#FF5E5E>미습득</color>";
				level.gameObject.SetActive(true);
				temp = temp.Replace("keepValue", "<color=#46CCFF>" + DataManager.getInstance().mAdminRevivePropertyData[mReviveIndex].value[0] + " ~ " + DataManager.getInstance().mAdminRevivePropertyData[mReviveIndex].value[4] + "</color>");
				// Only the row 0 time is shown here, not a range; the value and secondValue are
				// filled the same way as in the learned case.
				temp = temp.Replace("valueTime초", "<color=#46CCFF>" + DataManager.getInstance().mAdminRevivePropertyData[mReviveIndex].valueTime[0] + "초</color>");
				temp = temp.Replace("%", "<color=#46CCFF>%</color>");
				temp = temp.Replace("secondValue", "<color=#46CCFF>20</color>");
			}
		}
		else
        {
			// 4.석피
			if (getHunterData().reviveStoneSkin > 0)
			{
				title.text = "Lv." + getHunterData().reviveStoneSkin + " " + ((string)DataManager.getInstance().mAdminRevivePropertyData[mReviveIndex].title);
				level.gameObject.SetActive(false);
				// Same substitution as index 1, reading the reviveStoneSkin level.
				temp = temp.Replace("keepValue", "<color=#46CCFF>" + (DataManager.getInstance().mAdminRevivePropertyData[mReviveIndex].value[getHunterData().reviveStoneSkin - 1]) + "</color>");
				temp = temp.Replace("valueTime초", "<color=#46CCFF>" + (DataManager.getInstance().mAdminRevivePropertyData[mReviveIndex].valueTime[getHunterData().reviveStoneSkin - 1]) + "초</color>");
				temp = temp.Replace("%", "<color=#46CCFF>%</color>");
			}
			else
			{
				title.text = (string)DataManager.getInstance().mAdminRevivePropertyData[mReviveIndex].title;
				level.text = "<color=#FF5E5E>미습득</color>";
				level.gameObject.SetActive(true);
				// As in the other unlearned branches, rows 0 and 4 give the displayed range.
				temp = temp.Replace("keepValue", "<color=#46CCFF>" + DataManager.getInstance().mAdminRevivePropertyData[mReviveIndex].value[0] + " ~ " + DataManager.getInstance().mAdminRevivePropertyData[mReviveIndex].value[4] + "</color>");
				temp = temp.Replace("valueTime초", "<color=#46CCFF>" + DataManager.getInstance().mAdminRevivePropertyData[mReviveIndex].valueTime[0] + " ~ " + DataManager.getInstance().mAdminRevivePropertyData[mReviveIndex].valueTime[4] + "초</color>");
				temp = temp.Replace("%", "<color=#46CCFF>%</color>");
			}
		}

		// Whichever branch ran, the finished template becomes the sub-description.
		subDesc.text = temp;
	}
}
