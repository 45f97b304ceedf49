/*
 * Drives one NPC on the isometric map. Init picks animation names and a Spine skin from the NPC's
 * type, and a queue of state codes kept in the GameManager's NPC data decides what the NPC does
 * next. FsmActionQueue reads the head of that queue and either waits, wanders to a random free
 * build tile, or relocates off a blocked tile. Every move goes through Move, which asks
 * PathfindManager for a path and gets MoveSuccess or MoveFaield back. FixedUpdate steps toward
 * each waypoint, and FsmMoveEnd advances through the waypoints until the destination, where
 * FsmActionQueue runs again. Init must run first, since every data lookup uses mStringIndex.
 */
using CodeStage.AntiCheat.ObscuredTypes;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Rendering;
using Spine.Unity;

public class NpcCtrl : MonoBehaviour
{
    public TextMesh Nickname;
    public MentCtrl MentCtrl;
    public SortingGroup MentSort;
    /// <summary>
    /// Waypoints from the pathfinder; mPathPrograss indexes the next one to head for.
    /// </summary>
    List<Node> mPath = new List<Node>();
    Vector2 mMyCurPos = Vector2.zero;
    Vector2 mDestination = Vector2.zero;
    Vector2 mNextMovePos = Vector2.zero;
    /// <summary>
    /// NextMovePosChange reads this index and then increments it, so it always points one past the
    /// waypoint currently targeted.
    /// </summary>
    int mPathPrograss = 0;
    /// <summary>
    /// Squared-distance threshold for reaching a waypoint, compared with SqrMagnitude in
    /// FixedUpdate; the house-auto state sets 0.0001, which means within 0.01 units.
    /// </summary>
    float mRange = 0;
    /// <summary>
    /// True while a path is being followed; FixedUpdate moves and plays walk loops only then, and
    /// plays the idle loop otherwise.
    /// </summary>
    bool WalkCheck = false;
    /// <summary>
    /// Consecutive pathfinding failures; MoveSuccess resets it, and MoveFaield teleports once it
    /// passes 3.
    /// </summary>
    int MoveFailCount = 0;
    /// <summary>
    /// Facings for mCharacter: unrotated when the target lies to the left, mirrored 180 degrees
    /// about Y when it lies to the right.
    /// </summary>
    Quaternion mLeftDirection = Quaternion.Euler(0, 0, 0);
    Quaternion mRightDirection = Quaternion.Euler(0, 180, 0);
    /// <summary>
    /// Last animation constant started, so FixedUpdate calls SetAnimation only on a change instead
    /// of restarting the loop every tick.
    /// </summary>
    int mNowAnimation = 0;

    /// <summary>
    /// Spine animation names, filled by Init according to the NPC type.
    /// </summary>
    string ANI_WALK_NAME = "";
    string ANI_WALK_BACK_NAME = "";
    string ANI_NORMAL_NAME = "";
    string ANI_NORMAL_BACK_NAME = "";

    /// <summary>
    /// Pending FsmDelayAction coroutine; FsmDelay stops it before starting another, so at most one
    /// delay is pending.
    /// </summary>
    Coroutine mDelayRoutine;

    /// <summary>
    /// 인덱스, GameManager.getInstance().mNpcData.data에 들어갈 index
    /// </summary>
    public int mIndex;
    /// <summary>
    /// mIndex.ToString()
    /// </summary>
    public string mStringIndex;
    /// <summary>
    /// 현재 유닛 몸
    /// </summary>
    public Transform mTransform;
    /// <summary>
    /// 현재 유닛의 캐릭터
    /// </summary>
    public Transform mCharacter;

    /// <summary>
    /// 현재 유닛의 애니메이션
    /// </summary>
    public SkeletonAnimation mAnimation;
    /// <summary>
    /// npc 유닛의 애니메이션 디폴트 속도.
    /// </summary>
    float animationSpeed = 0.0f;
    public Transform mSpeakTrs;
    TargetPosition mTargetPosition;
    Vector3 cameraScreenPos;
    Vector3 changePos;

    /// <summary>
    /// Set on the first exception caught in Move and never cleared in this class, so the emergency
    /// teleport runs once per NPC instance.
    /// </summary>
    bool QueueLoopOut = false;

