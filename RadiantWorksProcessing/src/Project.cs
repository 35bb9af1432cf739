/*
 * Holds one heating project: its zones, its material lists, its designer, contractor and project
 * information, and its quoter. It moves the project between English and metric units, a tagged
 * line-based text format, binary serialization and an HVAC export string. OpenProject reads tag
 * lines from a StringReader and passes each nested section to the matching object's own Open
 * method. CreateSaveString writes the same tags back. CreateHVACSaveString reads the current
 * project through Globals, expresses every quantity in English units and rebuilds material lists
 * as a side effect before listing them. Clone gives a copy its own zone and material lists, so
 * edits to those lists stay apart from the source.
 */
namespace RadiantWorksObjects
{
    using OldRadImport;
    using RadiantWorksEquations;
    using RadiantWorksProcessing;
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Data;
    using System.Diagnostics;
    using System.IO;
    using System.Runtime.Serialization;
    using System.Security.Permissions;
    using System.Windows;

    [Serializable]
    public class Project : ICloneable, ISerializable, INotifyPropertyChanged
    {
        /// <summary>
        /// Text found between the VERSION tags; exposed through FileVersion.
        /// </summary>
        private string version;
        private string fileName;
        /// <summary>
        /// Kept as text and read and written verbatim between the HEATEDAREA tags; it is not part
        /// of the binary serialization.
        /// </summary>
        private string reportHeatedArea;
        /// <summary>
        /// Guards ConvertToMetric and ConvertToEnglish, and chooses the conversions in
        /// CreateHVACSaveString; the text format stores its integer value.
        /// </summary>
        private ASHRAE.Units units;
        /// <summary>
        /// OpenProject keys entries by the list's count at insertion time, so the first loaded
        /// material gets 0, the next 1, and so on.
        /// </summary>
        public SortedList Materials;
        /// <summary>
        /// Not written by CreateSaveString or GetObjectData, so it does not survive a save;
        /// CreateHVACSaveString clears the current project's copy.
        /// </summary>
        public SortedList VolatileMaterials;
        public Designer DesignerInfo;
        public Contractor ContractorInfo;
        public ProjectInformation ProjectInfo;

        public List<Zone> ZoneList
        {
            get;
            set;
        }

        public Hydronex HydronexQuoter;
        public ProjectMaterials GlobalProjectMaterials;
        /// <summary>
        /// One static timestamp shared by every instance; each catch block overwrites it just
        /// before logging.
        /// </summary>
        public static DateTime now;

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Leaves every reference member non-null and the units English, so callers can open a file
        /// into the new project or edit it at once.
        /// </summary>
        public Project()
        {
            version = "";
            fileName = "";
            reportHeatedArea = "";
            units = ASHRAE.Units.English;
            Materials = new SortedList();
            VolatileMaterials = new SortedList();
            DesignerInfo = new Designer();
            ContractorInfo = new Contractor();
            ProjectInfo = new ProjectInformation();
            HydronexQuoter = new Hydronex();
            GlobalProjectMaterials = new ProjectMaterials();
            ZoneList = new List<Zone>();
        }

        public void ZoneListChanged()
        {
        }

        /// <summary>
        /// The early return makes repeated calls harmless: a second call finds Metric already set
        /// and converts nothing twice.
        /// </summary>
        public void ConvertToMetric()
        {
            if (units == ASHRAE.Units.Metric)
                return;

            // The flag changes before the children convert, so the project reads as metric while
            // they are converted, in the order project information, zones, materials, volatile
            // materials.
            units = ASHRAE.Units.Metric;

            ProjectInfo.ConvertToMetric();

            foreach (Zone zone in ZoneList)
                zone.ConvertToMetric();

            foreach (Material material in Materials.Values)
                material.ConvertToMetric();

            foreach (Material material in VolatileMaterials.Values)
                material.ConvertToMetric();
        }

