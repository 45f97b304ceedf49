/*
 * Builds and drives one hunter character: its Spine skin, stats derived from its saved data, and
 * its experience gain. Every read of persistent state goes through getHunterData, which looks up
 * GameManager's hunter table by mStringIndex, so Init must set that index before anything else
 * runs. Init resets per-spawn combat values and then calls initConst, SettingProperty and Costume
 * in turn. SettingProperty picks at most one gear-triggered proc and refreshes the HP bar, and
 * Costume layers skins built by getHunterSkin. Init then settles hunting mode, request star,
 * nickname, level text, angel ring and fairy. AttackPercentAction later fires the proc chosen
 * earlier, and PlusExp scales incoming experience and applies it across levels.
 */
using System.Collections;
using System.Collections.Generic;
using System.Text;

using Spine;
using Spine.Unity;

using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.Rendering;
using UnityEngine.UI;

using CodeStage.AntiCheat.ObscuredTypes;

public partial class HunterCtrl : MonoBehaviour
{
	public GameObject PatternGroup;
	public SpriteRenderer PatternIcon;

	public GameObject Fairy;
	public SpriteRenderer FairyRenderer;
	public Animator FairyAni;
	public RuntimeAnimatorController[] FairyController;

	public GameObject RatingEffect;

	List<Node> mPath = new List<Node>();
	bool WaitFlag;

	public TextMesh Nickname;
	public TextMesh Level;

	public GameObject RequestStar;

    public GameObject HpBar;
    public SpriteRenderer HpBarRender;
    
    int mPathPrograss;

    Vector3 cameraScreenPos;
    Vector3 changePos;
    
    public MentCtrl MentCtrl;
    public SortingGroup MentSort;

    public GameObject Touch;

    // 말풍선 GI
    public GameObject ClickSpeak;
    public SpriteRenderer SpeakIcon;
    public int SpeakIdx = -1;
    private int SpeakPrevIndex = -1;

    ObscuredFloat mAttackDelay;
	float mSelectDelay;

    float AttackAniTime;
    int MoveFailCount;

    ObscuredFloat mRange;
    ObscuredFloat mSkillRange;
    int mNowAnimation;

	bool mAttackCheck;
	public bool mWalkCheck;
	public bool mWalkCheckSelect;
	bool mTextMentCheck;		// 마을에서 대사 하기 위해

	public int mIndex;
    public string mStringIndex;
    public Transform mTransform;
    public Spine.Unity.SkeletonAnimation mAnimation;
    public Collider2D mCollider;
    public Transform mCharacter;
    public List<EvilCtrl> mAroundEvil;

    public GameObject mMentGroup;
    public GameObject mEffectGroup;
    public GameObject[] mEffect;

    public GameObject mAngelRing;

    public SkillMentCtrl[] mSkillMent;
    public NormalEffectCtrl[] mPotionEffect;
    public NormalEffectCtrl mLevelUpEffect;
    public NormalEffectCtrl mRebornEffect;
    public NormalEffectCtrl mHolyLightEffect;

    /// <summary>
    /// Position vectors start at zero; none of the methods here write them.
    /// </summary>
    Vector2 mMyCurPos = Vector2.zero;
    Vector2 mDestination = Vector2.zero;
    Vector2 mNextMovePos = Vector2.zero;

    /// <summary>
    /// A 180-degree turn about Y mirrors the character horizontally, so the two rotations face it
    /// one way or the other; the left-facing one is the identity rotation.
    /// </summary>
    Quaternion mLeftDirection = Quaternion.Euler(0, 0, 0);
    Quaternion mRightDirection = Quaternion.Euler(0, 180, 0);

    public Transform mSelectImage;

    public SkeletonRenderer skeletonRenderer;
    // 때릴놈 인덱스
    public EvilCtrl mTargetEvil;

    //타겟한 벌레를 몇번 타격했는지 체크
    public int TargetAttackCount;

    // 각 영웅별 마지막 공격 위치
    TargetPosition mTargetPosition;

    bool mAttackAniCheck;

    float aniSpeed;
    float aniAttackSpeed;
    ObscuredInt armor;
    /// <summary>
    /// Three flags, allocated fresh in Init, that SettingProperty sets according to which gear proc
    /// was found; slot 0 covers most procs, slot 1 only STATUS_25 and slot 2 only STATUS_23.
    /// </summary>
    ObscuredBool[] attackPercentCheck;
    ObscuredInt attackPercent;
    ObscuredInt attackPercentIndex;

    ObscuredFloat GlobalPotionDeday;                        // 물약 쿨타임
    ObscuredFloat personalImmuned;                          // 성격에 따른 방어력 상승
    ObscuredFloat skillSpeedValue;
    ObscuredFloat FurySpeed;

    ObscuredInt skillSturnValue;
    ObscuredInt skillDamageValue;
    ObscuredInt skillArmorValue;
    ObscuredInt skillCountValue;
    ObscuredInt skillDodgeValue;
    ObscuredInt skillIceArmorValue;
    ObscuredInt takeDamageValue;

    /// <summary>
    /// Set in SettingProperty as a share of the hunter's calculated HP when it has the PERSONAL_16
    /// personality, and zero otherwise.
    /// </summary>
    int escapePersonalValue;
    bool warcryCheck;

