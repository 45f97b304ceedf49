/*
 * Controls one building on an isometric tile grid: it places new buildings, moves existing ones by
 * touch, checks the footprint against MapManager.mMapData, and then commits, cancels or removes
 * the building. A new building starts placement through startBuild. An existing one starts through
 * Rebuild/BuildMode or a one-second long press, and OnMouseDrag then moves it with dragBuilding
 * and re-checks it with checkBuildYn. Placement ends in setBuildComp/BuildCompAction,
 * setBuildCancel, cancelSelectMode or setBuildDelete, which update the grid cells through
 * saveMapData and the saved records in BuildManager.mBuildData through saveBuild or deleteBuild.
 * State shared across these calls includes mFirstPosition (where a cancelled move returns to),
 * mNewBuildingFlag and GameManager's build-mode flags. Road tiles also choose a connection sprite
 * from their four neighbours, tell neighbouring roads to do the same, and can extend themselves
 * with a new road.
 */
using UnityEngine;
using UnityEngine.Events;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.SceneManagement;
public class BuildCtrl : MonoBehaviour
{
	/// <summary>
	/// Starts as the empty-building name. Several methods compare it with BUILD_ROAD_NAME to switch
	/// on road-only behaviour: connection sprites, neighbour refresh and auto-extension.
	/// </summary>
	public string mBuildingName = ConstantData.BUILD_EMPTY_NAME;
	public int mBuildingLevel = 1;
	/// <summary>
	/// Saved horizontal scale of mBuilding, 1 or -1 as toggled by setBuildRote. BuildCompAction
	/// copies it from the live scale before saving, and cancels put it back on mBuilding.
	/// </summary>
	public float mBuildingRote = 1;
	/// <summary>
	/// Added into the depth formula used whenever a building settles on the grid. For example, a
	/// 2-wide building at cell (10,4) gets z = POSITION_Z + 0.5 - 10 + 4 - 1.
	/// </summary>
	private float BUILD_POSITION_TEMP = 0.5f;
	public GameObject mBuilding;
	/// <summary>
	/// Footprint overlay. It shows the allowed or blocked sprite during placement and is set to
	/// null when the building settles.
	/// </summary>
	public SpriteRenderer mBuildArea;
	public GameObject UsingBorder;
	/// <summary>
	/// Its offset and size are set per footprint width and building type in startBuildAction and
	/// reBuild.
	/// </summary>
	public CapsuleCollider2D colider;
	public Animator mAnimator;
	public Animator mIconAnimator;
	public SpriteRenderer BuildingSprite;

	/// <summary>
	/// Indexed by footprint width minus one: a 1-wide building uses element 0, and a 3-wide
	/// building uses element 2.
	/// </summary>
	public Sprite[] mAreaOn;
	public Sprite[] mAreaOff;
	/// <summary>
	/// Holds the blocked sprite at [0] and the allowed sprite at [1] for the current width.
	/// checkBuildYn picks one of the two, so the array needs at least two slots.
	/// </summary>
	public Sprite[] mBuildAreaSprite;

	/// <summary>
	/// Instance id within its building kind. As a string, it is the key in
	/// mBuildData.data[kind].value.
	/// </summary>
	public int mBuildIndex;
	/// <summary>
	/// Building kind. It indexes DataManager.mAdminBuildData, and as a string it is the key of
	/// mBuildData.data.
	/// </summary>
	public int mBuildingIndex;
	/// <summary>
	/// Copied from the admin data's type. Type 2 makes a long press open the building's popup
	/// instead of moving it, and gives the building a smaller collider.
	/// </summary>
	public int mBuildingType;
	/// <summary>
	/// Footprint size in cells. From the anchor cell (x,y), the footprint covers x to
	/// x+mBuildAreaX-1 and y down to y-mBuildAreaY+1.
	/// </summary>
	public int mBuildAreaX;
	public int mBuildAreaY;

	/// <summary>
	/// World position recorded when the building is selected or tapped. Cancel and delete move the
	/// building back here and take its grid cell from this value.
	/// </summary>
	Vector3 mFirstPosition;
	/// <summary>
	/// Vertical offset between the transform and the centre of its anchor tile: 0.15 for 2-wide
	/// footprints, otherwise 0. It is added when the building snaps to a tile and subtracted before
	/// converting its position back to a cell.
	/// </summary>
	float mBottomTileY;

	/// <summary>
	/// True while a press may still become a tap or long press. While it is set, drags add to the
	/// scroll velocity instead of moving the building.
	/// </summary>
	bool mTouchState = false;
	/// <summary>
	/// Sum of per-frame touch speeds in pixels per second during one press. Once the sum exceeds
	/// 500, the press is treated as a scroll.
	/// </summary>
	float mScrollVelocity;

	float clickTime;

	/// <summary>
	/// Result of the last footprint check. It gates setBuildComp and the map-cell clearing in
	/// selectBuilding.
	/// </summary>
	bool mBuildYn = true;

	/// <summary>
	/// True from startBuildAction until BuildCompAction commits. While it is set, a cancel destroys
	/// the object and saveBuild creates a new record instead of updating one.
	/// </summary>
	bool mNewBuildingFlag = false;

	bool upCheck = false;

	/// <summary>
	/// -1 means no cell was supplied, so initPosition falls back to the cell under the camera.
	/// </summary>
	int mFirstPositionX = -1;
	int mFirstPositionY = -1;

	/// <summary>
	/// Pending long-press coroutine. Keeping it non-null while waiting stops a second press from
	/// starting another. It is cleared when it fires, on release, by a fast scroll or by a
	/// multi-finger touch.
	/// </summary>
	Coroutine routine;

	/// <summary>
	/// Marks this building as the one being placed. GameManager.mBuildMode is the global flag; the
	/// touch handlers check both.
	/// </summary>
	bool buildMode = false;

	/// <summary>
	/// Shows the in-use border and runs the icon animator together. The activeSelf checks make a
	/// repeated call with the same value do nothing.
	/// </summary>
	public void setUsingBuilding(bool value)
	{
		if (value)
		{
			if (!UsingBorder.activeSelf)
			{
				UsingBorder.SetActive(true);
				//동작
				mIconAnimator.enabled = true;
			}
		}
		else
		{
			if (UsingBorder.activeSelf)
			{
				UsingBorder.SetActive(false);
				//멈춤
				mIconAnimator.enabled = false;
			}
		}
	}

	/// <summary>
	/// Snaps the building onto its anchor cell at selection depth.
	/// </summary>
	private void initPosition()
	{
		int x = 0;
		int y = 0;

		// A cell passed earlier through setPosition takes priority over the camera cell.
		if (mFirstPositionX != -1)
		{
			x = mFirstPositionX;
			y = mFirstPositionY;
		}
		else
		{
			float wx = Camera.main.transform.position.x;
			float wy = Camera.main.transform.position.y;

			x = ConvertUtility.convertIsometricX(wx, wy, true);
			y = ConvertUtility.convertIsometricY(wx, wy, true);
		}

		// Adding mBottomTileY here is undone by the subtraction every later cell lookup makes.
		// That keeps the same anchor cell across the round trip.
		this.transform.position = new Vector3(MapManager.mMapData[x, y].position.x, (float)(MapManager.mMapData[x, y].position.y + mBottomTileY), (float)(ConstantData.POSITION_Z_SELECT));
	}

	/// <summary>
	/// Only stores the cell. It takes effect at the next initPosition, which startBuildAction
	/// calls.
	/// </summary>
	public void setPosition(int isoX,int isoY)
	{
		mFirstPositionX = isoX;
		mFirstPositionY = isoY;
	}

    /// <summary>
    /// 재건축 상황을 알려줄 변수
    /// </summary>
    bool RebuildState = false;

    /// <summary>
    /// 재건축
    /// </summary>
    public void Rebuild()
    {
        // With this set, BuildCompAction skips the resource check and charges nothing. The flag
        // stays set until setBuildCancel or startBuild clears it.
        RebuildState = true;

        SeldenixLog.Log("재배치 : " + RebuildState);

        BuildMode();
    }

	/// <summary>
	/// Enters placement for an existing building. It does nothing while GameManager.Boarder is
	/// active or while any building is already in build mode.
	/// </summary>
	public void BuildMode()
	{
		if (!GameManager.getInstance().Boarder.activeSelf)
		{
			if (GameManager.getInstance().mBuildMode == false)
			{
				GameManager.getInstance().SetBuildMode(true);

				buildMode = true;

				// Clearing mTouchState makes later drags move the building instead of only
				// counting scroll speed.
				upCheck = true;
				mTouchState = false;
				selectBuilding();
				gameObject.transform.position = new Vector3(gameObject.transform.position.x, gameObject.transform.position.y, ConstantData.POSITION_Z_SELECT);

                // selectBuilding has just removed this road from the map cells and reset its
                // sprite, so neighbouring roads recompute without it.
                if(mBuildingName!=null&&mBuildingName.Equals(ConstantData.BUILD_ROAD_NAME))
                {
                    aroundRoadImage();
                }

            }
		}
	}

	/// <summary>
	/// Long-press timer started by OnMouseDown. WaitForSeconds uses scaled game time. Type 2
	/// buildings open their popup; other types start a move with RebuildState set, so the move
	/// costs nothing.
	/// </summary>
	IEnumerator BuildModeStart(int buildType)
	{
		yield return new WaitForSeconds(1.0f);
		// Cleared before acting, so OnMouseUp does not stop an already finished coroutine and a
		// later press can start a new timer.
		routine = null;
        if (buildType == 2)
            SelectAction();
        else
        {
            RebuildState = true;
            BuildMode();
        }
	}

	bool clickCheck = false;

