/*
 * Drives one monster on a tile map. Its game data lives in the EvilData record that getEvilData
 * looks up in GameManager by mStringIndex, while this component keeps only motion, animation and
 * buff display state. Init builds the appearance, nickname, HP bar and collider from that record.
 * Behaviour runs off the record's mFsmQueue: FsmActionQueue handles the state at the head, the
 * hunting state asks PathfindManager for a path, and FixedUpdate walks that path, calling
 * FsmMoveEnd to advance or run the next state, or chases and hits a target hunter. Damaged pays
 * rewards at zero HP and queues the dead state, which later calls Dead to remove the monster's
 * entries and hand the object to PoolingSystem.
 */
using CodeStage.AntiCheat.ObscuredTypes;
using Spine.Unity;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using UnityEngine;
using UnityEngine.Rendering;

/// <summary>
/// Nearly every member reads or writes the shared EvilData record through getEvilData instead of
/// local fields. The record, not this component, carries HP, state, position, area and the FSM
/// queue from one call to the next.
/// </summary>
public class EvilCtrl : MonoBehaviour
{
    public TextMesh Nickname;
    public GameObject StatusGroup;
    public GameObject HpBar;
    public SpriteRenderer HpBarRender;

    public MentCtrl MentCtrl;
    public SortingGroup MentSort;

    /// <summary>
    /// Grid nodes returned by PathfindManager for the current move. MoveInit empties the list and
    /// resets mPathPrograss, the index of the next node to take, to 0. NextMovePosChange then
    /// consumes the nodes in order.
    /// </summary>
    private List<Node> mPath = new List<Node>();
    private int mPathPrograss = 0;
    /// <summary>
    /// Set by DeportEvil before its half-second wait. While it is true, the hunting state in
    /// FsmActionQueue does nothing and stays at the head of the queue, so a monster about to be
    /// removed picks no new destination. Init clears it.
    /// </summary>
    private bool WaitFlag = false;

    private Vector3 cameraScreenPos;
    private Vector3 changePos;

    /// <summary>
    /// These are grid coordinates, not world positions. mMyCurPos comes from
    /// ConvertUtility.convertMapVector of the transform and is overwritten with each path node as
    /// that node is taken. mDestination is the cell the current move ends on, and mNextMovePos is
    /// the node now being walked to.
    /// </summary>
    private Vector2 mMyCurPos = Vector2.zero;
    private Vector2 mDestination = Vector2.zero;
    private Vector2 mNextMovePos = Vector2.zero;

    /// <summary>
    /// Seconds left before the next attack may fire. HuntingAttackAction sets it to 1 +
    /// attackSpeedSlow and FixedUpdate counts it down. Once it drops below zero, FixedUpdate snaps
    /// it to 0 and releases the attack animation lock.
    /// </summary>
    private float mAttackDelay = 0f;
    /// <summary>
    /// Compared against squared distances from Vector2.SqrMagnitude, so the 0.08 set in Init and
    /// UnitAttack means a real reach of about 0.283 units, the square root of 0.08. The same reach
    /// is used both for arriving at a path node and for standing close enough to attack.
    /// </summary>
    private float mRange;

    /// <summary>
    /// Left is the identity rotation and right is a 180 degree turn about Y, which mirrors the
    /// skeleton. FixedUpdate compares mCharacter's rotation with these before writing a new one, so
    /// an unchanged facing is not rewritten every tick.
    /// </summary>
    private Quaternion mLeftDirection = Quaternion.Euler(0, 0, 0);
    private Quaternion mRightDirection = Quaternion.Euler(0, 180, 0);

    /// <summary>
    /// mAttackCheck selects the chase-and-attack branch of FixedUpdate and mWalkCheck selects the
    /// path-walking branch. mMoveFail records that PathfindManager called back with failure, and it
    /// is read only in Start.
    /// </summary>
    private bool mAttackCheck = false;
    private bool mWalkCheck = false;
    private bool mMoveFail = false;

    /// <summary>
    /// Animation type last passed to setAnimation. FixedUpdate checks it so looping walk and idle
    /// clips are not restarted every tick, and uses it to choose between the front and back idle
    /// pose.
    /// </summary>
    private int mNowAnimation;

    public int mIndex;
    public string mStringIndex;
    public Transform mTransform;
    public HunterCtrl mTargetUnit;
    public Collider2D mCollider;

    public Transform mCharacter;
    public SkeletonAnimation mAnimation;

    public GameObject mSturn;
    public GameObject mIceArmor;
    public GameObject mCurse;
    public GameObject mFire;

    /// <summary>
    /// mDamageRoutine is non-null while DamageDlay runs, which keeps Damaged from starting a second
    /// copy. mSpecialRoutine holds the colour pulse started by InitSpecial so that a later
    /// InitSpecial can stop it first.
    /// </summary>
    private Coroutine mDamageRoutine;
    private Coroutine mSpecialRoutine;

    /// <summary>
    /// World position of the path node being walked to, built in NextMovePosChange. It stays null
    /// until the first node is taken, and the walking branch of FixedUpdate runs only when it is
    /// non-null.
    /// </summary>
    private TargetPosition mTargetPosition;

    /// <summary>
    /// True from the moment an attack fires until mAttackDelay runs out. While it is set,
    /// FixedUpdate neither chases nor walks nor switches to idle. UnitAttackEnd and the sturn
    /// branch of FixedUpdate also clear it.
    /// </summary>
    private bool mAttackAniCheck = false;

    /// <summary>
    /// Hunters that have hit this monster, keyed by hunter index; only the keys are read. On death
    /// the exp and gold are divided by its Count, and each listed hunter still present in
    /// mHunterCtrl is paid. Init replaces it with a new empty dictionary.
    /// </summary>
    private Dictionary<string, int> expHunter = new Dictionary<string, int>();

    //Stat
    private ObscuredInt damage;
    /// <summary>
    /// damage and armor are copied from EvilData by SettingProperty. They are held as ObscuredInt
    /// from the anti-cheat library, which keeps the value encoded in memory and converts implicitly
    /// to int where the arithmetic uses it.
    /// </summary>
    private ObscuredInt armor;
    /// <summary>
    /// Outgoing damage multiplier: 1 after Init, 3 after BossPost. Any value other than 1 also
    /// stops BuffSetting and BuffEndSetting from recolouring the skeleton, so the BossPost tint
    /// survives buffs.
    /// </summary>
    private int bossPost = 1;
    private ObscuredInt hp;

    /// <summary>
    /// Holds the heal a hunter gains from one hit in Damaged. It is set, applied and put back to 0
    /// within the same call.
    /// </summary>
    private ObscuredInt AddHpItem = 0;

    //Buff
    private bool sturn;
    /// <summary>
    /// attackSpeedSlow is the ice armor percentage as a fraction, so a value of 30 becomes 0.3. It
    /// lengthens the delay between attacks and slows the attack clip. While it is non-zero,
    /// IceArmorAction ignores new requests.
    /// </summary>
    private float attackSpeedSlow;
    /// <summary>
    /// Base Spine time scale, set to 1.4 in Init. setAnimation uses it whenever no explicit speed
    /// is given.
    /// </summary>
    private float aniSpeed;
    /// <summary>
    /// Curse percentage as a fraction. HuntingAttackAction subtracts this share of base damage from
    /// each hit, and while it is non-zero CurseDamage ignores new requests.
    /// </summary>
    private float curseDamageValue;

    //Special
    private float specialTimeInterval = 1f;
    /// <summary>
    /// specialTimer is the progress of one colour fade, counted from 0 up to specialTimeInterval.
    /// With specialSpeed at 2 it gains twice the frame time each frame, so each fade lasts about
    /// half a second.
    /// </summary>
    private float specialTimer = 0f;
    private float specialSpeed = 2f;

    /// <summary>
    /// specialTargetColor is where the running fade is heading: special0 on every other fade and
    /// specialSelectColor on the rest. special1 to special4 are picked for specialType 1 to 4,
    /// normal is the untinted white, and servant is the fixed tint for evilType 4.
    /// </summary>
    private Color32 specialTargetColor;
    private Color32 special0 = new Color32(77, 75, 80, 255);
    private Color32 special1 = new Color32(170, 68, 68, 255);
    private Color32 special2 = new Color32(68, 113, 170, 255);
    private Color32 special3 = new Color32(170, 141, 68, 255);
    private Color32 special4 = new Color32(87, 121, 49, 255);
    private Color32 normal = new Color32(255, 255, 255, 255);
    private Color32 servant = new Color32(59, 59, 76, 255);

    /// <summary>
    /// specialSelectColor is the type colour chosen in InitSpecial. specialNowColor is the colour
    /// the skeleton currently shows, and each fade step lerps from it, so a new fade continues from
    /// wherever the last one stopped.
    /// </summary>
    private Color32 specialSelectColor;
    private Color32 specialNowColor;

    /// <summary>
    /// Flipped at the start of every SpecialSetting run to alternate the fade target. InitSpecial
    /// resets it to false, so the first fade after Init heads for the type colour.
    /// </summary>
    private bool specialFlag;

    /// <summary>
    /// World units per second. Init sets it from the stage level, so stage 3 gives 3 * 0.1 + 0.4 =
    /// 0.7.
    /// </summary>
    private float moveSpeed = 0.4f;

    private static Vector2[] mDirectionList = new Vector2[] { new Vector2(1f, 0f), new Vector2(-1f, 0f), new Vector2(0f, 1f), new Vector2(0f, -1f) };

    /// <summary>
    /// Prepares this component for the monster whose EvilData is stored under index. The buff
    /// fields and bossPost are reset first, and mStringIndex is set before any getEvilData call
    /// because every later step reads the record through that key. The record must already be in
    /// GameManager.mEvilData.data, or the dictionary lookups throw.
    /// </summary>
    public void Init(int index)
    {
        sturn = false;
        attackSpeedSlow = 0f;
        curseDamageValue = 0f;
        aniSpeed = 1.4f;
        bossPost = 1;

        expHunter = new Dictionary<string, int>();
        mIndex = index;
        mStringIndex = index.ToString();
        mSturn.SetActive(false);
        mIceArmor.SetActive(false);
        mCurse.SetActive(false);

        mRange = 0.08f;
        mMoveFail = false;
        WaitFlag = false;
        mTargetUnit = null;
        this.moveSpeed = (int)GameManager.getInstance().mUserData.mStageLevel * 0.1f + 0.4f;

        // Each monster's speech bubble gets its own sorting order, index plus 100, so overlapping
        // bubbles draw in a fixed order; index 7 sorts at 107.
        MentSort.sortingOrder = index + 100;

        InitHeightPos();
        // Costume runs before InitSpecial and BuffAllEndSetting so that their skeleton tints are
        // applied to the skeleton set up by setCostumeAni.
        Costume();
        InitSpecial();

        StatusGroup.SetActive(true);

        BuffAllEndSetting();
        InitNickname();
        InitEvilHpBar();
        this.MentCtrl.Hide();
        // Starts the looping front idle clip with a time scale of -1, which setAnimation treats as
        // a request to use aniSpeed.
        setAnimation(ConstantUnitData.ANI_EVIL_NORMAL, "stay", -1f);
        this.SettingProperty();

        // A record saved in the respawn or hunting state goes through UnitAttackEnd, which clears
        // any target and leaves the collider enabled after a one-frame toggle. Every other state
        // disables the collider, so hunters cannot trigger it until a respawn turns it on again.
        if (getEvilData().state == ConstantUnitData.EVIL_FSM_RESPWAN || getEvilData().state == ConstantUnitData.EVIL_FSM_HUNTING)
        {
            UnitAttackEnd();
        }
        else
        {
            setHunttingSetting(false);
        }
    }

