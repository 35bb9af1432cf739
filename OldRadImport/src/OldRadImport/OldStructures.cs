/*
 * Declares, as public structs nested in one class, the field layouts of several record kinds (file
 * header, registration, project, room, zone, material list and three small 'New' records) in
 * successive releases, next to the current layout of each. The types hold data only, and the class
 * has no fields and only an empty constructor, so the structs are linked only by matching field
 * names and types. Older material-list layouts mostly grow by adding fields to the end of the one
 * before. The current layouts reorder, rename and retype fields, as their trailing markers show.
 * All are mutable value types, so assigning one copies every field, while any array inside is
 * shared by reference.
 */
using Microsoft.VisualBasic;
using VB = Microsoft.VisualBasic;

namespace OldRadImport
{
    /// <summary>
    /// Serves only to group the nested types, which are named from outside as
    /// OldStructures.Room_Type and so on; no instance is needed to declare or fill any of them.
    /// </summary>
    public class OldStructures
    {
        /// <summary>
        /// Sets nothing, since the class holds no state of its own.
        /// </summary>
        public OldStructures() { }

        /// <summary>
        /// This is the previous release structure of a 'FileHeader'.
        /// </summary>
        public struct FileHeaderOld_Type
        {
            /// <summary>
            /// Has the same three string fields, in the same order and of the same types, as
            /// FileHeader_Type. In a value made with new, each string is null until it is assigned.
            /// </summary>
            public string Sig;
            public string FileVer;
            public string WINRADVER;
        }
        /// <summary>
        /// This is the current release structure of a 'FileHeader'.
        /// </summary>
        public struct FileHeader_Type
        {
            /// <summary>
            /// Matches FileHeaderOld_Type field for field, so moving a header between the two
            /// layouts is a plain member-by-member copy.
            /// </summary>
            public string Sig;
            public string FileVer;
            public string WINRADVER;
        }
        /// <summary>
        /// This is the previous release structure of a 'Material_List'.
        /// </summary>
        public struct Material_ListOld_Type
        {
            /// <summary>
            /// The largest of the older material-list layouts. It holds every field of
            /// PreSubray_802_Material_List_Type in the same order and of the same types, except
            /// that the three money fields are long here rather than decimal. After ManifoldBox it
            /// adds QuoteACovers, HeaderSticks15/18 and Sleepers15/18.
            /// </summary>
            public short PriceList;
            public string PriceListName; // *
            /// <summary>
            /// A short code in every old layout. Material_List_Type keeps a string under the same
            /// name, as it does for ClampTypes, PexManifoldType and PexClampTypes.
            /// </summary>
            public short ManifoldType;
            public short ManifoldUnions;
            /// <summary>
            /// Material_List_Type holds the mixing counts as MixTemp3_4, MixTemp1, MixValves11_2,
            /// MixValves11_4 and MixValves2. All of them are short, like these, so only the names
            /// differ.
            /// </summary>
            public short Num3_4MixTemp;
            public short Num1MixTemp;
            public short BalanceOption;
            public short IsolationValves;
            public short VentBoilerDrain;
            public short ClampTypes;
            public short RepairKits;
            /// <summary>
            /// NailTites, ShureTite and SystemChemicals appear in every old material-list layout
            /// but have no field of the same name in Material_List_Type.
            /// </summary>
            public short NailTites;
            /// <summary>
            /// StapleGun, PressureTestKits and O2Remover are short counts here but bool in
            /// Material_List_Type.
            /// </summary>
            public short StapleGun;
            public short HoseUnwinder;
            public short PressureTestKits;
            public short ShureTite;
            public short O2Remover;
            public short SystemChemicals;
            public float NonHoseVolume; // *
            public short NumStickTemps;
            public short VIPControl;
            /// <summary>
            /// Sits in the slot that Material_List_Type_v20 and Pre25_Material_List_Type name
            /// Num1MixValves; from PreSubray_Material_List_Type on, the slot carries this name.
            /// </summary>
            public short Num11_2MixValves;
            public short Num11_4MixValves;
            /// <summary>
            /// This field holds whole numbers only, where the PreSubray layouts hold decimal. An
            /// older value is rounded by Convert.ToInt64, halves to even, so 12.50m becomes 12.
            /// </summary>
            public long ShippingCost; // *
            public float Taxes; // *
            public short NumHydroControls;
            public string HydroControlPart; // *
            public string HydroControlDesc; // *
            /// <summary>
            /// Whole numbers only, like ShippingCost above. Material_List_Type holds this and
            /// HydroControlShipping as float, which is exact for whole values up to 16,777,216 in
            /// size.
            /// </summary>
            public long HydroControlPrice; // *
            public long HydroControlShipping; // *
            /// <summary>
            /// Material_List_Type_v20 ends with this field. Every field below first appears in
            /// Pre25_Material_List_Type or a later layout.
            /// </summary>
            public short QuoteGoodFor;
            public short PexManifoldType; // *
            public short PexClampTypes;
            public short PexRepairKits;
            public short PexToolChoice; // *
            public short PexCutterType;
            /// <summary>
            /// In Pre25_Material_List_Type the same slot is named PexBendSupports.
            /// Material_List_Type holds it as bool.
            /// </summary>
            public short BendSupports;
            public string Boxed; // *
            /// <summary>
            /// The fields from here through EPEXCazzBrassTransition first appear in
            /// PreSubray_Material_List_Type and keep their order in every later old layout.
            /// </summary>
            public short CustomCutM12;
            public short EPEXCustomCutM12; // *
            public short EPEXBalanceOption; // *
            /// <summary>
            /// Renamed MixValves2 in Material_List_Type, still short.
            /// </summary>
            public short Num2MixValves; // *
            public short SqueezeTitePliers; // *
            public short V120PowerLeads; // *
            public short DoubleSidedTape; // *
            public short ReplacementSensor; // *
            public short V240PowerLeads; // *
            public short InstallationKits; // *
            public float CustomMultiplier; // *
            /// <summary>
            /// StapleGunExtensionArm, OnixStapleGun, PexStapleGun, FoamboardStapler,
            /// FoamboardScrewClipTool and ClipTieClipper are float here and bool in
            /// Material_List_Type. FloorSensor, AirThermostat and MirrorDefogger, float here too,
            /// become short there.
            /// </summary>
            public float StapleGunExtensionArm; // *
            public float OnixStapleGun; // *
            public float PexStapleGun; // *
            public float FoamboardStapler; // *
            public float FoamboardScrewClipTool; // *
            public float FloorSensor; // *
            public float ClipTieClipper; // *
            public float AirThermostat; // *
            public float MirrorDefogger; // *
            /// <summary>
            /// MixMethod, HighTempZones, HighTempGPM, DomesticHotWaterZones and both
            /// CazzBrassTransition fields stay strings in Material_List_Type. Autofill,
            /// QuoteHydroControls, RingMasterTool and REMSTool become bool there.
            /// </summary>
            public string MixMethod; // *
            public string Autofill; // *
            public string HighTempZones; // *
            public string HighTempGPM; // *
            public string DomesticHotWaterZones; // *
            public string QuoteHydroControls; // *
            public string CazzBrassTransition; // *
            public string EPEXCazzBrassTransition; // *
            /// <summary>
            /// This and REMSTool sit in the two slots that PreSubray_Material_List_Type names
            /// FREE29 and FREE30. They first carry these names in PreSubray_802_Material_List_Type.
            /// </summary>
            public string RingMasterTool; // *
            public string REMSTool; // *
            /// <summary>
            /// The fields from here through ManifoldBox appear only in
            /// PreSubray_802_Material_List_Type and this layout; none of them is in
            /// PreSubray_Material_List_Type.
            /// </summary>
            public short SubRayTape;
            public short ConductionPanels;
            public short CornerSweeps15;
            public short CornerSweeps18;
            public short CChannelCovers15;
            public short CChannelCovers18;
            /// <summary>
            /// QuoteCCovers, ManifoldBox and QuoteACovers are short here and bool in
            /// Material_List_Type.
            /// </summary>
            public short QuoteCCovers; // *
            public short ManifoldBox; // *
            public short QuoteACovers; // *
            /// <summary>
            /// The HeaderSticks and Sleepers fields appear in no other old layout.
            /// Material_List_Type keeps all four under the same names, as short.
            /// </summary>
            public short HeaderSticks15; // *
            public short HeaderSticks18; // *
            public short Sleepers15; // *
            public short Sleepers18; // *        
        }
        /// <summary>
        /// This is the current release structure of a 'Material_List'.
        /// </summary>
        public struct Material_List_Type
        {
            /// <summary>
            /// The old layouts hold this as float. It is rounded to a whole number, halves to even,
            /// so 2.7f becomes 3 and 2.5f becomes 2. A float outside -32,768 to 32,767 throws
            /// OverflowException.
            /// </summary>
            public short AirThermostat;
            /// <summary>
            /// The old layouts store this as a string. Only the exact string "1" gives true; any
            /// other text, "" and null give false.
            /// </summary>
            public bool Autofill; // Different type
            /// <summary>
            /// From AirThermostat to VIPControl the fields run mostly in alphabetical order rather
            /// than in the order of the old layouts. A field's position here therefore says nothing
            /// about where its counterpart sits in an old layout; only the name links them.
            /// </summary>
            public short BalanceOption;
            public bool BendSupports; // Different type
            public string Boxed;
            public string CazzBrassTransition;
            public short CChannelCovers15;
            public short CChannelCovers18;
            /// <summary>
            /// The old layouts hold a short code here, which the conversion turns into the clamp's
            /// name. A code with no name leaves this unset.
            /// </summary>
            public string ClampTypes; // Different type
            public bool ClipTieClipper; // Different type
            public short ConductionPanels;
            public short CornerSweeps15;
            public short CornerSweeps18;
            public short CustomCutM12;
            /// <summary>
            /// Float in every material-list layout that has it, so it needs no conversion.
            /// </summary>
            public float CustomMultiplier;
            public string DomesticHotWaterZones;
            public short DoubleSidedTape;
            public short EPEXBalanceOption;
            public string EPEXCazzBrassTransition;
            public short EPEXCustomCutM12;
            /// <summary>
            /// The old layouts hold this as float, so the same rounding applies as for
            /// AirThermostat.
            /// </summary>
            public short FloorSensor;
            public bool FoamboardStapler; // Different type
            public bool FoamboardScrewClipTool; // Different type
            public short HeaderSticks15;
            public short HeaderSticks18;
            public string HighTempGPM;
            public string HighTempZones;
            public short HoseUnwinder;
            public string HydroControlDesc;
            public string HydroControlPart;
            /// <summary>
            /// Float here, decimal in the v20, Pre25 and both PreSubray layouts, and long in
            /// Material_ListOld_Type. A decimal price with cents has no exact float; for example,
            /// 1234.56m would be held as about 1234.5601.
            /// </summary>
            public float HydroControlPrice; // Different type
            public float HydroControlShipping; // Different type
            public short IsolationValves;
            public short InstallationKits;
            public bool ManifoldBox; // Different type
            /// <summary>
            /// The old layouts hold a short code here, which the conversion turns into the
            /// manifold's name, as for ClampTypes.
            /// </summary>
            public string ManifoldType; // Different type
            public short ManifoldUnions;
            /// <summary>
            /// The old layouts hold this as float, so the same rounding applies as for
            /// AirThermostat.
            /// </summary>
            public short MirrorDefogger;
            public string MixMethod;
            /// <summary>
            /// Float in every material-list layout, old and current.
            /// </summary>
            public float NonHoseVolume;
            /// <summary>
            /// No field here matches Num1MixValves of Material_List_Type_v20 and
            /// Pre25_Material_List_Type. The mixing fields are this one, MixTemp3_4 and the three
            /// MixValves counts.
            /// </summary>
            public short MixTemp1;
            public short MixValves2; // Renamed
            public short MixTemp3_4;
            public short MixValves11_2; // Renamed
            public short MixValves11_4; // Renamed
            public short NumHydroControls;
            public short NumStickTemps;
            public bool O2Remover; // Different type
            public bool OnixStapleGun; // Different type
            /// <summary>
            /// Short in every old layout that has it and string here, like PexManifoldType below.
            /// </summary>
            public string PexClampTypes; // Different type
            public short PexCutterType;
            public string PexManifoldType; // Different type
            public short PexRepairKits;
            public bool PexStapleGun; // Different type
            /// <summary>
            /// Short in every layout that has it, so it carries over as it stands.
            /// </summary>
            public short PexToolChoice;
            public bool PressureTestKits; // Different type
            public short PriceList;
            public string PriceListName;
            public bool QuoteACovers; // Different type
            public bool QuoteCCovers; // Different type
            public short QuoteGoodFor;
            /// <summary>
            /// The old layouts store this as a string, read as for Autofill but inverted: "1" gives
            /// false and anything else true.
            /// </summary>
            public bool QuoteHydroControls; // Different type
            /// <summary>
            /// A string in the old layouts that have it and bool here, like RingMasterTool.
            /// PreSubray_Material_List_Type has neither field, only FREE29 and FREE30 in their
            /// slots.
            /// </summary>
            public bool REMSTool; // Different type
            public short RepairKits;
            public short ReplacementSensor;
            public bool RingMasterTool; // Different type
            /// <summary>
            /// A float keeps about seven significant digits. A long from Material_ListOld_Type can
            /// round: 16,777,217 becomes 16,777,216. A decimal from the other old layouts is first
            /// rounded to a whole number in Material_ListOld_Type.ShippingCost.
            /// </summary>
            public float ShippingCost; // Different type
            public short Sleepers15;
            public short Sleepers18;
            public bool SqueezeTitePliers; // Different type
            public bool StapleGun; // Different type
            public bool StapleGunExtensionArm; // Different type
            public short SubRayTape;
            public float Taxes; // Different type
            public short V120PowerLeads;
            public short V240PowerLeads;
            public short VentBoilerDrain;
            public short VIPControl;
            /// <summary>
            /// This field and all after it, through Socket091, have no counterpart of any name in
            /// the old material-list layouts. A value made with new and filled only from an old
            /// layout keeps 0 in each of them until it is set.
            /// </summary>
            public short Flowguard3_4;
            public short Flowguard1;
            public short HeatExchanger50K;
            public short HeatExchanger80K;
            public short HeatExchanger100K;
            public short HeatExchanger150K;
            public short HeatExchanger225K;
            public short HeatExchanger500K;
            public short AirRemover3_4;
            public short AirRemover1;
            public short AirRemover11_4;
            public short AirRemover11_2;
            public short ExpansionTank2_1Gal;
            public short ExpansionTank4_7Gal;
            public short ExpansionTank6_6Gal;
            public short TempGuage;
            public short PressureGuage;
            public short BrassWell;
            public short BrassUnionWithORing;
            public short InjectionPumpMixingControl;
            public short Control3WayValve3WaySweat3_4;
            public short Control3WayValve3WaySweat;
            public short HouseControl370;
            public short HouseControl371;
            public short ZoneControl368;
            public short ZoneControl369;
            public short Thermostat054;
            public short Thermostat062;
            public short Thermostat063;
            public short SingleZoneRelayBox;
            public short Z321PriorityRelayBox;
            public short Z46351PriorityRelayBox;
            public short UniversalDEC;
            public short UniversalReset;
            public short DualTempBlankCoverPlate;
            public short D24VThermostat;
            public short SunneND24VThermostat;
            public short SunneOptionalSensor;
            public short D120VThermostat;
            public short D240VThermostat;
            public short PD120VThermostat;
            public short PD240VThermostat;
            public short ExtraFloorSensor;
            public short HSC2;
            public short LCD1H;
            public short Control661;
            public short Control662;
            public short Detector090;
            public short Detector093;
            public short Socket091;
        }
        /// <summary>
        /// This is the v2.0 release structure of a 'Material_List'.
        /// </summary>
        public struct Material_List_Type_v20
        {
            /// <summary>
            /// Ends at QuoteGoodFor. Its shared fields match the start of Pre25_Material_List_Type
            /// in name, type and order.
            /// </summary>
            public short PriceList;
            public string PriceListName; // *
            public short ManifoldType;
            public short ManifoldUnions;
            public short Num3_4MixTemp;
            public short Num1MixTemp;
            public short BalanceOption;
            public short IsolationValves;
            public short VentBoilerDrain;
            public short ClampTypes;
            public short RepairKits;
            public short NailTites;
            public short StapleGun;
            public short HoseUnwinder;
            public short PressureTestKits;
            public short ShureTite;
            public short O2Remover;
            public short SystemChemicals;
            public float NonHoseVolume;
            public short NumStickTemps;
            public short VIPControl;
            public short Num1MixValves;
            public short Num11_4MixValves;
            /// <summary>
            /// Decimal holds base-ten amounts exactly. The same three money fields are decimal in
            /// Pre25 and both PreSubray layouts, long in Material_ListOld_Type and float in
            /// Material_List_Type.
            /// </summary>
            public decimal ShippingCost;
            public float Taxes;
            public short NumHydroControls;
            public string HydroControlPart;
            public string HydroControlDesc;
            public decimal HydroControlPrice;
            public decimal HydroControlShipping;
            public short QuoteGoodFor;
        }
        /// <summary>
        /// This is the previous release structure of a 'NewProject'.
        /// </summary>
        public struct NewProject_Type
        {
            /// <summary>
            /// Holds only contractor and company contact strings plus MaxSnowfall. No other struct
            /// here has fields of these contact names.
            /// </summary>
            public string Contractor;
            public string ContractorAddress1;
            public string ContractorAddress2;
            public string CompanyAddress1;
            public string CompanyAddress2;
            public string ContractorZip;
            public string CompanyZip;
            public string ContractorPhoneNum;
            public string ContractorFaxNum;
            /// <summary>
            /// Float, like the SMMaxSnowfall field of the room layouts, though the names differ.
            /// </summary>
            public float MaxSnowfall;
        }
        /// <summary>
        /// This is the previous release structure of a 'NewRoom'.
        /// </summary>
        public struct NewRoom_Type
        {
            /// <summary>
            /// A single short; no room layout here has a field of this name.
            /// </summary>
            public short SMPercentage;
        }
        /// <summary>
        /// This is the previous release structure of a 'NewZoneInfo'.
        /// </summary>
        public struct NewZoneInfo_Type
        {
            /// <summary>
            /// All four are float. GPM is also float in every zone layout, while ZoneCircuitLength,
            /// PanelLoad and Head have no field of the same name in any zone layout.
            /// </summary>
            public float ZoneCircuitLength;
            public float PanelLoad;
            public float GPM;
            public float Head;
        }
        /// <summary>
        /// This is the pre-2.5 release structure of a 'Material_List'.
        /// </summary>
        public struct Pre25_Material_List_Type
        {
            /// <summary>
            /// Material_List_Type_v20 field for field, followed by PexManifoldType through Boxed.
            /// Later layouts name the PexBendSupports slot BendSupports.
            /// </summary>
            public short PriceList;
            public string PriceListName;
            public short ManifoldType;
            public short ManifoldUnions;
            public short Num3_4MixTemp;
            public short Num1MixTemp;
            public short BalanceOption;
            public short IsolationValves;
            public short VentBoilerDrain;
            public short ClampTypes;
            public short RepairKits;
            public short NailTites;
            public short StapleGun;
            public short HoseUnwinder;
            public short PressureTestKits;
            public short ShureTite;
            public short O2Remover;
            public short SystemChemicals;
            public float NonHoseVolume;
            public short NumStickTemps;
            public short VIPControl;
            public short Num1MixValves;
            public short Num11_4MixValves;
            /// <summary>
            /// Decimal, as in Material_List_Type_v20. Only Material_ListOld_Type turns the three
            /// money fields into long.
            /// </summary>
            public decimal ShippingCost;
            public float Taxes;
            public short NumHydroControls;
            public string HydroControlPart;
            public string HydroControlDesc;
            public decimal HydroControlPrice;
            public decimal HydroControlShipping;
            public short QuoteGoodFor;
            public short PexManifoldType;
            public short PexClampTypes;
            public short PexRepairKits;
            public short PexToolChoice;
            public short PexCutterType;
            public short PexBendSupports;
            public string Boxed;
        }
        /// <summary>
        /// This is the pre-2.5 release structure of a 'Project'.
        /// </summary>
        public struct Pre25_Project_Type
        {
            /// <summary>
            /// Matches the first seventeen fields of ProjectOld_Type, Name through Metric, in name,
            /// type and order.
            /// </summary>
            public string Name;
            public string Notes;
            /// <summary>
            /// Named ClassType in Project_Type, still short.
            /// </summary>
            public short Class_Renamed;
            public string Number;
            public string QuoteNumber;
            public string Customer;
            public string Address1;
            public string Address2;
            public string City;
            public string State;
            public string Zip;
            public float Outdoortemp;
            public float Elevation;
            public float AveWindSpeed;
            public float Glycol;
            public short GlycolT;
            /// <summary>
            /// Short in both older project layouts and bool in Project_Type.
            /// </summary>
            public short Metric;
        }
        /// <summary>
        /// This is the pre-2.5 release structure of a 'Room'.
        /// </summary>
        public struct Pre25_Room_Type
        {
            /// <summary>
            /// Matches RoomOld_Type field for field from Name through AccessDoorsI. RoomOld_Type
            /// then adds degree-day, energy, note and spare FREE fields.
            /// </summary>
            public string Name;
            public string LongName;
            public short Zone;
            public short Next_Room;
            public short Report;
            public float IndoorDesignTemp;
            public float MaxEffectiveSurface;
            public short SizeAs;
            public float Length;
            public float Width;
            public float Area;
            public float Perimeter;
            public float UnheatedFloorArea;
            public float HeatedFloorArea;
            public short SpaceBelow;
            public float TempBelow;
            public short CrawlSpaceInsulation;
            public float HSlabInsulationArea;
            public float HInsulationT;
            public float FFacedInsulationT;
            public float FFacedInsulationC;
            public float ExposedSlabPerimeter;
            public float SkinTemp;
            public float SlabPerimeterInsulationLen;
            public float PerimeterInsulationDepth;
            public float PerimeterInsulationT;
            public float PerimeterInsulationC;
            public float TopFloorCoveringEmittance;
            public short FloorCovering;
            public float F1_CoveringT;
            public float F1_Conductivity;
            public short F1_CarpetFlag;
            public float F2_CoveringT;
            public float F2_Conductivity;
            public short F2_CarpetFlag;
            public float F3_CoveringT;
            public float F3_Conductivity;
            public short F3_CarpetFlag;
            public float F4_CoveringT;
            public float F4_Conductivity;
            public short F4_CarpetFlag;
            /// <summary>
            /// These ELen fields, EntranSpacing and BandEntranSpacing keep their types in Room_Type
            /// but are renamed there with H or Hose, such as NumHLenBetweenJoists and HoseSpacing.
            /// </summary>
            public short NumELenBetweenJoists;
            public short NumELenBetweenSleepers;
            public float EntranSpacing;
            public float HighHeatingIntensityArea;
            public float BandEntranSpacing;
            public short ELenBetweenJoistsBand;
            public short ELenBetweenSleepersBand;
            public float SMMaxSnowfall;
            public float SMHeightAboveGround;
            public short SMShielding;
            public short SMClass;
            public short HeatLossAs;
            /// <summary>
            /// Short here and bool in Room_Type.
            /// </summary>
            public short CalculateHeatLoss;
            public float TotalHeatLoss;
            public short InfiltrationAs;
            public float CFM;
            public float ACH;
            public short NumStories;
            public short ShieldingClass;
            public float AveCeilingHeight;
            public float WallLen;
            public float WallHeight;
            public float WallRV;
            public float SillCrackI;
            public float CeilingJointI;
            public float WindowArea;
            public float WindowRV;
            public float WindowI;
            public float WFrameI;
            public float DoorArea;
            public float DoorRV;
            public float DoorI;
            public float DFrameI;
            public float HLUnheatedFloorArea;
            public float FloorRV;
            public float ExposedCeilingArea;
            public short ExposedCeilingAreaFlag;
            public float CeilingRV;
            public float SkylightArea;
            public float SkylightRV;
            public float SkylightI;
            public float SFrameI;
            public short Fireplaces;
            public float FireplacesI;
            public short ExhaustFans;
            public float ExhaustFansI;
            public short RLightFixtures;
            public float RLightFixturesI;
            public short PipeDuctPenetrations;
            public float PipeDuctPenetrationI;
            public short BoilersHeatersAirCond;
            public float BoilersHeatersAirCondI;
            public short AccessDoors;
            public float AccessDoorsI;
        }
        /// <summary>
        /// This is the pre-2.5 release structure of a 'Zone'.
        /// </summary>
        public struct Pre25_Zone_Type
        {
            /// <summary>
            /// Matches the first thirty-seven fields of ZoneOld_Type, Name through SlabC, in name,
            /// type and order.
            /// </summary>
            public string Name;
            public string LongName;
            public short Rooms;
            public short RoomPtr;
            /// <summary>
            /// Short here, bool in Zone_Type. Zone_Type also has a separate short, ParentZone, that
            /// no old zone layout has.
            /// </summary>
            public short SubZone;
            public short Report;
            public short Circuits;
            public float GPM;
            public float TrunkSize;
            /// <summary>
            /// Zone_Type has no HoseType or FloorType field; it has ApplicationType,
            /// ConstructionType and ProductType strings instead.
            /// </summary>
            public short HoseType;
            public short HoseOptions;
            public float ManifoldDistance;
            public float MinCircuitLen;
            public float MaxCircuitLen;
            public float CircuitRoundingFactor;
            public float SupplyWaterTemp;
            public float DeltaT;
            public short FloorType;
            public float SSpacing;
            public float SHeight;
            public float SWidth;
            public float SWidthC;
            public float SInsulation;
            public float SConductivity;
            public float SFillerC;
            public float USubfloorT;
            public float USubfloorC;
            public float JSpacing;
            public float JoistT;
            public float JoistC;
            public float SubfloorT;
            public float SubfloorC;
            /// <summary>
            /// STBelowEntran and STAboveEntran become STBelowHose and STAboveHose in Zone_Type,
            /// still float.
            /// </summary>
            public float STBelowEntran;
            public float STAboveEntran;
            public float TSThickness;
            public float SlabT;
            public float SlabC;
        }
        /// <summary>
        /// This is the Pre-Subray release build 802 structure of a 'Material_List'.
        /// </summary>
        public struct PreSubray_802_Material_List_Type
        {
            /// <summary>
            /// Same as PreSubray_Material_List_Type up to EPEXCazzBrassTransition, with
            /// RingMasterTool and REMSTool in place of FREE29 and FREE30. SubRayTape through
            /// ManifoldBox then follow.
            /// </summary>
            public short PriceList;
            public string PriceListName;
            public short ManifoldType;
            public short ManifoldUnions;
            public short Num3_4MixTemp;
            public short Num1MixTemp;
            public short BalanceOption;
            public short IsolationValves;
            public short VentBoilerDrain;
            public short ClampTypes;
            public short RepairKits;
            public short NailTites;
            public short StapleGun;
            public short HoseUnwinder;
            public short PressureTestKits;
            public short ShureTite;
            public short O2Remover;
            public short SystemChemicals;
            public float NonHoseVolume;
            public short NumStickTemps;
            public short VIPControl;
            public short Num11_2MixValves;
            public short Num11_4MixValves;
            /// <summary>
            /// The @ sits on the three decimal money fields of this layout, which
            /// Material_ListOld_Type holds as long.
            /// </summary>
            public decimal ShippingCost; // @
            public float Taxes;
            public short NumHydroControls;
            public string HydroControlPart;
            public string HydroControlDesc;
            public decimal HydroControlPrice; // @
            public decimal HydroControlShipping; // @
            public short QuoteGoodFor;
            public short PexManifoldType;
            public short PexClampTypes;
            public short PexRepairKits;
            public short PexToolChoice;
            public short PexCutterType;
            public short BendSupports;
            public string Boxed;
            public short CustomCutM12;
            public short EPEXCustomCutM12;
            public short EPEXBalanceOption;
            public short Num2MixValves;
            public short SqueezeTitePliers;
            public short V120PowerLeads;
            public short DoubleSidedTape;
            public short ReplacementSensor;
            public short V240PowerLeads;
            public short InstallationKits;
            public float CustomMultiplier;
            public float StapleGunExtensionArm;
            public float OnixStapleGun;
            public float PexStapleGun;
            public float FoamboardStapler;
            public float FoamboardScrewClipTool;
            public float FloorSensor;
            public float ClipTieClipper;
            public float AirThermostat;
            public float MirrorDefogger;
            public string MixMethod;
            public string Autofill;
            public string HighTempZones;
            public string HighTempGPM;
            public string DomesticHotWaterZones;
            public string QuoteHydroControls;
            public string CazzBrassTransition;
            public string EPEXCazzBrassTransition;
            public string RingMasterTool;
            public string REMSTool;
            public short SubRayTape;
            public short ConductionPanels;
            public short CornerSweeps15;
            public short CornerSweeps18;
            public short CChannelCovers15;
            public short CChannelCovers18;
            public short QuoteCCovers;
            public short ManifoldBox;
        }
        /// <summary>
        /// This is the Pre-Subray release structure of a 'Material_List'.
        /// </summary>
        public struct PreSubray_Material_List_Type
        {
            /// <summary>
            /// Extends Pre25_Material_List_Type after Boxed with CustomCutM12 through FREE30. In
            /// the shared slots, Num1MixValves is named Num11_2MixValves and PexBendSupports is
            /// named BendSupports.
            /// </summary>
            public short PriceList;
            public string PriceListName; // *
            public short ManifoldType;
            public short ManifoldUnions;
            public short Num3_4MixTemp;
            public short Num1MixTemp;
            public short BalanceOption;
            public short IsolationValves;
            public short VentBoilerDrain;
            public short ClampTypes;
            public short RepairKits;
            public short NailTites;
            public short StapleGun;
            public short HoseUnwinder;
            public short PressureTestKits;
            public short ShureTite;
            public short O2Remover;
            public short SystemChemicals;
            public float NonHoseVolume; // *
            public short NumStickTemps;
            public short VIPControl;
            public short Num11_2MixValves;
            public short Num11_4MixValves;
            public decimal ShippingCost; // @
            public float Taxes; // *
            public short NumHydroControls;
            public string HydroControlPart; // *
            public string HydroControlDesc; // *
            public decimal HydroControlPrice; // @
            public decimal HydroControlShipping; // @
            public short QuoteGoodFor;
            public short PexManifoldType; // *
            public short PexClampTypes;
            public short PexRepairKits;
            public short PexToolChoice; // *
            public short PexCutterType;
            public short BendSupports;
            public string Boxed; // *
            public short CustomCutM12;
            public short EPEXCustomCutM12; // *
            public short EPEXBalanceOption; // *
            public short Num2MixValves; // *
            public short SqueezeTitePliers; // *
            public short V120PowerLeads; // *
            public short DoubleSidedTape; // *
            public short ReplacementSensor; // *
            public short V240PowerLeads; // *
            public short InstallationKits; // *
            public float CustomMultiplier; // *
            public float StapleGunExtensionArm; // *
            public float OnixStapleGun; // *
            public float PexStapleGun; // *
            public float FoamboardStapler; // *
            public float FoamboardScrewClipTool; // *
            public float FloorSensor; // *
            public float ClipTieClipper; // *
            public float AirThermostat; // *
            public float MirrorDefogger; // *
            public string MixMethod; // *
            public string Autofill; // *
            public string HighTempZones; // *
            public string HighTempGPM; // *
            public string DomesticHotWaterZones; // *
            public string QuoteHydroControls; // *
            public string CazzBrassTransition; // *
            public string EPEXCazzBrassTransition; // *
            /// <summary>
            /// FREE29 and FREE30 take the two slots that PreSubray_802_Material_List_Type names
            /// RingMasterTool and REMSTool.
            /// </summary>
            public string FREE29; // *
            public string FREE30; // *
        }
        /// <summary>
        /// This is the Pre-Project Management build 2.0.7 release structure of a 'Project'.
        /// </summary>
        public struct ProjectOld_Type
        {
            /// <summary>
            /// After Metric it adds DegreeDay, energy source and price fields, contact strings and
            /// spare FREE slots. Project_Type keeps every named one of these except FailedToOpen,
            /// and none of the FREE slots.
            /// </summary>
            public string Name;
            public string Notes;
            public short Class_Renamed;
            public string Number;
            public string QuoteNumber;
            public string Customer;
            public string Address1;
            public string Address2;
            public string City;
            public string State;
            public string Zip;
            public float Outdoortemp;
            public float Elevation;
            public float AveWindSpeed;
            public float Glycol;
            public short GlycolT;
            public short Metric;
            public short DegreeDay;
            public short EnergySrc;
            public short CompEnergySrc;
            /// <summary>
            /// The FREE slots carry no named data. Their spelling changes case, Free17 and Free19
            /// among the FREE names, and they must be written exactly as declared.
            /// </summary>
            public short FREE4;
            public short FREE5;
            public short FREE6;
            public short FREE7;
            public short FREE8;
            public short FREE9;
            public short FREE10;
            public float PricePerUnit;
            public float CompPricePerUnit;
            public float ComparativeLoad;
            public float FREE14;
            public float FREE15;
            public float FREE16;
            public float Free17;
            public float FREE18;
            public float Free19;
            public float FREE20;
            public string Designer; // *
            public string PhoneNum; // *
            public string FaxNum; // *
            public string FREE25; // *
            public string CompanyPhone; // *
            public string CompanyFax; // *
            public string FREE27; // *
            public string FREE28; // *
            public string FREE29; // *
            public string FailedToOpen; // *
        }
        /// <summary>
        /// This is the current release structure of a 'Project'.
        /// </summary>
        public struct Project_Type
        {
            /// <summary>
            /// Field order follows ProjectOld_Type with the FREE slots and FailedToOpen removed.
            /// Class_Renamed becomes ClassType and Metric becomes bool.
            /// </summary>
            public string Name;
            public string Notes;
            public short ClassType;
            public string Number;
            public string QuoteNumber;
            public string Customer;
            public string Address1;
            public string Address2;
            public string City;
            public string State;
            public string Zip;
            public float Outdoortemp;
            public float Elevation;
            public float AveWindSpeed;
            public float Glycol;
            public short GlycolT;
            public bool Metric;
            public short DegreeDay;
            public short EnergySrc;
            public short CompEnergySrc;
            public float PricePerUnit;
            public float CompPricePerUnit;
            public float ComparativeLoad;
            public string Designer;
            public string PhoneNum;
            public string FaxNum;
            public string CompanyPhone;
            public string CompanyFax;
            /// <summary>
            /// An array, null in a value made with new until assigned. Copying a Project_Type
            /// copies only the reference, so both copies see changes to its elements.
            /// </summary>
            public string[] CustomDatabase;
        }
        /// <summary>
        /// This is the previous release structure of a 'Registration'.
        /// </summary>
        public struct RegistrationOld_Type
        {
            /// <summary>
            /// Identical in names, types and order to Registration_Type.
            /// </summary>
            public string Sig;
            public string Name;
            public string Company;
            public string SerialNum;
        }
        /// <summary>
        /// This is the current release structure of a 'Registration'.
        /// </summary>
        public struct Registration_Type
        {
            /// <summary>
            /// Matches RegistrationOld_Type field for field.
            /// </summary>
            public string Sig;
            public string Name;
            public string Company;
            public string SerialNum;
        }
        /// <summary>
        /// This is the previous release structure of a 'Room'.
        /// </summary>
        public struct RoomOld_Type
        {
            public string Name;
            public string LongName;
            public short Zone;
            public short Next_Room;
            public short Report;
            public float IndoorDesignTemp;
            public float MaxEffectiveSurface;
            public short SizeAs;
            public float Length;
            public float Width;
            public float Area;
            public float Perimeter;
            public float UnheatedFloorArea;
            public float HeatedFloorArea;
            public short SpaceBelow;
            public float TempBelow;
            public short CrawlSpaceInsulation;
            public float HSlabInsulationArea;
            public float HInsulationT;
            public float FFacedInsulationT;
            public float FFacedInsulationC;
            public float ExposedSlabPerimeter;
            public float SkinTemp;
            public float SlabPerimeterInsulationLen;
            public float PerimeterInsulationDepth;
            public float PerimeterInsulationT;
            public float PerimeterInsulationC;
            public float TopFloorCoveringEmittance;
            public short FloorCovering;
            public float F1_CoveringT;
            public float F1_Conductivity;
            public short F1_CarpetFlag;
            public float F2_CoveringT;
            public float F2_Conductivity;
            public short F2_CarpetFlag;
            public float F3_CoveringT;
            public float F3_Conductivity;
            public short F3_CarpetFlag;
            public float F4_CoveringT;
            public float F4_Conductivity;
            public short F4_CarpetFlag;
            public short NumELenBetweenJoists;
            public short NumELenBetweenSleepers;
            public float EntranSpacing;
            public float HighHeatingIntensityArea;
            public float BandEntranSpacing;
            public short ELenBetweenJoistsBand;
            public short ELenBetweenSleepersBand;
            public float SMMaxSnowfall;
            public float SMHeightAboveGround;
            public short SMShielding;
            public short SMClass;
            public short HeatLossAs;
            public short CalculateHeatLoss;
            public float TotalHeatLoss;
            public short InfiltrationAs;
            public float CFM;
            public float ACH;
            public short NumStories;
            public short ShieldingClass;
            public float AveCeilingHeight;
            public float WallLen;
            public float WallHeight;
            public float WallRV;
            public float SillCrackI;
            public float CeilingJointI;
            public float WindowArea;
            public float WindowRV;
            public float WindowI;
            public float WFrameI;
            public float DoorArea;
            public float DoorRV;
            public float DoorI;
            public float DFrameI;
            public float HLUnheatedFloorArea;
            public float FloorRV;
            public float ExposedCeilingArea;
            public short ExposedCeilingAreaFlag;
            public float CeilingRV;
            public float SkylightArea;
            public float SkylightRV;
            public float SkylightI;
            public float SFrameI;
            public short Fireplaces;
            public float FireplacesI;
            public short ExhaustFans;
            public float ExhaustFansI;
            public short RLightFixtures;
            public float RLightFixturesI;
            public short PipeDuctPenetrations;
            public float PipeDuctPenetrationI;
            public short BoilersHeatersAirCond;
            public float BoilersHeatersAirCondI;
            public short AccessDoors;
            public float AccessDoorsI;
            /// <summary>
            /// DegreeDay, EnergySrc, PricePerUnit and HeatWeaveArea are not in Room_Type, and
            /// neither are HWType, HWUnheatableArea, Designer, PhoneNum or FaxNum. Only RoomNotes
            /// is kept, as a string.
            /// </summary>
            public short DegreeDay;
            public short EnergySrc;
            public short FREE3;
            public short FREE4;
            public short FREE5;
            public short FREE6;
            public short FREE7;
            public short FREE8;
            public short FREE9;
            public short FREE10;
            public float PricePerUnit;
            public float HeatWeaveArea;
            public float FREE13;
            public float FREE14;
            public float FREE15;
            public float FREE16;
            public float Free17;
            public float FREE18;
            public float Free19;
            public float FREE20;
            public string RoomNotes; // *
            public string Designer; // *
            public string PhoneNum; // *
            public string FaxNum; // *
            public string HWType; // *
            public string HWUnheatableArea; // *
            public string FREE27; // *
            public string FREE28; // *
            public string FREE29; // *
            public string FREE30; // *
        }
        /// <summary>
        /// This is the current release structure of a 'Room'.
        /// </summary>
        public struct Room_Type
        {
            /// <summary>
            /// Keeps the order of RoomOld_Type from Name through AccessDoorsI, with six fields
            /// renamed and Report and CalculateHeatLoss turned into bool. The fields after
            /// AccessDoorsI are new, apart from RoomNotes.
            /// </summary>
            public string Name;
            public string LongName;
            public short Zone;
            public short Next_Room;
            /// <summary>
            /// The old room layouts hold a short here. The conversion sets it to true for every
            /// room, whatever the old value.
            /// </summary>
            public bool Report;
            public float IndoorDesignTemp;
            public float MaxEffectiveSurface;
            public short SizeAs;
            public float Length;
            public float Width;
            public float Area;
            public float Perimeter;
            public float UnheatedFloorArea;
            public float HeatedFloorArea;
            public short SpaceBelow;
            public float TempBelow;
            public short CrawlSpaceInsulation;
            public float HSlabInsulationArea;
            public float HInsulationT;
            public float FFacedInsulationT;
            public float FFacedInsulationC;
            public float ExposedSlabPerimeter;
            public float SkinTemp;
            public float SlabPerimeterInsulationLen;
            public float PerimeterInsulationDepth;
            public float PerimeterInsulationT;
            public float PerimeterInsulationC;
            public float TopFloorCoveringEmittance;
            public short FloorCovering;
            public float F1_CoveringT;
            public float F1_Conductivity;
            public short F1_CarpetFlag;
            public float F2_CoveringT;
            public float F2_Conductivity;
            public short F2_CarpetFlag;
            public float F3_CoveringT;
            public float F3_Conductivity;
            public short F3_CarpetFlag;
            public float F4_CoveringT;
            public float F4_Conductivity;
            public short F4_CarpetFlag;
            /// <summary>
            /// The old layouts hold this count under NumELenBetweenJoists, with the same short
            /// type.
            /// </summary>
            public short NumHLenBetweenJoists; // Different name
            public short NumHLenBetweenSleepers; // Different name
            public float HoseSpacing; // Different name
            public float HighHeatingIntensityArea;
            public float BandHoseSpacing; // Different name
            public short HLenBetweenJoistsBand; // Different name
            public short HLenBetweenSleepersBand; // Different name
            public float SMMaxSnowfall;
            public float SMHeightAboveGround;
            public short SMShielding;
            public short SMClass;
            public short HeatLossAs;
            /// <summary>
            /// Short in both older room layouts. A value made with new starts false here.
            /// </summary>
            public bool CalculateHeatLoss; // Different type
            public float TotalHeatLoss;
            public short InfiltrationAs;
            public float CFM;
            public float ACH;
            public short NumStories;
            public short ShieldingClass;
            public float AveCeilingHeight;
            public float WallLen;
            public float WallHeight;
            public float WallRV;
            public float SillCrackI;
            public float CeilingJointI;
            public float WindowArea;
            public float WindowRV;
            public float WindowI;
            public float WFrameI;
            public float DoorArea;
            public float DoorRV;
            public float DoorI;
            public float DFrameI;
            public float HLUnheatedFloorArea;
            public float FloorRV;
            public float ExposedCeilingArea;
            public short ExposedCeilingAreaFlag;
            public float CeilingRV;
            public float SkylightArea;
            public float SkylightRV;
            public float SkylightI;
            public float SFrameI;
            public short Fireplaces;
            public float FireplacesI;
            public short ExhaustFans;
            public float ExhaustFansI;
            public short RLightFixtures;
            public float RLightFixturesI;
            public short PipeDuctPenetrations;
            public float PipeDuctPenetrationI;
            public short BoilersHeatersAirCond;
            public float BoilersHeatersAirCondI;
            public short AccessDoors;
            public float AccessDoorsI;
            public string RoomNotes;
            /// <summary>
            /// RoomVoltage and RoomController have the same types as ZoneVoltage and ZoneController
            /// of ZoneOld_Type. No old room layout has them.
            /// </summary>
            public short RoomVoltage;
            public string RoomController;
            /// <summary>
            /// A short array, null in a value made with new. Copying a Room_Type shares the same
            /// array between the copies.
            /// </summary>
            public short[] Mat;
            /// <summary>
            /// UnderFloor and UnheatedAreaWithoutHose have no field of the same name in any old
            /// room layout, so they start at false and 0.
            /// </summary>
            public bool UnderFloor;
            public float UnheatedAreaWithoutHose;
        }
        /// <summary>
        /// This is the previous release structure of a 'Zone'.
        /// </summary>
        public struct ZoneOld_Type
        {
            public string Name;
            public string LongName;
            public short Rooms;
            public short RoomPtr;
            public short SubZone;
            public short Report;
            public short Circuits;
            public float GPM;
            public float TrunkSize;
            public short HoseType;
            public short HoseOptions;
            public float ManifoldDistance;
            public float MinCircuitLen;
            public float MaxCircuitLen;
            public float CircuitRoundingFactor;
            public float SupplyWaterTemp;
            public float DeltaT;
            public short FloorType;
            public float SSpacing;
            public float SHeight;
            public float SWidth;
            public float SWidthC;
            public float SInsulation;
            public float SConductivity;
            public float SFillerC;
            public float USubfloorT;
            public float USubfloorC;
            public float JSpacing;
            public float JoistT;
            public float JoistC;
            public float SubfloorT;
            public float SubfloorC;
            public float STBelowEntran;
            public float STAboveEntran;
            public float TSThickness;
            public float SlabT;
            public float SlabC;
            /// <summary>
            /// Short here, string in Zone_Type.
            /// </summary>
            public short TubeFastener;
            public short FREE2;
            public short FREE3;
            /// <summary>
            /// Zone_Type has neither ZoneVoltage nor ZoneController; Room_Type holds fields of the
            /// same types under the Room names.
            /// </summary>
            public short ZoneVoltage; // *
            public short FREE5;
            public short FREE6;
            public short FREE7;
            public short FREE8;
            public short FREE9;
            public short FREE10;
            public float FREE11;
            public float FREE12;
            public float FREE13;
            public float FREE14;
            public float FREE15;
            public float FREE16;
            public float Free17;
            public float FREE18;
            public float Free19;
            public float FREE20;
            /// <summary>
            /// Kept under the same name and type in Zone_Type.
            /// </summary>
            public string ZoneNotes; // *
            public string FREE22;
            public string ZoneController; // *
            public string FREE24;
            public string FREE25;
            public string FREE26;
            public string FREE27;
            public string FREE28;
            public string FREE29;
            public string FREE30;
        }
        /// <summary>
        /// This is the current release structure of a 'Zone'.
        /// </summary>
        public struct Zone_Type
        {
            /// <summary>
            /// The fields run mostly in alphabetical order up to ZoneVentBoilerDrain, so position
            /// does not match ZoneOld_Type. ApplicationType, ConstructionType and ProductType have
            /// no old counterpart.
            /// </summary>
            public string ApplicationType;
            public float CircuitRoundingFactor; // (no change)
            public short Circuits;
            public float DeltaT;
            public string ConstructionType;
            public float GPM;
            public short HoseOptions;
            public float JoistC;
            public float JoistT;
            public float JSpacing;
            public string LongName;
            public float ManifoldDistance;
            public float MaxCircuitLen;
            public float MinCircuitLen;
            public string Name;
            public short ParentZone;
            public string ProductType;
            /// <summary>
            /// Short in both older zone layouts; a value made with new starts false here.
            /// </summary>
            public bool Report;
            public short RoomPtr;
            public short Rooms;
            public float SConductivity;
            public float SFillerC;
            public float SHeight;
            public float SInsulation;
            public float SlabC;
            public float SlabT;
            public float SSpacing;
            public float STAboveHose; // Different name
            public float STBelowHose; // Different name
            public float SubfloorC;
            public float SubfloorT;
            public bool SubZone; // Different type
            public float SupplyWaterTemp;
            public float SWidth;
            public float SWidthC;
            public float TrunkSize;
            public float TSThickness;
            public string TubeFastener; // Different type
            /// <summary>
            /// A bool with no counterpart in any old zone layout.
            /// </summary>
            public bool UseZoneSpecificManifold;
            public float USubfloorC;
            public float USubfloorT;
            /// <summary>
            /// The Zone-prefixed fields from here on mirror Material_List_Type fields of the same
            /// base name and the same type, one set per zone. For example, ZoneClampTypes and
            /// ClampTypes are both string, and ZoneBalanceOption and BalanceOption are both short.
            /// </summary>
            public short ZoneBalanceOption;
            public string ZoneCazzBrassTransition;
            public string ZoneClampTypes;
            public short ZoneCustomCutM12;
            public short ZoneEPEXBalanceOption;
            public string ZoneEPEXCazzBrassTransition;
            public short ZoneEPEXCustomCutM12;
            public short ZoneIsolationValves;
            public string ZoneNotes;
            public string ZoneManifoldType;
            public short ZoneManifoldUnions;
            public string ZonePexClampTypes;
            public string ZonePexManifoldType;
            public short ZoneVentBoilerDrain;
            // New Fields: (ConstructionType, ProductType, ApplicationType)
        }
    }
}