    public void Init(int index)
    {
        // mStringIndex is the key getNpcData uses, so nothing that reads NPC data works before
        // this runs.
        this.mIndex = index;
        this.mStringIndex = index.ToString();
        // sort group order.
        MentSort.sortingOrder = index + 100;
        // Type 1 uses the me_* animation set; every other type uses the npc_* set.
        if (getNpcData().type == 1)
        {
            ANI_WALK_NAME = "me_walk";
            ANI_WALK_BACK_NAME = "me_walk_back";
            ANI_NORMAL_NAME = "me_stay";
            ANI_NORMAL_BACK_NAME = "me_stay_back";
        }
        else
        {
            ANI_WALK_NAME = "npc_walk";
            ANI_WALK_BACK_NAME = "npc_walk_back";
            ANI_NORMAL_NAME = "npc_stay";
            ANI_NORMAL_BACK_NAME = "npc_stay_back";
        }

        InitNickname();
        Costume();
    }

    public void InitNickname()
    {
        // Index 1 gets a different title color from all other NPCs.
        if (getNpcData().index == 1)
        {
            Nickname.text = "<color='#FDE1B4'>" + getNpcData().title + "</color>";
        }
        else
        {
            Nickname.text = "<color='#B9E2FA'>" + getNpcData().title + "</color>";
        }
    }

    public NpcData getNpcData()
    {
        // Each call looks the entry up again by string key, so anything written through it goes
        // straight into the shared NPC data.
        return GameManager.getInstance().mNpcData.data[mStringIndex];
    }

    public void SendMessage(int idx, string message)
    {
        // idx is not used; the message goes straight to the speech bubble.
        SpeakTextShow(idx, message, 0);
    }

    void Costume()
    {
        Spine.Skin targetSkin;
        string skinName;
        // Type 1 picks its skin by the user's hero gender, type 2 uses npc_01, and any other type
        // uses npc_02.
        if (getNpcData().type == 1)
        {
            if (GameManager.getInstance().mUserData.heroType == E_HERO_GENDER.MEN)
            {
                targetSkin = mAnimation.skeleton.Data.FindSkin("me_01");
                skinName = "me";
            }
            else
            {
                targetSkin = mAnimation.skeleton.Data.FindSkin("me_02");
                skinName = "me";
            }
        }
        else if (getNpcData().type == 2)
        {
            targetSkin = mAnimation.skeleton.Data.FindSkin("npc_01");
            skinName = "npc";
        }
        else
        {
            targetSkin = mAnimation.skeleton.Data.FindSkin("npc_02");
            skinName = "npc";
        }
        // 데이터 사본. 
        Spine.Skin resultSkin = new Spine.Skin(skinName, targetSkin);
        // 캐릭터 스파인에 스킨 바꾸기. 
        mAnimation.skeleton.SetSkin(resultSkin);
        // Resetting slots to the setup pose makes the attachments of the newly set skin show at
        // once.
        mAnimation.skeleton.SetSlotsToSetupPose();
    }
    public void FsmClearQueue()
    {
        GameManager.getInstance().mNpcData.data[mStringIndex].mFsmQueue.Clear();
    }
    public void FsmInsertQueue(int state, bool action = false)
    {
        // States queue up in the shared data; with action true the head of the queue is processed
        // right away, otherwise it waits for the next FsmActionQueue call.
        GameManager.getInstance().mNpcData.data[mStringIndex].mFsmQueue.Enqueue(state);
        if (action)
        {
            FsmActionQueue();
        }
    }

