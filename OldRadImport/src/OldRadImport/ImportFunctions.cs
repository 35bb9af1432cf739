/*
 * Reads an old binary project file into the shared ImportGlobals records and, from the
 * command-line entry point, converts those records and saves them back to the same path.
 * OpenProject validates the file's signature and version, then reads the header, zone and room
 * counts, project, materials, database items, zones and rooms in the order they are stored.
 * Records from versions before "4.3" are read into Pre25 structures and passed to the matching
 * RecordConversion routine. Main runs OpenProject before any conversion, and the Import methods
 * only return what ImportGlobals already holds, so a file must be opened first.
 */
using System;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;

namespace OldRadImport
{
	public partial class ImportFunctions
	{
		
		/// <summary>
		/// Set by Cmd_Line_Switches and used by Main as both the source and the save path.
		/// </summary>
		public string FilePath;
		
		/// <summary>
		/// The returned project is returned even when opening fails, so callers must check its
		/// FailedToOpen field, which is "true" on failure.
		/// </summary>
		public object ImportProject(string filePath)
		{
			OpenProject(ref filePath);
			
			return ImportGlobals.Proj;
		}
		
		  /// <summary>
		  /// Returns the zone array filled by an earlier OpenProject; index 0 holds the project's
		  /// default zone and zones occupy 1 to Zones.
		  /// </summary>
		  public OldStructures.ZoneOld_Type[] ImportZones(string filePath)
		{
			return ImportGlobals.Zone;
		}
		
		  public OldStructures.RoomOld_Type[] ImportRooms(string filePath)
		{
			return ImportGlobals.Room;
		}
		
		  public OldStructures.Material_ListOld_Type ImportMaterials(string filePath)
		{
			return ImportGlobals.Material;
		}
		
		/// <summary>
		/// Conversion order is project, materials, then rooms 1 to Rooms and zones 1 to Zones.
		/// Index 0 is skipped in both loops.
		/// </summary>
		public void Main()
		{
			short i;
			
			Cmd_Line_Switches();
			Application.DoEvents();
			// A file that was refused is not converted, so it is not saved over either.
			if (OpenProject(ref FilePath) == 0)
			{
				return;
			}
			RecordConversion.ConvertToNETProject();
			
			RecordConversion.ConvertToNETMaterial();
			
			for (i = 1; i <= ImportGlobals.Rooms; i++)
			{
				RecordConversion.ConvertToNETRoom(ref i);
			}
			
			for (i = 1; i <= ImportGlobals.Zones; i++)
			{
				RecordConversion.ConvertToNETZone(ref i);
			}
			
			object SavePath = FilePath;
			SaveProject(ref SavePath);
		}
		
		  /// <summary>
		  /// The whole command line is taken as one path with trailing spaces removed, so "C:\a
		  /// b.rad  " becomes "C:\a b.rad". Leading spaces are kept, and an empty command line
		  /// gives an empty path.
		  /// </summary>
		  public void Cmd_Line_Switches()
		{
			string line = Interaction.Command();
			while (Operators.CompareString(Strings.Right(line, 1), " ", false) == 0)
			{
				line = Strings.Left(line, Strings.Len(line) - 1);
			}
			FilePath = line;
		}
		
		/// <summary>
		/// FileGet has an overload that fills a boxed ValueType, so the struct is boxed, read, then
		/// unboxed; a null result falls back to the default value.
		/// </summary>
		private static void FileGetRecord<T>(short fileNumber, ref T record) where T : struct
		{
			ValueType boxed = record;
			FileSystem.FileGet(fileNumber, ref boxed, -1);
			record = boxed == null ? default(T) : (T) boxed;
		}
		
