/*
 * Drives a popup where the player picks one gear from a hunter's inventory and either raises its
 * level (type 0) or raises its rating (any other type). PopupShow resets the selection and both
 * stone toggles, then calls UpgradeInit or ImproveInit. Those methods compute the stone, stone
 * counts, gold cost and success chance from the admin data tables, fill every label, set
 * actionPoss and rebuild the gear list from pooled rows. Target clicks and stone toggles store
 * their choice in fields and re-run the same init method, so UpgradeAction spends exactly what the
 * latest init computed. UpgradeAction charges gold and stones, rolls for success, changes the
 * gear, saves and opens the result popup; PopupClose refreshes the hunter's status and controller.
 */
using System.Collections.Generic;
using CodeStage.AntiCheat.ObscuredTypes;
using UnityEngine;
using UnityEngine.UI;

public class UpgradePop : MonoBehaviour
{
	/// <summary>
	/// Placeholder stone sprites for when nothing is selected: element 0 is used in upgrade mode
	/// and element 1 in improve mode.
	/// </summary>
	public Sprite[] EmptyStone;

	/// <summary>
	/// Element 0 is shown when the user's heroType equals E_HERO_GENDER.MEN, and element 1 in every
	/// other case.
	/// </summary>
	public Sprite[] Npc;

	public Text title;

	public Text upgradePercent;

	public Text upgradeDesc;

	public Text failedMent;

	public Text targetTitle;

	public Text targetLevel;

	public Text moneyText;

	public Text upgradeTitle;

	public Text stoneTopTitleText;

	public Text stoneCount;

	public Text needMoneyCount;

	public Text upgradeButtonText;

	public Text characterSpeak;

	public Text Ment;

	public Image targetIcon;

	public Image targetBorder;

	public Image targetBg;

	public Image stoneIcon;

	public Image upgradeButton;

	public Image characterBodyImage;

	public Image characterCoostumeImage;

	public Image characterHatImage;

	public Image npcImage;

	public Image PlusStoneIcon;

	public Image PlusStoneCheck;

	public Text PlusStoneCountText;

	public Text PlusStoneTitleText;

	public Text PlusStoneText;

	/// <summary>
	/// Set by PlusStoneClick and reset by PopupShow. When true, the extra stone (item "137" when
	/// upgrading, "138" when improving) is counted, consumed and its percent is added to the
	/// success chance.
	/// </summary>
	private ObscuredBool PlusStoneYn;

	public Image OriStoneCheck;

	public Text OriStoneText;

	/// <summary>
	/// Set by OriStoneClick and reset by PopupShow. When true, the rating-based stone is replaced
	/// by item 154 (upgrade) or 155 (improve), with a fixed count per group and no gold cost.
	/// </summary>
	private ObscuredBool OriStoneYn;

	public GameObject PlusStoneGroup;

	public GameObject OriStoneGroup;

	public GameObject parent;

	public GameObject hunterMoneyGroup;

	public GameObject[] targetRating;

	/// <summary>
	/// The selected gear, or null until UpgradeTargetClick or ImproveTargetClick runs. While it is
	/// null, the init methods draw the empty state.
	/// </summary>
	private GearData targetData;

	/// <summary>
	/// Key of the hunter the popup was opened for. It indexes the hunter data, controller and
	/// status dictionaries, and it is parsed as an int for the controller's Init.
	/// </summary>
	private ObscuredString mStringIndex;

	/// <summary>
	/// Inventory key of the selected gear. Each list row whose key matches it gets its check box
	/// ticked.
	/// </summary>
	private ObscuredString targetIndex;

	/// <summary>
	/// 0 means upgrade and any other value means improve. It is copied into each list row and
	/// passed to the result popup.
	/// </summary>
	private ObscuredInt type;

	/// <summary>
	/// Set true at the start of each init and cleared by any check that fails. UpgradeAction
	/// returns at once while it is false, so it only reflects the most recent init call.
	/// </summary>
	private ObscuredBool actionPoss;

	/// <summary>
	/// Stone counts and percents below are filled by the init methods and read by UpgradeAction.
	/// They only hold valid values after an init call that had a gear selected.
	/// </summary>
	private ObscuredInt lightStoneCount;

	private ObscuredInt upgradeStoneCount;

	private ObscuredInt lightStonePercent;

	private ObscuredInt upgradeStonePercent;

	/// <summary>
	/// Gold cost of an upgrade: the stone price times 1.2 times the stone count, or 0 when the
	/// alternative stone is used.
	/// </summary>
	private ObscuredInt upgradeMoney;

	/// <summary>
	/// Gold cost of an improvement, computed the same way as upgradeMoney from the improvement
	/// stone.
	/// </summary>
	private ObscuredInt improveMoney;

	private ObscuredInt improveStoneCount;

	private ObscuredInt improveStonePercent;

	private ObscuredInt darkStoneCount;

	private ObscuredInt darkStonePercent;

	/// <summary>
	/// Item id of the main stone, chosen from the gear's rating or overridden to 154 or 155. It is
	/// used both as an index into the admin item table and, through ToString, as a key into the
	/// player's item data.
	/// </summary>
	private ObscuredInt StoneIndex;

	/// <summary>
	/// Rows currently shown. Each init moves them into a local list for reuse and adds back only
	/// the rows it keeps.
	/// </summary>
	private List<UpgradeGearList> mOrderList = new List<UpgradeGearList>();

	/// <summary>
	/// Looks up the stored data of the hunter keyed by mStringIndex. It is called afresh at each
	/// use, so money and inventory checks read the current entries.
	/// </summary>
	public HunterData getHunterData()
	{
		return GameManager.getInstance().mHunterData.data[(string)mStringIndex];
	}

	/// <summary>
	/// Ends the hunter's speech, calls GearChange on its status and re-runs Init on its controller,
	/// so gear changes made in the popup take effect before the popup hides. int.Parse throws
	/// FormatException if mStringIndex is not numeric.
	/// </summary>
	public void PopupClose()
	{
		GameManager.getInstance().UiClickSoundPlay();
		GameManager.getInstance().mHunterCtrl[(string)mStringIndex].SpeakEnd();
		GameManager.getInstance().mStatusData[(string)mStringIndex].GearChange();
		GameManager.getInstance().mHunterCtrl[(string)mStringIndex].Init(int.Parse(mStringIndex));
		base.gameObject.SetActive(false);
	}

