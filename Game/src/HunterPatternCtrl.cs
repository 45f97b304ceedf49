/*
 * Drives a hunter's action menu. Show binds a HunterCtrl, fills the NPC and hunter name plates and
 * the costume thumbnail, and starts GroupRefresh. GroupRefresh is a loop that runs once per fixed
 * update and rebuilds the slot buttons whenever the hunter's state or the menu step changes. A
 * menu is an array of pattern ids passed through StartPatternAction to InitPattern, which writes
 * icons and names into PatternList slots and can type out the dialogue prepared by
 * SetChattingData. Button presses reach ChangePattern with a slot index: it either moves
 * PatternStep and PatternSecondStep to open or leave a submenu, or asks the hunter to act, plays a
 * chat line and may complete the current mission.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using System.Collections;
using System.Collections.Generic;
using System.Text;

public class HunterPatternCtrl : MonoBehaviour
{
	/// <summary>
	/// The hunter the menu is bound to. Show sets it and Hide clears it. Every loop pass reads it,
	/// so the loop must be stopped before it is nulled.
	/// </summary>
	[HideInInspector]
	public HunterCtrl mHunter;

	/// <summary>
	/// Transform of the bound hunter, stored by Show.
	/// </summary>
	Transform targetTrs;

	public Text NpcNickname;
	public Text HunterNickname;
	public Text NpcText;
	public Text HunterText;

	public Image Body;
	public Image Costume;
	public Image Hat;

	/// <summary>
	/// Button slots, filled from index 0 by AddPattern. The longest menu built here has seven
	/// entries (main-menu subtype 5), so at least seven slots are needed.
	/// </summary>
	public PatternList[] PatternList;
	/// <summary>
	/// Indexed by pattern id, not by slot. Ids in use reach 33 (PATTERN_END), so this array and
	/// PatternName need at least 34 entries.
	/// </summary>
	public Sprite[] IconSprite;
	public string[] PatternName;

	/// <summary>
	/// True until the loop's first pass after Show. It is used only as the fadeIn flag of the
	/// dead-hunter menu.
	/// </summary>
	bool FirstStart = true;
	/// <summary>
	/// The menu the loop last built: 0 is the dead-hunter menu, 1 the main menu, 2 one of the five
	/// submenus, 3 the shop menu, and -1 means none yet. A mismatch with the wanted menu triggers a
	/// rebuild.
	/// </summary>
	int CurrentType = -1;

	/// <summary>
	/// Menu depth set by ChangePattern: 1 is the main menu, 2 a submenu picked by
	/// PatternSecondStep, and 3 the shop menu.
	/// </summary>
	int PatternStep = 1;
	/// <summary>
	/// Submenu number 1 to 5, used while PatternStep is 2. Show resets it to -1, and any value
	/// outside 1..5 matches no branch of the loop.
	/// </summary>
	int PatternSecondStep = -11;

	/// <summary>
	/// Which of the eleven main-menu combinations (0 to 10) initFirstStep last started, or -1. It
	/// keeps the main menu from being rebuilt on every pass.
	/// </summary>
	int CurrentSubType = -1;

	/// <summary>
	/// Handles kept so a new run can stop the old one first. LoopRoutine runs GroupRefresh,
	/// PatternRoutine runs InitPattern and ChattingRoutine runs FadeInChatting.
	/// </summary>
	Coroutine LoopRoutine = null;
	Coroutine PatternRoutine = null;
	Coroutine ChattingRoutine = null;

	/// <summary>
	/// Dialogue characters loaded by SetChattingData and typed one at a time by FadeInChatting and
	/// InitPattern. Both arrays must be set before either routine runs.
	/// </summary>
	char[] oriNpcText;
	char[] oriHunterText;

	/// <summary>
	/// Pattern ids. Each value is an index into IconSprite and PatternName and a case label in
	/// ChangePattern. SUBGROUP ids open a submenu instead of making the hunter act.
	/// </summary>
	const int PATTERN_SUBGROUP_01 = 0;
	const int PATTERN_01 = 1;
	const int PATTERN_WEAPON = 2;
	const int PATTERN_ARMOR = 3;
	const int PATTERN_ACCESSORY = 4;
	const int PATTERN_POTION = 5;
	const int PATTERN_UPGRADE = 6;
	const int PATTERN_IMPROVE = 7;
	const int PATTERN_SELL = 8;
	const int PATTERN_SUBGROUP_02 = 12;
	const int PATTERN_FIELD1 = 13;
	const int PATTERN_FIELD2 = 14;
	const int PATTERN_FIELD3 = 15;
	const int PATTERN_VILLAGE = 16;
	const int PATTERN_SUBGROUP_03 = 17;
	const int PATTERN_SKILL = 18;
	const int PATTERN_PROPERTY = 19;
	const int PATTERN_SUBGROUP_04 = 20;
	const int PATTERN_DIET = 21;
	const int PATTERN_FEEL = 22;
	const int PATTERN_TIRE = 23;
	const int PATTERN_HP = 24;
	const int PATTERN_SUBGROUP_05 = 25;
	const int PATTERN_DONATE = 26;
	const int PATTERN_DEPORT = 27;
	const int PATTERN_BOSS = 28;
	const int PATTERN_REVIVEHUNTING = 29;
	const int PATTERN_RAID = 30;
	const int PATTERN_REVIVE = 31;
	const int PATTERN_TRANNING = 32;
	/// <summary>
	/// Back step. AddPattern gives this id its own name color.
	/// </summary>
	const int PATTERN_END = 33;

	/// <summary>
	/// Binds the menu to a hunter and restarts the refresh loop.
	/// </summary>
	public void Show (HunterCtrl target)
	{
		this.gameObject.SetActive (true);

		mHunter = target;
		targetTrs = target.transform;


		// The NPC name comes from the entry keyed "1". When that entry is absent, the plate keeps
		// its previous text.
		if (GameManager.getInstance ().mNpcData.data.ContainsKey ("1")) {
			NpcNickname.text = GameManager.getInstance ().mNpcData.data ["1"].title;	
		}
		HunterNickname.text = mHunter.getHunterData ().title;

		HunterManager.getInstance ().setHunterCostumeThumb (Body, Costume, Hat, mHunter.getHunterData ().index.ToString (), false);

		// Resetting CurrentType to -1 makes the first loop pass rebuild. PatternStep 1 with
		// PatternSecondStep -1 selects the main menu.
		CurrentType = -1;
		PatternStep = 1;
		PatternSecondStep = -1;

		// Hide stops the loop but leaves LoopRoutine set, so on a later Show this branch runs and
		// restores FirstStart, letting the first pass fade in again.
		if (LoopRoutine != null) {
			FirstStart = true;
			StopCoroutine (LoopRoutine);
		}
		LoopRoutine = StartCoroutine (GroupRefresh ());
	}

	/// <summary>
	/// Stops any menu build that is still typing, so only one InitPattern writes to the slots and
	/// texts at a time. StartCoroutine runs InitPattern up to its first yield at once, so the slots
	/// are already filled and their X objects cleared when this returns, and callers may set X
	/// right after.
	/// </summary>
	void StartPatternAction(int[] patternIdx, bool fadeIn = true)
	{
		if (PatternRoutine != null) {
			StopCoroutine (PatternRoutine);
		}
		PatternRoutine = StartCoroutine (InitPattern (patternIdx, fadeIn));
	}

	/// <summary>
	/// Restarts the dialogue typing without touching the slots. Actions call it so that the new
	/// lines replace any typing still in progress.
	/// </summary>
	void ChattingAction()
	{
		if (ChattingRoutine != null) {
			StopCoroutine (ChattingRoutine);
		}
		ChattingRoutine = StartCoroutine (FadeInChatting ());
	}

	/// <summary>
	/// Types the NPC line, then the hunter line, waiting 0.01 seconds per character. While the NPC
	/// line types, the hunter box shows a dot placeholder. A 20-character NPC line therefore takes
	/// at least about 0.2 seconds before the hunter line starts.
	/// </summary>
	IEnumerator FadeInChatting()
	{
		NpcText.text = string.Empty;
		HunterText.text = "..............";

		StringBuilder sb = new StringBuilder ();

		for (int i = 0; i < oriNpcText.Length; i++) {
			sb.Append (oriNpcText [i]);
			NpcText.text = sb.ToString ();
			yield return new WaitForSeconds (0.01f);
		}

		// The placeholder is cleared only once the NPC line is complete.
		HunterText.text = string.Empty;
		sb = new StringBuilder ();

		for (int i = 0; i < oriHunterText.Length; i++) {
			sb.Append (oriHunterText [i]);
			HunterText.text = sb.ToString ();
			yield return new WaitForSeconds (0.01f);
		}
	}

	/// <summary>
	/// Fills the slots, then, if fadeIn is set, types the dialogue one character per frame instead
	/// of on a timer.
	/// </summary>
	IEnumerator InitPattern(int[] patternIdx, bool fadeIn = true)
	{
		// AddPattern runs first and only writes slot contents. PatternClose then hides every slot
		// and X, so leftover slots from a longer menu disappear. The loop below re-enables only
		// the first patternIdx.Length slots.
		AddPattern (patternIdx);

		PatternClose ();

		for (int a = 0; a < patternIdx.Length; a++) {
			
			PatternList [a].Show ();
		}

		// With fadeIn false (the loop's quiet refresh of the main menu), the dialogue is left as
		// it is and the routine ends without yielding.
		if (fadeIn) {
			// Stops an action's chat typing so that two routines do not write NpcText at once.
			if (ChattingRoutine != null) {
				StopCoroutine (ChattingRoutine);
			}

			NpcText.text = string.Empty;
			HunterText.text = "..............";

			StringBuilder sb = new StringBuilder ();

			for (int i = 0; i < oriNpcText.Length; i++) {
				sb.Append (oriNpcText [i]);
				NpcText.text = sb.ToString ();
				yield return null;
			}

			HunterText.text = string.Empty;
			sb = new StringBuilder ();

			for (int i = 0; i < oriHunterText.Length; i++) {
				sb.Append (oriHunterText [i]);
				HunterText.text = sb.ToString ();
				yield return null;
			}

		}

		PatternRoutine = null;
	}

	/// <summary>
	/// Hides every slot and its X object, whatever menu was shown.
	/// </summary>
	void PatternClose()
	{
		for (int a = 0; a < PatternList.Length; a++) {
			PatternList [a].gameObject.SetActive (false);
			PatternList [a].X.gameObject.SetActive (false);
		}
	}

	/// <summary>
	/// Writes id, icon, name and name color into slots 0..n-1. A menu longer than PatternList would
	/// index past its end.
	/// </summary>
	void AddPattern(int[] patternIdx)
	{
		for (int a = 0; a < patternIdx.Length; a++) {

			PatternList [a].Idx = patternIdx [a];
			PatternList [a].Icon.sprite = IconSprite [patternIdx [a]];
			PatternList [a].Name.text = PatternName [patternIdx [a]];

			// Colors by id. 33 (PATTERN_END) gets green, ids above 27 (boss, revive-hunting, raid,
			// revive, training) get violet, and the rest get white. For example, id 30
			// (PATTERN_RAID) is violet and id 8 (PATTERN_SELL) is white.
			if (patternIdx [a] == 33) {
				PatternList [a].Name.color = new Color32 (141, 219, 96, 255);
			} else if (patternIdx [a] > 27) {
				PatternList [a].Name.color = new Color32 (196, 146, 255, 255);
			} else {
				PatternList [a].Name.color = new Color32 (255, 255, 255, 255);
			}
		}
	}

	/// <summary>
	/// Loads one speech row. index is a row of googlePatternSpeachData.dataArray, and deny picks
	/// the Hunterspeachdeny column instead of Hunterspeach. Callers pass Random.Range(a, b), whose
	/// int form excludes b, so (16, 19) picks row 16, 17 or 18.
	/// </summary>
	void SetChattingData(int index, bool deny = false)
	{
		oriNpcText = DataManager.getInstance ().googlePatternSpeachData.dataArray [index].Npcspeach.ToCharArray ();

		if (deny) {
			oriHunterText = DataManager.getInstance ().googlePatternSpeachData.dataArray [index].Hunterspeachdeny.ToCharArray ();
		} else {
			oriHunterText = DataManager.getInstance ().googlePatternSpeachData.dataArray [index].Hunterspeach.ToCharArray ();
		}
	}

	/// <summary>
	/// Handles a press on slot value by switching on the pattern id stored in that slot, not on the
	/// slot number. Submenu and back ids only change PatternStep and PatternSecondStep; the loop
	/// sees the new step on its next pass and rebuilds. Most action ids first check a building or
	/// area, then call the hunter action. Only on success do they show the group icon, clear
	/// mWalkCheckSelect, play a chat line and possibly complete the current mission.
	/// </summary>
	public void ChangePattern(int value)
	{
		switch (PatternList [value].Idx) {

		// 1차 패턴 집합 (제안 1번째 밑으로 나오는 패턴들)
		case PATTERN_SUBGROUP_01:
			// Opens submenu 1. CurrentType is not 2 yet, so the loop's rebuild branch for
			// PatternSecondStep 1 fires on its next pass.
			PatternStep = 2;

			PatternSecondStep = 1;
			break;
		case PATTERN_01:
			// Step 3 is the shop menu. PatternSecondStep stays 1, so backing out returns to
			// submenu 1.
			PatternStep = 3;
			break;
		case PATTERN_WEAPON:
			// BuildingException returning true means the building exists. Otherwise only a toast
			// is shown and nothing else changes.
			if (PathfindManager.getInstance ().BuildingException (ConstantData.BUILD_WEAPONSHOP_IDX)) {
                    // The chat, mission check and speech run only when the purchase call returns
                    // true. A false return leaves the menu silent.
                    if (mHunter.ItemWeaponBuy ())
                    {
                        mHunter.ShowPatternGroup (IconSprite [PATTERN_WEAPON]);

                        mHunter.mWalkCheckSelect = false;
                        SetChattingData (Random.Range (16, 19), false);
                        ChattingAction ();
                        // Mission 18 completes only for a hunter whose job is 0.
                        if (GameManager.getInstance().mUserData.currentMissionIdx == ConstantMissionData.MISSION_18 && mHunter.getHunterData().job == 0)
                        {
                            GameManager.getInstance().mMissionCtrl.CompMission();
                        }
                        mHunter.SpeakTextShow (ConstantData.SPEAK_ITEM_WEAPON_TEXT);
                    }
			} else {
				GameManager.getInstance ().mToastMsg.Show ("무기 상점 건물이 없습니다.", 2f);
			}
			break;
		case PATTERN_ARMOR:
			if (PathfindManager.getInstance ().BuildingException (ConstantData.BUILD_ARMORSHOP_IDX)) {
				if (mHunter.ItemArmorBuy ()) {
					mHunter.ShowPatternGroup (IconSprite [PATTERN_ARMOR]);

					mHunter.mWalkCheckSelect = false;
					SetChattingData (Random.Range (19, 22), false);
					ChattingAction ();
                        if (GameManager.getInstance().mUserData.currentMissionIdx == ConstantMissionData.MISSION_27)
                        {
                            GameManager.getInstance().mMissionCtrl.CompMission();
                        }
                        mHunter.SpeakTextShow (ConstantData.SPEAK_ITEM_ARMOR_TEXT);
				}
			} else {
				GameManager.getInstance ().mToastMsg.Show ("방어구 상점 건물이 없습니다.", 2f);
			}
			break;
		case PATTERN_ACCESSORY:
			if (PathfindManager.getInstance ().BuildingException (ConstantData.BUILD_ACCESSORY_IDX)) {
				if (mHunter.ItemAccessoryBuy ()) {
					mHunter.ShowPatternGroup (IconSprite [PATTERN_ACCESSORY]);

					mHunter.mWalkCheckSelect = false;
					SetChattingData (Random.Range (22, 25), false);
					ChattingAction ();
					mHunter.SpeakTextShow (ConstantData.SPEAK_ITEM_ACCESSORY_TEXT);
				}
			} else {
				GameManager.getInstance ().mToastMsg.Show ("악세사리 상점 건물이 없습니다.", 2f);
			}
			break;
		case PATTERN_POTION:
			if (PathfindManager.getInstance ().BuildingException (ConstantData.BUILD_POTIONSHOP_IDX)) {
				if (mHunter.ItemPotionBuy ()) {
					mHunter.ShowPatternGroup (IconSprite [PATTERN_POTION]);

					mHunter.mWalkCheckSelect = false;
					SetChattingData (Random.Range (25, 28), false);
					ChattingAction ();
					mHunter.SpeakTextShow (ConstantData.SPEAK_ITEM_POTION_TEXT);
				}
			} else {
				GameManager.getInstance ().mToastMsg.Show ("포션 상점 건물이 없습니다.", 2f);
			}
			break;
		case PATTERN_UPGRADE:
			// Upgrade and improve both need the smelting building.
			if (PathfindManager.getInstance ().BuildingException (ConstantData.BUILD_SMELT_IDX)) {
				if (mHunter.ItemUpgrade ())
                {
					mHunter.ShowPatternGroup (IconSprite [PATTERN_UPGRADE]);

					mHunter.mWalkCheckSelect = false;
					SetChattingData (Random.Range (28, 31), false);
					ChattingAction ();
					mHunter.SpeakTextShow (ConstantData.SPEAK_ITEM_UPGRADE_TEXT);
                    if (GameManager.getInstance().mUserData.currentMissionIdx == ConstantMissionData.MISSION_43)
                    {
                        GameManager.getInstance().mMissionCtrl.CompMission();
                    }
				}
			} else {
				GameManager.getInstance ().mToastMsg.Show ("강화 제련소 건물이 없습니다.", 2f);
			}
			break;
		case PATTERN_IMPROVE:
			if (PathfindManager.getInstance ().BuildingException (ConstantData.BUILD_SMELT_IDX)) {
				if (mHunter.ItemImprove ()) {
					mHunter.ShowPatternGroup (IconSprite [PATTERN_IMPROVE]);

					mHunter.mWalkCheckSelect = false;
					SetChattingData (Random.Range (31, 34), false);
					ChattingAction ();
					mHunter.SpeakTextShow (ConstantData.SPEAK_ITEM_IMPROVE_TEXT);
				}

			} else {
				GameManager.getInstance ().mToastMsg.Show ("강화 제련소 건물이 없습니다.", 2f);
			}
			break;
		case PATTERN_SELL:
			// Selling has no building check; it depends only on ExChange returning true.
			if (mHunter.ExChange ()) {
				mHunter.ShowPatternGroup (IconSprite [PATTERN_SELL]);

				mHunter.mWalkCheckSelect = false;
				SetChattingData (Random.Range (34, 37), false);
				ChattingAction ();
                if (GameManager.getInstance().mUserData.currentMissionIdx == ConstantMissionData.MISSION_03)
                {
                    GameManager.getInstance().mMissionCtrl.CompMission();
                }
                mHunter.SpeakTextShow (ConstantData.SPEAK_ITEM_SELL_TEXT);
			}
			break;





		// 2차 패턴 집합 (제안 2번째 밑으로 나오는 패턴들)
		case PATTERN_SUBGROUP_02:
			PatternStep = 2;

			PatternSecondStep = 2;
			break;
		case PATTERN_FIELD1:
			// Choosing the field the hunter is already in only shows a toast.
			if (GameManager.getInstance ().mHunterData.data [mHunter.mStringIndex].areaIndex == ConstantData.AREA_HUNTING1_IDX) {
				GameManager.getInstance ().mToastMsg.Show ("현재 침략의땅에 있습니다.", 2f);
			} else {
				mHunter.mWalkCheckSelect = false;
				SetChattingData (Random.Range (40, 43), false);
				ChattingAction ();
				if (GameManager.getInstance ().mUserData.currentMissionIdx == ConstantMissionData.MISSION_01) {
					GameManager.getInstance ().mMissionCtrl.CompMission ();
				}
				// Clears hold before sending the hunter out. PATTERN_VILLAGE sets it back to true.
				mHunter.getHunterData ().hold = false;

				// HuntingFirst gets false when the hunter is coming from the second hunting area,
				// and is called with no argument otherwise.
				if(mHunter.getHunterData().areaIndex == ConstantData.AREA_HUNTING2_IDX) {
					mHunter.HuntingFirst (false);
				}
				else {
					mHunter.HuntingFirst ();
				}

				mHunter.ShowPatternGroup (IconSprite [PATTERN_FIELD1]);
			}
			break;
		case PATTERN_FIELD2:
			if (GameManager.getInstance ().mHunterData.data [mHunter.mStringIndex].areaIndex == ConstantData.AREA_HUNTING2_IDX) {
				GameManager.getInstance ().mToastMsg.Show ("현재 망자의땅에 있습니다.", 2f);
			} else {
				mHunter.mWalkCheckSelect = false;
				SetChattingData (Random.Range (43, 46), false);
				ChattingAction ();
                if (GameManager.getInstance().mUserData.currentMissionIdx == ConstantMissionData.MISSION_39)
                {
                    GameManager.getInstance().mMissionCtrl.CompMission();
                }
                mHunter.getHunterData ().hold = false;

				// Mirrors the first field: false is passed when the hunter is coming from the
				// first hunting area.
				if(mHunter.getHunterData().areaIndex == ConstantData.AREA_HUNTING1_IDX) {
					mHunter.HuntingSecond (false);
				}
				else {
					mHunter.HuntingSecond ();
				}

				mHunter.ShowPatternGroup (IconSprite [PATTERN_FIELD2]);
			}
			break;
		case PATTERN_FIELD3:
			if (GameManager.getInstance ().mHunterData.data [mHunter.mStringIndex].areaIndex == ConstantData.AREA_HUNTING3_IDX) {
				GameManager.getInstance ().mToastMsg.Show ("현재 파멸의땅에 있습니다.", 2f);
			} else {
				mHunter.mWalkCheckSelect = false;
				SetChattingData (Random.Range (46, 49), false);
				ChattingAction ();
                if (GameManager.getInstance().mUserData.currentMissionIdx == ConstantMissionData.MISSION_51)
                {
                    GameManager.getInstance().mMissionCtrl.CompMission();
                }
                mHunter.getHunterData ().hold = false;
				// The third field has no such branch; HuntingThird is called without arguments
				// from any area.
				mHunter.HuntingThird ();
				mHunter.ShowPatternGroup (IconSprite [PATTERN_FIELD3]);
			}
			break;






		case PATTERN_VILLAGE:
			// NowAreaVillage decides whether the hunter's current area is a village. If it is,
			// only a toast is shown.
			if (PathfindManager.getInstance ().NowAreaVillage(GameManager.getInstance ().mHunterData.data [mHunter.mStringIndex].areaIndex)) {
				GameManager.getInstance ().mToastMsg.Show ("현재 마을에 있습니다.", 2f);
			} else {
				mHunter.mWalkCheckSelect = false;
				SetChattingData (Random.Range (49, 52), false);
				ChattingAction ();
				mHunter.getHunterData ().hold = true;
				mHunter.ComebackHome ();
				mHunter.ShowPatternGroup (IconSprite [PATTERN_VILLAGE]);
			}
			break;






		// 3차 패턴 집합 (제안 3번째 밑으로 나오는 패턴들)
		case PATTERN_SUBGROUP_03:
			PatternStep = 2;

			PatternSecondStep = 3;
			break;
		case PATTERN_SKILL:
			if (PathfindManager.getInstance ().BuildingException (ConstantData.BUILD_ACADEMY_IDX)) {
				if (mHunter.SkillStudy ()) {
					mHunter.ShowPatternGroup (IconSprite [PATTERN_SKILL]);

					mHunter.mWalkCheckSelect = false;
					SetChattingData (Random.Range (55, 58), false);
					ChattingAction ();
					mHunter.SpeakTextShow (ConstantData.SPEAK_SKILL_STUDY_TEXT);
                    if (GameManager.getInstance().mUserData.currentMissionIdx == ConstantMissionData.MISSION_37)
                    {
                        GameManager.getInstance().mMissionCtrl.CompMission();
                    }

                }
			} else {
				GameManager.getInstance ().mToastMsg.Show ("마을에 스킬을 배울만한 곳이 없습니다.", 2f);
			}
			break;
		case PATTERN_PROPERTY:
			if (PathfindManager.getInstance ().BuildingException (ConstantData.BUILD_ACADEMY_IDX)) {
				if (mHunter.RevivePropertyStudy ()) {
					mHunter.ShowPatternGroup (IconSprite [PATTERN_PROPERTY]);

					mHunter.mWalkCheckSelect = false;
					SetChattingData (Random.Range (58, 61), false);
					ChattingAction ();
					mHunter.SpeakTextShow (ConstantData.SPEAK_SKILL_REVIVE_STUDY_TEXT);
                    if (GameManager.getInstance().mUserData.currentMissionIdx == ConstantMissionData.MISSION_58)
                    {
                        GameManager.getInstance().mMissionCtrl.CompMission();
                    }
                }
			} else {
				GameManager.getInstance ().mToastMsg.Show ("마을에 특성을 배울만한 곳이 없습니다.", 2f);
			}
			break;






		// 4차 패턴 집합 (제안 4번째 밑으로 나오는 패턴들)
		case PATTERN_SUBGROUP_04:
			PatternStep = 2;

			PatternSecondStep = 4;
			break;
		case PATTERN_DIET:
			// Either a hotdog stand or a restaurant satisfies the check.
			if (PathfindManager.getInstance ().BuildingException (ConstantData.BUILD_HOTDOG_IDX) || PathfindManager.getInstance ().BuildingException (ConstantData.BUILD_RESTAURANT_IDX)) {
				// Eats only when current hunger is at or below the user's percentage of the
				// maximum. For example, hungry 100 with mAutoPercent02 70 gives a threshold of 70,
				// so nowHungry 50 eats and 80 falls to the deny line. The deny branch reuses the
				// same rows with deny true and skips the action.
				if (mHunter.getHunterData ().nowHungry <= mHunter.getHunterData ().hungry * (GameManager.getInstance ().mUserData.mAutoPercent02 * 0.01f)) {
					if (mHunter.FoodEat ()) {
						mHunter.ShowPatternGroup (IconSprite [PATTERN_DIET]);

						mHunter.mWalkCheckSelect = false;
						SetChattingData (Random.Range (64, 67), false);
						ChattingAction ();
						mHunter.SpeakTextShow (ConstantData.SPEAK_FOOD_TEXT);
					}
				} else {
					SetChattingData (Random.Range (64, 67), true);
					ChattingAction ();
				}
			} else {
				GameManager.getInstance ().mToastMsg.Show ("마을에 식사를 할만한 곳이 없습니다.", 2f);
			}
			break;
		case PATTERN_FEEL:
			// An ice-cream shop or a bar qualifies. The threshold rule matches diet, using feel
			// and mAutoPercent03.
			if (PathfindManager.getInstance ().BuildingException (ConstantData.BUILD_ICECREAM_IDX) || PathfindManager.getInstance ().BuildingException (ConstantData.BUILD_BAR_IDX)) {
				if (mHunter.getHunterData ().nowFeel <= mHunter.getHunterData ().feel * (GameManager.getInstance ().mUserData.mAutoPercent03 * 0.01f)) {
					if (mHunter.FeelChange ()) {
						mHunter.ShowPatternGroup (IconSprite [PATTERN_FEEL]);

						mHunter.mWalkCheckSelect = false;
						SetChattingData (Random.Range (67, 70), false);
						ChattingAction ();
						mHunter.SpeakTextShow (ConstantData.SPEAK_FEEL_TEXT);
					}
				} else {
					SetChattingData (Random.Range (67, 70), true);
					ChattingAction ();
				}
			} else {
				GameManager.getInstance ().mToastMsg.Show ("마을에 기분전환을 할만한 곳이 없습니다.", 2f);
			}
			break;
		case PATTERN_TIRE:
			// Same threshold rule, using tire and mAutoPercent04, with the inn as the building.
			if (PathfindManager.getInstance ().BuildingException (ConstantData.BUILD_INN_IDX)) {
				if (mHunter.getHunterData ().nowTire <= mHunter.getHunterData ().tire * (GameManager.getInstance ().mUserData.mAutoPercent04 * 0.01f)) {
					if (mHunter.Sleeping ()) {
						mHunter.ShowPatternGroup (IconSprite [PATTERN_TIRE]);

						mHunter.mWalkCheckSelect = false;
						SetChattingData (Random.Range (70, 73), false);
						ChattingAction ();
						mHunter.SpeakTextShow (ConstantData.SPEAK_SLEEP_TEXT);
					}
				} else {
					SetChattingData (Random.Range (70, 73), true);
					ChattingAction ();
				}
			} else {
				GameManager.getInstance ().mToastMsg.Show ("마을에 쉴 만한 곳이 없습니다.", 2f);
			}
			break;
		case PATTERN_HP:
			if (PathfindManager.getInstance ().BuildingException (ConstantData.BUILD_CLINIC_IDX)) {
				// Same threshold rule, using hp and mAutoPercent01, with the clinic as the
				// building.
				if (mHunter.getHunterData ().nowHp <= mHunter.getHunterData ().hp * (GameManager.getInstance ().mUserData.mAutoPercent01 * 0.01f)) {
					if (mHunter.Clinic ()) {
						mHunter.ShowPatternGroup (IconSprite [PATTERN_HP]);

						mHunter.mWalkCheckSelect = false;
						SetChattingData (Random.Range (73, 76), false);
						ChattingAction ();
						// Hunters with personality PERSONAL_19 skip the clinic speech bubble. The
						// rest of the success path still runs.
						if (mHunter.getHunterData ().personality != ConstantData.PERSONAL_19) {
							mHunter.SpeakTextShow (ConstantData.SPEAK_CLINIC_TEXT);
						}
					}
				} else {
					SetChattingData (Random.Range (73, 76), true);
					ChattingAction ();
				}
			} else {
				GameManager.getInstance ().mToastMsg.Show ("마을에 치료를 할만한 곳이 없습니다.", 2f);
			}
			break;







		// 5차 패턴 집합 (제안 5번째 밑으로 나오는 패턴들)
		case PATTERN_SUBGROUP_05:
			PatternStep = 2;

			PatternSecondStep = 5;
			break;
		case PATTERN_DONATE:
			// Donating has no building check. Success adds achievement entry 14; failure plays the
			// fixed row 103.
			if (mHunter.DonateHunter ()) {
				SetChattingData (Random.Range (79, 82), false);
				ChattingAction ();
				GameManager.getInstance ().PlusAchieveData (14);
			} else {
				SetChattingData (103, false);
				ChattingAction ();
			}
			break;
		case PATTERN_DEPORT:
			// Deport runs no building check and completes mission 33 only when PatternDeport
			// returns true.
			if (mHunter.PatternDeport ()) {
				mHunter.ShowPatternGroup (IconSprite [PATTERN_DEPORT]);

				mHunter.mWalkCheckSelect = false;
				SetChattingData (Random.Range (82, 85), false);
				ChattingAction ();
                if (GameManager.getInstance().mUserData.currentMissionIdx == ConstantMissionData.MISSION_33)
                {
                    GameManager.getInstance().mMissionCtrl.CompMission();
                }
            }
			break;












		// 추가 액션
		case PATTERN_BOSS:
			// The chat and the mWalkCheckSelect change run before the area test. They happen even
			// when the hunter is already in the boss area and only the toast follows.
			mHunter.mWalkCheckSelect = false;
			SetChattingData (Random.Range (88, 91), false);
			ChattingAction ();
			if (GameManager.getInstance ().mHunterData.data [mHunter.mStringIndex].areaIndex != ConstantData.AREA_BOSS1_IDX) {
				mHunter.BossHuntingMove ();
				mHunter.ShowPatternGroup (IconSprite [PATTERN_BOSS]);
			} else {
				GameManager.getInstance ().mToastMsg.Show ("현재 필드보스 출현지역에 있습니다.", 2f);
			}
			break;
		case PATTERN_REVIVEHUNTING:
			// Revive hunting and raid have no check and no result; the hunter call and the group
			// icon always follow.
			mHunter.mWalkCheckSelect = false;
			SetChattingData (Random.Range (91, 94), false);
			ChattingAction ();
			mHunter.PatternRevive ();
			mHunter.ShowPatternGroup (IconSprite [PATTERN_REVIVEHUNTING]);
			break;
		case PATTERN_RAID:
			mHunter.mWalkCheckSelect = false;
			SetChattingData (Random.Range (94, 97), false);
			ChattingAction ();
			mHunter.PatternRaid ();
			mHunter.ShowPatternGroup (IconSprite [PATTERN_RAID]);
			break;
		case PATTERN_REVIVE:
			// Repeats initFirstStep's revive condition. Outside it, the press does nothing, not
			// even a toast.
			if (GameManager.getInstance ().mHunterData.data [mHunter.mStringIndex].level >= ConstantData.HUNTER_MAX_LEVEL &&
				GameManager.getInstance ().mHunterData.data [mHunter.mStringIndex].revive < ConstantData.REVIVE_MAX_LEVEL) {

				if (mHunter.ReviveStudy ()) {
					mHunter.ShowPatternGroup (IconSprite [PATTERN_REVIVE]);

					mHunter.mWalkCheckSelect = false;
					SetChattingData (Random.Range (97, 100), false);
					ChattingAction ();
					mHunter.SpeakTextShow (ConstantData.SPEAK_REVIVE_STUDY_TEXT);
                    if (GameManager.getInstance().mUserData.currentMissionIdx == ConstantMissionData.MISSION_57)
                    {
                        GameManager.getInstance().mMissionCtrl.CompMission();
                    }
				}
			}
			break;
		case PATTERN_TRANNING:
			// Training has no success result: the group icon and chat are shown before Tranning is
			// called.
			if (PathfindManager.getInstance ().BuildingException (ConstantData.BUILD_TRANNING_IDX)) {
				mHunter.ShowPatternGroup (IconSprite [PATTERN_TRANNING]);

				mHunter.mWalkCheckSelect = false;
				SetChattingData (Random.Range (100, 103), false);
				ChattingAction ();

				mHunter.Tranning ();
			} else {
				GameManager.getInstance ().mToastMsg.Show ("마을에 수련을 할만한 곳이 없습니다.", 2f);
			}
			break;






		// 취소 액션
		case PATTERN_END:
			// Back: step 3 returns to 2 and step 2 returns to 1, while PatternSecondStep keeps its
			// value. From step 3, PatternStep 2 with PatternSecondStep 1 makes the loop rebuild
			// submenu 1, because CurrentType is still 3.
			if (PatternStep == 2) {
				PatternStep = 1;
			} else if (PatternStep == 3) {
				PatternStep = 2;
			}
			break;
		}
	}

	/// <summary>
	/// Performs the first-field move the same way PATTERN_FIELD1 does in ChangePattern, but without
	/// showing the group icon.
	/// </summary>
	public void Test01()
	{
		if (GameManager.getInstance ().mHunterData.data [mHunter.mStringIndex].areaIndex == ConstantData.AREA_HUNTING1_IDX) {
			GameManager.getInstance ().mToastMsg.Show ("현재 침략의땅에 있습니다.", 2f);
		} else {
			mHunter.mWalkCheckSelect = false;
			SetChattingData (Random.Range (40, 43), false);
			ChattingAction ();
			if (GameManager.getInstance ().mUserData.currentMissionIdx == ConstantMissionData.MISSION_01) {
				GameManager.getInstance ().mMissionCtrl.CompMission ();
			}
			mHunter.getHunterData ().hold = false;

			if (mHunter.getHunterData ().areaIndex == ConstantData.AREA_HUNTING2_IDX) {
				mHunter.HuntingFirst (false);
			} else {
				mHunter.HuntingFirst ();
			}
		}
	}

	/// <summary>
	/// Performs the second-field move as PATTERN_FIELD2 does, without the group icon.
	/// </summary>
	public void Test02()
	{
		if (GameManager.getInstance ().mHunterData.data [mHunter.mStringIndex].areaIndex == ConstantData.AREA_HUNTING2_IDX) {
			GameManager.getInstance ().mToastMsg.Show ("현재 망자의땅에 있습니다.", 2f);
		} else {
			mHunter.mWalkCheckSelect = false;
			SetChattingData (Random.Range (43, 46), false);
			ChattingAction ();
			if (GameManager.getInstance ().mUserData.currentMissionIdx == ConstantMissionData.MISSION_39) {
				GameManager.getInstance ().mMissionCtrl.CompMission ();
			}
			mHunter.getHunterData ().hold = false;

			if (mHunter.getHunterData ().areaIndex == ConstantData.AREA_HUNTING1_IDX) {
				mHunter.HuntingSecond (false);
			} else {
				mHunter.HuntingSecond ();
			}
		}
	}

	/// <summary>
	/// Performs the third-field move as PATTERN_FIELD3 does, without the group icon.
	/// </summary>
	public void Test03()
	{
		if (GameManager.getInstance ().mHunterData.data [mHunter.mStringIndex].areaIndex == ConstantData.AREA_HUNTING3_IDX) {
			GameManager.getInstance ().mToastMsg.Show ("현재 파멸의땅에 있습니다.", 2f);
		} else {
			mHunter.mWalkCheckSelect = false;
			SetChattingData (Random.Range (46, 49), false);
			ChattingAction ();
			if (GameManager.getInstance ().mUserData.currentMissionIdx == ConstantMissionData.MISSION_51) {
				GameManager.getInstance ().mMissionCtrl.CompMission ();
			}
			mHunter.getHunterData ().hold = false;
			mHunter.HuntingThird ();
		}
	}

	/// <summary>
	/// Builds the main menu from four state flags and updates the X objects of its special slots.
	/// faidIn true (first entry to the main menu) clears CurrentSubType, so the matching menu is
	/// always rebuilt with typing. faidIn false (the per-pass refresh) rebuilds only when the flags
	/// map to a different subtype, and then without typing.
	/// </summary>
	void initFirstStep(bool faidIn)
	{
		if (faidIn) {
			CurrentSubType = -1;
		}

		bool bossStage = false;
		bool raidStage = false;
		bool reviveStage = false;
		bool tranningStage = false;

		// bossMode is cast to bool. While it is set, the boss option appears for any hunter.
		if ((bool)GameManager.getInstance().mUserData.bossMode) {
			bossStage = true;
		}

		// Raid applies only when this hunter is registered in the raid and the raid is in its
		// hunter-wait state.
		if (GameManager.getInstance().mRaidData.hunter.ContainsKey (mHunter.mStringIndex) && GameManager.getInstance().mRaidData.mFsmState == ConstantUnitData.RAID_FSM_HUNTER_WAIT) {
			raidStage = true;
		}

		// Revive is offered at max level while the revive count is below its cap. ChangePattern's
		// PATTERN_REVIVE tests the same condition.
		if (GameManager.getInstance ().mHunterData.data [mHunter.mStringIndex].level >= ConstantData.HUNTER_MAX_LEVEL &&
			GameManager.getInstance ().mHunterData.data [mHunter.mStringIndex].revive < ConstantData.REVIVE_MAX_LEVEL) {

			reviveStage = true;
		}

		if (mHunter.isTranning ()) {
			tranningStage = true;
		}

        // Each branch matches one exact combination of the four flags and records its subtype
        // number. Submenu 2 (fields and village) appears only in subtype 9, when no flag is set.
        // Unlisted combinations, such as boss with revive and training, start nothing and leave
        // CurrentSubType as it was on entry (-1 when faidIn is true), so the previous slots stay.
        if (bossStage && !raidStage && !reviveStage && !tranningStage && CurrentSubType != 0) {
			StartPatternAction (new int[] { PATTERN_BOSS, PATTERN_SUBGROUP_01, PATTERN_SUBGROUP_03, PATTERN_SUBGROUP_04, PATTERN_SUBGROUP_05 }, faidIn);
			CurrentSubType = 0;

		} else if (!bossStage && raidStage && !reviveStage && !tranningStage && CurrentSubType != 1) {
			StartPatternAction (new int[] { PATTERN_RAID, PATTERN_SUBGROUP_01, PATTERN_SUBGROUP_03, PATTERN_SUBGROUP_04, PATTERN_SUBGROUP_05 }, faidIn);
			CurrentSubType = 1;

		} else if (!bossStage && !raidStage && reviveStage && !tranningStage && CurrentSubType != 2) {
			StartPatternAction (new int[] { PATTERN_REVIVE, PATTERN_SUBGROUP_01, PATTERN_SUBGROUP_03, PATTERN_SUBGROUP_04, PATTERN_SUBGROUP_05 }, faidIn);
			CurrentSubType = 2;

		} else if (!bossStage && !raidStage && !reviveStage && tranningStage && CurrentSubType != 3) {
			StartPatternAction (new int[] { PATTERN_TRANNING, PATTERN_SUBGROUP_01, PATTERN_SUBGROUP_03, PATTERN_SUBGROUP_04, PATTERN_SUBGROUP_05 }, faidIn);
			CurrentSubType = 3;

		} else if (bossStage && raidStage && !reviveStage && !tranningStage && CurrentSubType != 4) {
			StartPatternAction (new int[] { PATTERN_BOSS, PATTERN_RAID, PATTERN_SUBGROUP_01, PATTERN_SUBGROUP_03, PATTERN_SUBGROUP_04, PATTERN_SUBGROUP_05 }, faidIn);
			CurrentSubType = 4;

		} else if (bossStage && raidStage && reviveStage && !tranningStage && CurrentSubType != 5) {
			StartPatternAction (new int[] { PATTERN_BOSS, PATTERN_RAID, PATTERN_REVIVE, PATTERN_SUBGROUP_01, PATTERN_SUBGROUP_03, PATTERN_SUBGROUP_04, PATTERN_SUBGROUP_05 }, faidIn);
			CurrentSubType = 5;

		} else if (bossStage && !raidStage && reviveStage && !tranningStage && CurrentSubType != 6) {
			StartPatternAction (new int[] { PATTERN_BOSS, PATTERN_REVIVE, PATTERN_SUBGROUP_01, PATTERN_SUBGROUP_03, PATTERN_SUBGROUP_04, PATTERN_SUBGROUP_05 }, faidIn);
			CurrentSubType = 6;

		} else if (!bossStage && raidStage && reviveStage && !tranningStage && CurrentSubType != 7) {
			StartPatternAction (new int[] { PATTERN_RAID, PATTERN_REVIVE, PATTERN_SUBGROUP_01, PATTERN_SUBGROUP_03, PATTERN_SUBGROUP_04, PATTERN_SUBGROUP_05 }, faidIn);
			CurrentSubType = 7;

		} else if (!bossStage && raidStage && !reviveStage && tranningStage && CurrentSubType != 8) {
			StartPatternAction (new int[] { PATTERN_RAID, PATTERN_TRANNING, PATTERN_SUBGROUP_01, PATTERN_SUBGROUP_03, PATTERN_SUBGROUP_04, PATTERN_SUBGROUP_05 }, faidIn);
			CurrentSubType = 8;

		} else if (!bossStage && !raidStage && !reviveStage && !tranningStage && CurrentSubType != 9) {
			StartPatternAction (new int[] { PATTERN_SUBGROUP_01, PATTERN_SUBGROUP_02, PATTERN_SUBGROUP_03, PATTERN_SUBGROUP_04, PATTERN_SUBGROUP_05 }, faidIn);
			CurrentSubType = 9;

		} else if (bossStage && !raidStage && !reviveStage && tranningStage && CurrentSubType != 10) {
			StartPatternAction (new int[] { PATTERN_BOSS, PATTERN_TRANNING, PATTERN_SUBGROUP_01, PATTERN_SUBGROUP_03, PATTERN_SUBGROUP_04, PATTERN_SUBGROUP_05 }, faidIn);
			CurrentSubType = 10;
		}


		// Subtypes 0, 4, 5 and 6 put PATTERN_BOSS in slot 0. Its X is on while the hunter is in
		// the boss area and off elsewhere. Checking activeSelf first avoids calling SetActive on
		// every pass with an unchanged value.
		if (CurrentSubType == 0 || CurrentSubType == 4 || CurrentSubType == 5 || CurrentSubType == 6)
        {
            if ((int)GameManager.getInstance().mHunterData.data[mHunter.mStringIndex].areaIndex != ConstantData.AREA_BOSS1_IDX)
            {
                if (PatternList[0].X.gameObject.activeSelf)
                {
                    PatternList[0].X.gameObject.SetActive(false);
                }
            }
            else
            {
                if (!PatternList[0].X.gameObject.activeSelf)
                {
                    PatternList[0].X.gameObject.SetActive(true);
                }
            }
        }

		// Training sits in slot 0 for subtype 3 and in slot 1 for subtypes 8 and 10. Its X is on
		// while no training building exists.
		if (CurrentSubType == 3) {
			if (PathfindManager.getInstance ().BuildingException (ConstantData.BUILD_TRANNING_IDX)) {
				if (PatternList [0].X.gameObject.activeSelf) {
					PatternList [0].X.gameObject.SetActive (false);
				}
			} else {
				if (!PatternList [0].X.gameObject.activeSelf) {
					PatternList [0].X.gameObject.SetActive (true);
				}
			}
		} else if (CurrentSubType == 8 || CurrentSubType == 10) {
			if (PathfindManager.getInstance ().BuildingException (ConstantData.BUILD_TRANNING_IDX)) {
				if (PatternList [1].X.gameObject.activeSelf) {
					PatternList [1].X.gameObject.SetActive (false);
				}
			} else {
				if (!PatternList [1].X.gameObject.activeSelf) {
					PatternList [1].X.gameObject.SetActive (true);
				}
			}
		}
	}

	/// <summary>
	/// Runs once per physics step until Show or Hide stops it. The first if-chain rebuilds the menu
	/// when the wanted one differs from CurrentType. The second chain, reached only when nothing
	/// was rebuilt on this pass, refreshes the X objects of the menu already shown.
	/// </summary>
	IEnumerator GroupRefresh()
	{
		while (true) {
			// A dead hunter overrides every step: the menu shrinks to the revive-hunting slot.
			// When the hunter is alive again, CurrentType 0 matches none of 1, 2 or 3, so the menu
			// for the unchanged PatternStep is rebuilt.
			if (mHunter.getHunterData ().nowHp <= 0 || (bool)mHunter.getHunterData ().dead) {
				if (CurrentType != 0) {
					SetChattingData (Random.Range (85, 88), false);
					StartPatternAction (new int[]{ PATTERN_REVIVEHUNTING }, FirstStart);
					CurrentType = 0;
				}                
            }
            else {
                // 1번째 패턴(메인)
                if (CurrentType != 1 && PatternStep == 1) {
                    // Rows 0 to 9 are the main-menu lines. The row is chosen before initFirstStep
                    // because InitPattern types it.
                    SetChattingData (Random.Range (0, 10), false);
					initFirstStep (true);
					CurrentType = 1;

				} // 2번째 패턴(1차패턴)
				else if (CurrentType != 2 && PatternStep == 2 && PatternSecondStep == 1) {
					// Every submenu list starts with PATTERN_END, so slot 0 is always the back
					// button and the action slots are 1 onward.
					SetChattingData (Random.Range (10, 13), false);
					StartPatternAction (new int[] { PATTERN_END, PATTERN_01, PATTERN_UPGRADE, PATTERN_IMPROVE, PATTERN_SELL });
					CurrentType = 2;

				} // 2번째 패턴(2차패턴)
				else if (CurrentType != 2 && PatternStep == 2 && PatternSecondStep == 2) {
					SetChattingData (Random.Range (37, 40), false);
					StartPatternAction (new int[] { PATTERN_END, PATTERN_FIELD1, PATTERN_FIELD2, PATTERN_FIELD3, PATTERN_VILLAGE });
					CurrentType = 2;

				} // 2번째 패턴(3차패턴)
				else if (CurrentType != 2 && PatternStep == 2 && PatternSecondStep == 3) {
					SetChattingData (Random.Range (52, 55), false);
					StartPatternAction (new int[] { PATTERN_END, PATTERN_SKILL, PATTERN_PROPERTY });
					CurrentType = 2;

				} // 2번째 패턴(4차패턴)
				else if (CurrentType != 2 && PatternStep == 2 && PatternSecondStep == 4) {
					SetChattingData (Random.Range (61, 64), false);
					StartPatternAction (new int[] { PATTERN_END, PATTERN_DIET, PATTERN_FEEL, PATTERN_TIRE, PATTERN_HP });
					CurrentType = 2;

				} // 2번째 패턴(5차패턴)
				else if (CurrentType != 2 && PatternStep == 2 && PatternSecondStep == 5) {
					SetChattingData (Random.Range (76, 79), false);
					StartPatternAction (new int[] { PATTERN_END, PATTERN_DONATE, PATTERN_DEPORT });
					CurrentType = 2;

				} // 3번째 패턴
				else if (CurrentType != 3 && PatternStep == 3) {
					SetChattingData (Random.Range (13, 16), false);
					StartPatternAction (new int[] { PATTERN_END, PATTERN_WEAPON, PATTERN_ARMOR, PATTERN_ACCESSORY, PATTERN_POTION });
					CurrentType = 3;
				}




                // 패턴 비활성화 조건 넣기.

                // 1번째 패턴(메인)
                else if (CurrentType == 1 && PatternStep == 1) {

					// Quiet refresh: rebuilds only if the boss, raid, revive or training state
					// changed, and keeps the current dialogue.
					initFirstStep (false);



				} // 2번째 패턴(1차패턴)
				else if (CurrentType == 2 && PatternStep == 2 && PatternSecondStep == 1) {
					// Slots 2 and 3 are upgrade and improve, both tied to the smelting building.
					// Slot 1, which opens the shop menu, gets no X here.
					if (PathfindManager.getInstance ().BuildingException (ConstantData.BUILD_SMELT_IDX)) {
						if (PatternList [2].X.gameObject.activeSelf) {
							PatternList [2].X.gameObject.SetActive (false);
						}
						if (PatternList [3].X.gameObject.activeSelf) {
							PatternList [3].X.gameObject.SetActive (false);
						}
					} else {
						if (!PatternList [2].X.gameObject.activeSelf) {
							PatternList [2].X.gameObject.SetActive (true);
						}
						if (!PatternList [3].X.gameObject.activeSelf) {
							PatternList [3].X.gameObject.SetActive (true);
						}
					}

				} // 2번째 패턴(2차패턴)
				else if (CurrentType == 2 && PatternStep == 2 && PatternSecondStep == 2) {
					// Slots 1 to 4 are fields 1, 2 and 3 and the village. Only the X for the
					// hunter's current place is on, and all are off when the area matches none of
					// them.
					if (GameManager.getInstance ().mHunterData.data [mHunter.mStringIndex].areaIndex == ConstantData.AREA_HUNTING1_IDX) {
						if (!PatternList [1].X.gameObject.activeSelf) {
							PatternList [1].X.gameObject.SetActive (true);
						}
						if (PatternList [2].X.gameObject.activeSelf) {
							PatternList [2].X.gameObject.SetActive (false);
						}
						if (PatternList [3].X.gameObject.activeSelf) {
							PatternList [3].X.gameObject.SetActive (false);
						}
						if (PatternList [4].X.gameObject.activeSelf) {
							PatternList [4].X.gameObject.SetActive (false);
						}
					} else if (GameManager.getInstance ().mHunterData.data [mHunter.mStringIndex].areaIndex == ConstantData.AREA_HUNTING2_IDX) {
						if (PatternList [1].X.gameObject.activeSelf) {
							PatternList [1].X.gameObject.SetActive (false);
						}
						if (!PatternList [2].X.gameObject.activeSelf) {
							PatternList [2].X.gameObject.SetActive (true);
						}
						if (PatternList [3].X.gameObject.activeSelf) {
							PatternList [3].X.gameObject.SetActive (false);
						}
						if (PatternList [4].X.gameObject.activeSelf) {
							PatternList [4].X.gameObject.SetActive (false);
						}
					} else if (GameManager.getInstance ().mHunterData.data [mHunter.mStringIndex].areaIndex == ConstantData.AREA_HUNTING3_IDX) {
						if (PatternList [1].X.gameObject.activeSelf) {
							PatternList [1].X.gameObject.SetActive (false);
						}
						if (PatternList [2].X.gameObject.activeSelf) {
							PatternList [2].X.gameObject.SetActive (false);
						}
						if (!PatternList [3].X.gameObject.activeSelf) {
							PatternList [3].X.gameObject.SetActive (true);
						}
						if (PatternList [4].X.gameObject.activeSelf) {
							PatternList [4].X.gameObject.SetActive (false);
						}
					} else if (PathfindManager.getInstance ().NowAreaVillage (GameManager.getInstance ().mHunterData.data [mHunter.mStringIndex].areaIndex)) {
						if (PatternList [1].X.gameObject.activeSelf) {
							PatternList [1].X.gameObject.SetActive (false);
						}
						if (PatternList [2].X.gameObject.activeSelf) {
							PatternList [2].X.gameObject.SetActive (false);
						}
						if (PatternList [3].X.gameObject.activeSelf) {
							PatternList [3].X.gameObject.SetActive (false);
						}
						if (!PatternList [4].X.gameObject.activeSelf) {
							PatternList [4].X.gameObject.SetActive (true);
						}
					} else {
						if (PatternList [1].X.gameObject.activeSelf) {
							PatternList [1].X.gameObject.SetActive (false);
						}
						if (PatternList [2].X.gameObject.activeSelf) {
							PatternList [2].X.gameObject.SetActive (false);
						}
						if (PatternList [3].X.gameObject.activeSelf) {
							PatternList [3].X.gameObject.SetActive (false);
						}
						if (PatternList [4].X.gameObject.activeSelf) {
							PatternList [4].X.gameObject.SetActive (false);
						}
					}







				} // 2번째 패턴(3차패턴)
				else if (CurrentType == 2 && PatternStep == 2 && PatternSecondStep == 3) {
					// Skill and property both need the academy, so their X objects turn on and off
					// together.
					if (PathfindManager.getInstance ().BuildingException (ConstantData.BUILD_ACADEMY_IDX)) {
						if (PatternList [1].X.gameObject.activeSelf) {
							PatternList [1].X.gameObject.SetActive (false);
						}
						if (PatternList [2].X.gameObject.activeSelf) {
							PatternList [2].X.gameObject.SetActive (false);
						}
					} else {
						if (!PatternList [1].X.gameObject.activeSelf) {
							PatternList [1].X.gameObject.SetActive (true);
						}
						if (!PatternList [2].X.gameObject.activeSelf) {
							PatternList [2].X.gameObject.SetActive (true);
						}
					}


				} // 2번째 패턴(4차패턴)
				else if (CurrentType == 2 && PatternStep == 2 && PatternSecondStep == 4) {
					// Each of slots 1 to 4 follows the same building test ChangePattern uses for
					// diet, feel, tire and HP.
					if (PathfindManager.getInstance ().BuildingException (ConstantData.BUILD_HOTDOG_IDX) || PathfindManager.getInstance ().BuildingException (ConstantData.BUILD_RESTAURANT_IDX)) {
						if (PatternList [1].X.gameObject.activeSelf) {
							PatternList [1].X.gameObject.SetActive (false);
						}
					} else {
						if (!PatternList [1].X.gameObject.activeSelf) {
							PatternList [1].X.gameObject.SetActive (true);
						}
					}
					if (PathfindManager.getInstance ().BuildingException (ConstantData.BUILD_ICECREAM_IDX) || PathfindManager.getInstance ().BuildingException (ConstantData.BUILD_BAR_IDX)) {
						if (PatternList [2].X.gameObject.activeSelf) {
							PatternList [2].X.gameObject.SetActive (false);
						}
					} else {
						if (!PatternList [2].X.gameObject.activeSelf) {
							PatternList [2].X.gameObject.SetActive (true);
						}
					}
					if (PathfindManager.getInstance ().BuildingException (ConstantData.BUILD_INN_IDX)) {
						if (PatternList [3].X.gameObject.activeSelf) {
							PatternList [3].X.gameObject.SetActive (false);
						}
					} else {
						if (!PatternList [3].X.gameObject.activeSelf) {
							PatternList [3].X.gameObject.SetActive (true);
						}
					}
					if (PathfindManager.getInstance ().BuildingException (ConstantData.BUILD_CLINIC_IDX)) {
						if (PatternList [4].X.gameObject.activeSelf) {
							PatternList [4].X.gameObject.SetActive (false);
						}
					} else {
						if (!PatternList [4].X.gameObject.activeSelf) {
							PatternList [4].X.gameObject.SetActive (true);
						}
					}


				} // 2번째 패턴(5차패턴)
				else if (CurrentType == 2 && PatternStep == 2 && PatternSecondStep == 5) {
				
					
				} // 3번째 패턴
				else if (CurrentType == 3 && PatternStep == 3) {
					// Slots 1 to 4 follow the weapon, armor, accessory and potion shop checks that
					// ChangePattern also applies.
					if (PathfindManager.getInstance ().BuildingException (ConstantData.BUILD_WEAPONSHOP_IDX)) {
						if (PatternList [1].X.gameObject.activeSelf) {
							PatternList [1].X.gameObject.SetActive (false);
						}
					} else {
						if (!PatternList [1].X.gameObject.activeSelf) {
							PatternList [1].X.gameObject.SetActive (true);
						}
					}
					if (PathfindManager.getInstance ().BuildingException (ConstantData.BUILD_ARMORSHOP_IDX)) {
						if (PatternList [2].X.gameObject.activeSelf) {
							PatternList [2].X.gameObject.SetActive (false);
						}
					} else {
						if (!PatternList [2].X.gameObject.activeSelf) {
							PatternList [2].X.gameObject.SetActive (true);
						}
					}
					if (PathfindManager.getInstance ().BuildingException (ConstantData.BUILD_ACCESSORY_IDX)) {
						if (PatternList [3].X.gameObject.activeSelf) {
							PatternList [3].X.gameObject.SetActive (false);
						}
					} else {
						if (!PatternList [3].X.gameObject.activeSelf) {
							PatternList [3].X.gameObject.SetActive (true);
						}
					}
					if (PathfindManager.getInstance ().BuildingException (ConstantData.BUILD_POTIONSHOP_IDX)) {
						if (PatternList [4].X.gameObject.activeSelf) {
							PatternList [4].X.gameObject.SetActive (false);
						}
					} else {
						if (!PatternList [4].X.gameObject.activeSelf) {
							PatternList [4].X.gameObject.SetActive (true);
						}
					}
				}
			}


			// Later passes build the dead-hunter menu without typing; other menus pass their own
			// fade flag.
			FirstStart = false;

			// Waiting for the fixed update ties the refresh rate to the physics step rather than
			// the frame rate.
			yield return new WaitForFixedUpdate ();
		}
	}

	/// <summary>
	/// Stops the loop before clearing mHunter, since each pass reads it. Deactivating the object
	/// also halts any typing coroutine, as Unity stops coroutines on an inactive object.
	/// </summary>
	public void Hide()
	{
		if (LoopRoutine != null) {
			StopCoroutine (LoopRoutine);
		}
		mHunter = null;
		this.gameObject.SetActive (false);
	}

	/// <summary>
	/// Cancels the selection only when the shown hunter has the given mIndex. With no bound hunter
	/// it does nothing.
	/// </summary>
	public void MeCompareHide(int index)
	{
		if (mHunter != null) {
			if (mHunter.mIndex == index) {
				SelectCancel ();
			}
		}
	}

	/// <summary>
	/// The click sound plays even when no hunter is bound; the cancel itself is handled by
	/// HunterCtrl.cancelUnit.
	/// </summary>
	public void SelectCancel()
	{
		GameManager.getInstance ().UiClickSoundPlay ();

		if (mHunter != null) {
			mHunter.cancelUnit ();
		}
	}

	/// <summary>
	/// Opens the bound hunter's detail popup, and does nothing when no hunter is bound.
	/// </summary>
	public void DetailPop()
	{
		if (mHunter != null) {
			mHunter.DetailPopup ();
		}
	}
}