		[MethodImpl(MethodImplOptions.NoOptimization | MethodImplOptions.NoInlining)]
		public short OpenProject(ref string FilePath)
		{
			// Returns 0 on failure and -1 (the VB True value) only once every record has been
			// read.
			short returnValue = 0;
			object Old_Doc = null;
			object Confirm = null;
			short OpenProject_Err = 0;
			short TempProject = 0;
			short TempIndex;
			short DBItemLen = 0;
			string Def_Project;
			short i;
			OldStructures.FileHeader_Type Header_Info = default(OldStructures.FileHeader_Type);
			
			ImportGlobals.Proj.FailedToOpen = "false";
			ProjectData.ClearProjectError();
			try
			{
				Application.DoEvents();
				returnValue = 0;
				Information.Err().Clear();
				TempProject = (short) (FileSystem.FreeFile());
				// Opening and closing in Input mode only checks that the file can be opened; a
				// missing file throws here and goes to the catch block.
				FileSystem.FileOpen(TempProject, FilePath, OpenMode.Input, OpenAccess.Read, OpenShare.Default, -1);
				FileSystem.FileClose(TempProject);
				Information.Err().Clear();
				
				TempProject = (short) (FileSystem.FreeFile());
				FileSystem.FileOpen(TempProject, FilePath, OpenMode.Binary, OpenAccess.Read, OpenShare.Default, -1);
				// VB file positions are 1-based, so position 1 is the first byte, where the header
				// starts.
				FileSystem.Seek(TempProject, 1);
				FileGetRecord(TempProject, ref Header_Info);
				FileSystem.FileClose(TempProject);
				
				if (Operators.CompareString(Header_Info.Sig, ImportGlobals.WINRADSIG, false) != 0)
				{
					//not BETA2_1 file check to see if old format
					TempProject = (short) (FileSystem.FreeFile());
					FileSystem.FileOpen(TempProject, FilePath, OpenMode.Input, OpenAccess.Read, OpenShare.Default, -1);
					Def_Project = FileSystem.LineInput(TempProject);
					FileSystem.FileClose(TempProject);
					if (Operators.CompareString(Def_Project, "[PROJECT]", false) == 0)
					{
						if (!ImportGlobals.FromSearch)
						{
							// Confirm is null, and Conversions.ToInteger turns null into 0, which
							// is MsgBoxStyle.OkOnly.
							Interaction.MsgBox("This is a Radiant Works 1.5 file.  Radiant Works 1.5 file cannot be converted.", (MsgBoxStyle) (Conversions.ToInteger(Confirm)), "Radiant Works File Conversion");
							ImportGlobals.Proj.FailedToOpen = "true";
							return returnValue;
						}
					}
					else
					{
						Interaction.MsgBox(FilePath + " is not a valid Radiant Works 2.1 file", MsgBoxStyle.OkOnly);
						ImportGlobals.Proj.FailedToOpen = "true";
						return returnValue;
					}
				}
				
				// Versions are compared as ordinal text, so only strings from "4.1" to "4.5" pass;
				// for example, "4.0" and "4.6" are rejected.
				if (Operators.CompareString(Header_Info.FileVer, "4.1", false) < 0 | Operators.CompareString(Header_Info.FileVer, "4.5", false) > 0)
				{
					Interaction.MsgBox("Unable to open " + FilePath + "\r" + "BETA 2.1 file version : " + Header_Info.FileVer, MsgBoxStyle.OkOnly);
					ImportGlobals.Proj.FailedToOpen = "true";
					return returnValue;
				}
				
				// The file is reopened and the header read again so that the next reads begin
				// right after it. Each read below must follow the file layout exactly, or every
				// later field is misread.
				TempProject = (short) (FileSystem.FreeFile());
				FileSystem.FileOpen(TempProject, FilePath, OpenMode.Binary, OpenAccess.Read, OpenShare.Default, -1);
				FileSystem.Seek(TempProject, 1);
				FileGetRecord(TempProject, ref Header_Info);
				
				FileSystem.FileGet(TempProject, ref ImportGlobals.Zones, -1);
				FileSystem.FileGet(TempProject, ref ImportGlobals.Rooms, -1);
				
				// Projects from "4.3" onward match the current record; older ones are read in the
				// Pre25 layout and converted.
				if (Operators.CompareString(Header_Info.FileVer, "4.3", false) >= 0)
				{
					FileGetRecord(TempProject, ref ImportGlobals.Proj);
				}
				else
				{
					FileGetRecord(TempProject, ref ImportGlobals.ProjPre25);
					RecordConversion.ProjPre25_to_25();
				}
				
				// Each material version has its own layout, and every one except "4.5" is
				// converted after it is read.
				if (Operators.CompareString(Header_Info.FileVer, "4.5", false) == 0)
				{
					FileGetRecord(TempProject, ref ImportGlobals.Material);
				}
				else if (Operators.CompareString(Header_Info.FileVer, "4.4", false) == 0)
				{
					FileGetRecord(TempProject, ref ImportGlobals.MaterialPreSubray802);
					RecordConversion.MaterialSubray_to_Subray802();
				}
				else if (Operators.CompareString(Header_Info.FileVer, "4.3", false) == 0)
				{
					FileGetRecord(TempProject, ref ImportGlobals.MaterialPreSubray);
					RecordConversion.MaterialPreSubray_to_Subray();
				}
				else
				{
					if (Operators.CompareString(Header_Info.FileVer, "4.2", false) == 0)
					{
						FileGetRecord(TempProject, ref ImportGlobals.MaterialPre25);
						RecordConversion.MaterialPre25_to_25();
					}
					else
					{
						if (Operators.CompareString(Header_Info.FileVer, "4.1", false) == 0)
						{
							FileGetRecord(TempProject, ref ImportGlobals.Material20);
							RecordConversion.MatOptions20to25();
						}
					}
				}
				
				FileSystem.FileGet(TempProject, ref ImportGlobals.DBItems, -1);
				// CopyArray keeps existing contents while resizing. A size of Zones + 1 gives
				// valid indices 0 to Zones, so zone n is stored at index n.
				ImportGlobals.Zone = (OldStructures.ZoneOld_Type[]) Utils.CopyArray(ImportGlobals.Zone, new OldStructures.ZoneOld_Type[ImportGlobals.Zones + 1]);
				ImportGlobals.ZoneNew = (OldStructures.Zone_Type[]) Utils.CopyArray(ImportGlobals.ZoneNew, new OldStructures.Zone_Type[ImportGlobals.Zones + 1]);
				ImportGlobals.ZoneNewInfo = (OldStructures.NewZoneInfo_Type[]) Utils.CopyArray(ImportGlobals.ZoneNewInfo, new OldStructures.NewZoneInfo_Type[ImportGlobals.Zones + 1]);
				ImportGlobals.ZonePre25 = (OldStructures.Pre25_Zone_Type[]) Utils.CopyArray(ImportGlobals.ZonePre25, new OldStructures.Pre25_Zone_Type[ImportGlobals.Zones + 1]);
				ImportGlobals.Room = (OldStructures.RoomOld_Type[]) Utils.CopyArray(ImportGlobals.Room, new OldStructures.RoomOld_Type[ImportGlobals.Rooms + 1]);
				ImportGlobals.RoomNew = (OldStructures.Room_Type[]) Utils.CopyArray(ImportGlobals.RoomNew, new OldStructures.Room_Type[ImportGlobals.Rooms + 1]);
				ImportGlobals.RoomNewInfo = (OldStructures.NewRoom_Type[]) Utils.CopyArray(ImportGlobals.RoomNewInfo, new OldStructures.NewRoom_Type[ImportGlobals.Rooms + 1]);
				ImportGlobals.RoomPre25 = (OldStructures.Pre25_Room_Type[]) Utils.CopyArray(ImportGlobals.RoomPre25, new OldStructures.Pre25_Room_Type[ImportGlobals.Rooms + 1]);
				// Database items are stored at i - 1, so they use indices 0 to DBItems - 1 of an
				// array of DBItems + 2.
				ImportGlobals.DBItem = (string[]) Utils.CopyArray(ImportGlobals.DBItem, new string[ImportGlobals.DBItems + 1 + 1]);
				ImportGlobals.DBQty = (short[]) Utils.CopyArray(ImportGlobals.DBQty, new short[ImportGlobals.DBItems + 1 + 1]);
				
				if (Operators.ConditionalCompareObjectEqual(Old_Doc, ImportGlobals.PROJECT_DEF, false))
				{
					if (Operators.CompareString(Header_Info.FileVer, "4.3", false) >= 0)
					{
						FileGetRecord(TempProject, ref ImportGlobals.Zone[0]);
						FileGetRecord(TempProject, ref ImportGlobals.Room[0]);
						ImportGlobals.Room[0].ExposedCeilingAreaFlag = 0;
					}
					else
					{
						FileGetRecord(TempProject, ref ImportGlobals.ZonePre25[0]);
						i = 0;
						RecordConversion.ZonePre25_to_25(ref i);
						FileGetRecord(TempProject, ref ImportGlobals.RoomPre25[0]);
						ImportGlobals.RoomPre25[0].ExposedCeilingAreaFlag = 0;
						i = 0;
						RecordConversion.RoomPre25_to_25(ref i);
					}
				}
				else
				{
					for (i = 1; i <= ImportGlobals.DBItems; i++)
					{
						// TempDisp runs from 1 to 101, so DoEvents is called 100 times for each
						// database item to keep the window responsive.
						short TempDisp = 1;
						do
						{
							Application.DoEvents();
							TempDisp = (short) (TempDisp + 1);
						} while (!(TempDisp > 100));
						
						// Each item is stored as a short length followed by that many characters,
						// then a short quantity.
						FileSystem.FileGet(TempProject, ref DBItemLen, -1);
						ImportGlobals.DBItem[i - 1] = FileSystem.InputString(TempProject, DBItemLen);
						FileSystem.FileGet(TempProject, ref ImportGlobals.DBQty[i - 1], -1);
					}
					
					for (i = 1; i <= ImportGlobals.Zones; i++)
					{
						Application.DoEvents();
						if (Operators.CompareString(Header_Info.FileVer, "4.3", false) >= 0)
						{
							FileGetRecord(TempProject, ref ImportGlobals.Zone[i]);
						}
						else
						{
							FileGetRecord(TempProject, ref ImportGlobals.ZonePre25[i]);
							// A copy is passed so the conversion routine cannot change the loop
							// counter through its ref parameter.
							TempIndex = i;
							RecordConversion.ZonePre25_to_25(ref TempIndex);
						}
						
						// Hose types of 14 and above move down by 5; for example, 14 becomes 9.
						if (ImportGlobals.Zone[i].HoseType >= 14)
						{
							ImportGlobals.Zone[i].HoseType = (short) (ImportGlobals.Zone[i].HoseType - 5);
						}
						
						// In "4.1" files, values 1 to 5 and 6 to 10 both map to 0 to 4 (for
						// example, 7 becomes 1). Any other value is left unchanged.
						if (Operators.CompareString(Header_Info.FileVer, "4.1", false) == 0)
						{
							switch(ImportGlobals.Zone[i].HoseType)
							{
								case 1: 
								case 6: 
									ImportGlobals.Zone[i].HoseType = 0; 
									break;
								case 2: 
								case 7: 
									ImportGlobals.Zone[i].HoseType = 1; 
									break;
								case 3: 
								case 8: 
									ImportGlobals.Zone[i].HoseType = 2; 
									break;
								case 4: 
								case 9: 
									ImportGlobals.Zone[i].HoseType = 3; 
									break;
								case 5: 
								case 10: 
									ImportGlobals.Zone[i].HoseType = 4; 
									break;
							}
						}
						
						
					}
					
					for (i = 1; i <= ImportGlobals.Rooms; i++)
					{
						Application.DoEvents();
						if (Operators.CompareString(Header_Info.FileVer, "4.3", false) >= 0)
						{
							FileGetRecord(TempProject, ref ImportGlobals.Room[i]);
						}
						else
						{
							FileGetRecord(TempProject, ref ImportGlobals.RoomPre25[i]);
							TempIndex = i;
							RecordConversion.RoomPre25_to_25(ref TempIndex);
						}
					}
				}
				
				FileSystem.FileClose(TempProject);
				// Success is recorded only after the file is closed, so any exception before this
				// point leaves the result at 0.
				returnValue = -1;
			}
			catch (Exception exc)
			{
				
				// SetProjectError fills Err so the message below can show the error number and
				// text.
				ProjectData.SetProjectError(exc);
				FileSystem.FileClose(TempProject);
				if (!ImportGlobals.FromSearch)
				{
					// OpenProject_Err stays 0, and ~0 is -1, so this test passes and the message
					// appears whenever FromSearch is false.
					if (~OpenProject_Err != 0)
					{
						Interaction.MsgBox("Open Project Error\r" + Conversion.Str(Information.Err().Number) + " " + Conversion.ErrorToString(), (MsgBoxStyle) (Conversions.ToInteger(Confirm)), "Open Project");
						ImportGlobals.Proj.FailedToOpen = "true";
					}
				}
				ProjectData.ClearProjectError();
			}
			
			return returnValue;
			
		}
	}
	
}
