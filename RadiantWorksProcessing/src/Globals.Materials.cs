[assembly: System.Runtime.CompilerServices.InternalsVisibleTo("AlveVan.Tests")]

namespace RadiantWorksProcessing
{
    using RadiantWorksEquations;
    using RadiantWorksObjects;
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Data;
    using System.Globalization;
    using System.IO;

    /// <summary>
    /// The materials catalogue and the other data files that ship in the program's Data folder
    /// (sample floor coverings, locations, zone templates, and the price list when there is
    /// one), the dealer's custom parts, the materials chosen for the zones and the whole
    /// project, and pricing.
    /// </summary>
    public static partial class Globals
    {
        public static MaterialsData MaterialsDataSet = new MaterialsData();
        /// <summary>
        /// The table "Locations": City, State, DesignTemp (°F), DegreeDay, WindSpeed (mph),
        /// Altitude (ft) and MaxSnowfall (in).
        /// </summary>
        public static DataSet LocationDataSet = CreateLocationDataSet();
        /// <summary>
        /// One covering a row: name, R-value (h·ft²·°F/BTU), emittance, and "true" or "false"
        /// for a carpet layer.
        /// </summary>
        public static string[,] SampleFloorCoverings = new string[0, 4];
        /// <summary>
        /// The names of SampleFloorCoverings, in the same order.
        /// </summary>
        public static ArrayList SampleFloorCoveringList = new ArrayList();
        public static ArrayList AvailableManifolds = new ArrayList(new string[] { "Stainless Steel Manifold", "Copper Manifold" });

        /// <summary>
        /// Tubing is fastened once every this many feet.
        /// </summary>
        private const double FastenerSpacingFeet = 3;

        private static string DataPath(string fileName)
        {
            return Path.Combine(Path.Combine(ProgramPath, "Data"), fileName);
        }

        private static string CustomDealerPartsPath()
        {
            return Path.Combine(CommonAppPath, "CustomDealerParts.txt");
        }

        /// <summary>
        /// The rows of a tab-separated file after its header line. Blank lines are skipped.
        /// </summary>
        private static List<string[]> ReadDataFile(string path)
        {
            List<string[]> rows = new List<string[]>();
            string[] lines = File.ReadAllLines(path);
            for (int i = 1; i < lines.Length; i++)
            {
                if (lines[i].Trim().Length > 0)
                    rows.Add(lines[i].Split('\t'));
            }
            return rows;
        }

        private static double ToDouble(string value)
        {
            return Convert.ToDouble(value.Trim(), CultureInfo.InvariantCulture);
        }

        private static DataSet CreateLocationDataSet()
        {
            DataSet dataSet = new DataSet("LocationDataSet");
            DataTable locations = dataSet.Tables.Add("Locations");
            locations.Columns.Add("City", typeof(string));
            locations.Columns.Add("State", typeof(string));
            foreach (string column in new string[] { "DesignTemp", "DegreeDay", "WindSpeed", "Altitude", "MaxSnowfall" })
                locations.Columns.Add(column, typeof(double));
            return dataSet;
        }

        // ----- Data files -----

        /// <summary>
        /// Reads the catalogue (Data\Catalog.txt), then the prices of Data\Prices.txt when there
        /// is one.
        /// </summary>
        public static void PopulateMaterialsDataSet()
        {
            MaterialsDataSet.Catalog.Clear();
            foreach (string[] row in ReadDataFile(DataPath("Catalog.txt")))
                MaterialsDataSet.Catalog.Rows.Add(row[0].Trim(), row[1].Trim());
            ReadPrices();
        }

        /// <summary>
        /// Sets the catalogue's prices from Data\Prices.txt, the catalogue's form with a third
        /// column, Price. False when there is no such file.
        /// </summary>
        private static bool ReadPrices()
        {
            string path = DataPath("Prices.txt");
            if (!File.Exists(path))
                return false;
            Dictionary<string, double> prices = new Dictionary<string, double>();
            foreach (string[] row in ReadDataFile(path))
                prices[row[0].Trim()] = ToDouble(row[2]);
            foreach (DataRow row in MaterialsDataSet.Catalog.Rows)
            {
                double price;
                if (prices.TryGetValue((string)row["QADNumber"], out price))
                    row["Price"] = price;
            }
            return true;
        }

