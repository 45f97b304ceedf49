/*
 * Holds the town layout as a two-level map and turns its entries into scene objects. The outer map
 * goes from a type index string to a parent, and each parent keeps its copies under build index
 * strings together with the indexCount and totCount counters. initBuild fills a fixed starting
 * town, and rebuildData creates one object per stored copy, registers type-0 controllers in
 * GameManager.mBuildCtrl and collects the copies that heroes can stay in. BuildingObserve walks
 * every hero once per call: it applies the result of each finished stay, sends the hero out,
 * replays wait animations and then sets each building's using flag. BuildAction places new objects
 * during play, and the smaller methods send heroes out, replay production waits, open the building
 * popup and map type indexes to names. DataManager's admin building data must be loaded before
 * initBuild, rebuildData or BuildAction run, since each of them indexes it by type.
 */
using UnityEngine;
using System.Collections.Generic;
using CodeStage.AntiCheat.ObscuredTypes;
using System;

/// <summary>
/// Keeps the town's building data, grouped by type index then by per-type build index, both as
/// string keys, and the list of buildings that heroes can stay in.
/// </summary>
public class BuildManager : MonoBehaviour {
	/// <summary>
	/// Public arrays are serialized by Unity, so their contents come from the scene or prefab
	/// rather than from code in this class.
	/// </summary>
	public RuntimeAnimatorController[] controller;
	public RuntimeAnimatorController[] iconController;

	/// <summary>
	/// Parent for every object this class instantiates in both BuildAction overloads and
	/// rebuildObj. It must be assigned before any of them runs, because each one reads its
	/// transform.
	/// </summary>
	public GameObject mBuildGroup;
	public GameObject mCurrentSelectBuilding;

	//건물 데이터
	public BuildingDataDic mBuildData;
	/// <summary>
	/// Holds entries from mBuildData whose admin data has inBuildingFlag 1, and BuildingObserve
	/// walks only this list when it sets using flags. initBuild adds at most the revive entry, and
	/// rebuildData adds the others without duplicates.
	/// </summary>
	public List<BuildingData> mInBuildingData;
	//최근 건물정보
	public int mLastBuildIndex;
	//부활건물 버프 여부
	public ReviveBuildingCtrl mReviveBuildingCtrl;
	//건물 생성스크립트
	public GameObject mNewObj;

	/// <summary>
	/// Static cache filled on the first getInstance call and shared by every caller in the process.
	/// </summary>
	private static BuildManager mInstance;
	
	/// <summary>
	/// Lazy lookup of the scene instance. It returns null when no BuildManager exists in the scene.
	/// </summary>
	public static BuildManager getInstance()
	{
		// Unity's overloaded bool test also treats a destroyed component as false, so a destroyed
		// cached instance is looked up again instead of being returned.
		if (!mInstance)
		{
			// FindObjectOfType returns one matching active object. With a single BuildManager in
			// the scene that object is always the same component.
			mInstance = (BuildManager)FindObjectOfType(typeof(BuildManager));
		}

		return mInstance;
	}

	// Use this for initialization
	void Awake () {
		// Empty containers are created here so that code running before initBuild or a save load
		// sees non-null collections instead of failing on null.
		mBuildData = new BuildingDataDic();
		mInBuildingData = new List<BuildingData>();
	}

