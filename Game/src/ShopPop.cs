/*
 * Shows a shop popup for one admin-shop entry, selected by Index and SubIndex into DataManager's
 * mAdminShopData, in either buy mode (Type 0) or use mode (any other Type). PopupShow stores the
 * selection and fills the texts. ClickLeftBtn then either charges the price and grants items
 * through AddShopItem and AddBuyCount, or spends an owned item through UseShopItem, first checking
 * any stored receipt with the server. The fields set by PopupShow are shared state that every
 * later handler reads, so PopupShow must run before any click handler. Bulk use of invitations
 * runs as a coroutine that calls UseInvite once per owned item and saves once at the end.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using System.Text;
using CodeStage.AntiCheat.ObscuredTypes;
using BackEnd;
using System;

/// <summary>
/// Each handler re-reads mAdminShopData[Index], so the popup always reflects the current table row
/// for the selection made in PopupShow.
/// </summary>
public class ShopPop : MonoBehaviour {

	public GameObject BtnGroup;
	public GameObject BtnGroup2;

	public Text TitleText;
	public Text ContentsText;
	public Text CountText;
	public Text BottomText;
	public Text LeftBtnText;

	public Image Icon;


	/// <summary>
	/// 0 selects buy mode and any other value selects use mode, both in PopupShow and in
	/// ClickLeftBtn.
	/// </summary>
	int Type;
	/// <summary>
	/// Row in mAdminShopData and key (as a string) into the user's ShopData, ShopBuyData and
	/// ShopReceiptData dictionaries.
	/// </summary>
	ObscuredInt Index;
	/// <summary>
	/// Column into the per-row value arrays (valueFirst, valueSecond, valuethird) and into the
	/// owned Count array.
	/// </summary>
	ObscuredInt SubIndex;
	/// <summary>
	/// Store list passed to mStoreInfo.InitBuyList after a purchase; when it is null,
	/// InitBuyCompAction does nothing.
	/// </summary>
	ShopItemList List;

	/// <summary>
	/// Handle of the running bulk-invite coroutine; non-null while it runs, which keeps
	/// OnClickAllUse from starting a second one.
	/// </summary>
	Coroutine AllInvaiteRoutine;

	public void PopupClose() {
		// The raid info popup, when it is open, rebuilds its buff items, so the list it shows
		// reflects items bought or used here.
		if (GameManager.getInstance ().mRaidMoreInfoPop.gameObject.activeSelf) {
			GameManager.getInstance ().mRaidMoreInfoPop.InitBuffItem ();
		}

		GameManager.getInstance().UiClickSoundPlay();
		this.gameObject.SetActive(false);
	}

	public void PopupShow(int type, ObscuredInt index, ObscuredInt subIndex, ShopItemList list, bool precentYn = false) {
		Type = type;
		Index = index;
		SubIndex = subIndex;
		List = list;

		// Buy mode fills price and limit texts; use mode hides the icon and count text and picks
		// which button group is shown.
		if (type == 0) {
			initBuyPop ();
		} else {
			initUsePop (precentYn);
		}

		this.gameObject.SetActive(true);
	}


	private void initBuyPop() {
		Icon.gameObject.SetActive (true);
		BtnGroup.SetActive (true);
		BtnGroup2.SetActive (false);


		// Same title and body build as initUsePop: the three placeholder words in contents are
		// replaced with this SubIndex's column values.
		TitleText.text = DataManager.getInstance ().mAdminShopData [Index].name;
		string contents = DataManager.getInstance ().mAdminShopData [Index].contents;
		contents = contents.Replace ("valueFirst", DataManager.getInstance ().mAdminShopData [Index].valueFirst [SubIndex]);
		contents = contents.Replace ("valueSecond", DataManager.getInstance ().mAdminShopData [Index].valueSecond [SubIndex]);
		contents = contents.Replace ("valueThird", DataManager.getInstance ().mAdminShopData [Index].valuethird [SubIndex]);
		// Runs after the substitutions, so every lowercase p still left in the text, including any
		// inside the substituted values, becomes a line break.
		contents = contents.Replace ("p", "\n");
		ContentsText.text = contents;

		// priceIdx picks both the currency icon and the price label below; values 0 to 3 get a
		// label, and any other value leaves BottomText unchanged.
		Icon.sprite = GameManager.getInstance ().mStoreInfo.PriceIcon [DataManager.getInstance ().mAdminShopData [Index].priceIdx];

		if (DataManager.getInstance ().mAdminShopData [Index].priceIdx == 0) {
			StringBuilder sb = new StringBuilder ("<color='#ffd1ef'>");
			// Thousands separators with no decimals, e.g. a price of 12000 shows as 12,000.
			sb.Append( string.Format("{0:#,##0}", DataManager.getInstance ().mAdminShopData [Index].price));
			sb.Append ("보석</color>에 구매하시겠습니까?");
			BottomText.text = sb.ToString ();
		} else if (DataManager.getInstance ().mAdminShopData [Index].priceIdx == 1) {
			StringBuilder sb = new StringBuilder ("<color='#fff9d1'>");
			sb.Append( string.Format("{0:#,##0}", DataManager.getInstance ().mAdminShopData [Index].price));
			sb.Append ("골드</color>에 구매하시겠습니까?");
			BottomText.text = sb.ToString ();
		} else if (DataManager.getInstance ().mAdminShopData [Index].priceIdx == 2) {
			StringBuilder sb = new StringBuilder ("<color='#d1f5ff'>");
			sb.Append( string.Format("{0:#,##0}", DataManager.getInstance ().mAdminShopData [Index].price));
			sb.Append ("엘리멘탈</color>에 구매하시겠습니까?");
			BottomText.text = sb.ToString ();
		}else if (DataManager.getInstance ().mAdminShopData [Index].priceIdx == 3) {
			StringBuilder sb = new StringBuilder ("<color='#ffffff'>");
			sb.Append( string.Format("{0:#,##0}", DataManager.getInstance ().mAdminShopData [Index].price));
			sb.Append ("원</color>에 구매하시겠습니까?");
			BottomText.text = sb.ToString ();
		}

		CountText.gameObject.SetActive (true);
		// A positive count is shown as a per-account purchase limit; zero or less is shown as
		// unlimited.
		if (DataManager.getInstance ().mAdminShopData [Index].count > 0) {
			CountText.text = "계정당 " + DataManager.getInstance ().mAdminShopData [Index].count + "회 구매제한이 있는 상품입니다.";
		}  else {
			CountText.text = "무제한으로 구매가능한 상품입니다.";
		}

		LeftBtnText.text = "구매하기";
	}


	private void initUsePop(bool precentYn) {
		Icon.gameObject.SetActive (false);

		TitleText.text = DataManager.getInstance ().mAdminShopData [Index].name;
		string contents = DataManager.getInstance ().mAdminShopData [Index].contents;
		contents = contents.Replace ("valueFirst", DataManager.getInstance ().mAdminShopData [Index].valueFirst [SubIndex]);
		contents = contents.Replace ("valueSecond", DataManager.getInstance ().mAdminShopData [Index].valueSecond [SubIndex]);
		contents = contents.Replace ("valueThird", DataManager.getInstance ().mAdminShopData [Index].valuethird [SubIndex]);
		contents = contents.Replace ("p", "\n");
		ContentsText.text = contents;

		// precentYn, passed through from PopupShow, adds a warning line above the confirmation
		// text.
		if (precentYn) {
			BottomText.text = "<color='#F3DF8B'>포장을 풀면 환불이 불가능합니다.</color>\n사용하시겠습니까?";
		} else {
			BottomText.text = "사용하시겠습니까?";
		}

		CountText.gameObject.SetActive (false);

		LeftBtnText.text = "사용하기";


		// Only category 1, subCategory 4 rows (the invitations handled by UseInvite) show
		// BtnGroup2, which gives access to OnClickAllUse.
		if (DataManager.getInstance ().mAdminShopData [Index].category == 1 && DataManager.getInstance ().mAdminShopData [Index].subCategory == 4) {
			BtnGroup.SetActive (false);
			BtnGroup2.SetActive (true);
		} else {
			BtnGroup.SetActive (true);
			BtnGroup2.SetActive (false);
		}
	}


	/// <summary>
	/// Starts bulk use only for invitation rows the user still owns, and only when no bulk run is
	/// active.
	/// </summary>
	public void OnClickAllUse() {
		if ( DataManager.getInstance ().mAdminShopData [Index].category == 1 && DataManager.getInstance ().mAdminShopData [Index].subCategory == 4 ) {
			if ( GameManager.getInstance ().mUserData.ShopData [Index.ToString()].Count [SubIndex] > 0 ) {
				if (AllInvaiteRoutine == null) {
					AllInvaiteRoutine = StartCoroutine (AllInviteAction ());
				}
			}
		}
	}

	private IEnumerator AllInviteAction () {
		// The count is read once up front; each UseInvite call lowers the owned count, so reading
		// it in the loop condition would end the run early.
		int count = GameManager.getInstance ().mUserData.ShopData [Index.ToString()].Count [SubIndex];

		for (int i = 0; i < count; i++) {
			UseInvite (true);
			// Yields one frame per invitation so a large stack is spread over frames.
			yield return null;
		}

		// After the loop, one toast, one save and one refresh of the hunter wait view and storage
		// replace the per-item save and view refresh that UseInvite skips when isAllUse is true.
		GameManager.getInstance ().mToastMsg.Show ("모든 " + DataManager.getInstance ().mAdminShopData [Index].name + "을 사용하였습니다.", 5f);
		GameManager.getInstance ().Save (isSuccess => {
			SeldenixLog.Log ("게임 저장 후 진행...");
		});

		GameManager.getInstance ().InitHunterWaitView ();
		GameManager.getInstance ().mStorageInfo.SpecialRefresh ();

		// Cleared before closing so a later OnClickAllUse can start a new run.
		AllInvaiteRoutine = null;
		PopupClose ();
	}

	/// <summary>
	/// Main button handler. In buy mode it charges the currency that priceIdx selects and grants by
	/// category; in use mode it consumes one owned item, going through the server first when a
	/// receipt is stored. The popup is closed in every case.
	/// </summary>
	public void ClickLeftBtn() {
		if (Type == 0) {
			// Set only when the currency deduction succeeds; every grant below depends on it.
			ObscuredBool buyYn = false;
			if (DataManager.getInstance ().mAdminShopData [Index].priceIdx == 0) {
				if (GameManager.getInstance ().CashMinus (DataManager.getInstance ().mAdminShopData [Index].price) == true) {
					buyYn = true;
				}
			} else if (DataManager.getInstance ().mAdminShopData [Index].priceIdx == 1) {
				if (GameManager.getInstance ().GoldMinus (DataManager.getInstance ().mAdminShopData [Index].price) == true) {
					buyYn = true;
				}
			} else if (DataManager.getInstance ().mAdminShopData [Index].priceIdx == 2) {
				if (GameManager.getInstance ().ElementalMinus (DataManager.getInstance ().mAdminShopData [Index].price) == true) {
					buyYn = true;
				}
			} else if (DataManager.getInstance ().mAdminShopData [Index].priceIdx == 3) {
				// Real-money price: starts an in-app purchase with valuethird[0] as the product
				// ID. buyYn stays false, so no grant or completion step runs here.
				if (DataManager.getInstance ().mAdminShopData [Index].valuethird.Length > 0) {
					GameManager.getInstance ().IAP.BuyProductID (DataManager.getInstance ().mAdminShopData [Index].valuethird [0]);
				}
			}

			// Category 0 rows are packages: each listed Index grants a fixed set of other shop
			// items, e.g. Index 32 adds one of item 50 and ten of item 17.
			if (DataManager.getInstance ().mAdminShopData [Index].category == 0) {
				if ((bool)buyYn) {
					// 28, 29 and 30 are stored as themselves with the flag set to true and are
					// opened later by UseShopItem; the other packages are unpacked into their
					// contents right away.
					if (Index == 28 || Index == 29 || Index == 30) {
						AddShopItem (Index, SubIndex, 1, true, null);
					} else if (Index == 31) {
						AddShopItem (13, 0, 2, false);
					} else if (Index == 32) {
						AddShopItem (50, 0, 1, false);
						AddShopItem (17, 0, 10, false);
					} else if (Index == 33) {
						AddShopItem (24, 0, 11, false);
						AddShopItem (26, 0, 11, false);
					} else if (Index == 34) {
						AddShopItem (22, 0, 6, false);
						AddShopItem (23, 0, 6, false);
					} else if (Index == 44) {
						AddShopItem (43, 0, 1, false);
					} else if (Index == 49) {
						AddShopItem (41, 0, 1, false);
						AddShopItem (47, 0, 1, false);
						AddShopItem (24, 0, 2, false);
					}

					// The package itself is counted once on top of the counts that AddShopItem
					// already added for each granted item.
					AddBuyCount (Index, 1);
				}
			} else if (DataManager.getInstance ().mAdminShopData [Index].category == 2) {
				if ((bool)buyYn) {
					// Category 2 opens the random-reward popup with the row's index instead of
					// adding the item to storage.
					GameManager.getInstance ().mShopRandPop.PopupShow (0, DataManager.getInstance ().mAdminShopData [Index].index, string.Empty);

					// Buying row index 35 while MISSION_30 is the current mission completes that
					// mission.
					if (GameManager.getInstance ().mUserData.currentMissionIdx == ConstantMissionData.MISSION_30) {
						if (DataManager.getInstance ().mAdminShopData [Index].index == 35) {
							GameManager.getInstance ().mMissionCtrl.CompMission ();
						}
					}
				}
			} else {
				if ((bool)buyYn) {
					bool cashYn = false;
					// Rows 0, 1 and 2 are stored with the flag set to true; all other rows here
					// pass false.
					if (Index == 0 || Index == 1 || Index == 2) {
						cashYn = true;
					}

					// Rows 3 to 8 keep the chosen SubIndex; 25 and 27 grant five of item 24 or 26;
					// every other row adds one of itself at subIndex 0.
					if (Index == 3 || Index == 4 || Index == 5 || Index == 6 || Index == 7 || Index == 8) {
						AddShopItem (Index, SubIndex, 1, cashYn);
					} else if (Index == 25) {
						AddShopItem (24, 0, 5, cashYn);
					} else if (Index == 27) {
						AddShopItem (26, 0, 5, cashYn);
					} else {
						AddShopItem (Index, 0, 1, cashYn);
					}
				}
			}

			// Completion (toast, store list refresh, save) runs only after a successful deduction.
			if ((bool)buyYn) {
				InitBuyCompAction ();
			}
		} else {
			// Use mode: requires an entry for this Index with at least one item left at SubIndex;
			// otherwise nothing happens apart from closing.
			if (GameManager.getInstance ().mUserData.ShopData.ContainsKey (Index.ToString ())) {
				if (GameManager.getInstance ().mUserData.ShopData [Index.ToString ()].Count [SubIndex] > 0) {
					// With a stored receipt, the oldest one (position 0) is sent to the server as
					// "use" before the item is applied; without one, the item is used locally at
					// once.
					if (GameManager.getInstance ().mUserData.ShopReceiptData.ContainsKey (Index.ToString ())) {
						if (GameManager.getInstance ().mUserData.ShopReceiptData [Index.ToString ()].receipt.Count > 0) {
							try {
								string receipt = GameManager.getInstance ().mUserData.ShopReceiptData [Index.ToString ()].receipt [0];
								// Asynchronous: this callback can run after PopupClose below, and
								// it relies on Index and SubIndex still holding this selection.
								GameManager.getInstance().BuyListAction(Index.ToString(), receipt, "use", result => {
									if (result.Equals("Error")) {
										GameManager.getInstance().mToastMsg.Show("서버와의 연동이 실패했습니다.\n인터넷 연결 후 다시 시도해주세요.", 2f);
									} else if (result.Equals("8")) {
										if (GameManager.getInstance().SpecialMinus(Index, SubIndex, 1, true)) {
											GameManager.getInstance().mUserData.ShopReceiptData[Index.ToString()].receipt.Remove(receipt);
											GameManager.getInstance().mToastMsg.Show("이미 사용한 아이템입니다.", 5f);
										}
									} else if (result.Equals("9")) {
										if (GameManager.getInstance().SpecialMinus(Index, SubIndex, 1, true)) {
											GameManager.getInstance().mUserData.ShopReceiptData[Index.ToString()].receipt.Remove(receipt);
											GameManager.getInstance().mToastMsg.Show("환불 처리된 아이템입니다.", 5f);
										}
									} else {
										GameManager.getInstance().mUserData.ShopReceiptData[Index.ToString()].receipt.Remove(receipt);
										UseShopItem();
									}
									return;
								});
							} catch (Exception) {

							}
						} else {
							UseShopItem ();
						}
					} else {
						UseShopItem ();
					}
				}
			}
		}

		// Closes in every branch, including buys that failed for lack of currency.
		PopupClose ();
	}


	/// <summary>
	/// Applies one owned item according to its row. Branches that call SpecialMinus remove the item
	/// and grant the reward only when it succeeds; branches that open another popup (hunter select,
	/// input) hand the selection to that popup and do not deduct anything here.
	/// </summary>
	private void UseShopItem() {
		if (DataManager.getInstance ().mAdminShopData [Index].category == 1 && DataManager.getInstance ().mAdminShopData [Index].subCategory == 2) {
			GameManager.getInstance ().mHunterSelectPop.PopupShow (0, DataManager.getInstance ().mAdminShopData [Index].index);
		} else if (DataManager.getInstance ().mAdminShopData [Index].category == 1 && DataManager.getInstance ().mAdminShopData [Index].subCategory == 4) {
			UseInvite ();
		} else if (DataManager.getInstance ().mAdminShopData [Index].index == 0 || DataManager.getInstance ().mAdminShopData [Index].index == 1 || DataManager.getInstance ().mAdminShopData [Index].index == 2 || DataManager.getInstance ().mAdminShopData [Index].index == 42) {
			if (GameManager.getInstance ().SpecialMinus (Index, SubIndex, 1, true)) {
				GameManager.getInstance ().CashPlus (int.Parse (DataManager.getInstance ().mAdminShopData [Index].valueFirst [SubIndex]));
				GameManager.getInstance ().mToastMsg.Show (DataManager.getInstance ().mAdminShopData [Index].valueFirst [SubIndex] + "보석을 얻었습니다!", 5f);
			}
		} else if (DataManager.getInstance ().mAdminShopData [Index].index == 3 || DataManager.getInstance ().mAdminShopData [Index].index == 4 || DataManager.getInstance ().mAdminShopData [Index].index == 5) {
			if (GameManager.getInstance ().SpecialMinus (Index, SubIndex, 1, true)) {
				GameManager.getInstance ().GoldPlus (int.Parse (DataManager.getInstance ().mAdminShopData [Index].valueFirst [SubIndex]));
				GameManager.getInstance ().mToastMsg.Show (DataManager.getInstance ().mAdminShopData [Index].valueFirst [SubIndex] + "골드를 얻었습니다!", 5f);
			}
		} else if (DataManager.getInstance ().mAdminShopData [Index].index == 6 || DataManager.getInstance ().mAdminShopData [Index].index == 7 || DataManager.getInstance ().mAdminShopData [Index].index == 8) {
			if (GameManager.getInstance ().SpecialMinus (Index, SubIndex, 1, true)) {
				// Rows 6 to 8 add valueFirst[SubIndex] to the count of item "154" in mItemData and
				// set its newCheck flag.
				GameManager.getInstance ().mItemData.data ["154"].count += int.Parse (DataManager.getInstance ().mAdminShopData [Index].valueFirst [SubIndex]);
				GameManager.getInstance ().mItemData.data ["154"].newCheck = true;
				GameManager.getInstance ().mToastMsg.Show (DataManager.getInstance ().mAdminShopData [Index].valueFirst [SubIndex] + "개의 강화의 원석을 얻었습니다!", 5f);
			}
		} else if (DataManager.getInstance ().mAdminShopData [Index].index == 24) {
			// A scroll is refused while one of the same kind is active, and in that case no item
			// is consumed.
			if (GameManager.getInstance ().mUserData.timeData.expScroll == false) {
				if (GameManager.getInstance ().SpecialMinus (Index, SubIndex, 1, true)) {
					// The expiry is one hour ahead on the game's second counter, e.g. totalSecond
					// 5000 gives expScrollSecond 8600.
					GameManager.getInstance ().mUserData.timeData.expScrollSecond = GameManager.getInstance ().mUserData.timeData.totalSecond + 3600;
					GameManager.getInstance ().mToastMsg.Show ("1시간동안 헌터들이\n사냥으로 얻는 경험치가 " + DataManager.getInstance ().mAdminShopData [Index].valueFirst [0] + "%만큼 증가합니다.", 5f);
				}
			} else {
				GameManager.getInstance ().mToastMsg.Show ("이미 경험치 버프스크롤이 적용되어 있습니다.", 5f);
			}
		} else if (DataManager.getInstance ().mAdminShopData [Index].index == 26) {
			if (GameManager.getInstance ().mUserData.timeData.itemScroll == false) {
				if (GameManager.getInstance ().SpecialMinus (Index, SubIndex, 1, true)) {
					GameManager.getInstance ().mUserData.timeData.itemScrollSecond = GameManager.getInstance ().mUserData.timeData.totalSecond + 3600;
					GameManager.getInstance ().mToastMsg.Show ("1시간동안 헌터들이\n사냥으로 얻는 재료가 " + DataManager.getInstance ().mAdminShopData [Index].valueFirst [0] + "%만큼 증가합니다.", 5f);
				}
			} else {
				GameManager.getInstance ().mToastMsg.Show ("이미 아이템 드랍스크롤이 적용되어 있습니다.", 5f);
			}
		} else if (DataManager.getInstance ().mAdminShopData [Index].index == 18 || DataManager.getInstance ().mAdminShopData [Index].index == 19 || DataManager.getInstance ().mAdminShopData [Index].index == 20) {
			// The premium pack is refused while one is active. Its length in days is
			// valueSecond[0], e.g. "30" ends it 30 days after getNowDate and also sets the max
			// count to 30.
			if (GameManager.getInstance ().mUserData.valuePack == false) {
				if (GameManager.getInstance ().SpecialMinus (Index, SubIndex, 1, true)) {
					DateTime date = GameManager.getInstance ().getNowDate ();
					date = date.AddDays (double.Parse(DataManager.getInstance().mAdminShopData[Index].valueSecond[0]));

					GameManager.getInstance ().mUserData.valuePackEndDate = date.ToString ();
					GameManager.getInstance ().mUserData.valuePack = true;
					GameManager.getInstance ().mUserData.valuePackCount = 0;
					GameManager.getInstance ().mUserData.valuePackMaxCount = int.Parse (DataManager.getInstance ().mAdminShopData [Index].valueSecond [0]);
					// The gift date is cleared and the count reset so that ChackValuePackDay
					// starts the new pack from zero.
					GameManager.getInstance ().mUserData.valuePackGiftDate = null;
					GameManager.getInstance ().mToastMsg.Show ("프리미엄이 적용되었습니다.", 5f);

					GameManager.getInstance ().ChackValuePackDay ();
				}
			} else {
				GameManager.getInstance ().mToastMsg.Show ("이미 프리미엄이 적용되어 있습니다.", 5f);
			}
		} else if (DataManager.getInstance ().mAdminShopData [Index].index == 21) {
			GameManager.getInstance ().mShopInputPop.PopupShow (0, Index, SubIndex);
		} else if (DataManager.getInstance ().mAdminShopData [Index].index == 22) {
			GameManager.getInstance ().mHunterSelectPop.PopupShow (1, Index);
		} else if (DataManager.getInstance ().mAdminShopData [Index].index == 23) {
			GameManager.getInstance ().mHunterSelectPop.PopupShow (2, Index);
		} else if (DataManager.getInstance ().mAdminShopData [Index].index == 12 || DataManager.getInstance ().mAdminShopData [Index].index == 13 || DataManager.getInstance ().mAdminShopData [Index].index == 14) {
			if (GameManager.getInstance ().SpecialMinus (Index, SubIndex, 1, true)) {
				GameManager.getInstance ().mUserData.mCreatePetCount++;
				// Each pet gets a new key from the incremented mCreatePetCount. Then every hunter
				// present in mStatusData has AddPet called so the new pet is applied to its stats.
				GameManager.getInstance ().mUserData.PetData.Add (GameManager.getInstance ().mUserData.mCreatePetCount.ToString(), DataManager.getInstance ().mAdminShopData [Index].index);
				PetManager.getInstance ().AddPetData (DataManager.getInstance ().mAdminShopData [Index].index);

				foreach (KeyValuePair<string, HunterData> item in GameManager.getInstance ().mHunterData.data) {
					if (GameManager.getInstance ().mStatusData.ContainsKey (item.Value.index.ToString())) {
						GameManager.getInstance ().mStatusData [item.Value.index.ToString()].AddPet ();
					}
				}
			}
		} else if (DataManager.getInstance ().mAdminShopData [Index].index == 43 || DataManager.getInstance ().mAdminShopData [Index].index == 45) {
			GameManager.getInstance ().mHunterSelectPop.PopupShow (3, DataManager.getInstance ().mAdminShopData [Index].index);
		} else if (DataManager.getInstance ().mAdminShopData [Index].index == 38 || DataManager.getInstance ().mAdminShopData [Index].index == 39 || DataManager.getInstance().mAdminShopData[Index].index == 40) {
			// Rows 38 to 40 only show a message; the item is not consumed here.
			GameManager.getInstance().mToastMsg.Show("이 아이템은 지하던전에서 사용하실 수 있습니다.", 2f);
		} else if (DataManager.getInstance ().mAdminShopData [Index].index == 28) { // 초급자패키지
			// Package rows 28, 29, 30 and 48 deduct with the final flag false, grant their fixed
			// contents as new shop items and refresh the storage view.
			if (GameManager.getInstance().SpecialMinus(Index, SubIndex, 1, false)) {
				GameManager.getInstance().mToastMsg.Show("초보자 패키지를 개봉하였습니다!", 2f);
				AddShopItem(18, 0, 1, false);
				AddShopItem(24, 0, 3, false);
				AddShopItem(17, 0, 3, false);
				AddShopItem(9, 0, 1, false);
				GameManager.getInstance().mStorageInfo.SpecialRefresh();
			}
		} else if (DataManager.getInstance ().mAdminShopData [Index].index == 29) { // 중급자패키지
			if (GameManager.getInstance().SpecialMinus(Index, SubIndex, 1, false)) {
				GameManager.getInstance().mToastMsg.Show("숙련자 패키지를 개봉하였습니다!", 2f);
				AddShopItem(19, 0, 1, false);
				AddShopItem(17, 0, 10, false);
				AddShopItem(6, 0, 1, false);
				AddShopItem(38, 0, 3, false);
				AddShopItem(39, 0, 3, false);
				AddShopItem(40, 0, 3, false);
				GameManager.getInstance().mStorageInfo.SpecialRefresh();
			}
		} else if (DataManager.getInstance ().mAdminShopData [Index].index == 30) { // 오픈이벤트 한정패키지
			if (GameManager.getInstance().SpecialMinus(Index, SubIndex, 1, false)) {
				GameManager.getInstance().mToastMsg.Show("오픈기념 한정 코스튬 세트를 개봉하였습니다!", 2f);
				AddShopItem(9, 0, 1, false);
				AddShopItem(10, 0, 1, false);
				GameManager.getInstance().mStorageInfo.SpecialRefresh();
			}
		} else if (DataManager.getInstance ().mAdminShopData [Index].index == 48) { // 히어로 특별패키지
			if (GameManager.getInstance().SpecialMinus(Index, SubIndex, 1, false)) {
				GameManager.getInstance().mToastMsg.Show("히어로 특별패키지 개봉하였습니다!", 2f);
				AddShopItem(46, 0, 1, false);
				AddShopItem(17, 0, 10, false);
				AddShopItem(47, 0, 2, false);
				AddShopItem(22, 0, 3, false);
				AddShopItem(23, 0, 1, false);
				GameManager.getInstance().mStorageInfo.SpecialRefresh();
			}
		} else if (DataManager.getInstance ().mAdminShopData [Index].index == 47) {
			GameManager.getInstance().mHunterSelectPop.PopupShow(4, DataManager.getInstance().mAdminShopData[Index].index);
		}
	}

	// 초대장 사용
	private void UseInvite(bool isAllUse = false) {
		// cashYn is false when IsHunterCount reports room in the village and true otherwise, and
		// is passed on to UnitCreate. The full-village toast is skipped during a bulk run.
		bool cashYn;
		if (GameManager.getInstance().IsHunterCount () == true) {
			cashYn = false;
		} else {
			cashYn = true;

			if (!isAllUse) {
				GameManager.getInstance ().mToastMsg.Show ("마을에 정원이 가득차 초대된 헌터가 대기중입니다.", 5f);
			}
		}

		// The last argument is !isAllUse, so single and bulk uses pass different flags to
		// SpecialMinus.
		if (GameManager.getInstance ().SpecialMinus (Index, SubIndex, 1, !isAllUse)) {
			// The row index picks the second UnitCreate argument: 17 gives 2, 16 gives 1, 46 gives
			// 3, 50 gives 4, any other row gives 0.
			if (DataManager.getInstance ().mAdminShopData [Index].index == 17) {
					HunterManager.getInstance ().UnitCreate (0, 2, cashYn);
			} else if (DataManager.getInstance ().mAdminShopData [Index].index == 16) {
				HunterManager.getInstance ().UnitCreate (0, 1, cashYn);
			} else if (DataManager.getInstance ().mAdminShopData [Index].index == 46) {
				HunterManager.getInstance ().UnitCreate (0, 3, cashYn);
			} else if (DataManager.getInstance ().mAdminShopData [Index].index == 50) {
					HunterManager.getInstance ().UnitCreate (0, 4, cashYn);
			} else {
				HunterManager.getInstance ().UnitCreate (0, 0, cashYn);
			}

			// Each created hunter completes the current mission when it is MISSION_32.
			if (GameManager.getInstance().mUserData.currentMissionIdx == ConstantMissionData.MISSION_32) {
					GameManager.getInstance ().mMissionCtrl.CompMission ();
			}

			// The save and wait-view refresh are left to AllInviteAction in a bulk run, so a stack
			// of invitations saves once rather than once per item.
			if (!isAllUse) {
				GameManager.getInstance().Save(isSuccess => {
					SeldenixLog.Log("게임 저장 후 진행...");
				});

				GameManager.getInstance().InitHunterWaitView();
			}
		}
	}



	/// <summary>
	/// Shows the storage toast (not for category 2, which uses the random-reward popup), refreshes
	/// the store list for Index, then saves.
	/// </summary>
	public void InitBuyCompAction() {
		if (List != null) {
			if (DataManager.getInstance ().mAdminShopData [Index].category != 2) {
				GameManager.getInstance ().mToastMsg.Show ("상품을 구매하였습니다.\n마을창고>스페셜탭에서 사용하실 수 있습니다.", 5f);
			}
			GameManager.getInstance ().mStoreInfo.InitBuyList (List, Index);

			GameManager.getInstance().Save(isSuccess => {
				SeldenixLog.Log("게임 저장 후 진행...");
			});
		}
	}


	/// <summary>
	/// Adds count items of index at subIndex to the user's ShopData, creating the entry when the
	/// key is missing, and overwrites PrecentYn with the given flag. It also raises the buy count
	/// and writes a BuyShopItem log.
	/// </summary>
	public void AddShopItem(ObscuredInt index, ObscuredInt subIndex, ObscuredInt count, ObscuredBool precent, string receipt = null) {
		// Keys are the index as a string, matching how ClickLeftBtn and UseShopItem look items up.
		if (GameManager.getInstance ().mUserData.ShopData.ContainsKey (index.ToString ())) {
			GameManager.getInstance ().mUserData.ShopData [index.ToString ()].Count [subIndex] += count;
			GameManager.getInstance ().mUserData.ShopData [index.ToString ()].PrecentYn = precent;
		} else {
			ShopData item = new ShopData ();
			item.Index = index;
			item.Count [subIndex] = count;
			item.PrecentYn = precent;
			GameManager.getInstance ().mUserData.ShopData.Add (index.ToString(), item);
		}

		// Every grant counts toward ShopBuyData, including items that come from packages.
		AddBuyCount (index, count);

		// The log sends the user code and the plain int values of the obscured fields, plus the
		// receipt when one is given.
		Param param = new Param ();
		param.Add ("UserCode", (string)GameManager.getInstance ().mUserData.userCode);
		param.Add ("Index", (int)index);
		param.Add ("SubIndex", (int)subIndex);
		param.Add ("Count", (int)count);
		if (receipt != null) {
			param.Add ("Receipt", receipt);
		}
		Backend.GameInfo.InsertLog ("BuyShopItem", param);

		// A receipt is appended to the per-index receipt list, where ClickLeftBtn reads position 0
		// on use, and is reported to the server as "buy".
		if (receipt != null) {
			if (GameManager.getInstance ().mUserData.ShopReceiptData.ContainsKey (index.ToString ())) {
				GameManager.getInstance ().mUserData.ShopReceiptData [index.ToString ()].receipt.Add (receipt); 
			} else {
				ReceiptData item = new ReceiptData ();
				item.receipt.Add(receipt); 
				GameManager.getInstance ().mUserData.ShopReceiptData.Add (index.ToString (), item);
			}

			GameManager.getInstance ().BuyListAction (index.ToString (), receipt, "buy");
		}
	}


	/// <summary>
	/// Adds count to the per-index purchase tally in ShopBuyData, creating the key with count when
	/// it is missing.
	/// </summary>
	public void AddBuyCount(ObscuredInt index, ObscuredInt count) {
		if (GameManager.getInstance ().mUserData.ShopBuyData.ContainsKey (index.ToString())) {
			GameManager.getInstance ().mUserData.ShopBuyData [index.ToString()] += count;
		} else {
			GameManager.getInstance ().mUserData.ShopBuyData.Add (index.ToString(), count);
		}
	}

}
