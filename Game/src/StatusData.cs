/*
 * Computes a hunter's combat stats and its hunger, feel and tire drains from its HunterData, the
 * admin tables in DataManager and user-wide bonuses on GameManager. Init must run first: it picks
 * the live or the waiting hunter dictionary, then sets the revive, level, gear, revive-skill,
 * personality and rank modifiers that the init methods combine into the Calc values. Later events
 * rerun only the parts they touch: GearChange, LevelUp, AddPet, the potion and skill-speed
 * setters, and the building resets. Damage and Armor keep unboosted results, so potion boosts on
 * CalcDamage and CalcArmor can be undone.
 */
using System.Collections.Generic;
using UnityEngine;

using CodeStage.AntiCheat.ObscuredTypes;


[System.Serializable]
public class StatusData
{
    /// <summary>
    /// Drain amounts written by initHungry, initFeel and initTire from the revive tables, the
    /// personality and gear rows 1 and 2; they stay 0 until Init runs.
    /// </summary>
    public ObscuredFloat MinusHungry = 0f;
    public ObscuredFloat MinusFeel = 0f;
    public ObscuredFloat MinusTire = 0f;
    /// <summary>
    /// StringIndex is the dictionary key getHunterData uses on every call; Index is the same key
    /// parsed to an int.
    /// </summary>
    public string StringIndex { get; set; }
    public int Index { get; set; }
    /// <summary>
    /// The Calc values are the results other code reads; the potion methods can raise CalcDamage
    /// and CalcArmor above the stored Damage and Armor.
    /// </summary>
    public ObscuredInt CalcDamage { get; set; }
    public ObscuredInt CalcArmor { get; set; }
    public ObscuredInt CalcHp { get; set; }
    public ObscuredFloat CalcAttackSpeed { get; set; }
    public ObscuredFloat CalcMoveSpeed { get; set; }
    public ObscuredInt CalcCritical { get; set; }
    public ObscuredInt CalcDodge { get; set; }
 
    // 표시용.
    private int Damage { get; set; }
    private int Armor { get; set; }
    private int Hp { get; set; }

    private float AttackSpeed { get; set; }
    /// <summary>
    /// WeaponSpeed is the weapon's secondValue divided by 100, or 0 when no slot "0" is equipped;
    /// it scales base damage and is the base of attack speed.
    /// </summary>
    private float WeaponSpeed { get; set; }
    private float MoveSpeed { get; set; }
    private float Critical { get; set; }
    private float Dodge { get; set; }

    /// <summary>
    /// Stored as given by LuckyPotion and zeroed by LuckyPotionEnd; nothing in this class reads it.
    /// </summary>
    public ObscuredInt PotionLucky { get; set; } 
    /// <summary>
    /// The upgrade fractions are added straight into the percent multipliers, next to the 1f rather
    /// than inside the 0.01f term.
    /// </summary>
    private float GearDamageUpgrade = 0f, GearArmorUpgrade = 0f, GearHpUpgrade = 0f;
    private float GearDamage = 0f, GearArmor = 0f, GearHp = 0f;
    /// <summary>
    /// Net gear special-ability percents, each clamped to the range -50 to 50 by ResetGearStatus.
    /// </summary>
    private float OptionDamage = 0f, OptionArmor = 0f, OptionHp = 0f, OptionAttackSpeed = 0f, OptionMoveSpeed = 0f;
    private int OptionCritical = 0, OptionDodge = 0;
    /// <summary>
    /// Personality percents; ResetPersonal only assigns the one that matches, so the others keep
    /// their previous value, 0 on a fresh object.
    /// </summary>
    private float PersonalDamage = 0f, PersonalArmor = 0f, PersonalHp = 0f, PersonalAttackSpeed = 0f, PersonalMoveSpeed = 0f;
    private float PersonalCritical = 0f, PersonalDodge = 0f;
    /// <summary>
    /// Rank percents or points from ResetRank; RankAttackSpeed is negative because a lower
    /// attack-speed value attacks faster.
    /// </summary>
    private float RankDamage = 0f, RankArmor = 0f, RankHp = 0f, RankAttackSpeed = 0f;
    private float RankCritical = 0f, RankDodge =0f;
    /// <summary>
    /// CalcLevel multiplies base damage, armor and hp; ResetLevel sets it.
    /// </summary>
    private float CalcLevel = 0f;
    /// <summary>
    /// Starts at 1 so base stats are unchanged while revive is 0; ResetRevive only overwrites it
    /// for revive above 0.
    /// </summary>
    private int CalcRevive = 1;
    /// <summary>
    /// Fury, potion speed and Quicken are fractions (30 means 0.3); StoneSkin is an armor
    /// multiplier that ResetStoneSkin sets to at least 1.
    /// </summary>
    private float FuryValue = 0f, SpeedPotionValue = 0f, Quicken = 0f, StoneSkin = 0f;