	//최초 건물데이터 생성
	public void initBuild(){
		// These fresh containers replace whatever Awake or an earlier load left. Calling this
		// method after saved data has been loaded into mBuildData discards that data completely.
		mBuildData = new BuildingDataDic();
		// The hero-stay list is cleared as well. After this method it holds only the revive entry,
		// and only if the revive admin data allows heroes inside.
		mInBuildingData = new List<BuildingData>();

		//길
		BuildingParent buildParent = new BuildingParent();
		BuildingData buildData = new BuildingData();
		//임시임시 타운홀
		{
			// Every starting entry follows the same steps: set the copy's build index, its type,
			// level 1, a buildingRote of 1 or -1, the delete flag and the iso tile, then set or
			// bump the parent's count and store the entry.
			buildParent = new BuildingParent();
			buildData = new BuildingData();
			// Build index 0 becomes the key "0" inside this type's value map, so the first copy of
			// every starting type is stored under "0".
			buildData.buildIndex = 0;
			// Each block makes a fresh parent for one type and stores it under that type's string
			// key, which replaces any earlier parent for the same type.
			buildData.buildingIndex = ConstantData.BUILD_TOWNHALL_IDX;
			buildData.buildingLevel = 1;
			// In this method buildingRote only ever takes the values 1 and -1. The exchange and
			// some rubble copies use -1, and every other entry uses 1.
			buildData.buildingRote = 1f;
			buildData.buildingDelete = true;
			// All starting entries lie between iso x 16 and 32 and iso y 27 and 43, so the
			// starting town fits in that window.
			buildData.isoX = 22;
			buildData.isoY = 39;
			// indexCount holds how many copies of the type exist; here it is set to 1 directly,
			// while the rubble blocks start from 0 and increment it.
			buildParent.indexCount = 1;
			// This writes into the parent's value map without creating one, so a new
			// BuildingParent must supply that map itself.
			buildParent.value[buildData.buildIndex.ToString()] = buildData;
			// The integer type index is stored in its string form. Every lookup elsewhere, such as
			// mBuildCtrl and rebuildData, must use ToString of the same integer value to find this
			// parent again.
			mBuildData.data[buildData.buildingIndex.ToString()] = buildParent;
		}
		//임시임시 부활
		{
			// Revive is a single copy at tile (27, 34). It follows the town hall pattern, and in
			// addition its admin flag is checked for the hero-stay list.
			buildParent = new BuildingParent();
			buildData = new BuildingData();
			buildData.buildIndex = 0;
			buildData.buildingIndex = ConstantData.BUILD_REVIVE_IDX;
			buildData.buildingLevel = 1;
			buildData.buildingRote = 1f;
			buildData.buildingDelete = true;
			buildData.isoX = 27;
			buildData.isoY = 34;
			buildParent.indexCount = 1;
			buildParent.value[buildData.buildIndex.ToString()] = buildData;
			mBuildData.data[buildData.buildingIndex.ToString()] = buildParent;
			// Only revive is checked against inBuildingFlag at this point; the other starting
			// buildings are not added to mInBuildingData here.
			if(DataManager.getInstance().mAdminBuildData[(int)buildData.buildingIndex].inBuildingFlag == 1){
				// This is the only entry initBuild places in mInBuildingData. Until rebuildData
				// runs, the revive type is therefore the only one whose BuildCtrl can get a flag
				// from the list loop in BuildingObserve.
				mInBuildingData.Add(buildData);
			}
		}
		//교환소
		{
			// The exchange is one copy at tile (20, 34) with buildingRote -1 and buildingDelete
			// true. Its count is set directly to 1 like the town hall, and it is not checked for
			// the hero-stay list.
			buildParent = new BuildingParent();
			buildData = new BuildingData();
			buildData.buildIndex = 0;
			buildData.buildingIndex = ConstantData.BUILD_EXCHANGE_IDX;
			buildData.buildingLevel = 1;
			buildData.buildingRote = -1;
			buildData.buildingDelete = true;
			buildData.isoX = 20;
			buildData.isoY = 34;
			buildParent.indexCount = 1;
			buildParent.value[buildData.buildIndex.ToString()] = buildData;
			mBuildData.data[buildData.buildingIndex.ToString()] = buildParent;
		}
		//퀘스트게시판
		{
			buildParent = new BuildingParent();
			buildData = new BuildingData();
			buildData.buildIndex = 0;
			// Quest board, placed by literal index 42 and, unlike the hall and rubble, with
			// buildingDelete false.
			buildData.buildingIndex = 42;
			buildData.buildingLevel = 1;
			buildData.buildingRote = 1f;
			buildData.buildingDelete = false;
			buildData.isoX = 23;
			buildData.isoY = 34;
			buildParent.indexCount = 1;
			buildParent.value[buildData.buildIndex.ToString()] = buildData;
			mBuildData.data[buildData.buildingIndex.ToString()] = buildParent;
		}
		//잔해
		{
			// The first rubble type holds two copies, at tiles (31, 41) and (18, 33), under keys
			// "0" and "1".
			buildParent = new BuildingParent();
			buildData = new BuildingData();
			buildData.buildIndex = 0;
			buildData.buildingIndex = ConstantData.BUILD_REMOVE_1_IDX;
			buildData.buildingLevel = 1;
			buildData.buildingRote = -1;
			buildData.buildingDelete = true;
			buildData.isoX = 31;
			buildData.isoY = 41;
			// A new parent starts at 0, so after this increment the count is 1, matching the
			// single entry stored under key "0".
			buildParent.indexCount++;
			buildParent.value[buildData.buildIndex.ToString()] = buildData;
			mBuildData.data[buildData.buildingIndex.ToString()] = buildParent;
			//잔해2
			buildData = new BuildingData();
			// The second copy's build index is the literal 1. The key must differ from "0", or the
			// indexer would overwrite the first copy while indexCount still rose to 2.
			buildData.buildIndex = 1;
			buildData.buildingIndex = ConstantData.BUILD_REMOVE_1_IDX;
			buildData.buildingLevel = 1;
			buildData.buildingRote = 1f;
			buildData.buildingDelete = true;
			buildData.isoX = 18;
			buildData.isoY = 33;
			// Later copies of one type are added through the stored parent, and each increments
			// indexCount, so after the second copy the count is 2.
			mBuildData.data[buildData.buildingIndex.ToString()].indexCount++;
			mBuildData.data[buildData.buildingIndex.ToString()].value[buildData.buildIndex.ToString()] = buildData;
		}
		{
			// The second rubble type holds five copies with the literal keys 0 to 4, so after the
			// four increments through the stored parent its indexCount ends at 5.
			buildParent = new BuildingParent();
			buildData = new BuildingData();
			buildData.buildIndex = 0;
			buildData.buildingIndex = ConstantData.BUILD_REMOVE_2_IDX;
			buildData.buildingLevel = 1;
			buildData.buildingRote = 1f;
			buildData.buildingDelete = true;
			buildData.isoX = 31;
			buildData.isoY = 36;
			buildParent.indexCount++;
			buildParent.value[buildData.buildIndex.ToString()] = buildData;
			mBuildData.data[buildData.buildingIndex.ToString()] = buildParent;
			//잔해2
			buildData = new BuildingData();
			// Each later copy in this block repeats the same steps with the next literal key.
			// Skipping a key number would leave a gap while indexCount still counted the copy.
			buildData.buildIndex = 1;
			buildData.buildingIndex = ConstantData.BUILD_REMOVE_2_IDX;
			buildData.buildingLevel = 1;
			buildData.buildingRote = 1f;
			buildData.buildingDelete = true;
			buildData.isoX = 22;
			buildData.isoY = 41;
			mBuildData.data[buildData.buildingIndex.ToString()].indexCount++;
			mBuildData.data[buildData.buildingIndex.ToString()].value[buildData.buildIndex.ToString()] = buildData;
			//잔해3
			buildData = new BuildingData();
			buildData.buildIndex = 2;
			buildData.buildingIndex = ConstantData.BUILD_REMOVE_2_IDX;
			buildData.buildingLevel = 1;
			buildData.buildingRote = 1f;
			buildData.buildingDelete = true;
			buildData.isoX = 25;
			buildData.isoY = 31;
			mBuildData.data[buildData.buildingIndex.ToString()].indexCount++;
			mBuildData.data[buildData.buildingIndex.ToString()].value[buildData.buildIndex.ToString()] = buildData;
			//잔해4
			buildData = new BuildingData();
			buildData.buildIndex = 3;
			buildData.buildingIndex = ConstantData.BUILD_REMOVE_2_IDX;
			buildData.buildingLevel = 1;
			buildData.buildingRote = 1f;
			buildData.buildingDelete = true;
			buildData.isoX = 18;
			buildData.isoY = 34;
			mBuildData.data[buildData.buildingIndex.ToString()].indexCount++;
			mBuildData.data[buildData.buildingIndex.ToString()].value[buildData.buildIndex.ToString()] = buildData;
			//잔해5
			buildData = new BuildingData();
			buildData.buildIndex = 4;
			buildData.buildingIndex = ConstantData.BUILD_REMOVE_2_IDX;
			buildData.buildingLevel = 1;
			buildData.buildingRote = 1f;
			buildData.buildingDelete = true;
			buildData.isoX = 21;
			buildData.isoY = 27;
			mBuildData.data[buildData.buildingIndex.ToString()].indexCount++;
			mBuildData.data[buildData.buildingIndex.ToString()].value[buildData.buildIndex.ToString()] = buildData;
		}
		{
			// The third rubble type holds three copies, keys 0 to 2, so its indexCount ends at 3.
			// Only the third copy, at (22, 30), uses buildingRote -1.
			buildParent = new BuildingParent();
			buildData = new BuildingData();
			buildData.buildIndex = 0;
			buildData.buildingIndex = ConstantData.BUILD_REMOVE_3_IDX;
			buildData.buildingLevel = 1;
			buildData.buildingRote = 1f;
			buildData.buildingDelete = true;
			buildData.isoX = 24;
			buildData.isoY = 42;
			buildParent.indexCount++;
			buildParent.value[buildData.buildIndex.ToString()] = buildData;
			mBuildData.data[buildData.buildingIndex.ToString()] = buildParent;
			//잔해2
			buildData = new BuildingData();
			buildData.buildIndex = 1;
			buildData.buildingIndex = ConstantData.BUILD_REMOVE_3_IDX;
			buildData.buildingLevel = 1;
			buildData.buildingRote = 1f;
			buildData.buildingDelete = true;
			buildData.isoX = 26;
			buildData.isoY = 42;
			mBuildData.data[buildData.buildingIndex.ToString()].indexCount++;
			mBuildData.data[buildData.buildingIndex.ToString()].value[buildData.buildIndex.ToString()] = buildData;
			//잔해3
			buildData = new BuildingData();
			buildData.buildIndex = 2;
			buildData.buildingIndex = ConstantData.BUILD_REMOVE_3_IDX;
			buildData.buildingLevel = 1;
			buildData.buildingRote = -1;
			buildData.buildingDelete = true;
			buildData.isoX = 22;
			buildData.isoY = 30;
			mBuildData.data[buildData.buildingIndex.ToString()].indexCount++;
			mBuildData.data[buildData.buildingIndex.ToString()].value[buildData.buildIndex.ToString()] = buildData;
		}
		{
			// The fourth rubble type has a single copy at (17, 41) with buildingRote -1, so the
			// one increment on the fresh parent leaves indexCount at 1.
			buildParent = new BuildingParent();
			buildData = new BuildingData();
			buildData.buildIndex = 0;
			buildData.buildingIndex = ConstantData.BUILD_REMOVE_4_IDX;
			buildData.buildingLevel = 1;
			buildData.buildingRote = -1;
			buildData.buildingDelete = true;
			buildData.isoX = 17;
			buildData.isoY = 41;
			buildParent.indexCount++;
			buildParent.value[buildData.buildIndex.ToString()] = buildData;
			mBuildData.data[buildData.buildingIndex.ToString()] = buildParent;
		}
		{
			// The fifth rubble type holds six copies, keys 0 to 5, and ends with indexCount 6. Its
			// last two copies, at (20, 37) and (21, 37), use buildingRote -1.
			buildParent = new BuildingParent();
			buildData = new BuildingData();
			buildData.buildIndex = 0;
			buildData.buildingIndex = ConstantData.BUILD_REMOVE_5_IDX;
			buildData.buildingLevel = 1;
			buildData.buildingRote = 1f;
			buildData.buildingDelete = true;
			buildData.isoX = 28;
			buildData.isoY = 41;
			buildParent.indexCount++;
			buildParent.value[buildData.buildIndex.ToString()] = buildData;
			mBuildData.data[buildData.buildingIndex.ToString()] = buildParent;
			//잔해2
			buildData = new BuildingData();
			buildData.buildIndex = 1;
			buildData.buildingIndex = ConstantData.BUILD_REMOVE_5_IDX;
			buildData.buildingLevel = 1;
			buildData.buildingRote = 1f;
			buildData.buildingDelete = true;
			buildData.isoX = 25;
			buildData.isoY = 30;
			mBuildData.data[buildData.buildingIndex.ToString()].indexCount++;
			mBuildData.data[buildData.buildingIndex.ToString()].value[buildData.buildIndex.ToString()] = buildData;
			//잔해3
			buildData = new BuildingData();
			buildData.buildIndex = 2;
			buildData.buildingIndex = ConstantData.BUILD_REMOVE_5_IDX;
			buildData.buildingLevel = 1;
			buildData.buildingRote = 1f;
			buildData.buildingDelete = true;
			buildData.isoX = 22;
			buildData.isoY = 28;
			mBuildData.data[buildData.buildingIndex.ToString()].indexCount++;
			mBuildData.data[buildData.buildingIndex.ToString()].value[buildData.buildIndex.ToString()] = buildData;
			//잔해4
			buildData = new BuildingData();
			buildData.buildIndex = 3;
			buildData.buildingIndex = ConstantData.BUILD_REMOVE_5_IDX;
			buildData.buildingLevel = 1;
			buildData.buildingRote = 1f;
			buildData.buildingDelete = true;
			buildData.isoX = 30;
			buildData.isoY = 31;
			mBuildData.data[buildData.buildingIndex.ToString()].indexCount++;
			mBuildData.data[buildData.buildingIndex.ToString()].value[buildData.buildIndex.ToString()] = buildData;
			//잔해5
			buildData = new BuildingData();
			buildData.buildIndex = 4;
			buildData.buildingIndex = ConstantData.BUILD_REMOVE_5_IDX;
			buildData.buildingLevel = 1;
			buildData.buildingRote = -1;
			buildData.buildingDelete = true;
			buildData.isoX = 20;
			buildData.isoY = 37;
			mBuildData.data[buildData.buildingIndex.ToString()].indexCount++;
			mBuildData.data[buildData.buildingIndex.ToString()].value[buildData.buildIndex.ToString()] = buildData;
			//잔해6
			buildData = new BuildingData();
			buildData.buildIndex = 5;
			buildData.buildingIndex = ConstantData.BUILD_REMOVE_5_IDX;
			buildData.buildingLevel = 1;
			buildData.buildingRote = -1;
			buildData.buildingDelete = true;
			buildData.isoX = 21;
			buildData.isoY = 37;
			mBuildData.data[buildData.buildingIndex.ToString()].indexCount++;
			mBuildData.data[buildData.buildingIndex.ToString()].value[buildData.buildIndex.ToString()] = buildData;
		}
		{
			// The sixth rubble type is the largest block: twenty copies under keys "0" to "19", so
			// indexCount ends at 20 after one increment on the new parent and nineteen through the
			// stored one.
			buildParent = new BuildingParent();
			buildData = new BuildingData();
			buildData.buildIndex = 0;
			buildData.buildingIndex = ConstantData.BUILD_REMOVE_6_IDX;
			buildData.buildingLevel = 1;
			buildData.buildingRote = 1f;
			buildData.buildingDelete = true;
			buildData.isoX = 32;
			buildData.isoY = 37;
			buildParent.indexCount++;
			buildParent.value[buildData.buildIndex.ToString()] = buildData;
			mBuildData.data[buildData.buildingIndex.ToString()] = buildParent;
			//잔해2
			buildData = new BuildingData();
			buildData.buildIndex = 1;
			buildData.buildingIndex = ConstantData.BUILD_REMOVE_6_IDX;
			buildData.buildingLevel = 1;
			buildData.buildingRote = 1f;
			buildData.buildingDelete = true;
			buildData.isoX = 32;
			buildData.isoY = 36;
			mBuildData.data[buildData.buildingIndex.ToString()].indexCount++;
			mBuildData.data[buildData.buildingIndex.ToString()].value[buildData.buildIndex.ToString()] = buildData;
			//잔해3
			buildData = new BuildingData();
			buildData.buildIndex = 2;
			buildData.buildingIndex = ConstantData.BUILD_REMOVE_6_IDX;
			buildData.buildingLevel = 1;
			buildData.buildingRote = 1f;
			buildData.buildingDelete = true;
			buildData.isoX = 31;
			buildData.isoY = 28;
			mBuildData.data[buildData.buildingIndex.ToString()].indexCount++;
			mBuildData.data[buildData.buildingIndex.ToString()].value[buildData.buildIndex.ToString()] = buildData;
			//잔해4
			buildData = new BuildingData();
			buildData.buildIndex = 3;
			buildData.buildingIndex = ConstantData.BUILD_REMOVE_6_IDX;
			buildData.buildingLevel = 1;
			buildData.buildingRote = 1f;
			buildData.buildingDelete = true;
			buildData.isoX = 30;
			buildData.isoY = 28;
			mBuildData.data[buildData.buildingIndex.ToString()].indexCount++;
			mBuildData.data[buildData.buildingIndex.ToString()].value[buildData.buildIndex.ToString()] = buildData;
			//잔해5
			buildData = new BuildingData();
			buildData.buildIndex = 4;
			buildData.buildingIndex = ConstantData.BUILD_REMOVE_6_IDX;
			buildData.buildingLevel = 1;
			buildData.buildingRote = 1f;
			buildData.buildingDelete = true;
			buildData.isoX = 31;
			buildData.isoY = 27;
			mBuildData.data[buildData.buildingIndex.ToString()].indexCount++;
			mBuildData.data[buildData.buildingIndex.ToString()].value[buildData.buildIndex.ToString()] = buildData;
			//잔해6
			buildData = new BuildingData();
			buildData.buildIndex = 5;
			buildData.buildingIndex = ConstantData.BUILD_REMOVE_6_IDX;
			buildData.buildingLevel = 1;
			buildData.buildingRote = 1f;
			buildData.buildingDelete = true;
			buildData.isoX = 18;
			buildData.isoY = 30;
			mBuildData.data[buildData.buildingIndex.ToString()].indexCount++;
			mBuildData.data[buildData.buildingIndex.ToString()].value[buildData.buildIndex.ToString()] = buildData;
			//잔해7
			buildData = new BuildingData();
			// Copies 6 to 9 fill the two-by-two patch x 16 to 17, y 30 to 31, next to copy 5 at
			// (18, 30).
			buildData.buildIndex = 6;
			buildData.buildingIndex = ConstantData.BUILD_REMOVE_6_IDX;
			buildData.buildingLevel = 1;
			buildData.buildingRote = 1f;
			buildData.buildingDelete = true;
			buildData.isoX = 17;
			buildData.isoY = 30;
			mBuildData.data[buildData.buildingIndex.ToString()].indexCount++;
			mBuildData.data[buildData.buildingIndex.ToString()].value[buildData.buildIndex.ToString()] = buildData;
			//잔해8
			buildData = new BuildingData();
			buildData.buildIndex = 7;
			buildData.buildingIndex = ConstantData.BUILD_REMOVE_6_IDX;
			buildData.buildingLevel = 1;
			buildData.buildingRote = 1f;
			buildData.buildingDelete = true;
			buildData.isoX = 17;
			buildData.isoY = 31;
			mBuildData.data[buildData.buildingIndex.ToString()].indexCount++;
			mBuildData.data[buildData.buildingIndex.ToString()].value[buildData.buildIndex.ToString()] = buildData;
			//잔해9
			buildData = new BuildingData();
			buildData.buildIndex = 8;
			buildData.buildingIndex = ConstantData.BUILD_REMOVE_6_IDX;
			buildData.buildingLevel = 1;
			buildData.buildingRote = 1f;
			buildData.buildingDelete = true;
			buildData.isoX = 16;
			buildData.isoY = 30;
			mBuildData.data[buildData.buildingIndex.ToString()].indexCount++;
			mBuildData.data[buildData.buildingIndex.ToString()].value[buildData.buildIndex.ToString()] = buildData;
			//잔해10
			buildData = new BuildingData();
			buildData.buildIndex = 9;
			buildData.buildingIndex = ConstantData.BUILD_REMOVE_6_IDX;
			buildData.buildingLevel = 1;
			buildData.buildingRote = 1f;
			buildData.buildingDelete = true;
			buildData.isoX = 16;
			buildData.isoY = 31;
			mBuildData.data[buildData.buildingIndex.ToString()].indexCount++;
			mBuildData.data[buildData.buildingIndex.ToString()].value[buildData.buildIndex.ToString()] = buildData;
			//잔해11
			buildData = new BuildingData();
			// Copies 10 to 19 fill rows 37, 38 and 39 between x 25 and 28, and no two of them
			// share a tile.
			buildData.buildIndex = 10;
			buildData.buildingIndex = ConstantData.BUILD_REMOVE_6_IDX;
			buildData.buildingLevel = 1;
			buildData.buildingRote = 1f;
			buildData.buildingDelete = true;
			buildData.isoX = 26;
			buildData.isoY = 39;
			mBuildData.data[buildData.buildingIndex.ToString()].indexCount++;
			mBuildData.data[buildData.buildingIndex.ToString()].value[buildData.buildIndex.ToString()] = buildData;
			//잔해12
			buildData = new BuildingData();
			buildData.buildIndex = 11;
			buildData.buildingIndex = ConstantData.BUILD_REMOVE_6_IDX;
			buildData.buildingLevel = 1;
			buildData.buildingRote = 1f;
			buildData.buildingDelete = true;
			buildData.isoX = 27;
			buildData.isoY = 39;
			mBuildData.data[buildData.buildingIndex.ToString()].indexCount++;
			mBuildData.data[buildData.buildingIndex.ToString()].value[buildData.buildIndex.ToString()] = buildData;
			//잔해13
			buildData = new BuildingData();
			buildData.buildIndex = 12;
			buildData.buildingIndex = ConstantData.BUILD_REMOVE_6_IDX;
			buildData.buildingLevel = 1;
			buildData.buildingRote = 1f;
			buildData.buildingDelete = true;
			buildData.isoX = 28;
			buildData.isoY = 39;
			mBuildData.data[buildData.buildingIndex.ToString()].indexCount++;
			mBuildData.data[buildData.buildingIndex.ToString()].value[buildData.buildIndex.ToString()] = buildData;
			//잔해14
			buildData = new BuildingData();
			buildData.buildIndex = 13;
			buildData.buildingIndex = ConstantData.BUILD_REMOVE_6_IDX;
			buildData.buildingLevel = 1;
			buildData.buildingRote = 1f;
			buildData.buildingDelete = true;
			buildData.isoX = 25;
			buildData.isoY = 38;
			mBuildData.data[buildData.buildingIndex.ToString()].indexCount++;
			mBuildData.data[buildData.buildingIndex.ToString()].value[buildData.buildIndex.ToString()] = buildData;
			//잔해15
			buildData = new BuildingData();
			buildData.buildIndex = 14;
			buildData.buildingIndex = ConstantData.BUILD_REMOVE_6_IDX;
			buildData.buildingLevel = 1;
			buildData.buildingRote = 1f;
			buildData.buildingDelete = true;
			buildData.isoX = 26;
			buildData.isoY = 38;
			mBuildData.data[buildData.buildingIndex.ToString()].indexCount++;
			mBuildData.data[buildData.buildingIndex.ToString()].value[buildData.buildIndex.ToString()] = buildData;
			//잔해16
			buildData = new BuildingData();
			buildData.buildIndex = 15;
			buildData.buildingIndex = ConstantData.BUILD_REMOVE_6_IDX;
			buildData.buildingLevel = 1;
			buildData.buildingRote = 1f;
			buildData.buildingDelete = true;
			buildData.isoX = 27;
			buildData.isoY = 38;
			mBuildData.data[buildData.buildingIndex.ToString()].indexCount++;
			mBuildData.data[buildData.buildingIndex.ToString()].value[buildData.buildIndex.ToString()] = buildData;
			//잔해17
			buildData = new BuildingData();
			buildData.buildIndex = 16;
			buildData.buildingIndex = ConstantData.BUILD_REMOVE_6_IDX;
			buildData.buildingLevel = 1;
			buildData.buildingRote = 1f;
			buildData.buildingDelete = true;
			buildData.isoX = 25;
			buildData.isoY = 37;
			mBuildData.data[buildData.buildingIndex.ToString()].indexCount++;
			mBuildData.data[buildData.buildingIndex.ToString()].value[buildData.buildIndex.ToString()] = buildData;
			//잔해18
			buildData = new BuildingData();
			buildData.buildIndex = 17;
			buildData.buildingIndex = ConstantData.BUILD_REMOVE_6_IDX;
			buildData.buildingLevel = 1;
			buildData.buildingRote = 1f;
			buildData.buildingDelete = true;
			buildData.isoX = 26;
			buildData.isoY = 37;
			mBuildData.data[buildData.buildingIndex.ToString()].indexCount++;
			mBuildData.data[buildData.buildingIndex.ToString()].value[buildData.buildIndex.ToString()] = buildData;
			//잔해19
			buildData = new BuildingData();
			buildData.buildIndex = 18;
			buildData.buildingIndex = ConstantData.BUILD_REMOVE_6_IDX;
			buildData.buildingLevel = 1;
			buildData.buildingRote = 1f;
			buildData.buildingDelete = true;
			buildData.isoX = 27;
			buildData.isoY = 37;
			mBuildData.data[buildData.buildingIndex.ToString()].indexCount++;
			mBuildData.data[buildData.buildingIndex.ToString()].value[buildData.buildIndex.ToString()] = buildData;
			//잔해20
			buildData = new BuildingData();
			buildData.buildIndex = 19;
			buildData.buildingIndex = ConstantData.BUILD_REMOVE_6_IDX;
			buildData.buildingLevel = 1;
			buildData.buildingRote = 1f;
			buildData.buildingDelete = true;
			buildData.isoX = 28;
			buildData.isoY = 37;
			mBuildData.data[buildData.buildingIndex.ToString()].indexCount++;
			mBuildData.data[buildData.buildingIndex.ToString()].value[buildData.buildIndex.ToString()] = buildData;
		}
		{
			// The seventh rubble type holds four copies, keys 0 to 3, ending with indexCount 4.
			// Its first two copies use buildingRote -1 and the last two use 1.
			buildParent = new BuildingParent();
			buildData = new BuildingData();
			buildData.buildIndex = 0;
			buildData.buildingIndex = ConstantData.BUILD_REMOVE_7_IDX;
			buildData.buildingLevel = 1;
			buildData.buildingRote = -1;
			buildData.buildingDelete = true;
			buildData.isoX = 32;
			buildData.isoY = 42;
			buildParent.indexCount++;
			buildParent.value[buildData.buildIndex.ToString()] = buildData;
			mBuildData.data[buildData.buildingIndex.ToString()] = buildParent;
			//잔해2
			buildData = new BuildingData();
			buildData.buildIndex = 1;
			buildData.buildingIndex = ConstantData.BUILD_REMOVE_7_IDX;
			buildData.buildingLevel = 1;
			buildData.buildingRote = -1;
			buildData.buildingDelete = true;
			buildData.isoX = 17;
			buildData.isoY = 43;
			mBuildData.data[buildData.buildingIndex.ToString()].indexCount++;
			mBuildData.data[buildData.buildingIndex.ToString()].value[buildData.buildIndex.ToString()] = buildData;
			//잔해3
			buildData = new BuildingData();
			buildData.buildIndex = 2;
			buildData.buildingIndex = ConstantData.BUILD_REMOVE_7_IDX;
			buildData.buildingLevel = 1;
			buildData.buildingRote = 1f;
			buildData.buildingDelete = true;
			buildData.isoX = 16;
			buildData.isoY = 37;
			mBuildData.data[buildData.buildingIndex.ToString()].indexCount++;
			mBuildData.data[buildData.buildingIndex.ToString()].value[buildData.buildIndex.ToString()] = buildData;
			//잔해4
			buildData = new BuildingData();
			buildData.buildIndex = 3;
			buildData.buildingIndex = ConstantData.BUILD_REMOVE_7_IDX;
			buildData.buildingLevel = 1;
			buildData.buildingRote = 1f;
			buildData.buildingDelete = true;
			buildData.isoX = 27;
			buildData.isoY = 31;
			mBuildData.data[buildData.buildingIndex.ToString()].indexCount++;
			mBuildData.data[buildData.buildingIndex.ToString()].value[buildData.buildIndex.ToString()] = buildData;
		}
		{
			// The eighth rubble type holds three copies, keys 0 to 2, at (31, 32), (17, 38) and
			// (18, 28), so indexCount ends at 3.
			buildParent = new BuildingParent();
			buildData = new BuildingData();
			buildData.buildIndex = 0;
			buildData.buildingIndex = ConstantData.BUILD_REMOVE_8_IDX;
			buildData.buildingLevel = 1;
			buildData.buildingRote = 1f;
			buildData.buildingDelete = true;
			buildData.isoX = 31;
			buildData.isoY = 32;
			buildParent.indexCount++;
			buildParent.value[buildData.buildIndex.ToString()] = buildData;
			mBuildData.data[buildData.buildingIndex.ToString()] = buildParent;
			//잔해2
			buildData = new BuildingData();
			buildData.buildIndex = 1;
			buildData.buildingIndex = ConstantData.BUILD_REMOVE_8_IDX;
			buildData.buildingLevel = 1;
			buildData.buildingRote = 1f;
			buildData.buildingDelete = true;
			buildData.isoX = 17;
			buildData.isoY = 38;
			mBuildData.data[buildData.buildingIndex.ToString()].indexCount++;
			mBuildData.data[buildData.buildingIndex.ToString()].value[buildData.buildIndex.ToString()] = buildData;
			//잔해3
			buildData = new BuildingData();
			buildData.buildIndex = 2;
			buildData.buildingIndex = ConstantData.BUILD_REMOVE_8_IDX;
			buildData.buildingLevel = 1;
			buildData.buildingRote = 1f;
			buildData.buildingDelete = true;
			buildData.isoX = 18;
			buildData.isoY = 28;
			mBuildData.data[buildData.buildingIndex.ToString()].indexCount++;
			mBuildData.data[buildData.buildingIndex.ToString()].value[buildData.buildIndex.ToString()] = buildData;
		}
		{
			// The ninth rubble type holds three copies, keys 0 to 2, at (28, 38), (27, 28) and
			// (19, 43), giving indexCount 3.
			buildParent = new BuildingParent();
			buildData = new BuildingData();
			buildData.buildIndex = 0;
			buildData.buildingIndex = ConstantData.BUILD_REMOVE_9_IDX;
			buildData.buildingLevel = 1;
			buildData.buildingRote = 1f;
			buildData.buildingDelete = true;
			buildData.isoX = 28;
			buildData.isoY = 38;
			buildParent.indexCount++;
			buildParent.value[buildData.buildIndex.ToString()] = buildData;
			mBuildData.data[buildData.buildingIndex.ToString()] = buildParent;
			//잔해2
			buildData = new BuildingData();
			buildData.buildIndex = 1;
			buildData.buildingIndex = ConstantData.BUILD_REMOVE_9_IDX;
			buildData.buildingLevel = 1;
			buildData.buildingRote = 1f;
			buildData.buildingDelete = true;
			buildData.isoX = 27;
			buildData.isoY = 28;
			mBuildData.data[buildData.buildingIndex.ToString()].indexCount++;
			mBuildData.data[buildData.buildingIndex.ToString()].value[buildData.buildIndex.ToString()] = buildData;
			//잔해3
			buildData = new BuildingData();
			buildData.buildIndex = 2;
			buildData.buildingIndex = ConstantData.BUILD_REMOVE_9_IDX;
			buildData.buildingLevel = 1;
			buildData.buildingRote = 1f;
			buildData.buildingDelete = true;
			buildData.isoX = 19;
			buildData.isoY = 43;
			mBuildData.data[buildData.buildingIndex.ToString()].indexCount++;
			mBuildData.data[buildData.buildingIndex.ToString()].value[buildData.buildIndex.ToString()] = buildData;
		}
		{
			// The tenth rubble type is a single copy at (28, 29). Its indexCount ends at 1, and no
			// later copies are added through the stored parent.
			buildParent = new BuildingParent();
			buildData = new BuildingData();
			buildData.buildIndex = 0;
			buildData.buildingIndex = ConstantData.BUILD_REMOVE_10_IDX;
			buildData.buildingLevel = 1;
			buildData.buildingRote = 1f;
			buildData.buildingDelete = true;
			buildData.isoX = 28;
			buildData.isoY = 29;
			buildParent.indexCount++;
			buildParent.value[buildData.buildIndex.ToString()] = buildData;
			mBuildData.data[buildData.buildingIndex.ToString()] = buildParent;
		}
		//길
		{
			// Roads use totCount as the next free build index: each road takes the current
			// totCount as its key and then increments it, so keys run 0, 1, 2 and on.
			buildParent = new BuildingParent();
			// totCount is set to 0 explicitly before its first increment, so the first road's
			// literal build index 0 matches the counter's starting value.
			buildParent.totCount = 0;
			buildData = new BuildingData();
			buildData.buildIndex = 0;
			buildData.buildingIndex = ConstantData.BUILD_ROAD_IDX;
			buildData.buildingLevel = 1;
			buildData.buildingRote = 1;
			// Roads and the quest board are the only starting entries with buildingDelete false.
			// Every road also uses buildingRote 1 as an integer.
			buildData.buildingDelete = false;
			buildData.isoX = 16;
			buildData.isoY = 36;
			// Both counters are bumped on the local parent before it is stored, so the road parent
			// starts out with indexCount 1 and totCount 1.
			buildParent.indexCount++;
			buildParent.totCount++;
			buildParent.value[buildData.buildIndex.ToString()] = buildData;
			mBuildData.data[buildData.buildingIndex.ToString()] = buildParent;
			//길
			buildData = new BuildingData();
			// Reads totCount before the increment below; swapping these steps would shift every
			// key by one.
			buildData.buildIndex = mBuildData.data[buildData.buildingIndex.ToString()].totCount;
			buildData.buildingIndex = ConstantData.BUILD_ROAD_IDX;
			buildData.buildingLevel = 1;
			buildData.buildingRote = 1;
			buildData.buildingDelete = false;
			buildData.isoX = 17;
			buildData.isoY = 36;
			// Every later road raises indexCount and totCount by one each through the stored
			// parent, so the two counters stay equal until the extra totCount step further down.
			mBuildData.data[buildData.buildingIndex.ToString()].indexCount++;
			mBuildData.data[buildData.buildingIndex.ToString()].totCount++;
			mBuildData.data[buildData.buildingIndex.ToString()].value[buildData.buildIndex.ToString()] = buildData;
			//길
			buildData = new BuildingData();
			buildData.buildIndex = mBuildData.data[buildData.buildingIndex.ToString()].totCount;
			buildData.buildingIndex = ConstantData.BUILD_ROAD_IDX;
			buildData.buildingLevel = 1;
			buildData.buildingRote = 1;
			buildData.buildingDelete = false;
			buildData.isoX = 18;
			buildData.isoY = 36;
			mBuildData.data[buildData.buildingIndex.ToString()].indexCount++;
			mBuildData.data[buildData.buildingIndex.ToString()].totCount++;
			mBuildData.data[buildData.buildingIndex.ToString()].value[buildData.buildIndex.ToString()] = buildData;
			//길
			buildData = new BuildingData();
			buildData.buildIndex = mBuildData.data[buildData.buildingIndex.ToString()].totCount;
			buildData.buildingIndex = ConstantData.BUILD_ROAD_IDX;
			buildData.buildingLevel = 1;
			buildData.buildingRote = 1;
			buildData.buildingDelete = false;
			buildData.isoX = 19;
			buildData.isoY = 36;
			mBuildData.data[buildData.buildingIndex.ToString()].indexCount++;
			mBuildData.data[buildData.buildingIndex.ToString()].totCount++;
			mBuildData.data[buildData.buildingIndex.ToString()].value[buildData.buildIndex.ToString()] = buildData;
			//길
			buildData = new BuildingData();
			// The first run of roads lies along row 36 and starts at x 16. Each road here moves
			// one tile east of the previous one.
			buildData.buildIndex = mBuildData.data[buildData.buildingIndex.ToString()].totCount;
			buildData.buildingIndex = ConstantData.BUILD_ROAD_IDX;
			buildData.buildingLevel = 1;
			buildData.buildingRote = 1;
			buildData.buildingDelete = false;
			buildData.isoX = 20;
			buildData.isoY = 36;
			mBuildData.data[buildData.buildingIndex.ToString()].indexCount++;
			mBuildData.data[buildData.buildingIndex.ToString()].totCount++;
			mBuildData.data[buildData.buildingIndex.ToString()].value[buildData.buildIndex.ToString()] = buildData;
			//길
			buildData = new BuildingData();
			buildData.buildIndex = mBuildData.data[buildData.buildingIndex.ToString()].totCount;
			buildData.buildingIndex = ConstantData.BUILD_ROAD_IDX;
			buildData.buildingLevel = 1;
			buildData.buildingRote = 1;
			buildData.buildingDelete = false;
			buildData.isoX = 21;
			buildData.isoY = 36;
			mBuildData.data[buildData.buildingIndex.ToString()].indexCount++;
			mBuildData.data[buildData.buildingIndex.ToString()].totCount++;
			mBuildData.data[buildData.buildingIndex.ToString()].value[buildData.buildIndex.ToString()] = buildData;
			//길
			buildData = new BuildingData();
			buildData.buildIndex = mBuildData.data[buildData.buildingIndex.ToString()].totCount;
			buildData.buildingIndex = ConstantData.BUILD_ROAD_IDX;
			buildData.buildingLevel = 1;
			buildData.buildingRote = 1;
			buildData.buildingDelete = false;
			buildData.isoX = 22;
			buildData.isoY = 36;
			mBuildData.data[buildData.buildingIndex.ToString()].indexCount++;
			mBuildData.data[buildData.buildingIndex.ToString()].totCount++;
			mBuildData.data[buildData.buildingIndex.ToString()].value[buildData.buildIndex.ToString()] = buildData;
			//길
			buildData = new BuildingData();
			buildData.buildIndex = mBuildData.data[buildData.buildingIndex.ToString()].totCount;
			buildData.buildingIndex = ConstantData.BUILD_ROAD_IDX;
			buildData.buildingLevel = 1;
			buildData.buildingRote = 1;
			buildData.buildingDelete = false;
			buildData.isoX = 23;
			buildData.isoY = 36;
			mBuildData.data[buildData.buildingIndex.ToString()].indexCount++;
			mBuildData.data[buildData.buildingIndex.ToString()].totCount++;
			mBuildData.data[buildData.buildingIndex.ToString()].value[buildData.buildIndex.ToString()] = buildData;
			//길
			buildData = new BuildingData();
			buildData.buildIndex = mBuildData.data[buildData.buildingIndex.ToString()].totCount;
			buildData.buildingIndex = ConstantData.BUILD_ROAD_IDX;
			buildData.buildingLevel = 1;
			buildData.buildingRote = 1;
			buildData.buildingDelete = false;
			buildData.isoX = 24;
			buildData.isoY = 36;
			mBuildData.data[buildData.buildingIndex.ToString()].indexCount++;
			mBuildData.data[buildData.buildingIndex.ToString()].totCount++;
			mBuildData.data[buildData.buildingIndex.ToString()].value[buildData.buildIndex.ToString()] = buildData;
			//길
			buildData = new BuildingData();
			buildData.buildIndex = mBuildData.data[buildData.buildingIndex.ToString()].totCount;
			buildData.buildingIndex = ConstantData.BUILD_ROAD_IDX;
			buildData.buildingLevel = 1;
			buildData.buildingRote = 1;
			buildData.buildingDelete = false;
			buildData.isoX = 25;
			buildData.isoY = 36;
			mBuildData.data[buildData.buildingIndex.ToString()].indexCount++;
			mBuildData.data[buildData.buildingIndex.ToString()].totCount++;
			mBuildData.data[buildData.buildingIndex.ToString()].value[buildData.buildIndex.ToString()] = buildData;
			//길
			buildData = new BuildingData();
			buildData.buildIndex = mBuildData.data[buildData.buildingIndex.ToString()].totCount;
			buildData.buildingIndex = ConstantData.BUILD_ROAD_IDX;
			buildData.buildingLevel = 1;
			buildData.buildingRote = 1;
			buildData.buildingDelete = false;
			buildData.isoX = 26;
			buildData.isoY = 36;
			mBuildData.data[buildData.buildingIndex.ToString()].indexCount++;
			mBuildData.data[buildData.buildingIndex.ToString()].totCount++;
			mBuildData.data[buildData.buildingIndex.ToString()].value[buildData.buildIndex.ToString()] = buildData;
			//길
			buildData = new BuildingData();
			buildData.buildIndex = mBuildData.data[buildData.buildingIndex.ToString()].totCount;
			buildData.buildingIndex = ConstantData.BUILD_ROAD_IDX;
			buildData.buildingLevel = 1;
			buildData.buildingRote = 1;
			buildData.buildingDelete = false;
			buildData.isoX = 27;
			buildData.isoY = 36;
			mBuildData.data[buildData.buildingIndex.ToString()].indexCount++;
			mBuildData.data[buildData.buildingIndex.ToString()].totCount++;
			mBuildData.data[buildData.buildingIndex.ToString()].value[buildData.buildIndex.ToString()] = buildData;
			//길
			buildData = new BuildingData();
			buildData.buildIndex = mBuildData.data[buildData.buildingIndex.ToString()].totCount;
			buildData.buildingIndex = ConstantData.BUILD_ROAD_IDX;
			buildData.buildingLevel = 1;
			buildData.buildingRote = 1;
			buildData.buildingDelete = false;
			buildData.isoX = 28;
			buildData.isoY = 36;
			mBuildData.data[buildData.buildingIndex.ToString()].indexCount++;
			mBuildData.data[buildData.buildingIndex.ToString()].totCount++;
			mBuildData.data[buildData.buildingIndex.ToString()].value[buildData.buildIndex.ToString()] = buildData;
			//길
			buildData = new BuildingData();
			buildData.buildIndex = mBuildData.data[buildData.buildingIndex.ToString()].totCount;
			buildData.buildingIndex = ConstantData.BUILD_ROAD_IDX;
			buildData.buildingLevel = 1;
			buildData.buildingRote = 1;
			buildData.buildingDelete = false;
			buildData.isoX = 29;
			buildData.isoY = 36;
			mBuildData.data[buildData.buildingIndex.ToString()].indexCount++;
			mBuildData.data[buildData.buildingIndex.ToString()].totCount++;
			mBuildData.data[buildData.buildingIndex.ToString()].value[buildData.buildIndex.ToString()] = buildData;
			//길
			buildData = new BuildingData();
			// After row 36 reaches x 29, the path turns down column 29 to rows 37 and 38 and then
			// runs along row 38 to x 32.
			buildData.buildIndex = mBuildData.data[buildData.buildingIndex.ToString()].totCount;
			buildData.buildingIndex = ConstantData.BUILD_ROAD_IDX;
			buildData.buildingLevel = 1;
			buildData.buildingRote = 1;
			buildData.buildingDelete = false;
			buildData.isoX = 29;
			buildData.isoY = 37;
			mBuildData.data[buildData.buildingIndex.ToString()].indexCount++;
			mBuildData.data[buildData.buildingIndex.ToString()].totCount++;
			mBuildData.data[buildData.buildingIndex.ToString()].value[buildData.buildIndex.ToString()] = buildData;
			//길
			buildData = new BuildingData();
			buildData.buildIndex = mBuildData.data[buildData.buildingIndex.ToString()].totCount;
			buildData.buildingIndex = ConstantData.BUILD_ROAD_IDX;
			buildData.buildingLevel = 1;
			buildData.buildingRote = 1;
			buildData.buildingDelete = false;
			buildData.isoX = 29;
			buildData.isoY = 38;
			mBuildData.data[buildData.buildingIndex.ToString()].indexCount++;
			mBuildData.data[buildData.buildingIndex.ToString()].totCount++;
			mBuildData.data[buildData.buildingIndex.ToString()].value[buildData.buildIndex.ToString()] = buildData;
			//길
			buildData = new BuildingData();
			buildData.buildIndex = mBuildData.data[buildData.buildingIndex.ToString()].totCount;
			buildData.buildingIndex = ConstantData.BUILD_ROAD_IDX;
			buildData.buildingLevel = 1;
			buildData.buildingRote = 1;
			buildData.buildingDelete = false;
			buildData.isoX = 30;
			buildData.isoY = 38;
			mBuildData.data[buildData.buildingIndex.ToString()].indexCount++;
			mBuildData.data[buildData.buildingIndex.ToString()].totCount++;
			mBuildData.data[buildData.buildingIndex.ToString()].value[buildData.buildIndex.ToString()] = buildData;
			//길
			buildData = new BuildingData();
			buildData.buildIndex = mBuildData.data[buildData.buildingIndex.ToString()].totCount;
			buildData.buildingIndex = ConstantData.BUILD_ROAD_IDX;
			buildData.buildingLevel = 1;
			buildData.buildingRote = 1;
			buildData.buildingDelete = false;
			buildData.isoX = 31;
			buildData.isoY = 38;
			mBuildData.data[buildData.buildingIndex.ToString()].indexCount++;
			mBuildData.data[buildData.buildingIndex.ToString()].totCount++;
			mBuildData.data[buildData.buildingIndex.ToString()].value[buildData.buildIndex.ToString()] = buildData;
			//길
			buildData = new BuildingData();
			buildData.buildIndex = mBuildData.data[buildData.buildingIndex.ToString()].totCount;
			buildData.buildingIndex = ConstantData.BUILD_ROAD_IDX;
			buildData.buildingLevel = 1;
			buildData.buildingRote = 1;
			buildData.buildingDelete = false;
			buildData.isoX = 32;
			buildData.isoY = 38;
			mBuildData.data[buildData.buildingIndex.ToString()].indexCount++;
			mBuildData.data[buildData.buildingIndex.ToString()].totCount++;
			mBuildData.data[buildData.buildingIndex.ToString()].value[buildData.buildIndex.ToString()] = buildData;
			// buildParent is the same object stored under the road key, so this extra increment
			// moves totCount from 19 to 20. The next road gets key 20, key 19 is never used, and
			// from here totCount is one above indexCount.
			buildParent.totCount++;
			//길
			buildData = new BuildingData();
			// After the extra counter step, a second path starts at (22, 35), goes up column 22 to
			// row 33, and then runs along row 33 to x 26.
			buildData.buildIndex = mBuildData.data[buildData.buildingIndex.ToString()].totCount;
			buildData.buildingIndex = ConstantData.BUILD_ROAD_IDX;
			buildData.buildingLevel = 1;
			buildData.buildingRote = 1;
			buildData.buildingDelete = false;
			buildData.isoX = 22;
			buildData.isoY = 35;
			mBuildData.data[buildData.buildingIndex.ToString()].indexCount++;
			mBuildData.data[buildData.buildingIndex.ToString()].totCount++;
			mBuildData.data[buildData.buildingIndex.ToString()].value[buildData.buildIndex.ToString()] = buildData;
			//길
			buildData = new BuildingData();
			buildData.buildIndex = mBuildData.data[buildData.buildingIndex.ToString()].totCount;
			buildData.buildingIndex = ConstantData.BUILD_ROAD_IDX;
			buildData.buildingLevel = 1;
			buildData.buildingRote = 1;
			buildData.buildingDelete = false;
			buildData.isoX = 22;
			buildData.isoY = 34;
			mBuildData.data[buildData.buildingIndex.ToString()].indexCount++;
			mBuildData.data[buildData.buildingIndex.ToString()].totCount++;
			mBuildData.data[buildData.buildingIndex.ToString()].value[buildData.buildIndex.ToString()] = buildData;
			//길
			buildData = new BuildingData();
			buildData.buildIndex = mBuildData.data[buildData.buildingIndex.ToString()].totCount;
			buildData.buildingIndex = ConstantData.BUILD_ROAD_IDX;
			buildData.buildingLevel = 1;
			buildData.buildingRote = 1;
			buildData.buildingDelete = false;
			buildData.isoX = 22;
			buildData.isoY = 33;
			mBuildData.data[buildData.buildingIndex.ToString()].indexCount++;
			mBuildData.data[buildData.buildingIndex.ToString()].totCount++;
			mBuildData.data[buildData.buildingIndex.ToString()].value[buildData.buildIndex.ToString()] = buildData;
			//길
			buildData = new BuildingData();
			buildData.buildIndex = mBuildData.data[buildData.buildingIndex.ToString()].totCount;
			buildData.buildingIndex = ConstantData.BUILD_ROAD_IDX;
			buildData.buildingLevel = 1;
			buildData.buildingRote = 1;
			buildData.buildingDelete = false;
			buildData.isoX = 23;
			buildData.isoY = 33;
			mBuildData.data[buildData.buildingIndex.ToString()].indexCount++;
			mBuildData.data[buildData.buildingIndex.ToString()].totCount++;
			mBuildData.data[buildData.buildingIndex.ToString()].value[buildData.buildIndex.ToString()] = buildData;
			//길
			buildData = new BuildingData();
			buildData.buildIndex = mBuildData.data[buildData.buildingIndex.ToString()].totCount;
			buildData.buildingIndex = ConstantData.BUILD_ROAD_IDX;
			buildData.buildingLevel = 1;
			buildData.buildingRote = 1;
			buildData.buildingDelete = false;
			buildData.isoX = 24;
			buildData.isoY = 33;
			mBuildData.data[buildData.buildingIndex.ToString()].indexCount++;
			mBuildData.data[buildData.buildingIndex.ToString()].totCount++;
			mBuildData.data[buildData.buildingIndex.ToString()].value[buildData.buildIndex.ToString()] = buildData;
			//길
			buildData = new BuildingData();
			buildData.buildIndex = mBuildData.data[buildData.buildingIndex.ToString()].totCount;
			buildData.buildingIndex = ConstantData.BUILD_ROAD_IDX;
			buildData.buildingLevel = 1;
			buildData.buildingRote = 1;
			buildData.buildingDelete = false;
			buildData.isoX = 25;
			buildData.isoY = 33;
			mBuildData.data[buildData.buildingIndex.ToString()].indexCount++;
			mBuildData.data[buildData.buildingIndex.ToString()].totCount++;
			mBuildData.data[buildData.buildingIndex.ToString()].value[buildData.buildIndex.ToString()] = buildData;
			//길
			buildData = new BuildingData();
			buildData.buildIndex = mBuildData.data[buildData.buildingIndex.ToString()].totCount;
			buildData.buildingIndex = ConstantData.BUILD_ROAD_IDX;
			buildData.buildingLevel = 1;
			buildData.buildingRote = 1;
			buildData.buildingDelete = false;
			buildData.isoX = 26;
			buildData.isoY = 33;
			mBuildData.data[buildData.buildingIndex.ToString()].indexCount++;
			mBuildData.data[buildData.buildingIndex.ToString()].totCount++;
			mBuildData.data[buildData.buildingIndex.ToString()].value[buildData.buildIndex.ToString()] = buildData;
			//길
			buildData = new BuildingData();
			// From (26, 32) the road runs along column 26 down to row 27, one tile per entry.
			buildData.buildIndex = mBuildData.data[buildData.buildingIndex.ToString()].totCount;
			buildData.buildingIndex = ConstantData.BUILD_ROAD_IDX;
			buildData.buildingLevel = 1;
			buildData.buildingRote = 1;
			buildData.buildingDelete = false;
			buildData.isoX = 26;
			buildData.isoY = 32;
			mBuildData.data[buildData.buildingIndex.ToString()].indexCount++;
			mBuildData.data[buildData.buildingIndex.ToString()].totCount++;
			mBuildData.data[buildData.buildingIndex.ToString()].value[buildData.buildIndex.ToString()] = buildData;
			//길
			buildData = new BuildingData();
			buildData.buildIndex = mBuildData.data[buildData.buildingIndex.ToString()].totCount;
			buildData.buildingIndex = ConstantData.BUILD_ROAD_IDX;
			buildData.buildingLevel = 1;
			buildData.buildingRote = 1;
			buildData.buildingDelete = false;
			buildData.isoX = 26;
			buildData.isoY = 31;
			mBuildData.data[buildData.buildingIndex.ToString()].indexCount++;
			mBuildData.data[buildData.buildingIndex.ToString()].totCount++;
			mBuildData.data[buildData.buildingIndex.ToString()].value[buildData.buildIndex.ToString()] = buildData;
			//길
			buildData = new BuildingData();
			buildData.buildIndex = mBuildData.data[buildData.buildingIndex.ToString()].totCount;
			buildData.buildingIndex = ConstantData.BUILD_ROAD_IDX;
			buildData.buildingLevel = 1;
			buildData.buildingRote = 1;
			buildData.buildingDelete = false;
			buildData.isoX = 26;
			buildData.isoY = 30;
			mBuildData.data[buildData.buildingIndex.ToString()].indexCount++;
			mBuildData.data[buildData.buildingIndex.ToString()].totCount++;
			mBuildData.data[buildData.buildingIndex.ToString()].value[buildData.buildIndex.ToString()] = buildData;
			//길
			buildData = new BuildingData();
			buildData.buildIndex = mBuildData.data[buildData.buildingIndex.ToString()].totCount;
			buildData.buildingIndex = ConstantData.BUILD_ROAD_IDX;
			buildData.buildingLevel = 1;
			buildData.buildingRote = 1;
			buildData.buildingDelete = false;
			buildData.isoX = 26;
			buildData.isoY = 29;
			mBuildData.data[buildData.buildingIndex.ToString()].indexCount++;
			mBuildData.data[buildData.buildingIndex.ToString()].totCount++;
			mBuildData.data[buildData.buildingIndex.ToString()].value[buildData.buildIndex.ToString()] = buildData;
			//길
			buildData = new BuildingData();
			buildData.buildIndex = mBuildData.data[buildData.buildingIndex.ToString()].totCount;
			buildData.buildingIndex = ConstantData.BUILD_ROAD_IDX;
			buildData.buildingLevel = 1;
			buildData.buildingRote = 1;
			buildData.buildingDelete = false;
			buildData.isoX = 26;
			buildData.isoY = 28;
			mBuildData.data[buildData.buildingIndex.ToString()].indexCount++;
			mBuildData.data[buildData.buildingIndex.ToString()].totCount++;
			mBuildData.data[buildData.buildingIndex.ToString()].value[buildData.buildIndex.ToString()] = buildData;
			//길
			buildData = new BuildingData();
			buildData.buildIndex = mBuildData.data[buildData.buildingIndex.ToString()].totCount;
			buildData.buildingIndex = ConstantData.BUILD_ROAD_IDX;
			buildData.buildingLevel = 1;
			buildData.buildingRote = 1;
			buildData.buildingDelete = false;
			buildData.isoX = 26;
			buildData.isoY = 27;
			mBuildData.data[buildData.buildingIndex.ToString()].indexCount++;
			mBuildData.data[buildData.buildingIndex.ToString()].totCount++;
			mBuildData.data[buildData.buildingIndex.ToString()].value[buildData.buildIndex.ToString()] = buildData;
			//길
			buildData = new BuildingData();
			// The last two roads go back to column 26 at rows 34 and 35, joining the row-33 line
			// to the row-36 line.
			buildData.buildIndex = mBuildData.data[buildData.buildingIndex.ToString()].totCount;
			buildData.buildingIndex = ConstantData.BUILD_ROAD_IDX;
			buildData.buildingLevel = 1;
			buildData.buildingRote = 1;
			buildData.buildingDelete = false;
			buildData.isoX = 26;
			buildData.isoY = 34;
			mBuildData.data[buildData.buildingIndex.ToString()].indexCount++;
			mBuildData.data[buildData.buildingIndex.ToString()].totCount++;
			mBuildData.data[buildData.buildingIndex.ToString()].value[buildData.buildIndex.ToString()] = buildData;
			//길
			buildData = new BuildingData();
			buildData.buildIndex = mBuildData.data[buildData.buildingIndex.ToString()].totCount;
			buildData.buildingIndex = ConstantData.BUILD_ROAD_IDX;
			buildData.buildingLevel = 1;
			buildData.buildingRote = 1;
			buildData.buildingDelete = false;
			buildData.isoX = 26;
			buildData.isoY = 35;
			mBuildData.data[buildData.buildingIndex.ToString()].indexCount++;
			mBuildData.data[buildData.buildingIndex.ToString()].totCount++;
			// After this last road the parent holds 34 entries: indexCount is 34, and totCount is
			// 35 because of the single extra step.
			mBuildData.data[buildData.buildingIndex.ToString()].value[buildData.buildIndex.ToString()] = buildData;
		}
	}