	/// <summary>
	/// Presses over UI are ignored. Outside build mode, and unless the camera is in unit-focus
	/// mode, a press of any type starts the one-second timer and marks a possible tap. During this
	/// building's own placement, the press sets mCameraBuildMode, which FrameDropCameraFlag clears
	/// after release.
	/// </summary>
	public void OnMouseDown()
	{
		SeldenixLog.Log("건물 터치 시작");

        if (GameManager.getInstance().IsPointerOverUIObject()) return;

		clickCheck = true;

		if (GameManager.getInstance().mBuildMode == false && mBuildingType != 2)
		{
			clickTime = Time.realtimeSinceStartup;

			if (GameManager.getInstance().mCameraUnitFocusMode == false)
			{
				// The null check stops repeated presses from stacking timers.
				if (routine == null)
				{
					routine = StartCoroutine(BuildModeStart(mBuildingType));
				}

				mTouchState = true;
			}
		}
		else if (GameManager.getInstance().mBuildMode == false && mBuildingType == 2)
		{
			clickTime = Time.realtimeSinceStartup;

			if (GameManager.getInstance().mCameraUnitFocusMode == false)
			{
				if (routine == null)
				{
					routine = StartCoroutine(BuildModeStart(mBuildingType));
				}

				mTouchState = true;
			}
		}
		else
		{
			if (GameManager.getInstance().mBuildMode == true && buildMode == true)
			{
				GameManager.getInstance().mCameraBuildMode = true;
			}
		}
	}

	/// <summary>
	/// Reads Input.touches, so only a single finger in the Moved phase changes anything. In
	/// placement it moves the building. Otherwise it measures scroll speed and cancels the long
	/// press once the gesture looks like a scroll or a multi-finger touch.
	/// </summary>
	public void OnMouseDrag()
	{
        if (GameManager.getInstance().IsPointerOverUIObject()) return;

		if (GameManager.getInstance().mBuildMode == true && buildMode == true)
		{
			Touch[] mTouch = Input.touches;

			if (mTouch.Length > 0 && mTouch.Length == 1 && mTouch[0].phase == TouchPhase.Moved)
			{
				//drag
				if (mTouchState == true)
				{
					// Speed for this frame is distance over time. For example, 12 pixels in 0.016
					// s adds 750.
					mScrollVelocity += mTouch[0].deltaPosition.magnitude / mTouch[0].deltaTime;
				}
				else
				{
					// Snaps the anchor to the finger's cell, then re-checks the footprint so the
					// overlay shows whether the new spot is allowed.
					dragBuilding();
					checkBuildYn();
				}
			}
		}
		else
		{
			Touch[] mTouch = Input.touches;

			if (mTouch.Length > 0 && mTouch.Length == 1 && mTouch[0].phase == TouchPhase.Moved)
			{
				//drag
				if (mTouchState == true)
				{
					mScrollVelocity += mTouch[0].deltaPosition.magnitude / mTouch[0].deltaTime;

					// Past 500 the press counts as a scroll. The timer stops, and clearing
					// mTouchState keeps the release from opening the popup.
					if (mScrollVelocity > 500f)
					{
						if (routine != null)
						{
							StopCoroutine(routine);
							routine = null;
						}
						mTouchState = false;
					}
				}
			}
			else if (mTouch.Length > 0 && mTouch.Length >= 2)
			{
				// Two or more fingers mean the press is a camera gesture, so the long press and
				// the tap are both abandoned.
				mTouchState = false;
				if (routine != null)
				{
					StopCoroutine(routine);
					routine = null;
				}
			}
		}
	}

	/// <summary>
	/// Stopping the timer here means a release within one second never triggers the long-press
	/// action.
	/// </summary>
	public void OnMouseUp()
	{
        if (GameManager.getInstance().IsPointerOverUIObject()) return;

        clickCheck = false;

		if (routine != null)
		{
			StopCoroutine(routine);
			routine = null;
		}

		if (GameManager.getInstance().mBuildMode == true && buildMode == true)
		{
			// mCameraBuildMode stays true for two more frames before FrameDropCameraFlag clears
			// it.
			StartCoroutine(FrameDropCameraFlag());

			if (GameManager.getInstance().mBuildMode == true)
			{
				// A tap on a building other than the current selection selects it and lifts it to
				// selection depth.
				if (BuildManager.getInstance().mCurrentSelectBuilding != gameObject)
				{
					upCheck = true;

					// The velocity is checked and then reset, so each press starts counting from
					// zero.
					if (mScrollVelocity > 500f)
					{
						mTouchState = false;
					}

					mScrollVelocity = 0;

					if (mTouchState == true)
					{
						mTouchState = false;

						selectBuilding();
						gameObject.transform.position = new Vector3(gameObject.transform.position.x, gameObject.transform.position.y, ConstantData.POSITION_Z_SELECT);
                        if (mBuildingName != null && mBuildingName.Equals(ConstantData.BUILD_ROAD_NAME))
                        {
                            aroundRoadImage();
                        }
                    }
				}
			}
		}
		else
		{
			upCheck = true;

			if (mScrollVelocity > 500f)
			{
				mTouchState = false;
			}

			mScrollVelocity = 0;

			// Outside placement, a short tap that was not a scroll records the position and opens
			// the building's popup through BuildingPop.
			if (mTouchState == true)
			{
				mTouchState = false;

				mFirstPosition = gameObject.transform.position;
				BuildManager.getInstance().BuildingPop(mBuildIndex, mBuildingIndex);
			}
		}
	}

	/// <summary>
	/// The two null yields delay the reset by two frames.
	/// </summary>
	IEnumerator FrameDropCameraFlag()
	{
		yield return null;
		yield return null;

		GameManager.getInstance().mCameraBuildMode = false;
	}

	//건물소환과 동시에 빌드 포커스 주기
	public void SelectAction()
	{
		mTouchState = false;

		mFirstPosition = gameObject.transform.position;
		BuildManager.getInstance().BuildingPop(mBuildIndex, mBuildingIndex);
	}

	/// <summary>
	/// Cancels the previous selection first. For an unsaved new building, that cancel destroys it.
	/// Then it makes this building the current one and shows the build controls.
	/// </summary>
	private void selectBuilding()
	{
		if (BuildManager.getInstance().mCurrentSelectBuilding != null)
		{
			BuildManager.getInstance().mCurrentSelectBuilding.GetComponent<BuildCtrl>().cancelSelectMode();
		}
		if (GameManager.getInstance().mCurrentSelectUnit != null)
		{
			GameManager.getInstance().mCurrentSelectUnit.GetComponent<HunterCtrl>().cancelUnit();
		}

		BuildManager.getInstance().mCurrentSelectBuilding = gameObject;

		GameManager.getInstance().mBuildSelectCtrl.Show(this);

		// Remembered so that a cancel can put the building back here.
		mFirstPosition = gameObject.transform.position;

        // A lifted road shows its base sprite until it settles again.
        if (mBuildingName != null && mBuildingName.Equals(ConstantData.BUILD_ROAD_NAME))
        {
            BuildingSprite.sprite = ImageManager.getInstance().mRoadImage[0];
        }

        // An existing building clears its own cells, so the overlap check does not count it as
        // blocking itself. A new building has no cells written yet, so it skips this.
        if (mBuildYn == true)
		{
			if (mNewBuildingFlag == false)
			{
				saveMapData(0, ConstantData.BUILD_EMPTY_IDX, ConstantData.BUILD_EMPTY_NAME);
			}

			checkBuildYn();
		}
	}

	/// <summary>
	/// Commits only when the last footprint check passed. Road cells under the footprint are
	/// counted, and if there are any the player must confirm their removal. For example, a 2x2
	/// footprint at anchor (6,9) checks cells (6,9), (6,8), (7,9) and (7,8); if three of them are
	/// roads, the popup reports 3.
	/// </summary>
	public void setBuildComp()
	{
		if (mBuildYn == true)
		{
			// mBottomTileY is subtracted to undo the offset added when the building snapped to its
			// tile, giving the anchor cell.
			int x = ConvertUtility.convertIsometricX(gameObject.transform.position.x, gameObject.transform.position.y - mBottomTileY, true);
			int y = ConvertUtility.convertIsometricY(gameObject.transform.position.x, gameObject.transform.position.y - mBottomTileY, true);

			int roadCnt = 0;

			for (int i = 0; i < mBuildAreaX; i++)
			{
				for (int j = 0; j < mBuildAreaY; j++)
				{
					if (MapManager.mMapData[x + i, y - j].buildingIndex == ConstantData.BUILD_ROAD_IDX)
					{
						roadCnt++;
					}
				}
			}

			if (roadCnt > 0)
			{
				GameManager.getInstance().mBuildingCompCheckPop.PopupShow(this, "건설시 " + roadCnt + "개의 길이 철거됩니다.\n건설하시겠습니까?");
			}
			else
			{
				BuildCompAction();
			}
		}
	}

