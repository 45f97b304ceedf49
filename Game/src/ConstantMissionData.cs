/*
 * Names mission numbers 0 through 67 as static int fields, each holding the number in its name.
 * The fields are public static but neither readonly nor const, so any code can reassign one at run
 * time and every later reader sees the new value. Because they are not const, they cannot be used
 * as constant case labels in a switch statement.
 */
using UnityEngine;

/// <summary>
/// As with ConstantData, the MonoBehaviour base is not needed to read these values, since every
/// field is static.
/// </summary>
public class ConstantMissionData : MonoBehaviour
{
		/// <summary>
		/// The two-digit suffixes keep the names in numeric order, and this block covers 0..39
		/// before the raid group.
		/// </summary>
		public static int MISSION_00 = 0;
		public static int MISSION_01 = 1;
		public static int MISSION_02 = 2;
		public static int MISSION_03 = 3;
		public static int MISSION_04 = 4;
		public static int MISSION_05 = 5;
		public static int MISSION_06 = 6;
		public static int MISSION_07 = 7;
		public static int MISSION_08 = 8;
		public static int MISSION_09 = 9;

		public static int MISSION_10 = 10;
		public static int MISSION_11 = 11;
		public static int MISSION_12 = 12;
		public static int MISSION_13 = 13;
		public static int MISSION_14 = 14;
		public static int MISSION_15 = 15;
		public static int MISSION_16 = 16;
		public static int MISSION_17 = 17;
		public static int MISSION_18 = 18;
		public static int MISSION_19 = 19;

		public static int MISSION_20 = 20;
		public static int MISSION_21 = 21;
		public static int MISSION_22 = 22;
		public static int MISSION_23 = 23;
		public static int MISSION_24 = 24;
		public static int MISSION_25 = 25;
		public static int MISSION_26 = 26;
		public static int MISSION_27 = 27;
		public static int MISSION_28 = 28;
		public static int MISSION_29 = 29;
		public static int MISSION_30 = 30;

		public static int MISSION_31 = 31;
		public static int MISSION_32 = 32;
		public static int MISSION_33 = 33;
		public static int MISSION_34 = 34;
		public static int MISSION_35 = 35;
		public static int MISSION_36 = 36;
		public static int MISSION_37 = 37;
		public static int MISSION_38 = 38;
		public static int MISSION_39 = 39;

		// [ RAID ]
		public static int MISSION_40 = 40;
		/// <summary>
		/// The raid numbers run from 40 to 67 with no gaps, which is 28 missions, for 68 missions
		/// in all.
		/// </summary>
		public static int MISSION_41 = 41;
		public static int MISSION_42 = 42;
		public static int MISSION_43 = 43;
		public static int MISSION_44 = 44;
		public static int MISSION_45 = 45;
		public static int MISSION_46 = 46;
		public static int MISSION_47 = 47;
		public static int MISSION_48 = 48;
		public static int MISSION_49 = 49;

		public static int MISSION_50 = 50;
		public static int MISSION_51 = 51;
		public static int MISSION_52 = 52;
		public static int MISSION_53 = 53;

		/// <summary>
		/// The blank-line groups 50..53, 54..56 and 57..67 do not change the numbering, which stays
		/// consecutive.
		/// </summary>
		public static int MISSION_54 = 54;
		public static int MISSION_55 = 55;
		public static int MISSION_56 = 56;

		public static int MISSION_57 = 57;
		public static int MISSION_58 = 58;
		public static int MISSION_59 = 59;
		public static int MISSION_60 = 60;
		public static int MISSION_61 = 61;
		public static int MISSION_62 = 62;
		public static int MISSION_63 = 63;
		public static int MISSION_64 = 64;
		public static int MISSION_65 = 65;
		public static int MISSION_66 = 66;
		public static int MISSION_67 = 67;
}