    /// <summary>
    /// One row per admin gear property; column 0 sums equipped bonus values and column 1 sums
    /// penalty values.
    /// </summary>
    public ObscuredInt[][] GearProperty { get; set; }

    private int type = 0;                 //0:일반 타입, 1:대기 타입.

    /// <summary>
    /// Indexed by the hunter's revive count, so revive must stay between 0 and 6. Each step
    /// triples, and each HighValues entry is 1.4 times the LowValues entry (100 to 140).
    /// </summary>
    public static readonly ObscuredInt[] LowValues = new ObscuredInt[7] { 100, 300, 900, 2700, 8100, 24300, 72900 };
    public static readonly ObscuredInt[] HighValues = new ObscuredInt[7] { 140, 420, 1260, 3780, 11340, 34020, 102060 };
    /// <summary>
    /// Drain tables tripling per revive step: revive 2 gives 9 hunger, 9 feel and 0.45 tire before
    /// modifiers.
    /// </summary>
    public static readonly ObscuredInt[] MinusHungryValues = new ObscuredInt[7] { 1, 3, 9, 27, 81, 243, 729};
    public static readonly ObscuredInt[] MinusFeelValues = new ObscuredInt[7] { 1, 3, 9, 27, 81, 243, 729 };
    public static readonly ObscuredFloat[] MinusTireValues = new ObscuredFloat[7] { 0.05f, 0.15f, 0.45f, 1.35f, 4.05f, 12.15f, 36.45f };

    public void Init(string index, bool waitYn = false)
    {
        StringIndex = index;
        // int.Parse throws FormatException if the key is not numeric.
        Index = int.Parse(index);


        if (waitYn == false)
        {
            type = 0;
        }
        else
        {
            type = 1;
        }

        // Must run before the init methods, which all multiply by CalcRevive.
        ResetRevive();       //재기횟수는 최초 한번만 변경 된다.

        ResetLevel();
        // Must precede ResetQuicken, which needs WeaponSpeed, and initFeel and initTire, which
        // index GearProperty (null until this runs).
        ResetGearStatus();
        // ResetQuicken and ResetStoneSkin already compute attack speed and armor, but before
        // personality and rank are set; the calls below recompute both with every modifier.
        ResetQuicken();
        ResetStoneSkin();
        ResetPersonal();
        ResetRank();

        //게임 시작시 초기화 되는 능력치.
        initDamage();
        initArmor();
        initHp();
        initAttackSpeed();
        initMoveSpeed();
        initCritical();
        initDodge();

        // 허기, 피로, 졸음.
        initHungry();
        // initFeel and initTire rely on the GearProperty rows that ResetGearStatus just rebuilt.
        initFeel();
        initTire();

    }



    // 장비 교체시 능력치 변경.
    public void GearChange()
    {
        // Level, rank, personality and revive-skill values stay cached; only gear is reset before
        // the recompute. The recompute also resets CalcDamage and CalcArmor to unboosted values,
        // ending any potion boost on them.
        ResetGearStatus();
        initDamage();
        initArmor();
        initHp();
        initAttackSpeed();
        initMoveSpeed();
        initCritical();
        initDodge();


        // Feel and tire drains read gear rows 1 and 2. These calls also rewrite hungry, feel and
        // tire on the HunterData itself.
        initHungry();
        initFeel();
        initTire();
    }

