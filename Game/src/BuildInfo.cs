/*
 * Drives the construction panel's two tabs, buildings and decorations, filling one pooled row for
 * each admin table entry the player may build. Show, ListRefesh, TabClick and ShowRefresh all end
 * in BuildRefresh or DecoRefresh. Those switch the visible group and tab art, read the town hall
 * level, and sort the admin entries so those not yet at their build limit come first, then fill
 * rows in that order. Each refresh reuses the rows cached in mOrderBuildList or mOrderDecoList by
 * position. It instantiates a row from PoolingSystem only when the cache is shorter than the
 * filtered count, appending that row once it is filled.
 */
using UnityEngine;
using System.Collections.Generic;
using UnityEngine.UI;
using System.Linq;

public class BuildInfo : MonoBehaviour
{
	public GameObject mBuildParent;
	public GameObject mDecoParent;
	public GameObject mBuildGroup;
	public GameObject mDecoGroup;

	public Image[] mTab;
	public Text[] mTabText;

	/// <summary>
	/// Rebuilt on every refresh and keyed by position in the admin table; each entry's sort flag is
	/// set to 1 when the player already has its maximum count and 0 otherwise.
	/// </summary>
	private Dictionary<int, AdminBuildData> SortBuildData;
	/// <summary>
	/// Level of the first town hall instance (building key "1", instance "0"), compared against
	/// each entry's possibleBuild[0] to decide whether that entry appears.
	/// </summary>
	private int townHallLevel;

	/// <summary>
	/// Row caches indexed by display position; a refresh writes row n into element n, so rows
	/// persist across refreshes and tab switches.
	/// </summary>
	public List<BuildList> mOrderBuildList = new List<BuildList>();
	public List<BuildList> mOrderDecoList = new List<BuildList>();

	/// <summary>
	/// Activates the panel and refreshes whichever tab group was left active; if the build group is
	/// not active in the hierarchy, the decoration tab is refreshed, which also makes it the
	/// visible group.
	/// </summary>
	public void Show()
	{
		this.gameObject.SetActive(true);

		if (mBuildGroup.activeInHierarchy)
		{
			BuildRefresh();
		}
		else
		{
			DecoRefresh();
		}
	}

	public void Hide()
	{
		this.gameObject.SetActive(false);
	}
	
	/// <summary>
	/// Refreshes the current tab only when the panel itself is active; if neither group is active
	/// in the hierarchy, nothing is redrawn.
	/// </summary>
	public void ListRefesh()
	{
		if (this.gameObject.activeSelf)
		{
			if (mBuildGroup.activeInHierarchy)
			{
				BuildRefresh();
			}
			else if (mDecoGroup.activeInHierarchy)
			{
				DecoRefresh();
			}
		}
	}

	/// <summary>
	/// Index 0 is the building tab and 1 the decoration tab; clicking the tab already shown only
	/// plays the click sound, and any other index does nothing beyond the sound.
	/// </summary>
	public void TabClick(int index)
	{
		GameManager.getInstance().UiClickSoundPlay();
		if (index == 0)
		{
			if (!mBuildGroup.activeInHierarchy)
			{
				BuildRefresh();
			}
		}
		else if (index == 1)
		{
			if (!mDecoGroup.activeInHierarchy)
			{
				DecoRefresh();
			}
		}
	}

	/// <summary>
	/// Re-runs Show only when the panel is visible in the hierarchy, so a hidden panel is not
	/// opened by this call.
	/// </summary>
	public void ShowRefresh()
	{
		if (this.gameObject.activeInHierarchy)
		{
			Show();
		}
	}

