/*
 * Runs one hunter unit in a raid: it sets up stats and a Spine skin, plays scripted moves through
 * a queued state machine, chases and attacks enemies every physics tick, and resolves incoming
 * damage, skills, buffs and potions. Persistent hunter data (getOriHunterData) and raid-only data
 * (getHunterData) are looked up again on every call from GameManager by mStringIndex, so Init must
 * set that key before anything else runs. Scripted phases are state codes pushed onto the raid
 * data's queue and consumed by FsmActionQueue; walking phases set mTargetPosition, and FixedUpdate
 * calls FsmMoveEnd on arrival to advance the queue. Combat begins when OnTriggerEnter2D picks a
 * target. FixedUpdate then closes the distance and calls HuntingAttackAction whenever mAttackDelay
 * has run out, while BuffSetting and BuffEndSetting apply and undo each buff's effect on this
 * hunter.
 */
using UnityEngine;
using System.Collections;
using CodeStage.AntiCheat.ObscuredTypes;
using System.Collections.Generic;
using Spine;
using Spine.Unity;

/// <summary>
/// Nearly every method uses the inspector references (mTransform, mCharacter, mAnimation, mCollider
/// and the effect and ment arrays) without null checks, so all of them must be assigned on the
/// prefab.
/// </summary>
public class RaidHunterCtrl : MonoBehaviour
{
	/// <summary>
	/// Tinted by rank in initRating and hidden when the hunter dies.
	/// </summary>
	public ParticleSystem RatingEffect;

	/// <summary>
	/// Hidden while the hunter is dead and shown again by Init when the hunter has HP left.
	/// </summary>
	public GameObject StatusGroup;

	/// <summary>
	/// Scaled along x by the current HP fraction in InitHunterHpBar, so the sprite's pivot decides
	/// which side the bar shrinks toward.
	/// </summary>
	public GameObject HpBar;
	public SpriteRenderer HpBarRender;

	/// <summary>
	/// Cached rotations that FixedUpdate compares against, so mCharacter.localRotation is only
	/// written when the facing actually changes.
	/// </summary>
	private Quaternion mLeftDirection = Quaternion.Euler (0, 0, 0);
	private Quaternion mRightDirection = Quaternion.Euler (0, 180, 0);

	/// <summary>
	/// Five formation slots indexed by mListIndex, so listIndex must stay within 0..4. The z
	/// coordinate used with these slots is always -100 + y; for example, slot 0 becomes (-180, -70,
	/// -170), which places lower units in front.
	/// </summary>
	Vector2[] firstPosition = new Vector2[5] {
		new Vector2 (-180, -70),
		new Vector2 (-180, -120),
		new Vector2 (-230, -60),
		new Vector2 (-230, -130),
		new Vector2 (-280, -95),
	};

	Vector2 finishPosition = new Vector2 (520, -50);

	/// <summary>
	/// Squared distance threshold. Scripted walks use 0.0001, which means arriving essentially
	/// exactly. Combat uses 1500 for melee (about 38.7 units) and 40000 for ranged (200 units), as
	/// set in HuntingAttackSetting.
	/// </summary>
	private float mRange;
	/// <summary>
	/// Squared radius for the area skills in HolyLightAction and ThunderBoltAction. initConst sets
	/// 0 for sword and bow; no squared distance is below 0, so those skills reach no enemy for
	/// these jobs.
	/// </summary>
	private float mSkillRange;

	/// <summary>
	/// Enemies the hunter currently touches through its trigger collider, plus any enemy that has
	/// hit it. This list is the candidate pool for area skills and the count checked by
	/// InitTargetAttackCount.
	/// </summary>
	public List<RaidEvilCtrl> mAroundEvil;

	/// <summary>
	/// Mirrors the raid state every physics tick so it can be watched in the inspector.
	/// </summary>
	public int TestStateShow;
	/// <summary>
	/// Numeric form of mStringIndex, parsed in Init. The lowercase init resets it to -1.
	/// </summary>
	public int mIndex;
	/// <summary>
	/// Dictionary key into GameManager's hunter, status and raid tables; every data accessor
	/// depends on it.
	/// </summary>
	public string mStringIndex;
	public int mMapIndex;
	/// <summary>
	/// Formation slot, and the index into mRaidData.mHunterDie and firstPosition.
	/// </summary>
	public int mListIndex;

	public int mOrder;

	/// <summary>
	/// Personality modifiers filled by SettingProperty: a flat value for tire, and a signed
	/// fraction for hungry, for example 0.05 or -0.05.
	/// </summary>
	public int mPersonalTire;
	public float mPersonalHungry;

	public Transform mTransform;

	public Transform mSpeakTrs;

	public SkeletonAnimation mAnimation;
	public Transform mCharacter;

	/// <summary>
	/// Enemy currently being chased or attacked. It is chosen in OnTriggerEnter2D and cleared by
	/// Stop, UnitAttackEnd, HuntingAttackEnd and the reorder and hunting-position states.
	/// </summary>
	public RaidEvilCtrl mTargetEvil;

	/// <summary>
	/// Normal attacks that have landed on the current target. The staff attack skill waits until
	/// this is above 0, and InitTargetAttackCount resets it only when at most one enemy is around.
	/// </summary>
	public int TargetAttackCount;

	public GameObject mMentGroup;
	public GameObject mEffectGroup;
	public Collider2D mCollider;
	public GameObject[] mEffect;
	public SkillMentCtrl[] mSkillMent;
	public NormalEffectCtrl[] mPotionEffect;

	public NormalEffectCtrl mLevelUpEffect;
	public NormalEffectCtrl mHolyLightEffect;

	/// <summary>
	/// Indexes of the speech lines currently shown, in stacking order. Position i in this list sits
	/// i * 0.085 units up.
	/// </summary>
	public List<int> mSkillMentOrder;
	/// <summary>
	/// Tracks only warcry and ice armor effects; these two are laid out side by side when both are
	/// active.
	/// </summary>
	public List<int> mEffectOrder;

	/// <summary>
	/// Destination for scripted walks. FixedUpdate walks toward it only while mWalkCheck is set.
	/// </summary>
	private TargetPosition mTargetPosition;

	/// <summary>
	/// Holds the single pending FsmDelay coroutine so that a new delay can cancel the old one.
	/// </summary>
	private Coroutine mDelayRoutine;
	private Coroutine mDamageRoutine;

	private Vector3 cameraScreenPos;
	private Vector3 changePos;

	/// <summary>
	/// Default animation time scale, 1.4, used when setAnimation gets the -1 sentinel.
	/// aniAttackSpeed, 0.7, is the base attack clip speed.
	/// </summary>
	private float aniSpeed;
	private float aniAttackSpeed;

	/// <summary>
	/// Fraction of incoming damage removed for one personality. For example, an admin value of 20
	/// gives 0.2, so 150 damage becomes 120.
	/// </summary>
	private float personalImmuned;

	/// <summary>
	/// Attack speed multiplier from the skill speed buff: 1 with no buff, otherwise value / 100. It
	/// divides the attack animation lock time in getAttackTimeScale.
	/// </summary>
	private float skillSpeedValue;
	/// <summary>
	/// Percent chance, compared with &lt;= against a 0..100 roll, that each normal attack stuns
	/// through warcry while warcryCheck is set.
	/// </summary>
	private int skillSturnValue;
	private int skillDamageValue;
	private int skillArmorValue;
	private int skillCountValue;
	private int skillDodgeValue;
	private int skillIceArmorValue;
	/// <summary>
	/// Damage from the latest hit after armor and reductions, before the minimum-of-1 rule is
	/// applied.
	/// </summary>
	private int takeDamageValue;
	/// <summary>
	/// For one personality, a share of the calculated max HP. For example, CalcHp 1000 with a value
	/// of 5 gives 50.
	/// </summary>
	private int escapePersonalValue;
	private int normalAttackSound;
	private bool warcryCheck;

	/*
	 * 0 = sword
	 * 1 = mace
	 * 2 = bow
	 * 3 = staff
	*/

	/*
	 * 0, 0, 0 = left
	 * 0, 180, 0 = right
	*/

	private string ANI_WALK_NAME;
	private string ANI_WALK_BACK_NAME;
	private string ANI_ATTACK_NAME;
	private string ANI_ATTACK_BACK_NAME;
	private string ANI_NORMAL_NAME;
	private string ANI_NORMAL_BACK_NAME;
	private string ANI_DYING_NAME;
	private string ANI_DYING_HELP_NAME;
	private string ANI_DAMAGE_NAME;
	private string ANI_DAMAGE_BACK_NAME;
	private int[] skillMentFrame;

	/// <summary>
	/// Recomputed from the status data on every hit in Damaged; it is not carried between hits.
	/// </summary>
	private ObscuredInt armor;

	/// <summary>
	/// Base damage adjusted by personality in SettingProperty. For example, damage 100 with a value
	/// of 10 gives 110, or 90 for the reducing personality.
	/// </summary>
	private ObscuredInt slayerDamage;

	/// <summary>
	/// Slot flags that decide when the gear proc is rolled. Slots 0 and 1 roll before a normal
	/// attack and replace it when they hit. Slot 2 rolls after the normal attack lands.
	/// </summary>
	private ObscuredBool[] attackPercentCheck;
	/// <summary>
	/// Proc chance in percent, and the gear status index that selects which proc
	/// AttackPercentAction fires.
	/// </summary>
	private ObscuredInt attackPercent;
	private ObscuredInt attackPercentIndex;

	/// <summary>
	/// Shared cooldown across all potion types: set to 5 seconds after any drink and counted down
	/// in FixedUpdate, so at most one potion is drunk per 5 seconds.
	/// </summary>
	private ObscuredFloat GlobalPotionDeday;

	/// <summary>
	/// Seconds left before the next normal attack, counted down in FixedUpdate; the hunter attacks
	/// once it reaches 0 while in range.
	/// </summary>
	private float mAttackDelay = 0;
	private float mSelectDelay = 0;

	/// <summary>
	/// Remaining lock time of the current attack animation. While it is positive, mAttackAniCheck
	/// keeps the hunter from moving or starting another attack.
	/// </summary>
	private float AttackAniTime = 0;
	/// <summary>
	/// Multiplier on the attack clip speed from the skill speed buff: 1 + skillSpeedValue * 0.2.
	/// For example, a value of 150 gives 1.3.
	/// </summary>
	private float FurySpeed = 0;
	/// <summary>
	/// Animation type last passed to setAnimation. It avoids restarting walk clips every tick and
	/// picks the front or back clip when heights are equal.
	/// </summary>
	private int mNowAnimation = 0;
	/// <summary>
	/// Mode flags read by FixedUpdate. Attack mode takes precedence over scripted walking.
	/// </summary>
	private bool mAttackCheck = false;
	private bool mWalkCheck = false;

	/// <summary>
	/// Set by getAttackTimeScale and cleared by FixedUpdate once AttackAniTime runs out. While set,
	/// the hunter neither moves nor attacks, and Damaged skips the hurt clip.
	/// </summary>
	private bool mAttackAniCheck;

	public void Show ()
	{
		gameObject.SetActive (true);
	}

	public void Hide ()
	{
		// Stop runs before deactivation so that this hunter's raid buffs are ended even while the
		// object is hidden.
		Stop ();
		gameObject.SetActive (false);
	}

	/// <summary>
	/// Puts the unit back to idle: no walking, no attacking, exact-arrival range, no target, and
	/// all of this hunter's raid buffs ended through BuffManager.
	/// </summary>
	public void Stop ()
	{
		mWalkCheck = false;
		mAttackCheck = false;
		mRange = 0.0001f;
		mTargetEvil = null;
		BuffManager.getInstance ().RaidHunterBuffAllEnd (mStringIndex);
	}

	/// <summary>
	/// Clears the target and the attack lock, then toggles the collider for one frame. Unity sends
	/// new trigger-enter events for colliders that still overlap, so a nearby enemy can be picked
	/// up again.
	/// </summary>
	public void UnitAttackEnd ()
	{
		mTargetEvil = null;
		mAttackCheck = false;
		mAttackAniCheck = false;
		// StartCoroutine needs an active GameObject, which is why Init calls Show before this
		// method.
		StartCoroutine (HuntingAttackEndRoutine ());
	}

	/// <summary>
	/// Resets the unit to an unassigned state: -1 indexes, hidden. The -1 key is not in the data
	/// tables, so FixedUpdate does nothing until Init is called.
	/// </summary>
	public void init ()
	{
		mIndex = -1;
		mStringIndex = "-1";
		mMapIndex = -1;
		mListIndex = -1;
		TargetAttackCount = 0;
		Hide ();
	}

	/// <summary>
	/// Binds the unit to a hunter key and formation slot and rebuilds all runtime state. index must
	/// parse as an integer, since int.Parse throws otherwise, and listIndex must be 0..4. Current
	/// HP is kept unless hpFullup is true.
	/// </summary>
	public void Init (string index, int mapIndex, int listIndex, bool hpFullup = false)
	{
		mIndex = int.Parse (index);
		mStringIndex = index;
		mMapIndex = mapIndex;
		mListIndex = listIndex;
		Show ();
		// Places the hunter on its formation slot, with the depth value derived from y as
		// everywhere in this class.
		getHunterData ().position = new Vector3 (firstPosition [listIndex].x, firstPosition [listIndex].y, -100 + firstPosition [listIndex].y);
		mTransform.localPosition = getHunterData ().position;

		initRating ();

		mMentGroup.SetActive (false);

		FurySpeed = 1f;
		skillSpeedValue = 1;
		skillSturnValue = 0;
		skillDamageValue = 0;
		skillArmorValue = 0;
		skillCountValue = 0;
		skillDodgeValue = 0;
		skillIceArmorValue = 0;
		warcryCheck = false;

		aniSpeed = 1.4f;
		aniAttackSpeed = 0.7f;

		AttackAniTime = 0;
		mAttackAniCheck = false;

		TargetAttackCount = 0;

		mCharacter.localRotation = Quaternion.Euler (0, 180, 0);

		if (mAroundEvil != null) {
			mAroundEvil.Clear ();
		}
		// A fresh array per Init clears the proc flags of any earlier hunter. SettingProperty
		// writes into this array, so it must stay allocated before SettingProperty runs.
		attackPercentCheck = new ObscuredBool[3];
		attackPercent = 0;
		attackPercentIndex = 0;

		// Max HP is taken from the calculated status. Raid option 2 multiplies it by 1.2, so 1000
		// becomes 1200.
		getHunterData ().maxHp = GameManager.getInstance ().mStatusData [mStringIndex].CalcHp;

		if ((bool)GameManager.getInstance ().mRaidData.option [2]) {
			getHunterData ().maxHp = (int)((int)(getHunterData ().maxHp) * 1.2f);
		}

		if (hpFullup) {
			getHunterData ().nowHp = getHunterData ().maxHp;
		}

		// initConst must run before Costume and before any attack, because it picks the attack
		// clip names and skill range for the job. SettingProperty needs the status data and the
		// array allocated above.
		initConst ();
		SettingProperty ();
		Costume ();

		EmotionChange (0);
		// A hunter loaded with 0 HP is marked dead for its slot and has its status bar hidden;
		// otherwise the dead flag is cleared.
		if ((int)getHunterData ().nowHp <= 0) {
			GameManager.getInstance ().mRaidData.mHunterDie [mListIndex] = true;
			StatusGroup.SetActive (false);
		} else {
			GameManager.getInstance ().mRaidData.mHunterDie [mListIndex] = false;
			StatusGroup.SetActive (true);
		}
		// Ends any leftover attack state and re-arms trigger detection.
		UnitAttackEnd ();
	}

