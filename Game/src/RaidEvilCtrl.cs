/*
 * Drives one enemy unit in a raid. Its state lives in the shared EvilData entry found under
 * mStringIndex, which holds hit points, position, the FSM state and the FSM queue. Init prepares
 * the unit: skin, scale, tint, hit-point bar, stun marker height and stats. Public commands such
 * as FirstVisit, HuntingPositionSetting and RaidEnd clear the FSM queue and enqueue states, and
 * FsmActionQueue turns the head state into walk and attack flags, a walk target and a range.
 * FixedUpdate then walks the unit toward that target, or chases and hits mTargetUnit. Damaged
 * applies armor and life steal, and at zero hit points queues the dead state, which plays "die"
 * and hides the unit three seconds later.
 */
using CodeStage.AntiCheat.ObscuredTypes;
using Spine.Unity;
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Targets are set in three places: OnTriggerEnter2D, Damaged and UnitAttack. Buff effects come
/// back in from BuffManager through BuffSetting and BuffEndSetting, keyed by mListIndex and
/// mStringIndex.
/// </summary>
public class RaidEvilCtrl : MonoBehaviour
{
	public GameObject StatusGroup;

	public GameObject HpBar;

	public SpriteRenderer HpBarRender;

	/// <summary>
	/// Raw unit index passed to Init. mStringIndex holds the same number as a string and is the key
	/// into GameManager.mEvilData.data, so getEvilData works only after Init has set it.
	/// </summary>
	public int mIndex;

	public string mStringIndex;

	public int mMapIndex;

	/// <summary>
	/// Slot of this unit within the raid. It selects the spawn point in respawn and the flag in
	/// mRaidData.mEvilDie, so it must stay within 0..4.
	/// </summary>
	public int mListIndex;

	public int mOrder;

	public Transform mTransform;

	public SkeletonAnimation mAnimation;

	public Transform mCharacter;

	public GameObject mSturn;

	public GameObject mIceArmor;

	public GameObject mCurse;

	public GameObject mFire;

	public Collider2D mCollider;

	/// <summary>
	/// Walk destination used by the walking branch of FixedUpdate. It is rebuilt by the
	/// hunting-position and raid-end FSM states.
	/// </summary>
	private TargetPosition mTargetPosition;

	/// <summary>
	/// Hunter being chased and attacked. It is cleared by Stop, UnitAttackEnd, HuntingAttackEnd and
	/// by stun, and it is set by a trigger hit or by Damaged.
	/// </summary>
	public RaidHunterCtrl mTargetUnit;

	private Coroutine mDelayRoutine;

	/// <summary>
	/// Identity rotation, which leaves the character unflipped. mRightDirection turns it 180
	/// degrees about Y, which mirrors it horizontally.
	/// </summary>
	private Quaternion mLeftDirection = Quaternion.Euler(0f, 0f, 0f);

	private Quaternion mRightDirection = Quaternion.Euler(0f, 180f, 0f);

	/// <summary>
	/// Stun flag set by the warcry buff. While it is set, FixedUpdate neither moves nor attacks,
	/// and it keeps dropping the target.
	/// </summary>
	private bool sturn;

	/// <summary>
	/// Fraction from the ice armor buff. For example, a value of 30 gives 0.3. It slows the attack
	/// animation and lengthens the attack delay.
	/// </summary>
	private float attackSpeedSlow;

	private float aniSpeed;

	/// <summary>
	/// Fraction from the curse buff. HuntingAttackAction removes this share from outgoing damage.
	/// </summary>
	private float curseDamageValue;

	/// <summary>
	/// Working copy of the damage stat, loaded from EvilData by SettingProperty. armor is loaded
	/// the same way.
	/// </summary>
	private ObscuredInt damage;

	private ObscuredInt armor;

	/// <summary>
	/// Spawn points indexed by mListIndex. Walk targets are derived from the same slot, shifted
	/// left by 330 units and then by 390 more.
	/// </summary>
	private Vector2[] respawn = new Vector2[5]
	{
		new Vector2(500f, -70f),
		new Vector2(500f, -120f),
		new Vector2(560f, -60f),
		new Vector2(560f, -130f),
		new Vector2(615f, -95f)
	};

	/// <summary>
	/// Walk speed in units per second. FsmActionQueue resets it to 105 on each call, and the
	/// hunting-position state raises it to 200.
	/// </summary>
	private float moveSpeed = 105f;

	/// <summary>
	/// Starts at 1. The buff tints are applied only while it is 1 and specialType is 0.
	/// </summary>
	private int bossPost = 1;

	private Vector3 cameraScreenPos;

	private Vector3 changePos;

	/// <summary>
	/// Seconds left before the next attack. FixedUpdate counts it down and clears mAttackAniCheck
	/// once it drops below zero.
	/// </summary>
	private float mAttackDelay;

	private float mSelectDelay;

	/// <summary>
	/// Compared against squared distances. The value 1500 gives a reach of about 38.7 units, and
	/// 0.0001 gives 0.01 units, which is effectively arrival at the exact spot.
	/// </summary>
	private float mRange;

	/// <summary>
	/// Animation id last passed to setAnimation. FixedUpdate checks it so that the same looping
	/// clip is not restarted every tick.
	/// </summary>
	private int mNowAnimation;

	/// <summary>
	/// Chase-and-attack mode flag. mWalkCheck selects walking toward mTargetPosition instead.
	/// mAttackAniCheck freezes movement while a swing plays out.
	/// </summary>
	private bool mAttackCheck;

	private bool mWalkCheck;

	private bool mAttackAniCheck;

	/// <summary>
	/// Scratch value for the life-steal heal computed in Damaged. It is reset to 0 after use.
	/// </summary>
	private ObscuredInt AddHpItem = 0;

	/// <summary>
	/// Four axis-aligned unit vectors: right, left, up and down.
	/// </summary>
	private static Vector2[] mDirectionList = new Vector2[4]
	{
		new Vector2(1f, 0f),
		new Vector2(-1f, 0f),
		new Vector2(0f, 1f),
		new Vector2(0f, -1f)
	};

	/// <summary>
	/// Looks up this unit's entry on every call. Every method that reads or writes unit state goes
	/// through this shared dictionary entry.
	/// </summary>
	public EvilData getEvilData()
	{
		return GameManager.getInstance().mEvilData.data[mStringIndex];
	}

	public void Show()
	{
		base.gameObject.SetActive(true);
	}

	/// <summary>
	/// Stop runs before deactivation so that flags, target and buff effects are cleared before the
	/// object disappears.
	/// </summary>
	public void Hide()
	{
		Stop();
		base.gameObject.SetActive(false);
	}

	public void Stop()
	{
		// Clearing both mode flags makes FixedUpdate fall through to the idle-animation branch.
		mWalkCheck = false;
		mAttackCheck = false;
		mRange = 0.0001f;
		mTargetUnit = null;
		BuffAllEndSetting();
	}

	public void RaidInit()
	{
		// Parks the unit hidden at the first spawn point. Init positions it later through the
		// first-visit FSM state.
		Hide();
		mTransform.localPosition = respawn[0];
	}