	/// <summary>
	/// Must run before any other member, because it sets mStringIndex and type. It clears the
	/// selection and both toggles, so every opening starts on the empty view.
	/// </summary>
	public void PopupShow(string index, int targetType)
	{
		GameManager.getInstance().UiClickSoundPlay();
		mStringIndex = index;
		base.gameObject.SetActive(true);
		type = targetType;
		targetIndex = string.Empty;
		targetData = null;
		PlusStoneYn = false;
		OriStoneYn = false;
		if ((int)GameManager.getInstance().mUserData.heroType == E_HERO_GENDER.MEN)
		{
			npcImage.sprite = Npc[0];
		}
		else
		{
			npcImage.sprite = Npc[1];
		}
		// The border is set back to white here because neither init method resets it when no gear
		// is selected.
		targetBorder.color = ConvertUtility.convertColor("#FFFFFF");
		// Rows from the previous opening go back to the pool here. The init call below therefore
		// finds mOrderList empty and pulls one fresh row per gear.
		for (int i = 0; i < mOrderList.Count; i++)
		{
			PoolingSystem.Instance.DestroyList(mOrderList[i].gameObject, ConstantData.UPGRADE_GEAR_LIST_NAME);
		}
		mOrderList.Clear();
		if ((int)type == 0)
		{
			UpgradeInit();
		}
		else
		{
			ImproveInit();
		}
	}