	/// <summary>
	/// Shows a particle glow tinted by total rank. 16 and above, 12 to 15, and 8 to 11 each get
	/// their own color; below 8 the effect is hidden. The checks run from the highest threshold
	/// down, so 16 only matches the first branch.
	/// </summary>
	private void initRating ()
	{
		if ((int)(getOriHunterData ().rankTotal) >= 16) {
			RatingEffect.gameObject.SetActive (true);
			RatingEffect.startColor = ConvertUtility.convertColor ("#750800");
		} else if ((int)(getOriHunterData ().rankTotal) >= 12) {
			RatingEffect.gameObject.SetActive (true);
			RatingEffect.startColor = ConvertUtility.convertColor ("#344D78");
		} else if ((int)(getOriHunterData ().rankTotal) >= 8) {
			RatingEffect.gameObject.SetActive (true);
			RatingEffect.startColor = ConvertUtility.convertColor ("#F4F7A9", 20);
		} else {
			RatingEffect.gameObject.SetActive (false);
		}
	}

	/// <summary>
	/// Chooses the sound, attack clip names and area-skill range by job. Any job value that is not
	/// sword, hammer or bow falls into the last branch.
	/// </summary>
	private void initConst ()
	{
		if ((int)(getOriHunterData ().job) == ConstantData.SWORD) {
			normalAttackSound = ConstantData.SWORD_SOUND;

			ANI_ATTACK_NAME = "h1_hit";
			ANI_ATTACK_BACK_NAME = "h1_hit_back";
			mSkillRange = 0;
		} else if ((int)(getOriHunterData ().job) == ConstantData.HAMMER) {
			normalAttackSound = ConstantData.MACE_SOUND;

			ANI_ATTACK_NAME = "h2_hit";
			ANI_ATTACK_BACK_NAME = "h2_hit_back";
			// The hammer's area range is a squared distance of 30000, about 173 units. The last
			// branch uses 300 * 300, which is 300 units.
			mSkillRange = 300 * 100;
		} else if ((int)(getOriHunterData ().job) == ConstantData.BOW) {
			normalAttackSound = ConstantData.ARROW_SOUND;

			ANI_ATTACK_NAME = "h3_hit";
			ANI_ATTACK_BACK_NAME = "h3_hit_back";
			mSkillRange = 0;
		} else {
			normalAttackSound = ConstantData.MAGIC_SOUND;

			ANI_ATTACK_NAME = "h4_hit";
			ANI_ATTACK_BACK_NAME = "h4_hit_back";
			mSkillRange = 300 * 300;
		}

		ANI_WALK_NAME = "hunter_walk";
		ANI_WALK_BACK_NAME = "hunter_walk_back";

		ANI_NORMAL_NAME = "hunter_stay";
		ANI_NORMAL_BACK_NAME = "hunter_stay_back";

		ANI_DYING_NAME = "hunter_die";
		ANI_DYING_HELP_NAME = "hunter_dying";

		ANI_DAMAGE_NAME = "hunter_damage";
		ANI_DAMAGE_BACK_NAME = "hunter_damage_back";
	}

	/// <summary>
	/// Builds a composite Spine skin from the job's body, weapon, attack effect and costume skins,
	/// then applies it. The body index decides the female or male body: below 60 is female,
	/// numbered bodyIndex + 1; 60 and above is male, numbered bodyIndex - 59.
	/// </summary>
	public void Costume ()
	{
		Skin bodySkin;
		Skin costumeSkin;
		Skin weaponSkin;
		Skin atkSkin;
		int bodyIndex = (int)getOriHunterData ().bodyIndex;
		// Reads gear slot "0" unconditionally, so that slot must exist in the gear inventory.
		int gearIndex = (int)getOriHunterData ().gearInventory ["0"].gearIndex;
		int gearLevel = (int)getOriHunterData ().gearInventory ["0"].level;
		int reviveCount = (int)getOriHunterData ().revive;

		string tempBodySkinString;
		string tempSkinString;

		if ((int)getOriHunterData ().job == ConstantData.SWORD) {
			if (bodyIndex < 60) {
				// For example, bodyIndex 5 with revive 1 gives hunter_f_06 and costum_h1_04.
				// Female bodies take the even costume number reviveCount * 2 + 2, and male bodies
				// the odd number reviveCount * 2 + 1.
				tempBodySkinString = "hunter_f_" + string.Format ("{0:00}", (bodyIndex + 1));
				tempSkinString = "costum_h1_" + string.Format ("{0:00}", (reviveCount * 2 + 2));
			} else {
				tempBodySkinString = "hunter_m_" + string.Format ("{0:00}", (bodyIndex - 60 + 1));
				tempSkinString = "costum_h1_" + string.Format ("{0:00}", (reviveCount * 2 + 1));
			}
			bodySkin = mAnimation.skeleton.Data.FindSkin (tempBodySkinString);
			costumeSkin = mAnimation.skeleton.Data.FindSkin (tempSkinString);
			weaponSkin = mAnimation.skeleton.Data.FindSkin (getWeaponImage (gearIndex, gearLevel));
			atkSkin = mAnimation.skeleton.Data.FindSkin ("atk_effect_h1");
		} else if ((int)getOriHunterData ().job == ConstantData.HAMMER) {
			if (bodyIndex < 60) {
				tempBodySkinString = "hunter_f_" + string.Format ("{0:00}", (bodyIndex + 1));
				tempSkinString = "costum_h2_" + string.Format ("{0:00}", (reviveCount * 2 + 2));
			} else {
				tempBodySkinString = "hunter_m_" + string.Format ("{0:00}", (bodyIndex - 60 + 1));
				tempSkinString = "costum_h2_" + string.Format ("{0:00}", (reviveCount * 2 + 1));
			}
			bodySkin = mAnimation.skeleton.Data.FindSkin (tempBodySkinString);
			costumeSkin = mAnimation.skeleton.Data.FindSkin (tempSkinString);
			weaponSkin = mAnimation.skeleton.Data.FindSkin (getWeaponImage (gearIndex, gearLevel));
			atkSkin = mAnimation.skeleton.Data.FindSkin ("atk_effect_h2");
		} else if ((int)getOriHunterData ().job == ConstantData.BOW) {
			if (bodyIndex < 60) {
				tempBodySkinString = "hunter_f_" + string.Format ("{0:00}", (bodyIndex + 1));
				tempSkinString = "costum_h3_" + string.Format ("{0:00}", (reviveCount * 2 + 2));
			} else {
				tempBodySkinString = "hunter_m_" + string.Format ("{0:00}", (bodyIndex - 60 + 1));
				tempSkinString = "costum_h3_" + string.Format ("{0:00}", (reviveCount * 2 + 1));
			}
			bodySkin = mAnimation.skeleton.Data.FindSkin (tempBodySkinString);
			costumeSkin = mAnimation.skeleton.Data.FindSkin (tempSkinString);
			weaponSkin = mAnimation.skeleton.Data.FindSkin (getWeaponImage (gearIndex, gearLevel));
			atkSkin = mAnimation.skeleton.Data.FindSkin ("atk_effect_h3");
		} else {
			if (bodyIndex < 60) {
				tempBodySkinString = "hunter_f_" + string.Format ("{0:00}", (bodyIndex + 1));
				tempSkinString = "costum_h4_" + string.Format ("{0:00}", (reviveCount * 2 + 2));
			} else {
				tempBodySkinString = "hunter_m_" + string.Format ("{0:00}", (bodyIndex - 60 + 1));
				tempSkinString = "costum_h4_" + string.Format ("{0:00}", (reviveCount * 2 + 1));
			}
			bodySkin = mAnimation.skeleton.Data.FindSkin (tempBodySkinString);
			costumeSkin = mAnimation.skeleton.Data.FindSkin (tempSkinString);
			weaponSkin = mAnimation.skeleton.Data.FindSkin (getWeaponImage (gearIndex, gearLevel));
			atkSkin = mAnimation.skeleton.Data.FindSkin ("atk_effect_h4");
		}

		// The new skin starts as a copy of the body skin; weapon and attack effect attachments are
		// then added on top.
		Skin tempSkin = new Skin ("hunter", bodySkin);
		tempSkin.AddFromSkin (weaponSkin);
		tempSkin.AddFromSkin (atkSkin);

		// With costume index 0, the job costume for the revive count is used, plus a hat from gear
		// slot "3" if one is equipped, named hat_ followed by gearIndex + 1 in two digits.
		if ((int)getOriHunterData ().costumeIndex == 0) {
			tempSkin.AddFromSkin (costumeSkin);

			if (getOriHunterData ().gearInventory.ContainsKey ("3")) {
				tempSkin.AddFromSkin (mAnimation.skeleton.Data.FindSkin ("hat_" + string.Format ("{0:00}", ((int)getOriHunterData ().gearInventory ["3"].gearIndex + 1))));
			}
		} else {
			// Costume indexes 9, 10, 11 and 41 replace the job costume with a shared costume,
			// picked by female or male body. Any other nonzero index keeps the job costume chosen
			// above.
			if ((int)getOriHunterData ().costumeIndex == 9) {
				if (bodyIndex < 60) {
					costumeSkin = mAnimation.skeleton.Data.FindSkin ("costum_h0_04");
				} else {
					costumeSkin = mAnimation.skeleton.Data.FindSkin ("costum_h0_03");
				}
			} else if ((int)getOriHunterData ().costumeIndex == 10) {
				if (bodyIndex < 60) {
					costumeSkin = mAnimation.skeleton.Data.FindSkin ("costum_h0_02");
				} else {
					costumeSkin = mAnimation.skeleton.Data.FindSkin ("costum_h0_01");
				}
			} else if ((int)getOriHunterData ().costumeIndex == 11) {
				if (bodyIndex < 60) {
					costumeSkin = mAnimation.skeleton.Data.FindSkin ("costum_h0_06");
				} else {
					costumeSkin = mAnimation.skeleton.Data.FindSkin ("costum_h0_05");
				}
			} else if ((int)getOriHunterData ().costumeIndex == 41) {
				if (bodyIndex < 60) {
					costumeSkin = mAnimation.skeleton.Data.FindSkin ("costum_h0_08");
				} else {
					costumeSkin = mAnimation.skeleton.Data.FindSkin ("costum_h0_07");
				}
			}

			tempSkin.AddFromSkin (costumeSkin);
		}
		// SetSlotsToSetupPose refreshes the slot attachments so the newly set skin shows right
		// away.
		mAnimation.skeleton.SetSkin (tempSkin);
		mAnimation.skeleton.SetSlotsToSetupPose ();
	}

	/// <summary>
	/// Raid-only record for this hunter: HP, position, FSM queue and state. The key must exist in
	/// the raid hunter table or this throws.
	/// </summary>
	public RaidHunterData getHunterData ()
	{
		return GameManager.getInstance ().mRaidData.hunter [mStringIndex];
	}

	/// <summary>
	/// Persistent hunter record: job, body, gear, skills, inventory and money.
	/// </summary>
	public HunterData getOriHunterData ()
	{
		return GameManager.getInstance ().mHunterData.data [mStringIndex];
	}

	/// <summary>
	/// Derives personality modifiers and the gear proc configuration, starts the gear heal loop,
	/// then refreshes the HP bar. It needs the attackPercentCheck array allocated in Init.
	/// </summary>
	public void SettingProperty ()
	{
		// Percent admin values are turned into fractions with 0.01. Each personality modifier is
		// zero unless the hunter has exactly that personality.
		if ((int)getOriHunterData ().personality == ConstantData.PERSONAL_23) {
			personalImmuned = ((int)DataManager.getInstance ().mAdminPersonality [ConstantData.PERSONAL_23].value) * 0.01f;
		} else {
			personalImmuned = 0;
		}

		if ((int)getOriHunterData ().personality == ConstantData.PERSONAL_10) {
			mPersonalTire = (int)DataManager.getInstance ().mAdminPersonality [ConstantData.PERSONAL_10].value;
		} else if ((int)getOriHunterData ().personality == ConstantData.PERSONAL_11) {
			mPersonalTire = -(int)DataManager.getInstance ().mAdminPersonality [ConstantData.PERSONAL_11].value;
		} else {
			mPersonalTire = 0;
		}

		if ((int)getOriHunterData ().personality == ConstantData.PERSONAL_12) {
			mPersonalHungry = ((int)DataManager.getInstance ().mAdminPersonality [ConstantData.PERSONAL_12].value) * 0.01f;
		} else if ((int)getOriHunterData ().personality == ConstantData.PERSONAL_13) {
			mPersonalHungry = -((int)DataManager.getInstance ().mAdminPersonality [ConstantData.PERSONAL_13].value) * 0.01f;
		} else {
			mPersonalHungry = 0;
		}

		if ((int)getOriHunterData ().personality == ConstantData.PERSONAL_0) {
			slayerDamage = (int)((int)getOriHunterData ().damage + ((int)getOriHunterData ().damage) * (((int)DataManager.getInstance ().mAdminPersonality [ConstantData.PERSONAL_0].value) * 0.01f));
		} else if ((int)getOriHunterData ().personality == ConstantData.PERSONAL_3) {
			slayerDamage = (int)((int)getOriHunterData ().damage - ((int)getOriHunterData ().damage) * (((int)DataManager.getInstance ().mAdminPersonality [ConstantData.PERSONAL_3].value) * 0.01f));
		} else if ((int)getOriHunterData ().personality == ConstantData.PERSONAL_20) {
			slayerDamage = (int)((int)getOriHunterData ().damage + ((int)getOriHunterData ().damage) * (((int)DataManager.getInstance ().mAdminPersonality [ConstantData.PERSONAL_20].value) * 0.01f));
		} else {
			slayerDamage = (int)(getOriHunterData ().damage);
		}

		if ((int)getOriHunterData ().personality == ConstantData.PERSONAL_16) {
			escapePersonalValue = (int)((int)GameManager.getInstance ().mStatusData [mStringIndex].CalcHp * ((int)DataManager.getInstance ().mAdminPersonality [ConstantData.PERSONAL_16].value * 0.01f));
		} else {
			escapePersonalValue = 0;
		}

		// The first of STATUS_19 to STATUS_25 with a positive value wins, checked in that order;
		// only one proc per hunter is active. Its value becomes the proc chance, and the flag slot
		// decides when it is rolled: slot 2 for STATUS_23, slot 1 for STATUS_25, slot 0 for the
		// rest.
		if ((int)GameManager.getInstance ().mStatusData [mStringIndex].GearProperty [ConstantData.STATUS_19] [0] > 0) {
			attackPercentIndex = ConstantData.STATUS_19;
			attackPercent = GameManager.getInstance ().mStatusData [mStringIndex].GearProperty [attackPercentIndex] [0];
			attackPercentCheck [0] = true;
		} else if ((int)GameManager.getInstance ().mStatusData [mStringIndex].GearProperty [ConstantData.STATUS_20] [0] > 0) {
			attackPercentIndex = ConstantData.STATUS_20;
			attackPercent = GameManager.getInstance ().mStatusData [mStringIndex].GearProperty [attackPercentIndex] [0];
			attackPercentCheck [0] = true;
		} else if ((int)GameManager.getInstance ().mStatusData [mStringIndex].GearProperty [ConstantData.STATUS_21] [0] > 0) {
			attackPercentIndex = ConstantData.STATUS_21;
			attackPercent = GameManager.getInstance ().mStatusData [mStringIndex].GearProperty [attackPercentIndex] [0];
			attackPercentCheck [0] = true;
		} else if ((int)GameManager.getInstance ().mStatusData [mStringIndex].GearProperty [ConstantData.STATUS_22] [0] > 0) {
			attackPercentIndex = ConstantData.STATUS_22;
			attackPercent = GameManager.getInstance ().mStatusData [mStringIndex].GearProperty [attackPercentIndex] [0];
			attackPercentCheck [0] = true;
		} else if ((int)GameManager.getInstance ().mStatusData [mStringIndex].GearProperty [ConstantData.STATUS_23] [0] > 0) {
			attackPercentIndex = ConstantData.STATUS_23;
			attackPercent = GameManager.getInstance ().mStatusData [mStringIndex].GearProperty [attackPercentIndex] [0];
			attackPercentCheck [2] = true;
		} else if ((int)GameManager.getInstance ().mStatusData [mStringIndex].GearProperty [ConstantData.STATUS_24] [0] > 0) {
			attackPercentIndex = ConstantData.STATUS_24;
			attackPercent = GameManager.getInstance ().mStatusData [mStringIndex].GearProperty [attackPercentIndex] [0];
			attackPercentCheck [0] = true;
		} else if ((int)GameManager.getInstance ().mStatusData [mStringIndex].GearProperty [ConstantData.STATUS_25] [0] > 0) {
			attackPercentIndex = ConstantData.STATUS_25;
			attackPercent = GameManager.getInstance ().mStatusData [mStringIndex].GearProperty [attackPercentIndex] [0];
			attackPercentCheck [1] = true;
		} else {
			attackPercentCheck [0] = false;
			attackPercentCheck [1] = false;
			attackPercentCheck [2] = false;
		}

		// Heal-over-time gear starts a heal buff lasting 5 with the gear value. BuffEndSetting
		// starts it again each time it ends, so the heal repeats for as long as the gear value is
		// positive.
		if ((int)GameManager.getInstance ().mStatusData [mStringIndex].GearProperty [ConstantData.STATUS_30] [0] > 0) {
			BuffManager.getInstance ().RaidHunterBuff (mListIndex, mStringIndex, ConstantData.BUFF_HEAL, 5, (int)GameManager.getInstance ().mStatusData [mStringIndex].GearProperty [ConstantData.STATUS_30] [0]);
		}

		InitHunterHpBar ();
	}

