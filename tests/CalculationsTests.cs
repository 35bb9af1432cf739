using System;
using RadiantWorksEquations;
using RadiantWorksObjects;
using RadiantWorksProcessing;
using Xunit;

namespace AlveVan.Tests
{
	public class CalculationsTests
	{
		/// <summary>
		/// The current project: a slab zone of 1/2" RadiantPEX (supply 120 °F, ΔT 20) with one
		/// selected room of 300 ft² heated at 9" spacing and 20 ft² without tubing, on grade, at
		/// 68 °F with 8 ft ceilings, one story, shielding class 3; 0 °F outdoors, 15 mph wind. The
		/// room has a 20×8 ft R-13 wall holding two 15 ft² R-2 windows (1.0 + 0.5 in² leakage
		/// each) and a 20 ft² R-5 door (2.0 in²), and two exhaust fans of 3.4 in².
		/// </summary>
		static Room House()
		{
			Project project = new Project();
			project.ProjectInfo.DesignTemp = 0;
			project.ProjectInfo.WindSpeed = 15;
			Zone zone = new Zone();
			zone.ConstructionType = ASHRAE.ConstructionType.Slab;
			zone.ProductType = ASHRAE.ProductType.RadiantPEX_1_2;
			zone.SupplyFluidTemp = 120;
			zone.DeltaT = 20;
			Room room = new Room();
			room.ParentZone = zone;
			room.HeatedArea = 300;
			room.AreaWithoutTube = 20;
			room.TubeSpacing = 9;
			room.IndoorDesignTemp = 68;
			room.AverageCeilingHeight = 8;
			room.NumStories = 1;
			room.ShieldingType = ASHRAE.ShieldingType.Class3;
			room.SpaceBelow = ASHRAE.SpaceBelowType.SlabOnGrade;
			HeatLossEntity wall = new HeatLossEntity();
			wall.Description = "Wall";
			wall.Length = 20;
			wall.Width = 8;
			wall.RValue = 13;
			HeatLossEntity window = new HeatLossEntity();
			window.Description = "Window";
			window.Area = 15;
			window.Quantity = 2;
			window.RValue = 2;
			window.Infiltration = 1.0;
			window.AdditionalInfiltration = 0.5;
			wall.ChildEntities.Add(window);
			HeatLossEntity door = new HeatLossEntity();
			door.Description = "Door";
			door.Area = 20;
			door.RValue = 5;
			door.Infiltration = 2.0;
			wall.ChildEntities.Add(door);
			room.HeatLossEntities.Add(0, wall);
			HeatLossEntity fans = new HeatLossEntity();
			fans.Description = "Exhaust Fan";
			fans.Quantity = 2;
			fans.Infiltration = 3.4;
			room.HeatLossEntities.Add(1, fans);
			zone.RoomList.Add(room);
			project.ZoneList.Add(zone);
			Globals.CurrentProject = project;
			Globals.CurrentSelectedZone = zone;
			Globals.CurrentSelectedRooms.Clear();
			Globals.CurrentSelectedRooms.Add(room);
			return room;
		}

		[Fact]
		public void RoomHeatLossFromWallsWindowsDoorsAndInfiltration()
		{
			Room room = House();
			Globals.SetSelectedRoomsACH();
			Globals.SetSelectedRoomsCFM();
			Globals.SetSelectedRoomsHeatLoss();
			// 11.8 in² of leakage: 11.8·√(0.0150·68 + 0.0065·15²) = 18.592 cfm in 320·8 ft³.
			Assert.Equal(18.592, room.CFM, 0.001);
			Assert.Equal(60 * 18.592 / 2560, room.ACH, 0.00001);
			// Wall 110 ft² net, 30 ft² of windows, the door, 20 ft² of floor to ground at 0.7 of
			// the way to indoors (47.6 °F) through R 10 + 0.92, and 1.08·18.592·68.
			double load = 110 * 68 / 13.0 + 30 * 68 / 2.0 + 20 * 68 / 5.0 + 20 * 20.4 / 10.92 + 1.08 * 18.592 * 68;
			Assert.Equal(load, room.TotalLoad, 0.01);

			// A locked room keeps its ACH; CFM follows it.
			room.ACHCFMLocked = true;
			room.ACH = 1.0;
			Globals.SetSelectedRoomsACH();
			Globals.SetSelectedRoomsCFM();
			Assert.Equal(1.0, room.ACH);
			Assert.Equal(2560 / 60.0, room.CFM, 6);
		}

