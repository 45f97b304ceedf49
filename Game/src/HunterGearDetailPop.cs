/*
 * Shows a detail popup for one piece of gear a hunter holds. The gear is read from either the
 * owned-hunter table or the waiting-hunter table, depending on the flag passed to PopupShow.
 * PopupShow stores the hunter key and the gear slot, both as an int and as the string key that
 * gearInventory is indexed by. It sets type, then calls Init to fill every label, stat line,
 * effect sprite and rating star before activating the object. getHunterData looks up the table
 * from type on every call, so type must be set before Init runs.
 */
using UnityEngine;
using UnityEngine.UI;

public class HunterGearDetailPop : MonoBehaviour
{
	public string mHunterIndex;
	public int mGearInentoryIndex;
	public string mGearInentoryStringIndex;

	public Text title;
	public Text gearType;
	public Text desc;
	public Text quality;
	public Text ItemLevel;
	public Text[] mainProperty;
	public Text[] mainPropertyValue;
	public Image gearImage;
	public Image gearBorderImage;
	public Image gearEffect;
	public Image titleEffect;
	public Text upgrade;

	public Text[] property;
	public GameObject[] rating;
	public GameObject Option01;
	public GameObject Option02;
	public GameObject Option03;
	public GameObject SubText;

    /// <summary>
    /// Set only by PopupShow from waitYn and read by getHunterData on every lookup, so one popup
    /// instance can show either table.
    /// </summary>
    int type = 0; // 0 : 인벤토리, 1 : 대기 상자

	public void PopupClose()
	{
		GameManager.getInstance().UiClickSoundPlay();
		gameObject.SetActive(false);
	}

	// 열기
	public void PopupShow(string hunterIndex, int gearInventoryIndex, bool waitYn = false)
	{
		mHunterIndex = hunterIndex;
		mGearInentoryIndex = gearInventoryIndex;
		// The string form keys gearInventory, while the int form selects the admin gear row and
		// which main-stat branch Init takes.
		mGearInentoryStringIndex = gearInventoryIndex.ToString();

		if(!waitYn)
        {
			type = 0;
        }
		else
		{
			type = 1;
		}

		// Filling before activation means the popup never appears with the previous gear's values.
		Init();

		gameObject.SetActive(true);
	}