	/// <summary>
	/// Scales the bar to nowHp / maxHp and colors it. 0.5 and above is green, 0.2 up to 0.5 is
	/// orange, and anything lower is red. For example, 300 of 1000 gives 0.3 and orange. Zero or
	/// negative HP is clamped to an empty red bar.
	/// </summary>
	private void InitHunterHpBar ()
	{
		float progress = (float)((int)getHunterData ().nowHp) / (float)((int)getHunterData ().maxHp);
		if (progress <= 0) {
			progress = 0;
			HpBarRender.color = new Color32 (231, 48, 32, 255);
		} else if (progress >= 0.5f) {
			HpBarRender.color = new Color32 (102, 231, 32, 255);
		} else if (progress >= 0.2f) {
			HpBarRender.color = new Color32 (231, 153, 32, 255);
		} else {
			HpBarRender.color = new Color32 (231, 48, 32, 255);
		}
		HpBar.transform.localScale = new Vector3 (progress, 1);
	}

	/// <summary>
	/// Fires the effect of the proc chosen in SettingProperty. Most procs request a buff for this
	/// hunter. STATUS_21 and STATUS_24 act directly on mTargetEvil, so a target must be set when
	/// this runs.
	/// </summary>
	private void AttackPercentAction ()
	{
		if ((int)attackPercentIndex == ConstantData.STATUS_19) {
			BuffManager.getInstance ().RaidHunterBuff (mListIndex, mStringIndex, ConstantData.BUFF_SKILLSPEED, DataManager.getInstance ().mAdminSkillData [ConstantData.BUFF_SKILLSPEED].keepTime [0], DataManager.getInstance ().mAdminSkillData [ConstantData.BUFF_SKILLSPEED].value [0]);
		} else if ((int)attackPercentIndex == ConstantData.STATUS_20) {
			BuffManager.getInstance ().RaidHunterBuff (mListIndex, mStringIndex, ConstantData.BUFF_DODGE, DataManager.getInstance ().mAdminSkillData [ConstantData.BUFF_DODGE].keepTime [0], DataManager.getInstance ().mAdminSkillData [ConstantData.BUFF_DODGE].value [0]);
		} else if ((int)attackPercentIndex == ConstantData.STATUS_21) {
			mTargetEvil.WarcryAction (AdminSkillData.WARCRY_SKILL, 2, 0);
		} else if ((int)attackPercentIndex == ConstantData.STATUS_22) {
			BuffManager.getInstance ().RaidHunterBuff (mListIndex, mStringIndex, ConstantData.BUFF_SHIELD, DataManager.getInstance ().mAdminSkillData [ConstantData.BUFF_SHIELD].keepTime [2], DataManager.getInstance ().mAdminSkillData [ConstantData.BUFF_SHIELD].value [2]);
		} else if ((int)attackPercentIndex == ConstantData.STATUS_23) {
			BuffManager.getInstance ().RaidHunterBuff (mListIndex, mStringIndex, ConstantData.BUFF_THUNDERBOLT, DataManager.getInstance ().mAdminSkillData [ConstantData.BUFF_THUNDERBOLT].keepTime [0], DataManager.getInstance ().mAdminSkillData [ConstantData.BUFF_THUNDERBOLT].value [0], DataManager.getInstance ().mAdminSkillData [ConstantData.BUFF_THUNDERBOLT].valueCount [0]);
		} else if ((int)attackPercentIndex == ConstantData.STATUS_24) {
			// The curse duration is indexed by revive curse level minus 1, clamped at 0, so a
			// hunter with no curse levels still uses the first entry.
			mTargetEvil.CurseDamage (AdminSkillData.CURSE_SKILL, (float)DataManager.getInstance ().mAdminRevivePropertyData [ConstantData.REVIVE_CURSE].valueTime [Mathf.Max ((int)getOriHunterData ().reviveCurse - 1, 0)], 20);
		} else if ((int)attackPercentIndex == ConstantData.STATUS_25) {
			// The quadro proc requests a buff with no duration and value 400. BuffSetting turns
			// that into one extra hit of 400% damage on the current target.
			BuffManager.getInstance ().RaidHunterBuff (mListIndex, mStringIndex, ConstantData.BUFF_QUADRO, 0, 400);
		}
	}

	/// <summary>
	/// Casts the job's attack skill, whose skill id is job * 2. Skill level minus 1 indexes the
	/// admin duration, value and count arrays, so level must be at least 1. The cooldown is stored
	/// as an absolute time: now plus the admin cool time.
	/// </summary>
	private void CastingAttackSkill ()
	{
		BuffManager.getInstance ().RaidHunterBuff (mListIndex, mStringIndex, (int)getOriHunterData ().job * 2, DataManager.getInstance ().mAdminSkillData [(int)getOriHunterData ().job * 2].keepTime [(int)getOriHunterData ().skill ["0"].level - 1], DataManager.getInstance ().mAdminSkillData [(int)getOriHunterData ().job * 2].value [(int)getOriHunterData ().skill ["0"].level - 1], DataManager.getInstance ().mAdminSkillData [(int)getOriHunterData ().job * 2].valueCount [(int)getOriHunterData ().skill ["0"].level - 1]);
		getOriHunterData ().skill ["0"].coolTime = GameManager.getInstance ().mUserData.timeData.totalSecond + DataManager.getInstance ().mAdminSkillData [(int)getOriHunterData ().job * 2].coolTime;
	}

	/// <summary>
	/// Runs one attack turn once the hunter is in range and mAttackDelay has run out. Order: try
	/// the speed and power potions, then the ready attack skill, which replaces the turn, then a
	/// slot 0 or 1 proc, which also replaces it; otherwise a normal hit with its side effects.
	/// </summary>
	public void HuntingAttackAction ()
	{
		DrinkPotion (ConstantData.SPEED_POTION);
		DrinkPotion (ConstantData.POWER_POTION);

		// The skill is ready when it has a level and its stored cooldown time has passed. Casting
		// returns without setting mAttackDelay; the buff effect in BuffSetting resets the delay
		// for the skills that attack right away.
		if ((int)getOriHunterData ().skill ["0"].level > 0 && ((float)getOriHunterData ().skill ["0"].coolTime) < GameManager.getInstance ().mUserData.timeData.totalSecond) {
			if ((int)getOriHunterData ().job != ConstantData.STAFF || TargetAttackCount > 0) { //아크메이지 스킬 발동 안돼서 추가
				CastingAttackSkill ();
				return;
			}
		}

		// Random.Range(0, 101) returns an integer from 0 to 100, so a proc chance of 30 fires on
		// 30 of 101 outcomes. Slot 1 is checked before slot 0, but SettingProperty only ever sets
		// one of them.
		if (attackPercentCheck [1] && UnityEngine.Random.Range (0, 101) < (int)attackPercent) {
			AttackPercentAction ();
		} else if (attackPercentCheck [0] && (UnityEngine.Random.Range (0, 101) < (int)attackPercent)) {
			AttackPercentAction ();
		} else {
			// Normal hit. The fire gear adds a delayed burn, warcry may stun, and the revive curse
			// may curse the target, each before the main damage is dealt.
			if ((int)GameManager.getInstance ().mStatusData [mStringIndex].GearProperty [ConstantData.STATUS_36] [0] > 0) {
				StartCoroutine (FireDamageAction ());
			}
			if (warcryCheck && (UnityEngine.Random.Range (0, 101) <= skillSturnValue)) {
				mTargetEvil.WarcryAction (AdminSkillData.WARCRY_SKILL, (float)DataManager.getInstance ().mAdminSkillData [ConstantData.BUFF_WARCRY].valueTime [(int)getOriHunterData ().skill ["1"].level - 1], 0);
			}
			if ((int)(getOriHunterData ().reviveCurse) > 0 && UnityEngine.Random.Range (0, 101) < (int)DataManager.getInstance ().mAdminRevivePropertyData [ConstantData.REVIVE_CURSE].value [(int)(getOriHunterData ().reviveCurse) - 1]) {
				mTargetEvil.CurseDamage (AdminSkillData.CURSE_SKILL, (float)DataManager.getInstance ().mAdminRevivePropertyData [ConstantData.REVIVE_CURSE].valueTime [(int)(getOriHunterData ().reviveCurse) - 1], 20);
			}
			DamageData tempDamage = getDamage ();

			// Sword and hammer damage lands at once. Other jobs fire a pooled projectile that
			// carries the damage to the target.
			if ((int)getOriHunterData ().job == ConstantData.SWORD || (int)getOriHunterData ().job == ConstantData.HAMMER) {
				mTargetEvil.Damaged (mStringIndex, mListIndex, (int)tempDamage.damage, (int)tempDamage.type, false, 0, this);
				PlaySound (normalAttackSound);
			} else {
				GameObject go = PoolingSystem.Instance.InstantiateAPSCtrl (ConstantData.RAID_ARROW_OBJ_NAME, 200, GameManager.getInstance ().mRaidInfo.mRaidActionList.mHunterGroup);
				go.GetComponent<ArrowCtrl> ().Init (mTransform.localPosition, mTargetEvil.transform.localPosition, mTargetEvil, this, mStringIndex, mListIndex, (int)getOriHunterData ().job, (int)tempDamage.damage, (int)tempDamage.type, 0);
				PlaySound (normalAttackSound);
			}

			// The double attack gear always adds a second hit. Without it, the revive double
			// attack level gives a chance from the admin table.
			if ((int)GameManager.getInstance ().mStatusData [mStringIndex].GearProperty [ConstantData.STATUS_15] [0] > 0) {
				StartCoroutine (DoubleAttack ());
			} else if ((int)(getOriHunterData ().reviveDoubleAttack) > 0 && (UnityEngine.Random.Range (0, 101) < (int)DataManager.getInstance ().mAdminRevivePropertyData [ConstantData.REVIVE_DOUBLEATTACK].value [(int)(getOriHunterData ().reviveDoubleAttack) - 1])) {
				StartCoroutine (DoubleAttack ());
			}
			// A slot 2 proc rolls only after a normal hit has been dealt.
			if (attackPercentCheck [2] && (UnityEngine.Random.Range (0, 101) < (int)attackPercent)) {
				AttackPercentAction ();
			}

			// Called for its side effect: it starts the attack animation lock. The returned scale
			// is not used here, because the clip speed below is aniAttackSpeed * FurySpeed.
			float tempAtkAniSpeed = getAttackTimeScale ();

			// Being higher on screen than the target plays the front clip and being lower plays
			// the back clip. At equal height the hunter keeps the variant it already had.
			if (mTransform.position.y > mTargetEvil.transform.position.y) {
				setAnimation (ConstantUnitData.ANI_ATTACK, ANI_ATTACK_NAME, aniAttackSpeed * FurySpeed, false);
			} else if (mTransform.position.y < mTargetEvil.transform.position.y) {
				setAnimation (ConstantUnitData.ANI_ATTACK_BACK, ANI_ATTACK_BACK_NAME, aniAttackSpeed * FurySpeed, false);
			} else {
				if (mNowAnimation == ConstantUnitData.ANI_ATTACK) {
					setAnimation (ConstantUnitData.ANI_ATTACK, ANI_ATTACK_NAME, aniAttackSpeed * FurySpeed, false);
				} else {
					setAnimation (ConstantUnitData.ANI_ATTACK_BACK, ANI_ATTACK_BACK_NAME, aniAttackSpeed * FurySpeed, false);
				}
			}
			// The next normal attack waits the calculated attack interval, counted down in
			// FixedUpdate.
			mAttackDelay = GameManager.getInstance ().mStatusData [mStringIndex].CalcAttackSpeed;
			TargetAttackCount++;
		}
	}

	/// <summary>
	/// Starts the attack animation lock and returns the clip speed. With no speed buff the lock is
	/// 0.333 / 0.7, about 0.48 s; with skillSpeedValue 1.5 it is about 0.32 s.
	/// </summary>
	private float getAttackTimeScale ()
	{
		float result = aniAttackSpeed * skillSpeedValue;
		AttackAniTime = 0.333f / result;
		mAttackAniCheck = true;
		return result;
	}

	/// <summary>
	/// A timeScale of -1 means use the default aniSpeed. The clip goes on track 0, replacing
	/// whatever is playing there.
	/// </summary>
	private void setAnimation (int type, string name, float timeScale = -1, bool loop = true)
	{
		mNowAnimation = type;
		if (timeScale == -1) {
			mAnimation.timeScale = aniSpeed;
		} else {
			mAnimation.timeScale = timeScale;
		}
		mAnimation.state.SetAnimation (0, name, loop);
	}