	/// <summary>
	/// Finishes placement. It charges resources unless this is a move, saves the record and map
	/// cells, sets the settled depth, applies missions and building effects, then refreshes roads
	/// and hunters.
	/// </summary>
	public void BuildCompAction()
	{
		SoundManager.getInstance().PlayClip(ConstantData.BUILD_SOUND, new Vector3(transform.position.x, transform.position.y, 0));

        SeldenixLog.Log("재배치 결과 : " + RebuildState);

        if (!RebuildState)
        {
            // Gold must cover needGold[0]. When needMet1Idx[0] is not -1, the item stored under
            // that index as a string key must also have at least needMet1Count[0]. On failure a
            // toast is shown and the method returns with the building still in placement.
            if ((int)(GameManager.getInstance().mUserData.gold) < (int)(DataManager.getInstance().mAdminBuildData[mBuildingIndex].needGold[0]) || ((int)(DataManager.getInstance().mAdminBuildData[mBuildingIndex].needMet1Idx[0]) != -1 && (int)(GameManager.getInstance().mItemData.data[(DataManager.getInstance().mAdminBuildData[mBuildingIndex].needMet1Idx[0]).ToString()].count) < (int)(DataManager.getInstance().mAdminBuildData[mBuildingIndex].needMet1Count[0])))
            {
                GameManager.getInstance().mToastMsg.Show("자원이 부족합니다.", 2f);
                return;
            }
        }
		if (!RebuildState)
		{
			GameManager.getInstance().GoldMinus((int)(DataManager.getInstance().mAdminBuildData[mBuildingIndex].needGold[0]));

			if ((int)(DataManager.getInstance().mAdminBuildData[mBuildingIndex].needMet1Idx[0]) != -1)
			{
				GameManager.getInstance().MetMinus((int)DataManager.getInstance().mAdminBuildData[mBuildingIndex].needMet1Idx[0], (int)DataManager.getInstance().mAdminBuildData[mBuildingIndex].needMet1Count[0]);
			}
		}

		upCheck = false;

		GameManager.getInstance().SetBuildMode(false);
		buildMode = false;

		BuildManager.getInstance().mCurrentSelectBuilding = null;
		GameManager.getInstance().mBuildSelectCtrl.Hide();

        // The flip shown now becomes the saved one before saveBuild copies it.
        mBuildingRote = mBuilding.GetComponent<Transform>().localScale.x;

        // The record is saved first, then the map cells are written with this controller so
        // neighbouring roads and AreaRoadDelete can reach it.
        saveBuild();

		saveMapData(mBuildIndex, mBuildingIndex, mBuildingName, this);

		int x = ConvertUtility.convertIsometricX(gameObject.transform.position.x, gameObject.transform.position.y - mBottomTileY, true);
		int y = ConvertUtility.convertIsometricY(gameObject.transform.position.x, gameObject.transform.position.y - mBottomTileY, true);

		// Depth decreases as x grows and increases as y grows, with an extra 1 or 2 subtracted for
		// 2-wide or 3-wide footprints. For example, a 3-wide building at (12,5) gets POSITION_Z +
		// 0.5 - 12 + 5 - 2.
		gameObject.transform.position = new Vector3(gameObject.transform.position.x, gameObject.transform.position.y, ConstantData.POSITION_Z + BUILD_POSITION_TEMP - x + y - (mBuildAreaX == 3 ? 2 : 0) - (mBuildAreaX == 2 ? 1 : 0));
		mBuildArea.sprite = null;

		// The toasts for the boss horn and the raid appear only the first time such a building is
		// placed, not on moves.
		if (mNewBuildingFlag == true && mBuildingIndex == ConstantData.BUILD_BOSS_HORN_IDX)
		{
            GameManager.getInstance().mToastMsg.Show("필드보스 섬멸전을 시작할 수 있습니다.", 2f);
            GameManager.getInstance().InitBossHornState();

        }
        else if (mNewBuildingFlag == true && mBuildingIndex == ConstantData.BUILD_RAID_IDX)
        {
            GameManager.getInstance().mToastMsg.Show("지하던전을 탐험할 수 있습니다.", 2f);
        }

		// From here on, cancels restore this building instead of destroying it.
		mNewBuildingFlag = false;

		// Each listed building kind completes one mission, but only while that mission is the
		// current one. The else-if chain lets at most one CompMission run per call.
		if (mBuildingIndex == ConstantData.BUILD_CLINIC_IDX && (int)GameManager.getInstance().mUserData.currentMissionIdx == ConstantMissionData.MISSION_04)
		{
			GameManager.getInstance().mMissionCtrl.CompMission();
		}
		else if (mBuildingIndex == ConstantData.BUILD_RESTAURANT_IDX && (int)GameManager.getInstance().mUserData.currentMissionIdx == ConstantMissionData.MISSION_07)
		{
			GameManager.getInstance().mMissionCtrl.CompMission();
		}
		else if (mBuildingIndex == ConstantData.BUILD_INN_IDX && (int)GameManager.getInstance().mUserData.currentMissionIdx == ConstantMissionData.MISSION_12)
		{
			GameManager.getInstance().mMissionCtrl.CompMission();
		}
		else if (mBuildingIndex == ConstantData.BUILD_SMITHY_IDX && (int)GameManager.getInstance().mUserData.currentMissionIdx == ConstantMissionData.MISSION_15)
        {
			GameManager.getInstance().mMissionCtrl.CompMission();
		}
		else if (mBuildingIndex == ConstantData.BUILD_WEAPONSHOP_IDX && (int)GameManager.getInstance().mUserData.currentMissionIdx == ConstantMissionData.MISSION_17)
		{
			GameManager.getInstance().mMissionCtrl.CompMission();
		}
		else if (mBuildingIndex == ConstantData.BUILD_REQUEST_IDX && (int)GameManager.getInstance().mUserData.currentMissionIdx == ConstantMissionData.MISSION_20)
		{
			GameManager.getInstance().mMissionCtrl.CompMission();
		}
		else if (mBuildingIndex == ConstantData.BUILD_RAID_IDX && (int)GameManager.getInstance().mUserData.currentMissionIdx == ConstantMissionData.MISSION_22)
		{
			GameManager.getInstance().mMissionCtrl.CompMission();
		}
		else if (mBuildingIndex == ConstantData.BUILD_ARMORSHOP_IDX && (int)GameManager.getInstance().mUserData.currentMissionIdx == ConstantMissionData.MISSION_26)
		{
			GameManager.getInstance().mMissionCtrl.CompMission();
		}
		else if (mBuildingIndex == ConstantData.BUILD_HOUSE_IDX && (int)GameManager.getInstance().mUserData.currentMissionIdx == ConstantMissionData.MISSION_31)
		{
			GameManager.getInstance().mMissionCtrl.CompMission();
		}
		else if (mBuildingIndex == ConstantData.BUILD_ACADEMY_IDX && (int)GameManager.getInstance().mUserData.currentMissionIdx == ConstantMissionData.MISSION_36)
		{
			GameManager.getInstance().mMissionCtrl.CompMission();
		}
		else if (mBuildingIndex == ConstantData.BUILD_SMELT_IDX && (int)GameManager.getInstance().mUserData.currentMissionIdx == ConstantMissionData.MISSION_42)
		{
			GameManager.getInstance().mMissionCtrl.CompMission();
		}
		else if (mBuildingIndex == ConstantData.BUILD_BOSS_HORN_IDX && (int)GameManager.getInstance().mUserData.currentMissionIdx == ConstantMissionData.MISSION_54)
		{
			GameManager.getInstance().mMissionCtrl.CompMission();
		}

		// Applies building effects. A house recounts hunters. The well and the stone set a flat
		// armour or attack bonus from firstValue[0], and recompute stats only for entries whose
		// key is in mHunterData.
		if (mBuildingIndex == ConstantData.BUILD_HOUSE_IDX)
		{
			GameManager.getInstance().initHunterNumber();
			GameManager.getInstance().ResetStatusUpUi();
		}
		else if (mBuildingIndex == ConstantData.BUILD_WELL_IDX)
		{
            GameManager.getInstance().mToastMsg.Show("헌터들이 생명의 물을 마셔 방어력이 상승했습니다.", 4f);
			GameManager.getInstance().mUserData.mBuildingArmorUp = (int)DataManager.getInstance().mAdminBuildData[ConstantData.BUILD_WELL_IDX].firstValue[0];

			GameManager.getInstance().ResetStatusUpUi();
			foreach (StatusData stat in GameManager.getInstance().mStatusData.Values)
			{
				if (GameManager.getInstance().mHunterData.data.ContainsKey(stat.StringIndex))
				{
					stat.ResetBuildingArmorUp();
				}
			}
		}
		else if (mBuildingIndex == ConstantData.BUILD_STONE_IDX)
		{
            GameManager.getInstance().mToastMsg.Show("비석의 강력한 기운이 헌터들의 공격력을 올려줍니다.", 4f);
			GameManager.getInstance().mUserData.mBuildingAttackUp = (int)DataManager.getInstance().mAdminBuildData[ConstantData.BUILD_STONE_IDX].firstValue[0];

			GameManager.getInstance().ResetStatusUpUi();
			foreach (StatusData stat in GameManager.getInstance().mStatusData.Values)
			{
				if (GameManager.getInstance().mHunterData.data.ContainsKey(stat.StringIndex))
				{
					stat.ResetBuildingAttackUp();
				}
			}
		}
		else if (mBuildingIndex == ConstantData.BUILD_BANK_IDX)
		{
            GameManager.getInstance().mToastMsg.Show("은행으로 인해 몬스터들이 부유해져 골드를 많이 드랍합니다.", 4f);

            // For example, a firstValue[0] of 20 gives a gold multiplier of 1 + 20 * 0.01 = 1.2.
            // The library uses the same formula for experience.
            GameManager.getInstance().mUserData.mBuildingGoldUp = 1f + ((int)(DataManager.getInstance().mAdminBuildData[ConstantData.BUILD_BANK_IDX].firstValue[0]) * 0.01f);

            GameManager.getInstance().ResetStatusUpUi();
		}
		else if (mBuildingIndex == ConstantData.BUILD_LIBRARY_IDX)
		{
            GameManager.getInstance().mToastMsg.Show("도서관으로 인해 헌터들의 지식 수준이 올라가 경험치 획득량이 높아집니다.", 4f);

            GameManager.getInstance().mUserData.mBuildingExpUp = 1f + ((int)(DataManager.getInstance().mAdminBuildData[ConstantData.BUILD_LIBRARY_IDX].firstValue[0]) * 0.01f);

            GameManager.getInstance().ResetStatusUpUi();
		}

		// Passing true allows a committed road to extend itself with a new road.
		initRoad(true);

		GameManager.getInstance().RebuildingHunterCheck(mBuildIndex, mBuildingIndex);

		GameManager.getInstance().mCameraBuildMode = false;

		GameManager.getInstance().mBuildInfo.ShowRefresh();
	}

