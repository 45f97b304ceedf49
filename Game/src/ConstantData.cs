/*
 * Defines the game's fixed numbers and names as static read-only fields, so callers read them as
 * ConstantData.NAME without needing an instance. Most groups pair an integer code with a matching
 * upper-case name string, covering building kinds, map areas, potions, sounds, speech lines, buffs
 * and damage labels. Other groups hold tile geometry and the names of lists and scene objects. A
 * few values use the anti-cheat library's ObscuredString, ObscuredInt and ObscuredFloat, which
 * keep the value masked in memory and convert implicitly to the plain type when read. Static
 * initializers run in declaration order, so the derived tile values depend on the fields declared
 * above them.
 */
using UnityEngine;
using CodeStage.AntiCheat.ObscuredTypes;

/// <summary>
/// The class derives from MonoBehaviour but declares only static fields, so reading any value never
/// needs the component to be in a scene.
/// </summary>
public class ConstantData : MonoBehaviour
{
    /// <summary>
    /// This is held as an ObscuredString rather than a plain string, and static readonly means the
    /// reference is set once during type initialization and cannot be reassigned.
    /// </summary>
    public static readonly ObscuredString SITE = "http://gameserver.example:8080/evilhunter_v1_01/";
    /// <summary>
    /// TYCOON is held obscured in the same way as SITE, and its value is read through the implicit
    /// conversion to string.
    /// </summary>
    public static readonly ObscuredString TYCOON = "REPLACE_ME_KEY16";


    /// <summary>
    /// Obscured ints return a plain int through implicit conversion, so callers compare them with
    /// ordinary ints without unwrapping them first.
    /// </summary>
    public static readonly ObscuredInt ELEMENTAL_TIME_COUNT = 2;
    public static readonly ObscuredInt ELEMENTAL_MAX_COUNT = 3000;

    /// <summary>
    /// These level caps are obscured like the counts above, and each is read back as a plain int.
    /// </summary>
    public static readonly ObscuredInt REVIVE_MAX_LEVEL = 5;
    public static readonly ObscuredInt GEAR_MAX_LEVEL = 20;

    /// <summary>
    /// The hunter level cap is the largest of the three obscured caps, at 99 against 20 and 5.
    /// </summary>
    public static readonly ObscuredInt HUNTER_MAX_LEVEL = 99;

    /// <summary>
    /// There are five factors from 1.2 down to 0.8 in steps of 0.1, so valid indices are 0..4 and
    /// index 2 gives the neutral 1.0. For example, 100 * FEEL_VALUE[0] is 120 and 100 *
    /// FEEL_VALUE[4] is 80. readonly fixes only the array reference, and the entries are plain
    /// floats rather than obscured ones.
    /// </summary>
    public static readonly float[] FEEL_VALUE = new float[]{1.2f,1.1f,1.0f,0.9f,0.8f};

    /// <summary>
    /// This is an obscured float, and it converts to a plain float when used in arithmetic.
    /// </summary>
    public static readonly ObscuredFloat IMMUNE_VALUE = 0.75f;
    // Item
    public static readonly int ITEM_DROP_PERCENT = 50;

    /// <summary>
    /// Potion kinds are the consecutive codes 0..4. The _STR fields below hold the same numbers as
    /// text, so changing a code here means changing its string too.
    /// </summary>
    public static readonly int HP_POTION = 0;
    public static readonly int SPEED_POTION = 1;
    public static readonly int POWER_POTION = 2;
    public static readonly int SHIELD_POTION = 3;
    public static readonly int LUCKY_POTION = 4;

    /// <summary>
    /// Each string is the decimal text of the potion code above it, so HP_POTION.ToString() equals
    /// HP_POTION_STR; code that needs a string key can use these without converting.
    /// </summary>
    public static readonly string HP_POTION_STR = "0";
    public static readonly string SPEED_POTION_STR = "1";
    public static readonly string POWER_POTION_STR = "2";
    public static readonly string SHIELD_POTION_STR = "3";
    public static readonly string LUCKY_POTION_STR = "4";

    /// <summary>
    /// This is a plain int, unlike the obscured values near the top of the class.
    /// </summary>
    public static readonly int MAP_VERSION = 2;

    /// <summary>
    /// The tile width of 0.6 is twice the height of 0.3, which is the 2:1 ratio of the isometric
    /// grid that TILE_ISOMETRIC_CENTER_Y is named for.
    /// </summary>
    public static readonly float TILE_HEIGHT = 0.3f;
    public static readonly float TILE_WIDTH = 0.6f;
    /// <summary>
    /// The halves are derived from the fields above, which gives 0.15 and 0.3. They are correct
    /// only because TILE_HEIGHT and TILE_WIDTH are declared first; moved above them, these would
    /// read 0.
    /// </summary>
    public static readonly float TILE_HEIGHT_HALF = TILE_HEIGHT / 2;
    public static readonly float TILE_WIDTH_HALF = TILE_WIDTH / 2;
    /// <summary>
    /// TILE_SIZE is an int, and that matters in the next formula, where it is divided before being
    /// multiplied by a float.
    /// </summary>
    public static readonly int TILE_SIZE = 60;

