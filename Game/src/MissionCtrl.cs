/*
 * Drives the mission panel: it grants a finished mission's reward, advances the current mission
 * index, and presents the new mission's title, reward and dialogue. When CompMission runs, it asks
 * CompCheck whether the new mission is already satisfied. If it is, CompCheckAction shows that
 * mission briefly and calls CompMission again, so missions that are already met complete in a
 * chain. Otherwise MissionStart runs MissionAction, which types the dialogue out one character at
 * a time. Every getMissionData call follows mUserData.currentMissionIdx, so each read reflects
 * whichever index is current at that moment.
 */
using UnityEngine;
using System.Collections;
using System.Text;
using UnityEngine.UI;
using System;
using CodeStage.AntiCheat.ObscuredTypes;

public class MissionCtrl : MonoBehaviour {

	public ParticleSystem Effect;
	public AudioSource AudioSource;
	public GameObject ChattingBorder;

	public GameObject Replay;
	public Image ClearIcon;
	public Text Title;
	public Text Crear;
	public Text Contents;
	public Text Chatting;
	public Text Tip;
	public Text TipPattern;
	
	private Coroutine Routine;

	public void CompMission()
	{

		// Every read up to the index change sees the finished mission. The reward must be granted
		// before currentMissionIdx moves, or getMissionData would return the next mission's
		// reward.
		GameManager.getInstance().mToastMsg.Show("<color='#E5BDBD'>"+getMissionData().title+"</color>을 완료하였습니다.", getMissionData().clearIdx, getMissionData().clearType, getMissionData().clearCount);
		SoundManager.getInstance().PlayClip(AudioSource, ConstantData.MISSION_COMP_SOUND);

		// With clearType 2, a currency is chosen by clearIdx (0, 1 or 2; any other index pays
		// nothing). With clearType 1, a shop item is added. Any other type adds clearCount to the
		// material stack keyed by clearIdx.
		if(getMissionData().clearType == 2)
		{
			if(getMissionData().clearIdx == 0)
			{
				GameManager.getInstance().CashPlus(getMissionData().clearCount);
			}
			else if(getMissionData().clearIdx == 1)
			{
				GameManager.getInstance().GoldPlus(getMissionData().clearCount);
			}
			else if(getMissionData().clearIdx == 2)
			{
				GameManager.getInstance().ElementalPlus(getMissionData().clearCount);
			}
		}
		else if(getMissionData().clearType == 1)
		{
			GameManager.getInstance().mShopPop.AddShopItem(getMissionData().clearIdx, 0, getMissionData().clearCount, false);
		}
		else
		{
			// The dictionary indexer throws KeyNotFoundException if there is no entry for
			// clearIdx.
			ItemData basket = GameManager.getInstance().mItemData.data[getMissionData().clearIdx.ToString()];
			basket.count = basket.count + getMissionData().clearCount;
		}

		// From MISSION_62 on, missions are picked at random. Integer Random.Range excludes its
		// upper bound, so MISSION_67 + 1 is what makes MISSION_67 reachable. Before MISSION_62,
		// missions advance one at a time.
		if((ObscuredInt)GameManager.getInstance().mUserData.currentMissionIdx >= ConstantMissionData.MISSION_62)
		{
			GameManager.getInstance().mUserData.currentMissionIdx = UnityEngine.Random.Range(ConstantMissionData.MISSION_62, ConstantMissionData.MISSION_67 + 1);
		}
		else
			GameManager.getInstance().mUserData.currentMissionIdx++;
		// Progress restarts at zero for the new mission, though the MISSION_60 branch of CompCheck
		// can overwrite it right away.
		GameManager.getInstance().mUserData.currentMissionCount = 0;

		if (CompCheck ()) {
			StartCoroutine (CompCheckAction ());
		} else {
			Effect.Play ();
			MissionStart (true);
		}
	}

	/// <summary>
	/// Shows the new mission with a fixed suffix on its contents and the chat border hidden, waits
	/// 2 seconds, then completes that mission too.
	/// </summary>
	IEnumerator CompCheckAction(){
		Title.text = getMissionData ().title;

		Contents.text = getMissionData ().contents + " (이미 완료됨)";

		ChattingBorder.SetActive (false);

		yield return new WaitForSeconds(2);

		CompMission ();
	}

