/*
 * Round-trips a project and the program defaults through their save formats and through unit
 * conversion. SmallProject builds a one-zone, one-room project that covers the nested parts a save
 * must carry: a wall with a child window, a leakage entity with a quantity, a floor covering and a
 * catalogue material. The save test copies those parts into Globals.CurrentProject, because
 * SaveCurrentProject and OpenProject work on the shared current project. The defaults test points
 * CommonAppPath at an empty temporary folder, so no defaults file exists at first. Temporary
 * folders are made per call and are not deleted.
 */
using System;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;
using RadiantWorksEquations;
using RadiantWorksObjects;
using RadiantWorksProcessing;
using Xunit;

namespace AlveVan.Tests
{
	public class ModelTests
	{
		static string TempFolder()
		{
			// A GUID in the folder name keeps repeated or parallel runs from sharing files.
			string folder = Path.Combine(Path.GetTempPath(), "alvevan-" + Guid.NewGuid().ToString("N"));
			Directory.CreateDirectory(folder);
			return folder;
		}

		/// <summary>
		/// A project of one zone with a room holding a wall with a window, a leakage source and a
		/// floor covering, and one catalogue material.
		/// </summary>
		public static Project SmallProject()
		{
			Project project = new Project();
			project.ProjectInfo.ProjectName = "Smith House";
			// The CRLF inside the notes checks that multi-line text survives the newline-separated
			// save format.
			project.ProjectInfo.Notes = "first line\r\nsecond line";
			project.ProjectInfo.DesignTemp = -10;
			project.ProjectInfo.WindSpeed = 15;
			project.DesignerInfo.City = "Boise";
			Zone zone = new Zone();
			zone.ZoneName = "Main Floor";
			zone.ProductType = ASHRAE.ProductType.Onix_5_8;
			zone.SupplyFluidTemp = 110;
			Room room = new Room();
			room.RoomName = "Kitchen";
			room.ParentZone = zone;
			room.HeatedArea = 200;
			room.TubeSpacing = 9;
			room.ShieldingType = ASHRAE.ShieldingType.Class4;
			HeatLossEntity wall = new HeatLossEntity();
			wall.Description = "Wall";
			wall.Length = 20;
			wall.Width = 8;
			wall.RValue = 13;
			HeatLossEntity window = new HeatLossEntity();
			window.Description = "Window";
			window.Width = 3;
			window.Length = 5;
			// Area is set explicitly to 15, matching 3 × 5, and the save test reads back this Area
			// value.
			window.Area = 15;
			window.RValue = 2;
			wall.ChildEntities.Add(window);
			// Entities are keyed by integer position, and the tests read them back by those keys.
			room.HeatLossEntities.Add(0, wall);
			HeatLossEntity fan = new HeatLossEntity();
			fan.Description = "Exhaust Fan";
			fan.Quantity = 2;
			fan.Infiltration = 3.4;
			room.HeatLossEntities.Add(1, fan);
			HeatLossEntity tile = new HeatLossEntity();
			tile.Name = "Ceramic Tile";
			tile.RValue = 0.2;
			tile.Thickness = 0.5;
			tile.Emittance = 0.9;
			room.FloorCoverings.Add(0, tile);
			zone.RoomList.Add(room);
			project.ZoneList.Add(zone);
			Material material = new Material("0123456");
			material.Quantity = 4;
			project.Materials.Add(0, material);
			return project;
		}

		[Fact]
		public void ProjectSavedAndOpenedAgainKeepsItsValues()
		{
			string file = Path.Combine(TempFolder(), "house.avp");
			Globals.CreateNewProject();
			Project project = SmallProject();
			// Only references are moved, so the current project shares its zone, info and
			// materials objects with the project built above.
			Globals.CurrentProject.ZoneList.AddRange(project.ZoneList);
			Globals.CurrentProject.ProjectInfo = project.ProjectInfo;
			Globals.CurrentProject.DesignerInfo = project.DesignerInfo;
			Globals.CurrentProject.Materials = project.Materials;
			// The quoter option is set here to show that Hydronex settings are saved with the
			// project too.
			Globals.CurrentProject.HydronexQuoter.includeExpansionTank = true;
			Globals.CurrentProject.FileName = file;
			Globals.SaveCurrentProject();

			// A fresh project comes first, so every value asserted below can only have come from
			// the file.
			Globals.CreateNewProject();
			Globals.OpenProject(file);

			Project opened = Globals.CurrentProject;
			Assert.Equal(file, opened.FileName);
			Assert.Equal("Smith House", opened.ProjectInfo.ProjectName);
			Assert.Equal("first line\r\nsecond line", opened.ProjectInfo.Notes);
			Assert.Equal(-10, opened.ProjectInfo.DesignTemp);
			Assert.Equal("Boise", opened.DesignerInfo.City);
			Assert.True(opened.HydronexQuoter.includeExpansionTank);
			Zone zone = Assert.Single(opened.ZoneList);
			// Opening selects the first zone and restores each room's ParentZone link.
			Assert.Same(zone, Globals.CurrentSelectedZone);
			Assert.Equal("Main Floor", zone.ZoneName);
			Assert.Equal(ASHRAE.ProductType.Onix_5_8, zone.ProductType);
			Assert.Equal(110, zone.SupplyFluidTemp);
			Room room = Assert.Single(zone.RoomList);
			Assert.Same(zone, room.ParentZone);
			Assert.Equal("Kitchen", room.RoomName);
			Assert.Equal(ASHRAE.ShieldingType.Class4, room.ShieldingType);
			HeatLossEntity wall = (HeatLossEntity)room.HeatLossEntities[0];
			Assert.Equal(13, wall.RValue);
			Assert.Equal(15, ((HeatLossEntity)Assert.Single(wall.ChildEntities)).Area);
			Assert.Equal(2, ((HeatLossEntity)room.HeatLossEntities[1]).Quantity);
			Assert.Equal(0.9, ((HeatLossEntity)Assert.Single(room.FloorCoverings.Values)).Emittance);
			Assert.Equal(4, ((Material)Assert.Single(opened.Materials.Values)).Quantity);

			// Through the serialization formatter the project keeps its zones.
			BinaryFormatter formatter = new BinaryFormatter();
			MemoryStream stream = new MemoryStream();
			// A copy made through BinaryFormatter keeps the nested zone and room and has no
			// volatile materials.
			formatter.Serialize(stream, opened);
			stream.Position = 0;
			Project copy = (Project)formatter.Deserialize(stream);
			Assert.Equal("Kitchen", Assert.Single(Assert.Single(copy.ZoneList).RoomList).RoomName);
			Assert.Empty(copy.VolatileMaterials);
		}

