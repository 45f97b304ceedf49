/*
 * Drives one pet wandering over an isometric tile map, keeping its queued FSM states and position
 * in the PetData entry that GameManager's mPetData holds under mStringIndex, so Init must run
 * before anything that reads that entry. FsmActionQueue peeks the head state: the auto state picks
 * a random free building tile, and the reposition state walks to the nearest free tile by absolute
 * area. Move asks PathfindManager for a path, and the result returns through MoveSuccess or
 * MoveFaield. FixedUpdate then steps the transform toward each path node, and FsmMoveEnd either
 * advances to the next node or, at the destination, runs the next queued state.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using Spine.Unity;

public class PetCtrl : MonoBehaviour
{
	private static Vector2[] mDirectionList = new Vector2[4]
	{
		new Vector2(1f, 0f),
		new Vector2(-1f, 0f),
		new Vector2(0f, 1f),
		new Vector2(0f, -1f)
	};

	private int mPathPrograss;

	private float mAttackDelay;

	private float mSelectDelay;

	/// <summary>
	/// Arrival threshold on squared distance, set to 0.0001 (a distance of 0.01) when the auto
	/// state starts.
	/// </summary>
	private float mRange;

	/// <summary>
	/// Last animation started, so FixedUpdate only calls SetAnimation when the walking direction
	/// changes.
	/// </summary>
	private int mNowAnimation;

	private bool mAttackCheck;

	private bool mWalkCheck;

	private bool mSelectCheck;

	public int mIndex;

	public int mType;

	public string mStringIndex;

	public Transform mTransform;

	public SkeletonAnimation mAnimation;

	public Transform mCharacter;

	private string mAniNameWalk;

	private string mAniNameWalkBack;

	private string mAniNameTouch;

	private TargetPosition mTargetPosition;

	private List<Node> mPath = new List<Node>();

	/// <summary>
	/// Map tile of the pet, set ahead to each path node as soon as that node becomes the target.
	/// </summary>
	private Vector2 mMyCurPos = Vector2.zero;

	private Vector2 mDestination = Vector2.zero;

	private Vector2 mNextMovePos = Vector2.zero;

	private Quaternion mLeftDirection = Quaternion.Euler(0f, 0f, 0f);

	private Quaternion mRightDirection = Quaternion.Euler(0f, 180f, 0f);

	public PetData getPetData()
	{
		return GameManager.getInstance().mPetData.data[mStringIndex];
	}

	/// <summary>
	/// Types 12, 13 and 14 use the pet01 to pet03 animations at normal speed; any other type falls
	/// back to pet00 with no touch animation and half speed.
	/// </summary>
	public void Init(int index, int type)
	{
		mIndex = index;
		mType = type;
		mStringIndex = index.ToString();
		switch (type)
		{
		case 12:
			mAniNameWalk = "pet01_walk";
			mAniNameWalkBack = "pet01_walk_b";
			mAniNameTouch = "pet01_touch";
			mAnimation.timeScale = 1f;
			break;
		case 13:
			mAniNameWalk = "pet02_walk";
			mAniNameWalkBack = "pet02_walk_b";
			mAniNameTouch = "pet02_touch";
			mAnimation.timeScale = 1f;
			break;
		case 14:
			mAniNameWalk = "pet03_walk";
			mAniNameWalkBack = "pet03_walk_b";
			mAniNameTouch = "pet03_touch";
			mAnimation.timeScale = 1f;
			break;
		default:
			mAniNameWalk = "pet00_walk";
			mAniNameWalkBack = "pet00_walk_b";
			mAniNameTouch = string.Empty;
			mAnimation.timeScale = 0.5f;
			break;
		}
	}

	public void FsmClearQueue()
	{
		GameManager.getInstance().mPetData.data[mStringIndex].mFsmQueue.Clear();
	}

	public void FsmInsertQueue(int state, bool action = false)
	{
		GameManager.getInstance().mPetData.data[mStringIndex].mFsmQueue.Enqueue(state);
		if (action)
		{
			FsmActionQueue();
		}
	}

	/// <summary>
	/// Only the auto and reposition states act; any other head state leaves the queue as it is.
	/// </summary>
	public void FsmActionQueue()
	{
		if (GameManager.getInstance().mPetData.data[mStringIndex].mFsmQueue.Count <= 0)
		{
			return;
		}
		int state = GameManager.getInstance().mPetData.data[mStringIndex].mFsmQueue.Peek();
		if (state == ConstantUnitData.PET_FSM_HOUSE_AUTO)
		{
			mRange = 0.0001f;
			mWalkCheck = false;
			// StartCoroutine runs AutoMoveRoutine up to its first yield at once, so Move may
			// already have been called before the dequeue below.
			StartCoroutine(AutoMoveRoutine(ConstantUnitData.PET_FSM_HOUSE_AUTO));
			if (getPetData().mFsmQueue != null && getPetData().mFsmQueue.Count > 0)
			{
				getPetData().state = getPetData().mFsmQueue.Dequeue();
			}
			if (GameManager.getInstance().mPetData.data[mStringIndex].mFsmQueue.Count == 0)
			{
				// Refilling with the auto state keeps the pet wandering once the queue runs dry.
				FsmInsertQueue(ConstantUnitData.PET_FSM_HOUSE_AUTO);
			}
		}
		else if (state == ConstantUnitData.UNIT_FSM_BUILD_MOVE_REPOSITION)
		{
			if (getPetData().mFsmQueue != null && getPetData().mFsmQueue.Count > 0)
			{
				getPetData().state = getPetData().mFsmQueue.Dequeue();
			}
			// The absolute area index keeps Move from sending a pet on a blocked tile back into
			// HunterBuildPositionChange.
			Move(state, GetBuildRePosition(ConvertUtility.convertMapVector(mTransform.position.x, mTransform.position.y)), ConstantData.AREA_ABSOLUTE_IDX);
			if (GameManager.getInstance().mPetData.data[mStringIndex].mFsmQueue.Count == 0)
			{
				FsmInsertQueue(ConstantUnitData.PET_FSM_HOUSE_AUTO);
			}
		}
	}

	/// <summary>
	/// Searches square rings of radius 1 to 49 around the tile; the tile itself is never tested,
	/// and a tile is free when MoveException returns false. Within one side the last free tile
	/// found wins. For centre (10,10) and radius 1, the sides are y=9 for x 9..11, then x=11 and
	/// x=9 for y 10..11, then y=11 at x=10. If no ring has a free tile, (0,0) is returned.
	/// </summary>
	public Vector2 GetBuildRePosition(Vector2 hunterPos)
	{
		Vector2 result = new Vector2(0f, 0f);
		bool isCorrect = false;
		int cenX = (int)hunterPos.x;
		int cenY = (int)hunterPos.y;
		for (int i = 1; i < 50; i++)
		{
			int leftX = cenX - i;
			int bottomY = cenY - i;
			int rightX = cenX + i;
			int topY = cenY + i;
			for (int j = leftX; j <= rightX; j++)
			{
				if (!PathfindManager.getInstance().MoveException(j, bottomY, ConstantData.AREA_BUILD_IDX))
				{
					result = new Vector2(j, bottomY);
					isCorrect = true;
				}
			}
			if (isCorrect)
			{
				break;
			}
			for (int k = bottomY + 1; k <= topY; k++)
			{
				if (!PathfindManager.getInstance().MoveException(rightX, k, ConstantData.AREA_BUILD_IDX))
				{
					result = new Vector2(rightX, k);
					isCorrect = true;
				}
			}
			if (isCorrect)
			{
				break;
			}
			for (int l = bottomY + 1; l <= topY; l++)
			{
				if (!PathfindManager.getInstance().MoveException(leftX, l, ConstantData.AREA_BUILD_IDX))
				{
					result = new Vector2(leftX, l);
					isCorrect = true;
				}
			}
			if (isCorrect)
			{
				break;
			}
			// The corners were already covered by the bottom row and the two columns, so this runs
			// from leftX+1 to rightX-1.
			for (int m = leftX + 1; m <= rightX - 1; m++)
			{
				if (!PathfindManager.getInstance().MoveException(m, topY, ConstantData.AREA_BUILD_IDX))
				{
					result = new Vector2(m, topY);
					isCorrect = true;
				}
			}
			if (isCorrect)
			{
				break;
			}
		}
		if (isCorrect)
		{
			SeldenixLog.Log("절대 이동 시키기 : " + result);
		}
		else
		{
			SeldenixLog.Log("HunterBuildPositionChange failed 절대나오면 안되는 에러");
		}
		return result;
	}

	/// <summary>
	/// Random.Range with int bounds excludes the maximum, hence the +1 making the level bounds
	/// inclusive.
	/// </summary>
	public IEnumerator RandomRespawn()
	{
		int x = 0;
		int y = 0;
		int count = 0;
		Vector2 nowPos = ConvertUtility.convertMapVector(mTransform.localPosition.x, mTransform.localPosition.y);
		while (true)
		{
			x = UnityEngine.Random.Range(ConstantData.LEVEL1_MIN_X, ConstantData.LEVEL1_MAX_X + 1);
			y = UnityEngine.Random.Range(ConstantData.LEVEL1_MIN_Y, ConstantData.LEVEL1_MAX_Y + 1);
			// Hitting the current tile skips the counter, so it never causes a yield.
			if (nowPos == new Vector2(x, y))
			{
				continue;
			}
			if (MapManager.mMapData[x, y].areaIndex.Equals(ConstantData.AREA_BUILD_IDX) && (MapManager.mMapData[x, y].buildingIndex.Equals(ConstantData.BUILD_EMPTY_IDX) || MapManager.mMapData[x, y].buildingIndex.Equals(ConstantData.BUILD_ROAD_IDX)))
			{
				break;
			}
			// Yields one frame on each fifth rejected tile from the sixth on (count 5, 10, ...),
			// spreading a long search over frames.
			if (count != 0 && count % 5 == 0)
			{
				yield return null;
			}
			count++;
		}
		Vector2 vector = (Vector2)ConvertUtility.convertScreenVector(x, y);
		// The position goes into PetData first and is copied to the transform, as FixedUpdate also
		// does.
		getPetData().position = new Vector3(vector.x, vector.y, ConvertUtility.convertIsometicZ(vector.x, vector.y));
		mTransform.localPosition = getPetData().position;
		FsmClearQueue();
		FsmInsertQueue(ConstantUnitData.PET_FSM_HOUSE_AUTO, true);
	}

	/// <summary>
	/// Same random tile search as RandomRespawn, but ends by walking there through Move instead of
	/// placing the pet.
	/// </summary>
	private IEnumerator AutoMoveRoutine(int state)
	{
		int x = 0;
		int y = 0;
		int count = 0;
		Vector2 nowPos = ConvertUtility.convertMapVector(mTransform.localPosition.x, mTransform.localPosition.y);
		while (true)
		{
			x = UnityEngine.Random.Range(ConstantData.LEVEL1_MIN_X, ConstantData.LEVEL1_MAX_X + 1);
			y = UnityEngine.Random.Range(ConstantData.LEVEL1_MIN_Y, ConstantData.LEVEL1_MAX_Y + 1);
			if (nowPos == new Vector2(x, y))
			{
				continue;
			}
			if (MapManager.mMapData[x, y].areaIndex.Equals(ConstantData.AREA_BUILD_IDX) && (MapManager.mMapData[x, y].buildingIndex.Equals(ConstantData.BUILD_EMPTY_IDX) || MapManager.mMapData[x, y].buildingIndex.Equals(ConstantData.BUILD_ROAD_IDX)))
			{
				break;
			}
			if (count != 0 && count % 5 == 0)
			{
				yield return null;
			}
			count++;
		}
		Move(state, new Vector2(x, y), ConstantData.AREA_BUILD_IDX);
	}

	public void Move(int state, Vector2 destination, int areaIndex)
	{
		MoveInit(destination);
		// A pet standing on a blocked building tile is repositioned first, unless the move is
		// already by absolute area.
		if (MapManager.mMapData[(int)mMyCurPos.x, (int)mMyCurPos.y].areaIndex == ConstantData.AREA_BUILD_IDX && PathfindManager.getInstance().MoveException((int)mMyCurPos.x, (int)mMyCurPos.y, ConstantData.AREA_BUILD_IDX) && areaIndex != ConstantData.AREA_ABSOLUTE_IDX)
		{
			StartCoroutine(HunterBuildPositionChangeFrame());
		}
		else
		{
			PathfindManager.getInstance().FindPath(mMyCurPos, destination, areaIndex, state, MoveSuccess, MoveFaield);
		}
	}

	private IEnumerator HunterBuildPositionChangeFrame()
	{
		// Deferring a frame lets the FsmActionQueue call that led here finish its dequeue and
		// refill before the queue is rewritten.
		yield return null;
		HunterBuildPositionChange();
	}

	private void MoveSuccess(List<Node> node, int state)
	{
		mPath = node;
		NextMovePosChange();
		mWalkCheck = true;
	}

	private void MoveFaield(List<Node> node, int state, Vector2 destination, int areaIndex)
	{
		mWalkCheck = false;
		// Each failure retries the same destination by absolute area.
		Move(state, destination, ConstantData.AREA_ABSOLUTE_IDX);
	}

	/// <summary>
	/// 9999999 means no extra state. The FSM queue is drained into the backup queue in order,
	/// leaving it empty; count is taken before the loop because Dequeue shrinks it.
	/// </summary>
	public void FsmBackupQueue(int state = 9999999)
	{
		GameManager.getInstance().mPetData.data[mStringIndex].mBackupQueue.Clear();
		if (state != 9999999)
		{
			GameManager.getInstance().mPetData.data[mStringIndex].mBackupQueue.Enqueue(state);
		}
		Queue<int> mFsmQueue = GameManager.getInstance().mPetData.data[mStringIndex].mFsmQueue;
		int count = GameManager.getInstance().mPetData.data[mStringIndex].mFsmQueue.Count;
		for (int i = 0; i < count; i++)
		{
			GameManager.getInstance().mPetData.data[mStringIndex].mBackupQueue.Enqueue(mFsmQueue.Dequeue());
		}
	}

	public void FsmMoveEnd()
	{
		mMyCurPos = ConvertUtility.convertMapVector(mTransform.localPosition.x, mTransform.localPosition.y);
		// If the pet is off the destination with no path left, nothing changes here.
		if (!mMyCurPos.Equals(mDestination) && mPath.Count > mPathPrograss)
		{
			NextMovePosChange();
		}
		else if (mMyCurPos.Equals(mDestination))
		{
			FsmActionQueue();
		}
	}

	private void MoveInit(Vector2 destination)
	{
		mMyCurPos = ConvertUtility.convertMapVector(mTransform.localPosition.x, mTransform.localPosition.y);
		mDestination = destination;
		mPath.Clear();
		mPathPrograss = 0;
	}

	private void MoveInit(HunterCtrl unit)
	{
		mMyCurPos = ConvertUtility.convertMapVector(mTransform.localPosition.x, mTransform.localPosition.y);
		mDestination = ConvertUtility.convertMapVector(unit.transform.localPosition.x, unit.transform.localPosition.y);
		mPath.Clear();
		mPathPrograss = 0;
	}

	private void NextMovePosChange()
	{
		try
		{
			// Any exception, such as an index past the end of an empty path, stops walking.
			mNextMovePos = new Vector2(mPath[mPathPrograss].gridX, mPath[mPathPrograss].gridY);
			mMyCurPos = mNextMovePos;
			mPathPrograss++;
			mTargetPosition = new TargetPosition(MapManager.mMapData[(int)mNextMovePos.x, (int)mNextMovePos.y].position);
		}
		catch (Exception)
		{
			mWalkCheck = false;
		}
	}

	/// <summary>
	/// Puts the reposition state first, then the current state and the old queue behind it. With
	/// state auto and queue [auto], the queue becomes [reposition, auto, auto].
	/// </summary>
	public void HunterBuildPositionChange()
	{
		FsmBackupQueue((int)GameManager.getInstance().mPetData.data[mStringIndex].state);
		FsmClearQueue();
		FsmInsertQueue(ConstantUnitData.UNIT_FSM_BUILD_MOVE_REPOSITION);
		int count = GameManager.getInstance().mPetData.data[mStringIndex].mBackupQueue.Count;
		for (int i = 0; i < count; i++)
		{
			GameManager.getInstance().mPetData.data[mStringIndex].mFsmQueue.Enqueue(GameManager.getInstance().mPetData.data[mStringIndex].mBackupQueue.Dequeue());
		}
		FsmActionQueue();
	}

	private void FixedUpdate()
	{
		if (mWalkCheck)
		{
			// Arrival is checked before stepping, so FsmMoveEnd retargets the next node in the
			// same tick.
			if (Vector2.SqrMagnitude(mTransform.localPosition - mTargetPosition.position) < mRange)
			{
				FsmMoveEnd();
			}
			// Inside FixedUpdate Time.deltaTime is the fixed step, so with Unity's default 0.02 s
			// the pet moves 0.002 units per call.
			getPetData().position = Vector3.MoveTowards(new Vector3(mTransform.localPosition.x, mTransform.localPosition.y, 0f), new Vector3(mTargetPosition.position.x, mTargetPosition.position.y, 0f), 0.1f * Time.deltaTime);
			getPetData().position = new Vector3(getPetData().position.x, getPetData().position.y, ConvertUtility.convertIsometicZ(base.gameObject.transform.position.x, base.gameObject.transform.position.y));
			mTransform.localPosition = GameManager.getInstance().mPetData.data[mStringIndex].position;
			// Moving down the screen plays the front walk and moving up plays the back walk; an
			// equal y keeps the current animation.
			if (mTransform.position.y > mTargetPosition.position.y)
			{
				if (mNowAnimation != ConstantUnitData.ANI_WALK)
				{
					mNowAnimation = ConstantUnitData.ANI_WALK;
					mAnimation.state.SetAnimation(0, mAniNameWalk, true);
				}
			}
			else if (mTransform.position.y < mTargetPosition.position.y && mNowAnimation != ConstantUnitData.ANI_WALK_BACK)
			{
				mNowAnimation = ConstantUnitData.ANI_WALK_BACK;
				mAnimation.state.SetAnimation(0, mAniNameWalkBack, true);
			}
			// Rotation 0 faces left, and a 180 degree turn about y mirrors the sprite to face
			// right.
			if (mTransform.position.x > mTargetPosition.position.x)
			{
				if (mCharacter.localRotation != mLeftDirection)
				{
					mCharacter.localRotation = Quaternion.Euler(0f, 0f, 0f);
				}
			}
			else if (mTransform.position.x < mTargetPosition.position.x && mCharacter.localRotation != mRightDirection)
			{
				mCharacter.localRotation = Quaternion.Euler(0f, 180f, 0f);
			}
		}
	}
}