	/// <summary>
	/// Picks the Spine data asset and skin from evilIndex. Indices 0..44 come in blocks of five
	/// sharing one asset, with skins "lv1".."lv5" in order. For example, index 27 falls in the
	/// 25..29 block, so it gets asset 7 and skin "lv3". Indices 45..49 map one-to-one to assets
	/// 9..13 with skin "default". Indices 55..64 use the dungeon assets 0 and 1. Any other index
	/// leaves the current skeleton unchanged.
	/// </summary>
	public void Costume()
	{
		if (getEvilData().evilIndex == 0)
		{
			mAnimation.skeletonDataAsset = DataManager.getInstance().mEvilSpineData[1];
			// Reset rebuilds the skeleton from the newly assigned asset. SetSkin and
			// SetSlotsToSetupPose must come after it, so that they act on the new skeleton.
			mAnimation.Reset();
			mAnimation.skeleton.SetSkin("lv1");
			mAnimation.skeleton.SetSlotsToSetupPose();
		}
		else if (getEvilData().evilIndex == 1)
		{
			mAnimation.skeletonDataAsset = DataManager.getInstance().mEvilSpineData[1];
			mAnimation.Reset();
			mAnimation.skeleton.SetSkin("lv2");
			mAnimation.skeleton.SetSlotsToSetupPose();
		}
		else if (getEvilData().evilIndex == 2)
		{
			mAnimation.skeletonDataAsset = DataManager.getInstance().mEvilSpineData[1];
			mAnimation.Reset();
			mAnimation.skeleton.SetSkin("lv3");
			mAnimation.skeleton.SetSlotsToSetupPose();
		}
		else if (getEvilData().evilIndex == 3)
		{
			mAnimation.skeletonDataAsset = DataManager.getInstance().mEvilSpineData[1];
			mAnimation.Reset();
			mAnimation.skeleton.SetSkin("lv4");
			mAnimation.skeleton.SetSlotsToSetupPose();
		}
		else if (getEvilData().evilIndex == 4)
		{
			mAnimation.skeletonDataAsset = DataManager.getInstance().mEvilSpineData[1];
			mAnimation.Reset();
			mAnimation.skeleton.SetSkin("lv5");
			mAnimation.skeleton.SetSlotsToSetupPose();
		}
		else if (getEvilData().evilIndex == 5)
		{
			mAnimation.skeletonDataAsset = DataManager.getInstance().mEvilSpineData[0];
			mAnimation.Reset();
			mAnimation.skeleton.SetSkin("lv1");
			mAnimation.skeleton.SetSlotsToSetupPose();
		}
		else if (getEvilData().evilIndex == 6)
		{
			mAnimation.skeletonDataAsset = DataManager.getInstance().mEvilSpineData[0];
			mAnimation.Reset();
			mAnimation.skeleton.SetSkin("lv2");
			mAnimation.skeleton.SetSlotsToSetupPose();
		}
		else if (getEvilData().evilIndex == 7)
		{
			mAnimation.skeletonDataAsset = DataManager.getInstance().mEvilSpineData[0];
			mAnimation.Reset();
			mAnimation.skeleton.SetSkin("lv3");
			mAnimation.skeleton.SetSlotsToSetupPose();
		}
		else if (getEvilData().evilIndex == 8)
		{
			mAnimation.skeletonDataAsset = DataManager.getInstance().mEvilSpineData[0];
			mAnimation.Reset();
			mAnimation.skeleton.SetSkin("lv4");
			mAnimation.skeleton.SetSlotsToSetupPose();
		}
		else if (getEvilData().evilIndex == 9)
		{
			mAnimation.skeletonDataAsset = DataManager.getInstance().mEvilSpineData[0];
			mAnimation.Reset();
			mAnimation.skeleton.SetSkin("lv5");
			mAnimation.skeleton.SetSlotsToSetupPose();
		}
		else if (getEvilData().evilIndex == 10)
		{
			mAnimation.skeletonDataAsset = DataManager.getInstance().mEvilSpineData[6];
			mAnimation.Reset();
			mAnimation.skeleton.SetSkin("lv1");
			mAnimation.skeleton.SetSlotsToSetupPose();
		}
		else if (getEvilData().evilIndex == 11)
		{
			mAnimation.skeletonDataAsset = DataManager.getInstance().mEvilSpineData[6];
			mAnimation.Reset();
			mAnimation.skeleton.SetSkin("lv2");
			mAnimation.skeleton.SetSlotsToSetupPose();
		}
		else if (getEvilData().evilIndex == 12)
		{
			mAnimation.skeletonDataAsset = DataManager.getInstance().mEvilSpineData[6];
			mAnimation.Reset();
			mAnimation.skeleton.SetSkin("lv3");
			mAnimation.skeleton.SetSlotsToSetupPose();
		}
		else if (getEvilData().evilIndex == 13)
		{
			mAnimation.skeletonDataAsset = DataManager.getInstance().mEvilSpineData[6];
			mAnimation.Reset();
			mAnimation.skeleton.SetSkin("lv4");
			mAnimation.skeleton.SetSlotsToSetupPose();
		}
		else if (getEvilData().evilIndex == 14)
		{
			mAnimation.skeletonDataAsset = DataManager.getInstance().mEvilSpineData[6];
			mAnimation.Reset();
			mAnimation.skeleton.SetSkin("lv5");
			mAnimation.skeleton.SetSlotsToSetupPose();
		}
		else if (getEvilData().evilIndex == 15)
		{
			mAnimation.skeletonDataAsset = DataManager.getInstance().mEvilSpineData[2];
			mAnimation.Reset();
			mAnimation.skeleton.SetSkin("lv1");
			mAnimation.skeleton.SetSlotsToSetupPose();
		}
		else if (getEvilData().evilIndex == 16)
		{
			mAnimation.skeletonDataAsset = DataManager.getInstance().mEvilSpineData[2];
			mAnimation.Reset();
			mAnimation.skeleton.SetSkin("lv2");
			mAnimation.skeleton.SetSlotsToSetupPose();
		}
		else if (getEvilData().evilIndex == 17)
		{
			mAnimation.skeletonDataAsset = DataManager.getInstance().mEvilSpineData[2];
			mAnimation.Reset();
			mAnimation.skeleton.SetSkin("lv3");
			mAnimation.skeleton.SetSlotsToSetupPose();
		}
		else if (getEvilData().evilIndex == 18)
		{
			mAnimation.skeletonDataAsset = DataManager.getInstance().mEvilSpineData[2];
			mAnimation.Reset();
			mAnimation.skeleton.SetSkin("lv4");
			mAnimation.skeleton.SetSlotsToSetupPose();
		}
		else if (getEvilData().evilIndex == 19)
		{
			mAnimation.skeletonDataAsset = DataManager.getInstance().mEvilSpineData[2];
			mAnimation.Reset();
			mAnimation.skeleton.SetSkin("lv5");
			mAnimation.skeleton.SetSlotsToSetupPose();
		}
		else if (getEvilData().evilIndex == 20)
		{
			mAnimation.skeletonDataAsset = DataManager.getInstance().mEvilSpineData[3];
			mAnimation.Reset();
			mAnimation.skeleton.SetSkin("lv1");
			mAnimation.skeleton.SetSlotsToSetupPose();
		}
		else if (getEvilData().evilIndex == 21)
		{
			mAnimation.skeletonDataAsset = DataManager.getInstance().mEvilSpineData[3];
			mAnimation.Reset();
			mAnimation.skeleton.SetSkin("lv2");
			mAnimation.skeleton.SetSlotsToSetupPose();
		}
		else if (getEvilData().evilIndex == 22)
		{
			mAnimation.skeletonDataAsset = DataManager.getInstance().mEvilSpineData[3];
			mAnimation.Reset();
			mAnimation.skeleton.SetSkin("lv3");
			mAnimation.skeleton.SetSlotsToSetupPose();
		}
		else if (getEvilData().evilIndex == 23)
		{
			mAnimation.skeletonDataAsset = DataManager.getInstance().mEvilSpineData[3];
			mAnimation.Reset();
			mAnimation.skeleton.SetSkin("lv4");
			mAnimation.skeleton.SetSlotsToSetupPose();
		}
		else if (getEvilData().evilIndex == 24)
		{
			mAnimation.skeletonDataAsset = DataManager.getInstance().mEvilSpineData[3];
			mAnimation.Reset();
			mAnimation.skeleton.SetSkin("lv5");
			mAnimation.skeleton.SetSlotsToSetupPose();
		}
		else if (getEvilData().evilIndex == 25)
		{
			mAnimation.skeletonDataAsset = DataManager.getInstance().mEvilSpineData[7];
			mAnimation.Reset();
			mAnimation.skeleton.SetSkin("lv1");
			mAnimation.skeleton.SetSlotsToSetupPose();
		}
		else if (getEvilData().evilIndex == 26)
		{
			mAnimation.skeletonDataAsset = DataManager.getInstance().mEvilSpineData[7];
			mAnimation.Reset();
			mAnimation.skeleton.SetSkin("lv2");
			mAnimation.skeleton.SetSlotsToSetupPose();
		}
		else if (getEvilData().evilIndex == 27)
		{
			mAnimation.skeletonDataAsset = DataManager.getInstance().mEvilSpineData[7];
			mAnimation.Reset();
			mAnimation.skeleton.SetSkin("lv3");
			mAnimation.skeleton.SetSlotsToSetupPose();
		}
		else if (getEvilData().evilIndex == 28)
		{
			mAnimation.skeletonDataAsset = DataManager.getInstance().mEvilSpineData[7];
			mAnimation.Reset();
			mAnimation.skeleton.SetSkin("lv4");
			mAnimation.skeleton.SetSlotsToSetupPose();
		}
		else if (getEvilData().evilIndex == 29)
		{
			mAnimation.skeletonDataAsset = DataManager.getInstance().mEvilSpineData[7];
			mAnimation.Reset();
			mAnimation.skeleton.SetSkin("lv5");
			mAnimation.skeleton.SetSlotsToSetupPose();
		}
		else if (getEvilData().evilIndex == 30)
		{
			mAnimation.skeletonDataAsset = DataManager.getInstance().mEvilSpineData[4];
			mAnimation.Reset();
			mAnimation.skeleton.SetSkin("lv1");
			mAnimation.skeleton.SetSlotsToSetupPose();
		}
		else if (getEvilData().evilIndex == 31)
		{
			mAnimation.skeletonDataAsset = DataManager.getInstance().mEvilSpineData[4];
			mAnimation.Reset();
			mAnimation.skeleton.SetSkin("lv2");
			mAnimation.skeleton.SetSlotsToSetupPose();
		}
		else if (getEvilData().evilIndex == 32)
		{
			mAnimation.skeletonDataAsset = DataManager.getInstance().mEvilSpineData[4];
			mAnimation.Reset();
			mAnimation.skeleton.SetSkin("lv3");
			mAnimation.skeleton.SetSlotsToSetupPose();
		}
		else if (getEvilData().evilIndex == 33)
		{
			mAnimation.skeletonDataAsset = DataManager.getInstance().mEvilSpineData[4];
			mAnimation.Reset();
			mAnimation.skeleton.SetSkin("lv4");
			mAnimation.skeleton.SetSlotsToSetupPose();
		}
		else if (getEvilData().evilIndex == 34)
		{
			mAnimation.skeletonDataAsset = DataManager.getInstance().mEvilSpineData[4];
			mAnimation.Reset();
			mAnimation.skeleton.SetSkin("lv5");
			mAnimation.skeleton.SetSlotsToSetupPose();
		}
		else if (getEvilData().evilIndex == 35)
		{
			mAnimation.skeletonDataAsset = DataManager.getInstance().mEvilSpineData[5];
			mAnimation.Reset();
			mAnimation.skeleton.SetSkin("lv1");
			mAnimation.skeleton.SetSlotsToSetupPose();
		}
		else if (getEvilData().evilIndex == 36)
		{
			mAnimation.skeletonDataAsset = DataManager.getInstance().mEvilSpineData[5];
			mAnimation.Reset();
			mAnimation.skeleton.SetSkin("lv2");
			mAnimation.skeleton.SetSlotsToSetupPose();
		}
		else if (getEvilData().evilIndex == 37)
		{
			mAnimation.skeletonDataAsset = DataManager.getInstance().mEvilSpineData[5];
			mAnimation.Reset();
			mAnimation.skeleton.SetSkin("lv3");
			mAnimation.skeleton.SetSlotsToSetupPose();
		}
		else if (getEvilData().evilIndex == 38)
		{
			mAnimation.skeletonDataAsset = DataManager.getInstance().mEvilSpineData[5];
			mAnimation.Reset();
			mAnimation.skeleton.SetSkin("lv4");
			mAnimation.skeleton.SetSlotsToSetupPose();
		}
		else if (getEvilData().evilIndex == 39)
		{
			mAnimation.skeletonDataAsset = DataManager.getInstance().mEvilSpineData[5];
			mAnimation.Reset();
			mAnimation.skeleton.SetSkin("lv5");
			mAnimation.skeleton.SetSlotsToSetupPose();
		}
		else if (getEvilData().evilIndex == 40)
		{
			mAnimation.skeletonDataAsset = DataManager.getInstance().mEvilSpineData[8];
			mAnimation.Reset();
			mAnimation.skeleton.SetSkin("lv1");
			mAnimation.skeleton.SetSlotsToSetupPose();
		}
		else if (getEvilData().evilIndex == 41)
		{
			mAnimation.skeletonDataAsset = DataManager.getInstance().mEvilSpineData[8];
			mAnimation.Reset();
			mAnimation.skeleton.SetSkin("lv2");
			mAnimation.skeleton.SetSlotsToSetupPose();
		}
		else if (getEvilData().evilIndex == 42)
		{
			mAnimation.skeletonDataAsset = DataManager.getInstance().mEvilSpineData[8];
			mAnimation.Reset();
			mAnimation.skeleton.SetSkin("lv3");
			mAnimation.skeleton.SetSlotsToSetupPose();
		}
		else if (getEvilData().evilIndex == 43)
		{
			mAnimation.skeletonDataAsset = DataManager.getInstance().mEvilSpineData[8];
			mAnimation.Reset();
			mAnimation.skeleton.SetSkin("lv4");
			mAnimation.skeleton.SetSlotsToSetupPose();
		}
		else if (getEvilData().evilIndex == 44)
		{
			mAnimation.skeletonDataAsset = DataManager.getInstance().mEvilSpineData[8];
			mAnimation.Reset();
			mAnimation.skeleton.SetSkin("lv5");
			mAnimation.skeleton.SetSlotsToSetupPose();
		}
		else if (getEvilData().evilIndex == 45)
		{
			mAnimation.skeletonDataAsset = DataManager.getInstance().mEvilSpineData[9];
			mAnimation.Reset();
			mAnimation.skeleton.SetSkin("default");
			mAnimation.skeleton.SetSlotsToSetupPose();
		}
		else if (getEvilData().evilIndex == 46)
		{
			mAnimation.skeletonDataAsset = DataManager.getInstance().mEvilSpineData[10];
			mAnimation.Reset();
			mAnimation.skeleton.SetSkin("default");
			mAnimation.skeleton.SetSlotsToSetupPose();
		}
		else if (getEvilData().evilIndex == 47)
		{
			mAnimation.skeletonDataAsset = DataManager.getInstance().mEvilSpineData[11];
			mAnimation.Reset();
			mAnimation.skeleton.SetSkin("default");
			mAnimation.skeleton.SetSlotsToSetupPose();
		}
		else if (getEvilData().evilIndex == 48)
		{
			mAnimation.skeletonDataAsset = DataManager.getInstance().mEvilSpineData[12];
			mAnimation.Reset();
			mAnimation.skeleton.SetSkin("default");
			mAnimation.skeleton.SetSlotsToSetupPose();
		}
		else if (getEvilData().evilIndex == 49)
		{
			mAnimation.skeletonDataAsset = DataManager.getInstance().mEvilSpineData[13];
			mAnimation.Reset();
			mAnimation.skeleton.SetSkin("default");
			mAnimation.skeleton.SetSlotsToSetupPose();
		}
		else if (getEvilData().evilIndex == 55)
		{
			mAnimation.skeletonDataAsset = DataManager.getInstance().mDungeonEvilSpineData[0];
			mAnimation.Reset();
			mAnimation.skeleton.SetSkin("lv1");
			mAnimation.skeleton.SetSlotsToSetupPose();
		}
		else if (getEvilData().evilIndex == 56)
		{
			mAnimation.skeletonDataAsset = DataManager.getInstance().mDungeonEvilSpineData[0];
			mAnimation.Reset();
			mAnimation.skeleton.SetSkin("lv2");
			mAnimation.skeleton.SetSlotsToSetupPose();
		}
		else if (getEvilData().evilIndex == 57)
		{
			mAnimation.skeletonDataAsset = DataManager.getInstance().mDungeonEvilSpineData[0];
			mAnimation.Reset();
			mAnimation.skeleton.SetSkin("lv3");
			mAnimation.skeleton.SetSlotsToSetupPose();
		}
		else if (getEvilData().evilIndex == 58)
		{
			mAnimation.skeletonDataAsset = DataManager.getInstance().mDungeonEvilSpineData[0];
			mAnimation.Reset();
			mAnimation.skeleton.SetSkin("lv4");
			mAnimation.skeleton.SetSlotsToSetupPose();
		}
		else if (getEvilData().evilIndex == 59)
		{
			mAnimation.skeletonDataAsset = DataManager.getInstance().mDungeonEvilSpineData[0];
			mAnimation.Reset();
			mAnimation.skeleton.SetSkin("lv5");
			mAnimation.skeleton.SetSlotsToSetupPose();
		}
		else if (getEvilData().evilIndex == 60)
		{
			mAnimation.skeletonDataAsset = DataManager.getInstance().mDungeonEvilSpineData[1];
			mAnimation.Reset();
			mAnimation.skeleton.SetSkin("lv1");
			mAnimation.skeleton.SetSlotsToSetupPose();
		}
		else if (getEvilData().evilIndex == 61)
		{
			mAnimation.skeletonDataAsset = DataManager.getInstance().mDungeonEvilSpineData[1];
			mAnimation.Reset();
			mAnimation.skeleton.SetSkin("lv2");
			mAnimation.skeleton.SetSlotsToSetupPose();
		}
		else if (getEvilData().evilIndex == 62)
		{
			mAnimation.skeletonDataAsset = DataManager.getInstance().mDungeonEvilSpineData[1];
			mAnimation.Reset();
			mAnimation.skeleton.SetSkin("lv3");
			mAnimation.skeleton.SetSlotsToSetupPose();
		}
		else if (getEvilData().evilIndex == 63)
		{
			mAnimation.skeletonDataAsset = DataManager.getInstance().mDungeonEvilSpineData[1];
			mAnimation.Reset();
			mAnimation.skeleton.SetSkin("lv4");
			mAnimation.skeleton.SetSlotsToSetupPose();
		}
		else if (getEvilData().evilIndex == 64)
		{
			mAnimation.skeletonDataAsset = DataManager.getInstance().mDungeonEvilSpineData[1];
			mAnimation.Reset();
			mAnimation.skeleton.SetSkin("lv5");
			mAnimation.skeleton.SetSlotsToSetupPose();
		}
	}