    /// <summary>
    /// Builds the nickname as Unity rich text: an opening colour tag chosen by the monster's kind,
    /// then the title from mAdminEvilData for this evilIndex, then a closing tag.
    /// </summary>
    private void InitNickname()
    {
        StringBuilder name = new StringBuilder();

        // specialType is checked first, so a special monster of evilType 4 still gets the special
        // colour and its fixed text prefix.
        if (getEvilData().specialType > 0)
        {
            name.Append("<color='#E65353'>돌연변이 ");
        }
        else if (getEvilData().evilType == 4)
        {
            name.Append("<color='#7C7C88'>");
        }
        else
        {
            name.Append("<color='#F09696'>");
        }

        name.Append(DataManager.getInstance().mAdminEvilData[getEvilData().evilIndex].title);
        name.Append("</color>");

        Nickname.text = name.ToString();
    }

    /// <summary>
    /// Sets the base tint, scale and colour pulse. Only monsters with specialType 1 to 4 pulse;
    /// others get a flat colour.
    /// </summary>
    private void InitSpecial()
    {
        specialFlag = false;
        specialTimer = 0f;

        // evilType 4 only gets the servant tint. Its scale and any running pulse are left as they
        // were.
        if (getEvilData().evilType == 4)
        {
            mAnimation.Skeleton.SetColor(servant);
        }
        else
        {
            specialNowColor = normal;
            mAnimation.Skeleton.SetColor(normal);

            if (getEvilData().specialType == 1)
            {
                if (mSpecialRoutine != null)
                {
                    StopCoroutine(mSpecialRoutine);
                }

                // Special types 1 to 4 differ only in colour. Each stops any earlier pulse, scales
                // the object to 1.25, stores its own colour and starts SpecialSetting.
                gameObject.transform.localScale = new UnityEngine.Vector2(1.25f, 1.25f);
                specialSelectColor = special1;
                mSpecialRoutine = StartCoroutine(this.SpecialSetting());
            }
            else if (getEvilData().specialType == 2)
            {
                if (mSpecialRoutine != null)
                {
                    StopCoroutine(mSpecialRoutine);
                }

                gameObject.transform.localScale = new UnityEngine.Vector2(1.25f, 1.25f);
                specialSelectColor = special2;
                mSpecialRoutine = StartCoroutine(this.SpecialSetting());
            }
            else if (getEvilData().specialType == 3)
            {
                if (mSpecialRoutine != null)
                {
                    StopCoroutine(mSpecialRoutine);
                }

                gameObject.transform.localScale = new UnityEngine.Vector2(1.25f, 1.25f);
                specialSelectColor = special3;
                mSpecialRoutine = StartCoroutine(this.SpecialSetting());
            }
            else if (getEvilData().specialType == 4)
            {
                if (mSpecialRoutine != null)
                {
                    StopCoroutine(mSpecialRoutine);
                }

                gameObject.transform.localScale = new UnityEngine.Vector2(1.25f, 1.25f);
                specialSelectColor = special4;
                mSpecialRoutine = StartCoroutine(this.SpecialSetting());
            }
            else
            {
                if (mSpecialRoutine != null)
                {
                    StopCoroutine(mSpecialRoutine);
                }

                // Ordinary monsters go back to scale 1, so a 1.25 scale left from an earlier
                // special setup does not carry over.
                gameObject.transform.localScale = new UnityEngine.Vector2(1f, 1f);
            }
        }
    }

    /// <summary>
    /// Colours and scales the HP bar from the fraction nowHp / hp. For example, nowHp 30 of 100
    /// gives 0.3, which falls below 0.5 but at or above 0.2 and takes the middle colour, and the
    /// bar's x scale becomes 0.3. A fraction at or below zero is clamped to 0 and uses the lowest
    /// colour.
    /// </summary>
    private void InitEvilHpBar()
    {
        float value = (float)getEvilData().nowHp / (int)getEvilData().hp;
        if (value <= 0f)
        {
            value = 0f;
            HpBarRender.color = new Color32(231, 48, 32, 255);
        }
        else if (value >= 0.5f)
        {
            HpBarRender.color = new Color32(102, 231, 32, 255);
        }
        else if (value >= 0.2f)
        {
            HpBarRender.color = new Color32(231, 153, 32, 255);
        }
        else
        {
            HpBarRender.color = new Color32(231, 48, 32, 255);
        }

        // The bar's x scale is the HP fraction itself; its y is copied from this object's own
        // scale.
        HpBar.transform.localScale = new Vector3(value, transform.localScale.y);
    }

    /// <summary>
    /// Positions the stun marker, nickname and speech bubble for the monster's size. The nickname
    /// always sits 0.05 above the marker, and the bubble's y equals the marker's y minus 0.39, so
    /// 0.55 gives a bubble at 0.16. An evilType outside 0 to 4 keeps the positions it already had.
    /// </summary>
    private void InitHeightPos()
    {
        if (getEvilData().evilType == 0)
        {
            mSturn.transform.localPosition = new UnityEngine.Vector2(0, 0.39f);
            Nickname.transform.localPosition = new UnityEngine.Vector2(0, 0.44f);
            this.MentCtrl.gameObject.transform.localPosition = new UnityEngine.Vector2(0f, 0f);
        }
        else if (getEvilData().evilType == 1)
        {
            if (DataManager.getInstance().mAdminEvilData[getEvilData().evilIndex].area == 1)
            {
                mSturn.transform.localPosition = new UnityEngine.Vector2(0, 0.465f);
                Nickname.transform.localPosition = new UnityEngine.Vector2(0, 0.515f);
                this.MentCtrl.gameObject.transform.localPosition = new UnityEngine.Vector2(0f, 0.075f);
            }
            else
            {
                mSturn.transform.localPosition = new UnityEngine.Vector2(0, 0.39f);
                Nickname.transform.localPosition = new UnityEngine.Vector2(0, 0.44f);
                this.MentCtrl.gameObject.transform.localPosition = new UnityEngine.Vector2(0f, 0f);
            }
        }
        else if (getEvilData().evilType == 2)
        {
            if (DataManager.getInstance().mAdminEvilData[getEvilData().evilIndex].area == 0)
            {
                mSturn.transform.localPosition = new UnityEngine.Vector2(0, 0.55f);
                Nickname.transform.localPosition = new UnityEngine.Vector2(0, 0.6f);
                this.MentCtrl.gameObject.transform.localPosition = new UnityEngine.Vector2(0f, 0.16f);
            }
            else if (DataManager.getInstance().mAdminEvilData[getEvilData().evilIndex].area == 1)
            {
                mSturn.transform.localPosition = new UnityEngine.Vector2(0, 0.55f);
                Nickname.transform.localPosition = new UnityEngine.Vector2(0, 0.6f);
                this.MentCtrl.gameObject.transform.localPosition = new UnityEngine.Vector2(0f, 0.16f);
            }
            else
            {
                mSturn.transform.localPosition = new UnityEngine.Vector2(0, 0.5f);
                Nickname.transform.localPosition = new UnityEngine.Vector2(0, 0.55f);
                this.MentCtrl.gameObject.transform.localPosition = new UnityEngine.Vector2(0f, 0.11f);
            }
        }
        else if (getEvilData().evilType == 3)
        {
            // Only evilIndex 45 to 49 are handled for evilType 3; any other index of that type
            // keeps its current positions.
            if (getEvilData().evilIndex == 45)
            {
                mSturn.transform.localPosition = new UnityEngine.Vector2(0, 0.7f);
                Nickname.transform.localPosition = new UnityEngine.Vector2(0, 0.75f);
                this.MentCtrl.gameObject.transform.localPosition = new UnityEngine.Vector2(0f, 0.31f);
            }
            else if (getEvilData().evilIndex == 46)
            {
                mSturn.transform.localPosition = new UnityEngine.Vector2(0, 0.78f);
                Nickname.transform.localPosition = new UnityEngine.Vector2(0, 0.83f);
                this.MentCtrl.gameObject.transform.localPosition = new UnityEngine.Vector2(0f, 0.39f);
            }
            else if (getEvilData().evilIndex == 47)
            {
                mSturn.transform.localPosition = new UnityEngine.Vector2(0, 0.75f);
                Nickname.transform.localPosition = new UnityEngine.Vector2(0, 0.8f);
                this.MentCtrl.gameObject.transform.localPosition = new UnityEngine.Vector2(0f, 0.36f);
            }
            else if (getEvilData().evilIndex == 48)
            {
                mSturn.transform.localPosition = new UnityEngine.Vector2(0, 0.63f);
                Nickname.transform.localPosition = new UnityEngine.Vector2(0, 0.68f);
                this.MentCtrl.gameObject.transform.localPosition = new UnityEngine.Vector2(0f, 0.24f);
            }
            else if (getEvilData().evilIndex == 49)
            {
                mSturn.transform.localPosition = new UnityEngine.Vector2(0, 0.75f);
                Nickname.transform.localPosition = new UnityEngine.Vector2(0, 0.8f);
                this.MentCtrl.gameObject.transform.localPosition = new UnityEngine.Vector2(0f, 0.36f);
            }
        }
        else if (getEvilData().evilType == 4)
        {
            mSturn.transform.localPosition = new UnityEngine.Vector2(0, 0.55f);
            Nickname.transform.localPosition = new UnityEngine.Vector2(0, 0.6f);
            this.MentCtrl.gameObject.transform.localPosition = new UnityEngine.Vector2(0f, 0.16f);
        }
    }

    /// <summary>
    /// Enables the collider for true and disables it for false, writing enabled only when it
    /// differs. While the collider is off, OnTriggerEnter2D cannot fire, so hunters do not notice
    /// the monster.
    /// </summary>
    private void setHunttingSetting(bool value)
    {
        if (value == true)
        {
            if (mCollider.enabled == false)
            {
                mCollider.enabled = true;
            }
        }
        else
        {
            if (mCollider.enabled == true)
            {
                mCollider.enabled = false;
            }
        }
    }

    /// <summary>
    /// One colour fade. Each run toggles specialFlag to choose the target, moves specialNowColor
    /// toward it over about half a second, and then starts the next run.
    /// </summary>
    private IEnumerator SpecialSetting()
    {
        specialTimer = 0f;

        if (specialFlag == true)
        {
            specialFlag = false;
            specialTargetColor = special0;
        }
        else
        {
            specialFlag = true;
            specialTargetColor = specialSelectColor;
        }

        while (specialTimer < specialTimeInterval)
        {
            specialTimer += Time.deltaTime * specialSpeed;
            // Color32.Lerp clamps its factor to 0..1 and starts from the colour already reached,
            // so the fade eases toward the target and the final step, with specialTimer at or past
            // 1, lands exactly on it. At 60 frames per second specialTimer grows by about 0.033 a
            // frame, so a fade takes about 30 frames.
            specialNowColor = Color32.Lerp(specialNowColor, specialTargetColor, specialTimer);
            mAnimation.Skeleton.SetColor(specialNowColor);
            yield return null;
        }

        // Starts a fresh run of itself, which flips specialFlag and fades the other way, so the
        // colour keeps pulsing between special0 and the type colour.
        StartCoroutine(this.SpecialSetting());
    }

    //스텟 업데이트
    public void SettingProperty()
    {
        // Only copies the current values. Call it again after the record's damage or armor change,
        // because HuntingAttackAction and Damaged read these copies, not the record.
        damage = getEvilData().damage;
        armor = getEvilData().armor;
    }

    //샤우팅 액션
    public void WarcryAction(int buffIndex, float time, int value = 0)
    {
        // No new request goes to BuffManager while sturn is already set, so repeated warcries
        // neither stack nor extend it. evilType 3 monsters get 30% of the duration, so 10 seconds
        // becomes 3.
        if (!sturn)
        {
            float buf_time = time;
            if (getEvilData().evilType == 3)
            {
                buf_time *= 0.3f;
            }
            BuffManager.getInstance().EvilBuff(mStringIndex, buffIndex, buf_time, value);
        }
    }