        /// <summary>
        /// Mirror of ConvertToMetric: it returns at once when already English and otherwise
        /// converts the same children in the same order.
        /// </summary>
        public void ConvertToEnglish()
        {
            if (units == ASHRAE.Units.English)
                return;

            units = ASHRAE.Units.English;

            ProjectInfo.ConvertToEnglish();

            foreach (Zone zone in ZoneList)
                zone.ConvertToEnglish();

            foreach (Material material in Materials.Values)
                material.ConvertToEnglish();

            foreach (Material material in VolatileMaterials.Values)
                material.ConvertToEnglish();
        }

        /// <summary>
        /// Writes eight named entries; the heated area, volatile materials, quoter and global
        /// project materials are not written. The names must match those the deserialization
        /// constructor looks for.
        /// </summary>
        [SecurityPermission(SecurityAction.Demand, SerializationFormatter = true)]
        void ISerializable.GetObjectData(SerializationInfo info, StreamingContext context)
        {
            info.AddValue("version", version);
            info.AddValue("fileName", fileName);
            info.AddValue("units", units);
            info.AddValue("ZoneList", ZoneList);
            info.AddValue("Materials", Materials);
            info.AddValue("DesignerInfo", DesignerInfo);
            info.AddValue("ContractorInfo", ContractorInfo);
            info.AddValue("ProjectInfo", ProjectInfo);
        }

        /// <summary>
        /// Reads each value on its own, so a bad or missing entry falls back to a default instead
        /// of failing the whole load.
        /// </summary>
        [SecurityPermission(SecurityAction.Demand, SerializationFormatter = true)]
        private Project(SerializationInfo info, StreamingContext context)
        {
            // GetString throws when the name is absent, and the catch turns that into an empty
            // string.
            try
            {
                this.version = info.GetString("version");
            }
            catch
            {
                this.version = "";
            }

            try
            {
                this.fileName = info.GetString("fileName");
            }
            catch
            {
                this.fileName = "";
            }

            // The parts the stream does not carry start empty, as in a new project.
            this.reportHeatedArea = "";
            this.ZoneList = new List<Zone>();
            this.VolatileMaterials = new SortedList();
            this.HydronexQuoter = new Hydronex();
            this.GlobalProjectMaterials = new ProjectMaterials();

            // Walking the entries instead of asking for each name means an absent name raises
            // nothing; ZoneList then keeps the empty list set above.
            SerializationInfoEnumerator enumerator = info.GetEnumerator();

            while (enumerator.MoveNext())
            {
                SerializationEntry entry = enumerator.Current;
                if (entry.Name.Equals("ZoneList"))
                {
                    try
                    {
                        // A value of the wrong type fails the cast, and the catch replaces it with
                        // a new empty list.
                        this.ZoneList = (List<Zone>)entry.Value;
                    }
                    catch
                    {
                        this.ZoneList = new List<Zone>();
                    }
                }
                if (entry.Name.Equals("Materials"))
                {
                    try
                    {
                        this.Materials = (SortedList)entry.Value;
                    }
                    catch
                    {
                        this.Materials = new SortedList();
                    }
                }
                if (entry.Name.Equals("DesignerInfo"))
                {
                    try
                    {
                        this.DesignerInfo = (Designer)entry.Value;
                    }
                    catch
                    {
                        this.DesignerInfo = new Designer();
                    }
                }
                if (entry.Name.Equals("ContractorInfo"))
                {
                    try
                    {
                        this.ContractorInfo = (Contractor)entry.Value;
                    }
                    catch
                    {
                        this.ContractorInfo = new Contractor();
                    }
                }
                if (entry.Name.Equals("ProjectInfo"))
                {
                    try
                    {
                        this.ProjectInfo = (ProjectInformation)entry.Value;
                    }
                    catch
                    {
                        this.ProjectInfo = new ProjectInformation();
                    }
                }
                // Only an entry named "units" reaches the try below; every other name has already
                // been handled or is ignored.
                if (!entry.Name.Equals("units"))
                    continue;
                try
                {
                    units = (ASHRAE.Units)entry.Value;
                }
                catch
                {
                    // An unreadable units value falls back to English, matching the default in the
                    // public constructor.
                    units = ASHRAE.Units.English;
                }
            }
        }