    /// <summary>
    /// TILE_SIZE / 2 is integer division done before the float multiply: 60 / 2 = 30, then 30 *
    /// 0.3f = 9f. An odd size would truncate, so 61 / 2 is still 30 and the result stays at 9f.
    /// </summary>
    public static readonly float TILE_ISOMETRIC_CENTER_Y = (TILE_SIZE / 2 * TILE_HEIGHT);
    /// <summary>
    /// These two are static but not readonly, so any code can change them at run time and every
    /// later reader sees the new value. The select depth of 200 is 100 below the normal 300.
    /// </summary>
    public static int POSITION_Z = 300;
    public static int POSITION_Z_SELECT = 200;

    /// <summary>
    /// 999 lies far outside the building codes 0..40 declared below, so the empty marker can never
    /// be mistaken for a real building.
    /// </summary>
    public static readonly int BUILD_EMPTY_IDX = 999;
    public static readonly string BUILD_EMPTY_NAME = "EMPTY";

    /// <summary>
    /// Building codes run consecutively from 0 to 40, each with a name string in upper case. They
    /// share numbers with the AREA_ codes, so BUILD_TOWNHALL_IDX and AREA_BLOCK_IDX are both 1, and
    /// a bare number cannot tell the two sets apart.
    /// </summary>
    public static readonly int BUILD_ROAD_IDX = 0;
    public static readonly string BUILD_ROAD_NAME = "ROAD";

    public static readonly int BUILD_TOWNHALL_IDX = 1;
    public static readonly string BUILD_TOWNHALL_NAME = "TOWNHALL";

    /// <summary>
    /// Each _IDX and _NAME pair sits together, and a new building appended after COLOSSEUM would
    /// take 41.
    /// </summary>
    public static readonly int BUILD_REVIVE_IDX = 2;  
    public static readonly string BUILD_REVIVE_NAME = "REVIVE";

    public static readonly int BUILD_EXCHANGE_IDX = 3;
    public static readonly string BUILD_EXCHANGE_NAME = "EXCHANGE";

    public static readonly int BUILD_REQUEST_IDX = 4;
    public static readonly string BUILD_REQUEST_NAME = "REQUEST";

    public static readonly int BUILD_ICECREAM_IDX = 5;
    public static readonly string BUILD_ICECREAM_NAME = "ICECREAM";

    public static readonly int BUILD_HOTDOG_IDX = 6;
    public static readonly string BUILD_HOTDOG_NAME = "HOTDOG";

    public static readonly int BUILD_WEAPONSHOP_IDX = 7;    
    public static readonly string BUILD_WEAPONSHOP_NAME = "WEAPONSHOP";

    public static readonly int BUILD_ARMORSHOP_IDX = 8;    
    public static readonly string BUILD_ARMORSHOP_NAME = "ARMORSHOP";

    public static readonly int BUILD_INN_IDX = 9;    
    public static readonly string BUILD_INN_NAME = "INN";

    public static readonly int BUILD_SMITHY_IDX = 10;    
    public static readonly string BUILD_SMITHY_NAME = "SMITHY";

    public static readonly int BUILD_POTIONSHOP_IDX = 11;    
    public static readonly string BUILD_POTIONSHOP_NAME = "POTIONSHOP";

    public static readonly int BUILD_CLINIC_IDX = 12;    
    public static readonly string BUILD_CLINIC_NAME = "CLINIC";

    public static readonly int BUILD_RESTAURANT_IDX = 13;    
    public static readonly string BUILD_RESTAURANT_NAME = "RESTAURANT";

    public static readonly int BUILD_ALCHEMY_IDX = 14;    
    public static readonly string BUILD_ALCHEMY_NAME = "ALCHEMY";

    public static readonly int BUILD_SMELT_IDX = 15;    
    public static readonly string BUILD_SMELT_NAME = "SMELT";

    public static readonly int BUILD_RAID_IDX = 16;    
    public static readonly string BUILD_RAID_NAME = "RAID";

    public static readonly int BUILD_CONVERT_IDX = 17;    
    public static readonly string BUILD_CONVERT_NAME = "CONVERT";

    public static readonly int BUILD_COMPOSE_IDX = 18;    
    public static readonly string BUILD_COMPOSE_NAME = "COMPOSE";

    public static readonly int BUILD_BAR_IDX = 19;    
    public static readonly string BUILD_BAR_NAME = "BAR";

    public static readonly int BUILD_ACCESSORY_IDX = 20;    
    public static readonly string BUILD_ACCESSORY_NAME = "ACCESSORY";

    public static readonly int BUILD_PROCESS_IDX = 21;    
    public static readonly string BUILD_PROCESS_NAME = "PROCESS";