	/// <summary>
	/// Reports whether the current mission's goal is already met. The branches check item
	/// reservations against valueFirst, building presence via PathfindManager.BuildingException,
	/// the level of building entry "1"/"0", request state, hunter levels and revives, and stage
	/// level. Any mission not listed returns false. Branches that use valueFirst need it to be an
	/// integer, because Int32.Parse throws otherwise and nothing here catches it.
	/// </summary>
	bool CompCheck(){
		if (GameManager.getInstance ().mUserData.currentMissionIdx == ConstantMissionData.MISSION_02) {
			if (GameManager.getInstance ().mItemData.data.ContainsKey ("1") && GameManager.getInstance ().mItemData.data["1"].reservation >= Int32.Parse(getMissionData ().valueFirst)) {
				return true;
			}
		} else if (GameManager.getInstance ().mUserData.currentMissionIdx == ConstantMissionData.MISSION_06) {
			if (GameManager.getInstance ().mItemData.data.ContainsKey ("149") && GameManager.getInstance ().mItemData.data["149"].reservation >= Int32.Parse(getMissionData ().valueFirst)) {
				return true;
			}
		} else if (GameManager.getInstance ().mUserData.currentMissionIdx == ConstantMissionData.MISSION_11) {
			if (GameManager.getInstance ().mItemData.data.ContainsKey ("32") && GameManager.getInstance ().mItemData.data["32"].reservation >= Int32.Parse(getMissionData ().valueFirst)) {
				return true;
			}
		} else if (GameManager.getInstance ().mUserData.currentMissionIdx == ConstantMissionData.MISSION_04) {
			if (PathfindManager.getInstance().BuildingException (ConstantData.BUILD_CLINIC_IDX)) {
				return true;
			}
		} else if (GameManager.getInstance ().mUserData.currentMissionIdx == ConstantMissionData.MISSION_07) {
			if (PathfindManager.getInstance().BuildingException (ConstantData.BUILD_RESTAURANT_IDX)) {
				return true;
			}
		} else if (GameManager.getInstance ().mUserData.currentMissionIdx == ConstantMissionData.MISSION_12) {
			if (PathfindManager.getInstance().BuildingException (ConstantData.BUILD_INN_IDX)) {
				return true;
			}
		} else if (GameManager.getInstance ().mUserData.currentMissionIdx == ConstantMissionData.MISSION_15) {
			if (PathfindManager.getInstance().BuildingException (ConstantData.BUILD_SMITHY_IDX)) {
				return true;
			}
		} else if (GameManager.getInstance ().mUserData.currentMissionIdx == ConstantMissionData.MISSION_10) {
			// Missions 10, 24 and 41 need this building's level above 1, 2 and 3, that is, at
			// least 2, 3 and 4.
			if(BuildManager.getInstance().mBuildData.data.ContainsKey("1") && BuildManager.getInstance().mBuildData.data["1"].value.ContainsKey("0") && BuildManager.getInstance().mBuildData.data["1"].value["0"].buildingLevel > 1)
			{
				return true;
			}
		} else if (GameManager.getInstance ().mUserData.currentMissionIdx == ConstantMissionData.MISSION_24) {
			if(BuildManager.getInstance().mBuildData.data.ContainsKey("1") && BuildManager.getInstance().mBuildData.data["1"].value.ContainsKey("0") && BuildManager.getInstance().mBuildData.data["1"].value["0"].buildingLevel > 2)
			{
				return true;
			}
		} else if (GameManager.getInstance ().mUserData.currentMissionIdx == ConstantMissionData.MISSION_41) {
			if(BuildManager.getInstance().mBuildData.data.ContainsKey("1") && BuildManager.getInstance().mBuildData.data["1"].value.ContainsKey("0") && BuildManager.getInstance().mBuildData.data["1"].value["0"].buildingLevel > 3)
			{
				return true;
			}
		} else if (GameManager.getInstance ().mUserData.currentMissionIdx == ConstantMissionData.MISSION_17) {
			if (PathfindManager.getInstance().BuildingException (ConstantData.BUILD_WEAPONSHOP_IDX)) {
				return true;
			}
		} else if (GameManager.getInstance ().mUserData.currentMissionIdx == ConstantMissionData.MISSION_20) {
			if (PathfindManager.getInstance().BuildingException (ConstantData.BUILD_REQUEST_IDX)) {
				return true;
			}
		} else if (GameManager.getInstance ().mUserData.currentMissionIdx == ConstantMissionData.MISSION_22) {
			if (PathfindManager.getInstance().BuildingException (ConstantData.BUILD_RAID_IDX)) {
				return true;
			}
		} else if (GameManager.getInstance ().mUserData.currentMissionIdx == ConstantMissionData.MISSION_26) {
			if (PathfindManager.getInstance().BuildingException (ConstantData.BUILD_ARMORSHOP_IDX)) {
				return true;
			}
		} else if (GameManager.getInstance ().mUserData.currentMissionIdx == ConstantMissionData.MISSION_31) {
			if (PathfindManager.getInstance().BuildingException (ConstantData.BUILD_HOUSE_IDX)) {
				return true;
			}
		} else if (GameManager.getInstance ().mUserData.currentMissionIdx == ConstantMissionData.MISSION_36) {
			if (PathfindManager.getInstance().BuildingException (ConstantData.BUILD_ACADEMY_IDX)) {
				return true;
			}
		} else if (GameManager.getInstance ().mUserData.currentMissionIdx == ConstantMissionData.MISSION_42) {
			if (PathfindManager.getInstance().BuildingException (ConstantData.BUILD_SMELT_IDX)) {
				return true;
			}
		} else if (GameManager.getInstance ().mUserData.currentMissionIdx == ConstantMissionData.MISSION_54) {
			if (PathfindManager.getInstance().BuildingException (ConstantData.BUILD_BOSS_HORN_IDX)) {
				return true;
			}
		}
		else if (GameManager.getInstance ().mUserData.currentMissionIdx == ConstantMissionData.MISSION_21) {
			// finishCount must equal the admin value exactly; a larger count does not pass.
			if (GameManager.getInstance ().mUserData.request.requestCheck && GameManager.getInstance ().mUserData.request.evilIndex == 0 && GameManager.getInstance ().mUserData.request.finishCount == DataManager.getInstance().mAdminOrganizeData[21].value)
			{
				return true;
			}
		}
		else if (GameManager.getInstance ().mUserData.currentMissionIdx == ConstantMissionData.MISSION_56) {
			foreach(var item in GameManager.getInstance().mHunterData.data){
				// The stored level plus one must reach 100, so any hunter at level 99 or higher
				// passes.
				if(item.Value.level + 1 >= 100) {
					return true;
				}
			}
		}
		else if (GameManager.getInstance ().mUserData.currentMissionIdx == ConstantMissionData.MISSION_60) {
			// This branch writes the revive count into currentMissionCount and redraws the text
			// even when it returns false. For example, 2 revived hunters against valueFirst "3"
			// shows 2/3.
			int count = 0;
			foreach(var item in GameManager.getInstance().mHunterData.data){
				if(item.Value.revive > 0) {
					count++;
				}
			}
			GameManager.getInstance().mUserData.currentMissionCount = count;
			GameManager.getInstance().mMissionCtrl.InitContents();
			
			if(GameManager.getInstance().mUserData.currentMissionCount >= Int32.Parse(GameManager.getInstance().mMissionCtrl.getMissionData().valueFirst)) {
				return true;
			}
		}
		else if (GameManager.getInstance ().mUserData.currentMissionIdx == ConstantMissionData.MISSION_61) {
			if (GameManager.getInstance ().mUserData.mStageLevel == 1) {
				return true;		
			}
		}
		


		return false;
	}