	/// <summary>
	/// Runs one pass over every hero to end finished building stays, replay waiting animations, and
	/// then refresh the in-use flag on each building that holds heroes. Per-hero work comes first
	/// so the flags reflect the states after any hero has been sent out in this pass.
	/// </summary>
	public void BuildingObserve(){

		// Collects the type index of each hero whose state is in the inside range. A type appears
		// once per hero inside it, which does no harm because the list is only tested for
		// membership below.
		List<int> mBuildIndex = new List<int>();
		// Becomes true when any hero is in the revive-in-progress state. After the loop it decides
		// the revive building's using flag.
		bool mHunterRest = false;
		// Every hero in the shared hero map is visited once per call. Stat changes below go
		// through mHunterData.data[index] and are not written to kvp.Value.
		foreach(KeyValuePair<string, HunterData> kvp in GameManager.getInstance().mHunterData.data){
				// The hero's own index string is used for the controller, status and hero data
				// lookups in this pass. The wait animation call further down uses the dictionary
				// key instead.
				string index = kvp.Value.index.ToString();
				// A hero whose state is in 1301..1328 but whose building index is -1 is marked as
				// inside yet belongs to no building, so it is sent out through the town hall slot
				// 0.
				if((int)kvp.Value.inBuildingIndex == -1 && (int)kvp.Value.state > 1300 && (int)kvp.Value.state <= 1328){
					// OutBuilding receives build index 0 and the town hall type, so such a hero
					// leaves as if it were inside the first town hall copy.
					GameManager.getInstance().mHunterCtrl[index].OutBuilding(0, ConstantData.BUILD_TOWNHALL_IDX);
				}else if((int)kvp.Value.inBuildingIndex == ConstantData.BUILD_RAID_IDX){
					if((int)GameManager.getInstance().mRaidData.mFsmState == ConstantUnitData.RAID_FSM_NOTHING){
						// The raid roster is keyed by the same string hero index, and the key is
						// checked first so a hero already dropped from it is skipped quietly.
						if(GameManager.getInstance().mRaidData.hunter.ContainsKey(index)){
							GameManager.getInstance().mRaidData.hunter.Remove(index);
						}
						// nowTire is set to 0 before the hero is sent out, so every hero leaving
						// the raid through this path has that value at zero.
						GameManager.getInstance().mHunterData.data[index].nowTire = 0;
						// The raid exit passes the hero's stored build index and type, while the
						// orphan case above passes slot 0 of the town hall.
						GameManager.getInstance().mHunterCtrl[index].OutBuilding((int)kvp.Value.inBuildIndex, (int)kvp.Value.inBuildingIndex);
					}
				}else{
					// Heroes with a type index of 0 or less skip the timed branch, so a stored
					// value of -1 outside the inside states gets no change here.
					if((int)kvp.Value.inBuildingIndex > 0){
						// A stay ends when its stored end time is at or before the user's running
						// total of seconds, so an end time equal to the current second counts as
						// finished.
						if((float)kvp.Value.inBuildingResultTime <= GameManager.getInstance().mUserData.timeData.totalSecond){
							// Each branch below matches one type, or a pair of types that share a
							// rule. A finished stay in any type not listed, other than 888, gets
							// no stat change and the hero is not sent out by this method.
							if((int)kvp.Value.inBuildingIndex == ConstantData.BUILD_REVIVE_IDX){
								// Revive sets health to a fraction of max health instead of adding
								// to it. For example, max 200 and a value of 0.5 give 100, and a
								// value above 1 is capped at 200.
								int buffValue = (int) ( GameManager.getInstance().mStatusData[index].CalcHp * GameManager.getInstance().mHunterData.data[index].inBuildingValue);
								// The int cast truncates the product before the cap check. For
								// example, max health 200 with a value of 0.333 gives 66.6, which
								// becomes 66.
								if(buffValue > GameManager.getInstance().mStatusData[index].CalcHp){
									GameManager.getInstance().mHunterData.data[index].nowHp = GameManager.getInstance().mStatusData[index].CalcHp;
								}else{
									GameManager.getInstance().mHunterData.data[index].nowHp = buffValue;
								}
								// The new health is stored before OutBuilding is called, so the
								// controller already sees it when the hero leaves. Every other
								// timed branch follows the same order.
								GameManager.getInstance().mHunterCtrl[index].OutBuilding((int)kvp.Value.inBuildIndex, (int)kvp.Value.inBuildingIndex);
								// Each kind of stay adds to its own achievement id (10 revive, 9
								// clinic, 6 food, 7 mood, 8 inn, 12 training), so these ids must
								// stay paired with their buildings.
								GameManager.getInstance().PlusAchieveData(10);
							}else if((int)kvp.Value.inBuildingIndex == ConstantData.BUILD_CLINIC_IDX){
								// Clinic adds a flat amount to current health, capped at max. For
								// example, 150 current plus 80 with max 200 gives 200.
								int buffValue = GameManager.getInstance().mHunterData.data[index].nowHp + (int)GameManager.getInstance().mHunterData.data[index].inBuildingValue;
								if(buffValue > GameManager.getInstance().mStatusData[index].CalcHp){
									GameManager.getInstance().mHunterData.data[index].nowHp = GameManager.getInstance().mStatusData[index].CalcHp;
								}else{
									GameManager.getInstance().mHunterData.data[index].nowHp = buffValue;
								}
								GameManager.getInstance().mHunterCtrl[index].OutBuilding((int)kvp.Value.inBuildIndex, (int)kvp.Value.inBuildingIndex);
								GameManager.getInstance().PlusAchieveData(9);
							}else if((int)kvp.Value.inBuildingIndex == ConstantData.BUILD_HOTDOG_IDX || (int)kvp.Value.inBuildingIndex == ConstantData.BUILD_RESTAURANT_IDX){
								// Hot dog stand and restaurant share one rule, which adds the
								// value to current hunger and caps it at the hero's hunger
								// maximum.
								int buffValue = (int) (GameManager.getInstance().mHunterData.data[index].nowHungry + GameManager.getInstance().mHunterData.data[index].inBuildingValue);
								if(buffValue > GameManager.getInstance().mHunterData.data[index].hungry){
									GameManager.getInstance().mHunterData.data[index].nowHungry = GameManager.getInstance().mHunterData.data[index].hungry;
								}else{
									GameManager.getInstance().mHunterData.data[index].nowHungry = buffValue;
								}
								GameManager.getInstance().mHunterCtrl[index].OutBuilding((int)kvp.Value.inBuildIndex, (int)kvp.Value.inBuildingIndex);
								GameManager.getInstance().PlusAchieveData(6);
							}else if((int)kvp.Value.inBuildingIndex == ConstantData.BUILD_ICECREAM_IDX || (int)kvp.Value.inBuildingIndex == ConstantData.BUILD_BAR_IDX){
								// Ice cream shop and bar share one rule, which adds the value to
								// current mood and caps it at the mood maximum.
								int buffValue = (int) (GameManager.getInstance().mHunterData.data[index].nowFeel + GameManager.getInstance().mHunterData.data[index].inBuildingValue);
								if(buffValue > GameManager.getInstance().mHunterData.data[index].feel){
									GameManager.getInstance().mHunterData.data[index].nowFeel = GameManager.getInstance().mHunterData.data[index].feel;
								}else{
									GameManager.getInstance().mHunterData.data[index].nowFeel = buffValue;
								}
								GameManager.getInstance().mHunterCtrl[index].OutBuilding((int)kvp.Value.inBuildIndex, (int)kvp.Value.inBuildingIndex);
								GameManager.getInstance().PlusAchieveData(7);
							}else if((int)kvp.Value.inBuildingIndex == ConstantData.BUILD_INN_IDX){
								// The inn adds the value to current rest and caps it at the rest
								// maximum.
								int buffValue = (int) (GameManager.getInstance().mHunterData.data[index].nowTire + GameManager.getInstance().mHunterData.data[index].inBuildingValue);
								if(buffValue > GameManager.getInstance().mHunterData.data[index].tire){
									GameManager.getInstance().mHunterData.data[index].nowTire = GameManager.getInstance().mHunterData.data[index].tire;
								}else{
									GameManager.getInstance().mHunterData.data[index].nowTire = buffValue;
								}
								GameManager.getInstance().mHunterCtrl[index].OutBuilding((int)kvp.Value.inBuildIndex, (int)kvp.Value.inBuildingIndex);
								GameManager.getInstance().PlusAchieveData(8);
							}else if((int)kvp.Value.inBuildingIndex == ConstantData.BUILD_TRANNING_IDX){//경험치 획득
								// Training experience is handed to the hero controller rather than
								// added here, and it is applied before the hero is sent out.
								GameManager.getInstance().mHunterCtrl[index].PlusExpTranning(kvp.Value.inBuildingValue);
								GameManager.getInstance().mHunterCtrl[index].OutBuilding((int)kvp.Value.inBuildIndex, (int)kvp.Value.inBuildingIndex);
								GameManager.getInstance().PlusAchieveData(12);
							}else{
								// For this index the hero is not sent out here; only ReviveComp
								// runs.
								if((int)kvp.Value.inBuildingIndex == 888){
									// This branch does not change the hero's building index
									// itself, so the same condition is true again on the next pass
									// unless ReviveComp changes it.
									GameManager.getInstance().mHunterCtrl[index].ReviveComp();
								}

							}
						}
					}
				}
				// A state of 1400 plus the target building index means the hero is waiting outside
				// that building, and the wait animation is replayed on every pass.
				if((int)kvp.Value.state == ((int)kvp.Value.targetBuildingIndex + 1400)){
					// This call looks up the controller by the dictionary key, while the calls
					// above use the hero's own index string. It relies on both naming the same
					// controller.
					GameManager.getInstance().mHunterCtrl[kvp.Key].WaitBuildingPlay((int)kvp.Value.targetBuildIndex, (int)kvp.Value.targetBuildingIndex);
				}

				// States 1301..1328 count as inside a building, and that hero's building index is
				// collected to light up the building below; state 23 marks a hero at rest and
				// drives the revive building flag.
				if((int)kvp.Value.state > 1300 && (int)kvp.Value.state <= 1328){
					// The inside test is repeated after the per-hero work. A hero sent out earlier
					// in this pass is only excluded if OutBuilding has already changed its state.
					mBuildIndex.Add((int)kvp.Value.inBuildingIndex);
				}else if((int)kvp.Value.state == ConstantUnitData.UNIT_FSM_REVIVE_ING){
					mHunterRest = true;
				}
		}
		// Flag updates are wrapped so that a missing controller or a null reference only logs and
		// does not stop the observer loop.
		try{

		// If this call throws, for example on an unassigned controller, control jumps to the catch
		// below. The building flags in the list loop are then not updated in this pass.
		if(mHunterRest){
			mReviveBuildingCtrl.setUsingBuilding(true);
		}else{
			mReviveBuildingCtrl.setUsingBuilding(false);
		}

		// Only buildings whose admin data has inBuildingFlag set to 1 are in this list, so other
		// types never get a using flag.
		if(getInstance().mInBuildingData != null){
			// The loop variable named kvp is a BuildingData entry from the hero-stay list, not a
			// key-value pair.
			foreach(BuildingData kvp in getInstance().mInBuildingData){
				bool useBuilding = false;
				// A building is in use when any collected index matches its type index; all copies
				// of one type share one flag because the controllers are keyed by type.
				foreach(int building in mBuildIndex){
					// The scan continues after a match without breaking, which does not change the
					// result. Its cost grows with the number of listed buildings times the number
					// of heroes inside.
					if((int)kvp.buildingIndex == building){
						useBuilding = true;
					}
				}
				// Only buildings of admin type 0 are registered in mBuildCtrl, so the key may be
				// missing and is checked before use.
				if(GameManager.getInstance().mBuildCtrl.ContainsKey(kvp.buildingIndex.ToString()))
				{
					// The flag is written as true or false on every pass, so a building whose
					// heroes have all left is switched off on the next call.
					if(useBuilding){
						GameManager.getInstance().mBuildCtrl[kvp.buildingIndex.ToString()].setUsingBuilding(true);
					}else{
						GameManager.getInstance().mBuildCtrl[kvp.buildingIndex.ToString()].setUsingBuilding(false);
					}
				}
			}
		}
		}catch(Exception ee){
			// The exception text is appended to the log message and the exception goes no further,
			// so the next call to BuildingObserve runs normally.
			SeldenixLog.Log("건물안 활동 에러 : "+ee.ToString());
		}
	}
	//생산일때 건물 깜빡
	public void BuildingReProduct(int buildIndex, int buildingIndex){
		// A state of 1500 plus the building index marks a hero waiting on production; only heroes
		// aimed at this exact copy, both build index and type, play the product wait.
		foreach(KeyValuePair<string, HunterData> kvp in GameManager.getInstance().mHunterData.data){
				// For example, with buildingIndex 5 the state to match is 1505. Heroes waiting on
				// any other type fail this test at once.
				if((int)kvp.Value.state == (buildingIndex + 1500)){
					if((int)kvp.Value.targetBuildIndex == buildIndex && (int)kvp.Value.targetBuildingIndex == buildingIndex ){
						// The controller is looked up by the hero map's key, as with the wait
						// animation in BuildingObserve.
						GameManager.getInstance().mHunterCtrl[kvp.Key].WaitProductPlay(buildIndex, buildingIndex);
					}
				}
		}
	}
	//건물 외부로..
	public void BuildingNowOut(int buildIndex, int buildingIndex){
		// Sends out every hero inside any copy of this building type, matched by type only, and
		// makes heroes waiting on production there drop their speech and pattern.
		foreach(KeyValuePair<string, HunterData> kvp in GameManager.getInstance().mHunterData.data){
				// Every matching hero is passed this call's buildIndex, not its own inBuildIndex,
				// even when it is inside a different copy of the same type.
				if((int)kvp.Value.inBuildingIndex == buildingIndex){
					GameManager.getInstance().mHunterCtrl[kvp.Value.index.ToString()].OutBuilding(buildIndex, buildingIndex);
				}else if((int)kvp.Value.state == (buildingIndex + 1500)){
					// The hero's speech is hidden before its pattern is exited, and neither call
					// sends it out of any building.
					GameManager.getInstance().mHunterCtrl[kvp.Value.index.ToString()].SpeakTextHide();
					GameManager.getInstance().mHunterCtrl[kvp.Value.index.ToString()].PatternExit();
				}
		}
	}