        /// <summary>
        /// MemberwiseClone copies every field, then the zone and both material lists are replaced
        /// with new lists of clones, so adding or removing entries in the copy leaves the source
        /// untouched. ProjectInfo, HydronexQuoter and GlobalProjectMaterials remain the same
        /// instances in both projects.
        /// </summary>
        public object Clone()
        {
            Project project = (Project)MemberwiseClone();
            List<Zone> zones = new List<Zone>();
            SortedList materials = new SortedList();
            SortedList volatileMaterials = new SortedList();
            foreach (Zone zone in project.ZoneList)
                zones.Add((Zone)zone.Clone());
            project.ZoneList = zones;
            // Keys are carried over unchanged, so the clone's materials sort in the same order as
            // the source's.
            foreach (DictionaryEntry material in project.Materials)
                materials.Add(material.Key, ((Material)material.Value).Clone());
            project.Materials = materials;
            foreach (DictionaryEntry material in project.VolatileMaterials)
                volatileMaterials.Add(material.Key, ((Material)material.Value).Clone());
            project.VolatileMaterials = volatileMaterials;
            // Designer and contractor information are replaced with their own Clone results.
            project.DesignerInfo = (Designer)this.DesignerInfo.Clone();
            project.ContractorInfo = (Contractor)this.ContractorInfo.Clone();
            return project;
        }

        /// <summary>
        /// Reads until Peek finds no more text or a &lt;/PROJECT&gt; line arrives. Lines that match
        /// no case are skipped, so the order of sections in the file does not matter. Each value
        /// tag expects its value on the next line and its closing tag on the line after, and it
        /// stops reading at once when the closing tag differs.
        /// </summary>
        public void OpenProject(StringReader stringReader)
        {
            string str = "";
            while (stringReader.Peek() > 0)
            {
                str = stringReader.ReadLine();
                switch (str)
                {
                    case "<VERSION>":
                        this.version = stringReader.ReadLine();
                        if (!stringReader.ReadLine().Equals("</VERSION>"))
                            return;
                        break;
                    case "<FILENAME>":
                        this.fileName = stringReader.ReadLine();
                        if (!stringReader.ReadLine().Equals("</FILENAME>"))
                            return;
                        break;
                    case "<HEATEDAREA>":
                        this.reportHeatedArea = stringReader.ReadLine();
                        if (!stringReader.ReadLine().Equals("</HEATEDAREA>"))
                            return;
                        break;
                    case "<UNITS>":
                        // Reads back the integer that CreateSaveString writes with (int)units;
                        // Convert.ToInt32 throws on text that is not a number.
                        units = (ASHRAE.Units)System.Convert.ToInt32(stringReader.ReadLine());
                        if (!stringReader.ReadLine().Equals("</UNITS>"))
                            return;
                        break;
                    case "<ZONE>":
                        // OpenZone reads the zone's own lines from the same reader, so this loop
                        // resumes after whatever the zone consumed.
                        Zone zone = new Zone(null);
                        zone.OpenZone(stringReader);
                        this.ZoneList.Add(zone);
                        break;
                    case "<MATERIAL>":
                        Material material = new Material("");
                        // After loading, the material goes to one of three places: the volatile
                        // check comes first, so a material that is both volatile and custom lands
                        // in VolatileMaterials.
                        material.OpenMaterial(stringReader);
                        if (material.IsVolatile)
                        {
                            // The count before adding serves as the key; with two entries already
                            // present, the new one gets key 2.
                            this.VolatileMaterials.Add(this.VolatileMaterials.Count, material);
                            break;
                        }
                        if (material.IsCustom)
                        {
                            // Custom materials are handed to the shared custom database and are
                            // not kept in this project's lists; CreateSaveString writes custom
                            // dealer parts with IsCustom set, so they come back this way.
                            Globals.AddMaterialToCustomDatabase(material);
                            break;
                        }
                        this.Materials.Add(this.Materials.Count, material);
                        break;
                    case "<PROJECTINFORMATION>":
                        // The remaining sections keep their existing objects and fill them from
                        // the reader, instead of replacing them.
                        this.ProjectInfo.OpenProjectInformation(stringReader);
                        break;
                    case "<DESIGNER>":
                        this.DesignerInfo.OpenDesigner(stringReader);
                        break;
                    case "<CONTRACTOR>":
                        this.ContractorInfo.OpenContractor(stringReader);
                        break;
                    case "<HYDRONEX>":
                        this.HydronexQuoter.OpenHydronex(stringReader);
                        break;
                    case "<PROJECTMATERIALS>":
                        this.GlobalProjectMaterials.OpenProjectMaterials(stringReader);
                        break;
                    case "</PROJECT>":
                        return;
                }
            }
            // Replaces Materials with the list Globals.NormalizeKeys returns. It runs only when
            // the reader runs out; the returns above skip it.
            this.Materials = Globals.NormalizeKeys(this.Materials);
        }