    // 레벨 업.
    public void LevelUp()
    {
        // CalcLevel feeds only damage, armor and hp, so the other stats are not recomputed.
        ResetLevel();
        initDamage();
        initArmor();
        initHp();
    }

    // 반려동물 추가, 제거시 공격력, 방어력.
    public void AddPet()
    {
        // Pet bonuses are read from user data inside initDamage and initArmor; gear and modifiers
        // are not reset here.
        initDamage();
        initArmor();
        initHp();
        initAttackSpeed();
        initMoveSpeed();
        initCritical();
        initDodge();
    }

    public HunterData getHunterData()
    {
        // type 0 reads the live hunter dictionary and type 1 the waiting one. A key missing from
        // the chosen dictionary throws KeyNotFoundException.
        if (type == 0)
        {
            return GameManager.getInstance().mHunterData.data[StringIndex];
        }
        else
        {
            return GameManager.getInstance().mHunterWaitData.data[StringIndex];
        }
    }

    #region [[[ 초기값 설정 함수. ]]]
    private void initDamage()
    {
        // Example: damage 50, WeaponSpeed 1.2, CalcRevive 1, CalcLevel 1.3 gives 78. Adding
        // GearDamage 20 makes 98, and percents totalling 30 with upgrade 0.05 give 98 × 1.35 =
        // 132.3, rounded to 132. With no weapon, WeaponSpeed is 0 and the result is 0.
        float tempDamage = ((ObscuredInt)getHunterData().damage * WeaponSpeed * CalcRevive * CalcLevel);
        tempDamage += GearDamage;
        tempDamage *= (1f + (PersonalDamage + OptionDamage + RankDamage + (ObscuredInt)GameManager.getInstance().mUserData.mBuildingAttackUp + (ObscuredInt)GameManager.getInstance().mUserData.mPetAttackUp) * 0.01f + GearDamageUpgrade);
        
        Damage = Mathf.RoundToInt(tempDamage);
        // Resetting CalcDamage here overwrites any boost set by DamagePotion.
        CalcDamage = Damage;
    }

    private void initArmor()
    {
        // Stone skin multiplies after gear armor is added and before the percent bonuses, so it
        // scales both base and gear armor.
        float tempArmor = (int)getHunterData().armor * CalcRevive * CalcLevel;
        tempArmor += GearArmor;
        tempArmor *= StoneSkin;
        tempArmor *= (1f + (PersonalArmor + OptionArmor + RankArmor + (ObscuredInt)GameManager.getInstance().mUserData.mBuildingArmorUp + (ObscuredInt)GameManager.getInstance().mUserData.mPetArmorUp) * 0.01f + GearArmorUpgrade);
        Armor = Mathf.RoundToInt( tempArmor);
        CalcArmor = Armor;
    }

    private void initHp()
    {
        float tempHp = (ObscuredInt)getHunterData().hp * CalcRevive * CalcLevel;
        tempHp += GearHp;
        // Unlike damage and armor, hp takes no building or pet bonus.
        tempHp *= (1f + (PersonalHp + OptionHp + RankHp) * 0.01f + GearHpUpgrade);
        

        Hp = Mathf.RoundToInt(tempHp);
        CalcHp = Hp;
    }

    private void initAttackSpeed()
    {
        // Lower is faster, since GetDps divides by this value. Example: WeaponSpeed 1.2 with -10
        // rank and -10 option percent gives 1.2 × 0.8 = 0.96.
        AttackSpeed = WeaponSpeed * (1f + (PersonalAttackSpeed + OptionAttackSpeed + RankAttackSpeed) * 0.01f);

        float tempQuicken = Quicken + FuryValue + SpeedPotionValue;
        // The combined value is raised by 1, so the division always speeds attacks up. For
        // example, 0.3 divides by 1.3, and 1.5 by 2.5. Zero or less leaves the interval unchanged.
        if (tempQuicken > 0f)
        {
            tempQuicken = tempQuicken + 1f;

            AttackSpeed /= tempQuicken;
        }

        CalcAttackSpeed = AttackSpeed;
    }