    public List<int> mSkillMentOrder;
    public List<int> mEffectOrder;

    int[] skillMentFrame;
    
    int normalAttackSound;

    string ANI_ATTACK_NAME;
    string ANI_ATTACK_BACK_NAME;

    StringBuilder sbItem;

    Coroutine mDelayRoutine;
    Coroutine TouchRoutne;

    /// <summary>
    /// Only the nearby-enemy list and the eleven-entry frame table are created here;
    /// attackPercentCheck waits until Init.
    /// </summary>
    void Awake()
	{
		mAroundEvil = new List<EvilCtrl>();
        skillMentFrame = new int[11];
	}

    /// <summary>
    /// Opens the detail popup for this hunter by its string key.
    /// </summary>
    public void DetailPopup()
    {
        GameManager.getInstance().mHunterDetailPop.PopupShow(mStringIndex, false);
    }

    bool EmotionFlag = false;

	/// <summary>
	/// Waits one frame, then rebuilds the skin through Costume.
	/// </summary>
	IEnumerator WaitFrameCostume()
	{
		yield return null;
		Costume();
	}

	/// <summary>
	/// Maps a weapon index to a skin name in blocks of nine per prefix: h1 for 0–8, h2 for 9–17, h3
	/// for 18–26 and h4 for 27–35. Each block runs a_01–a_04, b_01–b_03 and c_01–c_02.
	/// </summary>
	private string getWeaponImage(int weaponIndex, int upgrade = 0)
	{
		string returnValue = string.Empty;

		// An index outside 0–35 matches no case, so the name stays empty before the upgrade suffix
		// is added.
		switch(weaponIndex)
		{
			case 0 : 
				returnValue = "weapon_h1_a_01";
				break;
			case 1 : 
				returnValue = "weapon_h1_a_02";
				break;
			case 2 : 
				returnValue = "weapon_h1_a_03";
				break;
			case 3 : 
				returnValue = "weapon_h1_a_04";
				break;
			case 4 : 
				returnValue = "weapon_h1_b_01";
				break;
			case 5 : 
				returnValue = "weapon_h1_b_02";
				break;
			case 6 : 
				returnValue = "weapon_h1_b_03";
				break;
			case 7 : 
				returnValue = "weapon_h1_c_01";
				break;
			case 8 : 
				returnValue = "weapon_h1_c_02";
				break;
			case 9 : 
				returnValue = "weapon_h2_a_01";
				break;
			case 10 : 
				returnValue = "weapon_h2_a_02";
				break;
			case 11 : 
				returnValue = "weapon_h2_a_03";
				break;
			case 12 : 
				returnValue = "weapon_h2_a_04";
				break;
			case 13 : 
				returnValue = "weapon_h2_b_01";
				break;
			case 14 : 
				returnValue = "weapon_h2_b_02";
				break;
			case 15 : 
				returnValue = "weapon_h2_b_03";
				break;
			case 16 : 
				returnValue = "weapon_h2_c_01";
				break;
			case 17 : 
				returnValue = "weapon_h2_c_02";
				break;
			case 18 : 
				returnValue = "weapon_h3_a_01";
				break;
			case 19 : 
				returnValue = "weapon_h3_a_02";
				break;
			case 20 : 
				returnValue = "weapon_h3_a_03";
				break;
			case 21 : 
				returnValue = "weapon_h3_a_04";
				break;
			case 22 : 
				returnValue = "weapon_h3_b_01";
				break;
			case 23 : 
				returnValue = "weapon_h3_b_02";
				break;
			case 24 : 
				returnValue = "weapon_h3_b_03";
				break;
			case 25 : 
				returnValue = "weapon_h3_c_01";
				break;
			case 26 : 
				returnValue = "weapon_h3_c_02";
				break;
			case 27 : 
				returnValue = "weapon_h4_a_01";
				break;
			case 28 : 
				returnValue = "weapon_h4_a_02";
				break;
			case 29 : 
				returnValue = "weapon_h4_a_03";
				break;
			case 30 : 
				returnValue = "weapon_h4_a_04";
				break;
			case 31 : 
				returnValue = "weapon_h4_b_01";
				break;
			case 32 : 
				returnValue = "weapon_h4_b_02";
				break;
			case 33 : 
				returnValue = "weapon_h4_b_03";
				break;
			case 34 : 
				returnValue = "weapon_h4_c_01";
				break;
			case 35 : 

				returnValue = "weapon_h4_c_02";
				break;
		}

		// Upgrade tiers are checked from highest to lowest, so each level gets exactly one suffix.
		// For example, 17 fails the 20 test and passes the 15 test, giving "weapon_h1_a_01_2" for
		// index 0; anything below 10 gets no suffix.
		if(upgrade >= 20)
		{
			returnValue += "_3";
		}
		else if(upgrade >= 15)
		{
			returnValue += "_2";
		}
		else if(upgrade >= 10)
		{
			returnValue += "_1";
		}

		return returnValue;
	}

	/// <summary>
	/// Hides the fairy when fairyIndex is 0. Fairy 43 gets controller slot 0, and every other
	/// nonzero fairy gets slot 1, so FairyController needs at least two entries.
	/// </summary>
	public void InitFairy()
	{
		//요정이 없으면 숨기기
		if((int)this.getHunterData().fairyIndex == 0)
		{
			this.Fairy.SetActive(false);
		}
		else
		{
			if((int)this.getHunterData().fairyIndex == 43)
			{
				this.FairyAni.runtimeAnimatorController = this.FairyController[0];
			}
			else
			{
				this.FairyAni.runtimeAnimatorController = this.FairyController[1];
			}
			this.Fairy.SetActive(true);
		}
	}

