using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.Serialization;
using System.Windows.Forms;
using RadiantWorksEquations;
using RadiantWorksObjects;
using RadiantWorksProcessing;
using Xunit;

namespace AlveVan.Tests
{
	/// <summary>
	/// The nomograph of a room, read from the variables its Flash control received (the stand-in
	/// keeps them) and checked against Globals' calculations.
	/// </summary>
	public class NomographTests
	{
		const BindingFlags Any = BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public;

		/// <summary>
		/// An English project of one slab zone (supply 120 °F, ΔT 20 °F) with one room: 200 ft²
		/// heated at 68 °F, tubing 9 in apart, over a vented crawl space, losing through a wall
		/// 40 × 8 ft of R-13; outdoors 32 °F.
		/// </summary>
		static Room NewProjectRoom()
		{
			Globals.CreateNewProject();
			Globals.CurrentProject.ProjectInfo.DesignTemp = 32;
			Zone zone = new Zone();
			zone.ZoneName = "Zone 1";
			zone.ConstructionType = ASHRAE.ConstructionType.Slab;
			zone.SupplyFluidTemp = 120;
			zone.DeltaT = 20;
			Room room = new Room();
			room.RoomName = "Den";
			room.ParentZone = zone;
			room.HeatedArea = 200;
			room.IndoorDesignTemp = 68;
			room.TubeSpacing = 9;
			room.MaxFloorSurfaceTemp = 85;
			room.SpaceBelow = ASHRAE.SpaceBelowType.CrawlSpace;
			HeatLossEntity wall = new HeatLossEntity();
			wall.Description = "Wall";
			wall.Quantity = 1;
			wall.Length = 40;
			wall.Width = 8;
			wall.RValue = 13;
			room.HeatLossEntities.Add(0, wall);
			zone.RoomList.Add(room);
			Globals.CurrentProject.ZoneList.Add(zone);
			Globals.CurrentSelectedZone = zone;
			Globals.CurrentSelectedRooms.Clear();
			Globals.CurrentSelectedRooms.Add(room);
			Globals.SetSelectedRoomsHeatLoss();
			return room;
		}

		static Dictionary<string, string> Variables(Nomograph nomograph)
		{
			object flash = typeof(Nomograph).GetField("axShockwaveFlash1", Any).GetValue(nomograph);
			var variables = (List<KeyValuePair<string, string>>)flash.GetType().GetField("variables", Any).GetValue(flash);
			return variables.ToDictionary(v => v.Key, v => v.Value);
		}

		static double Number(Dictionary<string, string> variables, string name)
		{
			return Convert.ToDouble(variables[name]);
		}

		/// <summary>
		/// View > Nomograph on the main window, the nomograph's variables read while it is shown,
		/// then File > Print Nomograph and Close.
		/// </summary>
		[Fact]
		public void ViewNomographChartsTheFirstSelectedRoomPrintsAndCloses()
		{
			Room room = NewProjectRoom();
			MainProgramForm main = (MainProgramForm)FormatterServices.GetUninitializedObject(typeof(MainProgramForm));
			GC.SuppressFinalize(main);
			TabPage zoneTab = new TabPage(), roomTab = new TabPage();
			zoneTab.Controls.Add(new ZoneInterfaceControl());
			roomTab.Controls.Add(new RoomInterfaceControl());
			typeof(MainProgramForm).GetField("zoneInterfaceTab", Any).SetValue(main, zoneTab);
			typeof(MainProgramForm).GetField("roomInterfaceTab", Any).SetValue(main, roomTab);

			Nomograph shown = null;
			Dictionary<string, string> chart = null;
			string print = null;
			using (var timer = new Timer { Interval = 200 })
			{
				timer.Tick += (s, e) =>
				{
					shown = Application.OpenForms.OfType<Nomograph>().FirstOrDefault();
					if (shown == null)
						return;
					timer.Stop();
					chart = Variables(shown);
					((MenuItem)typeof(Nomograph).GetField("menuItem2", Any).GetValue(shown)).PerformClick();
					Variables(shown).TryGetValue("PrintNomograph", out print);
					((Button)typeof(Nomograph).GetField("button1", Any).GetValue(shown)).PerformClick();
				};
				timer.Start();
				typeof(MainProgramForm).GetMethod("menuItem42_Click", Any).Invoke(main, new object[] { null, EventArgs.Empty });
			}

			Assert.NotNull(chart);
			Assert.False(shown.Visible);
			Assert.Equal("true", print);
			// The handler has set the room's load and the zone's supply temperature first.
			Assert.True(room.TotalLoad > 0);
			double mean = room.ParentZone.SupplyFluidTemp - room.ParentZone.DeltaT / 2;
			Assert.Equal(mean - 68, Number(chart, "designPointX"), 9);
			Assert.Equal(Globals.CalculateProvidedHeatIntensity_GivenWaterTemp(room, mean), Number(chart, "designPointY"), 9);
			Assert.Equal(room.TotalLoad / 200, Number(chart, "requiredLinePosition"), 9);
			Assert.Equal(Globals.CalculateIntensity_GivenPanelTemp(room, 85), Number(chart, "comfortLinePosition"), 9);
			Room trial = (Room)room.Clone();
			trial.TubeSpacing = 12;
			Assert.Equal(Globals.CalculateProvidedHeatIntensity_GivenWaterTemp(trial, mean) / (mean - 68), Number(chart, "line2Slope"), 9);
			Assert.Equal("12\"", chart["SpacingLabel2"]);
			Assert.Equal("118", chart["fluidTemp4"]);
			double surface = Globals.CalculateSurfaceTemp_GivenPanelBTU(room, Globals.CalculateProvidedHeatIntensity_GivenWaterTemp(room, 118));
			Assert.Equal(Math.Round(Globals.CalculateBackLoss_GivenPanelTemp(room, surface), 1), Number(chart, "backEdgeLossLabel4"), 9);
			Assert.Equal(Math.Round(Globals.CalculateSurfaceTemp_GivenPanelBTU(room, 30), 0), Number(chart, "floorTemp2"), 9);
			Assert.Equal("30", chart["flux2"]);
		}