    private void initMoveSpeed()
    {
        // Each revive adds 0.1 to the base of 1: revive 2 gives 1.2.
        float tempMoveSpeed = 1f + ((int)getHunterData().revive * 0.1f);
        // Example: 1.2 × (1 + 10 × 0.01 + potion 0.2) = 1.56. The shoe bonus below is added after
        // this product, so it is not scaled.
        tempMoveSpeed *= (1 + (PersonalMoveSpeed + OptionMoveSpeed) * 0.01f + SpeedPotionValue);

        //속도 증가 장비(신발)은 0.2씩 증가.
        if ((ObscuredInt)getHunterData().costumeIndex == 9 || (ObscuredInt)getHunterData().costumeIndex == 10
               || (ObscuredInt)getHunterData().costumeIndex == 11 || (ObscuredInt)getHunterData().costumeIndex == 41)
        {
            tempMoveSpeed += 0.2f;
        }

        MoveSpeed = tempMoveSpeed;
        CalcMoveSpeed = MoveSpeed;
    }

    private void initCritical()
    {        
        // Only the lower bound is clamped; any total above 0 is kept and rounded.
        Critical = ((ObscuredInt)getHunterData().critical + OptionCritical + PersonalCritical + RankCritical);
        if(Critical < 0f)
        {
            Critical = 0f;
        }
        CalcCritical = Mathf.RoundToInt(Critical);
    }

    private void initDodge()
    {
        Dodge = ((ObscuredInt)getHunterData().dodge + OptionDodge + PersonalDodge + RankDodge);
        if (Dodge < 0f)
        {
            Dodge = 0f;
        }

        CalcDodge = Mathf.RoundToInt(Dodge);
    }

    private void initHungry()
    {
        // Job 0 gets the high hunger table; every other job gets the low one.
        if ((ObscuredInt)getHunterData().job == 0)
        {
            // Example: revive 1 and rankHungry 2 give 420 × 1.2 = 504, written onto the
            // HunterData.
            getHunterData().hungry = ((ObscuredInt)StatusData.HighValues[(int)getHunterData().revive] * (1 + ((ObscuredInt)getHunterData().rankHungry * 0.1f)));
        }
        else
        {
            getHunterData().hungry = ((ObscuredInt)StatusData.LowValues[(int)getHunterData().revive] * (1 + ((ObscuredInt)getHunterData().rankHungry * 0.1f)));
        }

        float tempMinusHungry = 1f;
        if ((ObscuredInt)getHunterData().personality == ConstantData.PERSONAL_12)
        {
            tempMinusHungry = 1f + ((ObscuredInt)DataManager.getInstance().mAdminPersonality[ConstantData.PERSONAL_12].value * 0.01f);
        }
        else if ((ObscuredInt)getHunterData().personality == ConstantData.PERSONAL_13)
        {
            tempMinusHungry = 1f - ((ObscuredInt)DataManager.getInstance().mAdminPersonality[ConstantData.PERSONAL_13].value * 0.01f);
        }

        // Example: revive 1 gives 3; a PERSONAL_13 hunter with admin value 20 drains 3 × 0.8 =
        // 2.4.
        MinusHungry = ((ObscuredInt)StatusData.MinusHungryValues[(int)getHunterData().revive] * tempMinusHungry);
    }