	/// <summary>
	/// After the new skin is set, SetSlotsToSetupPose resets the slots so the attachments from the
	/// new skin are actually displayed.
	/// </summary>
	public void Costume() 
	{
        this.mAnimation.skeleton.SetSkin(this.getHunterSkin(this.mAnimation.skeleton.Data));
        this.mAnimation.skeleton.SetSlotsToSetupPose();
    }

    /// <summary>
    /// Shows the hunter's title field as the nickname.
    /// </summary>
    public void InitNickname() 
	{
			this.Nickname.text = (string)this.getHunterData().title; 
	}

	/// <summary>
	/// Combines a base body skin, a weapon skin and a job attack-effect skin into a new skin named
	/// "hunter", then adds either the job costume plus hat or an option costume. Job 0 uses the h1
	/// names, 1 uses h2, 2 uses h3 and any other value uses h4.
	/// </summary>
	public Spine.Skin getHunterSkin(Spine.SkeletonData data)
	{
        Spine.Skin baseSkin;
        Spine.Skin costumSkin;
        Spine.Skin weaponSkin;
        Spine.Skin effectSkin;

        int bodyTypeIndex = (int)this.getHunterData().bodyIndex;
        // The gear dictionary must hold slot "0"; its index and level choose the weapon skin
        // through getWeaponImage.
        int weaponIndex = (int)this.getHunterData().gearInventory["0"].gearIndex;
        int weaponLevel = (int)this.getHunterData().gearInventory["0"].level;
        int revive = (int)this.getHunterData().revive;

        string basicResourceKey;
        string costumeResourceKey;

        // 0: 전사 , 1: 궁수, 2: 법사 , 그 외: 도사
        if ((int)this.getHunterData().job == 0)
        {
            //몸 베이스 찾기
            if (bodyTypeIndex < 60)
            {
                // Body indices under 60 use the "hunter_f_" series numbered from 1, with even
                // costume numbers. Body 5 with revive 1 gives "hunter_f_06" and "costum_h1_04".
                basicResourceKey = "hunter_f_" + string.Format("{0:00}", (bodyTypeIndex + 1));
                costumeResourceKey = "costum_h1_" + string.Format("{0:00}", (revive * 2 + 2));
            }
            else
            {
                // Body indices from 60 up are renumbered from 1 in the "hunter_m_" series and use
                // odd costume numbers. Body 62 with revive 1 gives "hunter_m_03" and
                // "costum_h1_03".
                basicResourceKey = "hunter_m_" + string.Format("{0:00}", (bodyTypeIndex - 60 + 1));
                costumeResourceKey = "costum_h1_" + string.Format("{0:00}", (revive * 2 + 1));
            }

            baseSkin = data.FindSkin(basicResourceKey);
            costumSkin = data.FindSkin(costumeResourceKey);

            weaponSkin = data.FindSkin(this.getWeaponImage(weaponIndex, weaponLevel));
            effectSkin = data.FindSkin("atk_effect_h1");
        }
        else if ((int)this.getHunterData().job == 1)
        {
            //몸 베이스 찾기
            if (bodyTypeIndex < 60)
            {
                basicResourceKey = "hunter_f_" + string.Format("{0:00}", (bodyTypeIndex + 1));
                costumeResourceKey = "costum_h2_" + string.Format("{0:00}", (revive * 2 + 2));
            }
            else
            {
                basicResourceKey = "hunter_m_" + string.Format("{0:00}", (bodyTypeIndex - 60 + 1));
                costumeResourceKey = "costum_h2_" + string.Format("{0:00}", (revive * 2 + 1));
            }

            baseSkin = data.FindSkin(basicResourceKey);
            costumSkin = data.FindSkin(costumeResourceKey);

            weaponSkin = data.FindSkin(this.getWeaponImage(weaponIndex, weaponLevel));
            effectSkin = data.FindSkin("atk_effect_h2");
        }
        else if ((int)this.getHunterData().job == 2)
        {
            //몸 베이스 찾기
            if (bodyTypeIndex < 60)
            {
                basicResourceKey = "hunter_f_" + string.Format("{0:00}", (bodyTypeIndex + 1));
                costumeResourceKey = "costum_h3_" + string.Format("{0:00}", (revive * 2 + 2));
            }
            else
            {
                basicResourceKey = "hunter_m_" + string.Format("{0:00}", (bodyTypeIndex - 60 + 1));
                costumeResourceKey = "costum_h3_" + string.Format("{0:00}", (revive * 2 + 1));
            }

            baseSkin = data.FindSkin(basicResourceKey);
            costumSkin = data.FindSkin(costumeResourceKey);

            weaponSkin = data.FindSkin(this.getWeaponImage(weaponIndex, weaponLevel));
            effectSkin = data.FindSkin("atk_effect_h3");
        }
        else
        {
            //몸 베이스 찾기
            if (bodyTypeIndex < 60)
            {
                basicResourceKey = "hunter_f_" + string.Format("{0:00}", (bodyTypeIndex + 1));
                costumeResourceKey = "costum_h4_" + string.Format("{0:00}", (revive * 2 + 2));
            }
            else
            {
                basicResourceKey = "hunter_m_" + string.Format("{0:00}", (bodyTypeIndex - 60 + 1));
                costumeResourceKey = "costum_h4_" + string.Format("{0:00}", (revive * 2 + 1));
            }

            baseSkin = data.FindSkin(basicResourceKey);
            costumSkin = data.FindSkin(costumeResourceKey);

            weaponSkin = data.FindSkin(this.getWeaponImage(weaponIndex, weaponLevel));
            effectSkin = data.FindSkin("atk_effect_h4");
        }
        

        // The base skin is copied first; the weapon, effect and costume skins are then layered on
        // with AddFromSkin.
        Spine.Skin hunterSkin = new Spine.Skin("hunter", baseSkin);
        hunterSkin.AddFromSkin(weaponSkin);
        hunterSkin.AddFromSkin(effectSkin);
        
        //코스튬을 입었는지 확인
        if ((int)this.getHunterData().costumeIndex == 0)
        {
            hunterSkin.AddFromSkin(costumSkin);
            //모자 찾기
            if (this.getHunterData().gearInventory.ContainsKey("3"))
            {
                // Hat names come from the slot "3" gear index plus one, two-digit padded; gear
                // index 4 gives "hat_05".
                hunterSkin.AddFromSkin(data.FindSkin("hat_" + string.Format("{0:00}", ((int)this.getHunterData().gearInventory["3"].gearIndex + 1))));
            }
        }
        // Option 코스튬일때
        else
        {
            // 여캐
            if ((int)this.getHunterData().costumeIndex == 9)
            {
                if (bodyTypeIndex < 60)
                {
                    costumSkin = data.FindSkin("costum_h0_04");
                }
                else
                {
                    costumSkin = data.FindSkin("costum_h0_03");
                }
            }
            else if ((int)this.getHunterData().costumeIndex == 10)
            {
                if (bodyTypeIndex < 60)
                {
                    costumSkin = data.FindSkin("costum_h0_02");
                }
                else
                {
                    costumSkin = data.FindSkin("costum_h0_01");
                }
            }
            else if ((int)this.getHunterData().costumeIndex == 11)
            {
                if (bodyTypeIndex < 60)
                {
                    costumSkin = data.FindSkin("costum_h0_06");
                }
                else
                {
                    costumSkin = data.FindSkin("costum_h0_05");
                }
            }
            else if ((int)this.getHunterData().costumeIndex == 41)
            {
                if (bodyTypeIndex < 60)
                {
                    costumSkin = data.FindSkin("costum_h0_08");
                }
                else
                {
                    costumSkin = data.FindSkin("costum_h0_07");
                }
            }

            // For costume 9, 10, 11 or 41 the h0 skin replaces the job costume, with the
            // lower-bodied variant for body indices under 60. Any other nonzero costumeIndex keeps
            // the job costume found earlier and adds no hat.
            hunterSkin.AddFromSkin(costumSkin);
        }	

		return hunterSkin;
	}

