namespace RadiantWorksProcessing
{
    using RadiantWorksEquations;
    using RadiantWorksObjects;
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Drawing;
    using System.IO;
    using System.Threading;
    using System.Windows.Forms;

    /// <summary>
    /// The program's state and services: paths and the log file, the program defaults, the
    /// current project and selection, project files, and the look-ups between the model's
    /// enumerations and their descriptions. The calculations, materials and editing commands are
    /// in the other Globals files.
    /// </summary>
    public static partial class Globals
    {
        // Parts of the main window to refresh, OR'ed into the mask of Startup.RefreshMainForm.
        public const ulong PROJECTINFORMATION_MASK = 1;
        public const ulong ENTIREZONE_MASK = 2;
        public const ulong ENTIREROOM_MASK = 4;
        public const ulong SUPPLYFLUIDTEMP_MASK = 8;
        public const ulong TOTALHEATLOSS_MASK = 16;
        public const ulong HEATLOSSINTENSITY_MASK = 32;

        public const string ProjectFileFilter = "Project Files (*.avp)|*.avp|All Files (*.*)|*.*";

        public static bool DEMO = false;
        public static bool FREEVERSION = false;
        public static bool debugOn = false;
        public static int SCREEN_DPI = 96;
        public static string ProgramPath = "";
        public static string CommonAppPath = "";
        public static string ProgramVersion = typeof(Globals).Assembly.GetName().Version.ToString();
        public static Icon ProgramIcon;
        public static Font GlobalFont = new Font("Tahoma", 8.25F);

        public static Project CurrentProject = new Project();
        public static Zone CurrentSelectedZone;
        public static ArrayList CurrentSelectedRooms = new ArrayList();
        public static BindingSource ProjectBindingSource = new BindingSource(CurrentProject, "");
        public static BindingSource ZoneBindingSource = new BindingSource(CurrentProject.ZoneList, "");
        public static ProgramDefaults ProjectDefaults = new ProgramDefaults();
        public static Thread AutoSaveThread;

        private static ErrorMessageForm errorMessage;
        private static ContextWindow additionalInformationWindow;
        private static readonly object saveLock = new object();

        /// <summary>
        /// The shared error window; LOCKED while it shows.
        /// </summary>
        public static ErrorMessageForm ErrorMessage
        {
            get
            {
                if (errorMessage == null || errorMessage.IsDisposed)
                    errorMessage = new ErrorMessageForm();
                return errorMessage;
            }
        }

        /// <summary>
        /// The shared window of typical values; LOCKED while it shows.
        /// </summary>
        public static ContextWindow AdditionalInformationWindow
        {
            get
            {
                if (additionalInformationWindow == null || additionalInformationWindow.IsDisposed)
                    additionalInformationWindow = new ContextWindow();
                return additionalInformationWindow;
            }
        }

        public static void SetProgramPath(string path)
        {
            ProgramPath = path;
        }