    void FixedUpdate()
    {
        if (WalkCheck)
        {
            // The current waypoint is reached: FsmMoveEnd either targets the next waypoint or, at
            // the destination, runs the next queued state.
            if (Vector2.SqrMagnitude(mTransform.localPosition - mTargetPosition.position) < mRange)
            {
                FsmMoveEnd();
            }
            // Steps at 0.3 units per second; inside FixedUpdate Time.deltaTime is the fixed step,
            // so a 0.02 s step moves 0.006 units per tick.
            getNpcData().position = Vector3.MoveTowards(new Vector3(mTransform.localPosition.x, mTransform.localPosition.y, 0), new Vector3(mTargetPosition.position.x, mTargetPosition.position.y, 0), 0.3f * Time.deltaTime);
            // z is replaced with the isometric depth from gameObject's world x and y, read before
            // mTransform is written below.
            getNpcData().position = new Vector3(getNpcData().position.x, getNpcData().position.y, ConvertUtility.convertIsometicZ(gameObject.transform.position.x, gameObject.transform.position.y));
            mTransform.localPosition = getNpcData().position;
            // A target lower on screen plays the front walk and a higher one the back walk; equal
            // y keeps whichever walk was playing.
            if (mTransform.position.y > mTargetPosition.position.y)
            {
                if (mNowAnimation != ConstantUnitData.ANI_WALK)
                {
                    mNowAnimation = ConstantUnitData.ANI_WALK;
                    mAnimation.state.SetAnimation(0, ANI_WALK_NAME, true);
                }
            }
            else if (mTransform.position.y < mTargetPosition.position.y)
            {
                if (mNowAnimation != ConstantUnitData.ANI_WALK_BACK)
                {
                    mNowAnimation = ConstantUnitData.ANI_WALK_BACK;
                    mAnimation.state.SetAnimation(0, ANI_WALK_BACK_NAME, true);
                }
            }
            // Equal x keeps the current facing.
            if (mTransform.position.x > mTargetPosition.position.x)
            {
                if (mCharacter.localRotation != mLeftDirection)
                {
                    mCharacter.localRotation = Quaternion.Euler(0, 0, 0);
                }
            }
            else if (mTransform.position.x < mTargetPosition.position.x)
            {
                if (mCharacter.localRotation != mRightDirection)
                {
                    mCharacter.localRotation = Quaternion.Euler(0, 180, 0);
                }
            }
        }
        else
        {
            // Not walking, so the front idle loop is started once.
            if (mNowAnimation != ConstantUnitData.ANI_NORMAL)
            {
                mNowAnimation = ConstantUnitData.ANI_NORMAL;
                mAnimation.state.SetAnimation(0, ANI_NORMAL_NAME, true);
            }
        }
    }
    public void SpeakTextShow(int index, string desc, int state = 0)
    {
        // index and state are not used.
        MentCtrl.Show(desc, true);
    }

    public void SpeakTextHide()
    {
        MentCtrl.Hide();
    }