		[Fact]
		public void RunAllCalcsWorksOnEveryZoneAndRoom()
		{
			Room room = House();
			Globals.CurrentSelectedRooms.Clear();
			Zone second = new Zone();
			Room locked = new Room();
			locked.ParentZone = second;
			locked.ACHCFMLocked = true;
			locked.ACH = 0.5;
			second.RoomList.Add(locked);
			Globals.CurrentProject.ZoneList.Add(second);

			Globals.RunAllCalcs();

			Assert.Equal(3270.145, room.TotalLoad, 0.001);
			// 1.08·(0.5·800/60)·68, needing 4.896 BTU/h·ft² through R 0.2 + 0.05·12 + 0.5.
			Assert.Equal(489.6, locked.TotalLoad, 6);
			Assert.Equal(0.5, locked.ACH);
			Assert.Equal(Math.Ceiling(68 + 4.896 * 1.3 + 10), second.SupplyFluidTemp);
			Assert.Equal(Math.Ceiling(68 + 3270.145 / 300 * 1.15 + 10), Globals.CurrentProject.ZoneList[0].SupplyFluidTemp);
		}

		[Fact]
		public void PanelOutputSurfaceTemperatureAndBackLoss()
		{
			Room room = House();
			// Fluid to room: R 0.2 + 0.05·9 above the tubing in the slab, 1/2.0 at the surface.
			double output = Globals.CalculateProvidedHeatIntensity_GivenWaterTemp(room, 110);
			Assert.Equal(42 / 1.15, output, 6);
			double surface = Globals.CalculateSurfaceTemp_GivenPanelBTU(room, output);
			Assert.Equal(68 + output / 2, surface, 6);
			Assert.Equal(output, Globals.CalculateIntensity_GivenPanelTemp(room, surface), 6);
			// Back from the tubing at 110 °F to the ground at 47.6 °F through R 10.
			Assert.Equal(6.24, Globals.CalculateBackLoss_GivenPanelTemp(room, surface), 6);
			Assert.Equal(6.24 * 300, Globals.CalculateBackLossForRoom(room), 6);

			// A sample carpet: R 1 and emittance 0.8 give h = 1 + 0.8/0.9.
			string[,] samples = Globals.SampleFloorCoverings;
			Globals.SampleFloorCoverings = new string[,] { { "Carpet", "1", "0.8", "True" } };
			HeatLossEntity carpet = new HeatLossEntity();
			carpet.RValue = Globals.GetFloorCoveringRValue("Carpet");
			carpet.Emittance = Globals.GetFloorEmittance("Carpet");
			Assert.Equal(0, Globals.GetFloorCoveringRValue("Slate"));
			Globals.SampleFloorCoverings = samples;
			room.FloorCoverings.Add(0, carpet);
			Assert.Equal(42 / (0.65 + 1 + 1 / (1 + 0.8 / 0.9)), Globals.CalculateProvidedHeatIntensity_GivenWaterTemp(room, 110), 6);

			// An electric mat's 12 W/ft² goes up and down.
			room.ParentZone.ProductType = ASHRAE.ProductType.HeatWeaveSlab;
			double up = Globals.CalculateProvidedHeatIntensity_GivenPanelBTU(room);
			double down = Globals.CalculateBackLoss_GivenPanelTemp(room, Globals.CalculateSurfaceTemp_GivenPanelBTU(room, up));
			Assert.Equal(12 * 3.41214, up + down, 6);
		}

		[Fact]
		public void NominalSupplyTemperatureMeetsTheRoomsNeed()
		{
			Room room = House();
			room.TotalLoad = 3000;
			Globals.CurrentSelectedZone = null;
			Globals.SetNominalWaterTemp(false);
			// 10 BTU/h·ft² needs a mean of 68 + 10·1.15 = 79.5 °F; plus ΔT/2, rounded up.
			Assert.Equal(90, room.ParentZone.SupplyFluidTemp);

			room.ParentZone.ProductType = ASHRAE.ProductType.WarmWireOverSlab;
			room.ParentZone.SupplyFluidTemp = 120;
			Globals.SetNominalWaterTemp(false);
			Assert.Equal(120, room.ParentZone.SupplyFluidTemp);
		}