        /// <summary>
        /// Builds the HVAC export. Project information and units come from Globals.CurrentProject,
        /// the zone sections from this project, and the report zones from the binding source's
        /// current project. Besides returning text, it rebuilds zone materials, clears the current
        /// project's volatile materials and reruns the product choices.
        /// </summary>
        public string CreateHVACSaveString()
        {
            string saveString = "";
            double totalVolume = 0.0;
            saveString += "<HVAC>\n";
            saveString += "<PROJECTNAME>\n" + Globals.CurrentProject.ProjectInfo.ProjectName + "\n</PROJECTNAME>\n";
            // Always labelled ENGLISH, because each metric value below is converted before it is
            // written.
            saveString += "<PROJECTUNITS>\nENGLISH\n</PROJECTUNITS>\n";
            // Each value follows the same pattern: written as stored in English projects,
            // converted in metric ones, so a metric design temperature of 20 is written as 68.
            saveString += "<DESIGNTEMP>\n" + (Globals.CurrentProject.ProjectUnits == ASHRAE.Units.English ? Globals.CurrentProject.ProjectInfo.DesignTemp : Conversions.C_to_F(Globals.CurrentProject.ProjectInfo.DesignTemp)) + "\n</DESIGNTEMP>\n";
            saveString += "<DESIGNALTITUDE>\n" + (Globals.CurrentProject.ProjectUnits == ASHRAE.Units.English ? Globals.CurrentProject.ProjectInfo.Altitude : Conversions.Meter_to_Feet(Globals.CurrentProject.ProjectInfo.Altitude)) + "\n</DESIGNALTITUDE>\n";
            foreach (Zone zone in this.ZoneList)
            {
                saveString += "<ZONE>\n";
                saveString += "<ZONENAME>\n" + zone.ZoneName + "\n</ZONENAME>\n";
                // Writes the circuit count, a hyphen and the circuit length in feet, then the
                // product description; for example, 4 circuits of 91.44 m become "4-300ft lengths
                // of" and then the description. Only metric lengths are rounded to whole feet.
                saveString += "<NOTES>\n" + Globals.CalculateCircuitNumForZone(zone) + "-" + (Globals.CurrentProject.ProjectUnits == ASHRAE.Units.English ? Globals.CalculateCircuitLengthForZone(zone) : Math.Round(Conversions.Meter_to_Feet(Globals.CalculateCircuitLengthForZone(zone)), 0)) + "ft lengths of Brightline Hydronics " + Globals.GetProductDescription(zone.ProductType) + "\n</NOTES>\n";
                saveString += "<LOADTYPE>\n" + zone.ApplicationType.ToString() + "\n</LOADTYPE>\n";
                saveString += "<DELTAT>\n" + (Globals.CurrentProject.ProjectUnits == ASHRAE.Units.English ? zone.DeltaT : Conversions.DeltaC_to_DeltaF(zone.DeltaT)) + "\n</DELTAT>\n";
                // The glycol type is written as "None" only when the percentage is exactly zero;
                // the percentage itself is always written.
                if (zone.PercentGlycol == 0.0)
                {
                    saveString += "<GLYCOLTYPE>\nNone\n</GLYCOLTYPE>\n";
                }
                else
                {
                    saveString += "<GLYCOLTYPE>\n" + zone.GlycolType.ToString() + "\n</GLYCOLTYPE>\n";
                }
                saveString += "<GLYCOLPERCENT>\n" + zone.PercentGlycol.ToString() + "\n</GLYCOLPERCENT>\n";
                saveString += "<ZONESYSTEMVOLUME>\n" + (Globals.CurrentProject.ProjectUnits == ASHRAE.Units.English ? Globals.CalculateSystemVolumeForZone(zone) : Conversions.Liters_to_Gallons(Globals.CalculateSystemVolumeForZone(zone))) + "\n</ZONESYSTEMVOLUME>\n";
                saveString += "<FLUIDTEMP>\n" + (Globals.CurrentProject.ProjectUnits == ASHRAE.Units.English ? zone.SupplyFluidTemp : Conversions.C_to_F(zone.SupplyFluidTemp)) + "\n</FLUIDTEMP>\n";
                saveString += "<TOTALLOAD>\n" + (Globals.CurrentProject.ProjectUnits == ASHRAE.Units.English ? Globals.CalculateZoneRequiredLoad(zone) : Conversions.W_to_BTU_per_Hour(Globals.CalculateZoneRequiredLoad(zone))) + "\n</TOTALLOAD>\n";
                saveString += "<BOILERLOAD>\n" + (Globals.CurrentProject.ProjectUnits == ASHRAE.Units.English ? Globals.CalculateBoilerLoadForZone(zone) : Conversions.W_to_BTU_per_Hour(Globals.CalculateBoilerLoadForZone(zone))) + "\n</BOILERLOAD>\n";
                saveString += "<HEAD>\n" + (Globals.CurrentProject.ProjectUnits == ASHRAE.Units.English ? Globals.CalculateHeadLossForZone(zone) : Conversions.Meter_to_Feet(Globals.CalculateHeadLossForZone(zone))) + "\n</HEAD>\n";
                // The FLOW tag takes the zone water velocity value, converted from litres per
                // second to gallons per minute in metric projects.
                saveString += "<FLOW>\n" + (Globals.CurrentProject.ProjectUnits == ASHRAE.Units.English ? Globals.CalculateZoneWaterVelocity(zone) : Conversions.LPS_to_GPM(Globals.CalculateZoneWaterVelocity(zone))) + "\n</FLOW>\n";
                // Recomputes the zone volume in gallons and adds it to the total, so zones of 10
                // and 15 gallons give a TOTALSYSTEMVOLUME of 25.
                totalVolume = totalVolume + (Globals.CurrentProject.ProjectUnits == ASHRAE.Units.English ? Globals.CalculateSystemVolumeForZone(zone) : Conversions.Liters_to_Gallons(Globals.CalculateSystemVolumeForZone(zone)));
                saveString += "</ZONE>\n";
            }
            saveString += "<TOTALSYSTEMVOLUME>\n" + totalVolume + "\n</TOTALSYSTEMVOLUME>\n";
            // Zone materials are refreshed before they are read below; without this, the report
            // would use whatever each zone held before.
            Globals.SetAllZoneMaterials();
            ArrayList zoneMaterials = new ArrayList();
            List<Material> reportMaterials = new List<Material>();
            foreach (Zone zone in ((Project)Globals.ProjectBindingSource.Current).ZoneList)
            {
                // Only zones marked IncludeInReport add their materials to the export list.
                if (zone.IncludeInReport)
                {
                    foreach (Material material in zone.Materials)
                        Globals.AddMaterialToList(reportMaterials, material);
                }
            }
            foreach (Material material in reportMaterials)
                zoneMaterials.Add(material);
            // Fitting consolidation works on an ArrayList copy of the collected report materials.
            Globals.ConsolidateManifoldFittings(zoneMaterials);
            // The volatile list is emptied before the product choices below run against the
            // current project.
            Globals.CurrentProject.VolatileMaterials.Clear();
            Globals.SetAllGlobalProjectMaterials();
            Globals.ChoosePexSpools();
            Globals.ChooseOnixSpools();
            Globals.ChooseElectricMatAndWarmWire();
            Globals.ChooseFastenersForZone();
            // A failure choosing the Hydronex items is logged and the export continues without
            // stopping.
            try
            {
                Globals.ChooseHydronexForProject();
            }
            catch (Exception ex)
            {
                now = DateTime.Now;
                Globals.LogMessageToFile(now + " RWP:Ocs CreateHVACSaveString: " + ex.Message);
            }
            // The final list takes project materials first, then volatile materials, then zone
            // materials, each passed through Globals.AddMaterialToList.
            List<Material> materialList = new List<Material>();
            foreach (Material material in Globals.CurrentProject.Materials.Values)
                Globals.AddMaterialToList(materialList, material);
            foreach (Material material in Globals.CurrentProject.VolatileMaterials.Values)
                Globals.AddMaterialToList(materialList, material);
            foreach (Material material in zoneMaterials)
                Globals.AddMaterialToList(materialList, material);
            saveString += "<MATERIALLIST>\n";
            foreach (Material material in materialList)
            {
                saveString += "<MATERIAL>\n";
                // Each description is followed by the material's order number taken from
                // QADNumber.
                saveString += "<DESCRIPTION>\n" + material.Description + ", Brightline Hydronics Order#: " + material.QADNumber + "\n</DESCRIPTION>\n";
                saveString += "<QUANTITY>\n" + material.Quantity + "\n</QUANTITY>\n";
                saveString += "</MATERIAL>\n";
            }
            // Custom dealer parts are added only when Quantity parses as an integer above zero. A
            // row whose Quantity fails to parse is logged and left out while the other rows
            // continue, and these entries carry the description without an order number.
            foreach (DataRow dataRow in Globals.MaterialsDataSet.RadProCustomDealerParts.Rows)
            {
                try
                {
                    if (System.Convert.ToInt32(dataRow["Quantity"].ToString()) > 0)
                    {
                        saveString += "<MATERIAL>\n";
                        saveString += "<DESCRIPTION>\n" + dataRow["Description"].ToString() + "\n</DESCRIPTION>\n";
                        saveString += "<QUANTITY>\n" + dataRow["Quantity"].ToString() + "\n</QUANTITY>\n";
                        saveString += "</MATERIAL>\n";
                    }
                }
                catch (Exception ex)
                {
                    now = DateTime.Now;
                    Globals.LogMessageToFile(now + " RWP:Ocs CreateHVACSaveString: " + ex.Message);
                }
            }
            saveString += "</MATERIALLIST>\n";
            saveString += "</HVAC>\n";
            return saveString;
        }