    public static readonly int BUILD_HOUSE_IDX = 22;    
    public static readonly string BUILD_HOUSE_NAME = "HOUSE";

    public static readonly int BUILD_ACADEMY_IDX = 23;
    public static readonly string BUILD_ACADEMY_NAME = "ACADEMY";

    public static readonly int BUILD_BANK_IDX = 24;
    public static readonly string BUILD_BANK_NAME = "BANK";

    public static readonly int BUILD_LIBRARY_IDX = 25;
    public static readonly string BUILD_LIBRARY_NAME = "LIBRARY";

    /// <summary>
    /// These fields are used as they stand, with code 26 paired with the TREE name string.
    /// </summary>
    public static readonly int BUILD_WELL_IDX = 26;    
    public static readonly string BUILD_TREE_NAME = "TREE";

    public static readonly int BUILD_STONE_IDX = 27;    
    public static readonly string BUILD_STONE_NAME = "STONE";

    /// <summary>
    /// TRANNING is spelled the same in the field name and the string, so code that matches the
    /// string must use that exact text.
    /// </summary>
    public static readonly int BUILD_TRANNING_IDX = 28;
    public static readonly string BUILD_TRANNING_NAME = "TRANNING";

    /// <summary>
    /// REMOVE_n has code 28 + n, so REMOVE_1 is 29 and REMOVE_10 is 38. The field names have an
    /// underscore before the number but the strings do not: REMOVE_3 maps to "REMOVE3".
    /// </summary>
    public static readonly int BUILD_REMOVE_1_IDX = 29;    
    public static readonly string BUILD_REMOVE_1_NAME = "REMOVE1";

    public static readonly int BUILD_REMOVE_2_IDX = 30;    
    public static readonly string BUILD_REMOVE_2_NAME = "REMOVE2";

    public static readonly int BUILD_REMOVE_3_IDX = 31;    
    public static readonly string BUILD_REMOVE_3_NAME = "REMOVE3";

    public static readonly int BUILD_REMOVE_4_IDX = 32;    
    public static readonly string BUILD_REMOVE_4_NAME = "REMOVE4";

    public static readonly int BUILD_REMOVE_5_IDX = 33;    
    public static readonly string BUILD_REMOVE_5_NAME = "REMOVE5";

    public static readonly int BUILD_REMOVE_6_IDX = 34;    
    public static readonly string BUILD_REMOVE_6_NAME = "REMOVE6";

    public static readonly int BUILD_REMOVE_7_IDX = 35;    
    public static readonly string BUILD_REMOVE_7_NAME = "REMOVE7";
    
    public static readonly int BUILD_REMOVE_8_IDX = 36;    
    public static readonly string BUILD_REMOVE_8_NAME = "REMOVE8";
    
    public static readonly int BUILD_REMOVE_9_IDX = 37;    
    public static readonly string BUILD_REMOVE_9_NAME = "REMOVE9";
    
    public static readonly int BUILD_REMOVE_10_IDX = 38;    
    public static readonly string BUILD_REMOVE_10_NAME = "REMOVE10";

    /// <summary>
    /// BOSS_HORN at 39 and COLOSSEUM at 40 follow straight after the ten REMOVE codes, and
    /// COLOSSEUM is the highest building code.
    /// </summary>
    public static readonly int BUILD_BOSS_HORN_IDX = 39;    
    public static readonly string BUILD_BOSS_HORN_NAME = "BOSS_HORN";

    public static readonly int BUILD_COLOSSEUM_IDX = 40;    
    public static readonly string BUILD_COLOSSEUM_NAME = "COLOSSEUM";

    /// <summary>
    /// Area codes run 1..8, then jump to 12 and 13, leaving 9..11 unnamed. The ABSOLUTE code of 999
    /// has the same number as BUILD_EMPTY_IDX but belongs to the separate area set.
    /// </summary>
    public static readonly int AREA_BLOCK_IDX = 1;
    public static readonly string AREA_BLOCK_NAME = "BLOCK";

    public static readonly int AREA_HUNTING1_IDX = 2;
    public static readonly string AREA_HUNTING1_NAME = "HUNTING1";

    public static readonly int AREA_HUNTING2_IDX = 3;
    public static readonly string AREA_HUNTING2_NAME = "HUNTING2";

    public static readonly int AREA_HUNTING3_IDX = 4;
    public static readonly string AREA_HUNTING3_NAME = "HUNTING3";

    public static readonly int AREA_BUILD_IDX = 5;
    public static readonly string AREA_BUILD_NAME = "BUILD";

    /// <summary>
    /// NAUTRAL is spelled the same way in the field and in its string.
    /// </summary>
    public static readonly int AREA_NAUTRAL_IDX = 6;
    public static readonly string AREA_NAUTRAL_NAME = "NAUTRAL";

    public static readonly int AREA_BOSS1_IDX = 7;
    public static readonly string AREA_BOSS1_NAME = "BOSS1";

    public static readonly int AREA_BOSS2_IDX = 8;
    public static readonly string AREA_BOSS2_NAME = "BOSS2";

