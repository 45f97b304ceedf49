/*
 * Holds the integer state codes, positions and animation ids used by the game's state machines, as
 * static readonly fields read through the class name. Unit states sit in numeric bands: small
 * consecutive ids first, then one band per building phase, each built as a fixed base plus a
 * ConstantData building index, then raid, speech, movement and death bands. The EVIL, NPC, PET,
 * ELE and RAID tables number their states separately, and their values overlap the unit table, so
 * a value only has meaning next to the table its owner uses. Fixed points and two bridge paths
 * give tile positions, and the animation ids sit next to hunter clip name strings.
 */
using UnityEngine;

/// <summary>
/// The class derives from MonoBehaviour but declares only static fields and no instance members, so
/// callers read ConstantUnitData.NAME without the component being attached anywhere. Because the
/// fields are static readonly rather than const, their values are set when the type is initialized,
/// not at compile time. They therefore cannot be case labels in a switch, and consumers have to
/// compare them with == or if chains.
/// </summary>
public class ConstantUnitData : MonoBehaviour {

	/// <summary>
	/// Base of every UNIT_FSM_ value: each unit state is UNIT_FSM_NULL plus an offset, so changing
	/// it shifts the whole unit table at once. The EVIL_, NPC_, PET_, ELE_ and RAID_ tables below
	/// use literals or their own bases and would stay put. Static field initializers run in textual
	/// order, and a field read before its initializer has run sees 0, so this base must stay above
	/// every field that reads it.
	/// </summary>
	public static readonly int UNIT_FSM_NULL = 0x00000000;
	/// <summary>
	/// Offsets 1 through 30 are consecutive, one per state in declaration order; for example
	/// FENCE_IN_1 is 3 and FENCE_OUT_1 is 6. The _1/_2/_3 triplets of FENCE_IN, FENCE_OUT,
	/// HUNTING_INIT and SAVE_AREA each take three adjacent numbers. Inserting a state in the middle
	/// renumbers everything after it, while a new entry added after DEPORT_HUNTER at 30 leaves
	/// existing numbers unchanged.
	/// </summary>
	public static readonly int UNIT_FSM_FIRST_VISIT = UNIT_FSM_NULL+1;
	public static readonly int UNIT_FSM_HOUSE_AUTO = UNIT_FSM_NULL+2;
	public static readonly int UNIT_FSM_FENCE_IN_1 = UNIT_FSM_NULL+3;
	public static readonly int UNIT_FSM_FENCE_IN_2 = UNIT_FSM_NULL+4;
	public static readonly int UNIT_FSM_FENCE_IN_3 = UNIT_FSM_NULL+5;
	public static readonly int UNIT_FSM_FENCE_OUT_1 = UNIT_FSM_NULL+6;
	public static readonly int UNIT_FSM_FENCE_OUT_2 = UNIT_FSM_NULL+7;
	public static readonly int UNIT_FSM_FENCE_OUT_3 = UNIT_FSM_NULL+8;
	public static readonly int UNIT_FSM_HUNTING_INIT_1 = UNIT_FSM_NULL+9;
	public static readonly int UNIT_FSM_HUNTING_INIT_2 = UNIT_FSM_NULL+10;
	public static readonly int UNIT_FSM_HUNTING_INIT_3 = UNIT_FSM_NULL+11;
	public static readonly int UNIT_FSM_SAVE_AREA_1 = UNIT_FSM_NULL+12;
	public static readonly int UNIT_FSM_SAVE_AREA_2 = UNIT_FSM_NULL+13;
	public static readonly int UNIT_FSM_SAVE_AREA_3 = UNIT_FSM_NULL+14;
	public static readonly int UNIT_FSM_SAVE_BOSS = UNIT_FSM_NULL+15;
	public static readonly int UNIT_FSM_BOSS_HUNTING = UNIT_FSM_NULL+16;
	public static readonly int UNIT_FSM_SAVE_VILLAGE = UNIT_FSM_NULL+17;
	public static readonly int UNIT_FSM_REVIVE_VISIT = UNIT_FSM_NULL+18;
	public static readonly int UNIT_FSM_REVIVE_FENCE = UNIT_FSM_NULL+19;
	public static readonly int UNIT_FSM_REVIVE = UNIT_FSM_NULL+20;
	public static readonly int UNIT_FSM_REVIVE_END = UNIT_FSM_NULL+21;
	public static readonly int UNIT_FSM_REVIVE_IN = UNIT_FSM_NULL+22;
	public static readonly int UNIT_FSM_REVIVE_ING = UNIT_FSM_NULL+23;
	public static readonly int UNIT_FSM_REVIVE_OUT = UNIT_FSM_NULL+24;
	public static readonly int UNIT_FSM_SAVE_RESPAWN = UNIT_FSM_NULL+25;
	public static readonly int UNIT_FSM_FIRST_VISIT_WAIT = UNIT_FSM_NULL+26;
	public static readonly int UNIT_FSM_BOSS_INIT_IN = UNIT_FSM_NULL+27;
	public static readonly int UNIT_FSM_BOSS_INIT_OUT = UNIT_FSM_NULL+28;
	public static readonly int UNIT_FSM_DEPORT_MOVE = UNIT_FSM_NULL+29;
	public static readonly int UNIT_FSM_DEPORT_HUNTER = UNIT_FSM_NULL+30;

	/// <summary>
	/// Written as 201-100 and 202-100, these evaluate to 101 and 102, exactly one hundred below
	/// UNIT_FSM_HUNTING at 201 and below 202. The setting steps therefore have their own range,
	/// between the consecutive run that ends at 30 and the 200s.
	/// </summary>
	public static readonly int UNIT_FSM_HUNTING_SETTING = UNIT_FSM_NULL+201-100;
	public static readonly int UNIT_FSM_HUNTING_SETTING_END = UNIT_FSM_NULL+202-100;
	public static readonly int UNIT_FSM_HUNTING = UNIT_FSM_NULL+201;
	/// <summary>
	/// MOVE_FAILED, ESCAPE, CLINIC and CLINIC_END take 205, 209, 210 and 211; the numbers in the
	/// gaps between them name no state in this table.
	/// </summary>
	public static readonly int UNIT_FSM_MOVE_FAILED = UNIT_FSM_NULL+205;
	public static readonly int UNIT_FSM_ESCAPE = UNIT_FSM_NULL+209;
	public static readonly int UNIT_FSM_CLINIC = UNIT_FSM_NULL+210;
	public static readonly int UNIT_FSM_CLINIC_END = UNIT_FSM_NULL+211;

	// 다리 좌표 설정값, 시작점.
	public static readonly int UNIT_FSM_BRIDGE_POSITION_1 = UNIT_FSM_NULL+214;
	/// <summary>
	/// The two bridge states are 214 and 215, one per bridge. They relate to the UNIT_BRIDGE_1 and
	/// UNIT_BRIDGE_2 arrays below only by name; the numbers carry no index into those arrays.
	/// </summary>
	public static readonly int UNIT_FSM_BRIDGE_POSITION_2 = UNIT_FSM_NULL+215;



