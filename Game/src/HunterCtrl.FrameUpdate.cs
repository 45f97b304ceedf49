/*
 * Drives a hunter unit each physics tick and handles its selection in the UI. FixedUpdate counts
 * down the potion, attack-animation and attack-delay timers. It then takes one of three paths:
 * chase and attack mTargetEvil, walk to mTargetPosition, or settle into an idle pose. Trigger
 * callbacks keep mAroundEvil up to date and pick mTargetEvil, which the chase path then follows.
 * selectUnit and cancelUnit switch camera focus and menus, and set mWalkCheckSelect, which stops
 * the walking path while the hunter stays selected.
 */
using System;
using System.Collections.Generic;
using System.Text;
using CodeStage.AntiCheat.ObscuredTypes;
using UnityEngine;

public partial class HunterCtrl : MonoBehaviour
{
	private void FixedUpdate()
	{
		if ((float)this.GlobalPotionDeday > 0f)
		{
			this.GlobalPotionDeday -= Time.deltaTime;
		}
		// While AttackAniTime is above zero, mAttackAniCheck stays set and the chase logic below
		// is skipped. Once the timer runs out, the flag is cleared so the hunter can move again.
		if (this.AttackAniTime <= 0f)
		{
			this.AttackAniTime = 0f;
			this.mAttackAniCheck = false;
		}
		else if (this.AttackAniTime > 0f)
		{
			this.AttackAniTime -= Time.deltaTime;
		}
		// A countdown that goes negative is reset to zero only on the next tick. Attack readiness
		// is tested as <= 0, so this extra tick does not matter.
		if ((float)this.mAttackDelay < 0f)
		{
			this.mAttackDelay = 0f;
		}
		else if ((float)this.mAttackDelay > 0f)
		{
			this.mAttackDelay -= Time.deltaTime;
		}
		if (this.WaitFlag)
		{
		}
		// The branches are exclusive and checked in order: attacking wins over walking, and
		// walking wins over idle. A dead hunter falls through all three.
		if (this.mAttackCheck && !this.getHunterData().dead && (int)this.getHunterData().state < ConstantUnitData.UNIT_FSM_DEAD)
		{
			// The target is dropped if it is gone, no longer in GameManager's evil table, or
			// marked dead. Any of these ends the hunt before the code reads its position.
			if (this.mTargetEvil == null || !GameManager.getInstance().mEvilData.data.ContainsKey(this.mTargetEvil.mStringIndex) || GameManager.getInstance().mEvilData.data[this.mTargetEvil.mStringIndex].dead)
			{
				this.HuntingAttackEnd();
			}
			else if (!this.mAttackAniCheck)
			{
				// mRange is compared against a squared distance. With mRange 0.0001 the hunter
				// stops within 0.01 units.
				if (Vector2.SqrMagnitude(this.mTransform.localPosition - this.mTargetEvil.transform.position) > (float)this.mRange)
				{
					this.getHunterData().position = Vector3.MoveTowards(new Vector3(this.mTransform.localPosition.x, this.mTransform.localPosition.y, 0f), new Vector3(this.mTargetEvil.transform.position.x, this.mTargetEvil.transform.position.y, 0f), this.getMoveSpeed());
					// Only z is replaced, with the value ConvertUtility.convertIsometicZ derives
					// from x and y. The stored position and the transform then get the same depth.
					this.getHunterData().position = new Vector3(this.getHunterData().position.x, this.getHunterData().position.y, (float)ConvertUtility.convertIsometicZ(this.getHunterData().position.x, this.getHunterData().position.y, true));
					this.mTransform.localPosition = this.getHunterData().position;
					// When the hunter is above the target it plays the front walk, and when below
					// it plays the back walk. At equal y the current animation is kept. The fairy
					// trigger fires only when the walk animation actually changes.
					if (this.mTransform.position.y > this.mTargetEvil.transform.position.y)
					{
						if (this.mNowAnimation != ConstantUnitData.ANI_WALK)
						{
							this.setAnimation(ConstantUnitData.ANI_WALK, ConstantUnitData.ANI_WALK_NAME, -1f, true);
							if ((int)this.getHunterData().fairyIndex != 0 && this.FairyAni.gameObject.activeSelf)
							{
								this.FairyAni.SetTrigger("Front");
							}
						}
					}
					else if (this.mTransform.position.y < this.mTargetEvil.transform.position.y && this.mNowAnimation != ConstantUnitData.ANI_WALK_BACK)
					{
						this.setAnimation(ConstantUnitData.ANI_WALK_BACK, ConstantUnitData.ANI_WALK_BACK_NAME, -1f, true);
						if ((int)this.getHunterData().fairyIndex != 0 && this.FairyAni.gameObject.activeSelf)
						{
							this.FairyAni.SetTrigger("Back");
						}
					}
				}
				else if ((float)this.mAttackDelay <= 0f)
				{
					this.HuntingAttackAction();
				}
				else if (this.mNowAnimation == ConstantUnitData.ANI_WALK)
				{
					this.setAnimation(ConstantUnitData.ANI_NORMAL, ConstantUnitData.ANI_NORMAL_NAME, -1f, true);
				}
				else if (this.mNowAnimation == ConstantUnitData.ANI_WALK_BACK)
				{
					this.setAnimation(ConstantUnitData.ANI_NORMAL_BACK, ConstantUnitData.ANI_NORMAL_BACK_NAME, -1f, true);
				}
				if (this.mCharacter != null && this.mTargetEvil != null)
				{
					// A hunter to the right of the target uses rotation 0, and one to the left is
					// turned 180 degrees about y. The fairy sprite is flipped to match. The
					// comparison skips reassigning a rotation that is already set.
					if (this.mTransform.position.x > this.mTargetEvil.transform.position.x)
					{
						if (this.mCharacter.localRotation != this.mLeftDirection)
						{
							this.mCharacter.localRotation = Quaternion.Euler(0f, 0f, 0f);
							if ((int)this.getHunterData().fairyIndex != 0)
							{
								this.FairyRenderer.flipX = false;
							}
						}
					}
					else if (this.mTransform.position.x < this.mTargetEvil.transform.position.x && this.mCharacter.localRotation != this.mRightDirection)
					{
						this.mCharacter.localRotation = Quaternion.Euler(0f, 180f, 0f);
						if ((int)this.getHunterData().fairyIndex != 0)
						{
							this.FairyRenderer.flipX = true;
						}
					}
				}
			}
		}
		else if (!this.mWalkCheckSelect && this.mWalkCheck && !this.mAttackAniCheck && (int)this.getHunterData().state < ConstantUnitData.UNIT_FSM_DEAD && this.mTargetPosition != null)
		{
			// On arrival FsmMoveEnd is called, but the movement step below still runs in this same
			// tick.
			if (Vector2.SqrMagnitude(this.mTransform.localPosition - this.mTargetPosition.position) < (float)this.mRange)
			{
				this.FsmMoveEnd();
			}
			this.getHunterData().position = Vector3.MoveTowards(new Vector3(this.mTransform.localPosition.x, this.mTransform.localPosition.y, 0f), new Vector3(this.mTargetPosition.position.x, this.mTargetPosition.position.y, 0f), this.getMoveSpeed());
			this.getHunterData().position = new Vector3(this.getHunterData().position.x, this.getHunterData().position.y, (float)ConvertUtility.convertIsometicZ(this.getHunterData().position.x, this.getHunterData().position.y, true));
			this.mTransform.localPosition = this.getHunterData().position;
			if (this.mTransform.position.y > this.mTargetPosition.position.y)
			{
				if (this.mNowAnimation != ConstantUnitData.ANI_WALK)
				{
					this.setAnimation(ConstantUnitData.ANI_WALK, ConstantUnitData.ANI_WALK_NAME, -1f, true);
					if ((int)this.getHunterData().fairyIndex != 0 && this.FairyAni.gameObject.activeSelf)
					{
						this.FairyAni.SetTrigger("Front");
					}
				}
			}
			else if (this.mTransform.position.y < this.mTargetPosition.position.y && this.mNowAnimation != ConstantUnitData.ANI_WALK_BACK)
			{
				this.setAnimation(ConstantUnitData.ANI_WALK_BACK, ConstantUnitData.ANI_WALK_BACK_NAME, -1f, true);
				if ((int)this.getHunterData().fairyIndex != 0 && this.FairyAni.gameObject.activeSelf)
				{
					this.FairyAni.SetTrigger("Back");
				}
			}
			if (this.mTransform.position.x > this.mTargetPosition.position.x)
			{
				if (this.mCharacter.localRotation != this.mLeftDirection)
				{
					this.mCharacter.localRotation = Quaternion.Euler(0f, 0f, 0f);
					if ((int)this.getHunterData().fairyIndex != 0)
					{
						this.FairyRenderer.flipX = false;
					}
				}
			}
			else if (this.mTransform.position.x < this.mTargetPosition.position.x && this.mCharacter.localRotation != this.mRightDirection)
			{
				this.mCharacter.localRotation = Quaternion.Euler(0f, 180f, 0f);
				if ((int)this.getHunterData().fairyIndex != 0)
				{
					this.FairyRenderer.flipX = true;
				}
			}
		}
		else if (this.mWalkCheckSelect || !this.mWalkCheck)
		{
			if (!this.mAttackAniCheck && (int)this.getHunterData().state < ConstantUnitData.UNIT_FSM_DEAD && this.mNowAnimation != ConstantUnitData.ANI_NORMAL && this.mNowAnimation != ConstantUnitData.ANI_NORMAL_BACK)
			{
				if (this.mNowAnimation == ConstantUnitData.ANI_WALK_BACK || this.mNowAnimation == ConstantUnitData.ANI_ATTACK_BACK || this.mNowAnimation == ConstantUnitData.ANI_RESCUE_BACK || this.mNowAnimation == ConstantUnitData.ANI_DAMAGE_BACK)
				{
					this.setAnimation(ConstantUnitData.ANI_NORMAL_BACK, ConstantUnitData.ANI_NORMAL_BACK_NAME, -1f, true);
				}
				else
				{
					this.setAnimation(ConstantUnitData.ANI_NORMAL, ConstantUnitData.ANI_NORMAL_NAME, -1f, true);
				}
			}
		}
	}

