/*
 * Upgrades project, material, room and zone records read from older file layouts into one common
 * layout, then maps that layout onto newer structures, all kept in static fields of ImportGlobals.
 * The upgrade methods copy a layout-specific record into Material, Proj, Room or Zone and fill
 * whatever they do not read from it with zeros, empty strings or fixed defaults. The ConvertToNET
 * methods then read those common records and write MaterialNew, ProjNew, RoomNew, ZoneNew and
 * their Info companions, turning numeric codes into labels and numeric flags into booleans. Since
 * the ConvertToNET methods read only the common records, an upgrade must run first. Nothing is
 * returned.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace OldRadImport
{
    /// <summary>
    /// Holds only static methods that share state through ImportGlobals, so the calls are not
    /// independent: each writes fields that later calls read. The room and zone methods take an
    /// index by ref but never assign it, and use that one index for both the source and the target
    /// array, so record i always lands at position i. That keeps stored indices such as Next_Room,
    /// RoomPtr and the parent zone number pointing at the right entries, as long as every record is
    /// converted at its own position.
    /// </summary>
    sealed class RecordConversion
    {
        /// <summary>
        /// Copies the common project record field by field into ProjNew. ProjNew is not replaced by
        /// a new record first, so any ProjNew field not assigned here keeps whatever value it held
        /// before the call.
        /// </summary>
        public static void ConvertToNETProject()
        {
            ImportGlobals.ProjNew.Name = ImportGlobals.Proj.Name;
            ImportGlobals.ProjNew.Notes = ImportGlobals.Proj.Notes;
            // The common record's Class_Renamed value lands in ClassType unchanged; only the field
            // name differs.
            ImportGlobals.ProjNew.ClassType = ImportGlobals.Proj.Class_Renamed;
            ImportGlobals.ProjNew.Number = ImportGlobals.Proj.Number;
            ImportGlobals.ProjNew.QuoteNumber = ImportGlobals.Proj.QuoteNumber;
            ImportGlobals.ProjNew.Customer = ImportGlobals.Proj.Customer;
            ImportGlobals.ProjNew.Address1 = ImportGlobals.Proj.Address1;
            ImportGlobals.ProjNew.Address2 = ImportGlobals.Proj.Address2;
            ImportGlobals.ProjNew.City = ImportGlobals.Proj.City;
            ImportGlobals.ProjNew.State = ImportGlobals.Proj.State;
            ImportGlobals.ProjNew.Zip = ImportGlobals.Proj.Zip;
            ImportGlobals.ProjNew.Outdoortemp = ImportGlobals.Proj.Outdoortemp;
            ImportGlobals.ProjNew.Elevation = ImportGlobals.Proj.Elevation;
            ImportGlobals.ProjNew.AveWindSpeed = ImportGlobals.Proj.AveWindSpeed;
            ImportGlobals.ProjNew.Glycol = ImportGlobals.Proj.Glycol;
            ImportGlobals.ProjNew.GlycolT = ImportGlobals.Proj.GlycolT;
            // The common record keeps Metric as a number. Any nonzero value, not only 1, becomes
            // true, and 0 becomes false.
            ImportGlobals.ProjNew.Metric = (ImportGlobals.Proj.Metric != 0);
            // For a project upgraded by ProjPre25_to_25, DegreeDay, both energy sources, both
            // prices and ComparativeLoad arrive here as 0, and Designer and the phone and fax
            // numbers as empty strings; they are copied as they are, with no defaults substituted.
            ImportGlobals.ProjNew.DegreeDay = ImportGlobals.Proj.DegreeDay;
            ImportGlobals.ProjNew.EnergySrc = ImportGlobals.Proj.EnergySrc;
            ImportGlobals.ProjNew.CompEnergySrc = ImportGlobals.Proj.CompEnergySrc;
            ImportGlobals.ProjNew.PricePerUnit = ImportGlobals.Proj.PricePerUnit;
            ImportGlobals.ProjNew.CompPricePerUnit = ImportGlobals.Proj.CompPricePerUnit;
            ImportGlobals.ProjNew.ComparativeLoad = ImportGlobals.Proj.ComparativeLoad;
            ImportGlobals.ProjNew.Designer = ImportGlobals.Proj.Designer;
            ImportGlobals.ProjNew.PhoneNum = ImportGlobals.Proj.PhoneNum;
            ImportGlobals.ProjNew.FaxNum = ImportGlobals.Proj.FaxNum;
            ImportGlobals.ProjNew.CompanyPhone = ImportGlobals.Proj.CompanyPhone;
            ImportGlobals.ProjNew.CompanyFax = ImportGlobals.Proj.CompanyFax;

            // ProjNewInfo takes nothing from Proj. The company address and zip and every
            // contractor field are set to empty strings, and only the fields named here are
            // touched.
            ImportGlobals.ProjNewInfo.CompanyAddress1 = "";
            ImportGlobals.ProjNewInfo.CompanyAddress2 = "";
            ImportGlobals.ProjNewInfo.CompanyZip = "";
            ImportGlobals.ProjNewInfo.Contractor = "";
            ImportGlobals.ProjNewInfo.ContractorAddress1 = "";
            ImportGlobals.ProjNewInfo.ContractorAddress2 = "";
            ImportGlobals.ProjNewInfo.ContractorFaxNum = "";
            ImportGlobals.ProjNewInfo.ContractorPhoneNum = "";
            ImportGlobals.ProjNewInfo.ContractorZip = "";
            // MaxSnowfall is a fixed default of 4.4 for every project. Convert.ToSingle narrows
            // the double literal to a float, so the stored value is the nearest float to 4.4.
            // Per-room snowfall values are copied separately in ConvertToNETRoom from each room's
            // SMMaxSnowfall.
            ImportGlobals.ProjNewInfo.MaxSnowfall = Convert.ToSingle(4.4);
        }
        /// <summary>
        /// Builds MaterialNew from the common Material record. Plain fields are copied, numeric
        /// yes/no fields become booleans by testing for nonzero, string yes/no fields become
        /// booleans by testing for exactly "1", and the manifold, clamp and pex codes become labels
        /// through fixed tables. The block of counts at the end is set to zero without reading
        /// Material. Material must already hold upgraded values, since nothing here reads the
        /// layout-specific records.
        /// </summary>
        public static void ConvertToNETMaterial()
        {
            // Each conversion starts from an empty record, so nothing is left from an earlier one.
            ImportGlobals.MaterialNew = new OldStructures.Material_List_Type();
            // The value is converted to double, rounded, then narrowed to short. Math.Round sends
            // halves to the even neighbour, so 2.5 gives 2 and 3.5 gives 4. A rounded value
            // outside -32768 to 32767 makes Convert.ToInt16 throw OverflowException. FloorSensor
            // and MirrorDefogger go through the same steps.
            ImportGlobals.MaterialNew.AirThermostat = System.Convert.ToInt16(System.Math.Round(System.Convert.ToDouble(ImportGlobals.Material.AirThermostat)));
            // Only the exact string "1" turns Autofill on. Any other text gives false, including
            // "0", the empty string that several upgrade methods write, and "1" with surrounding
            // spaces, because the comparison is an exact, case-sensitive match.
            if (ImportGlobals.Material.Autofill == "1")
                ImportGlobals.MaterialNew.Autofill = true;
            else
            {
                ImportGlobals.MaterialNew.Autofill = false;
            }
            ImportGlobals.MaterialNew.BalanceOption = ImportGlobals.Material.BalanceOption;
            // BendSupports is stored as a number and any nonzero value means true. The same
            // nonzero test, sometimes written as !(x == 0), converts each numeric yes/no field
            // below, such as ManifoldBox, O2Remover and the staple gun fields.
            ImportGlobals.MaterialNew.BendSupports = (ImportGlobals.Material.BendSupports != 0);
            ImportGlobals.MaterialNew.Boxed = ImportGlobals.Material.Boxed;
            ImportGlobals.MaterialNew.CazzBrassTransition = ImportGlobals.Material.CazzBrassTransition;
            ImportGlobals.MaterialNew.CChannelCovers15 = ImportGlobals.Material.CChannelCovers15;
            ImportGlobals.MaterialNew.CChannelCovers18 = ImportGlobals.Material.CChannelCovers18;
            // Only codes 0 and 1 are mapped. Any other code leaves ClampTypes unset.
            if (ImportGlobals.Material.ClampTypes == 0) ImportGlobals.MaterialNew.ClampTypes = "SelfTite";
            if (ImportGlobals.Material.ClampTypes == 1) ImportGlobals.MaterialNew.ClampTypes = "TorqueTite";
            ImportGlobals.MaterialNew.ClipTieClipper = !(ImportGlobals.Material.ClipTieClipper == 0);
            ImportGlobals.MaterialNew.ConductionPanels = ImportGlobals.Material.ConductionPanels;
            ImportGlobals.MaterialNew.CornerSweeps15 = ImportGlobals.Material.CornerSweeps15;
            ImportGlobals.MaterialNew.CornerSweeps18 = ImportGlobals.Material.CornerSweeps18;
            ImportGlobals.MaterialNew.CustomCutM12 = ImportGlobals.Material.CustomCutM12;
            ImportGlobals.MaterialNew.CustomMultiplier = ImportGlobals.Material.CustomMultiplier;
            ImportGlobals.MaterialNew.DomesticHotWaterZones = ImportGlobals.Material.DomesticHotWaterZones;
            ImportGlobals.MaterialNew.DoubleSidedTape = ImportGlobals.Material.DoubleSidedTape;
            ImportGlobals.MaterialNew.EPEXBalanceOption = ImportGlobals.Material.EPEXBalanceOption;
            ImportGlobals.MaterialNew.EPEXCazzBrassTransition = ImportGlobals.Material.EPEXCazzBrassTransition;
            ImportGlobals.MaterialNew.EPEXCustomCutM12 = ImportGlobals.Material.EPEXCustomCutM12;
            // Rounded and narrowed like AirThermostat. Every material upgrade except
            // MaterialSubray_to_Subray802 sets the source to 0, which converts to 0 here.
            ImportGlobals.MaterialNew.FloorSensor = System.Convert.ToInt16(System.Math.Round(System.Convert.ToDouble(ImportGlobals.Material.FloorSensor)));
            ImportGlobals.MaterialNew.FoamboardStapler = !(ImportGlobals.Material.FoamboardStapler == 0);
            ImportGlobals.MaterialNew.FoamboardScrewClipTool = !(ImportGlobals.Material.FoamboardScrewClipTool == 0);
            ImportGlobals.MaterialNew.HeaderSticks15 = ImportGlobals.Material.HeaderSticks15;
            ImportGlobals.MaterialNew.HeaderSticks18 = ImportGlobals.Material.HeaderSticks18;
            ImportGlobals.MaterialNew.HighTempGPM = ImportGlobals.Material.HighTempGPM;
            ImportGlobals.MaterialNew.HighTempZones = ImportGlobals.Material.HighTempZones;
            ImportGlobals.MaterialNew.HoseUnwinder = ImportGlobals.Material.HoseUnwinder;
            ImportGlobals.MaterialNew.HydroControlDesc = ImportGlobals.Material.HydroControlDesc;
            ImportGlobals.MaterialNew.HydroControlPart = ImportGlobals.Material.HydroControlPart;
            ImportGlobals.MaterialNew.HydroControlPrice = ImportGlobals.Material.HydroControlPrice;
            ImportGlobals.MaterialNew.HydroControlShipping = ImportGlobals.Material.HydroControlShipping;
            ImportGlobals.MaterialNew.IsolationValves = ImportGlobals.Material.IsolationValves;
            ImportGlobals.MaterialNew.InstallationKits = ImportGlobals.Material.InstallationKits;
            ImportGlobals.MaterialNew.ManifoldBox = (ImportGlobals.Material.ManifoldBox != 0);
            // The common ManifoldType is a code from 0 to 8 and each code picks one label; any
            // other code leaves ManifoldType as the newly created record holds it. For example,
            // MaterialPre25_to_25 turns an older code 2 into 1, which gives "Swedged Manifolds"
            // here, and any older code above 3 into 8, which gives "None".
            if (ImportGlobals.Material.ManifoldType == 0) ImportGlobals.MaterialNew.ManifoldType = "Standard IxmeNia Manifolds";
            if (ImportGlobals.Material.ManifoldType == 1) ImportGlobals.MaterialNew.ManifoldType = "Swedged Manifolds";
            if (ImportGlobals.Material.ManifoldType == 2) ImportGlobals.MaterialNew.ManifoldType = "CustomCut Manifolds";
            if (ImportGlobals.Material.ManifoldType == 3) ImportGlobals.MaterialNew.ManifoldType = "Base Branch CustomCut Manifolds";
            if (ImportGlobals.Material.ManifoldType == 4) ImportGlobals.MaterialNew.ManifoldType = "Copper Stub CustomCut Manifolds";
            if (ImportGlobals.Material.ManifoldType == 5) ImportGlobals.MaterialNew.ManifoldType = "CazzBrass Manifolds";
            if (ImportGlobals.Material.ManifoldType == 6) ImportGlobals.MaterialNew.ManifoldType = "Stainless Steel Manifolds";
            if (ImportGlobals.Material.ManifoldType == 7) ImportGlobals.MaterialNew.ManifoldType = "Brass Tee Branches Only";
            if (ImportGlobals.Material.ManifoldType == 8) ImportGlobals.MaterialNew.ManifoldType = "None";
            ImportGlobals.MaterialNew.ManifoldUnions = ImportGlobals.Material.ManifoldUnions;
            ImportGlobals.MaterialNew.MirrorDefogger = System.Convert.ToInt16(System.Math.Round(System.Convert.ToDouble(ImportGlobals.Material.MirrorDefogger)));
            ImportGlobals.MaterialNew.MixMethod = ImportGlobals.Material.MixMethod;
            ImportGlobals.MaterialNew.NonHoseVolume = ImportGlobals.Material.NonHoseVolume;
            // The common record's Num-prefixed mixing fields drop the prefix in MaterialNew and
            // keep their digits, so Num3_4MixTemp lands in MixTemp3_4 and Num11_2MixValves in
            // MixValves11_2. Values are copied unchanged.
            ImportGlobals.MaterialNew.MixTemp1 = ImportGlobals.Material.Num1MixTemp;
            ImportGlobals.MaterialNew.MixValves2 = ImportGlobals.Material.Num2MixValves;
            ImportGlobals.MaterialNew.MixTemp3_4 = ImportGlobals.Material.Num3_4MixTemp;
            ImportGlobals.MaterialNew.MixValves11_2 = ImportGlobals.Material.Num11_2MixValves;
            ImportGlobals.MaterialNew.MixValves11_4 = ImportGlobals.Material.Num11_4MixValves;
            ImportGlobals.MaterialNew.NumHydroControls = ImportGlobals.Material.NumHydroControls;
            ImportGlobals.MaterialNew.NumStickTemps = ImportGlobals.Material.NumStickTemps;
            ImportGlobals.MaterialNew.O2Remover = (ImportGlobals.Material.O2Remover != 0);
            ImportGlobals.MaterialNew.OnixStapleGun = !(ImportGlobals.Material.OnixStapleGun == 0);
            ImportGlobals.MaterialNew.PexCutterType = ImportGlobals.Material.PexCutterType;
            // Old PexManifoldType codes 0 to 24 each stand for one manifold and clamp pair, and
            // the pair is split here into two named fields. Codes 0 to 14 step through five
            // manifolds with three clamps each, so 7 gives the third manifold with the second
            // clamp. Codes 15 to 24 do not follow that order and are listed one by one. Any other
            // code leaves both fields unset.
            if (ImportGlobals.Material.PexManifoldType == 0)
            {
                ImportGlobals.MaterialNew.PexManifoldType = "Standard IxmeNia Manifolds";
                ImportGlobals.MaterialNew.PexClampTypes = "CrimpRing";
            }
            if (ImportGlobals.Material.PexManifoldType == 1)
            {
                ImportGlobals.MaterialNew.PexManifoldType = "Standard IxmeNia Manifolds";
                ImportGlobals.MaterialNew.PexClampTypes = "SlideLock";
            }
            if (ImportGlobals.Material.PexManifoldType == 2)
            {
                ImportGlobals.MaterialNew.PexManifoldType = "Standard IxmeNia Manifolds";
                ImportGlobals.MaterialNew.PexClampTypes = "T-20 Compression";
            }
            if (ImportGlobals.Material.PexManifoldType == 3)
            {
                ImportGlobals.MaterialNew.PexManifoldType = "Swedged Manifolds";
                ImportGlobals.MaterialNew.PexClampTypes = "CrimpRing";
            }
            if (ImportGlobals.Material.PexManifoldType == 4)
            {
                ImportGlobals.MaterialNew.PexManifoldType = "Swedged Manifolds";
                ImportGlobals.MaterialNew.PexClampTypes = "SlideLock";
            }
            if (ImportGlobals.Material.PexManifoldType == 5)
            {
                ImportGlobals.MaterialNew.PexManifoldType = "Swedged Manifolds";
                ImportGlobals.MaterialNew.PexClampTypes = "T-20 Compression";
            }
            if (ImportGlobals.Material.PexManifoldType == 6)
            {
                ImportGlobals.MaterialNew.PexManifoldType = "CustomCut Manifolds";
                ImportGlobals.MaterialNew.PexClampTypes = "CrimpRing";
            }
            if (ImportGlobals.Material.PexManifoldType == 7)
            {
                ImportGlobals.MaterialNew.PexManifoldType = "CustomCut Manifolds";
                ImportGlobals.MaterialNew.PexClampTypes = "SlideLock";
            }
            if (ImportGlobals.Material.PexManifoldType == 8)
            {
                ImportGlobals.MaterialNew.PexManifoldType = "CustomCut Manifolds";
                ImportGlobals.MaterialNew.PexClampTypes = "T-20 Compression";
            }
            if (ImportGlobals.Material.PexManifoldType == 9)
            {
                ImportGlobals.MaterialNew.PexManifoldType = "Base Branch CustomCut Manifolds";
                ImportGlobals.MaterialNew.PexClampTypes = "CrimpRing";
            }
            if (ImportGlobals.Material.PexManifoldType == 10)
            {
                ImportGlobals.MaterialNew.PexManifoldType = "Base Branch CustomCut Manifolds";
                ImportGlobals.MaterialNew.PexClampTypes = "SlideLock";
            }
            if (ImportGlobals.Material.PexManifoldType == 11)
            {
                ImportGlobals.MaterialNew.PexManifoldType = "Base Branch CustomCut Manifolds";
                ImportGlobals.MaterialNew.PexClampTypes = "T-20 Compression";
            }
            if (ImportGlobals.Material.PexManifoldType == 12)
            {
                ImportGlobals.MaterialNew.PexManifoldType = "Copper Stub CustomCut Manifolds";
                ImportGlobals.MaterialNew.PexClampTypes = "CrimpRing";
            }
            if (ImportGlobals.Material.PexManifoldType == 13)
            {
                ImportGlobals.MaterialNew.PexManifoldType = "Copper Stub CustomCut Manifolds";
                ImportGlobals.MaterialNew.PexClampTypes = "SlideLock";
            }
            if (ImportGlobals.Material.PexManifoldType == 14)
            {
                ImportGlobals.MaterialNew.PexManifoldType = "Copper Stub CustomCut Manifolds";
                ImportGlobals.MaterialNew.PexClampTypes = "T-20 Compression";
            }
            // Codes 15 and 16 pair two further manifolds with the first clamp only. Their second
            // and third clamps come much later: at 21 and 22 for the manifold of code 15, and at
            // 23 and 24 for the manifold of code 16. Codes 17 to 19 give one more manifold with
            // all three clamps in order, and code 20 pairs "None" with the first clamp only.
            if (ImportGlobals.Material.PexManifoldType == 15)
            {
                ImportGlobals.MaterialNew.PexManifoldType = "CazzBrass Manifolds";
                ImportGlobals.MaterialNew.PexClampTypes = "CrimpRing";
            }
            if (ImportGlobals.Material.PexManifoldType == 16)
            {
                ImportGlobals.MaterialNew.PexManifoldType = "Stainless Steel Manifolds";
                ImportGlobals.MaterialNew.PexClampTypes = "CrimpRing";
            }
            if (ImportGlobals.Material.PexManifoldType == 17)
            {
                ImportGlobals.MaterialNew.PexManifoldType = "Barbs Only";
                ImportGlobals.MaterialNew.PexClampTypes = "CrimpRing";
            }
            if (ImportGlobals.Material.PexManifoldType == 18)
            {
                ImportGlobals.MaterialNew.PexManifoldType = "Barbs Only";
                ImportGlobals.MaterialNew.PexClampTypes = "SlideLock";
            }
            if (ImportGlobals.Material.PexManifoldType == 19)
            {
                ImportGlobals.MaterialNew.PexManifoldType = "Barbs Only";
                ImportGlobals.MaterialNew.PexClampTypes = "T-20 Compression";
            }
            if (ImportGlobals.Material.PexManifoldType == 20)
            {
                ImportGlobals.MaterialNew.PexManifoldType = "None";
                ImportGlobals.MaterialNew.PexClampTypes = "CrimpRing";
            }
            if (ImportGlobals.Material.PexManifoldType == 21)
            {
                ImportGlobals.MaterialNew.PexManifoldType = "CazzBrass Manifolds";
                ImportGlobals.MaterialNew.PexClampTypes = "SlideLock";
            }
            if (ImportGlobals.Material.PexManifoldType == 22)
            {
                ImportGlobals.MaterialNew.PexManifoldType = "CazzBrass Manifolds";
                ImportGlobals.MaterialNew.PexClampTypes = "T-20 Compression";
            }
            if (ImportGlobals.Material.PexManifoldType == 23)
            {
                ImportGlobals.MaterialNew.PexManifoldType = "Stainless Steel Manifolds";
                ImportGlobals.MaterialNew.PexClampTypes = "SlideLock";
            }
            if (ImportGlobals.Material.PexManifoldType == 24)
            {
                ImportGlobals.MaterialNew.PexManifoldType = "Stainless Steel Manifolds";
                ImportGlobals.MaterialNew.PexClampTypes = "T-20 Compression";
            }
            // The PexClampTypes label is filled only from PexManifoldType by the table above. The
            // common record's own PexClampTypes number, which MaterialSubray_to_Subray802 copies
            // through, plays no part here.
            ImportGlobals.MaterialNew.PexRepairKits = ImportGlobals.Material.PexRepairKits;
            ImportGlobals.MaterialNew.PexStapleGun = !(ImportGlobals.Material.PexStapleGun == 0);
            ImportGlobals.MaterialNew.PexToolChoice = ImportGlobals.Material.PexToolChoice;
            ImportGlobals.MaterialNew.PressureTestKits = (ImportGlobals.Material.PressureTestKits != 0);
            // PriceList and PriceListName pass through unchanged. The replacement of one fixed
            // list name by another happens earlier, in the material upgrade methods.
            ImportGlobals.MaterialNew.PriceList = ImportGlobals.Material.PriceList;
            ImportGlobals.MaterialNew.PriceListName = ImportGlobals.Material.PriceListName;
            ImportGlobals.MaterialNew.QuoteACovers = (ImportGlobals.Material.QuoteACovers != 0);
            ImportGlobals.MaterialNew.QuoteCCovers = (ImportGlobals.Material.QuoteCCovers != 0);
            ImportGlobals.MaterialNew.QuoteGoodFor = ImportGlobals.Material.QuoteGoodFor;
            if (ImportGlobals.Material.QuoteHydroControls == "1")
                ImportGlobals.MaterialNew.QuoteHydroControls = false;
            else
            {
                ImportGlobals.MaterialNew.QuoteHydroControls = true;
            }
            // REMSTool and RingMasterTool follow the same exact-"1" rule as Autofill.
            // MaterialPre25_to_25, MatOptions20to25 and MaterialPreSubray_to_Subray store an empty
            // string in both, so files upgraded by those methods end up with false for both tools.
            if (ImportGlobals.Material.REMSTool == "1")
                ImportGlobals.MaterialNew.REMSTool = true;
            else
            {
                ImportGlobals.MaterialNew.REMSTool = false;
            }
            ImportGlobals.MaterialNew.RepairKits = ImportGlobals.Material.RepairKits;
            ImportGlobals.MaterialNew.ReplacementSensor = ImportGlobals.Material.ReplacementSensor;
            if (ImportGlobals.Material.RingMasterTool == "1")
                ImportGlobals.MaterialNew.RingMasterTool = true;
            else
            {
                ImportGlobals.MaterialNew.RingMasterTool = false;
            }
            // ShippingCost is copied as stored. The material upgrade methods have already turned
            // it into a whole number with Convert.ToInt64.
            ImportGlobals.MaterialNew.ShippingCost = ImportGlobals.Material.ShippingCost;
            ImportGlobals.MaterialNew.Sleepers15 = ImportGlobals.Material.Sleepers15;
            ImportGlobals.MaterialNew.Sleepers18 = ImportGlobals.Material.Sleepers18;
            ImportGlobals.MaterialNew.SqueezeTitePliers = (ImportGlobals.Material.SqueezeTitePliers != 0);
            ImportGlobals.MaterialNew.StapleGun = (ImportGlobals.Material.StapleGun != 0);
            ImportGlobals.MaterialNew.StapleGunExtensionArm = !(ImportGlobals.Material.StapleGunExtensionArm == 0);
            ImportGlobals.MaterialNew.SubRayTape = ImportGlobals.Material.SubRayTape;
            ImportGlobals.MaterialNew.Taxes = ImportGlobals.Material.Taxes;
            ImportGlobals.MaterialNew.V120PowerLeads = ImportGlobals.Material.V120PowerLeads;
            ImportGlobals.MaterialNew.V240PowerLeads = ImportGlobals.Material.V240PowerLeads;
            ImportGlobals.MaterialNew.VentBoilerDrain = ImportGlobals.Material.VentBoilerDrain;
            ImportGlobals.MaterialNew.VIPControl = ImportGlobals.Material.VIPControl;
            // Every count from here to the end of the method is set to zero without reading
            // Material, so an imported project starts with none of these items whatever layout it
            // came from.
            ImportGlobals.MaterialNew.Flowguard3_4 = 0;
            ImportGlobals.MaterialNew.Flowguard1 = 0;
            ImportGlobals.MaterialNew.HeatExchanger50K = 0;
            ImportGlobals.MaterialNew.HeatExchanger80K = 0;
            ImportGlobals.MaterialNew.HeatExchanger100K = 0;
            ImportGlobals.MaterialNew.HeatExchanger150K = 0;
            ImportGlobals.MaterialNew.HeatExchanger225K = 0;
            ImportGlobals.MaterialNew.HeatExchanger500K = 0;
            ImportGlobals.MaterialNew.AirRemover3_4 = 0;
            ImportGlobals.MaterialNew.AirRemover1 = 0;
            ImportGlobals.MaterialNew.AirRemover11_4 = 0;
            ImportGlobals.MaterialNew.AirRemover11_2 = 0;
            ImportGlobals.MaterialNew.ExpansionTank2_1Gal = 0;
            ImportGlobals.MaterialNew.ExpansionTank4_7Gal = 0;
            ImportGlobals.MaterialNew.ExpansionTank6_6Gal = 0;
            ImportGlobals.MaterialNew.TempGuage = 0;
            ImportGlobals.MaterialNew.PressureGuage = 0;
            ImportGlobals.MaterialNew.BrassWell = 0;
            ImportGlobals.MaterialNew.BrassUnionWithORing = 0;
            ImportGlobals.MaterialNew.InjectionPumpMixingControl = 0;
            ImportGlobals.MaterialNew.Control3WayValve3WaySweat3_4 = 0;
            ImportGlobals.MaterialNew.Control3WayValve3WaySweat = 0;
            ImportGlobals.MaterialNew.HouseControl370 = 0;
            ImportGlobals.MaterialNew.HouseControl371 = 0;
            ImportGlobals.MaterialNew.ZoneControl368 = 0;
            ImportGlobals.MaterialNew.ZoneControl369 = 0;
            ImportGlobals.MaterialNew.Thermostat054 = 0;
            ImportGlobals.MaterialNew.Thermostat062 = 0;
            ImportGlobals.MaterialNew.Thermostat063 = 0;
            ImportGlobals.MaterialNew.SingleZoneRelayBox = 0;
            ImportGlobals.MaterialNew.Z321PriorityRelayBox = 0;
            ImportGlobals.MaterialNew.Z46351PriorityRelayBox = 0;
            ImportGlobals.MaterialNew.UniversalDEC = 0;
            ImportGlobals.MaterialNew.UniversalReset = 0;
            ImportGlobals.MaterialNew.DualTempBlankCoverPlate = 0;
            ImportGlobals.MaterialNew.D24VThermostat = 0;
            ImportGlobals.MaterialNew.SunneND24VThermostat = 0;
            ImportGlobals.MaterialNew.SunneOptionalSensor = 0;
            ImportGlobals.MaterialNew.D120VThermostat = 0;
            ImportGlobals.MaterialNew.D240VThermostat = 0;
            ImportGlobals.MaterialNew.PD120VThermostat = 0;
            ImportGlobals.MaterialNew.PD240VThermostat = 0;
            ImportGlobals.MaterialNew.ExtraFloorSensor = 0;
            ImportGlobals.MaterialNew.HSC2 = 0;
            ImportGlobals.MaterialNew.LCD1H = 0;
            ImportGlobals.MaterialNew.Control661 = 0;
            ImportGlobals.MaterialNew.Control662 = 0;
            ImportGlobals.MaterialNew.Detector090 = 0;
            ImportGlobals.MaterialNew.Detector093 = 0;
            ImportGlobals.MaterialNew.Socket091 = 0;
        }
        /// <summary>
        /// Copies the common room record at index i into RoomNew[i]. Unlike the material and zone
        /// methods it does not create a new record first, so any RoomNew[i] field not assigned here
        /// keeps its earlier value. It also reads the old zone the room belongs to,
        /// Zone[Room[i].Zone], for the hose type, voltage and controller, so Room[i].Zone must
        /// index an existing Zone entry. Index i must be valid for Room, RoomNew and RoomNewInfo.
        /// </summary>
        public static void ConvertToNETRoom(ref short i)
        {
            ImportGlobals.RoomNew[i].Name = ImportGlobals.Room[i].Name;
            ImportGlobals.RoomNew[i].LongName = ImportGlobals.Room[i].LongName;
            ImportGlobals.RoomNew[i].Zone = ImportGlobals.Room[i].Zone;
            // Next_Room is copied as a raw index. Because each room i is written to RoomNew[i],
            // the link still points at the right room only if every room is converted at its own
            // position.
            ImportGlobals.RoomNew[i].Next_Room = ImportGlobals.Room[i].Next_Room;
            // Report is true in every converted room, whatever the old room held; the value
            // RoomPre25_to_25 copies into Room.Report is not carried over.
            ImportGlobals.RoomNew[i].Report = true;
            ImportGlobals.RoomNew[i].IndoorDesignTemp = ImportGlobals.Room[i].IndoorDesignTemp;
            ImportGlobals.RoomNew[i].MaxEffectiveSurface = ImportGlobals.Room[i].MaxEffectiveSurface;
            // The dimensions are copied as stored; Area and Perimeter are not recomputed from
            // Length and Width, so the stored Area is the one the floor-area split below uses.
            ImportGlobals.RoomNew[i].SizeAs = ImportGlobals.Room[i].SizeAs;
            ImportGlobals.RoomNew[i].Length = ImportGlobals.Room[i].Length;
            ImportGlobals.RoomNew[i].Width = ImportGlobals.Room[i].Width;
            ImportGlobals.RoomNew[i].Area = ImportGlobals.Room[i].Area;
            ImportGlobals.RoomNew[i].Perimeter = ImportGlobals.Room[i].Perimeter;
            // For a room in a zone whose hose type equals ImportGlobals.HeatWeave, the heated area
            // is the room's HeatWeaveArea and the unheated area is the rest of Area. For example,
            // Area 200 and HeatWeaveArea 150 give HeatedFloorArea 150 and UnheatedFloorArea 50.
            // Rooms in any other zone copy both stored areas unchanged.
            if (ImportGlobals.Zone[ImportGlobals.Room[i].Zone].HoseType == ImportGlobals.HeatWeave)
                ImportGlobals.RoomNew[i].UnheatedFloorArea = ImportGlobals.Room[i].Area - ImportGlobals.Room[i].HeatWeaveArea;
            else
            {
                ImportGlobals.RoomNew[i].UnheatedFloorArea = ImportGlobals.Room[i].UnheatedFloorArea;
            }
            // This repeats the zone test used just above; both tests must stay the same, or a room
            // could take its heated area from one rule and its unheated area from the other.
            if (ImportGlobals.Zone[ImportGlobals.Room[i].Zone].HoseType == ImportGlobals.HeatWeave)
                ImportGlobals.RoomNew[i].HeatedFloorArea = ImportGlobals.Room[i].HeatWeaveArea;
            else
            {
                ImportGlobals.RoomNew[i].HeatedFloorArea = ImportGlobals.Room[i].HeatedFloorArea;
            }
            ImportGlobals.RoomNew[i].SpaceBelow = ImportGlobals.Room[i].SpaceBelow;
            ImportGlobals.RoomNew[i].TempBelow = ImportGlobals.Room[i].TempBelow;
            ImportGlobals.RoomNew[i].CrawlSpaceInsulation = ImportGlobals.Room[i].CrawlSpaceInsulation;
            ImportGlobals.RoomNew[i].HSlabInsulationArea = ImportGlobals.Room[i].HSlabInsulationArea;
            ImportGlobals.RoomNew[i].HInsulationT = ImportGlobals.Room[i].HInsulationT;
            ImportGlobals.RoomNew[i].FFacedInsulationT = ImportGlobals.Room[i].FFacedInsulationT;
            ImportGlobals.RoomNew[i].FFacedInsulationC = ImportGlobals.Room[i].FFacedInsulationC;
            ImportGlobals.RoomNew[i].ExposedSlabPerimeter = ImportGlobals.Room[i].ExposedSlabPerimeter;
            ImportGlobals.RoomNew[i].SkinTemp = ImportGlobals.Room[i].SkinTemp;
            ImportGlobals.RoomNew[i].SlabPerimeterInsulationLen = ImportGlobals.Room[i].SlabPerimeterInsulationLen;
            ImportGlobals.RoomNew[i].PerimeterInsulationDepth = ImportGlobals.Room[i].PerimeterInsulationDepth;
            ImportGlobals.RoomNew[i].PerimeterInsulationT = ImportGlobals.Room[i].PerimeterInsulationT;
            ImportGlobals.RoomNew[i].PerimeterInsulationC = ImportGlobals.Room[i].PerimeterInsulationC;
            ImportGlobals.RoomNew[i].TopFloorCoveringEmittance = ImportGlobals.Room[i].TopFloorCoveringEmittance;
            ImportGlobals.RoomNew[i].FloorCovering = ImportGlobals.Room[i].FloorCovering;
            ImportGlobals.RoomNew[i].F1_CoveringT = ImportGlobals.Room[i].F1_CoveringT;
            ImportGlobals.RoomNew[i].F1_Conductivity = ImportGlobals.Room[i].F1_Conductivity;
            ImportGlobals.RoomNew[i].F1_CarpetFlag = ImportGlobals.Room[i].F1_CarpetFlag;
            ImportGlobals.RoomNew[i].F2_CoveringT = ImportGlobals.Room[i].F2_CoveringT;
            ImportGlobals.RoomNew[i].F2_Conductivity = ImportGlobals.Room[i].F2_Conductivity;
            ImportGlobals.RoomNew[i].F2_CarpetFlag = ImportGlobals.Room[i].F2_CarpetFlag;
            ImportGlobals.RoomNew[i].F3_CoveringT = ImportGlobals.Room[i].F3_CoveringT;
            ImportGlobals.RoomNew[i].F3_Conductivity = ImportGlobals.Room[i].F3_Conductivity;
            ImportGlobals.RoomNew[i].F3_CarpetFlag = ImportGlobals.Room[i].F3_CarpetFlag;
            ImportGlobals.RoomNew[i].F4_CoveringT = ImportGlobals.Room[i].F4_CoveringT;
            ImportGlobals.RoomNew[i].F4_Conductivity = ImportGlobals.Room[i].F4_Conductivity;
            ImportGlobals.RoomNew[i].F4_CarpetFlag = ImportGlobals.Room[i].F4_CarpetFlag;
            // Old fields whose names carry E or Entran map to new ones carrying H or Hose, so
            // NumELenBetweenJoists fills NumHLenBetweenJoists and EntranSpacing fills HoseSpacing,
            // including the band spacing and band lengths below. The values are copied unchanged.
            ImportGlobals.RoomNew[i].NumHLenBetweenJoists = ImportGlobals.Room[i].NumELenBetweenJoists;
            ImportGlobals.RoomNew[i].NumHLenBetweenSleepers = ImportGlobals.Room[i].NumELenBetweenSleepers;
            ImportGlobals.RoomNew[i].HoseSpacing = ImportGlobals.Room[i].EntranSpacing;
            ImportGlobals.RoomNew[i].HighHeatingIntensityArea = ImportGlobals.Room[i].HighHeatingIntensityArea;
            ImportGlobals.RoomNew[i].BandHoseSpacing = ImportGlobals.Room[i].BandEntranSpacing;
            ImportGlobals.RoomNew[i].HLenBetweenJoistsBand = ImportGlobals.Room[i].ELenBetweenJoistsBand;
            ImportGlobals.RoomNew[i].HLenBetweenSleepersBand = ImportGlobals.Room[i].ELenBetweenSleepersBand;
            // The snowmelt fields are copied for every room, whatever the zone's application type,
            // so rooms in heating zones keep any snowmelt values the old record held.
            ImportGlobals.RoomNew[i].SMMaxSnowfall = ImportGlobals.Room[i].SMMaxSnowfall;
            ImportGlobals.RoomNew[i].SMHeightAboveGround = ImportGlobals.Room[i].SMHeightAboveGround;
            ImportGlobals.RoomNew[i].SMShielding = ImportGlobals.Room[i].SMShielding;
            ImportGlobals.RoomNew[i].SMClass = ImportGlobals.Room[i].SMClass;
            ImportGlobals.RoomNew[i].HeatLossAs = ImportGlobals.Room[i].HeatLossAs;
            // CalculateHeatLoss is numeric in the common record; any nonzero value becomes true.
            ImportGlobals.RoomNew[i].CalculateHeatLoss = (ImportGlobals.Room[i].CalculateHeatLoss != 0);
            ImportGlobals.RoomNew[i].TotalHeatLoss = ImportGlobals.Room[i].TotalHeatLoss;
            ImportGlobals.RoomNew[i].InfiltrationAs = ImportGlobals.Room[i].InfiltrationAs;
            ImportGlobals.RoomNew[i].CFM = ImportGlobals.Room[i].CFM;
            ImportGlobals.RoomNew[i].ACH = ImportGlobals.Room[i].ACH;
            ImportGlobals.RoomNew[i].NumStories = ImportGlobals.Room[i].NumStories;
            ImportGlobals.RoomNew[i].ShieldingClass = ImportGlobals.Room[i].ShieldingClass;
            ImportGlobals.RoomNew[i].AveCeilingHeight = ImportGlobals.Room[i].AveCeilingHeight;
            ImportGlobals.RoomNew[i].WallLen = ImportGlobals.Room[i].WallLen;
            ImportGlobals.RoomNew[i].WallHeight = ImportGlobals.Room[i].WallHeight;
            ImportGlobals.RoomNew[i].WallRV = ImportGlobals.Room[i].WallRV;
            ImportGlobals.RoomNew[i].SillCrackI = ImportGlobals.Room[i].SillCrackI;
            ImportGlobals.RoomNew[i].CeilingJointI = ImportGlobals.Room[i].CeilingJointI;
            ImportGlobals.RoomNew[i].WindowArea = ImportGlobals.Room[i].WindowArea;
            ImportGlobals.RoomNew[i].WindowRV = ImportGlobals.Room[i].WindowRV;
            ImportGlobals.RoomNew[i].WindowI = ImportGlobals.Room[i].WindowI;
            ImportGlobals.RoomNew[i].WFrameI = ImportGlobals.Room[i].WFrameI;
            ImportGlobals.RoomNew[i].DoorArea = ImportGlobals.Room[i].DoorArea;
            ImportGlobals.RoomNew[i].DoorRV = ImportGlobals.Room[i].DoorRV;
            ImportGlobals.RoomNew[i].DoorI = ImportGlobals.Room[i].DoorI;
            ImportGlobals.RoomNew[i].DFrameI = ImportGlobals.Room[i].DFrameI;
            ImportGlobals.RoomNew[i].HLUnheatedFloorArea = ImportGlobals.Room[i].HLUnheatedFloorArea;
            ImportGlobals.RoomNew[i].FloorRV = ImportGlobals.Room[i].FloorRV;
            ImportGlobals.RoomNew[i].ExposedCeilingArea = ImportGlobals.Room[i].ExposedCeilingArea;
            ImportGlobals.RoomNew[i].ExposedCeilingAreaFlag = ImportGlobals.Room[i].ExposedCeilingAreaFlag;
            ImportGlobals.RoomNew[i].CeilingRV = ImportGlobals.Room[i].CeilingRV;
            ImportGlobals.RoomNew[i].SkylightArea = ImportGlobals.Room[i].SkylightArea;
            ImportGlobals.RoomNew[i].SkylightRV = ImportGlobals.Room[i].SkylightRV;
            ImportGlobals.RoomNew[i].SkylightI = ImportGlobals.Room[i].SkylightI;
            ImportGlobals.RoomNew[i].SFrameI = ImportGlobals.Room[i].SFrameI;
            ImportGlobals.RoomNew[i].Fireplaces = ImportGlobals.Room[i].Fireplaces;
            ImportGlobals.RoomNew[i].FireplacesI = ImportGlobals.Room[i].FireplacesI;
            ImportGlobals.RoomNew[i].ExhaustFans = ImportGlobals.Room[i].ExhaustFans;
            ImportGlobals.RoomNew[i].ExhaustFansI = ImportGlobals.Room[i].ExhaustFansI;
            ImportGlobals.RoomNew[i].RLightFixtures = ImportGlobals.Room[i].RLightFixtures;
            ImportGlobals.RoomNew[i].RLightFixturesI = ImportGlobals.Room[i].RLightFixturesI;
            ImportGlobals.RoomNew[i].PipeDuctPenetrations = ImportGlobals.Room[i].PipeDuctPenetrations;
            ImportGlobals.RoomNew[i].PipeDuctPenetrationI = ImportGlobals.Room[i].PipeDuctPenetrationI;
            ImportGlobals.RoomNew[i].BoilersHeatersAirCond = ImportGlobals.Room[i].BoilersHeatersAirCond;
            ImportGlobals.RoomNew[i].BoilersHeatersAirCondI = ImportGlobals.Room[i].BoilersHeatersAirCondI;
            ImportGlobals.RoomNew[i].AccessDoors = ImportGlobals.Room[i].AccessDoors;
            ImportGlobals.RoomNew[i].AccessDoorsI = ImportGlobals.Room[i].AccessDoorsI;
            ImportGlobals.RoomNew[i].RoomNotes = ImportGlobals.Room[i].RoomNotes;
            // Voltage and controller are stored on the old zone but on each new room, so every
            // room in a zone receives that zone's values. A zone upgraded by ZonePre25_to_25 has
            // ZoneVoltage 0 and an empty ZoneController, and its rooms receive those.
            ImportGlobals.RoomNew[i].RoomVoltage = ImportGlobals.Zone[ImportGlobals.Room[i].Zone].ZoneVoltage;
            ImportGlobals.RoomNew[i].RoomController = ImportGlobals.Zone[ImportGlobals.Room[i].Zone].ZoneController;
            // Mat starts as a new array of 43 shorts, all zero, so the room has no per-room
            // material entries. A separate array is allocated on each call, so rooms do not share
            // one.
            ImportGlobals.RoomNew[i].Mat = new short[43];
            // UnderFloor, UnheatedAreaWithoutHose and the room's SMPercentage in RoomNewInfo are
            // fixed defaults, not read from the old room.
            ImportGlobals.RoomNew[i].UnderFloor = false;
            ImportGlobals.RoomNew[i].UnheatedAreaWithoutHose = 0;
            ImportGlobals.RoomNewInfo[i].SMPercentage = 1;
        }
        /// <summary>
        /// Builds ZoneNew[i] from the common Zone[i], starting from a new record. The old FloorType
        /// decides the construction type and whether the zone is heating or snowmelt, the old
        /// HoseType picks the product label, and those two together with the old TubeFastener code
        /// pick the fastener label. ZoneNewInfo[i] gets the GPM with its other results zeroed.
        /// Index i must be valid for Zone, ZoneNew and ZoneNewInfo.
        /// </summary>
        public static void ConvertToNETZone(ref short i)
        {
            // The zone starts from an empty record, so nothing is left from an earlier conversion.
            ImportGlobals.ZoneNew[i] = new OldStructures.Zone_Type();
            // Every zone starts as a heating zone; only FloorType 3 changes this to snowmelt in
            // the switch below.
            ImportGlobals.ZoneNew[i].ApplicationType = "Heating";
            ImportGlobals.ZoneNew[i].CircuitRoundingFactor = ImportGlobals.Zone[i].CircuitRoundingFactor;
            ImportGlobals.ZoneNew[i].Circuits = ImportGlobals.Zone[i].Circuits;
            ImportGlobals.ZoneNew[i].DeltaT = ImportGlobals.Zone[i].DeltaT;
            // FloorType 0 to 5 each set ConstructionType; FloorType 3 builds a slab like FloorType
            // 1 but also marks the zone as snowmelt. Any other FloorType leaves ConstructionType
            // as the new record holds it, and no error is raised.
            switch (ImportGlobals.Zone[i].FloorType)
            {
                case 0:
                    ImportGlobals.ZoneNew[i].ConstructionType = "Under-Floor";
                    break;
                case 1:
                    ImportGlobals.ZoneNew[i].ConstructionType = "Slab";
                    break;
                case 2:
                    ImportGlobals.ZoneNew[i].ConstructionType = "Thin Slab";
                    break;
                case 3:
                    ImportGlobals.ZoneNew[i].ConstructionType = "Slab";
                    ImportGlobals.ZoneNew[i].ApplicationType = "Snowmelt";
                    break;
                case 4:
                    // For FloorType 4 and 5 the old TubeFastener value works as a flag: nonzero
                    // picks the first construction label and 0 picks the second. The fastener
                    // label for these floor types is later set to an empty string, so this is the
                    // only use of the code for them.
                    if (ImportGlobals.Zone[i].TubeFastener != 0)
                    {
                        ImportGlobals.ZoneNew[i].ConstructionType = "Sandwich Over Slab";
                    }
                    else
                    {
                        ImportGlobals.ZoneNew[i].ConstructionType = "SubRay over Slab";
                    }
                    break;
                case 5:
                    if (ImportGlobals.Zone[i].TubeFastener != 0)
                    {
                        ImportGlobals.ZoneNew[i].ConstructionType = "Sandwich Over Frame Floor";
                    }
                    else
                    {
                        ImportGlobals.ZoneNew[i].ConstructionType = "SubRay over Frame Floor";
                    }
                    break;
            }
            
            // GPM is written both here and to ZoneNewInfo[i] at the end of the method, so the two
            // copies start equal.
            ImportGlobals.ZoneNew[i].GPM = ImportGlobals.Zone[i].GPM;
            ImportGlobals.ZoneNew[i].HoseOptions = ImportGlobals.Zone[i].HoseOptions;
            ImportGlobals.ZoneNew[i].JoistC = ImportGlobals.Zone[i].JoistC;
            ImportGlobals.ZoneNew[i].JoistT = ImportGlobals.Zone[i].JoistT;
            ImportGlobals.ZoneNew[i].JSpacing = ImportGlobals.Zone[i].JSpacing;
            // The long name is built from the old Name after the FloorType switch, because it
            // depends on the ApplicationType that switch sets. A zone named "Z1" with FloorType 3
            // gets "*Z1 (Snowmelt)", and with any other FloorType it gets "*Z1 (Heating)". The old
            // LongName is not used.
            if (ImportGlobals.ZoneNew[i].ApplicationType == "Snowmelt")
                ImportGlobals.ZoneNew[i].LongName = "*" + ImportGlobals.Zone[i].Name + " (Snowmelt)";
            else
            {
                ImportGlobals.ZoneNew[i].LongName = "*" + ImportGlobals.Zone[i].Name + " (Heating)";
            }
            ImportGlobals.ZoneNew[i].ManifoldDistance = ImportGlobals.Zone[i].ManifoldDistance;
            ImportGlobals.ZoneNew[i].MaxCircuitLen = ImportGlobals.Zone[i].MaxCircuitLen;
            ImportGlobals.ZoneNew[i].MinCircuitLen = ImportGlobals.Zone[i].MinCircuitLen;
            ImportGlobals.ZoneNew[i].Name = ImportGlobals.Zone[i].Name;
            // The old SubZone value is both the parent zone index and the sub-zone flag. It goes
            // unchanged into ParentZone, and further down a nonzero value sets SubZone to true, so
            // old SubZone 3 gives ParentZone 3 and SubZone true, while 0 gives ParentZone 0 and
            // SubZone false.
            ImportGlobals.ZoneNew[i].ParentZone = ImportGlobals.Zone[i].SubZone;
            // HoseType 0 to 13 each give one product label: 0 to 4 are five sizes of one product
            // line, 5 to 8 four sizes of a second, 9 to 12 four sizes of a third, and 13 a single
            // product. Any other code leaves ProductType unset.
            switch (ImportGlobals.Zone[i].HoseType)
            {
                case 0:
                    ImportGlobals.ZoneNew[i].ProductType = "3/8\" Onix";
                    break;
                case 1:
                    ImportGlobals.ZoneNew[i].ProductType = "1/2\" Onix";
                    break;
                case 2:
                    ImportGlobals.ZoneNew[i].ProductType = "5/8\" Onix";
                    break;
                case 3:
                    ImportGlobals.ZoneNew[i].ProductType = "3/4\" Onix";
                    break;
                case 4:
                    ImportGlobals.ZoneNew[i].ProductType = "1\" Onix";
                    break;
                case 5:
                    ImportGlobals.ZoneNew[i].ProductType = "3/8\" RadiantPEX";
                    break;
                case 6:
                    ImportGlobals.ZoneNew[i].ProductType = "1/2\" RadiantPEX";
                    break;
                case 7:
                    ImportGlobals.ZoneNew[i].ProductType = "5/8\" RadiantPEX";
                    break;
                case 8:
                    ImportGlobals.ZoneNew[i].ProductType = "3/4\" RadiantPEX";
                    break;
                case 9:
                    ImportGlobals.ZoneNew[i].ProductType = "3/8\" WaterPEX";
                    break;
                case 10:
                    ImportGlobals.ZoneNew[i].ProductType = "1/2\" WaterPEX";
                    break;
                case 11:
                    ImportGlobals.ZoneNew[i].ProductType = "3/4\" WaterPEX";
                    break;
                case 12:
                    ImportGlobals.ZoneNew[i].ProductType = "1\" WaterPEX";
                    break;
                case 13:
                    ImportGlobals.ZoneNew[i].ProductType = "HeatWeave";
                    break;
            }
            // Report is true for every converted zone, as it is for every converted room.
            ImportGlobals.ZoneNew[i].Report = true;
            // RoomPtr and Rooms are copied as stored; they stay valid because ConvertToNETRoom
            // writes each room to the same index it had in Room.
            ImportGlobals.ZoneNew[i].RoomPtr = ImportGlobals.Zone[i].RoomPtr;
            ImportGlobals.ZoneNew[i].Rooms = ImportGlobals.Zone[i].Rooms;
            ImportGlobals.ZoneNew[i].SConductivity = ImportGlobals.Zone[i].SConductivity;
            ImportGlobals.ZoneNew[i].SFillerC = ImportGlobals.Zone[i].SFillerC;
            ImportGlobals.ZoneNew[i].SHeight = ImportGlobals.Zone[i].SHeight;
            ImportGlobals.ZoneNew[i].SInsulation = ImportGlobals.Zone[i].SInsulation;
            ImportGlobals.ZoneNew[i].SlabC = ImportGlobals.Zone[i].SlabC;
            ImportGlobals.ZoneNew[i].SlabT = ImportGlobals.Zone[i].SlabT;
            ImportGlobals.ZoneNew[i].SSpacing = ImportGlobals.Zone[i].SSpacing;
            // The Entran-named thicknesses above and below the tube map to the Hose-named fields,
            // with values unchanged.
            ImportGlobals.ZoneNew[i].STAboveHose = ImportGlobals.Zone[i].STAboveEntran;
            ImportGlobals.ZoneNew[i].STBelowHose = ImportGlobals.Zone[i].STBelowEntran;
            ImportGlobals.ZoneNew[i].SubfloorC = ImportGlobals.Zone[i].SubfloorC;
            ImportGlobals.ZoneNew[i].SubfloorT = ImportGlobals.Zone[i].SubfloorT;
            if (ImportGlobals.Zone[i].SubZone == 0)
                ImportGlobals.ZoneNew[i].SubZone = false;
            else
            {
                ImportGlobals.ZoneNew[i].SubZone = true;
            }
            ImportGlobals.ZoneNew[i].SupplyWaterTemp = ImportGlobals.Zone[i].SupplyWaterTemp;
            ImportGlobals.ZoneNew[i].SWidth = ImportGlobals.Zone[i].SWidth;
            ImportGlobals.ZoneNew[i].SWidthC = ImportGlobals.Zone[i].SWidthC;
            ImportGlobals.ZoneNew[i].TrunkSize = ImportGlobals.Zone[i].TrunkSize;
            ImportGlobals.ZoneNew[i].TSThickness = ImportGlobals.Zone[i].TSThickness;
            // The fastener label depends on three values: FloorType picks a group, HoseType picks
            // a list within it, and the old TubeFastener code indexes that list. The same code can
            // therefore name different fasteners: code 4 gives "Foamboard Staples" for FloorType 1
            // with HoseType 0, "Cable Ties" for FloorType 2 with HoseType 0, and nothing for
            // FloorType 1 with HoseType 4, whose list ends at 2. Any combination not listed leaves
            // TubeFastener as the new record holds it.
            switch (ImportGlobals.Zone[i].FloorType)
            {
                case 0:
                    // Under FloorType 0 only HoseType 0, 5, 6, 9 and 10 have fastener lists, with
                    // 5 sharing a list with 9 and 6 with 10. HoseType 1 to 4 and 11 to 13 match no
                    // case, so they leave TubeFastener unset just as 7 and 8 do.
                    switch (ImportGlobals.Zone[i].HoseType)
                    {
                        case 0:
                            // For HoseType 0 under FloorType 0, codes 0 to 3 are valid and 3 means
                            // "None"; a higher code leaves the label unset.
                            switch (ImportGlobals.Zone[i].TubeFastener)
                            {
                                case 0:
                                    ImportGlobals.ZoneNew[i].TubeFastener = "Staples";
                                    break;
                                case 1:
                                    ImportGlobals.ZoneNew[i].TubeFastener = "Nail Tites";
                                    break;
                                case 2:
                                    ImportGlobals.ZoneNew[i].TubeFastener = "Staples & 5% Nail Tites";
                                    break;
                                case 3:
                                    ImportGlobals.ZoneNew[i].TubeFastener = "None";
                                    break;
                            }
                            break;
                        case 5:
                        case 9:
                            // This list has three entries, so codes 0 to 2 are valid and a code of
                            // 3 or more leaves TubeFastener unset.
                            switch (ImportGlobals.Zone[i].TubeFastener)
                            {
                                case 0:
                                    ImportGlobals.ZoneNew[i].TubeFastener = "RailWay";
                                    break;
                                case 1:
                                    ImportGlobals.ZoneNew[i].TubeFastener = "LockDowns";
                                    break;
                                case 2:
                                    ImportGlobals.ZoneNew[i].TubeFastener = "None";
                                    break;
                            }
                            break;
                        case 6:
                        case 10:
                            // This list holds the same kinds of labels in another order and adds a
                            // fourth, so code 0 here means what code 1 means for HoseType 5 and 9,
                            // and "None" moves from code 2 to code 3.
                            switch (ImportGlobals.Zone[i].TubeFastener)
                            {
                                case 0:
                                    ImportGlobals.ZoneNew[i].TubeFastener = "LockDowns";
                                    break;
                                case 1:
                                    ImportGlobals.ZoneNew[i].TubeFastener = "Plates";
                                    break;
                                case 2:
                                    ImportGlobals.ZoneNew[i].TubeFastener = "RailWay";
                                    break;
                                case 3:
                                    ImportGlobals.ZoneNew[i].TubeFastener = "None";
                                    break;
                            }
                            break;
                        // HoseType 7 and 8 on an under-floor zone map to no fastener. TubeFastener
                        // is left unset.
                        case 7:
                        case 8:
                            break;
                    }
                    break;
                // FloorType 1 and 3 share every fastener list, so a snowmelt slab converts its
                // fastener exactly like a heating slab. HoseType 13 has no case here and leaves
                // TubeFastener unset.
                case 1:
                case 3:
                    switch (ImportGlobals.Zone[i].HoseType)
                    {
                        // These six hose types share the longest list in this group, seven codes
                        // from 0 to 6, with "None" last.
                        case 0:
                        case 1:
                        case 6:
                        case 7:
                        case 9:
                        case 10:
                            switch (ImportGlobals.Zone[i].TubeFastener)
                            {
                                case 0:
                                    ImportGlobals.ZoneNew[i].TubeFastener = "Cable Ties";
                                    break;
                                case 1:
                                    ImportGlobals.ZoneNew[i].TubeFastener = "Clip Ties";
                                    break;
                                case 2:
                                    ImportGlobals.ZoneNew[i].TubeFastener = "RailWay & Cable Ties";
                                    break;
                                case 3:
                                    ImportGlobals.ZoneNew[i].TubeFastener = "Foamboard Screw Clips";
                                    break;
                                case 4:
                                    ImportGlobals.ZoneNew[i].TubeFastener = "Foamboard Staples";
                                    break;
                                case 5:
                                    ImportGlobals.ZoneNew[i].TubeFastener = "SnapClips";
                                    break;
                                case 6:
                                    ImportGlobals.ZoneNew[i].TubeFastener = "None";
                                    break;
                            }
                            break;
                        // HoseType 5 uses the list above without its second entry, so each code
                        // from 1 up sits one lower here: "Foamboard Staples" is code 3 here but
                        // code 4 in the shared list, and "None" is code 5 instead of 6.
                        case 5:
                            switch (ImportGlobals.Zone[i].TubeFastener)
                            {
                                case 0:
                                    ImportGlobals.ZoneNew[i].TubeFastener = "Cable Ties";
                                    break;
                                case 1:
                                    ImportGlobals.ZoneNew[i].TubeFastener = "RailWay & Cable Ties";
                                    break;
                                case 2:
                                    ImportGlobals.ZoneNew[i].TubeFastener = "Foamboard Screw Clips";
                                    break;
                                case 3:
                                    ImportGlobals.ZoneNew[i].TubeFastener = "Foamboard Staples";
                                    break;
                                case 4:
                                    ImportGlobals.ZoneNew[i].TubeFastener = "SnapClips";
                                    break;
                                case 5:
                                    ImportGlobals.ZoneNew[i].TubeFastener = "None";
                                    break;
                            }
                            break;
                        // These hose types keep only four choices, codes 0 to 3, so a code of 4 or
                        // more leaves TubeFastener unset.
                        case 2:
                        case 3:
                        case 8:
                        case 11:
                        case 12:
                            switch (ImportGlobals.Zone[i].TubeFastener)
                            {
                                case 0:
                                    ImportGlobals.ZoneNew[i].TubeFastener = "Cable Ties";
                                    break;
                                case 1:
                                    ImportGlobals.ZoneNew[i].TubeFastener = "RailWay & Cable Ties";
                                    break;
                                case 2:
                                    ImportGlobals.ZoneNew[i].TubeFastener = "SnapClips";
                                    break;
                                case 3:
                                    ImportGlobals.ZoneNew[i].TubeFastener = "None";
                                    break;
                            }
                            break;
                        // HoseType 4 has the shortest list, codes 0 to 2 with "None" at 2, so a
                        // code 3 that gives "None" for the hose types just above gives no label
                        // here.
                        case 4:
                            switch (ImportGlobals.Zone[i].TubeFastener)
                            {
                                case 0:
                                    ImportGlobals.ZoneNew[i].TubeFastener = "Cable Ties";
                                    break;
                                case 1:
                                    ImportGlobals.ZoneNew[i].TubeFastener = "RailWay & Cable Ties";
                                    break;
                                case 2:
                                    ImportGlobals.ZoneNew[i].TubeFastener = "None";
                                    break;
                            }
                            break;
                    }
                    break;
                // FloorType 2 has its own lists for most hose types, longer than those of the
                // other floor types; HoseType 13 again has no case and leaves TubeFastener unset.
                case 2:
                    switch (ImportGlobals.Zone[i].HoseType)
                    {
                        case 0:
                            switch (ImportGlobals.Zone[i].TubeFastener)
                            {
                                case 0:
                                    ImportGlobals.ZoneNew[i].TubeFastener = "Staples";
                                    break;
                                case 1:
                                    ImportGlobals.ZoneNew[i].TubeFastener = "RailWay";
                                    break;
                                case 2:
                                    ImportGlobals.ZoneNew[i].TubeFastener = "Nail Tites";
                                    break;
                                case 3:
                                    ImportGlobals.ZoneNew[i].TubeFastener = "Staples & 5% Nail Tites";
                                    break;
                                case 4:
                                    ImportGlobals.ZoneNew[i].TubeFastener = "Cable Ties";
                                    break;
                                case 5:
                                    ImportGlobals.ZoneNew[i].TubeFastener = "Clip Ties";
                                    break;
                                case 6:
                                    ImportGlobals.ZoneNew[i].TubeFastener = "Foamboard Screw Clips";
                                    break;
                                case 7:
                                    ImportGlobals.ZoneNew[i].TubeFastener = "Foamboard Staples";
                                    break;
                                case 8:
                                    ImportGlobals.ZoneNew[i].TubeFastener = "SnapClips";
                                    break;
                                case 9:
                                    ImportGlobals.ZoneNew[i].TubeFastener = "None";
                                    break;
                            }
                            break;
                        // HoseType 1 shares its first five entries with HoseType 0 but has no
                        // "Clip Ties", so from code 5 on its codes sit one lower; code 9 gives
                        // "None" for HoseType 0 and no label for HoseType 1.
                        case 1:
                            switch (ImportGlobals.Zone[i].TubeFastener)
                            {
                                case 0:
                                    ImportGlobals.ZoneNew[i].TubeFastener = "Staples";
                                    break;
                                case 1:
                                    ImportGlobals.ZoneNew[i].TubeFastener = "RailWay";
                                    break;
                                case 2:
                                    ImportGlobals.ZoneNew[i].TubeFastener = "Nail Tites";
                                    break;
                                case 3:
                                    ImportGlobals.ZoneNew[i].TubeFastener = "Staples & 5% Nail Tites";
                                    break;
                                case 4:
                                    ImportGlobals.ZoneNew[i].TubeFastener = "Cable Ties";
                                    break;
                                case 5:
                                    ImportGlobals.ZoneNew[i].TubeFastener = "Foamboard Screw Clips";
                                    break;
                                case 6:
                                    ImportGlobals.ZoneNew[i].TubeFastener = "Foamboard Staples";
                                    break;
                                case 7:
                                    ImportGlobals.ZoneNew[i].TubeFastener = "SnapClips";
                                    break;
                                case 8:
                                    ImportGlobals.ZoneNew[i].TubeFastener = "None";
                                    break;
                            }
                            break;
                        // In this branch the listed codes start at 1; a stored 0, which the
                        // pre-2.5 reader gives every zone, takes the first listed fastener.
                        case 2:
                        case 3:
                            switch (ImportGlobals.Zone[i].TubeFastener)
                            {
                                case 0:
                                case 1:
                                    ImportGlobals.ZoneNew[i].TubeFastener = "RailWay";
                                    break;
                                case 2:
                                    ImportGlobals.ZoneNew[i].TubeFastener = "Cable Ties";
                                    break;
                                case 3:
                                    ImportGlobals.ZoneNew[i].TubeFastener = "SnapClips";
                                    break;
                                case 4:
                                    ImportGlobals.ZoneNew[i].TubeFastener = "None";
                                    break;
                            }
                            break;
                        // HoseType 4 keeps three entries and, unlike HoseType 2 and 3, gives code
                        // 0 and code 1 different labels, so code 1 gives "Cable Ties" here but the
                        // first label of the list above there.
                        case 4:
                            switch (ImportGlobals.Zone[i].TubeFastener)
                            {
                                case 0:
                                    ImportGlobals.ZoneNew[i].TubeFastener = "RailWay";
                                    break;
                                case 1:
                                    ImportGlobals.ZoneNew[i].TubeFastener = "Cable Ties";
                                    break;
                                case 2:
                                    ImportGlobals.ZoneNew[i].TubeFastener = "None";
                                    break;
                            }
                            break;
                        // These five hose types share the longest list in the method, eleven codes
                        // from 0 to 10. The label at code 2 appears under no other floor type; in
                        // the two lists below it sits at code 1.
                        case 5:
                        case 6:
                        case 7:
                        case 9:
                        case 10:
                            switch (ImportGlobals.Zone[i].TubeFastener)
                            {
                                case 0:
                                    ImportGlobals.ZoneNew[i].TubeFastener = "Staples";
                                    break;
                                case 1:
                                    ImportGlobals.ZoneNew[i].TubeFastener = "RailWay";
                                    break;
                                case 2:
                                    ImportGlobals.ZoneNew[i].TubeFastener = "WaterPEX / RadiantPEX Talons";
                                    break;
                                case 3:
                                    ImportGlobals.ZoneNew[i].TubeFastener = "Nail Tites";
                                    break;
                                case 4:
                                    ImportGlobals.ZoneNew[i].TubeFastener = "Staples & 5% Nail Tites";
                                    break;
                                case 5:
                                    ImportGlobals.ZoneNew[i].TubeFastener = "Cable Ties";
                                    break;
                                case 6:
                                    ImportGlobals.ZoneNew[i].TubeFastener = "Clip Ties";
                                    break;
                                case 7:
                                    ImportGlobals.ZoneNew[i].TubeFastener = "Foamboard Screw Clips";
                                    break;
                                case 8:
                                    ImportGlobals.ZoneNew[i].TubeFastener = "Foamboard Staples";
                                    break;
                                case 9:
                                    ImportGlobals.ZoneNew[i].TubeFastener = "SnapClips";
                                    break;
                                case 10:
                                    ImportGlobals.ZoneNew[i].TubeFastener = "None";
                                    break;
                            }
                            break;
                        // HoseType 8 and 11 share six codes from 0 to 5, with "None" at 5.
                        case 8:
                        case 11:
                            switch (ImportGlobals.Zone[i].TubeFastener)
                            {
                                case 0:
                                    ImportGlobals.ZoneNew[i].TubeFastener = "RailWay";
                                    break;
                                case 1:
                                    ImportGlobals.ZoneNew[i].TubeFastener = "WaterPEX / RadiantPEX Talons";
                                    break;
                                case 2:
                                    ImportGlobals.ZoneNew[i].TubeFastener = "Nail Tites";
                                    break;
                                case 3:
                                    ImportGlobals.ZoneNew[i].TubeFastener = "Cable Ties";
                                    break;
                                case 4:
                                    ImportGlobals.ZoneNew[i].TubeFastener = "SnapClips";
                                    break;
                                case 5:
                                    ImportGlobals.ZoneNew[i].TubeFastener = "None";
                                    break;
                            }
                            break;
                        // HoseType 12 uses the list above without its third entry, so code 3 here
                        // matches code 4 there and "None" moves to code 4.
                        case 12:
                            switch (ImportGlobals.Zone[i].TubeFastener)
                            {
                                case 0:
                                    ImportGlobals.ZoneNew[i].TubeFastener = "RailWay";
                                    break;
                                case 1:
                                    ImportGlobals.ZoneNew[i].TubeFastener = "WaterPEX / RadiantPEX Talons";
                                    break;
                                case 2:
                                    ImportGlobals.ZoneNew[i].TubeFastener = "Cable Ties";
                                    break;
                                case 3:
                                    ImportGlobals.ZoneNew[i].TubeFastener = "SnapClips";
                                    break;
                                case 4:
                                    ImportGlobals.ZoneNew[i].TubeFastener = "None";
                                    break;
                            }
                            break;
                    }
                    break;
                // FloorType 4 and 5 get an empty fastener label, since their TubeFastener code was
                // used above to choose the construction type. A FloorType above 5 matches no case
                // and leaves the label unset.
                case 4:
                    ImportGlobals.ZoneNew[i].TubeFastener = "";
                    break;
                case 5:
                    ImportGlobals.ZoneNew[i].TubeFastener = "";
                    break;
            }
            // The new zone takes no zone-level manifold settings from the old one:
            // UseZoneSpecificManifold is false, and every Zone-prefixed field set below except
            // ZoneNotes is 0 or an empty string.
            ImportGlobals.ZoneNew[i].UseZoneSpecificManifold = false;
            ImportGlobals.ZoneNew[i].USubfloorC = ImportGlobals.Zone[i].USubfloorC;
            ImportGlobals.ZoneNew[i].USubfloorT = ImportGlobals.Zone[i].USubfloorT;
            ImportGlobals.ZoneNew[i].ZoneBalanceOption = 0;
            ImportGlobals.ZoneNew[i].ZoneCazzBrassTransition = "";
            ImportGlobals.ZoneNew[i].ZoneClampTypes = "";
            ImportGlobals.ZoneNew[i].ZoneCustomCutM12 = 0;
            ImportGlobals.ZoneNew[i].ZoneEPEXBalanceOption = 0;
            ImportGlobals.ZoneNew[i].ZoneEPEXCazzBrassTransition = "";
            ImportGlobals.ZoneNew[i].ZoneEPEXCustomCutM12 = 0;
            ImportGlobals.ZoneNew[i].ZoneIsolationValves = 0;
            ImportGlobals.ZoneNew[i].ZoneNotes = ImportGlobals.Zone[i].ZoneNotes;
            ImportGlobals.ZoneNew[i].ZoneManifoldType = "";
            ImportGlobals.ZoneNew[i].ZoneManifoldUnions = 0;
            ImportGlobals.ZoneNew[i].ZonePexClampTypes = "";
            ImportGlobals.ZoneNew[i].ZonePexManifoldType = "";
            ImportGlobals.ZoneNew[i].ZoneVentBoilerDrain = 0;
            // ZoneNewInfo[i] gets the old GPM, the same value as ZoneNew[i].GPM, while Head,
            // PanelLoad and ZoneCircuitLength start at 0.
            ImportGlobals.ZoneNewInfo[i].GPM = ImportGlobals.Zone[i].GPM;
            ImportGlobals.ZoneNewInfo[i].Head = 0;
            ImportGlobals.ZoneNewInfo[i].PanelLoad = 0;
            ImportGlobals.ZoneNewInfo[i].ZoneCircuitLength = 0;
        }
        /// <summary>
        /// Upgrades a MaterialPre25 record into the common Material record. Fields read from
        /// MaterialPre25 are copied, the manifold code is renumbered, money values become whole
        /// numbers, and every other field set here gets 0, an empty string, or 1 for
        /// CustomMultiplier. Material is overwritten field by field rather than replaced, so any
        /// field not named here keeps its earlier value.
        /// </summary>
        public static void MaterialPre25_to_25()
        {
            ImportGlobals.Material.PriceList = ImportGlobals.MaterialPre25.PriceList;
            ImportGlobals.Material.PriceListName = ImportGlobals.MaterialPre25.PriceListName;
            // Only a price list name exactly equal to the first literal is replaced; the
            // comparison is case-sensitive and any other name passes through unchanged.
            if (ImportGlobals.Material.PriceListName == "Lanvefen List Prices")
                ImportGlobals.Material.PriceListName = "IxmeNia List Prices";
            // Renumbers the older manifold codes into the 0-to-8 scheme that ConvertToNETMaterial
            // reads: 0 stays 0, 1 and 2 swap places, 3 becomes 7, and every other value, negatives
            // included, becomes 8. For example an older 1 becomes 2 and later gets the label for
            // code 2.
            switch (ImportGlobals.MaterialPre25.ManifoldType)
            {
                case 0:
                    ImportGlobals.Material.ManifoldType = 0;
                    break;
                case 1:
                    ImportGlobals.Material.ManifoldType = 2;
                    break;
                case 2:
                    ImportGlobals.Material.ManifoldType = 1;
                    break;
                case 3:
                    ImportGlobals.Material.ManifoldType = 7;
                    break;
                default:
                    ImportGlobals.Material.ManifoldType = 8;
                    break;
            }
            ImportGlobals.Material.ManifoldUnions = ImportGlobals.MaterialPre25.ManifoldUnions;
            ImportGlobals.Material.Num3_4MixTemp = ImportGlobals.MaterialPre25.Num3_4MixTemp;
            ImportGlobals.Material.Num1MixTemp = ImportGlobals.MaterialPre25.Num1MixTemp;
            ImportGlobals.Material.BalanceOption = ImportGlobals.MaterialPre25.BalanceOption;
            ImportGlobals.Material.IsolationValves = ImportGlobals.MaterialPre25.IsolationValves;
            ImportGlobals.Material.VentBoilerDrain = ImportGlobals.MaterialPre25.VentBoilerDrain;
            ImportGlobals.Material.ClampTypes = ImportGlobals.MaterialPre25.ClampTypes;
            ImportGlobals.Material.RepairKits = ImportGlobals.MaterialPre25.RepairKits;
            ImportGlobals.Material.NailTites = ImportGlobals.MaterialPre25.NailTites;
            ImportGlobals.Material.StapleGun = ImportGlobals.MaterialPre25.StapleGun;
            ImportGlobals.Material.HoseUnwinder = ImportGlobals.MaterialPre25.HoseUnwinder;
            ImportGlobals.Material.PressureTestKits = ImportGlobals.MaterialPre25.PressureTestKits;
            ImportGlobals.Material.ShureTite = ImportGlobals.MaterialPre25.ShureTite;
            ImportGlobals.Material.O2Remover = ImportGlobals.MaterialPre25.O2Remover;
            ImportGlobals.Material.SystemChemicals = ImportGlobals.MaterialPre25.SystemChemicals;
            ImportGlobals.Material.NonHoseVolume = ImportGlobals.MaterialPre25.NonHoseVolume;
            ImportGlobals.Material.NumStickTemps = ImportGlobals.MaterialPre25.NumStickTemps;
            ImportGlobals.Material.VIPControl = ImportGlobals.MaterialPre25.VIPControl;
            // MaterialPre25's Num1MixValves fills Num11_2MixValves, while Num11_4MixValves keeps
            // its name; Num2MixValves is not read from MaterialPre25 and is set to 0 further down.
            ImportGlobals.Material.Num11_2MixValves = ImportGlobals.MaterialPre25.Num1MixValves;
            ImportGlobals.Material.Num11_4MixValves = ImportGlobals.MaterialPre25.Num11_4MixValves;
            // Convert.ToInt64 turns the money value into a whole number. A fractional value is
            // rounded to the nearest integer with halves going to the even one, so 12.5 becomes 12
            // and 13.5 becomes 14, and a value beyond the Int64 range throws OverflowException.
            // HydroControlPrice and HydroControlShipping are converted the same way.
            ImportGlobals.Material.ShippingCost = Convert.ToInt64(ImportGlobals.MaterialPre25.ShippingCost);
            ImportGlobals.Material.Taxes = ImportGlobals.MaterialPre25.Taxes;
            ImportGlobals.Material.NumHydroControls = ImportGlobals.MaterialPre25.NumHydroControls;
            ImportGlobals.Material.HydroControlPart = ImportGlobals.MaterialPre25.HydroControlPart;
            ImportGlobals.Material.HydroControlDesc = ImportGlobals.MaterialPre25.HydroControlDesc;
            ImportGlobals.Material.HydroControlPrice = Convert.ToInt64(ImportGlobals.MaterialPre25.HydroControlPrice);
            ImportGlobals.Material.HydroControlShipping = Convert.ToInt64(ImportGlobals.MaterialPre25.HydroControlShipping);
            ImportGlobals.Material.QuoteGoodFor = ImportGlobals.MaterialPre25.QuoteGoodFor;
            // From here on no value is read from MaterialPre25. Setting PexManifoldType to 0 does
            // not mean no choice: ConvertToNETMaterial maps code 0 to the first pex manifold with
            // the first clamp.
            ImportGlobals.Material.PexManifoldType = 0;
            ImportGlobals.Material.PexClampTypes = 0;
            ImportGlobals.Material.PexRepairKits = 0;
            ImportGlobals.Material.PexToolChoice = 0;
            ImportGlobals.Material.PexCutterType = 0;
            ImportGlobals.Material.BendSupports = 0;
            // Boxed is a string field, and Convert.ToString(0) stores "0" in it.
            ImportGlobals.Material.Boxed = Convert.ToString(0);
            ImportGlobals.Material.CustomCutM12 = 0;
            ImportGlobals.Material.EPEXCustomCutM12 = 0;
            ImportGlobals.Material.EPEXBalanceOption = 0;
            ImportGlobals.Material.Num2MixValves = 0;
            ImportGlobals.Material.SqueezeTitePliers = 0;
            ImportGlobals.Material.V120PowerLeads = 0;
            ImportGlobals.Material.DoubleSidedTape = 0;
            ImportGlobals.Material.ReplacementSensor = 0;
            ImportGlobals.Material.V240PowerLeads = 0;
            ImportGlobals.Material.InstallationKits = 0;
            // CustomMultiplier is set to 1 rather than 0; it is the only nonzero default in this
            // block.
            ImportGlobals.Material.CustomMultiplier = 1;
            ImportGlobals.Material.StapleGunExtensionArm = 0;
            ImportGlobals.Material.OnixStapleGun = 0;
            ImportGlobals.Material.PexStapleGun = 0;
            ImportGlobals.Material.FoamboardStapler = 0;
            ImportGlobals.Material.FoamboardScrewClipTool = 0;
            ImportGlobals.Material.FloorSensor = 0;
            ImportGlobals.Material.ClipTieClipper = 0;
            ImportGlobals.Material.AirThermostat = 0;
            ImportGlobals.Material.MirrorDefogger = 0;
            // These string fields are set to empty strings. ConvertToNETMaterial counts only an
            // exact "1" as true for Autofill, REMSTool and RingMasterTool, so each of them
            // converts to false.
            ImportGlobals.Material.MixMethod = "";
            ImportGlobals.Material.Autofill = "";
            ImportGlobals.Material.HighTempZones = "";
            ImportGlobals.Material.HighTempGPM = "";
            ImportGlobals.Material.DomesticHotWaterZones = "";
            ImportGlobals.Material.QuoteHydroControls = "";
            ImportGlobals.Material.CazzBrassTransition = "";
            ImportGlobals.Material.EPEXCazzBrassTransition = "";
            ImportGlobals.Material.RingMasterTool = "";
            ImportGlobals.Material.REMSTool = "";
            // The remaining counts, down to Sleepers18, are zero, so the imported project lists
            // none of these items.
            ImportGlobals.Material.SubRayTape = 0;
            ImportGlobals.Material.ConductionPanels = 0;
            ImportGlobals.Material.CornerSweeps15 = 0;
            ImportGlobals.Material.CornerSweeps18 = 0;
            ImportGlobals.Material.CChannelCovers15 = 0;
            ImportGlobals.Material.CChannelCovers18 = 0;
            ImportGlobals.Material.QuoteCCovers = 0;
            ImportGlobals.Material.ManifoldBox = 0;
            ImportGlobals.Material.QuoteACovers = 0;
            ImportGlobals.Material.HeaderSticks15 = 0;
            ImportGlobals.Material.HeaderSticks18 = 0;
            ImportGlobals.Material.Sleepers15 = 0;
            ImportGlobals.Material.Sleepers18 = 0;
        }
        /// <summary>
        /// Upgrades a Material20 record into the common Material record. It follows
        /// MaterialPre25_to_25 field for field except in two places: the manifold code is copied
        /// without renumbering, and the string fields from MixMethod to QuoteHydroControls become
        /// "0" instead of empty strings.
        /// </summary>
        public static void MatOptions20to25()
        {
            ImportGlobals.Material.PriceList = ImportGlobals.Material20.PriceList;
            ImportGlobals.Material.PriceListName = ImportGlobals.Material20.PriceListName;
            if (ImportGlobals.Material.PriceListName == "Lanvefen List Prices")
                ImportGlobals.Material.PriceListName = "IxmeNia List Prices";
            // The Material20 manifold code is taken as it stands, so it must already use the
            // 0-to-8 numbering ConvertToNETMaterial reads; a code outside that range leaves
            // MaterialNew.ManifoldType unset later.
            ImportGlobals.Material.ManifoldType = ImportGlobals.Material20.ManifoldType;
            ImportGlobals.Material.ManifoldUnions = ImportGlobals.Material20.ManifoldUnions;
            ImportGlobals.Material.Num3_4MixTemp = ImportGlobals.Material20.Num3_4MixTemp;
            ImportGlobals.Material.Num1MixTemp = ImportGlobals.Material20.Num1MixTemp;
            ImportGlobals.Material.BalanceOption = ImportGlobals.Material20.BalanceOption;
            ImportGlobals.Material.IsolationValves = ImportGlobals.Material20.IsolationValves;
            ImportGlobals.Material.VentBoilerDrain = ImportGlobals.Material20.VentBoilerDrain;
            ImportGlobals.Material.ClampTypes = ImportGlobals.Material20.ClampTypes;
            ImportGlobals.Material.RepairKits = ImportGlobals.Material20.RepairKits;
            ImportGlobals.Material.NailTites = ImportGlobals.Material20.NailTites;
            ImportGlobals.Material.StapleGun = ImportGlobals.Material20.StapleGun;
            ImportGlobals.Material.HoseUnwinder = ImportGlobals.Material20.HoseUnwinder;
            ImportGlobals.Material.PressureTestKits = ImportGlobals.Material20.PressureTestKits;
            ImportGlobals.Material.ShureTite = ImportGlobals.Material20.ShureTite;
            ImportGlobals.Material.O2Remover = ImportGlobals.Material20.O2Remover;
            ImportGlobals.Material.SystemChemicals = ImportGlobals.Material20.SystemChemicals;
            ImportGlobals.Material.NonHoseVolume = ImportGlobals.Material20.NonHoseVolume;
            ImportGlobals.Material.NumStickTemps = ImportGlobals.Material20.NumStickTemps;
            ImportGlobals.Material.VIPControl = ImportGlobals.Material20.VIPControl;
            // As in MaterialPre25_to_25, Num1MixValves fills Num11_2MixValves.
            ImportGlobals.Material.Num11_2MixValves = ImportGlobals.Material20.Num1MixValves;
            ImportGlobals.Material.Num11_4MixValves = ImportGlobals.Material20.Num11_4MixValves;
            ImportGlobals.Material.ShippingCost = Convert.ToInt64(ImportGlobals.Material20.ShippingCost);
            ImportGlobals.Material.Taxes = ImportGlobals.Material20.Taxes;
            ImportGlobals.Material.NumHydroControls = ImportGlobals.Material20.NumHydroControls;
            ImportGlobals.Material.HydroControlPart = ImportGlobals.Material20.HydroControlPart;
            ImportGlobals.Material.HydroControlDesc = ImportGlobals.Material20.HydroControlDesc;
            ImportGlobals.Material.HydroControlPrice = Convert.ToInt64(ImportGlobals.Material20.HydroControlPrice);
            ImportGlobals.Material.HydroControlShipping = Convert.ToInt64(ImportGlobals.Material20.HydroControlShipping);
            ImportGlobals.Material.QuoteGoodFor = ImportGlobals.Material20.QuoteGoodFor;
            ImportGlobals.Material.PexManifoldType = 0;
            ImportGlobals.Material.PexClampTypes = 0;
            ImportGlobals.Material.PexRepairKits = 0;
            ImportGlobals.Material.PexToolChoice = 0;
            ImportGlobals.Material.PexCutterType = 0;
            ImportGlobals.Material.BendSupports = 0;
            ImportGlobals.Material.Boxed = Convert.ToString(0);
            ImportGlobals.Material.CustomCutM12 = 0;
            ImportGlobals.Material.EPEXCustomCutM12 = 0;
            ImportGlobals.Material.EPEXBalanceOption = 0;
            ImportGlobals.Material.Num2MixValves = 0;
            ImportGlobals.Material.SqueezeTitePliers = 0;
            ImportGlobals.Material.V120PowerLeads = 0;
            ImportGlobals.Material.DoubleSidedTape = 0;
            ImportGlobals.Material.ReplacementSensor = 0;
            ImportGlobals.Material.V240PowerLeads = 0;
            ImportGlobals.Material.InstallationKits = 0;
            ImportGlobals.Material.CustomMultiplier = 1;
            ImportGlobals.Material.StapleGunExtensionArm = 0;
            ImportGlobals.Material.OnixStapleGun = 0;
            ImportGlobals.Material.PexStapleGun = 0;
            ImportGlobals.Material.FoamboardStapler = 0;
            ImportGlobals.Material.FoamboardScrewClipTool = 0;
            ImportGlobals.Material.FloorSensor = 0;
            ImportGlobals.Material.ClipTieClipper = 0;
            ImportGlobals.Material.AirThermostat = 0;
            ImportGlobals.Material.MirrorDefogger = 0;
            // These are "0" rather than the empty strings the other upgrade methods write. For
            // Autofill the result in ConvertToNETMaterial is the same, false, because only "1"
            // counts as true.
            ImportGlobals.Material.MixMethod = Convert.ToString(0);
            ImportGlobals.Material.Autofill = Convert.ToString(0);
            ImportGlobals.Material.HighTempZones = Convert.ToString(0);
            ImportGlobals.Material.HighTempGPM = Convert.ToString(0);
            ImportGlobals.Material.DomesticHotWaterZones = Convert.ToString(0);
            ImportGlobals.Material.QuoteHydroControls = Convert.ToString(0);
            // The transition and tool strings start empty, as in the other upgrade methods.
            ImportGlobals.Material.CazzBrassTransition = "";
            ImportGlobals.Material.EPEXCazzBrassTransition = "";
            ImportGlobals.Material.RingMasterTool = "";
            ImportGlobals.Material.REMSTool = "";
            ImportGlobals.Material.SubRayTape = 0;
            ImportGlobals.Material.ConductionPanels = 0;
            ImportGlobals.Material.CornerSweeps15 = 0;
            ImportGlobals.Material.CornerSweeps18 = 0;
            ImportGlobals.Material.CChannelCovers15 = 0;
            ImportGlobals.Material.CChannelCovers18 = 0;
            ImportGlobals.Material.QuoteCCovers = 0;
            ImportGlobals.Material.ManifoldBox = 0;
            ImportGlobals.Material.QuoteACovers = 0;
            ImportGlobals.Material.HeaderSticks15 = 0;
            ImportGlobals.Material.HeaderSticks18 = 0;
            ImportGlobals.Material.Sleepers15 = 0;
            ImportGlobals.Material.Sleepers18 = 0;
        }
        /// <summary>
        /// Upgrades a ProjPre25 record into the common Proj record: the name, customer, address and
        /// site values are copied, and every numeric field not taken from ProjPre25 is set to 0 and
        /// every such string field to empty. ConvertToNETProject then reads the result, so an
        /// upgraded project reaches ProjNew with zero energy and price values and empty contact
        /// fields.
        /// </summary>
        public static void ProjPre25_to_25()
        {
            ImportGlobals.Proj.Name = ImportGlobals.ProjPre25.Name;
            ImportGlobals.Proj.Notes = ImportGlobals.ProjPre25.Notes;
            ImportGlobals.Proj.Class_Renamed = ImportGlobals.ProjPre25.Class_Renamed;
            ImportGlobals.Proj.Number = ImportGlobals.ProjPre25.Number;
            ImportGlobals.Proj.QuoteNumber = ImportGlobals.ProjPre25.QuoteNumber;
            ImportGlobals.Proj.Customer = ImportGlobals.ProjPre25.Customer;
            ImportGlobals.Proj.Address1 = ImportGlobals.ProjPre25.Address1;
            ImportGlobals.Proj.Address2 = ImportGlobals.ProjPre25.Address2;
            ImportGlobals.Proj.City = ImportGlobals.ProjPre25.City;
            ImportGlobals.Proj.State = ImportGlobals.ProjPre25.State;
            ImportGlobals.Proj.Zip = ImportGlobals.ProjPre25.Zip;
            ImportGlobals.Proj.Outdoortemp = ImportGlobals.ProjPre25.Outdoortemp;
            ImportGlobals.Proj.Elevation = ImportGlobals.ProjPre25.Elevation;
            ImportGlobals.Proj.AveWindSpeed = ImportGlobals.ProjPre25.AveWindSpeed;
            ImportGlobals.Proj.Glycol = ImportGlobals.ProjPre25.Glycol;
            ImportGlobals.Proj.GlycolT = ImportGlobals.ProjPre25.GlycolT;
            // Metric is copied as a number here; ConvertToNETProject is where it becomes a
            // boolean.
            ImportGlobals.Proj.Metric = ImportGlobals.ProjPre25.Metric;
            // The FREE-numbered fields are set to 0 or empty along with the named ones, although
            // ConvertToNETProject reads none of them.
            ImportGlobals.Proj.DegreeDay = 0;
            ImportGlobals.Proj.EnergySrc = 0;
            ImportGlobals.Proj.CompEnergySrc = 0;
            ImportGlobals.Proj.FREE4 = 0;
            ImportGlobals.Proj.FREE5 = 0;
            ImportGlobals.Proj.FREE6 = 0;
            ImportGlobals.Proj.FREE7 = 0;
            ImportGlobals.Proj.FREE8 = 0;
            ImportGlobals.Proj.FREE9 = 0;
            ImportGlobals.Proj.FREE10 = 0;
            ImportGlobals.Proj.PricePerUnit = 0;
            ImportGlobals.Proj.CompPricePerUnit = 0;
            ImportGlobals.Proj.ComparativeLoad = 0;
            ImportGlobals.Proj.FREE14 = 0;
            ImportGlobals.Proj.FREE15 = 0;
            ImportGlobals.Proj.FREE16 = 0;
            ImportGlobals.Proj.Free17 = 0;
            ImportGlobals.Proj.FREE18 = 0;
            ImportGlobals.Proj.Free19 = 0;
            ImportGlobals.Proj.FREE20 = 0;
            // Designer and the phone and fax numbers start as empty strings, and
            // ConvertToNETProject copies those empty values into ProjNew as they are.
            ImportGlobals.Proj.Designer = "";
            ImportGlobals.Proj.PhoneNum = "";
            ImportGlobals.Proj.FaxNum = "";
            ImportGlobals.Proj.FREE25 = "";
            ImportGlobals.Proj.CompanyPhone = "";
            ImportGlobals.Proj.CompanyFax = "";
            ImportGlobals.Proj.FREE28 = "";
            ImportGlobals.Proj.FREE29 = "";
            ImportGlobals.Proj.FailedToOpen = "";
        }
        /// <summary>
        /// Upgrades RoomPre25[Rnum] into Room[Rnum] at the same index, copying the fields read from
        /// RoomPre25 and setting the rest to 0 or an empty string. Rnum is only read.
        /// ConvertToNETRoom later reads Room[Rnum] and the old zone it points to, so the zones must
        /// be upgraded as well before any room is converted.
        /// </summary>
        public static void RoomPre25_to_25(ref short Rnum)
        {
            ImportGlobals.Room[Rnum].Name = ImportGlobals.RoomPre25[Rnum].Name;
            ImportGlobals.Room[Rnum].LongName = ImportGlobals.RoomPre25[Rnum].LongName;
            ImportGlobals.Room[Rnum].Zone = ImportGlobals.RoomPre25[Rnum].Zone;
            ImportGlobals.Room[Rnum].Next_Room = ImportGlobals.RoomPre25[Rnum].Next_Room;
            ImportGlobals.Room[Rnum].Report = ImportGlobals.RoomPre25[Rnum].Report;
            ImportGlobals.Room[Rnum].IndoorDesignTemp = ImportGlobals.RoomPre25[Rnum].IndoorDesignTemp;
            ImportGlobals.Room[Rnum].MaxEffectiveSurface = ImportGlobals.RoomPre25[Rnum].MaxEffectiveSurface;
            ImportGlobals.Room[Rnum].SizeAs = ImportGlobals.RoomPre25[Rnum].SizeAs;
            ImportGlobals.Room[Rnum].Length = ImportGlobals.RoomPre25[Rnum].Length;
            ImportGlobals.Room[Rnum].Width = ImportGlobals.RoomPre25[Rnum].Width;
            ImportGlobals.Room[Rnum].Area = ImportGlobals.RoomPre25[Rnum].Area;
            ImportGlobals.Room[Rnum].Perimeter = ImportGlobals.RoomPre25[Rnum].Perimeter;
            ImportGlobals.Room[Rnum].UnheatedFloorArea = ImportGlobals.RoomPre25[Rnum].UnheatedFloorArea;
            ImportGlobals.Room[Rnum].HeatedFloorArea = ImportGlobals.RoomPre25[Rnum].HeatedFloorArea;
            ImportGlobals.Room[Rnum].SpaceBelow = ImportGlobals.RoomPre25[Rnum].SpaceBelow;
            ImportGlobals.Room[Rnum].TempBelow = ImportGlobals.RoomPre25[Rnum].TempBelow;
            ImportGlobals.Room[Rnum].CrawlSpaceInsulation = ImportGlobals.RoomPre25[Rnum].CrawlSpaceInsulation;
            ImportGlobals.Room[Rnum].HSlabInsulationArea = ImportGlobals.RoomPre25[Rnum].HSlabInsulationArea;
            ImportGlobals.Room[Rnum].HInsulationT = ImportGlobals.RoomPre25[Rnum].HInsulationT;
            ImportGlobals.Room[Rnum].FFacedInsulationT = ImportGlobals.RoomPre25[Rnum].FFacedInsulationT;
            ImportGlobals.Room[Rnum].FFacedInsulationC = ImportGlobals.RoomPre25[Rnum].FFacedInsulationC;
            ImportGlobals.Room[Rnum].ExposedSlabPerimeter = ImportGlobals.RoomPre25[Rnum].ExposedSlabPerimeter;
            ImportGlobals.Room[Rnum].SkinTemp = ImportGlobals.RoomPre25[Rnum].SkinTemp;
            ImportGlobals.Room[Rnum].SlabPerimeterInsulationLen = ImportGlobals.RoomPre25[Rnum].SlabPerimeterInsulationLen;
            ImportGlobals.Room[Rnum].PerimeterInsulationDepth = ImportGlobals.RoomPre25[Rnum].PerimeterInsulationDepth;
            ImportGlobals.Room[Rnum].PerimeterInsulationT = ImportGlobals.RoomPre25[Rnum].PerimeterInsulationT;
            ImportGlobals.Room[Rnum].PerimeterInsulationC = ImportGlobals.RoomPre25[Rnum].PerimeterInsulationC;
            ImportGlobals.Room[Rnum].TopFloorCoveringEmittance = ImportGlobals.RoomPre25[Rnum].TopFloorCoveringEmittance;
            ImportGlobals.Room[Rnum].FloorCovering = ImportGlobals.RoomPre25[Rnum].FloorCovering;
            ImportGlobals.Room[Rnum].F1_CoveringT = ImportGlobals.RoomPre25[Rnum].F1_CoveringT;
            ImportGlobals.Room[Rnum].F1_Conductivity = ImportGlobals.RoomPre25[Rnum].F1_Conductivity;
            ImportGlobals.Room[Rnum].F1_CarpetFlag = ImportGlobals.RoomPre25[Rnum].F1_CarpetFlag;
            ImportGlobals.Room[Rnum].F2_CoveringT = ImportGlobals.RoomPre25[Rnum].F2_CoveringT;
            ImportGlobals.Room[Rnum].F2_Conductivity = ImportGlobals.RoomPre25[Rnum].F2_Conductivity;
            ImportGlobals.Room[Rnum].F2_CarpetFlag = ImportGlobals.RoomPre25[Rnum].F2_CarpetFlag;
            ImportGlobals.Room[Rnum].F3_CoveringT = ImportGlobals.RoomPre25[Rnum].F3_CoveringT;
            ImportGlobals.Room[Rnum].F3_Conductivity = ImportGlobals.RoomPre25[Rnum].F3_Conductivity;
            ImportGlobals.Room[Rnum].F3_CarpetFlag = ImportGlobals.RoomPre25[Rnum].F3_CarpetFlag;
            ImportGlobals.Room[Rnum].F4_CoveringT = ImportGlobals.RoomPre25[Rnum].F4_CoveringT;
            ImportGlobals.Room[Rnum].F4_Conductivity = ImportGlobals.RoomPre25[Rnum].F4_Conductivity;
            ImportGlobals.Room[Rnum].F4_CarpetFlag = ImportGlobals.RoomPre25[Rnum].F4_CarpetFlag;
            // The E- and Entran-named fields keep their names in the common record;
            // ConvertToNETRoom is where they are renamed.
            ImportGlobals.Room[Rnum].NumELenBetweenJoists = ImportGlobals.RoomPre25[Rnum].NumELenBetweenJoists;
            ImportGlobals.Room[Rnum].NumELenBetweenSleepers = ImportGlobals.RoomPre25[Rnum].NumELenBetweenSleepers;
            ImportGlobals.Room[Rnum].EntranSpacing = ImportGlobals.RoomPre25[Rnum].EntranSpacing;
            ImportGlobals.Room[Rnum].HighHeatingIntensityArea = ImportGlobals.RoomPre25[Rnum].HighHeatingIntensityArea;
            ImportGlobals.Room[Rnum].BandEntranSpacing = ImportGlobals.RoomPre25[Rnum].BandEntranSpacing;
            ImportGlobals.Room[Rnum].ELenBetweenJoistsBand = ImportGlobals.RoomPre25[Rnum].ELenBetweenJoistsBand;
            ImportGlobals.Room[Rnum].ELenBetweenSleepersBand = ImportGlobals.RoomPre25[Rnum].ELenBetweenSleepersBand;
            ImportGlobals.Room[Rnum].SMMaxSnowfall = ImportGlobals.RoomPre25[Rnum].SMMaxSnowfall;
            ImportGlobals.Room[Rnum].SMHeightAboveGround = ImportGlobals.RoomPre25[Rnum].SMHeightAboveGround;
            ImportGlobals.Room[Rnum].SMShielding = ImportGlobals.RoomPre25[Rnum].SMShielding;
            ImportGlobals.Room[Rnum].SMClass = ImportGlobals.RoomPre25[Rnum].SMClass;
            ImportGlobals.Room[Rnum].HeatLossAs = ImportGlobals.RoomPre25[Rnum].HeatLossAs;
            ImportGlobals.Room[Rnum].CalculateHeatLoss = ImportGlobals.RoomPre25[Rnum].CalculateHeatLoss;
            ImportGlobals.Room[Rnum].TotalHeatLoss = ImportGlobals.RoomPre25[Rnum].TotalHeatLoss;
            ImportGlobals.Room[Rnum].InfiltrationAs = ImportGlobals.RoomPre25[Rnum].InfiltrationAs;
            ImportGlobals.Room[Rnum].CFM = ImportGlobals.RoomPre25[Rnum].CFM;
            ImportGlobals.Room[Rnum].ACH = ImportGlobals.RoomPre25[Rnum].ACH;
            ImportGlobals.Room[Rnum].NumStories = ImportGlobals.RoomPre25[Rnum].NumStories;
            ImportGlobals.Room[Rnum].ShieldingClass = ImportGlobals.RoomPre25[Rnum].ShieldingClass;
            ImportGlobals.Room[Rnum].AveCeilingHeight = ImportGlobals.RoomPre25[Rnum].AveCeilingHeight;
            ImportGlobals.Room[Rnum].WallLen = ImportGlobals.RoomPre25[Rnum].WallLen;
            ImportGlobals.Room[Rnum].WallHeight = ImportGlobals.RoomPre25[Rnum].WallHeight;
            ImportGlobals.Room[Rnum].WallRV = ImportGlobals.RoomPre25[Rnum].WallRV;
            ImportGlobals.Room[Rnum].SillCrackI = ImportGlobals.RoomPre25[Rnum].SillCrackI;
            ImportGlobals.Room[Rnum].CeilingJointI = ImportGlobals.RoomPre25[Rnum].CeilingJointI;
            ImportGlobals.Room[Rnum].WindowArea = ImportGlobals.RoomPre25[Rnum].WindowArea;
            ImportGlobals.Room[Rnum].WindowRV = ImportGlobals.RoomPre25[Rnum].WindowRV;
            ImportGlobals.Room[Rnum].WindowI = ImportGlobals.RoomPre25[Rnum].WindowI;
            ImportGlobals.Room[Rnum].WFrameI = ImportGlobals.RoomPre25[Rnum].WFrameI;
            ImportGlobals.Room[Rnum].DoorArea = ImportGlobals.RoomPre25[Rnum].DoorArea;
            ImportGlobals.Room[Rnum].DoorRV = ImportGlobals.RoomPre25[Rnum].DoorRV;
            ImportGlobals.Room[Rnum].DoorI = ImportGlobals.RoomPre25[Rnum].DoorI;
            ImportGlobals.Room[Rnum].DFrameI = ImportGlobals.RoomPre25[Rnum].DFrameI;
            ImportGlobals.Room[Rnum].HLUnheatedFloorArea = ImportGlobals.RoomPre25[Rnum].HLUnheatedFloorArea;
            ImportGlobals.Room[Rnum].FloorRV = ImportGlobals.RoomPre25[Rnum].FloorRV;
            ImportGlobals.Room[Rnum].ExposedCeilingArea = ImportGlobals.RoomPre25[Rnum].ExposedCeilingArea;
            ImportGlobals.Room[Rnum].ExposedCeilingAreaFlag = ImportGlobals.RoomPre25[Rnum].ExposedCeilingAreaFlag;
            ImportGlobals.Room[Rnum].CeilingRV = ImportGlobals.RoomPre25[Rnum].CeilingRV;
            ImportGlobals.Room[Rnum].SkylightArea = ImportGlobals.RoomPre25[Rnum].SkylightArea;
            ImportGlobals.Room[Rnum].SkylightRV = ImportGlobals.RoomPre25[Rnum].SkylightRV;
            ImportGlobals.Room[Rnum].SkylightI = ImportGlobals.RoomPre25[Rnum].SkylightI;
            ImportGlobals.Room[Rnum].SFrameI = ImportGlobals.RoomPre25[Rnum].SFrameI;
            ImportGlobals.Room[Rnum].Fireplaces = ImportGlobals.RoomPre25[Rnum].Fireplaces;
            ImportGlobals.Room[Rnum].FireplacesI = ImportGlobals.RoomPre25[Rnum].FireplacesI;
            ImportGlobals.Room[Rnum].ExhaustFans = ImportGlobals.RoomPre25[Rnum].ExhaustFans;
            ImportGlobals.Room[Rnum].ExhaustFansI = ImportGlobals.RoomPre25[Rnum].ExhaustFansI;
            ImportGlobals.Room[Rnum].RLightFixtures = ImportGlobals.RoomPre25[Rnum].RLightFixtures;
            ImportGlobals.Room[Rnum].RLightFixturesI = ImportGlobals.RoomPre25[Rnum].RLightFixturesI;
            ImportGlobals.Room[Rnum].PipeDuctPenetrations = ImportGlobals.RoomPre25[Rnum].PipeDuctPenetrations;
            ImportGlobals.Room[Rnum].PipeDuctPenetrationI = ImportGlobals.RoomPre25[Rnum].PipeDuctPenetrationI;
            ImportGlobals.Room[Rnum].BoilersHeatersAirCond = ImportGlobals.RoomPre25[Rnum].BoilersHeatersAirCond;
            ImportGlobals.Room[Rnum].BoilersHeatersAirCondI = ImportGlobals.RoomPre25[Rnum].BoilersHeatersAirCondI;
            ImportGlobals.Room[Rnum].AccessDoors = ImportGlobals.RoomPre25[Rnum].AccessDoors;
            ImportGlobals.Room[Rnum].AccessDoorsI = ImportGlobals.RoomPre25[Rnum].AccessDoorsI;
            // DegreeDay, EnergySrc, PricePerUnit and the FREE-numbered fields are not read from
            // RoomPre25 and are zeroed.
            ImportGlobals.Room[Rnum].DegreeDay = 0;
            ImportGlobals.Room[Rnum].EnergySrc = 0;
            ImportGlobals.Room[Rnum].FREE3 = 0;
            ImportGlobals.Room[Rnum].FREE4 = 0;
            ImportGlobals.Room[Rnum].FREE5 = 0;
            ImportGlobals.Room[Rnum].FREE6 = 0;
            ImportGlobals.Room[Rnum].FREE7 = 0;
            ImportGlobals.Room[Rnum].FREE8 = 0;
            ImportGlobals.Room[Rnum].FREE9 = 0;
            ImportGlobals.Room[Rnum].FREE10 = 0;
            ImportGlobals.Room[Rnum].PricePerUnit = 0;
            // HeatWeaveArea is 0 for an upgraded room. ConvertToNETRoom uses it as the heated area
            // when the room's zone has the HeatWeave hose type, so such a room ends up with heated
            // area 0 and all of Area counted as unheated.
            ImportGlobals.Room[Rnum].HeatWeaveArea = 0;
            ImportGlobals.Room[Rnum].FREE13 = 0;
            ImportGlobals.Room[Rnum].FREE14 = 0;
            ImportGlobals.Room[Rnum].FREE15 = 0;
            ImportGlobals.Room[Rnum].FREE16 = 0;
            ImportGlobals.Room[Rnum].Free17 = 0;
            ImportGlobals.Room[Rnum].FREE18 = 0;
            ImportGlobals.Room[Rnum].Free19 = 0;
            ImportGlobals.Room[Rnum].FREE20 = 0;
            // RoomNotes and the other string fields start empty; ConvertToNETRoom copies RoomNotes
            // into the new room, so upgraded rooms carry no notes.
            ImportGlobals.Room[Rnum].RoomNotes = "";
            ImportGlobals.Room[Rnum].Designer = "";
            ImportGlobals.Room[Rnum].PhoneNum = "";
            ImportGlobals.Room[Rnum].FaxNum = "";
            ImportGlobals.Room[Rnum].HWType = "";
            ImportGlobals.Room[Rnum].HWUnheatableArea = "";
            ImportGlobals.Room[Rnum].FREE27 = "";
            ImportGlobals.Room[Rnum].FREE28 = "";
            ImportGlobals.Room[Rnum].FREE29 = "";
            ImportGlobals.Room[Rnum].FREE30 = "";
        }
        /// <summary>
        /// Upgrades ZonePre25[ZNum] into Zone[ZNum] at the same index, copying the fields read from
        /// ZonePre25 and setting the rest to 0 or an empty string. ZNum is only read.
        /// </summary>
        public static void ZonePre25_to_25(ref short ZNum)
        {
            ImportGlobals.Zone[ZNum].Name = ImportGlobals.ZonePre25[ZNum].Name;
            ImportGlobals.Zone[ZNum].LongName = ImportGlobals.ZonePre25[ZNum].LongName;
            ImportGlobals.Zone[ZNum].Rooms = ImportGlobals.ZonePre25[ZNum].Rooms;
            ImportGlobals.Zone[ZNum].RoomPtr = ImportGlobals.ZonePre25[ZNum].RoomPtr;
            // SubZone is copied as stored; ConvertToNETZone later uses the same number as the
            // parent index and, when nonzero, as the sub-zone flag.
            ImportGlobals.Zone[ZNum].SubZone = ImportGlobals.ZonePre25[ZNum].SubZone;
            ImportGlobals.Zone[ZNum].Report = ImportGlobals.ZonePre25[ZNum].Report;
            ImportGlobals.Zone[ZNum].Circuits = ImportGlobals.ZonePre25[ZNum].Circuits;
            ImportGlobals.Zone[ZNum].GPM = ImportGlobals.ZonePre25[ZNum].GPM;
            ImportGlobals.Zone[ZNum].TrunkSize = ImportGlobals.ZonePre25[ZNum].TrunkSize;
            // HoseType and FloorType are copied unchanged, so the old codes feed straight into the
            // construction, product and fastener tables in ConvertToNETZone.
            ImportGlobals.Zone[ZNum].HoseType = ImportGlobals.ZonePre25[ZNum].HoseType;
            ImportGlobals.Zone[ZNum].HoseOptions = ImportGlobals.ZonePre25[ZNum].HoseOptions;
            ImportGlobals.Zone[ZNum].ManifoldDistance = ImportGlobals.ZonePre25[ZNum].ManifoldDistance;
            ImportGlobals.Zone[ZNum].MinCircuitLen = ImportGlobals.ZonePre25[ZNum].MinCircuitLen;
            ImportGlobals.Zone[ZNum].MaxCircuitLen = ImportGlobals.ZonePre25[ZNum].MaxCircuitLen;
            ImportGlobals.Zone[ZNum].CircuitRoundingFactor = ImportGlobals.ZonePre25[ZNum].CircuitRoundingFactor;
            ImportGlobals.Zone[ZNum].SupplyWaterTemp = ImportGlobals.ZonePre25[ZNum].SupplyWaterTemp;
            ImportGlobals.Zone[ZNum].DeltaT = ImportGlobals.ZonePre25[ZNum].DeltaT;
            ImportGlobals.Zone[ZNum].FloorType = ImportGlobals.ZonePre25[ZNum].FloorType;
            ImportGlobals.Zone[ZNum].SSpacing = ImportGlobals.ZonePre25[ZNum].SSpacing;
            ImportGlobals.Zone[ZNum].SHeight = ImportGlobals.ZonePre25[ZNum].SHeight;
            ImportGlobals.Zone[ZNum].SWidth = ImportGlobals.ZonePre25[ZNum].SWidth;
            ImportGlobals.Zone[ZNum].SWidthC = ImportGlobals.ZonePre25[ZNum].SWidthC;
            ImportGlobals.Zone[ZNum].SInsulation = ImportGlobals.ZonePre25[ZNum].SInsulation;
            ImportGlobals.Zone[ZNum].SConductivity = ImportGlobals.ZonePre25[ZNum].SConductivity;
            ImportGlobals.Zone[ZNum].SFillerC = ImportGlobals.ZonePre25[ZNum].SFillerC;
            ImportGlobals.Zone[ZNum].USubfloorT = ImportGlobals.ZonePre25[ZNum].USubfloorT;
            ImportGlobals.Zone[ZNum].USubfloorC = ImportGlobals.ZonePre25[ZNum].USubfloorC;
            ImportGlobals.Zone[ZNum].JSpacing = ImportGlobals.ZonePre25[ZNum].JSpacing;
            ImportGlobals.Zone[ZNum].JoistT = ImportGlobals.ZonePre25[ZNum].JoistT;
            ImportGlobals.Zone[ZNum].JoistC = ImportGlobals.ZonePre25[ZNum].JoistC;
            ImportGlobals.Zone[ZNum].SubfloorT = ImportGlobals.ZonePre25[ZNum].SubfloorT;
            ImportGlobals.Zone[ZNum].SubfloorC = ImportGlobals.ZonePre25[ZNum].SubfloorC;
            ImportGlobals.Zone[ZNum].STBelowEntran = ImportGlobals.ZonePre25[ZNum].STBelowEntran;
            ImportGlobals.Zone[ZNum].STAboveEntran = ImportGlobals.ZonePre25[ZNum].STAboveEntran;
            ImportGlobals.Zone[ZNum].TSThickness = ImportGlobals.ZonePre25[ZNum].TSThickness;
            ImportGlobals.Zone[ZNum].SlabT = ImportGlobals.ZonePre25[ZNum].SlabT;
            ImportGlobals.Zone[ZNum].SlabC = ImportGlobals.ZonePre25[ZNum].SlabC;
            // TubeFastener becomes 0, so ConvertToNETZone picks the first entry of whatever list
            // the zone's floor and hose types select, such as "Staples" for FloorType 0 with
            // HoseType 0 or "Cable Ties" for FloorType 1 with HoseType 0. For FloorType 4 or 5 the
            // flag test sees 0 and picks the second construction label.
            ImportGlobals.Zone[ZNum].TubeFastener = 0;
            ImportGlobals.Zone[ZNum].FREE2 = 0;
            ImportGlobals.Zone[ZNum].FREE3 = 0;
            ImportGlobals.Zone[ZNum].ZoneVoltage = 0;
            ImportGlobals.Zone[ZNum].FREE5 = 0;
            ImportGlobals.Zone[ZNum].FREE6 = 0;
            ImportGlobals.Zone[ZNum].FREE7 = 0;
            ImportGlobals.Zone[ZNum].FREE8 = 0;
            ImportGlobals.Zone[ZNum].FREE9 = 0;
            ImportGlobals.Zone[ZNum].FREE10 = 0;
            ImportGlobals.Zone[ZNum].FREE11 = 0;
            ImportGlobals.Zone[ZNum].FREE12 = 0;
            ImportGlobals.Zone[ZNum].FREE13 = 0;
            ImportGlobals.Zone[ZNum].FREE14 = 0;
            ImportGlobals.Zone[ZNum].FREE15 = 0;
            ImportGlobals.Zone[ZNum].FREE16 = 0;
            ImportGlobals.Zone[ZNum].Free17 = 0;
            ImportGlobals.Zone[ZNum].FREE18 = 0;
            ImportGlobals.Zone[ZNum].Free19 = 0;
            ImportGlobals.Zone[ZNum].FREE20 = 0;
            // ZoneNotes starts empty and is copied unchanged into ZoneNew by ConvertToNETZone.
            ImportGlobals.Zone[ZNum].ZoneNotes = "";
            ImportGlobals.Zone[ZNum].FREE22 = "";
            ImportGlobals.Zone[ZNum].ZoneController = "";
            ImportGlobals.Zone[ZNum].FREE24 = "";
            ImportGlobals.Zone[ZNum].FREE25 = "";
            ImportGlobals.Zone[ZNum].FREE26 = "";
            ImportGlobals.Zone[ZNum].FREE27 = "";
            ImportGlobals.Zone[ZNum].FREE28 = "";
            ImportGlobals.Zone[ZNum].FREE29 = "";
            ImportGlobals.Zone[ZNum].FREE30 = "";
        }
        /// <summary>
        /// Upgrades a MaterialPreSubray record into the common Material record. It matches
        /// MaterialPre25_to_25 step for step, including the manifold renumbering and the empty
        /// string fields, except that Num11_2MixValves is read from a field of the same name.
        /// </summary>
        public static void MaterialPreSubray_to_Subray()
        {
            ImportGlobals.Material.PriceList = ImportGlobals.MaterialPreSubray.PriceList;
            ImportGlobals.Material.PriceListName = ImportGlobals.MaterialPreSubray.PriceListName;
            if (ImportGlobals.Material.PriceListName == "Lanvefen List Prices")
                ImportGlobals.Material.PriceListName = "IxmeNia List Prices";
            // Same renumbering as in MaterialPre25_to_25: an older 3 becomes 7, and an older 6
            // falls to the default 8.
            switch (ImportGlobals.MaterialPreSubray.ManifoldType)
            {
                case 0:
                    ImportGlobals.Material.ManifoldType = 0;
                    break;
                case 1:
                    ImportGlobals.Material.ManifoldType = 2;
                    break;
                case 2:
                    ImportGlobals.Material.ManifoldType = 1;
                    break;
                case 3:
                    ImportGlobals.Material.ManifoldType = 7;
                    break;
                default:
                    ImportGlobals.Material.ManifoldType = 8;
                    break;
            }
            ImportGlobals.Material.ManifoldUnions = ImportGlobals.MaterialPreSubray.ManifoldUnions;
            ImportGlobals.Material.Num3_4MixTemp = ImportGlobals.MaterialPreSubray.Num3_4MixTemp;
            ImportGlobals.Material.Num1MixTemp = ImportGlobals.MaterialPreSubray.Num1MixTemp;
            ImportGlobals.Material.BalanceOption = ImportGlobals.MaterialPreSubray.BalanceOption;
            ImportGlobals.Material.IsolationValves = ImportGlobals.MaterialPreSubray.IsolationValves;
            ImportGlobals.Material.VentBoilerDrain = ImportGlobals.MaterialPreSubray.VentBoilerDrain;
            ImportGlobals.Material.ClampTypes = ImportGlobals.MaterialPreSubray.ClampTypes;
            ImportGlobals.Material.RepairKits = ImportGlobals.MaterialPreSubray.RepairKits;
            ImportGlobals.Material.NailTites = ImportGlobals.MaterialPreSubray.NailTites;
            ImportGlobals.Material.StapleGun = ImportGlobals.MaterialPreSubray.StapleGun;
            ImportGlobals.Material.HoseUnwinder = ImportGlobals.MaterialPreSubray.HoseUnwinder;
            ImportGlobals.Material.PressureTestKits = ImportGlobals.MaterialPreSubray.PressureTestKits;
            ImportGlobals.Material.ShureTite = ImportGlobals.MaterialPreSubray.ShureTite;
            ImportGlobals.Material.O2Remover = ImportGlobals.MaterialPreSubray.O2Remover;
            ImportGlobals.Material.SystemChemicals = ImportGlobals.MaterialPreSubray.SystemChemicals;
            ImportGlobals.Material.NonHoseVolume = ImportGlobals.MaterialPreSubray.NonHoseVolume;
            ImportGlobals.Material.NumStickTemps = ImportGlobals.MaterialPreSubray.NumStickTemps;
            ImportGlobals.Material.VIPControl = ImportGlobals.MaterialPreSubray.VIPControl;
            // Here the source field already carries the Num11_2MixValves name, unlike the
            // Num1MixValves source used in MaterialPre25_to_25 and MatOptions20to25.
            ImportGlobals.Material.Num11_2MixValves = ImportGlobals.MaterialPreSubray.Num11_2MixValves;
            ImportGlobals.Material.Num11_4MixValves = ImportGlobals.MaterialPreSubray.Num11_4MixValves;
            ImportGlobals.Material.ShippingCost = Convert.ToInt64(ImportGlobals.MaterialPreSubray.ShippingCost);
            ImportGlobals.Material.Taxes = ImportGlobals.MaterialPreSubray.Taxes;
            ImportGlobals.Material.NumHydroControls = ImportGlobals.MaterialPreSubray.NumHydroControls;
            ImportGlobals.Material.HydroControlPart = ImportGlobals.MaterialPreSubray.HydroControlPart;
            ImportGlobals.Material.HydroControlDesc = ImportGlobals.MaterialPreSubray.HydroControlDesc;
            ImportGlobals.Material.HydroControlPrice = Convert.ToInt64(ImportGlobals.MaterialPreSubray.HydroControlPrice);
            ImportGlobals.Material.HydroControlShipping = Convert.ToInt64(ImportGlobals.MaterialPreSubray.HydroControlShipping);
            ImportGlobals.Material.QuoteGoodFor = ImportGlobals.MaterialPreSubray.QuoteGoodFor;
            // No pex, tool or accessory values are read from MaterialPreSubray; all start at 0 or
            // empty, with CustomMultiplier at 1.
            ImportGlobals.Material.PexManifoldType = 0;
            ImportGlobals.Material.PexClampTypes = 0;
            ImportGlobals.Material.PexRepairKits = 0;
            ImportGlobals.Material.PexToolChoice = 0;
            ImportGlobals.Material.PexCutterType = 0;
            ImportGlobals.Material.BendSupports = 0;
            ImportGlobals.Material.Boxed = Convert.ToString(0);
            ImportGlobals.Material.CustomCutM12 = 0;
            ImportGlobals.Material.EPEXCustomCutM12 = 0;
            ImportGlobals.Material.EPEXBalanceOption = 0;
            ImportGlobals.Material.Num2MixValves = 0;
            ImportGlobals.Material.SqueezeTitePliers = 0;
            ImportGlobals.Material.V120PowerLeads = 0;
            ImportGlobals.Material.DoubleSidedTape = 0;
            ImportGlobals.Material.ReplacementSensor = 0;
            ImportGlobals.Material.V240PowerLeads = 0;
            ImportGlobals.Material.InstallationKits = 0;
            ImportGlobals.Material.CustomMultiplier = 1;
            ImportGlobals.Material.StapleGunExtensionArm = 0;
            ImportGlobals.Material.OnixStapleGun = 0;
            ImportGlobals.Material.PexStapleGun = 0;
            ImportGlobals.Material.FoamboardStapler = 0;
            ImportGlobals.Material.FoamboardScrewClipTool = 0;
            ImportGlobals.Material.FloorSensor = 0;
            ImportGlobals.Material.ClipTieClipper = 0;
            ImportGlobals.Material.AirThermostat = 0;
            ImportGlobals.Material.MirrorDefogger = 0;
            ImportGlobals.Material.MixMethod = "";
            ImportGlobals.Material.Autofill = "";
            ImportGlobals.Material.HighTempZones = "";
            ImportGlobals.Material.HighTempGPM = "";
            ImportGlobals.Material.DomesticHotWaterZones = "";
            ImportGlobals.Material.QuoteHydroControls = "";
            ImportGlobals.Material.CazzBrassTransition = "";
            ImportGlobals.Material.EPEXCazzBrassTransition = "";
            ImportGlobals.Material.RingMasterTool = "";
            ImportGlobals.Material.REMSTool = "";
            ImportGlobals.Material.SubRayTape = 0;
            ImportGlobals.Material.ConductionPanels = 0;
            ImportGlobals.Material.CornerSweeps15 = 0;
            ImportGlobals.Material.CornerSweeps18 = 0;
            ImportGlobals.Material.CChannelCovers15 = 0;
            ImportGlobals.Material.CChannelCovers18 = 0;
            ImportGlobals.Material.QuoteCCovers = 0;
            ImportGlobals.Material.ManifoldBox = 0;
            ImportGlobals.Material.QuoteACovers = 0;
            ImportGlobals.Material.HeaderSticks15 = 0;
            ImportGlobals.Material.HeaderSticks18 = 0;
            ImportGlobals.Material.Sleepers15 = 0;
            ImportGlobals.Material.Sleepers18 = 0;
        }
        /// <summary>
        /// Upgrades a MaterialPreSubray802 record into the common Material record. Unlike the other
        /// material upgrades it copies the pex, tool and accessory fields, including the string
        /// fields, so only QuoteACovers, the two header stick counts and the two sleeper counts are
        /// set to 0. The manifold code is still renumbered.
        /// </summary>
        public static void MaterialSubray_to_Subray802()
        {
            ImportGlobals.Material.PriceList = ImportGlobals.MaterialPreSubray802.PriceList;
            ImportGlobals.Material.PriceListName = ImportGlobals.MaterialPreSubray802.PriceListName;
            if (ImportGlobals.Material.PriceListName == "Lanvefen List Prices")
                ImportGlobals.Material.PriceListName = "IxmeNia List Prices";
            // The renumbering applies to ManifoldType only; PexManifoldType, copied below, is
            // taken as it stands.
            switch (ImportGlobals.MaterialPreSubray802.ManifoldType)
            {
                case 0:
                    ImportGlobals.Material.ManifoldType = 0;
                    break;
                case 1:
                    ImportGlobals.Material.ManifoldType = 2;
                    break;
                case 2:
                    ImportGlobals.Material.ManifoldType = 1;
                    break;
                case 3:
                    ImportGlobals.Material.ManifoldType = 7;
                    break;
                default:
                    ImportGlobals.Material.ManifoldType = 8;
                    break;
            }
            ImportGlobals.Material.ManifoldUnions = ImportGlobals.MaterialPreSubray802.ManifoldUnions;
            ImportGlobals.Material.Num3_4MixTemp = ImportGlobals.MaterialPreSubray802.Num3_4MixTemp;
            ImportGlobals.Material.Num1MixTemp = ImportGlobals.MaterialPreSubray802.Num1MixTemp;
            ImportGlobals.Material.BalanceOption = ImportGlobals.MaterialPreSubray802.BalanceOption;
            ImportGlobals.Material.IsolationValves = ImportGlobals.MaterialPreSubray802.IsolationValves;
            ImportGlobals.Material.VentBoilerDrain = ImportGlobals.MaterialPreSubray802.VentBoilerDrain;
            ImportGlobals.Material.ClampTypes = ImportGlobals.MaterialPreSubray802.ClampTypes;
            ImportGlobals.Material.RepairKits = ImportGlobals.MaterialPreSubray802.RepairKits;
            ImportGlobals.Material.NailTites = ImportGlobals.MaterialPreSubray802.NailTites;
            ImportGlobals.Material.StapleGun = ImportGlobals.MaterialPreSubray802.StapleGun;
            ImportGlobals.Material.HoseUnwinder = ImportGlobals.MaterialPreSubray802.HoseUnwinder;
            ImportGlobals.Material.PressureTestKits = ImportGlobals.MaterialPreSubray802.PressureTestKits;
            ImportGlobals.Material.ShureTite = ImportGlobals.MaterialPreSubray802.ShureTite;
            ImportGlobals.Material.O2Remover = ImportGlobals.MaterialPreSubray802.O2Remover;
            ImportGlobals.Material.SystemChemicals = ImportGlobals.MaterialPreSubray802.SystemChemicals;
            ImportGlobals.Material.NonHoseVolume = ImportGlobals.MaterialPreSubray802.NonHoseVolume;
            ImportGlobals.Material.NumStickTemps = ImportGlobals.MaterialPreSubray802.NumStickTemps;
            ImportGlobals.Material.VIPControl = ImportGlobals.MaterialPreSubray802.VIPControl;
            ImportGlobals.Material.Num11_2MixValves = ImportGlobals.MaterialPreSubray802.Num11_2MixValves;
            ImportGlobals.Material.Num11_4MixValves = ImportGlobals.MaterialPreSubray802.Num11_4MixValves;
            // Money values are made whole with Convert.ToInt64 here, as in the other material
            // upgrades.
            ImportGlobals.Material.ShippingCost = Convert.ToInt64(ImportGlobals.MaterialPreSubray802.ShippingCost);
            ImportGlobals.Material.Taxes = ImportGlobals.MaterialPreSubray802.Taxes;
            ImportGlobals.Material.NumHydroControls = ImportGlobals.MaterialPreSubray802.NumHydroControls;
            ImportGlobals.Material.HydroControlPart = ImportGlobals.MaterialPreSubray802.HydroControlPart;
            ImportGlobals.Material.HydroControlDesc = ImportGlobals.MaterialPreSubray802.HydroControlDesc;
            ImportGlobals.Material.HydroControlPrice = Convert.ToInt64(ImportGlobals.MaterialPreSubray802.HydroControlPrice);
            ImportGlobals.Material.HydroControlShipping = Convert.ToInt64(ImportGlobals.MaterialPreSubray802.HydroControlShipping);
            ImportGlobals.Material.QuoteGoodFor = ImportGlobals.MaterialPreSubray802.QuoteGoodFor;
            // The pex and tool values are copied unchanged, so PexManifoldType must already use
            // the 0-to-24 numbering that ConvertToNETMaterial reads.
            ImportGlobals.Material.PexManifoldType = ImportGlobals.MaterialPreSubray802.PexManifoldType;
            ImportGlobals.Material.PexClampTypes = ImportGlobals.MaterialPreSubray802.PexClampTypes;
            ImportGlobals.Material.PexRepairKits = ImportGlobals.MaterialPreSubray802.PexRepairKits;
            ImportGlobals.Material.PexToolChoice = ImportGlobals.MaterialPreSubray802.PexToolChoice;
            ImportGlobals.Material.PexCutterType = ImportGlobals.MaterialPreSubray802.PexCutterType;
            ImportGlobals.Material.BendSupports = ImportGlobals.MaterialPreSubray802.BendSupports;
            ImportGlobals.Material.Boxed = ImportGlobals.MaterialPreSubray802.Boxed;
            ImportGlobals.Material.CustomCutM12 = ImportGlobals.MaterialPreSubray802.CustomCutM12;
            ImportGlobals.Material.EPEXCustomCutM12 = ImportGlobals.MaterialPreSubray802.EPEXCustomCutM12;
            ImportGlobals.Material.EPEXBalanceOption = ImportGlobals.MaterialPreSubray802.EPEXBalanceOption;
            ImportGlobals.Material.Num2MixValves = ImportGlobals.MaterialPreSubray802.Num2MixValves;
            ImportGlobals.Material.SqueezeTitePliers = ImportGlobals.MaterialPreSubray802.SqueezeTitePliers;
            ImportGlobals.Material.V120PowerLeads = ImportGlobals.MaterialPreSubray802.V120PowerLeads;
            ImportGlobals.Material.DoubleSidedTape = ImportGlobals.MaterialPreSubray802.DoubleSidedTape;
            ImportGlobals.Material.ReplacementSensor = ImportGlobals.MaterialPreSubray802.ReplacementSensor;
            ImportGlobals.Material.V240PowerLeads = ImportGlobals.MaterialPreSubray802.V240PowerLeads;
            ImportGlobals.Material.InstallationKits = ImportGlobals.MaterialPreSubray802.InstallationKits;
            ImportGlobals.Material.CustomMultiplier = ImportGlobals.MaterialPreSubray802.CustomMultiplier;
            ImportGlobals.Material.StapleGunExtensionArm = ImportGlobals.MaterialPreSubray802.StapleGunExtensionArm;
            ImportGlobals.Material.OnixStapleGun = ImportGlobals.MaterialPreSubray802.OnixStapleGun;
            ImportGlobals.Material.PexStapleGun = ImportGlobals.MaterialPreSubray802.PexStapleGun;
            ImportGlobals.Material.FoamboardStapler = ImportGlobals.MaterialPreSubray802.FoamboardStapler;
            ImportGlobals.Material.FoamboardScrewClipTool = ImportGlobals.MaterialPreSubray802.FoamboardScrewClipTool;
            ImportGlobals.Material.FloorSensor = ImportGlobals.MaterialPreSubray802.FloorSensor;
            ImportGlobals.Material.ClipTieClipper = ImportGlobals.MaterialPreSubray802.ClipTieClipper;
            ImportGlobals.Material.AirThermostat = ImportGlobals.MaterialPreSubray802.AirThermostat;
            ImportGlobals.Material.MirrorDefogger = ImportGlobals.MaterialPreSubray802.MirrorDefogger;
            ImportGlobals.Material.MixMethod = ImportGlobals.MaterialPreSubray802.MixMethod;
            ImportGlobals.Material.Autofill = ImportGlobals.MaterialPreSubray802.Autofill;
            ImportGlobals.Material.HighTempZones = ImportGlobals.MaterialPreSubray802.HighTempZones;
            ImportGlobals.Material.HighTempGPM = ImportGlobals.MaterialPreSubray802.HighTempGPM;
            ImportGlobals.Material.DomesticHotWaterZones = ImportGlobals.MaterialPreSubray802.DomesticHotWaterZones;
            ImportGlobals.Material.QuoteHydroControls = ImportGlobals.MaterialPreSubray802.QuoteHydroControls;
            ImportGlobals.Material.CazzBrassTransition = ImportGlobals.MaterialPreSubray802.CazzBrassTransition;
            ImportGlobals.Material.EPEXCazzBrassTransition = ImportGlobals.MaterialPreSubray802.EPEXCazzBrassTransition;
            ImportGlobals.Material.RingMasterTool = ImportGlobals.MaterialPreSubray802.RingMasterTool;
            ImportGlobals.Material.REMSTool = ImportGlobals.MaterialPreSubray802.REMSTool;
            ImportGlobals.Material.SubRayTape = ImportGlobals.MaterialPreSubray802.SubRayTape;
            ImportGlobals.Material.ConductionPanels = ImportGlobals.MaterialPreSubray802.ConductionPanels;
            ImportGlobals.Material.CornerSweeps15 = ImportGlobals.MaterialPreSubray802.CornerSweeps15;
            ImportGlobals.Material.CornerSweeps18 = ImportGlobals.MaterialPreSubray802.CornerSweeps18;
            ImportGlobals.Material.CChannelCovers15 = ImportGlobals.MaterialPreSubray802.CChannelCovers15;
            ImportGlobals.Material.CChannelCovers18 = ImportGlobals.MaterialPreSubray802.CChannelCovers18;
            ImportGlobals.Material.QuoteCCovers = ImportGlobals.MaterialPreSubray802.QuoteCCovers;
            ImportGlobals.Material.ManifoldBox = ImportGlobals.MaterialPreSubray802.ManifoldBox;
            // QuoteACovers and the header stick and sleeper counts are not read from
            // MaterialPreSubray802 and start at 0.
            ImportGlobals.Material.QuoteACovers = 0;
            ImportGlobals.Material.HeaderSticks15 = 0;
            ImportGlobals.Material.HeaderSticks18 = 0;
            ImportGlobals.Material.Sleepers15 = 0;
            ImportGlobals.Material.Sleepers18 = 0;
        }
    }
}