	/// <summary>
	/// Rolls one hit. Base damage comes from the calculated damage, or from the DPS value for
	/// skills. It is then multiplied by the crit factor, the race bonus, the raid's abilCalc and,
	/// when option 0 is on, by 1.2. For example, 100 base with a 10% race bonus and abilCalc 1
	/// gives 110, and 132 with option 0.
	/// </summary>
	private DamageData getDamage (bool dps = false)
	{
		DamageData tempDamageData = new DamageData ();
		float attackWeapon = 1;

		if (dps) {
			attackWeapon = GameManager.getInstance ().mStatusData [mStringIndex].GetDps ();
		} else {
			attackWeapon = GameManager.getInstance ().mStatusData [mStringIndex].CalcDamage;
		}

		float tempCriticalValue = 1;
		tempDamageData.type = ConstantData.DAMAGE_NORMAL;
		//크리티컬 여부 판정
		if (UnityEngine.Random.Range (0, 101) < GameManager.getInstance ().mStatusData [mStringIndex].CalcCritical || (int)GameManager.getInstance ().mStatusData [mStringIndex].GearProperty [ConstantData.STATUS_14] [0] > 0) {
			tempCriticalValue = ConstantData.CRITICAL_VALUE;
			tempDamageData.type = ConstantData.DAMAGE_CRITICAL;
		}

		float tempRaceDamage = 1;
		// Race 1, 2 or 3 of the target enemy adds the matching gear bonus percent. Any other race,
		// or no target, leaves the multiplier at 1.
		if (mTargetEvil != null) {
			if ((int)DataManager.getInstance ().mAdminEvilData [(int)GameManager.getInstance ().mEvilData.data [mTargetEvil.mStringIndex].evilIndex].race == 1) {
				tempRaceDamage += ((int)GameManager.getInstance ().mStatusData [mStringIndex].GearProperty [ConstantData.STATUS_11] [0]) * 0.01f;
			} else if ((int)DataManager.getInstance ().mAdminEvilData [(int)GameManager.getInstance ().mEvilData.data [mTargetEvil.mStringIndex].evilIndex].race == 2) {
				tempRaceDamage += ((int)GameManager.getInstance ().mStatusData [mStringIndex].GearProperty [ConstantData.STATUS_12] [0]) * 0.01f;
			} else if ((int)DataManager.getInstance ().mAdminEvilData [(int)GameManager.getInstance ().mEvilData.data [mTargetEvil.mStringIndex].evilIndex].race == 3) {
				tempRaceDamage += ((int)GameManager.getInstance ().mStatusData [mStringIndex].GearProperty [ConstantData.STATUS_13] [0]) * 0.01f;
			}
		}

		tempDamageData.damage = (int)((attackWeapon * tempRaceDamage * tempCriticalValue) * (float)GameManager.getInstance().mRaidData.abilCalc);

		if ((bool)GameManager.getInstance ().mRaidData.option [0]) {
			tempDamageData.damage = (int)((int)tempDamageData.damage * 1.2f);
		}
		return tempDamageData;
	}

	/// <summary>
	/// Burn proc: 0.3 s after the hit, deals the DPS damage scaled by the fire gear percent and
	/// applies a burn. The target is checked again because it may have been cleared during the
	/// wait.
	/// </summary>
	IEnumerator FireDamageAction ()
	{
		yield return new WaitForSeconds (0.3f);
		if (mTargetEvil != null) {
			DamageData tempDamage = getDamage (true);

			mTargetEvil.Damaged (mStringIndex, mListIndex, (int)((int)tempDamage.damage * ((int)GameManager.getInstance ().mStatusData [mStringIndex].GearProperty [ConstantData.STATUS_36] [0] * 0.01f)), tempDamage.type, false, AdminSkillData.BURN_SKILL, this);
			mTargetEvil.FireDamage (AdminSkillData.BURN_SKILL, 1, 0);
		}
	}

	/// <summary>
	/// Money changes go directly into the persistent hunter record; no bounds are checked.
	/// </summary>
	public void PlusGold (int count)
	{
		getOriHunterData ().money = (int)getOriHunterData ().money + count;
	}

	public void MinusGold (int count)
	{
		getOriHunterData ().money = (int)getOriHunterData ().money - count;
	}

	/// <summary>
	/// Gold reward. The building bonus multiplies the amount when it is above 0, and the result is
	/// rounded; for example, 10.4 with no bonus gives 10. The luck gear doubles it with a chance
	/// equal to the difference of its two values, and shows the lucky line.
	/// </summary>
	public void Reward (float money)
	{
		int resultMoney = 0;
		if ((float)GameManager.getInstance ().mUserData.mBuildingGoldUp > 0) {
			resultMoney = Mathf.RoundToInt (money * (float)GameManager.getInstance ().mUserData.mBuildingGoldUp);
		} else {
			resultMoney = Mathf.RoundToInt (money);
		}
		if (UnityEngine.Random.Range (0, 101) < (int)GameManager.getInstance ().mStatusData [mStringIndex].GearProperty [ConstantData.STATUS_9] [0] - (int)GameManager.getInstance ().mStatusData [mStringIndex].GearProperty [ConstantData.STATUS_9] [1]) {
			PlusGold (resultMoney * 2);
			mSkillMent [ConstantData.MENT_LUCKY].RaidShow ();
		}
		else {
			PlusGold (resultMoney);
		}
	}

	/// <summary>
	/// Dropping the queued states does not change the current state value.
	/// </summary>
	public void FsmClearQueue ()
	{
		getHunterData ().mFsmQueue.Clear ();
	}

	/// <summary>
	/// Queues a state code. With action true the queue is processed at once, which is why the
	/// callers below pass true only on their last insert.
	/// </summary>
	public void FsmInsertQueue (int state, bool action = false)
	{
		getHunterData ().mFsmQueue.Enqueue (state);
		if (action) {
			FsmActionQueue ();
		}
	}

	public void FsmMoveEnd ()
	{
		FsmActionQueue ();
	}

	/// <summary>
	/// Runs the queue again after time seconds, but only if the state is still the given one.
	/// Starting a new delay cancels the pending one, so only the latest delay can fire.
	/// </summary>
	public void FsmDelay (float time, int state)
	{
		if (mDelayRoutine != null) {
			StopCoroutine (mDelayRoutine);
		}
		mDelayRoutine = StartCoroutine (FsmDelayAction (time, state));
	}

	IEnumerator FsmDelayAction (float time, int state)
	{
		yield return new WaitForSeconds (time);
		// Guards against stale delays: if another transition changed the state during the wait,
		// the queue is not advanced.
		if (state == (int)getHunterData ().state) {
			FsmActionQueue ();
		}
	}

	/// <summary>
	/// Moves the queue head into the current state. FsmActionQueue handles the head with Peek first
	/// and dequeues it afterwards.
	/// </summary>
	private void FsmQueueDequeueSetState ()
	{
		if (getHunterData ().mFsmQueue != null && getHunterData ().mFsmQueue.Count > 0) {
			getHunterData ().state = getHunterData ().mFsmQueue.Dequeue ();
		}
	}

	/// <summary>
	/// Handles the state at the head of the queue. Each branch sets up movement flags and visuals,
	/// then dequeues. Walking states stop there until FixedUpdate reaches the target and calls
	/// FsmMoveEnd. Some states chain on immediately or after a delay.
	/// </summary>
	public void FsmActionQueue ()
	{
		if (getHunterData ().mFsmQueue.Count > 0) {
			int tempFsmState = getHunterData ().mFsmQueue.Peek (); 
			SeldenixLog.Log ("Raid State : " + getOriHunterData ().index + " // " + tempFsmState);

			// Death: stop everything, mark the slot dead, disable the collider so enemies and
			// triggers ignore the unit, play the dying clip and end all of its buffs.
			if (tempFsmState == ConstantUnitData.UNIT_FSM_RAID_DEAD) {
				mRange = 0.0001f;
				mWalkCheck = false;
				mAttackCheck = false;
				mAttackAniCheck = false;

				GameManager.getInstance ().mRaidData.mHunterDie [mListIndex] = true;

				RatingEffect.gameObject.SetActive (false);

				if (mCollider.enabled) {
					mCollider.enabled = false;
				}
				StatusGroup.SetActive (false);

				GameManager.getInstance ().mRaidInfo.mRaidActionList.BackgroundHunterAdd (mTransform, mListIndex);
				BuffManager.getInstance ().RaidHunterBuffAllEnd (mStringIndex);
				setAnimation (ConstantUnitData.ANI_DYING, ConstantUnitData.ANI_DYING_NAME, aniSpeed, false);
				FsmQueueDequeueSetState ();
			} else if (tempFsmState == ConstantUnitData.UNIT_FSM_RAID_DEAD_END) {
				mRange = 0.0001f;
				mWalkCheck = false;
				mAttackCheck = false;
				mAttackAniCheck = false;

				GameManager.getInstance ().mRaidInfo.mRaidActionList.BackgroundHunterDelete (mTransform, mListIndex);

				Hide ();
				FsmQueueDequeueSetState ();
			} else if (tempFsmState == ConstantUnitData.UNIT_FSM_RAID_REORDER) {
				mWalkCheck = true;
				mAttackCheck = false;
				mRange = 0.0001f;

				mTargetPosition = new TargetPosition (firstPosition [mListIndex]);
				FsmQueueDequeueSetState ();
			} else if (tempFsmState == ConstantUnitData.UNIT_FSM_RAID_REORDER_END) {
				mWalkCheck = false;
				mAttackCheck = false;
				mRange = 0.0001f;
				mCollider.enabled = true;
				mTargetEvil = null;

				setAnimation (ConstantUnitData.ANI_NORMAL, ANI_NORMAL_NAME);

				mCharacter.localRotation = Quaternion.Euler (0, 180, 0);
				FsmQueueDequeueSetState ();
			} else if (tempFsmState == ConstantUnitData.UNIT_FSM_RAID_FIRST_VISIT) {
				mWalkCheck = false;
				mAttackCheck = false;
				mRange = 0.0001f;

				getHunterData ().position = new Vector3 (firstPosition [mListIndex].x, firstPosition [mListIndex].y, -100 + firstPosition [mListIndex].y);
				mTransform.localPosition = getHunterData ().position;
				FsmQueueDequeueSetState ();
				FsmActionQueue ();
			} else if (tempFsmState == ConstantUnitData.UNIT_FSM_RAID_FIRST_VISIT_END) {
				mWalkCheck = false;
				mAttackCheck = false;
				mRange = 0.0001f;

				setAnimation (ConstantUnitData.ANI_NORMAL, ANI_NORMAL_NAME);

				mCharacter.localRotation = Quaternion.Euler (0, 180, 0);
				FsmQueueDequeueSetState ();
				FsmDelay (1, (int)getHunterData ().state);
			} else if(tempFsmState == ConstantUnitData.UNIT_FSM_RAID_CHEST_SHOW){
				mWalkCheck = false;
				mAttackCheck = false;

				setAnimation (ConstantUnitData.ANI_NORMAL, ANI_NORMAL_NAME);

				mCharacter.localRotation = Quaternion.Euler (0, 180, 0);
				FsmQueueDequeueSetState ();
				EmotionChange(3);
				GameManager.getInstance().mRaidInfo.mRaidActionList.ChestShow();
			}else if (tempFsmState == ConstantUnitData.UNIT_FSM_RAID_END) {
				mWalkCheck = false;
				mAttackCheck = false;
				mRange = 0.0001f;
				BuffManager.getInstance ().RaidHunterBuffAllEnd (mStringIndex);
				FsmQueueDequeueSetState ();
			} else if (tempFsmState == ConstantUnitData.UNIT_FSM_RAID_START) {
				if (!GameManager.getInstance ().mRaidData.mHunterDie [mListIndex]) {
					mWalkCheck = false;
					mAttackCheck = false;
					mRange = 0.0001f;
					setAnimation (ConstantUnitData.ANI_WALK, ANI_WALK_NAME);

					mCharacter.localRotation = Quaternion.Euler (0, 180, 0);

					GameManager.getInstance ().mRaidInfo.mRaidActionList.mBackgroundCtrl.Move ();
					FsmQueueDequeueSetState ();
				}
			} else if (tempFsmState == ConstantUnitData.UNIT_FSM_RAID_HUNTING_POSITION) {
				mWalkCheck = true;
				mAttackCheck = false;
				mRange = 0.0001f;
				mCollider.enabled = true;
				mTargetEvil = null;
				
				mTargetPosition = new TargetPosition (new Vector2 (firstPosition [mListIndex].x + 480, firstPosition [mListIndex].y));
				FsmQueueDequeueSetState ();
			}
		}
	}

	/// <summary>
	/// Fixed positions around one of three base points, chosen by evilOrder; evilOrder 2 and above
	/// share the last one. order picks one of five offsets, and any order of 4 or more gets the
	/// last. For example, evilOrder 1 with order 2 gives (-46, -31, 0).
	/// </summary>
	public Vector3 GetFirstTargetPosiion (int evilOrder, int order)
	{
		if (evilOrder == 0) {
			if (order == 0) {
				return new Vector3 (3.9f, -50f, 0) + new Vector3 (-20, 0, 0);
			} else if (order == 1) {
				return new Vector3 (3.9f, -50f, 0) + new Vector3 (-20, 10, 0);
			} else if (order == 2) {
				return new Vector3 (3.9f, -50f, 0) + new Vector3 (-20, -10, 0);
			} else if (order == 3) {
				return new Vector3 (3.9f, -50f, 0) + new Vector3 (20, 10, 0);
			} else {
				return new Vector3 (3.9f, -50f, 0) + new Vector3 (20, -10, 0);
			}

		} else if (evilOrder == 1) {
			if (order == 0) {
				return new Vector3 (-26f, -31f, 0) + new Vector3 (20, -10, 0);
			} else if (order == 1) {
				return new Vector3 (-26f, -31f, 0) + new Vector3 (20, 0, 0);
			} else if (order == 2) {
				return new Vector3 (-26f, -31f, 0) + new Vector3 (-20, 0, 0);
			} else if (order == 3) {
				return new Vector3 (-26f, -31f, 0) + new Vector3 (20, 10, 0);
			} else {
				return new Vector3 (-26f, -31f, 0) + new Vector3 (-20, -10, 0);
			}
		} else {
			if (order == 0) {
				return new Vector3 (-27f, -50f, 0) + new Vector3 (20, 0, 0);
			} else if (order == 1) {
				return new Vector3 (-27f, -50f, 0) + new Vector3 (20, 10, 0);
			} else if (order == 2) {
				return new Vector3 (-27f, -50f, 0) + new Vector3 (-20, 10, 0);
			} else if (order == 3) {
				return new Vector3 (-27f, -50f, 0) + new Vector3 (20, -10, 0);
			} else {
				return new Vector3 (-27f, -50f, 0) + new Vector3 (-20, 0, 0);
			}
		}
	}

	/// <summary>
	/// Same offset table as GetFirstTargetPosiion, but measured from the given enemy's current
	/// local position.
	/// </summary>
	public Vector3 GetTargetPosiion (RaidEvilCtrl evilCtrl, int evilOrder, int order)
	{
		if (evilOrder == 0) {
			if (order == 0) {
				return evilCtrl.transform.localPosition + new Vector3 (-20, 0, 0);
			} else if (order == 1) {
				return evilCtrl.transform.localPosition + new Vector3 (-20, 10, 0);
			} else if (order == 2) {
				return evilCtrl.transform.localPosition + new Vector3 (-20, -10, 0);
			} else if (order == 3) {
				return evilCtrl.transform.localPosition + new Vector3 (20, 10, 0);
			} else {
				return evilCtrl.transform.localPosition + new Vector3 (20, -10, 0);
			}

		} else if (evilOrder == 1) {
			if (order == 0) {
				return evilCtrl.transform.localPosition + new Vector3 (20, -10, 0);
			} else if (order == 1) {
				return evilCtrl.transform.localPosition + new Vector3 (20, 0, 0);
			} else if (order == 2) {
				return evilCtrl.transform.localPosition + new Vector3 (-20, 0, 0);
			} else if (order == 3) {
				return evilCtrl.transform.localPosition + new Vector3 (20, 10, 0);
			} else {
				return evilCtrl.transform.localPosition + new Vector3 (-20, -10, 0);
			}
		} else {
			if (order == 0) {
				return evilCtrl.transform.localPosition + new Vector3 (20, 0, 0);
			} else if (order == 1) {
				return evilCtrl.transform.localPosition + new Vector3 (20, 10, 0);
			} else if (order == 2) {
				return evilCtrl.transform.localPosition + new Vector3 (-20, 10, 0);
			} else if (order == 3) {
				return evilCtrl.transform.localPosition + new Vector3 (20, -10, 0);
			} else {
				return evilCtrl.transform.localPosition + new Vector3 (-20, 0, 0);
			}
		}
	}