	/// <summary>
	/// Shows the panel and restarts the dialogue for the current mission. isFirst is true when
	/// called from CompMission, which has already played the completion sound, so the page sound is
	/// skipped.
	/// </summary>
	public void MissionStart(bool isFirst = false)
	{
		gameObject.SetActive (true);
		if(!isFirst)
			SoundManager.getInstance().PlayClip(AudioSource, ConstantData.UI_PAGE_SOUND);

		// Stopping the earlier run keeps two typing coroutines from writing Chatting at the same
		// time.
		if(Routine != null) StopCoroutine(Routine);

		// A tip of "-" means no tip. Otherwise Tip and TipPattern receive the same prefixed text.
		if(GameManager.getInstance().mMissionCtrl.getMissionData().tip.Equals("-")){
			Tip.text = string.Empty;
			TipPattern.text = string.Empty;
		}
		else{
			Tip.text = "<color='#FFDD75'>TIP</color> - "+GameManager.getInstance().mMissionCtrl.getMissionData().tip;
			TipPattern.text = "<color='#FFDD75'>TIP</color> - "+GameManager.getInstance().mMissionCtrl.getMissionData().tip;
		}

		Routine = StartCoroutine (MissionAction (isFirst));
	}

	public AdminMissionData getMissionData(){
		return DataManager.getInstance().mAdminMissionData[GameManager.getInstance().mUserData.currentMissionIdx];
	}

