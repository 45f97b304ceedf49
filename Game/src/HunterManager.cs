/*
 * Creates, stores, reloads and spawns the game's units: hunters, evils (monsters, bosses and boss
 * servants) and elementals, and also fills a hunter's portrait images and switches on boss mode.
 * Each create method rolls the new unit's record from admin tables in DataManager, takes its key
 * from a per-kind counter in the user data, adds the record to a GameManager dictionary and
 * registers a pooled GameObject's controller under the same string key. Hunters can go to a
 * waiting dictionary instead and are moved to the active one later by AddWaitHunter. On load, each
 * unit's saved state is put back at the head of its action queue before its controller starts
 * running the queue.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using CodeStage.AntiCheat.ObscuredTypes;
using BackEnd;

/// <summary>
/// Scene component reached through getInstance; it keeps only a few fields of its own and reads and
/// writes almost all state through GameManager and DataManager.
/// </summary>
public class HunterManager : MonoBehaviour
{
    /// <summary>
    /// Cached singleton reference, set in Awake or found lazily on first access.
    /// </summary>
    private static HunterManager mInstance = null;
    public static HunterManager getInstance()
    {
        // The UnityEngine.Object bool conversion treats a destroyed component as missing, so a
        // stale reference also triggers a new scene search.
        if (!mInstance)
        {
            mInstance = (HunterManager)FindObjectOfType(typeof(HunterManager));
        }

        return mInstance;
    }

    /// <summary>
    /// Runs before any getInstance call that would otherwise search the scene, so the component
    /// placed in the scene becomes the shared instance.
    /// </summary>
    private void Awake()
    {
        mInstance = this;
    }

    private int mItemIndex;

    /// <summary>
    /// Stores the passed value in mItemIndex; ItemText2 does the same for mRating.
    /// </summary>
    public void ItemText1(int itemIndex)
    {
        mItemIndex = itemIndex;
    }

    private int mRating;
    public void ItemText2(int rating)
    {
        mRating = rating;
    }

    private int targetCount;

    private int targetTimer;

    /// <summary>
    /// Starting gold for a new hunter, indexed by stage level 0 to 6; each entry is three times the
    /// one before, e.g. stage 2 gives 18000. ObscuredInt keeps the values masked in memory.
    /// </summary>
    private readonly ObscuredInt[] StageMoneyValues = new ObscuredInt[] { 2000, 6000, 18000, 54000, 162000, 486000, 1458000 };

    public void HunterTimerCreate()
    {
        // The difference is the free capacity; a full or over-full roster creates nothing and
        // leaves hunterCreateSecond unchanged.
        if (GameManager.HunterMaxNumber - GameManager.getInstance().mHunterData.data.Count > 0)
        {
            // Job 0 here means "pick the job automatically" and type 0 means no guaranteed top
            // ranks; the call also bumps mCreateHunterCount, which the tiers below read.
            UnitCreate(0, 0);

            // The delay grows with the number of hunters ever created: admin rows 124, 126 and 128
            // are count limits, checked in order, and rows 125, 127, 129 and 131 are the matching
            // delays in seconds. E.g. if row 124 holds 10 and the count is 7, the next time is
            // totalSecond plus row 125.
            if (GameManager.getInstance().mUserData.mCreateHunterCount == 0)
            {
                GameManager.getInstance().mUserData.timeData.hunterCreateSecond = GameManager.getInstance().mUserData.timeData.totalSecond;
            }
            else if (GameManager.getInstance().mUserData.mCreateHunterCount <= DataManager.getInstance().mAdminOrganizeData[124].value)
            {
                // The delay is cast to int before being added, so any fraction in the admin value
                // is dropped.
                GameManager.getInstance().mUserData.timeData.hunterCreateSecond = (float)GameManager.getInstance().mUserData.timeData.totalSecond + (int)DataManager.getInstance().mAdminOrganizeData[125].value;
            }
            else if (GameManager.getInstance().mUserData.mCreateHunterCount <= DataManager.getInstance().mAdminOrganizeData[126].value)
            {
                GameManager.getInstance().mUserData.timeData.hunterCreateSecond = (float)GameManager.getInstance().mUserData.timeData.totalSecond + (int)DataManager.getInstance().mAdminOrganizeData[127].value;
            }
            else if (GameManager.getInstance().mUserData.mCreateHunterCount <= DataManager.getInstance().mAdminOrganizeData[128].value)
            {
                GameManager.getInstance().mUserData.timeData.hunterCreateSecond = (float)GameManager.getInstance().mUserData.timeData.totalSecond + (int)DataManager.getInstance().mAdminOrganizeData[129].value;
            }
            else
            {
                GameManager.getInstance().mUserData.timeData.hunterCreateSecond = (float)GameManager.getInstance().mUserData.timeData.totalSecond + (int)DataManager.getInstance().mAdminOrganizeData[131].value;
            }
        }
    }

    /// <summary>
    /// Builds one complete HunterData: job, gold, nine stat ranks with their rolled values, revive
    /// level, personality, body, a unique title, two skills and starter gear. It then either spawns
    /// it on the field or parks it in the waiting list. jobIndex 0 lets the code choose the job,
    /// otherwise job = jobIndex - 1. type sets how many stats are forced to rank 2. waitYn true
    /// stores the record without spawning it.
    /// </summary>
    public void UnitCreate(int jobIndex, ObscuredInt type, bool waitYn = false)
    {
        HunterData data = new HunterData();

        // The counter is incremented before it is used, so hunter keys start at 1 and never repeat
        // while the counter is kept.
        GameManager.getInstance().mUserData.mCreateHunterCount++;
        data.index = GameManager.getInstance().mUserData.mCreateHunterCount;
      
        // Counts the creation towards achievement 0 each time, whether the hunter is spawned or
        // put on the waiting list.
        GameManager.getInstance().PlusAchieveData(0);

        // With automatic jobs, the first four hunters ever created get jobs 0, 2, 1 and 3 in that
        // order, so each job appears once. From the fifth hunter on, the job is uniform over 0 to
        // 3, because Random.Range with ints excludes the upper bound.
        if (jobIndex == 0)
        {
            if (GameManager.getInstance().mUserData.mCreateHunterCount == 1)
                data.job = 0;
            else if (GameManager.getInstance().mUserData.mCreateHunterCount == 2)
                data.job = 2;
            else if (GameManager.getInstance().mUserData.mCreateHunterCount == 3)
                data.job = 1;
            else if (GameManager.getInstance().mUserData.mCreateHunterCount == 4)
                data.job = 3;
            else
                data.job = (ObscuredInt)Random.Range(0, 4);
        
        }
        else
        {
            // Callers pass jobIndex 1 to 4; any other value produces a job with no skill, gear or
            // admin row branch below.
            data.job = (ObscuredInt)(jobIndex - 1);
        }

        data.level = 0;

        if ((bool)GameManager.getInstance().UseAlternateAmounts)
        {
            // mStageLevel must be 0 to 6 or this lookup throws IndexOutOfRangeException.
            data.money = StageMoneyValues[(int)GameManager.getInstance().mUserData.mStageLevel];
        }
        else
        {
            data.money = StageMoneyValues[(int)GameManager.getInstance().mUserData.mStageLevel];
        }

        // Roll thresholds out of 100: a roll of 94 to 99 (6 values) gives rank 2, 67 to 93 (27
        // values) gives rank 1 and 0 to 66 gives rank 0. So the odds are 6%, 27% and 67%.
        ObscuredInt[] rankValues = new ObscuredInt[] {94,67};

        // upValue picks which min/max band of the admin stat table the value is drawn from, and is
        // reset before each stat.
        ObscuredInt upValue = 0;
        // The six draws i, j, k, i2, k2 and m each name one of the nine stat slots 0 to 8: 0 hp, 1
        // damage, 2 armor, 3 critical, 4 attack speed, 5 dodge, 6 hungry, 7 feel, 8 tire. A slot
        // drawn here can be forced to rank 2 depending on type.
        ObscuredInt i = Random.Range(0, 9);
        ObscuredInt j = Random.Range(0, 9);
        ObscuredInt k = Random.Range(0, 9);
        ObscuredInt i2 = Random.Range(0, 9);
        ObscuredInt k2 = Random.Range(0, 9);
        ObscuredInt m = Random.Range(0, 9);
        // Rerolls one clashing draw per pass, checking in order j against i, then k, i2, k2 and m
        // against all earlier ones, until all six slots differ. It always finds a gap because six
        // values are taken from nine, but it ends only by chance, with no fixed bound on passes.
        while (true)
        {
            if (j == i) j =(ObscuredInt)Random.Range(0, 9);
            else if (k == j || k == i) k =(ObscuredInt)Random.Range(0, 9);
            else if (i2 == k || i2 == j || i2 == i) i2 =(ObscuredInt)Random.Range(0, 9);
            else if (k2 == i2 || k2 == k || k2 == j || k2 == i) k2 =(ObscuredInt)Random.Range(0, 9);
            else if (m == k2 || m == i2 || m == k || m == j || m == i) m =(ObscuredInt)Random.Range(0, 9);
            else break;
        }

        // Rank roll for hp, the first of nine identical blocks; each block rolls its own 0 to 99
        // value and compares it with rankValues.
        ObscuredInt rankValue = Random.Range(0, 100);
        if (rankValue >= rankValues[0])
        {
            upValue = 2;
            data.rankHp = 2;
        }
        else if (rankValue >= rankValues[1])
        {
            upValue = 1;
            data.rankHp = 1;
        }  
        else
        {
            upValue = 0;
            data.rankHp = 0;
        }

        // Forced ranks by type: types 1 to 4 force slot i, types 2 to 4 also force j, types 3 and
        // 4 also force k, and only type 3 also forces i2, k2 and m. So type 1 guarantees one
        // rank-2 stat, type 2 two, type 4 three and type 3 six. Type 0 forces none.
        if (i == 0)
        {
            if (type == 1 || type == 2 || type == 3 || type == 4)
            {
                data.rankHp = 2;
            }
        }

        if (j == 0)
        {
            if (type == 2 || type == 3 || type == 4)
            {
                data.rankHp = 2;
            }
        }

        if (k == 0)
        {
            if (type == 3 || type == 4)
            {
                data.rankHp = 2;
            }
        }

        // Only type 3 reaches this check, so type 4 stops at three forced stats.
        if (i2 == 0 || k2 == 0 || m == 0)
        {
            if (type == 3)
            {
                data.rankHp = 2;
            }
        }

        // Draws hp from the band chosen by upValue. Adding 1 to the max makes the upper bound
        // inclusive with the int Random.Range, e.g. band [100,120] yields 100 to 120. nowHp starts
        // full.
        data.hp = (ObscuredInt)Random.Range(DataManager.getInstance().mAdminHunterData[(int)data.job].hp[(int)upValue][0], DataManager.getInstance().mAdminHunterData[(int)data.job].hp[(int)upValue][1] + 1);
        data.nowHp = data.hp;

        // Damage repeats the hp pattern with stat slot 1; armor, critical, attack speed, dodge,
        // hungry, feel and tire follow with slots 2 to 8.
        upValue = 0;
        rankValue = Random.Range(0, 100);
        if (rankValue >= rankValues[0])
        {
            upValue = 2;
            data.rankDamage = 2;
        }
        else if (rankValue >= rankValues[1])
        {
            upValue = 1;
            data.rankDamage = 1;
        }
        else
        {
            upValue = 0;
            data.rankDamage = 0;
        }

        if (i == 1)
        {
            if (type == 1 || type == 2 || type == 3 || type == 4)
            {
                data.rankDamage = 2;
            }
        }

        if (j == 1)
        {
            if (type == 2 || type == 3 || type == 4)
            {
                data.rankDamage = 2;
            }
        }

        if (k == 1)
        {
            if (type == 3 || type == 4)
            {
                data.rankDamage = 2;
            }
        }

        if (i2 == 1 || k2 == 1 || m == 1)
        {
            if (type == 3)
            {
                data.rankDamage = 2;
            }
        }

        data.damage = (ObscuredInt)Random.Range(DataManager.getInstance().mAdminHunterData[(int)data.job].damage[(int)upValue][0], DataManager.getInstance().mAdminHunterData[(int)data.job].damage[(int)upValue][1] + 1);

        upValue = 0;
        rankValue = Random.Range(0, 100);
        if (rankValue >= rankValues[0])
        {
            upValue = 2;
            data.rankArmor = 2;
        }
        else if (rankValue >= rankValues[1])
        {
            upValue = 1;
            data.rankArmor = 1;
        }
        else
        {
            upValue = 0;
            data.rankArmor = 0;
        }

        if (i == 2)
        {
            if (type == 1 || type == 2 || type == 3 || type == 4)
            {
                data.rankArmor = 2;
            }
        }

        if (j == 2)
        {
            if (type == 2 || type == 3 || type == 4)
            {
                data.rankArmor = 2;
            }
        }

        if (k == 2)
        {
            if (type == 3 || type == 4)
            {
                data.rankArmor = 2;
            }
        }

        if (i2 == 2 || k2 == 2 || m == 2)
        {
            if (type == 3)
            {
                data.rankArmor = 2;
            }
        }

        data.armor = (ObscuredInt)Random.Range(DataManager.getInstance().mAdminHunterData[(int)data.job].armor[(int)upValue][0], DataManager.getInstance().mAdminHunterData[(int)data.job].armor[(int)upValue][1] + 1);

        upValue = 0;
        rankValue = Random.Range(0, 100);
        if (rankValue >= rankValues[0])
        {
            upValue = 2;
            data.rankCritical = 2;
        }
        else if (rankValue >= rankValues[1])
        {
            upValue = 1;
            data.rankCritical = 1;
        }
        else
        {
            upValue = 0;
            data.rankCritical = 0;
        }

        if (i == 3)
        {
            if (type == 1 || type == 2 || type == 3 || type == 4)
            {
                data.rankCritical = 2;
            }
        }

        if (j == 3)
        {
            if (type == 2 || type == 3 || type == 4)
            {
                data.rankCritical = 2;
            }
        }

        if (k == 3)
        {
            if (type == 3 || type == 4)
            {
                data.rankCritical = 2;
            }
        }

        if (i2 == 3 || k2 == 3 || m == 3)
        {
            if (type == 3)
            {
                data.rankCritical = 2;
            }
        }

        data.critical = (ObscuredInt)Random.Range(DataManager.getInstance().mAdminHunterData[(int)data.job].critical[(int)upValue][0], DataManager.getInstance().mAdminHunterData[(int)data.job].critical[(int)upValue][1] + 1);

        upValue = 0;
        rankValue = Random.Range(0, 100);
        if (rankValue >= rankValues[0])
        {
            upValue = 2;
            data.rankAttackSpeed = 2;
        }
        else if (rankValue >= rankValues[1])
        {
            upValue = 1;
            data.rankAttackSpeed = 1;
        }
        else
        {
            upValue = 0;
            data.rankAttackSpeed = 0;
        }

        if (i == 4)
        {
            if (type == 1 || type == 2 || type == 3 || type == 4)
            {
                data.rankAttackSpeed = 2;
            }
        }

        if (j == 4)
        {
            if (type == 2 || type == 3 || type == 4)
            {
                data.rankAttackSpeed = 2;
            }
        }

        if (k == 4)
        {
            if (type == 3 || type == 4)
            {
                data.rankAttackSpeed = 2;
            }
        }

        if (i2 == 4 || k2 == 4 || m == 4)
        {
            if (type == 3)
            {
                data.rankAttackSpeed = 2;
            }
        }

        // Attack speed gets a rank like the other stats, but its value is copied straight from the
        // job's admin row and does not depend on upValue.
        data.attackSpeed = DataManager.getInstance().mAdminHunterData[(int)data.job].attackSpeed;

        upValue = 0;
        rankValue = Random.Range(0, 100);
        if (rankValue >= rankValues[0])
        {
            upValue = 2;
            data.rankDodge = 2;
        }
        else if (rankValue >= rankValues[1])
        {
            upValue = 1;
            data.rankDodge = 1;
        }
        else
        {
            upValue = 0;
            data.rankDodge = 0;
        }

        if (i == 5)
        {
            if (type == 1 || type == 2 || type == 3 || type == 4)
            {
                data.rankDodge = 2;
            }
        }

        if (j == 5)
        {
            if (type == 2 || type == 3 || type == 4)
            {
                data.rankDodge = 2;
            }
        }

        if (k == 5)
        {
            if (type == 3 || type == 4)
            {
                data.rankDodge = 2;
            }
        }

        if (i2 == 5 || k2 == 5 || m == 5)
        {
            if (type == 3)
            {
                data.rankDodge = 2;
            }
        }

        // Dodge is the last stat with a rolled value; hungry, feel and tire below only receive
        // ranks.
        data.dodge = (ObscuredInt)Random.Range(DataManager.getInstance().mAdminHunterData[(int)data.job].dodge[(int)upValue][0], DataManager.getInstance().mAdminHunterData[(int)data.job].dodge[(int)upValue][1] + 1);


        // Hungry, feel and tire get a rank here but no value, and the rolled upValue is not used
        // afterwards.
        upValue = 0;
        rankValue = Random.Range(0, 100);
        if (rankValue >= rankValues[0])
        {
            upValue = 2;
            data.rankHungry = 2;
        }
        else if (rankValue >= rankValues[1])
        {
            upValue = 1;
            data.rankHungry = 1;
        }
        else
        {
            upValue = 0;
            data.rankHungry = 0;
        }

        if (i == 6)
        {
            if (type == 1 || type == 2 || type == 3 || type == 4)
            {
                data.rankHungry = 2;
            }
        }

        if (j == 6)
        {
            if (type == 2 || type == 3 || type == 4)
            {
                data.rankHungry = 2;
            }
        }

        if (k == 6)
        {
            if (type == 3 || type == 4)
            {
                data.rankHungry = 2;
            }
        }

        if (i2 == 6 || k2 == 6 || m == 6)
        {
            if (type == 3)
            {
                data.rankHungry = 2;
            }
        }

        upValue = 0;
        rankValue = Random.Range(0, 100);
        if (rankValue >= rankValues[0])
        {
            upValue = 2;
            data.rankFeel = 2;
        }
        else if (rankValue >= rankValues[1])
        {
            upValue = 1;
            data.rankFeel = 1;
        }
        else
        {
            upValue = 0;
            data.rankFeel = 0;
        }

        if (i == 7)
        {
            if (type == 1 || type == 2 || type == 3 || type == 4)
            {
                data.rankFeel = 2;
            }
        }

        if (j == 7)
        {
            if (type == 2 || type == 3 || type == 4)
            {
                data.rankFeel = 2;
            }
        }

        if (k == 7)
        {
            if (type == 3 || type == 4)
            {
                data.rankFeel = 2;
            }
        }

        if (i2 == 7 || k2 == 7 || m == 7)
        {
            if (type == 3)
            {
                data.rankFeel = 2;
            }
        }

        upValue = 0;
        rankValue = Random.Range(0, 100);
        if (rankValue >= rankValues[0])
        {
            upValue = 2;
            data.rankTire = 2;
        }
        else if (rankValue >= rankValues[1])
        {
            upValue = 1;
            data.rankTire = 1;
        }
        else
        {
            upValue = 0;
            data.rankTire = 0;
        }

        if (i == 8)
        {
            if (type == 1 || type == 2 || type == 3 || type == 4)
            {
                data.rankTire = 2;
            }
        }

        if (j == 8)
        {
            if (type == 2 || type == 3 || type == 4)
            {
                data.rankTire = 2;
            }
        }

        if (k == 8)
        {
            if (type == 3 || type == 4)
            {
                data.rankTire = 2;
            }
        }

        if (i2 == 8 || k2 == 8 || m == 8)
        {
            if (type == 3)
            {
                data.rankTire = 2;
            }
        }

        // revive starts at the current stage level. revivePoint is the sum 1 + 2 + … + stage, i.e.
        // stage*(stage+1)/2, e.g. stage 3 gives 1+2+3 = 6 and stage 0 gives 0.
        data.revive = GameManager.getInstance().mUserData.mStageLevel;
        data.revivePoint = 0;
        for (int stageNum = 1; stageNum <= GameManager.getInstance().mUserData.mStageLevel; stageNum++)
        {
            data.revivePoint += stageNum;
        }

        data.dead = false;
        data.hold = false;

        // Whether a hunter is "first" is checked against the active roster, not the creation
        // counter: when no hunter is active the constant personality is used, otherwise any index
        // of the personality table.
        if (GameManager.getInstance().mHunterData.data.Count == 0)
        {
            data.personality = (ObscuredInt)ConstantData.PERSONAL_8;
        }
        else
        {
            data.personality = (ObscuredInt)Random.Range(0, DataManager.getInstance().mAdminPersonality.Length);
        }

        // Only the very first hunter ever created gets body 1; the others get a body from 0 to
        // 119. Values under 60 choose the W name table below and the odd costume slots in
        // setHunterCostumeThumb.
        if (GameManager.getInstance().mUserData.mCreateHunterCount == 1)
        {
            data.bodyIndex = 1;
        }
        else
        {
            ObscuredInt value = Random.Range(0, 120);
            data.bodyIndex = value;
        }

        string titleName = string.Empty;
        // Draws names until one matches no title among the active hunters; waiting hunters are not
        // compared. The loop ends only if the chosen table has a name not yet used by any active
        // hunter.
        while (true)
        {
            bool sameYn = false;
            if (data.bodyIndex < 60)
            {
                titleName = DataManager.getInstance().mAdminHunterNameWData[Random.Range(0, DataManager.getInstance().mAdminHunterNameWData.Length)].kor;
            }
            else
            {
                titleName = DataManager.getInstance().mAdminHunterNameMData[Random.Range(0, DataManager.getInstance().mAdminHunterNameMData.Length)].kor;
            }

            foreach (KeyValuePair<string, HunterData> n in GameManager.getInstance().mHunterData.data)
            {
                // Equals is called on each stored title, so every active hunter must have a
                // non-null title.
                if (n.Value.title.Equals(titleName))
                {
                    sameYn = true;
                }
            }

            if (!sameYn)
            {
                break;
            }
        }
        data.title = titleName;

        data.position = new Vector3(0.0f, 0.0f, 0.0f);

        data.state = 0;

        int skillLevel1, skillLevel2;

        // Skill levels scale with revive: 2×revive for the first skill and 1×revive for the
        // second, raised to at least 1. E.g. revive 3 gives 6 and 3; revive 0 gives 1 and 1.
        skillLevel1 = 2 * (int)data.revive;
        skillLevel2 = 1 * (int)data.revive;

        if (skillLevel1 == 0)
            skillLevel1 = 1;

        if (skillLevel2 == 0)
            skillLevel2 = 1;

		// Each job gets two skills keyed "0" and "1" with skill indices job*2 and job*2+1, e.g.
		// job 2 gets skills 4 and 5. Both start with no cooldown.
		SkillData skill;
        if (data.job == 0)
        {
            skill = new SkillData();
            skill.index = 0;
            skill.skillIndex = 0;
            skill.coolTime = 0.0f;
            skill.level = skillLevel1;
            data.skill.Add(skill.index.ToString(), skill);

            skill = new SkillData();
            skill.index = 1;
            skill.skillIndex = 1;
            skill.coolTime = 0.0f;
            skill.level = skillLevel2;
            data.skill.Add(skill.index.ToString(), skill);
        }
        else if (data.job == 1)
        {
            skill = new SkillData();
            skill.index = 0;
            skill.skillIndex = 2;
            skill.coolTime = 0.0f;
            skill.level = skillLevel1;
            data.skill.Add(skill.index.ToString(), skill);

            skill = new SkillData();
            skill.index = 1;
            skill.skillIndex = 3;
            skill.coolTime = 0.0f;
            skill.level = skillLevel2;
            data.skill.Add(skill.index.ToString(), skill);
        }
        else if (data.job == 2)
        {
            skill = new SkillData();
            skill.index = 0;
            skill.skillIndex = 4;
            skill.coolTime = 0.0f;
            skill.level = skillLevel1;
            data.skill.Add(skill.index.ToString(), skill);

            skill = new SkillData();
            skill.index = 1;
            skill.skillIndex = 5;
            skill.coolTime = 0.0f;
            skill.level = skillLevel2;
            data.skill.Add(skill.index.ToString(), skill);
        }
        else if (data.job == 3)
        {
            skill = new SkillData();
            skill.index = 0;
            skill.skillIndex = 6;
            skill.coolTime = 0.0f;
            skill.level = skillLevel1;
            data.skill.Add(skill.index.ToString(), skill);

            skill = new SkillData();
            skill.index = 1;
            skill.skillIndex = 7;
            skill.coolTime = 0.0f;
            skill.level = skillLevel2;
            data.skill.Add(skill.index.ToString(), skill);
        }

        // Starter gear is keyed by slot index. Slot 0 is a weapon chosen by job, slots 4, 5 and 6
        // always get gear 0, and the first hunter ever created also gets slot 3. Every piece has
        // the stage level as rating and quality 2.
        GearData gear;
        gear = new GearData();
        gear.index = 0;
        // The slot 0 gear index is job*9, i.e. 0, 9, 18 or 27.
        if (data.job == 0)
        { 
            gear.gearIndex = 0;
        }
        else if (data.job == 1)
        {
            gear.gearIndex = 9;
        }
        else if (data.job == 2)
        {
            gear.gearIndex = 18;
        }
        else if (data.job == 3)
        {
            gear.gearIndex = 27;
        }
        gear.inventoryIndex = 0;
        gear.level = 0;
        gear.rating = GameManager.getInstance().mUserData.mStageLevel;
        gear.group = 0;
        gear.quality = 2;
        // GearRatingProperty(rating) gives the number of option properties, and all four option
        // arrays use that length. The admin gear row must hold at least that many entries in each
        // list, or the copy loops throw.
        gear.plusType = new ObscuredInt[GameManager.getInstance().GearRatingProperty((int)gear.rating)];
        gear.plusValue = new ObscuredInt[gear.plusType.Length];
        gear.minusType = new ObscuredInt[gear.plusType.Length];
        gear.minusValue = new ObscuredInt[gear.plusType.Length];
        for (int prop = 0; prop < GameManager.getInstance().GearRatingProperty((int)gear.rating); prop++)
        {
            gear.plusType[prop] = DataManager.getInstance().mAdminGearData[(int)gear.index][(int)gear.gearIndex].plusType[prop];
        }
        // A table entry with two or more numbers is an inclusive range [0]..[1] drawn at random; a
        // single number is used as is. E.g. [5,9] gives 5 to 9 and [7] always gives 7.
        for (int prop = 0; prop < GameManager.getInstance().GearRatingProperty((int)gear.rating); prop++)
        {
            if (DataManager.getInstance().mAdminGearData[(int)gear.index][(int)gear.gearIndex].plusValue[prop].Length > 1)
            {
                gear.plusValue[prop] = Random.Range((int)DataManager.getInstance().mAdminGearData[(int)gear.index][(int)gear.gearIndex].plusValue[prop][0], (int)DataManager.getInstance().mAdminGearData[(int)gear.index][(int)gear.gearIndex].plusValue[prop][1] + 1);
            }
            else
            {
                gear.plusValue[prop] = DataManager.getInstance().mAdminGearData[(int)gear.index][(int)gear.gearIndex].plusValue[prop][0];
            }
        }
        for (int prop = 0; prop < GameManager.getInstance().GearRatingProperty((int)gear.rating); prop++)
        {
            gear.minusType[prop] = DataManager.getInstance().mAdminGearData[(int)gear.index][(int)gear.gearIndex].minusType[prop];
        }
        for (int prop = 0; prop < GameManager.getInstance().GearRatingProperty((int)gear.rating); prop++)
        {
            if (DataManager.getInstance().mAdminGearData[(int)gear.index][(int)gear.gearIndex].minusValue[prop].Length > 1)
            {
                gear.minusValue[prop] = Random.Range((int)DataManager.getInstance().mAdminGearData[(int)gear.index][(int)gear.gearIndex].minusValue[prop][0], (int)DataManager.getInstance().mAdminGearData[(int)gear.index][(int)gear.gearIndex].minusValue[prop][1] + 1);
            }
            else
            {
                gear.minusValue[prop] = DataManager.getInstance().mAdminGearData[(int)gear.index][(int)gear.gearIndex].minusValue[prop][0];
            }
        }

        // Dictionary.Add throws if the key already exists, which cannot happen here because the
        // record is new and each slot is added once.
        data.gearInventory.Add(gear.index.ToString(), gear);

        gear = new GearData();
        gear.index = 4;
        gear.gearIndex = 0;
        gear.inventoryIndex = 0;
        gear.level = 0;
        gear.rating = GameManager.getInstance().mUserData.mStageLevel;
        gear.group = 0;
        gear.quality = 2;
        gear.plusType = new ObscuredInt[GameManager.getInstance().GearRatingProperty((int)gear.rating)];
        gear.plusValue = new ObscuredInt[gear.plusType.Length];
        gear.minusType = new ObscuredInt[gear.plusType.Length];
        gear.minusValue = new ObscuredInt[gear.plusType.Length];
        for (int prop = 0; prop < GameManager.getInstance().GearRatingProperty((int)gear.rating); prop++)
        {
            gear.plusType[prop] = DataManager.getInstance().mAdminGearData[(int)gear.index][(int)gear.gearIndex].plusType[prop];
        }
        for (int prop = 0; prop < GameManager.getInstance().GearRatingProperty((int)gear.rating); prop++)
        {
            if (DataManager.getInstance().mAdminGearData[(int)gear.index][(int)gear.gearIndex].plusValue[prop].Length > 1)
            {
                gear.plusValue[prop] = Random.Range((int)DataManager.getInstance().mAdminGearData[(int)gear.index][(int)gear.gearIndex].plusValue[prop][0], (int)DataManager.getInstance().mAdminGearData[(int)gear.index][(int)gear.gearIndex].plusValue[prop][1] + 1);
            }
            else
            {
                gear.plusValue[prop] = DataManager.getInstance().mAdminGearData[(int)gear.index][(int)gear.gearIndex].plusValue[prop][0];
            }
        }
        for (int prop = 0; prop < GameManager.getInstance().GearRatingProperty((int)gear.rating); prop++)
        {
            gear.minusType[prop] = DataManager.getInstance().mAdminGearData[(int)gear.index][(int)gear.gearIndex].minusType[prop];
        }
        for (int prop = 0; prop < GameManager.getInstance().GearRatingProperty((int)gear.rating); prop++)
        {
            if (DataManager.getInstance().mAdminGearData[(int)gear.index][(int)gear.gearIndex].minusValue[prop].Length > 1)
            {
                gear.minusValue[prop] = Random.Range((int)DataManager.getInstance().mAdminGearData[(int)gear.index][(int)gear.gearIndex].minusValue[prop][0], (int)DataManager.getInstance().mAdminGearData[(int)gear.index][(int)gear.gearIndex].minusValue[prop][1] + 1);
            }
            else
            {
                gear.minusValue[prop] = DataManager.getInstance().mAdminGearData[(int)gear.index][(int)gear.gearIndex].minusValue[prop][0];
            }
        }

        data.gearInventory.Add(gear.index.ToString(), gear);

        gear = new GearData();
        gear.index = 5;
        gear.gearIndex = 0;
        gear.inventoryIndex = 0;
        gear.level = 0;
        gear.rating = GameManager.getInstance().mUserData.mStageLevel;
        gear.group = 0;
        gear.quality = 2;
        gear.plusType = new ObscuredInt[GameManager.getInstance().GearRatingProperty((int)gear.rating)];
        gear.plusValue = new ObscuredInt[gear.plusType.Length];
        gear.minusType = new ObscuredInt[gear.plusType.Length];
        gear.minusValue = new ObscuredInt[gear.plusType.Length];
        for (int prop = 0; prop < GameManager.getInstance().GearRatingProperty((int)gear.rating); prop++)
        {
            gear.plusType[prop] = DataManager.getInstance().mAdminGearData[(int)gear.index][(int)gear.gearIndex].plusType[prop];
        }
        for (int prop = 0; prop < GameManager.getInstance().GearRatingProperty((int)gear.rating); prop++)
        {
            if (DataManager.getInstance().mAdminGearData[(int)gear.index][(int)gear.gearIndex].plusValue[prop].Length > 1)
            {
                gear.plusValue[prop] = Random.Range((int)DataManager.getInstance().mAdminGearData[(int)gear.index][(int)gear.gearIndex].plusValue[prop][0], (int)DataManager.getInstance().mAdminGearData[(int)gear.index][(int)gear.gearIndex].plusValue[prop][1] + 1);
            }
            else
            {
                gear.plusValue[prop] = DataManager.getInstance().mAdminGearData[(int)gear.index][(int)gear.gearIndex].plusValue[prop][0];
            }
        }
        for (int prop = 0; prop < GameManager.getInstance().GearRatingProperty((int)gear.rating); prop++)
        {
            gear.minusType[prop] = DataManager.getInstance().mAdminGearData[(int)gear.index][(int)gear.gearIndex].minusType[prop];
        }
        for (int prop = 0; prop < GameManager.getInstance().GearRatingProperty((int)gear.rating); prop++)
        {
            if (DataManager.getInstance().mAdminGearData[(int)gear.index][(int)gear.gearIndex].minusValue[prop].Length > 1)
            {
                gear.minusValue[prop] = Random.Range((int)DataManager.getInstance().mAdminGearData[(int)gear.index][(int)gear.gearIndex].minusValue[prop][0], (int)DataManager.getInstance().mAdminGearData[(int)gear.index][(int)gear.gearIndex].minusValue[prop][1] + 1);
            }
            else
            {
                gear.minusValue[prop] = DataManager.getInstance().mAdminGearData[(int)gear.index][(int)gear.gearIndex].minusValue[prop][0];
            }
        }

        data.gearInventory.Add(gear.index.ToString(), gear);

        gear = new GearData();
        gear.index = 6;
        gear.gearIndex = 0;
        gear.inventoryIndex = 0;
        gear.level = 0;
        gear.rating = GameManager.getInstance().mUserData.mStageLevel;
        gear.group = 0;
        gear.quality = 2;
        gear.plusType = new ObscuredInt[GameManager.getInstance().GearRatingProperty((int)gear.rating)];
        gear.plusValue = new ObscuredInt[gear.plusType.Length];
        gear.minusType = new ObscuredInt[gear.plusType.Length];
        gear.minusValue = new ObscuredInt[gear.plusType.Length];
        for (int prop = 0; prop < GameManager.getInstance().GearRatingProperty((int)gear.rating); prop++)
        {
            gear.plusType[prop] = DataManager.getInstance().mAdminGearData[(int)gear.index][(int)gear.gearIndex].plusType[prop];
        }
        for (int prop = 0; prop < GameManager.getInstance().GearRatingProperty((int)gear.rating); prop++)
        {
            if (DataManager.getInstance().mAdminGearData[(int)gear.index][(int)gear.gearIndex].plusValue[prop].Length > 1)
            {
                gear.plusValue[prop] = Random.Range((int)DataManager.getInstance().mAdminGearData[(int)gear.index][(int)gear.gearIndex].plusValue[prop][0], (int)DataManager.getInstance().mAdminGearData[(int)gear.index][(int)gear.gearIndex].plusValue[prop][1] + 1);
            }
            else
            {
                gear.plusValue[prop] = DataManager.getInstance().mAdminGearData[(int)gear.index][(int)gear.gearIndex].plusValue[prop][0];
            }
        }
        for (int prop = 0; prop < GameManager.getInstance().GearRatingProperty((int)gear.rating); prop++)
        {
            gear.minusType[prop] = DataManager.getInstance().mAdminGearData[(int)gear.index][(int)gear.gearIndex].minusType[prop];
        }
        for (int prop = 0; prop < GameManager.getInstance().GearRatingProperty((int)gear.rating); prop++)
        {
            if (DataManager.getInstance().mAdminGearData[(int)gear.index][(int)gear.gearIndex].minusValue[prop].Length > 1)
            {
                gear.minusValue[prop] = Random.Range((int)DataManager.getInstance().mAdminGearData[(int)gear.index][(int)gear.gearIndex].minusValue[prop][0], (int)DataManager.getInstance().mAdminGearData[(int)gear.index][(int)gear.gearIndex].minusValue[prop][1] + 1);
            }
            else
            {
                gear.minusValue[prop] = DataManager.getInstance().mAdminGearData[(int)gear.index][(int)gear.gearIndex].minusValue[prop][0];
            }
        }

        data.gearInventory.Add(gear.index.ToString(), gear);

        if (GameManager.getInstance().mUserData.mCreateHunterCount == 1)
        {
            gear = new GearData();
            gear.index = 3;
            gear.gearIndex = 0;
            gear.inventoryIndex = 0;
            gear.level = 0;
            gear.rating = GameManager.getInstance().mUserData.mStageLevel;
            // This first-hunter extra piece is the only starter gear with group 1.
            gear.group = 1;
            gear.quality = 2;
            gear.plusType = new ObscuredInt[GameManager.getInstance().GearRatingProperty((int)gear.rating)];
            gear.plusValue = new ObscuredInt[gear.plusType.Length];
            gear.minusType = new ObscuredInt[gear.plusType.Length];
            gear.minusValue = new ObscuredInt[gear.plusType.Length];
            for (int prop = 0; prop < GameManager.getInstance().GearRatingProperty((int)gear.rating); prop++)
            {
                gear.plusType[prop] = DataManager.getInstance().mAdminGearData[(int)gear.index][(int)gear.gearIndex].plusType[prop];
            }
            for (int prop = 0; prop < GameManager.getInstance().GearRatingProperty((int)gear.rating); prop++)
            {
                if (DataManager.getInstance().mAdminGearData[(int)gear.index][(int)gear.gearIndex].plusValue[prop].Length > 1)
                {
                    gear.plusValue[prop] = Random.Range((int)DataManager.getInstance().mAdminGearData[(int)gear.index][(int)gear.gearIndex].plusValue[prop][0], (int)DataManager.getInstance().mAdminGearData[(int)gear.index][(int)gear.gearIndex].plusValue[prop][1] + 1);
                }
                else
                {
                    gear.plusValue[prop] = DataManager.getInstance().mAdminGearData[(int)gear.index][(int)gear.gearIndex].plusValue[prop][0];
                }
            }
            for (int prop = 0; prop < GameManager.getInstance().GearRatingProperty((int)gear.rating); prop++)
            {
                gear.minusType[prop] = DataManager.getInstance().mAdminGearData[(int)gear.index][(int)gear.gearIndex].minusType[prop];
            }
            for (int prop = 0; prop < GameManager.getInstance().GearRatingProperty((int)gear.rating); prop++)
            {
                if (DataManager.getInstance().mAdminGearData[(int)gear.index][(int)gear.gearIndex].minusValue[prop].Length > 1)
                {
                    gear.minusValue[prop] = Random.Range((int)DataManager.getInstance().mAdminGearData[(int)gear.index][(int)gear.gearIndex].minusValue[prop][0], (int)DataManager.getInstance().mAdminGearData[(int)gear.index][(int)gear.gearIndex].minusValue[prop][1] + 1);
                }
                else
                {
                    gear.minusValue[prop] = DataManager.getInstance().mAdminGearData[(int)gear.index][(int)gear.gearIndex].minusValue[prop][0];
                }
            }

            data.gearInventory.Add(gear.index.ToString(), gear);
        }

        // A combined rating of 12 or more posts a highlight chat line and sends a "HunterCreate"
        // log to the backend with the user code and rating.
        ObscuredInt hunterRating = GameManager.getInstance().GetHunterRating(data);
        if(hunterRating >= 12)
        {
            GameManager.getInstance().mChattingInfo.InsertChat("<color='#FED35A'>강력한 헌터가 등장한 것 같다!</color>");

            Param param = new Param();
            param.Add("UserCode", (string)GameManager.getInstance().mUserData.userCode);
            param.Add("Rank", (int)hunterRating);
            BackEnd.Backend.GameInfo.InsertLog("HunterCreate", param);
        }


        // An active hunter is added to the hunter, status and controller dictionaries under the
        // same key. HpFullSetting and Init receive only that key, so all three entries are added
        // before those calls.
        if (!waitYn)
        {
            GameManager.getInstance().mHunterData.data.Add(data.index.ToString(), data);
            GameManager.getInstance().mStatusData.Add(data.index.ToString(), new StatusData());
            GameManager.getInstance().mStatusData[data.index.ToString()].Init(data.index.ToString(), false);

            // The pooled object is created under mHunterGroup and explicitly reparented there,
            // then renamed so it reads "Hunter" in the hierarchy.
            GameObject obj = PoolingSystem.Instance.InstantiateAPSCtrl(ConstantData.HUNTER_OBJ_NAME, 1.0f, GameManager.getInstance().mHunterGroup);
            obj.transform.SetParent(GameManager.getInstance().mHunterGroup.transform);
            obj.name = "Hunter";
            GameManager.getInstance().mHunterCtrl.Add(data.index.ToString(), obj.GetComponent<HunterCtrl>());
            GameManager.getInstance().mHunterCtrl[data.index.ToString()].HpFullSetting(data.index.ToString());
            GameManager.getInstance().mHunterCtrl[data.index.ToString()].Init((int)data.index, true);

            // The current hungry, feel and tire are read from the stored record only after
            // HpFullSetting and Init have run. The record read through the dictionary is the same
            // object as data, so this copies its own hungry, feel and tire fields into the now
            // values.
            data.nowHungry = GameManager.getInstance().mHunterData.data[data.index.ToString()].hungry;
            data.nowFeel = GameManager.getInstance().mHunterData.data[data.index.ToString()].feel;
            data.nowTire = GameManager.getInstance().mHunterData.data[data.index.ToString()].tire;
            GameManager.getInstance().mHunterCtrl[data.index.ToString()].FirstVisit();
        }
        else
        {
            // A waiting hunter has no status entry, controller or GameObject until AddWaitHunter
            // moves it.
            GameManager.getInstance().mHunterWaitData.data.Add(data.index.ToString(), data);
        }

        // Recounts the hunter totals in both cases, so the displayed numbers match after an active
        // or waiting creation.
        GameManager.getInstance().initHunterNumber();
    }

    /// <summary>
    /// Moves one hunter from the waiting dictionary to the field, using the same spawn steps as
    /// UnitCreate, then refreshes the waiting UI. A key already active or not waiting only shows an
    /// error toast.
    /// </summary>
    public void AddWaitHunter(string index)
    {
        // The active dictionary is searched by the passed key but the entry is added under
        // data.index.ToString(), so the waiting key must equal the hunter's own index.
        if (!GameManager.getInstance().mHunterData.data.ContainsKey(index) &&
            GameManager.getInstance().mHunterWaitData.data.ContainsKey(index))
        {
            HunterData data = GameManager.getInstance().mHunterWaitData.data[index];

            GameManager.getInstance().mHunterData.data.Add(data.index.ToString(), data);
            GameManager.getInstance().mStatusData.Add(data.index.ToString(), new StatusData());
            GameManager.getInstance().mStatusData[data.index.ToString()].Init(data.index.ToString(), false);

            GameObject obj = PoolingSystem.Instance.InstantiateAPSCtrl(ConstantData.HUNTER_OBJ_NAME, 1.0f, GameManager.getInstance().mHunterGroup);
            obj.transform.SetParent(GameManager.getInstance().mHunterGroup.transform);
            obj.name = "Hunter";
            GameManager.getInstance().mHunterCtrl.Add(data.index.ToString(), obj.GetComponent<HunterCtrl>());
            GameManager.getInstance().mHunterCtrl[data.index.ToString()].HpFullSetting(data.index.ToString());
            GameManager.getInstance().mHunterCtrl[data.index.ToString()].Init((int)data.index, true);

            data.nowHungry = GameManager.getInstance().mHunterData.data[data.index.ToString()].hungry;
            data.nowFeel = GameManager.getInstance().mHunterData.data[data.index.ToString()].feel;
            data.nowTire = GameManager.getInstance().mHunterData.data[data.index.ToString()].tire;
            GameManager.getInstance().mHunterCtrl[data.index.ToString()].FirstVisit();
            // The hunter is removed from the waiting list only after spawning succeeds, so an
            // exception above leaves it in both dictionaries.
            GameManager.getInstance().mHunterWaitData.data.Remove(index);
            GameManager.getInstance().InitHunterWaitView();

            // An open selection popup is rebuilt so it no longer lists the moved hunter.
            if (GameManager.getInstance().mHunterWaitSelectPop.gameObject.activeInHierarchy)
            {
                GameManager.getInstance().mHunterWaitSelectPop.Init();
            }

            // A detail popup in mode 1 that is showing this hunter is closed, because its waiting
            // entry no longer exists.
            if (GameManager.getInstance().mHunterDetailPop.gameObject.activeInHierarchy)
            {
                if (GameManager.getInstance().mHunterDetailPop.type == 1)
                {
                    if (GameManager.getInstance().mHunterDetailPop.mStringIndex.Equals(index))
                    {
                        GameManager.getInstance().mHunterDetailPop.PopupClose();
                    }
                }
            }

            GameManager.getInstance().initHunterNumber();
        }
        else
        {
            GameManager.getInstance().mToastMsg.Show("잘못된 헌터입니다.", 2.0f);
        }
    }

    /// <summary>
    /// Returns true with ADMIN_UNIT_HIGH_PERCENT percent odds: the roll is 0 to 99, so a constant
    /// of 15 succeeds on 15 of 100 values; 0 never succeeds and 100 or more always does.
    /// </summary>
    public bool UnitHighRatingRandom()
    {
        if (Random.Range(0, 100) < ConstantData.ADMIN_UNIT_HIGH_PERCENT)
            return true;
        return false;
    }

    /// <summary>
    /// Saves the whole hunter dictionary object under one pref key; UnitLoad reads the same key.
    /// </summary>
    public void UnitSave()
    {
        PrefUtility.setPrefObj(PrefData.EDATA_HUNTER_DATA, GameManager.getInstance().mHunterData);
    }

    public void EvilSave()
    {
        PrefUtility.setPrefObj(PrefData.EDATA_EVIL_DATA, GameManager.getInstance().mEvilData);
    }

    /// <summary>
    /// Replaces the hunter dictionary with the saved one and spawns a controller for every record
    /// at its saved position. It expects the controller and status dictionaries not to hold these
    /// keys yet, because Add throws on a duplicate.
    /// </summary>
    public void UnitLoad()
    {
        GameManager.getInstance().mHunterData = (HunterDataDic)PrefUtility.getPrefObj(PrefData.EDATA_HUNTER_DATA);

        foreach (KeyValuePair<string, HunterData> iter in GameManager.getInstance().mHunterData.data)
        {
            GameObject obj = PoolingSystem.Instance.InstantiateAPSCtrl(ConstantData.HUNTER_OBJ_NAME, 1.0f, GameManager.getInstance().mHunterGroup);
            obj.transform.SetParent(GameManager.getInstance().mHunterGroup.transform);
            obj.name = "Hunter";
            obj.transform.position = iter.Value.position;
            GameManager.getInstance().mHunterCtrl.Add(iter.Value.index.ToString(), obj.GetComponent<HunterCtrl>());
            GameManager.getInstance().mStatusData.Add(iter.Value.index.ToString(), new StatusData());
            GameManager.getInstance().mStatusData[iter.Value.index.ToString()].Init(iter.Value.index.ToString(), false);
            GameManager.getInstance().mHunterCtrl[iter.Value.index.ToString()].Init((int)iter.Value.index, true);

            // Builds a new action queue whose head is the saved state, followed by the saved queue
            // in its old order. E.g. state 2 with a saved queue [5, 1] becomes [2, 5, 1], so the
            // unit first resumes what it was doing.
            Queue<int> fsmQueue = new Queue<int>();
            fsmQueue.Enqueue((int)iter.Value.state);
            // Count is read once beforehand because each Dequeue shrinks the saved queue; the old
            // queue is left empty and then replaced.
            int queueCount = iter.Value.mFsmQueue.Count;
            for (int i = 0; i < queueCount; i++)
            {
                fsmQueue.Enqueue(iter.Value.mFsmQueue.Dequeue());
            }

            // Only a field of the record changes, not the dictionary itself, so the foreach
            // enumeration stays valid.
            GameManager.getInstance().mHunterData.data[iter.Value.index.ToString()].mFsmQueue = fsmQueue;

            // The queue is set before FsmActionQueue runs, so the controller starts from the
            // restored state.
            GameManager.getInstance().mHunterCtrl[iter.Value.index.ToString()].FsmActionQueue();
        }

        GameManager.getInstance().mCharacterInfo.Refresh();
    }

    /// <summary>
    /// Restores evils the same way as hunters. Evils whose key is in the raid's evil dictionary get
    /// their queue rebuilt but no field object or controller here.
    /// </summary>
    public void EvilLoad()
    {
        GameManager.getInstance().mEvilData = (EvilDataDic)PrefUtility.getPrefObj(PrefData.EDATA_EVIL_DATA);

        // The record is read by iter.Key for the raid check but written by its own index string,
        // so saved keys must equal the evil indices.
        foreach (KeyValuePair<string, EvilData> iter in GameManager.getInstance().mEvilData.data)
        {
            Queue<int> fsmQueue = new Queue<int>();
            fsmQueue.Enqueue((int)iter.Value.state);
            int queueCount = iter.Value.mFsmQueue.Count;
            for (int i = 0; i < queueCount; i++)
            {
                fsmQueue.Enqueue(iter.Value.mFsmQueue.Dequeue());
            }

            GameManager.getInstance().mEvilData.data[iter.Value.index.ToString()].mFsmQueue = fsmQueue;

            if (!GameManager.getInstance().mRaidData.evil.ContainsKey(iter.Key))
            {
                GameObject obj = PoolingSystem.Instance.InstantiateAPSCtrl(ConstantData.EVIL_OBJ_NAME, 1.0f, GameManager.getInstance().mEvilGroup);
                obj.transform.SetParent(GameManager.getInstance().mEvilGroup.transform);
                obj.name = "Evil";
                obj.transform.position = iter.Value.position;
                GameManager.getInstance().mEvilCtrl.Add(iter.Value.index.ToString(), obj.GetComponent<EvilCtrl>());
                GameManager.getInstance().mEvilCtrl[iter.Value.index.ToString()].Init((int)iter.Value.index);
                GameManager.getInstance().mEvilCtrl[iter.Value.index.ToString()].FsmActionQueue();
            }
        }
    }

    /// <summary>
    /// Button handler: outside boss mode it starts boss mode if the cooldown has passed, and in
    /// boss mode it opens the cancel popup.
    /// </summary>
    public void HunterBossHunting()
    {
        GameManager.getInstance().UiClickSoundPlay();

        if ((bool)GameManager.getInstance().mUserData.bossMode == false)
        {
            // Boss mode may start once totalSecond has reached bossScrollSecond; before that only
            // a toast is shown.
            if ((float)GameManager.getInstance().mUserData.timeData.bossScrollSecond <= (float)GameManager.getInstance().mUserData.timeData.totalSecond)
            {

                GameManager.getInstance().StartOverlaySmooth();

                // Resets the boss timer and servant count, swaps the boss UI elements, changes
                // music and announces the start with a toast, a chat line and a sound.
                GameManager.getInstance().mUserData.timeData.bossModeSecond = 0.0f;
                GameManager.getInstance().mUserData.bossMode = true;
                GameManager.getInstance().mUserData.bossServantCount = 0;
                GameManager.getInstance().BossScrollBorder.SetActive(false);
                GameManager.getInstance().BossBack.SetActive(true);

                GameManager.getInstance().SetBgm();
                GameManager.getInstance().mToastMsg.ShowBossMode("<color='#20B2AA'>필드보스 섬멸전</color>", "헌터들이 보스를 사냥을 위해 재정비를 시작합니다.", 5.0f);
                GameManager.getInstance().mChattingInfo.InsertChat("<color='#20B2AA'>헌터들이 보스를 사냥을 위해 재정비를 시작합니다.</color>");
                SoundManager.getInstance().PlayClip(GameManager.getInstance().BossStartSound, ConstantData.BOSS_START_SOUND);

                // Only hunters whose state is hunting are told to come back; hunters in any other
                // state are left alone.
                foreach (KeyValuePair<string, HunterData> iter in GameManager.getInstance().mHunterData.data)
                {
                    if (iter.Value.state == ConstantUnitData.UNIT_FSM_HUNTING)
                    {
                        GameManager.getInstance().mHunterCtrl[iter.Value.index.ToString()].BossModeComeBack();
                    }
                }

                // Starting boss mode completes mission 55 if it is the current mission.
                if (GameManager.getInstance().mUserData.currentMissionIdx == ConstantMissionData.MISSION_55)
                {
                    GameManager.getInstance().mMissionCtrl.CompMission();
                }
            }
            else
            {
                GameManager.getInstance().mToastMsg.Show("보스를 유인하려면 <color='#E1AE68'>뿔피리</color>가 필요합니다.", 2.0f);
            }
        }
        else
        {
            GameManager.getInstance().mBossModeCancelPop.PopupShow();
        }
    }

    /// <summary>
    /// Spawns one regular field evil in zone area 0, 1 or any other value, which acts as the third
    /// zone. It picks the evil's kind, resets that zone's respawn time and may turn it into a
    /// special evil.
    /// </summary>
    public void EvilCreate(int area)
    {
        ObscuredInt index;
        if (area == 0)
        {
            // When the zone's middle-boss countdown is at or below zero, kind 2 spawns and the
            // countdown resets to a random value between admin rows 138 and 139 inclusive.
            // Otherwise kind 0 or 1 is chosen.
            if((int)GameManager.getInstance().mUserData.MonsterMiddleBossCount01 <= 0)
            {
                index = 2;
                GameManager.getInstance().mUserData.MonsterMiddleBossCount01 = Random.Range((int)DataManager.getInstance().mAdminOrganizeData[138].value, (int)DataManager.getInstance().mAdminOrganizeData[139].value + 1);
            }
            else
            {
                // percent runs 0 to 100 (101 values), so kind 0 wins on 50 of 101 and kind 1 on 51
                // of 101.
                int percent = Random.Range(0, 101);
                if (percent < 50)
                {
                    index = 0;
                }
                else
                {
                    index = 1;
                }
            }

            // The zone's next spawn time is totalSecond plus that zone's respawn seconds, cast to
            // int first.
            GameManager.getInstance().mUserData.MonsterRespawnTime01 = (float)GameManager.getInstance().mUserData.timeData.totalSecond + (int)GameManager.getInstance().mUserData.MonsterZoneRespawnSecond01;
        }
        else if (area == 1)
        {
            if ((int)GameManager.getInstance().mUserData.MonsterMiddleBossCount02 <= 0)
            {
                index = 2;
                GameManager.getInstance().mUserData.MonsterMiddleBossCount02 = Random.Range((int)DataManager.getInstance().mAdminOrganizeData[138].value, (int)DataManager.getInstance().mAdminOrganizeData[139].value + 1);
            }
            else
            {
                int percent = Random.Range(0, 101);
                if (percent < 50)
                {
                    index = 0;
                }
                else
                {
                    index = 1;
                }
            }

            GameManager.getInstance().mUserData.MonsterRespawnTime02 = (float)GameManager.getInstance().mUserData.timeData.totalSecond + (int)GameManager.getInstance().mUserData.MonsterZoneRespawnSecond02;
        }
        else
        {
            // Every area value other than 0 and 1 uses the third zone's counter and timer.
            if ((int)GameManager.getInstance().mUserData.MonsterMiddleBossCount03 <= 0)
            {
                index = 2;
                GameManager.getInstance().mUserData.MonsterMiddleBossCount03 = Random.Range((int)DataManager.getInstance().mAdminOrganizeData[138].value, (int)DataManager.getInstance().mAdminOrganizeData[139].value + 1);
            }
            else
            {
                int percent = Random.Range(0, 101);
                if (percent < 50)
                {
                    index = 0;
                }
                else
                {
                    index = 1;
                }
            }

            GameManager.getInstance().mUserData.MonsterRespawnTime03 = (float)GameManager.getInstance().mUserData.timeData.totalSecond + (int)GameManager.getInstance().mUserData.MonsterZoneRespawnSecond03;
        }

        // Admin evil row = area*15 + kind*5 + stage. E.g. area 1, kind 2, stage 3 gives 15 + 10 +
        // 3 = 28; regular rows start at 0 and boss rows at 45 and 50.
        ObscuredInt evilNumber = (area * 15) + (index * 5) + (int)GameManager.getInstance().mUserData.mStageLevel;

        // The pooled object is taken before the record exists, and its controller is registered
        // after the record is added.
        GameObject obj = PoolingSystem.Instance.InstantiateAPSCtrl(ConstantData.EVIL_OBJ_NAME, 1.0f, GameManager.getInstance().mEvilGroup);
        obj.transform.SetParent(GameManager.getInstance().mEvilGroup.transform);
        obj.name = "Evil";

        EvilData data = new EvilData();
        // Evil keys come from their own counter, separate from hunter and elemental keys.
        GameManager.getInstance().mUserData.mCreateEvilCount++;
        data.index = GameManager.getInstance().mUserData.mCreateEvilCount;
        data.evilIndex = evilNumber;
        data.evilType = index;
        data.gold = DataManager.getInstance().mAdminEvilData[(int)data.evilIndex].gold;
        data.position = new Vector3(0.0f, 0.0f, 0.0f);
        data.state = 0;
        data.damage = DataManager.getInstance().mAdminEvilData[(int)data.evilIndex].damage;
        data.armor = DataManager.getInstance().mAdminEvilData[(int)data.evilIndex].armor;
        data.raidIndex = 0;
        data.dead = false;

        // Special types 1 to 4 need a roll in [1,4] from the range 0 to row 3 minus 1 and at least
        // 100 evils ever created. E.g. with row 3 at 100 the odds are 4 in 100; with row 3 at 4 or
        // less type 4 can never appear.
        int rand = Random.Range(0, (int)DataManager.getInstance().mAdminOrganizeData[3].value);
        if (rand >= 1 && rand <= 4 && (int)GameManager.getInstance().mUserData.mCreateEvilCount >= 100)
        {
            data.specialType = rand;
            // Every special type starts at ten times the table hp. Type 1 replaces this with table
            // hp × row 4 / 100, e.g. 500 hp with row 4 at 300 gives 1500.
            data.hp = (ObscuredInt)((int)DataManager.getInstance().mAdminEvilData[(int)data.evilIndex].hp * 10);
            data.nowHp = data.hp;
            data.exp = DataManager.getInstance().mAdminEvilData[(int)data.evilIndex].exp;

			if ((int)data.specialType == 1)
			{
				GameManager.getInstance().mToastMsg.Show("<color='#AA4444'>붉은빛을 띤 돌연변이 몬스터가 나타났다!!</color>", true, 3.0f);
				GameManager.getInstance().mChattingInfo.InsertChat("<color='#AA4444'>붉은빛을 띤 돌연변이 몬스터가 나타났다!!</color>");

                // The float product is truncated to int, so fractional hp is dropped.
                data.hp = (ObscuredInt)((int)((int)DataManager.getInstance().mAdminEvilData[(int)data.evilIndex].hp * (int)DataManager.getInstance().mAdminOrganizeData[4].value * 0.01f));
                data.nowHp = data.hp;
            }
			else if ((int)data.specialType == 2)
			{
				GameManager.getInstance().mToastMsg.Show("<color='#4471AA'>푸른빛을 띤 돌연변이 몬스터가 나타났다!!</color>", true, 3.0f);
				GameManager.getInstance().mChattingInfo.InsertChat("<color='#4471AA'>푸른빛을 띤 돌연변이 몬스터가 나타났다!!</color>");

                // Type 2 sets exp to table exp × row 5 / 100. Types 1, 3 and 4 keep the table exp.
                data.exp = (ObscuredInt)((int)((int)DataManager.getInstance().mAdminEvilData[(int)data.evilIndex].exp * (int)DataManager.getInstance().mAdminOrganizeData[5].value * 0.01f));
            }
			else if ((int)data.specialType == 3)
			{
				GameManager.getInstance().mToastMsg.Show("<color='#AA8D44'>황금빛을 띤 돌연변이 몬스터가 나타났다!!</color>", true, 3.0f);
				GameManager.getInstance().mChattingInfo.InsertChat("<color='#AA8D44'>황금빛을 띤 돌연변이 몬스터가 나타났다!!</color>");
			}
			else if ((int)data.specialType == 4)
			{
				GameManager.getInstance().mToastMsg.Show("<color='#577931'>초록빛을 띤 돌연변이 몬스터가 나타났다!!</color>", true, 3.0f);
				GameManager.getInstance().mChattingInfo.InsertChat("<color='#577931'>초록빛을 띤 돌연변이 몬스터가 나타났다!!</color>");
			}
		}
        else
        {
            // Ordinary evils use the table hp and exp unchanged and specialType 0.
            data.hp = DataManager.getInstance().mAdminEvilData[(int)data.evilIndex].hp;
            data.nowHp = data.hp;
            data.specialType = 0;
            data.exp = DataManager.getInstance().mAdminEvilData[(int)data.evilIndex].exp;
        }

        GameManager.getInstance().mEvilData.data.Add(data.index.ToString(), data);

        GameManager.getInstance().mEvilCtrl.Add(data.index.ToString(), obj.GetComponent<EvilCtrl>());
          GameManager.getInstance().mEvilCtrl[data.index.ToString()].Init((int)data.index);
        // Respawn is called after Init, once the controller is keyed to the new record.
        GameManager.getInstance().mEvilCtrl[data.index.ToString()].Respawn();
    }

    /// <summary>
    /// Spawns one boss-mode servant from admin row 50 + stage with table values unchanged, e.g.
    /// stage 2 gives row 52; its kind comes from the table's type column.
    /// </summary>
    public void BossServantCreate()
    {
        GameObject obj = PoolingSystem.Instance.InstantiateAPSCtrl(ConstantData.EVIL_OBJ_NAME, 1.0f, GameManager.getInstance().mEvilGroup);
        obj.transform.SetParent(GameManager.getInstance().mEvilGroup.transform);
        obj.name = "Evil";

        EvilData data = new EvilData();
        GameManager.getInstance().mUserData.mCreateEvilCount++;
        data.index = GameManager.getInstance().mUserData.mCreateEvilCount;
        data.evilIndex = (ObscuredInt)(50 + (int)GameManager.getInstance().mUserData.mStageLevel);
        data.evilType = DataManager.getInstance().mAdminEvilData[(int)data.evilIndex].type;
        data.exp = DataManager.getInstance().mAdminEvilData[(int)data.evilIndex].exp;
        data.gold = DataManager.getInstance().mAdminEvilData[(int)data.evilIndex].gold;
        data.position = new Vector3(0.0f, 0.0f, 0.0f);
        data.state = 0;
        data.damage = DataManager.getInstance().mAdminEvilData[(int)data.evilIndex].damage;
        data.armor = DataManager.getInstance().mAdminEvilData[(int)data.evilIndex].armor;
        data.hp = DataManager.getInstance().mAdminEvilData[(int)data.evilIndex].hp;
        data.nowHp = DataManager.getInstance().mAdminEvilData[(int)data.evilIndex].hp;
        data.raidIndex = 0;
        GameManager.getInstance().mEvilData.data.Add(data.index.ToString(), data);
        GameManager.getInstance().mEvilCtrl.Add(data.index.ToString(), obj.GetComponent<EvilCtrl>());
          GameManager.getInstance().mEvilCtrl[data.index.ToString()].Init((int)data.index);
        GameManager.getInstance().mEvilCtrl[data.index.ToString()].Respawn();
    }

    /// <summary>
    /// Spawns a field boss from row 45 + type, capped at 49, e.g. type 2 gives 47 and type 7 gives
    /// 49. Kind is always 3, and GameManager's BossCreate flag is set after spawning.
    /// </summary>
    public void BossCreate(int type = 0)
    {
        int evilIndex = type + 45;

        // Only the upper end is capped; a negative type gives a row below 45.
        if (evilIndex > 49)
            evilIndex = 49;

        GameObject obj = PoolingSystem.Instance.InstantiateAPSCtrl(ConstantData.EVIL_OBJ_NAME, 1.0f, GameManager.getInstance().mEvilGroup);
        obj.transform.SetParent(GameManager.getInstance().mEvilGroup.transform);
        obj.name = "Evil";

        EvilData data = new EvilData();
        GameManager.getInstance().mUserData.mCreateEvilCount++;
        data.index = GameManager.getInstance().mUserData.mCreateEvilCount;
        data.evilIndex = evilIndex;
        data.evilType = 3;
        data.exp = DataManager.getInstance().mAdminEvilData[(int)data.evilIndex].exp;
        data.gold = DataManager.getInstance().mAdminEvilData[(int)data.evilIndex].gold;
        data.position = new Vector3(0.0f, 0.0f, 0.0f);
        data.state = 0;
        data.damage = DataManager.getInstance().mAdminEvilData[(int)data.evilIndex].damage;
        data.armor = DataManager.getInstance().mAdminEvilData[(int)data.evilIndex].armor;
        data.hp = DataManager.getInstance().mAdminEvilData[(int)data.evilIndex].hp;
        data.nowHp = DataManager.getInstance().mAdminEvilData[(int)data.evilIndex].hp;
        data.raidIndex = 0;
        GameManager.getInstance().mEvilData.data.Add(data.index.ToString(), data);
        GameManager.getInstance().mEvilCtrl.Add(data.index.ToString(), obj.GetComponent<EvilCtrl>());
          GameManager.getInstance().mEvilCtrl[data.index.ToString()].Init((int)data.index);
        GameManager.getInstance().mEvilCtrl[data.index.ToString()].Respawn();

        GameManager.getInstance().BossCreate = true;
    }

    /// <summary>
    /// Spawns one elemental under the hunter group with its own key counter and a random tier.
    /// </summary>
    public void ElementalCreate()
    {
        GameObject obj = PoolingSystem.Instance.InstantiateAPSCtrl(ConstantData.ELEMENTAL_OBJ_NAME, 1.0f, GameManager.getInstance().mHunterGroup);
        obj.transform.SetParent(GameManager.getInstance().mHunterGroup.transform);
        obj.name = "Elemental";

        ElementalData data = new ElementalData();
        GameManager.getInstance().mUserData.mCreateEleCount++;
        data.index = GameManager.getInstance().mUserData.mCreateEleCount;
        data.title = "엘리멘탈";
        // Tier roll over 0 to 179: 0 gives tier 2 (1 in 180), 1 to 10 gives tier 1 (10 in 180) and
        // the other 169 values give tier 0.
        ObscuredInt elementalType = Random.Range(0, 180);
        if (elementalType == 0)
        {
            data.type = 2;
        }
        else if (elementalType <= 10)
        {
            data.type = 1;
        }
        else
        {
            data.type = 0;
        }

        GameManager.getInstance().mElementalData.data.Add(data.index.ToString(), data);
        GameManager.getInstance().mElementalCtrl.Add(data.index.ToString(), obj.GetComponent<ElementalCtrl>());
        GameManager.getInstance().mElementalCtrl[data.index.ToString()].Init((int)data.index);
        GameManager.getInstance().mElementalCtrl[data.index.ToString()].Respawn();
    }

    /// <summary>
    /// Fills the three portrait images for an active or waiting hunter. The dictionary lookup is
    /// outside the try block, so an unknown key throws KeyNotFoundException to the caller.
    /// </summary>
    public void setHunterCostumeThumb(Image body, Image comstume, Image hat, string hunterIndex, bool waitYn = false)
    {
        HunterData data = null;
        if (waitYn)
            data = GameManager.getInstance().mHunterWaitData.data[hunterIndex];
        else
            data = GameManager.getInstance().mHunterData.data[hunterIndex];

        try
        {
            // Errors inside this block, such as an out-of-range sprite index, are caught and
            // logged, and images not yet set keep their old sprite.
            body.sprite = ImageManager.getInstance().mHunterBody[(int)data.bodyIndex];
            // Costume 0 uses the default outfit for the job and revive level: sprite = revive*2 +
            // job*12, plus 1 when bodyIndex is under 60. E.g. job 2, revive 3, body 70 gives 6 +
            // 24 = 30.
            if (data.costumeIndex == 0)
            {
                if (data.job == 0)
                {
                    if (data.bodyIndex < 60)
                        comstume.sprite = ImageManager.getInstance().mHunterCostume[(int)data.revive * 2 + 1];
                    else
                        comstume.sprite = ImageManager.getInstance().mHunterCostume[(int)data.revive * 2 + 0];
                }
                else if (data.job == 1)
                {
                    if (data.bodyIndex < 60)
                        comstume.sprite = ImageManager.getInstance().mHunterCostume[(int)data.revive * 2 + 13];
                    else
                        comstume.sprite = ImageManager.getInstance().mHunterCostume[(int)data.revive * 2 + 12];
                }
                else if (data.job == 2)
                {
                    if (data.bodyIndex < 60)
                        comstume.sprite = ImageManager.getInstance().mHunterCostume[(int)data.revive * 2 + 25];
                    else
                        comstume.sprite = ImageManager.getInstance().mHunterCostume[(int)data.revive * 2 + 24];
                }
                else
                {
                    if (data.bodyIndex < 60)
                        comstume.sprite = ImageManager.getInstance().mHunterCostume[(int)data.revive * 2 + 37];
                    else
                        comstume.sprite = ImageManager.getInstance().mHunterCostume[(int)data.revive * 2 + 36];
                }

                // The default outfit shows the hat from gear slot "3" if the hunter has it,
                // otherwise the empty hat image.
                if (data.gearInventory.ContainsKey("3"))
                    hat.sprite = ImageManager.getInstance().mHunterHat[(int)data.gearInventory["3"].gearIndex];
                else
                    hat.sprite = ImageManager.getInstance().mHatEmptyImage;
            }
            else
            {
                // Costumes 9, 10, 11 and 41 each map to a pair of alternate sprites, the odd one
                // for bodyIndex under 60. Any other non-zero value leaves the costume image
                // unchanged.
                if (data.costumeIndex == 9)
                {
                    if (data.bodyIndex < 60)
                        comstume.sprite = ImageManager.getInstance().mHunterCashCostume[3];
                    else
                        comstume.sprite = ImageManager.getInstance().mHunterCashCostume[2];
                }
                else if (data.costumeIndex == 10)
                {
                    if (data.bodyIndex < 60)
                        comstume.sprite = ImageManager.getInstance().mHunterCashCostume[1];
                    else
                        comstume.sprite = ImageManager.getInstance().mHunterCashCostume[0];
                }
                else if (data.costumeIndex == 11)
                {
                    if (data.bodyIndex < 60)
                        comstume.sprite = ImageManager.getInstance().mHunterCashCostume[5];
                    else
                        comstume.sprite = ImageManager.getInstance().mHunterCashCostume[4];
                }
                else if (data.costumeIndex == 41)
                {
                    if (data.bodyIndex < 60)
                        comstume.sprite = ImageManager.getInstance().mHunterCashCostume[7];
                    else
                        comstume.sprite = ImageManager.getInstance().mHunterCashCostume[6];
                }

                // Non-default costumes always show the empty hat image, even with gear in slot 3.
                hat.sprite = ImageManager.getInstance().mHatEmptyImage;
            }
        }
        catch (System.Exception e)
        {
            // The same exception text goes to both logs; no exception escapes from inside the try.
            SeldenixLog.Log("HunterCostumError : " + e.ToString());
            HistoryFile.Log("HunterCostumError", "에러 : " + e.ToString());
        }
    }
}