    public static readonly int AREA_RESPAWN_IDX = 12;
    public static readonly string AREA_RESPAWN_NAME = "RESPAWN";

    public static readonly int AREA_DUNGEON_IDX = 13;
    public static readonly string AREA_DUNGEON_NAME = "DUNGEON";

    /// <summary>
    /// 999 keeps ABSOLUTE clear of the other area codes, which stop at 13.
    /// </summary>
    public static readonly int AREA_ABSOLUTE_IDX = 999;
    public static readonly string AREA_ABSOLUTE_NAME = "ABSOLUTE";

    /// <summary>
    /// Each side of this rectangle spans 16 units, since 32 - 16 and 43 - 27. It starts at y 27,
    /// above the hunting maximum of 24, so the two rectangles do not overlap.
    /// </summary>
    public static readonly int LEVEL1_MIN_X = 16;
    public static readonly int LEVEL1_MAX_X = 32;
    public static readonly int LEVEL1_MIN_Y = 27;
    public static readonly int LEVEL1_MAX_Y = 43;

    /// <summary>
    /// The way point at x 24, y 25 falls between the two rectangles on y (24 &lt; 25 &lt; 27), and
    /// its x of 24 lies inside both x ranges, 16..32 and 2..47.
    /// </summary>
    public static readonly int FANCE_WAY_X = 24;
    public static readonly int FANCE_WAY_Y = 25;

    /// <summary>
    /// The hunting bounds start at 2 on both axes; x ends at 47 and y at 24, just below the way
    /// point's y of 25.
    /// </summary>
    public static readonly int HUNTING_MIN_X = 2;
    public static readonly int HUNTING_MAX_X = 47;
    public static readonly int HUNTING_MIN_Y = 2;
    public static readonly int HUNTING_MAX_Y = 24;

    /// <summary>
    /// These are list names as plain strings. C# string equality is case-sensitive and exact, so
    /// any comparison against them must use the same letters, including spellings such as Specail
    /// and Diplay further down.
    /// </summary>
    public static readonly string STORAGE_LIST_NAME = "StorageGearList";
    public static readonly string STORAGE_MET_LIST_NAME = "StorageMetList";
    public static readonly string STORAGE_ETC_LIST_NAME = "StorageEtcList";
    public static readonly string CHARACTER_LIST_NAME = "Character";
    public static readonly string STATUS_DETAIL_LIST_NAME = "StatusDetail";
    public static readonly string INVENTORY_DETAIL_LIST_NAME = "DetailInventory";
    public static readonly string CHATTING_LIST_NAME = "Chatting";
    public static readonly string INVENTORY_CONSUM_LIST_NAME = "DetailConsum";
    public static readonly string RAID_SELECT_LIST_NAME = "RaidSelect";
    public static readonly string RAID_ACTION_LIST_NAME = "RaidAction";
    public static readonly string BUILD_LIST_NAME = "Build";
    public static readonly string BUILD_INFO_LIST_NAME = "BuildInfoList";
    public static readonly string HUNTER_INFO_LIST_NAME = "HunterInfoList";
    public static readonly string REQUEST_LIST_NAME = "RequestList";
    public static readonly string REQUEST_CHARACTER_LIST_NAME = "RequestCharacterList";
    public static readonly string REQUEST_INFO_LIST_NAME = "RequestInfoList";
    public static readonly string FOOD_LIST_NAME = "FoodList";
    public static readonly string GEAR_CREATE_LIST_NAME = "GearCreateList";
    public static readonly string GEAR_DIPLAY_LIST_NAME = "GearDisplayList";
    public static readonly string NEED_MET_LIST_NAME = "NeedMetList";
    public static readonly string CONSUM_CREATE_LIST_NAME = "ConsumCreateList";
    public static readonly string CONVERT_CUBE_LIST_NAME = "ConvertCubeList";
    public static readonly string COMPOSE_CUBE_LIST_NAME = "ComposeCubeList";

    /// <summary>
    /// This second group of list names follows the same pattern, with nearly every value ending in
    /// List.
    /// </summary>
    public static readonly string COMPOSE_LIST_NAME = "ComposeList";
    public static readonly string UPGRADE_GEAR_LIST_NAME = "UpgradeGearList";
    public static readonly string EX_HUNTER_LIST_NAME = "ExHunterList";
    public static readonly string EX_USER_LIST_NAME = "ExUserList";
    public static readonly string MENT_LIST_NAME = "MentList";
    public static readonly string NPC_MENT_LIST_NAME = "NpcMentList";
    public static readonly string PRODUCT_LIST_NAME = "ProductList";
    public static readonly string PRODUCT_MET_LIST_NAME = "ProductMetList";
    public static readonly string REVIVE_LIST_NAME = "ReviveList";
    public static readonly string GEARBUY_LIST_NAME = "GearBuyList";
    public static readonly string POTION_DISPLAY_LIST_NAME = "PotionDisplayList";
    public static readonly string POTION_BUY_LIST_NAME = "PotionBuyList";
    public static readonly string POTION_MY_LIST_NAME = "PotionMyList";
    public static readonly string RAID_MORE_LIST_NAME = "RaidMoreList";
    public static readonly string RAID_GEAR_HUNTER_LIST_NAME = "RaidGearHunterList";
    public static readonly string EXCHANGE_LIST_NAME = "ExchangeList";
    public static readonly string ACHIEVE_LIST_NAME = "AchieveList";
    public static readonly string MAIL_LIST_NAME = "MailList";
    public static readonly string SHOP_ITEM_LIST_NAME = "ShopItemList";
    public static readonly string STORAGE_SPECAIL_ITEM_LIST_NAME = "StorageSpecailItemList";
    public static readonly string HELP_LIST_NAME = "HelpList";

