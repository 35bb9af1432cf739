using System;
using System.IO;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;

namespace OldRadImport
{
	public partial class ImportFunctions
	{
		
		// The converter is started with the old file's path on its command line; Main reads it.
		[STAThread]
		static void Main(string[] args)
		{
			new ImportFunctions().Main();
		}
		
		public short SaveProject(ref object FilePath)
		{
			short returnValue = 0;
			short TempProject = 0;
			short i;
			OldStructures.FileHeader_Type Header_Info = default(OldStructures.FileHeader_Type);
			
			ProjectData.ClearProjectError();
			try
			{
				// The header carries the program's signature, file version and program version.
				Header_Info.Sig = ImportGlobals.WINRADSIG;
				Header_Info.FileVer = ImportGlobals.RADFILEVER;
				Header_Info.WINRADVER = ImportGlobals.WINRADVER;
				
				// Binary mode writes over a file without shortening it, so the old file goes first.
				File.Delete(Conversions.ToString(FilePath));
				TempProject = (short) (FileSystem.FreeFile());
				FileSystem.FileOpen(TempProject, Conversions.ToString(FilePath), OpenMode.Binary, OpenAccess.Write, OpenShare.Default, -1);
				
				// The records go in the order OpenProject reads them: header, zone count, room
				// count, project, materials, database items, zones, rooms.
				FileSystem.FilePut(TempProject, Header_Info, -1);
				FileSystem.FilePut(TempProject, ImportGlobals.Zones, -1);
				FileSystem.FilePut(TempProject, ImportGlobals.Rooms, -1);
				FileSystem.FilePut(TempProject, ImportGlobals.ProjNew, -1);
				FileSystem.FilePut(TempProject, ImportGlobals.ProjNewInfo, -1);
				FileSystem.FilePut(TempProject, ImportGlobals.MaterialNew, -1);
				
				FileSystem.FilePut(TempProject, ImportGlobals.DBItems, -1);
				for (i = 1; i <= ImportGlobals.DBItems; i++)
				{
					FileSystem.FilePut(TempProject, (short) (Strings.Len(ImportGlobals.DBItem[i - 1])), -1);
					FileSystem.FilePut(TempProject, ImportGlobals.DBItem[i - 1], -1, false);
					FileSystem.FilePut(TempProject, ImportGlobals.DBQty[i - 1], -1);
				}
				
				for (i = 1; i <= ImportGlobals.Zones; i++)
				{
					FileSystem.FilePut(TempProject, ImportGlobals.ZoneNew[i], -1);
					FileSystem.FilePut(TempProject, ImportGlobals.ZoneNewInfo[i], -1);
				}
				
				for (i = 1; i <= ImportGlobals.Rooms; i++)
				{
					FileSystem.FilePut(TempProject, ImportGlobals.RoomNew[i], -1);
					FileSystem.FilePut(TempProject, ImportGlobals.RoomNewInfo[i], -1);
				}
				
				FileSystem.FileClose(TempProject);
				returnValue = -1;
			}
			catch (Exception exc)
			{
				ProjectData.SetProjectError(exc);
				FileSystem.FileClose(TempProject);
				Interaction.MsgBox("Save Project Error\r" + Conversion.Str(Information.Err().Number) + " " + Conversion.ErrorToString(), MsgBoxStyle.OkOnly, "Save Project");
				ProjectData.ClearProjectError();
			}
			
			return returnValue;
		}
	}
	
}
