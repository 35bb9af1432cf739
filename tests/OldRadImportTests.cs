/*
 * Writes old-format project files with the Visual Basic FileSystem record calls, then checks
 * several things. ImportFunctions must read them back, 4.1 records must be lifted to the 4.5
 * layout, the converter executable must rewrite a file into the newer record layout, and files
 * that are not old projects must be refused with a message box. Each test instance makes its own
 * temporary folder in the constructor and deletes it with its contents in Dispose. WriteOld writes
 * the records in one fixed order and the converter test reads them in that order, so the two must
 * change together.
 */
using System;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using OldRadImport;
using Xunit;
using S = OldRadImport.OldStructures;

namespace AlveVan.Tests
{
	public class OldRadImportTests : IDisposable
	{
		/// <summary>
		/// xUnit creates a new instance for each test, so the GUID gives every test its own folder.
		/// </summary>
		readonly string dir = Path.Combine(Path.GetTempPath(), "oldrad" + Guid.NewGuid().ToString("N"));

		public OldRadImportTests() { Directory.CreateDirectory(dir); }

		public void Dispose() { Directory.Delete(dir, true); }

		// The file signature the old program wrote, as the converter names it.
		static readonly string Signature = (string)typeof(ImportFunctions).Assembly.GetType("OldRadImport.ImportGlobals").GetField("WINRADSIG").GetValue(null);

		// An old project file as the old program wrote it with FilePut: header, zone and room
		// counts, project, materials, database items, zones, rooms.
		string WriteOld(string name, string version, ValueType project, ValueType material, ValueType zone, ValueType room)
		{
			string path = Path.Combine(dir, name);
			// FreeFile supplies an unused file number for the FilePut calls that follow.
			int f = FileSystem.FreeFile();
			FileSystem.FileOpen(f, path, OpenMode.Binary);
			FileSystem.FilePut(f, new S.FileHeader_Type { Sig = Signature, FileVer = version, WINRADVER = "2002.01.10" });
			// The zone count and the room count are both one, matching the single zone and room
			// records written at the end.
			FileSystem.FilePut(f, (short) 1);
			FileSystem.FilePut(f, (short) 1);
			FileSystem.FilePut(f, project);
			FileSystem.FilePut(f, material);
			// One database item follows: the 5 is the length of "Valve", written ahead of the
			// text, then a quantity of 3, which the converter test reads back in this same order.
			FileSystem.FilePut(f, (short) 1);
			FileSystem.FilePut(f, (short) 5);
			FileSystem.FilePut(f, "Valve", -1, false);
			FileSystem.FilePut(f, (short) 3);
			FileSystem.FilePut(f, zone);
			FileSystem.FilePut(f, room);
			FileSystem.FileClose(f);
			return path;
		}

		string Write45()
		{
			// Each field gets a distinct value so the import and converter tests can trace it
			// through.
			return WriteOld("v45.rad", "4.5",
				new S.ProjectOld_Type { Name = "Barn", Class_Renamed = 2, QuoteNumber = "Q45", Metric = 1 },
				new S.Material_ListOld_Type { PriceListName = "IxmeNia List Prices", ManifoldType = 5, ClampTypes = 1, PexManifoldType = 7, QuoteHydroControls = "1", QuoteACovers = 1, HeaderSticks15 = 9 },
				new S.ZoneOld_Type { Name = "Z1", FloorType = 3, HoseType = 15, TubeFastener = 1, RoomPtr = 1, Rooms = 1, GPM = 2.5f, ZoneVoltage = 240, ZoneController = "C1" },
				new S.RoomOld_Type { Name = "R1", Zone = 1, Area = 200, HeatedFloorArea = 150 });
		}

		// ImportProject with a timer that closes the message box the import may show (MsgBox waits
		// for a click under Xvfb); gives the box's caption, or null when none was shown.
		static string Import(string path, out S.ProjectOld_Type project)
		{
			string caption = null;
			// The timer runs on the same thread, so its ticks can only close boxes while
			// ImportProject is waiting on one.
			using (var timer = new System.Windows.Forms.Timer { Interval = 200 })
			{
				timer.Tick += (s, e) =>
				{
					// Message boxes are found by their form type name. The list is copied before
					// closing because closing a form changes Application.OpenForms.
					foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm").ToList())
					{
						caption = box.Text;
						box.Close();
					}
				};
				timer.Start();
				project = (S.ProjectOld_Type) new ImportFunctions().ImportProject(path);
			}
			return caption;
		}

		static T Get<T>(int f) where T : struct
		{
			// FileGet fills a ValueType by reference, so default(T) is boxed, filled and unboxed
			// again.
			ValueType record = default(T);
			FileSystem.FileGet(f, ref record);
			return (T) record;
		}