    /// <summary>
    /// Resets combat state and re-derives everything from the hunter's saved data. mIndex and
    /// mStringIndex must be assigned before initConst, SettingProperty and Costume run, because
    /// each of them calls getHunterData.
    /// </summary>
    public void Init(int index, bool isFirst = false)
	{
        PatternGroup.SetActive(false);

        this.skillSpeedValue = 1f;
        this.skillSturnValue = 0;
        this.skillDamageValue = 0;
        this.skillArmorValue = 0;
        this.skillCountValue = 0;
        this.skillDodgeValue = 0;
        this.skillIceArmorValue = 0;
        this.FurySpeed = 1f;
        this.TargetAttackCount = 0;
        this.warcryCheck = false;

        // 캐릭터들의 모션 속도 조정
        this.aniSpeed = 1.4f;
        // These two fields only receive their values here; nothing shown reads them.
        this.aniAttackSpeed = 0.7f;
        
		this.AttackAniTime = 0;
		mAttackAniCheck = false;

        mWalkCheckSelect = false;

		// 순번으로 mIndex를 받기 때문에 0~
		this.mIndex = index;
        // The string form is the key into GameManager's hunter and status dictionaries.
        this.mStringIndex = index.ToString();

		WaitFlag = false;
        mTargetEvil = null;

        // A fresh array on every Init clears procs from a previous hunter. SettingProperty writes
        // into it, so it must be created before that call.
        attackPercentCheck = new ObscuredBool[]{ false, false, false };
        attackPercent = 0;
        attackPercentIndex = 0;

        // zOrder 수정
        MentSort.sortingOrder = index;

        // The rating effect is created only on the first Init, so re-initialising does not spawn a
        // second pooled effect.
        if (isFirst)
        {
            initRating();
        }
        initConst();

        SettingProperty();
        
        Costume();

        // 마을에 있으면 무조건 종료
        if (PathfindManager.getInstance().NowAreaVillage((int)getHunterData().areaIndex)
            || (int)getHunterData().state == ConstantUnitData.UNIT_FSM_NULL
            || (int)getHunterData().state == ConstantUnitData.UNIT_FSM_FIRST_VISIT
            || (int)getHunterData().state == ConstantUnitData.UNIT_FSM_FIRST_VISIT_WAIT
            || (int)getHunterData().nowHp <= 0)
        {
            // Villages, unset or first-visit states and hunters with no HP are all taken out of
            // hunting mode.
            setHunttingSetting(false);
		}
        else
		{
			// A hunter already in the hunting-setting state is not set up again.
			if((int)getHunterData().state != ConstantUnitData.UNIT_FSM_HUNTING_SETTING)
			{
				setHunttingSetting(true);
			}
		}

        // The star appears only while a request is active and lists this hunter's key; in every
        // other case it is hidden.
        if ((bool)GameManager.getInstance().mUserData.request.requestCheck)
        {
            if (GameManager.getInstance().mUserData.request.hunter.Contains(this.mStringIndex))
            {
                this.RequestStar.SetActive(true);
            }
            else
            {
                this.RequestStar.SetActive(false);
            }
        }
        else
        {
            this.RequestStar.SetActive(false);
        }


        // 별칭 이벤트
        InitNickname();

        // Levels are stored zero-based and displayed one-based, so a stored 0 shows as "1".
        Level.text = ((int)this.getHunterData().level + 1).ToString() ;


        // A coroutine can only start on an object active in the hierarchy, and the ring must not
        // already be showing.
        if ((bool)this.getHunterData().dead && !mAngelRing.activeSelf && gameObject.activeInHierarchy)
        {
            StartCoroutine(ShowAngelRing());
        }

        // 요정별 에니메이션 다르게
        InitFairy();
    }