	/// <summary>
	/// Abandons placement. It resets RebuildState and leaves build mode. A new building is
	/// destroyed. An existing one goes back to mFirstPosition with its saved flip, rewrites its map
	/// cells and refreshes the roads around it.
	/// </summary>
	public void setBuildCancel()
	{
        upCheck = false;

        RebuildState = false;
        SeldenixLog.Log("재배치 캔슬 : " + RebuildState);

        GameManager.getInstance().SetBuildMode(false);

		GameManager.getInstance().mBuildSelectCtrl.Hide();

		buildMode = false;

		GameManager.getInstance().mCameraBuildMode = false;

		if (mNewBuildingFlag == true)
		{
			BuildManager.getInstance().mCurrentSelectBuilding = null;
			Destroy(gameObject);
		}
		else
		{
			int x = ConvertUtility.convertIsometricX(mFirstPosition.x, mFirstPosition.y - mBottomTileY, true);
			int y = ConvertUtility.convertIsometricY(mFirstPosition.x, mFirstPosition.y - mBottomTileY, true);

			// The cell comes from mFirstPosition, not the dragged position, so the depth matches
			// the spot being restored.
			gameObject.transform.position = new Vector3(mFirstPosition.x, mFirstPosition.y, ConstantData.POSITION_Z + BUILD_POSITION_TEMP - x + y - (mBuildAreaX == 3 ? 2 : 0) - (mBuildAreaX == 2 ? 1 : 0));
			mBuildYn = true;
			BuildManager.getInstance().mCurrentSelectBuilding = null;
			mBuilding.GetComponent<Transform>().localScale = new Vector2(mBuildingRote, mBuilding.GetComponent<Transform>().localScale.y);
            GameManager.getInstance().mBuildSelectCtrl.Hide();

			// Restores the cells that selectBuilding cleared when the building was lifted.
			saveMapData(mBuildIndex, mBuildingIndex, mBuildingName, this);
			mBuildArea.sprite = null;

            initRoad(false);

            GameManager.getInstance().RebuildingHunterCheck(mBuildIndex, mBuildingIndex);
        }
	}

	/// <summary>
	/// Removes the building for good. Its effects are undone and the GameObject is destroyed.
	/// </summary>
	public void setBuildDelete()
	{
		SoundManager.getInstance().PlayClip(ConstantData.BUILD_SOUND, new Vector3(transform.position.x, transform.position.y, 0));

		upCheck = false;

		GameManager.getInstance().SetBuildMode(false);

		buildMode = false;

		int x = ConvertUtility.convertIsometricX(mFirstPosition.x, mFirstPosition.y - mBottomTileY, true);
		int y = ConvertUtility.convertIsometricY(mFirstPosition.x, mFirstPosition.y - mBottomTileY, true);

		// The building must return to its original spot before saveMapData, because saveMapData
		// reads the cells from the current transform. Without this, the dragged-to cells would be
		// cleared instead of the real ones.
		gameObject.transform.position = new Vector3(mFirstPosition.x, mFirstPosition.y, ConstantData.POSITION_Z + BUILD_POSITION_TEMP - x + y - (mBuildAreaX == 3 ? 2 : 0) - (mBuildAreaX == 2 ? 1 : 0));

		BuildManager.getInstance().BuildingNowOut(mBuildIndex, mBuildingIndex);
		saveMapData(0, ConstantData.BUILD_EMPTY_IDX, ConstantData.BUILD_EMPTY_NAME);
		// Removes the saved record and decreases indexCount for this kind.
		deleteBuild();

		GameManager.getInstance().setBuildData();

		initRoad(false);

		// The effects are undone: bonuses are set to zero, and every stat entry is reset whether
		// or not its hunter exists.
		if (mBuildingIndex == ConstantData.BUILD_HOUSE_IDX)
		{
			GameManager.getInstance().initHunterNumber();
		}
		else if (mBuildingIndex == ConstantData.BUILD_WELL_IDX)
		{
			GameManager.getInstance().mUserData.mBuildingArmorUp = 0;

			GameManager.getInstance().ResetStatusUpUi();
			foreach (StatusData stat in GameManager.getInstance().mStatusData.Values)
			{
				stat.ResetBuildingArmorUp();
			}
		}
		else if (mBuildingIndex == ConstantData.BUILD_STONE_IDX)
		{
			GameManager.getInstance().mUserData.mBuildingAttackUp = 0;

			GameManager.getInstance().ResetStatusUpUi();
			foreach (StatusData stat in GameManager.getInstance().mStatusData.Values)
			{
				stat.ResetBuildingAttackUp();
			}
		}
		else if (mBuildingIndex == ConstantData.BUILD_BANK_IDX)
		{
			GameManager.getInstance().mUserData.mBuildingGoldUp = 0f;

			GameManager.getInstance().ResetStatusUpUi();
		}
		else if (mBuildingIndex == ConstantData.BUILD_LIBRARY_IDX)
		{
			GameManager.getInstance().mUserData.mBuildingExpUp = 0f;

			GameManager.getInstance().ResetStatusUpUi();
		}
        else if (mBuildingIndex == ConstantData.BUILD_BOSS_HORN_IDX)
        {
            GameManager.getInstance().InitBossHornState();
        }

        // Unity defers Destroy until after the current frame's update, so the refresh call below
        // still runs on this instance.
        Destroy(gameObject);

		GameManager.getInstance().mBuildInfo.ShowRefresh();
	}

	/// <summary>
	/// Flips the sprite horizontally. A scale x of exactly 1 becomes -1, and any other value
	/// becomes 1. The flip is saved only when BuildCompAction copies it into mBuildingRote.
	/// </summary>
	public void setBuildRote()
	{
		float rote = 1;

		if (mBuilding.GetComponent<Transform>().localScale.x == 1f)
		{
			rote = -1;
		}

		mBuilding.GetComponent<Transform>().localScale = new Vector2(rote, mBuilding.GetComponent<Transform>().localScale.y);
	}

	/// <summary>
	/// Removes every road under this building's footprint that has a controller. Each road deletes
	/// itself, and the build data and the info panel are refreshed once at the end.
	/// </summary>
	public void AreaRoadDelete()
	{
		int x = ConvertUtility.convertIsometricX(gameObject.transform.position.x, gameObject.transform.position.y - mBottomTileY, true);
		int y = ConvertUtility.convertIsometricY(gameObject.transform.position.x, gameObject.transform.position.y - mBottomTileY, true);

		for (int i = 0; i < mBuildAreaX; i++)
		{
			for (int j = 0; j < mBuildAreaY; j++)
			{
				if (MapManager.mMapData[x + i, y - j].buildingIndex == ConstantData.BUILD_ROAD_IDX && MapManager.mMapData[x + i, y - j].buildCtrl != null)
				{
					MapManager.mMapData[x + i, y - j].buildCtrl.AreaRoadDeleteAction();
				}
			}
		}

		GameManager.getInstance().setBuildData();
		GameManager.getInstance().mBuildInfo.ShowRefresh();
	}

	/// <summary>
	/// Clears this road's cell and record first, so that initRoad(false) makes the neighbouring
	/// roads recompute without it and does not auto-extend. Then it destroys the object.
	/// </summary>
	public void AreaRoadDeleteAction()
	{
		saveMapData(0, ConstantData.BUILD_EMPTY_IDX, ConstantData.BUILD_EMPTY_NAME);
		deleteBuild();

		initRoad(false);

		Destroy(gameObject);
	}

	/// <summary>
	/// Called through selectBuilding on the previously selected building. Unlike setBuildCancel, it
	/// does not change GameManager's build-mode flags or RebuildState; it only restores or destroys
	/// this building.
	/// </summary>
	public void cancelSelectMode()
	{
		if (mNewBuildingFlag == true)
		{
			BuildManager.getInstance().mCurrentSelectBuilding = null;
			Destroy(gameObject);
		}
		else
		{
			buildMode = false;
			mBuilding.GetComponent<Transform>().localScale = new Vector2(mBuildingRote, mBuilding.GetComponent<Transform>().localScale.y);

			int x = ConvertUtility.convertIsometricX(mFirstPosition.x, mFirstPosition.y - mBottomTileY, true);
			int y = ConvertUtility.convertIsometricY(mFirstPosition.x, mFirstPosition.y - mBottomTileY, true);

			gameObject.transform.position = new Vector3(mFirstPosition.x, mFirstPosition.y, ConstantData.POSITION_Z + BUILD_POSITION_TEMP - x + y - (mBuildAreaX == 3 ? 2 : 0) - (mBuildAreaX == 2 ? 1 : 0));
			mBuildYn = true;
			BuildManager.getInstance().mCurrentSelectBuilding = null;
			mBuildArea.sprite = null;
			GameManager.getInstance().mBuildSelectCtrl.Hide();

			saveMapData(mBuildIndex, mBuildingIndex, mBuildingName, this);

			initRoad(false);
		}
	}

	/// <summary>
	/// Converts the first touch to world space and snaps the building to that cell's centre at
	/// selection depth.
	/// </summary>
	private void dragBuilding()
	{
		Vector3 wp = Camera.main.ScreenToWorldPoint(Input.GetTouch(0).position);
		int x = ConvertUtility.convertIsometricX(wp.x, wp.y, true);
		int y = ConvertUtility.convertIsometricY(wp.x, wp.y, true);

		transform.position = new Vector3(MapManager.mMapData[x, y].position.x, (float)(MapManager.mMapData[x, y].position.y + mBottomTileY), (float)ConstantData.POSITION_Z_SELECT);
	}

	private void dragBuildingEditor()
	{
		Vector3 wp = Camera.main.ScreenToWorldPoint((Vector2)Input.mousePosition);
		int x = ConvertUtility.convertIsometricX(wp.x, wp.y, true);
		int y = ConvertUtility.convertIsometricY(wp.x, wp.y, true);

		transform.position = new Vector3(MapManager.mMapData[x, y].position.x, (float)(MapManager.mMapData[x, y].position.y + mBottomTileY), (float)ConstantData.POSITION_Z_SELECT);
	}