	/// <summary>
	/// Rebuilds the whole upgrade view from the fields. It runs again after every selection or
	/// toggle, so each call recomputes all values from scratch instead of adjusting earlier ones.
	/// </summary>
	public void UpgradeInit()
	{
		actionPoss = true;
		title.text = "장비 강화";
		characterSpeak.text = "어떤걸 강화할까...";
		upgradeButtonText.text = "강화하기";
		moneyText.text = string.Format("{0:#,##0}", getHunterData().money);
		Ment.text = "10강화부터는 강화실패시 강화수치가 내려갑니다.";
		stoneTopTitleText.text = "강화재료";
		// Item 137 is the optional extra stone in upgrade mode; its title, held count and icon
		// fill the toggle row. Reading data["137"] assumes the player's item data contains that
		// key.
		PlusStoneText.text = (string)DataManager.getInstance().mAdminItemData[137].title + " 사용";
		PlusStoneTitleText.text = (string)DataManager.getInstance().mAdminItemData[137].title;
		// While the toggle is off, this row shows a dash over the held count and a greyed icon.
		PlusStoneCountText.text = "-/" + GameManager.getInstance().mItemData.data["137"].count;
		PlusStoneIcon.sprite = GameManager.getInstance().GetMetImage(137);
		PlusStoneIcon.color = ConvertUtility.convertColor("#5C5C5C");
		// Item 154 is the alternative stone that OriStoneYn switches to.
		OriStoneText.text = (string)DataManager.getInstance().mAdminItemData[154].title + " 사용";
		// The existing rows are taken into a local list. The loop at the end reuses them front to
		// back and returns any surplus to the pool.
		List<UpgradeGearList> list = new List<UpgradeGearList>(mOrderList);
		mOrderList.Clear();
		HunterManager.getInstance().setHunterCostumeThumb(characterBodyImage, characterCoostumeImage, characterHatImage, mStringIndex);
		if (targetData != null)
		{
			// The stone id follows the rating: ratings 1 to 4 map to stones 157 to 160, and any
			// other rating, including 0, uses 156.
			if ((int)targetData.rating == 1)
			{
				StoneIndex = 157;
			}
			else if ((int)targetData.rating == 2)
			{
				StoneIndex = 158;
			}
			else if ((int)targetData.rating == 3)
			{
				StoneIndex = 159;
			}
			else if ((int)targetData.rating == 4)
			{
				StoneIndex = 160;
			}
			else
			{
				StoneIndex = 156;
			}
			// Bonus read from the gear table for the current level tier. The description divides
			// it by 100, so a stored 250 appears as 2.5%.
			float allValue = 0f;
			// Groups 0 and 1 read organize entries 45–60, group 2 reads 65–80, and any other group
			// reads 85–100. Levels fall into four tiers: 0–4, 5–9, 10–14, and everything else.
			// Each tier has its own stone count, stone percent, extra-stone count and extra-stone
			// percent, placed four entries apart. For example, a group 0 gear at level 7 reads
			// entries 46, 50, 54 and 58 and allValue[1]. A negative level falls into the last
			// tier.
			if ((int)targetData.group == 0 || (int)targetData.group == 1)
			{
				if ((int)targetData.level >= 0 && (int)targetData.level < 5)
				{
					upgradeStoneCount = DataManager.getInstance().mAdminOrganizeData[45].value;
					upgradeStonePercent = DataManager.getInstance().mAdminOrganizeData[49].value;
					lightStoneCount = DataManager.getInstance().mAdminOrganizeData[53].value;
					lightStonePercent = DataManager.getInstance().mAdminOrganizeData[57].value;
					allValue = (int)DataManager.getInstance().mAdminGearData[(int)targetData.index][(int)targetData.gearIndex].allValue[0];
				}
				else if ((int)targetData.level >= 5 && (int)targetData.level < 10)
				{
					upgradeStoneCount = DataManager.getInstance().mAdminOrganizeData[46].value;
					upgradeStonePercent = DataManager.getInstance().mAdminOrganizeData[50].value;
					lightStoneCount = DataManager.getInstance().mAdminOrganizeData[54].value;
					lightStonePercent = DataManager.getInstance().mAdminOrganizeData[58].value;
					allValue = (int)DataManager.getInstance().mAdminGearData[(int)targetData.index][(int)targetData.gearIndex].allValue[1];
				}
				else if ((int)targetData.level >= 10 && (int)targetData.level < 15)
				{
					upgradeStoneCount = DataManager.getInstance().mAdminOrganizeData[47].value;
					upgradeStonePercent = DataManager.getInstance().mAdminOrganizeData[51].value;
					lightStoneCount = DataManager.getInstance().mAdminOrganizeData[55].value;
					lightStonePercent = DataManager.getInstance().mAdminOrganizeData[59].value;
					allValue = (int)DataManager.getInstance().mAdminGearData[(int)targetData.index][(int)targetData.gearIndex].allValue[2];
				}
				else
				{
					upgradeStoneCount = DataManager.getInstance().mAdminOrganizeData[48].value;
					upgradeStonePercent = DataManager.getInstance().mAdminOrganizeData[52].value;
					lightStoneCount = DataManager.getInstance().mAdminOrganizeData[56].value;
					lightStonePercent = DataManager.getInstance().mAdminOrganizeData[60].value;
					allValue = (int)DataManager.getInstance().mAdminGearData[(int)targetData.index][(int)targetData.gearIndex].allValue[3];
				}
				// The alternative stone replaces the rating-based stone with item 154 at a fixed
				// count (1 for groups 0 and 1, 2 for group 2, 3 otherwise) and makes the gold cost
				// zero.
				if (OriStoneYn == true)
				{
					StoneIndex = 154;
					upgradeMoney = 0;
					upgradeStoneCount = 1;
				}
				else
				{
					// The cost is the price times 1.2 times the count, truncated to an int. For
					// example, a price of 50 with 3 stones gives 180.
					upgradeMoney = (int)((int)DataManager.getInstance().mAdminItemData[StoneIndex].price * 1.2f * upgradeStoneCount);
				}
			}
			else if ((int)targetData.group == 2)
			{
				if ((int)targetData.level >= 0 && (int)targetData.level < 5)
				{
					upgradeStoneCount = DataManager.getInstance().mAdminOrganizeData[65].value;
					upgradeStonePercent = DataManager.getInstance().mAdminOrganizeData[69].value;
					lightStoneCount = DataManager.getInstance().mAdminOrganizeData[73].value;
					lightStonePercent = DataManager.getInstance().mAdminOrganizeData[77].value;
					allValue = (int)DataManager.getInstance().mAdminGearData[(int)targetData.index][(int)targetData.gearIndex].allValue[0];
				}
				else if ((int)targetData.level >= 5 && (int)targetData.level < 10)
				{
					upgradeStoneCount = DataManager.getInstance().mAdminOrganizeData[66].value;
					upgradeStonePercent = DataManager.getInstance().mAdminOrganizeData[70].value;
					lightStoneCount = DataManager.getInstance().mAdminOrganizeData[74].value;
					lightStonePercent = DataManager.getInstance().mAdminOrganizeData[78].value;
					allValue = (int)DataManager.getInstance().mAdminGearData[(int)targetData.index][(int)targetData.gearIndex].allValue[1];
				}
				else if ((int)targetData.level >= 10 && (int)targetData.level < 15)
				{
					upgradeStoneCount = DataManager.getInstance().mAdminOrganizeData[67].value;
					upgradeStonePercent = DataManager.getInstance().mAdminOrganizeData[71].value;
					lightStoneCount = DataManager.getInstance().mAdminOrganizeData[75].value;
					lightStonePercent = DataManager.getInstance().mAdminOrganizeData[79].value;
					allValue = (int)DataManager.getInstance().mAdminGearData[(int)targetData.index][(int)targetData.gearIndex].allValue[2];
				}
				else
				{
					upgradeStoneCount = DataManager.getInstance().mAdminOrganizeData[68].value;
					upgradeStonePercent = DataManager.getInstance().mAdminOrganizeData[72].value;
					lightStoneCount = DataManager.getInstance().mAdminOrganizeData[76].value;
					lightStonePercent = DataManager.getInstance().mAdminOrganizeData[80].value;
					allValue = (int)DataManager.getInstance().mAdminGearData[(int)targetData.index][(int)targetData.gearIndex].allValue[3];
				}
				if (OriStoneYn == true)
				{
					StoneIndex = 154;
					upgradeMoney = 0;
					upgradeStoneCount = 2;
				}
				else
				{
					upgradeMoney = (int)((int)DataManager.getInstance().mAdminItemData[StoneIndex].price * 1.2f * upgradeStoneCount);
				}
			}
			else
			{
				if ((int)targetData.level >= 0 && (int)targetData.level < 5)
				{
					upgradeStoneCount = DataManager.getInstance().mAdminOrganizeData[85].value;
					upgradeStonePercent = DataManager.getInstance().mAdminOrganizeData[89].value;
					lightStoneCount = DataManager.getInstance().mAdminOrganizeData[93].value;
					lightStonePercent = DataManager.getInstance().mAdminOrganizeData[97].value;
					allValue = (int)DataManager.getInstance().mAdminGearData[(int)targetData.index][(int)targetData.gearIndex].allValue[0];
				}
				else if ((int)targetData.level >= 5 && (int)targetData.level < 10)
				{
					upgradeStoneCount = DataManager.getInstance().mAdminOrganizeData[86].value;
					upgradeStonePercent = DataManager.getInstance().mAdminOrganizeData[90].value;
					lightStoneCount = DataManager.getInstance().mAdminOrganizeData[94].value;
					lightStonePercent = DataManager.getInstance().mAdminOrganizeData[98].value;
					allValue = (int)DataManager.getInstance().mAdminGearData[(int)targetData.index][(int)targetData.gearIndex].allValue[1];
				}
				else if ((int)targetData.level >= 10 && (int)targetData.level < 15)
				{
					upgradeStoneCount = DataManager.getInstance().mAdminOrganizeData[87].value;
					upgradeStonePercent = DataManager.getInstance().mAdminOrganizeData[91].value;
					lightStoneCount = DataManager.getInstance().mAdminOrganizeData[95].value;
					lightStonePercent = DataManager.getInstance().mAdminOrganizeData[99].value;
					allValue = (int)DataManager.getInstance().mAdminGearData[(int)targetData.index][(int)targetData.gearIndex].allValue[2];
				}
				else
				{
					upgradeStoneCount = DataManager.getInstance().mAdminOrganizeData[88].value;
					upgradeStonePercent = DataManager.getInstance().mAdminOrganizeData[92].value;
					lightStoneCount = DataManager.getInstance().mAdminOrganizeData[96].value;
					lightStonePercent = DataManager.getInstance().mAdminOrganizeData[100].value;
					allValue = (int)DataManager.getInstance().mAdminGearData[(int)targetData.index][(int)targetData.gearIndex].allValue[3];
				}
				if (OriStoneYn == true)
				{
					StoneIndex = 154;
					upgradeMoney = 0;
					upgradeStoneCount = 3;
				}
				else
				{
					upgradeMoney = (int)((int)DataManager.getInstance().mAdminItemData[StoneIndex].price * 1.2f * upgradeStoneCount);
				}
			}
			// All stars are hidden, then the first rating+1 are shown, so rating 2 shows three
			// stars. targetRating must have at least rating+1 entries.
			for (int i = 0; i < targetRating.Length; i++)
			{
				targetRating[i].SetActive(false);
			}
			for (int j = 0; j < (int)targetData.rating + 1; j++)
			{
				targetRating[j].SetActive(true);
			}
			targetBg.sprite = ImageManager.getInstance().mGearEffectImage[(int)targetData.group];
			targetIcon.sprite = GameManager.getInstance().GetGearImage(targetData.index, targetData.gearIndex, targetData.level);
			targetBorder.color = ConvertUtility.convertColor(GameManager.getInstance().GetGearQualityColor(targetData.quality));
			targetTitle.text = GameManager.getInstance().GetItemName(targetData.index, targetData.gearIndex, targetData.rating);
			targetLevel.text = GameManager.getInstance().LevelChangeString(targetData.level);
			// Hunters with personality PERSONAL_22 get that personality's value added to the base
			// percent. The tier lookup above has just rewritten the field, so the bonus is added
			// once per init, not stacked.
			if ((int)GameManager.getInstance().mHunterCtrl[mStringIndex].getHunterData().personality == ConstantData.PERSONAL_22)
			{
				upgradeStonePercent = (int)((int)upgradeStonePercent + (int)DataManager.getInstance().mAdminPersonality[(int)GameManager.getInstance().mHunterCtrl[mStringIndex].getHunterData().personality].value);
			}
			PlusStoneGroup.SetActive(true);
			if (PlusStoneYn == true)
			{
				// The displayed sum is capped at 100, so 70 + 40 shows 100. The stored fields keep
				// their own values, and UpgradeAction makes its own sum from them.
				int successPercent = upgradeStonePercent + lightStonePercent;
				if (successPercent > 100)
				{
					successPercent = 100;
				}
				upgradePercent.text = "성공률은 <color='#008080'>" + successPercent + "%</color>일세...";
				PlusStoneCheck.sprite = ImageManager.getInstance().mCheckImage[1];
				// If the item entry for 137 is missing or holds too few stones, the count turns
				// red, the icon is greyed and the action is blocked.
				if (!GameManager.getInstance().mItemData.data.ContainsKey("137") || (int)GameManager.getInstance().mItemData.data["137"].count < (int)lightStoneCount)
				{
					PlusStoneCountText.text = "<color='#EB5050'>" + (int)lightStoneCount + "/" + GameManager.getInstance().mItemData.data["137"].count + "</color>";
					PlusStoneIcon.color = ConvertUtility.convertColor("#5C5C5C");
					actionPoss = false;
				}
				else
				{
					PlusStoneCountText.text = lightStoneCount + "/" + GameManager.getInstance().mItemData.data["137"].count;
					PlusStoneIcon.color = ConvertUtility.convertColor("#FFFFFF");
				}
			}
			else
			{
				// Without the extra stone, the base percent itself is capped and written back, so
				// UpgradeAction also sees the capped value.
				if ((int)upgradeStonePercent > 100)
				{
					upgradeStonePercent = 100;
				}
				upgradePercent.text = "성공률은 <color='#008080'>" + upgradeStonePercent + "%</color>일세...";
				PlusStoneCheck.sprite = ImageManager.getInstance().mCheckImage[0];
				PlusStoneCountText.text = "-/" + GameManager.getInstance().mItemData.data["137"].count;
				PlusStoneIcon.color = ConvertUtility.convertColor("#5C5C5C");
			}
			OriStoneGroup.SetActive(true);
			// The main stone row shows StoneIndex, which by this point already reflects the
			// alternative-stone override.
			stoneIcon.sprite = GameManager.getInstance().GetMetImage(StoneIndex);
			upgradeTitle.text = (string)DataManager.getInstance().mAdminItemData[(int)StoneIndex].title;
			if (OriStoneYn == true)
			{
				OriStoneCheck.sprite = ImageManager.getInstance().mCheckImage[1];
			}
			else
			{
				OriStoneCheck.sprite = ImageManager.getInstance().mCheckImage[0];
			}
			// A missing item entry counts as zero held. Either kind of shortage shows the count in
			// red and blocks the action.
			if (GameManager.getInstance().mItemData.data.ContainsKey(StoneIndex.ToString()))
			{
				if ((int)GameManager.getInstance().mItemData.data[StoneIndex.ToString()].count >= (int)upgradeStoneCount)
				{
					stoneCount.text = upgradeStoneCount + "/" + GameManager.getInstance().mItemData.data[StoneIndex.ToString()].count;
				}
				else
				{
					stoneCount.text = "<color=#EB5050>" + upgradeStoneCount + "/" + GameManager.getInstance().mItemData.data[StoneIndex.ToString()].count + "</color>";
					actionPoss = false;
				}
			}
			else
			{
				stoneCount.text = "<color=#EB5050>" + upgradeStoneCount + "/0</color>";
				actionPoss = false;
			}
			// The description depends on gear index: 0 names total damage, 1 and 2 name total
			// health, and any other index names damage taken. It is left empty when the bonus is
			// zero or less.
			if ((int)targetData.index == 0)
			{
				if (allValue > 0f)
				{
					upgradeDesc.text = "강화 성공시 <color=#E9B93F>전체 데미지 " + allValue * 0.01f + "% 증가</color>";
				}
				else
				{
					upgradeDesc.text = string.Empty;
				}
			}
			else if ((int)targetData.index == 1 || (int)targetData.index == 2)
			{
				if (allValue > 0f)
				{
					upgradeDesc.text = "강화 성공시 <color=#E9B93F>전체 체력 " + allValue * 0.01f + "% 증가</color>";
				}
				else
				{
					upgradeDesc.text = string.Empty;
				}
			}
			else if (allValue > 0f)
			{
				upgradeDesc.text = "강화 성공시 <color=#E9B93F>받는 데미지 " + allValue * 0.01f + "% 감소</color>";
			}
			else
			{
				upgradeDesc.text = string.Empty;
			}
			// maxRating is the smelt building's level minus one, or 0 when the building or its "0"
			// entry is missing. A building at level 3 allows ratings up to 2.
			int maxRating = 0;
			if (BuildManager.getInstance().mBuildData.data.ContainsKey(ConstantData.BUILD_SMELT_IDX.ToString()))
			{
				if (BuildManager.getInstance().mBuildData.data[ConstantData.BUILD_SMELT_IDX.ToString()].value.ContainsKey("0"))
				{
					maxRating = BuildManager.getInstance().mBuildData.data[ConstantData.BUILD_SMELT_IDX.ToString()].value["0"].buildingLevel - 1;
				}
			}
			// Missing gold is reported before the rating limit, and only one of the two messages
			// is shown. Whichever check fails clears actionPoss.
			if ((int)getHunterData().money < (int)upgradeMoney)
			{
				needMoneyCount.text = string.Format("<color=#EB5050>{0:#,##0}</color>", upgradeMoney);
				characterSpeak.text = "<color='#631919'>골드가 없어 ㅠㅠ</color>";
				upgradePercent.text = "돈을 가져오시게..";
				actionPoss = false;
			}
			else if ((int)targetData.rating > maxRating)
			{
				needMoneyCount.text = "---";
				characterSpeak.text = "<color='#631919'>이거 강화되요?</color>";
				upgradePercent.text = "건물 레벨이 낮네..";
				actionPoss = false;
			}
			else
			{
				needMoneyCount.text = string.Format("{0:#,##0}", upgradeMoney);
				characterSpeak.text = "이걸 강화해볼까?";
			}
			// At GEAR_MAX_LEVEL or above, the gold row is hidden, the percent text is replaced and
			// the action is blocked, whatever the earlier checks found.
			if ((int)targetData.level >= ConstantData.GEAR_MAX_LEVEL)
			{
				hunterMoneyGroup.SetActive(false);
				failedMent.text = "더이상 강화할 수 없습니다.";
				upgradePercent.text = "더이상은 무리라네..";
				upgradeDesc.text = string.Empty;
				actionPoss = false;
			}
			else
			{
				hunterMoneyGroup.SetActive(true);
				failedMent.text = string.Empty;
			}
			// Sprite 0 marks an available action and sprite 1 a blocked one; this sprite is the
			// only visible sign of actionPoss.
			if ((bool)actionPoss)
			{
				upgradeButton.sprite = ImageManager.getInstance().mGreenButton[0];
			}
			else
			{
				upgradeButton.sprite = ImageManager.getInstance().mGreenButton[1];
			}
		}
		else
		{
			// Empty state: every widget is reset, and the stone toggle groups and the gold row are
			// hidden, so nothing can be toggled against a gear that doesn't exist.
			for (int k = 0; k < targetRating.Length; k++)
			{
				targetRating[k].SetActive(false);
			}
			failedMent.text = "<color='#ffffff'>강화할 장비를 선택해주세요.</color>";
			upgradePercent.text = "어서오시게나..";
			upgradeDesc.text = string.Empty;
			targetTitle.text = string.Empty;
			targetLevel.text = string.Empty;
			needMoneyCount.text = string.Empty;
			upgradeButton.sprite = ImageManager.getInstance().mGreenButton[1];
			targetBg.sprite = ImageManager.getInstance().mGearEffectImage[0];
			targetIcon.sprite = ImageManager.getInstance().mDefaultGearInventory[0];
			stoneIcon.sprite = EmptyStone[0];
			upgradeTitle.text = "강화석";
			stoneCount.text = "-/-";
			PlusStoneCheck.sprite = ImageManager.getInstance().mCheckImage[0];
			OriStoneCheck.sprite = ImageManager.getInstance().mCheckImage[0];
			PlusStoneGroup.SetActive(false);
			OriStoneGroup.SetActive(false);
			hunterMoneyGroup.SetActive(false);
		}
		// One row per gear, in the inventory's enumeration order. Rows come from the front of the
		// reuse list before any new ones are pulled from the pool. Each row then gets its key,
		// mode, check box, stars, level, icon, background and border rewritten.
		foreach (KeyValuePair<string, GearData> item in getHunterData().gearInventory)
		{
			UpgradeGearList upgradeGearList;
			if (list.Count > 0)
			{
				upgradeGearList = list[0];
				list.RemoveAt(0);
			}
			else
			{
				upgradeGearList = PoolingSystem.Instance.InstantiateAPSList(ConstantData.UPGRADE_GEAR_LIST_NAME, parent).GetComponent<UpgradeGearList>();
			}
			upgradeGearList.index = item.Key;
			upgradeGearList.type = (int)type;
			// Only the row whose key matches targetIndex is ticked; every other row, including
			// reused ones, is unticked.
			if (targetIndex == item.Key)
			{
				upgradeGearList.checkBox.SetActive(true);
			}
			else
			{
				upgradeGearList.checkBox.SetActive(false);
			}
			for (int l = 0; l < upgradeGearList.rating.Length; l++)
			{
				upgradeGearList.rating[l].SetActive(false);
			}
			// The row's rating array must have at least rating+1 entries, just as targetRating
			// does above.
			for (int m = 0; m < (int)item.Value.rating + 1; m++)
			{
				upgradeGearList.rating[m].SetActive(true);
			}
			upgradeGearList.level.text = GameManager.getInstance().LevelChangeString(item.Value.level);
			upgradeGearList.icon.sprite = GameManager.getInstance().GetGearImage((int)item.Value.index, item.Value.gearIndex, item.Value.level);
			upgradeGearList.bgImage.sprite = ImageManager.getInstance().mGearEffectImage[(int)item.Value.group];
			upgradeGearList.gearBorder.color = ConvertUtility.convertColor(GameManager.getInstance().GetGearQualityColor((int)item.Value.quality));
			mOrderList.Add(upgradeGearList);
		}
		// Rows still left over, for example when the inventory shrank since the last call, are
		// returned to the pool.
		for (int n = 0; n < list.Count; n++)
		{
			PoolingSystem.Instance.DestroyList(list[n].gameObject, ConstantData.UPGRADE_GEAR_LIST_NAME);
		}
		list.Clear();
	}

