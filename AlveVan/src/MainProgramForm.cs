/*
 * Runs a design application's main window around one project held in the shared Globals state,
 * showing one of five stacked content panels at a time by raising it with BringToFront. The
 * constructor loads data sets, builds the designer controls, adds the zone list and six template
 * list views, applies default project values, may open a file named on the command line, and waits
 * for the splash thread to end. The hosted WPF toolbar, the main menu, the zone-list toolbar and
 * the context menu all call handlers that edit or save the project through Globals. Those handlers
 * then refresh the zone list and forms using bit masks. The ProjectLayoutInFront flag decides
 * whether Edit commands run.
 */
using System;
using System.Drawing;
using System.Collections;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using System.Reflection;
using System.Runtime.InteropServices;
using System.ComponentModel;

using System.Windows.Media.Animation;

using Microsoft.Win32;


using RadPro_UserControlLibrary1;

using RadiantWorksProcessing;
using RadiantWorksEquations;
using RadiantWorksObjects;

namespace AlveVan
{
	/// <summary>
	/// Summary description for MainProgramForm
	/// </summary>
	public class MainProgramForm : System.Windows.Forms.Form
	{
		private System.Windows.Forms.MainMenu mainMenu1;
		private System.Windows.Forms.MenuItem menuItem1;
		private System.Windows.Forms.MenuItem menuItem2;
		private System.Windows.Forms.MenuItem menuItem3;
		private System.Windows.Forms.MenuItem menuItem4;

		private System.Windows.Forms.ToolTip toolTip1;



        private System.Windows.Forms.StatusBar statusBar1;
		private System.Windows.Forms.StatusBarPanel statusBarPanel1;
		private System.Windows.Forms.StatusBarPanel statusBarPanel2;

		/// <summary>
		/// The designer container. The main menu, image lists, toolTip1 and autoSaveTimer are
		/// created with it, so Dispose releases them all through this one object.
		/// </summary>
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.ImageList imageList1;


		/// <summary>
		/// Built in SetupCustomControls rather than InitializeComponent, so it is null until the
		/// constructor reaches that call. RefreshEntireDisplay, StartNewProject,
		/// RefreshAllZonesAndRooms and nearly every edit handler call RefreshZoneList on it.
		/// </summary>
		private ZoneListPanel zlPanel;
		private HorizontalLockedSplitter hSplitter1;
		private VerticalLockedSplitter vSplitter1;


		/// <summary>
		/// Handed to the ZoneListPanel constructor in SetupCustomControls, which makes it the zone
		/// list's icon source.
		/// </summary>
		private System.Windows.Forms.ImageList roomIconImageList;
		
		
		private System.Windows.Forms.MenuItem menuItem5;
		private System.Windows.Forms.MenuItem menuItem6;
		private System.Windows.Forms.MenuItem menuItem7;
		private System.Windows.Forms.MenuItem menuItem8;
		private System.Windows.Forms.MenuItem menuItem9;
		private System.Windows.Forms.MenuItem menuItem10;
		
		private VerticalLockedSplitter vSplitter2;

        /// <summary>
        /// Shared by every log call in this form. The format is UTC with milliseconds, such as
        /// "03/14/2024 09:05:07.123".
        /// </summary>
        public static string TimeStamp = "";



        private System.Windows.Forms.MenuItem menuItem19;
		private System.Windows.Forms.MenuItem menuItem20;
		private System.Windows.Forms.MenuItem menuItem21;
		private System.Windows.Forms.MenuItem menuItem22;
		/// <summary>
		/// Serves as both the large and the small image list of all six template list views.
		/// </summary>
		private System.Windows.Forms.ImageList templateImageList;
		
		/// <summary>
		/// Public, and set as toolBar2's ImageList in InitializeComponent. The zone-list buttons
		/// pick their icons by index from it: Cut 2, Copy 3, Paste 4, Move Up 11 and Move Down 12.
		/// </summary>
		public System.Windows.Forms.ImageList buttonImageList;
		private System.Windows.Forms.MenuItem menuItem12;


		private System.Windows.Forms.MenuItem menuItem13;
		private System.Windows.Forms.MenuItem menuItem14;
		private System.Windows.Forms.MenuItem menuItem15;
		private System.Windows.Forms.MenuItem menuItem16;
		private System.Windows.Forms.MenuItem menuItem17;

		/// <summary>
		/// The six template list views are created in SetupCustomControls, one per template tab.
		/// The defaults handlers clear and rebuild their items, and the unit handlers convert every
		/// template zone they hold. Each list has its own DoubleClick, Resize and MouseMove
		/// handler.
		/// </summary>
		private ZoneTemplateListView onixZLV;
		private ZoneTemplateListView pexZLV;
		private ZoneTemplateListView pertZLV;
		private ZoneTemplateListView pexalZLV;
		private ZoneTemplateListView electricZLV;
		private ZoneTemplateListView waterpexZLV;
		private System.Windows.Forms.MenuItem menuItem26;
		private System.Windows.Forms.ImageList GUIImageList;
		private System.Windows.Forms.MenuItem menuItem27;
		private System.Windows.Forms.MenuItem menuItem28;
		private System.Windows.Forms.MenuItem menuItem29;
		
		
		private System.Windows.Forms.MenuItem menuItem30;
		private System.Windows.Forms.MenuItem menuItem32;
		private System.Windows.Forms.MenuItem menuItem33;
		private System.Windows.Forms.MenuItem menuItem18;
		private System.Windows.Forms.MenuItem menuItem24;

		private System.Windows.Forms.MenuItem menuItem25;
		private System.Windows.Forms.MenuItem menuItem31;
		private System.Windows.Forms.MenuItem menuItem34;
		private System.Windows.Forms.MenuItem menuItem35;
		private System.Windows.Forms.MenuItem menuItem36;
		private System.Windows.Forms.MenuItem menuItem37;
		private System.Windows.Forms.MenuItem menuItem38;
		private System.Windows.Forms.MenuItem menuItem39;
		private System.Windows.Forms.MenuItem menuItem40;
		private System.Windows.Forms.MenuItem menuItem41;
		private System.Windows.Forms.MenuItem menuItem42;

		/// <summary>
		/// Its items cut, copy and paste the selection and include or exclude the selected rooms.
		/// Unlike the Edit menu, its handlers do not test ProjectLayoutInFront.
		/// </summary>
		public System.Windows.Forms.ContextMenu contextMenuZoneList;
		private System.Windows.Forms.MenuItem menuItem48;
		private System.Windows.Forms.MenuItem menuItem49;
		private System.Windows.Forms.MenuItem menuItem50;
		private System.Windows.Forms.MenuItem menuItem51;
		private System.Windows.Forms.MenuItem menuItem52;
		private System.Windows.Forms.MenuItem menuItem53;

        /// <summary>
        /// Replaced in the constructor with a new ToolTip that has a 50 ms initial delay. That
        /// instance is created without the components container, so components.Dispose does not
        /// reach it.
        /// </summary>
        public System.Windows.Forms.ToolTip GUIToolTip1;
		
		private System.Windows.Forms.MenuItem menuItem54;
		/// <summary>
		/// menuItem55 and menuItem56 are the English and Metric radio items. RefreshEntireDisplay
		/// leaves exactly one of them checked, matching the project's units.
		/// </summary>
		private System.Windows.Forms.MenuItem menuItem55;
		private System.Windows.Forms.MenuItem menuItem56;
		private System.Windows.Forms.MenuItem menuItem57;
        /// <summary>
        /// Holds only the balloon created by the most recent ShowOverlay call. Earlier balloons are
        /// no longer referenced from here.
        /// </summary>
        public ToolTipBalloon radiantTipFormPointer;
		
		/// <summary>
		/// Raised through ShowRadiantTipsMethod. The constructor subscribes ShowOverlay, so each
		/// raise shows a balloon when the defaults allow tips.
		/// </summary>
		public event ShowRadiantTips EventShowRadiantTips;

		private System.Windows.Forms.MenuItem menuItem59;
		private System.Windows.Forms.MenuItem menuItem61;
        /// <summary>
        /// Created in the constructor. The template MouseMove handlers set its text for whichever
        /// list view the mouse is over.
        /// </summary>
        public System.Windows.Forms.ToolTip templatesToolTip;

		/// <summary>
		/// LoadPlugIns replaces this with a fresh list on each call. SetupCustomControls passes
		/// whatever reference it holds at that moment into every ZoneTemplateListView constructor.
		/// </summary>
		private System.Collections.ArrayList RadProPlugIns;
		private System.Windows.Forms.MenuItem menuItem58;
		/// <summary>
		/// Set in the constructor when a file was opened from the command line, and cleared after
		/// the first-activation refresh.
		/// </summary>
		private bool needToRefreshZoneList;
		private System.Windows.Forms.MenuItem menuItem60;
		/// <summary>
		/// The designer enables it with a 120000 ms interval, and SetupAutoSave attaches the Tick
		/// handler. A Windows Forms timer raises Tick on the UI thread, so an autosave never runs
		/// at the same moment as a menu or toolbar handler.
		/// </summary>
		private System.Windows.Forms.Timer autoSaveTimer;
		private System.Windows.Forms.MenuItem menuItem23;
		private System.Windows.Forms.MenuItem menuItem63;
		private System.Windows.Forms.MenuItem menuItem64;
		private System.Windows.Forms.MenuItem menuItem65;
		private System.Windows.Forms.MenuItem menuItem46;
		/// <summary>
		/// All five view panels are docked to fill this panel and none is hidden. A view is chosen
		/// by calling BringToFront on its panel, and the panel at the front of the z-order covers
		/// the others.
		/// </summary>
		private System.Windows.Forms.Panel ContentPanel;
		private System.Windows.Forms.Panel CatalogPanel;
		private MaterialsControl materialsControl;
		private System.Windows.Forms.Panel ReportsPanel;
		private System.Windows.Forms.Panel ProjectInfoPanel;
		private System.Windows.Forms.SplitContainer splitContainer1;
		private System.Windows.Forms.SplitContainer splitContainer2;
		/// <summary>
		/// Holds the 20 px header panel, the 32 px zone toolbar below it, and the zone list that
		/// SetupCustomControls adds underneath both.
		/// </summary>
		private System.Windows.Forms.Panel projectLayoutZoneListPanel;
		private System.Windows.Forms.ToolBar toolBar2;
		/// <summary>
		/// toolBar2_ButtonClick compares e.Button against these fields by reference to choose the
		/// action. The two separator buttons match no branch.
		/// </summary>
		private System.Windows.Forms.ToolBarButton ZoneListCutButton;
		private System.Windows.Forms.ToolBarButton ZoneListCopyButton;
		private System.Windows.Forms.ToolBarButton ZoneListPasteButton;
		private System.Windows.Forms.ToolBarButton toolBarButton14;
		private System.Windows.Forms.ToolBarButton toolBarButton15;
		private System.Windows.Forms.ToolBarButton MoveZoneUp;
		private System.Windows.Forms.ToolBarButton MoveZoneDown;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Label label4;
		/// <summary>
		/// Its Panel2 holds the dashboard labels and is collapsed in InitializeComponent.
		/// RefreshZoneResults still writes those labels while they are not shown.
		/// </summary>
		private System.Windows.Forms.SplitContainer splitContainer3;
		/// <summary>
		/// Tab 0 holds the zone interface and tab 1 the room interface.
		/// projectEditTabControl_SelectedIndexChanged refreshes the control on whichever tab
		/// becomes selected.
		/// </summary>
		public System.Windows.Forms.TabControl projectEditTabControl;
		private System.Windows.Forms.TabPage zoneInterfaceTab;
		/// <summary>
		/// Both interface controls start disabled in InitializeComponent. Several handlers reach
		/// them as zoneInterfaceTab.Controls[0] and roomInterfaceTab.Controls[0], which works only
		/// while each stays the first child of its tab.
		/// </summary>
		private ZoneInterfaceControl zoneInterfaceControl1;
		private System.Windows.Forms.TabPage roomInterfaceTab;
		private RoomInterfaceControl roomInterfaceControl1;
		private System.Windows.Forms.Panel panel2;
		/// <summary>
		/// The dashboard labels. RefreshZoneResults rewrites both the captions, with unit labels,
		/// and the values on every call.
		/// </summary>
		private System.Windows.Forms.Label lblDashboardZoneName;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.Label lblDashboardPanelLoad;
		private System.Windows.Forms.Label lblDashboardRadiantCapacityValue;
		private System.Windows.Forms.Label lblDashboardTotalLoad;
		private System.Windows.Forms.Label lblDashboardFluidTempValue;
		private System.Windows.Forms.Label lblDashboardPanelLoadValue;
		private System.Windows.Forms.Label lblDashboardRadiantCapacity;
		private System.Windows.Forms.Label lblDashboardFluidTemp;
		private System.Windows.Forms.Label lblDashboardTotalLoadValue;
		/// <summary>
		/// Starts in front when the constructor finishes its setup. It holds the template tabs, the
		/// zone list and the zone and room editing tabs.
		/// </summary>
		private System.Windows.Forms.Panel ProjectPanel;
		/// <summary>
		/// Empty in the designer. SetupLayoutWorks fills it with the layout control at run time.
		/// </summary>
		private System.Windows.Forms.Panel LayoutWorksPanel;
		private System.Windows.Forms.MenuItem menuItem47;
		private System.Windows.Forms.Integration.ElementHost elementHost1;
		/// <summary>
		/// The WPF toolbar. The view handlers look up its indicator storyboards by resource key,
		/// and WireUpNavBar reaches its buttons through elementHost1.Child.
		/// </summary>
		private MainToolbar_v1 mainToolbar_v11;
		/// <summary>
		/// Anchored on all sides over the whole client area, hosting the welcome page. Several
		/// open, new, save and view handlers set Visible to false, and nothing in this form sets it
		/// back to true.
		/// </summary>
		private System.Windows.Forms.Integration.ElementHost elementHostStartScreen;
		/// <summary>
		/// Its New and Open buttons are wired in the constructor to the same handlers as the
		/// toolbar's.
		/// </summary>
		private WelcomePageControl welcomePageControl1;
		private System.Windows.Forms.MenuItem menuItem67;
		private System.Windows.Forms.MenuItem menuItem68;
		/// <summary>
		/// Refreshed before the Reports panel is raised, and used directly by the PDF and XLS
		/// export menu items.
		/// </summary>
		private RadiantWorks2007Reports.RadiantWorks2007CrystalReportsControl radiantWorks2007CrystalReportsControl1;
		private System.Windows.Forms.MenuItem menuItem66;
		private System.Windows.Forms.MenuItem menuItem69;
		private System.Windows.Forms.MenuItem menuItem70;
		private System.Windows.Forms.MenuItem menuItem62;
		/// <summary>
		/// SetValues reloads it from the project, Validate is called before recalculating or saving
		/// in some handlers, and RefreshAll runs inside RefreshEntireDisplay.
		/// </summary>
		private ProjectInformationControl projectInformationControl1;
		private System.Windows.Forms.MenuItem menuItem71;
		private System.Windows.Forms.MenuItem menuItem72;
		private System.Windows.Forms.MenuItem menuItem73;
		private System.Windows.Forms.MenuItem menuItem74;
		private System.Windows.Forms.MenuItem menuItem75;
		private System.Windows.Forms.MenuItem menuItem76;
		private System.Windows.Forms.MenuItem menuItemViewZoneOptions;
		private System.Windows.Forms.TabControl tabControl1;
		private System.Windows.Forms.TabPage onixTemplateTab;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.TabPage pexTemplateTab;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.TabPage pertTemplateTab;
		private System.Windows.Forms.Label label50;
		private System.Windows.Forms.TabPage pexalTemplateTab;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.TabPage electricTemplateTab;
		private System.Windows.Forms.Label label3;
		private DisplayType CurrentDisplay;
		private System.Windows.Forms.TabPage waterpexTemplateTab;
		private System.Windows.Forms.Label label6;

		/// <summary>
		/// These values are the ones stored in ProjectDefaults.OpeningScreen. Renumbering them
		/// changes which screen saved defaults open.
		/// </summary>
		private enum DisplayType : int
		{
			ProjectInformation = 0,
			ProjectLayout = 1,
			RadiantCatalog = 2,
			Reports = 3,
			LayoutWorks = 4
		}
		
		public string PassedFilePath = "";
		
		/// <summary>
		/// Does the whole start-up on the calling thread: logging, the splash screen, project and
		/// data-set setup, controls, handlers, defaults, an optional file open and the opening
		/// screen. Only args[0] is read, and any further arguments are ignored.
		/// </summary>
		public MainProgramForm(string[] args)
		{

            // The custom format uses "/" and ":", which DateTime.ToString replaces with the
            // current culture's date and time separators, so stamps can differ between machines.
            // TimeStamp is a shared static, which is why each log call refreshes it first.
            TimeStamp = DateTime.UtcNow.ToString("MM/dd/yyyy HH:mm:ss.fff");
            Globals.LogMessageToFile(TimeStamp + " RWF:MPF Version: " + Globals.ProgramVersion);

            TimeStamp = DateTime.UtcNow.ToString("MM/dd/yyyy HH:mm:ss.fff");
            Globals.LogMessageToFile(TimeStamp + " RWF:MPF Main Form initializing...");
			
			

			// Sets up the Splash Screen
			frmSplash.ShowSplash();

        

            try
            {
                // Start-up continues even if creating the empty project throws. The message is
                // only logged.
                Globals.CreateNewProject();
            }
            catch (Exception ex)
            {
                TimeStamp = DateTime.UtcNow.ToString("MM/dd/yyyy HH:mm:ss.fff");
                Globals.LogMessageToFile(TimeStamp + " RWF:MPF Create New Project exception " + ex.Message);
            }
            



			// These data sets are filled before InitializeComponent, ahead of the controls that
			// are built next.
			Globals.PopulateMaterialsDataSet();

			Globals.PopulateCustomDealerDataSet();
			Globals.PopulateLocationDataSet();

			Globals.PopulateSampleFloorCoverings();
			Globals.PopulateCustomFloorCoverings();

			// Clears Qty field in Custom Dealer Pricing forms
			Globals.ClearQuantitiesFromCustomDealerDataSet();

			// WireUpNavBar needs elementHost1.Child, and SetupCustomControls needs the designer
			// panels and tabs, so both must run after InitializeComponent.
			InitializeComponent();
            WireUpNavBar();
			SetupCustomControls();
			// Attaches autoSaveTimer_Tick. The timer was already enabled, with its interval,
			// inside InitializeComponent.
			SetupAutoSave();
			
			// The layout panel starts in front with the Edit commands enabled. SetCurrentDisplay
			// further down may raise another panel and reset the flag from the saved opening
			// screen.
			ProjectPanel.BringToFront();
			ProjectLayoutInFront = true;


			// Must follow InitializeComponent, which loads this.Icon from the form's resources.
			Globals.SetProgramIcon(this.Icon);
			// GUIToolTip1 and templatesToolTip are created here, after InitializeComponent, with a
			// 50 ms initial delay, half of toolTip1's 100 ms.
			this.GUIToolTip1 = new System.Windows.Forms.ToolTip();
			this.GUIToolTip1.InitialDelay = 50;

			this.templatesToolTip = new System.Windows.Forms.ToolTip();
			this.templatesToolTip.InitialDelay = 50;
			// Balloons shown by ShowOverlay close whenever the main form loses activation.
			Deactivate += new EventHandler(MainProgramForm_Deactivate);

			// Tips raised by the room control and tips raised through ShowRadiantTipsMethod both
			// end in ShowOverlay. They therefore share the same balloon placement and the same
			// showRadiantTips switch.
			roomInterfaceControl1.EventShowRadiantTips += new ShowRadiantTips(ShowOverlay);
			this.EventShowRadiantTips += new ShowRadiantTips(ShowOverlay);

                        // These defaults are written before any command-line file is opened below.
                        // They are applied to the project that exists after the CreateNewProject
                        // call at the top.
                        Globals.CurrentProject.ProjectInfo.Notes = Globals.ProjectDefaults.defaultNotes;

            // Mirrors the defaults StartNewProject applies, so the project created at start-up
            // gets the same values.
            Globals.CurrentProject.ProjectInfo.DesignState = Globals.CurrentProject.ProjectInfo.State = Globals.CurrentProject.ContractorInfo.State = Globals.CurrentProject.DesignerInfo.State = Globals.ProjectDefaults.DefaultProjectInformation.DesignState;
            Globals.CurrentProject.ProjectInfo.DesignCity = Globals.CurrentProject.ProjectInfo.City = Globals.CurrentProject.ContractorInfo.City = Globals.CurrentProject.DesignerInfo.City = Globals.ProjectDefaults.DefaultProjectInformation.DesignCity;
            // The climate figures go only to ProjectInfo. The contractor and designer records take
            // just the state and city set above.
            Globals.CurrentProject.ProjectInfo.DegreeDay = Globals.ProjectDefaults.DefaultProjectInformation.DegreeDay;
			Globals.CurrentProject.ProjectInfo.WindSpeed = Globals.ProjectDefaults.DefaultProjectInformation.WindSpeed;
			Globals.CurrentProject.ProjectInfo.DesignTemp = Globals.ProjectDefaults.DefaultProjectInformation.DesignTemp;
			Globals.CurrentProject.ProjectInfo.Altitude = Globals.ProjectDefaults.DefaultProjectInformation.Altitude;
			Globals.CurrentProject.ProjectInfo.MaxSnowfall = Globals.ProjectDefaults.DefaultProjectInformation.MaxSnowfall;
	

			// Resize, SizeChanged and Paint all end in VerifyWindowSizes, and Paint also raises
			// the status bar.
			this.Resize += new EventHandler(MainProgramForm_Resize);
			// The first of two Activated subscriptions. The second is added after the splash loop.
			Activated += new EventHandler(MainProgramForm_Activated);
			this.SizeChanged += new EventHandler(MainProgramForm_SizeChanged);
			this.Paint += new System.Windows.Forms.PaintEventHandler(MainProgramForm_Paint);
			this.FormClosing += new FormClosingEventHandler(MainProgramForm_FormClosing);

			// args[0] is the file passed on the command line, for example when a project file is
			// opened from Explorer.
			if (args.Length > 0) // The program was double clicked and the target file is args[0]
			{
                TimeStamp = DateTime.UtcNow.ToString("MM/dd/yyyy HH:mm:ss.fff");
                Globals.LogMessageToFile(TimeStamp + " RWF:MPF Trying to open file " + args[0]);
				// Clears Qty field in Custom Dealer Pricing forms
				Globals.ClearQuantitiesFromCustomDealerDataSet();
				// Opens the given path. The recalculation and redraw for the loaded data do not
				// happen here but are deferred through needToRefreshZoneList.
				Globals.OpenProject( args[0] );
				// After a successful open the stored name is replaced with the path exactly as it
				// was passed in.
				if( !Globals.CurrentProject.FileName.Equals( "" ) )
				{
					Globals.CurrentProject.FileName = args[0];
				}
				
				needToRefreshZoneList = true;
			}
			else
			{
				// With no file to open, the start screen is raised over the content area.
				elementHostStartScreen.BringToFront();
			}

            // Runs after the optional open, so the information control shows either the opened
            // file's values or the start-up defaults.
            projectInformationControl1.SetValues();


            // The welcome page buttons share the toolbar's handlers, so using either also hides
            // the start screen afterwards.
            welcomePageControl1.btnNewProject.Click += btnNewProject_Click;
            welcomePageControl1.btnOpenProject.Click += btnOpenProject_Click;

            // OpeningScreen is stored as an int and cast straight to DisplayType. A value outside
            // 0 to 4 matches no case and changes nothing.
            SetCurrentDisplay( (DisplayType)Globals.ProjectDefaults.OpeningScreen );

            // Hides the start screen even in the branch that raised it above. With this default
            // off, the start screen never shows at start-up.
            if (!Globals.ProjectDefaults.ShowStartupScreen)
            {
                elementHostStartScreen.Visible = false;
            }



			// Close the splash screen.
			frmSplash.CloseSplash();
			
			// Blocks the constructor, polling every 100 ms, until the splash thread has ended. The
			// main form is made topmost only after this returns.
			while ( frmSplash._splashLauncher.IsAlive )
			{
				System.Threading.Thread.Sleep(100);
			}

			this.TopMost = true;
            this.Activated += MainProgramForm_Activated;
            TimeStamp = DateTime.UtcNow.ToString("MM/dd/yyyy HH:mm:ss.fff");
            Globals.LogMessageToFile(TimeStamp + " RWF:MPF Main form finished initializing.");
			MemoryUtility.FakeOutTheUserToThinkWeDontUseAnyMemory();

        }