	/// <summary>
	/// Fills the building tab with entries that have visible 0, type 0 and a possibleBuild[0] at or
	/// below the town hall level, in sort order.
	/// </summary>
	public void BuildRefresh()
	{
		mBuildGroup.SetActive(true);
		mDecoGroup.SetActive(false);

		// Tab sprite 0 marks the selected tab and sprite 1 the unselected one; DecoRefresh swaps
		// them, along with the light and dim label colors.
		mTab[0].sprite = ImageManager.getInstance().mTab[0];
		mTab[1].sprite = ImageManager.getInstance().mTab[1];
		mTabText[0].text = "<color=#FFF2D0>건물</color>";
		mTabText[1].text = "<color=#8C8572>꾸미기</color>";

		var townHall = BuildManager.getInstance().mBuildData.data["1"];
		townHallLevel = (int)townHall.value["0"].buildingLevel;

		int nowCount = 0;
		
		// The sort flag is derived on each call from current build counts, so a building that just
		// reached its limit moves toward the end on the next refresh.
		SortBuildData = new Dictionary<int, AdminBuildData>();
		for (int i = 0; i < DataManager.getInstance().mAdminBuildData.Length; i++)
		{
			AdminBuildData mData = DataManager.getInstance().mAdminBuildData[i];
			if (BuildManager.getInstance().mBuildData.data.ContainsKey(DataManager.getInstance().mAdminBuildData[i].index.ToString()))	
			{
				// maxBuild is read from the admin table at the position equal to the entry's
				// index, so this relies on entry i of mAdminBuildData having index i. Example:
				// indexCount 3 with maxBuild 3 gives sort 1.
				if ((int)BuildManager.getInstance().mBuildData.data[DataManager.getInstance().mAdminBuildData[i].index.ToString()].indexCount >= (int)DataManager.getInstance().mAdminBuildData[(int)DataManager.getInstance().mAdminBuildData[i].index].maxBuild)
				{
					mData.sort = 1;
				}
				else
				{
					mData.sort = 0;
				}
			}
			else
			{
				mData.sort = 0;
			}
			SortBuildData.Add(i, mData);
		}

		// OrderBy is a stable sort, so within each group (0 before 1) entries keep their admin
		// table order.
		var orderBuildData = SortBuildData.OrderBy(x => x.Value.sort);
		foreach (KeyValuePair<int, AdminBuildData> item in orderBuildData)
		{
			if ((int)item.Value.visible == 0 && (int)item.Value.type == 0 && townHallLevel >= (int)item.Value.possibleBuild[0])
			{
				BuildList listScript;
				bool addCheck = false;
				// Reuse the cached row at this display position when one exists; otherwise take a
				// fresh row from the pool and cache it once it is filled.
				if (mOrderBuildList.Count > nowCount)
				{
					listScript = mOrderBuildList[nowCount];
				}
				else
				{
					listScript = PoolingSystem.Instance.InstantiateAPSList(ConstantData.BUILD_LIST_NAME, mBuildParent).GetComponent<BuildList>();
					addCheck = true;
				}

				listScript.mBuildingIndex = (int)item.Value.index;

				listScript.title.text = item.Value.title;
				listScript.buildImage.sprite = GameManager.getInstance().GetBuildImage(listScript.mBuildingIndex);
						
				// SetNativeSize resets the image to the sprite's own size before the per-building
				// scale and offset below adjust it.
				listScript.buildImage.SetNativeSize();
				listScript.descText.text = item.Value.desc;

				listScript.DetailShow(false);

				// Per-building framing of the thumbnail; for example, index 2 is drawn at 1.2
				// scale lifted 30 units, and any index not listed gets 1.1 scale at 24.
				if (listScript.mBuildingIndex == 1)
				{
					listScript.buildImage.transform.localScale = new Vector3(1.0f, 1.0f);
					listScript.buildImage.transform.localPosition = new Vector3(0, 24, 0);
				}
				else if (listScript.mBuildingIndex == 2 || listScript.mBuildingIndex == 4)
				{
					listScript.buildImage.transform.localScale = new Vector3(1.2f, 1.2f);
					listScript.buildImage.transform.localPosition = new Vector3(0, 30, 0);
				}
				else if (listScript.mBuildingIndex == 5 || listScript.mBuildingIndex == 6 || listScript.mBuildingIndex == 17 || listScript.mBuildingIndex == 18 || listScript.mBuildingIndex == 39)
				{
					listScript.buildImage.transform.localScale = new Vector3(1.15f, 1.15f);
					listScript.buildImage.transform.localPosition = new Vector3(0, 22, 0);
				}
				else if (listScript.mBuildingIndex == 16 || listScript.mBuildingIndex == 26)
				{
					listScript.buildImage.transform.localScale = new Vector3(1.1f, 1.1f);
					listScript.buildImage.transform.localPosition = new Vector3(0, 38, 0);
				}
				else
				{
					listScript.buildImage.transform.localScale = new Vector3(1.1f, 1.1f);
					listScript.buildImage.transform.localPosition = new Vector3(0, 24, 0);
				}

				// The cost is shown red when the player's gold is below needGold[0]; only the
				// first element of the cost array is used.
				if ((int)GameManager.getInstance().mUserData.gold >= (int)item.Value.needGold[0])
				{
					listScript.goldCount.text = string.Format("{0:#,##0}", item.Value.needGold[0]);
				}
				else
				{
					listScript.goldCount.text = string.Format("<color='#DB4343'>{0:#,##0}</color>", item.Value.needGold[0]);
				}

				//재료
				if ((int)item.Value.needMet1Idx[0] == -1)
				{
					listScript.metGroup.SetActive(false);
				}
				else
				{
					listScript.metGroup.SetActive(true);
					listScript.metImage.sprite = GameManager.getInstance().GetMetImage((int)item.Value.needMet1Idx[0]);
					
					// Material stock comes from mItemData keyed by the material index as a string,
					// so that item key must exist whenever needMet1Idx[0] is not -1.
					if ((int)GameManager.getInstance().mItemData.data[item.Value.needMet1Idx[0].ToString()].count >= (int)item.Value.needMet1Count[0])
					{
						listScript.metCount.text = string.Format("{0:#,##0}", item.Value.needMet1Count[0]);
					}
					else
					{
						listScript.metCount.text = string.Format("<color='#DB4343'>{0:#,##0}</color>", item.Value.needMet1Count[0]);
					}
				}
	
					// The building tab shows no count text on the button; the decoration tab uses
					// it for built/max counts.
					listScript.buildButtonText.text = "";

				// Button state has four outcomes checked in order: at the build limit (completed
				// look, lock shown, not buildable), then short of gold, then short of material
				// (both grey-tinted and not buildable), else buildable. Example: gold 500 against
				// a cost of 1000 gives the grey state even if materials suffice.
				if (BuildManager.getInstance().mBuildData.data.ContainsKey(listScript.mBuildingIndex.ToString()) && (int)BuildManager.getInstance().mBuildData.data[listScript.mBuildingIndex.ToString()].indexCount >= (int)DataManager.getInstance().mAdminBuildData[listScript.mBuildingIndex].maxBuild)
				{
					listScript.buildButtonImage.sprite = ImageManager.getInstance().mBuildButton[1];
					listScript.buildButtonImage.color = ConvertUtility.convertColor("#ffffff");
					listScript.buildPossible = false;
					listScript.btnTownText.text = "<color=#98ba6a>건설완료</color>";
					listScript.btnBuildGroup.SetActive(false);
					listScript.btnTownGroup.SetActive(true);
					listScript.buildText.gameObject.SetActive(false);
					listScript.btnLock.SetActive(true);
				}
				else 
				{
					if ((int)GameManager.getInstance().mUserData.gold < (int)item.Value.needGold[0])
					{
						listScript.buildButtonImage.sprite = ImageManager.getInstance().mBuildButton[0];
						listScript.buildButtonImage.color = ConvertUtility.convertColor("#898989");
						listScript.buildPossible = false;
						listScript.buildText.text = "<color='#EFAFAF'>자원부족</color>";
						listScript.btnBuildGroup.SetActive(true);
						listScript.btnTownGroup.SetActive(false);
						listScript.buildText.gameObject.SetActive(true);
						listScript.btnLock.SetActive(false);
					}
					else
					{
						if ((int)item.Value.needMet1Idx[0] != -1 && (int)GameManager.getInstance().mItemData.data[item.Value.needMet1Idx[0].ToString()].count < (int)item.Value.needMet1Count[0])
						{
							listScript.buildButtonImage.sprite = ImageManager.getInstance().mBuildButton[0];
							listScript.buildButtonImage.color = ConvertUtility.convertColor("#898989");
							listScript.buildPossible = false;
							listScript.buildText.text = "<color='#EFAFAF'>자원부족</color>";
							listScript.btnBuildGroup.SetActive(true);
							listScript.btnTownGroup.SetActive(false);
							listScript.buildText.gameObject.SetActive(true);
							listScript.btnLock.SetActive(false);
						}
						else
						{
							listScript.buildButtonImage.sprite = ImageManager.getInstance().mBuildButton[0];
							listScript.buildButtonImage.color = ConvertUtility.convertColor("#ffffff");
							listScript.buildPossible = true;
							listScript.buildText.text = "건설";
							listScript.btnBuildGroup.SetActive(true);
							listScript.btnTownGroup.SetActive(false);
							listScript.buildText.gameObject.SetActive(true);
							listScript.btnLock.SetActive(false);
						}
					}
				}

				// Only freshly created rows are appended, which keeps each cache index equal to
				// the nowCount it was filled at.
				if (addCheck)
				{
					mOrderBuildList.Add(listScript);
				}

				nowCount++;
			}
		}
	}