    //아이스아머 액션
    public void IceArmorAction(int buffIndex, float time, int value)
    {
        // attackSpeedSlow is non-zero only while ice armor is applied, so a second request during
        // it is dropped. The evilType 3 shortening works as in WarcryAction.
        if (attackSpeedSlow != 0f) return;

        float buf_time = time;
        if (getEvilData().evilType == 3)
        {
            buf_time *= 0.3f;
        }

        BuffManager.getInstance().EvilBuff(mStringIndex, buffIndex, buf_time, value);
    }

    //저주타겟 액션
    public void CurseDamage(int buffIndex, float time, int value)
    {
        // curseDamageValue is non-zero only while a curse is applied, so a second request during
        // it is dropped.
        if (curseDamageValue != 0)
        {
            return;
        }

        float buf_time = time;
        if (getEvilData().evilType == 3)
        {
            buf_time *= 0.3f;
        }

        BuffManager.getInstance().EvilBuff(mStringIndex, buffIndex, buf_time, value);
    }

    //파이어 벌크안의 정보를 버프매니저를 통해서 불러옴
    public void FireDamage(int buffIndex, float time, int value)
    {
        // Burn requests are forwarded every time, without the running-buff check or the evilType 3
        // shortening used by the other actions.
        float buf_time = time;

        BuffManager.getInstance().EvilBuff(mStringIndex, buffIndex, buf_time, value);
    }

    //버프상태 업데이트
    public void BuffSetting(int buffIndex, int value, bool load)
    {
        // Applies the effect of one buff given by its skill index, with value as a percentage.
        // Warcry sets sturn and shows its marker, ice armor and curse store value * 0.01, and burn
        // only shows the fire effect.
        if (buffIndex == AdminSkillData.WARCRY_SKILL)
        {
            sturn = true;
            mSturn.SetActive(true);
        }
        else if (buffIndex == AdminSkillData.ICEARMOR_SKILL)
        {
            attackSpeedSlow = value * 0.01f;

            // The tint is applied only to plain monsters: not special, not raised by BossPost and
            // not evilType 4. Those other monsters keep their own colours.
            if (getEvilData().specialType == 0 && bossPost == 1 && getEvilData().evilType != 4)
            {
                mAnimation.Skeleton.SetColor(new Color32(70, 130, 180, 255));
            }

            mIceArmor.SetActive(true);
        }
        else if (buffIndex == AdminSkillData.CURSE_SKILL)
        {
            curseDamageValue = (value * 0.01f);

            if (getEvilData().specialType == 0 && bossPost == 1 && getEvilData().evilType != 4)
            {
                mAnimation.Skeleton.SetColor(new Color32(255, 204, 0, 255));
            }

            mCurse.SetActive(true);
        }
        else if (buffIndex == AdminSkillData.BURN_SKILL)
        {
            mFire.SetActive(true);
        }
    }