	/// <summary>
	/// The intro sequence: snap to the slot, idle for 1 s, then start walking. All three states are
	/// queued before the first one is processed.
	/// </summary>
	public void FirstVisit ()
	{
		FsmClearQueue ();
		FsmInsertQueue (ConstantUnitData.UNIT_FSM_RAID_FIRST_VISIT);
		FsmInsertQueue (ConstantUnitData.UNIT_FSM_RAID_FIRST_VISIT_END);
		FsmInsertQueue (ConstantUnitData.UNIT_FSM_RAID_START, true);
	}

	/// <summary>
	/// Starts the advance toward the enemies; combat itself begins when the trigger meets one.
	/// </summary>
	public void RaidFightStart ()
	{
		FsmClearQueue ();
		FsmInsertQueue (ConstantUnitData.UNIT_FSM_RAID_HUNTING_POSITION, true);
	}

	/// <summary>
	/// Walks back to the slot, then settles into idle facing right.
	/// </summary>
	public void FirstVisitSort ()
	{
		FsmClearQueue ();
		FsmInsertQueue (ConstantUnitData.UNIT_FSM_RAID_REORDER);
		FsmInsertQueue (ConstantUnitData.UNIT_FSM_RAID_REORDER_END, true);
	}

	public void RaidReStart ()
	{
		FsmClearQueue ();

		FsmInsertQueue (ConstantUnitData.UNIT_FSM_RAID_START, true);
	}

	public void RaidDieHide ()
	{
		FsmClearQueue ();

		FsmInsertQueue (ConstantUnitData.UNIT_FSM_RAID_DEAD_END, true);
	}

	public void ChestShow(){
		FsmClearQueue();
		
		FsmInsertQueue(ConstantUnitData.UNIT_FSM_RAID_CHEST_SHOW,true);
	}

	public void RaidEnd ()
	{
		FsmClearQueue ();

		FsmInsertQueue (ConstantUnitData.UNIT_FSM_RAID_END, true);
	}

	/// <summary>
	/// Casts the defense skill, whose skill id is job * 2 + 1, when it has a level and its cooldown
	/// has passed. The staff adds STATUS_18 to the duration and the hammer adds STATUS_17. The
	/// cooldown is restarted whenever the skill was ready.
	/// </summary>
	private void CastingDefenseSkill ()
	{
		if ((int)getOriHunterData ().skill ["1"].level > 0 && ((float)getOriHunterData ().skill ["1"].coolTime) < GameManager.getInstance ().mUserData.timeData.totalSecond) {
			if ((int)getOriHunterData ().job == ConstantData.STAFF) { //마법사
				BuffManager.getInstance ().RaidHunterBuff (mListIndex, mStringIndex, (int)getOriHunterData ().job * 2 + 1, DataManager.getInstance ().mAdminSkillData [(int)getOriHunterData ().job * 2 + 1].keepTime [(int)getOriHunterData ().skill ["1"].level - 1] + (int)GameManager.getInstance ().mStatusData [mStringIndex].GearProperty [ConstantData.STATUS_18] [0], DataManager.getInstance ().mAdminSkillData [(int)getOriHunterData ().job * 2 + 1].value [(int)getOriHunterData ().skill ["1"].level - 1], DataManager.getInstance ().mAdminSkillData [(int)getOriHunterData ().job * 2 + 1].valueCount [(int)getOriHunterData ().skill ["1"].level - 1]);
			} else if ((int)getOriHunterData ().job == ConstantData.SWORD) { //전사
				BuffManager.getInstance ().RaidHunterBuff (mListIndex, mStringIndex, (int)getOriHunterData ().job * 2 + 1, DataManager.getInstance ().mAdminSkillData [(int)getOriHunterData ().job * 2 + 1].keepTime [(int)getOriHunterData ().skill ["1"].level - 1], DataManager.getInstance ().mAdminSkillData [(int)getOriHunterData ().job * 2 + 1].value [(int)getOriHunterData ().skill ["1"].level - 1], DataManager.getInstance ().mAdminSkillData [(int)getOriHunterData ().job * 2 + 1].valueCount [(int)getOriHunterData ().skill ["1"].level - 1]);
			} else if ((int)getOriHunterData ().job == ConstantData.BOW) { //궁수
				BuffManager.getInstance ().RaidHunterBuff (mListIndex, mStringIndex, (int)getOriHunterData ().job * 2 + 1, DataManager.getInstance ().mAdminSkillData [(int)getOriHunterData ().job * 2 + 1].keepTime [(int)getOriHunterData ().skill ["1"].level - 1], DataManager.getInstance ().mAdminSkillData [(int)getOriHunterData ().job * 2 + 1].value [(int)getOriHunterData ().skill ["1"].level - 1], DataManager.getInstance ().mAdminSkillData [(int)getOriHunterData ().job * 2 + 1].valueCount [(int)getOriHunterData ().skill ["1"].level - 1]);
			} else if ((int)getOriHunterData ().job == ConstantData.HAMMER) { //해머
				BuffManager.getInstance ().RaidHunterBuff (mListIndex, mStringIndex, (int)getOriHunterData ().job * 2 + 1, DataManager.getInstance ().mAdminSkillData [(int)getOriHunterData ().job * 2 + 1].keepTime [(int)getOriHunterData ().skill ["1"].level - 1] + (int)GameManager.getInstance ().mStatusData [mStringIndex].GearProperty [ConstantData.STATUS_17] [0], DataManager.getInstance ().mAdminSkillData [(int)getOriHunterData ().job * 2 + 1].value [(int)getOriHunterData ().skill ["1"].level - 1], DataManager.getInstance ().mAdminSkillData [(int)getOriHunterData ().job * 2 + 1].valueCount [(int)getOriHunterData ().skill ["1"].level - 1]);
			}
			getOriHunterData ().skill ["1"].coolTime = GameManager.getInstance ().mUserData.timeData.totalSecond + DataManager.getInstance ().mAdminSkillData [(int)getOriHunterData ().job * 2 + 1].coolTime;
		}
	}

	/// <summary>
	/// Applies an enemy hit. evilListIndex identifies the attacker in the raid's enemy list.
	/// Nothing happens once the hunter has no HP or its slot is marked dead, so extra hits after
	/// death are ignored.
	/// </summary>
	public void Damaged (int damage, string evilIndex, int evilListIndex)
	{
		if ((int)getHunterData ().nowHp > 0 && !GameManager.getInstance ().mRaidData.mHunterDie [mListIndex]) {
			// The defense skill and shield potion are tried before the dodge roll, so they trigger
			// even on hits that are then dodged.
			CastingDefenseSkill ();

			DrinkPotion (ConstantData.SHIELD_POTION);

			// Dodge chance is the calculated dodge plus the dodge buff value. A dodged hit returns
			// before armor and HP are touched.
			if (UnityEngine.Random.Range (0, 101) < GameManager.getInstance ().mStatusData [mStringIndex].CalcDodge + skillDodgeValue) {
				DamageManager.getInstance ().RaidShow (ConstantData.DAMAGE_DODGE, 0, mTransform.position);
				return;
			}

			// While ice armor is active, every hit that is not dodged sends the ice armor effect
			// back to the attacker.
			if (skillIceArmorValue > 0) {
				GameManager.getInstance ().mRaidInfo.mRaidActionList.mRaidEvilCtrl [evilListIndex].IceArmorAction (7, (float)DataManager.getInstance ().mAdminSkillData [ConstantData.BUFF_ICE_ARMOR].valueTime [(int)getOriHunterData ().skill ["1"].level - 1], DataManager.getInstance ().mAdminSkillData [ConstantData.BUFF_ICE_ARMOR].value [(int)getOriHunterData ().skill ["1"].level - 1]);
			}
			// Armor is the calculated armor scaled by abilCalc, then by 1.2 with raid option 1,
			// then by (1 + shield buff percent). For example, 50 with a 20 buff gives 60.
			armor = (int)(((int)GameManager.getInstance ().mStatusData [mStringIndex].CalcArmor * (float)GameManager.getInstance().mRaidData.abilCalc));

			if ((bool)GameManager.getInstance ().mRaidData.option [1]) {
				armor = (int)((int)(armor) * 1.2f);
			}

			if (skillArmorValue > 0) {
				armor = (int)((int)(armor) * (1 + skillArmorValue * 0.01f));
			}
			// For example, a 200 hit with a random factor of 1 and 50 armor deals 150; with a
			// personality reduction of 0.2 that becomes 120. The reduction only applies when the
			// result is above 1.
			takeDamageValue = (int)(damage * GameManager.getInstance ().RandDamage () - (int)armor);
			
			if (takeDamageValue > 1 && personalImmuned > 0) {
				takeDamageValue = (int)(takeDamageValue - takeDamageValue * personalImmuned);
			}

			// The immune gear percent is both its presence check and its chance. When it fires,
			// the damage is scaled by IMMUNE_VALUE, and the result is floored at 1 like a normal
			// hit.
			if ((int)GameManager.getInstance ().mStatusData [mStringIndex].GearProperty [ConstantData.STATUS_35] [0] > 0 && UnityEngine.Random.Range(0, 101) < (int)GameManager.getInstance ().mStatusData [mStringIndex].GearProperty [ConstantData.STATUS_35] [0]) {
				mSkillMent [ConstantData.MENT_IMMUNE].RaidShow ();

				if((int)(takeDamageValue * ConstantData.IMMUNE_VALUE) < 1){
					getHunterData ().nowHp = (int)(getHunterData ().nowHp) - 1;
					if (!PrefUtility.getPrefBool (PrefData.EDATA_GRAPHIC_YN_DATA)) {
						PoolingSystem.Instance.InstantiateAPSCtrl (ConstantData.DAMAGE_EFFECT_RAID, 1, gameObject).GetComponent<DamageEffectRaidCtrl> ().Show ();
					}
					DamageManager.getInstance ().RaidShow (ConstantData.DAMAGE_IMMUNE, 1, mTransform.position);
				}else{
					getHunterData ().nowHp = (int)(getHunterData ().nowHp) - (int)(takeDamageValue * ConstantData.IMMUNE_VALUE);
					if (!PrefUtility.getPrefBool (PrefData.EDATA_GRAPHIC_YN_DATA)) {
						PoolingSystem.Instance.InstantiateAPSCtrl (ConstantData.DAMAGE_EFFECT_RAID, 1, gameObject).GetComponent<DamageEffectRaidCtrl> ().Show ();
					}
					DamageManager.getInstance ().RaidShow (ConstantData.DAMAGE_IMMUNE, (int)(takeDamageValue * ConstantData.IMMUNE_VALUE), mTransform.position);
				}
			} else {
				// Every landed hit costs at least 1 HP, even when armor exceeds the damage.
				if (takeDamageValue < 1) {
					getHunterData ().nowHp = (int)(getHunterData ().nowHp) - 1;
					if (!PrefUtility.getPrefBool (PrefData.EDATA_GRAPHIC_YN_DATA)) {
						PoolingSystem.Instance.InstantiateAPSCtrl (ConstantData.DAMAGE_EFFECT_RAID, 1, gameObject).GetComponent<DamageEffectRaidCtrl> ().Show ();
					}
					DamageManager.getInstance ().RaidShow (0, 1, mTransform.position);
				} else {
					getHunterData ().nowHp = (int)(getHunterData ().nowHp) - takeDamageValue;
					if (!PrefUtility.getPrefBool (PrefData.EDATA_GRAPHIC_YN_DATA)) {
						PoolingSystem.Instance.InstantiateAPSCtrl (ConstantData.DAMAGE_EFFECT_RAID, 1, gameObject).GetComponent<DamageEffectRaidCtrl> ().Show ();
					}
					DamageManager.getInstance ().RaidShow (0, takeDamageValue, mTransform.position);
				}
			}

			// Tries the HP potion when HP is at or below 40% of max: 400 for a max of 1000.
			if ((int)getHunterData ().nowHp <= (int)getHunterData ().maxHp * 0.4f) {
				DrinkPotion (ConstantData.HP_POTION);
			}

			// The attacker joins the nearby list even if it is outside the trigger, so area skills
			// can hit it.
			if (mAroundEvil != null && !mAroundEvil.Contains (GameManager.getInstance().mRaidInfo.mRaidActionList.mRaidEvilCtrl [evilListIndex])) {
				mAroundEvil.Add (GameManager.getInstance().mRaidInfo.mRaidActionList.mRaidEvilCtrl [evilListIndex]);
			}

			// The hurt clip never interrupts an attack animation. Its front or back variant
			// follows the height of the target, or of the walk destination when there is no
			// target.
			if (!mAttackAniCheck && !GameManager.getInstance ().mRaidData.mHunterDie [mListIndex]) {
				if (mTargetEvil != null) {
					if (mTransform.position.y > mTargetEvil.transform.position.y) {
						setAnimation (ConstantUnitData.ANI_DAMAGE, ConstantUnitData.ANI_DAMAGE_NAME, aniSpeed, false);
					} else if (mTransform.position.y < mTargetEvil.transform.position.y) {
						setAnimation (ConstantUnitData.ANI_DAMAGE_BACK, ConstantUnitData.ANI_DAMAGE_BACK_NAME, aniSpeed, false);
					}
				} else if (mTargetPosition != null) {
					if (mTransform.position.y > mTargetPosition.position.y) {
						setAnimation (ConstantUnitData.ANI_DAMAGE, ConstantUnitData.ANI_DAMAGE_NAME, aniSpeed, false);
					} else if (mTransform.position.y < mTargetPosition.position.y) {
						setAnimation (ConstantUnitData.ANI_DAMAGE_BACK, ConstantUnitData.ANI_DAMAGE_BACK_NAME, aniSpeed, false);
					}
				}
			}

			// HP is clamped at 0 before the bar update so that the bar and the death check see the
			// same value.
			if ((int)getHunterData ().nowHp < 1) {
				getHunterData ().nowHp = 0;
			}

			InitHunterHpBar ();

			// Death replaces whatever was queued, so any pending scripted moves are dropped.
			if ((int)getHunterData ().nowHp <= 0) {
				GameManager.getInstance ().mRaidData.mHunterDie [mListIndex] = true;
				FsmClearQueue ();
				FsmInsertQueue (ConstantUnitData.UNIT_FSM_RAID_DEAD, true);
			}
		}
	}
	