        private static DataRow FindCatalogRow(string partNumber)
        {
            foreach (DataRow row in MaterialsDataSet.Catalog.Rows)
            {
                if (row["QADNumber"].Equals(partNumber))
                    return row;
            }
            return null;
        }

        /// <summary>
        /// Reads the prices again after Data\Prices.txt has been replaced, and reprices the
        /// catalogue parts of the current project.
        /// </summary>
        public static void UpdatePricing()
        {
            if (!ReadPrices())
            {
                ErrorMessage.ShowErrorMessage("No price list was found at " + DataPath("Prices.txt") + ".");
                return;
            }
            foreach (Material material in CurrentProject.Materials.Values)
            {
                DataRow row = FindCatalogRow(material.QADNumber);
                if (row != null)
                    material.UnitPrice = (double)row["Price"];
            }
        }

        /// <summary>
        /// Reads the dealer's own parts (ItemNumber, Price, Description) from
        /// CustomDealerParts.txt in the common application folder, when there is one. Their
        /// quantities start at 0: they belong to the project that is opened.
        /// </summary>
        public static void PopulateCustomDealerDataSet()
        {
            DataTable parts = MaterialsDataSet.RadProCustomDealerParts;
            parts.Clear();
            string path = CustomDealerPartsPath();
            if (!File.Exists(path))
                return;
            foreach (string[] row in ReadDataFile(path))
                parts.Rows.Add(row[0].Trim(), 0, ToDouble(row[1]), row.Length > 2 ? row[2] : "");
        }

        /// <summary>
        /// Writes the dealer's parts, as edited, back to CustomDealerParts.txt.
        /// </summary>
        public static void UpdateCustomMaterials()
        {
            List<string> lines = new List<string>();
            lines.Add("ItemNumber\tPrice\tDescription");
            foreach (DataRow row in MaterialsDataSet.RadProCustomDealerParts.Rows)
            {
                if (row.RowState == DataRowState.Deleted || row["ItemNumber"].ToString().Trim().Length == 0)
                    continue;
                lines.Add(row["ItemNumber"].ToString().Trim() + "\t" + Convert.ToDouble(row["Price"]).ToString(CultureInfo.InvariantCulture) + "\t" + row["Description"]);
            }
            File.WriteAllLines(CustomDealerPartsPath(), lines.ToArray());
        }

        public static void ClearQuantitiesFromCustomDealerDataSet()
        {
            foreach (DataRow row in MaterialsDataSet.RadProCustomDealerParts.Rows)
            {
                if (row.RowState != DataRowState.Deleted)
                    row["Quantity"] = 0;
            }
        }

        /// <summary>
        /// A dealer part saved with an opened project: the dealer's part of that number takes
        /// its quantity; a part the dealer does not have is added as it was saved.
        /// </summary>
        public static void AddMaterialToCustomDatabase(Material material)
        {
            DataTable parts = MaterialsDataSet.RadProCustomDealerParts;
            foreach (DataRow row in parts.Rows)
            {
                if (row.RowState != DataRowState.Deleted && row["ItemNumber"].ToString() == material.QADNumber)
                {
                    row["Quantity"] = material.Quantity;
                    return;
                }
            }
            parts.Rows.Add(material.QADNumber, material.Quantity, material.UnitPrice, material.Description);
        }

        /// <summary>
        /// Data\Locations.txt: City, State, DesignTemp, DegreeDay, WindSpeed, Altitude,
        /// MaxSnowfall, in English units.
        /// </summary>
        public static void PopulateLocationDataSet()
        {
            DataTable locations = LocationDataSet.Tables["Locations"];
            locations.Clear();
            foreach (string[] row in ReadDataFile(DataPath("Locations.txt")))
                locations.Rows.Add(row[0].Trim(), row[1].Trim(), ToDouble(row[2]), ToDouble(row[3]), ToDouble(row[4]), ToDouble(row[5]), ToDouble(row[6]));
        }

        /// <summary>
        /// Data\SampleFloorCoverings.txt: Name, RValue, Emittance, Carpet.
        /// </summary>
        public static void PopulateSampleFloorCoverings()
        {
            SetFloorCoverings(ReadDataFile(DataPath("SampleFloorCoverings.txt")));
        }