	//건물을 짓자!
	public void BuildAction(int index){
		// Each call makes a new object from mNewObj under the build group.
		GameObject obj = Instantiate(mNewObj) as GameObject;
		obj.name = "Building";
		// SetParent with one argument keeps the object's world position while it moves under the
		// build group.
		obj.transform.SetParent(mBuildGroup.transform);
		// Any earlier controller under this type key is dropped first, so the new object becomes
		// the one that gets using flags; Add would throw on a duplicate key.
		if(GameManager.getInstance().mBuildCtrl.ContainsKey(index.ToString()))
		{
			// Removal happens whatever the admin type is. For a type other than 0, the key is left
			// with no controller after this call.
			GameManager.getInstance().mBuildCtrl.Remove(index.ToString());
		}


		// Admin data is indexed directly by the type index, so index must be a valid position in
		// mAdminBuildData or the call fails before startBuild.
		if(DataManager.getInstance().mAdminBuildData[index].type == 0 )
		{	
			// The controller is registered before startBuild, so it is already in mBuildCtrl when
			// building begins.
			GameManager.getInstance().mBuildCtrl.Add(index.ToString(), obj.GetComponent<BuildCtrl>());
		}

		obj.GetComponent<BuildCtrl>().startBuild(index);
	}

	//길짓자!
	public void BuildAction(int index, int isoX, int isoY){
		// Road and free placement: the position is set before startBuild, and the object is never
		// registered in mBuildCtrl.
		GameObject obj = Instantiate(mNewObj) as GameObject;
		obj.name = "Building";
		obj.transform.SetParent(mBuildGroup.transform);
		obj.GetComponent<BuildCtrl>().setPosition(isoX, isoY);
		// Unlike the one-argument overload, this one neither removes nor adds an mBuildCtrl entry,
		// so using flags are unaffected by roads placed here.
		obj.GetComponent<BuildCtrl>().startBuild(index);
	}