	/// <summary>
	/// Fills the decoration tab the same way as BuildRefresh, but it selects type 1 entries without
	/// the visible check, sets only a scale per building and writes built/max counts on the button.
	/// </summary>
	public void DecoRefresh()
	{
		mBuildGroup.SetActive(false);
		mDecoGroup.SetActive(true);

		mTab[0].sprite = ImageManager.getInstance().mTab[1];
		mTab[1].sprite = ImageManager.getInstance().mTab[0];
		mTabText[0].text = "<color=#8C8572>건물</color>";
		mTabText[1].text = "<color=#FFF2D0>꾸미기</color>";

		var townHall = BuildManager.getInstance().mBuildData.data["1"];
		townHallLevel = (int)townHall.value["0"].buildingLevel;

		int nowCount = 0;
	
		SortBuildData = new Dictionary<int, AdminBuildData>();
		for (int i = 0; i < DataManager.getInstance().mAdminBuildData.Length; i++)
		{
			AdminBuildData mData = DataManager.getInstance().mAdminBuildData[i];
			if (BuildManager.getInstance().mBuildData.data.ContainsKey(DataManager.getInstance().mAdminBuildData[i].index.ToString()))
			{
				if ((int)BuildManager.getInstance().mBuildData.data[DataManager.getInstance().mAdminBuildData[i].index.ToString()].indexCount >= (int)DataManager.getInstance().mAdminBuildData[(int)DataManager.getInstance().mAdminBuildData[i].index].maxBuild)
				{
					mData.sort = 1;
				}
				else
				{
					mData.sort = 0;
				}
			}
			else
			{
				mData.sort = 0;
			}

			SortBuildData.Add(i, mData);
		}

		var orderBuildData = SortBuildData.OrderBy(x => x.Value.sort);
		foreach (KeyValuePair<int, AdminBuildData> item in orderBuildData)
		{
			// townHallLevel is read from the town hall entry at the start of this refresh, so it is
			// current even when this tab is the first one shown.
			if ((int)item.Value.type == 1 && townHallLevel >= (int)item.Value.possibleBuild[0])
			{
				BuildList listScript;
				bool addCheck = false;
				if (mOrderDecoList.Count > nowCount)
				{
					listScript = mOrderDecoList[nowCount];
				}
				else
				{
					listScript = PoolingSystem.Instance.InstantiateAPSList(ConstantData.BUILD_LIST_NAME, mDecoParent).GetComponent<BuildList>();
					addCheck = true;
				}

				listScript.mBuildingIndex = (int)item.Value.index;

				listScript.buildImage.sprite = GameManager.getInstance().GetBuildImage(listScript.mBuildingIndex);
						
				listScript.buildImage.SetNativeSize();

				listScript.title.text = item.Value.title;
				listScript.descText.text = item.Value.desc;

				listScript.DetailShow(false);

				// Index 0 gets a larger 1.5 scale; every other decoration uses 1.1 and keeps the
				// position the row already has.
				if (listScript.mBuildingIndex == 0)
				{
					listScript.buildImage.transform.localScale = new Vector3(1.5f, 1.5f);
				}
				else
				{
					listScript.buildImage.transform.localScale = new Vector3(1.1f, 1.1f);
				}

				if ((int)GameManager.getInstance().mUserData.gold >= (int)item.Value.needGold[0])
				{
					listScript.goldCount.text = string.Format("{0:#,##0}", item.Value.needGold[0]);
				}
				else
				{
					listScript.goldCount.text = string.Format("<color='#DB4343'>{0:#,##0}</color>", item.Value.needGold[0]);
				}

				//재료
				if ((int)item.Value.needMet1Idx[0] == -1)
				{
					listScript.metGroup.SetActive(false);
				}
				else
				{
					listScript.metGroup.SetActive(true);
					listScript.metImage.sprite = GameManager.getInstance().GetMetImage((int)item.Value.needMet1Idx[0]);
					if ((int)GameManager.getInstance().mItemData.data[item.Value.needMet1Idx[0].ToString()].count >= (int)item.Value.needMet1Count[0])
					{
						listScript.metCount.text = string.Format("{0:#,##0}", item.Value.needMet1Count[0]);
					}
					else
					{
						listScript.metCount.text = string.Format("<color='#DB4343'>{0:#,##0}</color>", item.Value.needMet1Count[0]);
					}
				}

				// An entry with no build record shows 0 as its count; for example, two built of a
				// maximum of five shows 2/5.
				if (BuildManager.getInstance().mBuildData.data.ContainsKey(listScript.mBuildingIndex.ToString()))
				{
					listScript.buildButtonText.text = string.Format("<color=#FFFFFF>{0}/{1}</color>", BuildManager.getInstance().mBuildData.data[listScript.mBuildingIndex.ToString()].indexCount, DataManager.getInstance().mAdminBuildData[listScript.mBuildingIndex].maxBuild);
				}
				else
				{
					listScript.buildButtonText.text = string.Format("<color=#FFFFFF>0/{0}</color>", DataManager.getInstance().mAdminBuildData[listScript.mBuildingIndex].maxBuild);
				}

				if (BuildManager.getInstance().mBuildData.data.ContainsKey(listScript.mBuildingIndex.ToString()) && (int)BuildManager.getInstance().mBuildData.data[listScript.mBuildingIndex.ToString()].indexCount >= (int)DataManager.getInstance().mAdminBuildData[listScript.mBuildingIndex].maxBuild)
				{
					listScript.buildButtonImage.sprite = ImageManager.getInstance().mBuildButton[1];
					listScript.buildButtonImage.color = ConvertUtility.convertColor("#ffffff");
					listScript.buildPossible = false;
					listScript.btnTownText.text = "<color=#98ba6a>건설완료</color>";
					listScript.btnBuildGroup.SetActive(false);
					listScript.btnTownGroup.SetActive(true);
					listScript.buildText.gameObject.SetActive(false);
					listScript.btnLock.SetActive(true);
				}
				else 
				{
					if ((int)GameManager.getInstance().mUserData.gold < (int)item.Value.needGold[0])
					{
						listScript.buildButtonImage.sprite = ImageManager.getInstance().mBuildButton[0];
						listScript.buildButtonImage.color = ConvertUtility.convertColor("#898989");
						listScript.buildPossible = false;
						listScript.buildText.text = "<color='#EFAFAF'>자원부족</color>";
						listScript.btnBuildGroup.SetActive(true);
						listScript.btnTownGroup.SetActive(false);
						listScript.buildText.gameObject.SetActive(true);
						listScript.btnLock.SetActive(false);
					}
					else
					{
						if ((int)item.Value.needMet1Idx[0] != -1 && (int)GameManager.getInstance().mItemData.data[item.Value.needMet1Idx[0].ToString()].count < (int)item.Value.needMet1Count[0])
						{
							listScript.buildButtonImage.sprite = ImageManager.getInstance().mBuildButton[0];
							listScript.buildButtonImage.color = ConvertUtility.convertColor("#898989");
							listScript.buildPossible = false;
							listScript.buildText.text = "<color='#EFAFAF'>자원부족</color>";
							listScript.btnBuildGroup.SetActive(true);
							listScript.btnTownGroup.SetActive(false);
							listScript.buildText.gameObject.SetActive(true);
							listScript.btnLock.SetActive(false);
						}
						else
						{
							listScript.buildButtonImage.sprite = ImageManager.getInstance().mBuildButton[0];
							listScript.buildButtonImage.color = ConvertUtility.convertColor("#ffffff");
							listScript.buildPossible = true;
							listScript.buildText.text = "건설";
							listScript.btnBuildGroup.SetActive(true);
							listScript.btnTownGroup.SetActive(false);
							listScript.buildText.gameObject.SetActive(true);
							listScript.btnLock.SetActive(false);
						}
					}
				}

				if (addCheck)
				{
					mOrderDecoList.Add(listScript);
				}
				nowCount++;
			}
		}
	}
}