        /// <summary>
        /// Adds the user's own coverings, kept in CustomFloorCoverings.txt (the sample file's
        /// form) in the common application folder, after the samples.
        /// </summary>
        public static void PopulateCustomFloorCoverings()
        {
            string path = Path.Combine(CommonAppPath, "CustomFloorCoverings.txt");
            if (!File.Exists(path))
                return;
            List<string[]> rows = new List<string[]>();
            for (int i = 0; i <= SampleFloorCoverings.GetUpperBound(0); i++)
                rows.Add(new string[] { SampleFloorCoverings[i, 0], SampleFloorCoverings[i, 1], SampleFloorCoverings[i, 2], SampleFloorCoverings[i, 3] });
            rows.AddRange(ReadDataFile(path));
            SetFloorCoverings(rows);
        }

        private static void SetFloorCoverings(List<string[]> rows)
        {
            SampleFloorCoverings = new string[rows.Count, 4];
            SampleFloorCoveringList.Clear();
            for (int i = 0; i < rows.Count; i++)
            {
                for (int j = 0; j < 4; j++)
                    SampleFloorCoverings[i, j] = rows[i][j].Trim();
                SampleFloorCoveringList.Add(SampleFloorCoverings[i, 0]);
            }
        }

        // ----- Catalogue and the project's own materials -----

        /// <summary>
        /// The catalogue rows whose part number or page holds the text, ignoring case, one row a
        /// part. Blank text finds nothing.
        /// </summary>
        public static ArrayList SearchForItems(string searchText)
        {
            ArrayList results = new ArrayList();
            string text = searchText.Trim();
            if (text.Length == 0)
                return results;
            HashSet<string> found = new HashSet<string>();
            foreach (DataRow row in MaterialsDataSet.Catalog.Rows)
            {
                string partNumber = (string)row["QADNumber"];
                if (found.Contains(partNumber))
                    continue;
                if (partNumber.IndexOf(text, StringComparison.OrdinalIgnoreCase) >= 0 || ((string)row["Page"]).IndexOf(text, StringComparison.OrdinalIgnoreCase) >= 0)
                {
                    found.Add(partNumber);
                    results.Add(row);
                }
            }
            return results;
        }

        /// <summary>
        /// Sets the quantity of a part in the current project's materials, adding the part when
        /// it is new; a quantity of 0 or less takes it off. The keys stay 0..n-1.
        /// </summary>
        public static void AddProjectMaterials(string partNumber, int quantity)
        {
            SortedList materials = CurrentProject.Materials;
            Material material = null;
            foreach (Material listed in materials.Values)
            {
                if (listed.QADNumber == partNumber)
                {
                    material = listed;
                    break;
                }
            }
            if (quantity > 0)
            {
                if (material == null)
                {
                    material = new Material(partNumber);
                    DataRow row = FindCatalogRow(partNumber);
                    if (row != null)
                    {
                        material.Description = (string)row["Page"];
                        material.UnitPrice = (double)row["Price"];
                    }
                    materials.Add(materials.Count, material);
                }
                material.Quantity = quantity;
            }
            else if (material != null)
            {
                ArrayList remaining = new ArrayList(materials.Values);
                remaining.Remove(material);
                materials.Clear();
                foreach (Material listed in remaining)
                    materials.Add(materials.Count, listed);
            }
        }

        /// <summary>
        /// Adds a copy of the material to the list. A part already listed under the same part
        /// number gets the quantity added instead; a material without a part number is a line
        /// of its own.
        /// </summary>
        public static void AddMaterialToList(List<Material> list, Material material)
        {
            if (!string.IsNullOrEmpty(material.QADNumber))
            {
                foreach (Material listed in list)
                {
                    if (listed.QADNumber == material.QADNumber)
                    {
                        listed.Quantity += material.Quantity;
                        return;
                    }
                }
            }
            list.Add((Material)material.Clone());
        }

        /// <summary>
        /// Joins the zones' manifold fittings that are the same fitting (no part number, same
        /// description) into the first such line, with the summed quantity.
        /// </summary>
        public static void ConsolidateManifoldFittings(ArrayList materials)
        {
            for (int i = 0; i < materials.Count; i++)
            {
                Material material = (Material)materials[i];
                if (!string.IsNullOrEmpty(material.QADNumber))
                    continue;
                for (int j = materials.Count - 1; j > i; j--)
                {
                    Material other = (Material)materials[j];
                    if (string.IsNullOrEmpty(other.QADNumber) && other.Description == material.Description)
                    {
                        material.Quantity += other.Quantity;
                        materials.RemoveAt(j);
                    }
                }
            }
        }

