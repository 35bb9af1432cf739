/*
 * Checks how Globals picks materials for zones, merges and consolidates material lines, searches
 * the catalogue, keeps dealer parts, writes the HVAC summary and suggests Hydronex panels, all
 * against the catalogue data files read from disk. Every test begins with NewProject, which
 * reloads the catalogue, replaces Globals.CurrentProject and empties the dealer-parts table. The
 * tests share Globals' static state and rely on that reset rather than on separate instances.
 * AddZone attaches zones to the current project, so it only works after NewProject. Volatile and
 * TagValue read results back by description or by tag.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.IO;
using RadiantWorksEquations;
using RadiantWorksObjects;
using RadiantWorksProcessing;
using Xunit;

namespace AlveVan.Tests
{
	public class MaterialsTests
	{
		/// <summary>
		/// The table belongs to the shared materials data set. Rows added through it stay visible
		/// to every later Globals call until the table is cleared, which is why the dealer tests
		/// clear it at their end.
		/// </summary>
		static DataTable DealerParts
		{
			get { return Globals.MaterialsDataSet.RadProCustomDealerParts; }
		}

		/// <summary>
		/// A new current project, with the catalogue read from the Data folder beside the tests.
		/// </summary>
		static Project NewProject()
		{
			// ProgramPath is set before the catalogue is populated, and the new project is created
			// after that.
			Globals.ProgramPath = AppDomain.CurrentDomain.BaseDirectory;
			Globals.PopulateMaterialsDataSet();
			Globals.CreateNewProject();
			// Without this, dealer rows left by an earlier test would show up in this test's save
			// strings and HVAC output.
			DealerParts.Clear();
			return Globals.CurrentProject;
		}

		/// <summary>
		/// Each heated area becomes one room that points back to its zone. With no areas the zone
		/// has no rooms, which is how the PEX zones below are built.
		/// </summary>
		static Zone AddZone(ASHRAE.ProductType product, params double[] heatedAreas)
		{
			Zone zone = new Zone();
			zone.ProductType = product;
			foreach (double area in heatedAreas)
			{
				Room room = new Room();
				room.HeatedArea = area;
				room.TubeSpacing = 3;
				room.ParentZone = zone;
				zone.RoomList.Add(room);
			}
			Globals.CurrentProject.ZoneList.Add(zone);
			return zone;
		}

		/// <summary>
		/// This is a linear scan over the current project's volatile materials. It returns null
		/// when no description matches, and the Hydronex test's NotNull checks rely on that.
		/// </summary>
		static Material Volatile(string description)
		{
			foreach (Material material in Globals.CurrentProject.VolatileMaterials.Values)
				if (material.Description == description)
					return material;
			return null;
		}

		static string TagValue(string text, string tag)
		{
			// The +3 skips '<', '>' and the newline after the tag name. For "<DESIGNTEMP>\n-10\n",
			// start lands on '-' and the result is "-10".
			int start = text.IndexOf("<" + tag + ">\n") + tag.Length + 3;
			return text.Substring(start, text.IndexOf('\n', start) - start);
		}

		[Fact]
		public void ZoneMaterialsFollowProductTubingAndCircuits()
		{
			NewProject();
			Zone zone = AddZone(ASHRAE.ProductType.RadiantPEX_1_2);

			// Three circuits and 250.4 ft of tubing are expected to give three coils described as
			// 251 ft, with an empty catalogue number.
			Material spools = Globals.ChooseSpools(zone, 3, 250.4);
			Assert.Equal("1/2\" RadiantPEX, 251 ft coil", spools.Description);
			Assert.Equal(3, spools.Quantity);
			Assert.Equal("", spools.QADNumber);
			// Zero circuits gives no spools line at all (null), not a line of quantity zero.
			Assert.Null(Globals.ChooseSpools(zone, 0, 250.4));
			Material manifold = Globals.ChooseManifold(zone, 3);
			Assert.Equal("Stainless Steel Manifold, 3 outlets", manifold.Description);
			Assert.Equal(1, manifold.Quantity);
			// The three circuits from above ask for six fittings, two per outlet.
			Material fittings = Globals.ChooseManifoldFittings(zone, 3);
			Assert.Equal("1/2\" RadiantPEX manifold fitting", fittings.Description);
			Assert.Equal(6, fittings.Quantity);
			// The same 250.4 ft is expected to give 251 fasteners, and the spacing in the
			// description is independent of the room spacing set in AddZone, since this zone has
			// no rooms.
			Material fasteners = Globals.ChooseFasteners(zone, 3, 250.4);
			Assert.Equal("Tube fasteners for 1/2\" RadiantPEX in Slab, one every 3 ft", fasteners.Description);
			Assert.Equal(251, fasteners.Quantity);

			// Electric zones: a mat for each room, or the wire laid at the room's spacing.
			AddZone(ASHRAE.ProductType.HeatWeave, 119.5, 80);
			AddZone(ASHRAE.ProductType.WarmWireOverSlab, 100);
			// The call walks every zone of the current project. The PEX zone adds nothing, so
			// three volatile lines remain: the 119.5 ft² room maps to the 120 ft² mat, the 80 ft²
			// room to the 80 ft² mat, and the 100 ft² warm-wire room to 400 ft of wire.
			Globals.ChooseElectricMatAndWarmWire();
			Assert.Equal(3, Globals.CurrentProject.VolatileMaterials.Count);
			Assert.Equal(1, Volatile("HeatWeave, 120 ft² mat").Quantity);
			Assert.True(Volatile("HeatWeave, 80 ft² mat").IsVolatile);
			Assert.Equal(1, Volatile("WarmWire Over Slab, 400 ft wire").Quantity);
		}

		[Fact]
		public void ProjectMaterialsConsolidatedOverZones()
		{
			NewProject();
			AddZone(ASHRAE.ProductType.HeatWeave, 120);
			Zone second = AddZone(ASHRAE.ProductType.HeatWeave, 120, 50);
			// Dropping the 50 ft² room and the whole 60 ft² zone from the report leaves two 120
			// ft² rooms. This shows that both the room flag and the zone flag are honoured, and
			// that equal mats merge into one line of quantity 2.
			second.RoomList[1].IncludeInReport = false;
			AddZone(ASHRAE.ProductType.HeatWeave, 60).IncludeInReport = false;
			Globals.ChooseElectricMatAndWarmWire();
			Material mats = (Material)Assert.Single(Globals.CurrentProject.VolatileMaterials.Values);
			Assert.Equal("HeatWeave, 120 ft² mat", mats.Description);
			Assert.Equal(2, mats.Quantity);

			// The same fitting from two zones becomes one line; parts keep their own lines.
			Zone pex = AddZone(ASHRAE.ProductType.RadiantPEX_1_2);
			Zone waterPex = AddZone(ASHRAE.ProductType.WaterPEX_1_2);
			List<Material> list = new List<Material>();
			Material part = new Material("0650375");
			part.Quantity = 2;
			// Five adds leave four lines: fittings 6 (3 circuits), the part, fittings 4 (2
			// circuits) and WaterPEX fittings 2. The second add of the same part raises list[1] to
			// 4 while part itself keeps 2, so the list does not hold the part object.
			Globals.AddMaterialToList(list, Globals.ChooseManifoldFittings(pex, 3));
			Globals.AddMaterialToList(list, part);
			Globals.AddMaterialToList(list, Globals.ChooseManifoldFittings(pex, 2));
			Globals.AddMaterialToList(list, Globals.ChooseManifoldFittings(waterPex, 1));
			Globals.AddMaterialToList(list, part);
			Assert.Equal(4, list.Count);
			Assert.Equal(4, list[1].Quantity);
			Assert.Equal(2, part.Quantity);
			// ConsolidateManifoldFittings takes an ArrayList, so the list is copied into one.
			ArrayList materials = new ArrayList(list);
			// The two RadiantPEX fitting lines merge: 6 + 4 = 10. That leaves three lines, with
			// the WaterPEX fittings moved to index 2.
			Globals.ConsolidateManifoldFittings(materials);
			Assert.Equal(3, materials.Count);
			Assert.Equal(10, ((Material)materials[0]).Quantity);
			Assert.Equal("1/2\" WaterPEX manifold fitting", ((Material)materials[2]).Description);
		}

		[Fact]
		public void CatalogueSearchedByText()
		{
			NewProject();
			// A query padded with spaces still matches exactly one row, while an empty query below
			// returns no rows at all.
			DataRow row = (DataRow)Assert.Single(Globals.SearchForItems(" 0650375 "));
			Assert.Equal("0650375", row["QADNumber"]);
			Assert.Equal("WaterPEXTubing", row["Page"]);
			// The 18 is the number of matching rows in the catalogue data files shipped with the
			// tests, so the assertion changes whenever that data does.
			Assert.Equal(18, Globals.SearchForItems("pexrings").Count);
			Assert.Empty(Globals.SearchForItems(""));
		}

		[Fact]
		public void QuantitySetOnCataloguePartIsInProjectMaterials()
		{
			Project project = NewProject();
			Globals.AddProjectMaterials("0650375", 4);
			Globals.AddProjectMaterials("0650377", 1);
			// A repeat call for the same number sets the quantity rather than adding to it, so 4
			// becomes 6. The description is taken from the row's Page column.
			Globals.AddProjectMaterials("0650375", 6);
			Assert.Equal(2, project.Materials.Count);
			Material material = (Material)project.Materials[0];
			Assert.Equal("0650375", material.QADNumber);
			Assert.Equal("WaterPEXTubing", material.Description);
			Assert.Equal(6, material.Quantity);

			// A quantity of zero removes the line, and the remaining material is keyed 0 again,
			// not left at its old key.
			Globals.AddProjectMaterials("0650375", 0);
			Assert.Equal("0650377", ((Material)Assert.Single(project.Materials.Values)).QADNumber);
			Assert.Equal(0, project.Materials.GetKey(0));
		}

		[Fact]
		public void DealerPartsSavedWithProjectAndCleared()
		{
			Project project = NewProject();
			// Each run gets its own folder for CommonAppPath, created before the dealer calls
			// below use it.
			Globals.CommonAppPath = Path.Combine(Path.GetTempPath(), "alvevan-" + Guid.NewGuid().ToString("N"));
			Directory.CreateDirectory(Globals.CommonAppPath);
			// The row values go in column order: part number, quantity, price, description.
			DealerParts.Rows.Add("D-100", 3, 12.5, "Dealer valve");
			DealerParts.Rows.Add("D-200", 0, 4.0, "Dealer tape");
			// Only rows with a quantity reach the project, so the zero-quantity D-200 is absent
			// from the saved string.
			Globals.UpdateCustomMaterials();
			string saved = project.CreateSaveString();
			Assert.Contains("<QADNUMBER>\nD-100\n</QADNUMBER>\n<DESCRIPTION>\nDealer valve\n</DESCRIPTION>\n<QUANTITY>\n3\n", saved);
			Assert.DoesNotContain("D-200", saved);

			Globals.ClearQuantitiesFromCustomDealerDataSet();
			Assert.DoesNotContain("D-100", project.CreateSaveString());

			// At the next start the dealer's parts come back without quantities, and opening the
			// project gives its part its quantity again.
			Globals.PopulateCustomDealerDataSet();
			// Both dealer rows come back with quantity zero but keep their price.
			Assert.Equal(2, DealerParts.Rows.Count);
			Assert.Equal(0, DealerParts.Rows[0]["Quantity"]);
			Assert.Equal(12.5, DealerParts.Rows[0]["Price"]);
			// Opening the saved text in a fresh Project writes quantity 3 back into the shared
			// dealer table, because the table is global and does not belong to either project.
			new Project().OpenProject(new StringReader(saved));
			Assert.Equal(3, DealerParts.Rows[0]["Quantity"]);
			DealerParts.Clear();
		}

		[Fact]
		public void HvacSummaryOfSmallProject()
		{
			Project project = NewProject();
			project.ProjectInfo.ProjectName = "Smith House";
			project.ProjectInfo.DesignTemp = -10;
			project.ProjectInfo.Altitude = 1000;
			// The project is converted to metric, yet the summary below still says ENGLISH and
			// reads back -10 and 1000. The HVAC string is therefore written in English units
			// whatever the project's units are.
			project.ConvertToMetric();
			Globals.AddProjectMaterials("0650375", 2);
			// The row is added straight to the table without UpdateCustomMaterials, and it still
			// ends the HVAC material list after the catalogue lines.
			DealerParts.Rows.Add("D-100", 1, 12.5, "Dealer valve");

			string hvac = project.CreateHVACSaveString();
			Assert.StartsWith("<HVAC>\n<PROJECTNAME>\nSmith House\n</PROJECTNAME>\n<PROJECTUNITS>\nENGLISH\n", hvac);
			Assert.Equal(-10, double.Parse(TagValue(hvac, "DESIGNTEMP")), 6);
			Assert.Equal(1000, double.Parse(TagValue(hvac, "DESIGNALTITUDE")), 6);
			Assert.Contains("<MATERIALLIST>\n<MATERIAL>\n<DESCRIPTION>\nWaterPEXTubing, Brightline Hydronics Order#: 0650375\n</DESCRIPTION>\n<QUANTITY>\n2\n</QUANTITY>\n</MATERIAL>\n", hvac);
			Assert.EndsWith("<DESCRIPTION>\nDealer valve\n</DESCRIPTION>\n<QUANTITY>\n1\n</QUANTITY>\n</MATERIAL>\n</MATERIALLIST>\n</HVAC>\n", hvac);
			DealerParts.Clear();
		}

		[Fact]
		public void HydronexPanelsSuggestedAndQuoted()
		{
			Project project = NewProject();
			Hydronex quoter = project.HydronexQuoter;
			AddZone(ASHRAE.ProductType.HeatWeave, 100);
			// While only electric zones exist the pair stays {-1, -1}. It changes as a trench
			// heater zone, an Onix zone and the quoter options are added.
			Assert.Equal(new int[] { -1, -1 }, Globals.ChooseHydronexForProject());
			AddZone(ASHRAE.ProductType.Trench_Heater);
			Assert.Equal(new int[] { 0, -1 }, Globals.ChooseHydronexForProject());
			AddZone(ASHRAE.ProductType.Onix_1_2);
			quoter.autoFill = quoter.outdoorReset = quoter.highTempZones = true;
			quoter.secondaryInjection = false;
			quoter.includePrimaryPanel = quoter.includeSecondaryPanel = true;
			Assert.Equal(new int[] { 3, 1 }, Globals.ChooseHydronexForProject());
			// Without includeHydronex the choice is only computed. Setting that flag makes the
			// same call add two volatile lines.
			Assert.Empty(project.VolatileMaterials);

			quoter.includeHydronex = true;
			Globals.ChooseHydronexForProject();
			Assert.Equal(2, project.VolatileMaterials.Count);
			Assert.NotNull(Volatile("Hydronex primary panel AutoFill_Reset, Standard Boiler, Standard Circulator"));
			Assert.NotNull(Volatile("Hydronex secondary panel, Mixing Valve with High Temp Zones, 1 high temp zones, 1 GPM"));
		}

		[Fact]
		public void DataFilesFillTemplatesAndFloorCoverings()
		{
			NewProject();
			SortedList pex = Globals.GetPexZoneTemplates();
			Zone slab = (Zone)pex[0];
			Assert.Equal("Slab", slab.ZoneName);
			Assert.Equal(ASHRAE.ProductType.RadiantPEX_1_2, slab.ProductType);
			// The PEX-AL-PEX list changes the zones it is given; the PEX list gets new ones.
			slab.ProductType = ASHRAE.ProductType.PEX_AP;
			Assert.Equal(ASHRAE.ProductType.RadiantPEX_1_2, ((Zone)Globals.GetPexZoneTemplates()[0]).ProductType);
			// Index 9 of the Onix templates comes from the data files and is expected to be a
			// snowmelt zone.
			Assert.Equal(ASHRAE.ApplicationType.Snowmelt, ((Zone)Globals.GetOnixZoneTemplates()[9]).ApplicationType);
			foreach (Zone zone in Globals.GetElectricZoneTemplates().Values)
				Assert.True(Globals.IsElectric(zone.ProductType));
			Globals.CurrentProject.ConvertToMetric();
			// After the current project turns metric, the template's supply temperature comes back
			// as 48.89, which is 120 °F in °C. Templates are built in the current project's units.
			Assert.Equal(48.89, ((Zone)Globals.GetWaterPexZoneTemplates()[0]).SupplyFluidTemp, 2);

			Globals.PopulateSampleFloorCoverings();
			Assert.Equal("No Floor Covering", Globals.SampleFloorCoverings[0, 0]);
			// The floor-covering list gets one entry for each row of the array's first dimension.
			Assert.Equal(Globals.SampleFloorCoverings.GetLength(0), Globals.SampleFloorCoveringList.Count);
		}
	}
}