	/// <summary>
	/// Each building gets 400 plus its ConstantData index, so the building is recovered as state
	/// minus 400. With an index of 5, for example, the state is 405, and 405 - 400 gives 5 back.
	/// The same index is added to the 500, 600, 1200, 1300, 1400, 1500 and 1600 bases below, which
	/// gives each building one state per phase.
	/// </summary>
	public static readonly int UNIT_FSM_BUILD_EMPTY = UNIT_FSM_NULL+400+ConstantData.BUILD_EMPTY_IDX;
	public static readonly int UNIT_FSM_BUILD_ROAD = UNIT_FSM_NULL+400+ConstantData.BUILD_ROAD_IDX;
	public static readonly int UNIT_FSM_BUILD_TOWNHALL = UNIT_FSM_NULL+400+ConstantData.BUILD_TOWNHALL_IDX;
	public static readonly int UNIT_FSM_BUILD_REVIVE = UNIT_FSM_NULL+400+ConstantData.BUILD_REVIVE_IDX;
	public static readonly int UNIT_FSM_BUILD_EXCHANGE = UNIT_FSM_NULL+400+ConstantData.BUILD_EXCHANGE_IDX;
	public static readonly int UNIT_FSM_BUILD_REQUEST = UNIT_FSM_NULL+400+ConstantData.BUILD_REQUEST_IDX;
	public static readonly int UNIT_FSM_BUILD_ICECREAM = UNIT_FSM_NULL+400+ConstantData.BUILD_ICECREAM_IDX;
	public static readonly int UNIT_FSM_BUILD_HOTDOG = UNIT_FSM_NULL+400+ConstantData.BUILD_HOTDOG_IDX;
	public static readonly int UNIT_FSM_BUILD_WEAPONSHOP = UNIT_FSM_NULL+400+ConstantData.BUILD_WEAPONSHOP_IDX;
	public static readonly int UNIT_FSM_BUILD_ARMORSHOP = UNIT_FSM_NULL+400+ConstantData.BUILD_ARMORSHOP_IDX;
	public static readonly int UNIT_FSM_BUILD_INN = UNIT_FSM_NULL+400+ConstantData.BUILD_INN_IDX;
	public static readonly int UNIT_FSM_BUILD_SMITHY = UNIT_FSM_NULL+400+ConstantData.BUILD_SMITHY_IDX;
	public static readonly int UNIT_FSM_BUILD_POTIONSHOP = UNIT_FSM_NULL+400+ConstantData.BUILD_POTIONSHOP_IDX;
	public static readonly int UNIT_FSM_BUILD_CLINIC = UNIT_FSM_NULL+400+ConstantData.BUILD_CLINIC_IDX;
	public static readonly int UNIT_FSM_BUILD_RESTAURANT = UNIT_FSM_NULL+400+ConstantData.BUILD_RESTAURANT_IDX;
	public static readonly int UNIT_FSM_BUILD_ALCHEMY = UNIT_FSM_NULL+400+ConstantData.BUILD_ALCHEMY_IDX;
	public static readonly int UNIT_FSM_BUILD_SMELT = UNIT_FSM_NULL+400+ConstantData.BUILD_SMELT_IDX;
	public static readonly int UNIT_FSM_BUILD_RAID = UNIT_FSM_NULL+400+ConstantData.BUILD_RAID_IDX;
	public static readonly int UNIT_FSM_BUILD_CONVERT = UNIT_FSM_NULL+400+ConstantData.BUILD_CONVERT_IDX;
	public static readonly int UNIT_FSM_BUILD_COMPOSE = UNIT_FSM_NULL+400+ConstantData.BUILD_COMPOSE_IDX;
	public static readonly int UNIT_FSM_BUILD_BAR = UNIT_FSM_NULL+400+ConstantData.BUILD_BAR_IDX;
	public static readonly int UNIT_FSM_BUILD_ACCESSORY = UNIT_FSM_NULL+400+ConstantData.BUILD_ACCESSORY_IDX;
	public static readonly int UNIT_FSM_BUILD_PROCESS = UNIT_FSM_NULL+400+ConstantData.BUILD_PROCESS_IDX;
	public static readonly int UNIT_FSM_BUILD_HOUSE = UNIT_FSM_NULL+400+ConstantData.BUILD_HOUSE_IDX;
	public static readonly int UNIT_FSM_BUILD_ACADEMY = UNIT_FSM_NULL+400+ConstantData.BUILD_ACADEMY_IDX;
	public static readonly int UNIT_FSM_BUILD_BANK = UNIT_FSM_NULL+400+ConstantData.BUILD_BANK_IDX;
	public static readonly int UNIT_FSM_BUILD_LIBRARY = UNIT_FSM_NULL+400+ConstantData.BUILD_LIBRARY_IDX;
	public static readonly int UNIT_FSM_BUILD_TREE = UNIT_FSM_NULL+400+ConstantData.BUILD_WELL_IDX;
	public static readonly int UNIT_FSM_BUILD_STONE = UNIT_FSM_NULL+400+ConstantData.BUILD_STONE_IDX;
	public static readonly int UNIT_FSM_BUILD_TRANNING = UNIT_FSM_NULL+400+ConstantData.BUILD_TRANNING_IDX;

	/// <summary>
	/// These fixed failure states take 493 to 499, at the top of the 400 band. The per-building
	/// states above stay distinct from them only while every building index is between 0 and 92. An
	/// index of 93 would give 400+93 = 493, the same number as BUILD_LOSS_FAILED.
	/// </summary>
	public static readonly int UNIT_FSM_BUILD_LOSS_FAILED = UNIT_FSM_NULL+493;
	public static readonly int UNIT_FSM_BUILD_LOSS_FAILED_END = UNIT_FSM_NULL+494;
	/// <summary>
	/// The failures come as a state and its _END at adjacent numbers (493/494, 496/497, 498/499),
	/// and BUILD_MOVE_REPOSITION stands alone at 495.
	/// </summary>
	public static readonly int UNIT_FSM_BUILD_MOVE_REPOSITION = UNIT_FSM_NULL+495;
	public static readonly int UNIT_FSM_BUILD_MOVE_FAILED = UNIT_FSM_NULL+496;
	public static readonly int UNIT_FSM_BUILD_MOVE_FAILED_END = UNIT_FSM_NULL+497;
	public static readonly int UNIT_FSM_BUILD_SEARCH_FAILED = UNIT_FSM_NULL+498;
	public static readonly int UNIT_FSM_BUILD_SEARCH_FAILED_END = UNIT_FSM_NULL+499;


	// 맵 액션 : 상태 전이도 참조.
	public static readonly int UNIT_FSM_BUILD_EMPTY_END = UNIT_FSM_NULL+500+ConstantData.BUILD_EMPTY_IDX;
	/// <summary>
	/// This completion run starts with EMPTY_END just above and uses 500 plus the building index,
	/// exactly 100 above the same building's 400-band state: BUILD_INN is 400+i and BUILD_INN_END
	/// is 500+i. The failure states stop at 499, so no non-negative index can make an _END state
	/// collide with them.
	/// </summary>
	public static readonly int UNIT_FSM_BUILD_ROAD_END = UNIT_FSM_NULL+500+ConstantData.BUILD_ROAD_IDX;
	public static readonly int UNIT_FSM_BUILD_TOWNHALL_END = UNIT_FSM_NULL+500+ConstantData.BUILD_TOWNHALL_IDX;
	public static readonly int UNIT_FSM_BUILD_REVIVE_END = UNIT_FSM_NULL+500+ConstantData.BUILD_REVIVE_IDX;
	public static readonly int UNIT_FSM_BUILD_EXCHANGE_END = UNIT_FSM_NULL+500+ConstantData.BUILD_EXCHANGE_IDX;
	public static readonly int UNIT_FSM_BUILD_REQUEST_END = UNIT_FSM_NULL+500+ConstantData.BUILD_REQUEST_IDX;
	public static readonly int UNIT_FSM_BUILD_ICECREAM_END = UNIT_FSM_NULL+500+ConstantData.BUILD_ICECREAM_IDX;
	public static readonly int UNIT_FSM_BUILD_HOTDOG_END = UNIT_FSM_NULL+500+ConstantData.BUILD_HOTDOG_IDX;
	public static readonly int UNIT_FSM_BUILD_WEAPONSHOP_END = UNIT_FSM_NULL+500+ConstantData.BUILD_WEAPONSHOP_IDX;
	public static readonly int UNIT_FSM_BUILD_ARMORSHOP_END = UNIT_FSM_NULL+500+ConstantData.BUILD_ARMORSHOP_IDX;
	public static readonly int UNIT_FSM_BUILD_INN_END = UNIT_FSM_NULL+500+ConstantData.BUILD_INN_IDX;
	public static readonly int UNIT_FSM_BUILD_SMITHY_END = UNIT_FSM_NULL+500+ConstantData.BUILD_SMITHY_IDX;
	public static readonly int UNIT_FSM_BUILD_POTIONSHOP_END = UNIT_FSM_NULL+500+ConstantData.BUILD_POTIONSHOP_IDX;
	public static readonly int UNIT_FSM_BUILD_CLINIC_END = UNIT_FSM_NULL+500+ConstantData.BUILD_CLINIC_IDX;
	public static readonly int UNIT_FSM_BUILD_RESTAURANT_END = UNIT_FSM_NULL+500+ConstantData.BUILD_RESTAURANT_IDX;
	public static readonly int UNIT_FSM_BUILD_ALCHEMY_END = UNIT_FSM_NULL+500+ConstantData.BUILD_ALCHEMY_IDX;
	public static readonly int UNIT_FSM_BUILD_SMELT_END = UNIT_FSM_NULL+500+ConstantData.BUILD_SMELT_IDX;
	public static readonly int UNIT_FSM_BUILD_RAID_END = UNIT_FSM_NULL+500+ConstantData.BUILD_RAID_IDX;
	public static readonly int UNIT_FSM_BUILD_CONVERT_END = UNIT_FSM_NULL+500+ConstantData.BUILD_CONVERT_IDX;
	public static readonly int UNIT_FSM_BUILD_COMPOSE_END = UNIT_FSM_NULL+500+ConstantData.BUILD_COMPOSE_IDX;
	public static readonly int UNIT_FSM_BUILD_BAR_END = UNIT_FSM_NULL+500+ConstantData.BUILD_BAR_IDX;
	public static readonly int UNIT_FSM_BUILD_ACCESSORY_END = UNIT_FSM_NULL+500+ConstantData.BUILD_ACCESSORY_IDX;
	public static readonly int UNIT_FSM_BUILD_PROCESS_END = UNIT_FSM_NULL+500+ConstantData.BUILD_PROCESS_IDX;
	public static readonly int UNIT_FSM_BUILD_HOUSE_END = UNIT_FSM_NULL+500+ConstantData.BUILD_HOUSE_IDX;
	public static readonly int UNIT_FSM_BUILD_ACADEMY_END = UNIT_FSM_NULL+500+ConstantData.BUILD_ACADEMY_IDX;
	public static readonly int UNIT_FSM_BUILD_BANK_END = UNIT_FSM_NULL+500+ConstantData.BUILD_BANK_IDX;
	public static readonly int UNIT_FSM_BUILD_LIBRARY_END = UNIT_FSM_NULL+500+ConstantData.BUILD_LIBRARY_IDX;
	public static readonly int UNIT_FSM_BUILD_TREE_END = UNIT_FSM_NULL+500+ConstantData.BUILD_WELL_IDX;
	public static readonly int UNIT_FSM_BUILD_STONE_END = UNIT_FSM_NULL+500+ConstantData.BUILD_STONE_IDX;
	public static readonly int UNIT_FSM_BUILD_TRANNING_END = UNIT_FSM_NULL+500+ConstantData.BUILD_TRANNING_IDX;