	/// <summary>
	/// Recomputes rankTotal and spawns a pooled effect by band: 16 and up, 12 to 15, or 8 to 11.
	/// Below 8, no effect is created and RatingEffect is left as it was.
	/// </summary>
	private void initRating()
	{
		this.getHunterData().rankTotal = (ObscuredInt)GameManager.getInstance().GetHunterRating(this.getHunterData());
		
		if((int)this.getHunterData().rankTotal >= 16)
		{
			this.RatingEffect = PoolingSystem.Instance.InstantiateAPSCtrl(ConstantData.PEL_NAME,1f, gameObject);
			this.RatingEffect.transform.localPosition = new Vector3(0f,0.2f,0.1f);
		}
		else if((int)this.getHunterData().rankTotal >= 12)
		{
			this.RatingEffect = PoolingSystem.Instance.InstantiateAPSCtrl(ConstantData.PEH_NAME,1f, gameObject);
			this.RatingEffect.transform.localPosition = new Vector3(0f,0.2f,0.1f);
		}
		else if((int)this.getHunterData().rankTotal >= 8)
		{
			this.RatingEffect = PoolingSystem.Instance.InstantiateAPSCtrl(ConstantData.PES_NAME,1f, gameObject);
			this.RatingEffect.transform.localPosition = new Vector3(0f,0.2f,0.1f);
		}
	}

	private void destroyRating()
	{
		try
		{
			if(this.RatingEffect != null)
			{
				// The pool name is chosen again from the current rankTotal using the same bands as
				// initRating. Any exception from the lookup or the pool is ignored.
				if((int)this.getHunterData().rankTotal >= 16)
				{
					PoolingSystem.Instance.DestroyList(this.RatingEffect, ConstantData.PEL_NAME);
				}
				else if((int)this.getHunterData().rankTotal >= 12)
				{
					PoolingSystem.Instance.DestroyList(this.RatingEffect, ConstantData.PEH_NAME);
				}
				else if((int)this.getHunterData().rankTotal >= 8)
				{
					PoolingSystem.Instance.DestroyList(this.RatingEffect, ConstantData.PES_NAME);
				}
			}
		}
		catch(System.Exception)
		{}
	}

	/// <summary>
	/// Sets the attack sound, hit animation names and skill range by job. Jobs 2 and 3 both get
	/// range 2, job 1 gets 1 and job 0 gets 0.
	/// </summary>
	private void initConst()
	{
		if ((int)this.getHunterData().job == 0) {
            this.normalAttackSound = ConstantData.SWORD_SOUND;

            this.ANI_ATTACK_NAME = "h1_hit";
            this.ANI_ATTACK_BACK_NAME = "h1_hit_back";

            this.mSkillRange = 0;
		} 
		else if ((int)this.getHunterData().job == 1) {
            this.normalAttackSound = ConstantData.MACE_SOUND;

            this.ANI_ATTACK_NAME = "h2_hit";
            this.ANI_ATTACK_BACK_NAME = "h2_hit_back";

            this.mSkillRange = 1f;
		} 
		else if ((int)this.getHunterData().job == 2) {
            this.normalAttackSound = ConstantData.ARROW_SOUND;

            this.ANI_ATTACK_NAME = "h3_hit";
            this.ANI_ATTACK_BACK_NAME = "h3_hit_back";

            this.mSkillRange = 2f;
		} 
		else {
            this.normalAttackSound = ConstantData.MAGIC_SOUND;
            
            this.ANI_ATTACK_NAME = "h4_hit";
            this.ANI_ATTACK_BACK_NAME = "h4_hit_back";

            this.mSkillRange = 2f;
		}
	}

	/// <summary>
	/// Throws if mStringIndex is not a key in the hunter table, so it depends on Init having run.
	/// </summary>
	public HunterData getHunterData()
	{
        return GameManager.getInstance().mHunterData.data[this.mStringIndex];
	}