		[Fact]
		public void ProjectConvertedToMetricAndBackKeepsItsValues()
		{
			Project project = SmallProject();
			// Worked values: -10 °F becomes -23.33 °C, 110 °F becomes 43.33 °C, 200 ft² becomes
			// 18.58 m², a 9 in spacing becomes 22.86 cm and the 8 ft wall width becomes 2.44 m.
			project.ConvertToMetric();
			Room room = project.ZoneList[0].RoomList[0];
			Assert.Equal(ASHRAE.Units.SI, project.ProjectUnits);
			Assert.Equal(-23.33, project.ProjectInfo.DesignTemp, 2);
			Assert.Equal(43.33, project.ZoneList[0].SupplyFluidTemp, 2);
			Assert.Equal(18.58, room.HeatedArea, 2);
			Assert.Equal(22.86, room.TubeSpacing, 2);
			Assert.Equal(2.44, ((HeatLossEntity)room.HeatLossEntities[0]).Width, 2);

			// A second conversion to the same units changes nothing.
			project.ConvertToMetric();
			Assert.Equal(22.86, room.TubeSpacing, 2);

			// Converting back restores every value to six places. That includes the wind speed and
			// the window's R-value nested under the wall, so the conversion reaches child
			// entities.
			project.ConvertToEnglish();
			Assert.Equal(ASHRAE.Units.English, project.ProjectUnits);
			Assert.Equal(-10, project.ProjectInfo.DesignTemp, 6);
			Assert.Equal(15, project.ProjectInfo.WindSpeed, 6);
			Assert.Equal(110, project.ZoneList[0].SupplyFluidTemp, 6);
			Assert.Equal(200, room.HeatedArea, 6);
			Assert.Equal(9, room.TubeSpacing, 6);
			Assert.Equal(2, ((HeatLossEntity)((HeatLossEntity)room.HeatLossEntities[0]).ChildEntities[0]).RValue, 6);
		}

		[Fact]
		public void DefaultsSavedAndOpenedAgain()
		{
			Globals.CommonAppPath = TempFolder();

			// No defaults file yet: fresh defaults, with the trial starting now.
			Assert.False(Globals.OpenDefaults());
			Assert.True((DateTime.Now - Globals.ProjectDefaults.startDate).TotalMinutes < 1);
			// Fresh defaults do not carry serial number 1 and report the program as unregistered.
			Assert.NotEqual(1, Globals.ProjectDefaults.serialNumber);
			Assert.False(Globals.ProjectDefaults.IsProgramRegistered());

			Globals.ProjectDefaults.startDate = new DateTime(2026, 1, 2, 3, 4, 5);
			Globals.ProjectDefaults.autoSave = false;
			Globals.ProjectDefaults.defaultNotes = "Call first.\r\nGate code 12";
			Globals.ProjectDefaults.DefaultProjectInformation.DesignCity = "Boise";
			Globals.ProjectDefaults.DefaultProjectInformation.DesignTemp = 2;
			Globals.ProjectDefaults.DefaultWindowsDoors.WindowRValue = 3.5;
			// The defaults are converted to metric before saving. The saved file then reads back
			// with units 1, and only converting back to English returns the design temperature 2
			// and the window R-value 3.5.
			Globals.ProjectDefaults.ConvertToMetric();
			Globals.SaveDefaults();

			Globals.ProjectDefaults = new ProgramDefaults();
			Assert.True(Globals.OpenDefaults());
			Assert.Equal(new DateTime(2026, 1, 2, 3, 4, 5), Globals.ProjectDefaults.startDate);
			Assert.Equal(1, Globals.ProjectDefaults.units);
			Assert.False(Globals.ProjectDefaults.autoSave);
			Assert.Equal("Call first.\r\nGate code 12", Globals.ProjectDefaults.defaultNotes);
			Assert.Equal("Boise", Globals.ProjectDefaults.DefaultProjectInformation.DesignCity);
			Globals.ProjectDefaults.ConvertToEnglish();
			Assert.Equal(2, Globals.ProjectDefaults.DefaultProjectInformation.DesignTemp, 6);
			Assert.Equal(3.5, Globals.ProjectDefaults.DefaultWindowsDoors.WindowRValue, 6);

			// A new project takes its units from the defaults.
			Globals.ProjectDefaults.units = 1;
			Globals.CreateNewProject();
			Assert.Equal(ASHRAE.Units.Metric, Globals.CurrentProject.ProjectUnits);
			// The shared defaults are reset so later tests in the same process start from fresh
			// ones.
			Globals.ProjectDefaults = new ProgramDefaults();
		}
	}
}