    public void InitState()
    {
        // Drops whatever was queued and restarts the wait-or-wander cycle immediately.
        FsmClearQueue();
        FsmInsertQueue(ConstantUnitData.NPC_FSM_HOUSE_AUTO, true);
    }
    public void Respawn(Vector2 vec2)
    {
        // Places the NPC at vec2 with matching isometric depth, then restarts the wander cycle
        // from there.
        getNpcData().position = new Vector3(vec2.x, vec2.y, ConvertUtility.convertIsometicZ(vec2.x, vec2.y));
        mTransform.localPosition = getNpcData().position;
        FsmClearQueue();
        FsmInsertQueue(ConstantUnitData.NPC_FSM_HOUSE_AUTO, true);
    }
    public void FsmActionQueue()
    {
        // An empty queue does nothing; the head is only peeked here and is dequeued into the
        // data's state further down.
        if (GameManager.getInstance().mNpcData.data[mStringIndex].mFsmQueue.Count > 0)
        {
            int state = GameManager.getInstance().mNpcData.data[mStringIndex].mFsmQueue.Peek();
            if (state == ConstantUnitData.NPC_FSM_HOUSE_AUTO)
            {
                mRange = 0.0001f;
                WalkCheck = false;
                // Integer Random.Range excludes the max, so rcase is 0 or 1: an even chance to
                // wander now or to wait 2 seconds and roll again.
                int rcase = Random.Range(0, 2);
                if (rcase > 0)
                {
                    StartCoroutine(AutoMoveRoutine(ConstantUnitData.NPC_FSM_HOUSE_AUTO));
                }
                else
                {
                    FsmDelay(2, state);
                }
                // The handled state becomes the current state; FsmDelayAction compares against it,
                // so the delayed retry fires only if no other state has been dequeued since.
                if (getNpcData().mFsmQueue != null && getNpcData().mFsmQueue.Count > 0)
                {
                    getNpcData().state = getNpcData().mFsmQueue.Dequeue();
                }
                // Refilling an empty queue keeps the wander cycle going with no end.
                if (GameManager.getInstance().mNpcData.data[mStringIndex].mFsmQueue.Count == 0)
                {
                    FsmInsertQueue(ConstantUnitData.NPC_FSM_HOUSE_AUTO);
                }
            }
            else if (state == ConstantUnitData.UNIT_FSM_BUILD_MOVE_REPOSITION)
            {
                // Dequeues before moving. AREA_ABSOLUTE_IDX makes Move skip its blocked-tile
                // check, so this relocation cannot schedule another relocation.
                WalkCheck = false;
                if (getNpcData().mFsmQueue != null && getNpcData().mFsmQueue.Count > 0)
                {
                    getNpcData().state = getNpcData().mFsmQueue.Dequeue();
                }
                Move(state, GetBuildRePosition(ConvertUtility.convertMapVector(mTransform.position.x, mTransform.position.y)), ConstantData.AREA_ABSOLUTE_IDX);

                if (GameManager.getInstance().mNpcData.data[mStringIndex].mFsmQueue.Count == 0)
                {
                    FsmInsertQueue(ConstantUnitData.NPC_FSM_HOUSE_AUTO);
                }
            }
        }
    }
    /// <summary>
    /// 유니티 좌표계를 맵좌표계로 바꿔서 넣을것. 
    /// 위치가 건물이거나 이동못하는곳에 있는 유닛 검사 후 맵 좌표로 된 벡터를 반환
    /// </summary>
    /// <param name="hunterPos"></param>
    /// <returns>옮겨진 벡터</returns>
    public Vector2 GetBuildRePosition(Vector2 hunterPos)
    {
        // Searches square rings of radius i around the start tile: top row, then right column,
        // then left column, then the bottom row without corners, stopping after the first side
        // that has a movable tile. The scan finishes that side, so its last free tile wins. From
        // (10,10) with i = 1 it checks (9..11,9), then (11,10..11), then (9,10..11), then (10,11).
        Vector2 temp = new Vector2(0, 0);
        bool isCorrect = false;
        // Casting truncates the map coordinates.
        int cenX = (int)hunterPos.x;
        int cenY = (int)hunterPos.y;
        int limit = 50;
        int leftX = 0;
        int upY = 0;
        int rightX = 0;
        int downY = 0;
        for (int i = 1; i < limit; i++)
        {
            leftX = cenX - i;
            upY = cenY - i;
            rightX = cenX + i;
            downY = cenY + i;
            for (int j = leftX; j <= rightX; j++)
            {
                // MoveException returning false is treated as a tile the unit may stand on.
                if (!PathfindManager.getInstance().MoveException(j, upY, ConstantData.AREA_BUILD_IDX))
                {
                    temp = new Vector2(j, upY);
                    isCorrect = true;
                }
            }
            if (isCorrect) { break; }
            for (int j = upY + 1; j <= downY; j++)
            {
                if (!PathfindManager.getInstance().MoveException(rightX, j, ConstantData.AREA_BUILD_IDX))
                {
                    temp = new Vector2(rightX, j);
                    isCorrect = true;
                }
            }
            if (isCorrect) { break; }
            for (int j = upY + 1; j <= downY; j++)
            {
                if (!PathfindManager.getInstance().MoveException(leftX, j, ConstantData.AREA_BUILD_IDX))
                {
                    temp = new Vector2(leftX, j);
                    isCorrect = true;
                }
            }
            if (isCorrect) { break; }
            for (int j = leftX + 1; j <= rightX - 1; j++)
            {
                if (!PathfindManager.getInstance().MoveException(j, downY, ConstantData.AREA_BUILD_IDX))
                {
                    temp = new Vector2(j, downY);
                    isCorrect = true;
                }
            }
            if (isCorrect) { break; }
        }
        // If no ring up to radius 49 has a free tile, (0,0) is returned and only the log marks the
        // failure.
        if (isCorrect)
        {
            SeldenixLog.Log(getNpcData().index + " // " + getNpcData().title + " // 절대 이동 시키기 : " + temp);
        }
        else
        {
            SeldenixLog.Log("HunterBuildPositionChange failed 절대나오면 안되는 에러");
        }
        return temp;
    }