	/// <summary>
	/// Derives personality-based values, the single gear proc and the regen buff from the status
	/// entry for this hunter, and ends by refreshing the HP bar.
	/// </summary>
	public void SettingProperty()
	{
		// Personality values are percentages; a value of 15 becomes 0.15.
		if((int)this.getHunterData().personality == ConstantData.PERSONAL_23)
		{
			this.personalImmuned = (float)DataManager.getInstance().mAdminPersonality[ConstantData.PERSONAL_23].value * 0.01f;
		}
		else
		{
			this.personalImmuned = 0f;
		}

		int calcDamage;

		if((int)this.getHunterData().personality == ConstantData.PERSONAL_0)
		{
			calcDamage = (int)((int)this.getHunterData().damage + (int)this.getHunterData().damage * ((int)DataManager.getInstance().mAdminPersonality[ConstantData.PERSONAL_0].value * 0.01f));
		}
		else if((int)this.getHunterData().personality == ConstantData.PERSONAL_3)
		{
			calcDamage = (int)((int)this.getHunterData().damage - (int)this.getHunterData().damage * ((int)DataManager.getInstance().mAdminPersonality[ConstantData.PERSONAL_3].value * 0.01f));
		}
		else if((int)this.getHunterData().personality == ConstantData.PERSONAL_20)
		{
			calcDamage = (int)((int)this.getHunterData().damage + (int)this.getHunterData().damage * ((int)DataManager.getInstance().mAdminPersonality[ConstantData.PERSONAL_20].value * 0.01f));
		}
		else
		{
			calcDamage = (int)this.getHunterData().damage;
		}

		// For example, CalcHp 1000 with a personality value of 30 gives an escapePersonalValue of
		// 300.
		if((int)this.getHunterData().personality == ConstantData.PERSONAL_16)
		{
			this.escapePersonalValue = (int)((int)GameManager.getInstance().mStatusData[this.mStringIndex].CalcHp  * ((int)DataManager.getInstance().mAdminPersonality[ConstantData.PERSONAL_16].value * 0.01f));
		}
		else
		{
			this.escapePersonalValue = 0;
		}

		// Only the first positive property among STATUS_19 to STATUS_25, in this order, becomes
		// the proc; later ones are ignored even if they are also positive.
		if((int)GameManager.getInstance().mStatusData[this.mStringIndex].GearProperty[ConstantData.STATUS_19][0] > 0)
		{
			this.attackPercentIndex = ConstantData.STATUS_19;
			this.attackPercent = GameManager.getInstance().mStatusData[this.mStringIndex].GearProperty[(int)this.attackPercentIndex][0];
			this.attackPercentCheck[0] = true;
		}
		else if((int)GameManager.getInstance().mStatusData[this.mStringIndex].GearProperty[ConstantData.STATUS_20][0] > 0)
		{
			this.attackPercentIndex = ConstantData.STATUS_20;
			this.attackPercent = GameManager.getInstance().mStatusData[this.mStringIndex].GearProperty[(int)this.attackPercentIndex][0];
			this.attackPercentCheck[0] = true;
		}
		else if((int)GameManager.getInstance().mStatusData[this.mStringIndex].GearProperty[ConstantData.STATUS_21][0] > 0)
		{
			this.attackPercentIndex = ConstantData.STATUS_21;
			this.attackPercent = GameManager.getInstance().mStatusData[this.mStringIndex].GearProperty[(int)this.attackPercentIndex][0];
			this.attackPercentCheck[0] = true;
		}
		else if((int)GameManager.getInstance().mStatusData[this.mStringIndex].GearProperty[ConstantData.STATUS_22][0] > 0)
		{
			this.attackPercentIndex = ConstantData.STATUS_22;
			this.attackPercent = GameManager.getInstance().mStatusData[this.mStringIndex].GearProperty[(int)this.attackPercentIndex][0];
			this.attackPercentCheck[0] = true;
		}
		else if((int)GameManager.getInstance().mStatusData[this.mStringIndex].GearProperty[ConstantData.STATUS_23][0] > 0)
		{
			this.attackPercentIndex = ConstantData.STATUS_23;
			this.attackPercent = GameManager.getInstance().mStatusData[this.mStringIndex].GearProperty[(int)this.attackPercentIndex][0];
			// STATUS_23 marks slot 2 instead of slot 0.
			this.attackPercentCheck[2] = true;
		}
		else if((int)GameManager.getInstance().mStatusData[this.mStringIndex].GearProperty[ConstantData.STATUS_24][0] > 0)
		{
			this.attackPercentIndex = ConstantData.STATUS_24;
			this.attackPercent = GameManager.getInstance().mStatusData[this.mStringIndex].GearProperty[(int)this.attackPercentIndex][0];
			this.attackPercentCheck[0] = true;
		}
		else if((int)GameManager.getInstance().mStatusData[this.mStringIndex].GearProperty[ConstantData.STATUS_25][0] > 0)
		{
			this.attackPercentIndex = ConstantData.STATUS_25;
			this.attackPercent = GameManager.getInstance().mStatusData[this.mStringIndex].GearProperty[(int)this.attackPercentIndex][0];
			// STATUS_25 marks slot 1.
			this.attackPercentCheck[1] = true;
		}
		else
		{
			// With no proc property, all three flags are cleared; attackPercent and its index keep
			// the zeros set in Init.
			this.attackPercentCheck[0] = false;
			this.attackPercentCheck[1] = false;
			this.attackPercentCheck[2] = false;
		}

		// A positive STATUS_30 starts a regen buff lasting 5 seconds, with the property's amount
		// as its value.
		if((int)GameManager.getInstance().mStatusData[this.mStringIndex].GearProperty[ConstantData.STATUS_30][0] > 0)
		{
			BuffManager.getInstance().HunterBuff(this.mStringIndex, AdminSkillData.REGEN_SKILL, 5f, (int)GameManager.getInstance().mStatusData[this.mStringIndex].GearProperty[ConstantData.STATUS_30][0], 0);
		}

		// Runs last so the bar reflects the current HP against the latest calculated maximum.
		InitHunterHpBar();
	}