	private void WalkStop()
	{
		this.mWalkCheck = false;
		this.mAttackCheck = false;
		// 0.0001 is a squared-distance threshold, so it means a distance of 0.01.
		this.mRange = 0.0001f;
	}

	/// <summary>
	/// A timeScale of -1 stands for "use aniSpeed". mNowAnimation records the type so that
	/// FixedUpdate can avoid restarting an animation that is already playing. The animation always
	/// goes on track 0.
	/// </summary>
	private void setAnimation(int type, string name, float timeScale = -1f, bool loop = true)
	{
		this.mNowAnimation = type;
		if (timeScale == -1f)
		{
			this.mAnimation.timeScale = this.aniSpeed;
		}
		else
		{
			this.mAnimation.timeScale = timeScale;
		}
		this.mAnimation.state.SetAnimation(0, name, loop);
	}

	private float getMoveSpeed()
	{
		// The speed is 0.48 × deltaTime × CalcMoveSpeed. For example, with deltaTime 0.02 and
		// CalcMoveSpeed 5, a step is 0.048 units. Inside FixedUpdate, Unity's Time.deltaTime
		// returns the fixed step.
		return 0.48f * (Time.deltaTime * (float)GameManager.getInstance().mStatusData[this.mStringIndex].CalcMoveSpeed);
	}