        /// <summary>
        /// Writes the project in the order version, file name, heated area, units, zones, custom
        /// dealer parts, materials, project information, designer, contractor, quoter and global
        /// project materials. Each part sits in its own try, so a part that throws is logged and
        /// left out while the rest is still written.
        /// </summary>
        public string CreateSaveString()
        {
            string saveString = "";
            saveString += "<PROJECT>\n";
            saveString += "<VERSION>\n" + version + "\n</VERSION>\n";
            saveString += "<FILENAME>\n" + fileName + "\n</FILENAME>\n";
            saveString += "<HEATEDAREA>\n" + reportHeatedArea + "\n</HEATEDAREA>\n";
            // Units are stored as their integer value, which OpenProject converts back.
            saveString += "<UNITS>\n" + (int)units + "\n</UNITS>\n";
            foreach (Zone zone in this.ZoneList)
            {
                try
                {
                    saveString += zone.CreateSaveString();
                }
                catch (Exception ex)
                {
                    now = DateTime.Now;
                    // Frame 0 of a new stack trace is this method; the file name and line number
                    // come from debug symbols and may be null or 0 without them.
                    string fileNameWithoutExtension = Path.GetFileNameWithoutExtension(new StackTrace(true).GetFrame(0).GetFileName());
                    int fileLineNumber = new StackTrace(true).GetFrame(0).GetFileLineNumber();
                    Globals.LogMessageToFile(now + " " + fileNameWithoutExtension + " " + fileLineNumber + " SaveCurrentProject CreateSaveString Error saving zone " + zone + " " + ex.Message);
                }
            }
            foreach (DataRow dataRow in Globals.MaterialsDataSet.RadProCustomDealerParts.Rows)
            {
                // Rows are skipped when the item number or quantity is empty or when the trimmed
                // quantity is "0".
                if (!dataRow["ItemNumber"].Equals("") && !dataRow["Quantity"].Equals("") && !dataRow["Quantity"].ToString().Trim().Equals("0"))
                {
                    try
                    {
                        Material material = new Material(dataRow["ItemNumber"].ToString());
                        material.IsCustom = true;
                        // The direct cast needs the Quantity column to hold an int; any other type
                        // throws, and the row is logged and skipped.
                        material.Quantity = (int)dataRow["Quantity"];
                        material.UnitPrice = System.Convert.ToDouble(dataRow["Price"].ToString());
                        material.Description = dataRow["Description"].ToString();
                        // Marked custom so that a later OpenProject sends these parts to the
                        // custom database instead of Materials.
                        saveString += material.CreateSaveString();
                    }
                    catch (Exception ex)
                    {
                        now = DateTime.Now;
                        string fileNameWithoutExtension = Path.GetFileNameWithoutExtension(new StackTrace(true).GetFrame(0).GetFileName());
                        int fileLineNumber = new StackTrace(true).GetFrame(0).GetFileLineNumber();
                        Globals.LogMessageToFile(now + " " + fileNameWithoutExtension + " " + fileLineNumber + " SaveCurrentProject CreateSaveString Error saving RadProCustomDealerParts DataRow " + dataRow + " " + ex.Message);
                    }
                }
            }
            // Project materials follow the custom parts; volatile materials are not written.
            foreach (Material material in Materials.Values)
            {
                try
                {
                    saveString += material.CreateSaveString();
                }
                catch (Exception ex)
                {
                    now = DateTime.Now;
                    string fileNameWithoutExtension = Path.GetFileNameWithoutExtension(new StackTrace(true).GetFrame(0).GetFileName());
                    int fileLineNumber = new StackTrace(true).GetFrame(0).GetFileLineNumber();
                    Globals.LogMessageToFile(now + " " + fileNameWithoutExtension + " " + fileLineNumber + " SaveCurrentProject CreateSaveString Error saving Material " + material + " " + ex.Message);
                }
            }
            try
            {
                saveString += this.ProjectInfo.CreateSaveString();
            }
            catch (Exception ex)
            {
                now = DateTime.Now;
                string fileNameWithoutExtension = Path.GetFileNameWithoutExtension(new StackTrace(true).GetFrame(0).GetFileName());
                int fileLineNumber = new StackTrace(true).GetFrame(0).GetFileLineNumber();
                Globals.LogMessageToFile(now + " " + fileNameWithoutExtension + " " + fileLineNumber + " SaveCurrentProject ProjectInfo.CreateSaveString " + ex.Message);
            }
            try
            {
                saveString += this.DesignerInfo.CreateSaveString();
            }
            catch (Exception ex)
            {
                now = DateTime.Now;
                string fileNameWithoutExtension = Path.GetFileNameWithoutExtension(new StackTrace(true).GetFrame(0).GetFileName());
                int fileLineNumber = new StackTrace(true).GetFrame(0).GetFileLineNumber();
                Globals.LogMessageToFile(now + " " + fileNameWithoutExtension + " " + fileLineNumber + " SaveCurrentProject DesignerInfo.CreateSaveString " + ex.Message);
            }
            try
            {
                saveString += this.ContractorInfo.CreateSaveString();
            }
            catch (Exception ex)
            {
                now = DateTime.Now;
                string fileNameWithoutExtension = Path.GetFileNameWithoutExtension(new StackTrace(true).GetFrame(0).GetFileName());
                int fileLineNumber = new StackTrace(true).GetFrame(0).GetFileLineNumber();
                Globals.LogMessageToFile(now + " " + fileNameWithoutExtension + " " + fileLineNumber + " SaveCurrentProject ContractorInfo.CreateSaveString " + ex.Message);
            }
            try
            {
                saveString += this.HydronexQuoter.CreateSaveString();
            }
            catch (Exception ex)
            {
                now = DateTime.Now;
                string fileNameWithoutExtension = Path.GetFileNameWithoutExtension(new StackTrace(true).GetFrame(0).GetFileName());
                int fileLineNumber = new StackTrace(true).GetFrame(0).GetFileLineNumber();
                Globals.LogMessageToFile(now + " " + fileNameWithoutExtension + " " + fileLineNumber + " SaveCurrentProject HydronexQuoter.CreateSaveString " + ex.Message);
            }
            try
            {
                saveString += this.GlobalProjectMaterials.CreateSaveString();
            }
            catch (Exception ex)
            {
                now = DateTime.Now;
                string fileNameWithoutExtension = Path.GetFileNameWithoutExtension(new StackTrace(true).GetFrame(0).GetFileName());
                int fileLineNumber = new StackTrace(true).GetFrame(0).GetFileLineNumber();
                Globals.LogMessageToFile(now + " " + fileNameWithoutExtension + " " + fileLineNumber + " SaveCurrentProject GlobalProjectMaterials.CreateSaveString " + ex.Message);
            }
            saveString += "</PROJECT>\n";
            return saveString;
        }