	/// <summary>
	/// Writes the same four values into every footprint cell. The default null controller is used
	/// when cells are cleared. For example, a 3x2 footprint at (10,5) writes cells x 10 to 12 in
	/// rows y 5 and 4.
	/// </summary>
	private void saveMapData(int buildIdx, int buildingIdx, string name, BuildCtrl buildCtrl =null)
	{
		int x = ConvertUtility.convertIsometricX(gameObject.transform.position.x, gameObject.transform.position.y - mBottomTileY, true);
		int y = ConvertUtility.convertIsometricY(gameObject.transform.position.x, gameObject.transform.position.y - mBottomTileY, true);

		for (int i = 0; i < mBuildAreaX; i++)
		{
			for (int j = 0; j < mBuildAreaY; j++)
			{
				MapManager.mMapData[x + i, y - j].buildIndex = buildIdx;
				MapManager.mMapData[x + i, y - j].buildingIndex = buildingIdx;
                MapManager.mMapData[x + i, y - j].buildName = name;
				MapManager.mMapData[x + i, y - j].buildCtrl = buildCtrl;
			}
		}
	}

	/// <summary>
	/// A cell is allowed when it is empty or a road, and lies in the buildable area. Roads are
	/// allowed because setBuildComp removes them on commit. A single bad cell blocks the whole
	/// footprint.
	/// </summary>
	private void checkBuildYn()
	{
		mBuildYn = true;

		int x = ConvertUtility.convertIsometricX(gameObject.transform.position.x, gameObject.transform.position.y - mBottomTileY, true);
		int y = ConvertUtility.convertIsometricY(gameObject.transform.position.x, gameObject.transform.position.y - mBottomTileY, true);

		for (int i = 0; i < mBuildAreaX; i++)
		{
			for (int j = 0; j < mBuildAreaY; j++)
			{
				if (MapManager.mMapData[x + i, y - j].buildingIndex != ConstantData.BUILD_EMPTY_IDX && MapManager.mMapData[x + i, y - j].buildingIndex != ConstantData.BUILD_ROAD_IDX)
				{
					mBuildYn = false;
				}
				if (MapManager.mMapData[x + i, y - j].areaIndex != ConstantData.AREA_BUILD_IDX)
				{
					mBuildYn = false;
				}
			}
		}

		if (mBuildYn == true)
		{
			// Index 1 is the allowed overlay and index 0 the blocked one, matching how
			// startBuildAction fills the array.
			mBuildArea.sprite = mBuildAreaSprite[1];
		}
		else
		{
			mBuildArea.sprite = mBuildAreaSprite[0];
		}
	}

    /// <summary>
    /// Picks one of 16 road sprites from which of the four neighbours are roads. y+1 counts as top,
    /// x+1 as right, y-1 as left and x-1 as bottom. No mBottomTileY is subtracted, because roads
    /// are 1-wide and their offset is 0.
    /// </summary>
    public void changeRoadImage()
    {
        int x = ConvertUtility.convertIsometricX(gameObject.transform.position.x, gameObject.transform.position.y, true);
        int y = ConvertUtility.convertIsometricY(gameObject.transform.position.x, gameObject.transform.position.y, true);

        bool topYn = false;
        bool rightYn = false;
        bool leftYn = false;
        bool bottomYn = false;
        if (MapManager.mMapData[x, y + 1].buildName.Equals(ConstantData.BUILD_ROAD_NAME))
        {
            topYn = true;
        }
        if (MapManager.mMapData[x + 1, y].buildName.Equals(ConstantData.BUILD_ROAD_NAME))
        {
            rightYn = true;
        }
        if (MapManager.mMapData[x, y - 1].buildName.Equals(ConstantData.BUILD_ROAD_NAME))
        {
            leftYn = true;
        }
        if (MapManager.mMapData[x - 1, y].buildName.Equals(ConstantData.BUILD_ROAD_NAME))
        {
            bottomYn = true;
        }

        // The 16 branches cover all combinations of the four flags. For example, roads to the
        // right and below select mRoadImage[2], and all four select [11].
        if (!topYn && !rightYn && !leftYn && !bottomYn)
        {
            BuildingSprite.sprite = ImageManager.getInstance().mRoadImage[0];
        }
        else if (topYn && rightYn && !leftYn && !bottomYn)
        {
            BuildingSprite.sprite = ImageManager.getInstance().mRoadImage[1];
        }
        else if (!topYn && rightYn && !leftYn && bottomYn)
        {
            BuildingSprite.sprite = ImageManager.getInstance().mRoadImage[2];
        }
        else if (!topYn && rightYn && leftYn && !bottomYn)
        {
            BuildingSprite.sprite = ImageManager.getInstance().mRoadImage[3];
        }
        else if (topYn && !rightYn && leftYn && !bottomYn)
        {
            BuildingSprite.sprite = ImageManager.getInstance().mRoadImage[4];
        }
        else if (!topYn && !rightYn && leftYn && bottomYn)
        {
            BuildingSprite.sprite = ImageManager.getInstance().mRoadImage[5];
        }
        else if (topYn && !rightYn && !leftYn && bottomYn)
        {
            BuildingSprite.sprite = ImageManager.getInstance().mRoadImage[6];
        }
        else if (topYn && rightYn && !leftYn && bottomYn)
        {
            BuildingSprite.sprite = ImageManager.getInstance().mRoadImage[7];
        }
        else if (!topYn && rightYn && leftYn && bottomYn)
        {
            BuildingSprite.sprite = ImageManager.getInstance().mRoadImage[8];
        }
        else if (topYn && rightYn && leftYn && !bottomYn)
        {
            BuildingSprite.sprite = ImageManager.getInstance().mRoadImage[9];
        }
        else if (topYn && !rightYn && leftYn && bottomYn)
        {
            BuildingSprite.sprite = ImageManager.getInstance().mRoadImage[10];
        }
        else if (topYn && rightYn && leftYn && bottomYn)
        {
            BuildingSprite.sprite = ImageManager.getInstance().mRoadImage[11];
        }
        else if (!topYn && !rightYn && !leftYn && bottomYn)
        {
            BuildingSprite.sprite = ImageManager.getInstance().mRoadImage[12];
        }
        else if (!topYn && !rightYn && leftYn && !bottomYn)
        {
            BuildingSprite.sprite = ImageManager.getInstance().mRoadImage[13];
        }
        else if (topYn && !rightYn && !leftYn && !bottomYn)
        {
            BuildingSprite.sprite = ImageManager.getInstance().mRoadImage[14];
        }
        else if (!topYn && rightYn && !leftYn && !bottomYn)
        {
            BuildingSprite.sprite = ImageManager.getInstance().mRoadImage[15];
        }


    }

    /// <summary>
    /// Tells each neighbouring road to recompute its own sprite. This road's sprite is not changed
    /// here.
    /// </summary>
    private void aroundRoadImage()
    {
        int x = ConvertUtility.convertIsometricX(gameObject.transform.position.x, gameObject.transform.position.y, true);
        int y = ConvertUtility.convertIsometricY(gameObject.transform.position.x, gameObject.transform.position.y, true);

        if (MapManager.mMapData[x, y + 1].buildName.Equals(ConstantData.BUILD_ROAD_NAME))
        {
            MapManager.mMapData[x, y + 1].buildCtrl.changeRoadImage();
        }
        if (MapManager.mMapData[x + 1, y].buildName.Equals(ConstantData.BUILD_ROAD_NAME))
        {
            MapManager.mMapData[x + 1, y].buildCtrl.changeRoadImage();
        }
        if (MapManager.mMapData[x, y - 1].buildName.Equals(ConstantData.BUILD_ROAD_NAME))
        {
            MapManager.mMapData[x, y - 1].buildCtrl.changeRoadImage();
        }
        if (MapManager.mMapData[x - 1, y].buildName.Equals(ConstantData.BUILD_ROAD_NAME))
        {
            MapManager.mMapData[x - 1, y].buildCtrl.changeRoadImage();
        }
    }