	/// <summary>
	/// Shows a speech line and restacks all visible lines. Adding the same index twice puts it in
	/// the list twice.
	/// </summary>
	public void SkillMent (int index)
	{
		if (!mMentGroup.activeSelf) {
			mMentGroup.SetActive (true);
		}
		mSkillMentOrder.Add (index);
		for (int i = 0; i < mSkillMentOrder.Count; i++) {
			mSkillMent [mSkillMentOrder [i]].trs.localPosition = new Vector3 (mSkillMent [mSkillMentOrder [i]].trs.localPosition.x, i * 0.085f, mSkillMent [mSkillMentOrder [i]].trs.localPosition.z);
		}
	}

	/// <summary>
	/// Removes the first occurrence of the line and moves the remaining ones down to close the gap.
	/// </summary>
	public void SkillMentEnd (int index)
	{
		mSkillMentOrder.Remove (index);
		for (int i = 0; i < mSkillMentOrder.Count; i++) {
			mSkillMent [mSkillMentOrder [i]].trs.localPosition = new Vector3 (mSkillMent [mSkillMentOrder [i]].trs.localPosition.x, i * 0.085f, mSkillMent [mSkillMentOrder [i]].trs.localPosition.z);
		}
	}

	/// <summary>
	/// Turns on a skill effect sprite. Warcry and ice armor are tracked in mEffectOrder: one
	/// tracked effect is centered at x 0, two sit at -0.04 and 0.04. While any tracked effect is
	/// active, the speech group moves up to 0.475 so it clears the effect row.
	/// </summary>
	public void SkillOn (int index)
	{ 
		if (index == ConstantData.EFFECT_WARCRY) {
			if (!mEffectOrder.Contains (index)) {
				mEffectOrder.Add (index);
			}
			mEffect [index].SetActive (true);
		} else if (index == ConstantData.EFFECT_BARRIER) {



			mEffect [index].SetActive (true);
		} else if (index == ConstantData.EFFECT_DODGE) {


			mEffect [index].SetActive (true);
		} else if (index == ConstantData.EFFECT_ICEARMOR) {
			if (!mEffectOrder.Contains (index)) {
				mEffectOrder.Add (index);
			}
			mEffect [index].SetActive (true);
		}
		if (mEffectOrder.Count > 0) {
			if (mEffectOrder.Count == 1) {
				mEffect [index].transform.localPosition = new Vector3 (0, mEffect [index].transform.localPosition.y, mEffect [index].transform.localPosition.z);
			}else if (mEffectOrder.Count == 2) {
				mEffect [mEffectOrder [0]].transform.localPosition = new Vector3 (-0.04f, mEffect [mEffectOrder [0]].transform.localPosition.y, mEffect [mEffectOrder [0]].transform.localPosition.z);
				mEffect [mEffectOrder [1]].transform.localPosition = new Vector3 (0.04f, mEffect [mEffectOrder [1]].transform.localPosition.y, mEffect [mEffectOrder [1]].transform.localPosition.z);
			}
			mMentGroup.transform.localPosition = new Vector3 (mMentGroup.transform.localPosition.x, 0.475f, mMentGroup.transform.localPosition.z);
			mEffectGroup.transform.localPosition = new Vector3 (mEffectGroup.transform.localPosition.x, 0.42f, mEffectGroup.transform.localPosition.z);
		} else {
			mMentGroup.transform.localPosition = new Vector3 (mMentGroup.transform.localPosition.x, 0.42f, mMentGroup.transform.localPosition.z);
			mEffectGroup.transform.localPosition = new Vector3 (mEffectGroup.transform.localPosition.x, 0.42f, mEffectGroup.transform.localPosition.z);
		}
	}

	/// <summary>
	/// Mirror of SkillOn. After removal, the layout is recomputed from what is still tracked, so
	/// the remaining effect moves back to the center.
	/// </summary>
	public void SkillOff (int index)
	{
		if (index == ConstantData.EFFECT_WARCRY) {
			mEffectOrder.Remove (index);
			mEffect [index].SetActive (false);
		} else if (index == ConstantData.EFFECT_BARRIER) {



			mEffect [index].SetActive (false);
		} else if (index == ConstantData.EFFECT_DODGE) {


			mEffect [index].SetActive (false);
		} else if (index == ConstantData.EFFECT_ICEARMOR) {
			mEffectOrder.Remove (index);
			mEffect [index].SetActive (false);
		}
		if (mEffectOrder.Count > 0) {
			if (mEffectOrder.Count == 1) {
				mEffect [mEffectOrder [0]].transform.localPosition = new Vector3 (0, mEffect [mEffectOrder [0]].transform.localPosition.y, mEffect [mEffectOrder [0]].transform.localPosition.z);
			}else if (mEffectOrder.Count == 2) {
				mEffect [mEffectOrder [0]].transform.localPosition = new Vector3 (-0.04f, mEffect [mEffectOrder [0]].transform.localPosition.y, mEffect [mEffectOrder [0]].transform.localPosition.z);
				mEffect [mEffectOrder [1]].transform.localPosition = new Vector3 (0.04f, mEffect [mEffectOrder [1]].transform.localPosition.y, mEffect [mEffectOrder [1]].transform.localPosition.z);
			}
			mMentGroup.transform.localPosition = new Vector3 (mMentGroup.transform.localPosition.x, 0.475f, mMentGroup.transform.localPosition.z);
			mEffectGroup.transform.localPosition = new Vector3 (mEffectGroup.transform.localPosition.x, 0.42f, mEffectGroup.transform.localPosition.z);
		} else {
			mMentGroup.transform.localPosition = new Vector3 (mMentGroup.transform.localPosition.x, 0.42f, mMentGroup.transform.localPosition.z);
			mEffectGroup.transform.localPosition = new Vector3 (mEffectGroup.transform.localPosition.x, 0.42f, mEffectGroup.transform.localPosition.z);
		}
	}

	/// <summary>
	/// Area damage from the holy light skill around the hunter. The doubled run waits 1 s and deals
	/// half damage. Each enemy in mAroundEvil within mSkillRange takes the DPS damage scaled by
	/// value percent.
	/// </summary>
	IEnumerator HolyLightAction (int value, bool doubleDamage = false)
	{
		PlaySound (ConstantData.HOLYLIGHT_SOUND);
		if (doubleDamage) {
			yield return new WaitForSeconds (1f);
		}
		// This is the same list object as mAroundEvil, not a copy, so trigger events during the
		// loop change what is iterated.
		List<RaidEvilCtrl> evilList = mAroundEvil;
		if (evilList != null && evilList.Count > 0) {
			for (int i = 0; i < evilList.Count; i++) {
				// Errors are caught per enemy, so one failing enemy does not stop damage to the
				// rest.
				try {
					if (evilList [i] != null && evilList [i].getEvilData () != null && !evilList [i].getEvilData ().dead && Vector2.SqrMagnitude(mTransform.localPosition - evilList[i].transform.localPosition) < mSkillRange) {
						
						DamageData tempDamage = getDamage (true);

						if (doubleDamage) {
							tempDamage.damage = (int)((int)(tempDamage.damage) * 0.5f);
						}

						evilList [i].Damaged (mStringIndex, mListIndex, (int)((int)tempDamage.damage * (value * 0.01f)), tempDamage.type, true, 2, this);
					}
				} catch (System.Exception) {
				}
			}
		}
		PlaySound (normalAttackSound);
		mHolyLightEffect.EffectStart ();

		yield return null;
	}

	/// <summary>
	/// Spawns a pooled thunder object on the enemy and passes it the chain count and damage to
	/// apply.
	/// </summary>
	private void ThunderBoltDamage (RaidEvilCtrl evil, int count, int damage, int type)
	{
		ThunderCtrl tempThunder = PoolingSystem.Instance.InstantiateAPSCtrl (ConstantData.THUNDER_RAID_OBJ_NAME, 1, evil.gameObject).GetComponent<ThunderCtrl>();
		tempThunder.Action (count, evil, this, mStringIndex, mListIndex, damage, type);
	}

	/// <summary>
	/// Thunderbolt: the chain count is valueCount plus STATUS_26, and the damage percent is value
	/// plus STATUS_27. Each enemy within mSkillRange is struck, 0.5 s apart. The wait happens for
	/// out-of-range enemies too.
	/// </summary>
	IEnumerator ThunderBoltAction (int value, int valueCount)
	{
		int count = valueCount + (int)GameManager.getInstance ().mStatusData [mStringIndex].GearProperty [ConstantData.STATUS_26] [0];

		if (mAroundEvil != null && mAroundEvil.Count > 0) {
			// Enemies are copied into a new list so that changes to mAroundEvil during the waits
			// do not affect the loop. The copy is reversed and then walked backward, so enemies
			// are struck in the original order.
			List<RaidEvilCtrl> evilList = new List<RaidEvilCtrl> ();

			for (int i = mAroundEvil.Count; i > 0; i--) {
				evilList.Add (mAroundEvil [i - 1]);
			}

			for (int i = evilList.Count; i > 0; i--) {
				if (Vector2.SqrMagnitude(mTransform.localPosition - evilList[i - 1].transform.localPosition) < mSkillRange) {
					DamageData tempDamage = getDamage (true);
					ThunderBoltDamage (evilList [i - 1], count, (int)((int)tempDamage.damage * ((value + (int)GameManager.getInstance ().mStatusData [mStringIndex].GearProperty [ConstantData.STATUS_27] [0]) * 0.01f)), tempDamage.type);
				}
				yield return new WaitForSeconds (0.5f);
			}
		}
		yield return null;
	}

	/// <summary>
	/// Fires valueCount arrows 0.1 s apart at clip speed 8, each carrying value percent of the DPS
	/// damage. mAttackDelay is held at 2 during the volley so that normal attacks wait, and it is
	/// restored to the attack interval afterwards.
	/// </summary>
	IEnumerator MulitShotAction (int value, int valueCount)
	{
		mAttackDelay = 2;
		for (int i = 0; i < valueCount; i++) {
			// Shots are skipped, though their waits still run, if the target is cleared or dead
			// partway through the volley.
			if (mTargetEvil != null && !GameManager.getInstance().mEvilData.data [mTargetEvil.mStringIndex].dead) {
				if (mTransform.position.y > mTargetEvil.transform.position.y) {
					setAnimation (ConstantUnitData.ANI_ATTACK, ANI_ATTACK_NAME, 8, false);
				} else if (mTransform.position.y < mTargetEvil.transform.position.y) {
					setAnimation (ConstantUnitData.ANI_ATTACK_BACK, ANI_ATTACK_BACK_NAME, 8, false);
				} else {
					if (mNowAnimation == ConstantUnitData.ANI_ATTACK) {
						setAnimation (ConstantUnitData.ANI_ATTACK, ANI_ATTACK_NAME, 8, false);
					} else {
						setAnimation (ConstantUnitData.ANI_ATTACK_BACK, ANI_ATTACK_BACK_NAME, 8, false);
					}
				}
				DamageData tempDamage = getDamage (true);
                GameObject go = PoolingSystem.Instance.InstantiateAPSCtrl(ConstantData.RAID_ARROW_OBJ_NAME, 200, GameManager.getInstance().mRaidInfo.mRaidActionList.mHunterGroup);
                go.GetComponent<ArrowCtrl>().Init(mTransform.localPosition, mTargetEvil.transform.localPosition, mTargetEvil, this, mStringIndex, mListIndex, (int)getOriHunterData().job, (int)((int)tempDamage.damage * (value * 0.01f)), (int)tempDamage.type, 4);
				PlaySound (normalAttackSound);
			}
			yield return new WaitForSeconds (0.1f);
		}
		mAttackDelay = GameManager.getInstance ().mStatusData [mStringIndex].CalcAttackSpeed;
		yield return null;
	}

	/// <summary>
	/// Plays the sound at the camera position only while the raid view is visible, so a raid
	/// running off screen makes no sound.
	/// </summary>
	private void PlaySound (int index)
	{
		if (GameManager.getInstance ().mRaidInfo.mViewCheckObj.activeSelf) {
			SoundManager.getInstance ().PlayClip (index, new Vector3 (GameManager.getInstance ().mMainCameraTrs.position.x, GameManager.getInstance ().mMainCameraTrs.position.y, 0));
		}
	}
	
	/// <summary>
	/// Second hit from the double attack: 0.2 s later it rolls fresh damage, with its own crit and
	/// race bonus, and delivers it the same way as the normal hit for this job.
	/// </summary>
	IEnumerator DoubleAttack ()
	{
		yield return new WaitForSeconds (0.2f);
		mSkillMent [ConstantData.MENT_DOUBLE].RaidShow ();

		DamageData dData = getDamage ();
		if (mTargetEvil != null) {
			if ((int)getOriHunterData ().job == ConstantData.SWORD || (int)getOriHunterData ().job == ConstantData.HAMMER) {
				mTargetEvil.Damaged (mStringIndex, mListIndex, (int)dData.damage, (int)dData.type, false, 0, this);
				PlaySound (normalAttackSound);
			} else {
				GameObject go = PoolingSystem.Instance.InstantiateAPSCtrl (ConstantData.RAID_ARROW_OBJ_NAME, 200, GameManager.getInstance ().mRaidInfo.mRaidActionList.mHunterGroup);
				go.GetComponent<ArrowCtrl> ().Init (mTransform.localPosition, mTargetEvil.transform.localPosition, mTargetEvil, this, mStringIndex, mListIndex, (int)getOriHunterData ().job, (int)dData.damage, (int)dData.type, 0);
				PlaySound (normalAttackSound);
			}
		}
	}

	/// <summary>
	/// Drinks one potion of the given type when auto potion is on, one is in stock and the shared 5
	/// s delay is over. A potion with no cooldown record for this hunter counts as ready; otherwise
	/// its stored cooldown time must have passed.
	/// </summary>
	private void DrinkPotion (int potionIdx)
	{
		if ((bool)GameManager.getInstance ().mUserData.autoPotion02) {
			string tempIndex = potionIdx.ToString ();
			if (getOriHunterData ().consumInventory.ContainsKey (tempIndex) && (int)getOriHunterData ().consumInventory [tempIndex].TotCount > 0 && (float)GlobalPotionDeday <= 0) {
				bool tempSuccess = false;
				if (GameManager.getInstance ().mBuffManageData.data.potion.ContainsKey (mStringIndex) && GameManager.getInstance ().mBuffManageData.data.potion [mStringIndex].coolTime.ContainsKey (tempIndex)) {
					if (GameManager.getInstance ().mUserData.timeData.totalSecond > GameManager.getInstance ().mBuffManageData.data.potion [mStringIndex].coolTime [tempIndex]) {
						tempSuccess = true;
					}
				} else {
					tempSuccess = true;
				}
				if (tempSuccess) {
					// Uses the first level entry with stock, in dictionary order. The break right
					// after consuming is required, because an entry may have been removed from the
					// dictionary being enumerated, and continuing the foreach would throw.
					foreach (KeyValuePair<string, ConsumData> tempPotion in getOriHunterData().consumInventory[tempIndex].data) {
						if((int)tempPotion.Value.count > 0) {
							getOriHunterData ().consumInventory [tempIndex].TotCount = (int)getOriHunterData ().consumInventory [tempIndex].TotCount - 1;
							getOriHunterData ().consumInventory [tempIndex].data [tempPotion.Value.level.ToString ()].count = (int)getOriHunterData ().consumInventory [tempIndex].data [tempPotion.Value.level.ToString ()].count - 1;
							if ((int)getOriHunterData ().consumInventory [tempIndex].data [tempPotion.Value.level.ToString ()].count <= 0) {
								getOriHunterData ().consumInventory [tempIndex].data.Remove (tempPotion.Value.level.ToString ());
							}
							
							// The duration always comes from keepTime[4], while the strength is
							// indexed by the potion's level.
							BuffManager.getInstance ().RaidHunterPotion (mListIndex, mStringIndex, potionIdx, (int)tempPotion.Value.level, (float)DataManager.getInstance ().mAdminConsumData [potionIdx].keepTime [4], DataManager.getInstance ().mAdminConsumData [potionIdx].keepValue [(int)tempPotion.Value.level]);
							GlobalPotionDeday = 5.0f;
							GameManager.getInstance ().PlusAchieveData (ConstantData.COUNT_POTION);
							break;
						}
					}
				}
			}
		}
	}