	/// <summary>
	/// Scales the bar horizontally by current over maximum HP and picks its color by band: 0.5 and
	/// up, 0.2 up to 0.5, and the rest.
	/// </summary>
	private void InitHunterHpBar()
	{
		// For example, 300 current HP against 1000 maximum gives 0.3, which falls in the middle
		// band.
		float hpRate = (int)this.getHunterData().nowHp / (float)((int)GameManager.getInstance().mStatusData[this.mStringIndex].CalcHp);
        
		// A zero or negative ratio is clamped to 0 and shares its color with the lowest band.
		if (hpRate <= 0){
			hpRate = 0;
			HpBarRender.color = new Color32(231, 48, 32, 255);
		}
		else if (hpRate >= 0.5f){
			HpBarRender.color = new Color32(102, 231, 32, 255);
		}
		else if (hpRate >= 0.2f){
			HpBarRender.color = new Color32(231, 153, 32, 255);
		}
		else{
			HpBarRender.color = new Color32(231, 48, 32, 255);
		}

		// Only X carries the HP ratio; Y is taken from this object's own scale.
		HpBar.transform.localScale = new Vector3(hpRate, transform.localScale.y);
	}

    /// <summary>
    /// Refills the hunter named by the argument, which need not be this one, to its calculated
    /// maximum HP.
    /// </summary>
    public void HpFullSetting(string index)
    {
        GameManager.getInstance().mHunterData.data[index].nowHp = (int)GameManager.getInstance().mStatusData[index].CalcHp;
    }
    
	/// <summary>
	/// Fires the proc chosen in SettingProperty; attackPercentIndex selects exactly one branch.
	/// </summary>
	private void AttackPercentAction()
	{
		// 혹시 동시 체크가 있을수도잇기 때문에 따로 때려줌
		if((int)this.attackPercentIndex == ConstantData.STATUS_19)
		{
			BuffManager.getInstance().HunterBuff(this.mStringIndex, AdminSkillData.BUSUKER_SKILL, (float)DataManager.getInstance().mAdminSkillData[AdminSkillData.BUSUKER_SKILL].keepTime[0]
				, (int)DataManager.getInstance().mAdminSkillData[AdminSkillData.BUSUKER_SKILL].value[0], 0);
		}
		else if((int)this.attackPercentIndex == ConstantData.STATUS_20)
		{
			BuffManager.getInstance().HunterBuff(this.mStringIndex, AdminSkillData.DODGE_SKILL, (float)DataManager.getInstance().mAdminSkillData[AdminSkillData.DODGE_SKILL].keepTime[0]
				, (int)DataManager.getInstance().mAdminSkillData[AdminSkillData.DODGE_SKILL].value[0], 0);
		}
		else if((int)this.attackPercentIndex == ConstantData.STATUS_21)
		{
			// STATUS_21 and STATUS_24 act on mTargetEvil, so a target must be assigned before this
			// runs.
			this.mTargetEvil.WarcryAction(AdminSkillData.WARCRY_SKILL, 2f, 0);
		}
		else if((int)this.attackPercentIndex == ConstantData.STATUS_22)
		{
			// The barrier proc reads entry 2 of its keep-time and value tables, whereas the other
			// table-driven buffs read entry 0.
			BuffManager.getInstance().HunterBuff(this.mStringIndex, AdminSkillData.BARRIER_SKILL, (float)DataManager.getInstance().mAdminSkillData[AdminSkillData.BARRIER_SKILL].keepTime[2], (int)DataManager.getInstance().mAdminSkillData[AdminSkillData.BARRIER_SKILL].value[2], 0);
		}
		else if((int)this.attackPercentIndex == ConstantData.STATUS_23)
		{
			BuffManager.getInstance().HunterBuff(this.mStringIndex, AdminSkillData.THUNDERBOLT_SKILL, (float)DataManager.getInstance().mAdminSkillData[AdminSkillData.THUNDERBOLT_SKILL].keepTime[0]
						, (int)DataManager.getInstance().mAdminSkillData[AdminSkillData.THUNDERBOLT_SKILL].value[0], (int)DataManager.getInstance().mAdminSkillData[AdminSkillData.THUNDERBOLT_SKILL].valueCount[0]);
		}
		else if((int)this.attackPercentIndex == ConstantData.STATUS_24)
		{
			// reviveCurse is used as a one-based index; a hunter without the curse revive gets the
			// first level's time.
			this.mTargetEvil.CurseDamage(AdminSkillData.CURSE_SKILL, (float)DataManager.getInstance().mAdminRevivePropertyData[ConstantData.REVIVE_CURSE].valueTime[Mathf.Max((int)this.getHunterData().reviveCurse - 1, 0)], 20);
		}
		else if((int)this.attackPercentIndex == ConstantData.STATUS_25)
		{
			// The quad buff is applied with duration 0 and a fixed value of 400 instead of table
			// data.
			BuffManager.getInstance().HunterBuff(this.mStringIndex, AdminSkillData.QUARDRO_SKILL, 0
				, 400, 0);
		}
	}
		