    /// <summary>
    /// These are names of scene objects, distinct from the list names above, and Arrow is used
    /// without a Raid prefix.
    /// </summary>
    public static readonly string RAID_HUNTER_OBJ_NAME = "RaidHunter";
    public static readonly string RAID_EVIL_OBJ_NAME = "RaidEvil";
    public static readonly string RAID_ARROW_OBJ_NAME = "Arrow";
    public static readonly string ARROW_LOCAL_OBJ_NAME = "ArrowLocal";
    public static readonly string HUNTER_OBJ_NAME = "Hunter";
    public static readonly string EVIL_OBJ_NAME = "Evil";
    public static readonly string PET_OBJ_NAME = "Pet";
    public static readonly string NPC_OBJ_NAME = "Npc";

    /// <summary>
    /// Most effect names come in pairs, a base name and the same name with Raid appended. For
    /// example, Holy goes with HolyRaid and Coin with CoinRaid.
    /// </summary>
    public static readonly string THUNDER_OBJ_NAME = "ThunderBolt";
    public static readonly string THUNDER_RAID_OBJ_NAME = "ThunderBoltRaid";
    public static readonly string HOLY_OBJ_NAME = "Holy";
    public static readonly string HOLY_RAID_OBJ_NAME = "HolyRaid";
    public static readonly string COIN_OBJ_NAME = "Coin";
    public static readonly string COIN_RAID_OBJ_NAME = "CoinRaid";
    public static readonly string METRIAL_OBJ_NAME = "Metrial";
    /// <summary>
    /// Metrial has three forms: plain, Touch and Raid.
    /// </summary>
    public static readonly string METRIAL_TOUCH_OBJ_NAME = "MetrialTouch";
    public static readonly string METRIAL_RAID_OBJ_NAME = "MetrialRaid";
    public static readonly string ELEMENTAL_OBJ_NAME = "Elemental";
    public static readonly string ELEMENTALCOIN_OBJ_NAME = "ElementalCoin";
    public static readonly string ELEMENT_CLICK_NAME = "ElementClick";
    public static readonly string DAMAGE_EFFECT = "DamageEffect";
    public static readonly string DAMAGE_EFFECT_RAID = "DamageEffectRaid";

    public static readonly string DAMAGE = "Damage";

    /// <summary>
    /// These three names share the RatingEffect- prefix and differ only in their final letter.
    /// </summary>
    public static readonly string PES_NAME = "RatingEffect-S";
    public static readonly string PEH_NAME = "RatingEffect-H";
    public static readonly string PEL_NAME = "RatingEffect-L";

    public static readonly string ONE_SHOT_SOUND = "OneShotSound";

    /// <summary>
    /// These are fixed sizes for each kind of admin data, and the item and evil kinds share the
    /// value 11.
    /// </summary>
    public static readonly int ADMIN_PROPERTY_DATA_SIZE = 6;
    public static readonly int ADMIN_GEAR_DATA_SIZE = 27;
    public static readonly int ADMIN_ITEM_DATA_SIZE = 11;
    public static readonly int ADMIN_EVIL_DATA_SIZE = 11;
    public static readonly int ADMIN_SKILL_DATA_SIZE = 8;

    /// <summary>
    /// EVIL_TEMP_MAX of 30 is three times EVIL_TEMP_AREA_MAX of 10.
    /// </summary>
    public static readonly int HUNTER_MAX = 6;
    public static readonly int EVIL_TEMP_MAX = 30;
    public static readonly int EVIL_TEMP_AREA_MAX = 10;
    public static readonly int ADMIN_UNIT_HIGH_PERCENT = 5;
    public static readonly int PROPERTY_DEFAULT_MAX = 10;