        // ----- Materials chosen for the zones and the project -----
        // The program names no part for these choices, so each is a Material without a part
        // number whose description says what it is. They go to the project's VolatileMaterials
        // (chosen again for every quote), where the same choice from several zones is one line.

        private static void AddVolatileMaterial(Material material)
        {
            if (material == null)
                return;
            material.IsVolatile = true;
            foreach (Material listed in CurrentProject.VolatileMaterials.Values)
            {
                if (listed.QADNumber == material.QADNumber && listed.Description == material.Description)
                {
                    listed.Quantity += material.Quantity;
                    return;
                }
            }
            CurrentProject.VolatileMaterials.Add(CurrentProject.VolatileMaterials.Count, material);
        }

        private static Material DescribedMaterial(string description, int quantity)
        {
            Material material = new Material("");
            material.Description = description;
            material.Quantity = quantity;
            return material;
        }

        /// <summary>
        /// The zones that go into reports and quotes.
        /// </summary>
        private static List<Zone> QuotedZones()
        {
            return CurrentProject.ZoneList.FindAll(delegate(Zone zone) { return zone.IncludeInReport; });
        }

        private static bool IsTubing(ASHRAE.ProductType productType)
        {
            return productType < ASHRAE.ProductType.HeatWeave;
        }

        private static bool IsOnix(ASHRAE.ProductType productType)
        {
            return productType <= ASHRAE.ProductType.Onix_1;
        }

        /// <summary>
        /// One coil a circuit, of the circuit length rounded up.
        /// </summary>
        internal static Material ChooseSpools(Zone zone, int circuits, double circuitLength)
        {
            if (circuits <= 0 || circuitLength <= 0)
                return null;
            return DescribedMaterial(GetProductDescription(zone.ProductType) + ", " + Math.Ceiling(circuitLength) + " " + GetLabel(CurrentProject.ProjectUnits, 3) + " coil", circuits);
        }

        /// <summary>
        /// A manifold of the project's kind with an outlet a circuit.
        /// </summary>
        internal static Material ChooseManifold(Zone zone, int circuits)
        {
            if (circuits <= 0)
                return null;
            return DescribedMaterial(CurrentProject.GlobalProjectMaterials.manifoldType + ", " + circuits + " outlets", 1);
        }

        /// <summary>
        /// A fitting for the supply end and one for the return end of each circuit.
        /// </summary>
        internal static Material ChooseManifoldFittings(Zone zone, int circuits)
        {
            if (circuits <= 0)
                return null;
            return DescribedMaterial(GetProductDescription(zone.ProductType) + " manifold fitting", 2 * circuits);
        }

        /// <summary>
        /// A fastener every FastenerSpacingFeet (in a metric project the same spacing in
        /// metres) along all the zone's tubing.
        /// </summary>
        internal static Material ChooseFasteners(Zone zone, int circuits, double circuitLength)
        {
            double spacing = CurrentProject.ProjectUnits == ASHRAE.Units.English ? FastenerSpacingFeet : Conversions.Feet_to_Meter(FastenerSpacingFeet);
            int count = (int)Math.Ceiling(circuits * circuitLength / spacing);
            if (count <= 0)
                return null;
            return DescribedMaterial("Tube fasteners for " + GetProductDescription(zone.ProductType) + " in " + GetConstructionDescription(zone.ConstructionType) + ", one every " + RoundToString(spacing, 1) + " " + GetLabel(CurrentProject.ProjectUnits, 3), count);
        }

        /// <summary>
        /// The wire of a WarmWire room, laid at the room's spacing over its heated area, or else
        /// the mat that covers the heated area.
        /// </summary>
        private static Material ChooseMatOrWarmWire(Zone zone, Room room)
        {
            if (room.HeatedArea <= 0)
                return null;
            ASHRAE.Units units = CurrentProject.ProjectUnits;
            string product = GetProductDescription(zone.ProductType);
            if (zone.ProductType == ASHRAE.ProductType.WarmWireOverSlab || zone.ProductType == ASHRAE.ProductType.WarmWireOverSlabGrid)
            {
                if (room.TubeSpacing <= 0)
                    return null;
                double spacing = units == ASHRAE.Units.English ? Conversions.Inch_to_Feet(room.TubeSpacing) : Conversions.Centimeter_to_Meter(room.TubeSpacing);
                return DescribedMaterial(product + ", " + Math.Ceiling(room.HeatedArea / spacing) + " " + GetLabel(units, 3) + " wire", 1);
            }
            return DescribedMaterial(product + ", " + Math.Ceiling(room.HeatedArea) + " " + GetLabel(units, 4) + " mat", 1);
        }