        /// <summary>
        /// The toolbar is a WPF control, so these handlers take RoutedEventArgs. Each handler is
        /// attached once, from the constructor; calling this method again would attach a second
        /// copy and run every click twice.
        /// </summary>
        private void WireUpNavBar()
        {
            // elementHost1.Child is set in InitializeComponent, so this cast fails if the host's
            // child is replaced with another type.
            MainToolbar_v1 navBar = (MainToolbar_v1)elementHost1.Child;

            // New and Open are also wired to the welcome page buttons in the constructor.
            navBar.btnNewProject.Click += btnNewProject_Click;
            navBar.btnOpenProject.Click += btnOpenProject_Click;
            navBar.btnProjectInformation.Click += btnProjectInformation_Click;
            navBar.btnProjectMaterials.Click += btnProjectMaterials_Click;
            navBar.btnRadiantCatalog.Click += btnRadiantCatalog_Click;
            navBar.btnReports.Click += btnReports_Click;
            navBar.btnSaveProject.Click += btnSaveProject_Click;
            navBar.btnZoneLayout.Click += btnZoneLayout_Click;

            // Defaults uses the same rebuild sequence as the Options > Defaults menu item.
            navBar.btnDefaults.Click += btnDefaults_Click;
        }

        /// <summary>
        /// Takes the same steps as menuItem67_Click: show the modal defaults dialog, rebuild all
        /// six template lists, then refresh the whole display.
        /// </summary>
        void btnDefaults_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            // ShowDialog blocks, so the template lists are rebuilt only after the defaults dialog
            // has closed.
            ProjectDefaults defaultsForm = new ProjectDefaults();

            defaultsForm.ShowDialog();

            // Refresh Zone Listings in Onix, Pex, etc Tabs

            onixZLV.Items.Clear();
            pexZLV.Items.Clear();
            pertZLV.Items.Clear();
            pexalZLV.Items.Clear();
            electricZLV.Items.Clear();
            waterpexZLV.Items.Clear();

            // Every list was emptied just above, so SetupZoneList refills each one from empty.
            onixZLV.SetupZoneList();
            pexZLV.SetupZoneList();
            pertZLV.SetupZoneList();
            pexalZLV.SetupZoneList();
            electricZLV.SetupZoneList();
            waterpexZLV.SetupZoneList();

            // Runs after the rebuild, so the status bar shows the autosave and unit settings as
            // they stand after the dialog.
            RefreshEntireDisplay(0);
        }

        void btnZoneLayout_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            // Starting the storyboard with the toolbar as its containing object plays the
            // toolbar's own indicator animation for the layout view.
            Storyboard sb = (Storyboard)mainToolbar_v11.FindResource("DesignIndicatorStoryboard");
            sb.Begin(mainToolbar_v11);


            // In the demo build the layout view never autosaves.
            if (Globals.ProjectDefaults.autoSave && !Globals.DEMO)
            {
                // Only the autosave and demo flags are tested here, and the save uses FileName as
                // it stands. The closing handler additionally requires that the file exists.
                SaveProject();
            }
            // Project information is validated before the heat loss and water temperature are
            // recalculated for the selected rooms.
            projectInformationControl1.Validate();

            Globals.SetSelectedRoomsHeatLoss();
            Globals.SetNominalWaterTemp(false);

