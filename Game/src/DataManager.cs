/*
 * Builds the game's lookup tables at startup. A scene singleton takes table assets assigned in the
 * inspector, copies every row into a record whose fields are Anti-Cheat Toolkit obscured types,
 * and keeps the records in public arrays that other code reads through getInstance. Awake first
 * sizes each target array from its table's row count, then walks the tables one after another. It
 * copies single columns directly and array columns element by element into freshly made obscured
 * arrays, and stores each record at the position given by its own Idx column rather than its row
 * order. The seven gear tables share one record type and one jagged array keyed by slot and then
 * Idx, and the material table also fills a two-level parent-and-rating map for conversions. The
 * arrays hold table data only once Awake has reached them, an exception in any table stops every
 * table after it, and GoogleDataBool is a separate helper for Y/N text.
 */
using UnityEngine;
using System.Collections.Generic;
using Spine.Unity;

/// <summary>
/// Gear row shared by all seven gear slots. Every field is an Anti-Cheat Toolkit obscured type,
/// which keeps its value encrypted in memory and converts implicitly from and to the plain int,
/// float or string it wraps, so the assignments in DataManager.Awake and reads by callers need no
/// explicit conversion. Awake gives every array field a new array, including every inner array of
/// the jagged ones, so none is null in a stored record, though any array sized from a column has
/// zero length when that column is empty.
/// </summary>
[System.Serializable]
public class AdminGearData {
	/// <summary>
	/// Equal to the row's Idx column and to this record's position in its slot's array, so
	/// mAdminGearData[type][index] leads back to this same record.
	/// </summary>
	public CodeStage.AntiCheat.ObscuredTypes.ObscuredInt						index;
	/// <summary>
	/// Written by Awake as a fixed number per source table, 0 for weapon through 6 for boots,
	/// rather than read from a column; it picks the outer slot of mAdminGearData.
	/// </summary>
	public CodeStage.AntiCheat.ObscuredTypes.ObscuredInt						type;
	public CodeStage.AntiCheat.ObscuredTypes.ObscuredString						title;
	public CodeStage.AntiCheat.ObscuredTypes.ObscuredString						desc;
	public CodeStage.AntiCheat.ObscuredTypes.ObscuredInt						job;
	public CodeStage.AntiCheat.ObscuredTypes.ObscuredInt						group;
	public CodeStage.AntiCheat.ObscuredTypes.ObscuredInt[]						allValue;	// 전체 옵션 value
	/// <summary>
	/// Float, unlike the int secondValue, and copied as a single value while the related
	/// firstPercent is an array with a length of its own.
	/// </summary>
	public CodeStage.AntiCheat.ObscuredTypes.ObscuredFloat						firstValue;	// 일반 value
	public CodeStage.AntiCheat.ObscuredTypes.ObscuredInt[]						firstPercent;// 일반 (특정히어로 증가 percent) value
	/// <summary>
	/// secondValue and secondPercent are single ints per row, copied straight from the Secondvalue
	/// and Secondpercent columns.
	/// </summary>
	public CodeStage.AntiCheat.ObscuredTypes.ObscuredInt						secondValue;// 전설 value
	public CodeStage.AntiCheat.ObscuredTypes.ObscuredInt						secondPercent;// 전설 percent
	public CodeStage.AntiCheat.ObscuredTypes.ObscuredInt[]						ratingValue;// 랭크에 따른 value
	/// <summary>
	/// Exactly three entries after Awake, whatever the table holds, filled from Plustype1,
	/// Plustype2 and Plustype3 in that order; plusType[n] belongs with the value list plusValue[n].
	/// </summary>
	public CodeStage.AntiCheat.ObscuredTypes.ObscuredInt[]						plusType;// 플러스 타입
	/// <summary>
	/// Outer length three to match plusType, but each inner array takes the length of its own
	/// Plusvalue column, so plusValue[0] may hold five entries while plusValue[2] holds none. A
	/// reader should loop over each inner Length rather than assume one shared count.
	/// </summary>
	public CodeStage.AntiCheat.ObscuredTypes.ObscuredInt[][]					plusValue;// 플러스 value
	/// <summary>
	/// Mirrors the plus side: three types from Minustype1 to Minustype3, and minusValue[n] below is
	/// the value list for minusType[n], with each inner array sized from its own Minusvalue column.
	/// </summary>
	public CodeStage.AntiCheat.ObscuredTypes.ObscuredInt[]						minusType;// 마이너스 타입
	public CodeStage.AntiCheat.ObscuredTypes.ObscuredInt[][]					minusValue;// 마이너스 value
	/// <summary>
	/// Five slots, metIndex[0] from Metidx1 up to metIndex[4] from Metidx5. Entry k of metIndex[n]
	/// pairs with entry k of metValue[n], yet the two inner arrays are sized from separate columns,
	/// so code pairing them needs the smaller of the two lengths as its bound.
	/// </summary>
	public CodeStage.AntiCheat.ObscuredTypes.ObscuredInt[][]					metIndex;// 감정 결과 재료
	public CodeStage.AntiCheat.ObscuredTypes.ObscuredInt[][]					metValue;// 감정 결과 재료 개수
	/// <summary>
	/// Sized from the row's Buymoney column, which may hold any number of entries, including none.
	/// </summary>
	public CodeStage.AntiCheat.ObscuredTypes.ObscuredInt[]						buyMoney;// 장비 판매 가격
}
/// <summary>
/// Material row. convert and compose are stored as booleans derived from numeric columns, and each
/// material with convert set is also entered into DataManager.mConvertData under its parentIndex
/// and rating.
/// </summary>
[System.Serializable]
public class AdminItemData {
	public CodeStage.AntiCheat.ObscuredTypes.ObscuredInt						index;
	public CodeStage.AntiCheat.ObscuredTypes.ObscuredString						title;
	public CodeStage.AntiCheat.ObscuredTypes.ObscuredInt						price;
	public CodeStage.AntiCheat.ObscuredTypes.ObscuredBool						convert;
	public CodeStage.AntiCheat.ObscuredTypes.ObscuredBool						compose;
	/// <summary>
	/// Together with rating, this forms the key pair for mConvertData when convert is true; for
	/// other materials Awake stores it on the record and uses it nowhere else.
	/// </summary>
	public CodeStage.AntiCheat.ObscuredTypes.ObscuredInt						parentIndex;
	public CodeStage.AntiCheat.ObscuredTypes.ObscuredInt						rating;
	public CodeStage.AntiCheat.ObscuredTypes.ObscuredInt						level;
}
/// <summary>
/// Monster row. metIdx, metCount and metPercent are three parallel arrays, each sized from its own
/// column, so entry k across the three describes one drop only when the table keeps those columns
/// aligned and equally long.
/// </summary>
[System.Serializable]
public class AdminEvilData {
	public CodeStage.AntiCheat.ObscuredTypes.ObscuredInt						index;
	public CodeStage.AntiCheat.ObscuredTypes.ObscuredString						title;
	public CodeStage.AntiCheat.ObscuredTypes.ObscuredInt						type;
	public CodeStage.AntiCheat.ObscuredTypes.ObscuredInt						area;
	public CodeStage.AntiCheat.ObscuredTypes.ObscuredInt						createLevel;
	public CodeStage.AntiCheat.ObscuredTypes.ObscuredInt						damage;
	public CodeStage.AntiCheat.ObscuredTypes.ObscuredInt						armor;
	public CodeStage.AntiCheat.ObscuredTypes.ObscuredInt						hp;
	public CodeStage.AntiCheat.ObscuredTypes.ObscuredInt[]						metIdx;
	public CodeStage.AntiCheat.ObscuredTypes.ObscuredInt[]						metCount;
	public CodeStage.AntiCheat.ObscuredTypes.ObscuredInt[]						metPercent;
	/// <summary>
	/// exp, gold and race are single ints per monster, copied from the Exp, Gold and Race columns.
	/// </summary>
	public CodeStage.AntiCheat.ObscuredTypes.ObscuredInt						exp;
	public CodeStage.AntiCheat.ObscuredTypes.ObscuredInt						gold;
	public CodeStage.AntiCheat.ObscuredTypes.ObscuredInt						race;
}
/// <summary>
/// Consumable row. Its material lists use the same five-slot jagged layout as gear, with
/// metIndex[n] and metValue[n] sized from separate columns.
/// </summary>
[System.Serializable]
public class AdminConsumData {
	public CodeStage.AntiCheat.ObscuredTypes.ObscuredInt						index;
	public CodeStage.AntiCheat.ObscuredTypes.ObscuredInt						type;
	public CodeStage.AntiCheat.ObscuredTypes.ObscuredString						title;
	public CodeStage.AntiCheat.ObscuredTypes.ObscuredString						desc;
	public CodeStage.AntiCheat.ObscuredTypes.ObscuredString						detailDesc;
	public CodeStage.AntiCheat.ObscuredTypes.ObscuredInt						maxLevel;
	/// <summary>
	/// Float durations, while keepValue beside it is int. Both arrays take their own column
	/// lengths, so keepTime[k] and keepValue[k] line up only when the two columns are equally long.
	/// </summary>
	public CodeStage.AntiCheat.ObscuredTypes.ObscuredFloat[]					keepTime;
	public CodeStage.AntiCheat.ObscuredTypes.ObscuredInt[]						keepValue;
	public CodeStage.AntiCheat.ObscuredTypes.ObscuredFloat						coolTime;
	/// <summary>
	/// An array of prices per consumable, unlike the single price on a material record.
	/// </summary>
	public CodeStage.AntiCheat.ObscuredTypes.ObscuredInt[]						price;
	public CodeStage.AntiCheat.ObscuredTypes.ObscuredInt[][]					metIndex;
	public CodeStage.AntiCheat.ObscuredTypes.ObscuredInt[][]					metValue;
}
/// <summary>
/// Hero row. Every stat field is jagged with three tiers as the outer index: tier 0 from the base
/// column, tier 1 from the second column and tier 2 from the third. Each tier's inner array is
/// allocated from its own column, but Awake fills all three tiers using the base column's length.
/// </summary>
[System.Serializable]
public class AdminHunterData {
	public CodeStage.AntiCheat.ObscuredTypes.ObscuredInt						index;
	public CodeStage.AntiCheat.ObscuredTypes.ObscuredString						title;
	/// <summary>
	/// Read as hp[tier][k]; for example hp[1][4] is the fifth value of the second hp column of that
	/// hero's row.
	/// </summary>
	public CodeStage.AntiCheat.ObscuredTypes.ObscuredInt[][]					hp;
	public CodeStage.AntiCheat.ObscuredTypes.ObscuredInt[][]					damage;
	public CodeStage.AntiCheat.ObscuredTypes.ObscuredInt[][]					armor;
	public CodeStage.AntiCheat.ObscuredTypes.ObscuredInt[][]					dodge;
	public CodeStage.AntiCheat.ObscuredTypes.ObscuredInt[][]					critical;
	/// <summary>
	/// One flat array rather than three tiers, copied with the length of its own Revivepercent
	/// column.
	/// </summary>
	public CodeStage.AntiCheat.ObscuredTypes.ObscuredInt[]						revivePercent;
	/// <summary>
	/// damagePercent, armorPercent and hpPercent are single ints, separate from the tiered stat
	/// arrays above.
	/// </summary>
	public CodeStage.AntiCheat.ObscuredTypes.ObscuredInt						damagePercent;
	public CodeStage.AntiCheat.ObscuredTypes.ObscuredInt						armorPercent;
	public CodeStage.AntiCheat.ObscuredTypes.ObscuredInt						hpPercent;
	/// <summary>
	/// The only float field in the record, copied straight from the Attackspeed column.
	/// </summary>
	public CodeStage.AntiCheat.ObscuredTypes.ObscuredFloat						attackSpeed;
}
/// <summary>
/// Buff row. The plus side, buffType with keepValueType and keepValue, and the minus side, the
/// three minus fields, are each groups of parallel arrays whose k-th entries describe one effect
/// when their columns are aligned; every array takes its own column's length.
/// </summary>
[System.Serializable]
public class AdminBuffData {
	public CodeStage.AntiCheat.ObscuredTypes.ObscuredInt						index;
	public CodeStage.AntiCheat.ObscuredTypes.ObscuredString						title;
	public CodeStage.AntiCheat.ObscuredTypes.ObscuredString						desc;
	public CodeStage.AntiCheat.ObscuredTypes.ObscuredFloat						time;
	public CodeStage.AntiCheat.ObscuredTypes.ObscuredInt						durationType;
	public CodeStage.AntiCheat.ObscuredTypes.ObscuredInt[]						buffType;
	public CodeStage.AntiCheat.ObscuredTypes.ObscuredInt[]						keepValueType;
	public CodeStage.AntiCheat.ObscuredTypes.ObscuredInt[]						keepValue;
	public CodeStage.AntiCheat.ObscuredTypes.ObscuredInt[]						minusBuffType;
	public CodeStage.AntiCheat.ObscuredTypes.ObscuredInt[]						minusKeepValueType;
	public CodeStage.AntiCheat.ObscuredTypes.ObscuredInt[]						minusKeepValue;
}
/// <summary>
/// Text for one gear property, stored by Idx in mAdminGearPropertyData; desc, plusUnit and
/// minusUnit come straight from the Desc, Plusunit and Minusunit columns.
/// </summary>
[System.Serializable]
public class AdminGearPropertyData {
	public CodeStage.AntiCheat.ObscuredTypes.ObscuredInt						index;
	public CodeStage.AntiCheat.ObscuredTypes.ObscuredString						desc;
	public CodeStage.AntiCheat.ObscuredTypes.ObscuredString						plusUnit;
	public CodeStage.AntiCheat.ObscuredTypes.ObscuredString						minusUnit;
}
/// <summary>
/// Building row. Most numeric fields are arrays sized from their own columns, while type, maxBuild,
/// maxLevel and the trailing flags are single ints.
/// </summary>
[System.Serializable]
public class AdminBuildData {
	public CodeStage.AntiCheat.ObscuredTypes.ObscuredInt						index;
	public CodeStage.AntiCheat.ObscuredTypes.ObscuredString						title;
	public CodeStage.AntiCheat.ObscuredTypes.ObscuredString						desc;
	public CodeStage.AntiCheat.ObscuredTypes.ObscuredString						subDesc;
	/// <summary>
	/// Three text arrays, each copied from its own Desctext column with an independent length, so
	/// descText, descTextSecond and descTextThird may hold different numbers of lines.
	/// </summary>
	public CodeStage.AntiCheat.ObscuredTypes.ObscuredString[]					descText;
	public CodeStage.AntiCheat.ObscuredTypes.ObscuredString[]					descTextSecond;
	public CodeStage.AntiCheat.ObscuredTypes.ObscuredString[]					descTextThird;
	public CodeStage.AntiCheat.ObscuredTypes.ObscuredInt						type;
	public CodeStage.AntiCheat.ObscuredTypes.ObscuredInt						maxBuild;
	public CodeStage.AntiCheat.ObscuredTypes.ObscuredInt						maxLevel;
	/// <summary>
	/// possibleBuild, createBuild and size are lists of independent length, one per column.
	/// </summary>
	public CodeStage.AntiCheat.ObscuredTypes.ObscuredInt[]						possibleBuild;
	public CodeStage.AntiCheat.ObscuredTypes.ObscuredInt[]						createBuild;
	public CodeStage.AntiCheat.ObscuredTypes.ObscuredInt[]						size;
	public CodeStage.AntiCheat.ObscuredTypes.ObscuredInt[]						needGold;
	/// <summary>
	/// Four material requirements held as index and count pairs; needMet1Idx[k] names the material
	/// whose amount is needMet1Count[k], and pairs 2 to 4 work the same way, each array sized from
	/// its own column.
	/// </summary>
	public CodeStage.AntiCheat.ObscuredTypes.ObscuredInt[]						needMet1Idx;
	public CodeStage.AntiCheat.ObscuredTypes.ObscuredInt[]						needMet1Count;
	public CodeStage.AntiCheat.ObscuredTypes.ObscuredInt[]						needMet2Idx;
	public CodeStage.AntiCheat.ObscuredTypes.ObscuredInt[]						needMet2Count;
	public CodeStage.AntiCheat.ObscuredTypes.ObscuredInt[]						needMet3Idx;
	public CodeStage.AntiCheat.ObscuredTypes.ObscuredInt[]						needMet3Count;
	public CodeStage.AntiCheat.ObscuredTypes.ObscuredInt[]						needMet4Idx;
	public CodeStage.AntiCheat.ObscuredTypes.ObscuredInt[]						needMet4Count;
	/// <summary>
	/// enterCount and the three value arrays each follow their own column's length, so position k
	/// may exist in one and not in another.
	/// </summary>
	public CodeStage.AntiCheat.ObscuredTypes.ObscuredInt[]						enterCount;
	public CodeStage.AntiCheat.ObscuredTypes.ObscuredInt[]						firstValue;
	public CodeStage.AntiCheat.ObscuredTypes.ObscuredInt[]						secondValue;
	public CodeStage.AntiCheat.ObscuredTypes.ObscuredInt[]						thirdValue;
	/// <summary>
	/// inBuildingFlag, visible and move are single ints copied straight from their columns.
	/// </summary>
	public CodeStage.AntiCheat.ObscuredTypes.ObscuredInt						inBuildingFlag;
	public CodeStage.AntiCheat.ObscuredTypes.ObscuredInt						visible;
	public CodeStage.AntiCheat.ObscuredTypes.ObscuredInt						move;
	public CodeStage.AntiCheat.ObscuredTypes.ObscuredInt						sort;
}
/// <summary>
/// Six exp values per row, held as six separate fields rather than an array, each copied from the
/// matching Exp column; picking one by number means choosing the field by name.
/// </summary>
[System.Serializable]
public class AdminExpData {
	public CodeStage.AntiCheat.ObscuredTypes.ObscuredInt						index;
	public CodeStage.AntiCheat.ObscuredTypes.ObscuredInt						exp1;
	public CodeStage.AntiCheat.ObscuredTypes.ObscuredInt						exp2;
	public CodeStage.AntiCheat.ObscuredTypes.ObscuredInt						exp3;
	public CodeStage.AntiCheat.ObscuredTypes.ObscuredInt						exp4;
	public CodeStage.AntiCheat.ObscuredTypes.ObscuredInt						exp5;
	public CodeStage.AntiCheat.ObscuredTypes.ObscuredInt						exp6;
}
/// <summary>
/// After Awake speach always has ten entries, speach[0] from Speach1 through speach[9] from
/// Speach10, and expression is one int per row.
/// </summary>
[System.Serializable]
public class AdminHunterSpeachData {
	public CodeStage.AntiCheat.ObscuredTypes.ObscuredInt						index;
	public CodeStage.AntiCheat.ObscuredTypes.ObscuredString[]					speach;
	public CodeStage.AntiCheat.ObscuredTypes.ObscuredInt						expression;
}
/// <summary>
/// Same ten-entry layout as the hero lines, without an expression field.
/// </summary>
[System.Serializable]
public class AdminEvilSpeachData {
	public CodeStage.AntiCheat.ObscuredTypes.ObscuredInt						index;
	public CodeStage.AntiCheat.ObscuredTypes.ObscuredString[]					speach;
}
/// <summary>
/// Name pair with eng and kor strings, stored in mAdminHunterNameMData at its Idx.
/// </summary>
[System.Serializable]
public class AdminHunterNameMData {
	public CodeStage.AntiCheat.ObscuredTypes.ObscuredInt						index;
	public CodeStage.AntiCheat.ObscuredTypes.ObscuredString						eng;
	public CodeStage.AntiCheat.ObscuredTypes.ObscuredString						kor;
}
/// <summary>
/// Same shape as AdminHunterNameMData but kept as its own type and stored in its own array,
/// mAdminHunterNameWData.
/// </summary>
[System.Serializable]
public class AdminHunterNameWData {
	public CodeStage.AntiCheat.ObscuredTypes.ObscuredInt						index;
	public CodeStage.AntiCheat.ObscuredTypes.ObscuredString						eng;
	public CodeStage.AntiCheat.ObscuredTypes.ObscuredString						kor;
}
/// <summary>
/// Achievement row; reward and count come from separate columns and may differ in length, while
/// rewardIdx is a single int.
/// </summary>
[System.Serializable]
public class AdminAchieveData {
	public CodeStage.AntiCheat.ObscuredTypes.ObscuredInt						index;
	public CodeStage.AntiCheat.ObscuredTypes.ObscuredString						contents;
	public CodeStage.AntiCheat.ObscuredTypes.ObscuredInt[]						reward;
	public CodeStage.AntiCheat.ObscuredTypes.ObscuredInt[]						count;
	public CodeStage.AntiCheat.ObscuredTypes.ObscuredInt						rewardIdx;
}

/// <summary>
/// Singleton that, in Awake, copies every design table asset into obscured records stored by each
/// row's own id, and builds the material convert lookup. The assets must be assigned in the
/// inspector, or Awake throws on the first missing one.
/// </summary>
public class DataManager : MonoBehaviour {
	#region 구글 정보
	/// <summary>
	/// Table assets assigned through the inspector. For every table Awake reads, it touches
	/// dataArray first while sizing the target arrays, so an unassigned asset among them stops
	/// Awake at that sizing step, before any row is copied and before mConvertData gains any entry.
	/// </summary>
	public property					googlePropertyData;					            // 능력치 정보
	public met						googleMetData;						            // 재료
	public skill					googleSkillData;					            // 기술
	public evil						googleEvilData;						            // 몬스터
	public consum					googleConsumData;					            // 소모품
	public raid						googleRaidData;						            // 토벌대
	public hunter					googleHunterData;					            // 영웅
	public reviveProperty			googleRevivePropertyData;			            // 재건 추가능력치
	public personality				googlePersonalityData;				            // personality
	public buff						googleBuffData;						            // buffdata
	public gearProperty				googleGearPropertyData;				            // gearproperty
	/// <summary>
	/// The seven gear tables from googleGearWeaponData to googleGearBootsData feed slots 0 to 6 of
	/// mAdminGearData in this order.
	/// </summary>
	public gearWeapon				googleGearWeaponData;				            // 무기
	public gearNeck					googleGearNeckData;					            // 목걸이
	public gearRing					googleGearRingData;					            // 반지
	public gearHelmet				googleGearHelmetData;				            // 장비
	public gearArmor				googleGearArmorData;				            // 갑옷
	public gearGlove				googleGearGolveData;				            // 장갑
	public gearBoots				googleGearBootsData;				            // 신발
	public build					googleBuildData;					            // 건설 데이터
	public organize					googleOrganizeData;					            // 토벌대 조직화 데이터
	public product					googleProductData;					            // 자원생산
	public exp						googleExpData;						            // exp
	public hunterSpeach				goolgleHunterspeachData;			            // 유저대사
	public evilSpeach				goolgleEvilspeachData;				            // 몬스터대사
	/// <summary>
	/// Awake copies just the first row of this table into mAdminReviveBuilding.
	/// </summary>
	public rebonBulding				googleReviveBuldingData;			            // 부활 빌딩
	public hunterNameM				googleHunterNameMData;				            // 유저 남자 이름
	public hunterNameW				googleHunterNameWData;				            // 유저 여자 이름
	public npcSpeach				googleNpcSpeachData;				            // npc대사
	public achieve					googleAchieveData;					            // 업적데이터
	public shop						googleShopData;						            // 상점데이터
	public mission					googleMissionData;					            // 미션
	public patternSpeach			googlePatternSpeachData;			            // 유처몬스터 공격시 나오는 대사
	public help						googleHelpData;						            // 도움말
	public privacy					googlePrivacyData;					            // 정책문구
	#endregion