	/// <summary>
	/// The leaving band is 600 plus the index, 200 above the start band. The next band jumps to
	/// 1200 rather than 700, so in the unit table the span from 700 to 1199 holds only the raid
	/// states (800 to 845) and the move states at 998 and 999.
	/// </summary>
	public static readonly int UNIT_FSM_BUILD_EMPTY_OUT = UNIT_FSM_NULL+600+ConstantData.BUILD_EMPTY_IDX; // 건물 퇴장.
	public static readonly int UNIT_FSM_BUILD_ROAD_OUT = UNIT_FSM_NULL+600+ConstantData.BUILD_ROAD_IDX;
	public static readonly int UNIT_FSM_BUILD_TOWNHALL_OUT = UNIT_FSM_NULL+600+ConstantData.BUILD_TOWNHALL_IDX;
	public static readonly int UNIT_FSM_BUILD_REVIVE_OUT = UNIT_FSM_NULL+600+ConstantData.BUILD_REVIVE_IDX;
	public static readonly int UNIT_FSM_BUILD_EXCHANGE_OUT = UNIT_FSM_NULL+600+ConstantData.BUILD_EXCHANGE_IDX;
	public static readonly int UNIT_FSM_BUILD_REQUEST_OUT = UNIT_FSM_NULL+600+ConstantData.BUILD_REQUEST_IDX;
	public static readonly int UNIT_FSM_BUILD_ICECREAM_OUT = UNIT_FSM_NULL+600+ConstantData.BUILD_ICECREAM_IDX;
	public static readonly int UNIT_FSM_BUILD_HOTDOG_OUT = UNIT_FSM_NULL+600+ConstantData.BUILD_HOTDOG_IDX;
	public static readonly int UNIT_FSM_BUILD_WEAPONSHOP_OUT = UNIT_FSM_NULL+600+ConstantData.BUILD_WEAPONSHOP_IDX;
	public static readonly int UNIT_FSM_BUILD_ARMORSHOP_OUT = UNIT_FSM_NULL+600+ConstantData.BUILD_ARMORSHOP_IDX;
	public static readonly int UNIT_FSM_BUILD_INN_OUT = UNIT_FSM_NULL+600+ConstantData.BUILD_INN_IDX;
	public static readonly int UNIT_FSM_BUILD_SMITHY_OUT = UNIT_FSM_NULL+600+ConstantData.BUILD_SMITHY_IDX;
	public static readonly int UNIT_FSM_BUILD_POTIONSHOP_OUT = UNIT_FSM_NULL+600+ConstantData.BUILD_POTIONSHOP_IDX;
	public static readonly int UNIT_FSM_BUILD_CLINIC_OUT = UNIT_FSM_NULL+600+ConstantData.BUILD_CLINIC_IDX;
	public static readonly int UNIT_FSM_BUILD_RESTAURANT_OUT = UNIT_FSM_NULL+600+ConstantData.BUILD_RESTAURANT_IDX;
	public static readonly int UNIT_FSM_BUILD_ALCHEMY_OUT = UNIT_FSM_NULL+600+ConstantData.BUILD_ALCHEMY_IDX;
	public static readonly int UNIT_FSM_BUILD_SMELT_OUT = UNIT_FSM_NULL+600+ConstantData.BUILD_SMELT_IDX;
	public static readonly int UNIT_FSM_BUILD_RAID_OUT = UNIT_FSM_NULL+600+ConstantData.BUILD_RAID_IDX;
	public static readonly int UNIT_FSM_BUILD_CONVERT_OUT = UNIT_FSM_NULL+600+ConstantData.BUILD_CONVERT_IDX;
	public static readonly int UNIT_FSM_BUILD_COMPOSE_OUT = UNIT_FSM_NULL+600+ConstantData.BUILD_COMPOSE_IDX;
	public static readonly int UNIT_FSM_BUILD_BAR_OUT = UNIT_FSM_NULL+600+ConstantData.BUILD_BAR_IDX;
	public static readonly int UNIT_FSM_BUILD_ACCESSORY_OUT = UNIT_FSM_NULL+600+ConstantData.BUILD_ACCESSORY_IDX;
	public static readonly int UNIT_FSM_BUILD_PROCESS_OUT = UNIT_FSM_NULL+600+ConstantData.BUILD_PROCESS_IDX;
	public static readonly int UNIT_FSM_BUILD_HOUSE_OUT = UNIT_FSM_NULL+600+ConstantData.BUILD_HOUSE_IDX;
	public static readonly int UNIT_FSM_BUILD_ACADEMY_OUT = UNIT_FSM_NULL+600+ConstantData.BUILD_ACADEMY_IDX;
	public static readonly int UNIT_FSM_BUILD_BANK_OUT = UNIT_FSM_NULL+600+ConstantData.BUILD_BANK_IDX;
	public static readonly int UNIT_FSM_BUILD_LIBRARY_OUT = UNIT_FSM_NULL+600+ConstantData.BUILD_LIBRARY_IDX;
	public static readonly int UNIT_FSM_BUILD_TREE_OUT = UNIT_FSM_NULL+600+ConstantData.BUILD_WELL_IDX;
	public static readonly int UNIT_FSM_BUILD_STONE_OUT = UNIT_FSM_NULL+600+ConstantData.BUILD_STONE_IDX;
	public static readonly int UNIT_FSM_BUILD_TRANNING_OUT = UNIT_FSM_NULL+600+ConstantData.BUILD_TRANNING_IDX;

