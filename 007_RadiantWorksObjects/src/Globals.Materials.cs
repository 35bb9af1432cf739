namespace RadiantWorksProcessing
{
    using RadiantWorksObjects;
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Data;

    /// <summary>
    /// SKELETON (issue 7): the materials catalogue, the zone and project material choices,
    /// custom parts and pricing, and the zone templates.
    /// </summary>
    public static partial class Globals
    {
        public static MaterialsData MaterialsDataSet = new MaterialsData();
        public static string[,] SampleFloorCoverings = new string[0, 4];
        public static ArrayList SampleFloorCoveringList = new ArrayList();

        public static void PopulateMaterialsDataSet() { throw new NotImplementedException(); }
        public static void PopulateCustomDealerDataSet() { throw new NotImplementedException(); }
        public static void ClearQuantitiesFromCustomDealerDataSet() { throw new NotImplementedException(); }
        public static void PopulateLocationDataSet() { throw new NotImplementedException(); }
        public static void PopulateSampleFloorCoverings() { throw new NotImplementedException(); }
        public static void PopulateCustomFloorCoverings() { throw new NotImplementedException(); }
        public static ArrayList SearchForItems(string searchText) { throw new NotImplementedException(); }
        public static void AddProjectMaterials(string partNumber, int quantity) { throw new NotImplementedException(); }
        public static void AddMaterialToList(List<Material> list, Material material) { throw new NotImplementedException(); }
        public static void AddMaterialToCustomDatabase(Material material) { throw new NotImplementedException(); }
        public static void SetAllZoneMaterials() { throw new NotImplementedException(); }
        public static void SetAllGlobalProjectMaterials() { throw new NotImplementedException(); }
        public static void ChoosePexSpools() { throw new NotImplementedException(); }
        public static void ChooseOnixSpools() { throw new NotImplementedException(); }
        public static void ChooseFastenersForZone() { throw new NotImplementedException(); }
        public static void ChooseElectricMatAndWarmWire() { throw new NotImplementedException(); }
        public static void ConsolidateManifoldFittings(ArrayList materials) { throw new NotImplementedException(); }
        public static int[] ChooseHydronexForProject() { throw new NotImplementedException(); }
        public static ArrayList AvailableManifolds = new ArrayList();
        public static void UpdatePricing() { throw new NotImplementedException(); }
        public static void UpdateCustomMaterials() { throw new NotImplementedException(); }
        public static SortedList GetOnixZoneTemplates() { throw new NotImplementedException(); }
        public static SortedList GetPexZoneTemplates() { throw new NotImplementedException(); }
        public static SortedList GetPertZoneTemplates() { throw new NotImplementedException(); }
        public static SortedList GetElectricZoneTemplates() { throw new NotImplementedException(); }
        public static SortedList GetWaterPexZoneTemplates() { throw new NotImplementedException(); }
    }

    /// <summary>
    /// SKELETON (issue 7): the materials data set.
    /// </summary>
    public class MaterialsData : DataSet
    {
        public DataTable RadProCustomDealerParts = new DataTable("RadProCustomDealerParts");
    }
}