		[Fact]
		public void Version45FileGivesItsRecordsThroughThePublicCalls()
		{
			// The version checks must not depend on the decimal separator.
			CultureInfo culture = Thread.CurrentThread.CurrentCulture;
			// de-DE writes decimals with a comma, so a version check that parsed "4.5" by culture
			// would give a different result here.
			Thread.CurrentThread.CurrentCulture = new CultureInfo("de-DE");
			try
			{
				string path = Write45();
				S.ProjectOld_Type project;
				Assert.Null(Import(path, out project));
				Assert.Equal("Barn", project.Name);
				ImportFunctions import = new ImportFunctions();
				Assert.Equal(5, import.ImportMaterials(path).ManifoldType);
				S.ZoneOld_Type zone = import.ImportZones(path)[1];
				Assert.Equal("Z1", zone.Name);
				// Hose type 15 written in the 4.5 record is expected back as 10.
				Assert.Equal(10, zone.HoseType);
				Assert.Equal(200, import.ImportRooms(path)[1].Area);
			}
			finally
			{
				// The thread's culture is restored so later tests on this thread keep their own.
				Thread.CurrentThread.CurrentCulture = culture;
			}
		}

		[Fact]
		public void Version41FileIsLiftedToThe45Layout()
		{
			S.ProjectOld_Type project;
			// A 4.5 file is imported first, so the 4.1 read below starts after another file's
			// records have already been loaded.
			Assert.Null(Import(Write45(), out project));
			string path = WriteOld("v41.rad", "4.1",
				new S.Pre25_Project_Type { Name = "Shed", QuoteNumber = "Q41" },
				new S.Material_List_Type_v20 { PriceListName = "Lanvefen List Prices", Num1MixValves = 2, ShippingCost = 12.5m },
				new S.Pre25_Zone_Type { Name = "Old", HoseType = 7, RoomPtr = 1, Rooms = 1 },
				new S.Pre25_Room_Type { Name = "Hall", Zone = 1, Area = 80 });

			Assert.Null(Import(path, out project));
			Assert.Equal("Shed", project.Name);
			Assert.Equal("Q41", project.QuoteNumber);
			Assert.Equal("", project.Designer);
			ImportFunctions import = new ImportFunctions();
			S.Material_ListOld_Type material = import.ImportMaterials(path);
			// The price-list name written in the 4.1 record is not kept; the lifted record has the
			// same name as the 4.5 file.
			Assert.Equal("IxmeNia List Prices", material.PriceListName);
			// The 4.1 count of 2 lands in Num11_2MixValves, and the shipping cost of 12.5 comes
			// back as 12.
			Assert.Equal(2, material.Num11_2MixValves);
			Assert.Equal(12, material.ShippingCost);
			// Fields the 4.1 record lacks get fixed values: multiplier 1, mix method "0", and
			// empty designer and zone notes.
			Assert.Equal(1, material.CustomMultiplier);
			Assert.Equal("0", material.MixMethod);
			// Fields the 4.1 record lacks are not kept from the 4.5 file imported before.
			Assert.Equal(0, material.QuoteACovers);
			Assert.Equal(0, material.HeaderSticks15);
			S.ZoneOld_Type zone = import.ImportZones(path)[1];
			Assert.Equal("Old", zone.Name);
			// Hose type 7 in the 4.1 zone is expected back as 1.
			Assert.Equal(1, zone.HoseType);
			Assert.Equal("", zone.ZoneNotes);
			Assert.Equal("Hall", import.ImportRooms(path)[1].Name);
			Assert.Equal(80, import.ImportRooms(path)[1].Area);
		}

		// Runs the converter's exe on the file, as its user does.
		static void RunConverter(string path)
		{
			string exe = typeof(ImportFunctions).Assembly.Location;
			// Under Mono the assembly cannot be started directly, so the mono launcher runs it
			// with the quoted assembly path as its first argument.
			bool mono = Type.GetType("Mono.Runtime") != null;
			ProcessStartInfo start = new ProcessStartInfo(mono ? "mono" : exe, (mono ? "\"" + exe + "\" " : "") + path);
			start.UseShellExecute = false;
			using (Process converter = Process.Start(start))
			{
				// The process is killed on timeout before the assertion fails, so no converter is
				// left running.
				bool exited = converter.WaitForExit(60000);
				if (!exited) converter.Kill();
				Assert.True(exited);
				Assert.Equal(0, converter.ExitCode);
			}
		}