	/// <summary>
	/// The entering band starts a run of five bases 100 apart: 1200, 1300, 1400, 1500 and 1600. For
	/// any one building, its IN, ING, WAIT, PRODUCT_WAIT and PRODUCT_LOSS states are 1200+i,
	/// 1300+i, 1400+i, 1500+i and 1600+i, each exactly 100 above the previous one.
	/// </summary>
	public static readonly int UNIT_FSM_BUILD_EMPTY_IN = UNIT_FSM_NULL+1200+ConstantData.BUILD_EMPTY_IDX; // 건물 입장.
	public static readonly int UNIT_FSM_BUILD_ROAD_IN = UNIT_FSM_NULL+1200+ConstantData.BUILD_ROAD_IDX;
	public static readonly int UNIT_FSM_BUILD_TOWNHALL_IN = UNIT_FSM_NULL+1200+ConstantData.BUILD_TOWNHALL_IDX;
	public static readonly int UNIT_FSM_BUILD_REVIVE_IN = UNIT_FSM_NULL+1200+ConstantData.BUILD_REVIVE_IDX;
	public static readonly int UNIT_FSM_BUILD_EXCHANGE_IN = UNIT_FSM_NULL+1200+ConstantData.BUILD_EXCHANGE_IDX;
	public static readonly int UNIT_FSM_BUILD_REQUEST_IN = UNIT_FSM_NULL+1200+ConstantData.BUILD_REQUEST_IDX;
	public static readonly int UNIT_FSM_BUILD_ICECREAM_IN = UNIT_FSM_NULL+1200+ConstantData.BUILD_ICECREAM_IDX;
	public static readonly int UNIT_FSM_BUILD_HOTDOG_IN = UNIT_FSM_NULL+1200+ConstantData.BUILD_HOTDOG_IDX;
	public static readonly int UNIT_FSM_BUILD_WEAPONSHOP_IN = UNIT_FSM_NULL+1200+ConstantData.BUILD_WEAPONSHOP_IDX;
	public static readonly int UNIT_FSM_BUILD_ARMORSHOP_IN = UNIT_FSM_NULL+1200+ConstantData.BUILD_ARMORSHOP_IDX;
	public static readonly int UNIT_FSM_BUILD_INN_IN = UNIT_FSM_NULL+1200+ConstantData.BUILD_INN_IDX;
	public static readonly int UNIT_FSM_BUILD_SMITHY_IN = UNIT_FSM_NULL+1200+ConstantData.BUILD_SMITHY_IDX;
	public static readonly int UNIT_FSM_BUILD_POTIONSHOP_IN = UNIT_FSM_NULL+1200+ConstantData.BUILD_POTIONSHOP_IDX;
	public static readonly int UNIT_FSM_BUILD_CLINIC_IN = UNIT_FSM_NULL+1200+ConstantData.BUILD_CLINIC_IDX;
	public static readonly int UNIT_FSM_BUILD_RESTAURANT_IN = UNIT_FSM_NULL+1200+ConstantData.BUILD_RESTAURANT_IDX;
	public static readonly int UNIT_FSM_BUILD_ALCHEMY_IN = UNIT_FSM_NULL+1200+ConstantData.BUILD_ALCHEMY_IDX;
	public static readonly int UNIT_FSM_BUILD_SMELT_IN = UNIT_FSM_NULL+1200+ConstantData.BUILD_SMELT_IDX;
	public static readonly int UNIT_FSM_BUILD_RAID_IN = UNIT_FSM_NULL+1200+ConstantData.BUILD_RAID_IDX;
	public static readonly int UNIT_FSM_BUILD_CONVERT_IN = UNIT_FSM_NULL+1200+ConstantData.BUILD_CONVERT_IDX;
	public static readonly int UNIT_FSM_BUILD_COMPOSE_IN = UNIT_FSM_NULL+1200+ConstantData.BUILD_COMPOSE_IDX;
	public static readonly int UNIT_FSM_BUILD_BAR_IN = UNIT_FSM_NULL+1200+ConstantData.BUILD_BAR_IDX;
	public static readonly int UNIT_FSM_BUILD_ACCESSORY_IN = UNIT_FSM_NULL+1200+ConstantData.BUILD_ACCESSORY_IDX;
	public static readonly int UNIT_FSM_BUILD_PROCESS_IN = UNIT_FSM_NULL+1200+ConstantData.BUILD_PROCESS_IDX;
	public static readonly int UNIT_FSM_BUILD_HOUSE_IN = UNIT_FSM_NULL+1200+ConstantData.BUILD_HOUSE_IDX;
	public static readonly int UNIT_FSM_BUILD_ACADEMY_IN = UNIT_FSM_NULL+1200+ConstantData.BUILD_ACADEMY_IDX;
	public static readonly int UNIT_FSM_BUILD_BANK_IN = UNIT_FSM_NULL+1200+ConstantData.BUILD_BANK_IDX;
	public static readonly int UNIT_FSM_BUILD_LIBRARY_IN = UNIT_FSM_NULL+1200+ConstantData.BUILD_LIBRARY_IDX;
	public static readonly int UNIT_FSM_BUILD_TREE_IN = UNIT_FSM_NULL+1200+ConstantData.BUILD_WELL_IDX;
	public static readonly int UNIT_FSM_BUILD_STONE_IN = UNIT_FSM_NULL+1200+ConstantData.BUILD_STONE_IDX;
	public static readonly int UNIT_FSM_BUILD_TRANNING_IN = UNIT_FSM_NULL+1200+ConstantData.BUILD_TRANNING_IDX;

	/// <summary>
	/// Every per-building band lists the same buildings in the same order, from EMPTY to TRANNING,
	/// each against the same ConstantData index. A building added to ConstantData needs a row in
	/// all eight bands (400, 500, 600, 1200, 1300, 1400, 1500, 1600) to get a full set of states.
	/// </summary>
	public static readonly int UNIT_FSM_BUILD_EMPTY_ING = UNIT_FSM_NULL+1300+ConstantData.BUILD_EMPTY_IDX; // 건물 체류.
	public static readonly int UNIT_FSM_BUILD_ROAD_ING = UNIT_FSM_NULL+1300+ConstantData.BUILD_ROAD_IDX;
	public static readonly int UNIT_FSM_BUILD_TOWNHALL_ING = UNIT_FSM_NULL+1300+ConstantData.BUILD_TOWNHALL_IDX;
	public static readonly int UNIT_FSM_BUILD_REVIVE_ING = UNIT_FSM_NULL+1300+ConstantData.BUILD_REVIVE_IDX;
	public static readonly int UNIT_FSM_BUILD_EXCHANGE_ING = UNIT_FSM_NULL+1300+ConstantData.BUILD_EXCHANGE_IDX;
	public static readonly int UNIT_FSM_BUILD_REQUEST_ING = UNIT_FSM_NULL+1300+ConstantData.BUILD_REQUEST_IDX;
	public static readonly int UNIT_FSM_BUILD_ICECREAM_ING = UNIT_FSM_NULL+1300+ConstantData.BUILD_ICECREAM_IDX;
	public static readonly int UNIT_FSM_BUILD_HOTDOG_ING = UNIT_FSM_NULL+1300+ConstantData.BUILD_HOTDOG_IDX;
	public static readonly int UNIT_FSM_BUILD_WEAPONSHOP_ING = UNIT_FSM_NULL+1300+ConstantData.BUILD_WEAPONSHOP_IDX;
	public static readonly int UNIT_FSM_BUILD_ARMORSHOP_ING = UNIT_FSM_NULL+1300+ConstantData.BUILD_ARMORSHOP_IDX;
	public static readonly int UNIT_FSM_BUILD_INN_ING = UNIT_FSM_NULL+1300+ConstantData.BUILD_INN_IDX;
	public static readonly int UNIT_FSM_BUILD_SMITHY_ING = UNIT_FSM_NULL+1300+ConstantData.BUILD_SMITHY_IDX;
	public static readonly int UNIT_FSM_BUILD_POTIONSHOP_ING = UNIT_FSM_NULL+1300+ConstantData.BUILD_POTIONSHOP_IDX;
	public static readonly int UNIT_FSM_BUILD_CLINIC_ING = UNIT_FSM_NULL+1300+ConstantData.BUILD_CLINIC_IDX;
	public static readonly int UNIT_FSM_BUILD_RESTAURANT_ING = UNIT_FSM_NULL+1300+ConstantData.BUILD_RESTAURANT_IDX;
	public static readonly int UNIT_FSM_BUILD_ALCHEMY_ING = UNIT_FSM_NULL+1300+ConstantData.BUILD_ALCHEMY_IDX;
	public static readonly int UNIT_FSM_BUILD_SMELT_ING = UNIT_FSM_NULL+1300+ConstantData.BUILD_SMELT_IDX;
	public static readonly int UNIT_FSM_BUILD_RAID_ING = UNIT_FSM_NULL+1300+ConstantData.BUILD_RAID_IDX;
	public static readonly int UNIT_FSM_BUILD_CONVERT_ING = UNIT_FSM_NULL+1300+ConstantData.BUILD_CONVERT_IDX;
	public static readonly int UNIT_FSM_BUILD_COMPOSE_ING = UNIT_FSM_NULL+1300+ConstantData.BUILD_COMPOSE_IDX;
	public static readonly int UNIT_FSM_BUILD_BAR_ING = UNIT_FSM_NULL+1300+ConstantData.BUILD_BAR_IDX;
	public static readonly int UNIT_FSM_BUILD_ACCESSORY_ING = UNIT_FSM_NULL+1300+ConstantData.BUILD_ACCESSORY_IDX;
	public static readonly int UNIT_FSM_BUILD_PROCESS_ING = UNIT_FSM_NULL+1300+ConstantData.BUILD_PROCESS_IDX;
	public static readonly int UNIT_FSM_BUILD_HOUSE_ING = UNIT_FSM_NULL+1300+ConstantData.BUILD_HOUSE_IDX;
	public static readonly int UNIT_FSM_BUILD_ACADEMY_ING = UNIT_FSM_NULL+1300+ConstantData.BUILD_ACADEMY_IDX;
	public static readonly int UNIT_FSM_BUILD_BANK_ING = UNIT_FSM_NULL+1300+ConstantData.BUILD_BANK_IDX;
	public static readonly int UNIT_FSM_BUILD_LIBRARY_ING = UNIT_FSM_NULL+1300+ConstantData.BUILD_LIBRARY_IDX;
	public static readonly int UNIT_FSM_BUILD_TREE_ING = UNIT_FSM_NULL+1300+ConstantData.BUILD_WELL_IDX;
	public static readonly int UNIT_FSM_BUILD_STONE_ING = UNIT_FSM_NULL+1300+ConstantData.BUILD_STONE_IDX;
	public static readonly int UNIT_FSM_BUILD_TRANNING_ING = UNIT_FSM_NULL+1300+ConstantData.BUILD_TRANNING_IDX;