	/// <summary>
	/// Applies a potion effect. load is true when restoring existing effects, which skips the
	/// visual effect. HP potions heal value percent of calculated max HP, clamped to maxHp; for
	/// example, 1000 with 30 heals 300.
	/// </summary>
	public void PotionSetting (int potionIndex, int value, bool load)
	{
		if (potionIndex == ConstantData.HP_POTION) {
			getHunterData ().nowHp = getHunterData ().nowHp + (int)((int)GameManager.getInstance ().mStatusData [mStringIndex].CalcHp * (value * 0.01f));
			if ((int)getHunterData ().nowHp > getHunterData ().maxHp) {
				getHunterData ().nowHp = getHunterData ().maxHp;
			}
			if (!load) {
				mPotionEffect [0].EffectStart ();
			}
		} else if (potionIndex == ConstantData.SPEED_POTION) {
			GameManager.getInstance ().mStatusData [mStringIndex].SetPotionSpeed (value);
			if (!load) {
				mPotionEffect [1].EffectStart ();
			}
		} else if (potionIndex == ConstantData.POWER_POTION) {
			GameManager.getInstance ().mStatusData [mStringIndex].DamagePotion (value);
			if (!load) {
				mPotionEffect [2].EffectStart ();
			}
		} else if (potionIndex == ConstantData.SHIELD_POTION) {
			GameManager.getInstance ().mStatusData [mStringIndex].ShiledPotion (value);
			if (!load) {
				mPotionEffect [3].EffectStart ();
			}
		} else if (potionIndex == ConstantData.LUCKY_POTION) {
			GameManager.getInstance ().mStatusData [mStringIndex].LuckyPotion (value);
			if (!load) {
				mPotionEffect [4].EffectStart ();
			}
		}
	}

	/// <summary>
	/// Undoes timed potions. The HP potion has no end step because its heal is instant.
	/// </summary>
	public void PotionEndSetting (int potionIndex)
	{
		if (potionIndex == ConstantData.SPEED_POTION) {
			GameManager.getInstance ().mStatusData [mStringIndex].SetPotionSpeed (0);
		} else if (potionIndex == ConstantData.POWER_POTION) {
			GameManager.getInstance ().mStatusData [mStringIndex].DamagePotionEnd ();
		} else if (potionIndex == ConstantData.SHIELD_POTION) {
			GameManager.getInstance ().mStatusData [mStringIndex].ShiledPotionEnd ();
		} else if (potionIndex == ConstantData.LUCKY_POTION) {
			GameManager.getInstance ().mStatusData [mStringIndex].LuckyPotionEnd ();
		}
	}

	/// <summary>
	/// Applies a buff effect on this hunter. load suppresses the speech line when restoring. Holy
	/// light, thunderbolt and quadro act at once and use mTargetEvil, so these need a current
	/// target. The others set modifier fields that Damaged, getDamage and FixedUpdate read.
	/// </summary>
	public void BuffSetting (int buffIndex, int value, bool load, int valueCount)
	{
		if (buffIndex == ConstantData.BUFF_SKILLSPEED) {
			if (!load) {
				mSkillMent [ConstantData.MENT_BUSUKER].RaidShow ();
			}
			SkeletonExtensions.SetColor (mAnimation.Skeleton, new Color32 (153, 51, 51, 255));
			GameManager.getInstance ().mStatusData [mStringIndex].SetSkillSpeed (value);
			// For example, a value of 150 makes skillSpeedValue 1.5 and FurySpeed 1.3.
			skillSpeedValue = 0.01f * (float)value;
			FurySpeed = 1f + skillSpeedValue * 0.2f;
		} else if (buffIndex == ConstantData.BUFF_WARCRY) {
			if (!load) {
				mSkillMent [ConstantData.MENT_WARCRY].RaidShow ();
			}
			SkillOn (ConstantData.EFFECT_WARCRY);
			warcryCheck = true;
			skillSturnValue = value;
		} else if (buffIndex == ConstantData.BUFF_HOLYLIGHT) {
			if (!load) {
				mSkillMent [ConstantData.MENT_HOLY].RaidShow ();
			}
			// With the holy light gear, a second, half-strength holy light follows 1 s later.
			StartCoroutine (HolyLightAction (value));
			if ((int)GameManager.getInstance ().mStatusData [mStringIndex].GearProperty [ConstantData.STATUS_16] [0] > 0) {
				StartCoroutine (HolyLightAction (value, true));
			}
			float tempAtkAniSpeed = getAttackTimeScale ();
			if (mTransform.position.y > mTargetEvil.transform.position.y) {
				setAnimation (ConstantUnitData.ANI_ATTACK, ANI_ATTACK_NAME, tempAtkAniSpeed, false);
			} else if (mTransform.position.y < mTargetEvil.transform.position.y) {
				setAnimation (ConstantUnitData.ANI_ATTACK_BACK, ANI_ATTACK_BACK_NAME, tempAtkAniSpeed, false);
			} else {
				if (mNowAnimation == ConstantUnitData.ANI_ATTACK) {
					setAnimation (ConstantUnitData.ANI_ATTACK, ANI_ATTACK_NAME, tempAtkAniSpeed, false);
				} else {
					setAnimation (ConstantUnitData.ANI_ATTACK_BACK, ANI_ATTACK_BACK_NAME, tempAtkAniSpeed, false);
				}
			}
			mAttackDelay = GameManager.getInstance ().mStatusData [mStringIndex].CalcAttackSpeed;
		} else if (buffIndex == ConstantData.BUFF_SHIELD) {
			if (!load) {
				mSkillMent [ConstantData.MENT_BARRIER].RaidShow ();
			}
			SkillOn (ConstantData.EFFECT_BARRIER);
			skillArmorValue = value;
		} else if (buffIndex == ConstantData.BUFF_MULTISHOT) {
			if (!load) {
				mSkillMent [ConstantData.MENT_MULTISHOT].RaidShow ();
			}
			StartCoroutine (MulitShotAction (value, valueCount));
			PlaySound (normalAttackSound);
		} else if (buffIndex == ConstantData.BUFF_DODGE) {
			if (!load) {
				mSkillMent [ConstantData.MENT_DODGE].RaidShow ();
			}
			SkillOn (ConstantData.EFFECT_DODGE);
			SkeletonExtensions.SetColor (mAnimation.Skeleton, new Color32 (255, 255, 255, 140));
			skillDodgeValue = value;
		} else if (buffIndex == ConstantData.BUFF_THUNDERBOLT) {
			if (!load) {
				mSkillMent [ConstantData.MENT_THUNDERBOLT].RaidShow ();
			}
			StartCoroutine (ThunderBoltAction (value, valueCount));

			float tempAtkAniSpeed = getAttackTimeScale ();
			if (mTransform.position.y > mTargetEvil.transform.position.y) {
				setAnimation (ConstantUnitData.ANI_ATTACK, ANI_ATTACK_NAME, tempAtkAniSpeed, false);
			} else if (mTransform.position.y < mTargetEvil.transform.position.y) {
				setAnimation (ConstantUnitData.ANI_ATTACK_BACK, ANI_ATTACK_BACK_NAME, tempAtkAniSpeed, false);
			} else {
				if (mNowAnimation == ConstantUnitData.ANI_ATTACK) {
					setAnimation (ConstantUnitData.ANI_ATTACK, ANI_ATTACK_NAME, tempAtkAniSpeed, false);
				} else {
					setAnimation (ConstantUnitData.ANI_ATTACK_BACK, ANI_ATTACK_BACK_NAME, tempAtkAniSpeed, false);
				}
			}
			mAttackDelay = GameManager.getInstance ().mStatusData [mStringIndex].CalcAttackSpeed;
			PlaySound (ConstantData.THUNDER_SOUND);
		} else if (buffIndex == ConstantData.BUFF_ICE_ARMOR) {
			if (!load) {
				mSkillMent [ConstantData.MENT_ICEARMOR].RaidShow ();
			}
			SkillOn (ConstantData.EFFECT_ICEARMOR);
			SkeletonExtensions.SetColor (mAnimation.Skeleton, new Color32 (204, 255, 255, 255));
			skillIceArmorValue = value;
		} else if (buffIndex == ConstantData.BUFF_QUADRO) {
			if (!load) {
				mSkillMent [ConstantData.MENT_QUARDRO].RaidShow ();
			}
			DamageData tempDamage = getDamage ();
			mTargetEvil.Damaged (mStringIndex, mListIndex, (int)((int)tempDamage.damage * (value * 0.01f)), tempDamage.type, false, 0, this);
			PlaySound (normalAttackSound);

			float tempAtkAniSpeed = getAttackTimeScale ();
			if (mTransform.position.y > mTargetEvil.transform.position.y) {
				setAnimation (ConstantUnitData.ANI_ATTACK, ANI_ATTACK_NAME, tempAtkAniSpeed, false);
			} else if (mTransform.position.y < mTargetEvil.transform.position.y) {
				setAnimation (ConstantUnitData.ANI_ATTACK_BACK, ANI_ATTACK_BACK_NAME, tempAtkAniSpeed, false);
			} else {
				if (mNowAnimation == ConstantUnitData.ANI_ATTACK) {
					setAnimation (ConstantUnitData.ANI_ATTACK, ANI_ATTACK_NAME, tempAtkAniSpeed, false);
				} else {
					setAnimation (ConstantUnitData.ANI_ATTACK_BACK, ANI_ATTACK_BACK_NAME, tempAtkAniSpeed, false);
				}
			}
			mAttackDelay = GameManager.getInstance ().mStatusData [mStringIndex].CalcAttackSpeed;
		} else if (buffIndex == ConstantData.BUFF_HEAL) {
			// Heal ticks add value percent of calculated max HP, clamped to maxHp.
			getHunterData ().nowHp = getHunterData ().nowHp + (int)((int)GameManager.getInstance ().mStatusData [mStringIndex].CalcHp * (value * 0.01f));
			if ((int)getHunterData ().nowHp > getHunterData ().maxHp) {
				getHunterData ().nowHp = getHunterData ().maxHp;
			}
		}
	}

	/// <summary>
	/// Undoes buff effects. The skeleton tint is reset to white only when it still matches the tint
	/// this buff set, so ending one buff does not erase another buff's later tint. For example, if
	/// ice armor tinted the skeleton after dodge, ending dodge leaves the ice tint.
	/// </summary>
	public void BuffEndSetting (int buffIndex)
	{
		if(mAnimation != null) {
			int tempR = (int)(mAnimation.Skeleton.R * 255);
			int tempG = (int)(mAnimation.Skeleton.G * 255);
			int tempB = (int)(mAnimation.Skeleton.B * 255);
			int tempA = (int)(mAnimation.Skeleton.A * 255);
			if (buffIndex == ConstantData.BUFF_SKILLSPEED) {
				if (tempR == 153 && tempG == 51 && tempB == 51 && tempA == 255) {
					SkeletonExtensions.SetColor (mAnimation.Skeleton, new Color32 (255, 255, 255, 255));
				}
				GameManager.getInstance ().mStatusData [mStringIndex].SetSkillSpeed (0);
				skillSpeedValue = 1;
				FurySpeed = 1f;
			} else if (buffIndex == ConstantData.BUFF_WARCRY) {
				SkillOff (ConstantData.EFFECT_WARCRY);
				warcryCheck = false;
				skillSturnValue = 0;
			} else if (buffIndex == ConstantData.BUFF_SHIELD) {
				SkillOff (ConstantData.EFFECT_BARRIER);
				skillArmorValue = 0;
			} else if (buffIndex == ConstantData.BUFF_DODGE) {
				if (tempR == 255 && tempG == 255 && tempB == 255 && tempA == 140) {
					SkeletonExtensions.SetColor (mAnimation.Skeleton, new Color32 (255, 255, 255, 255));
				}
				SkillOff (ConstantData.EFFECT_DODGE);
				skillDodgeValue = 0;
			} else if (buffIndex == ConstantData.BUFF_ICE_ARMOR) {
				if (tempR == 204 && tempG == 255 && tempB == 255 && tempA == 255) {
					SkeletonExtensions.SetColor (mAnimation.Skeleton, new Color32 (255, 255, 255, 255));
				}
				SkillOff (ConstantData.EFFECT_ICEARMOR);
				skillIceArmorValue = 0;
			} else if (buffIndex == ConstantData.BUFF_HEAL) {
				if ((int)GameManager.getInstance ().mStatusData [mStringIndex].GearProperty [ConstantData.STATUS_30] [0] > 0) {
					BuffManager.getInstance ().RaidHunterBuff (mListIndex, mStringIndex, ConstantData.BUFF_HEAL, 5, (int)GameManager.getInstance ().mStatusData [mStringIndex].GearProperty [ConstantData.STATUS_30] [0]);
				}
			}
		}
	}

	/// <summary>
	/// Enters attack mode with a squared melee range of 1500 for sword and hammer, or 40000 for
	/// other jobs. FixedUpdate does the chasing and attacking.
	/// </summary>
	public void HuntingAttackSetting ()
	{
		if ((int)getOriHunterData ().job == ConstantData.SWORD || (int)getOriHunterData ().job == ConstantData.HAMMER) {
			mRange = 1500;
		} else {
			mRange = 200 * 200;
		}
		mAttackCheck = true;
	}

	/// <summary>
	/// Called when the target is gone. If every enemy is dead, the raid reorders; otherwise the
	/// collider is toggled so that an overlapping enemy triggers again and becomes the next target.
	/// </summary>
	public void HuntingAttackEnd ()
	{
		mTargetEvil = null;
		mAttackCheck = false;
		if (mAroundEvil != null && mAroundEvil.Count > 0) {
			mAroundEvil.Clear ();
		}
		if (GameManager.getInstance ().mRaidInfo.EvilAllDie ()) { //모든 몬스터가 죽었는지 여부
			GameManager.getInstance().mRaidInfo.mRaidActionList.RaidReOrder();
		} else {
			StartCoroutine (HuntingAttackEndRoutine ());
		}
	}

	/// <summary>
	/// Off for one frame and then back on, which makes Unity resend trigger-enter events for
	/// enemies still overlapping.
	/// </summary>
	IEnumerator HuntingAttackEndRoutine ()
	{
		mCollider.enabled = false;
		yield return null;
		mCollider.enabled = true;
	}

	public void ShowDamage (int type, int count)
	{
        DamageManager.getInstance ().RaidShow (type, count, mTransform.position);
	}