        /// <summary>
        /// Each zone's own materials: the manifold fittings of a tubing zone's circuits, when
        /// the project quotes manifolds.
        /// </summary>
        public static void SetAllZoneMaterials()
        {
            foreach (Zone zone in CurrentProject.ZoneList)
            {
                zone.Materials = new List<Material>();
                if (!IsTubing(zone.ProductType) || !CurrentProject.GlobalProjectMaterials.includeManifolds)
                    continue;
                Material fittings = ChooseManifoldFittings(zone, CalculateCircuitNumForZone(zone));
                if (fittings != null)
                    zone.Materials.Add(fittings);
            }
        }

        /// <summary>
        /// The project-wide choices of GlobalProjectMaterials: a manifold for each tubing zone.
        /// </summary>
        public static void SetAllGlobalProjectMaterials()
        {
            if (!CurrentProject.GlobalProjectMaterials.includeManifolds)
                return;
            foreach (Zone zone in QuotedZones())
            {
                if (IsTubing(zone.ProductType))
                    AddVolatileMaterial(ChooseManifold(zone, CalculateCircuitNumForZone(zone)));
            }
        }

        /// <summary>
        /// Coils of the PEX, PEX-AL-PEX, PERT and WaterPEX zones.
        /// </summary>
        public static void ChoosePexSpools()
        {
            foreach (Zone zone in QuotedZones())
            {
                if (IsTubing(zone.ProductType) && !IsOnix(zone.ProductType))
                    AddVolatileMaterial(ChooseSpools(zone, CalculateCircuitNumForZone(zone), CalculateCircuitLengthForZone(zone)));
            }
        }

        public static void ChooseOnixSpools()
        {
            foreach (Zone zone in QuotedZones())
            {
                if (IsOnix(zone.ProductType))
                    AddVolatileMaterial(ChooseSpools(zone, CalculateCircuitNumForZone(zone), CalculateCircuitLengthForZone(zone)));
            }
        }

        /// <summary>
        /// The fasteners of each tubing zone, when the project quotes fasteners.
        /// </summary>
        public static void ChooseFastenersForZone()
        {
            if (!CurrentProject.GlobalProjectMaterials.includeFasteners)
                return;
            foreach (Zone zone in QuotedZones())
            {
                if (IsTubing(zone.ProductType))
                    AddVolatileMaterial(ChooseFasteners(zone, CalculateCircuitNumForZone(zone), CalculateCircuitLengthForZone(zone)));
            }
        }

        /// <summary>
        /// A mat, or the wire, for each room of the electric zones that goes into reports.
        /// </summary>
        public static void ChooseElectricMatAndWarmWire()
        {
            foreach (Zone zone in QuotedZones())
            {
                if (!IsElectric(zone.ProductType))
                    continue;
                foreach (Room room in zone.RoomList)
                {
                    if (room.IncludeInReport)
                        AddVolatileMaterial(ChooseMatOrWarmWire(zone, room));
                }
            }
        }

        /// <summary>
        /// The suggested panels, as indexes of Hydronex.PrimaryType and
        /// Hydronex.SecondaryDistributionType, -1 for none: a primary panel when a quoted zone
        /// is heated by water, a secondary panel when one has radiant tubing. When Hydronex is
        /// quoted, the panels and the expansion tank the quoter includes go to the project's
        /// VolatileMaterials.
        /// </summary>
        public static int[] ChooseHydronexForProject()
        {
            Hydronex quoter = CurrentProject.HydronexQuoter;
            bool hydronic = false;
            bool radiant = false;
            foreach (Zone zone in QuotedZones())
            {
                if (IsElectric(zone.ProductType))
                    continue;
                hydronic = true;
                if (IsTubing(zone.ProductType))
                    radiant = true;
            }
            int[] combo = { -1, -1 };
            if (hydronic)
                combo[0] = (quoter.autoFill ? 2 : 0) + (quoter.outdoorReset ? 1 : 0);
            if (radiant)
                combo[1] = (quoter.secondaryInjection ? 2 : 0) + (quoter.highTempZones ? 1 : 0);
            if (!quoter.includeHydronex || !hydronic)
                return combo;
            ASHRAE.Units units = CurrentProject.ProjectUnits;
            if (quoter.includePrimaryPanel)
                AddVolatileMaterial(DescribedMaterial("Hydronex primary panel " + (Hydronex.PrimaryType)combo[0] + ", " + Hydronex.GetBoilerDescription(quoter.boilerType) + ", " + Hydronex.GetPumpDescription(quoter.pumpType), 1));
            if (quoter.includeSecondaryPanel && radiant)
            {
                string description = "Hydronex secondary panel, " + Hydronex.GetSecondaryDistributionDescription((Hydronex.SecondaryDistributionType)combo[1]);
                if (quoter.highTempZones)
                    description += ", " + quoter.numHighTempZones + " high temp zones, " + quoter.highTempZonesFlow + " " + GetLabel(units, 10);
                AddVolatileMaterial(DescribedMaterial(description, 1));
            }
            if (quoter.includeExpansionTank)
                AddVolatileMaterial(DescribedMaterial("Expansion tank for a boiler volume of " + quoter.boilerVolume + " " + GetLabel(units, 5), 1));
            return combo;
        }