	/// <summary>
	/// Builds the contents, a space, then count/target, for example 3/5 when three of five are
	/// done.
	/// </summary>
	public void InitContents ()
	{
		StringBuilder MissionSb = new StringBuilder();
		MissionSb.Append(getMissionData().contents);
		MissionSb.Append(" ");
		MissionSb.Append(GameManager.getInstance().mUserData.currentMissionCount);
		MissionSb.Append("/");
		MissionSb.Append(getMissionData ().valueFirst);
		Contents.text = MissionSb.ToString();
	}

	IEnumerator MissionAction(bool isFirst)
	{
		Replay.SetActive (false);
		// Only the first showing refreshes the title, contents and reward; a replay goes straight
		// to the dialogue.
		if (isFirst) {
			Title.text = getMissionData ().title;
			try
			{
				// A target above 1 shows progress text. A target of 1, or a valueFirst that fails
				// to parse, shows the plain contents.
				if(Int32.Parse(getMissionData().valueFirst) > 1)
				{
					InitContents ();
				}
				else
				{
					Contents.text = getMissionData ().contents;
				}
			}	
			catch(Exception ex)
			{
				Contents.text = getMissionData ().contents;
			}
			
			Chatting.text = string.Empty;
			ChattingBorder.SetActive (false);

			if(getMissionData().clearType == 2)
			{
				if(getMissionData().clearIdx == 0)
				{
					ClearIcon.sprite = ImageManager.getInstance().mGemImage;
				}
				else if(getMissionData().clearIdx == 1)
				{
					ClearIcon.sprite = ImageManager.getInstance().mGoldImage;
				}
				else if(getMissionData().clearIdx == 2)
				{
					ClearIcon.sprite = ImageManager.getInstance().mElementalImage;
				}
			}
			else if(getMissionData().clearType == 1)
			{
				try
				{
					ClearIcon.sprite = ImageManager.getInstance().mShopItemImage[getMissionData().clearIdx];
				}	
				catch(Exception ex)
				{
				}			
			}
			else
			{
				ClearIcon.sprite = GameManager.getInstance().GetMetImage(getMissionData().clearIdx);
			}
			
			// Thousands separators follow the current culture, so 12500 shows as 12,500 where the
			// separator is a comma.
			Crear.text = string.Format ("{0:#,##0}", getMissionData ().clearCount);

			yield return new WaitForSeconds (3f);
			ChattingBorder.SetActive (true);
		}

 		string chat = string.Empty;
		StringBuilder sb = new StringBuilder();
		// speach1 to speach5 are used in order. For counts above 5, chat is not reassigned, so
		// speach5 repeats.
		for(int c = 0; c < getMissionData().speachCount; c++)
		{
			if (c == 0) {
				chat = getMissionData().speach1;
			}
			else if (c == 1) {
				chat = getMissionData().speach2;
			}
			else if (c == 2) {
				chat = getMissionData().speach3;
			}
			else if (c == 3) {
				chat = getMissionData().speach4;
			}
			else if (c == 4) {
				chat = getMissionData().speach5;
			}

			sb = new StringBuilder();
			char[] chattingText = chat.ToCharArray ();
			if(c != 0)
				SoundManager.getInstance().PlayClip(AudioSource, ConstantData.UI_PAGE_SOUND);
			// Each character appears after 0.05 s, then the full line stays for 2 s, so a
			// 40-character line takes about 4 s in all.
			for (int i = 0; i < chattingText.Length; i++) {
				sb.Append (chattingText [i]);
				Chatting.text = sb.ToString ();
				yield return new WaitForSeconds (0.05f); 
			}
			yield return new WaitForSeconds (2f);
		}

		// Replay stays hidden for the whole run and appears only after the last line.
		Replay.SetActive (true);
	}
}