	/// <summary>
	/// The order matters here. mStringIndex must be assigned before Costume and the later calls,
	/// because they all read EvilData through it.
	/// </summary>
	public void Init(int index, int mapIndex, int listIndex)
	{
		Show();
		sturn = false;
		attackSpeedSlow = 0f;
		curseDamageValue = 0f;
		aniSpeed = 1.4f;
		mIndex = index;
		mStringIndex = index.ToString();
		mMapIndex = mapIndex;
		mListIndex = listIndex;
		// Costume runs before the scale and tint block below, so the tint is applied to the new
		// skeleton.
		Costume();
		// Removes any pooled thunder-bolt effect left attached to this object by an earlier raid.
		initThunderBolt();
		StatusGroup.SetActive(true);
		InitEvilHpBar();
		InitHeightPos();
		BuffAllEndSetting();
		SettingProperty();
		// Scale grows with the raid map index in steps of five. For example, map index 12 passes
		// the 10 test and gives a scale of 300. Every tier applies the same base tint. Any
		// exception here is swallowed, so the rest of Init still runs.
		try
		{
			if ((int)GameManager.getInstance().mRaidData.mapIndex >= 20)
			{
				base.gameObject.transform.localScale = new Vector2(360f, 360f);
				mAnimation.Skeleton.SetColor(new Color32(108, 100, 119, byte.MaxValue));
			}
			else if ((int)GameManager.getInstance().mRaidData.mapIndex >= 15)
			{
				base.gameObject.transform.localScale = new Vector2(330f, 330f);
				mAnimation.Skeleton.SetColor(new Color32(108, 100, 119, byte.MaxValue));
			}
			else if ((int)GameManager.getInstance().mRaidData.mapIndex >= 10)
			{
				base.gameObject.transform.localScale = new Vector2(300f, 300f);
				mAnimation.Skeleton.SetColor(new Color32(108, 100, 119, byte.MaxValue));
			}
			else if ((int)GameManager.getInstance().mRaidData.mapIndex >= 5)
			{
				base.gameObject.transform.localScale = new Vector2(270f, 270f);
				mAnimation.Skeleton.SetColor(new Color32(108, 100, 119, byte.MaxValue));
			}
			else
			{
				base.gameObject.transform.localScale = new Vector2(240f, 240f);
				mAnimation.Skeleton.SetColor(new Color32(108, 100, 119, byte.MaxValue));
			}
		}
		catch (Exception)
		{
		}
		// A unit loaded with no hit points is flagged as dead for the raid, but no dead FSM state
		// is queued here.
		if ((int)getEvilData().nowHp <= 0)
		{
			GameManager.getInstance().mRaidData.mEvilDie[mListIndex] = true;
		}
		// Clears any target left from a previous use. The collider pulse only runs when the object
		// is active, which Show guarantees here.
		UnitAttackEnd();
	}