    /// <summary>
    /// Adds one new road next to this one. It first tries to continue a straight line: if a road
    /// lies on one side and the opposite cell is empty and buildable, the new road goes there. The
    /// y+1, x+1, y-1 and x-1 placements are tried in that order. For example, a road at (5,3) with
    /// a road at (5,2) and (5,4) empty places the new road at (5,4).
    /// </summary>
    private void buildRoad()
    {
        int x = ConvertUtility.convertIsometricX(gameObject.transform.position.x, gameObject.transform.position.y, true);
        int y = ConvertUtility.convertIsometricY(gameObject.transform.position.x, gameObject.transform.position.y, true);

        bool buildYn = false;

        if (!buildYn)
        {
            if (MapManager.mMapData[x, y - 1].buildingIndex.Equals(ConstantData.BUILD_ROAD_IDX) && MapManager.mMapData[x, y - 1].areaIndex == ConstantData.AREA_BUILD_IDX)
            {
                if (MapManager.mMapData[x, y + 1].buildingIndex.Equals(ConstantData.BUILD_EMPTY_IDX) && MapManager.mMapData[x, y + 1].areaIndex == ConstantData.AREA_BUILD_IDX)
                {
                    buildYn = true;
                    BuildManager.getInstance().BuildAction(ConstantData.BUILD_ROAD_IDX, x, y + 1);
                }
            }
        }

        if (!buildYn)
        {
            if (MapManager.mMapData[x - 1, y].buildingIndex.Equals(ConstantData.BUILD_ROAD_IDX) && MapManager.mMapData[x - 1, y].areaIndex == ConstantData.AREA_BUILD_IDX)
            {
                if (MapManager.mMapData[x + 1, y].buildingIndex.Equals(ConstantData.BUILD_EMPTY_IDX) && MapManager.mMapData[x + 1, y].areaIndex == ConstantData.AREA_BUILD_IDX)
                {
                    buildYn = true;
                    BuildManager.getInstance().BuildAction(ConstantData.BUILD_ROAD_IDX, x + 1, y);
                }
            }
        }

        if (!buildYn)
        {
            if (MapManager.mMapData[x, y + 1].buildingIndex.Equals(ConstantData.BUILD_ROAD_IDX) && MapManager.mMapData[x, y + 1].areaIndex == ConstantData.AREA_BUILD_IDX)
            {
                if (MapManager.mMapData[x, y - 1].buildingIndex.Equals(ConstantData.BUILD_EMPTY_IDX) && MapManager.mMapData[x, y - 1].areaIndex == ConstantData.AREA_BUILD_IDX)
                {
                    buildYn = true;
                    BuildManager.getInstance().BuildAction(ConstantData.BUILD_ROAD_IDX, x, y - 1);
                }
            }
        }

        if (!buildYn)
        {
            if (MapManager.mMapData[x + 1, y].buildingIndex.Equals(ConstantData.BUILD_ROAD_IDX) && MapManager.mMapData[x + 1, y].areaIndex == ConstantData.AREA_BUILD_IDX)
            {
                if (MapManager.mMapData[x - 1, y].buildingIndex.Equals(ConstantData.BUILD_EMPTY_IDX) && MapManager.mMapData[x - 1, y].areaIndex == ConstantData.AREA_BUILD_IDX)
                {
                    buildYn = true;
                    BuildManager.getInstance().BuildAction(ConstantData.BUILD_ROAD_IDX, x - 1, y);
                }
            }
        }

        // With no straight continuation, the first empty buildable neighbour is used, checked in
        // the order top, right, left, bottom.
        if (!buildYn)
        {
            if (MapManager.mMapData[x, y + 1].buildingIndex.Equals(ConstantData.BUILD_EMPTY_IDX) && MapManager.mMapData[x, y + 1].areaIndex == ConstantData.AREA_BUILD_IDX)
            {
                BuildManager.getInstance().BuildAction(ConstantData.BUILD_ROAD_IDX, x, y + 1);
            }
            else if (MapManager.mMapData[x + 1, y].buildingIndex.Equals(ConstantData.BUILD_EMPTY_IDX) && MapManager.mMapData[x + 1, y].areaIndex == ConstantData.AREA_BUILD_IDX)
            {
                BuildManager.getInstance().BuildAction(ConstantData.BUILD_ROAD_IDX, x + 1, y);
            }
            else if (MapManager.mMapData[x, y - 1].buildingIndex.Equals(ConstantData.BUILD_EMPTY_IDX) && MapManager.mMapData[x, y - 1].areaIndex == ConstantData.AREA_BUILD_IDX)
            {
                BuildManager.getInstance().BuildAction(ConstantData.BUILD_ROAD_IDX, x, y - 1);
            }
            else if (MapManager.mMapData[x - 1, y].buildingIndex.Equals(ConstantData.BUILD_EMPTY_IDX) && MapManager.mMapData[x - 1, y].areaIndex == ConstantData.AREA_BUILD_IDX)
            {
                BuildManager.getInstance().BuildAction(ConstantData.BUILD_ROAD_IDX, x - 1, y);
            }
            else
            {
                BuildManager.getInstance().BuildAction(ConstantData.BUILD_ROAD_IDX, x + 1, y);
            }
        }
    }

    /// <summary>
    /// Used when a saved road is restored: it sets its own sprite and refreshes its neighbours,
    /// without auto-extension.
    /// </summary>
    private void reBuildRoad()
    {
        if (mBuildingName != null && mBuildingName.Equals(ConstantData.BUILD_ROAD_NAME))
        {
            changeRoadImage();
            aroundRoadImage();
        }
    }

    /// <summary>
    /// Refreshes this road and its neighbours. It auto-extends only when asked and when the number
    /// of roads is below the admin maxBuild. For example, with indexCount 49 and maxBuild 50 it
    /// extends; at 50 it does not.
    /// </summary>
    private void initRoad(bool isBuildRoad)
    {
        if (mBuildingName != null && mBuildingName.Equals(ConstantData.BUILD_ROAD_NAME))
        {
            changeRoadImage();
            aroundRoadImage();
            if (isBuildRoad && (int)(BuildManager.getInstance().mBuildData.data[ConstantData.BUILD_ROAD_IDX.ToString()].indexCount) < (int)(DataManager.getInstance().mAdminBuildData[ConstantData.BUILD_ROAD_IDX].maxBuild))
            {
                buildRoad();
            }
        }
    }

    /// <summary>
    /// Starts placing a new building of kind index at the camera's cell. If any footprint cell
    /// there is outside the buildable area, the camera is first moved to mainCameraDes and
    /// placement starts when it arrives.
    /// </summary>
    public void startBuild(int index)
    {
        RebuildState = false;
        SeldenixLog.Log("재배치 건물생성 : " + RebuildState);

        int x = ConvertUtility.convertIsometricX(Camera.main.transform.position.x, Camera.main.transform.position.y, true);
        int y = ConvertUtility.convertIsometricY(Camera.main.transform.position.x, Camera.main.transform.position.y, true);

        bool errorCheck = true;
        // errorCheck stays true only if every cell of the admin-size footprint has the buildable
        // area index.
        for (int i = 0; i < DataManager.getInstance().mAdminBuildData[index].size[0]; i++)
        {
            for (int j = 0; j < DataManager.getInstance().mAdminBuildData[index].size[1]; j++)
            {
                if (MapManager.mMapData[x + i, y - j].areaIndex != ConstantData.AREA_BUILD_IDX)
                {
                    errorCheck = false;
                }
            }
        }

        if (errorCheck)
            startBuildAction(index);
        else
            StartCoroutine(MainCameraMove(index, delegate (int result)
            {
                startBuildAction(index);
            }));
    }

    /// <summary>
    /// Each frame it moves the camera a fraction deltaTime * 4.5 of the remaining gap. At 60 fps
    /// that is about 7.5% per frame. It stops once the squared 2D distance is under 0.1, about 0.32
    /// units, and then calls the callback with index.
    /// </summary>
    IEnumerator MainCameraMove(int index, System.Action<int> result)
    {
        while (true)
        {
            GameManager.getInstance().mMainCameraTrs.position = Vector3.Lerp(GameManager.getInstance().mMainCameraTrs.position, GameManager.getInstance().mainCameraDes, Time.deltaTime * 4.5f);

            if (Vector2.SqrMagnitude((Vector2)(GameManager.getInstance().mMainCameraTrs.position - GameManager.getInstance().mainCameraDes)) < 0.1f)
            {
                break;
            }
            yield return null;
        }
        result.Invoke(index);
    }

    private void startBuildAction(int index)
    {
        // Roads (index 0) take their id from totCount, which deleteBuild never decreases, so road
        // ids stay unique after demolitions. Other buildings start from indexCount and skip ids
        // that are still in use.
        if (index == ConstantData.BUILD_ROAD_IDX)
        {
            mBuildIndex = (int)(BuildManager.getInstance().mBuildData.data[index.ToString()].totCount);
        }
        else
        {
            if (BuildManager.getInstance().mBuildData.data.ContainsKey(index.ToString()))
            {
                // For example, with indexCount 3 and keys "0", "1" and "3" in use, id 3 is taken,
                // so the loop moves on to 4.
                mBuildIndex = (int)(BuildManager.getInstance().mBuildData.data[index.ToString()].indexCount);
                while (BuildManager.getInstance().mBuildData.data[index.ToString()].value.ContainsKey(mBuildIndex.ToString()))
                {
                    mBuildIndex++;
                }
            }
            else
            {
                // The first building of a kind gets id 0. saveBuild creates the kind's entry
                // later.
                mBuildIndex = 0;
            }
        }
        mBuildingIndex = index;
        mBuildingName = BuildManager.getInstance().getBuildingName(index);
        mBuildingLevel = 1;
        mBuildingRote = 1;

        mBuildingType = (int)DataManager.getInstance().mAdminBuildData[index].type;

        mBuildAreaX = (int)DataManager.getInstance().mAdminBuildData[index].size[0];
        mBuildAreaY = (int)DataManager.getInstance().mAdminBuildData[index].size[1];

        // The overlay sprites are chosen by footprint width, so size[0] must be at least 1 and
        // within the length of mAreaOn and mAreaOff.
        mBuildAreaSprite[0] = mAreaOff[(int)DataManager.getInstance().mAdminBuildData[index].size[0] - 1];
        mBuildAreaSprite[1] = mAreaOn[(int)DataManager.getInstance().mAdminBuildData[index].size[0] - 1];

        // Layout per width. 1-wide roads sit flat with a small collider, and other 1-wide
        // buildings are raised by 0.3. 2-wide buildings get a lowered overlay and a bottom offset
        // of 0.15. Any other width gets the wide layout and no bottom offset.
        if (mBuildAreaX == 1)
        {
            mBuildArea.transform.localPosition = new Vector3(0, 0, 1f);

            if (mBuildingIndex == ConstantData.BUILD_ROAD_IDX)
            {
                mBuilding.transform.localPosition = new Vector3(0, -0f);
                colider.offset = new Vector2(0, 0);
                colider.size = new Vector2(0.45f, 0.45f);
            }
            else
            {
                mBuilding.transform.localPosition = new Vector3(0, 0.3f);
                UsingBorder.transform.localPosition = new Vector3(0, 0.3f);

                if (mBuildingType == 2)
                {
                    colider.offset = new Vector2(0, 0.07f);
                    colider.size = new Vector2(0.45f, 0.45f);

                }
                else
                {
                    colider.offset = new Vector2(0, 0.3f);
                    colider.size = new Vector2(0.6f, 0.9f);
                }
            }

            mBottomTileY = 0;
        }
        else if (mBuildAreaX == 2)
        {
            mBuildArea.transform.localPosition = new Vector3(0, -0.28f, 1f);

            mBuilding.transform.localPosition = new Vector3(0, 0.08f);
            UsingBorder.transform.localPosition = new Vector3(0, 0);

            if (mBuildingType == 2)
            {
                colider.offset = new Vector2(0, 0);
                colider.size = new Vector2(0.8f, 0.8f);
            }
            else
            {
                colider.offset = new Vector2(0, 0);
                colider.size = new Vector2(1.1f, 1f);
            }

            mBottomTileY = 0.15f;
        }
        else
        {
            mBuildArea.transform.localPosition = new Vector3(0, -0.28f, 1f);

            mBuilding.transform.localPosition = new Vector3(0, 0.08f);
            UsingBorder.transform.localPosition = new Vector3(0, 0f);

            colider.offset = new Vector2(0f, 0.06f);
            colider.size = new Vector2(1.3f, 1f);

            mBottomTileY = 0;
        }

        setBuildingImage(index);

        // Set before selectBuilding, so that the new building does not clear cells it never wrote.
        mNewBuildingFlag = true;

        // Positioned before selecting, so checkBuildYn inside selectBuilding checks the spawn
        // cell.
        initPosition();
        selectBuilding();
        GameManager.getInstance().SetBuildMode(true);

        buildMode = true;

        upCheck = true;

        mTouchState = false;

        gameObject.transform.position = new Vector3(gameObject.transform.position.x, gameObject.transform.position.y, ConstantData.POSITION_Z_SELECT);
        if (mBuildingName != null && mBuildingName.Equals(ConstantData.BUILD_ROAD_NAME))
        {
            // Roads do not animate; their sprite comes from the neighbour check.
            mAnimator.enabled = false;
            aroundRoadImage();
        }
        else
            mAnimator.enabled = true;
    }