	/// <summary>
	/// Asks every enemy controller to drop this hunter by its key.
	/// </summary>
	public void ExpHunterDelete()
	{
		foreach(KeyValuePair<string, EvilCtrl> item in GameManager.getInstance().mEvilCtrl)
		{
			item.Value.ExpHunterDelete(this.mStringIndex);
		}
	}

    // 경험치 추가
    public void PlusExp(int count, bool effect)
    {
        // 경험치 획득 보너스 효과 체크
        ObscuredFloat value = 1f;

        // Bonuses stack additively. A scroll plus the value pack gives 1 + 0.5 + 0.2 = 1.7, so 100
        // experience becomes 170.
        if ((bool)GameManager.getInstance().mUserData.timeData.expScroll)
        {
            value += 0.5f;
        }

        if ((bool)GameManager.getInstance().mUserData.valuePack)
        {
            value += 0.2f;
        }

        // 고용 영웅에 붙은 코스튬이 레벨업 경험치 만일 획득시 증가 코드 추가 
        try
        {
            // The four option costumes add their shop percentage as a fraction. If parsing fails,
            // the exception is caught and the multiplier stays as it was.
            if ((int)getHunterData().costumeIndex == 9 ||
                (int)getHunterData().costumeIndex == 10 ||
                (int)getHunterData().costumeIndex == 11 ||
                (int)getHunterData().costumeIndex == 41)
            {
                value += int.Parse((string)DataManager.getInstance().mAdminShopData[(int)getHunterData().costumeIndex].valueFirst[0]) * 0.01f;
            }
        } catch (System.Exception e){ }

        bool create = false;

        // The gain drops to 20% when revive is above the user's stage level, or when the hunter
        // stays in a low hunting area above that area's level cap.
        if((int)this.getHunterData().revive > (int)GameManager.getInstance().mUserData.mStageLevel
            || ((int)this.getHunterData().areaIndex == ConstantData.AREA_HUNTING1_IDX && (int)this.getHunterData().level > 33)
            || (((int)this.getHunterData().areaIndex == ConstantData.AREA_HUNTING1_IDX || (int)this.getHunterData().areaIndex == ConstantData.AREA_HUNTING2_IDX) && (int)this.getHunterData().level > 66))
        {
            // Continuing the example above, 170 scaled by 0.2 and truncated gives 34, shown with
            // the reduced-gain display kind.
            count = (int)(count * value * 0.2f);

            if (count > 0){
                DamageManager.getInstance().Show(12, count, mTransform.position);
            }
        }
        else{
            count = (int)(count * value);

            if (count > 0){
                DamageManager.getInstance().Show(4, count, mTransform.position);
            }
        }

        // Leftover experience carries across several level-ups in one call; anything left when the
        // level cap is reached is dropped.
        int tmpCount = count;

        while ((int)this.getHunterData().level < ConstantData.HUNTER_MAX_LEVEL && tmpCount > 0)
        {
            // needExp is what remains for the current level. A requirement of 100 with 30 already
            // earned gives 70, so a gain of 100 levels up and leaves 30 for the next level.
            int needExp = (int)GameManager.getInstance().GetNeedExp((int)getHunterData().revive, (int)getHunterData().level) - (int)getHunterData().exp ;

            // A gain exactly equal to needExp falls into the else branch: experience fills up with
            // no level change, and the next positive gain triggers the level-up.
            if (tmpCount > needExp){
                tmpCount -= needExp;
                this.getHunterData().level++;
                this.getHunterData().exp = 0; 
                create = true;
            }
            else{
                this.getHunterData().exp += tmpCount;
                tmpCount = 0;
                break;
            }
        }

        // Levels rise even when effect is false, but the text, effect, sound and status LevelUp
        // call only happen when it is true.
        if (create && effect)
        {
            mLevelUpEffect.EffectStart();
            SoundManager.getInstance().PlayClip(ConstantData.LEVELUP_SOUND, new Vector3(mTransform.position.x, mTransform.position.y, 0));

            // level 텍스트 뿌리기
            this.Level.text = ((int)this.getHunterData().level + 1).ToString();
            GameManager.getInstance().mStatusData[this.mStringIndex].LevelUp();

            // 영웅 레벨이 100이 되면 공허의 균열 미션 스킵!
            if( (int)GameManager.getInstance().mUserData.currentMissionIdx == ConstantMissionData.MISSION_56 && (int)this.getHunterData().level+1 >= 100 )
            {
                // The mission check compares the displayed one-based level, so stored level 99
                // already counts as 100.
                GameManager.getInstance().mMissionCtrl.CompMission();
            }
        }
    }
}