    // [ sound ]
    public static readonly int SWORD_SOUND = 0;
    /// <summary>
    /// Sound codes run consecutively from SWORD_SOUND at 0 to RAID_OPEN_SOUND at 23, giving 24
    /// codes; a new one appended at the end would take 24.
    /// </summary>
    public static readonly int MACE_SOUND = 1;
    public static readonly int ARROW_SOUND = 2;
    public static readonly int MAGIC_SOUND = 3;
    public static readonly int THUNDER_SOUND = 4;
    public static readonly int BARRIER_SOUND = 5;
    public static readonly int EVIL_ATTACK_SOUND = 6;
    public static readonly int EVIL_DIE_SOUND = 7;
    public static readonly int BUILD_SOUND = 8;
    public static readonly int LEVELUP_SOUND = 9;
    public static readonly int UI_CLICK_SOUND = 10;
    public static readonly int UI_PRESS_SOUND = 11;
    public static readonly int UI_PAGE_SOUND = 12;
    public static readonly int HOLYLIGHT_SOUND = 13;
    public static readonly int ELEMENTAL_TOUCH_SOUND = 14;
    public static readonly int MISSION_COMP_SOUND = 15;
    public static readonly int ACHIEVE_COMP_SOUND = 16;
    public static readonly int COIN_SOUND = 17;
    public static readonly int ROOTING_SOUND = 18;
    public static readonly int BOSS_START_SOUND = 19;
    public static readonly int UPGRADE_START_SOUND = 20;
    public static readonly int UPGRADE_SUCCESS_SOUND = 21;
    public static readonly int CREATE_START_SOUND = 22;
    public static readonly int RAID_OPEN_SOUND = 23;

    /// <summary>
    /// MENT_ codes run consecutively from 0 to 11. Where a MENT_ code and a BUFF_ code share a
    /// word, they share the number too: WARCRY is 1, MULTISHOT 4, DODGE 5, THUNDERBOLT 6, ICE ARMOR
    /// 7 and QUADRO 9.
    /// </summary>
    public static readonly int MENT_BUSUKER = 0;

    public static readonly  int MENT_WARCRY = 1;
    public static readonly  int MENT_HOLY = 2;
    public static readonly  int MENT_BARRIER = 3;
    public static readonly  int MENT_MULTISHOT = 4;
    public static readonly  int MENT_DODGE = 5;
    public static readonly  int MENT_THUNDERBOLT = 6;
    public static readonly  int MENT_ICEARMOR = 7;
    public static readonly  int MENT_IMMUNE = 8;
    public static readonly  int MENT_QUARDRO = 9;
    public static readonly  int MENT_DOUBLE = 10;
    public static readonly  int MENT_LUCKY = 11;

    /// <summary>
    /// EFFECT_ codes are numbered separately from MENT_ codes, so EFFECT_BARRIER is 1 while
    /// MENT_BARRIER is 3, and the two sets must not be mixed.
    /// </summary>
    public static readonly int EFFECT_WARCRY = 0;
    public static readonly  int EFFECT_BARRIER = 1;
    public static readonly  int EFFECT_DODGE = 2;
    public static readonly  int EFFECT_ICEARMOR = 3;

    /// <summary>
    /// Hunter jobs as stored in HunterData.job: 0 and 1 fight in melee, 2 and 3 shoot. Skills are
    /// laid out SKILL_JOB_NUM per job, so the attack skill is job * 2 and the defence skill
    /// job * 2 + 1.
    /// </summary>
    public static readonly int SWORD = 0;
    public static readonly int HAMMER = 1;
    public static readonly int BOW = 2;
    public static readonly int STAFF = 3;
    /// <summary>
    /// With two skills per job, BOW at 2 owns skills 4 and 5, and STAFF at 3 owns skills 6 and 7.
    /// The four jobs fill eight skill slots, 0..7.
    /// </summary>
    public static readonly int SKILL_JOB_NUM = 2;

    /// <summary>
    /// Buff indices, the same numbers as the AdminSkillData skill indices; 0..7 are also rows of
    /// the skill table.
    /// </summary>
    public static readonly int BUFF_SKILLSPEED = 0;
    public static readonly int BUFF_WARCRY = 1;
    public static readonly int BUFF_HOLYLIGHT = 2;
    public static readonly int BUFF_SHIELD = 3;
    public static readonly int BUFF_MULTISHOT = 4;
    public static readonly int BUFF_DODGE = 5;
    public static readonly int BUFF_THUNDERBOLT = 6;
    public static readonly int BUFF_ICE_ARMOR = 7;
    /// <summary>
    /// No BUFF_ field has the value 8. QUADRO at 9 and HEAL at 10 are beyond the 0..7 table rows.
    /// </summary>
    public static readonly int BUFF_QUADRO = 9;
    public static readonly int BUFF_HEAL = 10;

    /// <summary>
    /// Label types of DamageCtrl: 1 plain hit, 2 critical hit, 3 dodge, 11 immune. A critical hit
    /// deals CRITICAL_VALUE times the damage.
    /// </summary>
    public static readonly int DAMAGE_NORMAL = 1;
    public static readonly int DAMAGE_CRITICAL = 2;
    public static readonly int DAMAGE_DODGE = 3;
    /// <summary>
    /// IMMUNE at 11 jumps past 4..10, leaving those label numbers unused here.
    /// </summary>
    public static readonly int DAMAGE_IMMUNE = 11;
    /// <summary>
    /// This is a float, so integer damage multiplied by it gives a float: 40 * 1.5f = 60f, while 7
    /// * 1.5f = 10.5f must be rounded or cast back if an int is needed.
    /// </summary>
    public static readonly float CRITICAL_VALUE = 1.5f;