	private void initThunderBolt()
	{
		try
		{
			// Looks for a child with the pooled clone name and, if one is found, returns it to the
			// pool. A lookup failure is swallowed by the catch.
			GameObject thunderBolt = base.gameObject.transform.Find("ThunderBoltRaid(Clone)").gameObject;
			if (thunderBolt != null)
			{
				PoolingSystem.Instance.DestroyList(thunderBolt, ConstantData.THUNDER_RAID_OBJ_NAME);
			}
		}
		catch (Exception)
		{
		}
	}

	/// <summary>
	/// Places the stun marker above the head. The height depends on evilType and on the area in the
	/// admin data. For evilType 3, the five boss indices 45..49 each have their own height. Other
	/// combinations leave the marker where it was.
	/// </summary>
	private void InitHeightPos()
	{
		if ((int)getEvilData().evilType == 0)
		{
			if ((int)DataManager.getInstance().mAdminEvilData[getEvilData().evilIndex].area == 4)
			{
				mSturn.transform.localPosition = new Vector2(0f, 0.19f);
			}
			else
			{
				mSturn.transform.localPosition = new Vector2(0f, 0.39f);
			}
		}
		else if ((int)getEvilData().evilType == 1)
		{
			if ((int)DataManager.getInstance().mAdminEvilData[getEvilData().evilIndex].area == 1)
			{
				mSturn.transform.localPosition = new Vector2(0f, 0.465f);
			}
			else if ((int)DataManager.getInstance().mAdminEvilData[getEvilData().evilIndex].area == 4)
			{
				mSturn.transform.localPosition = new Vector2(0f, 0.34f);
			}
			else
			{
				mSturn.transform.localPosition = new Vector2(0f, 0.39f);
			}
		}
		else if ((int)getEvilData().evilType == 2)
		{
			if ((int)DataManager.getInstance().mAdminEvilData[getEvilData().evilIndex].area == 0)
			{
				mSturn.transform.localPosition = new Vector2(0f, 0.55f);
			}
			else if ((int)DataManager.getInstance().mAdminEvilData[getEvilData().evilIndex].area == 1)
			{
				mSturn.transform.localPosition = new Vector2(0f, 0.55f);
			}
			else
			{
				mSturn.transform.localPosition = new Vector2(0f, 0.5f);
			}
		}
		else if ((int)getEvilData().evilType == 3)
		{
			if (getEvilData().evilIndex == 45)
			{
				mSturn.transform.localPosition = new Vector2(0f, 0.7f);
			}
			else if (getEvilData().evilIndex == 46)
			{
				mSturn.transform.localPosition = new Vector2(0f, 0.78f);
			}
			else if (getEvilData().evilIndex == 47)
			{
				mSturn.transform.localPosition = new Vector2(0f, 0.75f);
			}
			else if (getEvilData().evilIndex == 48)
			{
				mSturn.transform.localPosition = new Vector2(0f, 0.63f);
			}
			else if (getEvilData().evilIndex == 49)
			{
				mSturn.transform.localPosition = new Vector2(0f, 0.75f);
			}
		}
	}

