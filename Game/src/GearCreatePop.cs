/*
 * Shows a crafting popup for one gear entry at a given rating and, when confirmed, consumes its
 * materials and creates the gear. PopupShow stores the inventory type, gear index and rating, then
 * calls Init. Init fills the labels from the admin gear data, builds the property and material
 * rows, and clears createCheck whenever a material is short. Create relies on that flag and on the
 * same stored fields, so Init must have run for the current selection first. Create then rolls
 * quality and property values, prices the gear, saves, and passes the new GearData to the result
 * popup.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;

public class GearCreatePop : MonoBehaviour {
	public GameObject parent;
	public GameObject[] rating;
	public Text PopName ;
	public Text title ;
	public Text gearType ;
	public Text desc;
	public Text createText;
	public Text[] mainProperty;
	public Text[] mainPropertyValue;
	public Image gearImage ;
	public Image gearEffect;
	public Image titleEffect;
	public Image createButton;
	public Text[] property ;

	public GameObject SubText ;

	public RectTransform BackgroundRect ;

	/// <summary>
	/// Row index into the admin gear table for the chosen inventory type. Together with
	/// mGearInentoryType and mRating, it selects every data lookup in Init and Create.
	/// </summary>
	public int mGearIndex ;
	public int mGearInentoryType ;

	/// <summary>
	/// Rating index. It selects the material lists in metIndex and metValue, and sets how many
	/// rating markers are lit (rating + 1).
	/// </summary>
	public int mRating ;

	/// <summary>
	/// Set to true at the start of Init and cleared when any required material is missing or under
	/// count. While it is false, Create only plays the click sound.
	/// </summary>
	private bool createCheck ;

	/// <summary>
	/// Material rows currently shown. They are kept between calls so Init can reuse the pooled
	/// objects instead of creating new ones each time.
	/// </summary>
	private List<NeedMetList> mOrderNeedMetList = new List<NeedMetList>();
	public void PopupClose() {
		GameManager.getInstance ().UiClickSoundPlay ();
		this.gameObject.SetActive (false);
	}

	/// <summary>
	/// Stores the selection before calling Init so that Init reads the new values, then shows the
	/// popup.
	/// </summary>
	public void PopupShow (int gearInventoryType , int gearIndex , int rating) {
		mGearInentoryType = gearInventoryType ;
		mGearIndex = gearIndex ;
		mRating = rating;
		Init ();
		this.gameObject.SetActive (true);
	}

	public void Init () {
		// Starts from the enabled state; the material loop below can only switch it off.
		createCheck = true;
		createButton.sprite = ImageManager.getInstance ().mGreenButton [0];
		createText.text = "제작하기";
		for (int i = 0; i < this.property.Length; i++) {
			this.property [i].gameObject.SetActive (false);
			this.property [i].text = string.Empty;
		}
		for (int i = 0; i < rating.Length; i++) {
			rating [i].SetActive (false);
		}
		gearImage.sprite = GameManager.getInstance ().GetGearImage (mGearInentoryType,mGearIndex,0) ;
		title.text = GameManager.getInstance ().GetItemName (mGearInentoryType,mGearIndex,mRating) ;
		gearType.text = GameManager.getInstance ().GearTypeChangeString (mGearInentoryType, (int)DataManager.getInstance ().mAdminGearData[mGearInentoryType][mGearIndex].job);
		desc.text = DataManager.getInstance ().mAdminGearData[mGearInentoryType][mGearIndex].desc ;
		// Preview gear used only to compute the displayed main stat, at level 0 and quality 2.
		// Quality 2 is the middle quality, which Create rolls 40% of the time.
		GearData mNowGear = new GearData ();
		mNowGear.index = mGearInentoryType;
		mNowGear.gearIndex = mGearIndex;
		mNowGear.inventoryIndex = GameManager.getInstance ().GetNowIndex ();
		mNowGear.level = 0;
		mNowGear.quality = 2;
		mNowGear.rating = mRating;
		mNowGear.group = DataManager.getInstance ().mAdminGearData [mGearInentoryType] [mGearIndex].group;
		if (mGearInentoryType == 0) {
			PopName.text = "무기 제작";
			mainProperty [0].text = "공격력";
			mainProperty [1].text = "공격속도" ;
			// secondValue is stored scaled by 100, so 150 becomes 1.50 after the F2 format below.
			float nowAS = ((int)DataManager.getInstance ().mAdminGearData [mGearInentoryType] [mGearIndex].secondValue *0.01f);
			mainPropertyValue [0].text = "+"+GameManager.getInstance ().GetGearDamage (mNowGear,0).ToString();
			mainPropertyValue [1].text = string.Format ("{0:F2}", nowAS);
			SubText.SetActive (true);
		} else if (mGearInentoryType == 1 || mGearInentoryType == 2) {
			PopName.text = "악세사리 제작";
			mainProperty [0].text = "체력";
			mainProperty [1].text = string.Empty;
			mainPropertyValue [0].text = "+"+GameManager.getInstance ().GetGearAcc (mNowGear,0).ToString ();
			mainPropertyValue [1].text = string.Empty;
			SubText.SetActive (false);
		} else {
			PopName.text = "방어구 제작";
			mainProperty [0].text = "방어력";
			mainProperty [1].text = string.Empty;
			mainPropertyValue [0].text = "+"+GameManager.getInstance ().GetGearArmor (mNowGear,0).ToString ();;
			mainPropertyValue [1].text = string.Empty;
			SubText.SetActive (false);
		}

		string typeChange = string.Empty;

		// GearRatingProperty gives how many property slots this rating uses. Each slot may hold a
		// positive part, a negative part, or both on the same row.
		for (int i = 0; i < GameManager.getInstance().GearRatingProperty (mRating); i++ ) {
			if(DataManager.getInstance().mAdminGearData[mGearInentoryType][mGearIndex].plusType[i] > 0 ) {
				this.property [i].gameObject.SetActive (true);
				typeChange = "<color=#157DD3>" + DataManager.getInstance ().mAdminGearPropertyData[DataManager.getInstance().mAdminGearData[mGearInentoryType][mGearIndex].plusType[i]].desc + " " +  DataManager.getInstance().mAdminGearPropertyData[DataManager.getInstance().mAdminGearData[mGearInentoryType][mGearIndex].plusType[i]].plusUnit + "</color>";
				// A two-element value array is a range and is shown as "min~max" in place of the
				// "value" placeholder. A single element is shown as is.
				if(DataManager.getInstance().mAdminGearData[mGearInentoryType][mGearIndex].plusValue[i].Length > 1) {
					typeChange = typeChange.Replace ("value", DataManager.getInstance().mAdminGearData[mGearInentoryType][mGearIndex].plusValue[i][0] + "~" + DataManager.getInstance().mAdminGearData[mGearInentoryType][mGearIndex].plusValue[i][1]);
				} else {
					typeChange = typeChange.Replace ("value", DataManager.getInstance().mAdminGearData[mGearInentoryType][mGearIndex].plusValue[i][0].ToString());
				}
				this.property [i].text = typeChange;
			}
			if (DataManager.getInstance().mAdminGearData [mGearInentoryType] [mGearIndex].minusType [i] > 0) {
				// If the positive part already wrote this row, a comma separates it from the
				// negative part appended below.
				if (this.property [i].text.Length > 0) {
					this.property [i].text += "<color=#157DD3>,</color> ";
				}

				if (!this.property [i].gameObject.activeInHierarchy) {
					this.property [i].gameObject.SetActive (true);
				}
				typeChange = "<color=#D31515>" + DataManager.getInstance ().mAdminGearPropertyData [DataManager.getInstance ().mAdminGearData [mGearInentoryType] [mGearIndex].minusType [i]].desc + " " + DataManager.getInstance ().mAdminGearPropertyData [DataManager.getInstance ().mAdminGearData [mGearInentoryType] [mGearIndex].minusType [i]].minusUnit + "</color>";
				if (DataManager.getInstance ().mAdminGearData [mGearInentoryType] [mGearIndex].minusValue [i].Length > 1) {
					typeChange = typeChange.Replace ("value", DataManager.getInstance ().mAdminGearData [mGearInentoryType] [mGearIndex].minusValue [i] [0] + "~" + DataManager.getInstance ().mAdminGearData [mGearInentoryType] [mGearIndex].minusValue [i] [1]);
				} else {
					typeChange = typeChange.Replace ("value", DataManager.getInstance ().mAdminGearData [mGearInentoryType] [mGearIndex].minusValue [i][0].ToString());
				}
				this.property [i].text += typeChange;
			}
		}
		gearEffect.sprite = ImageManager.getInstance ().mGearEffectImage [DataManager.getInstance ().mAdminGearData [mGearInentoryType] [mGearIndex].group];
		titleEffect.sprite = ImageManager.getInstance ().mGearEffectImage [DataManager.getInstance ().mAdminGearData [mGearInentoryType] [mGearIndex].group];
		// Lights markers 0 through mRating, so rating 2 shows three markers.
		for (int i = 0; i < mRating + 1; i++)
		{
			rating [i].SetActive (true);
		}
		// Panel height grows by 64 units per required material: 2 materials give 737 and 5 give
		// 929. Any other count falls back to 673.
		if (DataManager.getInstance ().mAdminGearData [mGearInentoryType] [mGearIndex].metIndex [mRating].Length == 2) {
			BackgroundRect.sizeDelta = new Vector2 (450,737);
		} else if (DataManager.getInstance ().mAdminGearData [mGearInentoryType] [mGearIndex].metIndex [mRating].Length == 3) {
			BackgroundRect.sizeDelta = new Vector2 (450,801);
		} else if (DataManager.getInstance ().mAdminGearData [mGearInentoryType] [mGearIndex].metIndex [mRating].Length == 4) {
			BackgroundRect.sizeDelta = new Vector2 (450,865);
		} else if (DataManager.getInstance ().mAdminGearData [mGearInentoryType] [mGearIndex].metIndex [mRating].Length == 5) {
			BackgroundRect.sizeDelta = new Vector2 (450,929);
		} else {
			BackgroundRect.sizeDelta = new Vector2 (450,673);
		}
		// Old rows are copied out so the list can be rebuilt. Rows are reused from the front of
		// the copy, and pooled objects are only created once the copy runs out.
		List<NeedMetList> mGarbageOld = new List<NeedMetList> (mOrderNeedMetList);
		mOrderNeedMetList.Clear ();
		for (int i = 0; i < DataManager.getInstance ().mAdminGearData [mGearInentoryType] [mGearIndex].metIndex [mRating].Length; i++) {
			NeedMetList mNeedMetList;
			if (mGarbageOld.Count > 0) {
				mNeedMetList = mGarbageOld [0];
				mGarbageOld.RemoveAt (0);
			} else {
				mNeedMetList = PoolingSystem.Instance.InstantiateAPSList (ConstantData.NEED_MET_LIST_NAME, parent).GetComponent<NeedMetList> ();
			}

			mNeedMetList.icon.sprite = GameManager.getInstance ().GetMetImage(DataManager.getInstance().mAdminItemData[DataManager.getInstance ().mAdminGearData [mGearInentoryType] [mGearIndex].metIndex [mRating][i]].index);
			mNeedMetList.title.text = DataManager.getInstance().mAdminItemData[DataManager.getInstance ().mAdminGearData [mGearInentoryType] [mGearIndex].metIndex [mRating][i]].title;
			// Held material counts are keyed by the material index as a string. A missing key
			// means the player holds none, which is shown as 0/needed in red.
			if (GameManager.getInstance ().mItemData.data.ContainsKey (DataManager.getInstance ().mAdminGearData [mGearInentoryType] [mGearIndex].metIndex [mRating] [i].ToString ())) {
				if (GameManager.getInstance ().mItemData.data [DataManager.getInstance ().mAdminGearData [mGearInentoryType] [mGearIndex].metIndex [mRating] [i].ToString ()].count >= DataManager.getInstance ().mAdminGearData [mGearInentoryType] [mGearIndex].metValue [mRating] [i]) {
					mNeedMetList.count.text = GameManager.getInstance ().mItemData.data [DataManager.getInstance ().mAdminGearData [mGearInentoryType] [mGearIndex].metIndex [mRating] [i].ToString ()].count + "/" + DataManager.getInstance ().mAdminGearData [mGearInentoryType] [mGearIndex].metValue [mRating] [i];
				} else {
					createCheck = false;
					createButton.sprite = ImageManager.getInstance ().mGreenButton [1];
					createText.text = "<color=#b2b2ae>제작하기</color>";
					mNeedMetList.count.text = "<color='#EB3232'>" + GameManager.getInstance ().mItemData.data [DataManager.getInstance ().mAdminGearData [mGearInentoryType] [mGearIndex].metIndex [mRating] [i].ToString ()].count + "/" + DataManager.getInstance ().mAdminGearData [mGearInentoryType] [mGearIndex].metValue [mRating] [i] + "</color>";

				}
			} else {
				createCheck = false;
				createButton.sprite = ImageManager.getInstance ().mGreenButton [1];
				createText.text = "<color=#b2b2ae>제작하기</color>";
				mNeedMetList.count.text = "<color='#EB3232'>0/" + DataManager.getInstance ().mAdminGearData [mGearInentoryType] [mGearIndex].metValue [mRating] [i] + "</color>";
			}

			mOrderNeedMetList.Add (mNeedMetList);
		}
		// Rows left over when the new rating needs fewer materials are returned to the pool.
		for (int i = 0; i < mGarbageOld.Count; i++) {
			PoolingSystem.Instance.DestroyList (mGarbageOld [i].gameObject, ConstantData.NEED_MET_LIST_NAME);
		}
		mGarbageOld.Clear ();
	}

	public void Create () {
		// Materials are deducted first, using the same metIndex and metValue lists that Init
		// checked.
		if (createCheck) {
			for (int i = 0; i < DataManager.getInstance ().mAdminGearData [mGearInentoryType] [mGearIndex].metIndex [mRating].Length; i++) {
				GameManager.getInstance ().MetMinus ((int)DataManager.getInstance ().mAdminGearData [mGearInentoryType] [mGearIndex].metIndex [mRating] [i], (int)DataManager.getInstance ().mAdminGearData [mGearInentoryType] [mGearIndex].metValue [mRating] [i]);
			}
			GearData tempData = new GearData ();
			tempData.index = mGearInentoryType;
			tempData.gearIndex = mGearIndex;
			tempData.inventoryIndex = GameManager.getInstance ().GetNowIndex ();
			tempData.newCheck = true;
			tempData.level = 0;
			tempData.rating = mRating;
			tempData.group = DataManager.getInstance ().mAdminGearData [mGearInentoryType] [mGearIndex].group;
			// Random.Range with ints excludes the upper bound, so randomValue runs from 0 to 99.
			// Values 0-9 give quality 0, 10-29 quality 1, 30-69 quality 2, 70-89 quality 3 and
			// 90-99 quality 4, which is 10/20/40/20/10 percent.
			int randomValue = UnityEngine.Random.Range (0, 100);
			int quailty = 2;
			if (randomValue >= 90) {
				quailty = 4;
			} else if (randomValue >= 70) {
				quailty = 3;
			} else if (randomValue >= 30) {
				quailty = 2;
			} else if (randomValue >= 10) {
				quailty = 1;
			} else {
				quailty = 0;
			}
			tempData.quality = quailty;
			// Three slots are allocated regardless of rating. Slots beyond GearRatingProperty stay
			// 0, which the result popup treats as empty.
			tempData.plusType = new CodeStage.AntiCheat.ObscuredTypes.ObscuredInt[3];
			tempData.plusValue = new CodeStage.AntiCheat.ObscuredTypes.ObscuredInt[3];
			tempData.minusType = new CodeStage.AntiCheat.ObscuredTypes.ObscuredInt[3];
			tempData.minusValue = new CodeStage.AntiCheat.ObscuredTypes.ObscuredInt[3];
			for (int i = 0; i < GameManager.getInstance ().GearRatingProperty ((int)tempData.rating); i++) {
				tempData.plusType [i] = DataManager.getInstance ().mAdminGearData [tempData.index] [tempData.gearIndex].plusType [i];
			}
			for (int i = 0; i < GameManager.getInstance().GearRatingProperty((int)tempData.rating); i++) {
				if (DataManager.getInstance ().mAdminGearData [tempData.index] [tempData.gearIndex].plusValue [i].Length > 1) {
					// The integer max is exclusive, hence the +1: a range of [5,10] rolls any
					// value from 5 to 10 inclusive.
					tempData.plusValue [i] = UnityEngine.Random.Range ((int)DataManager.getInstance ().mAdminGearData [tempData.index] [tempData.gearIndex].plusValue [i] [0], (int)DataManager.getInstance ().mAdminGearData [tempData.index] [tempData.gearIndex].plusValue [i] [1]+1);
				} else {
					tempData.plusValue [i] = DataManager.getInstance ().mAdminGearData [tempData.index] [tempData.gearIndex].plusValue [i][0];
				}
			}
			for (int i = 0; i < GameManager.getInstance().GearRatingProperty((int)tempData.rating); i++) {
				tempData.minusType [i] = DataManager.getInstance ().mAdminGearData [tempData.index] [tempData.gearIndex].minusType [i];
			}
			for (int i = 0; i < GameManager.getInstance().GearRatingProperty((int)tempData.rating); i++) {
				if (DataManager.getInstance ().mAdminGearData [tempData.index] [tempData.gearIndex].minusValue [i].Length > 1) {
					tempData.minusValue [i] = UnityEngine.Random.Range ((int)DataManager.getInstance ().mAdminGearData [tempData.index] [tempData.gearIndex].minusValue [i] [0], (int)DataManager.getInstance ().mAdminGearData [tempData.index] [tempData.gearIndex].minusValue [i] [1]+1);
				} else {
					tempData.minusValue [i] = DataManager.getInstance ().mAdminGearData [tempData.index] [tempData.gearIndex].minusValue [i][0];
				}
			}
			float buyGold = 0;
			// The base price is the sum of each material's price times its required count.
			for (int i = 0; i < DataManager.getInstance ().mAdminGearData [(int)tempData.index] [(int)tempData.gearIndex].metIndex [(int)tempData.rating].Length; i++) {
				buyGold = buyGold + DataManager.getInstance ().mAdminItemData [DataManager.getInstance ().mAdminGearData [tempData.index] [tempData.gearIndex].metIndex [(int)tempData.rating] [i]].price * DataManager.getInstance ().mAdminGearData [tempData.index] [tempData.gearIndex].metValue [(int)tempData.rating] [i];
			}
			// Quality scales the base price by 0.85, 1.0, 1.15, 1.3 or 1.45 for qualities 0 to 4.
			// For example, materials worth 300 at quality 4 give 435, which is truncated to an int
			// below.
			float qualityValue = 1.15f;
			if (tempData.quality == 0) {
				qualityValue -= 0.3f;
			} else if (tempData.quality == 1) {
				qualityValue -= 0.15f;
			} else if (tempData.quality == 3) {
				qualityValue += 0.15f;
			} else if (tempData.quality == 4) {
				qualityValue += 0.3f;
			}
			buyGold = buyGold * qualityValue;

			tempData.buyGold = (int)buyGold;
			
			GameManager.getInstance().GearAddData(tempData);
			GameManager.getInstance().setGearData();
			
			// The achievement id depends on the gear category, following the same weapon,
			// accessory and armor split as Init.
			if((int)tempData.index == 0){
				GameManager.getInstance().PlusAchieveData(2);
			} else if((int)tempData.index == 1 || (int)tempData.index == 2){
				GameManager.getInstance().PlusAchieveData(4);
			} else {
				GameManager.getInstance().PlusAchieveData(3);
			}

			// Closes the popup and starts the save before the result popup is shown; the save
			// callback only logs.
			PopupClose ();
			GameManager.getInstance ().Save (delegate(bool success) {
				SeldenixLog.Log ("게임 저장 후 진행...");
			});
					
			GameManager.getInstance ().mGearCreateResultPop.PopupShow (tempData);
			
		} else {
			GameManager.getInstance ().UiClickSoundPlay ();
		}
	}
}