	#region 데이터 저장 구조체
	/// <summary>
	/// Public so other code can read them, hidden from the inspector. Awake replaces each array
	/// with a new one as long as its table's row count and fills slots by each row's Idx, so any
	/// slot whose number no row uses stays null.
	/// </summary>
	[HideInInspector] public AdminPropertyData[]									mAdminPropertyData;			// 능력치
	/// <summary>
	/// Jagged: outer index the gear slot, inner index the row Idx. For example, a ring row with Idx
	/// 3 is read as mAdminGearData[2][3], and a weapon row with Idx 3 as mAdminGearData[0][3], a
	/// different item.
	/// </summary>
	[HideInInspector] public AdminGearData[][]									mAdminGearData;				// 장비
	[HideInInspector] public AdminItemData[]										mAdminItemData;				// 아이템
	[HideInInspector] public AdminSkillData[]										mAdminSkillData;			// 스킬
	[HideInInspector] public AdminEvilData[]										mAdminEvilData;				// 악
	[HideInInspector] public AdminConsumData[]									mAdminConsumData;			// 소모
	[HideInInspector] public AdminRaidData[]										mAdminRaidData;				// 토벌대
	[HideInInspector] public AdminHunterData[]									mAdminHunterData;			// 헌터
	[HideInInspector] public AdminRevivePropertyData[]							mAdminRevivePropertyData;	// 부활 추가 능력치
	[HideInInspector] public AdminPersonalityData[]								mAdminPersonality;			// 성격
	[HideInInspector] public AdminBuffData[]										mAdminBuffData;				// 버프데이터
	[HideInInspector] public AdminGearPropertyData[]								mAdminGearPropertyData;		// 장비능력표시 값
	[HideInInspector] public AdminBuildData[]										mAdminBuildData;			// 건물데이터
	[HideInInspector] public AdminOrganizeData[]									mAdminOrganizeData;			// 조직화
	[HideInInspector] public AdminProductData[]									mAdminProductData;			// 자원생산
	[HideInInspector] public AdminExpData[]										mAdminExpData;				// exp
	[HideInInspector] public AdminHunterSpeachData[]								mAdminHunterSpeachData;		// 유저대사
	[HideInInspector] public AdminEvilSpeachData[]								mAdminEvilSpeachData;		// 몬스터대사
	/// <summary>
	/// Holds at most one filled slot, because Awake stores only the first row of its table even
	/// though the array is as long as the whole table.
	/// </summary>
	[HideInInspector] public AdminReviveBuildingData[]							mAdminReviveBuilding;		// 부활빌딩
	[HideInInspector] public AdminHunterNameMData[]								mAdminHunterNameMData;		// 유저 남자
	[HideInInspector] public AdminHunterNameWData[]								mAdminHunterNameWData;		// 유저 여자
	[HideInInspector] public AdminNpcSpeachData[]									mAdminNpcSpeachData;		// npc대사
	[HideInInspector] public AdminAchieveData[]									mAdminAchieveData;			// 업적
	[HideInInspector] public AdminShopData[]										mAdminShopData;				// 상점
	[HideInInspector] public AdminMissionData[]									mAdminMissionData;			// 미션
	#endregion

	/// <summary>
	/// Spine skeleton assets assigned in the inspector; Awake leaves them as they are.
	/// </summary>
	public SkeletonDataAsset[] mEvilSpineData;
    public SkeletonDataAsset[] mDungeonEvilSpineData; // 원정대용 스파인 데이터

	/// <summary>
	/// Keyed by parent material index, then by rating, giving the material index with that parent
	/// and rating. Only materials with convert set are added.
	/// </summary>
	public Dictionary<int, Dictionary<int, int>>				mConvertData;

	/// <summary>
	/// Static, so every caller shares it. Awake assigns it without checking for an existing
	/// instance, so when two DataManager objects wake, whichever wakes last becomes the instance.
	/// </summary>
	private static DataManager mInstance = null;

	/// <summary>
	/// Returns the instance set in Awake; before that, it falls back to a scene search, and that
	/// search returns null if no DataManager exists.
	/// </summary>
	public static DataManager getInstance() { 
		// The implicit bool of a Unity object is false both for a null reference and for an object
		// that has been destroyed, so a destroyed instance triggers a fresh search instead of
		// being returned.
		if( !mInstance ) {
			// FindObjectOfType searches loaded, active objects and returns one of them. When this
			// runs from another object's Awake, script order decides whether the DataManager found
			// has run its own Awake yet, so its arrays may not be filled.
			mInstance = ( DataManager )FindObjectOfType( typeof( DataManager ));
		}
		
		return mInstance; 
	}