		/// <summary>
		/// The same room in a metric project: the chart in °C and W/m², and the project left
		/// metric with its values as they were.
		/// </summary>
		[Fact]
		public void MetricRoomIsChartedInMetricAndTheProjectStaysAsItWas()
		{
			Room room = NewProjectRoom();
			Globals.SetNominalWaterTemp(false);
			Globals.CurrentProject.ConvertToMetric();
			string before = Globals.CurrentProject.CreateSaveString();
			Dictionary<string, string> chart;
			using (Nomograph nomograph = new Nomograph(room))
			{
				nomograph.Show();
				chart = Variables(nomograph);
				nomograph.Close();
			}

			Assert.Equal(ASHRAE.Units.Metric, Globals.CurrentProject.ProjectUnits);
			Assert.Equal(before, Globals.CurrentProject.CreateSaveString());
			double indoor = room.IndoorDesignTemp;
			double mean = room.ParentZone.SupplyFluidTemp - room.ParentZone.DeltaT / 2;
			Assert.Equal(mean - indoor, Number(chart, "designPointX"), 9);
			Assert.Equal(Globals.CalculateProvidedHeatIntensity_GivenWaterTemp(room, mean), Number(chart, "designPointY"), 9);
			Assert.Equal(room.TotalLoad / room.HeatedArea, Number(chart, "requiredLinePosition"), 9);
			Assert.Equal(Globals.CalculateIntensity_GivenPanelTemp(room, room.MaxFloorSurfaceTemp), Number(chart, "comfortLinePosition"), 9);
			Room trial = (Room)room.Clone();
			trial.TubeSpacing = 25;
			Assert.Equal(Globals.CalculateProvidedHeatIntensity_GivenWaterTemp(trial, mean) / (mean - indoor), Number(chart, "line1Slope"), 9);
			Assert.Equal("25cm", chart["SpacingLabel1"]);
			Assert.Equal(indoor + 25, Number(chart, "fluidTemp4"), 9);
			// The back loss is rounded to 0.1 BTU/h·ft² before it is shown in whole W/m².
			double surface = Globals.CalculateSurfaceTemp_GivenPanelBTU(room, Globals.CalculateProvidedHeatIntensity_GivenWaterTemp(room, indoor + 25));
			Assert.InRange(Number(chart, "backEdgeLossLabel4") - Globals.CalculateBackLoss_GivenPanelTemp(room, surface), -1, 1);
			Assert.InRange(Number(chart, "floorTemp2") - Globals.CalculateSurfaceTemp_GivenPanelBTU(room, 60), -0.1, 0.1);
			Assert.Equal("60", chart["flux2"]);
		}
	}
}