    private void initFeel()
    {
        if ((ObscuredInt)getHunterData().job == 1)
        {
            getHunterData().feel = ((ObscuredInt)StatusData.HighValues[(int)getHunterData().revive] * (1 + ((ObscuredInt)getHunterData().rankFeel * 0.1f)));
        }
        else
        {
            getHunterData().feel = ((ObscuredInt)StatusData.LowValues[(int)getHunterData().revive] * (1 + ((ObscuredInt)getHunterData().rankFeel * 0.1f)));
        }

        float tempMinusFeel = 1f;
        if ((ObscuredInt)getHunterData().personality == ConstantData.PERSONAL_14)
        {
            // For feel the signs are reversed relative to hunger: PERSONAL_14 lowers the drain and
            // PERSONAL_15 raises it.
            tempMinusFeel = 1f - ((ObscuredInt)DataManager.getInstance().mAdminPersonality[ConstantData.PERSONAL_14].value * 0.01f);
        }
        else if ((ObscuredInt)getHunterData().personality == ConstantData.PERSONAL_15)
        {
            tempMinusFeel = 1f + ((ObscuredInt)DataManager.getInstance().mAdminPersonality[ConstantData.PERSONAL_15].value * 0.01f);
        }

        // Penalties on gear row 1 raise the drain and bonuses lower it: bonus 10 with no penalty
        // gives 0.9. This factor is not clamped.
        float gearDecreaseMinFeel = 1f + ((int)GearProperty[1][1] - (int)GearProperty[1][0]) * 0.01f;

        MinusFeel = ((ObscuredInt)StatusData.MinusFeelValues[(int)getHunterData().revive] * gearDecreaseMinFeel * tempMinusFeel);
    }

    private void initTire()
    {
        // Jobs 2 and 3 get the high tire table.
        if ((ObscuredInt)getHunterData().job == 2 || (ObscuredInt)getHunterData().job == 3)
        {
            getHunterData().tire = ((ObscuredInt)StatusData.HighValues[(int)getHunterData().revive] * (1 + ((ObscuredInt)getHunterData().rankTire * 0.1f)));
        }
        else
        {
            getHunterData().tire = ((ObscuredInt)StatusData.LowValues[(int)getHunterData().revive] * (1 + ((ObscuredInt)getHunterData().rankTire * 0.1f)));
        }
        float tempMinusTire= 1;
        if((ObscuredInt)getHunterData().personality == ConstantData.PERSONAL_10)
        {
            tempMinusTire = 1f + ((ObscuredInt)DataManager.getInstance().mAdminPersonality[ConstantData.PERSONAL_10].value * 0.01f);
        }
        else if((ObscuredInt)getHunterData().personality == ConstantData.PERSONAL_11)
        {
            tempMinusTire = 1f - ((ObscuredInt)DataManager.getInstance().mAdminPersonality[ConstantData.PERSONAL_11].value * 0.01f);
        }

        // Same rule as feel, using gear row 2.
        float DecreaseMinTire = 1f + ((int)GearProperty[2][1] - (int)GearProperty[2][0]) * 0.01f;


        MinusTire = ((float)StatusData.MinusTireValues[(int)getHunterData().revive] * DecreaseMinTire * tempMinusTire);
    }
    #endregion

    #region[[[ 스테이터스 초기화 함수 ]]]
    public void ResetLevel()
    {
        // Example: level 100 gives 1 + 0.3 = 1.3.
        CalcLevel = 1 + ((int)getHunterData().level * 0.003f);
    }

    public void ResetRevive()
    {
        if ((ObscuredInt)getHunterData().revive > (ObscuredInt)0)
        {
            // Revive 1 triples base stats, and revive 2 multiplies them by 6.
            CalcRevive = (ObscuredInt)getHunterData().revive * 3;
        }
    }

    public void ResetRank()
    {
        // Each rank point adds 10 percent to damage, armor and hp, and 2 points to critical and
        // dodge.
        RankDamage = (ObscuredInt)getHunterData().rankDamage * 10f;
        RankArmor = (ObscuredInt)getHunterData().rankArmor * 10f;
        RankHp = (ObscuredInt)getHunterData().rankHp * 10f;
        RankCritical = (ObscuredInt)getHunterData().rankCritical * 2;
        // Negated so that each rank point lowers the attack-speed value by 10 percent, which means
        // faster attacks.
        RankAttackSpeed = -((ObscuredInt)getHunterData().rankAttackSpeed * 10f);
        RankDodge = (ObscuredInt)getHunterData().rankDodge * 2;                
    }
    