	/// <summary>
	/// The waiting band is 1400 plus the index. As in the other per-building bands, the index is
	/// read from ConstantData during type initialization, so these values follow ConstantData and
	/// are not fixed by this class alone.
	/// </summary>
	public static readonly int UNIT_FSM_BUILD_EMPTY_WAIT = UNIT_FSM_NULL+1400+ConstantData.BUILD_EMPTY_IDX;
	public static readonly int UNIT_FSM_BUILD_ROAD_WAIT = UNIT_FSM_NULL+1400+ConstantData.BUILD_ROAD_IDX;
	public static readonly int UNIT_FSM_BUILD_TOWNHALL_WAIT = UNIT_FSM_NULL+1400+ConstantData.BUILD_TOWNHALL_IDX ;
	public static readonly int UNIT_FSM_BUILD_REVIVE_WAIT = UNIT_FSM_NULL+1400+ConstantData.BUILD_REVIVE_IDX;
	public static readonly int UNIT_FSM_BUILD_EXCHANGE_WAIT = UNIT_FSM_NULL+1400+ConstantData.BUILD_EXCHANGE_IDX;
	public static readonly int UNIT_FSM_BUILD_REQUEST_WAIT = UNIT_FSM_NULL+1400+ConstantData.BUILD_REQUEST_IDX;
	public static readonly int UNIT_FSM_BUILD_ICECREAM_WAIT = UNIT_FSM_NULL+1400+ConstantData.BUILD_ICECREAM_IDX;
	public static readonly int UNIT_FSM_BUILD_HOTDOG_WAIT = UNIT_FSM_NULL+1400+ConstantData.BUILD_HOTDOG_IDX;
	public static readonly int UNIT_FSM_BUILD_WEAPONSHOP_WAIT = UNIT_FSM_NULL+1400+ConstantData.BUILD_WEAPONSHOP_IDX;
	public static readonly int UNIT_FSM_BUILD_ARMORSHOP_WAIT = UNIT_FSM_NULL+1400+ConstantData.BUILD_ARMORSHOP_IDX;
	public static readonly int UNIT_FSM_BUILD_INN_WAIT = UNIT_FSM_NULL+1400+ConstantData.BUILD_INN_IDX;
	public static readonly int UNIT_FSM_BUILD_SMITHY_WAIT = UNIT_FSM_NULL+1400+ConstantData.BUILD_SMITHY_IDX;
	public static readonly int UNIT_FSM_BUILD_POTIONSHOP_WAIT = UNIT_FSM_NULL+1400+ConstantData.BUILD_POTIONSHOP_IDX;
	public static readonly int UNIT_FSM_BUILD_CLINIC_WAIT = UNIT_FSM_NULL+1400+ConstantData.BUILD_CLINIC_IDX;
	public static readonly int UNIT_FSM_BUILD_RESTAURANT_WAIT = UNIT_FSM_NULL+1400+ConstantData.BUILD_RESTAURANT_IDX;
	public static readonly int UNIT_FSM_BUILD_ALCHEMY_WAIT = UNIT_FSM_NULL+1400+ConstantData.BUILD_ALCHEMY_IDX;
	public static readonly int UNIT_FSM_BUILD_SMELT_WAIT = UNIT_FSM_NULL+1400+ConstantData.BUILD_SMELT_IDX;
	public static readonly int UNIT_FSM_BUILD_RAID_WAIT = UNIT_FSM_NULL+1400+ConstantData.BUILD_RAID_IDX;
	public static readonly int UNIT_FSM_BUILD_CONVERT_WAIT = UNIT_FSM_NULL+1400+ConstantData.BUILD_CONVERT_IDX;
	public static readonly int UNIT_FSM_BUILD_COMPOSE_WAIT = UNIT_FSM_NULL+1400+ConstantData.BUILD_COMPOSE_IDX;
	public static readonly int UNIT_FSM_BUILD_BAR_WAIT = UNIT_FSM_NULL+1400+ConstantData.BUILD_BAR_IDX;
	public static readonly int UNIT_FSM_BUILD_ACCESSORY_WAIT = UNIT_FSM_NULL+1400+ConstantData.BUILD_ACCESSORY_IDX;
	public static readonly int UNIT_FSM_BUILD_PROCESS_WAIT = UNIT_FSM_NULL+1400+ConstantData.BUILD_PROCESS_IDX;
	public static readonly int UNIT_FSM_BUILD_HOUSE_WAIT = UNIT_FSM_NULL+1400+ConstantData.BUILD_HOUSE_IDX;
	public static readonly int UNIT_FSM_BUILD_ACADEMY_WAIT = UNIT_FSM_NULL+1400+ConstantData.BUILD_ACADEMY_IDX;
	public static readonly int UNIT_FSM_BUILD_BANK_WAIT = UNIT_FSM_NULL+1400+ConstantData.BUILD_BANK_IDX;
	public static readonly int UNIT_FSM_BUILD_LIBRARY_WAIT = UNIT_FSM_NULL+1400+ConstantData.BUILD_LIBRARY_IDX;
	public static readonly int UNIT_FSM_BUILD_TREE_WAIT = UNIT_FSM_NULL+1400+ConstantData.BUILD_WELL_IDX;
	public static readonly int UNIT_FSM_BUILD_STONE_WAIT = UNIT_FSM_NULL+1400+ConstantData.BUILD_STONE_IDX;
	public static readonly int UNIT_FSM_BUILD_TRANNING_WAIT = UNIT_FSM_NULL+1400+ConstantData.BUILD_TRANNING_IDX;

	/// <summary>
	/// The product-waiting band is 1500 plus the index, 100 above the same building's WAIT state
	/// and 100 below its PRODUCT_LOSS state.
	/// </summary>
	public static readonly int UNIT_FSM_BUILD_EMPTY_PRODUCT_WAIT = UNIT_FSM_NULL+1500+ConstantData.BUILD_EMPTY_IDX;
	public static readonly int UNIT_FSM_BUILD_ROAD_PRODUCT_WAIT = UNIT_FSM_NULL+1500+ConstantData.BUILD_ROAD_IDX;
	public static readonly int UNIT_FSM_BUILD_TOWNHALL_PRODUCT_WAIT = UNIT_FSM_NULL+1500+ConstantData.BUILD_TOWNHALL_IDX ;
	public static readonly int UNIT_FSM_BUILD_REVIVE_PRODUCT_WAIT = UNIT_FSM_NULL+1500+ConstantData.BUILD_REVIVE_IDX;
	public static readonly int UNIT_FSM_BUILD_EXCHANGE_PRODUCT_WAIT = UNIT_FSM_NULL+1500+ConstantData.BUILD_EXCHANGE_IDX;
	public static readonly int UNIT_FSM_BUILD_REQUEST_PRODUCT_WAIT = UNIT_FSM_NULL+1500+ConstantData.BUILD_REQUEST_IDX;
	public static readonly int UNIT_FSM_BUILD_ICECREAM_PRODUCT_WAIT = UNIT_FSM_NULL+1500+ConstantData.BUILD_ICECREAM_IDX;
	public static readonly int UNIT_FSM_BUILD_HOTDOG_PRODUCT_WAIT = UNIT_FSM_NULL+1500+ConstantData.BUILD_HOTDOG_IDX;
	public static readonly int UNIT_FSM_BUILD_WEAPONSHOP_PRODUCT_WAIT = UNIT_FSM_NULL+1500+ConstantData.BUILD_WEAPONSHOP_IDX;
	public static readonly int UNIT_FSM_BUILD_ARMORSHOP_PRODUCT_WAIT = UNIT_FSM_NULL+1500+ConstantData.BUILD_ARMORSHOP_IDX;
	public static readonly int UNIT_FSM_BUILD_INN_PRODUCT_WAIT = UNIT_FSM_NULL+1500+ConstantData.BUILD_INN_IDX;
	public static readonly int UNIT_FSM_BUILD_SMITHY_PRODUCT_WAIT = UNIT_FSM_NULL+1500+ConstantData.BUILD_SMITHY_IDX;
	public static readonly int UNIT_FSM_BUILD_POTIONSHOP_PRODUCT_WAIT = UNIT_FSM_NULL+1500+ConstantData.BUILD_POTIONSHOP_IDX;
	public static readonly int UNIT_FSM_BUILD_CLINIC_PRODUCT_WAIT = UNIT_FSM_NULL+1500+ConstantData.BUILD_CLINIC_IDX;
	public static readonly int UNIT_FSM_BUILD_RESTAURANT_PRODUCT_WAIT = UNIT_FSM_NULL+1500+ConstantData.BUILD_RESTAURANT_IDX;
	public static readonly int UNIT_FSM_BUILD_ALCHEMY_PRODUCT_WAIT = UNIT_FSM_NULL+1500+ConstantData.BUILD_ALCHEMY_IDX;
	public static readonly int UNIT_FSM_BUILD_SMELT_PRODUCT_WAIT = UNIT_FSM_NULL+1500+ConstantData.BUILD_SMELT_IDX;
	public static readonly int UNIT_FSM_BUILD_RAID_PRODUCT_WAIT = UNIT_FSM_NULL+1500+ConstantData.BUILD_RAID_IDX;
	public static readonly int UNIT_FSM_BUILD_CONVERT_PRODUCT_WAIT = UNIT_FSM_NULL+1500+ConstantData.BUILD_CONVERT_IDX;
	public static readonly int UNIT_FSM_BUILD_COMPOSE_PRODUCT_WAIT = UNIT_FSM_NULL+1500+ConstantData.BUILD_COMPOSE_IDX;
	public static readonly int UNIT_FSM_BUILD_BAR_PRODUCT_WAIT = UNIT_FSM_NULL+1500+ConstantData.BUILD_BAR_IDX;
	public static readonly int UNIT_FSM_BUILD_ACCESSORY_PRODUCT_WAIT = UNIT_FSM_NULL+1500+ConstantData.BUILD_ACCESSORY_IDX;
	public static readonly int UNIT_FSM_BUILD_PROCESS_PRODUCT_WAIT = UNIT_FSM_NULL+1500+ConstantData.BUILD_PROCESS_IDX;
	public static readonly int UNIT_FSM_BUILD_HOUSE_PRODUCT_WAIT = UNIT_FSM_NULL+1500+ConstantData.BUILD_HOUSE_IDX;
	public static readonly int UNIT_FSM_BUILD_ACADEMY_PRODUCT_WAIT = UNIT_FSM_NULL+1500+ConstantData.BUILD_ACADEMY_IDX;
	public static readonly int UNIT_FSM_BUILD_BANK_PRODUCT_WAIT = UNIT_FSM_NULL+1500+ConstantData.BUILD_BANK_IDX;
	public static readonly int UNIT_FSM_BUILD_LIBRARY_PRODUCT_WAIT = UNIT_FSM_NULL+1500+ConstantData.BUILD_LIBRARY_IDX;
	public static readonly int UNIT_FSM_BUILD_TREE_PRODUCT_WAIT = UNIT_FSM_NULL+1500+ConstantData.BUILD_WELL_IDX;
	public static readonly int UNIT_FSM_BUILD_STONE_PRODUCT_WAIT = UNIT_FSM_NULL+1500+ConstantData.BUILD_STONE_IDX;
	public static readonly int UNIT_FSM_BUILD_TRANNING_PRODUCT_WAIT = UNIT_FSM_NULL+1500+ConstantData.BUILD_TRANNING_IDX;

