/*
 * Holds the import's shared state as static members: compile-time flags and version strings,
 * numeric codes, and one field per record layout for zones, rooms, project, material list and
 * registration. Any code in the assembly can read or change these fields. Array and string fields
 * start as null and the shorts start at zero until something assigns them.
 */
using Microsoft.VisualBasic;


namespace OldRadImport
{
	internal static class ImportGlobals
	{
		/// <summary>
		/// These flags are const, so callers compile their values in. Changing one means rebuilding
		/// the callers, and any branch tested on them is fixed at compile time.
		/// </summary>
		public const bool BETA = false;
		public const bool Demo = false;
		public const bool OnixOnly = false;
		public const bool DEBUGON = false;
		public const string DEBUGFILE = "DEBUG.DAT";
		public const string WINRADVER = "2002.01.10";
		public const string RADFILEVER = "4.5";
		public const string WINRADSIG = "Radiant Works";
		public const string PROJECT_DEF = "Project.def";
		public const string NEW_PROJECT_NAME = "";

		public const string COPYRIGHT = "Copyright(c) Example Corp";
		public const short ENGLISH = 0;
		public const short SI = 1;
		/// <summary>
		/// OK and FAIL are booleans, while Yes and No are shorts (1 and 0), so the two pairs can't
		/// be swapped in comparisons.
		/// </summary>
		public const bool OK = true;
		public const bool FAIL = false;
		public const short Yes = 1;
		public const short No = 0;
		/// <summary>
		/// These codes are not numbered in name order: E3d_3_8 is 25, EPb_1 is 26 and EP_5_8 is 27,
		/// and 14 and 15 are unused. Compare against the constants rather than working out a code
		/// from its position.
		/// </summary>
		public const short EO_3_8 = 0;
		public const short EO_1_2 = 1;
		public const short EO_5_8 = 2;
		public const short EO_3_4 = 3;
		public const short EO_1 = 4;
		public const short EPb_3_8 = 5;
		public const short EPb_1_2 = 6;
		public const short EPb_5_8 = 7;
		public const short EPb_3_4 = 8;
		public const short EPb_1 = 26;
		public const short EP_3_8 = 9;
		public const short EP_1_2 = 10;
		public const short EP_5_8 = 27;
		public const short EP_3_4 = 11;
		public const short EP_1 = 12;
		public const short E3d_3_8 = 25;
		public const short HeatWeave = 13;
		public const short E3d_1_2 = 16;
		public const short E3d_5_8 = 17;
		public const short E3d_3_4 = 18;
		public const short E3d_1 = 19;
		public const short E3_3_8 = 20;
		public const short E3_1_2 = 21;
		public const short E3_5_8 = 22;
		public const short E3_3_4 = 23;
		public const short E3_1 = 24;
		/// <summary>
		/// Each record kind has one field per stored layout.
		/// </summary>
		public static short Zones;
		public static OldStructures.ZoneOld_Type[] Zone;
		public static OldStructures.Zone_Type[] ZoneNew;
		public static OldStructures.NewZoneInfo_Type[] ZoneNewInfo;
		public static OldStructures.Pre25_Zone_Type[] ZonePre25;
		public static short Rooms;
		public static OldStructures.RoomOld_Type[] Room;
		public static OldStructures.Room_Type[] RoomNew;
		public static OldStructures.NewRoom_Type[] RoomNewInfo;
		public static OldStructures.Pre25_Room_Type[] RoomPre25;
		public static OldStructures.ProjectOld_Type Proj;
		public static OldStructures.Project_Type ProjNew;
		public static OldStructures.NewProject_Type ProjNewInfo;
		public static OldStructures.Pre25_Project_Type ProjPre25;
		public static OldStructures.Material_ListOld_Type Material;
		public static OldStructures.Material_List_Type MaterialNew;
		public static OldStructures.Material_List_Type_v20 Material20;
		public static OldStructures.Pre25_Material_List_Type MaterialPre25;
		public static OldStructures.PreSubray_Material_List_Type MaterialPreSubray;
		public static OldStructures.PreSubray_802_Material_List_Type MaterialPreSubray802;
		public static OldStructures.RegistrationOld_Type Registration;
		public static OldStructures.Registration_Type RegistrationNew;
		public static short DBItems;
		public static string[] DBItem;
		public static short[] DBQty;
		public static string ProjectName;
		public static string AutoLoad;
		public static bool FromSearch;
		public static string RegCode;
	}
}