	private void InitEvilHpBar()
	{
		// The bar width is the fraction of hit points left. For example, 300 of 1000 gives 0.3,
		// which falls in the 0.2..0.5 band, so the bar is orange and its width becomes 0.35. Below
		// 0.5 the bar gets an extra 0.05 width, and at 0 or less it is clamped to 0 and shown red.
		float value = (int)getEvilData().nowHp / (float)(int)getEvilData().hp;
		if (value <= 0f)
		{
			value = 0f;
			HpBarRender.color = new Color32(231, 48, 32, byte.MaxValue);
		}
		else if (value >= 0.5f)
		{
			HpBarRender.color = new Color32(102, 231, 32, byte.MaxValue);
		}
		else if (value >= 0.2f)
		{
			value += 0.05f;
			HpBarRender.color = new Color32(231, 153, 32, byte.MaxValue);
		}
		else
		{
			value += 0.05f;
			HpBarRender.color = new Color32(231, 48, 32, byte.MaxValue);
		}
		HpBar.transform.localScale = new Vector3(value, 1f);
	}

	/// <summary>
	/// Copies damage and armor from EvilData into the local fields. Damaged and HuntingAttackAction
	/// use these copies, not EvilData directly.
	/// </summary>
	public void SettingProperty()
	{
		damage = getEvilData().damage;
		armor = getEvilData().armor;
	}

	/// <summary>
	/// Hands the buff to BuffManager together with this unit's slot and key. The visible effect
	/// arrives later through BuffSetting. The three methods below do the same with their own skill
	/// index.
	/// </summary>
	public void WarcryAction(int buffIndex, float time, int value = 0)
	{
		BuffManager.getInstance().RaidEvilBuff(mListIndex, mStringIndex, buffIndex, time, value);
	}

	public void IceArmorAction(int buffIndex, float time, int value)
	{
		BuffManager.getInstance().RaidEvilBuff(mListIndex, mStringIndex, buffIndex, time, value);
	}

	public void CurseDamage(int buffIndex, float time, int value)
	{
		BuffManager.getInstance().RaidEvilBuff(mListIndex, mStringIndex, buffIndex, time, value);
	}

	public void FireDamage(int buffIndex, float time, int value)
	{
		BuffManager.getInstance().RaidEvilBuff(mListIndex, mStringIndex, buffIndex, time, value);
	}

	/// <summary>
	/// Called back by BuffManager when a buff starts. value is a percentage, so ice armor 30 gives
	/// attackSpeedSlow 0.3. Each buff turns on its own effect object, and ice armor and curse also
	/// tint non-special units.
	/// </summary>
	public void BuffSetting(int buffIndex, int value, bool load)
	{
		if (buffIndex == AdminSkillData.WARCRY_SKILL)
		{
			sturn = true;
			mSturn.SetActive(true);
		}
		else if (buffIndex == AdminSkillData.ICEARMOR_SKILL)
		{
			attackSpeedSlow = value * 0.01f;
			if ((int)getEvilData().specialType == 0 && bossPost == 1)
			{
				mAnimation.Skeleton.SetColor(new Color32(70, 130, 180, byte.MaxValue));
			}
			mIceArmor.SetActive(true);
		}
		else if (buffIndex == AdminSkillData.CURSE_SKILL)
		{
			curseDamageValue = value * 0.01f;
			if ((int)getEvilData().specialType == 0 && bossPost == 1)
			{
				mAnimation.Skeleton.SetColor(new Color32(byte.MaxValue, 204, 0, byte.MaxValue));
			}
			mCurse.SetActive(true);
		}
		else if (buffIndex == AdminSkillData.BURN_SKILL)
		{
			mFire.SetActive(true);
		}
	}

	/// <summary>
	/// Undoes BuffSetting for one buff. Ice armor and curse restore the base tint that Init
	/// applies, and they zero their fractions so that speed and damage go back to normal.
	/// </summary>
	public void BuffEndSetting(int buffIndex)
	{
		if (buffIndex == AdminSkillData.WARCRY_SKILL)
		{
			sturn = false;
			mSturn.SetActive(false);
		}
		else if (buffIndex == AdminSkillData.ICEARMOR_SKILL)
		{
			attackSpeedSlow = 0f;
			if ((int)getEvilData().specialType == 0 && bossPost == 1)
			{
				mAnimation.Skeleton.SetColor(new Color32(108, 100, 119, byte.MaxValue));
			}
			mIceArmor.SetActive(false);
		}
		else if (buffIndex == AdminSkillData.CURSE_SKILL)
		{
			curseDamageValue = 0f;
			if ((int)getEvilData().specialType == 0 && bossPost == 1)
			{
				mAnimation.Skeleton.SetColor(new Color32(108, 100, 119, byte.MaxValue));
			}
			mCurse.SetActive(false);
		}
		else if (buffIndex == AdminSkillData.BURN_SKILL)
		{
			FireEffectEnd();
		}
	}

	public void FireEffectEnd()
	{
		mFire.SetActive(false);
	}

	public void FsmClearQueue()
	{
		getEvilData().mFsmQueue.Clear();
	}

	/// <summary>
	/// With action true, the queue is processed at once. Otherwise the state waits for a later
	/// FsmActionQueue call, such as one from FsmMoveEnd.
	/// </summary>
	public void FsmInsertQueue(int state, bool action = false)
	{
		getEvilData().mFsmQueue.Enqueue(state);
		if (action)
		{
			FsmActionQueue();
		}
	}

	/// <summary>
	/// Called by FixedUpdate when a walk target is reached. It advances the FSM to the next queued
	/// state.
	/// </summary>
	public void FsmMoveEnd()
	{
		FsmActionQueue();
	}

	/// <summary>
	/// Only one delay runs at a time. A new call cancels the pending one.
	/// </summary>
	public void FsmDelay(float time, int state)
	{
		if (mDelayRoutine != null)
		{
			StopCoroutine(mDelayRoutine);
		}
		mDelayRoutine = StartCoroutine(FsmDelayAction(time, state));
	}

	private IEnumerator FsmDelayAction(float time, int state)
	{
		yield return new WaitForSeconds(time);
		// Acts only if the FSM state has not changed while the delay was waiting, so a stale delay
		// is ignored.
		if (state == (int)getEvilData().state)
		{
			FsmActionQueue();
		}
	}

	/// <summary>
	/// A timeScale of -1 is a sentinel meaning "use aniSpeed". The animation is always set on track
	/// 0, replacing whatever clip was playing there.
	/// </summary>
	private void setAnimation(int type, string name, float timeScale = -1f, bool loop = true)
	{
		mNowAnimation = type;
		if (timeScale != -1f)
		{
			mAnimation.timeScale = timeScale;
		}
		else
		{
			mAnimation.timeScale = aniSpeed;
		}
		mAnimation.state.SetAnimation(0, name, loop);
	}

	private void setHunttingSetting(bool value)
	{
		if (value)
		{
			if (!mCollider.enabled)
			{
				mCollider.enabled = true;
			}
		}
		else if (mCollider.enabled)
		{
			mCollider.enabled = false;
		}
	}

	/// <summary>
	/// Hides all four effect objects and restores the base tint. The key check lets it run even
	/// when there is no EvilData entry under mStringIndex.
	/// </summary>
	public void BuffAllEndSetting()
	{
		mSturn.SetActive(false);
		mIceArmor.SetActive(false);
		mCurse.SetActive(false);
		mFire.SetActive(false);
		if (GameManager.getInstance().mEvilData.data.ContainsKey(mStringIndex) && (int)getEvilData().specialType == 0)
		{
			mAnimation.Skeleton.SetColor(new Color32(108, 100, 119, byte.MaxValue));
		}
	}

	private void PlaySound(int index)
	{
		// Plays a sound only while the raid view object is active. The sound is placed at the
		// camera's x and y with z set to 0.
		if (GameManager.getInstance().mRaidInfo.mViewCheckObj.activeSelf)
		{
			SoundManager.getInstance().PlayClip(index, new Vector3(GameManager.getInstance().mMainCameraTrs.position.x, GameManager.getInstance().mMainCameraTrs.position.y, 0f));
		}
	}

	/// <summary>
	/// Makes the queue head the current FSM state. Handlers call this only after they have finished
	/// setting up that state.
	/// </summary>
	private void FsmQueueDequeueSetState()
	{
		if (getEvilData().mFsmQueue != null && getEvilData().mFsmQueue.Count > 0)
		{
			getEvilData().state = getEvilData().mFsmQueue.Dequeue();
		}
	}