		[Fact]
		public void ConverterRunsFromItsCommandLineAndItsResultReadsBack()
		{
			// The converter rewrites the file in place, so the same path is read afterwards in the
			// new layout.
			string path = Write45();
			RunConverter(path);

			int f = FileSystem.FreeFile();
			FileSystem.FileOpen(f, path, OpenMode.Binary, OpenAccess.Read);
			try
			{
				S.FileHeader_Type header = Get<S.FileHeader_Type>(f);
				Assert.Equal(Signature, header.Sig);
				short zones = 0, rooms = 0, items = 0, length = 0, qty = 0;
				FileSystem.FileGet(f, ref zones);
				FileSystem.FileGet(f, ref rooms);
				Assert.Equal(1, zones);
				Assert.Equal(1, rooms);

				// Each new-layout record is followed by its extension record, here project then
				// NewProject_Type.
				S.Project_Type project = Get<S.Project_Type>(f);
				Assert.Equal("Barn", project.Name);
				Assert.Equal(2, project.ClassType);
				Assert.True(project.Metric);
				Assert.Equal(4.4f, Get<S.NewProject_Type>(f).MaxSnowfall);

				S.Material_List_Type material = Get<S.Material_List_Type>(f);
				// The numeric manifold and clamp codes written in the 4.5 record come out as
				// names.
				Assert.Equal("CazzBrass Manifolds", material.ManifoldType);
				Assert.Equal("TorqueTite", material.ClampTypes);
				Assert.Equal("CustomCut Manifolds", material.PexManifoldType);
				Assert.Equal("SlideLock", material.PexClampTypes);
				Assert.False(material.QuoteHydroControls);
				Assert.True(material.QuoteACovers);

				FileSystem.FileGet(f, ref items);
				FileSystem.FileGet(f, ref length);
				Assert.Equal("Valve", FileSystem.InputString(f, length));
				FileSystem.FileGet(f, ref qty);
				Assert.Equal(3, qty);

				S.Zone_Type zone = Get<S.Zone_Type>(f);
				Assert.Equal("Snowmelt", zone.ApplicationType);
				// The long name is the zone name with a leading asterisk and the application in
				// parentheses.
				Assert.Equal("*Z1 (Snowmelt)", zone.LongName);
				Assert.Equal("Slab", zone.ConstructionType);
				Assert.Equal("1/2\" WaterPEX", zone.ProductType);
				Assert.Equal("Clip Ties", zone.TubeFastener);
				Assert.Equal(2.5f, Get<S.NewZoneInfo_Type>(f).GPM);

				S.Room_Type room = Get<S.Room_Type>(f);
				Assert.Equal("R1", room.Name);
				Assert.Equal(150, room.HeatedFloorArea);
				// The zone's voltage and controller are carried onto its room in the new layout.
				Assert.Equal(240, room.RoomVoltage);
				Assert.Equal("C1", room.RoomController);
				Assert.Equal(43, room.Mat.Length);
				Assert.Equal(1, Get<S.NewRoom_Type>(f).SMPercentage);
				// Reaching end of file shows nothing is written after the last room extension
				// record.
				Assert.True(FileSystem.EOF(f));
			}
			finally
			{
				// Closing in finally releases the file number even when an assertion fails.
				FileSystem.FileClose(f);
			}

			// A thin-slab zone of a 4.1 file (hose type 3, read as 2), whose reader gives fastener
			// code 0.
			path = WriteOld("v41.rad", "4.1",
				new S.Pre25_Project_Type { Name = "Shed" },
				new S.Material_List_Type_v20 { PriceListName = "Lanvefen List Prices" },
				new S.Pre25_Zone_Type { Name = "Thin", FloorType = 2, HoseType = 3, RoomPtr = 1, Rooms = 1 },
				new S.Pre25_Room_Type { Name = "Hall", Zone = 1, Area = 80 });
			RunConverter(path);
			f = FileSystem.FreeFile();
			FileSystem.FileOpen(f, path, OpenMode.Binary, OpenAccess.Read);
			try
			{
				short count = 0, length = 0, qty = 0;
				Get<S.FileHeader_Type>(f);
				FileSystem.FileGet(f, ref count);
				FileSystem.FileGet(f, ref count);
				// The records before the zone are read only to move the position past them, in the
				// order WriteOld wrote them.
				Get<S.Project_Type>(f);
				Get<S.NewProject_Type>(f);
				Get<S.Material_List_Type>(f);
				FileSystem.FileGet(f, ref count);
				FileSystem.FileGet(f, ref length);
				FileSystem.InputString(f, length);
				FileSystem.FileGet(f, ref qty);
				S.Zone_Type zone = Get<S.Zone_Type>(f);
				Assert.Equal("Thin Slab", zone.ConstructionType);
				Assert.Equal("RailWay", zone.TubeFastener);
			}
			finally
			{
				FileSystem.FileClose(f);
			}
		}

		[Fact]
		public void FilesThatAreNotOldProjectsAreRefusedWithTheProgramsMessage()
		{
			S.ProjectOld_Type project;
			string text15 = Path.Combine(dir, "v15.prj");
			// A text file opening with a [PROJECT] section is refused, and the box caption is the
			// signature followed by " File Conversion".
			File.WriteAllText(text15, "[PROJECT]\r\nName=Old\r\n");
			Assert.Equal(Signature + " File Conversion", Import(text15, out project));
			Assert.Equal("true", project.FailedToOpen);

			string other = Path.Combine(dir, "notes.txt");
			File.WriteAllText(other, "shopping list\r\n");
			// Any other file is also refused and shows a box, but the caption is neither that
			// conversion caption nor "Open Project".
			string caption = Import(other, out project);
			Assert.NotNull(caption);
			Assert.NotEqual("Open Project", caption);
			Assert.Equal("true", project.FailedToOpen);
		}
	}
}