        /// <summary>
        /// Raises PropertyChanged with the given property name, and does nothing when no handler is
        /// attached.
        /// </summary>
        private void NotifyPropertyChanged(string info)
        {
            if (this.PropertyChanged == null)
                return;
            this.PropertyChanged(this, new PropertyChangedEventArgs(info));
        }

        public string FileVersion
        {
            get
            {
                return version;
            }
            set
            {
                version = value;
            }
        }

        public string FileName
        {
            get
            {
                return fileName;
            }
            set
            {
                fileName = value;
            }
        }

        public string ReportHeatedArea
        {
            get
            {
                return reportHeatedArea;
            }
            set
            {
                reportHeatedArea = value;
            }
        }

        /// <summary>
        /// The setter changes only the flag and converts no values; call ConvertToMetric or
        /// ConvertToEnglish to convert the stored data as well.
        /// </summary>
        public ASHRAE.Units ProjectUnits
        {
            get
            {
                return units;
            }
            set
            {
                units = value;
            }
        }

        /// <summary>
        /// These visibility values start as Visible; they are not serialized or saved, and their
        /// setters raise no change notification.
        /// </summary>
        private Visibility _ListBoxProjectTypeVisibility = Visibility.Visible;
        public Visibility ListBoxProjectTypeVisibility
        {
            get
            {
                return _ListBoxProjectTypeVisibility;
            }
            set
            {
                _ListBoxProjectTypeVisibility = value;
            }
        }

        private Visibility _PanelProjectTypeVisibility = Visibility.Visible;
        public Visibility PanelProjectTypeVisibility
        {
            get
            {
                return _PanelProjectTypeVisibility;
            }
            set
            {
                _PanelProjectTypeVisibility = value;
            }
        }

        private Visibility _ListBoxProjectDistributionVisibility = Visibility.Visible;
        public Visibility ListBoxProjectDistributionVisibility
        {
            get
            {
                return _ListBoxProjectDistributionVisibility;
            }
            set
            {
                _ListBoxProjectDistributionVisibility = value;
            }
        }

        private Visibility _PanelProjectDistributionVisibility = Visibility.Visible;
        public Visibility PanelProjectDistributionVisibility
        {
            get
            {
                return _PanelProjectDistributionVisibility;
            }
            set
            {
                _PanelProjectDistributionVisibility = value;
            }
        }
    }
}