	/// <summary>
	/// Handles the queue head, which is peeked first and then dequeued by most handlers. RAID_END
	/// does not dequeue, so it stays at the head. FIRST_VISIT recurses immediately into the next
	/// state. HUNTING_POSITION leaves HUNTING_POSITION_END queued until FsmMoveEnd fires. An empty
	/// queue does nothing.
	/// </summary>
	public void FsmActionQueue()
	{
		if (getEvilData().mFsmQueue.Count > 0)
		{
			int tState = getEvilData().mFsmQueue.Peek();
			// Every call resets the speed, so the 200 set for hunting position lasts only until
			// the next state is handled.
			moveSpeed = 105f;
			if (tState == ConstantUnitData.EVIL_FSM_RAID_DEAD)
			{
				mWalkCheck = false;
				mAttackCheck = false;
				mAttackAniCheck = false;
				StatusGroup.SetActive(false);
				setHunttingSetting(false);
				BuffAllEndSetting();
				// Marking the entry dead stops the FixedUpdate branches, and Damaged then ignores
				// further hits.
				getEvilData().dead = true;
				setAnimation(ConstantUnitData.ANI_EVIL_DEAD, "die", aniSpeed, false);
				BuffManager.getInstance().RaidEvilBuffAllEnd(mStringIndex);
				if (GameManager.getInstance().mBuffManageData.data.evil.ContainsKey(mStringIndex))
				{
					GameManager.getInstance().mBuffManageData.data.evil.Remove(mStringIndex);
				}
				// DeadDelay hides the unit three seconds later, which gives the non-looping "die"
				// clip time to play.
				StartCoroutine(DeadDelay());
				FsmQueueDequeueSetState();
			}
			else if (tState == ConstantUnitData.EVIL_FSM_RAID_FIRST_VISIT)
			{
				mWalkCheck = false;
				mAttackAniCheck = false;
				mRange = 0.0001f;
				mCharacter.localRotation = Quaternion.Euler(0f, 0f, 0f);
				// For example, slot 0 starts at (500, -70).
				getEvilData().position = respawn[mListIndex];
				mTransform.localPosition = getEvilData().position;
				FsmQueueDequeueSetState();
				// Handles the next queued state right away, normally HUNTING_POSITION.
				FsmActionQueue();
			}
			else if (tState == ConstantUnitData.EVIL_FSM_RAID_HUNTING_POSITION)
			{
				mWalkCheck = true;
				mAttackCheck = false;
				mAttackAniCheck = false;
				mRange = 0.0001f;
				moveSpeed = 200f;
				mCharacter.localRotation = Quaternion.Euler(0f, 0f, 0f);
				// For example, slot 0 walks at speed 200 to (170, -70). Reaching it with mRange
				// 0.0001 triggers FsmMoveEnd.
				mTargetPosition = new TargetPosition(new Vector3(respawn[mListIndex].x - 330f, respawn[mListIndex].y));
				FsmQueueDequeueSetState();
			}
			else if (tState == ConstantUnitData.EVIL_FSM_RAID_HUNTING_POSITION_END)
			{
				mWalkCheck = true;
				mAttackCheck = false;
				mAttackAniCheck = false;
				mRange = 0.0001f;
				mCharacter.localRotation = Quaternion.Euler(0f, 0f, 0f);
				// Slot 0 continues to (-220, -70). The raid fight is started at the moment this
				// leg begins, not when it ends.
				mTargetPosition = new TargetPosition(new Vector3(respawn[mListIndex].x - 330f - 390f, respawn[mListIndex].y));
				setAnimation(ConstantUnitData.ANI_EVIL_WALK, "walk");
				FsmQueueDequeueSetState();
				GameManager.getInstance().mRaidInfo.mRaidActionList.RaidFightStart();
			}
			else if (tState == ConstantUnitData.EVIL_FSM_RAID_END)
			{
				// Resets the walk target to the hunting spot. The walk flag is left as it was, and
				// this state stays at the queue head.
				mTargetPosition = new TargetPosition(new Vector3(respawn[mListIndex].x - 330f, respawn[mListIndex].y));
				BuffAllEndSetting();
			}
			else if (tState == ConstantUnitData.EVIL_FSM_RAID_HUNTING_START)
			{
				mWalkCheck = false;
				mAttackCheck = true;
				mAttackAniCheck = false;
				// Enables chasing with a reach of about 38.7 units. The actual target comes from a
				// trigger hit or from Damaged.
				mRange = 1500f;
				FsmQueueDequeueSetState();
			}
			else if (tState == ConstantUnitData.EVIL_FSM_RAID_MOVE_STOP)
			{
				mWalkCheck = false;
				mAttackCheck = false;
				mAttackAniCheck = false;
				mRange = 1500f;
				FsmQueueDequeueSetState();
			}
		}
	}

	/// <summary>
	/// Pulses the collider off for one frame every 0.7 seconds, ten times, for about seven seconds
	/// in total.
	/// </summary>
	private IEnumerator HuntingTargetDelay()
	{
		int i = 0;
		while (i < 10)
		{
			yield return new WaitForSeconds(0.7f);
			mCollider.enabled = false;
			yield return null;
			mCollider.enabled = true;
			i++;
		}
	}

	public Vector3 NowTargetPosiion()
	{
		// Gives an offset 20 units to the side of the target that faces this unit, with a random
		// vertical spread between -13 and 13.
		if ((mTransform.localPosition - mTargetUnit.transform.localPosition).x > 0f)
		{
			return new Vector3(20f, UnityEngine.Random.Range(-13f, 13f), 0f);
		}
		return new Vector3(-20f, UnityEngine.Random.Range(-13f, 13f), 0f);
	}

	/// <summary>
	/// The result depends only on order: 0, then 1, then any other value map to three fixed
	/// offsets.
	/// </summary>
	public Vector3 GetTargetPosiion(int hunterOrder, int order)
	{
		if (order == 0)
		{
			return new Vector3(3.9f, -50f, 0f);
		}
		if (order == 1)
		{
			return new Vector3(-26f, -31f, 0f);
		}
		return new Vector3(-27f, -50f, 0f);
	}

	/// <summary>
	/// Queues the entry sequence: snap to spawn, walk to the hunting spot, then walk on and start
	/// the fight. The last insert starts processing.
	/// </summary>
	public void FirstVisit()
	{
		FsmClearQueue();
		FsmInsertQueue(ConstantUnitData.EVIL_FSM_RAID_FIRST_VISIT);
		FsmInsertQueue(ConstantUnitData.EVIL_FSM_RAID_HUNTING_POSITION);
		FsmInsertQueue(ConstantUnitData.EVIL_FSM_RAID_HUNTING_POSITION_END, true);
	}

	public void RaidEnd()
	{
		FsmClearQueue();
		FsmInsertQueue(ConstantUnitData.EVIL_FSM_RAID_END, true);
	}

	/// <summary>
	/// Walks back to the hunting spot. HUNTING_POSITION_START is processed later, when FsmMoveEnd
	/// fires on arrival.
	/// </summary>
	public void HuntingPositionSetting()
	{
		FsmClearQueue();
		FsmInsertQueue(ConstantUnitData.EVIL_FSM_RAID_HUNTING_POSITION);
		FsmInsertQueue(ConstantUnitData.EVIL_FSM_RAID_HUNTING_START, true);
	}