    /// <summary>
    /// Rows of the revive property table: 0 quicken, 1 double attack, 2 curse, 3 stone skin.
    /// </summary>
    public static readonly int REVIVE_DOUBLEATTACK = 1;
    /// <summary>
    /// Of the four revive rows, only rows 1 and 2 have named fields in this class.
    /// </summary>
    public static readonly int REVIVE_CURSE = 2;

    /// <summary>
    /// Rows of StatusData.GearProperty, the gear option sums; each number is the gear property
    /// index. StatusData itself reads 1..8 and 29 as stats: 9 doubles gold, 10 lucky material,
    /// 11..13 race damage, 14 sure critical, 15 double attack, 16 second holy light, 17 and 18
    /// longer defence skills of hammer and staff, 19..25 chance skills, 26 and 27 extra thunderbolt
    /// jumps and damage, 30 regeneration, 34 life steal, 35 immune chance, 36 burn.
    /// </summary>
    public static readonly int STATUS_9 = 9;
    /// <summary>
    /// Each STATUS_ value equals the number in its name. The set skips 10, 28, 29 and 31..34.
    /// </summary>
    public static readonly int STATUS_11 = 11;
    public static readonly int STATUS_12 = 12;
    public static readonly int STATUS_13 = 13;
    public static readonly int STATUS_14 = 14;
    public static readonly int STATUS_15 = 15;
    public static readonly int STATUS_16 = 16;
    public static readonly int STATUS_17 = 17;
    public static readonly int STATUS_18 = 18;
    public static readonly int STATUS_19 = 19;
    public static readonly int STATUS_20 = 20;
    public static readonly int STATUS_21 = 21;
    public static readonly int STATUS_22 = 22;
    public static readonly int STATUS_23 = 23;
    public static readonly int STATUS_24 = 24;
    public static readonly int STATUS_25 = 25;
    public static readonly int STATUS_26 = 26;
    public static readonly int STATUS_27 = 27;
    public static readonly int STATUS_30 = 30;
    public static readonly int STATUS_35 = 35;
    public static readonly int STATUS_36 = 36;
    /// <summary>
    /// GEAR_OPTION_ fields repeat the numbers of STATUS_11..STATUS_13, STATUS_14 and STATUS_35, so
    /// both names point to the same property index and must stay equal.
    /// </summary>
    public static readonly int GEAR_OPTION_11 = 11;
    public static readonly int GEAR_OPTION_12 = 12;
    public static readonly int GEAR_OPTION_13 = 13;
    public static readonly int GEAR_OPTION_14 = 14;
    public static readonly int GEAR_OPTION_35 = 35;

    /// <summary>
    /// Achievement row counting potions drunk, the same row HunterCtrl counts as 5.
    /// </summary>
    public static readonly int COUNT_POTION = 5;

    /// <summary>
    /// Zero, for empty counts and the first index of a path.
    /// </summary>
    public static readonly int DEFAULT_INT = 0;

    /// <summary>
    /// There are 33 PERSONAL_ fields, 0 through 32, and each holds the number in its name.
    /// </summary>
    public static readonly int PERSONAL_0 = 0;
    public static readonly  int PERSONAL_1 = 1;
    public static readonly  int PERSONAL_2 = 2;
    public static readonly  int PERSONAL_3 = 3;
    public static readonly  int PERSONAL_4 = 4;
    public static readonly  int PERSONAL_5 = 5;
    public static readonly  int PERSONAL_6 = 6;
    public static readonly  int PERSONAL_7 = 7;
    public static readonly  int PERSONAL_8 = 8;
    public static readonly  int PERSONAL_9 = 9;
    public static readonly  int PERSONAL_10 = 10;
    public static readonly  int PERSONAL_11 = 11;
    public static readonly  int PERSONAL_12 = 12;
    public static readonly  int PERSONAL_13 = 13;
    public static readonly  int PERSONAL_14 = 14;
    public static readonly  int PERSONAL_15 = 15;
    public static readonly  int PERSONAL_16 = 16;
    public static readonly  int PERSONAL_17 = 17;
    public static readonly  int PERSONAL_18 = 18;
    public static readonly  int PERSONAL_19 = 19;
    public static readonly  int PERSONAL_20 = 20;
    public static readonly  int PERSONAL_21 = 21;
    public static readonly  int PERSONAL_22 = 22;
    public static readonly  int PERSONAL_23 = 23;
    public static readonly  int PERSONAL_24 = 24;
    public static readonly  int PERSONAL_25 = 25;
    public static readonly  int PERSONAL_26 = 26;
    public static readonly  int PERSONAL_27 = 27;
    public static readonly  int PERSONAL_28 = 28;
    public static readonly  int PERSONAL_29 = 29;
    public static readonly  int PERSONAL_30 = 30;
    public static readonly  int PERSONAL_31 = 31;
    public static readonly  int PERSONAL_32 = 32;