	/// <summary>
	/// The product-loss band is 1600 plus the index. The named loss states at 1680 to 1684 further
	/// down fall inside this band's range, so the two stay apart only while every building index is
	/// at most 79. An index of 80 would make 1600+80 equal UNIT_FSM_BUILD_PATN_REQUEST_LOSS.
	/// </summary>
	public static readonly int UNIT_FSM_BUILD_EMPTY_PRODUCT_LOSS = UNIT_FSM_NULL+1600+ConstantData.BUILD_EMPTY_IDX;
	public static readonly int UNIT_FSM_BUILD_ROAD_PRODUCT_LOSS = UNIT_FSM_NULL+1600+ConstantData.BUILD_ROAD_IDX;
	public static readonly int UNIT_FSM_BUILD_TOWNHALL_PRODUCT_LOSS = UNIT_FSM_NULL+1600+ConstantData.BUILD_TOWNHALL_IDX ;
	public static readonly int UNIT_FSM_BUILD_REVIVE_PRODUCT_LOSS = UNIT_FSM_NULL+1600+ConstantData.BUILD_REVIVE_IDX;
	public static readonly int UNIT_FSM_BUILD_EXCHANGE_PRODUCT_LOSS = UNIT_FSM_NULL+1600+ConstantData.BUILD_EXCHANGE_IDX;
	public static readonly int UNIT_FSM_BUILD_REQUEST_PRODUCT_LOSS = UNIT_FSM_NULL+1600+ConstantData.BUILD_REQUEST_IDX;
	public static readonly int UNIT_FSM_BUILD_ICECREAM_PRODUCT_LOSS = UNIT_FSM_NULL+1600+ConstantData.BUILD_ICECREAM_IDX;
	public static readonly int UNIT_FSM_BUILD_HOTDOG_PRODUCT_LOSS = UNIT_FSM_NULL+1600+ConstantData.BUILD_HOTDOG_IDX;
	public static readonly int UNIT_FSM_BUILD_WEAPONSHOP_PRODUCT_LOSS = UNIT_FSM_NULL+1600+ConstantData.BUILD_WEAPONSHOP_IDX;
	public static readonly int UNIT_FSM_BUILD_ARMORSHOP_PRODUCT_LOSS = UNIT_FSM_NULL+1600+ConstantData.BUILD_ARMORSHOP_IDX;
	public static readonly int UNIT_FSM_BUILD_INN_PRODUCT_LOSS = UNIT_FSM_NULL+1600+ConstantData.BUILD_INN_IDX;
	public static readonly int UNIT_FSM_BUILD_SMITHY_PRODUCT_LOSS = UNIT_FSM_NULL+1600+ConstantData.BUILD_SMITHY_IDX;
	public static readonly int UNIT_FSM_BUILD_POTIONSHOP_PRODUCT_LOSS = UNIT_FSM_NULL+1600+ConstantData.BUILD_POTIONSHOP_IDX;
	public static readonly int UNIT_FSM_BUILD_CLINIC_PRODUCT_LOSS = UNIT_FSM_NULL+1600+ConstantData.BUILD_CLINIC_IDX;
	public static readonly int UNIT_FSM_BUILD_RESTAURANT_PRODUCT_LOSS = UNIT_FSM_NULL+1600+ConstantData.BUILD_RESTAURANT_IDX;
	public static readonly int UNIT_FSM_BUILD_ALCHEMY_PRODUCT_LOSS = UNIT_FSM_NULL+1600+ConstantData.BUILD_ALCHEMY_IDX;
	public static readonly int UNIT_FSM_BUILD_SMELT_PRODUCT_LOSS = UNIT_FSM_NULL+1600+ConstantData.BUILD_SMELT_IDX;
	public static readonly int UNIT_FSM_BUILD_RAID_PRODUCT_LOSS = UNIT_FSM_NULL+1600+ConstantData.BUILD_RAID_IDX;
	public static readonly int UNIT_FSM_BUILD_CONVERT_PRODUCT_LOSS = UNIT_FSM_NULL+1600+ConstantData.BUILD_CONVERT_IDX;
	public static readonly int UNIT_FSM_BUILD_COMPOSE_PRODUCT_LOSS = UNIT_FSM_NULL+1600+ConstantData.BUILD_COMPOSE_IDX;
	public static readonly int UNIT_FSM_BUILD_BAR_PRODUCT_LOSS = UNIT_FSM_NULL+1600+ConstantData.BUILD_BAR_IDX;
	public static readonly int UNIT_FSM_BUILD_ACCESSORY_PRODUCT_LOSS = UNIT_FSM_NULL+1600+ConstantData.BUILD_ACCESSORY_IDX;
	public static readonly int UNIT_FSM_BUILD_PROCESS_PRODUCT_LOSS = UNIT_FSM_NULL+1600+ConstantData.BUILD_PROCESS_IDX;
	public static readonly int UNIT_FSM_BUILD_HOUSE_PRODUCT_LOSS = UNIT_FSM_NULL+1600+ConstantData.BUILD_HOUSE_IDX;
	public static readonly int UNIT_FSM_BUILD_ACADEMY_PRODUCT_LOSS = UNIT_FSM_NULL+1600+ConstantData.BUILD_ACADEMY_IDX;
	public static readonly int UNIT_FSM_BUILD_BANK_PRODUCT_LOSS = UNIT_FSM_NULL+1600+ConstantData.BUILD_BANK_IDX;
	public static readonly int UNIT_FSM_BUILD_LIBRARY_PRODUCT_LOSS = UNIT_FSM_NULL+1600+ConstantData.BUILD_LIBRARY_IDX;
	public static readonly int UNIT_FSM_BUILD_TREE_PRODUCT_LOSS = UNIT_FSM_NULL+1600+ConstantData.BUILD_WELL_IDX;
	public static readonly int UNIT_FSM_BUILD_STONE_PRODUCT_LOSS = UNIT_FSM_NULL+1600+ConstantData.BUILD_STONE_IDX;
	public static readonly int UNIT_FSM_BUILD_TRANNING_PRODUCT_LOSS = UNIT_FSM_NULL+1600+ConstantData.BUILD_TRANNING_IDX;




	/// <summary>
	/// Five fixed loss states in the order REQUEST, HP, HUNGRY, FEEL, TIRE at 1680 to 1684. HP to
	/// TIRE take the same order in the SPEAK states at 5012 to 5015.
	/// </summary>
	public static readonly int UNIT_FSM_BUILD_PATN_REQUEST_LOSS = UNIT_FSM_NULL+1680;
	public static readonly int UNIT_FSM_BUILD_PATN_HP_LOSS = UNIT_FSM_NULL+1681;
	public static readonly int UNIT_FSM_BUILD_PATN_HUNGRY_LOSS = UNIT_FSM_NULL+1682;
	public static readonly int UNIT_FSM_BUILD_PATN_FEEL_LOSS = UNIT_FSM_NULL+1683;
	public static readonly int UNIT_FSM_BUILD_PATN_TIRE_LOSS = UNIT_FSM_NULL+1684;