    public void ResetPersonal()
    {
        // PERSONAL_20 appears in three chains: it raises damage and move speed and lowers the
        // attack-speed value.
        if ((ObscuredInt)getHunterData().personality == ConstantData.PERSONAL_0)
        {
            PersonalDamage = (int)DataManager.getInstance().mAdminPersonality[ConstantData.PERSONAL_0].value;
        }
        else if ((ObscuredInt)getHunterData().personality == ConstantData.PERSONAL_3)
        {
            PersonalDamage = -(int)DataManager.getInstance().mAdminPersonality[ConstantData.PERSONAL_3].value;
        }
        else if ((ObscuredInt)getHunterData().personality == ConstantData.PERSONAL_20)
        {
            PersonalDamage = (int)DataManager.getInstance().mAdminPersonality[ConstantData.PERSONAL_20].value;
        }

        if ((ObscuredInt)getHunterData().personality == ConstantData.PERSONAL_2)
        {
            PersonalAttackSpeed = -(int)DataManager.getInstance().mAdminPersonality[ConstantData.PERSONAL_2].value;
        }
        else if ((ObscuredInt)getHunterData().personality == ConstantData.PERSONAL_5)
        {
            PersonalAttackSpeed = (int)DataManager.getInstance().mAdminPersonality[ConstantData.PERSONAL_5].value;
        }
        else if ((ObscuredInt)getHunterData().personality == ConstantData.PERSONAL_20)
        {
            PersonalAttackSpeed = -(int)DataManager.getInstance().mAdminPersonality[ConstantData.PERSONAL_20].value;
        }

        if ((ObscuredInt)getHunterData().personality == ConstantData.PERSONAL_1)
        {
            PersonalMoveSpeed = (int)DataManager.getInstance().mAdminPersonality[ConstantData.PERSONAL_1].value;
        }
        else if ((ObscuredInt)getHunterData().personality == ConstantData.PERSONAL_4)
        {
            PersonalMoveSpeed = -(int)DataManager.getInstance().mAdminPersonality[ConstantData.PERSONAL_4].value;
        }
        else if ((ObscuredInt)getHunterData().personality == ConstantData.PERSONAL_20)
        {
            PersonalMoveSpeed = (int)DataManager.getInstance().mAdminPersonality[ConstantData.PERSONAL_20].value;
        }

        if ((ObscuredInt)getHunterData().personality == ConstantData.PERSONAL_24)
        {
            PersonalDodge = (int)DataManager.getInstance().mAdminPersonality[ConstantData.PERSONAL_24].value;
        }
        else if ((ObscuredInt)getHunterData().personality == ConstantData.PERSONAL_25)
        {
            PersonalDodge = -(int)DataManager.getInstance().mAdminPersonality[ConstantData.PERSONAL_25].value;
        }

        if ((ObscuredInt)getHunterData().personality == ConstantData.PERSONAL_26)
        {
            PersonalCritical = (int)DataManager.getInstance().mAdminPersonality[ConstantData.PERSONAL_26].value;
        }
        else if ((ObscuredInt)getHunterData().personality == ConstantData.PERSONAL_27)
        {
            PersonalCritical = -(int)DataManager.getInstance().mAdminPersonality[ConstantData.PERSONAL_27].value;
        }
    }

    public void ResetQuicken() // 재기업글활 능력치.
    {
        Quicken = 0f;

        if ((ObscuredInt)getHunterData().reviveQuicken > (ObscuredInt)0)
        {
            // Level n reads entry n-1 of admin row 0: an entry of 30 gives 0.3, and
            // initAttackSpeed then divides by 1.3.
            Quicken = (ObscuredInt)DataManager.getInstance().mAdminRevivePropertyData[0].value[(int)getHunterData().reviveQuicken - 1] * 0.01f;
        }

        // Recomputes immediately, so a revive-skill change takes effect without a full Init.
        initAttackSpeed();
    }

    public void ResetStoneSkin() // 재기철갑 능력치.
    {
        StoneSkin = 1f;

        if ((ObscuredInt)getHunterData().reviveStoneSkin > (ObscuredInt)0)
        {
            // Example: an entry of 20 gives StoneSkin 1.2, and initArmor then multiplies by it.
            StoneSkin += ((int)DataManager.getInstance().mAdminRevivePropertyData[3].value[(int)getHunterData().reviveStoneSkin - 1] * 0.01f);
        }

        initArmor();
    }