    /// <summary>
    /// Stores the settled position in BuildManager's data. A new building gets a BuildingData
    /// record, marked deletable when its admin type is 0. The record joins the kind's existing
    /// entry, raising indexCount and totCount, or starts a new entry with indexCount 1. A moved
    /// building only has its cell and flip updated. GameManager.setBuildData runs afterwards in
    /// both cases.
    /// </summary>
    private void saveBuild()
    {
        int x = ConvertUtility.convertIsometricX(gameObject.transform.position.x, gameObject.transform.position.y - mBottomTileY, true);
        int y = ConvertUtility.convertIsometricY(gameObject.transform.position.x, gameObject.transform.position.y - mBottomTileY, true);

        if (mNewBuildingFlag == true)
        {
            BuildingData data = new BuildingData();

            data.buildIndex = mBuildIndex;
            data.buildingIndex = mBuildingIndex;
            data.buildingLevel = mBuildingLevel;
            data.buildingRote = mBuildingRote;
            data.isoX = x;
            data.isoY = y;

            if ((int)DataManager.getInstance().mAdminBuildData[data.buildingIndex].type == 0)
            {
                data.buildingDelete = true;
            }

            if (BuildManager.getInstance().mBuildData.data.ContainsKey(mBuildingIndex.ToString()))
            {
                // A record already stored under this id is left as it is and the counts are not
                // raised.
                if (BuildManager.getInstance().mBuildData.data[mBuildingIndex.ToString()].value.ContainsKey(mBuildIndex.ToString()) == false)
                {
                    BuildManager.getInstance().mBuildData.data[mBuildingIndex.ToString()].indexCount++;
                    BuildManager.getInstance().mBuildData.data[mBuildingIndex.ToString()].totCount++;
                    BuildManager.getInstance().mBuildData.data[mBuildingIndex.ToString()].value.Add(mBuildIndex.ToString(), data);
                }
            }
            else
            {
                BuildingParent parent = new BuildingParent();
                parent.indexCount = 1;
                parent.value.Add(mBuildIndex.ToString(), data);

                BuildManager.getInstance().mBuildData.data.Add(mBuildingIndex.ToString(), parent);
            }

            // Buildings whose admin inBuildingFlag is 1 are also added to mInBuildingData, once.
            if (!BuildManager.getInstance().mInBuildingData.Contains(data) && (int)DataManager.getInstance().mAdminBuildData[data.buildingIndex].inBuildingFlag == 1)
            {
                BuildManager.getInstance().mInBuildingData.Add(data);
            }
        }
        else
        {
            BuildManager.getInstance().mBuildData.data[mBuildingIndex.ToString()].value[mBuildIndex.ToString()].isoX = x;
            BuildManager.getInstance().mBuildData.data[mBuildingIndex.ToString()].value[mBuildIndex.ToString()].isoY = y;
            BuildManager.getInstance().mBuildData.data[mBuildingIndex.ToString()].value[mBuildIndex.ToString()].buildingRote = mBuildingRote;
        }

        GameManager.getInstance().setBuildData();

    }

    /// <summary>
    /// Removes this building's record from mInBuildingData and from its kind's entry, lowering
    /// indexCount only when a record was actually removed. The GameManager.mBuildCtrl entry is
    /// keyed by kind, not instance.
    /// </summary>
    private void deleteBuild()
    {
        if (BuildManager.getInstance().mBuildData.data.ContainsKey(mBuildingIndex.ToString()))
        {
            if (BuildManager.getInstance().mBuildData.data[mBuildingIndex.ToString()].value.ContainsKey(mBuildIndex.ToString()))
            {
                if (BuildManager.getInstance().mInBuildingData.Contains(BuildManager.getInstance().mBuildData.data[mBuildingIndex.ToString()].value[mBuildIndex.ToString()]))
                {
                    BuildManager.getInstance().mInBuildingData.Remove(BuildManager.getInstance().mBuildData.data[mBuildingIndex.ToString()].value[mBuildIndex.ToString()]);
                }
                BuildManager.getInstance().mBuildData.data[mBuildingIndex.ToString()].value.Remove(mBuildIndex.ToString());
                BuildManager.getInstance().mBuildData.data[mBuildingIndex.ToString()].indexCount--;
            }
        }
        if (GameManager.getInstance().mBuildCtrl.ContainsKey(mBuildingIndex.ToString()))
        {
            GameManager.getInstance().mBuildCtrl.Remove(mBuildingIndex.ToString());
        }
    }

    /// <summary>
    /// Rebuilds a saved building from its record: identity, flip and layout by width, as in
    /// startBuildAction. It then places the building at the saved cell with the settled depth and
    /// writes its map cells. RebuildState is not changed here.
    /// </summary>
    public void reBuild(BuildingData data)
    {
        mBuildIndex = data.buildIndex;
        mBuildingIndex = data.buildingIndex;
        mBuildingName = BuildManager.getInstance().getBuildingName(data.buildingIndex);
        mBuildingLevel = data.buildingLevel;
        mBuildingRote = data.buildingRote;

        mBuildingType = (int)DataManager.getInstance().mAdminBuildData[data.buildingIndex].type;

        mBuildAreaX = (int)DataManager.getInstance().mAdminBuildData[data.buildingIndex].size[0];
        mBuildAreaY = (int)DataManager.getInstance().mAdminBuildData[data.buildingIndex].size[1];

        mBuildAreaSprite[0] = mAreaOff[(int)DataManager.getInstance().mAdminBuildData[data.buildingIndex].size[0] - 1];
        mBuildAreaSprite[1] = mAreaOn[(int)DataManager.getInstance().mAdminBuildData[data.buildingIndex].size[0] - 1];

        if (mBuildAreaX == 1)
        {
            mBuildArea.transform.localPosition = new Vector3(0, 0, 1f);

            if (mBuildingIndex == ConstantData.BUILD_ROAD_IDX)
            {
                mBuilding.transform.localPosition = new Vector3(0, -0f);
                colider.offset = new Vector2(0, 0);
                colider.size = new Vector2(0.45f, 0.45f);
            }
            else
            {
                mBuilding.transform.localPosition = new Vector3(0, 0.3f);
                UsingBorder.transform.localPosition = new Vector3(0, 0.3f);

                if (mBuildingType == 2)
                {
                    colider.offset = new Vector2(0, 0.07f);
                    colider.size = new Vector2(0.45f, 0.45f);

                }
                else
                {
                    colider.offset = new Vector2(0, 0.3f);
                    colider.size = new Vector2(0.6f, 0.9f);
                }
            }

            mBottomTileY = 0;
        }
        else if (mBuildAreaX == 2)
        {
            mBuildArea.transform.localPosition = new Vector3(0, -0.28f, 1f);

            mBuilding.transform.localPosition = new Vector3(0, 0.08f);
            UsingBorder.transform.localPosition = new Vector3(0, 0);

            if (mBuildingType == 2)
            {
                colider.offset = new Vector2(0, 0);
                colider.size = new Vector2(0.8f, 0.8f);
            }
            else
            {
                colider.offset = new Vector2(0, 0);
                colider.size = new Vector2(1.1f, 1f);
            }

            mBottomTileY = 0.15f;
        }
        else
        {
            mBuildArea.transform.localPosition = new Vector3(0, -0.28f, 1f);

            mBuilding.transform.localPosition = new Vector3(0, 0.08f);
            UsingBorder.transform.localPosition = new Vector3(0, 0f);

            colider.offset = new Vector2(0f, 0.06f);
            colider.size = new Vector2(1.3f, 1f);

            mBottomTileY = 0;
        }

        setBuildingImage(data.buildingIndex);

        mBuilding.GetComponent<Transform>().localScale = new Vector2(mBuildingRote, mBuilding.GetComponent<Transform>().localScale.y);
        // The saved cell is used directly, and the settled depth formula is applied without going
        // through placement.
        transform.position = new Vector3(MapManager.mMapData[data.isoX, data.isoY].position.x, (float)(MapManager.mMapData[data.isoX, data.isoY].position.y + mBottomTileY), ConstantData.POSITION_Z + BUILD_POSITION_TEMP - data.isoX + data.isoY - (mBuildAreaX == 3 ? 2 : 0) - (mBuildAreaX == 2 ? 1 : 0));

        // Writing the cells before reBuildRoad lets the road neighbour checks see this road.
        saveMapData(mBuildIndex, mBuildingIndex, mBuildingName, this);
        mBuildArea.sprite = null;

        if (mBuildingName != null && mBuildingName.Equals(ConstantData.BUILD_ROAD_NAME))
        {
            mAnimator.enabled = false;
            reBuildRoad();
        }
        else
            mAnimator.enabled = true;

    }

