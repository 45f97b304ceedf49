/*
 * Presents the outcome of a craft. PopupShow resets the panel, fills in the gear's icon, quality
 * title and rating markers, and sizes the background by how many property rows are used. It also
 * advances any matching mission. It then starts EffectAction, which plays a timed build-up and
 * reveals the hidden parts and property rows one by one. Closing refreshes the smithy view if the
 * building popup is still open.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;
public class GearCreateResultPop : MonoBehaviour {

	public RectTransform BackRect ;

	public GameObject Top ;
	public GameObject Btn ;

	public GameObject[] targetRating;

	public Text title ;
	public Text contents ;
	public Text[] property ;

	public Image targetIcon ;
	public Image targetBorder ;
	public Image targetBg ;

	public ParticleSystem Prev ;
	public ParticleSystem Success ;
	public void PopupClose () {
		GameManager.getInstance ().UiClickSoundPlay ();
		this.gameObject.SetActive (false);

		// Refreshes the building popup's smithy view so the newly crafted gear appears there.
		if (GameManager.getInstance ().mBuildingPop.gameObject.activeInHierarchy) {
			GameManager.getInstance ().mBuildingPop.Smithy ();
		}
	}

	public void PopupShow (GearData data) {
		// The header, button, result text and effects start hidden; EffectAction reveals them
		// after the build-up.
		Top.SetActive (false);
		Btn.SetActive (false);

		Prev.gameObject.SetActive (false);
		Success.gameObject.SetActive (false);

		contents.gameObject.SetActive (false);
		for (int i = 0; i < targetRating.Length; i++) {
			targetRating [i].SetActive (false);
		}
		for (int i = 0; i < data.rating + 1; i++) {
			targetRating [i].SetActive (true);
		}

		for (int i = 0; i < this.property.Length; i++) {
			this.property [i].gameObject.SetActive (false);
			this.property [i].text = string.Empty;
		}
		
		targetIcon.sprite = GameManager.getInstance ().GetGearImage ((int)data.index, (int)data.gearIndex, (int)data.level) ;
		targetBg.sprite = ImageManager.getInstance ().mGearEffectImage [(int)data.group];
		// Uses a neutral border until EffectAction swaps in the quality color, so the quality is
		// revealed together with the success effect.
		targetBorder.color = ConvertUtility.convertColor ("#FDF5E6");
		title.text = GameManager.getInstance().GetGearQualityName((int)data.quality)+" 품질";

		contents.text = DataManager.getInstance ().mAdminGearData[(int)data.index][(int)data.gearIndex].title +"(이)가 제작되었습니다." ;
		// Counts slots that have a positive or a negative part, since both share one row. For
		// example, one slot with a plus only, one with a minus only and one empty give 2, for a
		// height of 635.
		int plusCheck = 0 ;
		for (int i = 0 ; i < data.plusType.Length;i++) {
			bool plusActive = false;
			if(data.plusType[i] > 0) { 
				plusActive = true;
			}
			if (data.minusType [i] > 0) {
				plusActive = true;
			}	
			if (plusActive) {
				plusCheck++;
			}
		}
		if (plusCheck == 3) {
			BackRect.sizeDelta = new Vector2 (480,665);
		} else if (plusCheck == 2) {
			BackRect.sizeDelta = new Vector2 (480,635);
		} else if (plusCheck == 1) {
			BackRect.sizeDelta = new Vector2 (480,605);
		} else {
			BackRect.sizeDelta = new Vector2 (480,550);
		}

		this.gameObject.SetActive (true);

		// Only the first matching branch runs. Each branch checks the current mission id against
		// the gear category, the gear index or a quality of 3 or more.
		if ((int)GameManager.getInstance ().mUserData.currentMissionIdx == ConstantMissionData.MISSION_16 && (int)data.gearIndex == 2 && (int)data.index == 0) {
			GameManager.getInstance ().mMissionCtrl.CompMission ();
		} else if ((int)GameManager.getInstance ().mUserData.currentMissionIdx == ConstantMissionData.MISSION_25 && (int)data.gearIndex == 2 && (int)data.index == 4) {
			GameManager.getInstance ().mMissionCtrl.CompMission ();
		} else if ((int)GameManager.getInstance ().mUserData.currentMissionIdx == ConstantMissionData.MISSION_46 && (int)data.quality >= 3 && (int)data.index == 0) {
			GameManager.getInstance ().mMissionCtrl.CompMission ();
		} else if ((int)GameManager.getInstance ().mUserData.currentMissionIdx == ConstantMissionData.MISSION_48 && (int)data.quality >= 3 &&((int)data.index == 4 || (int)data.index == 5 || (int)data.index == 6)) {
			GameManager.getInstance ().mMissionCtrl.CompMission ();
		} else if ((int)GameManager.getInstance ().mUserData.currentMissionIdx == ConstantMissionData.MISSION_67) {
			// This mission counts crafts of any gear. It completes once the count reaches the
			// mission's first value parsed as an int.
			GameManager.getInstance ().mUserData.currentMissionCount++;
			GameManager.getInstance ().mMissionCtrl.InitContents ();
			if ((int)GameManager.getInstance ().mUserData.currentMissionCount >= int.Parse ((string)GameManager.getInstance ().mMissionCtrl.getMissionData ().valueFirst)) {
				GameManager.getInstance ().mMissionCtrl.CompMission ();
			}
		}
		StartCoroutine (EffectAction (data));
	}


	/// <summary>
	/// After 0.1 s the start particles appear, followed by three start sounds 0.5 s apart. 0.2 s
	/// later it switches to the success effect, so results appear about 1.3 s after showing. Each
	/// property part then appears 0.5 s after the previous one.
	/// </summary>
	private IEnumerator EffectAction (GearData data) {
		yield return new WaitForSeconds (0.1f);
		Prev.gameObject.SetActive (true);
		SoundManager.getInstance ().PlayUIClip (ConstantData.CREATE_START_SOUND);
		yield return new WaitForSeconds (0.5f);
		SoundManager.getInstance ().PlayUIClip (ConstantData.CREATE_START_SOUND);
		yield return new WaitForSeconds (0.5f);
		SoundManager.getInstance ().PlayUIClip (ConstantData.CREATE_START_SOUND);
		yield return new WaitForSeconds (0.2f);
		Prev.gameObject.SetActive (false);
		Success.gameObject.SetActive (true);

		Top.SetActive (true);
		Btn.SetActive (true);
		contents.gameObject.SetActive (true);
		targetBorder.color = ConvertUtility.convertColor (GameManager.getInstance ().GetGearQualityColor((int)data.quality));
		if (data.plusType.Length > 0) {
			yield return new WaitForSeconds (0.5f);
			string propertyText = string.Empty ;
			for (int i = 0 ; i < data.plusType.Length ; i++) {
				if(data.plusType[i] > 0) { 
					this.property [i].gameObject.SetActive (true);
					propertyText = "<color=#157DD3>" + DataManager.getInstance ().mAdminGearPropertyData[(int)data.plusType [i]].desc + " " +  DataManager.getInstance ().mAdminGearPropertyData[(int)data.plusType [i]].plusUnit + "</color>";
					propertyText = propertyText.Replace ("value", data.plusValue [i].ToString ());
					this.property [i].text = propertyText;
					yield return new WaitForSeconds (0.5f);
				}

				// Uses the same row format as the crafting popup, but shows the rolled value
				// instead of a range.
				if (data.minusType [i] > 0) {
					if (this.property [i].text.Length > 0) {
						this.property [i].text += "<color=#157DD3>,</color> ";
					}

					if (!this.property [i].gameObject.activeInHierarchy) {
						this.property [i].gameObject.SetActive (true);
					}
					propertyText = "<color=#D31515>" + DataManager.getInstance ().mAdminGearPropertyData[(int)data.minusType [i]].desc + " " +  DataManager.getInstance ().mAdminGearPropertyData[(int)data.minusType [i]].minusUnit + "</color>";
					propertyText = propertyText.Replace ("value", data.minusValue [i].ToString ());
					this.property [i].text += propertyText;
					yield return new WaitForSeconds (0.5f);
				}
			}
		}
	}
}