	/// <summary>
	/// Raid states are 801 plus an offset, with RAID_JOIN one below at 800. The offsets are not
	/// consecutive: CAVE 801, CAVE_END 802, FIRST_VISIT 803, FIRST_VISIT_END 805, START 806,
	/// HUNTING_POSITION 807, REORDER 812, REORDER_END 839, CHEST_SHOW 844 and END 845. The set
	/// spans 800 to 845 and stays below MOVE_STOP at 998.
	/// </summary>
	public static readonly int UNIT_FSM_RAID_JOIN = UNIT_FSM_NULL+801-1;
	public static readonly int UNIT_FSM_RAID_CAVE = UNIT_FSM_NULL+801;
	public static readonly int UNIT_FSM_RAID_CAVE_END = UNIT_FSM_NULL+802;
	public static readonly int UNIT_FSM_RAID_FIRST_VISIT = UNIT_FSM_NULL+801+2;
	public static readonly int UNIT_FSM_RAID_FIRST_VISIT_END = UNIT_FSM_NULL+801+4;
	public static readonly int UNIT_FSM_RAID_START = UNIT_FSM_NULL+801+5;
	public static readonly int UNIT_FSM_RAID_HUNTING_POSITION = UNIT_FSM_NULL+801+6;
	/// <summary>
	/// REORDER and REORDER_END are 27 apart, at 812 and 839; the numbers between them name no state
	/// in this table.
	/// </summary>
	public static readonly int UNIT_FSM_RAID_REORDER = UNIT_FSM_NULL+801+11;
	public static readonly int UNIT_FSM_RAID_REORDER_END = UNIT_FSM_NULL+801+38;
	public static readonly int UNIT_FSM_RAID_CHEST_SHOW = UNIT_FSM_NULL+801+43;
	public static readonly int UNIT_FSM_RAID_END = UNIT_FSM_NULL+801+44;

	/// <summary>
	/// EXCHANGE_SELL at 2004 and AUTO_POTION_BUY at 2005 sit above the 1600 band and its 1680s, and
	/// NOT_MONEY stands alone at 4000.
	/// </summary>
	public static readonly int UNIT_FSM_EXCHANGE_SELL = UNIT_FSM_NULL+2004;
	public static readonly int UNIT_FSM_AUTO_POTION_BUY = UNIT_FSM_NULL+2005;
	public static readonly int UNIT_FSM_NOT_MONEY = UNIT_FSM_NULL+4000;

	/// <summary>
	/// PATTERN_EXIT at 5000 opens the speech block. The start states run from 5001 to 5010 and from
	/// 5012 to 5015, and 5011 is unused in this table.
	/// </summary>
	public static readonly int UNIT_FSM_PATTERN_EXIT = UNIT_FSM_NULL+5000;
	public static readonly int UNIT_FSM_SPEAK_WEAPON = UNIT_FSM_NULL+5001;
	public static readonly int UNIT_FSM_SPEAK_ARMOR = UNIT_FSM_NULL+5002;
	public static readonly int UNIT_FSM_SPEAK_ACCESSORY = UNIT_FSM_NULL+5003;
	public static readonly int UNIT_FSM_SPEAK_POTION = UNIT_FSM_NULL+5004;
	public static readonly int UNIT_FSM_SPEAK_UPGRADE = UNIT_FSM_NULL+5005;
	public static readonly int UNIT_FSM_SPEAK_IMPROVE = UNIT_FSM_NULL+5006;
	public static readonly int UNIT_FSM_SPEAK_SELL = UNIT_FSM_NULL+5007;
	public static readonly int UNIT_FSM_SPEAK_STUDY = UNIT_FSM_NULL+5008;
	public static readonly int UNIT_FSM_SPEAK_SKILL_REVIVE_STUDY = UNIT_FSM_NULL+5009;
	public static readonly int UNIT_FSM_SPEAK_REVIVE_STUDY = UNIT_FSM_NULL+5010;
	public static readonly int UNIT_FSM_SPEAK_HP = UNIT_FSM_NULL+5012;
	public static readonly int UNIT_FSM_SPEAK_HUNGRY = UNIT_FSM_NULL+5013;
	public static readonly int UNIT_FSM_SPEAK_FEEL = UNIT_FSM_NULL+5014;
	public static readonly int UNIT_FSM_SPEAK_TIRE = UNIT_FSM_NULL+5015;

	/// <summary>
	/// Each _END is its start state plus 100: SPEAK_POTION is 5004 and SPEAK_POTION_END is 5104,
	/// SPEAK_HP is 5012 and SPEAK_HP_END is 5112. 5111 is left free in the same way as 5011.
	/// </summary>
	public static readonly int UNIT_FSM_SPEAK_WEAPON_END = UNIT_FSM_NULL+5101;
	public static readonly int UNIT_FSM_SPEAK_ARMOR_END = UNIT_FSM_NULL+5102;
	public static readonly int UNIT_FSM_SPEAK_ACCESSORY_END = UNIT_FSM_NULL+5103;
	public static readonly int UNIT_FSM_SPEAK_POTION_END = UNIT_FSM_NULL+5104;
	public static readonly int UNIT_FSM_SPEAK_UPGRADE_END = UNIT_FSM_NULL+5105;
	public static readonly int UNIT_FSM_SPEAK_IMPROVE_END = UNIT_FSM_NULL+5106;
	public static readonly int UNIT_FSM_SPEAK_SELL_END = UNIT_FSM_NULL+5107;
	public static readonly int UNIT_FSM_SPEAK_STUDY_END = UNIT_FSM_NULL+5108;
	public static readonly int UNIT_FSM_SPEAK_SKILL_REVIVE_STUDY_END = UNIT_FSM_NULL+5109;
	public static readonly int UNIT_FSM_SPEAK_REVIVE_STUDY_END = UNIT_FSM_NULL+5110;
	public static readonly int UNIT_FSM_SPEAK_HP_END = UNIT_FSM_NULL+5112;
	public static readonly int UNIT_FSM_SPEAK_HUNGRY_END = UNIT_FSM_NULL+5113;
	public static readonly int UNIT_FSM_SPEAK_FEEL_END = UNIT_FSM_NULL+5114;
	public static readonly int UNIT_FSM_SPEAK_TIRE_END = UNIT_FSM_NULL+5115;

	/// <summary>
	/// MOVE_STOP and MOUSE_MOVE take 998 and 999, the last two numbers below 1000. They lie between
	/// the raid states, which end at 845, and the entering band, which starts at 1200.
	/// </summary>
	public static readonly int UNIT_FSM_MOVE_STOP = UNIT_FSM_NULL+998;
	public static readonly int UNIT_FSM_MOUSE_MOVE = UNIT_FSM_NULL+999;
	/// <summary>
	/// Death states start at 10000, above every other unit state. DEAD_ANGEL is 10001, the raid
	/// death trio takes 10003, 10004 and 10005, and 10002 is left unnamed.
	/// </summary>
	public static readonly int UNIT_FSM_DEAD = UNIT_FSM_NULL+10000;
	public static readonly int UNIT_FSM_DEAD_ANGEL = UNIT_FSM_NULL+10001;
	public static readonly int UNIT_FSM_RAID_DEAD = UNIT_FSM_NULL+10003;
	public static readonly int UNIT_FSM_RAID_DEAD_END = UNIT_FSM_NULL+10004;
	public static readonly int UNIT_FSM_RAID_DEAD_ING = UNIT_FSM_NULL+10005;



	/// <summary>
	/// The EVIL states count from their own base EVIL_FSM_STOP = 0, so they overlap the unit table:
	/// EVIL_FSM_HUNTING is 2, the same number as UNIT_FSM_HOUSE_AUTO. An int state therefore has to
	/// be read against the table of the object that holds it.
	/// </summary>
	public static readonly int EVIL_FSM_STOP = 0;
	public static readonly int EVIL_FSM_RESPWAN = 1;
	public static readonly int EVIL_FSM_HUNTING = 2;
	public static readonly int EVIL_FSM_ATTACK = 3;
	public static readonly int EVIL_FSM_HUNTING_WAIT = 4;
	/// <summary>
	/// EVIL_FSM_DEAD and EVIL_FSM_RAID_DEAD are EVIL_FSM_STOP plus 1000 and 1001. ELE_FSM_DEAD
	/// below uses the same +1000 offset, so EVIL_FSM_DEAD and ELE_FSM_DEAD are both 1000.
	/// </summary>
	public static readonly int EVIL_FSM_DEAD = EVIL_FSM_STOP+1000;