	// 사냥꾼 데이타 얻기
	public HunterData getHunterData()
    {
		// Both tables are indexed by the same string hunter key; only the table differs.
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
		// Every property line and star is hidden and emptied first because the popup is reused;
		// later loops turn on only the entries this gear needs.
		for(int i = 0; i < property.Length; i++) {
            property[i].gameObject.SetActive(false);
            property[i].text = string.Empty;
        }

        for(int i = 0; i < rating.Length; i++) {
			rating[i].SetActive(false);
        }

		gearImage.sprite = GameManager.getInstance().GetGearImage(
			(int)getHunterData().gearInventory[mGearInentoryStringIndex].index,
			(int)getHunterData().gearInventory[mGearInentoryStringIndex].gearIndex,
			(int)getHunterData().gearInventory[mGearInentoryStringIndex].level);

		// Title is the level string, a space, then the item name built from slot, gearIndex and
		// rating.
		title.text = GameManager.getInstance().LevelChangeString((int)getHunterData().gearInventory[mGearInentoryStringIndex].level) + " "
			                            + GameManager.getInstance().GetItemName(mGearInentoryIndex, (int)getHunterData().gearInventory[mGearInentoryStringIndex].gearIndex, (int)getHunterData().gearInventory[mGearInentoryStringIndex].rating);

		gearType.text = GameManager.getInstance().GearTypeChangeString(mGearInentoryIndex, (int)DataManager.getInstance().mAdminGearData[mGearInentoryIndex][(int)getHunterData().gearInventory[mGearInentoryStringIndex].gearIndex].job);

		desc.text = ((string)DataManager.getInstance().mAdminGearData[mGearInentoryIndex][(int)getHunterData().gearInventory[mGearInentoryStringIndex].gearIndex].desc);

		GearData gearData = getHunterData().gearInventory[mGearInentoryStringIndex];

        gearBorderImage.color = ConvertUtility.convertColor(GameManager.getInstance().GetGearQualityColor((int)gearData.quality), 255);
        quality.text = GameManager.getInstance().GetGearQualityName((int)gearData.quality);

        ItemLevel.text = GameManager.getInstance().GetGearItemLevel((int)gearData.rating, (int)gearData.group).ToString();

		// The returned value is scaled by 0.01 before display, e.g. a return of 150 gives
		// percentValue 1.5 and the text shows 1.5.
		float percentValue = GameManager.getInstance().GetAllValuePercent((int)gearData.index, (int)gearData.gearIndex, (int)gearData.level) * 0.01f;
		// Slot 0 shows attack and attack speed and turns Option03 on, slots 1 and 2 show health,
		// and any other slot shows armor; the second stat line is blanked when unused.
		if (mGearInentoryIndex == 0)
		{
			mainProperty[0].text = "공격력";
			mainProperty[1].text = "공격속도";

			mainPropertyValue[0].text = "+" + GameManager.getInstance().GetGearDamage(gearData, 0).ToString();
			// secondValue is truncated to int before scaling, e.g. 125 becomes 1.25 and is shown
			// with two decimals as "1.25".
			float attackSpeed = ((int)DataManager.getInstance().mAdminGearData[(int)gearData.index][(int)gearData.gearIndex].secondValue * 0.01f);
			mainPropertyValue[1].text = string.Format("{0:F2}", attackSpeed);

			// The upgrade line appears only for a positive percent; otherwise it is hidden and
			// cleared so no stale text remains.
			if (percentValue > 0f)
			{
				upgrade.text = "<color=#E9B93F>전체 데미지 " + percentValue.ToString() + "% 증가</color>";
				upgrade.gameObject.SetActive(true);
			}
			else
			{
				upgrade.gameObject.SetActive(false);
				upgrade.text = string.Empty;
			}

			Option03.SetActive(true);
		}
		else if (mGearInentoryIndex == 1 || mGearInentoryIndex == 2)
		{
			mainProperty[0].text = "체력";
			mainProperty[1].text = string.Empty;
			mainPropertyValue[0].text = "+" + GameManager.getInstance().GetGearAcc(gearData, 0).ToString();
			mainPropertyValue[1].text = string.Empty;

			if (percentValue > 0f)
			{
				upgrade.text = "<color=#E9B93F>전체 체력 " + percentValue.ToString() + "% 증가</color>";
				upgrade.gameObject.SetActive(true);
			}
			else
			{
				upgrade.gameObject.SetActive(false);
				upgrade.text = string.Empty;
			}

			Option03.SetActive(false);
		}
		else
		{
			mainProperty[0].text = "방어력";
			mainProperty[1].text = string.Empty;
			mainPropertyValue[0].text = "+" + GameManager.getInstance().GetGearArmor(gearData, 0).ToString();
			mainPropertyValue[1].text = string.Empty;

			if (percentValue > 0f)
			{
				upgrade.text = "<color=#E9B93F>받는 데미지 " + percentValue.ToString() + "% 감소</color>";
				upgrade.gameObject.SetActive(true);
			}
			else
			{
				upgrade.gameObject.SetActive(false);
				upgrade.text = string.Empty;
			}

			Option03.SetActive(false);
		}

		// Line i of property combines the positive and negative bonus at index i of the gear's
		// plusType and minusType arrays; a type of 0 means no bonus in that half.
		string temp = string.Empty;
		for (int i = 0; i < getHunterData().gearInventory[mGearInentoryStringIndex].plusType.Length; i++)
        {
			if ((int)getHunterData().gearInventory[mGearInentoryStringIndex].plusType[i] > 0)
            {
				property[i].gameObject.SetActive(true);
				temp = "<color=#157DD3>" + ((string)DataManager.getInstance().mAdminGearPropertyData[(int)getHunterData().gearInventory[mGearInentoryStringIndex].plusType[i]].desc) + " " + ((string)DataManager.getInstance().mAdminGearPropertyData[(int)getHunterData().gearInventory[mGearInentoryStringIndex].plusType[i]].plusUnit) + "</color>";
				// The literal token "value" in the admin description and unit is replaced by the
				// stored number, e.g. plusValue 5 turns "value" into "5".
				temp = temp.Replace("value", getHunterData().gearInventory[mGearInentoryStringIndex].plusValue[i].ToString());
				property[i].text = temp;
			}
			if ((int)getHunterData().gearInventory[mGearInentoryStringIndex].minusType[i] > 0)
			{
				// A comma is added only when the positive half already wrote text, which depends
				// on the reset at the start of Init.
				if (property[i].text.Length > 0)
                {
					property[i].text += "<color=#157DD3>,</color> ";
				}
                // The negative half must activate the line itself when no positive bonus turned it
                // on.
                if (!property[i].gameObject.activeInHierarchy)
                {
					property[i].gameObject.SetActive(true);
				}
				temp = "<color=#D31515>" + ((string)DataManager.getInstance().mAdminGearPropertyData[(int)getHunterData().gearInventory[mGearInentoryStringIndex].minusType[i]].desc) + " " + ((string)DataManager.getInstance().mAdminGearPropertyData[(int)getHunterData().gearInventory[mGearInentoryStringIndex].minusType[i]].minusUnit) + "</color>";
				temp = temp.Replace("value", getHunterData().gearInventory[mGearInentoryStringIndex].minusValue[i].ToString());
				property[i].text += temp;
			}
		}

        // Both effect sprites use the same image, chosen by the gear's group.
        gearEffect.sprite = ImageManager.getInstance().mGearEffectImage[(int)getHunterData().gearInventory[mGearInentoryStringIndex].group];
        titleEffect.sprite = ImageManager.getInstance().mGearEffectImage[(int)getHunterData().gearInventory[mGearInentoryStringIndex].group];

        // rating + 1 stars are shown, e.g. rating 2 lights stars 0, 1 and 2.
        for(int i = 0;i < (int)getHunterData().gearInventory[mGearInentoryStringIndex].rating + 1;i++)
        {
			rating[i].SetActive(true);
        }
	}
}