	//저장데이터에 따른 건물 재배치
	public void rebuildData(){
		// Rebuilds one object for every saved entry of every type, so the saved data must already
		// be loaded into mBuildData before this call.
		foreach(KeyValuePair<string, BuildingParent> building in mBuildData.data){
			// The outer loop runs over types and the inner loop over stored copies. For example,
			// the sixth rubble type from initBuild yields twenty objects.
			foreach(KeyValuePair<string, BuildingData> build in building.Value.value){
				// The object is created before the list check, so every stored copy gets a scene
				// object whether or not heroes can stay in it.
				rebuildObj(build.Value);
				// The list is recreated when null so that rebuilding works even if Awake or
				// initBuild has not set it.
				if(getInstance().mInBuildingData == null){
					getInstance().mInBuildingData = new List<BuildingData>();
				}
				// The contains check stops an entry from being added twice when rebuild runs more
				// than once on the same data.
				if(!getInstance().mInBuildingData.Contains(build.Value)){
					// Admin data is looked up by each entry's type index, so every type stored in
					// mBuildData must have a valid admin entry or the rebuild stops at that entry.
					if(DataManager.getInstance().mAdminBuildData[(int)build.Value.buildingIndex].inBuildingFlag == 1){
						getInstance().mInBuildingData.Add(build.Value);
					}
				}
			}
		}
	}
	//건물
	private void rebuildObj(BuildingData data){
		// Each stored entry gets its own object under the build group, named "Building" like the
		// ones made by BuildAction.
		GameObject obj = Instantiate(mNewObj) as GameObject;
		obj.name = "Building";
		obj.transform.SetParent(mBuildGroup.transform);
		
		// Unlike BuildAction, this keeps the first registered controller for a type, so with
		// several copies of a type the first one rebuilt receives the using flags.
		if(!GameManager.getInstance().mBuildCtrl.ContainsKey(data.buildingIndex.ToString()))
		{
			// Only admin type 0 is registered. Copies of other types are built but can never
			// receive a using flag through mBuildCtrl.
			if(DataManager.getInstance().mAdminBuildData[(int)data.buildingIndex].type == 0 )
			{	
				// Registration comes before reBuild, matching the order in BuildAction.
				GameManager.getInstance().mBuildCtrl.Add(data.buildingIndex.ToString(), obj.GetComponent<BuildCtrl>());
			}
		}
		// reBuild receives the stored BuildingData entry itself, with no copy made here.
		obj.GetComponent<BuildCtrl>().reBuild(data);
	}