    public void FsmDelay(float time, int state)
    {
        if (mDelayRoutine != null)
        {
            StopCoroutine(mDelayRoutine);
        }
        mDelayRoutine = StartCoroutine(FsmDelayAction(time, state));
    }

    IEnumerator FsmDelayAction(float time, int state)
    {
        yield return new WaitForSeconds(time);
        // Continues only if the NPC is still in the state that scheduled the delay; otherwise a
        // newer state owns the FSM and this wake-up is dropped.
        if (state == GameManager.getInstance().mNpcData.data[mStringIndex].state)
        {
            FsmActionQueue();
        }
    }
    IEnumerator AutoMoveRoutine(int state)
    {
        int mX = 0;
        int mY = 0;
        //랜덤으로 맵에 있는 위치로 이동 시킬 것임.
        int forCount = 0;
        // The current tile is excluded so the NPC never picks where it already stands.
        Vector2 nowPos = ConvertUtility.convertMapVector(mTransform.localPosition.x, mTransform.localPosition.y);
        while (true)
        {
            // Integer Random.Range excludes the max, hence the +1 to include the LEVEL1 bounds.
            mX = Random.Range(ConstantData.LEVEL1_MIN_X, ConstantData.LEVEL1_MAX_X + 1);
            mY = Random.Range(ConstantData.LEVEL1_MIN_Y, ConstantData.LEVEL1_MAX_Y + 1);
            if (nowPos == new Vector2(mX, mY))
            {
                continue;
            }
            // Only build-area tiles that are empty or road are accepted; anything else is rolled
            // again with no limit on attempts.
            if (MapManager.mMapData[mX, mY].areaIndex.Equals(ConstantData.AREA_BUILD_IDX))
            {
                if (MapManager.mMapData[mX, mY].buildingIndex.Equals(ConstantData.BUILD_EMPTY_IDX)
                    || MapManager.mMapData[mX, mY].buildingIndex.Equals(ConstantData.BUILD_ROAD_IDX))
                {
                    break;
                }
            }
            // Every fifth counted rejection (forCount 5, 10, ...) waits a frame so a long search
            // spreads over frames; draws equal to the current tile skip this and are not counted.
            if (forCount != 0 && forCount % 5 == 0)
            {
                yield return null;
            }
            ++forCount;
        }
        Move(state, new Vector2(mX, mY), ConstantData.AREA_BUILD_IDX);
    }
    public void Move(int state, Vector2 destination, int areaIndex)
    {
        MoveInit(destination);
        try
        {

            // On a blocked build tile and not in an absolute move, pathfinding is skipped and a
            // relocation runs one frame later instead.
            if (MapManager.mMapData[(int)mMyCurPos.x, (int)mMyCurPos.y].areaIndex == ConstantData.AREA_BUILD_IDX
                       && PathfindManager.getInstance().MoveException((int)mMyCurPos.x, (int)mMyCurPos.y, ConstantData.AREA_BUILD_IDX) && (areaIndex != ConstantData.AREA_ABSOLUTE_IDX))
            {//현재 건물이고 현재 예외지점인경우 위치 보정 해야함.
                StartCoroutine(UnitBuildPositionChangeFrame());
            }
            else
            {
                // The result arrives through MoveSuccess or MoveFaield.
                PathfindManager.getInstance().FindPath(mMyCurPos, destination, areaIndex, state, MoveSuccess, MoveFaield);
            }
        }
        catch (System.Exception)
        {
            SeldenixLog.Log("NPC 움직임 에러: " + getNpcData().title);
            if (!QueueLoopOut)
            {
                QueueLoopOut = true;
                Vector2 randomPos = MapManager.getInstance().mBuildArea[Random.Range(0, MapManager.getInstance().mBuildArea.Count)];
                Vector3 pos = ConvertUtility.convertScreenVector((int)randomPos.x, (int)randomPos.y);
                getNpcData().position = new Vector3(pos.x, pos.y, ConvertUtility.convertIsometicZ(pos.x, pos.y));
                mTransform.localPosition = getNpcData().position;
                FsmClearQueue();
                FsmInsertQueue(ConstantUnitData.NPC_FSM_HOUSE_AUTO, true);
            }
        }
    }
    void MoveInit(Vector2 destination)
    {
        // The start tile is recomputed from the local position, and the previous path and progress
        // are discarded.
        mMyCurPos = ConvertUtility.convertMapVector(mTransform.localPosition.x, mTransform.localPosition.y);
        mDestination = destination;
        mPath.Clear();
        mPathPrograss = 0;
    }
    IEnumerator UnitBuildPositionChangeFrame()
    {
        yield return null;
        UnitBuildPositionChange();
    }