	/// <summary>
	/// Per physics step: runs the potion delay, attack lock and attack delay timers, then either
	/// chases and attacks the target or walks to the scripted destination. Units whose key is not
	/// in the raid hunter table, such as after init, are skipped. Inside FixedUpdate,
	/// Time.deltaTime is the fixed step.
	/// </summary>
	void FixedUpdate ()
	{
		if (GameManager.getInstance ().mRaidData.hunter.ContainsKey (mStringIndex)) {
			TestStateShow = (int)getHunterData ().state;
			if ((float)GlobalPotionDeday > 0) {
				GlobalPotionDeday -= Time.deltaTime;
			}

			// When the attack animation lock runs out, it clears mAttackAniCheck so that movement
			// and attacks can resume.
			if (AttackAniTime <= 0) {
				AttackAniTime = 0;
				mAttackAniCheck = false;
			} else if (AttackAniTime > 0) {
				AttackAniTime -= Time.deltaTime;
			}
			if (mAttackDelay < 0) {
				mAttackDelay = 0;
			} else if (mAttackDelay > 0) {
				mAttackDelay -= Time.deltaTime;
			}
				
			if (mAttackCheck && !GameManager.getInstance ().mRaidData.mHunterDie [mListIndex]) {
				// A missing, removed or zero-HP target ends the attack at once and waits for the
				// next trigger.
				if (mTargetEvil == null || !GameManager.getInstance ().mEvilData.data.ContainsKey (mTargetEvil.mStringIndex) ||(int)GameManager.getInstance ().mEvilData.data [mTargetEvil.mStringIndex].nowHp <= 0) {
					HuntingAttackEnd ();
					return;
				}

				if (!mAttackAniCheck) {
					// Out of range, the hunter steps toward the target at 105 units per second and
					// depth is recomputed from y. In range, it attacks when the delay allows, and
					// otherwise switches from walking to the matching idle clip.
					if (Vector2.SqrMagnitude(mTransform.localPosition - mTargetEvil.transform.localPosition) > mRange) {
						getHunterData ().position = Vector3.MoveTowards (new Vector3 (mTransform.localPosition.x, mTransform.localPosition.y, -1), new Vector3 (mTargetEvil.transform.localPosition.x, mTargetEvil.transform.localPosition.y, -1), 105 * Time.deltaTime);
						getHunterData ().position = new Vector3(getHunterData ().position.x, getHunterData ().position.y, -100 + getHunterData ().position.y);
						mTransform.localPosition = getHunterData ().position;

						if (mTransform.position.y > mTargetEvil.transform.position.y) {
							if (mNowAnimation != ConstantUnitData.ANI_WALK) {
								setAnimation (ConstantUnitData.ANI_WALK, ConstantUnitData.ANI_WALK_NAME);
							}
						} else if (mTransform.position.y < mTargetEvil.transform.position.y) {
							if (mNowAnimation != ConstantUnitData.ANI_WALK_BACK) {
								setAnimation (ConstantUnitData.ANI_WALK_BACK, ConstantUnitData.ANI_WALK_BACK_NAME);
							}
						}
					} else if (mAttackDelay <= 0) {
						HuntingAttackAction ();
					} else {
						if (mNowAnimation == ConstantUnitData.ANI_WALK) {
							setAnimation (ConstantUnitData.ANI_NORMAL, ConstantUnitData.ANI_NORMAL_NAME);
						} else if (mNowAnimation == ConstantUnitData.ANI_WALK_BACK) {
							setAnimation (ConstantUnitData.ANI_NORMAL_BACK, ConstantUnitData.ANI_NORMAL_BACK_NAME);
						}
					}
					// The sprite faces left (0°) when the target is to the left and right (180°)
					// when it is to the right; at equal x the facing is kept.
					if (mTransform.position.x > mTargetEvil.transform.position.x) {
						if (mCharacter.localRotation != mLeftDirection) {
							mCharacter.localRotation = Quaternion.Euler (0, 0, 0);
						}
					} else if (mTransform.position.x < mTargetEvil.transform.position.x) {
						if (mCharacter.localRotation != mRightDirection) {
							mCharacter.localRotation = Quaternion.Euler (0, 180, 0);
						}
					}
				}
			} else if (mWalkCheck && !mAttackAniCheck && !GameManager.getInstance ().mRaidData.mHunterDie [mListIndex]) {
				if (mTargetPosition != null) {
					// Arrival below the range threshold hands control back to the state queue.
					// MoveTowards lands exactly on the target, so the 0.0001 scripted range is
					// always reached.
					if (Vector2.SqrMagnitude(mTransform.localPosition - mTargetPosition.position) < mRange) {
						FsmMoveEnd ();
					} else {
						getHunterData ().position = Vector3.MoveTowards (new Vector3 (mTransform.localPosition.x, mTransform.localPosition.y, -1), new Vector3 (mTargetPosition.position.x, mTargetPosition.position.y, -1), 105 * Time.deltaTime);
						getHunterData ().position = new Vector3(getHunterData ().position.x, getHunterData ().position.y, -100 + getHunterData ().position.y);
						mTransform.localPosition = getHunterData ().position;

						if (mTransform.position.y > mTargetPosition.position.y) {
							if (mNowAnimation != ConstantUnitData.ANI_WALK) {
								setAnimation (ConstantUnitData.ANI_WALK, ConstantUnitData.ANI_WALK_NAME);
							}
						} else if (mTransform.position.y < mTargetPosition.position.y) {
							if (mNowAnimation != ConstantUnitData.ANI_WALK_BACK) {
								setAnimation (ConstantUnitData.ANI_WALK_BACK, ConstantUnitData.ANI_WALK_BACK_NAME);
							}
						}
					}
					if (mTransform.position.x > mTargetPosition.position.x) {
						if (mCharacter.localRotation != mLeftDirection) {
							mCharacter.localRotation = Quaternion.Euler (0, 0, 0);
						}
					} else if (mTransform.position.x < mTargetPosition.position.x) {
						if (mCharacter.localRotation != mRightDirection) {
							mCharacter.localRotation = Quaternion.Euler (0, 180, 0);
						}
					}
				}
			}
		}
	}

	/// <summary>
	/// Resets the hit count only when at most one enemy is nearby, so the count carries over when
	/// switching between several enemies in a group.
	/// </summary>
	private void InitTargetAttackCount ()
	{
		if (mAroundEvil == null || mAroundEvil.Count <= 1) {
			TargetAttackCount = 0;
		}
	}

	/// <summary>
	/// Registers a live raid enemy that entered the trigger and picks a target. The new enemy is
	/// taken when there is no target, or when the current target is no longer in the enemy data.
	/// Otherwise the closer of the two wins, and each switch re-enters attack mode.
	/// </summary>
	private void OnTriggerEnter2D (Collider2D hit)
	{
		if (hit != null) {
			if (hit.CompareTag ("RaidEvil")) {
				// Enemies already marked dead in the raid are ignored.
				if (!GameManager.getInstance().mRaidData.mEvilDie[hit.GetComponent<RaidEvilCtrl>().mListIndex]) {
					if (mAroundEvil == null) {
						mAroundEvil = new List<RaidEvilCtrl> ();
					}
					if (!mAroundEvil.Contains (hit.GetComponent<RaidEvilCtrl> ())) {
						mAroundEvil.Add (hit.GetComponent<RaidEvilCtrl> ());
					}

					if (mTargetEvil == null) {
						mTargetEvil = hit.GetComponent<RaidEvilCtrl> ();
						InitTargetAttackCount ();
						HuntingAttackSetting ();
					} else if (GameManager.getInstance ().mEvilData.data.ContainsKey (mTargetEvil.mStringIndex)) {
						if (Vector2.SqrMagnitude(mTransform.localPosition - hit.transform.localPosition) < Vector2.SqrMagnitude(mTransform.localPosition - mTargetEvil.transform.localPosition)) {
							mTargetEvil = hit.GetComponent<RaidEvilCtrl> ();
							InitTargetAttackCount ();
							HuntingAttackSetting ();
						}
					} else {
						mTargetEvil = hit.GetComponent<RaidEvilCtrl> ();
						InitTargetAttackCount ();
						HuntingAttackSetting ();
					}
				}
			}
		}
	}

	/// <summary>
	/// Enemies leaving the trigger drop out of the nearby list but stay the target if they were
	/// one; FixedUpdate keeps chasing them.
	/// </summary>
	private void OnTriggerExit2D (Collider2D collision)
	{
		if (collision != null) {
			if (collision.CompareTag ("RaidEvil")) {
				if (mAroundEvil != null && mAroundEvil.Contains (collision.GetComponent<RaidEvilCtrl> ())) {
					mAroundEvil.Remove (collision.GetComponent<RaidEvilCtrl> ());
				}
			}
		}
	}

	private static Vector2[] mDirectionList=new Vector2[4]{
			new Vector2(1f,0f),
			new Vector2(-1f,0f),
			new Vector2(0,1f),
			new Vector2(0,-1f)
	};

	/// <summary>
	/// Maps a weapon index from 0 to 35, in four job groups of nine, to its skin name, and adds a
	/// tier suffix by upgrade level. For example, index 4 at level 16 gives weapon_h1_b_01_2. An
	/// index outside 0..35 leaves the name empty apart from the suffix.
	/// </summary>
	private string getWeaponImage (int weaponIndex, int upgrade = 0)
	{
		string tempStringName = string.Empty;
		switch (weaponIndex) {
		case 0:
			tempStringName = "weapon_h1_a_01";
			break;
		case 1:
			tempStringName = "weapon_h1_a_02";
			break;
		case 2:
			tempStringName = "weapon_h1_a_03";
			break;
		case 3:
			tempStringName = "weapon_h1_a_04";
			break;
		case 4:
			tempStringName = "weapon_h1_b_01";
			break;
		case 5:
			tempStringName = "weapon_h1_b_02";
			break;
		case 6:
			tempStringName = "weapon_h1_b_03";
			break;
		case 7:
			tempStringName = "weapon_h1_c_01";
			break;
		case 8:
			tempStringName = "weapon_h1_c_02";
			break;


		case 9:
			tempStringName = "weapon_h2_a_01";
			break;
		case 10:
			tempStringName = "weapon_h2_a_02";
			break;
		case 11:
			tempStringName = "weapon_h2_a_03";
			break;
		case 12:
			tempStringName = "weapon_h2_a_04";
			break;
		case 13:
			tempStringName = "weapon_h2_b_01";
			break;
		case 14:
			tempStringName = "weapon_h2_b_02";
			break;
		case 15:
			tempStringName = "weapon_h2_b_03";
			break;
		case 16:
			tempStringName = "weapon_h2_c_01";
			break;
		case 17:
			tempStringName = "weapon_h2_c_02";
			break;


		case 18:
			tempStringName = "weapon_h3_a_01";
			break;
		case 19:
			tempStringName = "weapon_h3_a_02";
			break;
		case 20:
			tempStringName = "weapon_h3_a_03";
			break;
		case 21:
			tempStringName = "weapon_h3_a_04";
			break;
		case 22:
			tempStringName = "weapon_h3_b_01";
			break;
		case 23:
			tempStringName = "weapon_h3_b_02";
			break;
		case 24:
			tempStringName = "weapon_h3_b_03";
			break;
		case 25:
			tempStringName = "weapon_h3_c_01";
			break;
		case 26:
			tempStringName = "weapon_h3_c_02";
			break;


		case 27:
			tempStringName = "weapon_h4_a_01";
			break;
		case 28:
			tempStringName = "weapon_h4_a_02";
			break;
		case 29:
			tempStringName = "weapon_h4_a_03";
			break;
		case 30:
			tempStringName = "weapon_h4_a_04";
			break;
		case 31:
			tempStringName = "weapon_h4_b_01";
			break;
		case 32:
			tempStringName = "weapon_h4_b_02";
			break;
		case 33:
			tempStringName = "weapon_h4_b_03";
			break;
		case 34:
			tempStringName = "weapon_h4_c_01";
			break;
		case 35:
			tempStringName = "weapon_h4_c_02";
			break;
		}

		// The thresholds are checked from the highest down: 20 and above gives _3, 15 to 19 gives
		// _2, 10 to 14 gives _1, and below 10 gives no suffix.
		if (upgrade >= 20) {
			tempStringName += "_3";
		} else if (upgrade >= 15) {
			tempStringName += "_2";
		} else if (upgrade >= 10) {
			tempStringName += "_1";
		}

		return tempStringName;
	}

	/// <summary>
	/// Adds a face to the skin currently on the skeleton, changing that skin object in place.
	/// Expressions 2 and 3 pick one of three faces by body index band: 0–19 or 60–79, 20–39 or
	/// 80–99, 40–59 or 100–119. For example, body 85 with expression 3 gets emotion_6. Body indexes
	/// outside these bands get no face for those expressions.
	/// </summary>
	public void EmotionChange (int expression)
	{
		Skin tempSkin = mAnimation.skeleton.Skin;
		
		if (expression == 0) {
			tempSkin.AddFromSkin (mAnimation.skeleton.Data.FindSkin ("emotion_0"));
		} else if (expression == 1) {
			tempSkin.AddFromSkin (mAnimation.skeleton.Data.FindSkin ("emotion_1"));
		} else if (expression == 2) {
			if (((int)getOriHunterData ().bodyIndex >= 0 && (int)getOriHunterData ().bodyIndex <= 19) || ((int)getOriHunterData ().bodyIndex >= 60 && (int)getOriHunterData ().bodyIndex <= 79)) {
				tempSkin.AddFromSkin (mAnimation.skeleton.Data.FindSkin ("emotion_2"));
			} else if (((int)getOriHunterData ().bodyIndex >= 20 && (int)getOriHunterData ().bodyIndex <= 39) || ((int)getOriHunterData ().bodyIndex >= 80 && (int)getOriHunterData ().bodyIndex <= 99)) {
				tempSkin.AddFromSkin (mAnimation.skeleton.Data.FindSkin ("emotion_3"));
			} else if (((int)getOriHunterData ().bodyIndex >= 40 && (int)getOriHunterData ().bodyIndex <= 59) || ((int)getOriHunterData ().bodyIndex >= 100 && (int)getOriHunterData ().bodyIndex <= 119)) {
				tempSkin.AddFromSkin (mAnimation.skeleton.Data.FindSkin ("emotion_4"));
			}
		} else if (expression == 3) {
			if (((int)getOriHunterData ().bodyIndex >= 0 && (int)getOriHunterData ().bodyIndex <= 19) || ((int)getOriHunterData ().bodyIndex >= 60 && (int)getOriHunterData ().bodyIndex <= 79)) {
				tempSkin.AddFromSkin (mAnimation.skeleton.Data.FindSkin ("emotion_5"));
			} else if (((int)getOriHunterData ().bodyIndex >= 20 && (int)getOriHunterData ().bodyIndex <= 39) || ((int)getOriHunterData ().bodyIndex >= 80 && (int)getOriHunterData ().bodyIndex <= 99)) {
				tempSkin.AddFromSkin (mAnimation.skeleton.Data.FindSkin ("emotion_6"));
			} else if (((int)getOriHunterData ().bodyIndex >= 40 && (int)getOriHunterData ().bodyIndex <= 59) || ((int)getOriHunterData ().bodyIndex >= 100 && (int)getOriHunterData ().bodyIndex <= 119)) {
				tempSkin.AddFromSkin (mAnimation.skeleton.Data.FindSkin ("emotion_7"));
			}
		}else if(expression == 4){
			tempSkin.AddFromSkin (mAnimation.skeleton.Data.FindSkin ("emotion_8"));
		}
	}

	/// <summary>
	/// Damage and type of one rolled hit, as returned by getDamage.
	/// </summary>
	private class DamageData
	{
		public ObscuredInt damage;
		public ObscuredInt type;
	}
}
