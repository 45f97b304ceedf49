/*
 * Runs one elemental unit on the map. Its FSM queue, state, area and position are kept in a shared
 * ElementalData entry that getElementData looks up by mStringIndex. FsmActionQueue reads the head
 * of that queue. A respawn state drops the unit onto a random cell of one of three hunting areas.
 * An auto state picks another cell in the same area and asks PathfindManager for a path. A dead
 * state removes the unit. Path results come back through MoveSuccess or MoveFaield. FixedUpdate
 * then walks the transform node by node, and FsmMoveEnd either moves to the next node or resumes
 * the queue on arrival. Click pays out the element reward, advances two missions, kills the unit
 * and calls HunterManager.ElementalCreate.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using CodeStage.AntiCheat.ObscuredTypes;
using UnityEngine;
using Spine.Unity;

public class ElementalCtrl : MonoBehaviour
{
	public ElementalCtrl()
	{
	}

	/// <summary>
	/// mStringIndex must be set before any getElementData call, because it is the lookup key. A
	/// type outside 0–2 sets no trigger and leaves ElementCnt at 0.
	/// </summary>
	public void Init(int index)
	{
		this.mIndex = index;
		this.mStringIndex = Convert.ToString(index);
		if (this.getElementData().type == 0)
		{
			this.ani.SetTrigger("ele1");
			this.ElementCnt = 25;
			this.ElementColor = new Color32(136, 190, 204, 120);
		}
		else if (this.getElementData().type == 1)
		{
			this.ani.SetTrigger("ele2");
			this.ElementCnt = 100;
			this.ElementColor = new Color32(228, 156, 245, 120);
		}
		else if (this.getElementData().type == 2)
		{
			this.ani.SetTrigger("ele3");
			this.ElementCnt = 1000;
			this.ElementColor = new Color32(246, 226, 156, 120);
		}
	}

	public void FsmClearQueue()
	{
		this.getElementData().mFsmQueue.Clear();
	}

	/// <summary>
	/// The state goes to the tail. With action set, FsmActionQueue runs whatever is at the head,
	/// which is only the new state if the queue was empty.
	/// </summary>
	public void FsmInsertQueue(int state, bool action = false)
	{
		this.getElementData().mFsmQueue.Enqueue(state);
		if (action)
		{
			this.FsmActionQueue();
		}
	}

	/// <summary>
	/// An empty queue does nothing. A head value other than dead, respawn or auto is left in place
	/// and nothing runs.
	/// </summary>
	public void FsmActionQueue()
	{
		if (this.getElementData().mFsmQueue.Count <= 0)
		{
			return;
		}
		int num = this.getElementData().mFsmQueue.Peek();
		if (num == ConstantUnitData.ELE_FSM_DEAD)
		{
			// Walking stops before Dead so FixedUpdate does not keep moving a unit whose data
			// entry is about to be removed.
			this.mWalkCheck = false;
			this.getElementData().state = this.getElementData().mFsmQueue.Dequeue();
			this.Dead();
			return;
		}
		if (num == ConstantUnitData.ELE_FSM_RESPWAN)
		{
			// mRange is the squared-distance arrival threshold used in FixedUpdate, so 0.0001
			// means within 0.01 units of a node.
			this.mRange = 0.0001f;
			// The integer Random.Range excludes its maximum, so this yields 0, 1 or 2 with equal
			// chance. The chosen areaIndex is stored so later auto moves stay in that area.
			int num2 = UnityEngine.Random.Range(0, 3);
			Vector2 vector = new Vector2(0f, 0f);
			if (num2 == 0)
			{
				this.getElementData().areaIndex = ConstantData.AREA_HUNTING1_IDX;
				vector = MapManager.getInstance().mHuntingArea1[UnityEngine.Random.Range(0, MapManager.getInstance().mHuntingArea1.Count)];
			}
			else if (num2 == 1)
			{
				this.getElementData().areaIndex = ConstantData.AREA_HUNTING2_IDX;
				vector = MapManager.getInstance().mHuntingArea2[UnityEngine.Random.Range(0, MapManager.getInstance().mHuntingArea2.Count)];
			}
			else if (num2 == 2)
			{
				this.getElementData().areaIndex = ConstantData.AREA_HUNTING3_IDX;
				vector = MapManager.getInstance().mHuntingArea3[UnityEngine.Random.Range(0, MapManager.getInstance().mHuntingArea3.Count)];
			}
			// Hunting-area entries are grid coordinates. The map cell supplies the world position,
			// and the transform jumps there directly without pathing.
			this.getElementData().position = MapManager.mMapData[(int)vector.x, (int)vector.y].position;
			this.mTransform.localPosition = this.getElementData().position;
			this.getElementData().state = this.getElementData().mFsmQueue.Dequeue();
			// Recursing runs the next queued state in the same call. After Respawn that is the
			// auto state, so the unit starts walking at once.
			this.FsmActionQueue();
		}
		else if (num == ConstantUnitData.ELE_FSM_AUTO)
		{
			this.mRange = 0.0001f;
			Vector2 vector2 = ConvertUtility.convertMapVector(this.mTransform.localPosition.x, this.mTransform.localPosition.y);
			Vector2 vector3 = new Vector2(0f, 0f);
			// Rerolls until the picked cell differs from the current one, so a move always has
			// somewhere to go.
			for (;;)
			{
				if (this.getElementData().areaIndex == ConstantData.AREA_HUNTING1_IDX)
				{
					vector3 = MapManager.getInstance().mHuntingArea1[UnityEngine.Random.Range(0, MapManager.getInstance().mHuntingArea1.Count)];
				}
				else if (this.getElementData().areaIndex == ConstantData.AREA_HUNTING2_IDX)
				{
					vector3 = MapManager.getInstance().mHuntingArea2[UnityEngine.Random.Range(0, MapManager.getInstance().mHuntingArea2.Count)];
				}
				else if (this.getElementData().areaIndex == ConstantData.AREA_HUNTING3_IDX)
				{
					vector3 = MapManager.getInstance().mHuntingArea3[UnityEngine.Random.Range(0, MapManager.getInstance().mHuntingArea3.Count)];
				}
				if (vector2 != vector3)
				{
					break;
				}
			}
			this.Move(ConstantUnitData.ELE_FSM_AUTO, new Vector2((float)((int)vector3.x), (float)((int)vector3.y)), this.getElementData().areaIndex);
			// The auto state is removed only after the path request. If nothing else is queued,
			// auto is re-added without running, so arriving at the destination through FsmMoveEnd
			// picks the next target and the wandering repeats.
			this.getElementData().mFsmQueue.Dequeue();
			if (this.getElementData().mFsmQueue.Count == 0)
			{
				this.FsmInsertQueue(ConstantUnitData.ELE_FSM_AUTO, false);
			}
		}
	}

	/// <summary>
	/// Runs from the head: respawn places the unit, then its recursion starts the auto walk.
	/// </summary>
	public void Respawn()
	{
		this.FsmInsertQueue(ConstantUnitData.ELE_FSM_RESPWAN, false);
		this.FsmInsertQueue(ConstantUnitData.ELE_FSM_AUTO, true);
	}

	/// <summary>
	/// Samples cells inside the level bounds (maximum +1 because the maximum is exclusive) until
	/// one differs from the current cell and is a build-area cell with an empty or road building.
	/// From the 5th counted sample on, it yields a frame every 5 samples (count 5, 10, …),
	/// spreading a long search over frames. It stores the position without moving the transform,
	/// then replaces the queue with the house-auto state.
	/// </summary>
	private IEnumerator RandomRespawn()
	{
		int x = 0;
		int y = 0;
		int count = 0;
		Vector2 nowPos = ConvertUtility.convertMapVector(this.mTransform.localPosition.x, this.mTransform.localPosition.y);
		for (;;)
		{
			x = UnityEngine.Random.Range(ConstantData.LEVEL1_MIN_X, ConstantData.LEVEL1_MAX_X + 1);
			y = UnityEngine.Random.Range(ConstantData.LEVEL1_MIN_Y, ConstantData.LEVEL1_MAX_Y + 1);
			if (!(nowPos == new Vector2((float)x, (float)y)))
			{
				if (MapManager.mMapData[x, y].areaName.Equals(ConstantData.AREA_BUILD_NAME))
				{
					if (MapManager.mMapData[x, y].buildName.Equals(ConstantData.BUILD_EMPTY_NAME) || MapManager.mMapData[x, y].buildName.Equals(ConstantData.BUILD_ROAD_NAME))
					{
						break;
					}
				}
				if (count != 0 && count % 5 == 0)
				{
					yield return null;
				}
				count++;
			}
		}
		this.getElementData().position = new Vector2((float)x, (float)y);
		this.FsmClearQueue();
		this.FsmInsertQueue(ConstantUnitData.PET_FSM_HOUSE_AUTO, true);
		yield break;
	}

	/// <summary>
	/// Uses the same cell search as RandomRespawn, then paths to the found cell inside the build
	/// area with the given state.
	/// </summary>
	private IEnumerator AutoMoveRoutine(int state)
	{
		int x = 0;
		int y = 0;
		int count = 0;
		Vector2 nowPos = ConvertUtility.convertMapVector(this.mTransform.localPosition.x, this.mTransform.localPosition.y);
		for (;;)
		{
			x = UnityEngine.Random.Range(ConstantData.LEVEL1_MIN_X, ConstantData.LEVEL1_MAX_X + 1);
			y = UnityEngine.Random.Range(ConstantData.LEVEL1_MIN_Y, ConstantData.LEVEL1_MAX_Y + 1);
			if (!(nowPos == new Vector2((float)x, (float)y)))
			{
				if (MapManager.mMapData[x, y].areaName.Equals(ConstantData.AREA_BUILD_NAME))
				{
					if (MapManager.mMapData[x, y].buildName.Equals(ConstantData.BUILD_EMPTY_NAME) || MapManager.mMapData[x, y].buildName.Equals(ConstantData.BUILD_ROAD_NAME))
					{
						break;
					}
				}
				if (count != 0 && count % 5 == 0)
				{
					yield return null;
				}
				count++;
			}
		}
		this.Move(state, new Vector2((float)x, (float)y), ConstantData.AREA_BUILD_IDX);
		yield break;
	}

	public void Move(int state, Vector2 destination, int areaIndex)
	{
		this.MoveInit(destination);
		// If the current cell is in the build area, MoveException reports true for it, and the
		// move is not absolute, then no path is requested. A reposition is scheduled for the next
		// frame instead.
		if (MapManager.mMapData[(int)this.mMyCurPos.x, (int)this.mMyCurPos.y].areaIndex == ConstantData.AREA_BUILD_IDX && PathfindManager.getInstance().MoveException((int)this.mMyCurPos.x, (int)this.mMyCurPos.y, ConstantData.AREA_BUILD_IDX) && areaIndex != ConstantData.AREA_ABSOLUTE_IDX)
		{
			base.StartCoroutine(this.HunterBuildPositionChangeFrame());
			return;
		}
		// FindPath answers through MoveSuccess or MoveFaield. The destination and area are passed
		// back to the failure callback.
		PathfindManager.getInstance().FindPath(this.mMyCurPos, destination, areaIndex, state, new Action<List<Node>, int>(this.MoveSuccess), new Action<List<Node>, int, Vector2, int>(this.MoveFaield));
	}

	private IEnumerator HunterBuildPositionChangeFrame()
	{
		yield return null;
		this.HunterBuildPositionChange();
		yield break;
	}

	/// <summary>
	/// Takes the first node as the target before enabling walking, so FixedUpdate never moves
	/// toward a stale target.
	/// </summary>
	private void MoveSuccess(List<Node> node, int state)
	{
		this.mPath = node;
		this.NextMovePosChange();
		this.mWalkCheck = true;
	}

	/// <summary>
	/// Walking stops. The current state and all pending states are moved into the backup queue,
	/// leaving the FSM queue empty. A bridge state is queued for fence-out states, then the
	/// move-failed state, and the head runs.
	/// </summary>
	private void MoveFaield(List<Node> node, int state, Vector2 destination, int areaIndex)
	{
		this.mWalkCheck = false;
		this.FsmBackupQueue(this.getElementData().state);
		this.FsmClearQueue();
		if (state == ConstantUnitData.UNIT_FSM_FENCE_OUT_1 || state == ConstantUnitData.UNIT_FSM_FENCE_OUT_2)
		{
			this.FsmInsertQueue(ConstantUnitData.UNIT_FSM_BRIDGE_POSITION_1, false);
		}
		else if (state == ConstantUnitData.UNIT_FSM_FENCE_OUT_3)
		{
			this.FsmInsertQueue(ConstantUnitData.UNIT_FSM_BRIDGE_POSITION_2, false);
		}
		this.FsmInsertQueue(ConstantUnitData.UNIT_FSM_BUILD_MOVE_FAILED, true);
	}

	/// <summary>
	/// 9999999 means no current state to save. Count is captured before the loop because each
	/// Dequeue shrinks the queue. Afterwards mFsmQueue is empty and mBackupQueue holds [state,
	/// …pending] in order.
	/// </summary>
	public void FsmBackupQueue(int state = 9999999)
	{
		this.getElementData().mBackupQueue.Clear();
		if (state != 9999999)
		{
			this.getElementData().mBackupQueue.Enqueue(state);
		}
		Queue<int> mFsmQueue = this.getElementData().mFsmQueue;
		int count = this.getElementData().mFsmQueue.Count;
		for (int i = 0; i < count; i++)
		{
			this.getElementData().mBackupQueue.Enqueue(mFsmQueue.Dequeue());
		}
	}

	/// <summary>
	/// The grid cell is recomputed from the actual transform. If the destination is not reached and
	/// nodes remain, it heads for the next node. If the destination is reached, the queue
	/// continues.
	/// </summary>
	public void FsmMoveEnd()
	{
		this.mMyCurPos = ConvertUtility.convertMapVector(this.mTransform.localPosition.x, this.mTransform.localPosition.y);
		if (!this.mMyCurPos.Equals(this.mDestination) && this.mPath.Count > this.mPathPrograss)
		{
			this.NextMovePosChange();
			return;
		}
		if (this.mMyCurPos.Equals(this.mDestination))
		{
			this.FsmActionQueue();
		}
	}

	/// <summary>
	/// Clears the previous path and progress before a new request, so leftover nodes cannot be
	/// followed.
	/// </summary>
	private void MoveInit(Vector2 destination)
	{
		this.mMyCurPos = ConvertUtility.convertMapVector(this.mTransform.localPosition.x, this.mTransform.localPosition.y);
		this.mDestination = destination;
		this.mPath.Clear();
		this.mPathPrograss = 0;
	}

	private void MoveInit(HunterCtrl unit)
	{
		this.mMyCurPos = ConvertUtility.convertMapVector(this.mTransform.localPosition.x, this.mTransform.localPosition.y);
		this.mDestination = ConvertUtility.convertMapVector(unit.transform.localPosition.x, unit.transform.localPosition.y);
		this.mPath.Clear();
		this.mPathPrograss = 0;
	}

	/// <summary>
	/// mPathPrograss is the index of the next node. With a 3-node path, MoveSuccess takes node 0
	/// (progress 1), and FsmMoveEnd takes nodes 1 and 2 while Count &gt; progress. At progress 3 it
	/// stops. Any exception here, such as an index past the path, stops walking.
	/// </summary>
	private void NextMovePosChange()
	{
		try
		{
			this.mNextMovePos = new Vector2((float)this.mPath[this.mPathPrograss].gridX, (float)this.mPath[this.mPathPrograss].gridY);
			this.mMyCurPos = this.mNextMovePos;
			this.mPathPrograss++;
			this.mTargetPosition = new TargetPosition(MapManager.mMapData[(int)this.mNextMovePos.x, (int)this.mNextMovePos.y].position);
		}
		catch (Exception)
		{
			this.mWalkCheck = false;
		}
	}

	/// <summary>
	/// Rebuilds the queue as [reposition, current state, …pending states], so the reposition runs
	/// first and the interrupted work resumes after it.
	/// </summary>
	public void HunterBuildPositionChange()
	{
		this.FsmBackupQueue(this.getElementData().state);
		this.FsmClearQueue();
		this.FsmInsertQueue(ConstantUnitData.UNIT_FSM_BUILD_MOVE_REPOSITION, false);
		int count = this.getElementData().mBackupQueue.Count;
		for (int i = 0; i < count; i++)
		{
			this.getElementData().mFsmQueue.Enqueue(this.getElementData().mBackupQueue.Dequeue());
		}
		this.FsmActionQueue();
	}

	public void Click()
	{
		// Dead runs immediately and removes the data entry, so the rest of Click only reads fields
		// on this component and never calls getElementData.
		this.FsmClearQueue();
		this.FsmInsertQueue(ConstantUnitData.ELE_FSM_DEAD, true);
		DamageManager.getInstance().Show(10, (int)this.ElementCnt, this.mTransform.position, 0);
		GameManager.getInstance().ElementalPlus(this.ElementCnt);
		GameManager.getInstance().ShowElementClickEffect(this.ElementColor, this.mTransform);
		try
		{
			// Missions 29 and 63 accumulate element counts. For example, a count of 80 plus a
			// type-0 reward of 25 gives 105, which completes a mission whose valueFirst is 100.
			// Any exception is swallowed so the unit is still recreated below.
			if (GameManager.getInstance().mUserData.currentMissionIdx == ConstantMissionData.MISSION_29 || GameManager.getInstance().mUserData.currentMissionIdx == ConstantMissionData.MISSION_63)
			{
				GameManager.getInstance().mUserData.currentMissionCount += this.ElementCnt;
				GameManager.getInstance().mMissionCtrl.InitContents();
				if (GameManager.getInstance().mUserData.currentMissionCount >= int.Parse(GameManager.getInstance().mMissionCtrl.getMissionData().valueFirst))
				{
					GameManager.getInstance().mMissionCtrl.CompMission();
				}
			}
		}
		catch (Exception)
		{
		}
		HunterManager.getInstance().ElementalCreate();
	}

	/// <summary>
	/// Removes the data entry, then the controller entry under the same key, then hands the object
	/// back to the pool.
	/// </summary>
	public void Dead()
	{
		GameManager.getInstance().mElementalData.data.Remove(this.mStringIndex);
		GameManager.getInstance().mElementalCtrl.Remove(this.mStringIndex);
		PoolingSystem.Instance.DestroyList(base.gameObject, ConstantData.ELEMENTAL_OBJ_NAME);
	}

	/// <summary>
	/// All FSM state and position live in GameManager's shared data, not on this component. Each
	/// call is a fresh lookup.
	/// </summary>
	private ElementalData getElementData()
	{
		return GameManager.getInstance().mElementalData.data[this.mStringIndex];
	}

	/// <summary>
	/// When walking, arrival is checked first, which may switch the target. The unit then moves
	/// 0.15 units per second toward the target on x and y. z is set to convertIsometicZ minus 2.
	/// The result is written to the data entry and then to the transform.
	/// </summary>
	private void FixedUpdate()
	{
		if (this.mWalkCheck)
		{
			if (Vector2.SqrMagnitude(this.mTransform.localPosition - this.mTargetPosition.position) < this.mRange)
			{
				this.FsmMoveEnd();
			}
			this.getElementData().position = Vector3.MoveTowards(new Vector3(this.mTransform.localPosition.x, this.mTransform.localPosition.y, 0f), new Vector3(this.mTargetPosition.position.x, this.mTargetPosition.position.y, 0f), 0.15f * Time.deltaTime);
			Vector3 position = this.getElementData().position;
			this.getElementData().position = new Vector3(position.x, position.y, (float)(ConvertUtility.convertIsometicZ(position.x, position.y, true) - 2));
			this.mTransform.localPosition = this.getElementData().position;
		}
	}

	/// <summary>
	/// Four axis-aligned unit steps: +x, −x, +y, −y.
	/// </summary>
	private static Vector2[] mDirectionList = new Vector2[]
	{
		new Vector2(1f, 0f),
		new Vector2(-1f, 0f),
		new Vector2(0f, 1f),
		new Vector2(0f, -1f)
	};

	public Animator ani;

	/// <summary>
	/// Node list from the last successful path request. It is cleared by MoveInit.
	/// </summary>
	private List<Node> mPath = new List<Node>();

	private int mPathPrograss;

	private Vector2 mMyCurPos = Vector2.zero;

	private Vector2 mDestination = Vector2.zero;

	private Vector2 mNextMovePos = Vector2.zero;

	/// <summary>
	/// Reward per click, set by type to 25, 100 or 1000. It is held as an ObscuredInt rather than a
	/// plain int.
	/// </summary>
	private ObscuredInt ElementCnt;

	private float mAttackDelay;

	private float mSelectDelay;

	private float mRange;

	private int mNowAnimation;

	private bool mAttackCheck;

	/// <summary>
	/// Gates all movement in FixedUpdate. It is set by MoveSuccess and cleared on death, on path
	/// failure, or when node stepping fails.
	/// </summary>
	private bool mWalkCheck;

	private bool mSelectCheck;

	private Quaternion mLeftDirection = Quaternion.Euler(0f, 0f, 0f);

	private Quaternion mRightDirection = Quaternion.Euler(0f, 180f, 0f);

	public int mIndex;

	/// <summary>
	/// The string form of mIndex, used as the key into both GameManager collections.
	/// </summary>
	public string mStringIndex;

	public Transform mTransform;

	public SkeletonAnimation mAnimation;

	public Transform mCharacter;

	/// <summary>
	/// World position of the node currently being walked toward.
	/// </summary>
	private TargetPosition mTargetPosition;

	private Color32 ElementColor;
}