            ProjectPanel.BringToFront();
            Globals.SetSelectedRoomsHeatLoss();
            Globals.SetNominalWaterTemp(false);
            ((RoomInterfaceControl)roomInterfaceTab.Controls[0]).RefreshForms();
            ((ZoneInterfaceControl)zoneInterfaceTab.Controls[0]).RefreshForms();
            // The two interface controls were refreshed directly just above. This call passes mask
            // 0.
            Startup.RefreshMainForm(0);
            // Re-enables the Edit commands for this view.
            ProjectLayoutInFront = true;
        }

        void btnSaveProject_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            // Saves whatever the autosave setting is, since this is the explicit Save button.
            SaveProject();
        }

        void btnReports_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            Storyboard sb = (Storyboard)mainToolbar_v11.FindResource("ReportsIndicatorStoryboard");
            sb.Begin(mainToolbar_v11);


            // The demo check comes before the autosave, so a demo session never saves from here.
            if (Globals.DEMO)
            {
                MessageBox.Show("You can not view reports in the Demo Version!");
                return;
            }

            // As with the layout button, only the flag is tested before saving.
            if (Globals.ProjectDefaults.autoSave)
            {
                SaveProject();
            }
            // Project information is validated before the report is rebuilt, so the report draws
            // on the latest entries.
            projectInformationControl1.Validate();

            // The report is refreshed before its panel is raised, so the panel comes to the front
            // already showing current data.
            radiantWorks2007CrystalReportsControl1.RefreshReport();
            ReportsPanel.BringToFront();
            ProjectLayoutInFront = false;
        }

        void btnRadiantCatalog_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            Storyboard sb = (Storyboard)mainToolbar_v11.FindResource("RadiantCatalogIndicatorStoryboard");
            sb.Begin(mainToolbar_v11);


            // Each visit resets the catalog to its main page, whatever page was open before.
            materialsControl.SetPageType(MaterialsControl.PageType.Main);
            CatalogPanel.BringToFront();
            ProjectLayoutInFront = false;
        }

        void btnProjectMaterials_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            Storyboard sb = (Storyboard)mainToolbar_v11.FindResource("ProjectMaterialsIndicatorStoryboard");
            sb.Begin(mainToolbar_v11);


            // Opens a modal dialog. The panel in front and ProjectLayoutInFront stay as they were.
            MechanicalRoomSolutionsForm f = new MechanicalRoomSolutionsForm();

            f.ShowDialog();
        }



        void btnProjectInformation_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            Storyboard sb = (Storyboard)mainToolbar_v11.FindResource("ProjectInformationIndicatorStoryboard");
            sb.Begin(mainToolbar_v11);




            // Reloads the information control from the project before it is shown.
            // SetCurrentDisplay then starts the same indicator storyboard again and raises
            // ProjectInfoPanel.
            projectInformationControl1.SetValues();
            SetCurrentDisplay(DisplayType.ProjectInformation);
            // SetCurrentDisplay has already cleared the flag for this view, so this assignment
            // repeats it.
            ProjectLayoutInFront = false;
        }

        void btnOpenProject_Click(object sender, System.Windows.RoutedEventArgs e)
        {

            // OpenProject can return early when the user cancels at the save question. The start
            // screen is hidden either way.
            OpenProject();

            elementHostStartScreen.Visible = false;
        }

        void btnNewProject_Click(object sender, System.Windows.RoutedEventArgs e)
        {

            // The new project is saved under a name at once, since autosave skips projects whose
            // FileName is empty.
            if (StartNewProject())
            {
                SaveProjectAs();
            }

            // Hidden even when StartNewProject returned false, so a cancel leaves the old project
            // showing without the start screen.
            elementHostStartScreen.Visible = false;
        }

        private void SetupAutoSave()
        {
            // Called once from the constructor. A second call would attach a second handler and
            // save twice per tick.
            autoSaveTimer.Tick += new EventHandler(autoSaveTimer_Tick);
        }
        /// <summary>
        /// Fires every 120000 ms (2 minutes) once SetupAutoSave has wired it. It does nothing while
        /// autosave is off or the project has no file name.
        /// </summary>
        private void autoSaveTimer_Tick(object sender, EventArgs e)
        {
            if (Globals.ProjectDefaults.autoSave && !Globals.CurrentProject.FileName.Equals(""))
            {
                try
                {
                    // A failure is only logged. No message reaches the user and the timer keeps
                    // running, so the next tick tries again.
                    Globals.SaveCurrentProject();
                    TimeStamp = DateTime.UtcNow.ToString("MM/dd/yyyy HH:mm:ss.fff");
                    Globals.LogMessageToFile(TimeStamp + " RWF:MPF AutoSave " + Globals.CurrentProject.FileName);
                }
                catch (Exception outerEx)
                {

                    TimeStamp = DateTime.UtcNow.ToString("MM/dd/yyyy HH:mm:ss.fff");
                    Globals.LogMessageToFile(TimeStamp + " RWF:MPF AutoSave Error: " + outerEx.Message);
                }
            }
        }
        /// <summary>
        /// Raises the panel for the requested view and plays its toolbar indicator. LayoutWorks has
        /// no indicator storyboard.
        /// </summary>
        private void SetCurrentDisplay(DisplayType type)
        {
            // Any value other than ProjectLayout clears the flag, including one that matches no
            // case. For example, OpeningScreen 2 sets it to false and raises CatalogPanel.
            ProjectLayoutInFront = type == DisplayType.ProjectLayout;
            switch (type)
            {
                case DisplayType.ProjectInformation:
                    // FindResource throws when the key is missing, so these names must match the
                    // toolbar's resource keys.
                    Storyboard sb = (Storyboard)mainToolbar_v11.FindResource("ProjectInformationIndicatorStoryboard");
                    sb.Begin(mainToolbar_v11);

                    this.ProjectInfoPanel.BringToFront();
                break;
                case DisplayType.ProjectLayout:
                    // This case only raises the panel. It does not recalculate or refresh the
                    // interface controls the way btnZoneLayout_Click does.
                    Storyboard sb1 = (Storyboard)mainToolbar_v11.FindResource("DesignIndicatorStoryboard");
                    sb1.Begin(mainToolbar_v11);


                    this.ProjectPanel.BringToFront();
                    break;
                case DisplayType.RadiantCatalog:
                    Storyboard sb2 = (Storyboard)mainToolbar_v11.FindResource("RadiantCatalogIndicatorStoryboard");
                    sb2.Begin(mainToolbar_v11);

                    CatalogPanel.BringToFront();
                    break;
                case DisplayType.Reports:
                    Storyboard sb3 = (Storyboard)mainToolbar_v11.FindResource("ReportsIndicatorStoryboard");
                    sb3.Begin(mainToolbar_v11);


                    // Because the report is refreshed here, a saved opening screen of Reports
                    // builds the report during start-up.
                    radiantWorks2007CrystalReportsControl1.RefreshReport();
                    this.ReportsPanel.BringToFront();
                    break;
                case DisplayType.LayoutWorks:
                    this.LayoutWorksPanel.BringToFront();
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Calls each subscriber in order through GetInvocationList. If one handler throws, the
        /// loop stops and later subscribers are not called.
        /// </summary>
        public void ShowRadiantTipsMethod(string tip)
		{
			if (EventShowRadiantTips != null)
			{
				// Each subscriber is called in turn. With no subscribers the event is null and
				// nothing happens.
				foreach ( ShowRadiantTips func in EventShowRadiantTips.GetInvocationList() )
				{
					func(tip);
				}
			}
		}

		/// <summary>
		/// The Win32 ShowWindow function from User32. ShowOverlay calls it with a ShowWindowFlags
		/// value cast to short.
		/// </summary>
		[DllImport("User32.dll")]
		public static extern int ShowWindow ( IntPtr hWnd, short cmdShow );
		/// <summary>
		/// The values are the Win32 nCmdShow constants passed to ShowWindow.
		/// </summary>
		[Flags]
		public enum ShowWindowFlags : int
		{
			SW_HIDE            = 0,
			SW_SHOWNORMAL      = 1,
			SW_NORMAL          = 1,
			SW_SHOWMINIMIZED   = 2,
			SW_SHOWMAXIMIZED   = 3,
			SW_MAXIMIZE        = 3,
			SW_SHOWNOACTIVATE  = 4,
			SW_SHOW            = 5,
			SW_MINIMIZE        = 6,
			SW_SHOWMINNOACTIVE = 7,
			SW_SHOWNA          = 8,
			SW_RESTORE         = 9,
			SW_SHOWDEFAULT     = 10,
			SW_FORCEMINIMIZE   = 11,
			SW_MAX             = 11
		}
		
		/// <summary>
		/// Scans the program folder for DLLs and builds the plug-in list from scratch on each call.
		/// The list is handed to every template list view in SetupCustomControls.
		/// </summary>
		public void LoadPlugIns()
		{
			// Each call discards the previous list, so a plug-in found earlier is kept only if it
			// is found again.
			RadProPlugIns = new ArrayList();
			
			// Every DLL in the startup folder is tried, not only plug-ins. The program's own
			// libraries are also loaded and are then skipped when they lack the RadProPlugIn type.
			string[] files = Directory.GetFiles(Application.StartupPath, "*.dll" );
			for (int i = 0; i < files.Length; i++)
			{
				// Takes the file name without folder or extension, for Assembly.Load. For example,
				// "C:\App\Foo.dll" gives LastIndexOf = 6 and IndexOf = 10, so Substring(7, 3) =
				// "Foo".
				string name = files[i].Substring(files[i].LastIndexOf("\\")+1, files[i].IndexOf(".dll") - files[i].LastIndexOf("\\") - 1);				
				try
				{
					// Assembly.Load takes the simple name and resolves it through normal probing.
					// A load failure throws, lands in the catch below, and the loop moves to the
					// next file.
					Assembly a = Assembly.Load(name);
					if ( a == null )
						continue;

					// A plug-in must expose a type named "<assembly name>.RadProPlugIn" that
					// Activator.CreateInstance can construct with no arguments. Assemblies without
					// it are skipped quietly.
					Type type = a.GetType(name + ".RadProPlugIn");
					if (type == null)
						continue;
					// The new instance is stored as object in the ArrayList. Nothing in this
					// method casts it to any plug-in type.
					RadProPlugIns.Add(Activator.CreateInstance(type));
				}
				catch (Exception e)
				{
					// The error goes to both the console and the log file, then the loop continues
					// with the next DLL.
					Console.WriteLine("Error 2: " + e.Message);
					TimeStamp = DateTime.UtcNow.ToString("MM/dd/yyyy HH:mm:ss.fff");
					Globals.LogMessageToFile(TimeStamp + " RWF:MPF Error Loading PlugIn: " + e.Message);
					continue;
				}
			}
			// IncludePlugIns runs only when at least one plug-in instance was created.
			if (RadProPlugIns.Count > 0)
				IncludePlugIns();
		}
		
		private void IncludePlugIns()
		{
		}
		
		/// <summary>
		/// Each call creates a new balloon and keeps only the latest one in radiantTipFormPointer.
		/// The Deactivate handler closes all open balloons.
		/// </summary>
		private void ShowOverlay(string tip)
		{
			// With tips switched off, no balloon is created and radiantTipFormPointer keeps its
			// previous value.
			if ( !Globals.ProjectDefaults.showRadiantTips)
				return;
			
			// tipForm and radiantTipFormPointer refer to the same balloon. The window handle is
			// read from tipForm only after the location is set.
			ToolTipBalloon tipForm = new ToolTipBalloon(tip);
			radiantTipFormPointer = tipForm;
			
			// Places the balloon at the bottom-right of the screen that contains point (0,0),
			// lifted by 1.2 times its own height. On a 1920×1080 screen a 300×100 balloon lands at
			// (1620, 960).
			radiantTipFormPointer.Location = new System.Drawing.Point(System.Windows.Forms.Screen.GetBounds(new System.Drawing.Point(0,0)).Right - radiantTipFormPointer.Width, System.Windows.Forms.Screen.GetBounds(new System.Drawing.Point(0,0)).Bottom - (int)(1.2*radiantTipFormPointer.Height));
			// SW_SHOWNOACTIVATE shows the balloon without taking focus from the main form.
			ShowWindow(tipForm.Handle, (short)ShowWindowFlags.SW_SHOWNOACTIVATE);
			
		}
		
		/// <summary>
		/// Asked while the window can still stay open: Cancel keeps the program running.
		/// </summary>
		private void MainProgramForm_FormClosing( object sender, FormClosingEventArgs e )
		{
			// With autosave on and an existing file, the project is saved without asking.
			// Otherwise the user chooses Yes, No or Cancel.
			if ( Globals.ProjectDefaults.autoSave && File.Exists( Globals.CurrentProject.FileName ) )
			{
				// The silent save needs both autosave and a FileName that names an existing file.
				// A project that was never saved gets the question instead.
				Globals.SaveCurrentProject();
			}
			else
			{
				System.Media.SystemSounds.Exclamation.Play();
				DialogResult result;
				result = MessageBox.Show( "Save Current Project?", "Save Project", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question );
				if ( result == DialogResult.Cancel )
				{
					e.Cancel = true;
					return;
				}
				// No passes both checks, and the form then closes without saving.
				if( result == DialogResult.Yes )
				{
					Globals.SaveCurrentProject();
				}
			}
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			
			// Defaults are written whatever the user answered at the save question, which
			// MainProgramForm_FormClosing asked while the window could still stay open.
			Globals.SaveDefaults();
			// The log line appears only with autosave on, but the Abort below runs either way.
			if( Globals.ProjectDefaults.autoSave )
            {
                TimeStamp = DateTime.UtcNow.ToString("MM/dd/yyyy HH:mm:ss.fff");
                Globals.LogMessageToFile(TimeStamp + " RWF:MPF Killing AutoSave" );
            }
			// Thread.Abort on Globals.AutoSaveThread runs on every Dispose call, before the
			// designer components are released.
			Globals.AutoSaveThread.Abort();
			
			// disposing is true for an explicit Dispose. The components container then disposes
			// the image lists, toolTip1, the main menu and autoSaveTimer, which stops further
			// ticks.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}

            TimeStamp = DateTime.UtcNow.ToString("MM/dd/yyyy HH:mm:ss.fff");
            Globals.LogMessageToFile(TimeStamp + " RWF:MPF Closing main program ...");
            // The base class releases the form and its child controls after the closing log line
            // is written.
            base.Dispose( disposing );
		}
        #region Designer generated code
        // <summary>
        // Required method for Designer support - do not modify
        // the contents of this method with the code editor.
        // </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainProgramForm));
            mainMenu1 = new System.Windows.Forms.MainMenu(components);
            menuItem1 = new System.Windows.Forms.MenuItem();
            menuItem12 = new System.Windows.Forms.MenuItem();
            menuItem16 = new System.Windows.Forms.MenuItem();
            menuItem13 = new System.Windows.Forms.MenuItem();
            menuItem17 = new System.Windows.Forms.MenuItem();
            menuItem14 = new System.Windows.Forms.MenuItem();
            menuItem15 = new System.Windows.Forms.MenuItem();
            menuItem24 = new System.Windows.Forms.MenuItem();
            menuItem66 = new System.Windows.Forms.MenuItem();
            menuItem69 = new System.Windows.Forms.MenuItem();
            menuItem70 = new System.Windows.Forms.MenuItem();
            menuItem62 = new System.Windows.Forms.MenuItem();
            menuItem25 = new System.Windows.Forms.MenuItem();
            menuItem2 = new System.Windows.Forms.MenuItem();
            menuItem5 = new System.Windows.Forms.MenuItem();
            menuItem6 = new System.Windows.Forms.MenuItem();
            menuItem7 = new System.Windows.Forms.MenuItem();
            menuItem8 = new System.Windows.Forms.MenuItem();
            menuItem9 = new System.Windows.Forms.MenuItem();
            menuItem10 = new System.Windows.Forms.MenuItem();
            menuItem31 = new System.Windows.Forms.MenuItem();
            menuItem34 = new System.Windows.Forms.MenuItem();
            menuItem35 = new System.Windows.Forms.MenuItem();
            menuItem36 = new System.Windows.Forms.MenuItem();
            menuItem39 = new System.Windows.Forms.MenuItem();
            menuItem37 = new System.Windows.Forms.MenuItem();
            menuItem38 = new System.Windows.Forms.MenuItem();
            menuItem40 = new System.Windows.Forms.MenuItem();
            menuItem41 = new System.Windows.Forms.MenuItem();
            menuItem3 = new System.Windows.Forms.MenuItem();
            menuItem19 = new System.Windows.Forms.MenuItem();
            menuItem20 = new System.Windows.Forms.MenuItem();
            menuItem21 = new System.Windows.Forms.MenuItem();
            menuItem22 = new System.Windows.Forms.MenuItem();
            menuItem76 = new System.Windows.Forms.MenuItem();
            menuItem42 = new System.Windows.Forms.MenuItem();
            menuItemViewZoneOptions = new System.Windows.Forms.MenuItem();
            menuItem4 = new System.Windows.Forms.MenuItem();
            menuItem54 = new System.Windows.Forms.MenuItem();
            menuItem55 = new System.Windows.Forms.MenuItem();
            menuItem56 = new System.Windows.Forms.MenuItem();
            menuItem57 = new System.Windows.Forms.MenuItem();
            menuItem61 = new System.Windows.Forms.MenuItem();
            menuItem26 = new System.Windows.Forms.MenuItem();
            menuItem60 = new System.Windows.Forms.MenuItem();
            menuItem68 = new System.Windows.Forms.MenuItem();
            menuItem67 = new System.Windows.Forms.MenuItem();
            menuItem32 = new System.Windows.Forms.MenuItem();
            menuItem33 = new System.Windows.Forms.MenuItem();
            menuItem58 = new System.Windows.Forms.MenuItem();
            menuItem72 = new System.Windows.Forms.MenuItem();
            menuItem23 = new System.Windows.Forms.MenuItem();
            menuItem71 = new System.Windows.Forms.MenuItem();
            menuItem27 = new System.Windows.Forms.MenuItem();
            menuItem18 = new System.Windows.Forms.MenuItem();
            menuItem59 = new System.Windows.Forms.MenuItem();
            menuItem63 = new System.Windows.Forms.MenuItem();
            menuItem64 = new System.Windows.Forms.MenuItem();
            menuItem65 = new System.Windows.Forms.MenuItem();
            menuItem47 = new System.Windows.Forms.MenuItem();
            menuItem73 = new System.Windows.Forms.MenuItem();
            menuItem74 = new System.Windows.Forms.MenuItem();
            menuItem75 = new System.Windows.Forms.MenuItem();
            menuItem30 = new System.Windows.Forms.MenuItem();
            menuItem28 = new System.Windows.Forms.MenuItem();
            menuItem29 = new System.Windows.Forms.MenuItem();
            menuItem46 = new System.Windows.Forms.MenuItem();
            this.buttonImageList = new System.Windows.Forms.ImageList(this.components);
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.statusBar1 = new System.Windows.Forms.StatusBar();
            this.statusBarPanel1 = new System.Windows.Forms.StatusBarPanel();
            this.statusBarPanel2 = new System.Windows.Forms.StatusBarPanel();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.roomIconImageList = new System.Windows.Forms.ImageList(this.components);
            this.templateImageList = new System.Windows.Forms.ImageList(this.components);
            this.GUIImageList = new System.Windows.Forms.ImageList(this.components);
            this.contextMenuZoneList = new System.Windows.Forms.ContextMenu();
            this.menuItem48 = new System.Windows.Forms.MenuItem();
            this.menuItem49 = new System.Windows.Forms.MenuItem();
            this.menuItem50 = new System.Windows.Forms.MenuItem();
            this.menuItem51 = new System.Windows.Forms.MenuItem();
            this.menuItem52 = new System.Windows.Forms.MenuItem();
            this.menuItem53 = new System.Windows.Forms.MenuItem();
            this.autoSaveTimer = new System.Windows.Forms.Timer(this.components);
            this.ContentPanel = new System.Windows.Forms.Panel();
            this.ProjectPanel = new System.Windows.Forms.Panel();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.splitContainer2 = new System.Windows.Forms.SplitContainer();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.pexTemplateTab = new System.Windows.Forms.TabPage();
            this.label2 = new System.Windows.Forms.Label();
            this.pertTemplateTab = new System.Windows.Forms.TabPage();
            this.label50 = new System.Windows.Forms.Label();
            this.pexalTemplateTab = new System.Windows.Forms.TabPage();
            this.label5 = new System.Windows.Forms.Label();
            this.onixTemplateTab = new System.Windows.Forms.TabPage();
            this.label1 = new System.Windows.Forms.Label();
            this.electricTemplateTab = new System.Windows.Forms.TabPage();
            this.label3 = new System.Windows.Forms.Label();
            this.waterpexTemplateTab = new System.Windows.Forms.TabPage();
            this.label6 = new System.Windows.Forms.Label();
            this.projectLayoutZoneListPanel = new System.Windows.Forms.Panel();
            this.toolBar2 = new System.Windows.Forms.ToolBar();
            this.ZoneListCutButton = new System.Windows.Forms.ToolBarButton();
            this.ZoneListCopyButton = new System.Windows.Forms.ToolBarButton();
            this.ZoneListPasteButton = new System.Windows.Forms.ToolBarButton();
            this.toolBarButton14 = new System.Windows.Forms.ToolBarButton();
            this.toolBarButton15 = new System.Windows.Forms.ToolBarButton();
            this.MoveZoneUp = new System.Windows.Forms.ToolBarButton();
            this.MoveZoneDown = new System.Windows.Forms.ToolBarButton();
            this.panel1 = new System.Windows.Forms.Panel();
            this.label4 = new System.Windows.Forms.Label();
            this.splitContainer3 = new System.Windows.Forms.SplitContainer();
            this.projectEditTabControl = new System.Windows.Forms.TabControl();
            this.zoneInterfaceTab = new System.Windows.Forms.TabPage();
            this.zoneInterfaceControl1 = new ZoneInterfaceControl();
            this.roomInterfaceTab = new System.Windows.Forms.TabPage();
            this.roomInterfaceControl1 = new RoomInterfaceControl();
            this.panel2 = new System.Windows.Forms.Panel();
            this.lblDashboardZoneName = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.lblDashboardPanelLoad = new System.Windows.Forms.Label();
            this.lblDashboardRadiantCapacityValue = new System.Windows.Forms.Label();
            this.lblDashboardTotalLoad = new System.Windows.Forms.Label();
            this.lblDashboardFluidTempValue = new System.Windows.Forms.Label();
            this.lblDashboardPanelLoadValue = new System.Windows.Forms.Label();
            this.lblDashboardRadiantCapacity = new System.Windows.Forms.Label();
            this.lblDashboardFluidTemp = new System.Windows.Forms.Label();
            this.lblDashboardTotalLoadValue = new System.Windows.Forms.Label();
            this.ProjectInfoPanel = new System.Windows.Forms.Panel();
            this.projectInformationControl1 = new ProjectInformationControl();
            this.LayoutWorksPanel = new System.Windows.Forms.Panel();
            this.CatalogPanel = new System.Windows.Forms.Panel();
            this.materialsControl = new MaterialsControl();
            this.ReportsPanel = new System.Windows.Forms.Panel();
            this.radiantWorks2007CrystalReportsControl1 = new RadiantWorks2007Reports.RadiantWorks2007CrystalReportsControl();
            this.elementHost1 = new System.Windows.Forms.Integration.ElementHost();
            this.mainToolbar_v11 = new MainToolbar_v1();
            this.elementHostStartScreen = new System.Windows.Forms.Integration.ElementHost();
            this.welcomePageControl1 = new WelcomePageControl();
            ((System.ComponentModel.ISupportInitialize)(this.statusBarPanel1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.statusBarPanel2)).BeginInit();
            this.ContentPanel.SuspendLayout();
            this.ProjectPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer2)).BeginInit();
            this.splitContainer2.Panel1.SuspendLayout();
            this.splitContainer2.Panel2.SuspendLayout();
            this.splitContainer2.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.pexTemplateTab.SuspendLayout();
            this.pertTemplateTab.SuspendLayout();
            this.pexalTemplateTab.SuspendLayout();
            this.onixTemplateTab.SuspendLayout();
            this.electricTemplateTab.SuspendLayout();
            this.waterpexTemplateTab.SuspendLayout();
            this.projectLayoutZoneListPanel.SuspendLayout();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer3)).BeginInit();
            this.splitContainer3.Panel1.SuspendLayout();
            this.splitContainer3.Panel2.SuspendLayout();
            this.splitContainer3.SuspendLayout();
            this.projectEditTabControl.SuspendLayout();
            this.zoneInterfaceTab.SuspendLayout();
            this.roomInterfaceTab.SuspendLayout();
            this.panel2.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.ProjectInfoPanel.SuspendLayout();
            this.CatalogPanel.SuspendLayout();
            this.ReportsPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // mainMenu1
            // 
            this.mainMenu1.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.menuItem1,
            this.menuItem2,
            this.menuItem3,
            this.menuItem4,
            this.menuItem32,
            this.menuItem27});
            // 
            // menuItem1
            // 
            this.menuItem1.Index = 0;
            this.menuItem1.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.menuItem12,
            this.menuItem16,
            this.menuItem13,
            this.menuItem17,
            this.menuItem14,
            this.menuItem15,
            this.menuItem24,
            this.menuItem66,
            this.menuItem62,
            this.menuItem25});
            this.menuItem1.Text = "&File";
            // 
            // menuItem12
            // 
            this.menuItem12.Index = 0;
            this.menuItem12.Shortcut = System.Windows.Forms.Shortcut.CtrlN;
            this.menuItem12.Text = "&New Project";
            this.menuItem12.Click += new System.EventHandler(this.menuItem12_Click_1);
            // 
            // menuItem16
            // 
            this.menuItem16.Index = 1;
            this.menuItem16.Text = "-";
            // 
            // menuItem13
            // 
            this.menuItem13.Index = 2;
            this.menuItem13.Shortcut = System.Windows.Forms.Shortcut.CtrlO;
            this.menuItem13.Text = "&Open";
            this.menuItem13.Click += new System.EventHandler(this.menuItem13_Click);
            // 
            // menuItem17
            // 
            this.menuItem17.Index = 3;
            this.menuItem17.Text = "-";
            // 
            // menuItem14
            // 
            this.menuItem14.Index = 4;
            this.menuItem14.Shortcut = System.Windows.Forms.Shortcut.CtrlS;
            this.menuItem14.Text = "&Save";
            this.menuItem14.Click += new System.EventHandler(this.menuItem14_Click);
            // 
            // menuItem15
            // 
            this.menuItem15.Index = 5;
            this.menuItem15.Shortcut = System.Windows.Forms.Shortcut.CtrlShiftS;
            this.menuItem15.Text = "Save &As...";
            this.menuItem15.Click += new System.EventHandler(this.menuItem15_Click);
            // 
            // menuItem24
            // 
            this.menuItem24.Index = 6;
            this.menuItem24.Text = "-";
            // 
            // menuItem66
            // 
            this.menuItem66.Index = 7;
            this.menuItem66.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.menuItem69,
            this.menuItem70});
            this.menuItem66.Text = "Export &Report";
            // 
            // menuItem69
            // 
            this.menuItem69.Index = 0;
            this.menuItem69.Text = "Adobe &Acrobat (*.pdf)";
            this.menuItem69.Click += new System.EventHandler(this.menuItem69_Click);
            // 
            // menuItem70
            // 
            this.menuItem70.Index = 1;
            this.menuItem70.Text = "Microsoft &Excel (*.xls)";
            this.menuItem70.Click += new System.EventHandler(this.menuItem70_Click);
            // 
            // menuItem62
            // 
            this.menuItem62.Index = 8;
            this.menuItem62.Text = "-";
            // 
            // menuItem25
            // 
            this.menuItem25.Index = 9;
            this.menuItem25.Shortcut = System.Windows.Forms.Shortcut.AltF4;
            this.menuItem25.Text = "E&xit";
            this.menuItem25.Click += new System.EventHandler(this.menuItem25_Click_2);
            // 
            // menuItem2
            // 
            this.menuItem2.Index = 1;
            this.menuItem2.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.menuItem5,
            this.menuItem6,
            this.menuItem7,
            this.menuItem8,
            this.menuItem9,
            this.menuItem10,
            this.menuItem31,
            this.menuItem34});
            this.menuItem2.Text = "&Edit";
            // 
            // menuItem5
            // 
            this.menuItem5.Index = 0;
            this.menuItem5.Text = "&Undo";
            this.menuItem5.Click += new System.EventHandler(this.menuItem5_Click);
            // 
            // menuItem6
            // 
            this.menuItem6.Index = 1;
            this.menuItem6.Text = "-";
            // 
            // menuItem7
            // 
            this.menuItem7.Index = 2;
            this.menuItem7.Text = "Cu&t";
            this.menuItem7.Click += new System.EventHandler(this.menuItem7_Click);
            // 
            // menuItem8
            // 
            this.menuItem8.Index = 3;
            this.menuItem8.Text = "&Copy";
            this.menuItem8.Click += new System.EventHandler(this.menuItem8_Click);
            // 
            // menuItem9
            // 
            this.menuItem9.Index = 4;
            this.menuItem9.Text = "&Paste";
            this.menuItem9.Click += new System.EventHandler(this.menuItem9_Click);
            // 
            // menuItem10
            // 
            this.menuItem10.Index = 5;
            this.menuItem10.Text = "&Delete";
            this.menuItem10.Click += new System.EventHandler(this.menuItem10_Click);
            // 
            // menuItem31
            // 
            this.menuItem31.Index = 6;
            this.menuItem31.Text = "-";
            // 
            // menuItem34
            // 
            this.menuItem34.Index = 7;
            this.menuItem34.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.menuItem35,
            this.menuItem36,
            this.menuItem39,
            this.menuItem37,
            this.menuItem38,
            this.menuItem40,
            this.menuItem41});
            this.menuItem34.Shortcut = System.Windows.Forms.Shortcut.CtrlShiftZ;
            this.menuItem34.Text = "&Zone List";
            // 
            // menuItem35
            // 
            this.menuItem35.Index = 0;
            this.menuItem35.Text = "Move Zone &Up";
            this.menuItem35.Click += new System.EventHandler(this.menuItem35_Click);
            // 
            // menuItem36
            // 
            this.menuItem36.Index = 1;
            this.menuItem36.Text = "Move Zone &Down";
            this.menuItem36.Click += new System.EventHandler(this.menuItem36_Click);
            // 
            // menuItem39
            // 
            this.menuItem39.Index = 2;
            this.menuItem39.Text = "-";
            // 
            // menuItem37
            // 
            this.menuItem37.Index = 3;
            this.menuItem37.Text = "Exclude &Current Zone From Reports";
            this.menuItem37.Click += new System.EventHandler(this.menuItem37_Click);
            // 
            // menuItem38
            // 
            this.menuItem38.Index = 4;
            this.menuItem38.Text = "Exclude &All Zones From Reports";
            this.menuItem38.Click += new System.EventHandler(this.menuItem38_Click);
            // 
            // menuItem40
            // 
            this.menuItem40.Index = 5;
            this.menuItem40.Text = "I&nclude Current Zone In Reports";
            this.menuItem40.Click += new System.EventHandler(this.menuItem40_Click);
            // 
            // menuItem41
            // 
            this.menuItem41.Index = 6;
            this.menuItem41.Text = "Include All &Zones In Reports";
            this.menuItem41.Click += new System.EventHandler(this.menuItem41_Click);
            // 
            // menuItem3
            // 
            this.menuItem3.Index = 2;
            this.menuItem3.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.menuItem19,
            this.menuItem20,
            this.menuItem21,
            this.menuItem22,
            this.menuItem76,
            this.menuItem42,
            this.menuItemViewZoneOptions});
            this.menuItem3.Text = "&View";
            // 
            // menuItem19
            // 
            this.menuItem19.Index = 0;
            this.menuItem19.Text = "Project &Information";
            this.menuItem19.Click += new System.EventHandler(this.menuItem19_Click);
            // 
            // menuItem20
            // 
            this.menuItem20.Index = 1;
            this.menuItem20.Text = "Project &Layout";
            this.menuItem20.Click += new System.EventHandler(this.menuItem20_Click);
            // 
            // menuItem21
            // 
            this.menuItem21.Index = 2;
            this.menuItem21.Text = "Materials &Catalog";
            this.menuItem21.Click += new System.EventHandler(this.menuItem21_Click);
            // 
            // menuItem22
            // 
            this.menuItem22.Index = 3;
            this.menuItem22.Text = "&Reports";
            this.menuItem22.Click += new System.EventHandler(this.menuItem22_Click);
            // 
            // menuItem76
            // 
            this.menuItem76.Index = 4;
            this.menuItem76.Text = "-";
            // 
            // menuItem42
            // 
            this.menuItem42.Index = 5;
            this.menuItem42.Text = "&Nomograph";
            this.menuItem42.Click += new System.EventHandler(this.menuItem42_Click);
            // 
            // menuItemViewZoneOptions
            // 
            this.menuItemViewZoneOptions.Index = 6;
            this.menuItemViewZoneOptions.Text = "&Zone Options";
            this.menuItemViewZoneOptions.Click += new System.EventHandler(this.menuItemViewZoneOptions_Click);
            // 
            // menuItem4
            // 
            this.menuItem4.Index = 3;
            this.menuItem4.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.menuItem54,
            this.menuItem57,
            this.menuItem61,
            this.menuItem26,
            this.menuItem60,
            this.menuItem68,
            this.menuItem67});
            this.menuItem4.Text = "&Options";
            // 
            // menuItem54
            // 
            this.menuItem54.Index = 0;
            this.menuItem54.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.menuItem55,
            this.menuItem56});
            this.menuItem54.Text = "Project &Units";
            // 
            // menuItem55
            // 
            this.menuItem55.Index = 0;
            this.menuItem55.RadioCheck = true;
            this.menuItem55.Text = "&English";
            this.menuItem55.Click += new System.EventHandler(this.menuItem55_Click);
            // 
            // menuItem56
            // 
            this.menuItem56.Index = 1;
            this.menuItem56.RadioCheck = true;
            this.menuItem56.Text = "&Metric";
            this.menuItem56.Click += new System.EventHandler(this.menuItem56_Click);
            // 
            // menuItem57
            // 
            this.menuItem57.Index = 1;
            this.menuItem57.Text = "-";
            // 
            // menuItem61
            // 
            this.menuItem61.Index = 2;
            this.menuItem61.Text = "Project &Materials";
            this.menuItem61.Click += new System.EventHandler(this.menuItem61_Click);
            // 
            // menuItem26
            // 
            this.menuItem26.Index = 3;
            this.menuItem26.Text = "&Custom Parts and Multipliers...";
            this.menuItem26.Click += new System.EventHandler(this.menuItem26_Click);
            // 
            // menuItem60
            // 
            this.menuItem60.Index = 4;
            this.menuItem60.Text = "View Example Hydronics Parts &List";
            this.menuItem60.Click += new System.EventHandler(this.menuItem60_Click);
            // 
            // menuItem68
            // 
            this.menuItem68.Index = 5;
            this.menuItem68.Text = "-";
            // 
            // menuItem67
            // 
            this.menuItem67.Index = 6;
            this.menuItem67.Text = "&Defaults";
            this.menuItem67.Click += new System.EventHandler(this.menuItem67_Click);
            // 
            // menuItem32
            // 
            this.menuItem32.Index = 4;
            this.menuItem32.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.menuItem33,
            this.menuItem58,
            this.menuItem72,
            this.menuItem23,
            this.menuItem71});
            this.menuItem32.Text = "&Tools";
            // 
            // menuItem33
            // 
            this.menuItem33.Index = 0;
            this.menuItem33.Text = "&Comparative Load Calculator";
            this.menuItem33.Visible = false;
            this.menuItem33.Click += new System.EventHandler(this.menuItem33_Click);
            // 
            // menuItem58
            // 
            this.menuItem58.Index = 1;
            this.menuItem58.Text = "Run &All Heat Loss Calculations";
            this.menuItem58.Click += new System.EventHandler(this.menuItem58_Click_1);
            // 
            // menuItem72
            // 
            this.menuItem72.Index = 2;
            this.menuItem72.Text = "&Pressure Drop Calculator";
            this.menuItem72.Click += new System.EventHandler(this.menuItem72_Click);
            // 
            // menuItem23
            // 
            this.menuItem23.Index = 3;
            this.menuItem23.Text = "&Update Pricing";
            this.menuItem23.Click += new System.EventHandler(this.menuItem23_Click_1);
            // 
            // menuItem71
            // 
            this.menuItem71.Index = 4;
            this.menuItem71.Text = "&Test New Design Control";
            this.menuItem71.Visible = false;
            this.menuItem71.Click += new System.EventHandler(this.menuItem71_Click);
            // 
            // menuItem27
            // 
            this.menuItem27.Index = 5;
            this.menuItem27.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.menuItem18,
            this.menuItem59,
            this.menuItem63,
            this.menuItem73,
            this.menuItem30,
            this.menuItem28,
            this.menuItem29,
            this.menuItem46});
            this.menuItem27.Shortcut = System.Windows.Forms.Shortcut.F1;
            this.menuItem27.Text = "&Help";
            // 
            // menuItem18
            // 
            this.menuItem18.Index = 0;
            this.menuItem18.Text = "RadiantWorks FAQ";
            this.menuItem18.Click += new System.EventHandler(this.menuItem18_Click);
            // 
            // menuItem59
            // 
            this.menuItem59.Index = 1;
            this.menuItem59.Text = "RadiantWorks Professional Manual";
            this.menuItem59.Click += new System.EventHandler(this.menuItem59_Click);
            // 
            // menuItem63
            // 
            this.menuItem63.Index = 2;
            this.menuItem63.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.menuItem64,
            this.menuItem65,
            this.menuItem47});
            this.menuItem63.Text = "RadiantWorks Professional Workbooks";
            // 
            // menuItem64
            // 
            this.menuItem64.Index = 0;
            this.menuItem64.Text = "Workbook - Part 1";
            this.menuItem64.Click += new System.EventHandler(this.menuItem64_Click);
            // 
            // menuItem65
            // 
            this.menuItem65.Index = 1;
            this.menuItem65.Text = "Workbook - Part 2";
            this.menuItem65.Click += new System.EventHandler(this.menuItem65_Click);
            // 
            // menuItem47
            // 
            this.menuItem47.Index = 2;
            this.menuItem47.Text = "Workbook - Part 3";
            this.menuItem47.Click += new System.EventHandler(this.menuItem47_Click);
            // 
            // menuItem73
            // 
            this.menuItem73.Index = 3;
            this.menuItem73.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.menuItem74,
            this.menuItem75});
            this.menuItem73.Text = "Rflex";
            // 
            // menuItem74
            // 
            this.menuItem74.Index = 0;
            this.menuItem74.Text = "Rflex Installation Manual";
            this.menuItem74.Click += new System.EventHandler(this.menuItem74_Click);
            // 
            // menuItem75
            // 
            this.menuItem75.Index = 1;
            this.menuItem75.Text = "Rflex Catalog";
            this.menuItem75.Click += new System.EventHandler(this.menuItem75_Click);
            // 
            // menuItem30
            // 
            this.menuItem30.Index = 4;
            this.menuItem30.Text = "-";
            // 
            // menuItem28
            // 
            this.menuItem28.Index = 5;
            this.menuItem28.Text = "Register";
            this.menuItem28.Click += new System.EventHandler(this.menuItem28_Click);
            // 
            // menuItem29
            // 
            this.menuItem29.Index = 6;
            this.menuItem29.Text = "About RadiantWorks";
            this.menuItem29.Click += new System.EventHandler(this.menuItem29_Click);
            // 
            // menuItem46
            // 
            this.menuItem46.Index = 7;
            this.menuItem46.Text = "test";
            this.menuItem46.Visible = false;
            // 
            // buttonImageList
            // 
            this.buttonImageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("buttonImageList.ImageStream")));
            this.buttonImageList.TransparentColor = System.Drawing.Color.Transparent;
            this.buttonImageList.Images.SetKeyName(0, "");
            this.buttonImageList.Images.SetKeyName(1, "");
            this.buttonImageList.Images.SetKeyName(2, "");
            this.buttonImageList.Images.SetKeyName(3, "");
            this.buttonImageList.Images.SetKeyName(4, "");
            this.buttonImageList.Images.SetKeyName(5, "");
            this.buttonImageList.Images.SetKeyName(6, "");
            this.buttonImageList.Images.SetKeyName(7, "");
            this.buttonImageList.Images.SetKeyName(8, "");
            this.buttonImageList.Images.SetKeyName(9, "");
            this.buttonImageList.Images.SetKeyName(10, "");
            this.buttonImageList.Images.SetKeyName(11, "");
            this.buttonImageList.Images.SetKeyName(12, "");
            this.buttonImageList.Images.SetKeyName(13, "");
            this.buttonImageList.Images.SetKeyName(14, "");
            this.buttonImageList.Images.SetKeyName(15, "");
            this.buttonImageList.Images.SetKeyName(16, "");
            // 
            // toolTip1
            // 
            this.toolTip1.AutoPopDelay = 5000;
            this.toolTip1.InitialDelay = 100;
            this.toolTip1.ReshowDelay = 100;
            // 
            // statusBar1
            // 
            this.statusBar1.Location = new System.Drawing.Point(0, 588);
            this.statusBar1.Name = "statusBar1";
            this.statusBar1.Panels.AddRange(new System.Windows.Forms.StatusBarPanel[] {
            this.statusBarPanel1,
            this.statusBarPanel2});
            this.statusBar1.ShowPanels = true;
            this.statusBar1.Size = new System.Drawing.Size(884, 22);
            this.statusBar1.SizingGrip = false;
            this.statusBar1.TabIndex = 4;
            this.statusBar1.Text = "statusBar1";
            // 
            // statusBarPanel1
            // 
            this.statusBarPanel1.Name = "statusBarPanel1";
            this.statusBarPanel1.Text = "statusBarPanel1";
            this.statusBarPanel1.Width = 170;
            // 
            // statusBarPanel2
            // 
            this.statusBarPanel2.AutoSize = System.Windows.Forms.StatusBarPanelAutoSize.Spring;
            this.statusBarPanel2.Name = "statusBarPanel2";
            this.statusBarPanel2.Text = "statusBarPanel2";
            this.statusBarPanel2.Width = 714;
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "");
            this.imageList1.Images.SetKeyName(1, "");
            // 
            // roomIconImageList
            // 
            this.roomIconImageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("roomIconImageList.ImageStream")));
            this.roomIconImageList.TransparentColor = System.Drawing.Color.Transparent;
            this.roomIconImageList.Images.SetKeyName(0, "");
            this.roomIconImageList.Images.SetKeyName(1, "");
            this.roomIconImageList.Images.SetKeyName(2, "");
            // 
            // templateImageList
            // 
            this.templateImageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("templateImageList.ImageStream")));
            this.templateImageList.TransparentColor = System.Drawing.Color.Transparent;
            this.templateImageList.Images.SetKeyName(0, "");
            this.templateImageList.Images.SetKeyName(1, "");
            this.templateImageList.Images.SetKeyName(2, "");
            this.templateImageList.Images.SetKeyName(3, "");
            this.templateImageList.Images.SetKeyName(4, "");
            this.templateImageList.Images.SetKeyName(5, "");
            this.templateImageList.Images.SetKeyName(6, "");
            this.templateImageList.Images.SetKeyName(7, "");
            this.templateImageList.Images.SetKeyName(8, "");
            this.templateImageList.Images.SetKeyName(9, "");
            this.templateImageList.Images.SetKeyName(10, "");
            this.templateImageList.Images.SetKeyName(11, "");
            this.templateImageList.Images.SetKeyName(12, "");
            this.templateImageList.Images.SetKeyName(13, "");
            this.templateImageList.Images.SetKeyName(14, "");
            this.templateImageList.Images.SetKeyName(15, "");
            this.templateImageList.Images.SetKeyName(16, "");
            this.templateImageList.Images.SetKeyName(17, "HeatWeaveSlab.bmp");
            this.templateImageList.Images.SetKeyName(18, "WarmWireOverSlab.bmp");
            // 
            // GUIImageList
            // 
            this.GUIImageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("GUIImageList.ImageStream")));
            this.GUIImageList.TransparentColor = System.Drawing.Color.Transparent;
            this.GUIImageList.Images.SetKeyName(0, "");
            this.GUIImageList.Images.SetKeyName(1, "");
            this.GUIImageList.Images.SetKeyName(2, "");
            // 
            // contextMenuZoneList
            // 
            this.contextMenuZoneList.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.menuItem48,
            this.menuItem49,
            this.menuItem50,
            this.menuItem51,
            this.menuItem52,
            this.menuItem53});
            // 
            // menuItem48
            // 
            this.menuItem48.Index = 0;
            this.menuItem48.Text = "Cut Room";
            this.menuItem48.Click += new System.EventHandler(this.menuItem48_Click);
            // 
            // menuItem49
            // 
            this.menuItem49.Index = 1;
            this.menuItem49.Text = "Copy Room";
            this.menuItem49.Click += new System.EventHandler(this.menuItem49_Click);
            // 
            // menuItem50
            // 
            this.menuItem50.Index = 2;
            this.menuItem50.Text = "Paste Room";
            this.menuItem50.Click += new System.EventHandler(this.menuItem50_Click);
            // 
            // menuItem51
            // 
            this.menuItem51.Index = 3;
            this.menuItem51.Text = "-";
            // 
            // menuItem52
            // 
            this.menuItem52.Index = 4;
            this.menuItem52.Text = "Include Room in Reports";
            this.menuItem52.Click += new System.EventHandler(this.menuItem52_Click);
            // 
            // menuItem53
            // 
            this.menuItem53.Index = 5;
            this.menuItem53.Text = "Exclude Room from Reports";
            this.menuItem53.Click += new System.EventHandler(this.menuItem53_Click);
            // 
            // autoSaveTimer
            // 
            this.autoSaveTimer.Enabled = true;
            this.autoSaveTimer.Interval = 120000;
            // 
            // ContentPanel
            // 
            this.ContentPanel.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.ContentPanel.Controls.Add(this.ProjectPanel);
            this.ContentPanel.Controls.Add(this.ProjectInfoPanel);
            this.ContentPanel.Controls.Add(this.LayoutWorksPanel);
            this.ContentPanel.Controls.Add(this.CatalogPanel);
            this.ContentPanel.Controls.Add(this.ReportsPanel);
            this.ContentPanel.Location = new System.Drawing.Point(0, 79);
            this.ContentPanel.Name = "ContentPanel";
            this.ContentPanel.Size = new System.Drawing.Size(884, 524);
            this.ContentPanel.TabIndex = 12;
            // 
            // ProjectPanel
            // 
            this.ProjectPanel.Controls.Add(this.splitContainer1);
            this.ProjectPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ProjectPanel.Location = new System.Drawing.Point(0, 0);
            this.ProjectPanel.Name = "ProjectPanel";
            this.ProjectPanel.Size = new System.Drawing.Size(884, 524);
            this.ProjectPanel.TabIndex = 11;
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Location = new System.Drawing.Point(0, 0);
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.splitContainer2);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.splitContainer3);
            this.splitContainer1.Size = new System.Drawing.Size(884, 524);
            this.splitContainer1.SplitterDistance = 261;
            this.splitContainer1.TabIndex = 0;
            // 
            // splitContainer2
            // 
            this.splitContainer2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer2.Location = new System.Drawing.Point(0, 0);
            this.splitContainer2.Name = "splitContainer2";
            this.splitContainer2.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer2.Panel1
            // 
            this.splitContainer2.Panel1.Controls.Add(this.tabControl1);
            // 
            // splitContainer2.Panel2
            // 
            this.splitContainer2.Panel2.Controls.Add(this.projectLayoutZoneListPanel);
            this.splitContainer2.Size = new System.Drawing.Size(261, 524);
            this.splitContainer2.SplitterDistance = 174;
            this.splitContainer2.TabIndex = 0;
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.pexTemplateTab);
            this.tabControl1.Controls.Add(this.pertTemplateTab);
            this.tabControl1.Controls.Add(this.pexalTemplateTab);
            this.tabControl1.Controls.Add(this.onixTemplateTab);
            this.tabControl1.Controls.Add(this.electricTemplateTab);
            this.tabControl1.Controls.Add(this.waterpexTemplateTab);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.Font = new System.Drawing.Font("Corbel", 11.25F, System.Drawing.FontStyle.Bold);
            this.tabControl1.Location = new System.Drawing.Point(0, 0);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(261, 174);
            this.tabControl1.TabIndex = 0;
            // 
            // pexTemplateTab
            // 
            this.pexTemplateTab.BackColor = System.Drawing.Color.White;
            this.pexTemplateTab.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.pexTemplateTab.Controls.Add(this.label2);
            this.pexTemplateTab.Font = new System.Drawing.Font("Corbel", 9.5F);
            this.pexTemplateTab.Location = new System.Drawing.Point(4, 27);
            this.pexTemplateTab.Name = "pexTemplateTab";
            this.pexTemplateTab.Size = new System.Drawing.Size(253, 143);
            this.pexTemplateTab.TabIndex = 1;
            this.pexTemplateTab.Text = "PEX+";
            // 
            // label2
            // 
            this.label2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.label2.BackColor = System.Drawing.Color.White;
            this.label2.Font = new System.Drawing.Font("Corbel", 11.25F, System.Drawing.FontStyle.Bold);
            this.label2.ForeColor = System.Drawing.Color.Black;
            this.label2.Location = new System.Drawing.Point(0, 3);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(259, 16);
            this.label2.TabIndex = 1;
            this.label2.Text = "PEX+ Zone Templates";
            this.label2.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            // 
            // pertTemplateTab
            // 
            this.pertTemplateTab.BackColor = System.Drawing.Color.White;
            this.pertTemplateTab.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.pertTemplateTab.Controls.Add(this.label50);
            this.pertTemplateTab.Font = new System.Drawing.Font("Corbel", 9.5F);
            this.pertTemplateTab.Location = new System.Drawing.Point(4, 27);
            this.pertTemplateTab.Name = "pertTemplateTab";
            this.pertTemplateTab.Size = new System.Drawing.Size(251, 79);
            this.pertTemplateTab.TabIndex = 2;
            this.pertTemplateTab.Text = "PERT";
            // 
            // label50
            // 
            this.label50.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.label50.BackColor = System.Drawing.Color.White;
            this.label50.Font = new System.Drawing.Font("Corbel", 11.25F, System.Drawing.FontStyle.Bold);
            this.label50.ForeColor = System.Drawing.Color.Black;
            this.label50.Location = new System.Drawing.Point(0, 3);
            this.label50.Name = "label50";
            this.label50.Size = new System.Drawing.Size(257, 16);
            this.label50.TabIndex = 2;
            this.label50.Text = "PERT Zone Templates";
            this.label50.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            // 
            // pexalTemplateTab
            // 
            this.pexalTemplateTab.BackColor = System.Drawing.Color.White;
            this.pexalTemplateTab.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.pexalTemplateTab.Controls.Add(this.label5);
            this.pexalTemplateTab.Font = new System.Drawing.Font("Corbel", 9.5F);
            this.pexalTemplateTab.Location = new System.Drawing.Point(4, 27);
            this.pexalTemplateTab.Name = "pexalTemplateTab";
            this.pexalTemplateTab.Size = new System.Drawing.Size(251, 79);
            this.pexalTemplateTab.TabIndex = 3;
            this.pexalTemplateTab.Text = "PEX-AL";
            // 
            // label5
            // 
            this.label5.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.label5.BackColor = System.Drawing.Color.White;
            this.label5.Font = new System.Drawing.Font("Corbel", 11.25F, System.Drawing.FontStyle.Bold);
            this.label5.ForeColor = System.Drawing.Color.Black;
            this.label5.Location = new System.Drawing.Point(0, 3);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(253, 16);
            this.label5.TabIndex = 3;
            this.label5.Text = "RadiantPEX-AL Zone Templates";
            this.label5.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            // 
            // onixTemplateTab
            // 
            this.onixTemplateTab.BackColor = System.Drawing.Color.White;
            this.onixTemplateTab.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.onixTemplateTab.Controls.Add(this.label1);
            this.onixTemplateTab.Font = new System.Drawing.Font("Corbel", 9.5F);
            this.onixTemplateTab.Location = new System.Drawing.Point(4, 27);
            this.onixTemplateTab.Name = "onixTemplateTab";
            this.onixTemplateTab.Size = new System.Drawing.Size(251, 79);
            this.onixTemplateTab.TabIndex = 0;
            this.onixTemplateTab.Text = "Onix";
            // 
            // label1
            // 
            this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.label1.BackColor = System.Drawing.Color.White;
            this.label1.Font = new System.Drawing.Font("Corbel", 11.25F, System.Drawing.FontStyle.Bold);
            this.label1.ForeColor = System.Drawing.Color.Black;
            this.label1.Location = new System.Drawing.Point(0, 3);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(249, 16);
            this.label1.TabIndex = 0;
            this.label1.Text = "Onix Zone Templates";
            this.label1.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.label1.Click += new System.EventHandler(this.label1_Click);
            // 
            // electricTemplateTab
            // 
            this.electricTemplateTab.BackColor = System.Drawing.Color.White;
            this.electricTemplateTab.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.electricTemplateTab.Controls.Add(this.label3);
            this.electricTemplateTab.Font = new System.Drawing.Font("Corbel", 9.5F);
            this.electricTemplateTab.Location = new System.Drawing.Point(4, 27);
            this.electricTemplateTab.Name = "electricTemplateTab";
            this.electricTemplateTab.Size = new System.Drawing.Size(251, 79);
            this.electricTemplateTab.TabIndex = 4;
            this.electricTemplateTab.Text = "Electric";
            // 
            // label3
            // 
            this.label3.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.label3.BackColor = System.Drawing.Color.White;
            this.label3.Font = new System.Drawing.Font("Corbel", 11.25F, System.Drawing.FontStyle.Bold);
            this.label3.ForeColor = System.Drawing.Color.Black;
            this.label3.Location = new System.Drawing.Point(0, 3);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(257, 16);
            this.label3.TabIndex = 4;
            this.label3.Text = "Electric Zone Templates";
            this.label3.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            // 
            // waterpexTemplateTab
            // 
            this.waterpexTemplateTab.BackColor = System.Drawing.Color.White;
            this.waterpexTemplateTab.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.waterpexTemplateTab.Controls.Add(this.label6);
            this.waterpexTemplateTab.Font = new System.Drawing.Font("Corbel", 9.5F);
            this.waterpexTemplateTab.Location = new System.Drawing.Point(4, 27);
            this.waterpexTemplateTab.Name = "waterpexTemplateTab";
            this.waterpexTemplateTab.Size = new System.Drawing.Size(251, 79);
            this.waterpexTemplateTab.TabIndex = 5;
            this.waterpexTemplateTab.Text = "WaterPEX";
            // 
            // label6
            // 
            this.label6.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.label6.BackColor = System.Drawing.Color.White;
            this.label6.Font = new System.Drawing.Font("Corbel", 11.25F, System.Drawing.FontStyle.Bold);
            this.label6.ForeColor = System.Drawing.Color.Black;
            this.label6.Location = new System.Drawing.Point(0, 3);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(246, 16);
            this.label6.TabIndex = 6;
            this.label6.Text = "WaterPEX Zone Templates";
            this.label6.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            // 
            // projectLayoutZoneListPanel
            // 
            this.projectLayoutZoneListPanel.BackColor = System.Drawing.Color.White;
            this.projectLayoutZoneListPanel.Controls.Add(this.toolBar2);
            this.projectLayoutZoneListPanel.Controls.Add(this.panel1);
            this.projectLayoutZoneListPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.projectLayoutZoneListPanel.Location = new System.Drawing.Point(0, 0);
            this.projectLayoutZoneListPanel.Name = "projectLayoutZoneListPanel";
            this.projectLayoutZoneListPanel.Size = new System.Drawing.Size(261, 346);
            this.projectLayoutZoneListPanel.TabIndex = 2;
            this.projectLayoutZoneListPanel.Paint += new System.Windows.Forms.PaintEventHandler(this.projectLayoutZoneListPanel_Paint);
            // 
            // toolBar2
            // 
            this.toolBar2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.toolBar2.Appearance = System.Windows.Forms.ToolBarAppearance.Flat;
            this.toolBar2.AutoSize = false;
            this.toolBar2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.toolBar2.Buttons.AddRange(new System.Windows.Forms.ToolBarButton[] {
            this.ZoneListCutButton,
            this.ZoneListCopyButton,
            this.ZoneListPasteButton,
            this.toolBarButton14,
            this.toolBarButton15,
            this.MoveZoneUp,
            this.MoveZoneDown});
            this.toolBar2.ButtonSize = new System.Drawing.Size(20, 20);
            this.toolBar2.Divider = false;
            this.toolBar2.Dock = System.Windows.Forms.DockStyle.None;
            this.toolBar2.DropDownArrows = true;
            this.toolBar2.ImageList = this.buttonImageList;
            this.toolBar2.Location = new System.Drawing.Point(0, 20);
            this.toolBar2.Name = "toolBar2";
            this.toolBar2.ShowToolTips = true;
            this.toolBar2.Size = new System.Drawing.Size(261, 32);
            this.toolBar2.TabIndex = 2;
            this.toolBar2.ButtonClick += new System.Windows.Forms.ToolBarButtonClickEventHandler(this.toolBar2_ButtonClick);
            // 
            // ZoneListCutButton
            // 
            this.ZoneListCutButton.ImageIndex = 2;
            this.ZoneListCutButton.Name = "ZoneListCutButton";
            this.ZoneListCutButton.ToolTipText = "Cut";
            // 
            // ZoneListCopyButton
            // 
            this.ZoneListCopyButton.ImageIndex = 3;
            this.ZoneListCopyButton.Name = "ZoneListCopyButton";
            this.ZoneListCopyButton.ToolTipText = "Copy";
            // 
            // ZoneListPasteButton
            // 
            this.ZoneListPasteButton.ImageIndex = 4;
            this.ZoneListPasteButton.Name = "ZoneListPasteButton";
            this.ZoneListPasteButton.ToolTipText = "Paste";
            // 
            // toolBarButton14
            // 
            this.toolBarButton14.Name = "toolBarButton14";
            this.toolBarButton14.Style = System.Windows.Forms.ToolBarButtonStyle.Separator;
            // 
            // toolBarButton15
            // 
            this.toolBarButton15.Name = "toolBarButton15";
            this.toolBarButton15.Style = System.Windows.Forms.ToolBarButtonStyle.Separator;
            // 
            // MoveZoneUp
            // 
            this.MoveZoneUp.ImageIndex = 11;
            this.MoveZoneUp.Name = "MoveZoneUp";
            this.MoveZoneUp.ToolTipText = "Move Zone Up";
            // 
            // MoveZoneDown
            // 
            this.MoveZoneDown.ImageIndex = 12;
            this.MoveZoneDown.Name = "MoveZoneDown";
            this.MoveZoneDown.ToolTipText = "Move Zone Down";
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.White;
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panel1.Controls.Add(this.label4);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.panel1.ForeColor = System.Drawing.Color.White;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(261, 20);
            this.panel1.TabIndex = 1;
            // 
            // label4
            // 
            this.label4.BackColor = System.Drawing.Color.Transparent;
            this.label4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label4.Font = new System.Drawing.Font("Corbel", 9.75F, System.Drawing.FontStyle.Bold);
            this.label4.ForeColor = System.Drawing.Color.Black;
            this.label4.Location = new System.Drawing.Point(0, 0);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(257, 16);
            this.label4.TabIndex = 0;
            this.label4.Text = "///   Z O N E    L I S T   \\\\\\";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.label4.Click += new System.EventHandler(this.label4_Click);
            // 
            // splitContainer3
            // 
            this.splitContainer3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer3.FixedPanel = System.Windows.Forms.FixedPanel.Panel2;
            this.splitContainer3.IsSplitterFixed = true;
            this.splitContainer3.Location = new System.Drawing.Point(0, 0);
            this.splitContainer3.Name = "splitContainer3";
            this.splitContainer3.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer3.Panel1
            // 
            this.splitContainer3.Panel1.Controls.Add(this.projectEditTabControl);
            // 
            // splitContainer3.Panel2
            // 
            this.splitContainer3.Panel2.BackColor = System.Drawing.SystemColors.MenuBar;
            this.splitContainer3.Panel2.Controls.Add(this.panel2);
            this.splitContainer3.Panel2Collapsed = true;
            this.splitContainer3.Size = new System.Drawing.Size(619, 524);
            this.splitContainer3.SplitterDistance = 25;
            this.splitContainer3.TabIndex = 0;
            // 
            // projectEditTabControl
            // 
            this.projectEditTabControl.Controls.Add(this.zoneInterfaceTab);
            this.projectEditTabControl.Controls.Add(this.roomInterfaceTab);
            this.projectEditTabControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.projectEditTabControl.Font = new System.Drawing.Font("Corbel", 14.25F, System.Drawing.FontStyle.Bold);
            this.projectEditTabControl.Location = new System.Drawing.Point(0, 0);
            this.projectEditTabControl.Name = "projectEditTabControl";
            this.projectEditTabControl.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.projectEditTabControl.SelectedIndex = 0;
            this.projectEditTabControl.Size = new System.Drawing.Size(619, 524);
            this.projectEditTabControl.TabIndex = 0;
            this.projectEditTabControl.SelectedIndexChanged += new System.EventHandler(this.projectEditTabControl_SelectedIndexChanged_1);
            this.projectEditTabControl.TabIndexChanged += new System.EventHandler(this.projectEditTabControl_TabIndexChanged);
            // 
            // zoneInterfaceTab
            // 
            this.zoneInterfaceTab.AutoScroll = true;
            this.zoneInterfaceTab.BackColor = System.Drawing.SystemColors.Control;
            this.zoneInterfaceTab.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.zoneInterfaceTab.Controls.Add(this.zoneInterfaceControl1);
            this.zoneInterfaceTab.Font = new System.Drawing.Font("Lucida Console", 8.25F);
            this.zoneInterfaceTab.ForeColor = System.Drawing.Color.Black;
            this.zoneInterfaceTab.Location = new System.Drawing.Point(4, 32);
            this.zoneInterfaceTab.Name = "zoneInterfaceTab";
            this.zoneInterfaceTab.Size = new System.Drawing.Size(611, 488);
            this.zoneInterfaceTab.TabIndex = 1;
            this.zoneInterfaceTab.Text = "Zone Interface";
            this.zoneInterfaceTab.Click += new System.EventHandler(this.tabPage5_Click);
            // 
            // zoneInterfaceControl1
            // 
            this.zoneInterfaceControl1.BackColor = System.Drawing.Color.Transparent;
            this.zoneInterfaceControl1.Enabled = false;
            this.zoneInterfaceControl1.Location = new System.Drawing.Point(10, 10);
            this.zoneInterfaceControl1.Name = "zoneInterfaceControl1";
            this.zoneInterfaceControl1.Size = new System.Drawing.Size(424, 487);
            this.zoneInterfaceControl1.TabIndex = 0;
            this.zoneInterfaceControl1.Load += new System.EventHandler(this.zoneInterfaceControl1_Load);
            // 
            // roomInterfaceTab
            // 
            this.roomInterfaceTab.AutoScroll = true;
            this.roomInterfaceTab.BackColor = System.Drawing.SystemColors.Control;
            this.roomInterfaceTab.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.roomInterfaceTab.Controls.Add(this.roomInterfaceControl1);
            this.roomInterfaceTab.ForeColor = System.Drawing.Color.Black;
            this.roomInterfaceTab.Location = new System.Drawing.Point(4, 32);
            this.roomInterfaceTab.Name = "roomInterfaceTab";
            this.roomInterfaceTab.Size = new System.Drawing.Size(604, 294);
            this.roomInterfaceTab.TabIndex = 2;
            this.roomInterfaceTab.Text = "Room Interface";
            // 
            // roomInterfaceControl1
            // 
            this.roomInterfaceControl1.AutoSize = true;
            this.roomInterfaceControl1.BackColor = System.Drawing.Color.Transparent;
            this.roomInterfaceControl1.Enabled = false;
            this.roomInterfaceControl1.Location = new System.Drawing.Point(10, 10);
            this.roomInterfaceControl1.Name = "roomInterfaceControl1";
            this.roomInterfaceControl1.Size = new System.Drawing.Size(470, 688);
            this.roomInterfaceControl1.TabIndex = 0;
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.SystemColors.Control;
            this.panel2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panel2.Controls.Add(this.lblDashboardZoneName);
            this.panel2.Controls.Add(this.groupBox1);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(0, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(150, 46);
            this.panel2.TabIndex = 9;
            // 
            // lblDashboardZoneName
            // 
            this.lblDashboardZoneName.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblDashboardZoneName.Font = new System.Drawing.Font("Arial", 12F);
            this.lblDashboardZoneName.Location = new System.Drawing.Point(0, 0);
            this.lblDashboardZoneName.Name = "lblDashboardZoneName";
            this.lblDashboardZoneName.Size = new System.Drawing.Size(146, 19);
            this.lblDashboardZoneName.TabIndex = 4;
            this.lblDashboardZoneName.Text = "Zone Name";
            this.lblDashboardZoneName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox1.Controls.Add(this.lblDashboardPanelLoad);
            this.groupBox1.Controls.Add(this.lblDashboardRadiantCapacityValue);
            this.groupBox1.Controls.Add(this.lblDashboardTotalLoad);
            this.groupBox1.Controls.Add(this.lblDashboardFluidTempValue);
            this.groupBox1.Controls.Add(this.lblDashboardPanelLoadValue);
            this.groupBox1.Controls.Add(this.lblDashboardRadiantCapacity);
            this.groupBox1.Controls.Add(this.lblDashboardFluidTemp);
            this.groupBox1.Controls.Add(this.lblDashboardTotalLoadValue);
            this.groupBox1.Location = new System.Drawing.Point(5, 15);
            this.groupBox1.MinimumSize = new System.Drawing.Size(598, 50);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(748, 50);
            this.groupBox1.TabIndex = 9;
            this.groupBox1.TabStop = false;
            // 
            // lblDashboardPanelLoad
            // 
            this.lblDashboardPanelLoad.Font = new System.Drawing.Font("Arial", 10F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline))));
            this.lblDashboardPanelLoad.Location = new System.Drawing.Point(4, 14);
            this.lblDashboardPanelLoad.Name = "lblDashboardPanelLoad";
            this.lblDashboardPanelLoad.Size = new System.Drawing.Size(136, 15);
            this.lblDashboardPanelLoad.TabIndex = 0;
            this.lblDashboardPanelLoad.Text = "Panel Load";
            this.lblDashboardPanelLoad.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblDashboardRadiantCapacityValue
            // 
            this.lblDashboardRadiantCapacityValue.Font = new System.Drawing.Font("Arial", 10F);
            this.lblDashboardRadiantCapacityValue.Location = new System.Drawing.Point(277, 31);
            this.lblDashboardRadiantCapacityValue.Name = "lblDashboardRadiantCapacityValue";
            this.lblDashboardRadiantCapacityValue.Size = new System.Drawing.Size(177, 15);
            this.lblDashboardRadiantCapacityValue.TabIndex = 7;
            this.lblDashboardRadiantCapacityValue.Text = "label8";
            this.lblDashboardRadiantCapacityValue.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblDashboardTotalLoad
            // 
            this.lblDashboardTotalLoad.Font = new System.Drawing.Font("Arial", 10F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline))));
            this.lblDashboardTotalLoad.Location = new System.Drawing.Point(134, 14);
            this.lblDashboardTotalLoad.Name = "lblDashboardTotalLoad";
            this.lblDashboardTotalLoad.Size = new System.Drawing.Size(146, 15);
            this.lblDashboardTotalLoad.TabIndex = 1;
            this.lblDashboardTotalLoad.Text = "Total Load";
            this.lblDashboardTotalLoad.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblDashboardFluidTempValue
            // 
            this.lblDashboardFluidTempValue.Font = new System.Drawing.Font("Arial", 10F);
            this.lblDashboardFluidTempValue.Location = new System.Drawing.Point(439, 31);
            this.lblDashboardFluidTempValue.Name = "lblDashboardFluidTempValue";
            this.lblDashboardFluidTempValue.Size = new System.Drawing.Size(142, 15);
            this.lblDashboardFluidTempValue.TabIndex = 8;
            this.lblDashboardFluidTempValue.Text = "label9";
            this.lblDashboardFluidTempValue.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblDashboardPanelLoadValue
            // 
            this.lblDashboardPanelLoadValue.Font = new System.Drawing.Font("Arial", 10F);
            this.lblDashboardPanelLoadValue.Location = new System.Drawing.Point(4, 31);
            this.lblDashboardPanelLoadValue.Name = "lblDashboardPanelLoadValue";
            this.lblDashboardPanelLoadValue.Size = new System.Drawing.Size(133, 15);
            this.lblDashboardPanelLoadValue.TabIndex = 5;
            this.lblDashboardPanelLoadValue.Text = "label6";
            this.lblDashboardPanelLoadValue.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblDashboardRadiantCapacity
            // 
            this.lblDashboardRadiantCapacity.Font = new System.Drawing.Font("Arial", 10F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline))));
            this.lblDashboardRadiantCapacity.Location = new System.Drawing.Point(274, 14);
            this.lblDashboardRadiantCapacity.Name = "lblDashboardRadiantCapacity";
            this.lblDashboardRadiantCapacity.Size = new System.Drawing.Size(180, 15);
            this.lblDashboardRadiantCapacity.TabIndex = 2;
            this.lblDashboardRadiantCapacity.Text = "Radiant Capacity";
            this.lblDashboardRadiantCapacity.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblDashboardFluidTemp
            // 
            this.lblDashboardFluidTemp.Font = new System.Drawing.Font("Arial", 10F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline))));
            this.lblDashboardFluidTemp.Location = new System.Drawing.Point(439, 14);
            this.lblDashboardFluidTemp.Name = "lblDashboardFluidTemp";
            this.lblDashboardFluidTemp.Size = new System.Drawing.Size(145, 15);
            this.lblDashboardFluidTemp.TabIndex = 3;
            this.lblDashboardFluidTemp.Text = "Fluid Temp.";
            this.lblDashboardFluidTemp.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblDashboardTotalLoadValue
            // 
            this.lblDashboardTotalLoadValue.Font = new System.Drawing.Font("Arial", 10F);
            this.lblDashboardTotalLoadValue.Location = new System.Drawing.Point(134, 31);
            this.lblDashboardTotalLoadValue.Name = "lblDashboardTotalLoadValue";
            this.lblDashboardTotalLoadValue.Size = new System.Drawing.Size(143, 15);
            this.lblDashboardTotalLoadValue.TabIndex = 6;
            this.lblDashboardTotalLoadValue.Text = "label7";
            this.lblDashboardTotalLoadValue.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // ProjectInfoPanel
            // 
            this.ProjectInfoPanel.Controls.Add(this.projectInformationControl1);
            this.ProjectInfoPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ProjectInfoPanel.Location = new System.Drawing.Point(0, 0);
            this.ProjectInfoPanel.Name = "ProjectInfoPanel";
            this.ProjectInfoPanel.Size = new System.Drawing.Size(884, 524);
            this.ProjectInfoPanel.TabIndex = 8;
            // 
            // projectInformationControl1
            // 
            this.projectInformationControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.projectInformationControl1.Location = new System.Drawing.Point(0, 0);
            this.projectInformationControl1.Name = "projectInformationControl1";
            this.projectInformationControl1.Size = new System.Drawing.Size(884, 524);
            this.projectInformationControl1.TabIndex = 1;
            // 
            // LayoutWorksPanel
            // 
            this.LayoutWorksPanel.AutoScroll = true;
            this.LayoutWorksPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.LayoutWorksPanel.Font = new System.Drawing.Font("Arial", 8.5F);
            this.LayoutWorksPanel.Location = new System.Drawing.Point(0, 0);
            this.LayoutWorksPanel.Name = "LayoutWorksPanel";
            this.LayoutWorksPanel.Size = new System.Drawing.Size(884, 524);
            this.LayoutWorksPanel.TabIndex = 11;
            // 
            // CatalogPanel
            // 
            this.CatalogPanel.Controls.Add(this.materialsControl);
            this.CatalogPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.CatalogPanel.Location = new System.Drawing.Point(0, 0);
            this.CatalogPanel.Name = "CatalogPanel";
            this.CatalogPanel.Size = new System.Drawing.Size(884, 524);
            this.CatalogPanel.TabIndex = 10;
            // 
            // materialsControl
            // 
            this.materialsControl.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.materialsControl.Font = new System.Drawing.Font("Lucida Console", 10F);
            this.materialsControl.Location = new System.Drawing.Point(8, 0);
            this.materialsControl.Name = "materialsControl";
            this.materialsControl.Size = new System.Drawing.Size(878, 524);
            this.materialsControl.TabIndex = 0;
            // 
            // ReportsPanel
            // 
            this.ReportsPanel.AutoSize = true;
            this.ReportsPanel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.ReportsPanel.BackColor = System.Drawing.SystemColors.Control;
            this.ReportsPanel.Controls.Add(this.radiantWorks2007CrystalReportsControl1);
            this.ReportsPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ReportsPanel.Location = new System.Drawing.Point(0, 0);
            this.ReportsPanel.Name = "ReportsPanel";
            this.ReportsPanel.Size = new System.Drawing.Size(884, 524);
            this.ReportsPanel.TabIndex = 9;
            // 
            // radiantWorks2007CrystalReportsControl1
            // 
            this.radiantWorks2007CrystalReportsControl1.BackColor = System.Drawing.SystemColors.Control;
            this.radiantWorks2007CrystalReportsControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.radiantWorks2007CrystalReportsControl1.Location = new System.Drawing.Point(0, 0);
            this.radiantWorks2007CrystalReportsControl1.Name = "radiantWorks2007CrystalReportsControl1";
            this.radiantWorks2007CrystalReportsControl1.Size = new System.Drawing.Size(884, 524);
            this.radiantWorks2007CrystalReportsControl1.TabIndex = 0;
            this.radiantWorks2007CrystalReportsControl1.Load += new System.EventHandler(this.radiantWorks2007CrystalReportsControl1_Load_1);
            // 
            // elementHost1
            // 
            this.elementHost1.Dock = System.Windows.Forms.DockStyle.Top;
            this.elementHost1.Location = new System.Drawing.Point(0, 0);
            this.elementHost1.Margin = new System.Windows.Forms.Padding(0);
            this.elementHost1.Name = "elementHost1";
            this.elementHost1.Size = new System.Drawing.Size(884, 76);
            this.elementHost1.TabIndex = 13;
            this.elementHost1.Text = "elementHost1";
            this.elementHost1.ChildChanged += new System.EventHandler<System.Windows.Forms.Integration.ChildChangedEventArgs>(this.elementHost1_ChildChanged);
            this.elementHost1.Child = this.mainToolbar_v11;
            // 
            // elementHostStartScreen
            // 
            this.elementHostStartScreen.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.elementHostStartScreen.BackColor = System.Drawing.SystemColors.Control;
            this.elementHostStartScreen.Location = new System.Drawing.Point(0, 0);
            this.elementHostStartScreen.Name = "elementHostStartScreen";
            this.elementHostStartScreen.Size = new System.Drawing.Size(884, 603);
            this.elementHostStartScreen.TabIndex = 14;
            this.elementHostStartScreen.Child = this.welcomePageControl1;
            // 
            // MainProgramForm
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
            this.ClientSize = new System.Drawing.Size(884, 610);
            this.Controls.Add(this.statusBar1);
            this.Controls.Add(this.ContentPanel);
            this.Controls.Add(this.elementHost1);
            this.Controls.Add(this.elementHostStartScreen);
            this.Font = new System.Drawing.Font("Arial", 8.5F);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Menu = this.mainMenu1;
            this.Name = "MainProgramForm";
            this.Text = "RadiantWorks PRO© by Example Hydronics";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            ((System.ComponentModel.ISupportInitialize)(this.statusBarPanel1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.statusBarPanel2)).EndInit();
            this.ContentPanel.ResumeLayout(false);
            this.ContentPanel.PerformLayout();
            this.ProjectPanel.ResumeLayout(false);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.splitContainer2.Panel1.ResumeLayout(false);
            this.splitContainer2.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer2)).EndInit();
            this.splitContainer2.ResumeLayout(false);
            this.tabControl1.ResumeLayout(false);
            this.pexTemplateTab.ResumeLayout(false);
            this.pertTemplateTab.ResumeLayout(false);
            this.pexalTemplateTab.ResumeLayout(false);
            this.onixTemplateTab.ResumeLayout(false);
            this.electricTemplateTab.ResumeLayout(false);
            this.waterpexTemplateTab.ResumeLayout(false);
            this.projectLayoutZoneListPanel.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.splitContainer3.Panel1.ResumeLayout(false);
            this.splitContainer3.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer3)).EndInit();
            this.splitContainer3.ResumeLayout(false);
            this.projectEditTabControl.ResumeLayout(false);
            this.zoneInterfaceTab.ResumeLayout(false);
            this.roomInterfaceTab.ResumeLayout(false);
            this.roomInterfaceTab.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.ProjectInfoPanel.ResumeLayout(false);
            this.CatalogPanel.ResumeLayout(false);
            this.ReportsPanel.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion
		
		/// <summary>
		/// The tubing-layout designer fills the LayoutWorks page.
		/// </summary>
		private void SetupLayoutWorks()
		{
			// The control is created in code, not by the designer, and fills LayoutWorksPanel.
			// ResetTranslate is called after it has been added to the panel.
			LayoutWorks.LayoutWorksControl layoutWorksControl = new LayoutWorks.LayoutWorksControl();
			layoutWorksControl.Dock = DockStyle.Fill;
			LayoutWorksPanel.Controls.Add( layoutWorksControl );
			layoutWorksControl.ResetTranslate();
		}

		/// <summary>
		/// Runs once from the constructor after InitializeComponent, because it places controls
		/// inside designer panels and tabs. It builds the zone list, the layout control and six
		/// template list views that differ only in template type, tab and handlers.
		/// </summary>
		private void SetupCustomControls()
		{
			// The zone list sits under the 20 px header panel and the 32 px toolbar, which start
			// at y 0 and 20, so it starts at y 52 and its height is reduced by the same 52.
			zlPanel = new ZoneListPanel( Globals.CurrentProject.ZoneList, roomIconImageList );
			zlPanel.Location = new System.Drawing.Point( 0, 52 );
			zlPanel.Size = new System.Drawing.Size( projectLayoutZoneListPanel.Width, projectLayoutZoneListPanel.Height - 52);

			zlPanel.Name = "ZonePanel";
			zlPanel.BorderStyle = BorderStyle.Fixed3D;
			// Anchored on all four sides, the zone list grows and shrinks with its parent and
			// keeps its 52 px top offset.
			zlPanel.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			projectLayoutZoneListPanel.Controls.Add( zlPanel );
			// The list is filled once here. Later edits call RefreshZoneList again.
			zlPanel.RefreshZoneList();
			SetupLayoutWorks();


			// Each template list gets the same plug-in list and image list. Only the template type
			// and the tab differ.
			onixZLV = new ZoneTemplateListView( ZoneTemplateListView.TemplateType.Onix, RadProPlugIns );
			onixZLV.Location = new System.Drawing.Point( -2, 16 );
			// Every tab subtracts label1's height. All the tab header labels are 16 px high.
			onixZLV.Size = new System.Drawing.Size( onixTemplateTab.ClientSize.Width, onixTemplateTab.ClientSize.Height - label1.Height );
			// Details view with one 300 px column. The Resize handlers widen that column as the
			// list grows.
			onixZLV.View = View.Details;
			// Columns[0] exists only after this Add. The Resize handlers index it inside try
			// blocks.
			onixZLV.Columns.Add( new ColumnHeader() );
			onixZLV.Columns[0].Text = "Double-Click or Drag Template to Zone List";
			onixZLV.Columns[0].Width = 300;
			// The large and small image lists are both templateImageList, so template icons
			// resolve to the same images in any view.
			onixZLV.LargeImageList = templateImageList;
			onixZLV.SmallImageList = templateImageList;
			// Anchoring lets each list follow its tab's size after this first sizing.
			onixZLV.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			onixTemplateTab.Controls.Add( onixZLV );
			onixZLV.BackColor = Color.White;
			// Each list gets its own DoubleClick, Resize and MouseMove handler further down,
			// written for that one list.
			onixZLV.DoubleClick += new System.EventHandler( onixZLV_DoubleClick );
			onixZLV.Resize += new System.EventHandler( onixZLV_Resize );
			onixZLV.MouseMove += new System.Windows.Forms.MouseEventHandler(onixZLV_MouseMove);


			// The five lists below repeat the onixZLV setup, each with its own template type, tab
			// and handlers.
			pexZLV = new ZoneTemplateListView( ZoneTemplateListView.TemplateType.Pex, RadProPlugIns );
			pexZLV.Location = new System.Drawing.Point( -2, 16 );
			pexZLV.Size = new System.Drawing.Size( pexTemplateTab.ClientSize.Width, pexTemplateTab.ClientSize.Height - label1.Height );
			pexZLV.View = View.Details;
			pexZLV.Columns.Add( new ColumnHeader() );
			pexZLV.Columns[0].Text = "Double-Click or Drag Template to Zone List";
			pexZLV.Columns[0].Width = 300;
			pexZLV.LargeImageList = templateImageList;
			pexZLV.SmallImageList = templateImageList;
			pexZLV.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			pexTemplateTab.Controls.Add( pexZLV );
			pexZLV.BackColor = Color.White;
			pexZLV.DoubleClick += new System.EventHandler( pexZLV_DoubleClick );
			pexZLV.Resize += new System.EventHandler( pexZLV_Resize );
			pexZLV.MouseMove += new System.Windows.Forms.MouseEventHandler(pexZLV_MouseMove);

			pertZLV = new ZoneTemplateListView( ZoneTemplateListView.TemplateType.Pert, RadProPlugIns );
			pertZLV.Location = new System.Drawing.Point( -2, 16 );
			pertZLV.Size = new System.Drawing.Size( pexTemplateTab.ClientSize.Width, pexTemplateTab.ClientSize.Height - label1.Height );
			pertZLV.View = View.Details;
			pertZLV.Columns.Add( new ColumnHeader() );
			pertZLV.Columns[0].Text = "Double-Click or Drag Template to Zone List";
			pertZLV.Columns[0].Width = 300;
			pertZLV.LargeImageList = templateImageList;
			pertZLV.SmallImageList = templateImageList;
			pertZLV.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			pertTemplateTab.Controls.Add( pertZLV );
			pertZLV.BackColor = Color.White;
			pertZLV.DoubleClick += new System.EventHandler( pertZLV_DoubleClick );
			pertZLV.Resize += new System.EventHandler( pertZLV_Resize );
			pertZLV.MouseMove += new System.Windows.Forms.MouseEventHandler(pertZLV_MouseMove);

			pexalZLV = new ZoneTemplateListView( ZoneTemplateListView.TemplateType.PexAL, RadProPlugIns );
			pexalZLV.Location = new System.Drawing.Point( -2, 16 );
			pexalZLV.Size = new System.Drawing.Size( pexalTemplateTab.ClientSize.Width, pexalTemplateTab.ClientSize.Height - label1.Height );
			pexalZLV.View = View.Details;
			pexalZLV.Columns.Add( new ColumnHeader() );
			pexalZLV.Columns[0].Text = "Double-Click or Drag Template to Zone List";
			pexalZLV.Columns[0].Width = 300;
			pexalZLV.LargeImageList = templateImageList;
			pexalZLV.SmallImageList = templateImageList;
			pexalZLV.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			pexalTemplateTab.Controls.Add( pexalZLV );
			pexalZLV.BackColor = Color.White;
			pexalZLV.DoubleClick += new System.EventHandler( pexalZLV_DoubleClick );
			pexalZLV.Resize += new System.EventHandler( pexalZLV_Resize );
            pexalZLV.MouseMove += new System.Windows.Forms.MouseEventHandler(pexalZLV_MouseMove);

			
			
			electricZLV = new ZoneTemplateListView( ZoneTemplateListView.TemplateType.Electric, RadProPlugIns );
			electricZLV.Location = new System.Drawing.Point( -2, 16 ); 
			electricZLV.Size = new System.Drawing.Size( electricTemplateTab.ClientSize.Width, electricTemplateTab.ClientSize.Height - label1.Height );
			electricZLV.View = View.Details;
			electricZLV.Columns.Add( new ColumnHeader() );
			electricZLV.Columns[0].Text = "Double-Click or Drag Template to Zone List";
			electricZLV.Columns[0].Width = 300;
			electricZLV.LargeImageList = templateImageList;
			electricZLV.SmallImageList = templateImageList;
			electricZLV.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			electricTemplateTab.Controls.Add( electricZLV );
			electricZLV.BackColor = Color.White;
			electricZLV.DoubleClick += new System.EventHandler( electricZLV_DoubleClick );
			electricZLV.Resize += new System.EventHandler( electricZLV_Resize );
            electricZLV.MouseMove += new System.Windows.Forms.MouseEventHandler(electricZLV_MouseMove);

			waterpexZLV = new ZoneTemplateListView( ZoneTemplateListView.TemplateType.WaterPex, RadProPlugIns );
			waterpexZLV.Location = new System.Drawing.Point( -2, 16 );
			waterpexZLV.Size = new System.Drawing.Size( waterpexTemplateTab.ClientSize.Width, waterpexTemplateTab.ClientSize.Height - label1.Height );
			waterpexZLV.View = View.Details;
			waterpexZLV.Columns.Add( new ColumnHeader() );
			waterpexZLV.Columns[0].Text = "Double-Click or Drag Template to Zone List";
			waterpexZLV.Columns[0].Width = 300;
			waterpexZLV.LargeImageList = templateImageList;
			waterpexZLV.SmallImageList = templateImageList;
			waterpexZLV.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			waterpexTemplateTab.Controls.Add( waterpexZLV );
			waterpexZLV.BackColor = Color.White;
			waterpexZLV.DoubleClick += new System.EventHandler( waterpexZLV_DoubleClick );
			waterpexZLV.Resize += new System.EventHandler( waterpexZLV_Resize );
            waterpexZLV.MouseMove += new System.Windows.Forms.MouseEventHandler(waterpexZLV_MouseMove);

            // The designer already attached projectEditTabControl_SelectedIndexChanged_1, which
            // has an empty body. This second handler does the refreshing, and both run on each
            // change.
            projectEditTabControl.SelectedIndexChanged += new EventHandler(projectEditTabControl_SelectedIndexChanged);

        }
        
        
		/// <summary>
		/// The mask is passed on to the zone list, both interface controls and the project
		/// information control. Callers in this file pass 0.
		/// </summary>
		public void RefreshEntireDisplay(ulong updateMask )
		{
			// Needs zlPanel, so this method can run only after SetupCustomControls.
			zlPanel.RefreshZoneList( updateMask );
			((ZoneInterfaceControl)zoneInterfaceTab.Controls[0]).RefreshForms( updateMask );
			((RoomInterfaceControl)roomInterfaceTab.Controls[0]).RefreshForms( updateMask );
			// Rebuilds the dashboard figures and passes them to both interface controls before the
			// project information control refreshes.
			RefreshZoneResults();

			projectInformationControl1.RefreshAll( updateMask );
			// An empty FileName shows the no-file text. Otherwise the full path follows "File: ",
			// for example "File: C:\Jobs\House1".
			if( Globals.CurrentProject.FileName.Length <= 0 )
			{
				statusBarPanel2.Text = "File: No File Selected";
			}
			else
			{
				statusBarPanel2.Text = "File: " + Globals.CurrentProject.FileName;
			}
			// Builds text like "Autosave: ON        Units: Metric" in the first status panel.
			if( Globals.ProjectDefaults.autoSave )
			{
				statusBarPanel1.Text = "Autosave: ON";
			}
			else
			{
				statusBarPanel1.Text = "Autosave: OFF";
			}
			if( Globals.CurrentProject.ProjectUnits == ASHRAE.Units.Metric )
			{
				statusBarPanel1.Text += "        Units: Metric";
			}
			else
			{
				statusBarPanel1.Text += "        Units: English";
			}
			// Keeps the English and Metric radio items in step with the project's units.
			if( Globals.CurrentProject.ProjectUnits == ASHRAE.Units.English )
			{
				// Exactly one of the two items ends up checked. Any units value other than English
				// checks Metric.
				menuItem55.Checked = true;
				menuItem56.Checked = false;
			}
			else
			{
				menuItem55.Checked = false;
				menuItem56.Checked = true;
			}
		}
		
		/// <summary>
		/// Recomputes the dashboard figures for the selected zone and passes the rounded totals on
		/// to the zone and room controls. The unit labels are rebuilt first, so they follow a unit
		/// change even when no zone is selected.
		/// </summary>
		public void RefreshZoneResults()
		{
			// Running totals over the selected zone's included rooms. They all start at zero, so a
			// zone with no included rooms shows zeros.
			double totalLoad = 0;
			double totalArea = 0;
			double capacity = 0;
			bool questionableHBR = false;
			double backLoad = 0;

			// Label index 9 is used for load, capacity and panel load alike, and index 0 for the
			// fluid temperature. Both come from the project's units.
			lblDashboardTotalLoad.Text = "Total Load (" + Globals.GetLabel(Globals.CurrentProject.ProjectUnits, 9) + ")";
			lblDashboardRadiantCapacity.Text = "Radiant Capacity (" + Globals.GetLabel(Globals.CurrentProject.ProjectUnits, 9) + ")";
			lblDashboardFluidTemp.Text = "Fluid Temp. (" + Globals.GetLabel(Globals.CurrentProject.ProjectUnits, 0) + ")";
			lblDashboardPanelLoad.Text = "Panel Load (" + Globals.GetLabel(Globals.CurrentProject.ProjectUnits, 9) + ")";

			// With no zone selected, every figure shows "0" and the method returns before touching
			// any room list.
			if( Globals.CurrentSelectedZone == null )
			{
				lblDashboardPanelLoadValue.Text = "0";
				lblDashboardTotalLoadValue.Text = "0";
				lblDashboardRadiantCapacityValue.Text = "0";
				lblDashboardFluidTempValue.Text = "0";
				lblDashboardZoneName.Text = "No Zone Selected";
				return;
			}

			// Walks every room of the selected zone, whether or not the room is selected in the
			// list.
			foreach( RadiantWorksObjects.Room room in Globals.CurrentSelectedZone.RoomList )
			{
				// Rooms excluded from reports add nothing to the load, capacity or back-loss
				// totals.
				if( room.IncludeInReport )
				{
					double calculatedCapacity = 0;
					// Load and area add up room by room. The capacity below uses each room's
					// HeatedArea, not TotalArea.
					totalLoad += room.TotalLoad;
					totalArea += room.TotalArea;
					// Only these five product types take their capacity from the panel-BTU
					// intensity. Every other type goes through the water-temperature branch below.
					if( room.ParentZone.ProductType == ASHRAE.ProductType.HeatWeaveSlab || room.ParentZone.ProductType == ASHRAE.ProductType.WarmWireOverSlab || room.ParentZone.ProductType == ASHRAE.ProductType.HeatPebbleElecticGrid || room.ParentZone.ProductType == ASHRAE.ProductType.HeatWeaveSlabGrid || room.ParentZone.ProductType == ASHRAE.ProductType.WarmWireOverSlabGrid)
					{
						// Capacity is the intensity per unit area times the room's heated area.
						// For example, an intensity of 25 over 400 units of heated area adds
						// 10000.
						calculatedCapacity = Globals.CalculateProvidedHeatIntensity_GivenPanelBTU( room ) * room.HeatedArea;
						capacity += calculatedCapacity;
						// Back loss is summed the same way in both branches.
						backLoad += Globals.CalculateBackLossForRoom(room);
					}
					else
					{
						// Non-grid products take their output from the mean fluid temperature,
						// which is supply minus half the drop. For example, supply 120 with DeltaT
						// 20 gives 110.
						calculatedCapacity = Globals.CalculateProvidedHeatIntensity_GivenWaterTemp( room, room.ParentZone.SupplyFluidTemp - (room.ParentZone.DeltaT/2)) * room.HeatedArea;
						capacity += calculatedCapacity;
						backLoad += Globals.CalculateBackLossForRoom(room);
					}
					// The capacity is flagged when it falls below the room load or above twice the
					// load. For a 1000 load, only capacities from 1000 to 2000 pass.
					if( room.TotalLoad > calculatedCapacity || calculatedCapacity > 2 * room.TotalLoad )
					{
						questionableHBR = true;
					}
				}
			}
			
			// Both totals use N0, which rounds to no decimals and adds group separators. For
			// example, 12345.6 becomes "12,346".
			string labelTotalLoadValue = string.Format("{0:N0}",(int)Math.Round(totalLoad,0));
			// The load is cast to int before formatting, while the capacity stays a double. Both
			// print with N0, so an unrounded 12345.6 shows as "12,346" in either label.
			string labelCapacityValue = string.Format("{0:N0}",Math.Round(capacity,0));
			// The "Panel Load" figure comes from the zone's boiler load, not from the summed room
			// capacity shown as "Radiant Capacity".
			string labelPanelLoadValue = string.Format("{0:N0}",Math.Round(Globals.CalculateBoilerLoadForZone(Globals.CurrentSelectedZone),0));
			// These unformatted figures go to the zone control. Math.Round with a digit count also
			// sends a midpoint to the even neighbour, so 1000.5 becomes 1000.
			double totalLoadBaseUnits = Math.Round(totalLoad,0);
			// CalculateBoilerLoadForZone is called again here for the numeric value, separately
			// from the formatted label above.
			double panelLoadBaseUnits = Math.Round(Globals.CalculateBoilerLoadForZone(Globals.CurrentSelectedZone),0);
			// With no digit count this rounds to a whole number, and a midpoint goes to the even
			// neighbour: 2.5 gives 2 and 3.5 gives 4.
			backLoad = Math.Round(backLoad, MidpointRounding.ToEven);
			double capacityBaseUnits = Math.Round(capacity,0);
			
			lblDashboardTotalLoadValue.Text = labelTotalLoadValue;
			lblDashboardPanelLoadValue.Text = labelPanelLoadValue;
			lblDashboardRadiantCapacityValue.Text = labelCapacityValue;
			// The supply temperature is shown with plain ToString, unrounded, in the project's
			// units.
			lblDashboardFluidTempValue.Text = Globals.CurrentSelectedZone.SupplyFluidTemp.ToString();
			lblDashboardZoneName.Text = Globals.CurrentSelectedZone.ZoneName;
			

			
			// The arguments are total load, back loss, panel load and capacity, in that order, all
			// whole numbers in the project's units. The room control recalculates on its own.
			zoneInterfaceControl1.RefreshZoneCalculations(totalLoadBaseUnits, backLoad, panelLoadBaseUnits, capacityBaseUnits);
			roomInterfaceControl1.RefreshRoomCalculations();
		}

		private void tabPage5_Click(object sender, EventArgs e)
		{
		}
		
		private void button8_Click_1(object sender, EventArgs e)
		{
        }

        private void panel2_Paint(object sender, PaintEventArgs e)
		{
		}
		
		private void menuItem10_Click(object sender, System.EventArgs e)
		{
			// Edit commands run only while the layout view is in front. Anywhere else the user
			// gets a message naming the command.
			if ( ProjectLayoutInFront == false )
			{
				CantDoFunctionMessage( "Delete" );
				return;
			}
			// With no room selected, Delete removes the whole current zone. With a room selected,
			// it removes only that room.
			if ( Globals.CurrentSelectedRooms.Count == 0 )
			{
				try
				{
					// A deletion error is shown as a message box, and the zone list below is
					// refreshed whether or not the delete succeeded.
					Globals.DeleteCurrentZone();
				}
				catch (System.Exception ex)
				{
					MessageBox.Show(ex.Message);
				}
			}
			else
			{
				try
				{
					Globals.DeleteCurrentRoom();
				}
				catch (System.Exception ex)
				{
					MessageBox.Show(ex.Message);
				}
			}
			// Only the zone list is refreshed here. Cut also calls Startup.RefreshMainForm with
			// the zone and room masks.
			zlPanel.RefreshZoneList();
		}

		private void menuItem5_Click(object sender, System.EventArgs e)
		{
            if ( ProjectLayoutInFront == false )
			{
				CantDoFunctionMessage( "Undo" );
				return;
			}
			// The undo runs through Globals, and only the zone list is redrawn afterwards.
			Globals.UndoLastCommand();
            zlPanel.RefreshZoneList();
		}
		
		
		private void CantDoFunctionMessage( string functionName )
		{
			
			// Shown when an Edit command is used outside the Project Layout view.
			MessageBox.Show( functionName + " is only available in the Project Layout view." );
		}
        /// <summary>
        /// Refreshes only the interface on the newly selected tab: index 1 is the room tab and
        /// index 0 the zone tab.
        /// </summary>
        private void projectEditTabControl_SelectedIndexChanged(object sender, EventArgs e)
        {

            if (projectEditTabControl.SelectedIndex == 1) { ((RoomInterfaceControl)roomInterfaceTab.Controls[0]).RefreshForms(); };
            if (projectEditTabControl.SelectedIndex == 0) { ((ZoneInterfaceControl)zoneInterfaceTab.Controls[0]).RefreshForms(); };

          
        }		

		/// <summary>
		/// Opens the same defaults dialog and template rebuild as menuItem67_Click.
		/// </summary>
		private void menuItem23_Click( object sender, System.EventArgs e )
		{
			ProjectDefaults defaultsForm = new ProjectDefaults();
			
			defaultsForm.ShowDialog();
			
			// Refresh Zone Listings in Onix, Pex, etc Tabs
			
			onixZLV.Items.Clear();
			pexZLV.Items.Clear();
			pertZLV.Items.Clear();
			pexalZLV.Items.Clear();
			electricZLV.Items.Clear();
            waterpexZLV.Items.Clear();
				
			onixZLV.SetupZoneList();
			pexZLV.SetupZoneList();
			pertZLV.SetupZoneList();
			pexalZLV.SetupZoneList();
			electricZLV.SetupZoneList();
			RefreshEntireDisplay(0);
            waterpexZLV.SetupZoneList();
		}
		
		private void toolBar1_ButtonClick(object sender, System.Windows.Forms.ToolBarButtonClickEventArgs e)
		{
		}
		
		private void menuItem7_Click(object sender, System.EventArgs e)
		{
            if ( ProjectLayoutInFront == false )
			{
				CantDoFunctionMessage( "Cut" );
				return;
			}
			// Copying before deleting leaves the removed zone or room on the clipboard for Paste.
			Globals.CopySelected();
			if ( Globals.CurrentSelectedRooms.Count == 0 )
			{
				try
				{
					Globals.DeleteCurrentZone();
				}
				catch (System.Exception ex)
				{
					MessageBox.Show(ex.Message);
				}
			}
			else
			{
				try
				{
					Globals.DeleteCurrentRoom();
				}
				catch (System.Exception ex)
				{
					MessageBox.Show(ex.Message);
				}
			}

			zlPanel.RefreshZoneList();
			// The bitwise OR combines the zone and room masks. The leading 0 adds no bits.
			Startup.RefreshMainForm( 0 | RadiantWorksProcessing.Globals.ENTIREZONE_MASK | RadiantWorksProcessing.Globals.ENTIREROOM_MASK  );
		}
		
		private void menuItem8_Click(object sender, System.EventArgs e)
		{
            if ( ProjectLayoutInFront == false )
			{
				CantDoFunctionMessage( "Copy" );
				return;
			}
			// Copy changes no project data, so nothing is refreshed.
			Globals.CopySelected();
		}
		
		private void menuItem9_Click(object sender, System.EventArgs e)
		{
            if ( ProjectLayoutInFront == false )
			{
				CantDoFunctionMessage( "Paste" );
				return;
			}
			// Pastes what CopySelected stored in Globals. Only the zone list is redrawn here,
			// while the context-menu paste also refreshes the forms.
			Globals.PasteSelected();
			zlPanel.RefreshZoneList();
		}
		
		private void menuItem12_Click(object sender, System.EventArgs e)
		{
		}
		/// <summary>
		/// Validates both interface controls, recalculates and refreshes, and only then checks for
		/// a selected room. With no room selected it stops after the refresh. Unlike
		/// menuItem42_Click, it has no warm-air check.
		/// </summary>
		private void menuItem11_Click(object sender, System.EventArgs e)
		{
			((RoomInterfaceControl)roomInterfaceTab.Controls[0]).Validate();
			((ZoneInterfaceControl)zoneInterfaceTab.Controls[0]).Validate();
			Globals.SetSelectedRoomsHeatLoss();
			Globals.SetNominalWaterTemp( false );
			
			Startup.RefreshMainForm(0);
			if ( Globals.CurrentSelectedRooms.Count < 1 )
			{
				return;
			}
			Nomograph nomogForm = new Nomograph( (RadiantWorksObjects.Room)Globals.CurrentSelectedRooms[0] );
			
			nomogForm.ShowDialog();
		}
		
		private void menuItem14_Click(object sender, System.EventArgs e)
		{
            elementHostStartScreen.Visible = false;
			// The wait cursor wraps the save, and SaveProject sets and clears it again inside.
			this.Cursor = Cursors.WaitCursor;
			SaveProject();
			this.Cursor = Cursors.Arrow;
        }
		
		private void menuItem13_Click(object sender, System.EventArgs e)
		{
			this.Cursor = Cursors.WaitCursor;
			elementHostStartScreen.Visible = false;
			OpenProject();

			this.Cursor = Cursors.Arrow;
		}
		
		private void menuItem15_Click(object sender, System.EventArgs e)
		{

            elementHostStartScreen.Visible = false;
			this.Cursor = Cursors.WaitCursor;
			SaveProjectAs();
			this.Cursor = Cursors.Arrow;
		}
		
		/// <summary>
		/// Saves to Globals.CurrentProject.FileName through SaveCurrentProject. The status bar
		/// shows the saving text first and the file path afterwards.
		/// </summary>
		private void SaveProject()
		{
			this.Cursor = Cursors.WaitCursor;
			statusBarPanel2.Text = "Saving " + Globals.CurrentProject.FileName + " ...";
			Globals.SaveCurrentProject();
			this.Cursor = Cursors.Arrow;

			statusBarPanel2.Text = "File: " + Globals.CurrentProject.FileName;
		}
		
		private void SaveProjectAs()
		{
			this.Cursor = Cursors.WaitCursor;
			// Neither the status bar nor the window title is updated here. The next
			// RefreshEntireDisplay shows the new FileName in the status bar.
			Globals.SaveCurrentProjectAs();
			this.Cursor = Cursors.Arrow;
		}
		
		private void OpenProject()
		{
			// A non-empty undo list is taken as a sign of edits worth saving before the current
			// project is replaced.
			if( Globals.UndoList.Count > 0 )
			{
				if( Globals.ProjectDefaults.autoSave && File.Exists( Globals.CurrentProject.FileName ) ) // autosave on with valid file
				{
					this.Cursor = Cursors.WaitCursor;
					Globals.SaveCurrentProject();
					this.Cursor = Cursors.Arrow;
				}
				else // autosave is off or invalid file to save
				{
					System.Media.SystemSounds.Exclamation.Play();
					DialogResult result;
					result = MessageBox.Show( "Save Current Project?", "Save Project", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question );
					if ( result == DialogResult.Cancel )
					{
						// Cancel abandons the open, and the current project stays loaded.
						return;
					}
					if( result == DialogResult.Yes )
					{
						this.Cursor = Cursors.WaitCursor;
						Globals.SaveCurrentProject();
						this.Cursor = Cursors.Arrow;
					}
				}
			}

			// Clears Qty field in Custom Dealer Pricing forms
			Globals.ClearQuantitiesFromCustomDealerDataSet();

			// The status text and wait cursor are set before the open and replaced once it
			// returns.
			statusBarPanel2.Text = "Opening File    ... ";
			this.Cursor = Cursors.WaitCursor;

			// Opens through Globals with no path argument. The project and its FileName are read
			// back from Globals afterwards.
			Globals.OpenProject();

			this.Cursor = Cursors.Arrow;
			statusBarPanel2.Text = "File: " + Globals.CurrentProject.FileName;

            // After each open through this method, the window title carries the full file path.
            Text = string.Format("RadiantWorks PRO© by Example Hydronics - {0}", Globals.CurrentProject.FileName);

			// Resets the selection, recalculates and redraws everything for the opened data.
			RefreshAllZonesAndRooms();
		}
		
		private void RefreshAllZonesAndRooms()
		{
			// Requests a refresh of project information, every zone and every room.
			ulong mask = 0;
			mask |= RadiantWorksProcessing.Globals.PROJECTINFORMATION_MASK;
			mask |= RadiantWorksProcessing.Globals.ENTIREZONE_MASK;
			mask |= RadiantWorksProcessing.Globals.ENTIREROOM_MASK;
			// When the project has zones, the first zone becomes the selection and any room
			// selection is dropped. With no zones, the old selection is left unchanged.
			if ( RadiantWorksProcessing.Globals.CurrentProject.ZoneList.Count > 0 )
			{
				RadiantWorksProcessing.Globals.CurrentSelectedRooms.Clear();
				RadiantWorksProcessing.Globals.CurrentSelectedZone = RadiantWorksProcessing.Globals.CurrentProject.ZoneList[0];
			}
			// All results are recalculated before the list and forms redraw, so they show values
			// for the loaded data.
			RadiantWorksProcessing.Globals.RunAllCalcs();
			zlPanel.RefreshZoneList();
			// Passes the combined mask so that project information, zones and rooms all refresh.
			Startup.RefreshMainForm( mask );
		}
		
		/// <summary>
		/// These buttons sit on the zone list's own toolbar inside the layout panel, so they do not
		/// test ProjectLayoutInFront. Cut uses the same copy-then-delete order as the Edit menu.
		/// </summary>
		private void toolBar2_ButtonClick(object sender, System.Windows.Forms.ToolBarButtonClickEventArgs e)
		{
			// Separator buttons match no branch and do nothing.
			if( e.Button == ZoneListCutButton )
			{
				Globals.CopySelected();
				if ( Globals.CurrentSelectedRooms.Count == 0 )
				{
					try
					{
						Globals.DeleteCurrentZone();
					}
					catch (System.Exception ex)
					{
						MessageBox.Show(ex.Message);
					}
				}
				else
				{
					try
					{
						Globals.DeleteCurrentRoom();
					}
					catch (System.Exception ex)
					{
						MessageBox.Show(ex.Message);
					}
				}
				zlPanel.RefreshZoneList();
				Startup.RefreshMainForm( 0 | RadiantWorksProcessing.Globals.ENTIREZONE_MASK | RadiantWorksProcessing.Globals.ENTIREROOM_MASK );
			}
			else if ( e.Button == ZoneListCopyButton )
			{
				Globals.CopySelected();
			}
			else if ( e.Button == ZoneListPasteButton )
			{
				Globals.PasteSelected();
				zlPanel.RefreshZoneList();
			}
			else if ( e.Button == MoveZoneUp )
			{
				try
				{
					// Move errors are shown as message boxes here. The Edit menu's Zone List items
					// call the same methods without a try block.
					Globals.MoveZoneUp();
				}
				catch (System.Exception ex)
				{
					MessageBox.Show(ex.Message);
				}
				zlPanel.RefreshZoneList();
			}
			else if ( e.Button == MoveZoneDown )
			{
				try
				{
					Globals.MoveZoneDown();
				}
				catch (System.Exception ex)
				{
					MessageBox.Show(ex.Message);
				}
				zlPanel.RefreshZoneList();
			}
		}
	
		private void menuItem25_Click(object sender, System.EventArgs e)
		{
			Globals.UpdateCustomMaterials();
		}
		
		private void menuItem26_Click(object sender, System.EventArgs e)
		{
			// Modal. No display refresh follows when it closes.
			CustomPricingForm customPricingForm = new CustomPricingForm();
			customPricingForm.ShowDialog();
		}
		
		/// <summary>
		/// Unlike btnProjectInformation_Click, this does not call SetValues or play the indicator
		/// storyboard. The start screen is hidden both before and after the panel is raised.
		/// </summary>
		private void menuItem19_Click( object sender, System.EventArgs e )
		{
            elementHostStartScreen.Visible = false;

			ProjectInfoPanel.BringToFront();
			ProjectLayoutInFront = false;

            elementHostStartScreen.Visible = false;

		}
		
		/// <summary>
		/// Follows btnZoneLayout_Click without the autosave, validation and storyboard, and hides
		/// the start screen first.
		/// </summary>
		private void menuItem20_Click(object sender, System.EventArgs e)
		{
            elementHostStartScreen.Visible = false;

			Globals.SetSelectedRoomsHeatLoss();
			Globals.SetNominalWaterTemp( false );

			ProjectPanel.BringToFront();
			ProjectLayoutInFront = true;
			Globals.SetSelectedRoomsHeatLoss();
			Globals.SetNominalWaterTemp( false );
			((RoomInterfaceControl)roomInterfaceTab.Controls[0]).RefreshForms();
			((ZoneInterfaceControl)zoneInterfaceTab.Controls[0]).RefreshForms();
			Startup.RefreshMainForm(0);
		}
		
		private void menuItem21_Click(object sender, System.EventArgs e)
		{
            elementHostStartScreen.Visible = false;
			materialsControl.SetPageType( MaterialsControl.PageType.Main );
			CatalogPanel.BringToFront();
			ProjectLayoutInFront = false;
		}
		
		/// <summary>
		/// Follows btnReports_Click without the validation and the storyboard.
		/// </summary>
		private void menuItem22_Click(object sender, System.EventArgs e)
		{
            elementHostStartScreen.Visible = false;

			if ( Globals.DEMO )
			{
				MessageBox.Show( "You can not view reports in the Demo Version!" );
				return;
			}

			if( Globals.ProjectDefaults.autoSave  )
			{
				SaveProject();
			}

			radiantWorks2007CrystalReportsControl1.RefreshReport();
			ReportsPanel.BringToFront();
			ProjectLayoutInFront = false;
		}	
	
		private void menuItem11_Click_1(object sender, System.EventArgs e)
		{
			// Raises the layout control's panel directly, the same as the LayoutWorks case in
			// SetCurrentDisplay.
			LayoutWorksPanel.BringToFront();
			ProjectLayoutInFront = false;
		}
		
		private void menuItem25_Click_1(object sender, System.EventArgs e)
		{
			Globals.GetProgramCodeBasedOnDateNow();
		}
		
		private void GUIForm2_FSCommand(object sender, AxShockwaveFlashObjects._IShockwaveFlashEvents_FSCommandEvent e)
		{
			ProcessFSCommand( e.command, e.args );
		}
		
		private void ProcessFSCommand( string type, string variableValue)
		{
		}
		
		private void pnlGUITopBar_Paint(object sender, PaintEventArgs e)
		{
		}
		
		private void pnlGUILeft_MouseUp(object sender, MouseEventArgs e)
		{
		}
		
		private void GUIForm3_FSCommand(object sender, AxShockwaveFlashObjects._IShockwaveFlashEvents_FSCommandEvent e)
		{
			ProcessFSCommand( e.command, e.args );
		}
		
		private void pnlGUIRight_MouseUp(object sender, MouseEventArgs e)
		{
		}
		
		private void GUIForm1_FSCommand(object sender, AxShockwaveFlashObjects._IShockwaveFlashEvents_FSCommandEvent e)
		{
			ProcessFSCommand( e.command, e.args );
		}
		
		private void pnlGUILeft_MouseEnter(object sender, System.EventArgs e)
		{
		}
		
		private void pnlGUILeft_MouseLeave(object sender, System.EventArgs e)
		{
		}
		
		private void pnlGUIRight_MouseEnter(object sender, System.EventArgs e)
		{
		}
		
		private void pnlGUIRight_MouseLeave(object sender, System.EventArgs e)
		{
		}
		
		private void menuItem28_Click(object sender, System.EventArgs e)
		{
			RegisterRadWorks();
		}
		
		public void RegisterRadWorks()
		{
			// Demo builds only show a message. Otherwise the disclaimer is modal, and its
			// DialogResult is read once it closes.
			if ( Globals.DEMO )
			{
				MessageBox.Show( "This is a Demo Version, to register Radiant Works 2019 you must download the full version." );
			}
			else
			{
				Disclaimer disclaimer = new Disclaimer();
				disclaimer.ShowDialog();
				// The registration dialog opens only after the disclaimer is accepted with OK.
				if ( disclaimer.DialogResult == DialogResult.OK )
				{
					ShortRegistration registration = new ShortRegistration();
					registration.ShowDialog();
				}
			}
		}
		
		private void menuItem29_Click(object sender, System.EventArgs e)
		{
			AboutForm aboutForm = new AboutForm();
			aboutForm.ShowDialog();
		}
		
		/// <summary>
		/// Its menu item is set invisible in InitializeComponent.
		/// </summary>
		private void menuItem33_Click(object sender, System.EventArgs e)
		{
			ComparativeLoad();
		}
		
		private void ComparativeLoad()
		{
			CostAnalysis firstCost = new CostAnalysis();
			firstCost.ShowDialog();
		}
		
		private void GUIForm4_FSCommand(object sender, AxShockwaveFlashObjects._IShockwaveFlashEvents_FSCommandEvent e)
		{
			ProcessFSCommand( e.command, e.args );
		}
		
		private void menuItem18_Click(object sender, System.EventArgs e)
		{
			FAQForm faqForm = new FAQForm();
			faqForm.ShowDialog();
		}
		
		/// <summary>
		/// Unlike the toolbar's New button, this ignores StartNewProject's result and does not go
		/// on to ask for a file name.
		/// </summary>
		private void menuItem12_Click_1(object sender, System.EventArgs e)
		{

            elementHostStartScreen.Visible = false;
			StartNewProject();
		}
		
		/// <summary>
		/// False when the user cancelled at the save question and the project stays.
		/// </summary>
		private bool StartNewProject()
		{
			
			// Uses the same save-before-replace rule as OpenProject: autosave to the existing
			// file, otherwise prompt. Cancel keeps the current project.
			if( Globals.UndoList.Count > 0 )
			{
				if( Globals.ProjectDefaults.autoSave && File.Exists( Globals.CurrentProject.FileName ) ) // autosave on with valid file
				{
					Globals.SaveCurrentProject();
				}
				else // autosave is off or invalid file to save
				{
					DialogResult result;
					System.Media.SystemSounds.Exclamation.Play();
					result = MessageBox.Show( "Save Current Project?", "Save Project", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question );
					if ( result == DialogResult.Cancel )
					{
						return false;
					}
					if( result == DialogResult.Yes )
					{
						Globals.SaveCurrentProject();
					}
				}
			}

			try
			{
				Globals.CreateNewProject();
			}

			catch
			{
				// Cannot Delete Zone error, but there should not be a zone to delete on a new project, so pointless to report.
			}

			//  New Project Override Default Values

			Globals.CurrentProject.ProjectInfo.Notes                       = Globals.ProjectDefaults.defaultNotes;

            // A chained assignment: the project, contractor and designer records all get the
            // default design state. The line below does the same for the city.
            Globals.CurrentProject.ProjectInfo.DesignState = Globals.CurrentProject.ProjectInfo.State = Globals.CurrentProject.ContractorInfo.State = Globals.CurrentProject.DesignerInfo.State = Globals.ProjectDefaults.DefaultProjectInformation.DesignState;
            Globals.CurrentProject.ProjectInfo.DesignCity = Globals.CurrentProject.ProjectInfo.City = Globals.CurrentProject.ContractorInfo.City = Globals.CurrentProject.DesignerInfo.City = Globals.ProjectDefaults.DefaultProjectInformation.DesignCity;
		
		
			// The climate figures go to ProjectInfo only.
			Globals.CurrentProject.ProjectInfo.DegreeDay                   = Globals.ProjectDefaults.DefaultProjectInformation.DegreeDay;
			Globals.CurrentProject.ProjectInfo.WindSpeed                   = Globals.ProjectDefaults.DefaultProjectInformation.WindSpeed;
			Globals.CurrentProject.ProjectInfo.DesignTemp                  = Globals.ProjectDefaults.DefaultProjectInformation.DesignTemp;
			Globals.CurrentProject.ProjectInfo.Altitude                    = Globals.ProjectDefaults.DefaultProjectInformation.Altitude;
			Globals.CurrentProject.ProjectInfo.MaxSnowfall                 = Globals.ProjectDefaults.DefaultProjectInformation.MaxSnowfall;

			// The selection is cleared because the zones and rooms it pointed to belong to the
			// replaced project.
			Globals.CurrentSelectedZone = null;
			Globals.CurrentSelectedRooms.Clear();

			zlPanel.RefreshZoneList();
			
			// All three masks are set, since every part of the project was replaced.
			Startup.RefreshMainForm( 0 | RadiantWorksProcessing.Globals.PROJECTINFORMATION_MASK | RadiantWorksProcessing.Globals.ENTIREROOM_MASK | RadiantWorksProcessing.Globals.ENTIREZONE_MASK);
		
			// Dealer quantities are cleared after the switch here, whereas OpenProject clears them
			// before opening.
			Globals.ClearQuantitiesFromCustomDealerDataSet();
			// true tells btnNewProject_Click to go on to SaveProjectAs.
			return true;
		}
		
		private void menuItem25_Click_2(object sender, System.EventArgs e)
		{
            TimeStamp = DateTime.UtcNow.ToString("MM/dd/yyyy HH:mm:ss.fff");
            Globals.LogMessageToFile(TimeStamp + " RWF:MPF Exiting program.");
			// Closing the main form asks the save question in MainProgramForm_FormClosing, then
			// disposes the form, and Dispose saves the defaults.
			this.Close();
		}
		
		private void menuItem35_Click(object sender, System.EventArgs e)
		{
			// Called without a try block, unlike the zone toolbar's Move Zone Up button.
			Globals.MoveZoneUp();
			zlPanel.RefreshZoneList();
		}
		
		private void menuItem36_Click(object sender, System.EventArgs e)
		{
			Globals.MoveZoneDown();
			zlPanel.RefreshZoneList();
		}

		private void menuItem37_Click(object sender, System.EventArgs e)
		{
			// With no zone selected, this item does nothing.
			if( Globals.CurrentSelectedZone != null)
			{
				Globals.CurrentSelectedZone.IncludeInReport = false;
				zlPanel.RefreshZoneList();
				RefreshZoneResults();
			}
		}
		
		private void menuItem38_Click(object sender, System.EventArgs e)
		{
			// Only each zone's own flag changes. The rooms' IncludeInReport flags, which
			// RefreshZoneResults sums by, stay as they were.
			foreach( RadiantWorksObjects.Zone zone in Globals.CurrentProject.ZoneList )
			{
				zone.IncludeInReport = false;
			}
			zlPanel.RefreshZoneList();
			RefreshZoneResults();
		}
		
		private void menuItem40_Click(object sender, System.EventArgs e)
		{
			if( Globals.CurrentSelectedZone != null)
			{
				Globals.CurrentSelectedZone.IncludeInReport = true;
				zlPanel.RefreshZoneList();
				RefreshZoneResults();
			}
		}
		
		private void menuItem41_Click(object sender, System.EventArgs e)
		{
			foreach( RadiantWorksObjects.Zone zone in Globals.CurrentProject.ZoneList )
			{
				zone.IncludeInReport = true;
			}
			zlPanel.RefreshZoneList();
			RefreshZoneResults();
		}
		
		private void menuItem42_Click(object sender, System.EventArgs e)
		{
			((RoomInterfaceControl)roomInterfaceTab.Controls[0]).Validate();
			((ZoneInterfaceControl)zoneInterfaceTab.Controls[0]).Validate();
			// The recalculation and refresh run before the room check, so the forms are brought up
			// to date even when no room is selected.
			Globals.SetSelectedRoomsHeatLoss();
			Globals.SetNominalWaterTemp( false );

			Startup.RefreshMainForm(0);
			// The nomograph needs at least one room and works on the first selected room only.
			if ( Globals.CurrentSelectedRooms.Count < 1 )
			{
				return;
			}
			// Warm-air zones never open the nomograph. The zone is assumed to be set whenever
			// rooms are selected.
			if ( Globals.CurrentSelectedZone.ApplicationType == ASHRAE.ApplicationType.Warm_Air )
			{
				return;
			}
			Nomograph nomogForm = new Nomograph( (RadiantWorksObjects.Room)Globals.CurrentSelectedRooms[0] );

			nomogForm.ShowDialog();
		}

		private void menuItemViewZoneOptions_Click(object sender, System.EventArgs e)
		{
			if	( Globals.CurrentSelectedZone == null )
			{
				return;
			}

			// Zone options need a selected zone. Without one the menu item does nothing.
			ZoneMatrialsForm zoneMaterialsForm = new ZoneMatrialsForm( Globals.CurrentSelectedZone );
			zoneMaterialsForm.ShowDialog();
		}
		
		private void onixZLV_DoubleClick(object sender, System.EventArgs e)
		{
			// One undo snapshot is pushed before the loop, not once per added zone.
			Globals.AddCurrentStackToUndoList();
			foreach( ZoneIcon item in onixZLV.SelectedItems )
			{
				// The project gets a clone of the template's zone, not the instance held by the
				// template list.
				RadiantWorksObjects.Zone newZone = (RadiantWorksObjects.Zone)item.TargetZone.Clone();
				newZone.ZoneName = "Zone 1";
				int ctr = 1;
				// This loop yields the first free "Zone n" name. Because ctr starts at 1, "Zone 1"
				// is tried twice. With "Zone 1" and "Zone 2" already taken, the result is "Zone
				// 3".
				while( RadiantWorksProcessing.Globals.DuplicateZoneName( RadiantWorksProcessing.Globals.CurrentProject, newZone.ZoneName) )
				{
					newZone.ZoneName = "Zone " + ctr++;
				}
				// AddNewZone returns the zone that becomes the selection, so with several
				// templates selected the last one added ends up selected. The second argument
				// comes from GetNextValidZoneName.
				RadiantWorksProcessing.Globals.CurrentSelectedZone = RadiantWorksProcessing.Globals.AddNewZone( newZone, Globals.GetNextValidZoneName(Globals.CurrentProject) );
			}
			zlPanel.RefreshZoneList();
			Startup.RefreshMainForm( 0 | RadiantWorksProcessing.Globals.ENTIREROOM_MASK | RadiantWorksProcessing.Globals.ENTIREZONE_MASK );
		}
		
		/// <summary>
		/// Same steps as onixZLV_DoubleClick, applied to the pexZLV list.
		/// </summary>
		private void pexZLV_DoubleClick(object sender, System.EventArgs e)
		{
			Globals.AddCurrentStackToUndoList();
			foreach( ZoneIcon item in pexZLV.SelectedItems )
			{
				RadiantWorksObjects.Zone newZone = (RadiantWorksObjects.Zone)item.TargetZone.Clone();
				newZone.ZoneName = "Zone 1";
				int ctr = 1;
				while( RadiantWorksProcessing.Globals.DuplicateZoneName( RadiantWorksProcessing.Globals.CurrentProject, newZone.ZoneName) )
				{
					newZone.ZoneName = "Zone " + ctr++;
				}
				RadiantWorksProcessing.Globals.CurrentSelectedZone = RadiantWorksProcessing.Globals.AddNewZone( newZone, Globals.GetNextValidZoneName(Globals.CurrentProject) );
			}
			zlPanel.RefreshZoneList();
			Startup.RefreshMainForm( 0 | RadiantWorksProcessing.Globals.ENTIREROOM_MASK | RadiantWorksProcessing.Globals.ENTIREZONE_MASK );
		}
		
		/// <summary>
		/// Same steps as onixZLV_DoubleClick, applied to the pertZLV list.
		/// </summary>
		private void pertZLV_DoubleClick(object sender, System.EventArgs e)
		{
			Globals.AddCurrentStackToUndoList();
			foreach( ZoneIcon item in pertZLV.SelectedItems )
			{
				RadiantWorksObjects.Zone newZone = (RadiantWorksObjects.Zone)item.TargetZone.Clone();
				newZone.ZoneName = "Zone 1";
				int ctr = 1;
				while( RadiantWorksProcessing.Globals.DuplicateZoneName( RadiantWorksProcessing.Globals.CurrentProject, newZone.ZoneName) )
				{
					newZone.ZoneName = "Zone " + ctr++;
				}
				RadiantWorksProcessing.Globals.CurrentSelectedZone = RadiantWorksProcessing.Globals.AddNewZone( newZone, Globals.GetNextValidZoneName(Globals.CurrentProject) );
			}
			zlPanel.RefreshZoneList();
			Startup.RefreshMainForm( 0 | RadiantWorksProcessing.Globals.ENTIREROOM_MASK | RadiantWorksProcessing.Globals.ENTIREZONE_MASK );
		}

		/// <summary>
		/// Same steps as onixZLV_DoubleClick, applied to the electricZLV list.
		/// </summary>
		private void electricZLV_DoubleClick(object sender, System.EventArgs e)
		{
			Globals.AddCurrentStackToUndoList();
			foreach( ZoneIcon item in electricZLV.SelectedItems )
			{
				RadiantWorksObjects.Zone newZone = (RadiantWorksObjects.Zone)item.TargetZone.Clone();
				newZone.ZoneName = "Zone 1";
				int ctr = 1;
				while( RadiantWorksProcessing.Globals.DuplicateZoneName( RadiantWorksProcessing.Globals.CurrentProject, newZone.ZoneName) )
				{
					newZone.ZoneName = "Zone " + ctr++;
				}
				RadiantWorksProcessing.Globals.CurrentSelectedZone = RadiantWorksProcessing.Globals.AddNewZone( newZone, Globals.GetNextValidZoneName(Globals.CurrentProject) );
			}
			zlPanel.RefreshZoneList();
			Startup.RefreshMainForm( 0 | RadiantWorksProcessing.Globals.ENTIREROOM_MASK | RadiantWorksProcessing.Globals.ENTIREZONE_MASK );
		}

        /// <summary>
        /// Same steps as onixZLV_DoubleClick, applied to the waterpexZLV list.
        /// </summary>
        private void waterpexZLV_DoubleClick(object sender, System.EventArgs e)
        {
            Globals.AddCurrentStackToUndoList();
            foreach (ZoneIcon item in waterpexZLV.SelectedItems)
            {
                RadiantWorksObjects.Zone newZone = (RadiantWorksObjects.Zone)item.TargetZone.Clone();
                newZone.ZoneName = "Zone 1";
                int ctr = 1;
                while (RadiantWorksProcessing.Globals.DuplicateZoneName(RadiantWorksProcessing.Globals.CurrentProject, newZone.ZoneName))
                {
                    newZone.ZoneName = "Zone " + ctr++;
                }
                RadiantWorksProcessing.Globals.CurrentSelectedZone = RadiantWorksProcessing.Globals.AddNewZone(newZone, Globals.GetNextValidZoneName(Globals.CurrentProject));
            }
            zlPanel.RefreshZoneList();
            Startup.RefreshMainForm(0 | RadiantWorksProcessing.Globals.ENTIREROOM_MASK | RadiantWorksProcessing.Globals.ENTIREZONE_MASK);
        }
		
		/// <summary>
		/// The context-menu Cut. It uses the same copy-then-delete steps as the Edit menu's Cut,
		/// without the view check.
		/// </summary>
		private void menuItem48_Click(object sender, System.EventArgs e)
		{
			RadiantWorksProcessing.Globals.CopySelected();
			if ( RadiantWorksProcessing.Globals.CurrentSelectedRooms.Count == 0 )
			{
				try
				{
					RadiantWorksProcessing.Globals.DeleteCurrentZone();
				}
				catch (System.Exception ex)
				{
					MessageBox.Show(ex.Message);
				}
			}
			else
			{
				try
				{
					RadiantWorksProcessing.Globals.DeleteCurrentRoom();
				}
				catch (System.Exception ex)
				{
					MessageBox.Show(ex.Message);
				}
			}
			zlPanel.RefreshZoneList();
			Startup.RefreshMainForm( 0 | RadiantWorksProcessing.Globals.ENTIREZONE_MASK | RadiantWorksProcessing.Globals.ENTIREROOM_MASK);
		}
		
		private void menuItem49_Click(object sender, System.EventArgs e)
		{
			RadiantWorksProcessing.Globals.CopySelected();
		}
		
		/// <summary>
		/// Unlike the Edit menu's Paste, this also refreshes the forms with the zone and room
		/// masks.
		/// </summary>
		private void menuItem50_Click(object sender, System.EventArgs e)
		{
			RadiantWorksProcessing.Globals.PasteSelected();
			zlPanel.RefreshZoneList();
			Startup.RefreshMainForm( 0 | RadiantWorksProcessing.Globals.ENTIREZONE_MASK | RadiantWorksProcessing.Globals.ENTIREROOM_MASK);
		}
		
		private void menuItem52_Click(object sender, System.EventArgs e)
		{
			IncludeAllSelectedRooms();
		}
		
		private void menuItem53_Click(object sender, System.EventArgs e)
		{
			ExcludeAllSelectedRooms();
		}
		
		/// <summary>
		/// Sets the flag on every selected room and redraws. Unlike ExcludeAllSelectedRooms, it
		/// does not suspend list updates.
		/// </summary>
		public void IncludeAllSelectedRooms()
		{
			foreach( RadiantWorksObjects.Room room in RadiantWorksProcessing.Globals.CurrentSelectedRooms )
			{
				room.IncludeInReport = true;
			}
			zlPanel.RefreshZoneList();
			RefreshZoneResults();
		}
		
		public void ExcludeAllSelectedRooms()
		{
			
			// List updates are suspended while the flags change and resumed only after the final
			// refresh.
			zlPanel.SetListUpdate(false);
			foreach( RadiantWorksObjects.Room room in RadiantWorksProcessing.Globals.CurrentSelectedRooms )
			{
				room.IncludeInReport = false;
			}
			zlPanel.RefreshZoneList();
			RefreshZoneResults();
			// List updates resume only after both refreshes have run.
			zlPanel.SetListUpdate(true);
		}
		
		private void MainProgramForm_Deactivate(object sender, EventArgs e)
		{
			// Closes every open balloon, not only the latest one held in radiantTipFormPointer.
			ToolTipBalloon.CloseAllOpenFormsNow();
		}
		
		private void menuItem56_Click(object sender, System.EventArgs e)
		{
			// Answering No leaves both the project and the templates in their current units.
			// A project already in these units is left alone, so the templates are never
			// converted twice.
			if ( Globals.CurrentProject.ProjectUnits == ASHRAE.Units.Metric )
			{
				return;
			}
			if ( MessageBox.Show( "Converting the project units requires rounding on calculations which can lead to a loss of precision for some values.\n\nWould you like to convert the current project to Metric units?", "Alert!!", MessageBoxButtons.YesNo ) == DialogResult.No )
			{
				return;
			}
			
			// The project is converted first and then the template zones of the listed tabs, so
			// zones added later from those templates start in the new units.
			Globals.CurrentProject.ConvertToMetric();
			// The forms refresh right after the project converts, before the template zones and
			// the defaults change.
			Startup.RefreshMainForm( 0 | RadiantWorksProcessing.Globals.ENTIREZONE_MASK | RadiantWorksProcessing.Globals.ENTIREROOM_MASK | RadiantWorksProcessing.Globals.PROJECTINFORMATION_MASK );
			foreach( ZoneIcon z in onixZLV.Items )
			{
				z.TargetZone.ConvertToMetric();
			}
			foreach( ZoneIcon z in pexZLV.Items )
			{
				z.TargetZone.ConvertToMetric();
			}
			foreach( ZoneIcon z in pertZLV.Items )
			{
				z.TargetZone.ConvertToMetric();
			}
			foreach( ZoneIcon z in pexalZLV.Items )
			{
				z.TargetZone.ConvertToMetric();
			}
			foreach( ZoneIcon z in electricZLV.Items )
			{
				z.TargetZone.ConvertToMetric();
			}
            foreach (ZoneIcon z in waterpexZLV.Items)
            {
                z.TargetZone.ConvertToMetric();
            }
			// The defaults are converted last, so the project, the templates and the defaults all
			// end in Metric.
			Globals.ProjectDefaults.ConvertToMetric();
		}
		
		private void menuItem55_Click(object sender, System.EventArgs e)
		{
			// A project already in these units is left alone, so the templates are never
			// converted twice.
			if ( Globals.CurrentProject.ProjectUnits == ASHRAE.Units.English )
			{
				return;
			}
			if ( MessageBox.Show( "Converting the project units requires rounding on calculations which can lead to a loss of precision for some values.\n\nWould you like to convert the current project to English units?", "Alert!!", MessageBoxButtons.YesNo ) == DialogResult.No )
			{
				return;
			}
			
			// Mirrors menuItem56_Click in the other direction: the project first, then the
			// refresh, then every template list and the defaults.
			Globals.CurrentProject.ConvertToEnglish();
			Startup.RefreshMainForm( 0 | RadiantWorksProcessing.Globals.ENTIREZONE_MASK | RadiantWorksProcessing.Globals.ENTIREROOM_MASK | RadiantWorksProcessing.Globals.PROJECTINFORMATION_MASK );
			foreach( ZoneIcon z in onixZLV.Items )
			{
				z.TargetZone.ConvertToEnglish();
			}
			foreach( ZoneIcon z in pexZLV.Items )
			{
				z.TargetZone.ConvertToEnglish();
			}
			foreach( ZoneIcon z in pertZLV.Items )
			{
				z.TargetZone.ConvertToEnglish();
			}
			foreach( ZoneIcon z in pexalZLV.Items )
			{
				z.TargetZone.ConvertToEnglish();
			}
			foreach( ZoneIcon z in electricZLV.Items )
			{
				z.TargetZone.ConvertToEnglish();
			}
            foreach (ZoneIcon z in waterpexZLV.Items)
            {
                z.TargetZone.ConvertToEnglish();
            }
			Globals.ProjectDefaults.ConvertToEnglish();
		}

		private void menuItem58_Click(object sender, System.EventArgs e)
		{
			MechanicalRoomSolutionsForm mr = new MechanicalRoomSolutionsForm();
			
			mr.ShowDialog();
		}
		
		private void projectEditPanel_Resize(object sender, EventArgs e)
		{
		}
		
		private void onixZLV_Resize(object sender, EventArgs e)
		{
			try
			{
				// The column fills the list minus 10 px but never drops below 300. A 400 px list
				// gives 390, and a 250 px list gives 300. Any exception here is ignored.
				onixZLV.Columns[0].Width = System.Math.Max( 300, onixZLV.Width - 10 );
			}
			catch{}
		}
		
		private void pexZLV_Resize(object sender, EventArgs e)
		{
			try
			{
				pexZLV.Columns[0].Width = System.Math.Max( 300, pexZLV.Width - 10 );
			}
			catch{}
		}
		
		private void pertZLV_Resize(object sender, EventArgs e)
		{
			try
			{
				pertZLV.Columns[0].Width = System.Math.Max( 300, pertZLV.Width - 10 );
			}
			catch{}
		}
		
		private void electricZLV_Resize(object sender, EventArgs e)
		{
			try
			{
				// The same 300 px minimum and 10 px margin as onixZLV_Resize, applied to the
				// electricZLV list.
				electricZLV.Columns[0].Width = System.Math.Max( 300, electricZLV.Width - 10 );
			}
			catch{}
		}

        private void waterpexZLV_Resize(object sender, EventArgs e)
        {
            try
            {
                waterpexZLV.Columns[0].Width = System.Math.Max(300, waterpexZLV.Width - 10);
            }
            catch { }
        }
		
		private void onixZLV_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			foreach (ZoneIcon zi in onixZLV.Items )
			{
				// The first item under the cursor sets the tooltip. When no item is under it, the
				// previous tooltip stays.
				if (zi.Bounds.Contains(onixZLV.PointToClient(Cursor.Position)))
				{
					templatesToolTip.SetToolTip(onixZLV,zi.Text);
					return;
				}
			}
		}
		
		private void pexZLV_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			foreach (ZoneIcon zi in pexZLV.Items )
			{
				if (zi.Bounds.Contains(pexZLV.PointToClient(Cursor.Position)))
				{
					templatesToolTip.SetToolTip(pexZLV,zi.Text);
					return;
				}
			}
		}
		
		private void pertZLV_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			foreach (ZoneIcon zi in pertZLV.Items )
			{
				if (zi.Bounds.Contains(pertZLV.PointToClient(Cursor.Position)))
				{
					templatesToolTip.SetToolTip(pertZLV,zi.Text);
					return;
				}
			}
		}
		
		private void electricZLV_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			foreach (ZoneIcon zi in electricZLV.Items )
			{
				if (zi.Bounds.Contains(electricZLV.PointToClient(Cursor.Position)))
				{
					templatesToolTip.SetToolTip(electricZLV,zi.Text);
					return;
				}
			}
		}
		
		private void waterpexZLV_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			foreach (ZoneIcon zi in waterpexZLV.Items )
			{
				if (zi.Bounds.Contains(waterpexZLV.PointToClient(Cursor.Position)))
				{
					templatesToolTip.SetToolTip(waterpexZLV,zi.Text);
					return;
				}
			}
		}

		private void menuItem59_Click(object sender, System.EventArgs e)
		{
			// Process.Start opens the PDF with the file type's associated program, from the
			// Manuals folder under ProgramPath.
			System.Diagnostics.Process.Start(Globals.ProgramPath + "\\Manuals\\RadiantWorks Professional Software.pdf");
		}
		
		private void menuItem61_Click(object sender, System.EventArgs e)
		{
			// The same modal dialog as the toolbar's Project Materials button.
			MechanicalRoomSolutionsForm mr = new MechanicalRoomSolutionsForm();
			
			mr.ShowDialog();
		}
		
		private void MainProgramForm_EventShowRadiantTips(string tip)
		{
			
			
		}
		
		private void MainProgramForm_Resize( object sender, EventArgs e )
		{
            VerifyWindowSizes();
        }

        /// <summary>
        /// Gates Undo, Cut, Copy, Paste and Delete in the Edit menu. Every view switch sets or
        /// clears it.
        /// </summary>
        private bool ProjectLayoutInFront = false;
		private void MainProgramForm_Activated( object sender, System.EventArgs e )
		{
			// The constructor sets TopMost so the form comes up above the closing splash. It is
			// cleared here on the first activation so the form behaves as a normal window after
			// that.
			TopMost = false;
			// The handler is subscribed twice in the constructor. Both copies run on the first
			// activation and each removes one subscription, so the handler never runs again. The
			// flag check below stops the second copy from refreshing a second time.
			Activated -= new EventHandler( MainProgramForm_Activated );
			// Set when the program was started with a file argument. The full recalculation and
			// refresh is deferred until the form is first activated.
			if( needToRefreshZoneList == true )
			{
				RefreshAllZonesAndRooms();
				needToRefreshZoneList = false;
			}
		}
		
		private void MainProgramForm_SizeChanged( object sender, System.EventArgs e )
		{
			
			VerifyWindowSizes();
		}
		
		private void MainProgramForm_Paint( object sender, System.Windows.Forms.PaintEventArgs e )
		{
			VerifyWindowSizes();
			// ContentPanel spans y 79 to 603 and the status bar spans y 588 to 610, so the two
			// overlap by 15 px. Raising the bar on every paint keeps its panels visible over the
			// content.
			statusBar1.BringToFront();
		}
		
		/// <summary>
		/// Intentionally empty. The Resize, SizeChanged and Paint handlers all call it, so filling
		/// it in runs that code on every resize and every repaint.
		/// </summary>
		private void VerifyWindowSizes()
		{
		}
		
		private void menuItem58_Click_1(object sender, System.EventArgs e)
		{
			// Recalculates every zone and room, then redraws everything with mask 0.
			RadiantWorksProcessing.Globals.RunAllCalcs();
			RefreshEntireDisplay( 0 );
		}
		
		private void label1_Click(object sender, System.EventArgs e)
		{
		}
		
		private void menuItem60_Click(object sender, System.EventArgs e)
		{
			// A modal parts list window. Nothing is refreshed afterwards.
			WattsPartsListWindow wpl = new WattsPartsListWindow();
			
			wpl.ShowDialog();
		}
		
		/// <summary>
		/// Same steps as onixZLV_DoubleClick, applied to the pexalZLV list.
		/// </summary>
		private void pexalZLV_DoubleClick(object sender, System.EventArgs e)
		{
			Globals.AddCurrentStackToUndoList();
			foreach( ZoneIcon item in pexalZLV.SelectedItems )
			{
				RadiantWorksObjects.Zone newZone = (RadiantWorksObjects.Zone)item.TargetZone.Clone();
				newZone.ZoneName = "Zone 1";
				int ctr = 1;
				while( RadiantWorksProcessing.Globals.DuplicateZoneName( RadiantWorksProcessing.Globals.CurrentProject, newZone.ZoneName) )
				{
					newZone.ZoneName = "Zone " + ctr++;
				}
				RadiantWorksProcessing.Globals.CurrentSelectedZone = RadiantWorksProcessing.Globals.AddNewZone( newZone, Globals.GetNextValidZoneName(Globals.CurrentProject) );
			}
			zlPanel.RefreshZoneList();
			Startup.RefreshMainForm( 0 | RadiantWorksProcessing.Globals.ENTIREROOM_MASK | RadiantWorksProcessing.Globals.ENTIREZONE_MASK );
		}


		private void pexalZLV_Resize(object sender, System.EventArgs e)
		{
			try
			{
				pexalZLV.Columns[0].Width = System.Math.Max( 300, pexalZLV.Width - 10 );
			}
			catch{}
		}
		
		private void pexalZLV_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			foreach (ZoneIcon zi in pexalZLV.Items )
			{
				if (zi.Bounds.Contains(pexalZLV.PointToClient(Cursor.Position)))
				{
					templatesToolTip.SetToolTip(pexalZLV,zi.Text);
					return;
				}
			}
		}

		private void reportsControl1_Load(object sender, EventArgs e)
		{
		}
		
		private void menuItem62_Click(object sender, System.EventArgs e)
		{
			// Same steps as menuItem67_Click.
			ProjectDefaults defaultsForm = new ProjectDefaults();

			defaultsForm.ShowDialog();

			// Refresh Zone Listings in Onix, Pex, etc Tabs
			
			onixZLV.Items.Clear();
			pexZLV.Items.Clear();
			pertZLV.Items.Clear();
			pexalZLV.Items.Clear();
			electricZLV.Items.Clear();
            waterpexZLV.Items.Clear();
			
			onixZLV.SetupZoneList();
			pexZLV.SetupZoneList();
			pertZLV.SetupZoneList();
			pexalZLV.SetupZoneList();
			electricZLV.SetupZoneList();
            waterpexZLV.SetupZoneList();
			RefreshEntireDisplay(0);
		}

		private void menuItem23_Click_1(object sender, System.EventArgs e)
		{
			// Calls Globals.UpdatePricing. No display refresh follows.
			Globals.UpdatePricing();
		}

		private void menuItem64_Click(object sender, System.EventArgs e)
		{
			// Uses the same Manuals folder rule as menuItem59_Click, with one workbook file per
			// menu item.
			System.Diagnostics.Process.Start(Globals.ProgramPath + "\\Manuals\\RadiantWorks Professional Workbook Pt1.pdf");
		}
		
		private void menuItem65_Click(object sender, System.EventArgs e)
		{
			System.Diagnostics.Process.Start(Globals.ProgramPath + "\\Manuals\\RadiantWorks Professional Workbook Pt2.pdf");
		}

        private void projectEditTabControl_TabIndexChanged(object sender, EventArgs e)
        {
        }

        private void projectEditTabControl_SelectedIndexChanged_1(object sender, EventArgs e)
        {
        }

        private void label4_Click(object sender, EventArgs e)
        {

        }

        private void projectLayoutZoneListPanel_Paint(object sender, PaintEventArgs e)
        {

        }

        private void menuItem47_Click(object sender, EventArgs e)
        {
            System.Diagnostics.Process.Start(Globals.ProgramPath + "\\Manuals\\RadiantWorks Professional Workbook Pt3.pdf");
        }

        private void projectInformationControl1_Load(object sender, EventArgs e)
        {

        }

        private void menuItem66_Click(object sender, EventArgs e)
        {

        }

        private void radiantWorks2007CrystalReportsControl1_Load(object sender, EventArgs e)
        {

        }

        private void menuItem67_Click(object sender, EventArgs e)
        {
            // The Options > Defaults item. The dialog is modal, so the six lists are rebuilt from
            // empty only after it closes, and the full refresh then shows the autosave and unit
            // settings as they now stand.
            ProjectDefaults defaultsForm = new ProjectDefaults();

            defaultsForm.ShowDialog();

            // Refresh Zone Listings in Onix, Pex, etc Tabs

            onixZLV.Items.Clear();
            pexZLV.Items.Clear();
            pertZLV.Items.Clear();
            pexalZLV.Items.Clear();
            electricZLV.Items.Clear();
            waterpexZLV.Items.Clear();

            onixZLV.SetupZoneList();
            pexZLV.SetupZoneList();
            pertZLV.SetupZoneList();
            pexalZLV.SetupZoneList();
            electricZLV.SetupZoneList();
            waterpexZLV.SetupZoneList();

            RefreshEntireDisplay(0);
        }

        private void menuItem69_Click(object sender, EventArgs e)
        {
            // Exports through the report control whatever panel is in front. The report is not
            // refreshed first here.
            radiantWorks2007CrystalReportsControl1.ExportPDF();
        }

        private void menuItem70_Click(object sender, EventArgs e)
        {
            radiantWorks2007CrystalReportsControl1.ExportXLS();
        }

        private void radiantWorks2007CrystalReportsControl1_Load_1(object sender, EventArgs e)
        {

        }

        private void elementHost2_ChildChanged(object sender, System.Windows.Forms.Integration.ChildChangedEventArgs e)
        {

        }

        private void menuItem71_Click(object sender, EventArgs e)
        {
            // Its menu item is set invisible in InitializeComponent.
            DesignViewTestWindow designViewTestWindow = new DesignViewTestWindow();

            designViewTestWindow.ShowDialog();
        }

        private void menuItem72_Click(object sender, EventArgs e)
        {
            // A modal calculator. This handler leaves the project data and the display untouched.
            FluidPressureDropCalculator pressureDropForm = new FluidPressureDropCalculator();

            pressureDropForm.ShowDialog();
        }

        private void menuItem74_Click(object sender, EventArgs e)
        {
            // Opens a PDF from the Manuals folder under ProgramPath. Process.Start throws when the
            // file does not exist.
            System.Diagnostics.Process.Start(Globals.ProgramPath + "\\Manuals\\WR_Rflex_Manual-EN-20090709.pdf");
        }

        private void menuItem75_Click(object sender, EventArgs e)
        {
            System.Diagnostics.Process.Start(Globals.ProgramPath + "\\Manuals\\WR_Rflex_Catalog-EN-20090709.pdf");
        }

        private void elementHost1_ChildChanged(object sender, System.Windows.Forms.Integration.ChildChangedEventArgs e)
        {

        }

        private void zoneInterfaceControl1_Load(object sender, EventArgs e)
        {

        }
	}
}
