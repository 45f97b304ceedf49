/*
 * Runs the coroutine and state actions a hunter performs once its state machine picks a pattern:
 * being deported, buying potions, selling items at the exchange, and finding, queuing for and
 * entering buildings. Most actions end by calling FsmQueueDequeueSetState, and often
 * FsmInsertQueue or FsmActionQueue, so the hunter's action queue moves on to its next step. Gold
 * moves in pairs: MinusGold charges the hunter, and GoldPlus or GoldMinus moves the matching
 * amount for the player. Records from GameManager, BuildManager and DataManager are read and
 * changed in place, keyed by index strings.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using CodeStage.AntiCheat.ObscuredTypes;
using Spine.Unity;
using Spine;
using System.Text;

public partial class HunterCtrl : MonoBehaviour
{
	/// <summary>
	/// Closes any focus or popup still tied to this hunter, waits 0.5 s, then removes every record
	/// keyed by mStringIndex and returns the object to the pool. The toast reads
	/// getHunterData().title before the hunter's data entry is removed further down; moving the
	/// removal above it would break that read.
	/// </summary>
	private IEnumerator DeportAction()
	{
		WaitFlag = true;
		if (GameManager.getInstance().mCameraUnitFocusMode && GameManager.getInstance().mCurrentSelectUnit == this.gameObject)
		{
			cancelUnit();
		}
		destroyRating();
		// Closes the detail popup only when it is open in mode 0 and showing this same hunter.
		if (GameManager.getInstance().mHunterDetailPop.gameObject.activeInHierarchy && GameManager.getInstance().mHunterDetailPop.type == 0 && GameManager.getInstance().mHunterDetailPop.mStringIndex.Equals(mStringIndex))
		{
			GameManager.getInstance().mHunterDetailPop.PopupClose();
		}
		yield return new WaitForSeconds(0.5f);
		StringBuilder sb = new StringBuilder((string)getHunterData().title);
		sb.Append("(이)가 마을에서 추방되었습니다.");
		GameManager.getInstance().mToastMsg.Show(sb.ToString(), 2f);
		GameManager.getInstance().RemoveCostume(mStringIndex, false);
		GameManager.getInstance().RemoveFairy(mStringIndex, false);
		// Each removal is guarded by ContainsKey, so a hunter that is missing from any of these
		// tables is skipped for that table instead of failing.
		if (GameManager.getInstance().mHunterData.data.ContainsKey(mStringIndex))
		{
			GameManager.getInstance().mHunterData.data.Remove(mStringIndex);
		}
		if (GameManager.getInstance().mHunterCtrl.ContainsKey(mStringIndex))
		{
			GameManager.getInstance().mHunterCtrl.Remove(mStringIndex);
		}
		if (GameManager.getInstance().mBuffManageData.data.hunter.ContainsKey(mStringIndex))
		{
			GameManager.getInstance().mBuffManageData.data.hunter.Remove(mStringIndex);
		}
		if (GameManager.getInstance().mHunterSelectPop.gameObject.activeInHierarchy)
		{
			GameManager.getInstance().mHunterSelectPop.Init();
		}
		// After the object goes back to the pool, the remaining hunters are renumbered.
		PoolingSystem.Instance.DestroyList(this.gameObject, ConstantData.HUNTER_OBJ_NAME);
		GameManager.getInstance().initHunterNumber();
		yield break;
	}

	/// <summary>
	/// Each PotionBuyProcess call takes a target count for the hunter to hold. With 2 HP potions
	/// already held, the target of 5 buys at most 3. Each type that is bought shows its count and
	/// adds a 0.5 s pause. If nothing is bought, a speech line is shown. After a further 2 s the
	/// queue advances and a pattern exit is queued.
	/// </summary>
	private IEnumerator AutoPotionBuy()
	{
		PatternGroup.SetActive(false);
		int cnt = PotionBuyProcess(ConstantData.HP_POTION, 5);
		int totCnt = 0;
		if (cnt > 0)
		{
			totCnt += cnt;
			DamageManager.getInstance().Show(5, cnt, mTransform.position, 0);
			yield return new WaitForSeconds(0.5f);
		}
		cnt = PotionBuyProcess(ConstantData.SPEED_POTION, 3);
		if (cnt > 0)
		{
			totCnt += cnt;
			DamageManager.getInstance().Show(6, cnt, mTransform.position, 0);
			yield return new WaitForSeconds(0.5f);
		}
		cnt = PotionBuyProcess(ConstantData.POWER_POTION, 3);
		if (cnt > 0)
		{
			totCnt += cnt;
			DamageManager.getInstance().Show(7, cnt, mTransform.position, 0);
			yield return new WaitForSeconds(0.5f);
		}
		cnt = PotionBuyProcess(ConstantData.SHIELD_POTION, 3);
		if (cnt > 0)
		{
			totCnt += cnt;
			DamageManager.getInstance().Show(8, cnt, mTransform.position, 0);
			yield return new WaitForSeconds(0.5f);
		}
		cnt = PotionBuyProcess(ConstantData.LUCKY_POTION, 1);
		if (cnt > 0)
		{
			totCnt += cnt;
			DamageManager.getInstance().Show(9, cnt, mTransform.position, 0);
			yield return new WaitForSeconds(0.5f);
		}
		if (totCnt <= 0)
		{
			SpeakTextShow(84, 0, true);
		}
		yield return new WaitForSeconds(2f);
		FsmQueueDequeueSetState();
		FsmInsertQueue(ConstantUnitData.UNIT_FSM_PATTERN_EXIT, true);
		yield break;
	}

	/// <summary>
	/// Buys up to maxBuyCnt minus the count already held, starting from the highest stock level the
	/// potion shop allows and going down to level 0, and returns how many were bought. A shop at
	/// building level 3 allows levels 2, 1 and 0. With no shop record, only level 0 is tried.
	/// </summary>
	private int PotionBuyProcess(int potionIdx, int maxBuyCnt)
	{
		int buildingMaxLevel = 0;
		if (BuildManager.getInstance().mBuildData.data.ContainsKey(ConstantData.BUILD_POTIONSHOP_IDX.ToString()) && BuildManager.getInstance().mBuildData.data[ConstantData.BUILD_POTIONSHOP_IDX.ToString()].value.ContainsKey("0"))
		{
			buildingMaxLevel = (int)BuildManager.getInstance().mBuildData.data[ConstantData.BUILD_POTIONSHOP_IDX.ToString()].value["0"].buildingLevel - 1;
		}
		string potionIndexStr = potionIdx.ToString();
		int realBuyCnt = 0;
		int myHuntingCnt = 0;
		if (getHunterData().consumInventory.ContainsKey(potionIndexStr))
		{
			myHuntingCnt = (int)getHunterData().consumInventory[potionIndexStr].TotCount;
		}
		// A hunter that already holds the target count or more buys nothing and gets 0.
		if (maxBuyCnt > myHuntingCnt)
		{
			maxBuyCnt -= myHuntingCnt;
			for (int i = buildingMaxLevel; i >= 0; i--)
			{
				if (maxBuyCnt <= 0)
				{
					break;
				}
				string potionStockLevelStr = i.ToString();
				if (GameManager.getInstance().mConsumData.data.ContainsKey(potionIndexStr) && GameManager.getInstance().mConsumData.data[potionIndexStr].ContainsKey(potionStockLevelStr))
				{
					int levelBuyCnt = 0;
					// Takes the lower of shop stock and remaining need. For example, 2 in stock
					// with 3 still needed gives 2.
					if ((int)GameManager.getInstance().mConsumData.data[potionIndexStr][potionStockLevelStr].count < maxBuyCnt)
					{
						levelBuyCnt = (int)GameManager.getInstance().mConsumData.data[potionIndexStr][potionStockLevelStr].count;
					}
					else
					{
						levelBuyCnt = maxBuyCnt;
					}
					int usingGoldCount = 0;
					// Counts down from levelBuyCnt and adds one to usingGoldCount for each count the
					// hunter cannot afford. Example: price 10, money 25, levelBuyCnt 3 gives 30
					// unaffordable and 20 affordable, so usingGoldCount is 1.
					for (int n = levelBuyCnt; n >= 0; n--)
					{
						int expectPrice = (int)DataManager.getInstance().mAdminConsumData[potionIdx].price[i] * n;
						if ((int)getHunterData().money < expectPrice)
						{
							usingGoldCount++;
							continue;
						}
						break;
					}
					// The reduction is taken from levelBuyCnt, so the result is the affordable
					// count and can be 0. Only positive counts are bought.
					levelBuyCnt -= usingGoldCount;
					if (levelBuyCnt > 0)
					{
						// maxBuyCnt and realBuyCnt change only when BuyPotion reports success, so
						// a failed charge leaves the remaining need for the lower levels.
						if (BuyPotion(potionIdx, i, levelBuyCnt))
						{
							maxBuyCnt -= levelBuyCnt;
							realBuyCnt += levelBuyCnt;
						}
					}
				}
			}
		}
		return realBuyCnt;
	}

	/// <summary>
	/// Fails without changing anything when the shop has no stock entry for this potion and level,
	/// or when MinusGold refuses the total price. On success, the same total goes to GoldPlus, the
	/// count is added to the hunter's inventory, and the shop stock goes down by potionCnt. Callers
	/// limit potionCnt to the stock count, because no lower bound is checked here.
	/// </summary>
	private bool BuyPotion(int potionIdx, int potionLevel, int potionCnt)
	{
		string potionIndexStr = potionIdx.ToString();
		string potionLevelStr = potionLevel.ToString();
		if (GameManager.getInstance().mConsumData.data.ContainsKey(potionIndexStr) && GameManager.getInstance().mConsumData.data[potionIndexStr].ContainsKey(potionLevelStr) && MinusGold((int)DataManager.getInstance().mAdminConsumData[potionIdx].price[potionLevel] * potionCnt))
		{
			GameManager.getInstance().GoldPlus((int)DataManager.getInstance().mAdminConsumData[potionIdx].price[potionLevel] * potionCnt);
			ConsumData targetConsumData = new ConsumData();
			targetConsumData.index = potionIdx;
			targetConsumData.level = potionLevel;
			targetConsumData.count = potionCnt;
			// TotCount is raised in all three branches so that it stays equal to the sum of the
			// per-level counts. A new level entry stores targetConsumData itself.
			if (getHunterData().consumInventory.ContainsKey(potionIndexStr))
			{
				if (getHunterData().consumInventory[potionIndexStr].data.ContainsKey(potionLevelStr))
				{
					ConsumData heldLevelData = getHunterData().consumInventory[potionIndexStr].data[potionLevelStr];
					heldLevelData.count = (int)heldLevelData.count + (int)targetConsumData.count;
					ConsumTotalData heldTotalData = getHunterData().consumInventory[potionIndexStr];
					heldTotalData.TotCount = (int)heldTotalData.TotCount + (int)targetConsumData.count;
				}
				else
				{
					ConsumTotalData heldTotalData = getHunterData().consumInventory[potionIndexStr];
					heldTotalData.TotCount = (int)heldTotalData.TotCount + (int)targetConsumData.count;
					getHunterData().consumInventory[potionIndexStr].data.Add(potionLevelStr, targetConsumData);
				}
			}
			else
			{
				ConsumTotalData newTotalData = new ConsumTotalData();
				getHunterData().consumInventory.Add(potionIndexStr, newTotalData);
				ConsumTotalData heldTotalData = getHunterData().consumInventory[potionIndexStr];
				heldTotalData.TotCount = (int)heldTotalData.TotCount + (int)targetConsumData.count;
				getHunterData().consumInventory[potionIndexStr].data.Add(potionLevelStr, targetConsumData);
			}
			ConsumData shopStockData = GameManager.getInstance().mConsumData.data[potionIndexStr][potionLevelStr];
			shopStockData.count = (int)shopStockData.count - potionCnt;
			// The gold popup and coin sound need the potion shop's controller to be registered.
			// The purchase itself does not.
			if (GameManager.getInstance().mBuildCtrl.ContainsKey(ConstantData.BUILD_POTIONSHOP_IDX.ToString()))
			{
				DamageManager.getInstance().GoldShow((int)DataManager.getInstance().mAdminConsumData[potionIdx].price[potionLevel] * potionCnt, true, GameManager.getInstance().mBuildCtrl[ConstantData.BUILD_POTIONSHOP_IDX.ToString()].gameObject.transform.position);
				SoundManager.getInstance().PlayClip(ConstantData.COIN_SOUND, new Vector3(mTransform.position.x, mTransform.position.y, 0f));
			}
			return true;
		}
		return false;
	}

	/// <summary>
	/// Ends the buffs tied to the hunter's job: job 0 ends 0 and 1, job 2 ends 5, and jobs 1 and 3
	/// end 3 and 7. Jobs 1 and 3 also end 0 when attackPercentIndex equals STATUS_19. Any other job
	/// ends nothing. The calls go through the hunter's own entry in mHunterCtrl, so the hunter must
	/// still be registered there.
	/// </summary>
	private void endBuffAll()
	{
		if ((int)getHunterData().job == 0)
		{
			GameManager.getInstance().mHunterCtrl[mStringIndex].BuffEndSetting(0);
			GameManager.getInstance().mHunterCtrl[mStringIndex].BuffEndSetting(1);
		}
		else if ((int)getHunterData().job == 1)
		{
			GameManager.getInstance().mHunterCtrl[mStringIndex].BuffEndSetting(3);
			if ((int)attackPercentIndex == ConstantData.STATUS_19)
			{
				GameManager.getInstance().mHunterCtrl[mStringIndex].BuffEndSetting(0);
			}
		}
		else if ((int)getHunterData().job == 2)
		{
			GameManager.getInstance().mHunterCtrl[mStringIndex].BuffEndSetting(5);
		}
		else if ((int)getHunterData().job == 3)
		{
			GameManager.getInstance().mHunterCtrl[mStringIndex].BuffEndSetting(7);
			if ((int)attackPercentIndex == ConstantData.STATUS_19)
			{
				GameManager.getInstance().mHunterCtrl[mStringIndex].BuffEndSetting(0);
			}
		}
	}

	/// <summary>
	/// For each held item that the storage record reserves, sells the largest count the player can
	/// pay for in one sale. The player's gold goes to the hunter's money, and the items move from
	/// the hunter's inventory to storage. There is at most one sale per item, followed by a 0.7 s
	/// pause. A speech line then reports whether anything sold. The exit and a 2 s FSM delay are
	/// queued after that.
	/// </summary>
	private IEnumerator Exchange()
	{
		PatternGroup.SetActive(false);
		bool sellYn = false;
		StringBuilder sb = null;
		ItemData itemData = null;
		using (Dictionary<string, ItemData>.Enumerator enumerator = getHunterData().itemInventory.GetEnumerator())
		{
			while (enumerator.MoveNext())
			{
				KeyValuePair<string, ItemData> pair = enumerator.Current;
				if (GameManager.getInstance().mItemData.data.ContainsKey(pair.Value.index.ToString()))
				{
					int res = (int)GameManager.getInstance().mItemData.data[pair.Value.index.ToString()].reservation;
					int i;
					// An item without a positive reservation is not bought.
					if (res <= 0)
					{
						continue;
					}
					int buyItemCount = 0;
					if (res >= (int)pair.Value.count)
					{
						buyItemCount = (int)pair.Value.count;
					}
					else
					{
						buyItemCount = res;
					}
					// The personality adjusts the unit price by its value as a percent. A value of
					// 10 gives 0.9 for PERSONAL_6 and 1.1 for PERSONAL_7.
					ObscuredFloat personal = 1f;
					if ((int)getHunterData().personality == ConstantData.PERSONAL_6)
					{
						personal -= (int)DataManager.getInstance().mAdminPersonality[(int)getHunterData().personality].value * 0.01f;
					}
					else if ((int)getHunterData().personality == ConstantData.PERSONAL_7)
					{
						personal += (int)DataManager.getInstance().mAdminPersonality[(int)getHunterData().personality].value * 0.01f;
					}
					for (i = buyItemCount; i > 0; i--)
					{
						// The unit price is truncated before it is multiplied by the count. A base
						// price of 15 at 0.9 gives 13 per unit, so 3 items cost 39.
						ObscuredInt price = (int)((int)DataManager.getInstance().mAdminItemData[(int)pair.Value.index].price * (float)personal) * i;
						// The player's gold must be strictly greater than the total. Otherwise the
						// next smaller count is tried.
						if ((int)GameManager.getInstance().mUserData.gold <= (int)price)
						{
							continue;
						}
						if (GameManager.getInstance().GoldMinus(price))
						{
							getHunterData().money = (int)getHunterData().money + (int)price;
							// Only the popup, chat line and sound sit inside the try. An exception
							// in them is swallowed, so the item and reservation transfer below
							// still runs.
							try
							{
								sb = new StringBuilder(i.ToString());
								sb.Append("개 판매");
								DamageManager.getInstance().CustomShow((string)DataManager.getInstance().mAdminItemData[(int)pair.Value.index].title, sb.ToString(), "#E57092", "#ffffff", mTransform.position);
								sb = new StringBuilder("<color='#9DD49D'>");
								sb.Append((string)getHunterData().title);
								sb.Append("에게 ");
								sb.Append((string)DataManager.getInstance().mAdminItemData[(int)pair.Value.index].title);
								sb.Append(" ");
								sb.Append(i.ToString());
								sb.Append("개를 구매하였습니다.</color>");
								GameManager.getInstance().mChattingInfo.InsertChat(sb.ToString());
								if (GameManager.getInstance().mBuildCtrl.ContainsKey(ConstantData.BUILD_EXCHANGE_IDX.ToString()))
								{
									DamageManager.getInstance().GoldShow(price, false, GameManager.getInstance().mBuildCtrl[ConstantData.BUILD_EXCHANGE_IDX.ToString()].gameObject.transform.position);
									SoundManager.getInstance().PlayClip(ConstantData.COIN_SOUND, new Vector3(mTransform.position.x, mTransform.position.y, 0f));
								}
							}
							catch (System.Exception)
							{
							}
							itemData = getHunterData().itemInventory[pair.Value.index.ToString()];
							itemData.count = (int)itemData.count - i;
							itemData = GameManager.getInstance().mItemData.data[pair.Value.index.ToString()];
							itemData.count = (int)itemData.count + i;
							GameManager.getInstance().mItemData.data[pair.Value.index.ToString()].newCheck = true;
							itemData = GameManager.getInstance().mItemData.data[pair.Value.index.ToString()];
							itemData.reservation = (int)itemData.reservation - i;
							if (GameManager.getInstance().mHunterDetailPop.gameObject.activeSelf && (int)GameManager.getInstance().mHunterDetailPop.getHunterData().index == (int)getHunterData().index)
							{
								GameManager.getInstance().mHunterDetailPop.Init(true);
							}
							GameManager.getInstance().InitStorageRefresh();
							GameManager.getInstance().mBuildInfo.ListRefesh();
							sellYn = true;
							yield return new WaitForSeconds(0.7f);
						}
						// Reached after a sale, or when GoldMinus refuses. Either way, no smaller
						// count is tried for this item.
						break;
					}
				}
			}
		}
		yield return null;
		if (sellYn)
		{
			SpeakTextShow(ConstantData.SPEAK_EXCHANGE_SELL, 0, true);
		}
		else
		{
			SpeakTextShow(ConstantData.SPEAK_EXCHANGE_NOT_SELL, 0, true);
		}
		FsmQueueDequeueSetState();
		FsmInsertQueue(ConstantUnitData.UNIT_FSM_PATTERN_EXIT, false);
		FsmDelay(2f, (int)getHunterData().state);
		yield break;
	}

	/// <summary>
	/// Turning hunting on only enables the collider. Turning it off also runs ExpHunterDelete and
	/// drops the current target and the nearby-enemy list.
	/// </summary>
	private void setHunttingSetting(bool value)
	{
		if (value)
		{
			if (!mCollider.enabled)
			{
				mCollider.enabled = true;
			}
			return;
		}
		ExpHunterDelete();
		if (mCollider.enabled)
		{
			mCollider.enabled = false;
		}
		mTargetEvil = null;
		if (mAroundEvil != null)
		{
			mAroundEvil.Clear();
		}
	}

	/// <summary>
	/// Maps patternIdx values 0 to 27 to a display label, some wrapped in rich-text color tags. Any
	/// other value returns an empty string.
	/// </summary>
	public string GetStateText()
	{
		StringBuilder sb = new StringBuilder();
		switch ((int)getHunterData().patternIdx)
		{
		case 0:
			sb.Append("-----");
			break;
		case 1:
			sb.Append("<color='#FF5050'>죽음</color>");
			break;
		case 2:
			sb.Append("지하던전");
			break;
		case 3:
			sb.Append("재료거래");
			break;
		case 4:
			sb.Append("치료하기");
			break;
		case 5:
			sb.Append("식사하기");
			break;
		case 6:
			sb.Append("즐기기");
			break;
		case 7:
			sb.Append("휴식");
			break;
		case 8:
			sb.Append("산책");
			break;
		case 9:
			sb.Append("포션구매");
			break;
		case 10:
			sb.Append("<color='#FFF064'>보스전</color>");
			break;
		case 11:
			sb.Append("침략의땅");
			break;
		case 12:
			sb.Append("망자의땅");
			break;
		case 13:
			sb.Append("파멸의땅");
			break;
		case 14:
			sb.Append("<color='#A0A0C8'>강제대기</color>");
			break;
		case 15:
			sb.Append("무기구매");
			break;
		case 16:
			sb.Append("방어구구매");
			break;
		case 17:
			sb.Append("악세구매");
			break;
		case 18:
			sb.Append("장비강화");
			break;
		case 19:
			sb.Append("장비개량");
			break;
		case 20:
			sb.Append("스킬배우기");
			break;
		case 21:
			sb.Append("특성배우기");
			break;
		case 22:
			sb.Append("<color='#F59696'>추방중</color>");
			break;
		case 23:
			sb.Append("환생하기");
			break;
		case 24:
			sb.Append("수련하기");
			break;
		case 25:
			sb.Append("마을귀환");
			break;
		case 26:
			sb.Append("<color='#87F5F5'>신입헌터</color>");
			break;
		case 27:
			sb.Append("<color='#ED6262'>골드부족</color>");
			break;
		}
		return sb.ToString();
	}

	/// <summary>
	/// Waits one frame, then restores an opaque white tint and hides the ring.
	/// </summary>
	private IEnumerator HideAngelRing()
	{
		yield return null;
		mAnimation.Skeleton.SetColor(new Color32(byte.MaxValue, byte.MaxValue, byte.MaxValue, byte.MaxValue));
		mAngelRing.SetActive(false);
		yield break;
	}

	/// <summary>
	/// Waits one frame, then tints the skeleton grey with alpha 50 and shows the ring.
	/// </summary>
	private IEnumerator ShowAngelRing()
	{
		yield return null;
		mAnimation.Skeleton.SetColor(new Color32(130, 130, 130, 50));
		mAngelRing.SetActive(true);
		yield break;
	}

	public void SendRequestHuntingMsg()
	{
		// Random.Range with int arguments excludes the maximum, so v is 0, 1 or 2 and the line is
		// shown one time in three.
		int v = Random.Range(0, 3);
		if (v == 2)
		{
			SpeakTextShow(80, 0, true);
		}
	}

	/// <summary>
	/// Merges the "emotion_0" skin into the current skin before the object is deactivated. Any
	/// exception from the merge is swallowed, so the deactivation always happens.
	/// </summary>
	private void ActiveExit()
	{
		try
		{
			Skin skin = mAnimation.skeleton.Skin;
			skin.AddFromSkin(mAnimation.skeleton.Data.FindSkin("emotion_0"));
		}
		catch (System.Exception)
		{
		}
		base.gameObject.SetActive(false);
	}

	private void InsideBuilding()
	{
		WalkStop();
		SpeakTextHide();
		GameManager.getInstance().mHunterPatternCtrl.MeCompareHide(mIndex);
		ActiveExit();
		FsmQueueDequeueSetState();
	}

	private void WaitBuilding(int state)
	{
		WalkStop();
		FsmQueueDequeueSetState();
		SpeakTextShow(ConstantData.SPEAK_INBUILDING_WAIT_TEXT, state, false);
	}

	private void ProductWaitBuilding(int state)
	{
		WalkStop();
		FsmQueueDequeueSetState();
		SpeakTextShow(ConstantData.SPEAK_PRODUCT_TEXT, state, false);
	}

	/// <summary>
	/// Searches for a building of type state minus minusState. With state 1005 and minusState 1000,
	/// the key is "5". A random reachable building becomes the move target. No reachable building
	/// calls EntryFailed, and a missing or empty record calls BuildingLoss. Every path first
	/// advances the queue.
	/// </summary>
	public void SearchBuilding(int state, int minusState)
	{
		WalkStop();
		if (BuildManager.getInstance().mBuildData.data.ContainsKey((state - minusState).ToString()))
		{
			if (BuildManager.getInstance().mBuildData.data[(state - minusState).ToString()].value.Count > 0)
			{
				List<TargetBuildData> ptlist = PathfindManager.getInstance().SearchBuildingPossible(state - minusState);
				if (ptlist.Count > 0)
				{
					int ran = Random.Range(0, ptlist.Count);
					FsmQueueDequeueSetState();
					getHunterData().targetBuildIndex = ptlist[ran].buildIndex;
					getHunterData().targetBuildingIndex = ptlist[ran].buildingIndex;
					Move(state, ptlist[ran].pos, ConstantData.AREA_BUILD_IDX);
				}
				else
				{
					FsmQueueDequeueSetState();
					EntryFailed();
				}
			}
			else
			{
				FsmQueueDequeueSetState();
				BuildingLoss(state - minusState);
			}
		}
		else
		{
			FsmQueueDequeueSetState();
			BuildingLoss(state - minusState);
		}
	}

	/// <summary>
	/// On success, replaces the whole queue with the entry sequence based on state minus minusState
	/// plus 400 and starts walking. For 1005 and 1000, that is 405, 505, 1205, 1305 and 605. On
	/// failure, the queue holds only 1405.
	/// </summary>
	public void SearchInBuilding(int state, int minusState)
	{
		HistoryFile.Log("History", (string)getHunterData().title + " // 들어갈 수 있는 건물 찾기");
		WalkStop();
		List<TargetBuildData> ptlist = PathfindManager.getInstance().SearchTargetBuildingPossible(state - minusState);
		if (ptlist.Count > 0)
		{
			int ran = Random.Range(0, ptlist.Count);
			// The queue is cleared first, so no earlier pending steps run after the entry
			// sequence.
			FsmClearQueue();
			FsmInsertQueue(state - minusState + 400, false);
			FsmInsertQueue(state - minusState + 400 + 100, false);
			FsmInsertQueue(state - minusState + 400 + 800, false);
			FsmInsertQueue(state - minusState + 400 + 900, false);
			FsmInsertQueue(state - minusState + 400 + 200, false);
			FsmQueueDequeueSetState();
			getHunterData().targetBuildIndex = ptlist[ran].buildIndex;
			getHunterData().targetBuildingIndex = ptlist[ran].buildingIndex;
			Move(state, ptlist[ran].pos, ConstantData.AREA_BUILD_IDX);
		}
		else
		{
			FsmClearQueue();
			FsmInsertQueue(state - minusState + 1400, true);
		}
	}

	public void SearchBuildingEnd(int state)
	{
		WalkStop();
		FsmQueueDequeueSetState();
	}

	/// <summary>
	/// Queues the same five-step sequence that SearchInBuilding builds, with only the last insert
	/// passing true.
	/// </summary>
	private void InBuildingInsert(int state)
	{
		HistoryFile.Log("History", (string)getHunterData().title + " // InBuildingInsert");
		FsmInsertQueue(state, false);
		FsmInsertQueue(state + 100, false);
		FsmInsertQueue(state + 800, false);
		FsmInsertQueue(state + 900, false);
		FsmInsertQueue(state + 200, true);
	}

	/// <summary>
	/// Queues only the last three steps of that sequence. It uses the same offsets, so the two
	/// methods have to stay in step.
	/// </summary>
	private void InBuildingReInsert(int state)
	{
		HistoryFile.Log("History", (string)getHunterData().title + " // InBuildingReInsert");
		FsmInsertQueue(state + 800, false);
		FsmInsertQueue(state + 900, false);
		FsmInsertQueue(state + 200, true);
	}

	/// <summary>
	/// A hunter in the raid hunter table records the target as the building it is in and runs its
	/// next queued action. Any other hunter leaves the pattern.
	/// </summary>
	private void RaidInBuilding()
	{
		WalkStop();
		if (GameManager.getInstance().mRaidData.hunter.ContainsKey(mStringIndex))
		{
			getHunterData().inBuildIndex = getHunterData().targetBuildIndex;
			getHunterData().inBuildingIndex = getHunterData().targetBuildingIndex;
			FsmQueueDequeueSetState();
			FsmActionQueue();
		}
		else
		{
			PatternExit();
		}
	}

	/// <summary>
	/// Resets the in-building fields to -1 and -0.01. InBuilding compares inBuildingValue with
	/// -0.01f to tell whether a product was chosen.
	/// </summary>
	private void initInBuildingData()
	{
		getHunterData().inBuildIndex = -1;
		getHunterData().inBuildingIndex = -1;
		getHunterData().inBuildingValue = -0.01f;
		getHunterData().inBuildingStartTime = -0.01f;
		getHunterData().inBuildingResultTime = -0.01f;
		getHunterData().inBuildingProductIndex = -1;
	}

	/// <summary>
	/// The finish time is the current total seconds plus the revive-building time at the index
	/// given by the hunter's revive value.
	/// </summary>
	private void inRevive()
	{
		getHunterData().inBuildIndex = 0;
		getHunterData().inBuildingIndex = 888;
		getHunterData().inBuildingStartTime = GameManager.getInstance().mUserData.timeData.totalSecond;
		getHunterData().inBuildingResultTime = (float)GameManager.getInstance().mUserData.timeData.totalSecond + (int)DataManager.getInstance().mAdminReviveBuilding[0].time[(int)getHunterData().revive];
		FsmQueueDequeueSetState();
		FsmActionQueue();
	}

	/// <summary>
	/// For the revive building, the stay is recorded before the fee is taken, and the queue
	/// advances whether or not MinusGold succeeds. For other buildings, the product chosen must
	/// have stock left. The stay is recorded only after payment. If the fee can't be paid, the
	/// queue becomes the no-money step. If nothing is in stock, it becomes target building index
	/// plus 1500.
	/// </summary>
	private void InBuilding()
	{
		WalkStop();
		float inBuildingValue = -0.01f;
		float inBuildingResultTime = -0.01f;
		float inBuildingStartTime = GameManager.getInstance().mUserData.timeData.totalSecond;
		int inBuildingProductIndex = -1;
		int requireGold = -1;
		if ((int)getHunterData().targetBuildingIndex == ConstantData.BUILD_REVIVE_IDX)
		{
			// Value and duration come from the revive building's admin tables, indexed by building
			// level minus 1. The value is taken as a percent, so 30 becomes 0.3.
			inBuildingValue = (int)DataManager.getInstance().mAdminBuildData[ConstantData.BUILD_REVIVE_IDX].secondValue[(int)BuildManager.getInstance().mBuildData.data[ConstantData.BUILD_REVIVE_IDX.ToString()].value["0"].buildingLevel - 1] * 0.01f;
			inBuildingResultTime = inBuildingStartTime + (int)DataManager.getInstance().mAdminBuildData[ConstantData.BUILD_REVIVE_IDX].firstValue[(int)BuildManager.getInstance().mBuildData.data[ConstantData.BUILD_REVIVE_IDX.ToString()].value["0"].buildingLevel - 1];
			getHunterData().inBuildIndex = getHunterData().targetBuildIndex;
			getHunterData().inBuildingIndex = getHunterData().targetBuildingIndex;
			getHunterData().inBuildingValue = inBuildingValue;
			getHunterData().inBuildingStartTime = inBuildingStartTime;
			getHunterData().inBuildingResultTime = inBuildingResultTime;
			getHunterData().inBuildingProductIndex = inBuildingProductIndex;
			if (GameManager.getInstance().mProductData.data.ContainsKey((int)getHunterData().targetBuildingIndex) && GameManager.getInstance().mProductData.data[(int)getHunterData().targetBuildingIndex].Level.ContainsKey((int)GameManager.getInstance().mUserData.mStageLevel))
			{
				requireGold = (int)GameManager.getInstance().mProductData.data[(int)getHunterData().targetBuildingIndex].Level[(int)GameManager.getInstance().mUserData.mStageLevel].money;
			}
			if (requireGold != -1 && MinusGold(requireGold))
			{
				GameManager.getInstance().GoldPlus(requireGold);
				if (GameManager.getInstance().mBuildCtrl.ContainsKey(getHunterData().inBuildingIndex.ToString()))
				{
					DamageManager.getInstance().GoldShow(requireGold, true, GameManager.getInstance().mBuildCtrl[getHunterData().inBuildingIndex.ToString()].gameObject.transform.position);
					SoundManager.getInstance().PlayClip(ConstantData.COIN_SOUND, new Vector3(mTransform.position.x, mTransform.position.y, 0f));
				}
			}
			else
			{
				NpcManager.getInstance().SendMessage(1, NpcManager.getInstance().getNpcSpeack(6));
			}
			FsmQueueDequeueSetState();
			FsmActionQueue();
			return;
		}
		List<int> productList = new List<int>();
		if (BuildManager.getInstance().mBuildData.data.ContainsKey(getHunterData().targetBuildingIndex.ToString()) && BuildManager.getInstance().mBuildData.data[getHunterData().targetBuildingIndex.ToString()].value.ContainsKey(getHunterData().targetBuildIndex.ToString()))
		{
			// Only product keys with remaining stock above zero are candidates, in the
			// dictionary's enumeration order.
			foreach (KeyValuePair<string, ObscuredInt> pair in BuildManager.getInstance().mBuildData.data[getHunterData().targetBuildingIndex.ToString()].value[getHunterData().targetBuildIndex.ToString()].product)
			{
				if ((int)pair.Value > 0)
				{
					productList.Add(int.Parse(pair.Key));
				}
			}
		}
		if (productList.Count > 0)
		{
			for (int j = 0; j < productList.Count; j++)
			{
				int moneyTemp = (int)GameManager.getInstance().mProductData.data[(int)getHunterData().targetBuildingIndex].Level[productList[j]].money;
				// Each candidate that costs more than the current pick and that the hunter can
				// afford replaces it. With costs 10, 30 and 50 and 40 money, this picks 30. If
				// nothing was picked by the last candidate, that candidate is taken anyway, so 5
				// money picks 50 and MinusGold then decides.
				if ((requireGold < moneyTemp && moneyTemp <= (int)getHunterData().money) || (requireGold == -1 && j == productList.Count - 1))
				{
					inBuildingProductIndex = productList[j];
					inBuildingValue = (int)GameManager.getInstance().mProductData.data[(int)getHunterData().targetBuildingIndex].Level[productList[j]].value;
					inBuildingResultTime = inBuildingStartTime + (float)GameManager.getInstance().mProductData.data[(int)getHunterData().targetBuildingIndex].Level[productList[j]].time;
					requireGold = (int)GameManager.getInstance().mProductData.data[(int)getHunterData().targetBuildingIndex].Level[productList[j]].money;
				}
			}
			if (inBuildingValue != -0.01f && requireGold != -1)
			{
				if (MinusGold(requireGold))
				{
					GameManager.getInstance().GoldPlus(requireGold);
					// Using the room consumes one unit of that product's stock in the building
					// record.
					BuildManager.getInstance().mBuildData.data[getHunterData().targetBuildingIndex.ToString()].value[getHunterData().targetBuildIndex.ToString()].product[inBuildingProductIndex.ToString()]--;
					getHunterData().inBuildIndex = getHunterData().targetBuildIndex;
					getHunterData().inBuildingIndex = getHunterData().targetBuildingIndex;
					getHunterData().inBuildingValue = inBuildingValue;
					getHunterData().inBuildingStartTime = inBuildingStartTime;
					getHunterData().inBuildingResultTime = inBuildingResultTime;
					getHunterData().inBuildingProductIndex = inBuildingProductIndex;
					if (GameManager.getInstance().mBuildCtrl.ContainsKey(getHunterData().inBuildingIndex.ToString()))
					{
						DamageManager.getInstance().GoldShow(requireGold, true, GameManager.getInstance().mBuildCtrl[getHunterData().inBuildingIndex.ToString()].gameObject.transform.position);
						SoundManager.getInstance().PlayClip(ConstantData.COIN_SOUND, new Vector3(mTransform.position.x, mTransform.position.y, 0f));
					}
					FsmQueueDequeueSetState();
					FsmActionQueue();
				}
				else
				{
					FsmClearQueue();
					FsmInsertQueue(ConstantUnitData.UNIT_FSM_NOT_MONEY, true);
				}
			}
			else
			{
				FsmClearQueue();
				FsmInsertQueue(ConstantUnitData.UNIT_FSM_HOUSE_AUTO, false);
				FsmInsertQueue(ConstantUnitData.UNIT_FSM_PATTERN_EXIT, true);
			}
		}
		else
		{
			FsmClearQueue();
			FsmInsertQueue((int)getHunterData().targetBuildingIndex + 1500, true);
		}
	}
}