	private void InitTargetAttackCount()
	{
		// The attack count is reset only when one evil or none is nearby. With several evils
		// around, switching targets keeps the count.
		if (this.mAroundEvil == null || this.mAroundEvil.Count <= 1)
		{
			this.TargetAttackCount = 0;
		}
	}

	private void OnTriggerEnter2D(Collider2D hit)
	{
		if (hit != null && hit.CompareTag("Evil"))
		{
			if (this.mAroundEvil == null)
			{
				this.mAroundEvil = new List<EvilCtrl>();
			}
			// The Contains check keeps mAroundEvil free of duplicates when the same collider
			// enters again.
			if (!this.mAroundEvil.Contains(hit.GetComponent<EvilCtrl>()))
			{
				this.mAroundEvil.Add(hit.GetComponent<EvilCtrl>());
			}
			if (GameManager.getInstance().mEvilData.data.ContainsKey(hit.GetComponent<EvilCtrl>().mStringIndex))
			{
				EvilData evilData = GameManager.getInstance().mEvilData.data[hit.GetComponent<EvilCtrl>().mStringIndex];
				// A target is taken only from the hunter's own area, only if it is alive, and only
				// in the two hunting states.
				if ((int)this.getHunterData().areaIndex == (int)evilData.areaIndex && !evilData.dead)
				{
					if ((int)this.getHunterData().state == ConstantUnitData.UNIT_FSM_HUNTING || (int)this.getHunterData().state == ConstantUnitData.UNIT_FSM_BOSS_HUNTING)
					{
						// With no target, the new evil is taken. If the current target is still
						// listed, the new one replaces it only when it is closer by squared local
						// distance. If the current target has left the table, it is replaced
						// outright.
						if (this.mTargetEvil == null)
						{
							this.mTargetEvil = hit.GetComponent<EvilCtrl>();
							this.InitTargetAttackCount();
							this.HuntingAttackSetting();
							// Random.Range with ints excludes the upper bound, so the speech line
							// has a 1 in 7 chance.
							if (UnityEngine.Random.Range(0, 7) == 0)
							{
								this.SpeakTextShow(0x60, 0, true);
							}
						}
						else if (GameManager.getInstance().mEvilData.data.ContainsKey(this.mTargetEvil.mStringIndex))
						{
							if (Vector2.SqrMagnitude(this.mTransform.localPosition - hit.transform.localPosition) < Vector2.SqrMagnitude(this.mTransform.localPosition - this.mTargetEvil.transform.localPosition))
							{
								this.mTargetEvil = hit.GetComponent<EvilCtrl>();
								this.InitTargetAttackCount();
								this.HuntingAttackSetting();
							}
						}
						else
						{
							this.mTargetEvil = hit.GetComponent<EvilCtrl>();
							this.InitTargetAttackCount();
							this.HuntingAttackSetting();
						}
					}
				}
			}
		}
	}