	/// <summary>
	/// Counterpart of UpgradeInit for improvement, following the same flow. Costs and percents come
	/// from one set of organize entries per group with no level tiers; the extra stone is item 138
	/// and the alternative stone is item 155. It never sets the target or row borders, and it shows
	/// the base percent as stored, without a cap.
	/// </summary>
	public void ImproveInit()
	{
		actionPoss = true;
		title.text = "장비 개량";
		characterSpeak.text = "어떤걸 개량할까...";
		upgradeButtonText.text = "개량하기";
		moneyText.text = string.Format("{0:#,##0}", getHunterData().money);
		Ment.text = "15강화이상인 장비만 개량이 가능합니다.\n개량성공시 강화수치는 초기화됩니다.";
		stoneTopTitleText.text = "개량재료";
		PlusStoneText.text = (string)DataManager.getInstance().mAdminItemData[138].title + " 사용";
		PlusStoneTitleText.text = (string)DataManager.getInstance().mAdminItemData[138].title;
		PlusStoneCountText.text = "-/" + GameManager.getInstance().mItemData.data["138"].count;
		PlusStoneIcon.sprite = GameManager.getInstance().GetMetImage(138);
		PlusStoneIcon.color = ConvertUtility.convertColor("#5C5C5C");
		OriStoneText.text = (string)DataManager.getInstance().mAdminItemData[155].title + " 사용";
		List<UpgradeGearList> list = new List<UpgradeGearList>(mOrderList);
		mOrderList.Clear();
		HunterManager.getInstance().setHunterCostumeThumb(characterBodyImage, characterCoostumeImage, characterHatImage, mStringIndex);
		// Improvement shows no bonus line, so the description is cleared up front.
		upgradeDesc.text = string.Empty;
		if (targetData != null)
		{
			// Ratings 1 to 4 map to stones 162 to 165, and any other rating uses 161.
			if ((int)targetData.rating == 1)
			{
				StoneIndex = 162;
			}
			else if ((int)targetData.rating == 2)
			{
				StoneIndex = 163;
			}
			else if ((int)targetData.rating == 3)
			{
				StoneIndex = 164;
			}
			else if ((int)targetData.rating == 4)
			{
				StoneIndex = 165;
			}
			else
			{
				StoneIndex = 161;
			}
			// Groups 0 and 1 read organize entries 102–105, group 2 reads 108–111, and any other
			// group reads 114–117. The order is stone count, stone percent, extra-stone count and
			// extra-stone percent. The count entry is only read when the alternative stone is off.
			if ((int)targetData.group == 0 || (int)targetData.group == 1)
			{
				improveStonePercent = DataManager.getInstance().mAdminOrganizeData[103].value;
				darkStoneCount = DataManager.getInstance().mAdminOrganizeData[104].value;
				darkStonePercent = DataManager.getInstance().mAdminOrganizeData[105].value;
				if (OriStoneYn == true)
				{
					StoneIndex = 155;
					improveStoneCount = 1;
					improveMoney = 0;
				}
				else
				{
					improveStoneCount = DataManager.getInstance().mAdminOrganizeData[102].value;
					// Same cost formula as upgrading: a price of 50 with 2 stones gives (int)(50 ×
					// 1.2 × 2) = 120.
					improveMoney = (int)((int)DataManager.getInstance().mAdminItemData[StoneIndex].price * 1.2f * improveStoneCount);
				}
			}
			else if ((int)targetData.group == 2)
			{
				improveStonePercent = DataManager.getInstance().mAdminOrganizeData[109].value;
				darkStoneCount = DataManager.getInstance().mAdminOrganizeData[110].value;
				darkStonePercent = DataManager.getInstance().mAdminOrganizeData[111].value;
				if (OriStoneYn == true)
				{
					StoneIndex = 155;
					improveStoneCount = 2;
					improveMoney = 0;
				}
				else
				{
					improveStoneCount = DataManager.getInstance().mAdminOrganizeData[108].value;
					improveMoney = (int)((int)DataManager.getInstance().mAdminItemData[StoneIndex].price * 1.2f * improveStoneCount);
				}
			}
			else
			{
				improveStonePercent = DataManager.getInstance().mAdminOrganizeData[115].value;
				darkStoneCount = DataManager.getInstance().mAdminOrganizeData[116].value;
				darkStonePercent = DataManager.getInstance().mAdminOrganizeData[117].value;
				if (OriStoneYn == true)
				{
					StoneIndex = 155;
					improveStoneCount = 3;
					improveMoney = 0;
				}
				else
				{
					improveStoneCount = DataManager.getInstance().mAdminOrganizeData[114].value;
					improveMoney = (int)((int)DataManager.getInstance().mAdminItemData[StoneIndex].price * 1.2f * improveStoneCount);
				}
			}
			for (int i = 0; i < targetRating.Length; i++)
			{
				targetRating[i].SetActive(false);
			}
			for (int j = 0; j < (int)targetData.rating + 1; j++)
			{
				targetRating[j].SetActive(true);
			}
			targetBg.sprite = ImageManager.getInstance().mGearEffectImage[(int)targetData.group];
			targetIcon.sprite = GameManager.getInstance().GetGearImage(targetData.index, targetData.gearIndex, targetData.level);
			targetTitle.text = GameManager.getInstance().GetItemName(targetData.index, targetData.gearIndex, targetData.rating);
			targetLevel.text = GameManager.getInstance().LevelChangeString(targetData.level);
			PlusStoneGroup.SetActive(true);
			if (PlusStoneYn == true)
			{
				// The extra stone's percent is added and the displayed sum is capped at 100, as in
				// UpgradeInit.
				int successPercent = improveStonePercent + darkStonePercent;
				if (successPercent > 100)
				{
					successPercent = 100;
				}
				upgradePercent.text = "성공률은 <color='#008080'>" + successPercent + "%</color>일세...";
				PlusStoneCheck.sprite = ImageManager.getInstance().mCheckImage[1];
				// If the item entry for 138 is missing or holds too few stones, the count turns
				// red, the icon is greyed and the action is blocked.
				if (!GameManager.getInstance().mItemData.data.ContainsKey("138") || (int)GameManager.getInstance().mItemData.data["138"].count < (int)darkStoneCount)
				{
					PlusStoneCountText.text = "<color=#EB5050>" + (int)darkStoneCount + "/" + GameManager.getInstance().mItemData.data["138"].count + "</color>";
					PlusStoneIcon.color = ConvertUtility.convertColor("#5C5C5C");
					actionPoss = false;
				}
				else
				{
					PlusStoneCountText.text = darkStoneCount + "/" + GameManager.getInstance().mItemData.data["138"].count;
					PlusStoneIcon.color = ConvertUtility.convertColor("#FFFFFF");
				}
			}
			else
			{
				upgradePercent.text = "성공률은 <color='#008080'>" + improveStonePercent + "%</color>일세...";
				PlusStoneCheck.sprite = ImageManager.getInstance().mCheckImage[0];
				PlusStoneCountText.text = "-/" + GameManager.getInstance().mItemData.data["138"].count;
				PlusStoneIcon.color = ConvertUtility.convertColor("#5C5C5C");
			}
			OriStoneGroup.SetActive(true);
			stoneIcon.sprite = GameManager.getInstance().GetMetImage(StoneIndex);
			upgradeTitle.text = (string)DataManager.getInstance().mAdminItemData[(int)StoneIndex].title;
			if (OriStoneYn == true)
			{
				OriStoneCheck.sprite = ImageManager.getInstance().mCheckImage[1];
			}
			else
			{
				OriStoneCheck.sprite = ImageManager.getInstance().mCheckImage[0];
			}
			if (GameManager.getInstance().mItemData.data.ContainsKey(StoneIndex.ToString()))
			{
				if ((int)GameManager.getInstance().mItemData.data[StoneIndex.ToString()].count >= (int)improveStoneCount)
				{
					stoneCount.text = improveStoneCount + "/" + GameManager.getInstance().mItemData.data[StoneIndex.ToString()].count;
				}
				else
				{
					stoneCount.text = "<color=#EB5050>" + improveStoneCount + "/" + GameManager.getInstance().mItemData.data[StoneIndex.ToString()].count + "</color>";
					actionPoss = false;
				}
			}
			else
			{
				stoneCount.text = "<color=#EB5050>" + improveStoneCount + "/0</color>";
				actionPoss = false;
			}
			if ((int)getHunterData().money < (int)improveMoney)
			{
				needMoneyCount.text = string.Format("<color=#EB5050>{0:#,##0}</color>", improveMoney);
				characterSpeak.text = "<color='#631919'>골드가 없어 ㅠㅠ</color>";
				actionPoss = false;
			}
			else
			{
				needMoneyCount.text = string.Format("{0:#,##0}", improveMoney);
				characterSpeak.text = "이걸 개량해볼까?";
			}
			// Improvement needs level 15 or higher and a rating below 4. Failing either hides the
			// gold row and blocks the action, and the rating message takes precedence. These
			// checks run after the gold check, so the speech text it set stays in place.
			int minLevel = 15;
			if ((int)targetData.rating >= 4)
			{
				hunterMoneyGroup.SetActive(false);
				failedMent.text = "더이상 개량할 수 없습니다.";
				upgradePercent.text = "더이상은 무리라네..";
				actionPoss = false;
			}
			else if ((int)targetData.level < minLevel)
			{
				hunterMoneyGroup.SetActive(false);
				failedMent.text = "장비의 강화수치가 부족합니다.";
				upgradePercent.text = "강화수치가 부족하네..";
				actionPoss = false;
			}
			else
			{
				hunterMoneyGroup.SetActive(true);
				failedMent.text = string.Empty;
			}
			if ((bool)actionPoss)
			{
				upgradeButton.sprite = ImageManager.getInstance().mGreenButton[0];
			}
			else
			{
				upgradeButton.sprite = ImageManager.getInstance().mGreenButton[1];
			}
		}
		else
		{
			for (int k = 0; k < targetRating.Length; k++)
			{
				targetRating[k].SetActive(false);
			}
			failedMent.text = "<color='#ffffff'>개량할 장비를 선택해주세요.</color>";
			upgradePercent.text = "어서오시게나..";
			upgradeDesc.text = string.Empty;
			targetTitle.text = string.Empty;
			targetLevel.text = string.Empty;
			needMoneyCount.text = string.Empty;
			upgradeButton.sprite = ImageManager.getInstance().mGreenButton[1];
			targetBg.sprite = ImageManager.getInstance().mGearEffectImage[0];
			targetIcon.sprite = ImageManager.getInstance().mDefaultGearInventory[0];
			stoneIcon.sprite = EmptyStone[1];
			upgradeTitle.text = "개량석";
			stoneCount.text = "-/-";
			PlusStoneCheck.sprite = ImageManager.getInstance().mCheckImage[0];
			OriStoneCheck.sprite = ImageManager.getInstance().mCheckImage[0];
			PlusStoneGroup.SetActive(false);
			OriStoneGroup.SetActive(false);
			hunterMoneyGroup.SetActive(false);
		}
		// Same row-reuse loop as in UpgradeInit, except that the row borders are not set here.
		foreach (KeyValuePair<string, GearData> item in getHunterData().gearInventory)
		{
			UpgradeGearList upgradeGearList;
			if (list.Count > 0)
			{
				upgradeGearList = list[0];
				list.RemoveAt(0);
			}
			else
			{
				upgradeGearList = PoolingSystem.Instance.InstantiateAPSList(ConstantData.UPGRADE_GEAR_LIST_NAME, parent).GetComponent<UpgradeGearList>();
			}
			upgradeGearList.index = item.Key;
			upgradeGearList.type = (int)type;
			if (targetIndex == item.Key)
			{
				upgradeGearList.checkBox.SetActive(true);
			}
			else
			{
				upgradeGearList.checkBox.SetActive(false);
			}
			for (int l = 0; l < upgradeGearList.rating.Length; l++)
			{
				upgradeGearList.rating[l].SetActive(false);
			}
			for (int m = 0; m < (int)item.Value.rating + 1; m++)
			{
				upgradeGearList.rating[m].SetActive(true);
			}
			upgradeGearList.level.text = GameManager.getInstance().LevelChangeString(item.Value.level);
			upgradeGearList.icon.sprite = GameManager.getInstance().GetGearImage((int)item.Value.index, item.Value.gearIndex, item.Value.level);
			upgradeGearList.bgImage.sprite = ImageManager.getInstance().mGearEffectImage[(int)item.Value.group];
			mOrderList.Add(upgradeGearList);
		}
		for (int n = 0; n < list.Count; n++)
		{
			PoolingSystem.Instance.DestroyList(list[n].gameObject, ConstantData.UPGRADE_GEAR_LIST_NAME);
		}
		list.Clear();
	}