	/// <summary>
	/// Sets the static sprite from GameManager and chooses the animator controllers by kind from
	/// BuildManager's arrays. Kinds with an icon get an iconController slot, and removable kinds
	/// get no controllers. A kind not listed keeps whatever controllers it already had.
	/// </summary>
	private void setBuildingImage(int nIdx)
	{
		BuildingSprite.sprite = GameManager.getInstance().GetBuildImage(mBuildingIndex);

		if (mBuildingIndex == ConstantData.BUILD_TOWNHALL_IDX)
		{
			mAnimator.runtimeAnimatorController = BuildManager.getInstance().controller[0];
			mIconAnimator.runtimeAnimatorController = null;
		}
		else if (mBuildingIndex == ConstantData.BUILD_REVIVE_IDX)
		{
			mAnimator.runtimeAnimatorController = BuildManager.getInstance().controller[1];
			mIconAnimator.runtimeAnimatorController = BuildManager.getInstance().iconController[4];
		}
		else if (mBuildingIndex == ConstantData.BUILD_EXCHANGE_IDX)
		{
			mAnimator.runtimeAnimatorController = BuildManager.getInstance().controller[2];
			mIconAnimator.runtimeAnimatorController = null;
		}
		else if (mBuildingIndex == ConstantData.BUILD_REQUEST_IDX)
		{
			mAnimator.runtimeAnimatorController = BuildManager.getInstance().controller[3];
			mIconAnimator.runtimeAnimatorController = null;
		}
		else if (mBuildingIndex == ConstantData.BUILD_ICECREAM_IDX)
		{
			mAnimator.runtimeAnimatorController = BuildManager.getInstance().controller[4];
			mIconAnimator.runtimeAnimatorController = BuildManager.getInstance().iconController[2];
		}
		else if (mBuildingIndex == ConstantData.BUILD_HOTDOG_IDX)
		{
			mAnimator.runtimeAnimatorController = BuildManager.getInstance().controller[5];
			mIconAnimator.runtimeAnimatorController = BuildManager.getInstance().iconController[3];
		}
		else if (mBuildingIndex == ConstantData.BUILD_WEAPONSHOP_IDX)
		{
			mAnimator.runtimeAnimatorController = BuildManager.getInstance().controller[6];
			mIconAnimator.runtimeAnimatorController = null;
		}
		else if (mBuildingIndex == ConstantData.BUILD_ARMORSHOP_IDX)
		{
			mAnimator.runtimeAnimatorController = BuildManager.getInstance().controller[7];
			mIconAnimator.runtimeAnimatorController = null;
		}
		else if (mBuildingIndex == ConstantData.BUILD_INN_IDX)
		{
			mAnimator.runtimeAnimatorController = BuildManager.getInstance().controller[8];
			mIconAnimator.runtimeAnimatorController = BuildManager.getInstance().iconController[0];
		}
		else if (mBuildingIndex == ConstantData.BUILD_SMITHY_IDX)
		{
			mAnimator.runtimeAnimatorController = BuildManager.getInstance().controller[9];
			mIconAnimator.runtimeAnimatorController = null;
		}
		else if (mBuildingIndex == ConstantData.BUILD_POTIONSHOP_IDX)
		{
			mAnimator.runtimeAnimatorController = BuildManager.getInstance().controller[10];
			mIconAnimator.runtimeAnimatorController = null;
		}
		else if (mBuildingIndex == ConstantData.BUILD_CLINIC_IDX)
		{
			mAnimator.runtimeAnimatorController = BuildManager.getInstance().controller[11];
			mIconAnimator.runtimeAnimatorController = BuildManager.getInstance().iconController[1];
		}
		else if (mBuildingIndex == ConstantData.BUILD_RESTAURANT_IDX)
		{
			mAnimator.runtimeAnimatorController = BuildManager.getInstance().controller[12];
			mIconAnimator.runtimeAnimatorController = BuildManager.getInstance().iconController[3];
		}
		else if (mBuildingIndex == ConstantData.BUILD_ALCHEMY_IDX)
		{
			mAnimator.runtimeAnimatorController = BuildManager.getInstance().controller[13];
			mIconAnimator.runtimeAnimatorController = null;
		}
		else if (mBuildingIndex == ConstantData.BUILD_SMELT_IDX)
		{
			mAnimator.runtimeAnimatorController = BuildManager.getInstance().controller[14];
			mIconAnimator.runtimeAnimatorController = null;
		}
		else if (mBuildingIndex == ConstantData.BUILD_RAID_IDX)
		{
			mAnimator.runtimeAnimatorController = BuildManager.getInstance().controller[15];
			mIconAnimator.runtimeAnimatorController = BuildManager.getInstance().iconController[5];
		}
		else if (mBuildingIndex == ConstantData.BUILD_CONVERT_IDX)
		{
			mAnimator.runtimeAnimatorController = BuildManager.getInstance().controller[16];
			mIconAnimator.runtimeAnimatorController = null;
		}
		else if (mBuildingIndex == ConstantData.BUILD_COMPOSE_IDX)
		{
			mAnimator.runtimeAnimatorController = BuildManager.getInstance().controller[17];
			mIconAnimator.runtimeAnimatorController = null;
		}
		else if (mBuildingIndex == ConstantData.BUILD_BAR_IDX)
		{
			mAnimator.runtimeAnimatorController = BuildManager.getInstance().controller[18];
			mIconAnimator.runtimeAnimatorController = BuildManager.getInstance().iconController[2];
		}
		else if (mBuildingIndex == ConstantData.BUILD_ACCESSORY_IDX)
		{
			mAnimator.runtimeAnimatorController = BuildManager.getInstance().controller[19];
			mIconAnimator.runtimeAnimatorController = null;
		}
		else if (mBuildingIndex == ConstantData.BUILD_PROCESS_IDX)
		{
			mAnimator.runtimeAnimatorController = BuildManager.getInstance().controller[20];
			mIconAnimator.runtimeAnimatorController = null;
		}
		else if (mBuildingIndex == ConstantData.BUILD_HOUSE_IDX)
		{
			mAnimator.runtimeAnimatorController = BuildManager.getInstance().controller[21];
			mIconAnimator.runtimeAnimatorController = null;
		}
		else if (mBuildingIndex == ConstantData.BUILD_ACADEMY_IDX)
		{
			mAnimator.runtimeAnimatorController = BuildManager.getInstance().controller[22];
			mIconAnimator.runtimeAnimatorController = null;
		}
		else if (mBuildingIndex == ConstantData.BUILD_BANK_IDX)
		{
			mAnimator.runtimeAnimatorController = BuildManager.getInstance().controller[23];
			mIconAnimator.runtimeAnimatorController = null;
		}
		else if (mBuildingIndex == ConstantData.BUILD_LIBRARY_IDX)
		{
			mAnimator.runtimeAnimatorController = BuildManager.getInstance().controller[24];
			mIconAnimator.runtimeAnimatorController = null;
		}
		else if (mBuildingIndex == ConstantData.BUILD_WELL_IDX)
		{
			mAnimator.runtimeAnimatorController = BuildManager.getInstance().controller[25];
			mIconAnimator.runtimeAnimatorController = null;
		}
		else if (mBuildingIndex == ConstantData.BUILD_STONE_IDX)
		{
			mAnimator.runtimeAnimatorController = BuildManager.getInstance().controller[26];
			mIconAnimator.runtimeAnimatorController = null;
		}
		else if (mBuildingIndex == ConstantData.BUILD_TRANNING_IDX)
		{
			mAnimator.runtimeAnimatorController = BuildManager.getInstance().controller[27];
			mIconAnimator.runtimeAnimatorController = BuildManager.getInstance().iconController[6];
		}
        else if (mBuildingIndex == ConstantData.BUILD_REMOVE_1_IDX)
        {
            mAnimator.runtimeAnimatorController = null;
            mIconAnimator.runtimeAnimatorController = null;
        }
        else if (mBuildingIndex == ConstantData.BUILD_REMOVE_2_IDX)
        {
            mAnimator.runtimeAnimatorController = null;
            mIconAnimator.runtimeAnimatorController = null;
        }
        else if (mBuildingIndex == ConstantData.BUILD_REMOVE_3_IDX)
        {
            mAnimator.runtimeAnimatorController = null;
            mIconAnimator.runtimeAnimatorController = null;
        }
        else if (mBuildingIndex == ConstantData.BUILD_REMOVE_4_IDX)
        {
            mAnimator.runtimeAnimatorController = null;
            mIconAnimator.runtimeAnimatorController = null;
        }
        else if (mBuildingIndex == ConstantData.BUILD_REMOVE_5_IDX)
        {
            mAnimator.runtimeAnimatorController = null;
            mIconAnimator.runtimeAnimatorController = null;
        }
        else if (mBuildingIndex == ConstantData.BUILD_REMOVE_6_IDX)
        {
            mAnimator.runtimeAnimatorController = null;
            mIconAnimator.runtimeAnimatorController = null;
        }
        else if (mBuildingIndex == ConstantData.BUILD_REMOVE_7_IDX)
        {
            mAnimator.runtimeAnimatorController = null;
            mIconAnimator.runtimeAnimatorController = null;
        }
        else if (mBuildingIndex == ConstantData.BUILD_REMOVE_8_IDX)
        {
            mAnimator.runtimeAnimatorController = null;
            mIconAnimator.runtimeAnimatorController = null;
        }
        else if (mBuildingIndex == ConstantData.BUILD_REMOVE_9_IDX)
        {
            mAnimator.runtimeAnimatorController = null;
            mIconAnimator.runtimeAnimatorController = null;
        }
        else if (mBuildingIndex == ConstantData.BUILD_REMOVE_10_IDX)
        {
            mAnimator.runtimeAnimatorController = null;
            mIconAnimator.runtimeAnimatorController = null;
        }

    }
}