	public void BuildingPop(int buildIndex, int buildingIndex){
		// Both indexes are forwarded unchanged to the popup held by GameManager, and no check is
		// made on them here.
		GameManager.getInstance().mBuildingPop.PopupShow(buildIndex, buildingIndex);
	}

	/// <summary>
	/// Maps a building type index to its display name; any index not listed falls back to the stone
	/// name.
	/// </summary>
	public string getBuildingName(int nBuildingIdx){

		// The checks run in order and the first matching constant wins, so if two constants ever
		// shared a value the earlier name would be returned.
		if(nBuildingIdx == ConstantData.BUILD_ROAD_IDX) return ConstantData.BUILD_ROAD_NAME;
		if(nBuildingIdx == ConstantData.BUILD_TOWNHALL_IDX) return ConstantData.BUILD_TOWNHALL_NAME;
		if(nBuildingIdx == ConstantData.BUILD_REVIVE_IDX) return ConstantData.BUILD_REVIVE_NAME;
		if(nBuildingIdx == ConstantData.BUILD_EXCHANGE_IDX) return ConstantData.BUILD_EXCHANGE_NAME;
		if(nBuildingIdx == ConstantData.BUILD_REQUEST_IDX) return ConstantData.BUILD_REQUEST_NAME;
		if(nBuildingIdx == ConstantData.BUILD_ICECREAM_IDX) return ConstantData.BUILD_ICECREAM_NAME;
		if(nBuildingIdx == ConstantData.BUILD_HOTDOG_IDX) return ConstantData.BUILD_HOTDOG_NAME;
		if(nBuildingIdx == ConstantData.BUILD_WEAPONSHOP_IDX) return ConstantData.BUILD_WEAPONSHOP_NAME;
		if(nBuildingIdx == ConstantData.BUILD_ARMORSHOP_IDX) return ConstantData.BUILD_ARMORSHOP_NAME;
		if(nBuildingIdx == ConstantData.BUILD_INN_IDX) return ConstantData.BUILD_INN_NAME;
		if(nBuildingIdx == ConstantData.BUILD_SMITHY_IDX) return ConstantData.BUILD_SMITHY_NAME;
		if(nBuildingIdx == ConstantData.BUILD_POTIONSHOP_IDX) return ConstantData.BUILD_POTIONSHOP_NAME;
		if(nBuildingIdx == ConstantData.BUILD_CLINIC_IDX) return ConstantData.BUILD_CLINIC_NAME;
		if(nBuildingIdx == ConstantData.BUILD_RESTAURANT_IDX) return ConstantData.BUILD_RESTAURANT_NAME;
		if(nBuildingIdx == ConstantData.BUILD_ALCHEMY_IDX) return ConstantData.BUILD_ALCHEMY_NAME;
		if(nBuildingIdx == ConstantData.BUILD_SMELT_IDX) return ConstantData.BUILD_SMELT_NAME;
		if(nBuildingIdx == ConstantData.BUILD_RAID_IDX) return ConstantData.BUILD_RAID_NAME;
		if(nBuildingIdx == ConstantData.BUILD_CONVERT_IDX) return ConstantData.BUILD_CONVERT_NAME;
		if(nBuildingIdx == ConstantData.BUILD_COMPOSE_IDX) return ConstantData.BUILD_COMPOSE_NAME;
		if(nBuildingIdx == ConstantData.BUILD_BAR_IDX) return ConstantData.BUILD_BAR_NAME;
		if(nBuildingIdx == ConstantData.BUILD_ACCESSORY_IDX) return ConstantData.BUILD_ACCESSORY_NAME;
		if(nBuildingIdx == ConstantData.BUILD_PROCESS_IDX) return ConstantData.BUILD_PROCESS_NAME;
		if(nBuildingIdx == ConstantData.BUILD_HOUSE_IDX) return ConstantData.BUILD_HOUSE_NAME;
		if(nBuildingIdx == ConstantData.BUILD_ACADEMY_IDX) return ConstantData.BUILD_ACADEMY_NAME;
		if(nBuildingIdx == ConstantData.BUILD_BANK_IDX) return ConstantData.BUILD_BANK_NAME;
		if(nBuildingIdx == ConstantData.BUILD_LIBRARY_IDX) return ConstantData.BUILD_LIBRARY_NAME;
		if(nBuildingIdx == ConstantData.BUILD_WELL_IDX) return ConstantData.BUILD_TREE_NAME;
		if(nBuildingIdx == ConstantData.BUILD_TRANNING_IDX) return ConstantData.BUILD_TRANNING_NAME;
		// Each of the ten rubble types placed by initBuild maps to its own name constant here.
		if(nBuildingIdx == ConstantData.BUILD_REMOVE_1_IDX) return ConstantData.BUILD_REMOVE_1_NAME;
		if(nBuildingIdx == ConstantData.BUILD_REMOVE_2_IDX) return ConstantData.BUILD_REMOVE_2_NAME;
		if(nBuildingIdx == ConstantData.BUILD_REMOVE_3_IDX) return ConstantData.BUILD_REMOVE_3_NAME;
		if(nBuildingIdx == ConstantData.BUILD_REMOVE_4_IDX) return ConstantData.BUILD_REMOVE_4_NAME;
		if(nBuildingIdx == ConstantData.BUILD_REMOVE_5_IDX) return ConstantData.BUILD_REMOVE_5_NAME;
		if(nBuildingIdx == ConstantData.BUILD_REMOVE_6_IDX) return ConstantData.BUILD_REMOVE_6_NAME;
		if(nBuildingIdx == ConstantData.BUILD_REMOVE_7_IDX) return ConstantData.BUILD_REMOVE_7_NAME;
		if(nBuildingIdx == ConstantData.BUILD_REMOVE_8_IDX) return ConstantData.BUILD_REMOVE_8_NAME;
		if(nBuildingIdx == ConstantData.BUILD_REMOVE_9_IDX) return ConstantData.BUILD_REMOVE_9_NAME;
		if(nBuildingIdx == ConstantData.BUILD_REMOVE_10_IDX) return ConstantData.BUILD_REMOVE_10_NAME;
		return ConstantData.BUILD_STONE_NAME;
	}
}