    /// <summary>
    /// Item speech codes run 0..6, and the study codes 7..9 follow. Code 10 is not named, and the
    /// state codes resume at 11.
    /// </summary>
    public static readonly int SPEAK_ITEM_WEAPON = 0;
    public static readonly int SPEAK_ITEM_ARMOR = 1;
    public static readonly int SPEAK_ITEM_ACCESSORY = 2;
    public static readonly int SPEAK_ITEM_POTION = 3;
    public static readonly int SPEAK_ITEM_UPGRADE = 4;
    public static readonly int SPEAK_ITEM_IMPROVE = 5;
    public static readonly int SPEAK_ITEM_SELL = 6;

    public static readonly int SPEAK_SKILL_STUDY = 7;
    public static readonly int SPEAK_SKILL_REVIVE_STUDY = 8;
    public static readonly int SPEAK_REVIVE_STUDY = 9;

    public static readonly int SPEAK_HP = 11;
    public static readonly int SPEAK_HUNGRY = 12;
    public static readonly int SPEAK_FEEL = 13;
    public static readonly int SPEAK_TIRE = 14;

    /// <summary>
    /// Each _TEXT code is its base code plus 20: SPEAK_ITEM_WEAPON at 0 gives 20, SPEAK_ITEM_SELL
    /// at 6 gives 26 and SPEAK_REVIVE_STUDY at 9 gives 29.
    /// </summary>
    public static readonly int SPEAK_ITEM_WEAPON_TEXT = 20;
    public static readonly int SPEAK_ITEM_ARMOR_TEXT = 21;
    public static readonly int SPEAK_ITEM_ACCESSORY_TEXT = 22;
    public static readonly int SPEAK_ITEM_POTION_TEXT = 23;
    public static readonly int SPEAK_ITEM_UPGRADE_TEXT = 24;
    public static readonly int SPEAK_ITEM_IMPROVE_TEXT = 25;
    public static readonly int SPEAK_ITEM_SELL_TEXT = 26;

    public static readonly int SPEAK_SKILL_STUDY_TEXT = 27;
    public static readonly int SPEAK_SKILL_REVIVE_STUDY_TEXT = 28;
    public static readonly int SPEAK_REVIVE_STUDY_TEXT = 29;

    /// <summary>
    /// The activity text codes run 30..37, then 39 and 42..44, leaving 38, 40 and 41 unnamed.
    /// </summary>
    public static readonly int SPEAK_HUNTING_TEXT = 30;
    public static readonly int SPEAK_STAY_TEXT = 31;
    public static readonly int SPEAK_TRAINING_TEXT = 32;
    public static readonly int SPEAK_FOOD_TEXT = 33;
    public static readonly int SPEAK_FEEL_TEXT = 34;
    public static readonly int SPEAK_SLEEP_TEXT = 35;
    public static readonly int SPEAK_PRODUCT_TEXT = 36;
    public static readonly int SPEAK_INBUILDING_WAIT_TEXT = 37;
    public static readonly int SPEAK_ADD_REQUEST_TEXT = 39;
    public static readonly int SPEAK_CLINIC_TEXT = 42;
    public static readonly int SPEAK_RESPAWN_TEXT = 43;
    public static readonly int SPEAK_DIE_TEXT = 44;

    /// <summary>
    /// The two exchange codes sit apart from the rest, at 69 and 70.
    /// </summary>
    public static readonly int SPEAK_EXCHANGE_SELL = 69;
    public static readonly int SPEAK_EXCHANGE_NOT_SELL = 70;

    /// <summary>
    /// The negative codes -101 to -108 form a separate range that cannot clash with any
    /// non-negative speech code above.
    /// </summary>
    public static readonly int SPEAK_ENTRY_TEXT = -101;
    public static readonly int SPEAK_ROAD_TEXT = -102;
    public static readonly int SPEAK_BUILDLOSS_TEXT = -103;
    public static readonly int SPEAK_PATN_BUILDLOSS_REQUEST_TEXT = -104;
    public static readonly int SPEAK_PATN_BUILDLOSS_HP_TEXT = -105;
    public static readonly int SPEAK_PATN_BUILDLOSS_HUNGRY_TEXT = -106;
    public static readonly int SPEAK_PATN_BUILDLOSS_FEEL_TEXT = -107;
    public static readonly int SPEAK_PATN_BUILDLOSS_TIRE_TEXT = -108;


    /// <summary>
    /// These are fixed display strings written as literals, rather than taken from the speak codes
    /// above.
    /// </summary>
    public static readonly string TEXT_REQUEST_COMPENSATION_TEXT = "더 열심히 해야지.";
    public static readonly string TEXT_REQUEST_REWARD_TEXT = "보상 완료";
}