    //버프 제거
    public void BuffEndSetting(int buffIndex)
    {
        // Undoes BuffSetting for one skill. Ending ice armor or curse zeroes its stored fraction,
        // which lets IceArmorAction or CurseDamage accept the next request, and puts a plain
        // monster back to white.
        if (buffIndex == AdminSkillData.WARCRY_SKILL)
        {
            sturn = false;
            mSturn.SetActive(false);
        }
        else if (buffIndex == AdminSkillData.ICEARMOR_SKILL)
        {
            attackSpeedSlow = 0f;

            if (getEvilData().specialType == 0 && bossPost == 1 && getEvilData().evilType != 4)
            {
                mAnimation.Skeleton.SetColor(new Color32(255, 255, 255, 255));
            }

            mIceArmor.SetActive(false);
        }
        else if (buffIndex == AdminSkillData.CURSE_SKILL)
        {
            curseDamageValue = 0;

            if (getEvilData().specialType == 0 && bossPost == 1 && getEvilData().evilType != 4)
            {
                mAnimation.Skeleton.SetColor(new Color32(255, 255, 255, 255));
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

    /// <summary>
    /// Hides all four effect objects and resets the tint of plain monsters. Only visuals are reset
    /// here: sturn, attackSpeedSlow and curseDamageValue are left as they are, which is why Init
    /// clears them itself.
    /// </summary>
    public void BuffAllEndSetting()
    {
        mSturn.SetActive(false);
        mIceArmor.SetActive(false);
        mCurse.SetActive(false);
        mFire.SetActive(false);

        if (getEvilData().specialType == 0 && getEvilData().evilType != 4)
        {
            mAnimation.Skeleton.SetColor(new Color32(255, 255, 255, 255));
        }
    }

    public void FsmClearQueue()
    {
        getEvilData().mFsmQueue.Clear();
    }

    /// <summary>
    /// Adds a state to the tail of the queue. With action true it then runs FsmActionQueue, which
    /// acts on whatever is at the head, not necessarily the state just added.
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
    /// Acts on the head of the queue without removing it; each branch decides when to dequeue. Dead
    /// and respawn dequeue at once into EvilData.state. Hunting dequeues after requesting a path,
    /// and its state is recorded later by MoveSuccess. Wait stays queued until WaitHunting removes
    /// it.
    /// </summary>
    public void FsmActionQueue()
    {
        if (getEvilData().mFsmQueue.Count > 0)
        {
            int tState = getEvilData().mFsmQueue.Peek();

            // Death: walking, chasing and the attack lock are cleared, the status display and
            // collider are switched off and buff visuals removed, so nothing can hit or trigger
            // the monster while the die clip plays.
            if (tState == ConstantUnitData.EVIL_FSM_DEAD) //죽음
            {
                mWalkCheck = false;
                mAttackCheck = false;
                mAttackAniCheck = false;
                StatusGroup.SetActive(false);
                setHunttingSetting(false);
                BuffAllEndSetting();

                // dead is set before the die clip starts. FixedUpdate, Damaged and the three
                // delete methods all check it, so the monster stops moving, ignores further hits
                // and is not deported while it waits for DeadDelay.
                getEvilData().dead = true;
                setAnimation(ConstantUnitData.ANI_EVIL_DEAD, "die", aniSpeed, false);

                // An evilType 3 death posts a toast and a chat line and ends boss mode through
                // BossModeEnd(true).
                if (getEvilData().evilType == 3)
                {
                    GameManager.getInstance().mToastMsg.ShowBossMode("<color='#E1AE68'>필드보스 처치</color>", "헌터들이 힘을 모아서 필드보스를 처치했습니다.", 5f);
                    GameManager.getInstance().mChattingInfo.InsertChat("<color='#E1AE68'>헌터들이 힘을 모아서 필드보스를 처치했습니다.</color>");

                    GameManager.getInstance().BossModeEnd(true);
                }
                // Special monsters of types 1 to 4 each post their own fixed toast and chat line.
                if (getEvilData().specialType == 1)
                {
                    GameManager.getInstance().mToastMsg.Show("<color='#AA4444'>돌연변이 몬스터를 처치했지만 HP만 많을 뿐이였다.</color>", true, 3.0F);
                    GameManager.getInstance().mChattingInfo.InsertChat("<color='#AA4444'>돌연변이 몬스터를 처치했지만 HP만 많을 뿐이였다.</color>");
                }
                else if (getEvilData().specialType == 2)
                {
                    GameManager.getInstance().mToastMsg.Show("<color='#4471AA'>돌연변이 몬스터를 처치하여 많은 경험치를 얻었다!</color>", true, 3.0F);
                    GameManager.getInstance().mChattingInfo.InsertChat("<color='#4471AA'>돌연변이 몬스터를 처치하여 많은 경험치를 얻었다!</color>");
                }
                else if (getEvilData().specialType == 3)
                {
                    GameManager.getInstance().mToastMsg.Show("<color='#AA8D44'>돌연변이 몬스터를 처치하여 많은 전리품을 얻었다!</color>", true, 3.0F);
                    GameManager.getInstance().mChattingInfo.InsertChat("<color='#AA8D44'>돌연변이 몬스터를 처치하여 많은 전리품을 얻었다!</color>");
                }
                else if (getEvilData().specialType == 4)
                {
                    GameManager.getInstance().mToastMsg.Show("<color='#577931'>돌연변이 몬스터를 처치하여 많은 강화석을 얻었다!</color>", true, 3.0F);
                    GameManager.getInstance().mChattingInfo.InsertChat("<color='#577931'>돌연변이 몬스터를 처치하여 많은 강화석을 얻었다!</color>");
                }

                // Mission progress counts this kill when the current mission is MISSION_40 and
                // evilIndex is 15, MISSION_52 and evilIndex is 30, or MISSION_35 or MISSION_62 for
                // any monster. The empty catch means a failure in this block, such as an
                // unparsable valueFirst, does not stop the rest of the death handling.
                try
                {
                    if (GameManager.getInstance().mUserData.currentMissionIdx == ConstantMissionData.MISSION_40 && getEvilData().evilIndex == 15)
                    {
                        GameManager.getInstance().mUserData.currentMissionCount++;
                        GameManager.getInstance().mMissionCtrl.InitContents();
                        // Completes the mission once the count reaches the parsed target: with
                        // valueFirst "10", the kill that raises the count from 9 to 10 calls
                        // CompMission.
                        if ((int)GameManager.getInstance().mUserData.currentMissionCount >= int.Parse(GameManager.getInstance().mMissionCtrl.getMissionData().valueFirst))
                        {
                            GameManager.getInstance().mMissionCtrl.CompMission();
                        }
                    }
                    else if (GameManager.getInstance().mUserData.currentMissionIdx == ConstantMissionData.MISSION_52 && getEvilData().evilIndex == 30)
                    {
                        GameManager.getInstance().mUserData.currentMissionCount++;
                        GameManager.getInstance().mMissionCtrl.InitContents();
                        if ((int)GameManager.getInstance().mUserData.currentMissionCount >= int.Parse(GameManager.getInstance().mMissionCtrl.getMissionData().valueFirst))
                        {
                            GameManager.getInstance().mMissionCtrl.CompMission();
                        }
                    }
                    else if (GameManager.getInstance().mUserData.currentMissionIdx == ConstantMissionData.MISSION_35 || GameManager.getInstance().mUserData.currentMissionIdx == ConstantMissionData.MISSION_62)
                    {
                        GameManager.getInstance().mUserData.currentMissionCount++;
                        GameManager.getInstance().mMissionCtrl.InitContents();
                        if ((int)GameManager.getInstance().mUserData.currentMissionCount >= int.Parse(GameManager.getInstance().mMissionCtrl.getMissionData().valueFirst))
                        {
                            GameManager.getInstance().mMissionCtrl.CompMission();
                        }
                    }
                }
                catch (Exception)
                {

                }

                // Dead is scheduled through DeadDelay rather than called now, so the die clip can
                // play. Dequeuing then stores EVIL_FSM_DEAD in state, and FixedUpdate skips all
                // movement while state has that value.
                this.MentCtrl.Hide();

                StartCoroutine(DeadDelay());
                FsmQueueDequeueSetState();
            }
            else if (tState == ConstantUnitData.EVIL_FSM_RESPWAN) //리스폰
            {
                // Respawn: the monster is marked alive and its collider enabled. It is then placed
                // on a random tile of the area given by its admin area value, 0 to 2 for the three
                // hunting areas and 3 for the boss area.
                getEvilData().dead = false;

                setHunttingSetting(true);

                // An admin area value other than 0 to 3 leaves areaIndex and mRespawn as they
                // were, so the monster reappears at its previous respawn tile.
                if (DataManager.getInstance().mAdminEvilData[getEvilData().evilIndex].area == 0)
                {
                    getEvilData().areaIndex = ConstantData.AREA_HUNTING1_IDX;
                    getEvilData().mRespawn = MapManager.getInstance().mHuntingArea1[UnityEngine.Random.Range(0, MapManager.getInstance().mHuntingArea1.Count)];
                }
                else if (DataManager.getInstance().mAdminEvilData[getEvilData().evilIndex].area == 1)
                {
                    getEvilData().areaIndex = ConstantData.AREA_HUNTING2_IDX;
                    getEvilData().mRespawn = MapManager.getInstance().mHuntingArea2[UnityEngine.Random.Range(0, MapManager.getInstance().mHuntingArea2.Count)];
                }
                else if (DataManager.getInstance().mAdminEvilData[getEvilData().evilIndex].area == 2)
                {
                    getEvilData().areaIndex = ConstantData.AREA_HUNTING3_IDX;
                    getEvilData().mRespawn = MapManager.getInstance().mHuntingArea3[UnityEngine.Random.Range(0, MapManager.getInstance().mHuntingArea3.Count)];
                }
                else if (DataManager.getInstance().mAdminEvilData[getEvilData().evilIndex].area == 3)
                {
                    getEvilData().areaIndex = ConstantData.AREA_BOSS1_IDX;
                    getEvilData().mRespawn = MapManager.getInstance().mBossArea[UnityEngine.Random.Range(0, MapManager.getInstance().mBossArea.Count)];
                }

                // mMapData is indexed by the grid cell, giving the world position that is stored
                // in the record and copied to the transform.
                getEvilData().position = MapManager.mMapData[(int)getEvilData().mRespawn.x, (int)getEvilData().mRespawn.y].position;

                mTransform.localPosition = getEvilData().position;

                // Dequeues the respawn entry into state and immediately runs the next head, which
                // after Respawn is the hunting entry.
                FsmQueueDequeueSetState();
                FsmActionQueue();
            }
            else if (tState == ConstantUnitData.EVIL_FSM_HUNTING) //사냥
            {
                // Hunting: while WaitFlag is set nothing happens and the entry stays queued.
                // Otherwise a random tile of the current area becomes mTarget and a path is
                // requested.
                if (!WaitFlag)
                {
                    mWalkCheck = true;
                    //현재 위치
                    Vector2 now_pos = ConvertUtility.convertMapVector(mTransform.localPosition.x, mTransform.localPosition.y);
                    // Draws tiles until one differs from the current cell, so a move always has
                    // somewhere to go. An areaIndex matching none of the four areas leaves mTarget
                    // unchanged on every draw.
                    while (true)
                    {
                        //목적지
                        if (getEvilData().areaIndex == ConstantData.AREA_HUNTING1_IDX)
                        {
                            getEvilData().mTarget = MapManager.getInstance().mHuntingArea1[UnityEngine.Random.Range(0, MapManager.getInstance().mHuntingArea1.Count)];
                        }
                        else if (getEvilData().areaIndex == ConstantData.AREA_HUNTING2_IDX)
                        {
                            getEvilData().mTarget = MapManager.getInstance().mHuntingArea2[UnityEngine.Random.Range(0, MapManager.getInstance().mHuntingArea2.Count)];
                        }
                        else if (getEvilData().areaIndex == ConstantData.AREA_HUNTING3_IDX)
                        {
                            getEvilData().mTarget = MapManager.getInstance().mHuntingArea3[UnityEngine.Random.Range(0, MapManager.getInstance().mHuntingArea3.Count)];
                        }
                        else if (getEvilData().areaIndex == ConstantData.AREA_BOSS1_IDX)
                        {
                            getEvilData().mTarget = MapManager.getInstance().mBossArea[UnityEngine.Random.Range(0, MapManager.getInstance().mBossArea.Count)];
                        }

                        if (now_pos != getEvilData().mTarget)
                        {
                            break;
                        }
                    }

                    // The target's coordinates are truncated to whole cells before the path
                    // request, and the hunting state is passed along so MoveSuccess can record it.
                    Move(ConstantUnitData.EVIL_FSM_HUNTING, new Vector2((int)getEvilData().mTarget.x, (int)getEvilData().mTarget.y), getEvilData().areaIndex);

                    // The hunting entry is removed now, before the path has been walked.
                    FsmQueueDequeue();

                    // If nothing else is queued, a coin flip adds either another hunting move or a
                    // wait. It is not run now: FsmMoveEnd runs it when the monster reaches the
                    // destination.
                    if (getEvilData().mFsmQueue.Count == 0)
                    {
                        int num = UnityEngine.Random.Range(0, 2);

                        if (num == 0)
                        {
                            FsmInsertQueue(ConstantUnitData.EVIL_FSM_HUNTING);
                        }
                        else
                        {
                            FsmInsertQueue(ConstantUnitData.EVIL_FSM_HUNTING_WAIT);
                        }
                    }
                }
            }
            else if (tState == ConstantUnitData.EVIL_FSM_HUNTING_WAIT) //대기
            {
                // Waiting: walking stops and a monster of evilType 0 to 2 in one of the three
                // hunting areas may speak. Each area and type pair has its own speech index, 0 to
                // 8.
                mWalkCheck = false;

                if (getEvilData().areaIndex == ConstantData.AREA_HUNTING1_IDX && getEvilData().evilType == 0)
                {
                    SpeakTextShow(1);
                }
                else if (getEvilData().areaIndex == ConstantData.AREA_HUNTING1_IDX && getEvilData().evilType == 1)
                {
                    SpeakTextShow(0);
                }
                else if (getEvilData().areaIndex == ConstantData.AREA_HUNTING1_IDX && getEvilData().evilType == 2)
                {
                    SpeakTextShow(2);
                }
                else if (getEvilData().areaIndex == ConstantData.AREA_HUNTING2_IDX && getEvilData().evilType == 0)
                {
                    SpeakTextShow(3);
                }
                else if (getEvilData().areaIndex == ConstantData.AREA_HUNTING2_IDX && getEvilData().evilType == 1)
                {
                    SpeakTextShow(4);
                }
                else if (getEvilData().areaIndex == ConstantData.AREA_HUNTING2_IDX && getEvilData().evilType == 2)
                {
                    SpeakTextShow(5);
                }
                else if (getEvilData().areaIndex == ConstantData.AREA_HUNTING3_IDX && getEvilData().evilType == 0)
                {
                    SpeakTextShow(6);
                }
                else if (getEvilData().areaIndex == ConstantData.AREA_HUNTING3_IDX && getEvilData().evilType == 1)
                {
                    SpeakTextShow(7);
                }
                else if (getEvilData().areaIndex == ConstantData.AREA_HUNTING3_IDX && getEvilData().evilType == 2)
                {
                    SpeakTextShow(8);
                }

                //현재 위치
                Vector2 now_pos = ConvertUtility.convertMapVector(mTransform.localPosition.x, mTransform.localPosition.y);
                //목적지
                while (true)
                {
                    // Draws a new mTarget that differs from the current cell, as in the hunting
                    // branch, before the wait starts.
                    if (getEvilData().areaIndex == ConstantData.AREA_HUNTING1_IDX)
                    {
                        getEvilData().mTarget = MapManager.getInstance().mHuntingArea1[UnityEngine.Random.Range(0, MapManager.getInstance().mHuntingArea1.Count)];
                    }
                    else if (getEvilData().areaIndex == ConstantData.AREA_HUNTING2_IDX)
                    {
                        getEvilData().mTarget = MapManager.getInstance().mHuntingArea2[UnityEngine.Random.Range(0, MapManager.getInstance().mHuntingArea2.Count)];
                    }
                    else if (getEvilData().areaIndex == ConstantData.AREA_HUNTING3_IDX)
                    {
                        getEvilData().mTarget = MapManager.getInstance().mHuntingArea3[UnityEngine.Random.Range(0, MapManager.getInstance().mHuntingArea3.Count)];
                    }
                    else if (getEvilData().areaIndex == ConstantData.AREA_BOSS1_IDX)
                    {
                        getEvilData().mTarget = MapManager.getInstance().mBossArea[UnityEngine.Random.Range(0, MapManager.getInstance().mBossArea.Count)];
                    }

                    if (now_pos != getEvilData().mTarget)
                    {
                        break;
                    }
                }

                // WaitHunting runs the next state after seven seconds; until then the wait entry
                // stays at the head of the queue.
                StartCoroutine(WaitHunting());
            }
        }
    }

    /// <summary>
    /// Removes a live monster from the boss area once boss mode is off. Removal goes through
    /// DeportEvil, so it is counted as a deport, not a kill.
    /// </summary>
    public void BossDelete()
    {
        if (getEvilData().areaIndex == ConstantData.AREA_BOSS1_IDX && GameManager.getInstance().mUserData.bossMode == false && getEvilData().dead == false)
        {
            StartCoroutine(DeportEvil());
        }
    }

    /// <summary>
    /// Removes any live monster standing in the given area, through the same deport path.
    /// </summary>
    public void ArenaDelete(int arena)
    {
        if (getEvilData().areaIndex == arena && getEvilData().dead == false)
        {
            StartCoroutine(DeportEvil());
        }
    }

    /// <summary>
    /// Removes every live monster outside the boss area, through the same deport path.
    /// </summary>
    public void LevelChange()
    {
        if (getEvilData().areaIndex != ConstantData.AREA_BOSS1_IDX && getEvilData().dead == false)
        {
            StartCoroutine(DeportEvil());
        }
    }

    /// <summary>
    /// WaitFlag stops new hunting moves during the half-second delay. Dead(true) then skips the
    /// kill counters and achievements in DeadCount that only a real kill earns.
    /// </summary>
    private IEnumerator DeportEvil()
    {
        WaitFlag = true;
        yield return new WaitForSeconds(0.5f);
        Dead(true);
    }

    /// <summary>
    /// After seven seconds, drops the wait entry at the head. If the queue is then empty, a coin
    /// flip queues and immediately runs either a hunting move or another wait, so an idle monster
    /// alternates between walking and pausing.
    /// </summary>
    private IEnumerator WaitHunting()
    {
        yield return new WaitForSeconds(7.0F);

        FsmQueueDequeue();

        if (getEvilData().mFsmQueue.Count == 0)
        {
            int num = UnityEngine.Random.Range(0, 2);

            if (num == 0)
            {
                FsmInsertQueue(ConstantUnitData.EVIL_FSM_HUNTING, true);
            }
            else
            {
                FsmInsertQueue(ConstantUnitData.EVIL_FSM_HUNTING_WAIT, true);
            }
        }
    }

    /// <summary>
    /// Looks up this monster's shared record on every call. The indexer throws once Dead has
    /// removed the key, so nothing may call it after Dead.
    /// </summary>
    public EvilData getEvilData()
    {
        return GameManager.getInstance().mEvilData.data[mStringIndex];
    }

    private void FsmQueueDequeueSetState()
    {
        // Dequeues the head and records it as the monster's current state. It is used for dead and
        // respawn, where the state changes as soon as the entry is handled.
        if (getEvilData().mFsmQueue != null && getEvilData().mFsmQueue.Count > 0)
        {
            getEvilData().state = getEvilData().mFsmQueue.Dequeue();
        }
    }

    private void FsmQueueDequeue()
    {
        // Discards the head without touching state. It is used by hunting and waiting, whose state
        // is set by MoveSuccess or left as it was.
        if (getEvilData().mFsmQueue != null && getEvilData().mFsmQueue.Count > 0)
        {
            getEvilData().mFsmQueue.Dequeue();
        }
    }

    /// <summary>
    /// Queues respawn then hunting and runs the head, so the respawn branch places the monster and
    /// chains straight into its first hunting move.
    /// </summary>
    public void Respawn()
    {
        FsmInsertQueue(ConstantUnitData.EVIL_FSM_RESPWAN);
        FsmInsertQueue(ConstantUnitData.EVIL_FSM_HUNTING, true);
    }

    //매개변수로 state를 받는 이유는 대기에 들어갔을때 이동을 캔슬시키기 위해서이다.
    public void Move(int state, Vector2 destination, int areaIndex)
    {
        // Resets the path and current cell before asking PathfindManager for a route; exactly one
        // of MoveSuccess and MoveFaield is expected to be called back.
        MoveInit(destination);

        PathfindManager.getInstance().FindPath(mMyCurPos, destination, areaIndex, state, MoveSuccess, MoveFaield);
    }

    /// <summary>
    /// Records the state carried through the path request, stores the path, takes its first node so
    /// mTargetPosition is set, and turns walking on. Any exception, such as the record having been
    /// removed, is swallowed and leaves the walking flags as they were.
    /// </summary>
    private void MoveSuccess(List<Node> node, int state)
    {
        try
        {
            getEvilData().state = state;
            mPath = node;
            NextMovePosChange();
            mWalkCheck = true;
        }
        catch (Exception)
        {

        }
    }

    /// <summary>
    /// Recovery for a monster whose path request failed. It logs the evilIndex, clears the queue
    /// and teleports the monster to a random tile of its current area. The collider is enabled and
    /// a hunting move is queued and run, so the monster restarts from a reachable tile.
    /// </summary>
    private void AbsoluteMove()
    {
        SeldenixLog.Log(getEvilData().evilIndex + " // 이동실패 - 해당 존으로 강제이동");
        HistoryFile.Log("Error", getEvilData().evilIndex + " // 이동실패 - 해당 존으로 강제이동");

        mWalkCheck = false;
        FsmClearQueue();

        if (getEvilData().areaIndex == ConstantData.AREA_HUNTING1_IDX)
        {
            Vector2 mRespawn = MapManager.getInstance().mHuntingArea1[UnityEngine.Random.Range(0, MapManager.getInstance().mHuntingArea1.Count)];

            Vector3 respawnPos = ConvertUtility.convertScreenVector((int)mRespawn.x, (int)mRespawn.y, true, true);
            // The z value comes from ConvertUtility.convertIsometicZ of the screen position, so
            // the teleported monster sorts in depth like one that walked there.
            getEvilData().position = new Vector3(respawnPos.x, respawnPos.y, (float)ConvertUtility.convertIsometicZ(respawnPos.x, respawnPos.y, true));
            mTransform.localPosition = getEvilData().position;
        }
        else if (getEvilData().areaIndex == ConstantData.AREA_HUNTING2_IDX)
        {
            Vector2 mRespawn = MapManager.getInstance().mHuntingArea2[UnityEngine.Random.Range(0, MapManager.getInstance().mHuntingArea2.Count)];

            Vector3 respawnPos = ConvertUtility.convertScreenVector((int)mRespawn.x, (int)mRespawn.y, true, true);
            getEvilData().position = new Vector3(respawnPos.x, respawnPos.y, (float)ConvertUtility.convertIsometicZ(respawnPos.x, respawnPos.y, true));
            mTransform.localPosition = getEvilData().position;
        }
        else if (getEvilData().areaIndex == ConstantData.AREA_HUNTING3_IDX)
        {
            Vector2 mRespawn = MapManager.getInstance().mHuntingArea3[UnityEngine.Random.Range(0, MapManager.getInstance().mHuntingArea3.Count)];

            Vector3 respawnPos = ConvertUtility.convertScreenVector((int)mRespawn.x, (int)mRespawn.y, true, true);
            getEvilData().position = new Vector3(respawnPos.x, respawnPos.y, (float)ConvertUtility.convertIsometicZ(respawnPos.x, respawnPos.y, true));
            mTransform.localPosition = getEvilData().position;
        }
        else if (getEvilData().areaIndex == ConstantData.AREA_BOSS1_IDX)
        {
            Vector2 mRespawn = MapManager.getInstance().mBossArea[UnityEngine.Random.Range(0, MapManager.getInstance().mBossArea.Count)];

            Vector3 respawnPos = ConvertUtility.convertScreenVector((int)mRespawn.x, (int)mRespawn.y, true, true);
            getEvilData().position = new Vector3(respawnPos.x, respawnPos.y, (float)ConvertUtility.convertIsometicZ(respawnPos.x, respawnPos.y, true));
            mTransform.localPosition = getEvilData().position;
        }

        setHunttingSetting(true);

        FsmInsertQueue(ConstantUnitData.EVIL_FSM_HUNTING, true);
    }

    /// <summary>
    /// Only records the failure; nothing moves here, and recovery happens in Start through
    /// AbsoluteMove.
    /// </summary>
    private void MoveFaield(List<Node> node, int state, Vector2 destination, int areaIndex)
    {
        mMoveFail = true;
    }

    //이동 초기화
    private void MoveInit(Vector2 destination)
    {
        // The current cell is read from the transform so the path starts where the monster
        // actually stands, not at the last node taken.
        mMyCurPos = ConvertUtility.convertMapVector(mTransform.localPosition.x, mTransform.localPosition.y);
        mDestination = destination;
        mPath.Clear();
        mPathPrograss = 0;
    }

    /// <summary>
    /// Variant whose destination is the grid cell under the given hunter's transform.
    /// </summary>
    private void MoveInit(HunterCtrl unit)
    {
        mMyCurPos = ConvertUtility.convertMapVector(mTransform.localPosition.x, mTransform.localPosition.y);
        mDestination = ConvertUtility.convertMapVector(unit.transform.localPosition.x, unit.transform.localPosition.y);
        mPath.Clear();
        mPathPrograss = 0;
    }

    /// <summary>
    /// Takes the node at mPathPrograss, advances the index and builds mTargetPosition from that
    /// cell's world position in mMapData. For a 3-node path, MoveSuccess takes node 0 and
    /// FsmMoveEnd takes nodes 1 and 2, leaving the index at 3, equal to Count. An out-of-range
    /// index, as with an empty path, is caught and logged, and mTargetPosition keeps its old value.
    /// </summary>
    private void NextMovePosChange() //경로 불러오기.
    {
        try
        {
            mNextMovePos = new Vector2(mPath[mPathPrograss].gridX, mPath[mPathPrograss].gridY);
            // mMyCurPos jumps to the node being walked to, not the cell the monster is in;
            // FsmMoveEnd reads the real cell again from the transform.
            mMyCurPos = mNextMovePos;
            mPathPrograss++;
            mTargetPosition = new TargetPosition(MapManager.mMapData[(int)mNextMovePos.x, (int)mNextMovePos.y].position);
        }
        catch (Exception)
        {
            SeldenixLog.Log(mPath.Count + "|" + mPathPrograss + "|" + mDestination + "|" + ConvertUtility.convertMapVector(mTransform.localPosition.x, mTransform.localPosition.y));
        }
    }

    public void UnitAttack()
    {
        // Restores the normal reach and switches FixedUpdate into chase-and-attack; the target
        // must already be in mTargetUnit.
        mRange = 0.08f;
        mAttackCheck = true;
    }

    /// <summary>
    /// Drops the target and leaves attack mode, then toggles the collider so that a hunter already
    /// overlapping can be picked up again.
    /// </summary>
    public void UnitAttackEnd()
    {
        mTargetUnit = null;
        mAttackCheck = false;
        mAttackAniCheck = false;
        StartCoroutine(HuntingAttackEndRoutine());
    }

    /// <summary>
    /// Turning the trigger collider off for one frame and on again lets a hunter that is still
    /// overlapping produce a new OnTriggerEnter2D, which can select it as the next target. The
    /// collider ends up enabled even if it was off before.
    /// </summary>
    private IEnumerator HuntingAttackEndRoutine()
    {
        mCollider.enabled = false;
        yield return null;
        mCollider.enabled = true;
    }

    //죽은뒤 5초후 몬스터 정보 제거
    private IEnumerator DeadDelay()
    {
        yield return new WaitForSeconds(5F);
        Dead();
    }

    /// <summary>
    /// DeadCount runs first because it reads the record. The record, the controller entry and the
    /// buff entry are then removed, each behind a ContainsKey check, and the object goes to
    /// PoolingSystem. After this, getEvilData throws for this index.
    /// </summary>
    public void Dead(bool deport = false)
    {
        DeadCount(deport);

        if (GameManager.getInstance().mEvilData.data.ContainsKey(mStringIndex))
        {
            GameManager.getInstance().mEvilData.data.Remove(mStringIndex);
        }
        if (GameManager.getInstance().mEvilCtrl.ContainsKey(mStringIndex))
        {
            GameManager.getInstance().mEvilCtrl.Remove(mStringIndex);
        }
        if (GameManager.getInstance().mBuffManageData.data.evil.ContainsKey(mStringIndex))
        {
            GameManager.getInstance().mBuffManageData.data.evil.Remove(mStringIndex);
        }
        PoolingSystem.Instance.DestroyList(gameObject, ConstantData.EVIL_OBJ_NAME); //풀로 보냄
    }

    //FSM이동이 마무리됬는지 체크하고 끝났으면 다음 명령어 수행
    public void FsmMoveEnd()
    {
        // Called whenever the monster comes within reach of the current node. The real cell is
        // read from the transform, and the next node is taken if the destination has not been
        // reached and nodes remain.
        mMyCurPos = ConvertUtility.convertMapVector(mTransform.localPosition.x, mTransform.localPosition.y);
        if (!mMyCurPos.Equals(mDestination) && mPath.Count > mPathPrograss)
        {
            NextMovePosChange();
        }
        else if (mMyCurPos.Equals(mDestination))
        {
            FsmActionQueue();
        }
    }

    //사냥몬스터를 사냥하는 사냥꾼목록에서 사냥꾼 제외
    public void ExpHunterDelete(string hunterIndex)
    {
        // Removes a hunter from the reward list so it receives no share if the monster dies later.
        if (expHunter.ContainsKey(hunterIndex))
        {
            expHunter.Remove(hunterIndex);
        }
    }

    /// <summary>
    /// Applies one hunter hit. Hits are ignored once HP is at or below zero or the monster is dead,
    /// so later hits cannot trigger rewards twice. The attacker is recorded in expHunter, and the
    /// hit is scaled by the hunter's nowFeel, reduced by armor and subtracted from nowHp. The
    /// method then either handles death or chooses how to react.
    /// </summary>
    public void Damaged(string hunterIndex, int damage, int critical = 1, bool agro = false, int type = 0) //몬스터가 손상
    {
        if (getEvilData().nowHp > 0 && getEvilData().dead == false)
        {
            if (!expHunter.ContainsKey(hunterIndex))
            {
                expHunter.Add(hunterIndex, 0);
            }

            // The hunter's nowFeel is compared with its feel: at or above 80%, 60%, 40% or 20%
            // uses FEEL_VALUE[0] to [3], and anything lower uses [4], each multiplied by
            // RandDamage. A hunter with feel 100 and nowFeel 65 is in the 60% band and uses
            // FEEL_VALUE[1].
            if (GameManager.getInstance().mHunterData.data[hunterIndex].nowFeel >= GameManager.getInstance().mHunterData.data[hunterIndex].feel * 0.8F)
            {
                damage = (int)(damage * ConstantData.FEEL_VALUE[0] * GameManager.getInstance().RandDamage());
            }
            else if (GameManager.getInstance().mHunterData.data[hunterIndex].nowFeel >= GameManager.getInstance().mHunterData.data[hunterIndex].feel * 0.6F)
            {
                damage = (int)(damage * ConstantData.FEEL_VALUE[1] * GameManager.getInstance().RandDamage());
            }
            else if (GameManager.getInstance().mHunterData.data[hunterIndex].nowFeel >= GameManager.getInstance().mHunterData.data[hunterIndex].feel * 0.4F)
            {
                damage = (int)(damage * ConstantData.FEEL_VALUE[2] * GameManager.getInstance().RandDamage());
            }
            else if (GameManager.getInstance().mHunterData.data[hunterIndex].nowFeel >= GameManager.getInstance().mHunterData.data[hunterIndex].feel * 0.2F)
            {
                damage = (int)(damage * ConstantData.FEEL_VALUE[3] * GameManager.getInstance().RandDamage());
            }
            else
            {
                damage = (int)(damage * ConstantData.FEEL_VALUE[4] * GameManager.getInstance().RandDamage());
            }

            // Armor is subtracted after scaling, and any hit at least 1 always takes at least 1
            // HP. With armor 20, a scaled hit of 50 removes 30, while a hit of 15 removes only 1.
            if (damage - armor < 1)
            {
                // The hit effect is spawned only when the graphics preference under
                // PrefData.EDATA_GRAPHIC_YN_DATA is false; the damage number is shown either way.
                if (!PrefUtility.getPrefBool(PrefData.EDATA_GRAPHIC_YN_DATA))
                {
                    PoolingSystem.Instance.InstantiateAPSCtrl(ConstantData.DAMAGE_EFFECT, 1f, gameObject).GetComponent<DamageEffectCtrl>().Show();
                }
                getEvilData().nowHp -= 1;
                DamageManager.getInstance().Show(critical, Convert.ToInt64(1), mTransform.position, type);
            }
            else
            {
                if (!PrefUtility.getPrefBool(PrefData.EDATA_GRAPHIC_YN_DATA))
                {
                    PoolingSystem.Instance.InstantiateAPSCtrl(ConstantData.DAMAGE_EFFECT, 1f, gameObject).GetComponent<DamageEffectCtrl>().Show();
                }

                getEvilData().nowHp -= (damage - armor);
                DamageManager.getInstance().Show(critical, Convert.ToInt64(damage - armor), mTransform.position, type);

                // Life drain for the attacker: the percentages in GearProperty[34][0] and
                // mPetBloodUp are added and applied to the damage dealt, then truncated. Dealing
                // 30 with 10 + 5 gives 30 * 0.15 = 4.5, so 4 HP, capped at CalcHp. It needs the
                // hunter in both dictionaries and still alive, and it does not apply to the
                // 1-damage floor case.
                if (GameManager.getInstance().mStatusData.ContainsKey(hunterIndex) && GameManager.getInstance().mHunterData.data.ContainsKey(hunterIndex))
                {
                    if (GameManager.getInstance().mStatusData[hunterIndex].GearProperty[34][0] > 0 || GameManager.getInstance().mUserData.mPetBloodUp > 0)
                    {
                        if (!GameManager.getInstance().mHunterData.data[hunterIndex].dead && GameManager.getInstance().mHunterData.data[hunterIndex].nowHp > 0)
                        {
                            AddHpItem = (int)((damage - armor) * ((GameManager.getInstance().mStatusData[hunterIndex].GearProperty[34][0] + GameManager.getInstance().mUserData.mPetBloodUp) * 0.01f));
                            GameManager.getInstance().mHunterData.data[hunterIndex].nowHp += AddHpItem;
                            DamageManager.getInstance().Show(13, AddHpItem, GameManager.getInstance().mHunterData.data[hunterIndex].position);

                            if (GameManager.getInstance().mHunterData.data[hunterIndex].nowHp > GameManager.getInstance().mStatusData[hunterIndex].CalcHp)
                            {
                                GameManager.getInstance().mHunterData.data[hunterIndex].nowHp = GameManager.getInstance().mStatusData[hunterIndex].CalcHp;
                            }

                            AddHpItem = 0;
                        }
                    }
                }
            }

            // The bar is refreshed after every hit, including the killing one, which clamps it to
            // empty.
            InitEvilHpBar();

            if (mDamageRoutine == null)
            {
                mDamageRoutine = StartCoroutine(DamageDlay());
            }

            // Death: the queue is cleared so no walking or waiting state survives, then rewards
            // are paid. The finally block always queues and runs the dead state, even if the
            // reward code throws.
            if (getEvilData().nowHp <= 0) //죽음
            {
                FsmClearQueue();

                try
                {
                    int exphunter = expHunter.Count;
                    // Exp and gold are split evenly among every hunter that hit the monster, so
                    // 100 exp with 4 hunters gives each a base of 25.
                    float rewardExp = getEvilData().exp / exphunter;
                    float rewardGold = getEvilData().gold / exphunter;
                    float reqEvil = 1f;
                    float mReqEvil = 1f;

                    // An active request picks a pair of multipliers by its selectType from
                    // mAdminOrganizeData. The first scales exp and the second gold, both stored as
                    // percentages, so a stored 150 becomes 1.5. Without a request both stay 1.
                    if (GameManager.getInstance().mUserData.request != null)
                    {
                        if (GameManager.getInstance().mUserData.request.selectType == 0)
                        {
                            reqEvil = (int)DataManager.getInstance().mAdminOrganizeData[25].value * 0.01f;
                            mReqEvil = (int)DataManager.getInstance().mAdminOrganizeData[29].value * 0.01f;
                        }
                        else if (GameManager.getInstance().mUserData.request.selectType == 1)
                        {
                            reqEvil = (int)DataManager.getInstance().mAdminOrganizeData[26].value * 0.01f;
                            mReqEvil = (int)DataManager.getInstance().mAdminOrganizeData[30].value * 0.01f;
                        }
                        else if (GameManager.getInstance().mUserData.request.selectType == 2)
                        {
                            reqEvil = (int)DataManager.getInstance().mAdminOrganizeData[27].value * 0.01f;
                            mReqEvil = (int)DataManager.getInstance().mAdminOrganizeData[31].value * 0.01f;
                        }
                        else
                        {
                            reqEvil = (int)DataManager.getInstance().mAdminOrganizeData[28].value * 0.01f;
                            mReqEvil = (int)DataManager.getInstance().mAdminOrganizeData[32].value * 0.01f;
                        }
                    }

                    bool request = false;

                    List<string> hunters = new List<string>();
                    // Only hunters still in mHunterCtrl are paid. Hunters named in a request for
                    // this evilIndex get the multiplied share and mark the kill as request
                    // progress, and every paid hunter joins the coin list. Materials go to each
                    // paid hunter unless the monster is evilType 4, with flags for specialType 3
                    // and 4.
                    foreach (KeyValuePair<string, int> item in expHunter)
                    {
                        if (GameManager.getInstance().mHunterCtrl.ContainsKey(item.Key))
                        {
                            if (GameManager.getInstance().mUserData.request != null &&
                                GameManager.getInstance().mUserData.request.evilIndex == getEvilData().evilIndex &&
                                GameManager.getInstance().mUserData.request.hunter.Contains(item.Key))
                            {
                                GameManager.getInstance().mHunterCtrl[item.Key].Reward(rewardExp * reqEvil, rewardGold * mReqEvil);
                                request = true;
                            }
                            else
                            {
                                GameManager.getInstance().mHunterCtrl[item.Key].Reward(rewardExp, rewardGold);
                            }
                            hunters.Add(item.Key);

                            if (getEvilData().evilType != 4)
                            {
                                GameManager.getInstance().mHunterCtrl[item.Key].RewardMetrial((int)getEvilData().evilIndex, getEvilData().specialType == 3 ? true : false, getEvilData().specialType == 4 ? true : false, mTransform.position);
                            }
                        }
                    }

                    // An evilType 3 kill also spawns a MetrialTouchCtrl object at the monster's
                    // position, on top of the coin drop below.
                    if (getEvilData().evilType == 3)
                    {
                        PoolingSystem.Instance.InstantiateAPSCtrl(ConstantData.METRIAL_TOUCH_OBJ_NAME, 1f, GameManager.getInstance().mHunterGroup).GetComponent<MetrialTouchCtrl>().Init(137, 3, mTransform.position);
                    }

                    // One coin object is spawned for the kill and handed the list of paid hunters.
                    PoolingSystem.Instance.InstantiateAPSCtrl(ConstantData.COIN_OBJ_NAME, 1f, GameManager.getInstance().mHunterGroup).GetComponent<CoinCtrl>().Init(hunters, mTransform.position);

                    // Request progress rises by one per kill, however many request hunters took
                    // part. A chat line shows the count, and the hunter whose hit finished the
                    // monster sends its message only if it is one of the request hunters.
                    if (GameManager.getInstance().mUserData.request != null && request)
                    {
                        GameManager.getInstance().mUserData.request.nowCount = GameManager.getInstance().mUserData.request.nowCount + 1;

                        StringBuilder sb = new StringBuilder("<color='#E2C0E2'>의뢰 - ");
                        sb.Append(DataManager.getInstance().mAdminEvilData[GameManager.getInstance().mUserData.request.evilIndex].title);
                        sb.Append(" 처치 ");
                        sb.Append(GameManager.getInstance().mUserData.request.nowCount);
                        sb.Append("/");
                        sb.Append(GameManager.getInstance().mUserData.request.finishCount);
                        sb.Append("</color>");
                        GameManager.getInstance().mChattingInfo.InsertChat(sb.ToString());

                        GameManager.getInstance().mRequestPop.InitRequestView();

                        if (GameManager.getInstance().mUserData.request.hunter.Contains(hunterIndex) && GameManager.getInstance().mHunterCtrl.ContainsKey(hunterIndex))
                        {
                            GameManager.getInstance().mHunterCtrl[hunterIndex].SendRequestHuntingMsg();
                        }

                        // The request completes when nowCount reaches finishCount: with a
                        // finishCount of 5, the fifth counted kill calls RequestComp.
                        if ((int)GameManager.getInstance().mUserData.request.finishCount <= (int)GameManager.getInstance().mUserData.request.nowCount)
                        {
                            GameManager.getInstance().RequestComp();
                        }
                    }
                }
                catch (Exception)
                {

                }
                finally
                {
                    FsmInsertQueue(ConstantUnitData.EVIL_FSM_DEAD, true);
                    SoundManager.getInstance().PlayClip(ConstantData.EVIL_DIE_SOUND, new Vector3(mTransform.position.x, mTransform.position.y, 0f));
                }
            }
            else
            {
                // Still alive: an agro hit always switches the target to a living attacker. A
                // normal hit only sets a target when there is none.
                if (agro)
                {
                    if (GameManager.getInstance().mHunterCtrl.ContainsKey(hunterIndex) && !GameManager.getInstance().mHunterCtrl[hunterIndex].getHunterData().dead)
                    {
                        mTargetUnit = GameManager.getInstance().mHunterCtrl[hunterIndex];
                        UnitAttack();
                    }
                }
                else if (mTargetUnit == null)
                {
                    if (GameManager.getInstance().mHunterCtrl.ContainsKey(hunterIndex) && !GameManager.getInstance().mHunterCtrl[hunterIndex].getHunterData().dead)
                    {
                        mTargetUnit = GameManager.getInstance().mHunterCtrl[hunterIndex];
                        UnitAttack();
                    }
                }
                else if (GameManager.getInstance().mUserData.bossMode && getEvilData().evilType == 3)
                {
                    // Field boss waves, in boss mode, on a normal hit while the boss already has a
                    // target. bossServantCount records which waves have fired, so each of the 75%,
                    // 50% and 25% thresholds summons once, with 3 + stage level servants each, so
                    // stage 2 gives 5.
                    float value = (float)getEvilData().nowHp / (int)getEvilData().hp;
                    int servant_count = 3 + (int)GameManager.getInstance().mUserData.mStageLevel;
                    // Only one wave is checked per hit: a single hit taking HP from 80% to 45%
                    // fires the first wave, and the second waits for the next hit.
                    if (GameManager.getInstance().mUserData.bossServantCount == 0 && value < 0.75F)
                    {
                        GameManager.getInstance().mUserData.bossServantCount++;

                        for (int i = 0; i < servant_count; i++)
                        {
                            HunterManager.getInstance().BossServantCreate();
                        }

                        GameManager.getInstance().mToastMsg.Show("보스가 하수인을 소환했다!", 2F);
                    }
                    else if (GameManager.getInstance().mUserData.bossServantCount == 1 && value < 0.5F)
                    {
                        GameManager.getInstance().mUserData.bossServantCount++;

                        for (int i = 0; i < servant_count; i++)
                        {
                            HunterManager.getInstance().BossServantCreate();
                        }

                        GameManager.getInstance().mToastMsg.Show("보스가 하수인을 소환했다!", 2F);
                    }
                    else if (GameManager.getInstance().mUserData.bossServantCount == 2 && value < 0.25F)
                    {
                        GameManager.getInstance().mUserData.bossServantCount++;

                        for (int i = 0; i < servant_count; i++)
                        {
                            HunterManager.getInstance().BossServantCreate();
                        }

                        GameManager.getInstance().mToastMsg.Show("보스가 하수인을 소환했다!", 2F);
                    }
                }
            }
        }
    }

    /// <summary>
    /// Updates kill bookkeeping before the record is removed. In each hunting area, evilType 0
    /// always decrements that area's MonsterMiddleBossCount counter, and evilType 1 does so only on
    /// a real kill. The area's respawn time is pushed forward as well.
    /// </summary>
    private void DeadCount(bool deport = false)
    {
        if (getEvilData().areaIndex == ConstantData.AREA_HUNTING1_IDX)
        {
            if (getEvilData().evilType == 0 || (getEvilData().evilType == 1 && !deport))
            {
                GameManager.getInstance().mUserData.MonsterMiddleBossCount01--;
            }

            // Resets the area's respawn time only when the stored time is at least one zone
            // interval in the past. Stored 100, now 200, interval 60 gives 100 - 200 + 60 = -40,
            // so it becomes 260. A stored 180 gives 40, and it is left alone.
            if ((float)GameManager.getInstance().mUserData.MonsterRespawnTime01 - (float)GameManager.getInstance().mUserData.timeData.totalSecond + (int)GameManager.getInstance().mUserData.MonsterZoneRespawnSecond01 <= 0)
            {
                GameManager.getInstance().mUserData.MonsterRespawnTime01 = (ObscuredFloat)((float)GameManager.getInstance().mUserData.timeData.totalSecond + (int)GameManager.getInstance().mUserData.MonsterZoneRespawnSecond01);
            }
        }
        else if (getEvilData().areaIndex == ConstantData.AREA_HUNTING2_IDX)
        {
            if (getEvilData().evilType == 0 || (getEvilData().evilType == 1 && !deport))
            {
                GameManager.getInstance().mUserData.MonsterMiddleBossCount02--;
            }

            if ((float)GameManager.getInstance().mUserData.MonsterRespawnTime02 - (float)GameManager.getInstance().mUserData.timeData.totalSecond + (int)GameManager.getInstance().mUserData.MonsterZoneRespawnSecond02 <= 0)
            {
                GameManager.getInstance().mUserData.MonsterRespawnTime02 = (ObscuredFloat)((float)GameManager.getInstance().mUserData.timeData.totalSecond + (int)GameManager.getInstance().mUserData.MonsterZoneRespawnSecond02);
            }
        }
        else if (getEvilData().areaIndex == ConstantData.AREA_HUNTING3_IDX)
        {
            if (getEvilData().evilType == 0 || (getEvilData().evilType == 1 && !deport))
            {
                GameManager.getInstance().mUserData.MonsterMiddleBossCount03--;
            }

            if ((float)GameManager.getInstance().mUserData.MonsterRespawnTime03 - (float)GameManager.getInstance().mUserData.timeData.totalSecond + (int)GameManager.getInstance().mUserData.MonsterZoneRespawnSecond03 <= 0)
            {
                GameManager.getInstance().mUserData.MonsterRespawnTime03 = (ObscuredFloat)((float)GameManager.getInstance().mUserData.timeData.totalSecond + (int)GameManager.getInstance().mUserData.MonsterZoneRespawnSecond03);
            }
        }
        else if (getEvilData().areaIndex == ConstantData.AREA_BOSS1_IDX)
        {
            // A real kill of a boss with evilIndex 45 to 49 adds to that boss's own achievement
            // entry; deports add nothing.
            if (getEvilData().evilType == 3 && !deport)
            {
                //업적 - 필드보스 처치
                if (getEvilData().evilIndex == 45)
                {
                    GameManager.getInstance().PlusAchieveData(22);
                }
                else if (getEvilData().evilIndex == 46)
                {
                    GameManager.getInstance().PlusAchieveData(23);
                }
                else if (getEvilData().evilIndex == 47)
                {
                    GameManager.getInstance().PlusAchieveData(24);
                }
                else if (getEvilData().evilIndex == 48)
                {
                    GameManager.getInstance().PlusAchieveData(25);
                }
                else if (getEvilData().evilIndex == 49)
                {
                    GameManager.getInstance().PlusAchieveData(26);
                }
            }
        }

        // Every real kill, in any area, adds to achievement entry 27; deports do not.
        if (!deport)
        {
            GameManager.getInstance().PlusAchieveData(27);
        }
    }

    //데미지가 연속적으로 들어오면 방어로직이 깨지는 부분을 방지하기위해서 코롤틴을 사용한다.
    private IEnumerator DamageDlay()
    {
        yield return new WaitForSeconds(0.4F);
        mDamageRoutine = null;
    }

    /// <summary>
    /// Drops the current target and, like UnitAttackEnd, toggles the collider so an overlapping
    /// hunter can be picked up again. The activeSelf check is needed because Unity does not start
    /// coroutines on an inactive object.
    /// </summary>
    public void TagRemove()
    {
        mTargetUnit = null;
        if (gameObject.activeSelf)
        {
            StartCoroutine(TagRemoveDelay());
        }
    }

    private IEnumerator TagRemoveDelay()
    {
        mCollider.enabled = false;
        yield return null;
        mCollider.enabled = true;
    }

    //프리팹에서 자동으로 실행
    private void Start()
    {
        // A record that is already dead or at zero HP is removed at once. Otherwise a failed path
        // request is recovered by teleporting within the area. Start runs once per object, so
        // mMoveFail set later is not handled here.
        if (getEvilData().dead || getEvilData().nowHp <= 0) //불러왔는데 이미 죽었을 경우
        {
            Dead();
        }
        else if (mMoveFail) //불러왔는데 목적지에 도달하지 못했을 경우
        {
            AbsoluteMove();
        }
    }

    public void SpeakTextShow(int index)
    {
        // Speaks only while active and with no bubble already shown. Random.Range(0, 3) returns 0,
        // 1 or 2, so the chance is one in three, and the line is one of the first ten entries, 0
        // to 9, for that speech index.
        if (gameObject.activeSelf && !MentCtrl.gameObject.activeSelf)
        {
            int num = UnityEngine.Random.Range(0, 3);

            if (num == 2)
            {
                string text = DataManager.getInstance().mAdminEvilSpeachData[index].speach[UnityEngine.Random.Range(0, 10)];

                MentCtrl.Show(text, true);
            }
        }
    }

    private void FixedUpdate()
    {
        // The delay counts down to a negative value once it has run out. The first tick after that
        // snaps it to 0 and releases the attack lock, so the next attack can fire.
        if (mAttackDelay < 0) //혹시라도 unit의 공격주기버그가 이곳에도 걸렸을때를 대비한 예외처리
        {
            mAttackDelay = 0F;
            mAttackAniCheck = false;
        }
        else if (mAttackDelay > 0)
        {
            mAttackDelay -= Time.deltaTime;
        }

        // Everything below runs only while sturn is false. Attack mode takes precedence over
        // walking, and walking takes precedence over returning to idle.
        if (!sturn)
        {
            //죽을 예정이 아니고,, 죽지 않았을 때
            if (mAttackCheck == true && getEvilData().dead == false && getEvilData().state != ConstantUnitData.EVIL_FSM_DEAD)
            {
                // A target that is gone, missing from the hunter data, dead or in another area
                // ends attack mode through UnitAttackEnd.
                if (mTargetUnit == null || !GameManager.getInstance().mHunterData.data.ContainsKey(mTargetUnit.mStringIndex) || GameManager.getInstance().mHunterData.data[mTargetUnit.mStringIndex].dead == true || GameManager.getInstance().mHunterData.data[mTargetUnit.mStringIndex].areaIndex != getEvilData().areaIndex) //패배 이벤트 처리
                {
                    UnitAttackEnd();
                }
                else
                {
                    if (!mAttackAniCheck)
                    {
                        // Farther than the reach: the monster steps toward the hunter. Within
                        // reach it attacks once the delay is spent, otherwise it shows the idle
                        // pose that matches its walking direction.
                        if (Vector2.SqrMagnitude(mTransform.localPosition - mTargetUnit.transform.position) > mRange) //대상과 가까우면 공격에 들어감
                        {
                            getEvilData().position = Vector3.MoveTowards(new Vector3(mTransform.localPosition.x, mTransform.localPosition.y, 0), new Vector3(mTargetUnit.transform.position.x, mTargetUnit.transform.position.y, 0f), moveSpeed * Time.deltaTime);
                            // Each step is taken flat at z 0, and z is then recomputed with
                            // convertIsometicZ from the new x and y, so depth sorting follows the
                            // monster's screen height.
                            getEvilData().position = new Vector3(getEvilData().position.x, getEvilData().position.y, (float)ConvertUtility.convertIsometicZ(getEvilData().position.x, getEvilData().position.y, true));
                            mTransform.localPosition = getEvilData().position;

                            // A hunter lower on screen gets the front walk clip and a higher one
                            // the back clip. An equal height keeps whatever clip is playing.
                            if (mTransform.position.y > mTargetUnit.transform.position.y)
                            {
                                if (mNowAnimation != ConstantUnitData.ANI_EVIL_WALK)
                                {
                                    setAnimation(ConstantUnitData.ANI_EVIL_WALK, "walk");
                                }
                            }
                            else if (mTransform.position.y < mTargetUnit.transform.position.y)
                            {
                                if (mNowAnimation != ConstantUnitData.ANI_EVIL_WALK_BACK)
                                {
                                    setAnimation(ConstantUnitData.ANI_EVIL_WALK_BACK, "walk_b");
                                }
                            }
                        }
                        else //공격
                        {
                            if (mAttackDelay <= 0f)
                            {
                                HuntingAttackAction();
                            }
                            else
                            {
                                if (mNowAnimation == ConstantUnitData.ANI_EVIL_WALK)
                                {
                                    setAnimation(ConstantUnitData.ANI_EVIL_NORMAL, "stay");
                                }
                                else if (mNowAnimation == ConstantUnitData.ANI_EVIL_WALK_BACK)
                                {
                                    setAnimation(ConstantUnitData.ANI_EVIL_NORMAL_BACK, "stay_b");
                                }
                            }
                        }

                        // The facing is updated only when the target is left or right of the
                        // monster; an equal x keeps the current facing.
                        if (mTargetUnit != null)
                        {
                            if (mTransform.position.x > mTargetUnit.transform.position.x)
                            {
                                if (mCharacter.localRotation != mLeftDirection)
                                {
                                    mCharacter.localRotation = Quaternion.Euler(0, 0, 0);
                                }
                            }
                            else if (mTransform.position.x < mTargetUnit.transform.position.x)
                            {
                                if (mCharacter.localRotation != mRightDirection)
                                {
                                    mCharacter.localRotation = Quaternion.Euler(0, 180, 0);
                                }
                            }
                        }
                    }
                }
            }
            else if (mWalkCheck == true && !mAttackAniCheck && getEvilData().dead == false && getEvilData().state != ConstantUnitData.EVIL_FSM_DEAD && mTargetPosition != null)
            {
                // Reaching the node hands control to FsmMoveEnd, which may set a new
                // mTargetPosition or run the next state before this tick's step is taken.
                if (Vector2.SqrMagnitude(mTransform.localPosition - mTargetPosition.position) < mRange)
                {
                    FsmMoveEnd();
                }

                // Steps at moveSpeed per second toward the node. Time.deltaTime inside FixedUpdate
                // is the fixed step, so at Unity's default 0.02 s a speed of 0.5 moves 0.01 units
                // per tick.
                getEvilData().position = Vector3.MoveTowards(new Vector3(mTransform.localPosition.x, mTransform.localPosition.y, 0), new Vector3(mTargetPosition.position.x, mTargetPosition.position.y, 0f), moveSpeed * Time.deltaTime);
                getEvilData().position = new Vector3(getEvilData().position.x, getEvilData().position.y, (float)ConvertUtility.convertIsometicZ(getEvilData().position.x, getEvilData().position.y, true));
                mTransform.localPosition = getEvilData().position;

                if (mTransform.position.y > mTargetPosition.position.y)
                {
                    if (mNowAnimation != ConstantUnitData.ANI_EVIL_WALK)
                    {
                        setAnimation(ConstantUnitData.ANI_EVIL_WALK, "walk");
                    }
                }
                else if (mTransform.position.y < mTargetPosition.position.y)
                {
                    if (mNowAnimation != ConstantUnitData.ANI_EVIL_WALK_BACK)
                    {
                        setAnimation(ConstantUnitData.ANI_EVIL_WALK_BACK, "walk_b");
                    }
                }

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
            else if (mWalkCheck == false && !mAttackAniCheck && getEvilData().dead == false && getEvilData().state != ConstantUnitData.EVIL_FSM_DEAD && mNowAnimation != ConstantUnitData.ANI_EVIL_NORMAL && mNowAnimation != ConstantUnitData.ANI_EVIL_NORMAL_BACK)
            {
                // Neither walking nor attacking: a monster last shown from the back gets the back
                // idle clip, and any other gets the front one. The check on the current idle types
                // keeps this from restarting idle every tick.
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
        else if (sturn && getEvilData().dead == false && getEvilData().state != ConstantUnitData.EVIL_FSM_DEAD)
        {
            // While sturn is set the target is dropped but mAttackCheck is set. When sturn ends,
            // the attack branch sees no target and calls UnitAttackEnd, which toggles the collider
            // so nearby hunters can be picked up again.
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
    /// Triples outgoing damage and applies a fixed tint. Because bossPost is no longer 1, later ice
    /// armor or curse tints do not overwrite it.
    /// </summary>
    public void BossPost()
    {
        bossPost = 3;
        mAnimation.Skeleton.SetColor(new Color32(165, 42, 42, 255));
    }

    //공격액션
    private void HuntingAttackAction()
    {
        // Damage sent is base times bossPost minus the cursed share of base. Base 40 with a curse
        // of 0.25 sends 40 - 10 = 30, or 120 - 10 = 110 after BossPost.
        mTargetUnit.Damaged(((int)damage * bossPost - (int)(damage * curseDamageValue)), mStringIndex);

        // The target is checked again after the hit before its transform is read for the clip
        // choice.
        if (mTargetUnit != null)
        {
            mAttackAniCheck = true;
            // The attack clip is slowed by the ice armor fraction: 1.4 with a slow of 0.3 plays at
            // 1.4 * 0.7 = 0.98. It does not loop, and the attack lock stays on until the delay
            // runs out.
            float mCurAni = (aniSpeed - (aniSpeed * attackSpeedSlow));
            if (mTransform.position.y > mTargetUnit.transform.position.y)
            {
                setAnimation(ConstantUnitData.ANI_EVIL_ATTACK, "atk", mCurAni, false);
            }
            else if (mTransform.position.y < mTargetUnit.transform.position.y)
            {
                setAnimation(ConstantUnitData.ANI_EVIL_ATTACK_BACK, "atk_b", mCurAni, false);
            }
            else
            {
                // At equal height the clip keeps the side already playing: front if the last clip
                // was the front attack, back otherwise.
                if (mNowAnimation == ConstantUnitData.ANI_EVIL_ATTACK)
                {
                    setAnimation(ConstantUnitData.ANI_EVIL_ATTACK, "atk", mCurAni, false);
                }
                else
                {
                    setAnimation(ConstantUnitData.ANI_EVIL_ATTACK_BACK, "atk_b", mCurAni, false);
                }
            }
        }

        //몬스터 공격 사운드
        SoundManager.getInstance().PlayClip(ConstantData.EVIL_ATTACK_SOUND, new Vector3(mTransform.position.x, mTransform.position.y, 0f));

        // The next attack waits 1 second plus the slow fraction, so 0.3 ice armor gives 1.3
        // seconds.
        mAttackDelay = (1f + attackSpeedSlow);
    }

    /// <summary>
    /// Records the animation type for the state checks in FixedUpdate. The time scale -1 stands for
    /// aniSpeed. The clip is set on track 0, replacing whatever played there, and it loops unless
    /// told otherwise.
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

    private void OnTriggerEnter2D(Collider2D hit)
    {
        // Only colliders tagged "Unit" whose hunter is in the same area as this monster count. The
        // hunter's record is looked up by its mStringIndex before the area comparison.
        if (hit != null && hit.CompareTag("Unit") && (int)getEvilData().areaIndex == (int)GameManager.getInstance().mHunterData.data[hit.GetComponent<HunterCtrl>().mStringIndex].areaIndex)
        {
            mWalkCheck = true;

            if (mTargetUnit == null)
            {
                mTargetUnit = hit.GetComponent<HunterCtrl>();

                UnitAttack();
            }
            else
            {
                // With a target already set, the new hunter replaces it only if it is strictly
                // closer, compared by squared distance.
                if (Vector2.SqrMagnitude(mTransform.localPosition - hit.transform.localPosition) < Vector2.SqrMagnitude(mTransform.localPosition - mTargetUnit.transform.localPosition))
                {
                    mTargetUnit = hit.GetComponent<HunterCtrl>();

                    UnitAttack();
                }
            }
        }
    }

    /// <summary>
    /// Switches the Spine skeleton data to the given entry of mEvilSpineData. Reset rebuilds the
    /// skeleton from it, and SetSlotsToSetupPose then makes the chosen skin's attachments show.
    /// </summary>
    private void setCostumeAni(int index, string level)
    {
        mAnimation.skeletonDataAsset = DataManager.getInstance().mEvilSpineData[index];
        mAnimation.Reset();
        mAnimation.skeleton.SetSkin(level);
        mAnimation.skeleton.SetSlotsToSetupPose();
    }

    /// <summary>
    /// Picks the Spine asset and skin from evilIndex. Indices 0 to 44 come in groups of five that
    /// share one asset with skins lv1 to lv5, 45 to 49 each have their own asset with the default
    /// skin, and 50 to 54 reuse asset 7 like 25 to 29. Any other index keeps the current skeleton.
    /// </summary>
    public void Costume()
    {
        if (getEvilData().evilIndex == 0)
        {
            setCostumeAni(1, "lv1");
        }
        else if (getEvilData().evilIndex == 1)
        {
            setCostumeAni(1, "lv2");
        }
        else if (getEvilData().evilIndex == 2)
        {
            setCostumeAni(1, "lv3");
        }
        else if (getEvilData().evilIndex == 3)
        {
            setCostumeAni(1, "lv4");
        }
        else if (getEvilData().evilIndex == 4)
        {
            setCostumeAni(1, "lv5");
        }
        else if (getEvilData().evilIndex == 5)
        {
            setCostumeAni(0, "lv1");
        }
        else if (getEvilData().evilIndex == 6)
        {
            setCostumeAni(0, "lv2");
        }
        else if (getEvilData().evilIndex == 7)
        {
            setCostumeAni(0, "lv3");
        }
        else if (getEvilData().evilIndex == 8)
        {
            setCostumeAni(0, "lv4");
        }
        else if (getEvilData().evilIndex == 9)
        {
            setCostumeAni(0, "lv5");
        }
        else if (getEvilData().evilIndex == 10)
        {
            setCostumeAni(6, "lv1");
        }
        else if (getEvilData().evilIndex == 11)
        {
            setCostumeAni(6, "lv2");
        }
        else if (getEvilData().evilIndex == 12)
        {
            setCostumeAni(6, "lv3");
        }
        else if (getEvilData().evilIndex == 13)
        {
            setCostumeAni(6, "lv4");
        }
        else if (getEvilData().evilIndex == 14)
        {
            setCostumeAni(6, "lv5");
        }
        else if (getEvilData().evilIndex == 15)
        {
            setCostumeAni(2, "lv1");
        }
        else if (getEvilData().evilIndex == 16)
        {
            setCostumeAni(2, "lv2");
        }
        else if (getEvilData().evilIndex == 17)
        {
            setCostumeAni(2, "lv3");
        }
        else if (getEvilData().evilIndex == 18)
        {
            setCostumeAni(2, "lv4");
        }
        else if (getEvilData().evilIndex == 19)
        {
            setCostumeAni(2, "lv5");
        }
        else if (getEvilData().evilIndex == 20)
        {
            setCostumeAni(3, "lv1");
        }
        else if (getEvilData().evilIndex == 21)
        {
            setCostumeAni(3, "lv2");
        }
        else if (getEvilData().evilIndex == 22)
        {
            setCostumeAni(3, "lv3");
        }
        else if (getEvilData().evilIndex == 23)
        {
            setCostumeAni(3, "lv4");
        }
        else if (getEvilData().evilIndex == 24)
        {
            setCostumeAni(3, "lv5");
        }
        else if (getEvilData().evilIndex == 25)
        {
            setCostumeAni(7, "lv1");
        }
        else if (getEvilData().evilIndex == 26)
        {
            setCostumeAni(7, "lv2");
        }
        else if (getEvilData().evilIndex == 27)
        {
            setCostumeAni(7, "lv3");
        }
        else if (getEvilData().evilIndex == 28)
        {
            setCostumeAni(7, "lv4");
        }
        else if (getEvilData().evilIndex == 29)
        {
            setCostumeAni(7, "lv5");
        }
        else if (getEvilData().evilIndex == 30)
        {
            setCostumeAni(4, "lv1");
        }
        else if (getEvilData().evilIndex == 31)
        {
            setCostumeAni(4, "lv2");
        }
        else if (getEvilData().evilIndex == 32)
        {
            setCostumeAni(4, "lv3");
        }
        else if (getEvilData().evilIndex == 33)
        {
            setCostumeAni(4, "lv4");
        }
        else if (getEvilData().evilIndex == 34)
        {
            setCostumeAni(4, "lv5");
        }
        else if (getEvilData().evilIndex == 35)
        {
            setCostumeAni(5, "lv1");
        }
        else if (getEvilData().evilIndex == 36)
        {
            setCostumeAni(5, "lv2");
        }
        else if (getEvilData().evilIndex == 37)
        {
            setCostumeAni(5, "lv3");
        }
        else if (getEvilData().evilIndex == 38)
        {
            setCostumeAni(5, "lv4");
        }
        else if (getEvilData().evilIndex == 39)
        {
            setCostumeAni(5, "lv5");
        }
        else if (getEvilData().evilIndex == 40)
        {
            setCostumeAni(8, "lv1");
        }
        else if (getEvilData().evilIndex == 41)
        {
            setCostumeAni(8, "lv2");
        }
        else if (getEvilData().evilIndex == 42)
        {
            setCostumeAni(8, "lv3");
        }
        else if (getEvilData().evilIndex == 43)
        {
            setCostumeAni(8, "lv4");
        }
        else if (getEvilData().evilIndex == 44)
        {
            setCostumeAni(8, "lv5");
        }
        else if (getEvilData().evilIndex == 45)
        {
            setCostumeAni(9, "default");
        }
        else if (getEvilData().evilIndex == 46)
        {
            setCostumeAni(10, "default");
        }
        else if (getEvilData().evilIndex == 47)
        {
            setCostumeAni(11, "default");
        }
        else if (getEvilData().evilIndex == 48)
        {
            setCostumeAni(12, "default");
        }
        else if (getEvilData().evilIndex == 49)
        {
            setCostumeAni(13, "default");
        }
        else if (getEvilData().evilIndex == 50)
        {
            setCostumeAni(7, "lv1");
        }
        else if (getEvilData().evilIndex == 51)
        {
            setCostumeAni(7, "lv2");
        }
        else if (getEvilData().evilIndex == 52)
        {
            setCostumeAni(7, "lv3");
        }
        else if (getEvilData().evilIndex == 53)
        {
            setCostumeAni(7, "lv4");
        }
        else if (getEvilData().evilIndex == 54)
        {
            setCostumeAni(7, "lv5");
        }
    }
}