	public static readonly int EVIL_FSM_RAID_DEAD = EVIL_FSM_STOP+1001;
	/// <summary>
	/// This entry is the literal 801 rather than EVIL_FSM_STOP plus an offset, so it would not move
	/// if EVIL_FSM_STOP changed. 801 is also the value of UNIT_FSM_RAID_CAVE. The rest of this run
	/// is 802, 803 and 804, then 810 to 813, which leaves 805 to 809 unnamed.
	/// </summary>
	public static readonly int EVIL_FSM_RAID_FIRST_VISIT = 801; // 유닛과 공유.
	public static readonly int EVIL_FSM_RAID_FIRST_VISIT_END = EVIL_FSM_STOP+802;
	public static readonly int EVIL_FSM_RAID_HUNTING_POSITION = EVIL_FSM_STOP+803;
	public static readonly int EVIL_FSM_RAID_HUNTING_POSITION_END = EVIL_FSM_STOP+804;
	public static readonly int EVIL_FSM_RAID_HUNTING_START = EVIL_FSM_STOP+810;
	public static readonly int EVIL_FSM_RAID_HUNTING_REFRESH = EVIL_FSM_STOP+811;
	public static readonly int EVIL_FSM_RAID_MOVE_STOP = EVIL_FSM_STOP+812;
	public static readonly int EVIL_FSM_RAID_END = EVIL_FSM_STOP+813;


	/// <summary>
	/// The NPC, PET and ELE tables each start their stop state at 0. NPC_FSM_HOUSE_AUTO is 1, but
	/// PET_FSM_HOUSE_AUTO is 2 because PET puts RESPWAN at 1 first, so equal names do not mean
	/// equal numbers across these tables.
	/// </summary>
	public static readonly int NPC_FSM_STOP = 0;
	public static readonly int NPC_FSM_HOUSE_AUTO = 1;

	public static readonly int PET_FSM_STOP = 0;
	public static readonly int PET_FSM_RESPWAN = 1;
	public static readonly int PET_FSM_HOUSE_AUTO = 2;

	public static readonly int ELE_FSM_STOP = 0;
	public static readonly int ELE_FSM_RESPWAN = 1;
	public static readonly int ELE_FSM_AUTO = 2;
	public static readonly int ELE_FSM_DEAD = ELE_FSM_STOP+1000;

	/// <summary>
	/// Two RAID_FSM_ tables both start at 0: ACTION, SUCCESS and FAILED take 0 to 2, and NOTHING to
	/// ENDING take 0 to 4. RAID_FSM_ACTION and RAID_FSM_NOTHING are both 0, so one variable holding
	/// values from both tables could not tell them apart.
	/// </summary>
	public static readonly int RAID_FSM_ACTION = 0;
	public static readonly int RAID_FSM_SUCCESS = 1;
	public static readonly int RAID_FSM_FAILED = 2;

	public static readonly int RAID_FSM_NOTHING = 0;
	public static readonly int RAID_FSM_HUNTER_WAIT = 1;
	public static readonly int RAID_FSM_START_WAIT = 2;
	public static readonly int RAID_FSM_FIGHT = 3;
	public static readonly int RAID_FSM_ENDING = 4;


	// 좌표 정의.
	public static readonly Vector2 UNIT_RESPAWN = new  Vector2(7, 36);
	/// <summary>
	/// These points, starting with UNIT_RESPAWN just above, are integer-valued positions stored as
	/// float Vector2 (x, y). As static readonly struct fields they cannot be reassigned, and a
	/// component such as UNIT_RESPAWN.x cannot be written outside the static constructor either.
	/// </summary>
	public static readonly Vector2 UNIT_RESPAWN_FENCE = new  Vector2(16, 36);
	public static readonly Vector2 UNIT_RESPAWN_POINT = new  Vector2(9, 39);
	/// <summary>
	/// UNIT_FENCE_1 (26, 27) is one step past the last tile of UNIT_BRIDGE_1, and UNIT_FENCE_2 (32,
	/// 38) is one step past the last tile of UNIT_BRIDGE_2. Each fence point is where a walk along
	/// its bridge array would continue.
	/// </summary>
	public static readonly Vector2 UNIT_FENCE_1 = new  Vector2(26, 27);
	public static readonly Vector2 UNIT_FENCE_2 = new  Vector2(32, 38);

	/// <summary>
	/// UNIT_FENCE_INIT_1 (26, 21) is one step before UNIT_BRIDGE_1[0] (26, 22), and
	/// UNIT_FENCE_INIT_2 (38, 38) is one step before UNIT_BRIDGE_2[0] (37, 38).
	/// </summary>
	public static readonly Vector2 UNIT_FENCE_INIT_1 = new  Vector2(26, 21); // in init.
	public static readonly Vector2 UNIT_FENCE_INIT_2 = new  Vector2(38, 38); // out init.
	/// <summary>
	/// UNIT_BOSS_INIT_1 shares x = 38 with UNIT_FENCE_INIT_2 and lies 13 further along y, at 51
	/// against 38.
	/// </summary>
	public static readonly Vector2 UNIT_BOSS_INIT_1 = new  Vector2(38, 51); // boss init. 다리 피했다가 샘.
	// 다리 좌표 설정값
	public static readonly Vector2[] UNIT_BRIDGE_1 = new  Vector2[5] {
		new  Vector2(26, 22), // in init 시작점.
		new  Vector2(26, 23),
		new  Vector2(26, 24),
		new  Vector2(26, 25),
		new  Vector2(26, 26)
	};
	/// <summary>
	/// UNIT_BRIDGE_1 runs along x = 26 with y rising from 22 to 26, and this array runs along y =
	/// 38 with x falling from 37 to 33. With the init and fence points, each path is a straight
	/// line of seven tiles: (26,21), five bridge tiles, then (26,27); and (38,38), five bridge
	/// tiles, then (32,38). readonly protects only the array reference, so any code can overwrite
	/// an element such as UNIT_BRIDGE_2[0], which changes it for every reader.
	/// </summary>
	public static readonly Vector2[] UNIT_BRIDGE_2 = new  Vector2[5] {
		new  Vector2(37, 38), // out init 시작점.
		new  Vector2(36, 38),
		new  Vector2(35, 38),
		new  Vector2(34, 38),
		new  Vector2(33, 38)
	};


	/// <summary>
	/// Hunter ids pair a base id with its _BACK variant at the next number: WALK 1/2, ATTACK 3/4,
	/// NORMAL 5/6, RESCUE 7/8 and DAMAGE 11/12. In these pairs the base id is odd and the back id
	/// is base plus 1. DYING 9 and DYING_HELP 10 continue the numbering but are two separate ids,
	/// not a base/back pair.
	/// </summary>
	public static readonly int ANI_WALK = 1;
	public static readonly int ANI_WALK_BACK = 2;
	public static readonly int ANI_ATTACK = 3;
	public static readonly int ANI_ATTACK_BACK = 4;
	public static readonly int ANI_NORMAL = 5;
	public static readonly int ANI_NORMAL_BACK = 6;
	public static readonly int ANI_RESCUE = 7;
	public static readonly int ANI_RESCUE_BACK = 8;
	public static readonly int ANI_DYING = 9;
	public static readonly int ANI_DYING_HELP = 10;
	public static readonly int ANI_DAMAGE = 11;
	public static readonly int ANI_DAMAGE_BACK = 12;

	/// <summary>
	/// The EVIL animation ids restart at 1 and overlap the hunter ids with different meanings: 5 is
	/// ANI_EVIL_DEAD here but ANI_NORMAL in the hunter set. WALK 1/2 and ATTACK 3/4 keep the
	/// base-plus-one pattern, while NORMAL moves to 6/7 after DEAD.
	/// </summary>
	public static readonly int ANI_EVIL_WALK = 1;
	public static readonly int ANI_EVIL_WALK_BACK = 2;
	public static readonly int ANI_EVIL_ATTACK = 3;
	public static readonly int ANI_EVIL_ATTACK_BACK = 4;
	public static readonly int ANI_EVIL_DEAD = 5;
	public static readonly int ANI_EVIL_NORMAL = 6;
	public static readonly int ANI_EVIL_NORMAL_BACK = 7;

	/// <summary>
	/// Clip name strings exist for eight of the twelve hunter ids: WALK, WALK_BACK, NORMAL,
	/// NORMAL_BACK, DYING, DYING_HELP, DAMAGE and DAMAGE_BACK. The clip words differ from the
	/// constant names; ANI_NORMAL_NAME, for example, is "hunter_stay". Nothing in this class maps
	/// an id to its string, so any lookup has to pair them by name.
	/// </summary>
	public static readonly string ANI_WALK_NAME = "hunter_walk";
	public static readonly string ANI_WALK_BACK_NAME = "hunter_walk_back";
	public static readonly string ANI_NORMAL_NAME = "hunter_stay";
	public static readonly string ANI_NORMAL_BACK_NAME = "hunter_stay_back";
	/// <summary>
	/// ANI_DYING_NAME holds "hunter_die" and ANI_DYING_HELP_NAME holds "hunter_dying", so the word
	/// "dying" in a constant name does not match the word in its clip.
	/// </summary>
	public static readonly string ANI_DYING_NAME = "hunter_die";
	public static readonly string ANI_DYING_HELP_NAME = "hunter_dying";
	public static readonly string ANI_DAMAGE_NAME = "hunter_damage";
	public static readonly string ANI_DAMAGE_BACK_NAME = "hunter_damage_back";
}