    public void ResetGearStatus()
    {
        WeaponSpeed = 0f;
        GearDamage = 0f;
        GearHp = 0f;
        GearArmor = 0f;

        float increaseDamageSum = 0f, increaseArmorSum = 0f, increaseHpSum = 0f;

        // Rebuilt on every call, so totals from earlier gear are discarded. Rows are later read up
        // to index 29, so the admin table needs at least 30 entries.
        GearProperty = new ObscuredInt[DataManager.getInstance().mAdminGearPropertyData.Length][];
        for (int i = 0; i < GearProperty.Length; i++)
        {
            GearProperty[i] = new ObscuredInt[2];
        }

        // Slot "0" is the weapon, slots "1" and "2" add hp, and every other slot adds armor; each
        // slot also adds its enhancement sum to the matching upgrade.
        foreach (KeyValuePair<string, GearData> pair in getHunterData().gearInventory)
        {
            if (pair.Key == "0") // 무기 공대속
            {
                // Example: secondValue 120 gives WeaponSpeed 1.2.
                WeaponSpeed = (ObscuredInt)DataManager.getInstance().mAdminGearData[(int)pair.Value.index][(int)pair.Value.gearIndex].secondValue * 0.01f; // 무기 공격 속도.

                //장비 최종 데미지(장비 자체.)                
                GearDamage = (ObscuredInt)GameManager.getInstance().GetGearDamage(pair.Value); 

                //장비 강화 수치 계산.
                increaseDamageSum += GameManager.getInstance().GetAllValuePercent((ObscuredInt)pair.Value.index, (ObscuredInt)pair.Value.gearIndex, (ObscuredInt)pair.Value.level);
            }
            else if (pair.Key == "1" || pair.Key == "2") // 악세
            {
                //장비 추가수치.
                GearHp += (ObscuredInt)GameManager.getInstance().GetGearAcc(pair.Value);

                //장비 강화 수치 계산.
                increaseHpSum += GameManager.getInstance().GetAllValuePercent((ObscuredInt)pair.Value.index, (ObscuredInt)pair.Value.gearIndex, (ObscuredInt)pair.Value.level);
            }
            else
            {
                //장비 추가수치.
                GearArmor += (ObscuredInt)GameManager.getInstance().GetGearArmor(pair.Value);

                //장비 강화 수치 계산.
                increaseArmorSum += GameManager.getInstance().GetAllValuePercent((ObscuredInt)pair.Value.index, (ObscuredInt)pair.Value.gearIndex, (ObscuredInt)pair.Value.level);
            }

            // 장비 특수 능력.
            for (int i = 0; i < pair.Value.plusType.Length; i++)
            {
                // Adds each bonus to column 0 of its property row and each penalty to column 1 of
                // its own row. The loop length comes from plusType, so minusType and both value
                // arrays must be at least as long.
                GearProperty[(int)pair.Value.plusType[i]][0] = (int)GearProperty[(int)pair.Value.plusType[i]][0] + (int)pair.Value.plusValue[i];
                GearProperty[(int)pair.Value.minusType[i]][1] = (int)GearProperty[(int)pair.Value.minusType[i]][1] + (int)pair.Value.minusValue[i];
            }
        }

        // Net option = bonus total minus penalty total for the property rows 5, 3, 29, 8, 6, 4 and
        // 7.
        OptionDamage = (ObscuredInt)GearProperty[5][0] - (ObscuredInt)GearProperty[5][1];
        OptionArmor = (ObscuredInt)GearProperty[3][0] - (ObscuredInt)GearProperty[3][1];
        OptionHp = (ObscuredInt)GearProperty[29][0] - (ObscuredInt)GearProperty[29][1];
        OptionMoveSpeed = (ObscuredInt)GearProperty[8][0] - (ObscuredInt)GearProperty[8][1];
        // Negated so that a net attack-speed bonus lowers the attack-speed value.
        OptionAttackSpeed = -((ObscuredInt)GearProperty[6][0] - (ObscuredInt)GearProperty[6][1]);
        OptionDodge = (ObscuredInt)GearProperty[4][0] - (ObscuredInt)GearProperty[4][1];
        OptionCritical = (ObscuredInt)GearProperty[7][0] - (ObscuredInt)GearProperty[7][1];

        // Example: bonuses 30 and 40 with a penalty of 10 net 60, which is clamped to 50.
        if (OptionDamage > 50f)
        {
            OptionDamage = 50f;
        }
        else if (OptionDamage < -50f)
        {
            OptionDamage = -50f;
        }

        if (OptionArmor > 50f)
        {
            OptionArmor = 50f;
        }
        else if (OptionArmor < -50f)
        {
            OptionArmor = -50f;
        }

        if(OptionHp > 50f)
        {
            OptionHp = 50f;
        }
        else if(OptionHp < -50f)
        {
            OptionHp = -50f;
        }

        if (OptionMoveSpeed > 50f)
        {
            OptionMoveSpeed = 50f;
        }
        else if (OptionMoveSpeed < -50f)
        {
            OptionMoveSpeed = -50f;
        }

        if (OptionAttackSpeed > 50f)
        {
            OptionAttackSpeed = 50f;
        }
        else if (OptionAttackSpeed < -50f)
        {
            OptionAttackSpeed = -50f;
        }

        if (OptionDodge > 50)
        {
            OptionDodge = 50;
        }
        else if (OptionDodge < -50)
        {
            OptionDodge = -50;
        }

        if (OptionCritical > 50)
        {
            OptionCritical = 50;
        }
        else if (OptionCritical < -50)
        {
            OptionCritical = -50;
        }


        // 능력치 추가 계산.
        GearDamageUpgrade = increaseDamageSum * 0.0001f;
        // Enhancement sums are scaled by 0.0001: a sum of 500 becomes 0.05, which is +5 percent in
        // the stat multiplier.
        GearHpUpgrade = increaseHpSum * 0.0001f;
        GearArmorUpgrade = increaseArmorSum * 0.0001f;
    }
    #endregion

