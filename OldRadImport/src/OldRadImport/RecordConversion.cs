using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace OldRadImport
{
    sealed class RecordConversion
    {
        /// <summary>
        /// This copies the current old project header into ProjNew. Fields that exist only in the
        /// new format go into ProjNewInfo as blanks.
        /// </summary>
        public static void ConvertToNETProject()
        {
            module4.ProjNew.Name = module4.Proj.Name;
            module4.ProjNew.Notes = module4.Proj.Notes;
            module4.ProjNew.ClassType = module4.Proj.Class_Renamed;
            module4.ProjNew.Number = module4.Proj.Number;
            module4.ProjNew.QuoteNumber = module4.Proj.QuoteNumber;
            module4.ProjNew.Customer = module4.Proj.Customer;
            module4.ProjNew.Address1 = module4.Proj.Address1;
            module4.ProjNew.Address2 = module4.Proj.Address2;
            module4.ProjNew.City = module4.Proj.City;
            module4.ProjNew.State = module4.Proj.State;
            module4.ProjNew.Zip = module4.Proj.Zip;
            module4.ProjNew.Outdoortemp = module4.Proj.Outdoortemp;
            module4.ProjNew.Elevation = module4.Proj.Elevation;
            module4.ProjNew.AveWindSpeed = module4.Proj.AveWindSpeed;
            module4.ProjNew.Glycol = module4.Proj.Glycol;
            module4.ProjNew.GlycolT = module4.Proj.GlycolT;
            // Any nonzero stored value means metric.
            module4.ProjNew.Metric = (module4.Proj.Metric != 0);
            module4.ProjNew.DegreeDay = module4.Proj.DegreeDay;
            module4.ProjNew.EnergySrc = module4.Proj.EnergySrc;
            module4.ProjNew.CompEnergySrc = module4.Proj.CompEnergySrc;
            module4.ProjNew.PricePerUnit = module4.Proj.PricePerUnit;
            module4.ProjNew.CompPricePerUnit = module4.Proj.CompPricePerUnit;
            module4.ProjNew.ComparativeLoad = module4.Proj.ComparativeLoad;
            module4.ProjNew.Designer = module4.Proj.Designer;
            module4.ProjNew.PhoneNum = module4.Proj.PhoneNum;
            module4.ProjNew.FaxNum = module4.Proj.FaxNum;
            module4.ProjNew.CompanyPhone = module4.Proj.CompanyPhone;
            module4.ProjNew.CompanyFax = module4.Proj.CompanyFax;

            module4.ProjNewInfo.CompanyAddress1 = "";
            module4.ProjNewInfo.CompanyAddress2 = "";
            module4.ProjNewInfo.CompanyZip = "";
            module4.ProjNewInfo.Contractor = "";
            module4.ProjNewInfo.ContractorAddress1 = "";
            module4.ProjNewInfo.ContractorAddress2 = "";
            module4.ProjNewInfo.ContractorFaxNum = "";
            module4.ProjNewInfo.ContractorPhoneNum = "";
            module4.ProjNewInfo.ContractorZip = "";
            // 4.4 is a fixed starting value, not read from the old file. Convert.ToSingle stores
            // it as a float close to 4.4.
            module4.ProjNewInfo.MaxSnowfall = Convert.ToSingle(4.4);
        }
        /// <summary>
        /// This converts the current old material record into MaterialNew. Numeric and string flags
        /// become bools, and manifold and clamp codes become names. Accessory counts that are new
        /// in this format start at 0.
        /// </summary>
        public static void ConvertToNETMaterial()
        {
            // Each conversion starts from an empty record, so nothing is left from an earlier one.
            module4.MaterialNew = new OldStructures.Material_List_Type();
            // The value goes through double and rounding before the cast, so a fraction such as
            // 2.5 becomes 2, because halves round to even. A value outside the range of short
            // throws OverflowException.
            module4.MaterialNew.AirThermostat = System.Convert.ToInt16(System.Math.Round(System.Convert.ToDouble(module4.Material.AirThermostat)));
            // Only the exact string "1" counts as true. Both "" and "0" from older layouts give
            // false.
            if (module4.Material.Autofill == "1")
                module4.MaterialNew.Autofill = true;
            else
            {
                module4.MaterialNew.Autofill = false;
            }
            module4.MaterialNew.BalanceOption = module4.Material.BalanceOption;
            module4.MaterialNew.BendSupports = (module4.Material.BendSupports != 0);
            module4.MaterialNew.Boxed = module4.Material.Boxed;
            module4.MaterialNew.CazzBrassTransition = module4.Material.CazzBrassTransition;
            module4.MaterialNew.CChannelCovers15 = module4.Material.CChannelCovers15;
            module4.MaterialNew.CChannelCovers18 = module4.Material.CChannelCovers18;
            // Only codes 0 and 1 are mapped. Any other code leaves ClampTypes unset.
            if (module4.Material.ClampTypes == 0) module4.MaterialNew.ClampTypes = "SelfTite";
            if (module4.Material.ClampTypes == 1) module4.MaterialNew.ClampTypes = "TorqueTite";
            module4.MaterialNew.ClipTieClipper = !(module4.Material.ClipTieClipper == 0);
            module4.MaterialNew.ConductionPanels = module4.Material.ConductionPanels;
            module4.MaterialNew.CornerSweeps15 = module4.Material.CornerSweeps15;
            module4.MaterialNew.CornerSweeps18 = module4.Material.CornerSweeps18;
            module4.MaterialNew.CustomCutM12 = module4.Material.CustomCutM12;
            module4.MaterialNew.CustomMultiplier = module4.Material.CustomMultiplier;
            module4.MaterialNew.DomesticHotWaterZones = module4.Material.DomesticHotWaterZones;
            module4.MaterialNew.DoubleSidedTape = module4.Material.DoubleSidedTape;
            module4.MaterialNew.EPEXBalanceOption = module4.Material.EPEXBalanceOption;
            module4.MaterialNew.EPEXCazzBrassTransition = module4.Material.EPEXCazzBrassTransition;
            module4.MaterialNew.EPEXCustomCutM12 = module4.Material.EPEXCustomCutM12;
            module4.MaterialNew.FloorSensor = System.Convert.ToInt16(System.Math.Round(System.Convert.ToDouble(module4.Material.FloorSensor)));
            module4.MaterialNew.FoamboardStapler = !(module4.Material.FoamboardStapler == 0);
            module4.MaterialNew.FoamboardScrewClipTool = !(module4.Material.FoamboardScrewClipTool == 0);
            module4.MaterialNew.HeaderSticks15 = module4.Material.HeaderSticks15;
            module4.MaterialNew.HeaderSticks18 = module4.Material.HeaderSticks18;
            module4.MaterialNew.HighTempGPM = module4.Material.HighTempGPM;
            module4.MaterialNew.HighTempZones = module4.Material.HighTempZones;
            module4.MaterialNew.HoseUnwinder = module4.Material.HoseUnwinder;
            module4.MaterialNew.HydroControlDesc = module4.Material.HydroControlDesc;
            module4.MaterialNew.HydroControlPart = module4.Material.HydroControlPart;
            module4.MaterialNew.HydroControlPrice = module4.Material.HydroControlPrice;
            module4.MaterialNew.HydroControlShipping = module4.Material.HydroControlShipping;
            module4.MaterialNew.IsolationValves = module4.Material.IsolationValves;
            module4.MaterialNew.InstallationKits = module4.Material.InstallationKits;
            module4.MaterialNew.ManifoldBox = (module4.Material.ManifoldBox != 0);
            // Codes 0 to 8 follow the current manifold list that the older-layout readers renumber
            // into. 8 is "None". Codes outside that range leave ManifoldType unset.
            if (module4.Material.ManifoldType == 0) module4.MaterialNew.ManifoldType = "Standard IxmeNia Manifolds";
            if (module4.Material.ManifoldType == 1) module4.MaterialNew.ManifoldType = "Swedged Manifolds";
            if (module4.Material.ManifoldType == 2) module4.MaterialNew.ManifoldType = "CustomCut Manifolds";
            if (module4.Material.ManifoldType == 3) module4.MaterialNew.ManifoldType = "Base Branch CustomCut Manifolds";
            if (module4.Material.ManifoldType == 4) module4.MaterialNew.ManifoldType = "Copper Stub CustomCut Manifolds";
            if (module4.Material.ManifoldType == 5) module4.MaterialNew.ManifoldType = "CazzBrass Manifolds";
            if (module4.Material.ManifoldType == 6) module4.MaterialNew.ManifoldType = "Stainless Steel Manifolds";
            if (module4.Material.ManifoldType == 7) module4.MaterialNew.ManifoldType = "Brass Tee Branches Only";
            if (module4.Material.ManifoldType == 8) module4.MaterialNew.ManifoldType = "None";
            module4.MaterialNew.ManifoldUnions = module4.Material.ManifoldUnions;
            module4.MaterialNew.MirrorDefogger = System.Convert.ToInt16(System.Math.Round(System.Convert.ToDouble(module4.Material.MirrorDefogger)));
            module4.MaterialNew.MixMethod = module4.Material.MixMethod;
            module4.MaterialNew.NonHoseVolume = module4.Material.NonHoseVolume;
            module4.MaterialNew.MixTemp1 = module4.Material.Num1MixTemp;
            module4.MaterialNew.MixValves2 = module4.Material.Num2MixValves;
            module4.MaterialNew.MixTemp3_4 = module4.Material.Num3_4MixTemp;
            module4.MaterialNew.MixValves11_2 = module4.Material.Num11_2MixValves;
            module4.MaterialNew.MixValves11_4 = module4.Material.Num11_4MixValves;
            module4.MaterialNew.NumHydroControls = module4.Material.NumHydroControls;
            module4.MaterialNew.NumStickTemps = module4.Material.NumStickTemps;
            module4.MaterialNew.O2Remover = (module4.Material.O2Remover != 0);
            module4.MaterialNew.OnixStapleGun = !(module4.Material.OnixStapleGun == 0);
            module4.MaterialNew.PexCutterType = module4.Material.PexCutterType;
            // Old PexManifoldType codes 0 to 24 each stand for one manifold and clamp pair, and
            // the pair is split here into two named fields. Codes 0 to 14 step through five
            // manifolds with three clamps each, so 7 gives the third manifold with the second
            // clamp. Codes 15 to 24 do not follow that order and are listed one by one. Any other
            // code leaves both fields unset.
            if (module4.Material.PexManifoldType == 0)
            {
                module4.MaterialNew.PexManifoldType = "Standard IxmeNia Manifolds";
                module4.MaterialNew.PexClampTypes = "CrimpRing";
            }
            if (module4.Material.PexManifoldType == 1)
            {
                module4.MaterialNew.PexManifoldType = "Standard IxmeNia Manifolds";
                module4.MaterialNew.PexClampTypes = "SlideLock";
            }
            if (module4.Material.PexManifoldType == 2)
            {
                module4.MaterialNew.PexManifoldType = "Standard IxmeNia Manifolds";
                module4.MaterialNew.PexClampTypes = "T-20 Compression";
            }
            if (module4.Material.PexManifoldType == 3)
            {
                module4.MaterialNew.PexManifoldType = "Swedged Manifolds";
                module4.MaterialNew.PexClampTypes = "CrimpRing";
            }
            if (module4.Material.PexManifoldType == 4)
            {
                module4.MaterialNew.PexManifoldType = "Swedged Manifolds";
                module4.MaterialNew.PexClampTypes = "SlideLock";
            }
            if (module4.Material.PexManifoldType == 5)
            {
                module4.MaterialNew.PexManifoldType = "Swedged Manifolds";
                module4.MaterialNew.PexClampTypes = "T-20 Compression";
            }
            if (module4.Material.PexManifoldType == 6)
            {
                module4.MaterialNew.PexManifoldType = "CustomCut Manifolds";
                module4.MaterialNew.PexClampTypes = "CrimpRing";
            }
            if (module4.Material.PexManifoldType == 7)
            {
                module4.MaterialNew.PexManifoldType = "CustomCut Manifolds";
                module4.MaterialNew.PexClampTypes = "SlideLock";
            }
            if (module4.Material.PexManifoldType == 8)
            {
                module4.MaterialNew.PexManifoldType = "CustomCut Manifolds";
                module4.MaterialNew.PexClampTypes = "T-20 Compression";
            }
            if (module4.Material.PexManifoldType == 9)
            {
                module4.MaterialNew.PexManifoldType = "Base Branch CustomCut Manifolds";
                module4.MaterialNew.PexClampTypes = "CrimpRing";
            }
            if (module4.Material.PexManifoldType == 10)
            {
                module4.MaterialNew.PexManifoldType = "Base Branch CustomCut Manifolds";
                module4.MaterialNew.PexClampTypes = "SlideLock";
            }
            if (module4.Material.PexManifoldType == 11)
            {
                module4.MaterialNew.PexManifoldType = "Base Branch CustomCut Manifolds";
                module4.MaterialNew.PexClampTypes = "T-20 Compression";
            }
            if (module4.Material.PexManifoldType == 12)
            {
                module4.MaterialNew.PexManifoldType = "Copper Stub CustomCut Manifolds";
                module4.MaterialNew.PexClampTypes = "CrimpRing";
            }
            if (module4.Material.PexManifoldType == 13)
            {
                module4.MaterialNew.PexManifoldType = "Copper Stub CustomCut Manifolds";
                module4.MaterialNew.PexClampTypes = "SlideLock";
            }
            if (module4.Material.PexManifoldType == 14)
            {
                module4.MaterialNew.PexManifoldType = "Copper Stub CustomCut Manifolds";
                module4.MaterialNew.PexClampTypes = "T-20 Compression";
            }
            if (module4.Material.PexManifoldType == 15)
            {
                module4.MaterialNew.PexManifoldType = "CazzBrass Manifolds";
                module4.MaterialNew.PexClampTypes = "CrimpRing";
            }
            if (module4.Material.PexManifoldType == 16)
            {
                module4.MaterialNew.PexManifoldType = "Stainless Steel Manifolds";
                module4.MaterialNew.PexClampTypes = "CrimpRing";
            }
            if (module4.Material.PexManifoldType == 17)
            {
                module4.MaterialNew.PexManifoldType = "Barbs Only";
                module4.MaterialNew.PexClampTypes = "CrimpRing";
            }
            if (module4.Material.PexManifoldType == 18)
            {
                module4.MaterialNew.PexManifoldType = "Barbs Only";
                module4.MaterialNew.PexClampTypes = "SlideLock";
            }
            if (module4.Material.PexManifoldType == 19)
            {
                module4.MaterialNew.PexManifoldType = "Barbs Only";
                module4.MaterialNew.PexClampTypes = "T-20 Compression";
            }
            if (module4.Material.PexManifoldType == 20)
            {
                module4.MaterialNew.PexManifoldType = "None";
                module4.MaterialNew.PexClampTypes = "CrimpRing";
            }
            if (module4.Material.PexManifoldType == 21)
            {
                module4.MaterialNew.PexManifoldType = "CazzBrass Manifolds";
                module4.MaterialNew.PexClampTypes = "SlideLock";
            }
            if (module4.Material.PexManifoldType == 22)
            {
                module4.MaterialNew.PexManifoldType = "CazzBrass Manifolds";
                module4.MaterialNew.PexClampTypes = "T-20 Compression";
            }
            if (module4.Material.PexManifoldType == 23)
            {
                module4.MaterialNew.PexManifoldType = "Stainless Steel Manifolds";
                module4.MaterialNew.PexClampTypes = "SlideLock";
            }
            if (module4.Material.PexManifoldType == 24)
            {
                module4.MaterialNew.PexManifoldType = "Stainless Steel Manifolds";
                module4.MaterialNew.PexClampTypes = "T-20 Compression";
            }
            module4.MaterialNew.PexRepairKits = module4.Material.PexRepairKits;
            module4.MaterialNew.PexStapleGun = !(module4.Material.PexStapleGun == 0);
            module4.MaterialNew.PexToolChoice = module4.Material.PexToolChoice;
            module4.MaterialNew.PressureTestKits = (module4.Material.PressureTestKits != 0);
            module4.MaterialNew.PriceList = module4.Material.PriceList;
            module4.MaterialNew.PriceListName = module4.Material.PriceListName;
            module4.MaterialNew.QuoteACovers = (module4.Material.QuoteACovers != 0);
            module4.MaterialNew.QuoteCCovers = (module4.Material.QuoteCCovers != 0);
            module4.MaterialNew.QuoteGoodFor = module4.Material.QuoteGoodFor;
            // This mapping is inverted. A stored "1" gives QuoteHydroControls false, and anything
            // else gives true, including "", "0" and null. Older-format readers fill this field
            // with "" or "0", so those projects come out true. Keep the inversion if the meaning
            // of the new flag has not changed.
            if (module4.Material.QuoteHydroControls == "1")
                module4.MaterialNew.QuoteHydroControls = false;
            else
            {
                module4.MaterialNew.QuoteHydroControls = true;
            }
            // As with Autofill, only "1" enables the tool. "" or "0" from older layouts gives
            // false.
            if (module4.Material.REMSTool == "1")
                module4.MaterialNew.REMSTool = true;
            else
            {
                module4.MaterialNew.REMSTool = false;
            }
            module4.MaterialNew.RepairKits = module4.Material.RepairKits;
            module4.MaterialNew.ReplacementSensor = module4.Material.ReplacementSensor;
            if (module4.Material.RingMasterTool == "1")
                module4.MaterialNew.RingMasterTool = true;
            else
            {
                module4.MaterialNew.RingMasterTool = false;
            }
            module4.MaterialNew.ShippingCost = module4.Material.ShippingCost;
            module4.MaterialNew.Sleepers15 = module4.Material.Sleepers15;
            module4.MaterialNew.Sleepers18 = module4.Material.Sleepers18;
            module4.MaterialNew.SqueezeTitePliers = (module4.Material.SqueezeTitePliers != 0);
            module4.MaterialNew.StapleGun = (module4.Material.StapleGun != 0);
            module4.MaterialNew.StapleGunExtensionArm = !(module4.Material.StapleGunExtensionArm == 0);
            module4.MaterialNew.SubRayTape = module4.Material.SubRayTape;
            module4.MaterialNew.Taxes = module4.Material.Taxes;
            module4.MaterialNew.V120PowerLeads = module4.Material.V120PowerLeads;
            module4.MaterialNew.V240PowerLeads = module4.Material.V240PowerLeads;
            module4.MaterialNew.VentBoilerDrain = module4.Material.VentBoilerDrain;
            module4.MaterialNew.VIPControl = module4.Material.VIPControl;
            // None of the accessory counts from here down exist in the old format, so each starts
            // at 0.
            module4.MaterialNew.Flowguard3_4 = 0;
            module4.MaterialNew.Flowguard1 = 0;
            module4.MaterialNew.HeatExchanger50K = 0;
            module4.MaterialNew.HeatExchanger80K = 0;
            module4.MaterialNew.HeatExchanger100K = 0;
            module4.MaterialNew.HeatExchanger150K = 0;
            module4.MaterialNew.HeatExchanger225K = 0;
            module4.MaterialNew.HeatExchanger500K = 0;
            module4.MaterialNew.AirRemover3_4 = 0;
            module4.MaterialNew.AirRemover1 = 0;
            module4.MaterialNew.AirRemover11_4 = 0;
            module4.MaterialNew.AirRemover11_2 = 0;
            module4.MaterialNew.ExpansionTank2_1Gal = 0;
            module4.MaterialNew.ExpansionTank4_7Gal = 0;
            module4.MaterialNew.ExpansionTank6_6Gal = 0;
            module4.MaterialNew.TempGuage = 0;
            module4.MaterialNew.PressureGuage = 0;
            module4.MaterialNew.BrassWell = 0;
            module4.MaterialNew.BrassUnionWithORing = 0;
            module4.MaterialNew.InjectionPumpMixingControl = 0;
            module4.MaterialNew.Control3WayValve3WaySweat3_4 = 0;
            module4.MaterialNew.Control3WayValve3WaySweat = 0;
            module4.MaterialNew.HouseControl370 = 0;
            module4.MaterialNew.HouseControl371 = 0;
            module4.MaterialNew.ZoneControl368 = 0;
            module4.MaterialNew.ZoneControl369 = 0;
            module4.MaterialNew.Thermostat054 = 0;
            module4.MaterialNew.Thermostat062 = 0;
            module4.MaterialNew.Thermostat063 = 0;
            module4.MaterialNew.SingleZoneRelayBox = 0;
            module4.MaterialNew.Z321PriorityRelayBox = 0;
            module4.MaterialNew.Z46351PriorityRelayBox = 0;
            module4.MaterialNew.UniversalDEC = 0;
            module4.MaterialNew.UniversalReset = 0;
            module4.MaterialNew.DualTempBlankCoverPlate = 0;
            module4.MaterialNew.D24VThermostat = 0;
            module4.MaterialNew.SunneND24VThermostat = 0;
            module4.MaterialNew.SunneOptionalSensor = 0;
            module4.MaterialNew.D120VThermostat = 0;
            module4.MaterialNew.D240VThermostat = 0;
            module4.MaterialNew.PD120VThermostat = 0;
            module4.MaterialNew.PD240VThermostat = 0;
            module4.MaterialNew.ExtraFloorSensor = 0;
            module4.MaterialNew.HSC2 = 0;
            module4.MaterialNew.LCD1H = 0;
            module4.MaterialNew.Control661 = 0;
            module4.MaterialNew.Control662 = 0;
            module4.MaterialNew.Detector090 = 0;
            module4.MaterialNew.Detector093 = 0;
            module4.MaterialNew.Socket091 = 0;
        }
        /// <summary>
        /// This converts room i from the current old layout into RoomNew. i is passed by reference
        /// but is never changed. Field names with "Entran" in them are renamed to their "Hose" form
        /// in the new layout.
        /// </summary>
        public static void ConvertToNETRoom(ref short i)
        {
            module4.RoomNew[i].Name = module4.Room[i].Name;
            module4.RoomNew[i].LongName = module4.Room[i].LongName;
            module4.RoomNew[i].Zone = module4.Room[i].Zone;
            module4.RoomNew[i].Next_Room = module4.Room[i].Next_Room;
            // Every converted room is set to appear in reports, whatever the old Report value was.
            module4.RoomNew[i].Report = true;
            module4.RoomNew[i].IndoorDesignTemp = module4.Room[i].IndoorDesignTemp;
            module4.RoomNew[i].MaxEffectiveSurface = module4.Room[i].MaxEffectiveSurface;
            module4.RoomNew[i].SizeAs = module4.Room[i].SizeAs;
            module4.RoomNew[i].Length = module4.Room[i].Length;
            module4.RoomNew[i].Width = module4.Room[i].Width;
            module4.RoomNew[i].Area = module4.Room[i].Area;
            module4.RoomNew[i].Perimeter = module4.Room[i].Perimeter;
            // A zone whose HoseType is 13 (the woven-mat product) kept its heated area in
            // HeatWeaveArea rather than in the floor-area fields, so the unheated part is rebuilt
            // as total area minus that mat area. Example: Area 200 and HeatWeaveArea 150 give
            // UnheatedFloorArea 50. The index goes through Room[i].Zone, so the room's zone must
            // already exist in Zone.
            if (module4.Zone[module4.Room[i].Zone].HoseType == module4.HeatWeave)
                module4.RoomNew[i].UnheatedFloorArea = module4.Room[i].Area - module4.Room[i].HeatWeaveArea;
            else
            {
                module4.RoomNew[i].UnheatedFloorArea = module4.Room[i].UnheatedFloorArea;
            }
            // This uses the same HoseType 13 test as the unheated area above, so the two areas
            // stay consistent. For mat zones HeatedFloorArea plus UnheatedFloorArea always equals
            // Area. For other zones both values are copied unchanged.
            if (module4.Zone[module4.Room[i].Zone].HoseType == module4.HeatWeave)
                module4.RoomNew[i].HeatedFloorArea = module4.Room[i].HeatWeaveArea;
            else
            {
                module4.RoomNew[i].HeatedFloorArea = module4.Room[i].HeatedFloorArea;
            }
            module4.RoomNew[i].SpaceBelow = module4.Room[i].SpaceBelow;
            module4.RoomNew[i].TempBelow = module4.Room[i].TempBelow;
            module4.RoomNew[i].CrawlSpaceInsulation = module4.Room[i].CrawlSpaceInsulation;
            module4.RoomNew[i].HSlabInsulationArea = module4.Room[i].HSlabInsulationArea;
            module4.RoomNew[i].HInsulationT = module4.Room[i].HInsulationT;
            module4.RoomNew[i].FFacedInsulationT = module4.Room[i].FFacedInsulationT;
            module4.RoomNew[i].FFacedInsulationC = module4.Room[i].FFacedInsulationC;
            module4.RoomNew[i].ExposedSlabPerimeter = module4.Room[i].ExposedSlabPerimeter;
            module4.RoomNew[i].SkinTemp = module4.Room[i].SkinTemp;
            module4.RoomNew[i].SlabPerimeterInsulationLen = module4.Room[i].SlabPerimeterInsulationLen;
            module4.RoomNew[i].PerimeterInsulationDepth = module4.Room[i].PerimeterInsulationDepth;
            module4.RoomNew[i].PerimeterInsulationT = module4.Room[i].PerimeterInsulationT;
            module4.RoomNew[i].PerimeterInsulationC = module4.Room[i].PerimeterInsulationC;
            module4.RoomNew[i].TopFloorCoveringEmittance = module4.Room[i].TopFloorCoveringEmittance;
            module4.RoomNew[i].FloorCovering = module4.Room[i].FloorCovering;
            module4.RoomNew[i].F1_CoveringT = module4.Room[i].F1_CoveringT;
            module4.RoomNew[i].F1_Conductivity = module4.Room[i].F1_Conductivity;
            module4.RoomNew[i].F1_CarpetFlag = module4.Room[i].F1_CarpetFlag;
            module4.RoomNew[i].F2_CoveringT = module4.Room[i].F2_CoveringT;
            module4.RoomNew[i].F2_Conductivity = module4.Room[i].F2_Conductivity;
            module4.RoomNew[i].F2_CarpetFlag = module4.Room[i].F2_CarpetFlag;
            module4.RoomNew[i].F3_CoveringT = module4.Room[i].F3_CoveringT;
            module4.RoomNew[i].F3_Conductivity = module4.Room[i].F3_Conductivity;
            module4.RoomNew[i].F3_CarpetFlag = module4.Room[i].F3_CarpetFlag;
            module4.RoomNew[i].F4_CoveringT = module4.Room[i].F4_CoveringT;
            module4.RoomNew[i].F4_Conductivity = module4.Room[i].F4_Conductivity;
            module4.RoomNew[i].F4_CarpetFlag = module4.Room[i].F4_CarpetFlag;
            // The old "E" length fields move to the renamed "H" fields, with unchanged values.
            module4.RoomNew[i].NumHLenBetweenJoists = module4.Room[i].NumELenBetweenJoists;
            module4.RoomNew[i].NumHLenBetweenSleepers = module4.Room[i].NumELenBetweenSleepers;
            module4.RoomNew[i].HoseSpacing = module4.Room[i].EntranSpacing;
            module4.RoomNew[i].HighHeatingIntensityArea = module4.Room[i].HighHeatingIntensityArea;
            module4.RoomNew[i].BandHoseSpacing = module4.Room[i].BandEntranSpacing;
            module4.RoomNew[i].HLenBetweenJoistsBand = module4.Room[i].ELenBetweenJoistsBand;
            module4.RoomNew[i].HLenBetweenSleepersBand = module4.Room[i].ELenBetweenSleepersBand;
            module4.RoomNew[i].SMMaxSnowfall = module4.Room[i].SMMaxSnowfall;
            module4.RoomNew[i].SMHeightAboveGround = module4.Room[i].SMHeightAboveGround;
            module4.RoomNew[i].SMShielding = module4.Room[i].SMShielding;
            module4.RoomNew[i].SMClass = module4.Room[i].SMClass;
            module4.RoomNew[i].HeatLossAs = module4.Room[i].HeatLossAs;
            module4.RoomNew[i].CalculateHeatLoss = (module4.Room[i].CalculateHeatLoss != 0);
            module4.RoomNew[i].TotalHeatLoss = module4.Room[i].TotalHeatLoss;
            module4.RoomNew[i].InfiltrationAs = module4.Room[i].InfiltrationAs;
            module4.RoomNew[i].CFM = module4.Room[i].CFM;
            module4.RoomNew[i].ACH = module4.Room[i].ACH;
            module4.RoomNew[i].NumStories = module4.Room[i].NumStories;
            module4.RoomNew[i].ShieldingClass = module4.Room[i].ShieldingClass;
            module4.RoomNew[i].AveCeilingHeight = module4.Room[i].AveCeilingHeight;
            module4.RoomNew[i].WallLen = module4.Room[i].WallLen;
            module4.RoomNew[i].WallHeight = module4.Room[i].WallHeight;
            module4.RoomNew[i].WallRV = module4.Room[i].WallRV;
            module4.RoomNew[i].SillCrackI = module4.Room[i].SillCrackI;
            module4.RoomNew[i].CeilingJointI = module4.Room[i].CeilingJointI;
            module4.RoomNew[i].WindowArea = module4.Room[i].WindowArea;
            module4.RoomNew[i].WindowRV = module4.Room[i].WindowRV;
            module4.RoomNew[i].WindowI = module4.Room[i].WindowI;
            module4.RoomNew[i].WFrameI = module4.Room[i].WFrameI;
            module4.RoomNew[i].DoorArea = module4.Room[i].DoorArea;
            module4.RoomNew[i].DoorRV = module4.Room[i].DoorRV;
            module4.RoomNew[i].DoorI = module4.Room[i].DoorI;
            module4.RoomNew[i].DFrameI = module4.Room[i].DFrameI;
            module4.RoomNew[i].HLUnheatedFloorArea = module4.Room[i].HLUnheatedFloorArea;
            module4.RoomNew[i].FloorRV = module4.Room[i].FloorRV;
            module4.RoomNew[i].ExposedCeilingArea = module4.Room[i].ExposedCeilingArea;
            module4.RoomNew[i].ExposedCeilingAreaFlag = module4.Room[i].ExposedCeilingAreaFlag;
            module4.RoomNew[i].CeilingRV = module4.Room[i].CeilingRV;
            module4.RoomNew[i].SkylightArea = module4.Room[i].SkylightArea;
            module4.RoomNew[i].SkylightRV = module4.Room[i].SkylightRV;
            module4.RoomNew[i].SkylightI = module4.Room[i].SkylightI;
            module4.RoomNew[i].SFrameI = module4.Room[i].SFrameI;
            module4.RoomNew[i].Fireplaces = module4.Room[i].Fireplaces;
            module4.RoomNew[i].FireplacesI = module4.Room[i].FireplacesI;
            module4.RoomNew[i].ExhaustFans = module4.Room[i].ExhaustFans;
            module4.RoomNew[i].ExhaustFansI = module4.Room[i].ExhaustFansI;
            module4.RoomNew[i].RLightFixtures = module4.Room[i].RLightFixtures;
            module4.RoomNew[i].RLightFixturesI = module4.Room[i].RLightFixturesI;
            module4.RoomNew[i].PipeDuctPenetrations = module4.Room[i].PipeDuctPenetrations;
            module4.RoomNew[i].PipeDuctPenetrationI = module4.Room[i].PipeDuctPenetrationI;
            module4.RoomNew[i].BoilersHeatersAirCond = module4.Room[i].BoilersHeatersAirCond;
            module4.RoomNew[i].BoilersHeatersAirCondI = module4.Room[i].BoilersHeatersAirCondI;
            module4.RoomNew[i].AccessDoors = module4.Room[i].AccessDoors;
            module4.RoomNew[i].AccessDoorsI = module4.Room[i].AccessDoorsI;
            module4.RoomNew[i].RoomNotes = module4.Room[i].RoomNotes;
            // Voltage and controller move from zone level to room level. Every room in a zone gets
            // that zone's values, so ConvertToNETZone does not need to run first, but Zone must
            // already be loaded.
            module4.RoomNew[i].RoomVoltage = module4.Zone[module4.Room[i].Zone].ZoneVoltage;
            module4.RoomNew[i].RoomController = module4.Zone[module4.Room[i].Zone].ZoneController;
            // A new zeroed 43-slot array is created for each room. The new format has no source
            // for it, so every count starts at 0.
            module4.RoomNew[i].Mat = new short[43];
            module4.RoomNew[i].UnderFloor = false;
            module4.RoomNew[i].UnheatedAreaWithoutHose = 0;
            // This is written to RoomNewInfo, a separate array, which must be sized at least as
            // large as RoomNew for index i.
            module4.RoomNewInfo[i].SMPercentage = 1;
        }
        /// <summary>
        /// This converts zone i into ZoneNew, turning numeric FloorType, HoseType and TubeFastener
        /// codes into the named options of the new format. Per-zone manifold overrides all start
        /// empty or 0, so the project-wide material settings apply.
        /// </summary>
        public static void ConvertToNETZone(ref short i)
        {
            // The zone starts from an empty record, so nothing is left from an earlier conversion.
            module4.ZoneNew[i] = new OldStructures.Zone_Type();
            // Every zone starts as a heating zone. Only FloorType 3 below changes this to
            // snowmelt.
            module4.ZoneNew[i].ApplicationType = "Heating";
            module4.ZoneNew[i].CircuitRoundingFactor = module4.Zone[i].CircuitRoundingFactor;
            module4.ZoneNew[i].Circuits = module4.Zone[i].Circuits;
            module4.ZoneNew[i].DeltaT = module4.Zone[i].DeltaT;
            // FloorType decides both ConstructionType and, for code 3, ApplicationType. The
            // "Heating" default above must stay before this switch, or code 3 would be
            // overwritten. Codes 4 and 5 also read TubeFastener: any nonzero value selects the
            // sandwich build and 0 selects the tape build. Codes outside 0 to 5 leave
            // ConstructionType unset.
            switch (module4.Zone[i].FloorType)
            {
                case 0:
                    module4.ZoneNew[i].ConstructionType = "Under-Floor";
                    break;
                case 1:
                    module4.ZoneNew[i].ConstructionType = "Slab";
                    break;
                case 2:
                    module4.ZoneNew[i].ConstructionType = "Thin Slab";
                    break;
                case 3:
                    module4.ZoneNew[i].ConstructionType = "Slab";
                    module4.ZoneNew[i].ApplicationType = "Snowmelt";
                    break;
                case 4:
                    // For this build only zero versus nonzero matters. The exact fastener code is
                    // dropped here and cleared in the fastener switch below.
                    if (module4.Zone[i].TubeFastener != 0)
                    {
                        module4.ZoneNew[i].ConstructionType = "Sandwich Over Slab";
                    }
                    else
                    {
                        module4.ZoneNew[i].ConstructionType = "SubRay over Slab";
                    }
                    break;
                case 5:
                    if (module4.Zone[i].TubeFastener != 0)
                    {
                        module4.ZoneNew[i].ConstructionType = "Sandwich Over Frame Floor";
                    }
                    else
                    {
                        module4.ZoneNew[i].ConstructionType = "SubRay over Frame Floor";
                    }
                    break;
            }
            
            module4.ZoneNew[i].GPM = module4.Zone[i].GPM;
            module4.ZoneNew[i].HoseOptions = module4.Zone[i].HoseOptions;
            module4.ZoneNew[i].JoistC = module4.Zone[i].JoistC;
            module4.ZoneNew[i].JoistT = module4.Zone[i].JoistT;
            module4.ZoneNew[i].JSpacing = module4.Zone[i].JSpacing;
            // LongName is built from ApplicationType. It must therefore come after the FloorType
            // switch above, which is the only place "Snowmelt" is set. Example: zone "Z1" with
            // FloorType 3 becomes "*Z1 (Snowmelt)".
            if (module4.ZoneNew[i].ApplicationType == "Snowmelt")
                module4.ZoneNew[i].LongName = "*" + module4.Zone[i].Name + " (Snowmelt)";
            else
            {
                module4.ZoneNew[i].LongName = "*" + module4.Zone[i].Name + " (Heating)";
            }
            module4.ZoneNew[i].ManifoldDistance = module4.Zone[i].ManifoldDistance;
            module4.ZoneNew[i].MaxCircuitLen = module4.Zone[i].MaxCircuitLen;
            module4.ZoneNew[i].MinCircuitLen = module4.Zone[i].MinCircuitLen;
            module4.ZoneNew[i].Name = module4.Zone[i].Name;
            // The old SubZone value is carried into ParentZone as it is. Below, it is also reduced
            // to a true/false SubZone flag (0 means false).
            module4.ZoneNew[i].ParentZone = module4.Zone[i].SubZone;
            // HoseType codes 0 to 13 map to product sizes. Code 13 is the mat product tested in
            // ConvertToNETRoom. Other codes leave ProductType unset.
            switch (module4.Zone[i].HoseType)
            {
                case 0:
                    module4.ZoneNew[i].ProductType = "3/8\" Onix";
                    break;
                case 1:
                    module4.ZoneNew[i].ProductType = "1/2\" Onix";
                    break;
                case 2:
                    module4.ZoneNew[i].ProductType = "5/8\" Onix";
                    break;
                case 3:
                    module4.ZoneNew[i].ProductType = "3/4\" Onix";
                    break;
                case 4:
                    module4.ZoneNew[i].ProductType = "1\" Onix";
                    break;
                case 5:
                    module4.ZoneNew[i].ProductType = "3/8\" RadiantPEX";
                    break;
                case 6:
                    module4.ZoneNew[i].ProductType = "1/2\" RadiantPEX";
                    break;
                case 7:
                    module4.ZoneNew[i].ProductType = "5/8\" RadiantPEX";
                    break;
                case 8:
                    module4.ZoneNew[i].ProductType = "3/4\" RadiantPEX";
                    break;
                case 9:
                    module4.ZoneNew[i].ProductType = "3/8\" WaterPEX";
                    break;
                case 10:
                    module4.ZoneNew[i].ProductType = "1/2\" WaterPEX";
                    break;
                case 11:
                    module4.ZoneNew[i].ProductType = "3/4\" WaterPEX";
                    break;
                case 12:
                    module4.ZoneNew[i].ProductType = "1\" WaterPEX";
                    break;
                case 13:
                    module4.ZoneNew[i].ProductType = "HeatWeave";
                    break;
            }
            // Every converted zone is set to appear in reports, whatever the old Report value was.
            module4.ZoneNew[i].Report = true;
            module4.ZoneNew[i].RoomPtr = module4.Zone[i].RoomPtr;
            module4.ZoneNew[i].Rooms = module4.Zone[i].Rooms;
            module4.ZoneNew[i].SConductivity = module4.Zone[i].SConductivity;
            module4.ZoneNew[i].SFillerC = module4.Zone[i].SFillerC;
            module4.ZoneNew[i].SHeight = module4.Zone[i].SHeight;
            module4.ZoneNew[i].SInsulation = module4.Zone[i].SInsulation;
            module4.ZoneNew[i].SlabC = module4.Zone[i].SlabC;
            module4.ZoneNew[i].SlabT = module4.Zone[i].SlabT;
            module4.ZoneNew[i].SSpacing = module4.Zone[i].SSpacing;
            module4.ZoneNew[i].STAboveHose = module4.Zone[i].STAboveEntran;
            module4.ZoneNew[i].STBelowHose = module4.Zone[i].STBelowEntran;
            module4.ZoneNew[i].SubfloorC = module4.Zone[i].SubfloorC;
            module4.ZoneNew[i].SubfloorT = module4.Zone[i].SubfloorT;
            // Any nonzero SubZone value counts as a sub-zone. The number itself survives only in
            // ParentZone.
            if (module4.Zone[i].SubZone == 0)
                module4.ZoneNew[i].SubZone = false;
            else
            {
                module4.ZoneNew[i].SubZone = true;
            }
            module4.ZoneNew[i].SupplyWaterTemp = module4.Zone[i].SupplyWaterTemp;
            module4.ZoneNew[i].SWidth = module4.Zone[i].SWidth;
            module4.ZoneNew[i].SWidthC = module4.Zone[i].SWidthC;
            module4.ZoneNew[i].TrunkSize = module4.Zone[i].TrunkSize;
            module4.ZoneNew[i].TSThickness = module4.Zone[i].TSThickness;
            // Old TubeFastener codes are positions in a list that changed with both floor type and
            // hose type. The same number therefore names different fasteners in different
            // branches. For example, code 1 is "Nail Tites" for FloorType 0 with HoseType 0, but
            // "RailWay" for FloorType 2. The whole FloorType/HoseType/TubeFastener triple is
            // needed to decode a value. Combinations with no matching case leave TubeFastener
            // unassigned.
            switch (module4.Zone[i].FloorType)
            {
                case 0:
                    switch (module4.Zone[i].HoseType)
                    {
                        case 0:
                            switch (module4.Zone[i].TubeFastener)
                            {
                                case 0:
                                    module4.ZoneNew[i].TubeFastener = "Staples";
                                    break;
                                case 1:
                                    module4.ZoneNew[i].TubeFastener = "Nail Tites";
                                    break;
                                case 2:
                                    module4.ZoneNew[i].TubeFastener = "Staples & 5% Nail Tites";
                                    break;
                                case 3:
                                    module4.ZoneNew[i].TubeFastener = "None";
                                    break;
                            }
                            break;
                        case 5:
                        case 9:
                            switch (module4.Zone[i].TubeFastener)
                            {
                                case 0:
                                    module4.ZoneNew[i].TubeFastener = "RailWay";
                                    break;
                                case 1:
                                    module4.ZoneNew[i].TubeFastener = "LockDowns";
                                    break;
                                case 2:
                                    module4.ZoneNew[i].TubeFastener = "None";
                                    break;
                            }
                            break;
                        case 6:
                        case 10:
                            switch (module4.Zone[i].TubeFastener)
                            {
                                case 0:
                                    module4.ZoneNew[i].TubeFastener = "LockDowns";
                                    break;
                                case 1:
                                    module4.ZoneNew[i].TubeFastener = "Plates";
                                    break;
                                case 2:
                                    module4.ZoneNew[i].TubeFastener = "RailWay";
                                    break;
                                case 3:
                                    module4.ZoneNew[i].TubeFastener = "None";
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
                // Floor types 1 and 3 share one fastener list. Snowmelt zones (type 3) are built
                // as slab in the first switch.
                case 1:
                case 3:
                    switch (module4.Zone[i].HoseType)
                    {
                        case 0:
                        case 1:
                        case 6:
                        case 7:
                        case 9:
                        case 10:
                            switch (module4.Zone[i].TubeFastener)
                            {
                                case 0:
                                    module4.ZoneNew[i].TubeFastener = "Cable Ties";
                                    break;
                                case 1:
                                    module4.ZoneNew[i].TubeFastener = "Clip Ties";
                                    break;
                                case 2:
                                    module4.ZoneNew[i].TubeFastener = "RailWay & Cable Ties";
                                    break;
                                case 3:
                                    module4.ZoneNew[i].TubeFastener = "Foamboard Screw Clips";
                                    break;
                                case 4:
                                    module4.ZoneNew[i].TubeFastener = "Foamboard Staples";
                                    break;
                                case 5:
                                    module4.ZoneNew[i].TubeFastener = "SnapClips";
                                    break;
                                case 6:
                                    module4.ZoneNew[i].TubeFastener = "None";
                                    break;
                            }
                            break;
                        case 5:
                            switch (module4.Zone[i].TubeFastener)
                            {
                                case 0:
                                    module4.ZoneNew[i].TubeFastener = "Cable Ties";
                                    break;
                                case 1:
                                    module4.ZoneNew[i].TubeFastener = "RailWay & Cable Ties";
                                    break;
                                case 2:
                                    module4.ZoneNew[i].TubeFastener = "Foamboard Screw Clips";
                                    break;
                                case 3:
                                    module4.ZoneNew[i].TubeFastener = "Foamboard Staples";
                                    break;
                                case 4:
                                    module4.ZoneNew[i].TubeFastener = "SnapClips";
                                    break;
                                case 5:
                                    module4.ZoneNew[i].TubeFastener = "None";
                                    break;
                            }
                            break;
                        case 2:
                        case 3:
                        case 8:
                        case 11:
                        case 12:
                            switch (module4.Zone[i].TubeFastener)
                            {
                                case 0:
                                    module4.ZoneNew[i].TubeFastener = "Cable Ties";
                                    break;
                                case 1:
                                    module4.ZoneNew[i].TubeFastener = "RailWay & Cable Ties";
                                    break;
                                case 2:
                                    module4.ZoneNew[i].TubeFastener = "SnapClips";
                                    break;
                                case 3:
                                    module4.ZoneNew[i].TubeFastener = "None";
                                    break;
                            }
                            break;
                        case 4:
                            switch (module4.Zone[i].TubeFastener)
                            {
                                case 0:
                                    module4.ZoneNew[i].TubeFastener = "Cable Ties";
                                    break;
                                case 1:
                                    module4.ZoneNew[i].TubeFastener = "RailWay & Cable Ties";
                                    break;
                                case 2:
                                    module4.ZoneNew[i].TubeFastener = "None";
                                    break;
                            }
                            break;
                    }
                    break;
                case 2:
                    switch (module4.Zone[i].HoseType)
                    {
                        case 0:
                            switch (module4.Zone[i].TubeFastener)
                            {
                                case 0:
                                    module4.ZoneNew[i].TubeFastener = "Staples";
                                    break;
                                case 1:
                                    module4.ZoneNew[i].TubeFastener = "RailWay";
                                    break;
                                case 2:
                                    module4.ZoneNew[i].TubeFastener = "Nail Tites";
                                    break;
                                case 3:
                                    module4.ZoneNew[i].TubeFastener = "Staples & 5% Nail Tites";
                                    break;
                                case 4:
                                    module4.ZoneNew[i].TubeFastener = "Cable Ties";
                                    break;
                                case 5:
                                    module4.ZoneNew[i].TubeFastener = "Clip Ties";
                                    break;
                                case 6:
                                    module4.ZoneNew[i].TubeFastener = "Foamboard Screw Clips";
                                    break;
                                case 7:
                                    module4.ZoneNew[i].TubeFastener = "Foamboard Staples";
                                    break;
                                case 8:
                                    module4.ZoneNew[i].TubeFastener = "SnapClips";
                                    break;
                                case 9:
                                    module4.ZoneNew[i].TubeFastener = "None";
                                    break;
                            }
                            break;
                        case 1:
                            switch (module4.Zone[i].TubeFastener)
                            {
                                case 0:
                                    module4.ZoneNew[i].TubeFastener = "Staples";
                                    break;
                                case 1:
                                    module4.ZoneNew[i].TubeFastener = "RailWay";
                                    break;
                                case 2:
                                    module4.ZoneNew[i].TubeFastener = "Nail Tites";
                                    break;
                                case 3:
                                    module4.ZoneNew[i].TubeFastener = "Staples & 5% Nail Tites";
                                    break;
                                case 4:
                                    module4.ZoneNew[i].TubeFastener = "Cable Ties";
                                    break;
                                case 5:
                                    module4.ZoneNew[i].TubeFastener = "Foamboard Screw Clips";
                                    break;
                                case 6:
                                    module4.ZoneNew[i].TubeFastener = "Foamboard Staples";
                                    break;
                                case 7:
                                    module4.ZoneNew[i].TubeFastener = "SnapClips";
                                    break;
                                case 8:
                                    module4.ZoneNew[i].TubeFastener = "None";
                                    break;
                            }
                            break;
                        // In this branch the listed codes start at 1; a stored 0, which the
                        // pre-2.5 reader gives every zone, takes the first listed fastener.
                        case 2:
                        case 3:
                            switch (module4.Zone[i].TubeFastener)
                            {
                                case 0:
                                case 1:
                                    module4.ZoneNew[i].TubeFastener = "RailWay";
                                    break;
                                case 2:
                                    module4.ZoneNew[i].TubeFastener = "Cable Ties";
                                    break;
                                case 3:
                                    module4.ZoneNew[i].TubeFastener = "SnapClips";
                                    break;
                                case 4:
                                    module4.ZoneNew[i].TubeFastener = "None";
                                    break;
                            }
                            break;
                        case 4:
                            switch (module4.Zone[i].TubeFastener)
                            {
                                case 0:
                                    module4.ZoneNew[i].TubeFastener = "RailWay";
                                    break;
                                case 1:
                                    module4.ZoneNew[i].TubeFastener = "Cable Ties";
                                    break;
                                case 2:
                                    module4.ZoneNew[i].TubeFastener = "None";
                                    break;
                            }
                            break;
                        case 5:
                        case 6:
                        case 7:
                        case 9:
                        case 10:
                            switch (module4.Zone[i].TubeFastener)
                            {
                                case 0:
                                    module4.ZoneNew[i].TubeFastener = "Staples";
                                    break;
                                case 1:
                                    module4.ZoneNew[i].TubeFastener = "RailWay";
                                    break;
                                case 2:
                                    module4.ZoneNew[i].TubeFastener = "WaterPEX / RadiantPEX Talons";
                                    break;
                                case 3:
                                    module4.ZoneNew[i].TubeFastener = "Nail Tites";
                                    break;
                                case 4:
                                    module4.ZoneNew[i].TubeFastener = "Staples & 5% Nail Tites";
                                    break;
                                case 5:
                                    module4.ZoneNew[i].TubeFastener = "Cable Ties";
                                    break;
                                case 6:
                                    module4.ZoneNew[i].TubeFastener = "Clip Ties";
                                    break;
                                case 7:
                                    module4.ZoneNew[i].TubeFastener = "Foamboard Screw Clips";
                                    break;
                                case 8:
                                    module4.ZoneNew[i].TubeFastener = "Foamboard Staples";
                                    break;
                                case 9:
                                    module4.ZoneNew[i].TubeFastener = "SnapClips";
                                    break;
                                case 10:
                                    module4.ZoneNew[i].TubeFastener = "None";
                                    break;
                            }
                            break;
                        case 8:
                        case 11:
                            switch (module4.Zone[i].TubeFastener)
                            {
                                case 0:
                                    module4.ZoneNew[i].TubeFastener = "RailWay";
                                    break;
                                case 1:
                                    module4.ZoneNew[i].TubeFastener = "WaterPEX / RadiantPEX Talons";
                                    break;
                                case 2:
                                    module4.ZoneNew[i].TubeFastener = "Nail Tites";
                                    break;
                                case 3:
                                    module4.ZoneNew[i].TubeFastener = "Cable Ties";
                                    break;
                                case 4:
                                    module4.ZoneNew[i].TubeFastener = "SnapClips";
                                    break;
                                case 5:
                                    module4.ZoneNew[i].TubeFastener = "None";
                                    break;
                            }
                            break;
                        case 12:
                            switch (module4.Zone[i].TubeFastener)
                            {
                                case 0:
                                    module4.ZoneNew[i].TubeFastener = "RailWay";
                                    break;
                                case 1:
                                    module4.ZoneNew[i].TubeFastener = "WaterPEX / RadiantPEX Talons";
                                    break;
                                case 2:
                                    module4.ZoneNew[i].TubeFastener = "Cable Ties";
                                    break;
                                case 3:
                                    module4.ZoneNew[i].TubeFastener = "SnapClips";
                                    break;
                                case 4:
                                    module4.ZoneNew[i].TubeFastener = "None";
                                    break;
                            }
                            break;
                    }
                    break;
                // Types 4 and 5 are the sandwich and tape builds chosen in the first switch. In
                // those types TubeFastener only chose between the two builds, so no fastener name
                // is kept.
                case 4:
                    module4.ZoneNew[i].TubeFastener = "";
                    break;
                case 5:
                    module4.ZoneNew[i].TubeFastener = "";
                    break;
            }
            // Zone-specific manifold settings are turned off and every override is blanked. This
            // keeps them from differing from the project-level material choices.
            module4.ZoneNew[i].UseZoneSpecificManifold = false;
            module4.ZoneNew[i].USubfloorC = module4.Zone[i].USubfloorC;
            module4.ZoneNew[i].USubfloorT = module4.Zone[i].USubfloorT;
            module4.ZoneNew[i].ZoneBalanceOption = 0;
            module4.ZoneNew[i].ZoneCazzBrassTransition = "";
            module4.ZoneNew[i].ZoneClampTypes = "";
            module4.ZoneNew[i].ZoneCustomCutM12 = 0;
            module4.ZoneNew[i].ZoneEPEXBalanceOption = 0;
            module4.ZoneNew[i].ZoneEPEXCazzBrassTransition = "";
            module4.ZoneNew[i].ZoneEPEXCustomCutM12 = 0;
            module4.ZoneNew[i].ZoneIsolationValves = 0;
            module4.ZoneNew[i].ZoneNotes = module4.Zone[i].ZoneNotes;
            module4.ZoneNew[i].ZoneManifoldType = "";
            module4.ZoneNew[i].ZoneManifoldUnions = 0;
            module4.ZoneNew[i].ZonePexClampTypes = "";
            module4.ZoneNew[i].ZonePexManifoldType = "";
            module4.ZoneNew[i].ZoneVentBoilerDrain = 0;
            // GPM is stored twice, on the zone and in ZoneNewInfo. Head, PanelLoad and
            // ZoneCircuitLength start at 0 because the old format has no such values.
            module4.ZoneNewInfo[i].GPM = module4.Zone[i].GPM;
            module4.ZoneNewInfo[i].Head = 0;
            module4.ZoneNewInfo[i].PanelLoad = 0;
            module4.ZoneNewInfo[i].ZoneCircuitLength = 0;
        }
        /// <summary>
        /// This lifts a material record from the oldest layout into the current old layout, so that
        /// ConvertToNETMaterial can then run on it. Fields the old layout lacks get defaults: 0,
        /// "", or 1 for CustomMultiplier so that prices are not scaled.
        /// </summary>
        public static void MaterialPre25_to_25()
        {
            module4.Material.PriceList = module4.MaterialPre25.PriceList;
            module4.Material.PriceListName = module4.MaterialPre25.PriceListName;
            // The older price-list name is replaced by the current one. Any other name, including
            // a custom one, is kept as it is.
            if (module4.Material.PriceListName == "Lanvefen List Prices")
                module4.Material.PriceListName = "IxmeNia List Prices";
            // The old manifold list was shorter and in a different order, so the codes are
            // renumbered to the current list. Old 1 and 2 swap to 2 and 1, old 3 becomes 7, and
            // anything from 4 up becomes 8 ("None").
            switch (module4.MaterialPre25.ManifoldType)
            {
                case 0:
                    module4.Material.ManifoldType = 0;
                    break;
                case 1:
                    module4.Material.ManifoldType = 2;
                    break;
                case 2:
                    module4.Material.ManifoldType = 1;
                    break;
                case 3:
                    module4.Material.ManifoldType = 7;
                    break;
                default:
                    module4.Material.ManifoldType = 8;
                    break;
            }
            module4.Material.ManifoldUnions = module4.MaterialPre25.ManifoldUnions;
            module4.Material.Num3_4MixTemp = module4.MaterialPre25.Num3_4MixTemp;
            module4.Material.Num1MixTemp = module4.MaterialPre25.Num1MixTemp;
            module4.Material.BalanceOption = module4.MaterialPre25.BalanceOption;
            module4.Material.IsolationValves = module4.MaterialPre25.IsolationValves;
            module4.Material.VentBoilerDrain = module4.MaterialPre25.VentBoilerDrain;
            module4.Material.ClampTypes = module4.MaterialPre25.ClampTypes;
            module4.Material.RepairKits = module4.MaterialPre25.RepairKits;
            module4.Material.NailTites = module4.MaterialPre25.NailTites;
            module4.Material.StapleGun = module4.MaterialPre25.StapleGun;
            module4.Material.HoseUnwinder = module4.MaterialPre25.HoseUnwinder;
            module4.Material.PressureTestKits = module4.MaterialPre25.PressureTestKits;
            module4.Material.ShureTite = module4.MaterialPre25.ShureTite;
            module4.Material.O2Remover = module4.MaterialPre25.O2Remover;
            module4.Material.SystemChemicals = module4.MaterialPre25.SystemChemicals;
            module4.Material.NonHoseVolume = module4.MaterialPre25.NonHoseVolume;
            module4.Material.NumStickTemps = module4.MaterialPre25.NumStickTemps;
            module4.Material.VIPControl = module4.MaterialPre25.VIPControl;
            // The old Num1MixValves field feeds Num11_2MixValves in the current layout.
            module4.Material.Num11_2MixValves = module4.MaterialPre25.Num1MixValves;
            module4.Material.Num11_4MixValves = module4.MaterialPre25.Num11_4MixValves;
            // Convert.ToInt64 rounds to the nearest whole number, with halves going to even. For
            // example, 12.5 becomes 12 and 13.5 becomes 14, so any cents are lost.
            module4.Material.ShippingCost = Convert.ToInt64(module4.MaterialPre25.ShippingCost);
            module4.Material.Taxes = module4.MaterialPre25.Taxes;
            module4.Material.NumHydroControls = module4.MaterialPre25.NumHydroControls;
            module4.Material.HydroControlPart = module4.MaterialPre25.HydroControlPart;
            module4.Material.HydroControlDesc = module4.MaterialPre25.HydroControlDesc;
            module4.Material.HydroControlPrice = Convert.ToInt64(module4.MaterialPre25.HydroControlPrice);
            module4.Material.HydroControlShipping = Convert.ToInt64(module4.MaterialPre25.HydroControlShipping);
            module4.Material.QuoteGoodFor = module4.MaterialPre25.QuoteGoodFor;
            module4.Material.PexManifoldType = 0;
            module4.Material.PexClampTypes = 0;
            module4.Material.PexRepairKits = 0;
            module4.Material.PexToolChoice = 0;
            module4.Material.PexCutterType = 0;
            module4.Material.BendSupports = 0;
            // Boxed is a string field, so 0 is stored as "0".
            module4.Material.Boxed = Convert.ToString(0);
            module4.Material.CustomCutM12 = 0;
            module4.Material.EPEXCustomCutM12 = 0;
            module4.Material.EPEXBalanceOption = 0;
            module4.Material.Num2MixValves = 0;
            module4.Material.SqueezeTitePliers = 0;
            module4.Material.V120PowerLeads = 0;
            module4.Material.DoubleSidedTape = 0;
            module4.Material.ReplacementSensor = 0;
            module4.Material.V240PowerLeads = 0;
            module4.Material.InstallationKits = 0;
            // The multiplier defaults to 1 rather than 0, so that prices are not zeroed by it.
            module4.Material.CustomMultiplier = 1;
            module4.Material.StapleGunExtensionArm = 0;
            module4.Material.OnixStapleGun = 0;
            module4.Material.PexStapleGun = 0;
            module4.Material.FoamboardStapler = 0;
            module4.Material.FoamboardScrewClipTool = 0;
            module4.Material.FloorSensor = 0;
            module4.Material.ClipTieClipper = 0;
            module4.Material.AirThermostat = 0;
            module4.Material.MirrorDefogger = 0;
            // "" here later reads as false for Autofill and the tool flags, but as true for
            // QuoteHydroControls.
            module4.Material.MixMethod = "";
            module4.Material.Autofill = "";
            module4.Material.HighTempZones = "";
            module4.Material.HighTempGPM = "";
            module4.Material.DomesticHotWaterZones = "";
            module4.Material.QuoteHydroControls = "";
            module4.Material.CazzBrassTransition = "";
            module4.Material.EPEXCazzBrassTransition = "";
            module4.Material.RingMasterTool = "";
            module4.Material.REMSTool = "";
            module4.Material.SubRayTape = 0;
            module4.Material.ConductionPanels = 0;
            module4.Material.CornerSweeps15 = 0;
            module4.Material.CornerSweeps18 = 0;
            module4.Material.CChannelCovers15 = 0;
            module4.Material.CChannelCovers18 = 0;
            module4.Material.QuoteCCovers = 0;
            module4.Material.ManifoldBox = 0;
            module4.Material.QuoteACovers = 0;
            module4.Material.HeaderSticks15 = 0;
            module4.Material.HeaderSticks18 = 0;
            module4.Material.Sleepers15 = 0;
            module4.Material.Sleepers18 = 0;
        }
        /// <summary>
        /// This converts a version-2.0 material record. ManifoldType is copied without renumbering,
        /// because this layout already uses the current codes. String options get "0" rather than
        /// "". Autofill "0" later reads as false and QuoteHydroControls "0" as true.
        /// </summary>
        public static void MatOptions20to25()
        {
            // The price-list name is renamed the same way as in the other older-layout readers.
            module4.Material.PriceList = module4.Material20.PriceList;
            module4.Material.PriceListName = module4.Material20.PriceListName;
            if (module4.Material.PriceListName == "Lanvefen List Prices")
                module4.Material.PriceListName = "IxmeNia List Prices";
            module4.Material.ManifoldType = module4.Material20.ManifoldType;
            module4.Material.ManifoldUnions = module4.Material20.ManifoldUnions;
            module4.Material.Num3_4MixTemp = module4.Material20.Num3_4MixTemp;
            module4.Material.Num1MixTemp = module4.Material20.Num1MixTemp;
            module4.Material.BalanceOption = module4.Material20.BalanceOption;
            module4.Material.IsolationValves = module4.Material20.IsolationValves;
            module4.Material.VentBoilerDrain = module4.Material20.VentBoilerDrain;
            module4.Material.ClampTypes = module4.Material20.ClampTypes;
            module4.Material.RepairKits = module4.Material20.RepairKits;
            module4.Material.NailTites = module4.Material20.NailTites;
            module4.Material.StapleGun = module4.Material20.StapleGun;
            module4.Material.HoseUnwinder = module4.Material20.HoseUnwinder;
            module4.Material.PressureTestKits = module4.Material20.PressureTestKits;
            module4.Material.ShureTite = module4.Material20.ShureTite;
            module4.Material.O2Remover = module4.Material20.O2Remover;
            module4.Material.SystemChemicals = module4.Material20.SystemChemicals;
            module4.Material.NonHoseVolume = module4.Material20.NonHoseVolume;
            module4.Material.NumStickTemps = module4.Material20.NumStickTemps;
            module4.Material.VIPControl = module4.Material20.VIPControl;
            module4.Material.Num11_2MixValves = module4.Material20.Num1MixValves;
            module4.Material.Num11_4MixValves = module4.Material20.Num11_4MixValves;
            module4.Material.ShippingCost = Convert.ToInt64(module4.Material20.ShippingCost);
            module4.Material.Taxes = module4.Material20.Taxes;
            module4.Material.NumHydroControls = module4.Material20.NumHydroControls;
            module4.Material.HydroControlPart = module4.Material20.HydroControlPart;
            module4.Material.HydroControlDesc = module4.Material20.HydroControlDesc;
            module4.Material.HydroControlPrice = Convert.ToInt64(module4.Material20.HydroControlPrice);
            module4.Material.HydroControlShipping = Convert.ToInt64(module4.Material20.HydroControlShipping);
            module4.Material.QuoteGoodFor = module4.Material20.QuoteGoodFor;
            module4.Material.PexManifoldType = 0;
            module4.Material.PexClampTypes = 0;
            module4.Material.PexRepairKits = 0;
            module4.Material.PexToolChoice = 0;
            module4.Material.PexCutterType = 0;
            module4.Material.BendSupports = 0;
            module4.Material.Boxed = Convert.ToString(0);
            module4.Material.CustomCutM12 = 0;
            module4.Material.EPEXCustomCutM12 = 0;
            module4.Material.EPEXBalanceOption = 0;
            module4.Material.Num2MixValves = 0;
            module4.Material.SqueezeTitePliers = 0;
            module4.Material.V120PowerLeads = 0;
            module4.Material.DoubleSidedTape = 0;
            module4.Material.ReplacementSensor = 0;
            module4.Material.V240PowerLeads = 0;
            module4.Material.InstallationKits = 0;
            module4.Material.CustomMultiplier = 1;
            module4.Material.StapleGunExtensionArm = 0;
            module4.Material.OnixStapleGun = 0;
            module4.Material.PexStapleGun = 0;
            module4.Material.FoamboardStapler = 0;
            module4.Material.FoamboardScrewClipTool = 0;
            module4.Material.FloorSensor = 0;
            module4.Material.ClipTieClipper = 0;
            module4.Material.AirThermostat = 0;
            module4.Material.MirrorDefogger = 0;
            // Convert.ToString(0) gives "0", which differs from the "" used by the other
            // older-layout readers.
            module4.Material.MixMethod = Convert.ToString(0);
            module4.Material.Autofill = Convert.ToString(0);
            module4.Material.HighTempZones = Convert.ToString(0);
            module4.Material.HighTempGPM = Convert.ToString(0);
            module4.Material.DomesticHotWaterZones = Convert.ToString(0);
            module4.Material.QuoteHydroControls = Convert.ToString(0);
            module4.Material.CazzBrassTransition = "";
            module4.Material.EPEXCazzBrassTransition = "";
            module4.Material.RingMasterTool = "";
            module4.Material.REMSTool = "";
            module4.Material.SubRayTape = 0;
            module4.Material.ConductionPanels = 0;
            module4.Material.CornerSweeps15 = 0;
            module4.Material.CornerSweeps18 = 0;
            module4.Material.CChannelCovers15 = 0;
            module4.Material.CChannelCovers18 = 0;
            module4.Material.QuoteCCovers = 0;
            module4.Material.ManifoldBox = 0;
            module4.Material.QuoteACovers = 0;
            module4.Material.HeaderSticks15 = 0;
            module4.Material.HeaderSticks18 = 0;
            module4.Material.Sleepers15 = 0;
            module4.Material.Sleepers18 = 0;
        }
        /// <summary>
        /// This lifts an old project header into the current old layout. Name and location data are
        /// copied, energy-comparison and contact fields are zeroed or blanked, and the reserved
        /// FREE slots are cleared.
        /// </summary>
        public static void ProjPre25_to_25()
        {
            module4.Proj.Name = module4.ProjPre25.Name;
            module4.Proj.Notes = module4.ProjPre25.Notes;
            module4.Proj.Class_Renamed = module4.ProjPre25.Class_Renamed;
            module4.Proj.Number = module4.ProjPre25.Number;
            module4.Proj.QuoteNumber = module4.ProjPre25.QuoteNumber;
            module4.Proj.Customer = module4.ProjPre25.Customer;
            module4.Proj.Address1 = module4.ProjPre25.Address1;
            module4.Proj.Address2 = module4.ProjPre25.Address2;
            module4.Proj.City = module4.ProjPre25.City;
            module4.Proj.State = module4.ProjPre25.State;
            module4.Proj.Zip = module4.ProjPre25.Zip;
            module4.Proj.Outdoortemp = module4.ProjPre25.Outdoortemp;
            module4.Proj.Elevation = module4.ProjPre25.Elevation;
            module4.Proj.AveWindSpeed = module4.ProjPre25.AveWindSpeed;
            module4.Proj.Glycol = module4.ProjPre25.Glycol;
            module4.Proj.GlycolT = module4.ProjPre25.GlycolT;
            // Metric is copied as a number here and only becomes a bool in ConvertToNETProject,
            // where any nonzero value means metric.
            module4.Proj.Metric = module4.ProjPre25.Metric;
            module4.Proj.DegreeDay = 0;
            module4.Proj.EnergySrc = 0;
            module4.Proj.CompEnergySrc = 0;
            module4.Proj.FREE4 = 0;
            module4.Proj.FREE5 = 0;
            module4.Proj.FREE6 = 0;
            module4.Proj.FREE7 = 0;
            module4.Proj.FREE8 = 0;
            module4.Proj.FREE9 = 0;
            module4.Proj.FREE10 = 0;
            module4.Proj.PricePerUnit = 0;
            module4.Proj.CompPricePerUnit = 0;
            module4.Proj.ComparativeLoad = 0;
            module4.Proj.FREE14 = 0;
            module4.Proj.FREE15 = 0;
            module4.Proj.FREE16 = 0;
            module4.Proj.Free17 = 0;
            module4.Proj.FREE18 = 0;
            module4.Proj.Free19 = 0;
            module4.Proj.FREE20 = 0;
            module4.Proj.Designer = "";
            module4.Proj.PhoneNum = "";
            module4.Proj.FaxNum = "";
            module4.Proj.FREE25 = "";
            module4.Proj.CompanyPhone = "";
            module4.Proj.CompanyFax = "";
            module4.Proj.FREE28 = "";
            module4.Proj.FREE29 = "";
            module4.Proj.FailedToOpen = "";
        }
        /// <summary>
        /// This lifts room Rnum from the old layout. HeatWeaveArea starts at 0, so for a mat zone
        /// ConvertToNETRoom will give HeatedFloorArea 0 and UnheatedFloorArea equal to Area.
        /// </summary>
        public static void RoomPre25_to_25(ref short Rnum)
        {
            module4.Room[Rnum].Name = module4.RoomPre25[Rnum].Name;
            module4.Room[Rnum].LongName = module4.RoomPre25[Rnum].LongName;
            module4.Room[Rnum].Zone = module4.RoomPre25[Rnum].Zone;
            module4.Room[Rnum].Next_Room = module4.RoomPre25[Rnum].Next_Room;
            module4.Room[Rnum].Report = module4.RoomPre25[Rnum].Report;
            module4.Room[Rnum].IndoorDesignTemp = module4.RoomPre25[Rnum].IndoorDesignTemp;
            module4.Room[Rnum].MaxEffectiveSurface = module4.RoomPre25[Rnum].MaxEffectiveSurface;
            module4.Room[Rnum].SizeAs = module4.RoomPre25[Rnum].SizeAs;
            module4.Room[Rnum].Length = module4.RoomPre25[Rnum].Length;
            module4.Room[Rnum].Width = module4.RoomPre25[Rnum].Width;
            module4.Room[Rnum].Area = module4.RoomPre25[Rnum].Area;
            module4.Room[Rnum].Perimeter = module4.RoomPre25[Rnum].Perimeter;
            module4.Room[Rnum].UnheatedFloorArea = module4.RoomPre25[Rnum].UnheatedFloorArea;
            module4.Room[Rnum].HeatedFloorArea = module4.RoomPre25[Rnum].HeatedFloorArea;
            module4.Room[Rnum].SpaceBelow = module4.RoomPre25[Rnum].SpaceBelow;
            module4.Room[Rnum].TempBelow = module4.RoomPre25[Rnum].TempBelow;
            module4.Room[Rnum].CrawlSpaceInsulation = module4.RoomPre25[Rnum].CrawlSpaceInsulation;
            module4.Room[Rnum].HSlabInsulationArea = module4.RoomPre25[Rnum].HSlabInsulationArea;
            module4.Room[Rnum].HInsulationT = module4.RoomPre25[Rnum].HInsulationT;
            module4.Room[Rnum].FFacedInsulationT = module4.RoomPre25[Rnum].FFacedInsulationT;
            module4.Room[Rnum].FFacedInsulationC = module4.RoomPre25[Rnum].FFacedInsulationC;
            module4.Room[Rnum].ExposedSlabPerimeter = module4.RoomPre25[Rnum].ExposedSlabPerimeter;
            module4.Room[Rnum].SkinTemp = module4.RoomPre25[Rnum].SkinTemp;
            module4.Room[Rnum].SlabPerimeterInsulationLen = module4.RoomPre25[Rnum].SlabPerimeterInsulationLen;
            module4.Room[Rnum].PerimeterInsulationDepth = module4.RoomPre25[Rnum].PerimeterInsulationDepth;
            module4.Room[Rnum].PerimeterInsulationT = module4.RoomPre25[Rnum].PerimeterInsulationT;
            module4.Room[Rnum].PerimeterInsulationC = module4.RoomPre25[Rnum].PerimeterInsulationC;
            module4.Room[Rnum].TopFloorCoveringEmittance = module4.RoomPre25[Rnum].TopFloorCoveringEmittance;
            module4.Room[Rnum].FloorCovering = module4.RoomPre25[Rnum].FloorCovering;
            module4.Room[Rnum].F1_CoveringT = module4.RoomPre25[Rnum].F1_CoveringT;
            module4.Room[Rnum].F1_Conductivity = module4.RoomPre25[Rnum].F1_Conductivity;
            module4.Room[Rnum].F1_CarpetFlag = module4.RoomPre25[Rnum].F1_CarpetFlag;
            module4.Room[Rnum].F2_CoveringT = module4.RoomPre25[Rnum].F2_CoveringT;
            module4.Room[Rnum].F2_Conductivity = module4.RoomPre25[Rnum].F2_Conductivity;
            module4.Room[Rnum].F2_CarpetFlag = module4.RoomPre25[Rnum].F2_CarpetFlag;
            module4.Room[Rnum].F3_CoveringT = module4.RoomPre25[Rnum].F3_CoveringT;
            module4.Room[Rnum].F3_Conductivity = module4.RoomPre25[Rnum].F3_Conductivity;
            module4.Room[Rnum].F3_CarpetFlag = module4.RoomPre25[Rnum].F3_CarpetFlag;
            module4.Room[Rnum].F4_CoveringT = module4.RoomPre25[Rnum].F4_CoveringT;
            module4.Room[Rnum].F4_Conductivity = module4.RoomPre25[Rnum].F4_Conductivity;
            module4.Room[Rnum].F4_CarpetFlag = module4.RoomPre25[Rnum].F4_CarpetFlag;
            module4.Room[Rnum].NumELenBetweenJoists = module4.RoomPre25[Rnum].NumELenBetweenJoists;
            module4.Room[Rnum].NumELenBetweenSleepers = module4.RoomPre25[Rnum].NumELenBetweenSleepers;
            module4.Room[Rnum].EntranSpacing = module4.RoomPre25[Rnum].EntranSpacing;
            module4.Room[Rnum].HighHeatingIntensityArea = module4.RoomPre25[Rnum].HighHeatingIntensityArea;
            module4.Room[Rnum].BandEntranSpacing = module4.RoomPre25[Rnum].BandEntranSpacing;
            module4.Room[Rnum].ELenBetweenJoistsBand = module4.RoomPre25[Rnum].ELenBetweenJoistsBand;
            module4.Room[Rnum].ELenBetweenSleepersBand = module4.RoomPre25[Rnum].ELenBetweenSleepersBand;
            module4.Room[Rnum].SMMaxSnowfall = module4.RoomPre25[Rnum].SMMaxSnowfall;
            module4.Room[Rnum].SMHeightAboveGround = module4.RoomPre25[Rnum].SMHeightAboveGround;
            module4.Room[Rnum].SMShielding = module4.RoomPre25[Rnum].SMShielding;
            module4.Room[Rnum].SMClass = module4.RoomPre25[Rnum].SMClass;
            module4.Room[Rnum].HeatLossAs = module4.RoomPre25[Rnum].HeatLossAs;
            module4.Room[Rnum].CalculateHeatLoss = module4.RoomPre25[Rnum].CalculateHeatLoss;
            module4.Room[Rnum].TotalHeatLoss = module4.RoomPre25[Rnum].TotalHeatLoss;
            module4.Room[Rnum].InfiltrationAs = module4.RoomPre25[Rnum].InfiltrationAs;
            module4.Room[Rnum].CFM = module4.RoomPre25[Rnum].CFM;
            module4.Room[Rnum].ACH = module4.RoomPre25[Rnum].ACH;
            module4.Room[Rnum].NumStories = module4.RoomPre25[Rnum].NumStories;
            module4.Room[Rnum].ShieldingClass = module4.RoomPre25[Rnum].ShieldingClass;
            module4.Room[Rnum].AveCeilingHeight = module4.RoomPre25[Rnum].AveCeilingHeight;
            module4.Room[Rnum].WallLen = module4.RoomPre25[Rnum].WallLen;
            module4.Room[Rnum].WallHeight = module4.RoomPre25[Rnum].WallHeight;
            module4.Room[Rnum].WallRV = module4.RoomPre25[Rnum].WallRV;
            module4.Room[Rnum].SillCrackI = module4.RoomPre25[Rnum].SillCrackI;
            module4.Room[Rnum].CeilingJointI = module4.RoomPre25[Rnum].CeilingJointI;
            module4.Room[Rnum].WindowArea = module4.RoomPre25[Rnum].WindowArea;
            module4.Room[Rnum].WindowRV = module4.RoomPre25[Rnum].WindowRV;
            module4.Room[Rnum].WindowI = module4.RoomPre25[Rnum].WindowI;
            module4.Room[Rnum].WFrameI = module4.RoomPre25[Rnum].WFrameI;
            module4.Room[Rnum].DoorArea = module4.RoomPre25[Rnum].DoorArea;
            module4.Room[Rnum].DoorRV = module4.RoomPre25[Rnum].DoorRV;
            module4.Room[Rnum].DoorI = module4.RoomPre25[Rnum].DoorI;
            module4.Room[Rnum].DFrameI = module4.RoomPre25[Rnum].DFrameI;
            module4.Room[Rnum].HLUnheatedFloorArea = module4.RoomPre25[Rnum].HLUnheatedFloorArea;
            module4.Room[Rnum].FloorRV = module4.RoomPre25[Rnum].FloorRV;
            module4.Room[Rnum].ExposedCeilingArea = module4.RoomPre25[Rnum].ExposedCeilingArea;
            module4.Room[Rnum].ExposedCeilingAreaFlag = module4.RoomPre25[Rnum].ExposedCeilingAreaFlag;
            module4.Room[Rnum].CeilingRV = module4.RoomPre25[Rnum].CeilingRV;
            module4.Room[Rnum].SkylightArea = module4.RoomPre25[Rnum].SkylightArea;
            module4.Room[Rnum].SkylightRV = module4.RoomPre25[Rnum].SkylightRV;
            module4.Room[Rnum].SkylightI = module4.RoomPre25[Rnum].SkylightI;
            module4.Room[Rnum].SFrameI = module4.RoomPre25[Rnum].SFrameI;
            module4.Room[Rnum].Fireplaces = module4.RoomPre25[Rnum].Fireplaces;
            module4.Room[Rnum].FireplacesI = module4.RoomPre25[Rnum].FireplacesI;
            module4.Room[Rnum].ExhaustFans = module4.RoomPre25[Rnum].ExhaustFans;
            module4.Room[Rnum].ExhaustFansI = module4.RoomPre25[Rnum].ExhaustFansI;
            module4.Room[Rnum].RLightFixtures = module4.RoomPre25[Rnum].RLightFixtures;
            module4.Room[Rnum].RLightFixturesI = module4.RoomPre25[Rnum].RLightFixturesI;
            module4.Room[Rnum].PipeDuctPenetrations = module4.RoomPre25[Rnum].PipeDuctPenetrations;
            module4.Room[Rnum].PipeDuctPenetrationI = module4.RoomPre25[Rnum].PipeDuctPenetrationI;
            module4.Room[Rnum].BoilersHeatersAirCond = module4.RoomPre25[Rnum].BoilersHeatersAirCond;
            module4.Room[Rnum].BoilersHeatersAirCondI = module4.RoomPre25[Rnum].BoilersHeatersAirCondI;
            module4.Room[Rnum].AccessDoors = module4.RoomPre25[Rnum].AccessDoors;
            module4.Room[Rnum].AccessDoorsI = module4.RoomPre25[Rnum].AccessDoorsI;
            module4.Room[Rnum].DegreeDay = 0;
            module4.Room[Rnum].EnergySrc = 0;
            module4.Room[Rnum].FREE3 = 0;
            module4.Room[Rnum].FREE4 = 0;
            module4.Room[Rnum].FREE5 = 0;
            module4.Room[Rnum].FREE6 = 0;
            module4.Room[Rnum].FREE7 = 0;
            module4.Room[Rnum].FREE8 = 0;
            module4.Room[Rnum].FREE9 = 0;
            module4.Room[Rnum].FREE10 = 0;
            module4.Room[Rnum].PricePerUnit = 0;
            module4.Room[Rnum].HeatWeaveArea = 0;
            module4.Room[Rnum].FREE13 = 0;
            module4.Room[Rnum].FREE14 = 0;
            module4.Room[Rnum].FREE15 = 0;
            module4.Room[Rnum].FREE16 = 0;
            module4.Room[Rnum].Free17 = 0;
            module4.Room[Rnum].FREE18 = 0;
            module4.Room[Rnum].Free19 = 0;
            module4.Room[Rnum].FREE20 = 0;
            module4.Room[Rnum].RoomNotes = "";
            module4.Room[Rnum].Designer = "";
            module4.Room[Rnum].PhoneNum = "";
            module4.Room[Rnum].FaxNum = "";
            module4.Room[Rnum].HWType = "";
            module4.Room[Rnum].HWUnheatableArea = "";
            module4.Room[Rnum].FREE27 = "";
            module4.Room[Rnum].FREE28 = "";
            module4.Room[Rnum].FREE29 = "";
            module4.Room[Rnum].FREE30 = "";
        }
        /// <summary>
        /// This lifts zone ZNum from the old layout. TubeFastener starts at 0, which in
        /// ConvertToNETZone picks the first fastener listed for the zone's floor and hose type, or
        /// the tape build for floor types 4 and 5.
        /// </summary>
        public static void ZonePre25_to_25(ref short ZNum)
        {
            module4.Zone[ZNum].Name = module4.ZonePre25[ZNum].Name;
            module4.Zone[ZNum].LongName = module4.ZonePre25[ZNum].LongName;
            module4.Zone[ZNum].Rooms = module4.ZonePre25[ZNum].Rooms;
            module4.Zone[ZNum].RoomPtr = module4.ZonePre25[ZNum].RoomPtr;
            module4.Zone[ZNum].SubZone = module4.ZonePre25[ZNum].SubZone;
            module4.Zone[ZNum].Report = module4.ZonePre25[ZNum].Report;
            module4.Zone[ZNum].Circuits = module4.ZonePre25[ZNum].Circuits;
            module4.Zone[ZNum].GPM = module4.ZonePre25[ZNum].GPM;
            module4.Zone[ZNum].TrunkSize = module4.ZonePre25[ZNum].TrunkSize;
            module4.Zone[ZNum].HoseType = module4.ZonePre25[ZNum].HoseType;
            module4.Zone[ZNum].HoseOptions = module4.ZonePre25[ZNum].HoseOptions;
            module4.Zone[ZNum].ManifoldDistance = module4.ZonePre25[ZNum].ManifoldDistance;
            module4.Zone[ZNum].MinCircuitLen = module4.ZonePre25[ZNum].MinCircuitLen;
            module4.Zone[ZNum].MaxCircuitLen = module4.ZonePre25[ZNum].MaxCircuitLen;
            module4.Zone[ZNum].CircuitRoundingFactor = module4.ZonePre25[ZNum].CircuitRoundingFactor;
            module4.Zone[ZNum].SupplyWaterTemp = module4.ZonePre25[ZNum].SupplyWaterTemp;
            module4.Zone[ZNum].DeltaT = module4.ZonePre25[ZNum].DeltaT;
            module4.Zone[ZNum].FloorType = module4.ZonePre25[ZNum].FloorType;
            module4.Zone[ZNum].SSpacing = module4.ZonePre25[ZNum].SSpacing;
            module4.Zone[ZNum].SHeight = module4.ZonePre25[ZNum].SHeight;
            module4.Zone[ZNum].SWidth = module4.ZonePre25[ZNum].SWidth;
            module4.Zone[ZNum].SWidthC = module4.ZonePre25[ZNum].SWidthC;
            module4.Zone[ZNum].SInsulation = module4.ZonePre25[ZNum].SInsulation;
            module4.Zone[ZNum].SConductivity = module4.ZonePre25[ZNum].SConductivity;
            module4.Zone[ZNum].SFillerC = module4.ZonePre25[ZNum].SFillerC;
            module4.Zone[ZNum].USubfloorT = module4.ZonePre25[ZNum].USubfloorT;
            module4.Zone[ZNum].USubfloorC = module4.ZonePre25[ZNum].USubfloorC;
            module4.Zone[ZNum].JSpacing = module4.ZonePre25[ZNum].JSpacing;
            module4.Zone[ZNum].JoistT = module4.ZonePre25[ZNum].JoistT;
            module4.Zone[ZNum].JoistC = module4.ZonePre25[ZNum].JoistC;
            module4.Zone[ZNum].SubfloorT = module4.ZonePre25[ZNum].SubfloorT;
            module4.Zone[ZNum].SubfloorC = module4.ZonePre25[ZNum].SubfloorC;
            module4.Zone[ZNum].STBelowEntran = module4.ZonePre25[ZNum].STBelowEntran;
            module4.Zone[ZNum].STAboveEntran = module4.ZonePre25[ZNum].STAboveEntran;
            module4.Zone[ZNum].TSThickness = module4.ZonePre25[ZNum].TSThickness;
            module4.Zone[ZNum].SlabT = module4.ZonePre25[ZNum].SlabT;
            module4.Zone[ZNum].SlabC = module4.ZonePre25[ZNum].SlabC;
            // 0 is also the value that selects the tape build for floor types 4 and 5.
            module4.Zone[ZNum].TubeFastener = 0;
            module4.Zone[ZNum].FREE2 = 0;
            module4.Zone[ZNum].FREE3 = 0;
            module4.Zone[ZNum].ZoneVoltage = 0;
            module4.Zone[ZNum].FREE5 = 0;
            module4.Zone[ZNum].FREE6 = 0;
            module4.Zone[ZNum].FREE7 = 0;
            module4.Zone[ZNum].FREE8 = 0;
            module4.Zone[ZNum].FREE9 = 0;
            module4.Zone[ZNum].FREE10 = 0;
            module4.Zone[ZNum].FREE11 = 0;
            module4.Zone[ZNum].FREE12 = 0;
            module4.Zone[ZNum].FREE13 = 0;
            module4.Zone[ZNum].FREE14 = 0;
            module4.Zone[ZNum].FREE15 = 0;
            module4.Zone[ZNum].FREE16 = 0;
            module4.Zone[ZNum].Free17 = 0;
            module4.Zone[ZNum].FREE18 = 0;
            module4.Zone[ZNum].Free19 = 0;
            module4.Zone[ZNum].FREE20 = 0;
            module4.Zone[ZNum].ZoneNotes = "";
            module4.Zone[ZNum].FREE22 = "";
            // ZoneController and ZoneVoltage start empty or 0, and ConvertToNETRoom copies them
            // into every room of this zone.
            module4.Zone[ZNum].ZoneController = "";
            module4.Zone[ZNum].FREE24 = "";
            module4.Zone[ZNum].FREE25 = "";
            module4.Zone[ZNum].FREE26 = "";
            module4.Zone[ZNum].FREE27 = "";
            module4.Zone[ZNum].FREE28 = "";
            module4.Zone[ZNum].FREE29 = "";
            module4.Zone[ZNum].FREE30 = "";
        }
        /// <summary>
        /// This is the same lift as MaterialPre25_to_25 for the pre-SubRay layout, including the
        /// manifold renumbering and the price-list rename. Only the source record differs.
        /// </summary>
        public static void MaterialPreSubray_to_Subray()
        {
            module4.Material.PriceList = module4.MaterialPreSubray.PriceList;
            module4.Material.PriceListName = module4.MaterialPreSubray.PriceListName;
            if (module4.Material.PriceListName == "Lanvefen List Prices")
                module4.Material.PriceListName = "IxmeNia List Prices";
            switch (module4.MaterialPreSubray.ManifoldType)
            {
                case 0:
                    module4.Material.ManifoldType = 0;
                    break;
                case 1:
                    module4.Material.ManifoldType = 2;
                    break;
                case 2:
                    module4.Material.ManifoldType = 1;
                    break;
                case 3:
                    module4.Material.ManifoldType = 7;
                    break;
                default:
                    module4.Material.ManifoldType = 8;
                    break;
            }
            module4.Material.ManifoldUnions = module4.MaterialPreSubray.ManifoldUnions;
            module4.Material.Num3_4MixTemp = module4.MaterialPreSubray.Num3_4MixTemp;
            module4.Material.Num1MixTemp = module4.MaterialPreSubray.Num1MixTemp;
            module4.Material.BalanceOption = module4.MaterialPreSubray.BalanceOption;
            module4.Material.IsolationValves = module4.MaterialPreSubray.IsolationValves;
            module4.Material.VentBoilerDrain = module4.MaterialPreSubray.VentBoilerDrain;
            module4.Material.ClampTypes = module4.MaterialPreSubray.ClampTypes;
            module4.Material.RepairKits = module4.MaterialPreSubray.RepairKits;
            module4.Material.NailTites = module4.MaterialPreSubray.NailTites;
            module4.Material.StapleGun = module4.MaterialPreSubray.StapleGun;
            module4.Material.HoseUnwinder = module4.MaterialPreSubray.HoseUnwinder;
            module4.Material.PressureTestKits = module4.MaterialPreSubray.PressureTestKits;
            module4.Material.ShureTite = module4.MaterialPreSubray.ShureTite;
            module4.Material.O2Remover = module4.MaterialPreSubray.O2Remover;
            module4.Material.SystemChemicals = module4.MaterialPreSubray.SystemChemicals;
            module4.Material.NonHoseVolume = module4.MaterialPreSubray.NonHoseVolume;
            module4.Material.NumStickTemps = module4.MaterialPreSubray.NumStickTemps;
            module4.Material.VIPControl = module4.MaterialPreSubray.VIPControl;
            module4.Material.Num11_2MixValves = module4.MaterialPreSubray.Num11_2MixValves;
            module4.Material.Num11_4MixValves = module4.MaterialPreSubray.Num11_4MixValves;
            module4.Material.ShippingCost = Convert.ToInt64(module4.MaterialPreSubray.ShippingCost);
            module4.Material.Taxes = module4.MaterialPreSubray.Taxes;
            module4.Material.NumHydroControls = module4.MaterialPreSubray.NumHydroControls;
            module4.Material.HydroControlPart = module4.MaterialPreSubray.HydroControlPart;
            module4.Material.HydroControlDesc = module4.MaterialPreSubray.HydroControlDesc;
            module4.Material.HydroControlPrice = Convert.ToInt64(module4.MaterialPreSubray.HydroControlPrice);
            module4.Material.HydroControlShipping = Convert.ToInt64(module4.MaterialPreSubray.HydroControlShipping);
            module4.Material.QuoteGoodFor = module4.MaterialPreSubray.QuoteGoodFor;
            module4.Material.PexManifoldType = 0;
            module4.Material.PexClampTypes = 0;
            module4.Material.PexRepairKits = 0;
            module4.Material.PexToolChoice = 0;
            module4.Material.PexCutterType = 0;
            module4.Material.BendSupports = 0;
            module4.Material.Boxed = Convert.ToString(0);
            module4.Material.CustomCutM12 = 0;
            module4.Material.EPEXCustomCutM12 = 0;
            module4.Material.EPEXBalanceOption = 0;
            module4.Material.Num2MixValves = 0;
            module4.Material.SqueezeTitePliers = 0;
            module4.Material.V120PowerLeads = 0;
            module4.Material.DoubleSidedTape = 0;
            module4.Material.ReplacementSensor = 0;
            module4.Material.V240PowerLeads = 0;
            module4.Material.InstallationKits = 0;
            module4.Material.CustomMultiplier = 1;
            module4.Material.StapleGunExtensionArm = 0;
            module4.Material.OnixStapleGun = 0;
            module4.Material.PexStapleGun = 0;
            module4.Material.FoamboardStapler = 0;
            module4.Material.FoamboardScrewClipTool = 0;
            module4.Material.FloorSensor = 0;
            module4.Material.ClipTieClipper = 0;
            module4.Material.AirThermostat = 0;
            module4.Material.MirrorDefogger = 0;
            module4.Material.MixMethod = "";
            module4.Material.Autofill = "";
            module4.Material.HighTempZones = "";
            module4.Material.HighTempGPM = "";
            module4.Material.DomesticHotWaterZones = "";
            module4.Material.QuoteHydroControls = "";
            module4.Material.CazzBrassTransition = "";
            module4.Material.EPEXCazzBrassTransition = "";
            module4.Material.RingMasterTool = "";
            module4.Material.REMSTool = "";
            module4.Material.SubRayTape = 0;
            module4.Material.ConductionPanels = 0;
            module4.Material.CornerSweeps15 = 0;
            module4.Material.CornerSweeps18 = 0;
            module4.Material.CChannelCovers15 = 0;
            module4.Material.CChannelCovers18 = 0;
            module4.Material.QuoteCCovers = 0;
            module4.Material.ManifoldBox = 0;
            module4.Material.QuoteACovers = 0;
            module4.Material.HeaderSticks15 = 0;
            module4.Material.HeaderSticks18 = 0;
            module4.Material.Sleepers15 = 0;
            module4.Material.Sleepers18 = 0;
        }
        /// <summary>
        /// This lifts the SubRay layout into the current one. Most fields, the pipe options
        /// included, are copied. Only the accessory fields added after this layout get 0.
        /// </summary>
        public static void MaterialSubray_to_Subray802()
        {
            module4.Material.PriceList = module4.MaterialPreSubray802.PriceList;
            module4.Material.PriceListName = module4.MaterialPreSubray802.PriceListName;
            if (module4.Material.PriceListName == "Lanvefen List Prices")
                module4.Material.PriceListName = "IxmeNia List Prices";
            // Even this layout keeps the short manifold list, so the same renumbering applies.
            // Codes 4 and up become 8 ("None").
            switch (module4.MaterialPreSubray802.ManifoldType)
            {
                case 0:
                    module4.Material.ManifoldType = 0;
                    break;
                case 1:
                    module4.Material.ManifoldType = 2;
                    break;
                case 2:
                    module4.Material.ManifoldType = 1;
                    break;
                case 3:
                    module4.Material.ManifoldType = 7;
                    break;
                default:
                    module4.Material.ManifoldType = 8;
                    break;
            }
            module4.Material.ManifoldUnions = module4.MaterialPreSubray802.ManifoldUnions;
            module4.Material.Num3_4MixTemp = module4.MaterialPreSubray802.Num3_4MixTemp;
            module4.Material.Num1MixTemp = module4.MaterialPreSubray802.Num1MixTemp;
            module4.Material.BalanceOption = module4.MaterialPreSubray802.BalanceOption;
            module4.Material.IsolationValves = module4.MaterialPreSubray802.IsolationValves;
            module4.Material.VentBoilerDrain = module4.MaterialPreSubray802.VentBoilerDrain;
            module4.Material.ClampTypes = module4.MaterialPreSubray802.ClampTypes;
            module4.Material.RepairKits = module4.MaterialPreSubray802.RepairKits;
            module4.Material.NailTites = module4.MaterialPreSubray802.NailTites;
            module4.Material.StapleGun = module4.MaterialPreSubray802.StapleGun;
            module4.Material.HoseUnwinder = module4.MaterialPreSubray802.HoseUnwinder;
            module4.Material.PressureTestKits = module4.MaterialPreSubray802.PressureTestKits;
            module4.Material.ShureTite = module4.MaterialPreSubray802.ShureTite;
            module4.Material.O2Remover = module4.MaterialPreSubray802.O2Remover;
            module4.Material.SystemChemicals = module4.MaterialPreSubray802.SystemChemicals;
            module4.Material.NonHoseVolume = module4.MaterialPreSubray802.NonHoseVolume;
            module4.Material.NumStickTemps = module4.MaterialPreSubray802.NumStickTemps;
            module4.Material.VIPControl = module4.MaterialPreSubray802.VIPControl;
            module4.Material.Num11_2MixValves = module4.MaterialPreSubray802.Num11_2MixValves;
            module4.Material.Num11_4MixValves = module4.MaterialPreSubray802.Num11_4MixValves;
            module4.Material.ShippingCost = Convert.ToInt64(module4.MaterialPreSubray802.ShippingCost);
            module4.Material.Taxes = module4.MaterialPreSubray802.Taxes;
            module4.Material.NumHydroControls = module4.MaterialPreSubray802.NumHydroControls;
            module4.Material.HydroControlPart = module4.MaterialPreSubray802.HydroControlPart;
            module4.Material.HydroControlDesc = module4.MaterialPreSubray802.HydroControlDesc;
            module4.Material.HydroControlPrice = Convert.ToInt64(module4.MaterialPreSubray802.HydroControlPrice);
            module4.Material.HydroControlShipping = Convert.ToInt64(module4.MaterialPreSubray802.HydroControlShipping);
            module4.Material.QuoteGoodFor = module4.MaterialPreSubray802.QuoteGoodFor;
            // PexManifoldType keeps its combined manifold and clamp code. ConvertToNETMaterial
            // splits it later.
            module4.Material.PexManifoldType = module4.MaterialPreSubray802.PexManifoldType;
            module4.Material.PexClampTypes = module4.MaterialPreSubray802.PexClampTypes;
            module4.Material.PexRepairKits = module4.MaterialPreSubray802.PexRepairKits;
            module4.Material.PexToolChoice = module4.MaterialPreSubray802.PexToolChoice;
            module4.Material.PexCutterType = module4.MaterialPreSubray802.PexCutterType;
            module4.Material.BendSupports = module4.MaterialPreSubray802.BendSupports;
            module4.Material.Boxed = module4.MaterialPreSubray802.Boxed;
            module4.Material.CustomCutM12 = module4.MaterialPreSubray802.CustomCutM12;
            module4.Material.EPEXCustomCutM12 = module4.MaterialPreSubray802.EPEXCustomCutM12;
            module4.Material.EPEXBalanceOption = module4.MaterialPreSubray802.EPEXBalanceOption;
            module4.Material.Num2MixValves = module4.MaterialPreSubray802.Num2MixValves;
            module4.Material.SqueezeTitePliers = module4.MaterialPreSubray802.SqueezeTitePliers;
            module4.Material.V120PowerLeads = module4.MaterialPreSubray802.V120PowerLeads;
            module4.Material.DoubleSidedTape = module4.MaterialPreSubray802.DoubleSidedTape;
            module4.Material.ReplacementSensor = module4.MaterialPreSubray802.ReplacementSensor;
            module4.Material.V240PowerLeads = module4.MaterialPreSubray802.V240PowerLeads;
            module4.Material.InstallationKits = module4.MaterialPreSubray802.InstallationKits;
            module4.Material.CustomMultiplier = module4.MaterialPreSubray802.CustomMultiplier;
            module4.Material.StapleGunExtensionArm = module4.MaterialPreSubray802.StapleGunExtensionArm;
            module4.Material.OnixStapleGun = module4.MaterialPreSubray802.OnixStapleGun;
            module4.Material.PexStapleGun = module4.MaterialPreSubray802.PexStapleGun;
            module4.Material.FoamboardStapler = module4.MaterialPreSubray802.FoamboardStapler;
            module4.Material.FoamboardScrewClipTool = module4.MaterialPreSubray802.FoamboardScrewClipTool;
            module4.Material.FloorSensor = module4.MaterialPreSubray802.FloorSensor;
            module4.Material.ClipTieClipper = module4.MaterialPreSubray802.ClipTieClipper;
            module4.Material.AirThermostat = module4.MaterialPreSubray802.AirThermostat;
            module4.Material.MirrorDefogger = module4.MaterialPreSubray802.MirrorDefogger;
            module4.Material.MixMethod = module4.MaterialPreSubray802.MixMethod;
            module4.Material.Autofill = module4.MaterialPreSubray802.Autofill;
            module4.Material.HighTempZones = module4.MaterialPreSubray802.HighTempZones;
            module4.Material.HighTempGPM = module4.MaterialPreSubray802.HighTempGPM;
            module4.Material.DomesticHotWaterZones = module4.MaterialPreSubray802.DomesticHotWaterZones;
            module4.Material.QuoteHydroControls = module4.MaterialPreSubray802.QuoteHydroControls;
            module4.Material.CazzBrassTransition = module4.MaterialPreSubray802.CazzBrassTransition;
            module4.Material.EPEXCazzBrassTransition = module4.MaterialPreSubray802.EPEXCazzBrassTransition;
            module4.Material.RingMasterTool = module4.MaterialPreSubray802.RingMasterTool;
            module4.Material.REMSTool = module4.MaterialPreSubray802.REMSTool;
            module4.Material.SubRayTape = module4.MaterialPreSubray802.SubRayTape;
            module4.Material.ConductionPanels = module4.MaterialPreSubray802.ConductionPanels;
            module4.Material.CornerSweeps15 = module4.MaterialPreSubray802.CornerSweeps15;
            module4.Material.CornerSweeps18 = module4.MaterialPreSubray802.CornerSweeps18;
            module4.Material.CChannelCovers15 = module4.MaterialPreSubray802.CChannelCovers15;
            module4.Material.CChannelCovers18 = module4.MaterialPreSubray802.CChannelCovers18;
            module4.Material.QuoteCCovers = module4.MaterialPreSubray802.QuoteCCovers;
            module4.Material.ManifoldBox = module4.MaterialPreSubray802.ManifoldBox;
            module4.Material.QuoteACovers = 0;
            module4.Material.HeaderSticks15 = 0;
            module4.Material.HeaderSticks18 = 0;
            module4.Material.Sleepers15 = 0;
            module4.Material.Sleepers18 = 0;
        }
    }
}
