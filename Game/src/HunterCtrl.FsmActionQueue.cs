/*
 * Drives one hunter's behaviour from a queue of integer state codes kept in its hunter data. The
 * head code is peeked, matched against a long chain of state constants and numeric ranges, and
 * turned into movement, speech, animation, timers or coroutines. Most branches remove the head
 * with FsmQueueDequeueSetState. They then either start an action that finishes later (Move,
 * FsmDelay, a coroutine) or call FsmActionQueue again at once, so bookkeeping states run back to
 * back in one call. Several waiting states put themselves, or an exit code, back into the queue
 * when it runs dry, which forms idle loops.
 */
using UnityEngine;
using System;
using CodeStage.AntiCheat.ObscuredTypes;

using UnityEngine.UI; //#appcontents

public partial class HunterCtrl : MonoBehaviour
{
    /// <summary>
    /// Does nothing when the queue is empty. The head is read with Peek, so a code stays queued
    /// until a branch dequeues it; branches with no dequeue here leave it at the head. Branches are
    /// tested in order and only the first match runs. Instant states call this method again, so a
    /// run such as SAVE_AREA_1, HUNTING_SETTING, HUNTING is handled inside one outer call, up to
    /// the first branch that starts something that waits.
    /// </summary>
    public void FsmActionQueue()
    {
        if (getHunterData().mFsmQueue.Count > 0)
        {
            // The local copy keeps the peeked code for the rest of the call, so branches can still
            // pass it to Move or FsmDelay after the queue has moved on.
            int mState = getHunterData().mFsmQueue.Peek();

            if (mState == ConstantUnitData.UNIT_FSM_DEAD)
            {//죽음
                // Death clears the range and both attack flags and switches off the hunting setup
                // and all buffs before the dying animation starts.
                mRange              = 0.0001f;
                mAttackCheck        = false;
                mAttackAniCheck     = false;

                setHunttingSetting(false);
                endBuffAll();

                setAnimation(ConstantUnitData.ANI_DYING, ConstantUnitData.ANI_DYING_NAME, aniSpeed, false);
                FsmQueueDequeueSetState();
                // The state is read after FsmQueueDequeueSetState, so the 3-second delay gets
                // whatever state that call left behind, not the dead code itself.
                FsmDelay(3f, (int)getHunterData().state);
            }
            else if (mState == ConstantUnitData.UNIT_FSM_DEAD_ANGEL)
            {//죽음
                // Same reset as plain death, but this branch starts the angel ring coroutine and a
                // death line instead of the dying animation. It then recurses at once, so the next
                // queued code runs with no delay.
                mRange              = 0.0001f;
                mAttackCheck        = false;
                mAttackAniCheck     = false;

                setHunttingSetting(false);
                StartCoroutine(ShowAngelRing());
                SpeakTextShow(ConstantData.SPEAK_DIE_TEXT);
                FsmQueueDequeueSetState();
                FsmActionQueue();
            }
            else if (mState == ConstantUnitData.UNIT_FSM_FIRST_VISIT_WAIT)
            {
                WalkStop();
                // The hunter is placed directly on the respawn cell rather than walked there; the
                // coordinates are truncated to int to index mMapData. It is then turned 180
                // degrees around Y.
                mTransform.position = MapManager.mMapData[(int)ConstantUnitData.UNIT_RESPAWN.x, (int)ConstantUnitData.UNIT_RESPAWN.y].position;
                mCharacter.localRotation = Quaternion.Euler(0, 180, 0);
                setAnimation(ConstantUnitData.ANI_NORMAL, ConstantUnitData.ANI_NORMAL_NAME, -1f, true);
                SpeakTextShow(ConstantData.SPEAK_RESPAWN_TEXT);

                // Sends an NPC message. Only the hunter with index 1 is also marked hold.
                NpcManager.getInstance().SendMessage(1, NpcManager.getInstance().getNpcSpeack(0), 7);
                if (getHunterData().index == 1)
                { 
                    getHunterData().hold = true;
                }
                FsmQueueDequeueSetState();
                // The 2-second delay is keyed with the first-visit-wait code itself, which has
                // already been dequeued.
                FsmDelay(2f, mState);

            }
            else if (mState == ConstantUnitData.UNIT_FSM_FIRST_VISIT)
            {//배회 마을 이동
                mRange          = 0.0001f;
                mWalkCheck      = true;
                // The walk is set up directly with MoveInit and a TargetPosition built from the
                // fence cell rather than through Move, so no area index is involved.
                MoveInit(new Vector2(ConstantUnitData.UNIT_RESPAWN_FENCE.x, ConstantUnitData.UNIT_RESPAWN_FENCE.y));
                mTargetPosition = new TargetPosition(MapManager.mMapData[(int)ConstantUnitData.UNIT_RESPAWN_FENCE.x, (int)ConstantUnitData.UNIT_RESPAWN_FENCE.y].position);
                FsmQueueDequeueSetState();
            }
            else if (mState == ConstantUnitData.UNIT_FSM_REVIVE_FENCE)
            {//리바이브 울타리
                // The revive steps share one shape: stop, dequeue, then Move with the current code
                // as its first argument. The fence and visit steps walk to the same fence cell but
                // pass different area indexes (build and respawn).
                WalkStop();
                FsmQueueDequeueSetState();
                Move(mState, new Vector2(ConstantUnitData.UNIT_RESPAWN_FENCE.x, ConstantUnitData.UNIT_RESPAWN_FENCE.y), ConstantData.AREA_BUILD_IDX);
            }
            else if (mState == ConstantUnitData.UNIT_FSM_REVIVE_VISIT)
            {//리바이브 건물 라인
                WalkStop();
                FsmQueueDequeueSetState();
                Move(mState, new Vector2(ConstantUnitData.UNIT_RESPAWN_FENCE.x, ConstantUnitData.UNIT_RESPAWN_FENCE.y), ConstantData.AREA_RESPAWN_IDX);
            }
            else if (mState == ConstantUnitData.UNIT_FSM_REVIVE)
            {//리바이브 건물 입구
                WalkStop();
                FsmQueueDequeueSetState();
                // The last revive walking step heads for UNIT_RESPAWN_POINT instead of the fence.
                Move(mState, new Vector2(ConstantUnitData.UNIT_RESPAWN_POINT.x, ConstantUnitData.UNIT_RESPAWN_POINT.y), ConstantData.AREA_RESPAWN_IDX);
            }
            else if (mState == ConstantUnitData.UNIT_FSM_REVIVE_END)
            {//리바이브 건물 종료
                // Recursing right after SearchBuildingEnd depends on that call having changed the
                // queue head; if it has not, the same code would be peeked again.
                SearchBuildingEnd(mState);
                FsmActionQueue();
            }
            else if (mState == ConstantUnitData.UNIT_FSM_REVIVE_IN)
            {//리바이브 입장
                // No dequeue or recursion here, so the code stays at the head after inRevive
                // returns unless inRevive removes it.
                inRevive();
            }
            else if (mState == ConstantUnitData.UNIT_FSM_REVIVE_ING)
            {//리바이브중
                // Hides the speech bubble and this hunter's pattern-compare entry, then dequeues
                // without recursing, so the queue waits for the next outside call.
                ActiveExit();
                SpeakTextHide();
                GameManager.getInstance().mHunterPatternCtrl.MeCompareHide(mIndex);
                FsmQueueDequeueSetState();
            }
            else if (mState == ConstantUnitData.UNIT_FSM_REVIVE_OUT)
            {//유닛 배치
                // Revive-out dequeues first and then restores stats. HP comes from the computed
                // status stored for mStringIndex, and hunger, feel and tire are reset from the
                // hunter's hungry, feel and tire fields.
                FsmQueueDequeueSetState();
                mRebornEffect.EffectStart();
                getHunterData().nowHp = GameManager.getInstance().mStatusData[mStringIndex].CalcHp;
                getHunterData().nowHungry = getHunterData().hungry;
                getHunterData().nowFeel = getHunterData().feel;
                getHunterData().nowTire = getHunterData().tire;
                // Runs after the four values are written, so the bar starts from the restored
                // numbers. The 1.2-second delay is keyed with REVIVE_OUT.
                InitHunterHpBar();
                FsmDelay(1.2f, ConstantUnitData.UNIT_FSM_REVIVE_OUT);
            }
            else if (mState == ConstantUnitData.UNIT_FSM_HOUSE_AUTO)//건물정보
            {//배회
                WalkStop();
                // Random.Range(0, 2) returns 0 or 1. Half the time the hunter auto-moves and half
                // the time it waits 2 seconds; both are keyed by the current code.
                if (UnityEngine.Random.Range(0, 2) == 0)
                {
                    StartCoroutine(AutoMoveRoutine(mState));
                }
                else
                {
                    FsmDelay(2f, mState);
                }

                // The dequeue happens after the action has started. If nothing else is queued, the
                // code queues itself again, so idling repeats until another state is inserted.
                FsmQueueDequeueSetState();
                if (getHunterData().mFsmQueue.Count == 0)
                {
                    FsmInsertQueue(ConstantUnitData.UNIT_FSM_HOUSE_AUTO);
                }
            }
            else if (mState == ConstantUnitData.UNIT_FSM_NOT_MONEY)//헌터 돈이 없을때 - 건물 패턴
            {//배회
                WalkStop();
                // The no-money branch switches to pattern 27, speaks and sends an NPC message,
                // then does the same 50/50 wander-or-wait as house-auto.
                ChangePatternIndex(27);
                SpeakTextShow(93);//돈이없습니다 그럼 다음에
                NpcManager.getInstance().SendMessage(1, NpcManager.getInstance().getNpcSpeack(5), 0);
                if (UnityEngine.Random.Range(0, 2) == 0)
                {
                    StartCoroutine(AutoMoveRoutine(mState));
                }
                else
                {
                    FsmDelay(2f, mState);
                }

                FsmQueueDequeueSetState();
                // Unlike house-auto, an empty queue is refilled with PATTERN_EXIT, so the hunter
                // wanders once and then leaves the pattern.
                if (getHunterData().mFsmQueue.Count == 0)
                {
                    FsmInsertQueue(ConstantUnitData.UNIT_FSM_PATTERN_EXIT);
                }
            }
            else if (mState == ConstantUnitData.UNIT_FSM_FENCE_IN_1)
            {//울타리 입장
                WalkStop();
                // Each fence-in step sets areaIndex to the neutral area before walking into the
                // build area. Steps 1 and 2 both target UNIT_FENCE_1; step 3 targets UNIT_FENCE_2.
                getHunterData().areaIndex = ConstantData.AREA_NAUTRAL_IDX;
                FsmQueueDequeueSetState();
                Move(mState, new Vector2(ConstantUnitData.UNIT_FENCE_1.x, ConstantUnitData.UNIT_FENCE_1.y), ConstantData.AREA_BUILD_IDX);
            }
            else if (mState == ConstantUnitData.UNIT_FSM_FENCE_IN_2)
            {//울타리 입장
                WalkStop();
                getHunterData().areaIndex = ConstantData.AREA_NAUTRAL_IDX;
                FsmQueueDequeueSetState();
                Move(mState, new Vector2(ConstantUnitData.UNIT_FENCE_1.x, ConstantUnitData.UNIT_FENCE_1.y), ConstantData.AREA_BUILD_IDX);
            }
            else if (mState == ConstantUnitData.UNIT_FSM_FENCE_IN_3)
            {//울타리 입장
                WalkStop();
                getHunterData().areaIndex = ConstantData.AREA_NAUTRAL_IDX;
                FsmQueueDequeueSetState();
                Move(mState, new Vector2(ConstantUnitData.UNIT_FENCE_2.x, ConstantUnitData.UNIT_FENCE_2.y), ConstantData.AREA_BUILD_IDX);
            }
            else if (mState == ConstantUnitData.UNIT_FSM_FENCE_OUT_1)
            {//울타리 퇴장
                // Fence-out steps use the same targets as fence-in but leave areaIndex unchanged.
                WalkStop();
                FsmQueueDequeueSetState();
                Move(mState, new Vector2(ConstantUnitData.UNIT_FENCE_1.x, ConstantUnitData.UNIT_FENCE_1.y), ConstantData.AREA_BUILD_IDX);
            }
            else if (mState == ConstantUnitData.UNIT_FSM_FENCE_OUT_2)
            {//울타리 퇴장
                WalkStop();
                FsmQueueDequeueSetState();
                Move(mState, new Vector2(ConstantUnitData.UNIT_FENCE_1.x, ConstantUnitData.UNIT_FENCE_1.y), ConstantData.AREA_BUILD_IDX);
            }
            else if (mState == ConstantUnitData.UNIT_FSM_FENCE_OUT_3)
            {//울타리 퇴장
                WalkStop();
                FsmQueueDequeueSetState();
                Move(mState, new Vector2(ConstantUnitData.UNIT_FENCE_2.x, ConstantUnitData.UNIT_FENCE_2.y), ConstantData.AREA_BUILD_IDX);
            }
            else if (mState == ConstantUnitData.UNIT_FSM_HUNTING_INIT_1)
            {//사냥터 이동
                // Hunting-init steps walk to a fence init cell, with steps 1 and 2 sharing
                // UNIT_FENCE_INIT_1. Each passes the hunting area index 1, 2 or 3 to Move.
                WalkStop();
                FsmQueueDequeueSetState();
                Move(mState, new Vector2(ConstantUnitData.UNIT_FENCE_INIT_1.x, ConstantUnitData.UNIT_FENCE_INIT_1.y), ConstantData.AREA_HUNTING1_IDX);
            }
            else if (mState == ConstantUnitData.UNIT_FSM_HUNTING_INIT_2)
            {//사냥터 이동
                WalkStop();
                FsmQueueDequeueSetState();
                Move(mState, new Vector2(ConstantUnitData.UNIT_FENCE_INIT_1.x, ConstantUnitData.UNIT_FENCE_INIT_1.y), ConstantData.AREA_HUNTING2_IDX);
            }
            else if (mState == ConstantUnitData.UNIT_FSM_HUNTING_INIT_3)
            {//사냥터 이동
                WalkStop();
                FsmQueueDequeueSetState();
                Move(mState, new Vector2(ConstantUnitData.UNIT_FENCE_INIT_2.x, ConstantUnitData.UNIT_FENCE_INIT_2.y), ConstantData.AREA_HUNTING3_IDX);
            }
            else if (mState == ConstantUnitData.UNIT_FSM_BOSS_HUNTING)
            {//보스몹 사냥 - 마을로 커밍
                WalkStop();
                FsmQueueDequeueSetState();
                // Picks a random cell from mBossArea. Random.Range(0, Count) excludes Count, so
                // every cell can be chosen. The list must not be empty: Random.Range(0, 0) returns
                // 0 and indexing would throw.
                Move(mState,
                     MapManager.getInstance().mBossArea[UnityEngine.Random.Range(0, MapManager.getInstance().mBossArea.Count)],
                     ConstantData.AREA_BOSS1_IDX);
            }
            else if (mState == ConstantUnitData.UNIT_FSM_BOSS_INIT_IN)
            {//보스몹 
                WalkStop();
                // Boss entry sets areaIndex to the boss area before moving, which the HUNTING
                // branch below compares against.
                getHunterData().areaIndex = ConstantData.AREA_BOSS1_IDX;
                FsmQueueDequeueSetState();
                Move(mState, new Vector2(ConstantUnitData.UNIT_BOSS_INIT_1.x, ConstantUnitData.UNIT_BOSS_INIT_1.y), ConstantData.AREA_BOSS1_IDX);
            }
            else if (mState == ConstantUnitData.UNIT_FSM_BOSS_INIT_OUT)
            {//울타리 퇴장
                WalkStop();
                // Boss exit keeps areaIndex at the boss area. It clears the hunting setup and the
                // evil tag, then walks to the same boss init cell used on entry.
                getHunterData().areaIndex = ConstantData.AREA_BOSS1_IDX;
                setHunttingSetting(false);
                EvilTagRemove();
                FsmQueueDequeueSetState();
                Move(mState, new Vector2(ConstantUnitData.UNIT_BOSS_INIT_1.x, ConstantUnitData.UNIT_BOSS_INIT_1.y), ConstantData.AREA_BOSS1_IDX);
            }
            else if (mState == ConstantUnitData.UNIT_FSM_SAVE_RESPAWN)
            {//리스폰 세이브
                // Save states only record where the hunter is, then dequeue and recurse so the
                // next code runs in the same call.
                mRange = 0.0001f;
                getHunterData().areaIndex = ConstantData.AREA_RESPAWN_IDX;
                FsmQueueDequeueSetState();
                FsmActionQueue();
            }
            else if (mState == ConstantUnitData.UNIT_FSM_SAVE_VILLAGE)
            {//마을로 이동
                mRange              = 0.0001f;
                getHunterData().areaIndex = ConstantData.AREA_BUILD_IDX;

                // Saving the village also removes the evil tag and turns the hunting setup off.
                EvilTagRemove();
                setHunttingSetting(false);

                FsmQueueDequeueSetState();
                FsmActionQueue();
            }
            else if (mState == ConstantUnitData.UNIT_FSM_SAVE_AREA_1)
            {//사냥터 저장
                mRange = 0.0001f;
                // lastHunting stores 0, 1 or 2 for hunting areas 1, 2 and 3.
                getHunterData().lastHunting = 0;
                getHunterData().areaIndex = ConstantData.AREA_HUNTING1_IDX;
                FsmQueueDequeueSetState();
                FsmActionQueue();
            }
            else if (mState == ConstantUnitData.UNIT_FSM_SAVE_AREA_2)
            {//사냥터 저장
                mRange = 0.0001f;
                getHunterData().lastHunting = 1;
                getHunterData().areaIndex = ConstantData.AREA_HUNTING2_IDX;
                FsmQueueDequeueSetState();
                FsmActionQueue();
            }
            else if (mState == ConstantUnitData.UNIT_FSM_SAVE_AREA_3)
            {//사냥터 저장
                mRange = 0.0001f;
                getHunterData().lastHunting = 2;
                getHunterData().areaIndex = ConstantData.AREA_HUNTING3_IDX;
                FsmQueueDequeueSetState();
                FsmActionQueue();
            }
            else if (mState == ConstantUnitData.UNIT_FSM_SAVE_BOSS)
            {//보스 저장
                mRange = 0.0001f;
                // Saving the boss step stores the neutral area index, not the boss area index.
                getHunterData().areaIndex = ConstantData.AREA_NAUTRAL_IDX;
                FsmQueueDequeueSetState();
                FsmActionQueue();
            }
            else if (mState == ConstantUnitData.UNIT_FSM_HUNTING)
            {//사냥터 사냥중
                // The checks run in priority order. Tire at or below zero beats everything, so a
                // tired hunter turns back even in boss mode. Next, boss mode pulls hunters out of
                // other areas, a finished boss mode sends boss-area hunters home, and then raid
                // membership applies. Only the final normal-hunting branch dequeues HUNTING here.
                if (getHunterData().nowTire <= 0)
                {//야영 캠프로 이동
                    SpeakTextShow(87);
                    TireComeBack();
                }
                else if (GameManager.getInstance().mUserData.bossMode == true && getHunterData().areaIndex != ConstantData.AREA_BOSS1_IDX)
                {//보스사냥 우선
                    SpeakTextShow(76);
                    BossHuntingMove();
                }
                else if (GameManager.getInstance().mUserData.bossMode == false && getHunterData().areaIndex == ConstantData.AREA_BOSS1_IDX)
                {//보스사냥 끝 - 마을귀환
                    // The line spoken on the way home depends on whether the previous boss fight
                    // succeeded.
                    if (GameManager.getInstance().PrevBossSucess)
                    {
                        SpeakTextShow(90);
                    }
                    else
                    {
                        SpeakTextShow(89);
                    }
                    ComebackHome();
                }
                else if (GameManager.getInstance().mRaidData.hunter.ContainsKey(mStringIndex) == true)
                {//레이드 파티 - 마을로 귀환
                    ComebackHome();
                }
                else
                {//일반 사냥
                    mRange          = 0.0001f;
                    mWalkCheck      = true;
                    // Both reservCheck and potionCheck are set again on every normal hunting step.
                    getHunterData().reservCheck = true;
                    getHunterData().potionCheck = true;

                    // If areaIndex matches none of the four areas, vec stays Vector2.zero and the
                    // pattern index is not changed.
                    Vector2 vec = Vector2.zero;
                    if (getHunterData().areaIndex == ConstantData.AREA_HUNTING1_IDX)
                    {
                        ChangePatternIndex(11);
                        // Each area has its own pattern index (11, 12, 13, or 10 for the boss
                        // area) and draws a random target cell from its own list. As with
                        // mBossArea, each list must be non-empty.
                        vec = MapManager.getInstance().mHuntingArea1[UnityEngine.Random.Range(0, MapManager.getInstance().mHuntingArea1.Count)];
                    }
                    else if (getHunterData().areaIndex == ConstantData.AREA_HUNTING2_IDX)
                    {
                        ChangePatternIndex(12);
                        vec = MapManager.getInstance().mHuntingArea2[UnityEngine.Random.Range(0, MapManager.getInstance().mHuntingArea2.Count)];
                    }
                    else if (getHunterData().areaIndex == ConstantData.AREA_HUNTING3_IDX)
                    {
                        ChangePatternIndex(13);
                        vec = MapManager.getInstance().mHuntingArea3[UnityEngine.Random.Range(0, MapManager.getInstance().mHuntingArea3.Count)];
                    }
                    else if (getHunterData().areaIndex == ConstantData.AREA_BOSS1_IDX)
                    {
                        ChangePatternIndex(10);
                        vec = MapManager.getInstance().mBossArea[UnityEngine.Random.Range(0, MapManager.getInstance().mBossArea.Count)];
                        // Random.Range(0, 16) == 0 gives the boss-area line a 1 in 16 chance on
                        // each step.
                        if (UnityEngine.Random.Range(0, 16) == 0)
                        {
                            SpeakTextShow(88);
                        }
                    }
                    // A lucky potion is drunk on every hunting step, before moving.
                    DrinkPotion(ConstantData.LUCKY_POTION);
                    FsmQueueDequeueSetState();
                    Move(mState, vec, getHunterData().areaIndex);

                    // An empty queue after the dequeue gets HUNTING again. Hunting therefore
                    // continues cell after cell until another code is queued or one of the
                    // priority checks above fires.
                    if (getHunterData().mFsmQueue.Count == 0)
                    {
                        FsmInsertQueue(ConstantUnitData.UNIT_FSM_HUNTING);
                    }
                }
            }
            else if (mState == ConstantUnitData.UNIT_FSM_HUNTING_SETTING)
            {//헌팅 맵 설치
                mRange = 0.0001f;
                // The hunting setup is switched on before the checks. At most one warning is
                // spoken: the revive-above-stage-level check wins over the level check.
                setHunttingSetting(true);
                //리바이브 가능 여부
                if (getHunterData().revive > GameManager.getInstance().mUserData.mStageLevel)
                {
                    SpeakTextShow(97);
                }
                else if ((getHunterData().areaIndex == 1 && getHunterData().level > 33) ||
                        ((getHunterData().areaIndex == 1 || getHunterData().areaIndex == 2) && getHunterData().level > 66))
                {
                    SpeakTextShow(92);
                }

                // #리버스 버프
                if (getHunterData().personality == ConstantData.PERSONAL_17)
                {
                    getHunterData().deadAlive = 1;
                }
                else if (UnityEngine.Random.Range(0, 10000) < (int)DataManager.getInstance().mAdminOrganizeData[15].value * 100)
                {
                    getHunterData().deadAlive = 1;
                }
                else 
                {
                    getHunterData().deadAlive = 0;                 
                }


                //체력바 초기화
                InitHunterHpBar();
                // Setup finishes instantly once the HP bar is reset: dequeue and recurse into the
                // next queued code.
                FsmQueueDequeueSetState();
                FsmActionQueue();
            }
            else if (mState == ConstantUnitData.UNIT_FSM_HUNTING_SETTING_END)
            {//헌팅 종료
                mRange = 0.0001f;
                // Ending the hunt resets areaIndex to neutral and removes the hunting setup and
                // evil tag, then continues within the same call.
                getHunterData().areaIndex = ConstantData.AREA_NAUTRAL_IDX;
                setHunttingSetting(false);
                EvilTagRemove();
                FsmQueueDequeueSetState();
                FsmActionQueue();
            }
            else if (mState == ConstantUnitData.UNIT_FSM_ESCAPE)
            {//사냥터중 도망
                // Escape only resets the range and moves on to the next code, with no action of
                // its own.
                mRange = 0.0001f;
                //간혹 정상 환경에서도 쓰지 않는 타입.. 도망처리 하는건 탐험일경우인데 해당부분에 들어가면서 비용을 처리하지 않으면서 사냥터로 이동함..
                FsmQueueDequeueSetState();
                FsmActionQueue();
            }
            else if (mState == ConstantUnitData.UNIT_FSM_CLINIC)
            {//치료소로 이동
                WalkStop();
                FsmQueueDequeueSetState();
                // The clinic trip walks to the fixed map cell (20, 30) in the build area.
                Move(mState, new Vector2(20, 30), ConstantData.AREA_BUILD_IDX);
            }
            else if (mState == ConstantUnitData.UNIT_FSM_CLINIC_END)
            {//치료소 종료
                WalkStop();
                // Clinic end calls ActiveExit and dequeues without recursing.
                ActiveExit();
                FsmQueueDequeueSetState();
            }
            else if (mState == ConstantUnitData.UNIT_FSM_RAID_JOIN)
            {//레이드 참여
                WalkStop();
                FsmQueueDequeueSetState();
                // Raid join walks to the respawn fence, the same target as the first revive step.
                Move(mState, new Vector2(ConstantUnitData.UNIT_RESPAWN_FENCE.x, ConstantUnitData.UNIT_RESPAWN_FENCE.y), ConstantData.AREA_BUILD_IDX);
            }
            else if (mState == ConstantUnitData.UNIT_FSM_RAID_CAVE)
            {//레이드 토벌
                // Raid cave sets up the walk the same way as first visit, but toward UNIT_RESPAWN
                // and with attacking switched off.
                mWalkCheck = true;
                mAttackCheck = false;
                mRange = 0.0001f;
                MoveInit(new Vector2(ConstantUnitData.UNIT_RESPAWN.x, ConstantUnitData.UNIT_RESPAWN.y));
                mTargetPosition = new TargetPosition(MapManager.mMapData[(int)ConstantUnitData.UNIT_RESPAWN.x, (int)ConstantUnitData.UNIT_RESPAWN.y].position);
                FsmQueueDequeueSetState();
            }
            else if (mState == ConstantUnitData.UNIT_FSM_RAID_CAVE_END)
            {//레이드 종료
                // Raid cave end stops walking and calls ActiveExit; this branch does not dequeue.
                WalkStop();
                ActiveExit();
            }

            else if (mState == ConstantUnitData.UNIT_FSM_MOVE_STOP)
            {
                // Move-stop and move-failed only stop walking and dequeue, leaving the rest of the
                // queue for the next call.
                WalkStop();
                FsmQueueDequeueSetState();
            }
            else if (mState == ConstantUnitData.UNIT_FSM_MOVE_FAILED)
            {
                WalkStop();
                FsmQueueDequeueSetState();
            }
            else if (mState == ConstantUnitData.UNIT_FSM_BRIDGE_POSITION_1)
            {
                WalkStop();
                FsmQueueDequeueSetState();
                // Bridge steps pick a random entry of their bridge array. Length is exclusive in
                // Random.Range, so every entry is reachable.
                Move(mState, ConstantUnitData.UNIT_BRIDGE_1[UnityEngine.Random.Range(0, ConstantUnitData.UNIT_BRIDGE_1.Length)], ConstantData.AREA_BUILD_IDX);
            }
            else if (mState == ConstantUnitData.UNIT_FSM_BRIDGE_POSITION_2)
            {
                WalkStop();
                FsmQueueDequeueSetState();
                Move(mState, ConstantUnitData.UNIT_BRIDGE_2[UnityEngine.Random.Range( 0, ConstantUnitData.UNIT_BRIDGE_2.Length )], ConstantData.AREA_BUILD_IDX );
            }
            else if (mState == ConstantUnitData.UNIT_FSM_BUILD_MOVE_REPOSITION)
            {
                WalkStop();
                FsmQueueDequeueSetState();
                // Converts the current world position to map coordinates, gets a target from
                // GetBuildRePosition and moves with the absolute area index.
                Move(mState, GetBuildRePosition(ConvertUtility.convertMapVector(mTransform.position.x, mTransform.position.y)), ConstantData.AREA_ABSOLUTE_IDX);
            }
            else if (mState == ConstantUnitData.UNIT_FSM_BUILD_MOVE_FAILED)
            {
                // Each failure line is shown by one code and hidden by its _END partner. The show
                // step stops and waits; the hide step recurses so the queue carries on.
                WalkStop();
                SpeakTextShow(ConstantData.SPEAK_ROAD_TEXT);
                FsmQueueDequeueSetState();
            }
            else if (mState == ConstantUnitData.UNIT_FSM_BUILD_MOVE_FAILED_END)
            {
                WalkStop();
                SpeakTextHide();
                FsmQueueDequeueSetState();
                FsmActionQueue();
            }
            else if (mState == ConstantUnitData.UNIT_FSM_BUILD_SEARCH_FAILED)
            {
                WalkStop();
                SpeakTextShow(ConstantData.SPEAK_ENTRY_TEXT);
                FsmQueueDequeueSetState();
            }
            else if (mState == ConstantUnitData.UNIT_FSM_BUILD_SEARCH_FAILED_END)
            {
                WalkStop();
                SpeakTextHide();
                FsmQueueDequeueSetState();
                FsmActionQueue();
            }
            else if (mState == ConstantUnitData.UNIT_FSM_BUILD_LOSS_FAILED)
            {
                WalkStop();
                SpeakTextShow(ConstantData.SPEAK_BUILDLOSS_TEXT);
                FsmQueueDequeueSetState();
            }
            else if (mState == ConstantUnitData.UNIT_FSM_BUILD_LOSS_FAILED_END)
            {
                WalkStop();
                SpeakTextHide();
                FsmQueueDequeueSetState();
                FsmActionQueue();
            }
            else if (mState > 400 && mState <= 428)
            {//건물 입구
                // Codes 401 to 428 (the lower bound is exclusive) go to SearchBuilding with base
                // 400. For example, 405 is passed as 405 together with 400.
                SearchBuilding(mState, 400);
            }
            else if (mState > 500 && mState <= 528)
            {//건물 종료
                // Codes 501 to 528 end a building search and then recurse. As with REVIVE_END,
                // SearchBuildingEnd must change the head first.
                SearchBuildingEnd(mState);
                FsmActionQueue();
            }
            else if (mState > 600 && mState <= 628)
            {//건물 패턴
                // Codes 601 to 628 leave the building pattern.
                PatternExit();
            }
            else if (mState > 1200 && mState <= 1228)
            {//건물 입장
                // For codes 1201 to 1228, PatternGroup is hidden first. The raid entry code uses
                // the raid check and all other codes use the normal check. A result of 0 enters
                // the building, 1 searches with base 1200, and anything else exits the pattern.
                PatternGroup.SetActive(false);
                if (mState == ConstantUnitData.UNIT_FSM_BUILD_RAID_IN)
                {//레이드
                    if (InBuildingCheckRaid() == 0)
                    {
                        RaidInBuilding();
                    }
                    else if (InBuildingCheckRaid() == 1)
                    {
                        SearchInBuilding(mState, 1200);
                    }
                    else
                    {
                        PatternExit();
                    }
                }
                else
                {
                    if (InBuildingCheck() == 0)
                    {
                        InBuilding();
                    }
                    else if (InBuildingCheck() == 1)
                    {
                        SearchInBuilding(mState, 1200);
                    }
                    else
                    {
                        PatternExit();
                    }
                }
            }
            else if (mState > 1300 && mState <= 1328)
            {
                // Codes 1301 to 1328, 1401 to 1428 and 1501 to 1528 go to the inside, wait and
                // product-wait handlers; only the last two receive the code.
                InsideBuilding();
            }
            else if (mState > 1400 && mState <= 1428)
            {
                WaitBuilding(mState);
            }
            else if (mState > 1500 && mState <= 1528)
            {
                ProductWaitBuilding(mState);
            }
            else if (mState > 1600 && mState <= 1628)
            {//상태창으로 인한 건물 이용 실패
                WalkStop();
                // Codes 1601 to 1628 speak the building-loss line with the code attached, then
                // wander or wait 4 seconds. An empty queue gets the same code back, so the
                // complaint repeats until something else is queued.
                SpeakTextShow(ConstantData.SPEAK_BUILDLOSS_TEXT, mState);
                if (UnityEngine.Random.Range(0, 2) == 0)
                {
                    StartCoroutine(AutoMoveRoutine(mState));
                }
                else
                {
                    FsmDelay(4, mState);
                }

                FsmQueueDequeueSetState();
                if (getHunterData().mFsmQueue.Count == 0)
                {
                    FsmInsertQueue(mState);
                }
            }
            else if (mState == ConstantUnitData.UNIT_FSM_BUILD_PATN_REQUEST_LOSS)
            {//건물 이용 실패 - 무료제공
                // The free-offer and per-stat loss codes follow the same loop: their own line with
                // 0 as the second argument, a 50/50 wander or 4-second wait, and a self-refill
                // when the queue empties.
                WalkStop();
                SpeakTextShow(ConstantData.SPEAK_PATN_BUILDLOSS_REQUEST_TEXT, 0);
                if (UnityEngine.Random.Range(0, 2) == 0)
                {
                    StartCoroutine(AutoMoveRoutine(mState));
                }
                else
                {
                    FsmDelay(4f, mState);
                }

                FsmQueueDequeueSetState();
                if (getHunterData().mFsmQueue.Count == 0)
                {
                    FsmInsertQueue(mState);
                }
            }
            else if (mState == ConstantUnitData.UNIT_FSM_BUILD_PATN_HP_LOSS)
            {
                WalkStop();
                SpeakTextShow(ConstantData.SPEAK_PATN_BUILDLOSS_HP_TEXT, 0);
                if (UnityEngine.Random.Range(0, 2) == 0)
                {
                    StartCoroutine(AutoMoveRoutine(mState));
                }
                else
                {
                    FsmDelay(4, mState);
                }

                FsmQueueDequeueSetState();
                if (getHunterData().mFsmQueue.Count == 0)
                {
                    FsmInsertQueue(mState);
                }
            }
            else if (mState == ConstantUnitData.UNIT_FSM_BUILD_PATN_HUNGRY_LOSS)
            {
                WalkStop();
                SpeakTextShow(ConstantData.SPEAK_PATN_BUILDLOSS_HUNGRY_TEXT, 0);
                if (UnityEngine.Random.Range(0, 2) == 0)
                {
                    StartCoroutine(AutoMoveRoutine(mState));
                }
                else
                {
                    FsmDelay(4, mState);
                }

                FsmQueueDequeueSetState();
                if (getHunterData().mFsmQueue.Count == 0)
                {
                    FsmInsertQueue(mState);
                }
            }
            else if (mState == ConstantUnitData.UNIT_FSM_BUILD_PATN_FEEL_LOSS)
            {
                WalkStop();
                SpeakTextShow(ConstantData.SPEAK_PATN_BUILDLOSS_FEEL_TEXT, 0);
                if (UnityEngine.Random.Range(0, 2) == 0)
                {
                    StartCoroutine(AutoMoveRoutine(mState));
                }
                else
                {
                    FsmDelay(4, mState);
                }

                FsmQueueDequeueSetState();
                if (getHunterData().mFsmQueue.Count == 0)
                {
                    FsmInsertQueue(mState);
                }
            }
            else if (mState == ConstantUnitData.UNIT_FSM_BUILD_PATN_TIRE_LOSS)
            {
                WalkStop();
                SpeakTextShow(ConstantData.SPEAK_PATN_BUILDLOSS_TIRE_TEXT, 0);
                if (UnityEngine.Random.Range(0, 2) == 0)
                {
                    StartCoroutine(AutoMoveRoutine(mState));
                }
                else
                {
                    FsmDelay(4, mState);
                }

                FsmQueueDequeueSetState();
                if (getHunterData().mFsmQueue.Count == 0)
                {
                    FsmInsertQueue(mState);
                }
            }
            else if (mState == ConstantUnitData.UNIT_FSM_SPEAK_WEAPON)
            {
                // Item and study speech codes stop, show their line and dequeue without recursing.
                // Their matching _END codes later exit the pattern.
                WalkStop();
                SpeakShow(ConstantData.SPEAK_ITEM_WEAPON);
                FsmQueueDequeueSetState();
            }
            else if (mState == ConstantUnitData.UNIT_FSM_SPEAK_ARMOR)
            {
                WalkStop();
                SpeakShow(ConstantData.SPEAK_ITEM_ARMOR);
                FsmQueueDequeueSetState();
            }
            else if (mState == ConstantUnitData.UNIT_FSM_SPEAK_ACCESSORY)
            {
                WalkStop();
                SpeakShow(ConstantData.SPEAK_ITEM_ACCESSORY);
                FsmQueueDequeueSetState();
            }
            else if(mState == ConstantUnitData.UNIT_FSM_SPEAK_POTION)
            {
                WalkStop();
                SpeakShow(ConstantData.SPEAK_ITEM_POTION);
                FsmQueueDequeueSetState();
            }
            else if(mState == ConstantUnitData.UNIT_FSM_SPEAK_UPGRADE)
            {
                WalkStop();
                SpeakShow(ConstantData.SPEAK_ITEM_UPGRADE);
                FsmQueueDequeueSetState();
            }
            else if(mState == ConstantUnitData.UNIT_FSM_SPEAK_IMPROVE)
            {
                WalkStop();
                SpeakShow(ConstantData.SPEAK_ITEM_IMPROVE);
                FsmQueueDequeueSetState();
            }
            else if (mState == ConstantUnitData.UNIT_FSM_SPEAK_SELL)
            {
                WalkStop();
                SpeakShow(ConstantData.SPEAK_ITEM_SELL);
                FsmQueueDequeueSetState();
            }
            else if (mState == ConstantUnitData.UNIT_FSM_SPEAK_STUDY)
            {
                WalkStop();
                SpeakShow(ConstantData.SPEAK_SKILL_STUDY);
                FsmQueueDequeueSetState();
            }
            else if (mState == ConstantUnitData.UNIT_FSM_SPEAK_SKILL_REVIVE_STUDY)
            {
                WalkStop();
                SpeakShow(ConstantData.SPEAK_SKILL_REVIVE_STUDY);
                FsmQueueDequeueSetState();
            }
            else if (mState == ConstantUnitData.UNIT_FSM_SPEAK_REVIVE_STUDY)
            {
                WalkStop();
                SpeakShow(ConstantData.SPEAK_REVIVE_STUDY);
                FsmQueueDequeueSetState();
            }

            else if (mState == ConstantUnitData.UNIT_FSM_SPEAK_HP)
            {
                // The stat speech codes (HP, hungry, feel, tire) loop like the wander states: the
                // same code is queued again whenever the queue empties.
                WalkStop();
                SpeakTextShow(ConstantData.SPEAK_HP);
                if (UnityEngine.Random.Range(0, 2) == 0)
                {
                    StartCoroutine(AutoMoveRoutine(mState));
                }
                else
                {
                    FsmDelay(4, mState);
                }

                FsmQueueDequeueSetState();
                if (getHunterData().mFsmQueue.Count == 0)
                {
                    FsmInsertQueue(ConstantUnitData.UNIT_FSM_SPEAK_HP);
                }

            }
            else if (mState == ConstantUnitData.UNIT_FSM_SPEAK_HUNGRY)
            {
                WalkStop();
                SpeakTextShow(ConstantData.SPEAK_HUNGRY);
                if (UnityEngine.Random.Range(0, 2) == 0)
                {
                    StartCoroutine(AutoMoveRoutine(mState));
                }
                else
                {
                    FsmDelay(4, mState);
                }

                FsmQueueDequeueSetState();
                if (getHunterData().mFsmQueue.Count == 0)
                {
                    FsmInsertQueue(ConstantUnitData.UNIT_FSM_SPEAK_HUNGRY);
                }

            }
            else if (mState == ConstantUnitData.UNIT_FSM_SPEAK_FEEL)
            {
                WalkStop();
                SpeakTextShow(ConstantData.SPEAK_FEEL);
                if (UnityEngine.Random.Range(0, 2) == 0)
                {
                    StartCoroutine(AutoMoveRoutine(mState));
                }
                else
                {
                    FsmDelay(4, mState);
                }

                FsmQueueDequeueSetState();
                if (getHunterData().mFsmQueue.Count == 0)
                {
                    FsmInsertQueue(ConstantUnitData.UNIT_FSM_SPEAK_FEEL);
                }

            }
            else if (mState == ConstantUnitData.UNIT_FSM_SPEAK_TIRE)
            {
                WalkStop();
                SpeakTextShow(ConstantData.SPEAK_TIRE);
                if (UnityEngine.Random.Range(0, 2) == 0)
                {
                    StartCoroutine(AutoMoveRoutine(mState));
                }
                else
                {
                    FsmDelay(4, mState);
                }

                FsmQueueDequeueSetState();
                if (getHunterData().mFsmQueue.Count == 0)
                {
                    FsmInsertQueue(ConstantUnitData.UNIT_FSM_SPEAK_TIRE);
                }

            }

            else if (mState == ConstantUnitData.UNIT_FSM_SPEAK_HP_END)
            {
                // Each stat _END code dequeues first and then tests a building. If
                // BuildingException returns true for the clinic, the hunter speaks and calls
                // Clinic; otherwise BuildingPatternLoss receives the HP loss code, which starts
                // the loss loop above.
                FsmQueueDequeueSetState();
                if (PathfindManager.getInstance().BuildingException(ConstantData.BUILD_CLINIC_IDX))
                {
                    SpeakTextShow(ConstantData.SPEAK_CLINIC_TEXT);
                    Clinic();
                }
                else
                {
                    BuildingPatternLoss(ConstantUnitData.UNIT_FSM_BUILD_PATN_HP_LOSS);
                }
            }
            else if (mState == ConstantUnitData.UNIT_FSM_SPEAK_HUNGRY_END)
            {
                FsmQueueDequeueSetState();
                // Hunger accepts either the hotdog or the restaurant building. Feel accepts ice
                // cream or bar, and tire needs the inn.
                if (PathfindManager.getInstance().BuildingException(ConstantData.BUILD_HOTDOG_IDX) || PathfindManager.getInstance().BuildingException(ConstantData.BUILD_RESTAURANT_IDX))
                {
                    SpeakTextShow(ConstantData.SPEAK_FOOD_TEXT);
                    FoodEat();
                }
                else
                {
                    BuildingPatternLoss(ConstantUnitData.UNIT_FSM_BUILD_PATN_HUNGRY_LOSS);
                }
            }

            else if (mState == ConstantUnitData.UNIT_FSM_SPEAK_FEEL_END)
            {
                FsmQueueDequeueSetState();
                if (PathfindManager.getInstance().BuildingException(ConstantData.BUILD_ICECREAM_IDX) || PathfindManager.getInstance().BuildingException(ConstantData.BUILD_BAR_IDX))
                {
                    SpeakTextShow(ConstantData.SPEAK_FEEL_TEXT);
                    FeelChange();
                }
                else
                {
                    BuildingPatternLoss(ConstantUnitData.UNIT_FSM_BUILD_PATN_FEEL_LOSS);
                }
            }

            else if (mState == ConstantUnitData.UNIT_FSM_SPEAK_TIRE_END)
            {
                FsmQueueDequeueSetState();
                if (PathfindManager.getInstance().BuildingException(ConstantData.BUILD_INN_IDX))
                {
                    SpeakTextShow(ConstantData.SPEAK_SLEEP_TEXT);
                    Sleeping();
                }
                else
                {
                    BuildingPatternLoss(ConstantUnitData.UNIT_FSM_BUILD_PATN_TIRE_LOSS);
                }
            }

            else if (mState == ConstantUnitData.UNIT_FSM_SPEAK_WEAPON_END)
            {
                // Every item and study _END code exits the pattern the same way PATTERN_EXIT does,
                // with no dequeue in this method.
                PatternExit();
            }
            else if (mState == ConstantUnitData.UNIT_FSM_SPEAK_ARMOR_END)
            {
                PatternExit();
            }
            else if (mState == ConstantUnitData.UNIT_FSM_SPEAK_ACCESSORY_END)
            {
                PatternExit();
            }
            else if(mState == ConstantUnitData.UNIT_FSM_SPEAK_POTION_END)
            {
                PatternExit();
            }
            else if(mState == ConstantUnitData.UNIT_FSM_SPEAK_UPGRADE_END)
            {
                PatternExit();
            }
            else if(mState == ConstantUnitData.UNIT_FSM_SPEAK_IMPROVE_END)
            {
                PatternExit();
            }
            else if (mState == ConstantUnitData.UNIT_FSM_SPEAK_SELL_END)
            {
                PatternExit();
            }
            else if (mState == ConstantUnitData.UNIT_FSM_SPEAK_STUDY_END)
            {
                PatternExit();
            }
            else if (mState == ConstantUnitData.UNIT_FSM_SPEAK_SKILL_REVIVE_STUDY_END)
            {
                PatternExit();
            }

            else if (mState == ConstantUnitData.UNIT_FSM_SPEAK_REVIVE_STUDY_END)
            {
                PatternExit();
            }

            else if (mState == ConstantUnitData.UNIT_FSM_EXCHANGE_SELL)
            {
                // Exchange and automatic potion buying run as coroutines after stopping; neither
                // dequeues here.
                WalkStop();
                StartCoroutine(Exchange());
            }           
            else if (mState == ConstantUnitData.UNIT_FSM_AUTO_POTION_BUY)
            {
                WalkStop();
                StartCoroutine(AutoPotionBuy());
            }
            else if (mState == ConstantUnitData.UNIT_FSM_PATTERN_EXIT)
            {//사전 연출
                PatternExit();
            }
            else if (mState == ConstantUnitData.UNIT_FSM_DEPORT_HUNTER)
            {
                // Deport switches to the back-facing animation and runs DeportAction as a
                // coroutine without dequeuing.
                setAnimation(ConstantUnitData.ANI_NORMAL_BACK, ConstantUnitData.ANI_NORMAL_BACK_NAME, -1, true);
                StartCoroutine(DeportAction());
            }
            else if (mState == ConstantUnitData.UNIT_FSM_DEPORT_MOVE)
            {
                WalkStop();
                // The deport move speaks, dequeues and walks to the respawn cell with the respawn
                // area index.
                SpeakTextShow(86);
                FsmQueueDequeueSetState();
                Move(mState, new Vector2(ConstantUnitData.UNIT_RESPAWN.x, ConstantUnitData.UNIT_RESPAWN.y), ConstantData.AREA_RESPAWN_IDX);
            }
        }
    }
}