	/// <summary>
	/// Runs once when Unity loads the component and does all table work in one pass. Tables are
	/// copied in a fixed order, so an exception in any one of them ends the method: tables copied
	/// before it remain filled and every table after it stays unfilled.
	/// </summary>
	void Awake() { 
		// Assigned before any table is touched, so the instance is published even when a later
		// step throws and leaves the arrays partly filled.
		mInstance = this;
		// Has to exist before the material loop, the one place here that adds to it; a new
		// dictionary on each Awake keeps entries from an earlier run from carrying over.
		mConvertData = new Dictionary<int, Dictionary<int, int>>();

		// ************************  공용 DATA ************************  //
		mAdminPropertyData					= new AdminPropertyData[googlePropertyData.dataArray.Length];	
		// Every target array is allocated before any row is copied, because the copy loops store
		// by Idx into arrays that must already exist. Example: a table with four rows gives an
		// array of length four, so its Idx values must be 0 to 3, and a row with Idx 4 throws
		// IndexOutOfRangeException and ends Awake.
		mAdminItemData						= new AdminItemData[googleMetData.dataArray.Length];
		mAdminSkillData						= new AdminSkillData[googleSkillData.dataArray.Length];
		mAdminEvilData						= new AdminEvilData[googleEvilData.dataArray.Length];
		mAdminConsumData					= new AdminConsumData[googleConsumData.dataArray.Length];
		mAdminRaidData						= new AdminRaidData[googleRaidData.dataArray.Length];
		mAdminHunterData					= new AdminHunterData[googleHunterData.dataArray.Length];
		mAdminRevivePropertyData			= new AdminRevivePropertyData[googleRevivePropertyData.dataArray.Length];
		mAdminPersonality					= new AdminPersonalityData[googlePersonalityData.dataArray.Length];
		mAdminBuffData						= new AdminBuffData[googleBuffData.dataArray.Length];
		mAdminGearPropertyData				= new AdminGearPropertyData[googleGearPropertyData.dataArray.Length];
		mAdminBuildData						= new AdminBuildData[googleBuildData.dataArray.Length];
		mAdminOrganizeData					= new AdminOrganizeData[googleOrganizeData.dataArray.Length];
		mAdminProductData					= new AdminProductData[googleProductData.dataArray.Length];
		mAdminExpData						= new AdminExpData[googleExpData.dataArray.Length];
		mAdminHunterSpeachData				= new AdminHunterSpeachData[goolgleHunterspeachData.dataArray.Length];
		mAdminEvilSpeachData				= new AdminEvilSpeachData[goolgleEvilspeachData.dataArray.Length];
		// Sized by the full row count like the others, although only one row is stored into it
		// later.
		mAdminReviveBuilding				= new AdminReviveBuildingData[googleReviveBuldingData.dataArray.Length];
		mAdminHunterNameMData				= new AdminHunterNameMData[googleHunterNameMData.dataArray.Length];
		mAdminHunterNameWData				= new AdminHunterNameWData[googleHunterNameWData.dataArray.Length];
		mAdminNpcSpeachData					= new AdminNpcSpeachData[googleNpcSpeachData.dataArray.Length];
		mAdminAchieveData					= new AdminAchieveData[googleAchieveData.dataArray.Length];
		mAdminShopData						= new AdminShopData[googleShopData.dataArray.Length];
		mAdminMissionData					= new AdminMissionData[googleMissionData.dataArray.Length];

		// The outer index is the gear slot, 0 through 6 in the order weapon, neck, ring, helmet,
		// armor, glove, boots. Each gear loop sets type to its slot and stores the row at
		// [type][index].
		mAdminGearData						= new AdminGearData[7][];
		// Each table's position here has to agree with the literal type value written in its gear
		// loop below, since the loop stores into mAdminGearData[type]; moving a table to another
		// slot means changing both places.
		mAdminGearData[0]					= new AdminGearData[googleGearWeaponData.dataArray.Length];
		mAdminGearData[1]					= new AdminGearData[googleGearNeckData.dataArray.Length];
		mAdminGearData[2]					= new AdminGearData[googleGearRingData.dataArray.Length];
		mAdminGearData[3]					= new AdminGearData[googleGearHelmetData.dataArray.Length];
		mAdminGearData[4]					= new AdminGearData[googleGearArmorData.dataArray.Length];
		mAdminGearData[5]					= new AdminGearData[googleGearGolveData.dataArray.Length];
		mAdminGearData[6]					= new AdminGearData[googleGearBootsData.dataArray.Length];

		// Each loop gives its holder a new object per row before filling and storing it, so every
		// stored slot holds its own record instead of all slots sharing the last row's object.
		AdminPropertyData						tmpProperData;
		AdminGearData							tmpGearData;
		AdminItemData							tmpItemData;
		AdminSkillData							tmpSkillData;
		AdminEvilData							tmpEvilData;
		AdminConsumData							tmpConsumData;
		AdminRaidData							tmpRaidData;
		AdminHunterData							tmpHunterData;
		AdminRevivePropertyData					tmpReviveProperty;
		AdminPersonalityData					tmpPersonality;
		AdminBuffData							tmpBuffData;
		AdminGearPropertyData					tmpGearPropertyData;
		AdminBuildData							tmpBuildData;
		AdminOrganizeData						tmpAdminOrganizeData;
		AdminProductData						tmpAdminProductData;
		AdminExpData							tmpAdminExpData;
		AdminHunterSpeachData					tmpHunterSpeachData;
		AdminEvilSpeachData						tmpEvilSpeachData;
		AdminReviveBuildingData					tmpReviveBuildingData;
		AdminHunterNameMData					tmpHunterNameM;
		AdminHunterNameWData					tmpHunterNameW;
		AdminNpcSpeachData						tmpNpcSpeachData;
		AdminAchieveData						tmpAdminAchieveData;
		AdminShopData							tmpAdminShopData;
		AdminMissionData						tmpAdminMissionData;

		// Rows are stored by Idx rather than by row order, so the sheet can list rows in any
		// order. A duplicate Idx overwrites the earlier row without any error.
		for (int loop = 0; loop < googleHunterNameMData.dataArray.Length; loop++) { // 유저남자
			tmpHunterNameM							= new AdminHunterNameMData();
			// The int Idx converts implicitly to ObscuredInt here, and converts back to int when
			// used as the array position at the end of the loop.
			tmpHunterNameM.index					= googleHunterNameMData.dataArray[loop].Idx;
			tmpHunterNameM.eng						= googleHunterNameMData.dataArray[loop].Eng;
			tmpHunterNameM.kor						= googleHunterNameMData.dataArray[loop].Kor;
			// Slots whose number no row uses stay null. Example: three rows with Idx 0, 2 and 1
			// fill all three slots whatever their order, while Idx 0, 2 and 2 leave slot 1 null.
			mAdminHunterNameMData[tmpHunterNameM.index]	= tmpHunterNameM;
		}

		// Female names go into their own array, sized from their own table, so the two name lists
		// can differ in length and in which Idx values they cover.
		for (int loop = 0; loop < googleHunterNameWData.dataArray.Length; loop++) { // 유저여자
			tmpHunterNameW							= new AdminHunterNameWData();
			tmpHunterNameW.index					= googleHunterNameWData.dataArray[loop].Idx;
			tmpHunterNameW.eng						= googleHunterNameWData.dataArray[loop].Eng;
			tmpHunterNameW.kor						= googleHunterNameWData.dataArray[loop].Kor;
			mAdminHunterNameWData[tmpHunterNameW.index]	= tmpHunterNameW;
		}

		// The ten NPC lines stay as ten separate fields, speach1 to speach10, rather than the
		// ten-entry array used for hero and monster lines, so code reading them has to pick a
		// field by name.
		for (int loop = 0; loop < googleNpcSpeachData.dataArray.Length; loop++) { // npc 대사
			tmpNpcSpeachData							= new AdminNpcSpeachData();
			tmpNpcSpeachData.index						= googleNpcSpeachData.dataArray[loop].Idx;
			tmpNpcSpeachData.title						= googleNpcSpeachData.dataArray[loop].Title;
			tmpNpcSpeachData.count						= googleNpcSpeachData.dataArray[loop].Count;
			tmpNpcSpeachData.npcidx						= googleNpcSpeachData.dataArray[loop].Npcidx;
			tmpNpcSpeachData.percent					= googleNpcSpeachData.dataArray[loop].Percent;
			tmpNpcSpeachData.speach1					= googleNpcSpeachData.dataArray[loop].Speach1;
			tmpNpcSpeachData.speach2					= googleNpcSpeachData.dataArray[loop].Speach2;
			tmpNpcSpeachData.speach3					= googleNpcSpeachData.dataArray[loop].Speach3;
			tmpNpcSpeachData.speach4					= googleNpcSpeachData.dataArray[loop].Speach4;
			tmpNpcSpeachData.speach5					= googleNpcSpeachData.dataArray[loop].Speach5;
			tmpNpcSpeachData.speach6					= googleNpcSpeachData.dataArray[loop].Speach6;
			tmpNpcSpeachData.speach7					= googleNpcSpeachData.dataArray[loop].Speach7;
			tmpNpcSpeachData.speach8					= googleNpcSpeachData.dataArray[loop].Speach8;
			tmpNpcSpeachData.speach9					= googleNpcSpeachData.dataArray[loop].Speach9;
			tmpNpcSpeachData.speach10					= googleNpcSpeachData.dataArray[loop].Speach10;
			// Stored by Idx like every other table; the Npcidx column copied above does not affect
			// where the record goes.
			mAdminNpcSpeachData[tmpNpcSpeachData.index]	= tmpNpcSpeachData;
		}

		// reward and count are allocated from their own column lengths, so an achievement may list
		// a different number of rewards and counts.
		for (int loop = 0; loop < googleAchieveData.dataArray.Length; loop++) { // 업적
			tmpAdminAchieveData							= new AdminAchieveData();
			tmpAdminAchieveData.index					= googleAchieveData.dataArray[loop].Idx;
			tmpAdminAchieveData.contents				= googleAchieveData.dataArray[loop].Contents;
			// A new obscured array is made with the column's length before the loop fills it, so
			// the record never refers to the asset's own array, and a change to one does not reach
			// the other.
			tmpAdminAchieveData.reward					= new CodeStage.AntiCheat.ObscuredTypes.ObscuredInt[googleAchieveData.dataArray[loop].Reward.Length];
			tmpAdminAchieveData.count					= new CodeStage.AntiCheat.ObscuredTypes.ObscuredInt[googleAchieveData.dataArray[loop].Count.Length];
			tmpAdminAchieveData.rewardIdx				= googleAchieveData.dataArray[loop].Rewardidx;

			// The copy goes one element at a time because each int has to pass through
			// ObscuredInt's implicit conversion; C# allows no direct assignment or cast from int[]
			// to ObscuredInt[], since ObscuredInt is a struct.
			for (int arrayLoop = 0; arrayLoop < googleAchieveData.dataArray[loop].Reward.Length; arrayLoop++) {
				tmpAdminAchieveData.reward[arrayLoop]	= googleAchieveData.dataArray[loop].Reward[arrayLoop];
			}

			for (int arrayLoop = 0; arrayLoop < googleAchieveData.dataArray[loop].Count.Length; arrayLoop++) {
				tmpAdminAchieveData.count[arrayLoop]	= googleAchieveData.dataArray[loop].Count[arrayLoop];
			}

			// The Idx stored in the record decides the slot; the Rewardidx value copied above
			// plays no part in where the record goes.
			mAdminAchieveData[tmpAdminAchieveData.index] = tmpAdminAchieveData;
		}

		// Shop rows mix three ObscuredString arrays, each sized from its own Value column, with
		// single fields copied after the arrays are filled.
		for (int loop = 0; loop < googleShopData.dataArray.Length; loop++) { // 상점
			tmpAdminShopData							= new AdminShopData();
			tmpAdminShopData.index						= googleShopData.dataArray[loop].Idx;
			tmpAdminShopData.category					= googleShopData.dataArray[loop].Category;
			tmpAdminShopData.subCategory				= googleShopData.dataArray[loop].Subcategory;
			tmpAdminShopData.name						= googleShopData.dataArray[loop].Name;
			tmpAdminShopData.contents					= googleShopData.dataArray[loop].Contents;
			tmpAdminShopData.valueFirst					= new CodeStage.AntiCheat.ObscuredTypes.ObscuredString[googleShopData.dataArray[loop].Valuefirst.Length];
			tmpAdminShopData.valueSecond				= new CodeStage.AntiCheat.ObscuredTypes.ObscuredString[googleShopData.dataArray[loop].Valuesecond.Length];
			tmpAdminShopData.valuethird					= new CodeStage.AntiCheat.ObscuredTypes.ObscuredString[googleShopData.dataArray[loop].Valuethird.Length];
			for (int arrayLoop = 0; arrayLoop < googleShopData.dataArray[loop].Valuefirst.Length; arrayLoop++) {
				tmpAdminShopData.valueFirst[arrayLoop]	= googleShopData.dataArray[loop].Valuefirst[arrayLoop];
			}
			for (int arrayLoop = 0; arrayLoop < googleShopData.dataArray[loop].Valuesecond.Length; arrayLoop++) {
				tmpAdminShopData.valueSecond[arrayLoop]	= googleShopData.dataArray[loop].Valuesecond[arrayLoop];
			}
			for (int arrayLoop = 0; arrayLoop < googleShopData.dataArray[loop].Valuethird.Length; arrayLoop++) {
				tmpAdminShopData.valuethird[arrayLoop]	= googleShopData.dataArray[loop].Valuethird[arrayLoop];
			}
			tmpAdminShopData.priceIdx					= googleShopData.dataArray[loop].Priceidx;
			tmpAdminShopData.price						= googleShopData.dataArray[loop].Price;
			tmpAdminShopData.count						= googleShopData.dataArray[loop].Count;
			tmpAdminShopData.order						= googleShopData.dataArray[loop].Order;
			tmpAdminShopData.duplicateIdx				= googleShopData.dataArray[loop].Duplicateidx;
			tmpAdminShopData.duplicateCount				= googleShopData.dataArray[loop].Duplicatecount;
			tmpAdminShopData.visible					= googleShopData.dataArray[loop].Visible;
			// Stored by Idx; the order column copied above is only data and does not decide the
			// slot, so array position and display order can differ.
			mAdminShopData[tmpAdminShopData.index]		= tmpAdminShopData;
		}

		// Mission rows have no array columns, so each field is a single assignment from its
		// column.
		for (int loop = 0; loop < googleMissionData.dataArray.Length; loop++) { // 미션
			tmpAdminMissionData							= new AdminMissionData();
			tmpAdminMissionData.index					= googleMissionData.dataArray[loop].Idx;
			tmpAdminMissionData.title					= googleMissionData.dataArray[loop].Title;
			tmpAdminMissionData.contents				= googleMissionData.dataArray[loop].Contents;
			tmpAdminMissionData.valueFirst				= googleMissionData.dataArray[loop].Valuefirst;
			tmpAdminMissionData.clearIdx				= googleMissionData.dataArray[loop].Clearidx;
			tmpAdminMissionData.clearCount				= googleMissionData.dataArray[loop].Clearcount;
			tmpAdminMissionData.clearType				= googleMissionData.dataArray[loop].Cleartype;
			tmpAdminMissionData.speach1					= googleMissionData.dataArray[loop].Speach1;
			tmpAdminMissionData.speach2					= googleMissionData.dataArray[loop].Speach2;
			tmpAdminMissionData.speach3					= googleMissionData.dataArray[loop].Speach3;
			tmpAdminMissionData.speach4					= googleMissionData.dataArray[loop].Speach4;
			tmpAdminMissionData.speach5					= googleMissionData.dataArray[loop].Speach5;
			tmpAdminMissionData.speachCount				= googleMissionData.dataArray[loop].Speachcount;
			tmpAdminMissionData.tip						= googleMissionData.dataArray[loop].Tip;
			// Stored by Idx; the clearIdx value copied above is data and does not decide the slot.
			mAdminMissionData[tmpAdminMissionData.index] = tmpAdminMissionData;
		}

		// Building rows allocate all their arrays first, copy the single values, then fill the
		// arrays. Every copy loop is bounded by the same column whose length sized its target, so
		// none can run past its array.
		for (int loop = 0; loop < googleBuildData.dataArray.Length; loop++) { // 건설 데이터
			tmpBuildData								= new AdminBuildData();
			tmpBuildData.index							= googleBuildData.dataArray[loop].Idx;
			tmpBuildData.title							= googleBuildData.dataArray[loop].Title;
			tmpBuildData.desc							= googleBuildData.dataArray[loop].Desc;
			tmpBuildData.subDesc						= googleBuildData.dataArray[loop].Subdesc;
			// The three text arrays are sized independently, so descText, descTextSecond and
			// descTextThird may hold different numbers of lines.
			tmpBuildData.descText						= new CodeStage.AntiCheat.ObscuredTypes.ObscuredString[googleBuildData.dataArray[loop].Desctext.Length];
			tmpBuildData.descTextSecond					= new CodeStage.AntiCheat.ObscuredTypes.ObscuredString[googleBuildData.dataArray[loop].Desctextsecond.Length];
			tmpBuildData.descTextThird					= new CodeStage.AntiCheat.ObscuredTypes.ObscuredString[googleBuildData.dataArray[loop].Desctextthird.Length];

			tmpBuildData.type							= googleBuildData.dataArray[loop].Type;
			tmpBuildData.maxBuild						= googleBuildData.dataArray[loop].Maxbuild;
			tmpBuildData.maxLevel						= googleBuildData.dataArray[loop].Maxlevel;

			tmpBuildData.possibleBuild					= new CodeStage.AntiCheat.ObscuredTypes.ObscuredInt[googleBuildData.dataArray[loop].Possiblebuild.Length];
			tmpBuildData.createBuild					= new CodeStage.AntiCheat.ObscuredTypes.ObscuredInt[googleBuildData.dataArray[loop].Createbuild.Length];
			tmpBuildData.size							= new CodeStage.AntiCheat.ObscuredTypes.ObscuredInt[googleBuildData.dataArray[loop].Size.Length];

			// Each requirement array is sized from its own column; nothing here ties the length of
			// an Idx column to that of its Count column.
			tmpBuildData.needGold						= new CodeStage.AntiCheat.ObscuredTypes.ObscuredInt[googleBuildData.dataArray[loop].Needgold.Length];
			tmpBuildData.needMet1Idx					= new CodeStage.AntiCheat.ObscuredTypes.ObscuredInt[googleBuildData.dataArray[loop].Needmet1idx.Length];
			tmpBuildData.needMet1Count					= new CodeStage.AntiCheat.ObscuredTypes.ObscuredInt[googleBuildData.dataArray[loop].Needmet1count.Length];
			tmpBuildData.needMet2Idx					= new CodeStage.AntiCheat.ObscuredTypes.ObscuredInt[googleBuildData.dataArray[loop].Needmet2idx.Length];
			tmpBuildData.needMet2Count					= new CodeStage.AntiCheat.ObscuredTypes.ObscuredInt[googleBuildData.dataArray[loop].Needmet2count.Length];
			tmpBuildData.needMet3Idx					= new CodeStage.AntiCheat.ObscuredTypes.ObscuredInt[googleBuildData.dataArray[loop].Needmet3idx.Length];
			tmpBuildData.needMet3Count					= new CodeStage.AntiCheat.ObscuredTypes.ObscuredInt[googleBuildData.dataArray[loop].Needmet3count.Length];
			tmpBuildData.needMet4Idx					= new CodeStage.AntiCheat.ObscuredTypes.ObscuredInt[googleBuildData.dataArray[loop].Needmet4idx.Length];
			tmpBuildData.needMet4Count					= new CodeStage.AntiCheat.ObscuredTypes.ObscuredInt[googleBuildData.dataArray[loop].Needmet4count.Length];

			tmpBuildData.enterCount						= new CodeStage.AntiCheat.ObscuredTypes.ObscuredInt[googleBuildData.dataArray[loop].Entercount.Length];
			tmpBuildData.firstValue						= new CodeStage.AntiCheat.ObscuredTypes.ObscuredInt[googleBuildData.dataArray[loop].Firstvalue.Length];
			tmpBuildData.secondValue					= new CodeStage.AntiCheat.ObscuredTypes.ObscuredInt[googleBuildData.dataArray[loop].Secondvalue.Length];
			tmpBuildData.thirdValue						= new CodeStage.AntiCheat.ObscuredTypes.ObscuredInt[googleBuildData.dataArray[loop].Thirdvalue.Length];
			
			tmpBuildData.inBuildingFlag					= googleBuildData.dataArray[loop].Inbuildingflag;
			tmpBuildData.visible						= googleBuildData.dataArray[loop].Visible;
			tmpBuildData.move							= googleBuildData.dataArray[loop].Move;
			
			// Each loop reads the column of the same name as the one that sized its array a few
			// statements up; keeping those two names in step is what keeps the copy in bounds when
			// columns change.
			for (int arrayLoop = 0; arrayLoop < googleBuildData.dataArray[loop].Desctext.Length; arrayLoop++) {
				tmpBuildData.descText[arrayLoop]		= googleBuildData.dataArray[loop].Desctext[arrayLoop];
			}
			
			for (int arrayLoop = 0; arrayLoop < googleBuildData.dataArray[loop].Desctextsecond.Length; arrayLoop++) {
				tmpBuildData.descTextSecond[arrayLoop]	= googleBuildData.dataArray[loop].Desctextsecond[arrayLoop];
			}
			
			for (int arrayLoop = 0; arrayLoop < googleBuildData.dataArray[loop].Desctextthird.Length; arrayLoop++) {
				tmpBuildData.descTextThird[arrayLoop]	= googleBuildData.dataArray[loop].Desctextthird[arrayLoop];
			}
			
			for (int arrayLoop = 0; arrayLoop < googleBuildData.dataArray[loop].Possiblebuild.Length; arrayLoop++) {
				tmpBuildData.possibleBuild[arrayLoop]	= googleBuildData.dataArray[loop].Possiblebuild[arrayLoop];
			}
			
			for (int arrayLoop = 0; arrayLoop < googleBuildData.dataArray[loop].Createbuild.Length; arrayLoop++) {
				tmpBuildData.createBuild[arrayLoop]		= googleBuildData.dataArray[loop].Createbuild[arrayLoop];
			}
			
			for (int arrayLoop = 0; arrayLoop < googleBuildData.dataArray[loop].Size.Length; arrayLoop++) {
				tmpBuildData.size[arrayLoop]			= googleBuildData.dataArray[loop].Size[arrayLoop];
			}

			for (int arrayLoop = 0; arrayLoop < googleBuildData.dataArray[loop].Needgold.Length; arrayLoop++) {
				tmpBuildData.needGold[arrayLoop]		= googleBuildData.dataArray[loop].Needgold[arrayLoop];
			}
			
			// needMet1Idx and needMet1Count are filled by separate loops, each up to its own
			// length, and the same holds for pairs 2 to 4 below.
			for (int arrayLoop = 0; arrayLoop < googleBuildData.dataArray[loop].Needmet1idx.Length; arrayLoop++) {
				tmpBuildData.needMet1Idx[arrayLoop]		= googleBuildData.dataArray[loop].Needmet1idx[arrayLoop];
			}
			
			for (int arrayLoop = 0; arrayLoop < googleBuildData.dataArray[loop].Needmet1count.Length; arrayLoop++) {
				tmpBuildData.needMet1Count[arrayLoop]	= googleBuildData.dataArray[loop].Needmet1count[arrayLoop];
			}
			
			for (int arrayLoop = 0; arrayLoop < googleBuildData.dataArray[loop].Needmet2idx.Length; arrayLoop++) {
				tmpBuildData.needMet2Idx[arrayLoop]		= googleBuildData.dataArray[loop].Needmet2idx[arrayLoop];
			}
			
			for (int arrayLoop = 0; arrayLoop < googleBuildData.dataArray[loop].Needmet2count.Length; arrayLoop++) {
				tmpBuildData.needMet2Count[arrayLoop]	= googleBuildData.dataArray[loop].Needmet2count[arrayLoop];
			}
			
			for (int arrayLoop = 0; arrayLoop < googleBuildData.dataArray[loop].Needmet3idx.Length; arrayLoop++) {
				tmpBuildData.needMet3Idx[arrayLoop]		= googleBuildData.dataArray[loop].Needmet3idx[arrayLoop];
			}
			
			for (int arrayLoop = 0; arrayLoop < googleBuildData.dataArray[loop].Needmet3count.Length; arrayLoop++) {
				tmpBuildData.needMet3Count[arrayLoop]	= googleBuildData.dataArray[loop].Needmet3count[arrayLoop];
			}
			
			for (int arrayLoop = 0; arrayLoop < googleBuildData.dataArray[loop].Needmet4idx.Length; arrayLoop++) {
				tmpBuildData.needMet4Idx[arrayLoop]		= googleBuildData.dataArray[loop].Needmet4idx[arrayLoop];
			}
			
			for (int arrayLoop = 0; arrayLoop < googleBuildData.dataArray[loop].Needmet4count.Length; arrayLoop++) {
				tmpBuildData.needMet4Count[arrayLoop]	= googleBuildData.dataArray[loop].Needmet4count[arrayLoop];
			}
			
			for (int arrayLoop = 0; arrayLoop < googleBuildData.dataArray[loop].Entercount.Length; arrayLoop++) {
				tmpBuildData.enterCount[arrayLoop]		= googleBuildData.dataArray[loop].Entercount[arrayLoop];
			}
			
			for (int arrayLoop = 0; arrayLoop < googleBuildData.dataArray[loop].Firstvalue.Length; arrayLoop++) {
				tmpBuildData.firstValue[arrayLoop]		= googleBuildData.dataArray[loop].Firstvalue[arrayLoop];
			}
			
			for (int arrayLoop = 0; arrayLoop < googleBuildData.dataArray[loop].Secondvalue.Length; arrayLoop++) {
				tmpBuildData.secondValue[arrayLoop]		= googleBuildData.dataArray[loop].Secondvalue[arrayLoop];
			}
			
			for (int arrayLoop = 0; arrayLoop < googleBuildData.dataArray[loop].Thirdvalue.Length; arrayLoop++) {
				tmpBuildData.thirdValue[arrayLoop]		= googleBuildData.dataArray[loop].Thirdvalue[arrayLoop];
			}
			
			// Example: a building table of 20 rows must use Idx 0 to 19; a building with Idx 20
			// throws here and also stops every later table, including gear and materials, from
			// loading.
			mAdminBuildData[tmpBuildData.index]			= tmpBuildData;
		}

		// 부활의집
		tmpReviveBuildingData							= new AdminReviveBuildingData();
		// Only row 0 is read. Any further rows are ignored, and a table with no rows makes
		// dataArray[0] throw IndexOutOfRangeException.
		tmpReviveBuildingData.index						= googleReviveBuldingData.dataArray[0].Idx;
		tmpReviveBuildingData.title						= googleReviveBuldingData.dataArray[0].Title;
		tmpReviveBuildingData.desc						= googleReviveBuldingData.dataArray[0].Desc;
		tmpReviveBuildingData.subDesc					= googleReviveBuldingData.dataArray[0].Subdesc;
		// cash is sized from the Needcash column and time from the Time column, so the two arrays
		// may differ in length.
		tmpReviveBuildingData.time						= new CodeStage.AntiCheat.ObscuredTypes.ObscuredInt[googleReviveBuldingData.dataArray[0].Time.Length];
		tmpReviveBuildingData.cash						= new CodeStage.AntiCheat.ObscuredTypes.ObscuredInt[googleReviveBuldingData.dataArray[0].Needcash.Length];
		// The loop variable reuses the name loop, but here it walks the Time entries of row 0, not
		// rows of the table.
		for (int loop = 0; loop < googleReviveBuldingData.dataArray[0].Time.Length; loop++) {
			tmpReviveBuildingData.time[loop]			= googleReviveBuldingData.dataArray[0].Time[loop];
		}
		for (int loop = 0; loop < googleReviveBuldingData.dataArray[0].Needcash.Length; loop++) {
			tmpReviveBuildingData.cash[loop]			= googleReviveBuldingData.dataArray[0].Needcash[loop];
		}
		// Stored at row 0's own Idx, which must be below the table's row count; with a one-row
		// table that means Idx 0.
		mAdminReviveBuilding[tmpReviveBuildingData.index]		= tmpReviveBuildingData;



		// Property rows hold only single values, so no inner copy loops are needed.
		for (int loop = 0; loop < googlePropertyData.dataArray.Length; loop++) { // 플레이어 능력
			tmpProperData								= new AdminPropertyData();
			tmpProperData.index							= googlePropertyData.dataArray[loop].Idx;
			tmpProperData.title							= googlePropertyData.dataArray[loop].Name;
			tmpProperData.unit							= googlePropertyData.dataArray[loop].Unit;
			tmpProperData.minValue						= googlePropertyData.dataArray[loop].Min;
			tmpProperData.maxValue						= googlePropertyData.dataArray[loop].Max;

			mAdminPropertyData[tmpProperData.index]		= tmpProperData;
		}

		// All seven gear loops repeat this body and differ only in the source table and the
		// literal type, so a column added for one gear slot has to be added to all seven to keep
		// every AdminGearData complete.
		for (int loop = 0; loop < googleGearWeaponData.dataArray.Length; loop++) {	// 무기 장비
			tmpGearData									= new AdminGearData();
			tmpGearData.index							= googleGearWeaponData.dataArray[loop].Idx;
			// Literal slot 0, matching the weapon table's place among the gear allocations above.
			tmpGearData.type							= 0; 
			tmpGearData.title							= googleGearWeaponData.dataArray[loop].Name;
			tmpGearData.desc							= googleGearWeaponData.dataArray[loop].Desc;
			tmpGearData.job								= googleGearWeaponData.dataArray[loop].Job;
			tmpGearData.group							= googleGearWeaponData.dataArray[loop].Group;
			// allValue is sized per row, so two weapons may carry different numbers of entries.
			tmpGearData.allValue						= new CodeStage.AntiCheat.ObscuredTypes.ObscuredInt[googleGearWeaponData.dataArray[loop].Allvalue.Length];
			// A single float copied as it is; only the percent list beside it is an array.
			tmpGearData.firstValue						= googleGearWeaponData.dataArray[loop].Firstvalue;
			tmpGearData.firstPercent					= new CodeStage.AntiCheat.ObscuredTypes.ObscuredInt[googleGearWeaponData.dataArray[loop].Firstpercent.Length];
			// secondValue and secondPercent are single ints, unlike the firstPercent array above.
			tmpGearData.secondValue						= googleGearWeaponData.dataArray[loop].Secondvalue;
			tmpGearData.secondPercent					= googleGearWeaponData.dataArray[loop].Secondpercent;
			tmpGearData.ratingValue						= new CodeStage.AntiCheat.ObscuredTypes.ObscuredInt[googleGearWeaponData.dataArray[loop].Ratingvalue.Length];
			// There are always three plus slots and three minus slots and five material slots,
			// whatever the sheet holds. Each inner array takes the length of its own column, so
			// the lengths may differ.
			tmpGearData.plusType						= new CodeStage.AntiCheat.ObscuredTypes.ObscuredInt[3];
			tmpGearData.plusValue						= new CodeStage.AntiCheat.ObscuredTypes.ObscuredInt[3][];
			tmpGearData.minusType						= new CodeStage.AntiCheat.ObscuredTypes.ObscuredInt[3];
			tmpGearData.minusValue						= new CodeStage.AntiCheat.ObscuredTypes.ObscuredInt[3][];
			tmpGearData.metIndex						= new CodeStage.AntiCheat.ObscuredTypes.ObscuredInt[5][];
			tmpGearData.metValue						= new CodeStage.AntiCheat.ObscuredTypes.ObscuredInt[5][];
			tmpGearData.buyMoney						= new CodeStage.AntiCheat.ObscuredTypes.ObscuredInt[googleGearWeaponData.dataArray[loop].Buymoney.Length];
			// The three plus types fill the fixed three-entry array by position, Plustype1 at 0
			// through Plustype3 at 2, and the minus types below follow the same pattern.
			tmpGearData.plusType[0]						= googleGearWeaponData.dataArray[loop].Plustype1;
			tmpGearData.plusType[1]						= googleGearWeaponData.dataArray[loop].Plustype2;
			tmpGearData.plusType[2]						= googleGearWeaponData.dataArray[loop].Plustype3;
			tmpGearData.plusValue[0]					= new CodeStage.AntiCheat.ObscuredTypes.ObscuredInt[googleGearWeaponData.dataArray[loop].Plusvalue1.Length];
			tmpGearData.plusValue[1]					= new CodeStage.AntiCheat.ObscuredTypes.ObscuredInt[googleGearWeaponData.dataArray[loop].Plusvalue2.Length];
			tmpGearData.plusValue[2]					= new CodeStage.AntiCheat.ObscuredTypes.ObscuredInt[googleGearWeaponData.dataArray[loop].Plusvalue3.Length];
			tmpGearData.minusType[0]					= googleGearWeaponData.dataArray[loop].Minustype1;
			tmpGearData.minusType[1]					= googleGearWeaponData.dataArray[loop].Minustype2;
			tmpGearData.minusType[2]					= googleGearWeaponData.dataArray[loop].Minustype3;
			tmpGearData.minusValue[0]					= new CodeStage.AntiCheat.ObscuredTypes.ObscuredInt[googleGearWeaponData.dataArray[loop].Minusvalue1.Length];
			tmpGearData.minusValue[1]					= new CodeStage.AntiCheat.ObscuredTypes.ObscuredInt[googleGearWeaponData.dataArray[loop].Minusvalue2.Length];
			tmpGearData.minusValue[2]					= new CodeStage.AntiCheat.ObscuredTypes.ObscuredInt[googleGearWeaponData.dataArray[loop].Minusvalue3.Length];
			// The five material columns map by position, Metidx1 to metIndex[0] up to Metidx5 to
			// metIndex[4], and likewise Metvalue1 to Metvalue5 into metValue.
			tmpGearData.metIndex[0]						= new CodeStage.AntiCheat.ObscuredTypes.ObscuredInt[googleGearWeaponData.dataArray[loop].Metidx1.Length];
			tmpGearData.metIndex[1]						= new CodeStage.AntiCheat.ObscuredTypes.ObscuredInt[googleGearWeaponData.dataArray[loop].Metidx2.Length];
			tmpGearData.metIndex[2]						= new CodeStage.AntiCheat.ObscuredTypes.ObscuredInt[googleGearWeaponData.dataArray[loop].Metidx3.Length];
			tmpGearData.metIndex[3]						= new CodeStage.AntiCheat.ObscuredTypes.ObscuredInt[googleGearWeaponData.dataArray[loop].Metidx4.Length];
			tmpGearData.metIndex[4]						= new CodeStage.AntiCheat.ObscuredTypes.ObscuredInt[googleGearWeaponData.dataArray[loop].Metidx5.Length];
			tmpGearData.metValue[0]						= new CodeStage.AntiCheat.ObscuredTypes.ObscuredInt[googleGearWeaponData.dataArray[loop].Metvalue1.Length];
			tmpGearData.metValue[1]						= new CodeStage.AntiCheat.ObscuredTypes.ObscuredInt[googleGearWeaponData.dataArray[loop].Metvalue2.Length];
			tmpGearData.metValue[2]						= new CodeStage.AntiCheat.ObscuredTypes.ObscuredInt[googleGearWeaponData.dataArray[loop].Metvalue3.Length];
			tmpGearData.metValue[3]						= new CodeStage.AntiCheat.ObscuredTypes.ObscuredInt[googleGearWeaponData.dataArray[loop].Metvalue4.Length];
			tmpGearData.metValue[4]						= new CodeStage.AntiCheat.ObscuredTypes.ObscuredInt[googleGearWeaponData.dataArray[loop].Metvalue5.Length];

			// plus
			for (int arrayLoop = 0; arrayLoop < googleGearWeaponData.dataArray[loop].Allvalue.Length; arrayLoop++) {
				tmpGearData.allValue[arrayLoop]			= googleGearWeaponData.dataArray[loop].Allvalue[arrayLoop];
			}

			for (int arrayLoop = 0; arrayLoop < googleGearWeaponData.dataArray[loop].Firstpercent.Length; arrayLoop++) {
				tmpGearData.firstPercent[arrayLoop]		= googleGearWeaponData.dataArray[loop].Firstpercent[arrayLoop];
			}

			// plusValue[0] was created from Plusvalue1's length, so bounding this loop by the same
			// column keeps the copy inside it; each following loop pairs its column with its
			// target the same way.
			for (int arrayLoop = 0; arrayLoop < googleGearWeaponData.dataArray[loop].Plusvalue1.Length; arrayLoop++) {
				tmpGearData.plusValue[0][arrayLoop]		= googleGearWeaponData.dataArray[loop].Plusvalue1[arrayLoop];
			}
			
			for (int arrayLoop = 0; arrayLoop < googleGearWeaponData.dataArray[loop].Plusvalue2.Length; arrayLoop++) {
				tmpGearData.plusValue[1][arrayLoop]		= googleGearWeaponData.dataArray[loop].Plusvalue2[arrayLoop];
			}
			
			for (int arrayLoop = 0; arrayLoop < googleGearWeaponData.dataArray[loop].Plusvalue3.Length; arrayLoop++) {
				tmpGearData.plusValue[2][arrayLoop]		= googleGearWeaponData.dataArray[loop].Plusvalue3[arrayLoop];
			}

			for (int arrayLoop = 0; arrayLoop < googleGearWeaponData.dataArray[loop].Minusvalue1.Length; arrayLoop++) {
				tmpGearData.minusValue[0][arrayLoop]	= googleGearWeaponData.dataArray[loop].Minusvalue1[arrayLoop];
			}

			for (int arrayLoop = 0; arrayLoop < googleGearWeaponData.dataArray[loop].Minusvalue2.Length; arrayLoop++) {
				tmpGearData.minusValue[1][arrayLoop]	= googleGearWeaponData.dataArray[loop].Minusvalue2[arrayLoop];
			}

			for (int arrayLoop = 0; arrayLoop < googleGearWeaponData.dataArray[loop].Minusvalue3.Length; arrayLoop++) {
				tmpGearData.minusValue[2][arrayLoop]	= googleGearWeaponData.dataArray[loop].Minusvalue3[arrayLoop];
			}

			// Material indexes and their amounts are copied in separate loops, each bounded only
			// by its own column.
			for (int arrayLoop = 0; arrayLoop < googleGearWeaponData.dataArray[loop].Metidx1.Length; arrayLoop++) {
				tmpGearData.metIndex[0][arrayLoop]		= googleGearWeaponData.dataArray[loop].Metidx1[arrayLoop];
			}

			for (int arrayLoop = 0; arrayLoop < googleGearWeaponData.dataArray[loop].Metidx2.Length; arrayLoop++) {
				tmpGearData.metIndex[1][arrayLoop]		= googleGearWeaponData.dataArray[loop].Metidx2[arrayLoop];
			}

			for (int arrayLoop = 0; arrayLoop < googleGearWeaponData.dataArray[loop].Metidx3.Length; arrayLoop++) {
				tmpGearData.metIndex[2][arrayLoop]		= googleGearWeaponData.dataArray[loop].Metidx3[arrayLoop];
			}

			for (int arrayLoop = 0; arrayLoop < googleGearWeaponData.dataArray[loop].Metidx4.Length; arrayLoop++) {
				tmpGearData.metIndex[3][arrayLoop]		= googleGearWeaponData.dataArray[loop].Metidx4[arrayLoop];
			}

			for (int arrayLoop = 0; arrayLoop < googleGearWeaponData.dataArray[loop].Metidx5.Length; arrayLoop++) {
				tmpGearData.metIndex[4][arrayLoop]		= googleGearWeaponData.dataArray[loop].Metidx5[arrayLoop];
			}

			for (int arrayLoop = 0; arrayLoop < googleGearWeaponData.dataArray[loop].Metvalue1.Length; arrayLoop++) {
				tmpGearData.metValue[0][arrayLoop]		= googleGearWeaponData.dataArray[loop].Metvalue1[arrayLoop];
			}

			for (int arrayLoop = 0; arrayLoop < googleGearWeaponData.dataArray[loop].Metvalue2.Length; arrayLoop++) {
				tmpGearData.metValue[1][arrayLoop]		= googleGearWeaponData.dataArray[loop].Metvalue2[arrayLoop];
			}

			for (int arrayLoop = 0; arrayLoop < googleGearWeaponData.dataArray[loop].Metvalue3.Length; arrayLoop++) {
				tmpGearData.metValue[2][arrayLoop]		= googleGearWeaponData.dataArray[loop].Metvalue3[arrayLoop];
			}

			for (int arrayLoop = 0; arrayLoop < googleGearWeaponData.dataArray[loop].Metvalue4.Length; arrayLoop++) {
				tmpGearData.metValue[3][arrayLoop]		= googleGearWeaponData.dataArray[loop].Metvalue4[arrayLoop];
			}

			for (int arrayLoop = 0; arrayLoop < googleGearWeaponData.dataArray[loop].Metvalue5.Length; arrayLoop++) {
				tmpGearData.metValue[4][arrayLoop]		= googleGearWeaponData.dataArray[loop].Metvalue5[arrayLoop];
			}

			for (int arrayLoop = 0; arrayLoop < googleGearWeaponData.dataArray[loop].Buymoney.Length; arrayLoop++) {
				tmpGearData.buyMoney[arrayLoop]			= googleGearWeaponData.dataArray[loop].Buymoney[arrayLoop];
			}

			// ratingValue is allocated with the other arrays at the top but copied last; the order
			// of these loops does not matter, because each writes a different array.
			for (int arrayLoop = 0; arrayLoop < googleGearWeaponData.dataArray[loop].Ratingvalue.Length; arrayLoop++) {
				tmpGearData.ratingValue[arrayLoop]		= googleGearWeaponData.dataArray[loop].Ratingvalue[arrayLoop];
			}

			// The explicit cast turns the obscured type into an int for the outer index, and the
			// Idx converts implicitly for the inner one. Example: a weapon table of 12 rows needs
			// Idx 0 to 11; Idx 12 throws here and ends Awake before the neck table is read.
			mAdminGearData[(int)tmpGearData.type][tmpGearData.index]		= tmpGearData;
		}


		// Same copy as the weapon loop, reading the neck table and writing slot 1.
		for (int loop = 0; loop < googleGearNeckData.dataArray.Length; loop++) {	// 목걸이 장비
			tmpGearData									= new AdminGearData();
			tmpGearData.index							= googleGearNeckData.dataArray[loop].Idx;
			// Slot 1 matches the neck table's position among the gear allocations; a row whose Idx
			// is beyond this table's length throws even when other slots have room.
			tmpGearData.type							= 1; 
			tmpGearData.title							= googleGearNeckData.dataArray[loop].Name;
			tmpGearData.desc							= googleGearNeckData.dataArray[loop].Desc;
			tmpGearData.job								= googleGearNeckData.dataArray[loop].Job;
			tmpGearData.group							= googleGearNeckData.dataArray[loop].Group;
			tmpGearData.allValue						= new CodeStage.AntiCheat.ObscuredTypes.ObscuredInt[googleGearNeckData.dataArray[loop].Allvalue.Length];
			tmpGearData.firstValue						= googleGearNeckData.dataArray[loop].Firstvalue;
			tmpGearData.firstPercent					= new CodeStage.AntiCheat.ObscuredTypes.ObscuredInt[googleGearNeckData.dataArray[loop].Firstpercent.Length];
			tmpGearData.secondValue						= googleGearNeckData.dataArray[loop].Secondvalue;
			tmpGearData.secondPercent					= googleGearNeckData.dataArray[loop].Secondpercent;
			tmpGearData.ratingValue						= new CodeStage.AntiCheat.ObscuredTypes.ObscuredInt[googleGearNeckData.dataArray[loop].Ratingvalue.Length];
			tmpGearData.plusType						= new CodeStage.AntiCheat.ObscuredTypes.ObscuredInt[3];
			tmpGearData.plusValue						= new CodeStage.AntiCheat.ObscuredTypes.ObscuredInt[3][];
			tmpGearData.minusType						= new CodeStage.AntiCheat.ObscuredTypes.ObscuredInt[3];
			tmpGearData.minusValue						= new CodeStage.AntiCheat.ObscuredTypes.ObscuredInt[3][];
			tmpGearData.metIndex						= new CodeStage.AntiCheat.ObscuredTypes.ObscuredInt[5][];
			tmpGearData.metValue						= new CodeStage.AntiCheat.ObscuredTypes.ObscuredInt[5][];
			tmpGearData.buyMoney						= new CodeStage.AntiCheat.ObscuredTypes.ObscuredInt[googleGearNeckData.dataArray[loop].Buymoney.Length];
			tmpGearData.plusType[0]						= googleGearNeckData.dataArray[loop].Plustype1;
			tmpGearData.plusType[1]						= googleGearNeckData.dataArray[loop].Plustype2;
			tmpGearData.plusType[2]						= googleGearNeckData.dataArray[loop].Plustype3;
			tmpGearData.plusValue[0]					= new CodeStage.AntiCheat.ObscuredTypes.ObscuredInt[googleGearNeckData.dataArray[loop].Plusvalue1.Length];
			tmpGearData.plusValue[1]					= new CodeStage.AntiCheat.ObscuredTypes.ObscuredInt[googleGearNeckData.dataArray[loop].Plusvalue2.Length];
			tmpGearData.plusValue[2]					= new CodeStage.AntiCheat.ObscuredTypes.ObscuredInt[googleGearNeckData.dataArray[loop].Plusvalue3.Length];
			tmpGearData.minusType[0]					= googleGearNeckData.dataArray[loop].Minustype1;
			tmpGearData.minusType[1]					= googleGearNeckData.dataArray[loop].Minustype2;
			tmpGearData.minusType[2]					= googleGearNeckData.dataArray[loop].Minustype3;
			tmpGearData.minusValue[0]					= new CodeStage.AntiCheat.ObscuredTypes.ObscuredInt[googleGearNeckData.dataArray[loop].Minusvalue1.Length];
			tmpGearData.minusValue[1]					= new CodeStage.AntiCheat.ObscuredTypes.ObscuredInt[googleGearNeckData.dataArray[loop].Minusvalue2.Length];
			tmpGearData.minusValue[2]					= new CodeStage.AntiCheat.ObscuredTypes.ObscuredInt[googleGearNeckData.dataArray[loop].Minusvalue3.Length];
			tmpGearData.metIndex[0]						= new CodeStage.AntiCheat.ObscuredTypes.ObscuredInt[googleGearNeckData.dataArray[loop].Metidx1.Length];
			tmpGearData.metIndex[1]						= new CodeStage.AntiCheat.ObscuredTypes.ObscuredInt[googleGearNeckData.dataArray[loop].Metidx2.Length];
			tmpGearData.metIndex[2]						= new CodeStage.AntiCheat.ObscuredTypes.ObscuredInt[googleGearNeckData.dataArray[loop].Metidx3.Length];
			tmpGearData.metIndex[3]						= new CodeStage.AntiCheat.ObscuredTypes.ObscuredInt[googleGearNeckData.dataArray[loop].Metidx4.Length];
			tmpGearData.metIndex[4]						= new CodeStage.AntiCheat.ObscuredTypes.ObscuredInt[googleGearNeckData.dataArray[loop].Metidx5.Length];
			tmpGearData.metValue[0]						= new CodeStage.AntiCheat.ObscuredTypes.ObscuredInt[googleGearNeckData.dataArray[loop].Metvalue1.Length];
			tmpGearData.metValue[1]						= new CodeStage.AntiCheat.ObscuredTypes.ObscuredInt[googleGearNeckData.dataArray[loop].Metvalue2.Length];
			tmpGearData.metValue[2]						= new CodeStage.AntiCheat.ObscuredTypes.ObscuredInt[googleGearNeckData.dataArray[loop].Metvalue3.Length];
			tmpGearData.metValue[3]						= new CodeStage.AntiCheat.ObscuredTypes.ObscuredInt[googleGearNeckData.dataArray[loop].Metvalue4.Length];
			tmpGearData.metValue[4]						= new CodeStage.AntiCheat.ObscuredTypes.ObscuredInt[googleGearNeckData.dataArray[loop].Metvalue5.Length];

			// plus
			for (int arrayLoop = 0; arrayLoop < googleGearNeckData.dataArray[loop].Allvalue.Length; arrayLoop++) {
				tmpGearData.allValue[arrayLoop]			= googleGearNeckData.dataArray[loop].Allvalue[arrayLoop];
			}
			
			for (int arrayLoop = 0; arrayLoop < googleGearNeckData.dataArray[loop].Firstpercent.Length; arrayLoop++) {
				tmpGearData.firstPercent[arrayLoop]		= googleGearNeckData.dataArray[loop].Firstpercent[arrayLoop];
			}
			
			for (int arrayLoop = 0; arrayLoop < googleGearNeckData.dataArray[loop].Plusvalue1.Length; arrayLoop++) {
				tmpGearData.plusValue[0][arrayLoop]		= googleGearNeckData.dataArray[loop].Plusvalue1[arrayLoop];
			}
			
			for (int arrayLoop = 0; arrayLoop < googleGearNeckData.dataArray[loop].Plusvalue2.Length; arrayLoop++) {
				tmpGearData.plusValue[1][arrayLoop]		= googleGearNeckData.dataArray[loop].Plusvalue2[arrayLoop];
			}
			
			for (int arrayLoop = 0; arrayLoop < googleGearNeckData.dataArray[loop].Plusvalue3.Length; arrayLoop++) {
				tmpGearData.plusValue[2][arrayLoop]		= googleGearNeckData.dataArray[loop].Plusvalue3[arrayLoop];
			}
			
			for (int arrayLoop = 0; arrayLoop < googleGearNeckData.dataArray[loop].Minusvalue1.Length; arrayLoop++) {
				tmpGearData.minusValue[0][arrayLoop]	= googleGearNeckData.dataArray[loop].Minusvalue1[arrayLoop];
			}
			
			for (int arrayLoop = 0; arrayLoop < googleGearNeckData.dataArray[loop].Minusvalue2.Length; arrayLoop++) {
				tmpGearData.minusValue[1][arrayLoop]	= googleGearNeckData.dataArray[loop].Minusvalue2[arrayLoop];
			}
			
			for (int arrayLoop = 0; arrayLoop < googleGearNeckData.dataArray[loop].Minusvalue3.Length; arrayLoop++) {
				tmpGearData.minusValue[2][arrayLoop]	= googleGearNeckData.dataArray[loop].Minusvalue3[arrayLoop];
			}
			
			for (int arrayLoop = 0; arrayLoop < googleGearNeckData.dataArray[loop].Metidx1.Length; arrayLoop++) {
				tmpGearData.metIndex[0][arrayLoop]		= googleGearNeckData.dataArray[loop].Metidx1[arrayLoop];
			}
			
			for (int arrayLoop = 0; arrayLoop < googleGearNeckData.dataArray[loop].Metidx2.Length; arrayLoop++) {
				tmpGearData.metIndex[1][arrayLoop]		= googleGearNeckData.dataArray[loop].Metidx2[arrayLoop];
			}
			
			for (int arrayLoop = 0; arrayLoop < googleGearNeckData.dataArray[loop].Metidx3.Length; arrayLoop++) {
				tmpGearData.metIndex[2][arrayLoop]		= googleGearNeckData.dataArray[loop].Metidx3[arrayLoop];
			}
			
			for (int arrayLoop = 0; arrayLoop < googleGearNeckData.dataArray[loop].Metidx4.Length; arrayLoop++) {
				tmpGearData.metIndex[3][arrayLoop]		= googleGearNeckData.dataArray[loop].Metidx4[arrayLoop];
			}
			
			for (int arrayLoop = 0; arrayLoop < googleGearNeckData.dataArray[loop].Metidx5.Length; arrayLoop++) {
				tmpGearData.metIndex[4][arrayLoop]		= googleGearNeckData.dataArray[loop].Metidx5[arrayLoop];
			}
			
			for (int arrayLoop = 0; arrayLoop < googleGearNeckData.dataArray[loop].Metvalue1.Length; arrayLoop++) {
				tmpGearData.metValue[0][arrayLoop]		= googleGearNeckData.dataArray[loop].Metvalue1[arrayLoop];
			}
			
			for (int arrayLoop = 0; arrayLoop < googleGearNeckData.dataArray[loop].Metvalue2.Length; arrayLoop++) {
				tmpGearData.metValue[1][arrayLoop]		= googleGearNeckData.dataArray[loop].Metvalue2[arrayLoop];
			}
			
			for (int arrayLoop = 0; arrayLoop < googleGearNeckData.dataArray[loop].Metvalue3.Length; arrayLoop++) {
				tmpGearData.metValue[2][arrayLoop]		= googleGearNeckData.dataArray[loop].Metvalue3[arrayLoop];
			}
			
			for (int arrayLoop = 0; arrayLoop < googleGearNeckData.dataArray[loop].Metvalue4.Length; arrayLoop++) {
				tmpGearData.metValue[3][arrayLoop]		= googleGearNeckData.dataArray[loop].Metvalue4[arrayLoop];
			}
			
			for (int arrayLoop = 0; arrayLoop < googleGearNeckData.dataArray[loop].Metvalue5.Length; arrayLoop++) {
				tmpGearData.metValue[4][arrayLoop]		= googleGearNeckData.dataArray[loop].Metvalue5[arrayLoop];
			}
			
			for (int arrayLoop = 0; arrayLoop < googleGearNeckData.dataArray[loop].Buymoney.Length; arrayLoop++) {
				tmpGearData.buyMoney[arrayLoop]			= googleGearNeckData.dataArray[loop].Buymoney[arrayLoop];
			}

			for (int arrayLoop = 0; arrayLoop < googleGearNeckData.dataArray[loop].Ratingvalue.Length; arrayLoop++) {
				tmpGearData.ratingValue[arrayLoop]		= googleGearNeckData.dataArray[loop].Ratingvalue[arrayLoop];
			}

			// Stored in the neck slot, whose inner length comes from the neck table alone, so the
			// same Idx can exist in several slots as different items.
			mAdminGearData[(int)tmpGearData.type][tmpGearData.index]		= tmpGearData;
		}

		// Ring loop with the same body, writing slot 2.
		for (int loop = 0; loop < googleGearRingData.dataArray.Length; loop++) {	// 반지 장비
			tmpGearData									= new AdminGearData();
			tmpGearData.index							= googleGearRingData.dataArray[loop].Idx;
			// Slot 2 matches the ring table's position among the gear allocations.
			tmpGearData.type							= 2; 
			tmpGearData.title							= googleGearRingData.dataArray[loop].Name;
			tmpGearData.desc							= googleGearRingData.dataArray[loop].Desc;
			tmpGearData.job								= googleGearRingData.dataArray[loop].Job;
			tmpGearData.group							= googleGearRingData.dataArray[loop].Group;
			tmpGearData.allValue						= new CodeStage.AntiCheat.ObscuredTypes.ObscuredInt[googleGearRingData.dataArray[loop].Allvalue.Length];
			tmpGearData.firstValue						= googleGearRingData.dataArray[loop].Firstvalue;
			tmpGearData.firstPercent					= new CodeStage.AntiCheat.ObscuredTypes.ObscuredInt[googleGearRingData.dataArray[loop].Firstpercent.Length];
			tmpGearData.secondValue						= googleGearRingData.dataArray[loop].Secondvalue;
			tmpGearData.secondPercent					= googleGearRingData.dataArray[loop].Secondpercent;
			tmpGearData.ratingValue						= new CodeStage.AntiCheat.ObscuredTypes.ObscuredInt[googleGearRingData.dataArray[loop].Ratingvalue.Length];
			tmpGearData.plusType						= new CodeStage.AntiCheat.ObscuredTypes.ObscuredInt[3];
			tmpGearData.plusValue						= new CodeStage.AntiCheat.ObscuredTypes.ObscuredInt[3][];
			tmpGearData.minusType						= new CodeStage.AntiCheat.ObscuredTypes.ObscuredInt[3];
			tmpGearData.minusValue						= new CodeStage.AntiCheat.ObscuredTypes.ObscuredInt[3][];
			tmpGearData.metIndex						= new CodeStage.AntiCheat.ObscuredTypes.ObscuredInt[5][];
			tmpGearData.metValue						= new CodeStage.AntiCheat.ObscuredTypes.ObscuredInt[5][];
			tmpGearData.buyMoney						= new CodeStage.AntiCheat.ObscuredTypes.ObscuredInt[googleGearRingData.dataArray[loop].Buymoney.Length];
			tmpGearData.plusType[0]						= googleGearRingData.dataArray[loop].Plustype1;
			tmpGearData.plusType[1]						= googleGearRingData.dataArray[loop].Plustype2;
			tmpGearData.plusType[2]						= googleGearRingData.dataArray[loop].Plustype3;
			tmpGearData.plusValue[0]					= new CodeStage.AntiCheat.ObscuredTypes.ObscuredInt[googleGearRingData.dataArray[loop].Plusvalue1.Length];
			tmpGearData.plusValue[1]					= new CodeStage.AntiCheat.ObscuredTypes.ObscuredInt[googleGearRingData.dataArray[loop].Plusvalue2.Length];
			tmpGearData.plusValue[2]					= new CodeStage.AntiCheat.ObscuredTypes.ObscuredInt[googleGearRingData.dataArray[loop].Plusvalue3.Length];
			tmpGearData.minusType[0]					= googleGearRingData.dataArray[loop].Minustype1;
			tmpGearData.minusType[1]					= googleGearRingData.dataArray[loop].Minustype2;
			tmpGearData.minusType[2]					= googleGearRingData.dataArray[loop].Minustype3;
			tmpGearData.minusValue[0]					= new CodeStage.AntiCheat.ObscuredTypes.ObscuredInt[googleGearRingData.dataArray[loop].Minusvalue1.Length];
			tmpGearData.minusValue[1]					= new CodeStage.AntiCheat.ObscuredTypes.ObscuredInt[googleGearRingData.dataArray[loop].Minusvalue2.Length];
			tmpGearData.minusValue[2]					= new CodeStage.AntiCheat.ObscuredTypes.ObscuredInt[googleGearRingData.dataArray[loop].Minusvalue3.Length];
			tmpGearData.metIndex[0]						= new CodeStage.AntiCheat.ObscuredTypes.ObscuredInt[googleGearRingData.dataArray[loop].Metidx1.Length];
			tmpGearData.metIndex[1]						= new CodeStage.AntiCheat.ObscuredTypes.ObscuredInt[googleGearRingData.dataArray[loop].Metidx2.Length];
			tmpGearData.metIndex[2]						= new CodeStage.AntiCheat.ObscuredTypes.ObscuredInt[googleGearRingData.dataArray[loop].Metidx3.Length];
			tmpGearData.metIndex[3]						= new CodeStage.AntiCheat.ObscuredTypes.ObscuredInt[googleGearRingData.dataArray[loop].Metidx4.Length];
			tmpGearData.metIndex[4]						= new CodeStage.AntiCheat.ObscuredTypes.ObscuredInt[googleGearRingData.dataArray[loop].Metidx5.Length];
			tmpGearData.metValue[0]						= new CodeStage.AntiCheat.ObscuredTypes.ObscuredInt[googleGearRingData.dataArray[loop].Metvalue1.Length];
			tmpGearData.metValue[1]						= new CodeStage.AntiCheat.ObscuredTypes.ObscuredInt[googleGearRingData.dataArray[loop].Metvalue2.Length];
			tmpGearData.metValue[2]						= new CodeStage.AntiCheat.ObscuredTypes.ObscuredInt[googleGearRingData.dataArray[loop].Metvalue3.Length];
			tmpGearData.metValue[3]						= new CodeStage.AntiCheat.ObscuredTypes.ObscuredInt[googleGearRingData.dataArray[loop].Metvalue4.Length];
			tmpGearData.metValue[4]						= new CodeStage.AntiCheat.ObscuredTypes.ObscuredInt[googleGearRingData.dataArray[loop].Metvalue5.Length];

			// plus
			for (int arrayLoop = 0; arrayLoop < googleGearRingData.dataArray[loop].Allvalue.Length; arrayLoop++) {
				tmpGearData.allValue[arrayLoop]			= googleGearRingData.dataArray[loop].Allvalue[arrayLoop];
			}
			
			for (int arrayLoop = 0; arrayLoop < googleGearRingData.dataArray[loop].Firstpercent.Length; arrayLoop++) {
				tmpGearData.firstPercent[arrayLoop]		= googleGearRingData.dataArray[loop].Firstpercent[arrayLoop];
			}
			
			for (int arrayLoop = 0; arrayLoop < googleGearRingData.dataArray[loop].Plusvalue1.Length; arrayLoop++) {
				tmpGearData.plusValue[0][arrayLoop]		= googleGearRingData.dataArray[loop].Plusvalue1[arrayLoop];
			}
			
			for (int arrayLoop = 0; arrayLoop < googleGearRingData.dataArray[loop].Plusvalue2.Length; arrayLoop++) {
				tmpGearData.plusValue[1][arrayLoop]		= googleGearRingData.dataArray[loop].Plusvalue2[arrayLoop];
			}
			
			for (int arrayLoop = 0; arrayLoop < googleGearRingData.dataArray[loop].Plusvalue3.Length; arrayLoop++) {
				tmpGearData.plusValue[2][arrayLoop]		= googleGearRingData.dataArray[loop].Plusvalue3[arrayLoop];
			}
			
			for (int arrayLoop = 0; arrayLoop < googleGearRingData.dataArray[loop].Minusvalue1.Length; arrayLoop++) {
				tmpGearData.minusValue[0][arrayLoop]	= googleGearRingData.dataArray[loop].Minusvalue1[arrayLoop];
			}
			
			for (int arrayLoop = 0; arrayLoop < googleGearRingData.dataArray[loop].Minusvalue2.Length; arrayLoop++) {
				tmpGearData.minusValue[1][arrayLoop]	= googleGearRingData.dataArray[loop].Minusvalue2[arrayLoop];
			}
			
			for (int arrayLoop = 0; arrayLoop < googleGearRingData.dataArray[loop].Minusvalue3.Length; arrayLoop++) {
				tmpGearData.minusValue[2][arrayLoop]	= googleGearRingData.dataArray[loop].Minusvalue3[arrayLoop];
			}
			
			for (int arrayLoop = 0; arrayLoop < googleGearRingData.dataArray[loop].Metidx1.Length; arrayLoop++) {
				tmpGearData.metIndex[0][arrayLoop]		= googleGearRingData.dataArray[loop].Metidx1[arrayLoop];
			}
			
			for (int arrayLoop = 0; arrayLoop < googleGearRingData.dataArray[loop].Metidx2.Length; arrayLoop++) {
				tmpGearData.metIndex[1][arrayLoop]		= googleGearRingData.dataArray[loop].Metidx2[arrayLoop];
			}
			
			for (int arrayLoop = 0; arrayLoop < googleGearRingData.dataArray[loop].Metidx3.Length; arrayLoop++) {
				tmpGearData.metIndex[2][arrayLoop]		= googleGearRingData.dataArray[loop].Metidx3[arrayLoop];
			}
			
			for (int arrayLoop = 0; arrayLoop < googleGearRingData.dataArray[loop].Metidx4.Length; arrayLoop++) {
				tmpGearData.metIndex[3][arrayLoop]		= googleGearRingData.dataArray[loop].Metidx4[arrayLoop];
			}
			
			for (int arrayLoop = 0; arrayLoop < googleGearRingData.dataArray[loop].Metidx5.Length; arrayLoop++) {
				tmpGearData.metIndex[4][arrayLoop]		= googleGearRingData.dataArray[loop].Metidx5[arrayLoop];
			}
			
			for (int arrayLoop = 0; arrayLoop < googleGearRingData.dataArray[loop].Metvalue1.Length; arrayLoop++) {
				tmpGearData.metValue[0][arrayLoop]		= googleGearRingData.dataArray[loop].Metvalue1[arrayLoop];
			}
			
			for (int arrayLoop = 0; arrayLoop < googleGearRingData.dataArray[loop].Metvalue2.Length; arrayLoop++) {
				tmpGearData.metValue[1][arrayLoop]		= googleGearRingData.dataArray[loop].Metvalue2[arrayLoop];
			}
			
			for (int arrayLoop = 0; arrayLoop < googleGearRingData.dataArray[loop].Metvalue3.Length; arrayLoop++) {
				tmpGearData.metValue[2][arrayLoop]		= googleGearRingData.dataArray[loop].Metvalue3[arrayLoop];
			}
			
			for (int arrayLoop = 0; arrayLoop < googleGearRingData.dataArray[loop].Metvalue4.Length; arrayLoop++) {
				tmpGearData.metValue[3][arrayLoop]		= googleGearRingData.dataArray[loop].Metvalue4[arrayLoop];
			}
			
			for (int arrayLoop = 0; arrayLoop < googleGearRingData.dataArray[loop].Metvalue5.Length; arrayLoop++) {
				tmpGearData.metValue[4][arrayLoop]		= googleGearRingData.dataArray[loop].Metvalue5[arrayLoop];
			}
			
			for (int arrayLoop = 0; arrayLoop < googleGearRingData.dataArray[loop].Buymoney.Length; arrayLoop++) {
				tmpGearData.buyMoney[arrayLoop]			= googleGearRingData.dataArray[loop].Buymoney[arrayLoop];
			}

			for (int arrayLoop = 0; arrayLoop < googleGearRingData.dataArray[loop].Ratingvalue.Length; arrayLoop++) {
				tmpGearData.ratingValue[arrayLoop]		= googleGearRingData.dataArray[loop].Ratingvalue[arrayLoop];
			}

			// Stored in slot 2; Idx values here are counted separately from weapon and neck Idx
			// values.
			mAdminGearData[(int)tmpGearData.type][tmpGearData.index]					= tmpGearData;
		}

		// Helmet loop with the same body, writing slot 3.
		for (int loop = 0; loop < googleGearHelmetData.dataArray.Length; loop++) {	// 장비 장비
			tmpGearData									= new AdminGearData();
			tmpGearData.index							= googleGearHelmetData.dataArray[loop].Idx;
			// Slot 3 matches the helmet table's position among the gear allocations.
			tmpGearData.type							= 3; 
			tmpGearData.title							= googleGearHelmetData.dataArray[loop].Name;
			tmpGearData.desc							= googleGearHelmetData.dataArray[loop].Desc;
			tmpGearData.job								= googleGearHelmetData.dataArray[loop].Job;
			tmpGearData.group							= googleGearHelmetData.dataArray[loop].Group;
			tmpGearData.allValue						= new CodeStage.AntiCheat.ObscuredTypes.ObscuredInt[googleGearHelmetData.dataArray[loop].Allvalue.Length];
			tmpGearData.firstValue						= googleGearHelmetData.dataArray[loop].Firstvalue;
			tmpGearData.firstPercent					= new CodeStage.AntiCheat.ObscuredTypes.ObscuredInt[googleGearHelmetData.dataArray[loop].Firstpercent.Length];
			tmpGearData.secondValue						= googleGearHelmetData.dataArray[loop].Secondvalue;
			tmpGearData.secondPercent					= googleGearHelmetData.dataArray[loop].Secondpercent;
			tmpGearData.ratingValue						= new CodeStage.AntiCheat.ObscuredTypes.ObscuredInt[googleGearHelmetData.dataArray[loop].Ratingvalue.Length];
			tmpGearData.plusType						= new CodeStage.AntiCheat.ObscuredTypes.ObscuredInt[3];
			tmpGearData.plusValue						= new CodeStage.AntiCheat.ObscuredTypes.ObscuredInt[3][];
			tmpGearData.minusType						= new CodeStage.AntiCheat.ObscuredTypes.ObscuredInt[3];
			tmpGearData.minusValue						= new CodeStage.AntiCheat.ObscuredTypes.ObscuredInt[3][];
			tmpGearData.metIndex						= new CodeStage.AntiCheat.ObscuredTypes.ObscuredInt[5][];
			tmpGearData.metValue						= new CodeStage.AntiCheat.ObscuredTypes.ObscuredInt[5][];
			tmpGearData.buyMoney						= new CodeStage.AntiCheat.ObscuredTypes.ObscuredInt[googleGearHelmetData.dataArray[loop].Buymoney.Length];
			tmpGearData.plusType[0]						= googleGearHelmetData.dataArray[loop].Plustype1;
			tmpGearData.plusType[1]						= googleGearHelmetData.dataArray[loop].Plustype2;
			tmpGearData.plusType[2]						= googleGearHelmetData.dataArray[loop].Plustype3;
			tmpGearData.plusValue[0]					= new CodeStage.AntiCheat.ObscuredTypes.ObscuredInt[googleGearHelmetData.dataArray[loop].Plusvalue1.Length];
			tmpGearData.plusValue[1]					= new CodeStage.AntiCheat.ObscuredTypes.ObscuredInt[googleGearHelmetData.dataArray[loop].Plusvalue2.Length];
			tmpGearData.plusValue[2]					= new CodeStage.AntiCheat.ObscuredTypes.ObscuredInt[googleGearHelmetData.dataArray[loop].Plusvalue3.Length];
			tmpGearData.minusType[0]					= googleGearHelmetData.dataArray[loop].Minustype1;
			tmpGearData.minusType[1]					= googleGearHelmetData.dataArray[loop].Minustype2;
			tmpGearData.minusType[2]					= googleGearHelmetData.dataArray[loop].Minustype3;
			tmpGearData.minusValue[0]					= new CodeStage.AntiCheat.ObscuredTypes.ObscuredInt[googleGearHelmetData.dataArray[loop].Minusvalue1.Length];
			tmpGearData.minusValue[1]					= new CodeStage.AntiCheat.ObscuredTypes.ObscuredInt[googleGearHelmetData.dataArray[loop].Minusvalue2.Length];
			tmpGearData.minusValue[2]					= new CodeStage.AntiCheat.ObscuredTypes.ObscuredInt[googleGearHelmetData.dataArray[loop].Minusvalue3.Length];
			tmpGearData.metIndex[0]						= new CodeStage.AntiCheat.ObscuredTypes.ObscuredInt[googleGearHelmetData.dataArray[loop].Metidx1.Length];
			tmpGearData.metIndex[1]						= new CodeStage.AntiCheat.ObscuredTypes.ObscuredInt[googleGearHelmetData.dataArray[loop].Metidx2.Length];
			tmpGearData.metIndex[2]						= new CodeStage.AntiCheat.ObscuredTypes.ObscuredInt[googleGearHelmetData.dataArray[loop].Metidx3.Length];
			tmpGearData.metIndex[3]						= new CodeStage.AntiCheat.ObscuredTypes.ObscuredInt[googleGearHelmetData.dataArray[loop].Metidx4.Length];
			tmpGearData.metIndex[4]						= new CodeStage.AntiCheat.ObscuredTypes.ObscuredInt[googleGearHelmetData.dataArray[loop].Metidx5.Length];
			tmpGearData.metValue[0]						= new CodeStage.AntiCheat.ObscuredTypes.ObscuredInt[googleGearHelmetData.dataArray[loop].Metvalue1.Length];
			tmpGearData.metValue[1]						= new CodeStage.AntiCheat.ObscuredTypes.ObscuredInt[googleGearHelmetData.dataArray[loop].Metvalue2.Length];
			tmpGearData.metValue[2]						= new CodeStage.AntiCheat.ObscuredTypes.ObscuredInt[googleGearHelmetData.dataArray[loop].Metvalue3.Length];
			tmpGearData.metValue[3]						= new CodeStage.AntiCheat.ObscuredTypes.ObscuredInt[googleGearHelmetData.dataArray[loop].Metvalue4.Length];
			tmpGearData.metValue[4]						= new CodeStage.AntiCheat.ObscuredTypes.ObscuredInt[googleGearHelmetData.dataArray[loop].Metvalue5.Length];

			// plus
			for (int arrayLoop = 0; arrayLoop < googleGearHelmetData.dataArray[loop].Allvalue.Length; arrayLoop++) {
				tmpGearData.allValue[arrayLoop]			= googleGearHelmetData.dataArray[loop].Allvalue[arrayLoop];
			}
			
			for (int arrayLoop = 0; arrayLoop < googleGearHelmetData.dataArray[loop].Firstpercent.Length; arrayLoop++) {
				tmpGearData.firstPercent[arrayLoop]		= googleGearHelmetData.dataArray[loop].Firstpercent[arrayLoop];
			}
			
			for (int arrayLoop = 0; arrayLoop < googleGearHelmetData.dataArray[loop].Plusvalue1.Length; arrayLoop++) {
				tmpGearData.plusValue[0][arrayLoop]		= googleGearHelmetData.dataArray[loop].Plusvalue1[arrayLoop];
			}
			
			for (int arrayLoop = 0; arrayLoop < googleGearHelmetData.dataArray[loop].Plusvalue2.Length; arrayLoop++) {
				tmpGearData.plusValue[1][arrayLoop]		= googleGearHelmetData.dataArray[loop].Plusvalue2[arrayLoop];
			}
			
			for (int arrayLoop = 0; arrayLoop < googleGearHelmetData.dataArray[loop].Plusvalue3.Length; arrayLoop++) {
				tmpGearData.plusValue[2][arrayLoop]		= googleGearHelmetData.dataArray[loop].Plusvalue3[arrayLoop];
			}
			
			for (int arrayLoop = 0; arrayLoop < googleGearHelmetData.dataArray[loop].Minusvalue1.Length; arrayLoop++) {
				tmpGearData.minusValue[0][arrayLoop]	= googleGearHelmetData.dataArray[loop].Minusvalue1[arrayLoop];
			}
			
			for (int arrayLoop = 0; arrayLoop < googleGearHelmetData.dataArray[loop].Minusvalue2.Length; arrayLoop++) {
				tmpGearData.minusValue[1][arrayLoop]	= googleGearHelmetData.dataArray[loop].Minusvalue2[arrayLoop];
			}
			
			for (int arrayLoop = 0; arrayLoop < googleGearHelmetData.dataArray[loop].Minusvalue3.Length; arrayLoop++) {
				tmpGearData.minusValue[2][arrayLoop]	= googleGearHelmetData.dataArray[loop].Minusvalue3[arrayLoop];
			}
			
			for (int arrayLoop = 0; arrayLoop < googleGearHelmetData.dataArray[loop].Metidx1.Length; arrayLoop++) {
				tmpGearData.metIndex[0][arrayLoop]		= googleGearHelmetData.dataArray[loop].Metidx1[arrayLoop];
			}
			
			for (int arrayLoop = 0; arrayLoop < googleGearHelmetData.dataArray[loop].Metidx2.Length; arrayLoop++) {
				tmpGearData.metIndex[1][arrayLoop]		= googleGearHelmetData.dataArray[loop].Metidx2[arrayLoop];
			}
			
			for (int arrayLoop = 0; arrayLoop < googleGearHelmetData.dataArray[loop].Metidx3.Length; arrayLoop++) {
				tmpGearData.metIndex[2][arrayLoop]		= googleGearHelmetData.dataArray[loop].Metidx3[arrayLoop];
			}
			
			for (int arrayLoop = 0; arrayLoop < googleGearHelmetData.dataArray[loop].Metidx4.Length; arrayLoop++) {
				tmpGearData.metIndex[3][arrayLoop]		= googleGearHelmetData.dataArray[loop].Metidx4[arrayLoop];
			}
			
			for (int arrayLoop = 0; arrayLoop < googleGearHelmetData.dataArray[loop].Metidx5.Length; arrayLoop++) {
				tmpGearData.metIndex[4][arrayLoop]		= googleGearHelmetData.dataArray[loop].Metidx5[arrayLoop];
			}
			
			for (int arrayLoop = 0; arrayLoop < googleGearHelmetData.dataArray[loop].Metvalue1.Length; arrayLoop++) {
				tmpGearData.metValue[0][arrayLoop]		= googleGearHelmetData.dataArray[loop].Metvalue1[arrayLoop];
			}
			
			for (int arrayLoop = 0; arrayLoop < googleGearHelmetData.dataArray[loop].Metvalue2.Length; arrayLoop++) {
				tmpGearData.metValue[1][arrayLoop]		= googleGearHelmetData.dataArray[loop].Metvalue2[arrayLoop];
			}
			
			for (int arrayLoop = 0; arrayLoop < googleGearHelmetData.dataArray[loop].Metvalue3.Length; arrayLoop++) {
				tmpGearData.metValue[2][arrayLoop]		= googleGearHelmetData.dataArray[loop].Metvalue3[arrayLoop];
			}
			
			for (int arrayLoop = 0; arrayLoop < googleGearHelmetData.dataArray[loop].Metvalue4.Length; arrayLoop++) {
				tmpGearData.metValue[3][arrayLoop]		= googleGearHelmetData.dataArray[loop].Metvalue4[arrayLoop];
			}
			
			for (int arrayLoop = 0; arrayLoop < googleGearHelmetData.dataArray[loop].Metvalue5.Length; arrayLoop++) {
				tmpGearData.metValue[4][arrayLoop]		= googleGearHelmetData.dataArray[loop].Metvalue5[arrayLoop];
			}
			
			for (int arrayLoop = 0; arrayLoop < googleGearHelmetData.dataArray[loop].Buymoney.Length; arrayLoop++) {
				tmpGearData.buyMoney[arrayLoop]			= googleGearHelmetData.dataArray[loop].Buymoney[arrayLoop];
			}

			for (int arrayLoop = 0; arrayLoop < googleGearHelmetData.dataArray[loop].Ratingvalue.Length; arrayLoop++) {
				tmpGearData.ratingValue[arrayLoop]		= googleGearHelmetData.dataArray[loop].Ratingvalue[arrayLoop];
			}

			// Stored in slot 3, with Idx bounded by the helmet table's own row count.
			mAdminGearData[(int)tmpGearData.type][tmpGearData.index]		= tmpGearData;
		}

		// Armor loop with the same body, writing slot 4.
		for (int loop = 0; loop < googleGearArmorData.dataArray.Length; loop++) {	// 갑옷 장비
			tmpGearData									= new AdminGearData();
			tmpGearData.index							= googleGearArmorData.dataArray[loop].Idx;
			// Slot 4 matches the armor table's position among the gear allocations.
			tmpGearData.type							= 4; 
			tmpGearData.title							= googleGearArmorData.dataArray[loop].Name;
			tmpGearData.desc							= googleGearArmorData.dataArray[loop].Desc;
			tmpGearData.job								= googleGearArmorData.dataArray[loop].Job;
			tmpGearData.group							= googleGearArmorData.dataArray[loop].Group;
			tmpGearData.allValue						= new CodeStage.AntiCheat.ObscuredTypes.ObscuredInt[googleGearArmorData.dataArray[loop].Allvalue.Length];
			tmpGearData.firstValue						= googleGearArmorData.dataArray[loop].Firstvalue;
			tmpGearData.firstPercent					= new CodeStage.AntiCheat.ObscuredTypes.ObscuredInt[googleGearArmorData.dataArray[loop].Firstpercent.Length];
			tmpGearData.secondValue						= googleGearArmorData.dataArray[loop].Secondvalue;
			tmpGearData.secondPercent					= googleGearArmorData.dataArray[loop].Secondpercent;
			tmpGearData.ratingValue						= new CodeStage.AntiCheat.ObscuredTypes.ObscuredInt[googleGearArmorData.dataArray[loop].Ratingvalue.Length];
			tmpGearData.plusType						= new CodeStage.AntiCheat.ObscuredTypes.ObscuredInt[3];
			tmpGearData.plusValue						= new CodeStage.AntiCheat.ObscuredTypes.ObscuredInt[3][];
			tmpGearData.minusType						= new CodeStage.AntiCheat.ObscuredTypes.ObscuredInt[3];
			tmpGearData.minusValue						= new CodeStage.AntiCheat.ObscuredTypes.ObscuredInt[3][];
			tmpGearData.metIndex						= new CodeStage.AntiCheat.ObscuredTypes.ObscuredInt[5][];
			tmpGearData.metValue						= new CodeStage.AntiCheat.ObscuredTypes.ObscuredInt[5][];
			tmpGearData.buyMoney						= new CodeStage.AntiCheat.ObscuredTypes.ObscuredInt[googleGearArmorData.dataArray[loop].Buymoney.Length];
			tmpGearData.plusType[0]						= googleGearArmorData.dataArray[loop].Plustype1;
			tmpGearData.plusType[1]						= googleGearArmorData.dataArray[loop].Plustype2;
			tmpGearData.plusType[2]						= googleGearArmorData.dataArray[loop].Plustype3;
			tmpGearData.plusValue[0]					= new CodeStage.AntiCheat.ObscuredTypes.ObscuredInt[googleGearArmorData.dataArray[loop].Plusvalue1.Length];
			tmpGearData.plusValue[1]					= new CodeStage.AntiCheat.ObscuredTypes.ObscuredInt[googleGearArmorData.dataArray[loop].Plusvalue2.Length];
			tmpGearData.plusValue[2]					= new CodeStage.AntiCheat.ObscuredTypes.ObscuredInt[googleGearArmorData.dataArray[loop].Plusvalue3.Length];
			tmpGearData.minusType[0]					= googleGearArmorData.dataArray[loop].Minustype1;
			tmpGearData.minusType[1]					= googleGearArmorData.dataArray[loop].Minustype2;
			tmpGearData.minusType[2]					= googleGearArmorData.dataArray[loop].Minustype3;
			tmpGearData.minusValue[0]					= new CodeStage.AntiCheat.ObscuredTypes.ObscuredInt[googleGearArmorData.dataArray[loop].Minusvalue1.Length];
			tmpGearData.minusValue[1]					= new CodeStage.AntiCheat.ObscuredTypes.ObscuredInt[googleGearArmorData.dataArray[loop].Minusvalue2.Length];
			tmpGearData.minusValue[2]					= new CodeStage.AntiCheat.ObscuredTypes.ObscuredInt[googleGearArmorData.dataArray[loop].Minusvalue3.Length];
			tmpGearData.metIndex[0]						= new CodeStage.AntiCheat.ObscuredTypes.ObscuredInt[googleGearArmorData.dataArray[loop].Metidx1.Length];
			tmpGearData.metIndex[1]						= new CodeStage.AntiCheat.ObscuredTypes.ObscuredInt[googleGearArmorData.dataArray[loop].Metidx2.Length];
			tmpGearData.metIndex[2]						= new CodeStage.AntiCheat.ObscuredTypes.ObscuredInt[googleGearArmorData.dataArray[loop].Metidx3.Length];
			tmpGearData.metIndex[3]						= new CodeStage.AntiCheat.ObscuredTypes.ObscuredInt[googleGearArmorData.dataArray[loop].Metidx4.Length];
			tmpGearData.metIndex[4]						= new CodeStage.AntiCheat.ObscuredTypes.ObscuredInt[googleGearArmorData.dataArray[loop].Metidx5.Length];
			tmpGearData.metValue[0]						= new CodeStage.AntiCheat.ObscuredTypes.ObscuredInt[googleGearArmorData.dataArray[loop].Metvalue1.Length];
			tmpGearData.metValue[1]						= new CodeStage.AntiCheat.ObscuredTypes.ObscuredInt[googleGearArmorData.dataArray[loop].Metvalue2.Length];
			tmpGearData.metValue[2]						= new CodeStage.AntiCheat.ObscuredTypes.ObscuredInt[googleGearArmorData.dataArray[loop].Metvalue3.Length];
			tmpGearData.metValue[3]						= new CodeStage.AntiCheat.ObscuredTypes.ObscuredInt[googleGearArmorData.dataArray[loop].Metvalue4.Length];
			tmpGearData.metValue[4]						= new CodeStage.AntiCheat.ObscuredTypes.ObscuredInt[googleGearArmorData.dataArray[loop].Metvalue5.Length];

			// plus
			for (int arrayLoop = 0; arrayLoop < googleGearArmorData.dataArray[loop].Allvalue.Length; arrayLoop++) {
				tmpGearData.allValue[arrayLoop]			= googleGearArmorData.dataArray[loop].Allvalue[arrayLoop];
			}
			
			for (int arrayLoop = 0; arrayLoop < googleGearArmorData.dataArray[loop].Firstpercent.Length; arrayLoop++) {
				tmpGearData.firstPercent[arrayLoop]		= googleGearArmorData.dataArray[loop].Firstpercent[arrayLoop];
			}
			
			for (int arrayLoop = 0; arrayLoop < googleGearArmorData.dataArray[loop].Plusvalue1.Length; arrayLoop++) {
				tmpGearData.plusValue[0][arrayLoop]		= googleGearArmorData.dataArray[loop].Plusvalue1[arrayLoop];
			}
			
			for (int arrayLoop = 0; arrayLoop < googleGearArmorData.dataArray[loop].Plusvalue2.Length; arrayLoop++) {
				tmpGearData.plusValue[1][arrayLoop]		= googleGearArmorData.dataArray[loop].Plusvalue2[arrayLoop];
			}
			
			for (int arrayLoop = 0; arrayLoop < googleGearArmorData.dataArray[loop].Plusvalue3.Length; arrayLoop++) {
				tmpGearData.plusValue[2][arrayLoop]		= googleGearArmorData.dataArray[loop].Plusvalue3[arrayLoop];
			}
			
			for (int arrayLoop = 0; arrayLoop < googleGearArmorData.dataArray[loop].Minusvalue1.Length; arrayLoop++) {
				tmpGearData.minusValue[0][arrayLoop]	= googleGearArmorData.dataArray[loop].Minusvalue1[arrayLoop];
			}
			
			for (int arrayLoop = 0; arrayLoop < googleGearArmorData.dataArray[loop].Minusvalue2.Length; arrayLoop++) {
				tmpGearData.minusValue[1][arrayLoop]	= googleGearArmorData.dataArray[loop].Minusvalue2[arrayLoop];
			}
			
			for (int arrayLoop = 0; arrayLoop < googleGearArmorData.dataArray[loop].Minusvalue3.Length; arrayLoop++) {
				tmpGearData.minusValue[2][arrayLoop]	= googleGearArmorData.dataArray[loop].Minusvalue3[arrayLoop];
			}
			
			for (int arrayLoop = 0; arrayLoop < googleGearArmorData.dataArray[loop].Metidx1.Length; arrayLoop++) {
				tmpGearData.metIndex[0][arrayLoop]		= googleGearArmorData.dataArray[loop].Metidx1[arrayLoop];
			}
			
			for (int arrayLoop = 0; arrayLoop < googleGearArmorData.dataArray[loop].Metidx2.Length; arrayLoop++) {
				tmpGearData.metIndex[1][arrayLoop]		= googleGearArmorData.dataArray[loop].Metidx2[arrayLoop];
			}
			
			for (int arrayLoop = 0; arrayLoop < googleGearArmorData.dataArray[loop].Metidx3.Length; arrayLoop++) {
				tmpGearData.metIndex[2][arrayLoop]		= googleGearArmorData.dataArray[loop].Metidx3[arrayLoop];
			}
			
			for (int arrayLoop = 0; arrayLoop < googleGearArmorData.dataArray[loop].Metidx4.Length; arrayLoop++) {
				tmpGearData.metIndex[3][arrayLoop]		= googleGearArmorData.dataArray[loop].Metidx4[arrayLoop];
			}
			
			for (int arrayLoop = 0; arrayLoop < googleGearArmorData.dataArray[loop].Metidx5.Length; arrayLoop++) {
				tmpGearData.metIndex[4][arrayLoop]		= googleGearArmorData.dataArray[loop].Metidx5[arrayLoop];
			}
			
			for (int arrayLoop = 0; arrayLoop < googleGearArmorData.dataArray[loop].Metvalue1.Length; arrayLoop++) {
				tmpGearData.metValue[0][arrayLoop]		= googleGearArmorData.dataArray[loop].Metvalue1[arrayLoop];
			}
			
			for (int arrayLoop = 0; arrayLoop < googleGearArmorData.dataArray[loop].Metvalue2.Length; arrayLoop++) {
				tmpGearData.metValue[1][arrayLoop]		= googleGearArmorData.dataArray[loop].Metvalue2[arrayLoop];
			}
			
			for (int arrayLoop = 0; arrayLoop < googleGearArmorData.dataArray[loop].Metvalue3.Length; arrayLoop++) {
				tmpGearData.metValue[2][arrayLoop]		= googleGearArmorData.dataArray[loop].Metvalue3[arrayLoop];
			}
			
			for (int arrayLoop = 0; arrayLoop < googleGearArmorData.dataArray[loop].Metvalue4.Length; arrayLoop++) {
				tmpGearData.metValue[3][arrayLoop]		= googleGearArmorData.dataArray[loop].Metvalue4[arrayLoop];
			}
			
			for (int arrayLoop = 0; arrayLoop < googleGearArmorData.dataArray[loop].Metvalue5.Length; arrayLoop++) {
				tmpGearData.metValue[4][arrayLoop]		= googleGearArmorData.dataArray[loop].Metvalue5[arrayLoop];
			}
			
			for (int arrayLoop = 0; arrayLoop < googleGearArmorData.dataArray[loop].Buymoney.Length; arrayLoop++) {
				tmpGearData.buyMoney[arrayLoop]			= googleGearArmorData.dataArray[loop].Buymoney[arrayLoop];
			}

			for (int arrayLoop = 0; arrayLoop < googleGearArmorData.dataArray[loop].Ratingvalue.Length; arrayLoop++) {
				tmpGearData.ratingValue[arrayLoop]		= googleGearArmorData.dataArray[loop].Ratingvalue[arrayLoop];
			}

			// Stored in slot 4, with Idx bounded by the armor table's own row count.
			mAdminGearData[(int)tmpGearData.type][tmpGearData.index]		= tmpGearData;
		}

		// Glove loop with the same body, reading googleGearGolveData and writing slot 5.
		for (int loop = 0; loop < googleGearGolveData.dataArray.Length; loop++) {	// 장갑 장비
			tmpGearData									= new AdminGearData();
			tmpGearData.index							= googleGearGolveData.dataArray[loop].Idx;
			// Slot 5 matches the glove table's position among the gear allocations.
			tmpGearData.type							= 5; 
			tmpGearData.title							= googleGearGolveData.dataArray[loop].Name;
			tmpGearData.desc							= googleGearGolveData.dataArray[loop].Desc;
			tmpGearData.job								= googleGearGolveData.dataArray[loop].Job;
			tmpGearData.group							= googleGearGolveData.dataArray[loop].Group;
			tmpGearData.allValue						= new CodeStage.AntiCheat.ObscuredTypes.ObscuredInt[googleGearGolveData.dataArray[loop].Allvalue.Length];
			tmpGearData.firstValue						= googleGearGolveData.dataArray[loop].Firstvalue;
			tmpGearData.firstPercent					= new CodeStage.AntiCheat.ObscuredTypes.ObscuredInt[googleGearGolveData.dataArray[loop].Firstpercent.Length];
			tmpGearData.secondValue						= googleGearGolveData.dataArray[loop].Secondvalue;
			tmpGearData.secondPercent					= googleGearGolveData.dataArray[loop].Secondpercent;
			tmpGearData.ratingValue						= new CodeStage.AntiCheat.ObscuredTypes.ObscuredInt[googleGearGolveData.dataArray[loop].Ratingvalue.Length];
			tmpGearData.plusType						= new CodeStage.AntiCheat.ObscuredTypes.ObscuredInt[3];
			tmpGearData.plusValue						= new CodeStage.AntiCheat.ObscuredTypes.ObscuredInt[3][];
			tmpGearData.minusType						= new CodeStage.AntiCheat.ObscuredTypes.ObscuredInt[3];
			tmpGearData.minusValue						= new CodeStage.AntiCheat.ObscuredTypes.ObscuredInt[3][];
			tmpGearData.metIndex						= new CodeStage.AntiCheat.ObscuredTypes.ObscuredInt[5][];
			tmpGearData.metValue						= new CodeStage.AntiCheat.ObscuredTypes.ObscuredInt[5][];
			tmpGearData.buyMoney						= new CodeStage.AntiCheat.ObscuredTypes.ObscuredInt[googleGearGolveData.dataArray[loop].Buymoney.Length];
			tmpGearData.plusType[0]						= googleGearGolveData.dataArray[loop].Plustype1;
			tmpGearData.plusType[1]						= googleGearGolveData.dataArray[loop].Plustype2;
			tmpGearData.plusType[2]						= googleGearGolveData.dataArray[loop].Plustype3;
			tmpGearData.plusValue[0]					= new CodeStage.AntiCheat.ObscuredTypes.ObscuredInt[googleGearGolveData.dataArray[loop].Plusvalue1.Length];
			tmpGearData.plusValue[1]					= new CodeStage.AntiCheat.ObscuredTypes.ObscuredInt[googleGearGolveData.dataArray[loop].Plusvalue2.Length];
			tmpGearData.plusValue[2]					= new CodeStage.AntiCheat.ObscuredTypes.ObscuredInt[googleGearGolveData.dataArray[loop].Plusvalue3.Length];
			tmpGearData.minusType[0]					= googleGearGolveData.dataArray[loop].Minustype1;
			tmpGearData.minusType[1]					= googleGearGolveData.dataArray[loop].Minustype2;
			tmpGearData.minusType[2]					= googleGearGolveData.dataArray[loop].Minustype3;
			tmpGearData.minusValue[0]					= new CodeStage.AntiCheat.ObscuredTypes.ObscuredInt[googleGearGolveData.dataArray[loop].Minusvalue1.Length];
			tmpGearData.minusValue[1]					= new CodeStage.AntiCheat.ObscuredTypes.ObscuredInt[googleGearGolveData.dataArray[loop].Minusvalue2.Length];
			tmpGearData.minusValue[2]					= new CodeStage.AntiCheat.ObscuredTypes.ObscuredInt[googleGearGolveData.dataArray[loop].Minusvalue3.Length];
			tmpGearData.metIndex[0]						= new CodeStage.AntiCheat.ObscuredTypes.ObscuredInt[googleGearGolveData.dataArray[loop].Metidx1.Length];
			tmpGearData.metIndex[1]						= new CodeStage.AntiCheat.ObscuredTypes.ObscuredInt[googleGearGolveData.dataArray[loop].Metidx2.Length];
			tmpGearData.metIndex[2]						= new CodeStage.AntiCheat.ObscuredTypes.ObscuredInt[googleGearGolveData.dataArray[loop].Metidx3.Length];
			tmpGearData.metIndex[3]						= new CodeStage.AntiCheat.ObscuredTypes.ObscuredInt[googleGearGolveData.dataArray[loop].Metidx4.Length];
			tmpGearData.metIndex[4]						= new CodeStage.AntiCheat.ObscuredTypes.ObscuredInt[googleGearGolveData.dataArray[loop].Metidx5.Length];
			tmpGearData.metValue[0]						= new CodeStage.AntiCheat.ObscuredTypes.ObscuredInt[googleGearGolveData.dataArray[loop].Metvalue1.Length];
			tmpGearData.metValue[1]						= new CodeStage.AntiCheat.ObscuredTypes.ObscuredInt[googleGearGolveData.dataArray[loop].Metvalue2.Length];
			tmpGearData.metValue[2]						= new CodeStage.AntiCheat.ObscuredTypes.ObscuredInt[googleGearGolveData.dataArray[loop].Metvalue3.Length];
			tmpGearData.metValue[3]						= new CodeStage.AntiCheat.ObscuredTypes.ObscuredInt[googleGearGolveData.dataArray[loop].Metvalue4.Length];
			tmpGearData.metValue[4]						= new CodeStage.AntiCheat.ObscuredTypes.ObscuredInt[googleGearGolveData.dataArray[loop].Metvalue5.Length];

			// plus
			for (int arrayLoop = 0; arrayLoop < googleGearGolveData.dataArray[loop].Allvalue.Length; arrayLoop++) {
				tmpGearData.allValue[arrayLoop]			= googleGearGolveData.dataArray[loop].Allvalue[arrayLoop];
			}
			
			for (int arrayLoop = 0; arrayLoop < googleGearGolveData.dataArray[loop].Firstpercent.Length; arrayLoop++) {
				tmpGearData.firstPercent[arrayLoop]		= googleGearGolveData.dataArray[loop].Firstpercent[arrayLoop];
			}
			
			for (int arrayLoop = 0; arrayLoop < googleGearGolveData.dataArray[loop].Plusvalue1.Length; arrayLoop++) {
				tmpGearData.plusValue[0][arrayLoop]		= googleGearGolveData.dataArray[loop].Plusvalue1[arrayLoop];
			}
			
			for (int arrayLoop = 0; arrayLoop < googleGearGolveData.dataArray[loop].Plusvalue2.Length; arrayLoop++) {
				tmpGearData.plusValue[1][arrayLoop]		= googleGearGolveData.dataArray[loop].Plusvalue2[arrayLoop];
			}
			
			for (int arrayLoop = 0; arrayLoop < googleGearGolveData.dataArray[loop].Plusvalue3.Length; arrayLoop++) {
				tmpGearData.plusValue[2][arrayLoop]		= googleGearGolveData.dataArray[loop].Plusvalue3[arrayLoop];
			}
			
			for (int arrayLoop = 0; arrayLoop < googleGearGolveData.dataArray[loop].Minusvalue1.Length; arrayLoop++) {
				tmpGearData.minusValue[0][arrayLoop]	= googleGearGolveData.dataArray[loop].Minusvalue1[arrayLoop];
			}
			
			for (int arrayLoop = 0; arrayLoop < googleGearGolveData.dataArray[loop].Minusvalue2.Length; arrayLoop++) {
				tmpGearData.minusValue[1][arrayLoop]	= googleGearGolveData.dataArray[loop].Minusvalue2[arrayLoop];
			}
			
			for (int arrayLoop = 0; arrayLoop < googleGearGolveData.dataArray[loop].Minusvalue3.Length; arrayLoop++) {
				tmpGearData.minusValue[2][arrayLoop]	= googleGearGolveData.dataArray[loop].Minusvalue3[arrayLoop];
			}
			
			for (int arrayLoop = 0; arrayLoop < googleGearGolveData.dataArray[loop].Metidx1.Length; arrayLoop++) {
				tmpGearData.metIndex[0][arrayLoop]		= googleGearGolveData.dataArray[loop].Metidx1[arrayLoop];
			}
			
			for (int arrayLoop = 0; arrayLoop < googleGearGolveData.dataArray[loop].Metidx2.Length; arrayLoop++) {
				tmpGearData.metIndex[1][arrayLoop]		= googleGearGolveData.dataArray[loop].Metidx2[arrayLoop];
			}
			
			for (int arrayLoop = 0; arrayLoop < googleGearGolveData.dataArray[loop].Metidx3.Length; arrayLoop++) {
				tmpGearData.metIndex[2][arrayLoop]		= googleGearGolveData.dataArray[loop].Metidx3[arrayLoop];
			}
			
			for (int arrayLoop = 0; arrayLoop < googleGearGolveData.dataArray[loop].Metidx4.Length; arrayLoop++) {
				tmpGearData.metIndex[3][arrayLoop]		= googleGearGolveData.dataArray[loop].Metidx4[arrayLoop];
			}
			
			for (int arrayLoop = 0; arrayLoop < googleGearGolveData.dataArray[loop].Metidx5.Length; arrayLoop++) {
				tmpGearData.metIndex[4][arrayLoop]		= googleGearGolveData.dataArray[loop].Metidx5[arrayLoop];
			}
			
			for (int arrayLoop = 0; arrayLoop < googleGearGolveData.dataArray[loop].Metvalue1.Length; arrayLoop++) {
				tmpGearData.metValue[0][arrayLoop]		= googleGearGolveData.dataArray[loop].Metvalue1[arrayLoop];
			}
			
			for (int arrayLoop = 0; arrayLoop < googleGearGolveData.dataArray[loop].Metvalue2.Length; arrayLoop++) {
				tmpGearData.metValue[1][arrayLoop]		= googleGearGolveData.dataArray[loop].Metvalue2[arrayLoop];
			}
			
			for (int arrayLoop = 0; arrayLoop < googleGearGolveData.dataArray[loop].Metvalue3.Length; arrayLoop++) {
				tmpGearData.metValue[2][arrayLoop]		= googleGearGolveData.dataArray[loop].Metvalue3[arrayLoop];
			}
			
			for (int arrayLoop = 0; arrayLoop < googleGearGolveData.dataArray[loop].Metvalue4.Length; arrayLoop++) {
				tmpGearData.metValue[3][arrayLoop]		= googleGearGolveData.dataArray[loop].Metvalue4[arrayLoop];
			}
			
			for (int arrayLoop = 0; arrayLoop < googleGearGolveData.dataArray[loop].Metvalue5.Length; arrayLoop++) {
				tmpGearData.metValue[4][arrayLoop]		= googleGearGolveData.dataArray[loop].Metvalue5[arrayLoop];
			}
			
			for (int arrayLoop = 0; arrayLoop < googleGearGolveData.dataArray[loop].Buymoney.Length; arrayLoop++) {
				tmpGearData.buyMoney[arrayLoop]			= googleGearGolveData.dataArray[loop].Buymoney[arrayLoop];
			}

			for (int arrayLoop = 0; arrayLoop < googleGearGolveData.dataArray[loop].Ratingvalue.Length; arrayLoop++) {
				tmpGearData.ratingValue[arrayLoop]		= googleGearGolveData.dataArray[loop].Ratingvalue[arrayLoop];
			}

			// Stored in slot 5, with Idx bounded by the glove table's own row count.
			mAdminGearData[(int)tmpGearData.type][tmpGearData.index]		= tmpGearData;
		}

		// Boots loop with the same body, writing slot 6, the last of the seven.
		for (int loop = 0; loop < googleGearBootsData.dataArray.Length; loop++) {	// 신발 장비
			tmpGearData									= new AdminGearData();
			tmpGearData.index							= googleGearBootsData.dataArray[loop].Idx;
			// Slot 6 is the last outer index; the outer array has exactly seven entries, so no
			// higher type value would fit.
			tmpGearData.type							= 6; 
			tmpGearData.title							= googleGearBootsData.dataArray[loop].Name;
			tmpGearData.desc							= googleGearBootsData.dataArray[loop].Desc;
			tmpGearData.job								= googleGearBootsData.dataArray[loop].Job;
			tmpGearData.group							= googleGearBootsData.dataArray[loop].Group;
			tmpGearData.allValue						= new CodeStage.AntiCheat.ObscuredTypes.ObscuredInt[googleGearBootsData.dataArray[loop].Allvalue.Length];
			tmpGearData.firstValue						= googleGearBootsData.dataArray[loop].Firstvalue;
			tmpGearData.firstPercent					= new CodeStage.AntiCheat.ObscuredTypes.ObscuredInt[googleGearBootsData.dataArray[loop].Firstpercent.Length];
			tmpGearData.secondValue						= googleGearBootsData.dataArray[loop].Secondvalue;
			tmpGearData.secondPercent					= googleGearBootsData.dataArray[loop].Secondpercent;
			tmpGearData.ratingValue						= new CodeStage.AntiCheat.ObscuredTypes.ObscuredInt[googleGearBootsData.dataArray[loop].Ratingvalue.Length];
			tmpGearData.plusType						= new CodeStage.AntiCheat.ObscuredTypes.ObscuredInt[3];
			tmpGearData.plusValue						= new CodeStage.AntiCheat.ObscuredTypes.ObscuredInt[3][];
			tmpGearData.minusType						= new CodeStage.AntiCheat.ObscuredTypes.ObscuredInt[3];
			tmpGearData.minusValue						= new CodeStage.AntiCheat.ObscuredTypes.ObscuredInt[3][];
			tmpGearData.metIndex						= new CodeStage.AntiCheat.ObscuredTypes.ObscuredInt[5][];
			tmpGearData.metValue						= new CodeStage.AntiCheat.ObscuredTypes.ObscuredInt[5][];
			tmpGearData.buyMoney						= new CodeStage.AntiCheat.ObscuredTypes.ObscuredInt[googleGearBootsData.dataArray[loop].Buymoney.Length];
			tmpGearData.plusType[0]						= googleGearBootsData.dataArray[loop].Plustype1;
			tmpGearData.plusType[1]						= googleGearBootsData.dataArray[loop].Plustype2;
			tmpGearData.plusType[2]						= googleGearBootsData.dataArray[loop].Plustype3;
			tmpGearData.plusValue[0]					= new CodeStage.AntiCheat.ObscuredTypes.ObscuredInt[googleGearBootsData.dataArray[loop].Plusvalue1.Length];
			tmpGearData.plusValue[1]					= new CodeStage.AntiCheat.ObscuredTypes.ObscuredInt[googleGearBootsData.dataArray[loop].Plusvalue2.Length];
			tmpGearData.plusValue[2]					= new CodeStage.AntiCheat.ObscuredTypes.ObscuredInt[googleGearBootsData.dataArray[loop].Plusvalue3.Length];
			tmpGearData.minusType[0]					= googleGearBootsData.dataArray[loop].Minustype1;
			tmpGearData.minusType[1]					= googleGearBootsData.dataArray[loop].Minustype2;
			tmpGearData.minusType[2]					= googleGearBootsData.dataArray[loop].Minustype3;
			tmpGearData.minusValue[0]					= new CodeStage.AntiCheat.ObscuredTypes.ObscuredInt[googleGearBootsData.dataArray[loop].Minusvalue1.Length];
			tmpGearData.minusValue[1]					= new CodeStage.AntiCheat.ObscuredTypes.ObscuredInt[googleGearBootsData.dataArray[loop].Minusvalue2.Length];
			tmpGearData.minusValue[2]					= new CodeStage.AntiCheat.ObscuredTypes.ObscuredInt[googleGearBootsData.dataArray[loop].Minusvalue3.Length];
			tmpGearData.metIndex[0]						= new CodeStage.AntiCheat.ObscuredTypes.ObscuredInt[googleGearBootsData.dataArray[loop].Metidx1.Length];
			tmpGearData.metIndex[1]						= new CodeStage.AntiCheat.ObscuredTypes.ObscuredInt[googleGearBootsData.dataArray[loop].Metidx2.Length];
			tmpGearData.metIndex[2]						= new CodeStage.AntiCheat.ObscuredTypes.ObscuredInt[googleGearBootsData.dataArray[loop].Metidx3.Length];
			tmpGearData.metIndex[3]						= new CodeStage.AntiCheat.ObscuredTypes.ObscuredInt[googleGearBootsData.dataArray[loop].Metidx4.Length];
			tmpGearData.metIndex[4]						= new CodeStage.AntiCheat.ObscuredTypes.ObscuredInt[googleGearBootsData.dataArray[loop].Metidx5.Length];
			tmpGearData.metValue[0]						= new CodeStage.AntiCheat.ObscuredTypes.ObscuredInt[googleGearBootsData.dataArray[loop].Metvalue1.Length];
			tmpGearData.metValue[1]						= new CodeStage.AntiCheat.ObscuredTypes.ObscuredInt[googleGearBootsData.dataArray[loop].Metvalue2.Length];
			tmpGearData.metValue[2]						= new CodeStage.AntiCheat.ObscuredTypes.ObscuredInt[googleGearBootsData.dataArray[loop].Metvalue3.Length];
			tmpGearData.metValue[3]						= new CodeStage.AntiCheat.ObscuredTypes.ObscuredInt[googleGearBootsData.dataArray[loop].Metvalue4.Length];
			tmpGearData.metValue[4]						= new CodeStage.AntiCheat.ObscuredTypes.ObscuredInt[googleGearBootsData.dataArray[loop].Metvalue5.Length];

			// plus
			for (int arrayLoop = 0; arrayLoop < googleGearBootsData.dataArray[loop].Allvalue.Length; arrayLoop++) {
				tmpGearData.allValue[arrayLoop]			= googleGearBootsData.dataArray[loop].Allvalue[arrayLoop];
			}
			
			for (int arrayLoop = 0; arrayLoop < googleGearBootsData.dataArray[loop].Firstpercent.Length; arrayLoop++) {
				tmpGearData.firstPercent[arrayLoop]		= googleGearBootsData.dataArray[loop].Firstpercent[arrayLoop];
			}
			
			for (int arrayLoop = 0; arrayLoop < googleGearBootsData.dataArray[loop].Plusvalue1.Length; arrayLoop++) {
				tmpGearData.plusValue[0][arrayLoop]		= googleGearBootsData.dataArray[loop].Plusvalue1[arrayLoop];
			}
			
			for (int arrayLoop = 0; arrayLoop < googleGearBootsData.dataArray[loop].Plusvalue2.Length; arrayLoop++) {
				tmpGearData.plusValue[1][arrayLoop]		= googleGearBootsData.dataArray[loop].Plusvalue2[arrayLoop];
			}
			
			for (int arrayLoop = 0; arrayLoop < googleGearBootsData.dataArray[loop].Plusvalue3.Length; arrayLoop++) {
				tmpGearData.plusValue[2][arrayLoop]		= googleGearBootsData.dataArray[loop].Plusvalue3[arrayLoop];
			}
			
			for (int arrayLoop = 0; arrayLoop < googleGearBootsData.dataArray[loop].Minusvalue1.Length; arrayLoop++) {
				tmpGearData.minusValue[0][arrayLoop]	= googleGearBootsData.dataArray[loop].Minusvalue1[arrayLoop];
			}
			
			for (int arrayLoop = 0; arrayLoop < googleGearBootsData.dataArray[loop].Minusvalue2.Length; arrayLoop++) {
				tmpGearData.minusValue[1][arrayLoop]	= googleGearBootsData.dataArray[loop].Minusvalue2[arrayLoop];
			}
			
			for (int arrayLoop = 0; arrayLoop < googleGearBootsData.dataArray[loop].Minusvalue3.Length; arrayLoop++) {
				tmpGearData.minusValue[2][arrayLoop]	= googleGearBootsData.dataArray[loop].Minusvalue3[arrayLoop];
			}
			
			for (int arrayLoop = 0; arrayLoop < googleGearBootsData.dataArray[loop].Metidx1.Length; arrayLoop++) {
				tmpGearData.metIndex[0][arrayLoop]		= googleGearBootsData.dataArray[loop].Metidx1[arrayLoop];
			}
			
			for (int arrayLoop = 0; arrayLoop < googleGearBootsData.dataArray[loop].Metidx2.Length; arrayLoop++) {
				tmpGearData.metIndex[1][arrayLoop]		= googleGearBootsData.dataArray[loop].Metidx2[arrayLoop];
			}
			
			for (int arrayLoop = 0; arrayLoop < googleGearBootsData.dataArray[loop].Metidx3.Length; arrayLoop++) {
				tmpGearData.metIndex[2][arrayLoop]		= googleGearBootsData.dataArray[loop].Metidx3[arrayLoop];
			}
			
			for (int arrayLoop = 0; arrayLoop < googleGearBootsData.dataArray[loop].Metidx4.Length; arrayLoop++) {
				tmpGearData.metIndex[3][arrayLoop]		= googleGearBootsData.dataArray[loop].Metidx4[arrayLoop];
			}
			
			for (int arrayLoop = 0; arrayLoop < googleGearBootsData.dataArray[loop].Metidx5.Length; arrayLoop++) {
				tmpGearData.metIndex[4][arrayLoop]		= googleGearBootsData.dataArray[loop].Metidx5[arrayLoop];
			}
			
			for (int arrayLoop = 0; arrayLoop < googleGearBootsData.dataArray[loop].Metvalue1.Length; arrayLoop++) {
				tmpGearData.metValue[0][arrayLoop]		= googleGearBootsData.dataArray[loop].Metvalue1[arrayLoop];
			}
			
			for (int arrayLoop = 0; arrayLoop < googleGearBootsData.dataArray[loop].Metvalue2.Length; arrayLoop++) {
				tmpGearData.metValue[1][arrayLoop]		= googleGearBootsData.dataArray[loop].Metvalue2[arrayLoop];
			}
			
			for (int arrayLoop = 0; arrayLoop < googleGearBootsData.dataArray[loop].Metvalue3.Length; arrayLoop++) {
				tmpGearData.metValue[2][arrayLoop]		= googleGearBootsData.dataArray[loop].Metvalue3[arrayLoop];
			}
			
			for (int arrayLoop = 0; arrayLoop < googleGearBootsData.dataArray[loop].Metvalue4.Length; arrayLoop++) {
				tmpGearData.metValue[3][arrayLoop]		= googleGearBootsData.dataArray[loop].Metvalue4[arrayLoop];
			}
			
			for (int arrayLoop = 0; arrayLoop < googleGearBootsData.dataArray[loop].Metvalue5.Length; arrayLoop++) {
				tmpGearData.metValue[4][arrayLoop]		= googleGearBootsData.dataArray[loop].Metvalue5[arrayLoop];
			}
			
			for (int arrayLoop = 0; arrayLoop < googleGearBootsData.dataArray[loop].Buymoney.Length; arrayLoop++) {
				tmpGearData.buyMoney[arrayLoop]			= googleGearBootsData.dataArray[loop].Buymoney[arrayLoop];
			}

			for (int arrayLoop = 0; arrayLoop < googleGearBootsData.dataArray[loop].Ratingvalue.Length; arrayLoop++) {
				tmpGearData.ratingValue[arrayLoop]		= googleGearBootsData.dataArray[loop].Ratingvalue[arrayLoop];
			}

			// Once this loop ends, all seven gear slots are filled; if any gear loop threw, the
			// monster and material tables below were never reached.
			mAdminGearData[(int)tmpGearData.type][tmpGearData.index]		= tmpGearData;
		}
		// Monster rows copy single stats first, then three drop arrays, each sized and filled from
		// its own column.
		for (int loop = 0; loop < googleEvilData.dataArray.Length; loop++) {		// 악 데이터
			tmpEvilData									= new AdminEvilData();
			tmpEvilData.index							= googleEvilData.dataArray[loop].Idx;
			tmpEvilData.title							= googleEvilData.dataArray[loop].Name;
			tmpEvilData.type							= googleEvilData.dataArray[loop].Type;
			tmpEvilData.area							= googleEvilData.dataArray[loop].Area;
			tmpEvilData.createLevel						= googleEvilData.dataArray[loop].Createlevel;
			tmpEvilData.damage							= googleEvilData.dataArray[loop].Damage;
			tmpEvilData.armor							= googleEvilData.dataArray[loop].Armor;
			tmpEvilData.hp								= googleEvilData.dataArray[loop].Hp;

			// metIdx, metCount and metPercent are sized from three columns that nothing here
			// forces to match in length.
			tmpEvilData.metIdx							= new CodeStage.AntiCheat.ObscuredTypes.ObscuredInt[googleEvilData.dataArray[loop].Metidx.Length];
			tmpEvilData.metCount						= new CodeStage.AntiCheat.ObscuredTypes.ObscuredInt[googleEvilData.dataArray[loop].Metcount.Length];
			tmpEvilData.metPercent						= new CodeStage.AntiCheat.ObscuredTypes.ObscuredInt[googleEvilData.dataArray[loop].Metpercent.Length];

			// exp, gold and race are single values per monster, set between the allocation and the
			// filling of the drop arrays; each line writes a different field, so the order has no
			// effect.
			tmpEvilData.exp								= googleEvilData.dataArray[loop].Exp;
			tmpEvilData.gold							= googleEvilData.dataArray[loop].Gold;
			tmpEvilData.race							= googleEvilData.dataArray[loop].Race;

			for (int arrayLoop = 0; arrayLoop < googleEvilData.dataArray[loop].Metidx.Length; arrayLoop++) {
				tmpEvilData.metIdx[arrayLoop]			= googleEvilData.dataArray[loop].Metidx[arrayLoop];
			}

			for (int arrayLoop = 0; arrayLoop < googleEvilData.dataArray[loop].Metcount.Length; arrayLoop++) {
				tmpEvilData.metCount[arrayLoop]			= googleEvilData.dataArray[loop].Metcount[arrayLoop];
			}

			for (int arrayLoop = 0; arrayLoop < googleEvilData.dataArray[loop].Metpercent.Length; arrayLoop++) {
				tmpEvilData.metPercent[arrayLoop]		= googleEvilData.dataArray[loop].Metpercent[arrayLoop];
			}

			// Example: mAdminEvilData[7] holds the monster whose Idx is 7, wherever that row sits
			// in the table.
			mAdminEvilData[tmpEvilData.index]			= tmpEvilData;
		}

		// The material loop also builds mConvertData, so it has to run after mConvertData is
		// created at the start of Awake.
		for (int loop = 0; loop < googleMetData.dataArray.Length; loop++) {			// 아이템 (재료) 데이터
			tmpItemData									= new AdminItemData();
			tmpItemData.index							= googleMetData.dataArray[loop].Idx;
			tmpItemData.title							= googleMetData.dataArray[loop].Name;
			tmpItemData.price							= googleMetData.dataArray[loop].Price;
			// Any nonzero value in the sheet counts as true, not just 1.
			tmpItemData.convert							= googleMetData.dataArray[loop].Convert == 0 ? false : true;
			// Same rule as convert: a Compose of 2 or -1 both give true, and only 0 gives false.
			tmpItemData.compose							= googleMetData.dataArray[loop].Compose == 0 ? false : true;
			// Copied for every material, but it becomes a map key only when convert is true.
			tmpItemData.parentIndex						= googleMetData.dataArray[loop].Parentindex;
			tmpItemData.rating							= googleMetData.dataArray[loop].Rating;
			tmpItemData.level							= googleMetData.dataArray[loop].Level;

			// The item is stored before the convert map is built, so a conversion can never point
			// at an index that has not yet been stored.
			mAdminItemData[tmpItemData.index]			= tmpItemData;

			// The outer map gets its entry on the first child of each parent. A second convert
			// material with the same parent and rating makes Dictionary.Add throw and stops Awake.
			// For example, parent 10 with rating 2 mapping to material 15 is stored as
			// mConvertData[10][2] = 15.
			if (tmpItemData.convert) {
				// The outer key is read from the row's Parentindex column, which holds the same
				// value as the parentIndex just stored on the record.
				if (mConvertData.ContainsKey(googleMetData.dataArray[loop].Parentindex)) {
					// The obscured rating and index convert implicitly to the dictionary's plain
					// int key and value.
					mConvertData[googleMetData.dataArray[loop].Parentindex].Add(tmpItemData.rating, tmpItemData.index);
				} else {
					// A new inner map for the first convert material seen under this parent; later
					// ones under the same parent go through the branch above.
					Dictionary<int, int>	tmpData = new Dictionary<int,int>();
					mConvertData.Add(googleMetData.dataArray[loop].Parentindex, tmpData);
					mConvertData[googleMetData.dataArray[loop].Parentindex].Add(tmpItemData.rating, tmpItemData.index);
				}

			}
		}

		// Skill rows: keepTime and valueTime are float arrays, the others int arrays, each sized
		// from its own column.
		for (int loop = 0; loop < googleSkillData.dataArray.Length; loop++) {		// 기술 데이터
			tmpSkillData								= new AdminSkillData();
			tmpSkillData.index							= googleSkillData.dataArray[loop].Idx;
			tmpSkillData.title							= googleSkillData.dataArray[loop].Name;
			tmpSkillData.job							= googleSkillData.dataArray[loop].Job;
			tmpSkillData.desc							= googleSkillData.dataArray[loop].Desc;
			tmpSkillData.detailDesc						= googleSkillData.dataArray[loop].Detaildesc;
			tmpSkillData.maxLevel						= googleSkillData.dataArray[loop].Maxlevel;
			// coolTime is a single float per skill, copied from Cooltime, while keepTime below is
			// an array.
			tmpSkillData.coolTime						= googleSkillData.dataArray[loop].Cooltime;
			tmpSkillData.keepTime						= new CodeStage.AntiCheat.ObscuredTypes.ObscuredFloat[googleSkillData.dataArray[loop].Keeptime.Length];
			// The sheet column is Keepvalue but the field is value. Both skill tables and revive
			// property tables are named this way.
			tmpSkillData.value							= new CodeStage.AntiCheat.ObscuredTypes.ObscuredInt[googleSkillData.dataArray[loop].Keepvalue.Length];
			tmpSkillData.valueTime						= new CodeStage.AntiCheat.ObscuredTypes.ObscuredFloat[googleSkillData.dataArray[loop].Valuetime.Length];
			tmpSkillData.valueCount						= new CodeStage.AntiCheat.ObscuredTypes.ObscuredInt[googleSkillData.dataArray[loop].Valuecount.Length];
			// studyLevel and studyMoney are sized separately, so nothing here guarantees that
			// position k exists in both.
			tmpSkillData.studyLevel						= new CodeStage.AntiCheat.ObscuredTypes.ObscuredInt[googleSkillData.dataArray[loop].Studylevel.Length];
			tmpSkillData.studyMoney						= new CodeStage.AntiCheat.ObscuredTypes.ObscuredInt[googleSkillData.dataArray[loop].Studymoney.Length];

			for (int arrayLoop = 0; arrayLoop < googleSkillData.dataArray[loop].Keeptime.Length; arrayLoop++) {
				tmpSkillData.keepTime[arrayLoop]		= googleSkillData.dataArray[loop].Keeptime[arrayLoop];
			}

			for (int arrayLoop = 0; arrayLoop < googleSkillData.dataArray[loop].Keepvalue.Length; arrayLoop++) {
				tmpSkillData.value[arrayLoop]			= googleSkillData.dataArray[loop].Keepvalue[arrayLoop];
			}

			for (int arrayLoop = 0; arrayLoop < googleSkillData.dataArray[loop].Valuetime.Length; arrayLoop++) {
				tmpSkillData.valueTime[arrayLoop]		= googleSkillData.dataArray[loop].Valuetime[arrayLoop];
			}

			for (int arrayLoop = 0; arrayLoop < googleSkillData.dataArray[loop].Valuecount.Length; arrayLoop++) {
				tmpSkillData.valueCount[arrayLoop]		= googleSkillData.dataArray[loop].Valuecount[arrayLoop];
			}

			for (int arrayLoop = 0; arrayLoop < googleSkillData.dataArray[loop].Studylevel.Length; arrayLoop++) {
				tmpSkillData.studyLevel[arrayLoop]		= googleSkillData.dataArray[loop].Studylevel[arrayLoop];
			}

			for (int arrayLoop = 0; arrayLoop < googleSkillData.dataArray[loop].Studymoney.Length; arrayLoop++) {
				tmpSkillData.studyMoney[arrayLoop]		= googleSkillData.dataArray[loop].Studymoney[arrayLoop];
			}

			// Stored by Idx after every array has been filled.
			mAdminSkillData[tmpSkillData.index]			= tmpSkillData;
		}

		// Consumable rows hold three flat arrays plus the five-slot material layout shared with
		// gear.
		for (int loop = 0; loop < googleConsumData.dataArray.Length; loop++) {		// 소모품
			tmpConsumData								= new AdminConsumData();
			tmpConsumData.index							= googleConsumData.dataArray[loop].Idx;
			tmpConsumData.type							= googleConsumData.dataArray[loop].Type;
			tmpConsumData.title							= googleConsumData.dataArray[loop].Name;
			tmpConsumData.desc							= googleConsumData.dataArray[loop].Desc;
			tmpConsumData.detailDesc					= googleConsumData.dataArray[loop].Detaildesc;
			tmpConsumData.maxLevel						= googleConsumData.dataArray[loop].Maxlevel;
			tmpConsumData.keepTime						= new CodeStage.AntiCheat.ObscuredTypes.ObscuredFloat[googleConsumData.dataArray[loop].Keeptime.Length];
			tmpConsumData.keepValue						= new CodeStage.AntiCheat.ObscuredTypes.ObscuredInt[googleConsumData.dataArray[loop].Keepvalue.Length];
			tmpConsumData.coolTime						= googleConsumData.dataArray[loop].Cooltime;
			// price is sized from the row's Price column; its length is independent of keepTime
			// and keepValue.
			tmpConsumData.price							= new CodeStage.AntiCheat.ObscuredTypes.ObscuredInt[googleConsumData.dataArray[loop].Price.Length];
			// The outer arrays are fixed at five slots whatever the table holds; each inner array
			// takes the length of its own Metidx or Metvalue column.
			tmpConsumData.metIndex						= new CodeStage.AntiCheat.ObscuredTypes.ObscuredInt[5][];
			tmpConsumData.metValue						= new CodeStage.AntiCheat.ObscuredTypes.ObscuredInt[5][];
			tmpConsumData.metIndex[0]					= new CodeStage.AntiCheat.ObscuredTypes.ObscuredInt[googleConsumData.dataArray[loop].Metidx1.Length];
			tmpConsumData.metIndex[1]					= new CodeStage.AntiCheat.ObscuredTypes.ObscuredInt[googleConsumData.dataArray[loop].Metidx2.Length];
			tmpConsumData.metIndex[2]					= new CodeStage.AntiCheat.ObscuredTypes.ObscuredInt[googleConsumData.dataArray[loop].Metidx3.Length];
			tmpConsumData.metIndex[3]					= new CodeStage.AntiCheat.ObscuredTypes.ObscuredInt[googleConsumData.dataArray[loop].Metidx4.Length];
			tmpConsumData.metIndex[4]					= new CodeStage.AntiCheat.ObscuredTypes.ObscuredInt[googleConsumData.dataArray[loop].Metidx5.Length];
			tmpConsumData.metValue[0]					= new CodeStage.AntiCheat.ObscuredTypes.ObscuredInt[googleConsumData.dataArray[loop].Metvalue1.Length];
			tmpConsumData.metValue[1]					= new CodeStage.AntiCheat.ObscuredTypes.ObscuredInt[googleConsumData.dataArray[loop].Metvalue2.Length];
			tmpConsumData.metValue[2]					= new CodeStage.AntiCheat.ObscuredTypes.ObscuredInt[googleConsumData.dataArray[loop].Metvalue3.Length];
			tmpConsumData.metValue[3]					= new CodeStage.AntiCheat.ObscuredTypes.ObscuredInt[googleConsumData.dataArray[loop].Metvalue4.Length];
			tmpConsumData.metValue[4]					= new CodeStage.AntiCheat.ObscuredTypes.ObscuredInt[googleConsumData.dataArray[loop].Metvalue5.Length];

			for (int arrayLoop = 0; arrayLoop < googleConsumData.dataArray[loop].Keeptime.Length; arrayLoop++) {
				tmpConsumData.keepTime[arrayLoop]		= googleConsumData.dataArray[loop].Keeptime[arrayLoop];
			}

			for (int arrayLoop = 0; arrayLoop < googleConsumData.dataArray[loop].Keepvalue.Length; arrayLoop++) {
				tmpConsumData.keepValue[arrayLoop]		= googleConsumData.dataArray[loop].Keepvalue[arrayLoop];
			}

			for (int arrayLoop = 0; arrayLoop < googleConsumData.dataArray[loop].Price.Length; arrayLoop++) {
				tmpConsumData.price[arrayLoop]			= googleConsumData.dataArray[loop].Price[arrayLoop];
			}

			for (int arrayLoop = 0; arrayLoop < googleConsumData.dataArray[loop].Metidx1.Length; arrayLoop++) {
				tmpConsumData.metIndex[0][arrayLoop]	= googleConsumData.dataArray[loop].Metidx1[arrayLoop];
			}

			for (int arrayLoop = 0; arrayLoop < googleConsumData.dataArray[loop].Metidx2.Length; arrayLoop++) {
				tmpConsumData.metIndex[1][arrayLoop]	= googleConsumData.dataArray[loop].Metidx2[arrayLoop];
			}

			for (int arrayLoop = 0; arrayLoop < googleConsumData.dataArray[loop].Metidx3.Length; arrayLoop++) {
				tmpConsumData.metIndex[2][arrayLoop]	= googleConsumData.dataArray[loop].Metidx3[arrayLoop];
			}

			for (int arrayLoop = 0; arrayLoop < googleConsumData.dataArray[loop].Metidx4.Length; arrayLoop++) {
				tmpConsumData.metIndex[3][arrayLoop]	= googleConsumData.dataArray[loop].Metidx4[arrayLoop];
			}

			for (int arrayLoop = 0; arrayLoop < googleConsumData.dataArray[loop].Metidx5.Length; arrayLoop++) {
				tmpConsumData.metIndex[4][arrayLoop]	= googleConsumData.dataArray[loop].Metidx5[arrayLoop];
			}

			for (int arrayLoop = 0; arrayLoop < googleConsumData.dataArray[loop].Metvalue1.Length; arrayLoop++) {
				tmpConsumData.metValue[0][arrayLoop]	= googleConsumData.dataArray[loop].Metvalue1[arrayLoop];
			}

			for (int arrayLoop = 0; arrayLoop < googleConsumData.dataArray[loop].Metvalue2.Length; arrayLoop++) {
				tmpConsumData.metValue[1][arrayLoop]	= googleConsumData.dataArray[loop].Metvalue2[arrayLoop];
			}

			for (int arrayLoop = 0; arrayLoop < googleConsumData.dataArray[loop].Metvalue3.Length; arrayLoop++) {
				tmpConsumData.metValue[2][arrayLoop]	= googleConsumData.dataArray[loop].Metvalue3[arrayLoop];
			}

			for (int arrayLoop = 0; arrayLoop < googleConsumData.dataArray[loop].Metvalue4.Length; arrayLoop++) {
				tmpConsumData.metValue[3][arrayLoop]	= googleConsumData.dataArray[loop].Metvalue4[arrayLoop];
			}

			for (int arrayLoop = 0; arrayLoop < googleConsumData.dataArray[loop].Metvalue5.Length; arrayLoop++) {
				tmpConsumData.metValue[4][arrayLoop]	= googleConsumData.dataArray[loop].Metvalue5[arrayLoop];
			}

			// Stored by Idx; like every table, a duplicate Idx leaves only the last such row.
			mAdminConsumData[tmpConsumData.index]		= tmpConsumData;
		}

		// Raid rows copy many single values and many arrays; every array is allocated in the block
		// of assignments and then filled by the loops that follow.
		for (int loop = 0; loop < googleRaidData.dataArray.Length; loop++) {		// 토벌대
			tmpRaidData									= new AdminRaidData();
			tmpRaidData.index							= googleRaidData.dataArray[loop].Idx;
			tmpRaidData.title							= googleRaidData.dataArray[loop].Name;
			tmpRaidData.desc							= googleRaidData.dataArray[loop].Desc;
			tmpRaidData.floor							= googleRaidData.dataArray[loop].Floor;
			tmpRaidData.floorTime						= googleRaidData.dataArray[loop].Floortime;
			tmpRaidData.restTime						= googleRaidData.dataArray[loop].Resttime;
			// evilIndex is a list, while bossEvilIndex below is a single value.
			tmpRaidData.evilIndex						= new CodeStage.AntiCheat.ObscuredTypes.ObscuredInt[googleRaidData.dataArray[loop].Evilindex.Length];
			tmpRaidData.bossEvilIndex					= googleRaidData.dataArray[loop].Bossevilindex;
			// The option counts map in order to the key, fire and candy columns.
			tmpRaidData.needOption1Count				= googleRaidData.dataArray[loop].Needkeycount;
			tmpRaidData.needOption2Count				= googleRaidData.dataArray[loop].Needfirecount;
			tmpRaidData.needOption3Count				= googleRaidData.dataArray[loop].Needcandycount;
			tmpRaidData.treasureGoldCount				= new CodeStage.AntiCheat.ObscuredTypes.ObscuredInt[googleRaidData.dataArray[loop].Treasuregoldcount.Length];
			// treasureGearType is a single value, while the other treasure fields are arrays of
			// their own lengths.
			tmpRaidData.treasureGearType				= googleRaidData.dataArray[loop].Treasuregeartype;
			tmpRaidData.treasureGearIndex				= new CodeStage.AntiCheat.ObscuredTypes.ObscuredInt[googleRaidData.dataArray[loop].Treasuregearindex.Length];
			tmpRaidData.treasureGearLevel				= new CodeStage.AntiCheat.ObscuredTypes.ObscuredInt[googleRaidData.dataArray[loop].Treasuregearlevel.Length];
			tmpRaidData.treasureGearRating				= new CodeStage.AntiCheat.ObscuredTypes.ObscuredInt[googleRaidData.dataArray[loop].Treasuregearrating.Length];
			tmpRaidData.treasureGearPercent				= new CodeStage.AntiCheat.ObscuredTypes.ObscuredInt[googleRaidData.dataArray[loop].Treasuregearpercent.Length];
			// damage, armor and hp are single ints, but exp and gold below are arrays.
			tmpRaidData.damage							= googleRaidData.dataArray[loop].Damage;
			tmpRaidData.armor							= googleRaidData.dataArray[loop].Armor;
			tmpRaidData.hp								= googleRaidData.dataArray[loop].Hp;
			tmpRaidData.exp								= new CodeStage.AntiCheat.ObscuredTypes.ObscuredInt[googleRaidData.dataArray[loop].Exp.Length];
			tmpRaidData.gold							= new CodeStage.AntiCheat.ObscuredTypes.ObscuredInt[googleRaidData.dataArray[loop].Gold.Length];
			tmpRaidData.metIdx							= new CodeStage.AntiCheat.ObscuredTypes.ObscuredInt[googleRaidData.dataArray[loop].Metidx.Length];
			tmpRaidData.metCount						= new CodeStage.AntiCheat.ObscuredTypes.ObscuredInt[googleRaidData.dataArray[loop].Metcount.Length];
			tmpRaidData.metPercent						= new CodeStage.AntiCheat.ObscuredTypes.ObscuredInt[googleRaidData.dataArray[loop].Metpercent.Length];
			// Boss values mirror the ordinary ones: single damage, armor, hp, exp and gold, with
			// arrays for the boss drops.
			tmpRaidData.bossDamage						= googleRaidData.dataArray[loop].Bossdamage;
			tmpRaidData.bossArmor						= googleRaidData.dataArray[loop].Bossarmor;
			tmpRaidData.bossHp							= googleRaidData.dataArray[loop].Bosshp;
			tmpRaidData.bossExp							= googleRaidData.dataArray[loop].Bossexp;
			tmpRaidData.bossGold						= googleRaidData.dataArray[loop].Bossgold;
			tmpRaidData.bossMetIdx						= new CodeStage.AntiCheat.ObscuredTypes.ObscuredInt[googleRaidData.dataArray[loop].Bossmetidx.Length];
			tmpRaidData.bossMetCount					= new CodeStage.AntiCheat.ObscuredTypes.ObscuredInt[googleRaidData.dataArray[loop].Bossmetcount.Length];
			tmpRaidData.bossMetPercent					= new CodeStage.AntiCheat.ObscuredTypes.ObscuredInt[googleRaidData.dataArray[loop].Bossmetpercent.Length];
			// time is a single value, while createTime and breakTime are float arrays.
			tmpRaidData.time							= googleRaidData.dataArray[loop].Time;
			tmpRaidData.createTime						= new CodeStage.AntiCheat.ObscuredTypes.ObscuredFloat[googleRaidData.dataArray[loop].Createtime.Length];
			// createEvilIndex is filled from the Createevil column and createEvilCount from
			// Createevilcount, each with its own length.
			tmpRaidData.createEvilIndex					= new CodeStage.AntiCheat.ObscuredTypes.ObscuredInt[googleRaidData.dataArray[loop].Createevil.Length];
			tmpRaidData.createEvilCount					= new CodeStage.AntiCheat.ObscuredTypes.ObscuredInt[googleRaidData.dataArray[loop].Createevilcount.Length];
			// breakTime and breakTimeValue are float arrays of independent length.
			tmpRaidData.breakTime						= new CodeStage.AntiCheat.ObscuredTypes.ObscuredFloat[googleRaidData.dataArray[loop].Breaktime.Length];
			tmpRaidData.breakTimeValue					= new CodeStage.AntiCheat.ObscuredTypes.ObscuredFloat[googleRaidData.dataArray[loop].Breaktimevalue.Length];
			// improve, darkStone and gem are single values per raid.
			tmpRaidData.improve							= googleRaidData.dataArray[loop].Improve;
			tmpRaidData.darkStone						= googleRaidData.dataArray[loop].Darkstone;
			tmpRaidData.gem								= googleRaidData.dataArray[loop].Gem;

			// Each loop is bounded by the same column that sized its target, so the loops can run
			// in any order.
			for (int arrayLoop = 0; arrayLoop < googleRaidData.dataArray[loop].Evilindex.Length; arrayLoop++) {
				tmpRaidData.evilIndex[arrayLoop]		= googleRaidData.dataArray[loop].Evilindex[arrayLoop];
			}

			for (int arrayLoop = 0; arrayLoop < googleRaidData.dataArray[loop].Treasuregoldcount.Length; arrayLoop++) {
				tmpRaidData.treasureGoldCount[arrayLoop] = googleRaidData.dataArray[loop].Treasuregoldcount[arrayLoop];
			}

			for (int arrayLoop = 0; arrayLoop < googleRaidData.dataArray[loop].Treasuregearindex.Length; arrayLoop++) {
				tmpRaidData.treasureGearIndex[arrayLoop] = googleRaidData.dataArray[loop].Treasuregearindex[arrayLoop];
			}

			for (int arrayLoop = 0; arrayLoop < googleRaidData.dataArray[loop].Treasuregearlevel.Length; arrayLoop++) {
				tmpRaidData.treasureGearLevel[arrayLoop] = googleRaidData.dataArray[loop].Treasuregearlevel[arrayLoop];
			}

			for (int arrayLoop = 0; arrayLoop < googleRaidData.dataArray[loop].Treasuregearrating.Length; arrayLoop++) {
				tmpRaidData.treasureGearRating[arrayLoop] = googleRaidData.dataArray[loop].Treasuregearrating[arrayLoop];
			}

			for (int arrayLoop = 0; arrayLoop < googleRaidData.dataArray[loop].Treasuregearpercent.Length; arrayLoop++) {
				tmpRaidData.treasureGearPercent[arrayLoop] = googleRaidData.dataArray[loop].Treasuregearpercent[arrayLoop];
			}

			for (int arrayLoop = 0; arrayLoop < googleRaidData.dataArray[loop].Exp.Length; arrayLoop++) {
				tmpRaidData.exp[arrayLoop]				= googleRaidData.dataArray[loop].Exp[arrayLoop];
			}

			for (int arrayLoop = 0; arrayLoop < googleRaidData.dataArray[loop].Gold.Length; arrayLoop++) {
				tmpRaidData.gold[arrayLoop]				= googleRaidData.dataArray[loop].Gold[arrayLoop];
			}

			for (int arrayLoop = 0; arrayLoop < googleRaidData.dataArray[loop].Metidx.Length; arrayLoop++) {
				tmpRaidData.metIdx[arrayLoop]			= googleRaidData.dataArray[loop].Metidx[arrayLoop];
			}

			for (int arrayLoop = 0; arrayLoop < googleRaidData.dataArray[loop].Metcount.Length; arrayLoop++) {
				tmpRaidData.metCount[arrayLoop]			= googleRaidData.dataArray[loop].Metcount[arrayLoop];
			}

			for (int arrayLoop = 0; arrayLoop < googleRaidData.dataArray[loop].Metpercent.Length; arrayLoop++) {
				tmpRaidData.metPercent[arrayLoop]		= googleRaidData.dataArray[loop].Metpercent[arrayLoop];
			}

			for (int arrayLoop = 0; arrayLoop < googleRaidData.dataArray[loop].Bossmetidx.Length; arrayLoop++) {
				tmpRaidData.bossMetIdx[arrayLoop]		= googleRaidData.dataArray[loop].Bossmetidx[arrayLoop];
			}

			for (int arrayLoop = 0; arrayLoop < googleRaidData.dataArray[loop].Bossmetcount.Length; arrayLoop++) {
				tmpRaidData.bossMetCount[arrayLoop]		= googleRaidData.dataArray[loop].Bossmetcount[arrayLoop];
			}

			for (int arrayLoop = 0; arrayLoop < googleRaidData.dataArray[loop].Bossmetpercent.Length; arrayLoop++) {
				tmpRaidData.bossMetPercent[arrayLoop]	= googleRaidData.dataArray[loop].Bossmetpercent[arrayLoop];
			}

			for (int arrayLoop = 0; arrayLoop < googleRaidData.dataArray[loop].Createtime.Length; arrayLoop++) {
				tmpRaidData.createTime[arrayLoop]		= googleRaidData.dataArray[loop].Createtime[arrayLoop];
			}

			for (int arrayLoop = 0; arrayLoop < googleRaidData.dataArray[loop].Createevil.Length; arrayLoop++) {
				tmpRaidData.createEvilIndex[arrayLoop]	= googleRaidData.dataArray[loop].Createevil[arrayLoop];
			}

			for (int arrayLoop = 0; arrayLoop < googleRaidData.dataArray[loop].Createevilcount.Length; arrayLoop++) {
				tmpRaidData.createEvilCount[arrayLoop]	= googleRaidData.dataArray[loop].Createevilcount[arrayLoop];
			}

			for (int arrayLoop = 0; arrayLoop < googleRaidData.dataArray[loop].Breaktime.Length; arrayLoop++) {
				tmpRaidData.breakTime[arrayLoop]		= googleRaidData.dataArray[loop].Breaktime[arrayLoop];
			}

			for (int arrayLoop = 0; arrayLoop < googleRaidData.dataArray[loop].Breaktimevalue.Length; arrayLoop++) {
				tmpRaidData.breakTimeValue[arrayLoop]	= googleRaidData.dataArray[loop].Breaktimevalue[arrayLoop];
			}

			// Example: the raid row with Idx 3 goes to mAdminRaidData[3] regardless of its row
			// position.
			mAdminRaidData[tmpRaidData.index]			= tmpRaidData;
		}

		// Hero rows: single values first, then three tiers per stat, then the copies.
		for (int loop = 0; loop < googleHunterData.dataArray.Length; loop++) {		// 헌터 능력치
			tmpHunterData								= new AdminHunterData();
			tmpHunterData.index							= googleHunterData.dataArray[loop].Idx;
			tmpHunterData.title							= googleHunterData.dataArray[loop].Name;
			// attackSpeed is the only float copied for a hero.
			tmpHunterData.attackSpeed					= googleHunterData.dataArray[loop].Attackspeed;
			// Three tiers, using the base, second and third columns. The "thrid" spelling comes
			// from the sheet's generated names.
			tmpHunterData.hp							= new CodeStage.AntiCheat.ObscuredTypes.ObscuredInt[3][];
			tmpHunterData.damage						= new CodeStage.AntiCheat.ObscuredTypes.ObscuredInt[3][];
			tmpHunterData.armor							= new CodeStage.AntiCheat.ObscuredTypes.ObscuredInt[3][];
			tmpHunterData.dodge							= new CodeStage.AntiCheat.ObscuredTypes.ObscuredInt[3][];
			tmpHunterData.critical						= new CodeStage.AntiCheat.ObscuredTypes.ObscuredInt[3][];
			// Each tier's inner array is allocated from its own column, even though the fill loops
			// below use only the base column's length.
			tmpHunterData.hp[0]							= new CodeStage.AntiCheat.ObscuredTypes.ObscuredInt[googleHunterData.dataArray[loop].Hp.Length];
			tmpHunterData.hp[1]							= new CodeStage.AntiCheat.ObscuredTypes.ObscuredInt[googleHunterData.dataArray[loop].Hpsecond.Length];
			tmpHunterData.hp[2]							= new CodeStage.AntiCheat.ObscuredTypes.ObscuredInt[googleHunterData.dataArray[loop].Hpthrid.Length];
			tmpHunterData.damage[0]						= new CodeStage.AntiCheat.ObscuredTypes.ObscuredInt[googleHunterData.dataArray[loop].Damage.Length];
			tmpHunterData.damage[1]						= new CodeStage.AntiCheat.ObscuredTypes.ObscuredInt[googleHunterData.dataArray[loop].Damagesecond.Length];
			tmpHunterData.damage[2]						= new CodeStage.AntiCheat.ObscuredTypes.ObscuredInt[googleHunterData.dataArray[loop].Damagethrid.Length];
			tmpHunterData.armor[0]						= new CodeStage.AntiCheat.ObscuredTypes.ObscuredInt[googleHunterData.dataArray[loop].Armor.Length];
			tmpHunterData.armor[1]						= new CodeStage.AntiCheat.ObscuredTypes.ObscuredInt[googleHunterData.dataArray[loop].Armorsecond.Length];
			tmpHunterData.armor[2]						= new CodeStage.AntiCheat.ObscuredTypes.ObscuredInt[googleHunterData.dataArray[loop].Armorthrid.Length];
			tmpHunterData.dodge[0]						= new CodeStage.AntiCheat.ObscuredTypes.ObscuredInt[googleHunterData.dataArray[loop].Dodge.Length];
			tmpHunterData.dodge[1]						= new CodeStage.AntiCheat.ObscuredTypes.ObscuredInt[googleHunterData.dataArray[loop].Dodgesecond.Length];
			tmpHunterData.dodge[2]						= new CodeStage.AntiCheat.ObscuredTypes.ObscuredInt[googleHunterData.dataArray[loop].Dodgethrid.Length];
			tmpHunterData.critical[0]					= new CodeStage.AntiCheat.ObscuredTypes.ObscuredInt[googleHunterData.dataArray[loop].Critical.Length];
			tmpHunterData.critical[1]					= new CodeStage.AntiCheat.ObscuredTypes.ObscuredInt[googleHunterData.dataArray[loop].Criticalsecond.Length];
			tmpHunterData.critical[2]					= new CodeStage.AntiCheat.ObscuredTypes.ObscuredInt[googleHunterData.dataArray[loop].Criticalthrid.Length];
			tmpHunterData.revivePercent					= new CodeStage.AntiCheat.ObscuredTypes.ObscuredInt[googleHunterData.dataArray[loop].Revivepercent.Length];
			// damagePercent, armorPercent and hpPercent are single ints copied straight from their
			// columns.
			tmpHunterData.damagePercent					= googleHunterData.dataArray[loop].Damagepercent;
			tmpHunterData.armorPercent					= googleHunterData.dataArray[loop].Armorpercent;
			tmpHunterData.hpPercent						= googleHunterData.dataArray[loop].Hppercent;

			// revivePercent is copied with its own length, separate from the tiered stats.
			for (int arrayLoop = 0; arrayLoop < googleHunterData.dataArray[loop].Revivepercent.Length; arrayLoop++) {
				tmpHunterData.revivePercent[arrayLoop] = googleHunterData.dataArray[loop].Revivepercent[arrayLoop];
			}

			// Every tier is walked with the base column's length. If the second or third column is
			// shorter, this throws; if it is longer, its extra entries are left at default.
			for (int arrayLoop = 0; arrayLoop < googleHunterData.dataArray[loop].Hp.Length; arrayLoop++) {
				// Example: Hp with 5 entries and Hpsecond with 7 copies positions 0 to 4 into both
				// tiers, and hp[1][5] and hp[1][6] keep their default value.
				tmpHunterData.hp[0][arrayLoop]			= googleHunterData.dataArray[loop].Hp[arrayLoop];
				tmpHunterData.hp[1][arrayLoop]			= googleHunterData.dataArray[loop].Hpsecond[arrayLoop];
				tmpHunterData.hp[2][arrayLoop]			= googleHunterData.dataArray[loop].Hpthrid[arrayLoop];
			}

			for (int arrayLoop = 0; arrayLoop < googleHunterData.dataArray[loop].Damage.Length; arrayLoop++) {
				tmpHunterData.damage[0][arrayLoop]		= googleHunterData.dataArray[loop].Damage[arrayLoop];
				tmpHunterData.damage[1][arrayLoop]		= googleHunterData.dataArray[loop].Damagesecond[arrayLoop];
				tmpHunterData.damage[2][arrayLoop]		= googleHunterData.dataArray[loop].Damagethrid[arrayLoop];
			}

			for (int arrayLoop = 0; arrayLoop < googleHunterData.dataArray[loop].Armor.Length; arrayLoop++) {
				tmpHunterData.armor[0][arrayLoop]		= googleHunterData.dataArray[loop].Armor[arrayLoop];
				tmpHunterData.armor[1][arrayLoop]		= googleHunterData.dataArray[loop].Armorsecond[arrayLoop];
				tmpHunterData.armor[2][arrayLoop]		= googleHunterData.dataArray[loop].Armorthrid[arrayLoop];
			}

			for (int arrayLoop = 0; arrayLoop < googleHunterData.dataArray[loop].Dodge.Length; arrayLoop++) {
				tmpHunterData.dodge[0][arrayLoop]		= googleHunterData.dataArray[loop].Dodge[arrayLoop];
				tmpHunterData.dodge[1][arrayLoop]		= googleHunterData.dataArray[loop].Dodgesecond[arrayLoop];
				tmpHunterData.dodge[2][arrayLoop]		= googleHunterData.dataArray[loop].Dodgethrid[arrayLoop];
			}

			for (int arrayLoop = 0; arrayLoop < googleHunterData.dataArray[loop].Critical.Length; arrayLoop++) {
				tmpHunterData.critical[0][arrayLoop]	= googleHunterData.dataArray[loop].Critical[arrayLoop];
				tmpHunterData.critical[1][arrayLoop]	= googleHunterData.dataArray[loop].Criticalsecond[arrayLoop];
				tmpHunterData.critical[2][arrayLoop]	= googleHunterData.dataArray[loop].Criticalthrid[arrayLoop];
			}

			// Stored by Idx once all five tiered stats are filled.
			mAdminHunterData[tmpHunterData.index]		= tmpHunterData;
		}

		// Revive property rows: single text and level values, then three arrays from their own
		// columns.
		for (int loop = 0; loop < googleRevivePropertyData.dataArray.Length; loop++) {		// 부활 추가 능력치
			tmpReviveProperty							= new AdminRevivePropertyData();
			tmpReviveProperty.index						= googleRevivePropertyData.dataArray[loop].Idx;
			tmpReviveProperty.title						= googleRevivePropertyData.dataArray[loop].Name;
			tmpReviveProperty.desc						= googleRevivePropertyData.dataArray[loop].Desc;
			tmpReviveProperty.detailDesc				= googleRevivePropertyData.dataArray[loop].Detaildesc;
			tmpReviveProperty.maxLevel					= googleRevivePropertyData.dataArray[loop].Maxlevel;
			tmpReviveProperty.value						= new CodeStage.AntiCheat.ObscuredTypes.ObscuredInt[googleRevivePropertyData.dataArray[loop].Keepvalue.Length];
			tmpReviveProperty.valueTime					= new CodeStage.AntiCheat.ObscuredTypes.ObscuredFloat[googleRevivePropertyData.dataArray[loop].Valuetime.Length];
			// studyPoint is sized from the Studypoint column, independent of value and valueTime.
			tmpReviveProperty.studyPoint				= new CodeStage.AntiCheat.ObscuredTypes.ObscuredInt[googleRevivePropertyData.dataArray[loop].Studypoint.Length];

			for (int arrayLoop = 0; arrayLoop < googleRevivePropertyData.dataArray[loop].Keepvalue.Length; arrayLoop++) {
				tmpReviveProperty.value[arrayLoop]		= googleRevivePropertyData.dataArray[loop].Keepvalue[arrayLoop];
			}

			for (int arrayLoop = 0; arrayLoop < googleRevivePropertyData.dataArray[loop].Valuetime.Length; arrayLoop++) {
				tmpReviveProperty.valueTime[arrayLoop]	= googleRevivePropertyData.dataArray[loop].Valuetime[arrayLoop];
			}

			for (int arrayLoop = 0; arrayLoop < googleRevivePropertyData.dataArray[loop].Studypoint.Length; arrayLoop++) {
				tmpReviveProperty.studyPoint[arrayLoop]	= googleRevivePropertyData.dataArray[loop].Studypoint[arrayLoop];
			}

			// Stored by Idx like the other tables.
			mAdminRevivePropertyData[tmpReviveProperty.index] = tmpReviveProperty;
		}

		// Personality rows carry Keepvalue as a single value, while skill and revive property rows
		// carry it as an array.
		for (int loop = 0; loop < googlePersonalityData.dataArray.Length; loop++) {
			tmpPersonality								= new AdminPersonalityData();
			tmpPersonality.index						= googlePersonalityData.dataArray[loop].Idx;
			tmpPersonality.title						= googlePersonalityData.dataArray[loop].Name;
			tmpPersonality.desc							= googlePersonalityData.dataArray[loop].Desc;
			tmpPersonality.value						= googlePersonalityData.dataArray[loop].Keepvalue;

			// Stored by Idx; no arrays are involved.
			mAdminPersonality[tmpPersonality.index]		= tmpPersonality;
		}


		// Buff rows copy two single values, then six arrays, each sized from its own column.
		for (int loop = 0; loop < googleBuffData.dataArray.Length; loop++) {
			tmpBuffData									= new AdminBuffData();
			tmpBuffData.index							= googleBuffData.dataArray[loop].Idx;
			tmpBuffData.title							= googleBuffData.dataArray[loop].Name;
			tmpBuffData.desc							= googleBuffData.dataArray[loop].Desc;
			// time is float and durationType int, both single values per buff.
			tmpBuffData.time							= googleBuffData.dataArray[loop].Time;
			tmpBuffData.durationType					= googleBuffData.dataArray[loop].Durationtype;
			tmpBuffData.buffType						= new CodeStage.AntiCheat.ObscuredTypes.ObscuredInt[googleBuffData.dataArray[loop].Bufftype.Length];
			tmpBuffData.keepValueType					= new CodeStage.AntiCheat.ObscuredTypes.ObscuredInt[googleBuffData.dataArray[loop].Keepvaluetype.Length];
			tmpBuffData.keepValue						= new CodeStage.AntiCheat.ObscuredTypes.ObscuredInt[googleBuffData.dataArray[loop].Keepvalue.Length];
			// The minus side mirrors the plus side with its own three columns and lengths.
			tmpBuffData.minusBuffType					= new CodeStage.AntiCheat.ObscuredTypes.ObscuredInt[googleBuffData.dataArray[loop].Minusbufftype.Length];
			tmpBuffData.minusKeepValueType				= new CodeStage.AntiCheat.ObscuredTypes.ObscuredInt[googleBuffData.dataArray[loop].Minuskeepvaluetype.Length];
			tmpBuffData.minusKeepValue					= new CodeStage.AntiCheat.ObscuredTypes.ObscuredInt[googleBuffData.dataArray[loop].Minuskeepvalue.Length];

			for (int arrayLoop = 0; arrayLoop < googleBuffData.dataArray[loop].Bufftype.Length; arrayLoop++) {
				tmpBuffData.buffType[arrayLoop]			= googleBuffData.dataArray[loop].Bufftype[arrayLoop];
			}

			for (int arrayLoop = 0; arrayLoop < googleBuffData.dataArray[loop].Keepvaluetype.Length; arrayLoop++) {
				tmpBuffData.keepValueType[arrayLoop]	= googleBuffData.dataArray[loop].Keepvaluetype[arrayLoop];
			}

			for (int arrayLoop = 0; arrayLoop < googleBuffData.dataArray[loop].Keepvalue.Length; arrayLoop++) {
				tmpBuffData.keepValue[arrayLoop]		= googleBuffData.dataArray[loop].Keepvalue[arrayLoop];
			}

			for (int arrayLoop = 0; arrayLoop < googleBuffData.dataArray[loop].Minusbufftype.Length; arrayLoop++) {
				tmpBuffData.minusBuffType[arrayLoop]	= googleBuffData.dataArray[loop].Minusbufftype[arrayLoop];
			}

			for (int arrayLoop = 0; arrayLoop < googleBuffData.dataArray[loop].Minuskeepvaluetype.Length; arrayLoop++) {
				tmpBuffData.minusKeepValueType[arrayLoop] = googleBuffData.dataArray[loop].Minuskeepvaluetype[arrayLoop];
			}

			for (int arrayLoop = 0; arrayLoop < googleBuffData.dataArray[loop].Minuskeepvalue.Length; arrayLoop++) {
				tmpBuffData.minusKeepValue[arrayLoop]	= googleBuffData.dataArray[loop].Minuskeepvalue[arrayLoop];
			}


			// Stored by Idx after all six arrays are filled.
			mAdminBuffData[tmpBuffData.index]			= tmpBuffData;
		}

		// Gear property rows are text only, copied field by field.
		for (int loop = 0; loop < googleGearPropertyData.dataArray.Length; loop++) {
			tmpGearPropertyData	= new AdminGearPropertyData();
			tmpGearPropertyData.index					= googleGearPropertyData.dataArray[loop].Idx;
			tmpGearPropertyData.desc					= googleGearPropertyData.dataArray[loop].Desc;
			tmpGearPropertyData.plusUnit				= googleGearPropertyData.dataArray[loop].Plusunit;
			tmpGearPropertyData.minusUnit				= googleGearPropertyData.dataArray[loop].Minusunit;

			// Stored by Idx; the array is as long as this table.
			mAdminGearPropertyData[tmpGearPropertyData.index] = tmpGearPropertyData;
		}

		// Product rows take several fields from columns of other names: buildingIndex from
		// Buildidx, value from Firstvalue and money from Usemoney.
		for (int loop = 0; loop < googleProductData.dataArray.Length; loop++) {
			tmpAdminProductData							= new AdminProductData();
			tmpAdminProductData.index					= googleProductData.dataArray[loop].Idx;
			tmpAdminProductData.title					= googleProductData.dataArray[loop].Title;
			tmpAdminProductData.desc					= googleProductData.dataArray[loop].Desc;
			tmpAdminProductData.type					= googleProductData.dataArray[loop].Type;
			tmpAdminProductData.level					= googleProductData.dataArray[loop].Level;
			tmpAdminProductData.buildingIndex			= googleProductData.dataArray[loop].Buildidx;
			tmpAdminProductData.value					= googleProductData.dataArray[loop].Firstvalue;
			tmpAdminProductData.money					= googleProductData.dataArray[loop].Usemoney;
			tmpAdminProductData.needCashCount			= googleProductData.dataArray[loop].Needcashcount;
			tmpAdminProductData.cashCompleteCount		= googleProductData.dataArray[loop].Cashcompletecount;
			tmpAdminProductData.needEleCount			= googleProductData.dataArray[loop].Needelecount;
			tmpAdminProductData.eleCompleteCount		= googleProductData.dataArray[loop].Elecompletecount;
			tmpAdminProductData.time					= googleProductData.dataArray[loop].Time;
			// needMetIdx, needMetCount and completeCount are sized from three separate columns.
			tmpAdminProductData.needMetIdx				= new CodeStage.AntiCheat.ObscuredTypes.ObscuredInt[googleProductData.dataArray[loop].Needmetidx.Length];
			tmpAdminProductData.needMetCount			= new CodeStage.AntiCheat.ObscuredTypes.ObscuredInt[googleProductData.dataArray[loop].Needmetcount.Length];
			tmpAdminProductData.completeCount			= new CodeStage.AntiCheat.ObscuredTypes.ObscuredInt[googleProductData.dataArray[loop].Completecount.Length];

			for (int arrayLoop = 0; arrayLoop < googleProductData.dataArray[loop].Needmetidx.Length; arrayLoop++) {
				tmpAdminProductData.needMetIdx[arrayLoop] = googleProductData.dataArray[loop].Needmetidx[arrayLoop];
			}

			for (int arrayLoop = 0; arrayLoop < googleProductData.dataArray[loop].Needmetcount.Length; arrayLoop++) {
				tmpAdminProductData.needMetCount[arrayLoop] = googleProductData.dataArray[loop].Needmetcount[arrayLoop];
			}

			for (int arrayLoop = 0; arrayLoop < googleProductData.dataArray[loop].Completecount.Length; arrayLoop++) {
				tmpAdminProductData.completeCount[arrayLoop] = googleProductData.dataArray[loop].Completecount[arrayLoop];
			}

			// Stored by Idx after the three arrays are filled.
			mAdminProductData[tmpAdminProductData.index] = tmpAdminProductData;
		}

		// Exp rows hold six single values each.
		for (int loop = 0; loop < googleExpData.dataArray.Length; loop++) {
			tmpAdminExpData								= new AdminExpData();
			tmpAdminExpData.index						= googleExpData.dataArray[loop].Idx;
			tmpAdminExpData.exp1						= googleExpData.dataArray[loop].Exp1;
			tmpAdminExpData.exp2						= googleExpData.dataArray[loop].Exp2;
			tmpAdminExpData.exp3						= googleExpData.dataArray[loop].Exp3;
			tmpAdminExpData.exp4						= googleExpData.dataArray[loop].Exp4;
			tmpAdminExpData.exp5						= googleExpData.dataArray[loop].Exp5;
			tmpAdminExpData.exp6						= googleExpData.dataArray[loop].Exp6;

			// Example: mAdminExpData[10].exp3 is the Exp3 value of the row whose Idx is 10.
			mAdminExpData[tmpAdminExpData.index]		= tmpAdminExpData;
		}

		// Hero line rows: ten strings into a fixed array, plus one expression value.
		for (int loop = 0; loop < goolgleHunterspeachData.dataArray.Length; loop++) {
			tmpHunterSpeachData							= new AdminHunterSpeachData();
			tmpHunterSpeachData.index					= goolgleHunterspeachData.dataArray[loop].Idx;
			// There are always ten lines. Columns that are missing in the sheet still fill their
			// slots with whatever the asset holds.
			tmpHunterSpeachData.speach					= new CodeStage.AntiCheat.ObscuredTypes.ObscuredString[10];
			// speach[0] takes Speach1 and each following position the next column, so speach[k]
			// comes from column k plus one.
			tmpHunterSpeachData.speach[0]				= goolgleHunterspeachData.dataArray[loop].Speach1;
			tmpHunterSpeachData.speach[1]				= goolgleHunterspeachData.dataArray[loop].Speach2;
			tmpHunterSpeachData.speach[2]				= goolgleHunterspeachData.dataArray[loop].Speach3;
			tmpHunterSpeachData.speach[3]				= goolgleHunterspeachData.dataArray[loop].Speach4;
			tmpHunterSpeachData.speach[4]				= goolgleHunterspeachData.dataArray[loop].Speach5;
			tmpHunterSpeachData.speach[5]				= goolgleHunterspeachData.dataArray[loop].Speach6;
			tmpHunterSpeachData.speach[6]				= goolgleHunterspeachData.dataArray[loop].Speach7;
			tmpHunterSpeachData.speach[7]				= goolgleHunterspeachData.dataArray[loop].Speach8;
			tmpHunterSpeachData.speach[8]				= goolgleHunterspeachData.dataArray[loop].Speach9;
			tmpHunterSpeachData.speach[9]				= goolgleHunterspeachData.dataArray[loop].Speach10;
			// expression is a single int per row, copied after the ten lines.
			tmpHunterSpeachData.expression				= goolgleHunterspeachData.dataArray[loop].Expression;

			// Stored by Idx like the other tables.
			mAdminHunterSpeachData[tmpHunterSpeachData.index] = tmpHunterSpeachData;
		}

		// Monster line rows use the same ten-entry layout without an expression column.
		for (int loop = 0; loop < goolgleEvilspeachData.dataArray.Length; loop++) {
			tmpEvilSpeachData							= new AdminEvilSpeachData();
			tmpEvilSpeachData.index						= goolgleEvilspeachData.dataArray[loop].Idx;
			tmpEvilSpeachData.speach					= new CodeStage.AntiCheat.ObscuredTypes.ObscuredString[10];
			tmpEvilSpeachData.speach[0]					= goolgleEvilspeachData.dataArray[loop].Speach1;
			tmpEvilSpeachData.speach[1]					= goolgleEvilspeachData.dataArray[loop].Speach2;
			tmpEvilSpeachData.speach[2]					= goolgleEvilspeachData.dataArray[loop].Speach3;
			tmpEvilSpeachData.speach[3]					= goolgleEvilspeachData.dataArray[loop].Speach4;
			tmpEvilSpeachData.speach[4]					= goolgleEvilspeachData.dataArray[loop].Speach5;
			tmpEvilSpeachData.speach[5]					= goolgleEvilspeachData.dataArray[loop].Speach6;
			tmpEvilSpeachData.speach[6]					= goolgleEvilspeachData.dataArray[loop].Speach7;
			tmpEvilSpeachData.speach[7]					= goolgleEvilspeachData.dataArray[loop].Speach8;
			tmpEvilSpeachData.speach[8]					= goolgleEvilspeachData.dataArray[loop].Speach9;
			tmpEvilSpeachData.speach[9]					= goolgleEvilspeachData.dataArray[loop].Speach10;
	
			// Stored by Idx like the other tables.
			mAdminEvilSpeachData[tmpEvilSpeachData.index] = tmpEvilSpeachData;
		}

		// Organize rows are the last table Awake copies.
		for (int loop = 0; loop < googleOrganizeData.dataArray.Length; loop++) {
			tmpAdminOrganizeData						= new AdminOrganizeData();
			tmpAdminOrganizeData.index					= googleOrganizeData.dataArray[loop].Idx;
			// The title is filled from the sheet's Desc column, and the value from its Firstvalue
			// column.
			tmpAdminOrganizeData.title					= googleOrganizeData.dataArray[loop].Desc;
			tmpAdminOrganizeData.value					= googleOrganizeData.dataArray[loop].Firstvalue;

			// The last store in Awake; reaching it means every table above loaded without an
			// exception.
			mAdminOrganizeData[tmpAdminOrganizeData.index] = tmpAdminOrganizeData;
		}
	}
	
	/// <summary>
	/// Only an exact, case-sensitive "Y" counts as true. Any other text, including "y", returns
	/// false, and a null argument throws.
	/// </summary>
	public bool GoogleDataBool(string text) {
		// string.Equals(string) compares ordinally, so "Y " with a trailing space and " Y" with a
		// leading one also give false.
		if (text.Equals("Y")) {
			return true;
		}
		
		return false;
	}
}