	private void OnTriggerExit2D(Collider2D collision)
	{
		// A collider is removed from mAroundEvil only if it is listed there. mTargetEvil is not
		// cleared here.
		if (collision != null && collision.CompareTag("Evil") && this.mAroundEvil != null && this.mAroundEvil.Contains(collision.GetComponent<EvilCtrl>()))
		{
			this.mAroundEvil.Remove(collision.GetComponent<EvilCtrl>());
		}
	}

	public void selectUnit()
	{
		SoundManager.getInstance().PlayUIClip(ConstantData.UI_PRESS_SOUND);
		if (base.gameObject.activeSelf)
		{
			// Selecting a hunter completes the mission when the current mission index is
			// MISSION_00.
			if ((int)GameManager.getInstance().mUserData.currentMissionIdx == ConstantMissionData.MISSION_00)
			{
				GameManager.getInstance().mMissionCtrl.CompMission();
			}
			if (GameManager.getInstance().mCurrentSelectUnit != null)
			{
				// The previously selected unit is cancelled first, even when it is this same
				// hunter, which is then selected again below.
				GameManager.getInstance().mCurrentSelectUnit.GetComponent<HunterCtrl>().cancelUnit();
			}
			if (BuildManager.getInstance().mCurrentSelectBuilding != null)
			{
				BuildManager.getInstance().mCurrentSelectBuilding.GetComponent<BuildCtrl>().cancelSelectMode();
			}
			// In a village area, mWalkCheckSelect is set so that FixedUpdate stops walking and
			// idles the hunter while it is selected.
			if (PathfindManager.getInstance().NowAreaVillage((int)this.getHunterData().areaIndex))
			{
				this.mWalkCheckSelect = true;
			}
			GameManager.getInstance().mMobileTouchCamera.CamZoom = 2f;
			GameManager.getInstance().MenuAllClose();
			GameManager.getInstance().mCameraUnitFocusMode = true;
			GameManager.getInstance().mCurrentSelectUnit = base.gameObject;
			GameManager.getInstance().mHunterPatternCtrl.Show(this);
			GameManager.getInstance().mFirstVisitMent = false;
			GameManager.getInstance().focusCamera.gameObject.SetActive(false);
			GameManager.getInstance().Tip.SetActive(true);
			GameManager.getInstance().SetBottomMenu(false);
		}
		else
		{
			// An inactive hunter cannot be selected. A fixed message is appended to its title and
			// shown as a toast for 2 seconds.
			StringBuilder stringBuilder = new StringBuilder((string)this.getHunterData().title);
			stringBuilder.Append("(이)가 필드에서 활동중이 아닙니다.");
			GameManager.getInstance().mToastMsg.Show(stringBuilder.ToString(), 2f);
		}
	}

	/// <summary>
	/// Reverses selectUnit's state: it clears mWalkCheckSelect so walking resumes, zooms back out,
	/// drops the camera focus and restores the bottom menu.
	/// </summary>
	public void cancelUnit()
	{
		if (GameManager.getInstance().mHunterPatternCtrl != null)
		{
			GameManager.getInstance().mHunterPatternCtrl.Hide();
		}
		this.mWalkCheckSelect = false;
		GameManager.getInstance().smoothZoomAction();
		GameManager.getInstance().mCameraUnitFocusMode = false;
		GameManager.getInstance().mCurrentSelectUnit = null;
		GameManager.getInstance().SetBottomMenu(true);
	}

	public void ShowPatternGroup(Sprite sprite)
	{
		this.PatternGroup.SetActive(true);
		this.PatternIcon.sprite = sprite;
	}

	/// <summary>
	/// hideIcon defaults to true, so changing the pattern also hides the pattern icon unless the
	/// caller asks to keep it.
	/// </summary>
	public void ChangePatternIndex(int index, bool hideIcon = true)
	{
		this.getHunterData().patternIdx = index;
		if (hideIcon)
		{
			this.PatternGroup.SetActive(false);
		}
	}

	private static Vector2[] mDirectionList = new Vector2[]
	{
		new Vector2(1f, 0f),
		new Vector2(-1f, 0f),
		new Vector2(0f, 1f),
		new Vector2(0f, -1f)
	};

	/// <summary>
	/// Holds a damage amount and its type as ObscuredInt values from the CodeStage anti-cheat
	/// library.
	/// </summary>
	private class DamageData
	{
		public ObscuredInt damage;

		public ObscuredInt type;
	}
}