	/// <summary>
	/// Flips the toggle and re-runs the init for the current mode, so counts, percent and
	/// actionPoss reflect the new choice before UpgradeAction can use them. With no gear selected,
	/// the init just redraws the empty state.
	/// </summary>
	public void PlusStoneClick()
	{
		GameManager.getInstance().UiClickSoundPlay();
		if (PlusStoneYn == true)
		{
			PlusStoneYn = false;
		}
		else
		{
			PlusStoneYn = true;
		}
		if ((int)type == 0)
		{
			UpgradeInit();
		}
		else
		{
			ImproveInit();
		}
	}

	/// <summary>
	/// Flips the alternative stone, then re-runs the init so StoneIndex, stone count and gold cost
	/// are recomputed for it.
	/// </summary>
	public void OriStoneClick()
	{
		GameManager.getInstance().UiClickSoundPlay();
		if (OriStoneYn == true)
		{
			OriStoneYn = false;
		}
		else
		{
			OriStoneYn = true;
		}
		if ((int)type == 0)
		{
			UpgradeInit();
		}
		else
		{
			ImproveInit();
		}
	}

	/// <summary>
	/// Takes a gear inventory key, stores both the key and its GearData, and redraws. Both toggles
	/// keep their state, so an earlier stone choice carries over to the newly selected gear.
	/// </summary>
	public void UpgradeTargetClick(string index)
	{
		targetIndex = index;
		targetData = getHunterData().gearInventory[index];
		UpgradeInit();
	}