	/// <summary>
	/// Applies a hit to this unit. Damage is varied by RandDamage and reduced by armor, with a
	/// minimum of 1. For example, 200 damage against 50 armor takes 150 hit points, while 40 damage
	/// against 50 armor takes 1. The parameter damage hides the field of the same name.
	/// </summary>
	public void Damaged(string hunterIndex, int listIndex, int damage, int critical = 1, bool agro = false, int type = 0, RaidHunterCtrl hunterCtrl = null)
	{
		if ((int)getEvilData().nowHp > 0 && !getEvilData().dead)
		{
			damage = (int)(damage * GameManager.getInstance().RandDamage());
			if (damage - (int)armor < 1)
			{
				if (!PrefUtility.getPrefBool(PrefData.EDATA_GRAPHIC_YN_DATA))
				{
					PoolingSystem.Instance.InstantiateAPSCtrl(ConstantData.DAMAGE_EFFECT_RAID, 1f, base.gameObject).GetComponent<DamageEffectRaidCtrl>().Show();
				}
				EvilData evilData = getEvilData();
				evilData.nowHp = (ObscuredInt)evilData.nowHp - 1;
				DamageManager.getInstance().RaidShow(critical, 1L, mTransform.position, type);
			}
			else
			{
				if (!PrefUtility.getPrefBool(PrefData.EDATA_GRAPHIC_YN_DATA))
				{
					PoolingSystem.Instance.InstantiateAPSCtrl(ConstantData.DAMAGE_EFFECT_RAID, 1f, base.gameObject).GetComponent<DamageEffectRaidCtrl>().Show();
				}
				EvilData evilData = getEvilData();
				evilData.nowHp = (ObscuredInt)evilData.nowHp - (damage - (int)armor);
				DamageManager.getInstance().RaidShow(critical, damage - (int)armor, mTransform.position, type);
				// Life steal needs the attacker to have status and raid data, a positive gear
				// value in slot 34 or a positive pet bonus, and to be alive. The heal is the
				// damage dealt times the combined percentage. For example, 150 damage with 15
				// percent heals 22, after truncating 22.5.
				if (GameManager.getInstance().mStatusData.ContainsKey(hunterIndex) && GameManager.getInstance().mRaidData.hunter.ContainsKey(hunterIndex) && ((int)GameManager.getInstance().mStatusData[hunterIndex].GearProperty[34][0] > 0 || (int)GameManager.getInstance().mUserData.mPetBloodUp > 0) && !GameManager.getInstance().mRaidData.mHunterDie[listIndex] && (int)GameManager.getInstance().mRaidData.hunter[hunterIndex].nowHp > 0)
				{
					AddHpItem = (int)((damage - (int)armor) * (((int)GameManager.getInstance().mStatusData[hunterIndex].GearProperty[34][0] + (int)GameManager.getInstance().mUserData.mPetBloodUp) * 0.01f));
					RaidHunterData raidHunterData = GameManager.getInstance().mRaidData.hunter[hunterIndex];
					raidHunterData.nowHp = (ObscuredInt)raidHunterData.nowHp + AddHpItem;
					if (hunterCtrl != null)
					{
						hunterCtrl.ShowDamage(13, AddHpItem);
					}
					// The heal is clamped so that the hunter's hit points do not exceed maxHp.
					if ((int)GameManager.getInstance().mRaidData.hunter[hunterIndex].nowHp > (int)GameManager.getInstance().mRaidData.hunter[hunterIndex].maxHp)
					{
						GameManager.getInstance().mRaidData.hunter[hunterIndex].nowHp = GameManager.getInstance().mRaidData.hunter[hunterIndex].maxHp;
					}
					AddHpItem = 0;
				}
			}
			InitEvilHpBar();
			// Death replaces everything queued with the dead state and processes it at once.
			if ((int)getEvilData().nowHp <= 0)
			{
				GameManager.getInstance().mRaidData.mEvilDie[mListIndex] = true;
				FsmClearQueue();
				FsmInsertQueue(ConstantUnitData.EVIL_FSM_RAID_DEAD, true);
				PlaySound(ConstantData.EVIL_DIE_SOUND);
			}
			else if (agro)
			{
				if (hunterCtrl != null && !GameManager.getInstance().mRaidData.mHunterDie[hunterCtrl.mListIndex])
				{
					mTargetUnit = hunterCtrl;
					UnitAttack();
				}
			}
			else if (mTargetUnit == null && hunterCtrl != null && !GameManager.getInstance().mRaidData.mHunterDie[hunterCtrl.mListIndex])
			{
				mTargetUnit = hunterCtrl;
				UnitAttack();
			}
		}
	}

	/// <summary>
	/// Ends the chase and pulses the collider, so hunters still inside it can be picked up again
	/// through OnTriggerEnter2D.
	/// </summary>
	public void HuntingAttackEnd()
	{
		mTargetUnit = null;
		mAttackCheck = false;
		mAttackAniCheck = false;
		StartCoroutine(HuntingAttackEndRoutine());
	}

	private IEnumerator HuntingAttackEndRoutine()
	{
		// Turning the collider off for one frame and then on again makes Unity report overlapping
		// triggers as new enter events.
		mCollider.enabled = false;
		yield return null;
		mCollider.enabled = true;
	}

	public void RaidMoveStop()
	{
		FsmClearQueue();
		FsmInsertQueue(ConstantUnitData.EVIL_FSM_RAID_MOVE_STOP, true);
	}

	/// <summary>
	/// Same reset as HuntingAttackEnd. The coroutine is started only when the object is active,
	/// because Unity cannot run coroutines on an inactive object.
	/// </summary>
	public void UnitAttackEnd()
	{
		mTargetUnit = null;
		mAttackCheck = false;
		mAttackAniCheck = false;
		if (base.gameObject.activeSelf)
		{
			StartCoroutine(HuntingAttackEndRoutine());
		}
	}