    #region[[[ 물약 ]]]
    public void DamagePotion(int value)
    {
        // Scales the unboosted Damage, so repeated calls do not stack: Damage 132 with value 20
        // gives 158.4, rounded to 158.
        CalcDamage = Mathf.RoundToInt(Damage * (value * 0.01f + 1));
    }

    public void DamagePotionEnd()
    {
        // Restores the value from the last initDamage.
        CalcDamage = Damage;
    }

    public void ShiledPotion(int value)
    {
        CalcArmor = Mathf.RoundToInt(Armor * (value * 0.01f + 1));
    }

    public void ShiledPotionEnd()
    {
        CalcArmor = Armor;
    }

    public void LuckyPotion(int value)
    {
        // Stored as the raw value with no percent scaling.
        PotionLucky = value;
    }

    public void LuckyPotionEnd()
    {
        PotionLucky = 0;
    }
    #endregion

    #region[[[ 스킬 강화 ]]]
    public void SetSkillSpeed(float value)
    {
        // Percent to fraction: 50 gives 0.5, so attack speed is divided by 1.5 unless other speed
        // effects add to it.
        FuryValue = value * 0.01f;
        initAttackSpeed();
    }
    #endregion

    #region[[[ 물약 ]]]
    public void SetPotionSpeed(float value)
    {
        // The same value acts as a fraction in the attack-speed divisor and in initMoveSpeed.
        SpeedPotionValue = value * 0.01f;
        initAttackSpeed();
        initMoveSpeed();
    }
    #endregion

    #region[[[ 건설 ]]]
    public void ResetBuildingAttackUp()
    {
        // Rereads the building attack bonus from user data as part of a full damage recompute.
        initDamage();
    }

    public void ResetBuildingArmorUp()
    {
        initArmor();
    }


    #endregion
    //초당 몇대 줄 수 있으냐?
    public ObscuredFloat GetDps()
    {
        // Example: CalcDamage 132 and CalcAttackSpeed 1.2 give 110. With no weapon both are 0, and
        // float division gives NaN.
        return (int)CalcDamage / (float)CalcAttackSpeed;
    }
}