	/// <summary>
	/// Same as UpgradeTargetClick, but it redraws through ImproveInit.
	/// </summary>
	public void ImproveTargetClick(string index)
	{
		targetIndex = index;
		targetData = getHunterData().gearInventory[index];
		ImproveInit();
	}

	/// <summary>
	/// Spends the values the latest init computed, without recomputing them. Only the result of
	/// MinusGold can still stop the action at this point.
	/// </summary>
	public void UpgradeAction()
	{
		GameManager.getInstance().UiClickSoundPlay();
		if (!actionPoss)
		{
			return;
		}
		if ((int)type == 0)
		{
			// Gold is taken through the hunter's controller. Stones are spent and the roll made
			// only if that call returns true. The same amount is then passed to GoldPlus.
			if (GameManager.getInstance().mHunterCtrl[mStringIndex].MinusGold(upgradeMoney))
			{
				GameManager.getInstance().GoldPlus(upgradeMoney);
				// Stones are removed under StoneIndex, as set by the last UpgradeInit, including
				// the 154 override.
				ItemData itemData = GameManager.getInstance().mItemData.data[StoneIndex.ToString()];
				itemData.count = (int)itemData.count - (int)upgradeStoneCount;
				int successPercent = 0;
				// With the extra stone, the percent is summed again from the fields without a cap.
				// Any total of 100 or more always succeeds.
				if (PlusStoneYn == true)
				{
					ItemData lightStone = GameManager.getInstance().mItemData.data["137"];
					lightStone.count = (int)lightStone.count - (int)lightStoneCount;
					successPercent = (int)upgradeStonePercent + (int)lightStonePercent;
				}
				else
				{
					successPercent = upgradeStonePercent;
				}
				// Range(0, 101) returns an int from 0 to 100 inclusive, so success has probability
				// (successPercent+1)/101. For example, successPercent 30 succeeds on 31 of 101
				// outcomes, and successPercent 0 still succeeds on 1 of 101.
				if (UnityEngine.Random.Range(0, 101) <= successPercent)
				{
					// On success, the inventory entry keyed by targetData.index gains one level.
					// The game is then saved and the result popup opened with no level drop.
					getHunterData().gearInventory[targetData.index.ToString()].level++;
					GameManager.getInstance().Save(delegate
					{
						SeldenixLog.Log("게임 저장 후 진행...");
					});
					GameManager.getInstance().mUpgradeResultPop.PopupShow(mStringIndex, targetData.index.ToString(), true, (int)type, false);
					// Success and failure record different achievement ids: 15 and 16 here, and 17
					// and 18 for improvement.
					GameManager.getInstance().PlusAchieveData(15);
				}
				else
				{
					bool levelDown = false;
					// A failure from level 10 upward drops the level by one. `levelDown` tells the
					// result popup whether that drop happened.
					if ((int)getHunterData().gearInventory[targetData.index.ToString()].level >= 10)
					{
						getHunterData().gearInventory[targetData.index.ToString()].level--;
						levelDown = true;
					}
					GameManager.getInstance().Save(delegate
					{
						SeldenixLog.Log("게임 저장 후 진행...");
					});
					GameManager.getInstance().mUpgradeResultPop.PopupShow(mStringIndex, targetData.index.ToString(), false, (int)type, levelDown);
					GameManager.getInstance().PlusAchieveData(16);
				}
				// A change to gear index 0 re-initialises the hunter controller straight away,
				// whether the roll succeeded or failed.
				if ((int)targetData.index == 0)
				{
					GameManager.getInstance().mHunterCtrl[mStringIndex].Init(int.Parse(mStringIndex));
				}
				// MISSION_44 completes on any attempt, successful or not. MISSION_65 counts
				// attempts and completes once the count reaches the mission's valueFirst, which is
				// parsed as an int.
				if ((int)GameManager.getInstance().mUserData.currentMissionIdx == ConstantMissionData.MISSION_44)
				{
					GameManager.getInstance().mMissionCtrl.CompMission();
				}
				else if ((int)GameManager.getInstance().mUserData.currentMissionIdx == ConstantMissionData.MISSION_65)
				{
					GameManager.getInstance().mUserData.currentMissionCount++;
					GameManager.getInstance().mMissionCtrl.InitContents();
					if ((int)GameManager.getInstance().mUserData.currentMissionCount >= int.Parse(GameManager.getInstance().mMissionCtrl.getMissionData().valueFirst))
					{
						GameManager.getInstance().mMissionCtrl.CompMission();
					}
				}
			}
			else
			{
				GameManager.getInstance().mToastMsg.Show("<color=#EB5050>헌터가 보유하고 있는 골드가 부족합니다.</color>", 2f);
			}
			// Returning here keeps upgrade mode out of the improvement code below.
			return;
		}
		// Improvement follows the same gold-then-stones-then-roll order, using the improve fields
		// and the extra stone "138".
		if (GameManager.getInstance().mHunterCtrl[mStringIndex].MinusGold(improveMoney))
		{
			GameManager.getInstance().GoldPlus(improveMoney);
			ItemData itemData = GameManager.getInstance().mItemData.data[StoneIndex.ToString()];
			itemData.count = (int)itemData.count - (int)improveStoneCount;
			int successPercent = 0;
			if (PlusStoneYn == true)
			{
				ItemData darkStone = GameManager.getInstance().mItemData.data["138"];
				darkStone.count = (int)darkStone.count - (int)darkStoneCount;
				successPercent = (int)improveStonePercent + (int)darkStonePercent;
			}
			else
			{
				successPercent = improveStonePercent;
			}
			if (UnityEngine.Random.Range(0, 101) <= successPercent)
			{
				// On success, the rating rises by one and the level goes back to 0, as the popup
				// text warns.
				GearData gearData = getHunterData().gearInventory[targetData.index.ToString()];
				gearData.rating++;
				gearData.level = 0;
				// For each property slot the new rating allows, per GearRatingProperty, empty
				// slots (type or value 0) are filled from the gear table and filled slots are
				// kept. Slots beyond the array length are skipped.
				for (int i = 0; i < GameManager.getInstance().GearRatingProperty(gearData.rating); i++)
				{
					if (gearData.plusType.Length > i && (int)gearData.plusType[i] == 0)
					{
						gearData.plusType[i] = DataManager.getInstance().mAdminGearData[(int)gearData.index][gearData.gearIndex].plusType[i];
					}
				}
				for (int j = 0; j < GameManager.getInstance().GearRatingProperty(gearData.rating); j++)
				{
					if (gearData.plusValue.Length > j && (int)gearData.plusValue[j] == 0)
					{
						// A table entry with two or more values yields a random int between its
						// first and second value inclusive, because Range's int upper bound is
						// exclusive and 1 is added. For example, [5, 10] gives 5 to 10. A single
						// value is copied as it is.
						if (DataManager.getInstance().mAdminGearData[(int)gearData.index][gearData.gearIndex].plusValue[j].Length > 1)
						{
							gearData.plusValue[j] = UnityEngine.Random.Range((int)DataManager.getInstance().mAdminGearData[(int)gearData.index][gearData.gearIndex].plusValue[j][0], (int)DataManager.getInstance().mAdminGearData[(int)gearData.index][gearData.gearIndex].plusValue[j][1] + 1);
						}
						else
						{
							gearData.plusValue[j] = DataManager.getInstance().mAdminGearData[(int)gearData.index][gearData.gearIndex].plusValue[j][0];
						}
					}
				}
				// Minus-type and minus-value slots follow the same fill-only-if-empty rules as the
				// plus slots above.
				for (int k = 0; k < GameManager.getInstance().GearRatingProperty(gearData.rating); k++)
				{
					if (gearData.minusType.Length > k && (int)gearData.minusType[k] == 0)
					{
						gearData.minusType[k] = DataManager.getInstance().mAdminGearData[(int)gearData.index][gearData.gearIndex].minusType[k];
					}
				}
				for (int l = 0; l < GameManager.getInstance().GearRatingProperty(gearData.rating); l++)
				{
					if (gearData.minusValue.Length > l && (int)gearData.minusValue[l] == 0)
					{
						if (DataManager.getInstance().mAdminGearData[(int)gearData.index][gearData.gearIndex].minusValue[l].Length > 1)
						{
							gearData.minusValue[l] = UnityEngine.Random.Range((int)DataManager.getInstance().mAdminGearData[(int)gearData.index][gearData.gearIndex].minusValue[l][0], (int)DataManager.getInstance().mAdminGearData[(int)gearData.index][gearData.gearIndex].minusValue[l][1] + 1);
						}
						else
						{
							gearData.minusValue[l] = DataManager.getInstance().mAdminGearData[(int)gearData.index][gearData.gearIndex].minusValue[l][0];
						}
					}
				}
				GameManager.getInstance().Save(delegate
				{
					SeldenixLog.Log("게임 저장 후 진행...");
				});
				GameManager.getInstance().mUpgradeResultPop.PopupShow(mStringIndex, targetData.index.ToString(), true, (int)type, false);
				GameManager.getInstance().PlusAchieveData(17);
			}
			else
			{
				// A failed improvement keeps rating and level, but the game is still saved because
				// gold and stones were already spent.
				GameManager.getInstance().Save(delegate
				{
					SeldenixLog.Log("게임 저장 후 진행...");
				});
				GameManager.getInstance().mUpgradeResultPop.PopupShow(mStringIndex, targetData.index.ToString(), false, (int)type, false);
				GameManager.getInstance().PlusAchieveData(18);
			}
		}
		else
		{
			GameManager.getInstance().mToastMsg.Show("<color=#EB5050>헌터가 보유하고 있는 골드가 부족합니다.</color>", 2f);
		}
	}

	/// <summary>
	/// Opens the gear detail popup only when a gear is selected and the hunter's inventory still
	/// holds the key targetData.index.
	/// </summary>
	public void GearInventoryClick()
	{
		GameManager.getInstance().UiClickSoundPlay();
		if (targetData != null && getHunterData().gearInventory.ContainsKey(targetData.index.ToString()))
		{
			GameManager.getInstance().mHunterGearDetailPop.PopupShow(mStringIndex, (int)targetData.index, false);
		}
	}
}