	/// <summary>
	/// Runs once per physics tick. It handles the attack cooldown first, then one of three mutually
	/// exclusive branches: chase and attack, walk to mTargetPosition, or switch to the idle clip.
	/// Stun overrides all three.
	/// </summary>
	private void FixedUpdate()
	{
		// An expired cooldown unlocks movement by clearing mAttackAniCheck. While the cooldown is
		// above zero, the swing keeps the unit in place.
		if (mAttackDelay < 0f)
		{
			mAttackDelay = 0f;
			mAttackAniCheck = false;
		}
		else if (mAttackDelay > 0f)
		{
			mAttackDelay -= Time.deltaTime;
		}
		if (!sturn)
		{
			if (mAttackCheck && !getEvilData().dead && (int)getEvilData().state != ConstantUnitData.EVIL_FSM_RAID_DEAD)
			{
				// If the target is lost or dead, the chase ends and the collider pulse looks for a
				// new hunter.
				if (mTargetUnit == null || GameManager.getInstance().mRaidData.mHunterDie[mTargetUnit.mListIndex])
				{
					HuntingAttackEnd();
				}
				else if (!mAttackAniCheck)
				{
					// Outside the reach, the unit steps toward the target. Inside it, the unit
					// attacks when the cooldown allows, and otherwise switches the walk clip to
					// the matching idle clip.
					if (Vector2.SqrMagnitude(mTransform.localPosition - mTargetUnit.transform.localPosition) > mRange)
					{
						getEvilData().position = Vector3.MoveTowards(new Vector3(mTransform.localPosition.x, mTransform.localPosition.y, -1f), new Vector3(mTargetUnit.transform.localPosition.x, mTargetUnit.transform.localPosition.y, -1f), moveSpeed * Time.deltaTime);
						// Sets z to y minus 100, so depth follows vertical position. For example,
						// y = -70 gives z = -170.
						getEvilData().position = new Vector3(getEvilData().position.x, getEvilData().position.y, -100f + getEvilData().position.y);
						mTransform.localPosition = getEvilData().position;
						// Units higher than their target play the front "walk" clip, and lower
						// ones play "walk_b". With equal heights the current clip is kept.
						if (mTransform.position.y > mTargetUnit.transform.position.y)
						{
							if (mNowAnimation != ConstantUnitData.ANI_EVIL_WALK)
							{
								setAnimation(ConstantUnitData.ANI_EVIL_WALK, "walk");
							}
						}
						else if (mTransform.position.y < mTargetUnit.transform.position.y && mNowAnimation != ConstantUnitData.ANI_EVIL_WALK_BACK)
						{
							setAnimation(ConstantUnitData.ANI_EVIL_WALK_BACK, "walk_b");
						}
					}
					else if (mAttackDelay <= 0f)
					{
						HuntingAttackAction();
					}
					else if (mNowAnimation == ConstantUnitData.ANI_EVIL_WALK)
					{
						setAnimation(ConstantUnitData.ANI_EVIL_NORMAL, "stay");
					}
					else if (mNowAnimation == ConstantUnitData.ANI_EVIL_WALK_BACK)
					{
						setAnimation(ConstantUnitData.ANI_EVIL_NORMAL_BACK, "stay_b");
					}
					// Faces the target horizontally. The rotation is assigned only when it
					// differs, so the clip is not disturbed every tick.
					if (mTransform.position.x > mTargetUnit.transform.position.x)
					{
						if (mCharacter.localRotation != mLeftDirection)
						{
							mCharacter.localRotation = Quaternion.Euler(0f, 0f, 0f);
						}
					}
					else if (mTransform.position.x < mTargetUnit.transform.position.x && mCharacter.localRotation != mRightDirection)
					{
						mCharacter.localRotation = Quaternion.Euler(0f, 180f, 0f);
					}
				}
			}
			else if (mWalkCheck && !mAttackAniCheck && !getEvilData().dead && (int)getEvilData().state != ConstantUnitData.EVIL_FSM_RAID_DEAD && mTargetPosition != null)
			{
				// Arrival is checked before the step, so FsmMoveEnd can switch to a new target and
				// the same tick then moves toward it.
				if (Vector2.SqrMagnitude(mTransform.localPosition - mTargetPosition.position) < mRange)
				{
					FsmMoveEnd();
				}
				getEvilData().position = Vector3.MoveTowards(new Vector3(mTransform.localPosition.x, mTransform.localPosition.y, -1f), new Vector3(mTargetPosition.position.x, mTargetPosition.position.y, -1f), moveSpeed * Time.deltaTime);
				getEvilData().position = new Vector3(getEvilData().position.x, getEvilData().position.y, -100f + getEvilData().position.y);
				mTransform.localPosition = getEvilData().position;
				// During HUNTING_POSITION the unit slides to the spot in an idle pose instead of
				// walking. Other states choose the front or back walk clip by height.
				if ((int)getEvilData().state != ConstantUnitData.EVIL_FSM_RAID_HUNTING_POSITION)
				{
					if (mTransform.localPosition.y > mTargetPosition.position.y)
					{
						if (mNowAnimation != ConstantUnitData.ANI_EVIL_WALK)
						{
							setAnimation(ConstantUnitData.ANI_EVIL_WALK, "walk");
						}
					}
					else if (mTransform.localPosition.y < mTargetPosition.position.y && mNowAnimation != ConstantUnitData.ANI_EVIL_WALK_BACK)
					{
						setAnimation(ConstantUnitData.ANI_EVIL_WALK_BACK, "walk_b");
					}
				}
				else if (mNowAnimation != ConstantUnitData.ANI_EVIL_NORMAL && mNowAnimation != ConstantUnitData.ANI_EVIL_NORMAL_BACK)
				{
					if (mNowAnimation == ConstantUnitData.ANI_EVIL_WALK_BACK || mNowAnimation == ConstantUnitData.ANI_EVIL_ATTACK_BACK)
					{
						setAnimation(ConstantUnitData.ANI_EVIL_NORMAL_BACK, "stay_b");
					}
					else
					{
						setAnimation(ConstantUnitData.ANI_EVIL_NORMAL, "stay");
					}
				}
				if (mTransform.localPosition.x > mTargetPosition.position.x)
				{
					if (mCharacter.localRotation != mLeftDirection)
					{
						mCharacter.localRotation = Quaternion.Euler(0f, 0f, 0f);
					}
				}
				else if (mTransform.localPosition.x < mTargetPosition.position.x && mCharacter.localRotation != mRightDirection)
				{
					mCharacter.localRotation = Quaternion.Euler(0f, 180f, 0f);
				}
			}
			else if (!mWalkCheck && !mAttackAniCheck && !getEvilData().dead && (int)getEvilData().state != ConstantUnitData.EVIL_FSM_RAID_DEAD && mNowAnimation != ConstantUnitData.ANI_EVIL_NORMAL && mNowAnimation != ConstantUnitData.ANI_EVIL_NORMAL_BACK)
			{
				if (mNowAnimation == ConstantUnitData.ANI_EVIL_WALK_BACK || mNowAnimation == ConstantUnitData.ANI_EVIL_ATTACK_BACK)
				{
					setAnimation(ConstantUnitData.ANI_EVIL_NORMAL_BACK, "stay_b");
				}
				else
				{
					setAnimation(ConstantUnitData.ANI_EVIL_NORMAL, "stay");
				}
			}
		}
		else if (sturn && !getEvilData().dead && (int)getEvilData().state != ConstantUnitData.EVIL_FSM_RAID_DEAD)
		{
			// Stun drops the target but leaves mAttackCheck set. On the first tick after the stun
			// ends, the null target therefore sends the unit through HuntingAttackEnd and the
			// collider pulse.
			mTargetUnit = null;
			mAttackCheck = true;
			mAttackAniCheck = false;
			if (mNowAnimation != ConstantUnitData.ANI_EVIL_NORMAL && mNowAnimation != ConstantUnitData.ANI_EVIL_NORMAL_BACK)
			{
				if (mNowAnimation == ConstantUnitData.ANI_EVIL_WALK_BACK || mNowAnimation == ConstantUnitData.ANI_EVIL_ATTACK_BACK)
				{
					setAnimation(ConstantUnitData.ANI_EVIL_NORMAL_BACK, "stay_b");
				}
				else
				{
					setAnimation(ConstantUnitData.ANI_EVIL_NORMAL, "stay");
				}
			}
		}
	}

	/// <summary>
	/// Outgoing damage is reduced by the curse share. For example, 100 damage with a curse of 0.2
	/// deals 80. The swing speed is aniSpeed × (1 − slow): 1.4 with a slow of 0.3 gives 0.98.
	/// </summary>
	private void HuntingAttackAction()
	{
		mTargetUnit.Damaged((int)damage - (int)((int)damage * curseDamageValue), mStringIndex, mListIndex);
		// mTargetUnit is checked again after the hit, before it is used to pick the swing
		// animation.
		if (mTargetUnit != null)
		{
			mAttackAniCheck = true;
			float tempAtkAniSpeed = aniSpeed - aniSpeed * attackSpeedSlow;
			if (mTransform.position.y > mTargetUnit.transform.position.y)
			{
				setAnimation(ConstantUnitData.ANI_EVIL_ATTACK, "atk", tempAtkAniSpeed, false);
			}
			else if (mTransform.position.y < mTargetUnit.transform.position.y)
			{
				setAnimation(ConstantUnitData.ANI_EVIL_ATTACK_BACK, "atk_b", tempAtkAniSpeed, false);
			}
			else if (mNowAnimation == ConstantUnitData.ANI_EVIL_ATTACK)
			{
				setAnimation(ConstantUnitData.ANI_EVIL_ATTACK, "atk", tempAtkAniSpeed, false);
			}
			else
			{
				setAnimation(ConstantUnitData.ANI_EVIL_ATTACK_BACK, "atk_b", tempAtkAniSpeed, false);
			}
		}
		PlaySound(ConstantData.EVIL_ATTACK_SOUND);
		// The cooldown is one second plus the slow fraction. For example, a slow of 0.3 gives 1.3
		// seconds.
		mAttackDelay = 1f + attackSpeedSlow;
	}

	private IEnumerator DeadDelay()
	{
		yield return new WaitForSeconds(3f);
		Hide();
	}

	/// <summary>
	/// Sets the reach to about 38.7 units and enables chasing. The caller must assign mTargetUnit
	/// first.
	/// </summary>
	public void UnitAttack()
	{
		mRange = 1500f;
		mAttackCheck = true;
	}

	/// <summary>
	/// Living hunters entering the trigger switch the unit to walking. They become the target if
	/// there is none yet, or if they are closer, by squared distance, than the current target.
	/// </summary>
	private void OnTriggerEnter2D(Collider2D hit)
	{
		if (hit != null && hit.CompareTag("RaidUnit") && !GameManager.getInstance().mRaidData.mHunterDie[hit.GetComponent<RaidHunterCtrl>().mListIndex])
		{
			mWalkCheck = true;
			if (mTargetUnit == null)
			{
				mTargetUnit = hit.GetComponent<RaidHunterCtrl>();
				UnitAttack();
			}
			else if (Vector2.SqrMagnitude(mTransform.localPosition - hit.transform.localPosition) < Vector2.SqrMagnitude(mTransform.localPosition - mTargetUnit.transform.localPosition))
			{
				mTargetUnit = hit.GetComponent<RaidHunterCtrl>();
				UnitAttack();
			}
		}
	}
}