		[Fact]
		public void ZoneCircuitsFlowHeadLossAndVolume()
		{
			Room room = House();
			Zone zone = room.ParentZone;
			room.TotalLoad = 3000;
			// 300 ft² at 9" is 400 ft of tubing: two 200 ft circuits of the 300 ft longest.
			Assert.Equal(2, Globals.CalculateCircuitNumForZone(zone));
			Assert.Equal(200, Globals.CalculateCircuitLengthForZone(zone));
			Assert.Equal(3000, Globals.CalculateZoneRequiredLoad(zone));
			Assert.Equal(3000 + 6.24 * 300, Globals.CalculateBoilerLoadForZone(zone), 6);
			// 4872 BTU/h over 500·20 (60·62.4/7.48052 for water).
			Assert.Equal(0.486713, Globals.CalculateZoneWaterVelocity(zone), 0.000001);
			// Each circuit carries half, with water's 1.4917 lbm/ft·h at 110 °F.
			Assert.Equal(0.58114, Globals.CalculateHeadLossForZone(zone), 0.00001);
			Assert.Equal(Math.PI / 4 * Math.Pow(0.475 / 12, 2) * 400 * 7.48052, Globals.CalculateSystemVolumeForZone(zone), 6);

			zone.PercentGlycol = 30;
			Assert.Equal(0.486713 / (1.024 * 0.916), Globals.CalculateZoneWaterVelocity(zone), 0.000001);

			room.IncludeInReport = false;
			Assert.Equal(0, Globals.CalculateCircuitNumForZone(zone));
			Assert.Equal(0, Globals.CalculateZoneWaterVelocity(zone));
			Assert.Equal(0, Globals.CalculateHeadLossForZone(zone));
		}

		[Fact]
		public void PressureDropCalculatorDefaults()
		{
			// 5 GPM of water (62.4 lb/ft³, 2.4 lbm/ft·h) in 0.5" ID: 8.170 ft/s.
			Assert.Equal(31863, Math.Round(ASHRAE.ReynoldsNumber_E(Globals.defaultFluidDensity, 5, 2.4, 0.5), 0));
			// f = 0.02329 over 1 ft with roughness 3e-6 ft.
			Assert.Equal(0.580, Math.Round(ASHRAE.TubingHeadLoss_E(5, Globals.defaultFluidDensity, 2.4, 1, 0.5 / 12, 0.000003), 3));
		}

		[Fact]
		public void MetricProjectGivesTheSameAnswersConverted()
		{
			Room room = House();
			Zone zone = room.ParentZone;
			Globals.RunAllCalcs();
			zone.SupplyFluidTemp = 120;
			double load = room.TotalLoad, ach = room.ACH, back = Globals.CalculateBackLossForRoom(room);
			double output = Globals.CalculateProvidedHeatIntensity_GivenWaterTemp(room, 110);
			double flow = Globals.CalculateZoneWaterVelocity(zone), head = Globals.CalculateHeadLossForZone(zone);
			double volume = Globals.CalculateSystemVolumeForZone(zone);

			room = House();
			zone = room.ParentZone;
			Globals.CurrentProject.ConvertToMetric();
			Globals.RunAllCalcs();
			Assert.Equal(ach, room.ACH, 6);
			Assert.Equal(Conversions.BTU_per_Hour_to_W(load), room.TotalLoad, 4);
			Assert.InRange(zone.SupplyFluidTemp - Conversions.F_to_C(91), -1, 1);
			zone.SupplyFluidTemp = Conversions.F_to_C(120);
			Assert.Equal(Conversions.BTU_per_Hour_to_W(back), Globals.CalculateBackLossForRoom(room), 4);
			Assert.Equal(Conversions.BTU_per_Hour_SqFt_to_Watts_per_SqMeter(output), Globals.CalculateProvidedHeatIntensity_GivenWaterTemp(room, Conversions.F_to_C(110)), 6);
			Assert.Equal(Conversions.Feet_to_Meter(200), Globals.CalculateCircuitLengthForZone(zone), 6);
			Assert.Equal(Conversions.GPM_to_LPS(flow), Globals.CalculateZoneWaterVelocity(zone), 8);
			Assert.Equal(Conversions.Feet_to_Meter(head), Globals.CalculateHeadLossForZone(zone), 6);
			Assert.Equal(Conversions.Gallons_to_Liters(volume), Globals.CalculateSystemVolumeForZone(zone), 6);
		}
	}
}