    void MoveSuccess(List<Node> node, int state)
    {
        MoveFailCount = 0;
        // An empty path leaves the NPC idle, because NextMovePosChange then clears WalkCheck.
        if (node.Count > 0)
        {
            WalkCheck = true;
        }
        // Keeps the list passed in by the pathfinder and targets its first waypoint.
        mPath = node;
        NextMovePosChange();
    }

    void MoveFaield(List<Node> node, int state, Vector2 destination, int areaIndex)
    {
        MoveFailCount++;
        WalkCheck = false;
        // The first three consecutive failures retry with AREA_ABSOLUTE_IDX. The fourth teleports
        // the NPC to the destination tile and restarts the wander cycle. The areaIndex argument is
        // not used.
        if (MoveFailCount > 3)
        {
            SeldenixLog.Log("이동실패 : " + getNpcData().title);
            MoveFailCount = 0;
            Vector3 pos = ConvertUtility.convertScreenVector((int)destination.x, (int)destination.y);
            getNpcData().position = new Vector3(pos.x, pos.y, ConvertUtility.convertIsometicZ(pos.x, pos.y));
            mTransform.localPosition = getNpcData().position;
            FsmClearQueue();
            FsmInsertQueue(ConstantUnitData.NPC_FSM_HOUSE_AUTO, true);
        }
        else
        {
            SeldenixLog.Log("이동실패 : " + getNpcData().title + " // 실패횟수 : " + MoveFailCount);
            Move(state, destination, ConstantData.AREA_ABSOLUTE_IDX);
        }
    }

    /// <summary>
    ///  UNIT_FSM_BUILD_MOVE_REPOSITION로 변경후 FsmActionQueue 실행시킴.
    /// </summary>
    public void UnitBuildPositionChange()
    {
        // The relocation state goes first, then the contents of mBackupQueue are moved behind it
        // in order, leaving the backup empty.
        FsmClearQueue();
        FsmInsertQueue(ConstantUnitData.UNIT_FSM_BUILD_MOVE_REPOSITION);
        // The count is taken before the loop because each Dequeue shrinks mBackupQueue.
        int queueCnt = getNpcData().mBackupQueue.Count;
        for (int i = 0; i < queueCnt; ++i)
        {
            GameManager.getInstance().mNpcData.data[mStringIndex].mFsmQueue.Enqueue(GameManager.getInstance().mNpcData.data[mStringIndex].mBackupQueue.Dequeue());
        }
        FsmActionQueue();
    }

    /// <summary>
    /// 목적지에 도착했을때
    /// </summary>
    public void FsmMoveEnd()
    {
        // More waypoints left means the NPC continues, and reaching the destination runs the next
        // queued state. Away from the destination with no waypoints left, nothing changes and
        // WalkCheck stays true.
        mMyCurPos = ConvertUtility.convertMapVector(mTransform.localPosition.x, mTransform.localPosition.y);
        if (!mMyCurPos.Equals(mDestination) && mPath.Count > mPathPrograss)
        {
            NextMovePosChange();
            return;
        }
        if (mMyCurPos.Equals(mDestination))
        {
            FsmActionQueue();
            return;
        }
    }

    void NextMovePosChange()
    {
        if (mPath.Count > 0)
        {
            // Callers keep mPathPrograss below mPath.Count. mMyCurPos is set to the waypoint
            // before arrival, and the target becomes that tile's position from the map data.
            mNextMovePos = new Vector2(mPath[mPathPrograss].gridX, mPath[mPathPrograss].gridY);
            mMyCurPos = mNextMovePos;
            ++mPathPrograss;
            mTargetPosition = new TargetPosition(MapManager.mMapData[(int)mNextMovePos.x, (int)mNextMovePos.y].position);
        }
        else
        {
            WalkCheck = false;
        }
    }
}