        // ----- Zone templates -----

        /// <summary>
        /// New zones of one room, in the current project's units, made from the rows of
        /// Data\ZoneTemplates.txt (List, ZoneName, ApplicationType, ConstructionType,
        /// ProductType) for one list, keyed 0..n-1 in file order.
        /// </summary>
        private static SortedList GetZoneTemplates(string list)
        {
            SortedList templates = new SortedList();
            foreach (string[] row in ReadDataFile(DataPath("ZoneTemplates.txt")))
            {
                if (row[0].Trim() != list)
                    continue;
                Zone zone = new Zone();
                zone.ZoneName = row[1].Trim();
                zone.ApplicationType = (ASHRAE.ApplicationType)Enum.Parse(typeof(ASHRAE.ApplicationType), row[2].Trim());
                zone.ConstructionType = (ASHRAE.ConstructionType)Enum.Parse(typeof(ASHRAE.ConstructionType), row[3].Trim());
                zone.ProductType = (ASHRAE.ProductType)Enum.Parse(typeof(ASHRAE.ProductType), row[4].Trim());
                // One room, as a zone made by AddNewZone(..., 1) holds.
                Room room = new Room();
                room.RoomName = "Room 1";
                zone.RoomList.Add(room);
                if (CurrentProject.ProjectUnits == ASHRAE.Units.Metric)
                    zone.ConvertToMetric();
                templates.Add(templates.Count, zone);
            }
            return templates;
        }

        public static SortedList GetOnixZoneTemplates()
        {
            return GetZoneTemplates("Onix");
        }

        /// <summary>
        /// Also the PEX-AL-PEX list, which sets the product of each zone it is given.
        /// </summary>
        public static SortedList GetPexZoneTemplates()
        {
            return GetZoneTemplates("Pex");
        }

        public static SortedList GetPertZoneTemplates()
        {
            return GetZoneTemplates("Pert");
        }

        public static SortedList GetElectricZoneTemplates()
        {
            return GetZoneTemplates("Electric");
        }

        public static SortedList GetWaterPexZoneTemplates()
        {
            return GetZoneTemplates("WaterPex");
        }
    }

    /// <summary>
    /// The materials data: the catalogue (each part number with the catalogue page it is listed
    /// on and its price) and the dealer's own parts with the quantities the current project
    /// orders.
    /// </summary>
    public class MaterialsData : DataSet
    {
        public DataTable Catalog;
        public DataTable RadProCustomDealerParts;

        public MaterialsData() : base("MaterialsData")
        {
            Catalog = Tables.Add("Catalog");
            // Part numbers are text: many start with 0.
            Catalog.Columns.Add("QADNumber", typeof(string));
            Catalog.Columns.Add("Page", typeof(string));
            Catalog.Columns.Add("Price", typeof(double)).DefaultValue = 0.0;
            RadProCustomDealerParts = Tables.Add("RadProCustomDealerParts");
            RadProCustomDealerParts.Columns.Add("ItemNumber", typeof(string)).DefaultValue = "";
            RadProCustomDealerParts.Columns.Add("Quantity", typeof(int)).DefaultValue = 0;
            RadProCustomDealerParts.Columns.Add("Price", typeof(double)).DefaultValue = 0.0;
            RadProCustomDealerParts.Columns.Add("Description", typeof(string)).DefaultValue = "";
        }
    }
}