        /// <summary>
        /// The folder shared by all users for the defaults and the log file.
        /// </summary>
        public static void SetCommonAppPath()
        {
            CommonAppPath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), "AlveVan");
            Directory.CreateDirectory(CommonAppPath);
        }

        public static void SetProgramIcon(Icon icon)
        {
            ProgramIcon = icon;
        }

        /// <summary>
        /// Appends a line to the log file. Logging never stops the program: a failure to write is
        /// dropped.
        /// </summary>
        public static void LogMessageToFile(string msg)
        {
            try
            {
                File.AppendAllText(Path.Combine(CommonAppPath, "log.txt"), msg + Environment.NewLine);
            }
            catch
            {
            }
        }

        public static bool OpenDefaults()
        {
            return ProgramDefaults.OpenDefaults(Path.Combine(CommonAppPath, "defaults.txt"), out ProjectDefaults);
        }

        public static void SaveDefaults()
        {
            File.WriteAllText(Path.Combine(CommonAppPath, "defaults.txt"), ProjectDefaults.CreateSaveString());
        }

        /// <summary>
        /// A program code from today's date, for the registration with the program's maker. The
        /// registration is not part of this program (see ProgramDefaults.CheckRegistration), so
        /// no code is generated.
        /// </summary>
        public static string GetProgramCodeBasedOnDateNow()
        {
            return "";
        }

        /// <summary>
        /// Replaces the current project with an empty one in the default units, and clears the
        /// selection and the undo list.
        /// </summary>
        public static void CreateNewProject()
        {
            Project project = new Project();
            if (ProjectDefaults.units == (int)ASHRAE.Units.Metric)
                project.ProjectUnits = ASHRAE.Units.Metric;
            SetCurrentProject(project);
        }

        private static void SetCurrentProject(Project project)
        {
            CurrentProject = project;
            ProjectBindingSource.DataSource = project;
            ZoneBindingSource.DataSource = project.ZoneList;
            CurrentSelectedZone = project.ZoneList.Count > 0 ? project.ZoneList[0] : null;
            CurrentSelectedRooms.Clear();
            UndoList.Clear();
        }

        /// <summary>
        /// Asks for a project file and opens it.
        /// </summary>
        public static void OpenProject()
        {
            using (OpenFileDialog dialog = new OpenFileDialog())
            {
                dialog.Filter = ProjectFileFilter;
                if (dialog.ShowDialog() == DialogResult.OK)
                    OpenProject(dialog.FileName);
            }
        }

        /// <summary>
        /// Opens a project file as the current project. A file that cannot be read leaves the
        /// current project as it was and shows why.
        /// </summary>
        public static void OpenProject(string path)
        {
            try
            {
                Project project = new Project();
                project.OpenProject(new StringReader(File.ReadAllText(path)));
                project.FileName = path;
                SetCurrentProject(project);
            }
            catch (Exception ex)
            {
                LogMessageToFile(DateTime.Now + " RWP:Gcs OpenProject " + path + " " + ex.Message);
                ErrorMessage.ShowErrorMessage("The project " + path + " could not be opened.\n" + ex.Message);
            }
        }

        /// <summary>
        /// Saves the current project to its file, or asks for one when it has none.
        /// </summary>
        public static void SaveCurrentProject()
        {
            if (CurrentProject.FileName.Length == 0)
            {
                SaveCurrentProjectAs();
                return;
            }
            lock (saveLock)
            {
                File.WriteAllText(CurrentProject.FileName, CurrentProject.CreateSaveString());
            }
        }

        public static void SaveCurrentProjectAs()
        {
            using (SaveFileDialog dialog = new SaveFileDialog())
            {
                dialog.Filter = ProjectFileFilter;
                if (dialog.ShowDialog() != DialogResult.OK)
                    return;
                CurrentProject.FileName = dialog.FileName;
            }
            SaveCurrentProject();
        }

        /// <summary>
        /// Saves the current project every two minutes while autosave is on and the project has a
        /// file. The thread ends with the program.
        /// </summary>
        public static void StartAutoSaveThread()
        {
            AutoSaveThread = new Thread(AutoSave);
            AutoSaveThread.IsBackground = true;
            AutoSaveThread.Start();
        }

        private static void AutoSave()
        {
            while (true)
            {
                Thread.Sleep(120000);
                try
                {
                    if (ProjectDefaults.autoSave && File.Exists(CurrentProject.FileName))
                        SaveCurrentProject();
                }
                catch (Exception ex)
                {
                    LogMessageToFile(DateTime.Now + " RWP:Gcs AutoSave " + ex.Message);
                }
            }
        }

        // ----- Descriptions of the model's enumerations, in enum order -----

        public static string[] AvailableApplications = { "Heating", "Snowmelt", "Warm Air" };

        public static string[] AvailableConstructions = { "Slab", "Thin Slab", "Under-Floor (Joist)", "Under-Floor (Laminated Joist)", "CMD", "Sandwich Over Slab", "SubRay over Slab", "Sandwich Over Frame Floor", "SubRay over Frame Floor" };

        public static string[] AvailableProducts = { "3/8\" Onix", "1/2\" Onix", "5/8\" Onix", "3/4\" Onix", "1\" Onix", "3/8\" RadiantPEX", "1/2\" RadiantPEX", "5/8\" RadiantPEX", "3/4\" RadiantPEX", "1/2\" PEX-AL-PEX", "1/2\" PERT", "3/8\" WaterPEX", "1/2\" WaterPEX", "3/4\" WaterPEX", "1\" WaterPEX", "HeatWeave", "HeatWeave Slab", "WarmWire Over Slab", "HeatPebble Electric Grid", "HeatWeave Slab Grid", "WarmWire Over Slab Grid", "Trench Heater", "Wall Radiator" };

        /// <summary>
        /// The space-below choices; crawl spaces and basements come in two kinds each, told apart
        /// by the room's stem wall and heated space flags.
        /// </summary>
        public static string[] AvailableSpaceBelow = { "Slab on Grade", "Crawl Space", "Basement", "Heated Space", "Exposed to Outdoors" };

        public static List<string> AvailableSpaceBelow_WPF = new List<string>(AvailableSpaceBelow);

        public static string[] AvailableShielding = { "1 - No Obstructions", "2 - Light Local Shielding", "3 - Moderate Local Shielding", "4 - Heavy Shielding", "5 - Very Heavy Shielding" };

        public static string GetApplicationDescription(ASHRAE.ApplicationType applicationType)
        {
            return AvailableApplications[(int)applicationType];
        }

        public static ASHRAE.ApplicationType GetApplicationType(string description)
        {
            return (ASHRAE.ApplicationType)Math.Max(0, Array.IndexOf(AvailableApplications, description));
        }

        public static string GetConstructionDescription(ASHRAE.ConstructionType constructionType)
        {
            return AvailableConstructions[(int)constructionType];
        }

        public static ASHRAE.ConstructionType GetConstructionType(string description)
        {
            return (ASHRAE.ConstructionType)Math.Max(0, Array.IndexOf(AvailableConstructions, description));
        }

        public static string GetProductDescription(ASHRAE.ProductType productType)
        {
            return AvailableProducts[(int)productType];
        }

        public static ASHRAE.ProductType GetProductType(string description)
        {
            return (ASHRAE.ProductType)Math.Max(0, Array.IndexOf(AvailableProducts, description));
        }

        public static string GetShieldingDescription(ASHRAE.ShieldingType shieldingType)
        {
            return AvailableShielding[(int)shieldingType - 1];
        }

        public static ASHRAE.ShieldingType GetShieldingType(string description)
        {
            return (ASHRAE.ShieldingType)(Math.Max(0, Array.IndexOf(AvailableShielding, description)) + 1);
        }

        public static string GetSpaceBelowDescription(ASHRAE.SpaceBelowType spaceBelow)
        {
            switch (spaceBelow)
            {
                case ASHRAE.SpaceBelowType.SlabOnGrade: return AvailableSpaceBelow[0];
                case ASHRAE.SpaceBelowType.CrawlSpace:
                case ASHRAE.SpaceBelowType.CrawlSpace_InsulatedStemWall: return AvailableSpaceBelow[1];
                case ASHRAE.SpaceBelowType.Basement:
                case ASHRAE.SpaceBelowType.Basement_Heated: return AvailableSpaceBelow[2];
                case ASHRAE.SpaceBelowType.HeatedSpace: return AvailableSpaceBelow[3];
                default: return AvailableSpaceBelow[4];
            }
        }

        /// <summary>
        /// A crawl space with an insulated stem wall and a heated basement are kinds of their
        /// own.
        /// </summary>
        public static ASHRAE.SpaceBelowType GetSpaceBelowType(string description, bool stemWallInsulatedPerimeter, bool heatedIndoorSpace)
        {
            switch (Array.IndexOf(AvailableSpaceBelow, description))
            {
                case 1: return stemWallInsulatedPerimeter ? ASHRAE.SpaceBelowType.CrawlSpace_InsulatedStemWall : ASHRAE.SpaceBelowType.CrawlSpace;
                case 2: return heatedIndoorSpace ? ASHRAE.SpaceBelowType.Basement_Heated : ASHRAE.SpaceBelowType.Basement;
                case 3: return ASHRAE.SpaceBelowType.HeatedSpace;
                case 4: return ASHRAE.SpaceBelowType.Exposed;
                default: return ASHRAE.SpaceBelowType.SlabOnGrade;
            }
        }

        public static ASHRAE.SpaceBelowType GetSpaceBelowType_WPF(string description)
        {
            return GetSpaceBelowType(description, false, false);
        }

        private static bool IsOnSlab(ASHRAE.ConstructionType constructionType)
        {
            return constructionType == ASHRAE.ConstructionType.Slab || constructionType == ASHRAE.ConstructionType.Sandwich_Over_Slab || constructionType == ASHRAE.ConstructionType.SubRay_Over_Slab;
        }

        public static bool IsElectric(ASHRAE.ProductType productType)
        {
            return productType >= ASHRAE.ProductType.HeatWeave && productType <= ASHRAE.ProductType.WarmWireOverSlabGrid;
        }

        /// <summary>
        /// Snowmelt is laid in a slab; heating and warm air take any construction.
        /// </summary>
        public static bool IsConstructionValidForApplication(ASHRAE.ConstructionType constructionType, ASHRAE.ApplicationType applicationType)
        {
            return applicationType != ASHRAE.ApplicationType.Snowmelt || constructionType == ASHRAE.ConstructionType.Slab;
        }

        /// <summary>
        /// Snowmelt is done with tubing only.
        /// </summary>
        public static bool IsProductValidForApplication(ASHRAE.ProductType productType, ASHRAE.ApplicationType applicationType)
        {
            return applicationType != ASHRAE.ApplicationType.Snowmelt || productType < ASHRAE.ProductType.HeatWeave;
        }

        /// <summary>
        /// Electric mats and wire are laid on or in a slab.
        /// </summary>
        public static bool IsProductValidForConstruction(ASHRAE.ProductType productType, ASHRAE.ConstructionType constructionType)
        {
            return !IsElectric(productType) || IsOnSlab(constructionType) || constructionType == ASHRAE.ConstructionType.Thin_Slab;
        }

        /// <summary>
        /// A floor on a slab has the ground below it; a framed floor has anything but.
        /// </summary>
        public static bool IsSpaceBelowValidForConstruction(ASHRAE.SpaceBelowType spaceBelow, ASHRAE.ConstructionType constructionType)
        {
            return IsOnSlab(constructionType) == (spaceBelow == ASHRAE.SpaceBelowType.SlabOnGrade);
        }

        /// <summary>
        /// Unit labels by measure: 0 temperature, 1 thickness, 2 heat intensity, 3 length, 4 area,
        /// 5 volume, 6 tube spacing, 7 head, 8 velocity, 9 load, 10 flow, 11 conductivity,
        /// 12 temperature difference, 13 altitude, 14 wind speed, 15 R-value.
        /// </summary>
        private static readonly string[,] labels = {
            { "°F", "°C" }, { "in", "cm" }, { "BTU/h·ft²", "W/m²" }, { "ft", "m" }, { "ft²", "m²" },
            { "gal", "L" }, { "in", "cm" }, { "ft", "m" }, { "ft/s", "m/s" }, { "BTU/h", "W" },
            { "GPM", "L/s" }, { "BTU/h·ft·°F", "W/m·K" }, { "°F", "°C" }, { "ft", "m" }, { "mph", "km/h" },
            { "h·ft²·°F/BTU", "m²·K/W" } };

        public static string GetLabel(ASHRAE.Units units, int measure)
        {
            return labels[measure, units == ASHRAE.Units.English ? 0 : 1];
        }

        public static string GetLabel(ASHRAE.Units units, ASHRAE.TargetMeasureLabelTypes measure)
        {
            return GetLabel(units, (int)measure);
        }

        /// <summary>
        /// The value rounded to the given decimals, as text.
        /// </summary>
        public static string RoundToString(double value, int decimals)
        {
            return Math.Round(value, decimals).ToString();
        }
    }
}
