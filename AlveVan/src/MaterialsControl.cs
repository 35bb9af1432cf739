/*
 * Builds a scrollable parts catalog with text search. The constructor lays out the designer
 * controls, then SetupPages makes 1681 AddCatalogItem calls and files each kept CatalogItemControl
 * into one of 46 per-page ArrayLists. SetPageType points CurrentCatalogItems at one of those lists
 * and records the page's parent for Back. RefreshCatalogItems then stacks that list's controls
 * down pnlCatalog, with a 2- or 20-pixel gap chosen from catalogPageType. A search builds new
 * controls from the rows Globals.SearchForItems returns, makes them the current list and lays them
 * out the same way. SetPageType must set catalogPageType and CurrentCatalogItems before the layout
 * runs, because the layout reads both.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using System.Threading;
using RadiantWorksProcessing;

namespace AlveVan
{
	/// <summary>
	/// User control that shows one catalog page at a time in pnlCatalog and searches parts by text.
	/// Every page's items are built once in SetupPages and kept in per-page ArrayLists. Showing a
	/// page only changes which list is laid out, so the same item controls are reused on every
	/// visit to that page.
	/// </summary>
	public class MaterialsControl : System.Windows.Forms.UserControl
	{
        /// <summary>
        /// One member per catalog page. SetPageType maps each member to the list it shows and to
        /// the page Back returns to. A member added here shows nothing until it gets a case there.
        /// A leaf page also needs a case in RefreshCatalogItems to get the 2-pixel spacing; without
        /// one it falls to the 20-pixel default.
        /// </summary>
        public enum PageType
        {
            /// <summary>
            /// Members take implicit values counting from 0 in declaration order, so Main is 0 and
            /// WaterPEXAccessories, the forty-sixth member, is 45. Because Main is 0, it is also
            /// the value catalogPageType holds before any SetPageType call. That is why a search
            /// run before any page is shown lays its results out with the 20-pixel gap. Inserting a
            /// member in the middle renumbers every later member, which matters only where the
            /// integer value is stored or cast. The entry counts given on the members below are
            /// AddCatalogItem calls; a page shows fewer if some are dropped for their name.
            /// </summary>
            Main,
            /// <summary>
            /// Category under Main. Its list, OnixItems, has three entries, which take the default
            /// 20-pixel gap.
            /// </summary>
            Onix,
            /// <summary>
            /// Leaf under Onix, shown from OnixTubingItems: 23 entries at the 2-pixel gap.
            /// </summary>
            OnixTubing,
            /// <summary>
            /// Leaf under Onix, shown from OnixClampsItems: 14 entries at the 2-pixel gap.
            /// </summary>
            OnixClamps,
            /// <summary>
            /// Leaf under Onix, shown from OnixFittingsItems: 31 entries at the 2-pixel gap.
            /// </summary>
            OnixFittings,
            /// <summary>
            /// PEX, PEXAL and WaterPEX are three separate branches, each one level under Main, and
            /// no SetPageType case links them. Back from a WaterPEX leaf therefore returns to
            /// WaterPEX and then to Main, never through PEX. PEXItems has three entries.
            /// </summary>
            PEX,
            /// <summary>
            /// Leaf under PEX, shown from PEXTubingItems: 54 entries at the 2-pixel gap.
            /// </summary>
            PEXTubing,
            /// <summary>
            /// Leaf under PEX, shown from PEXRingItems: 18 entries at the 2-pixel gap.
            /// </summary>
            PEXRings,
            /// <summary>
            /// Leaf under PEX, shown from PEXFittingsItems: 136 entries at the 2-pixel gap.
            /// </summary>
            PEXFittings,
            /// <summary>
            /// Category under Main whose list, PEXALItems, has two entries.
            /// </summary>
            PEXAL,
            /// <summary>
            /// Leaf under PEXAL, shown from PEXALTubingItems: 11 entries at the 2-pixel gap.
            /// </summary>
            PEXALTubing,
            /// <summary>
            /// Leaf under PEXAL, shown from PEXALFittingsItems: 67 entries at the 2-pixel gap.
            /// </summary>
            PEXALFittings,
            /// <summary>
            /// Controls, Fasteners, HydronicAccessories and SmartTrac are part pages with no
            /// category level of their own. SetPageType gives each of them Main as its parent, and
            /// none of them is a label in the 2-pixel branch of RefreshCatalogItems. ControlsItems
            /// has 26 entries.
            /// </summary>
            Controls,
            /// <summary>
            /// Part page under Main, shown from FastenersItems: 56 entries at the default 20-pixel
            /// gap.
            /// </summary>
            Fasteners,
            /// <summary>
            /// Part page under Main, shown from HydronicAccessoriesItems: 37 entries at the default
            /// 20-pixel gap.
            /// </summary>
            HydronicAccessories,
            /// <summary>
            /// Category under Main whose list is the field named Manifolds, with three entries.
            /// </summary>
            Manifolds,
            /// <summary>
            /// Part page under Main, shown from SmartTracItems: three entries at the default gap,
            /// the fewest of any part page.
            /// </summary>
            SmartTrac,
            /// <summary>
            /// Parent of five members: HeatWeaveMat, HeatWeaveWarmWire, HeatWeaveControls,
            /// HeatMatrix and UnderFloor. HeatMatrix and UnderFloor are declared before the other
            /// three. SetPageType still gives all five the same parent, so declaration order has no
            /// effect on navigation or spacing.
            /// </summary>
            HeatWeave,
            /// <summary>
            /// Leaf under HeatWeave, shown from HeatMatrixItems: three entries at the 2-pixel gap.
            /// </summary>
            HeatMatrix,
            /// <summary>
            /// Leaf under HeatWeave, shown from UnderFloorItems: 18 entries at the 2-pixel gap.
            /// </summary>
            UnderFloor,
            /// <summary>
            /// The five series members below all take Hydronex as their parent in SetPageType,
            /// including the two whose lists stay empty.
            /// </summary>
            Hydronex,
            /// <summary>
            /// Leaf under Hydronex, shown from HydronexPSeriesItems: 15 entries at the 2-pixel gap.
            /// </summary>
            HydronexPSeries,
            /// <summary>
            /// Leaf under Hydronex, shown from HydronexDSeriesItems: 88 entries at the 2-pixel gap.
            /// </summary>
            HydronexDSeries,
            /// <summary>
            /// Leaf under Hydronex, shown from HydronexZSeriesItems: 47 entries at the 2-pixel gap.
            /// </summary>
            HydronexZSeries,
            /// <summary>
            /// Leaf under Hydronex whose list stays empty. It is not one of the 2-pixel labels, so
            /// it would take the default gap if items were ever added.
            /// </summary>
            HydronexVIPSeries,
            /// <summary>
            /// Same as HydronexVIPSeries: an empty list, the default gap, and Hydronex as its
            /// parent.
            /// </summary>
            HydronexSSeries,
            /// <summary>
            /// ManifoldItems, StainlessSteelManifolds and CopperManifolds are children of
            /// Manifolds, although they are declared after the Hydronex members. Navigation comes
            /// only from the SetPageType cases, not from where a member sits here. ManifoldItems
            /// has 54 entries.
            /// </summary>
            ManifoldItems,
            /// <summary>
            /// Leaf under Manifolds, shown from the field of the same name: 33 entries at the
            /// 2-pixel gap.
            /// </summary>
            StainlessSteelManifolds,
            /// <summary>
            /// Leaf under Manifolds, shown from the field of the same name: 20 entries at the
            /// 2-pixel gap.
            /// </summary>
            CopperManifolds,
            /// <summary>
            /// Leaf under HeatWeave, shown from HeatWeaveMatItems: 89 entries at the 2-pixel gap.
            /// </summary>
            HeatWeaveMat,
            /// <summary>
            /// Leaf under HeatWeave, shown from HeatWeaveWarmWireItems: 68 entries at the 2-pixel
            /// gap.
            /// </summary>
            HeatWeaveWarmWire,
            /// <summary>
            /// Leaf under HeatWeave, shown from HeatWeaveControlsItems: 12 entries at the 2-pixel
            /// gap.
            /// </summary>
            HeatWeaveControls,
            /// <summary>
            /// Category directly under Main with three child pages. ProMeltItems lists them as
            /// Cable, Controls, Mat.
            /// </summary>
            ProMelt,
            /// <summary>
            /// Leaf under ProMelt, shown from ProMeltMatItems: 65 entries at the 2-pixel gap.
            /// </summary>
            ProMeltMat,
            /// <summary>
            /// Leaf under ProMelt, shown from ProMeltCableItems: 43 entries at the 2-pixel gap.
            /// </summary>
            ProMeltCable,
            /// <summary>
            /// Leaf under ProMelt, shown from ProMeltControlsItems: 17 entries at the 2-pixel gap.
            /// </summary>
            ProMeltControls,
            /// <summary>
            /// Category directly under Main whose list, RFlexItems, has two entries.
            /// </summary>
            RFlex,
            /// <summary>
            /// Leaf under RFlex, shown from RFlexPipeItems: 21 entries at the 2-pixel gap.
            /// </summary>
            RFlexPipe,
            /// <summary>
            /// Leaf under RFlex, shown from RFlexAccessoriesItems: 76 entries at the 2-pixel gap.
            /// </summary>
            RFlexAccessories,
            /// <summary>
            /// Parent of the last six members, which are also the last six labels in the 2-pixel
            /// branch of RefreshCatalogItems. WaterPEXItems has six entries.
            /// </summary>
            WaterPEX,
            /// <summary>
            /// Leaf under WaterPEX, shown from WaterPEXTubingItems: 76 seven-character codes at the
            /// 2-pixel gap.
            /// </summary>
            WaterPEXTubing,
            /// <summary>
            /// Leaf under WaterPEX, shown from WaterPEXATubingItems: 34 entries at the 2-pixel gap.
            /// </summary>
            WaterPEXATubing,
            /// <summary>
            /// Leaf under WaterPEX, shown from WaterPEXFittingsItems: 137 entries in two runs, the
            /// most of any page.
            /// </summary>
            WaterPEXFittings,
            /// <summary>
            /// Leaf under WaterPEX, shown from WaterPEXAFittingsItems: 75 entries mixing eight- and
            /// seven-character codes.
            /// </summary>
            WaterPEXAFittings,
            /// <summary>
            /// Leaf under WaterPEX, shown from WaterPEXManifoldsItems: 35 entries at the 2-pixel
            /// gap.
            /// </summary>
            WaterPEXManifolds,
            /// <summary>
            /// Last member, value 45. It is shown from WaterPEXAccessoriesItems: 136 entries at the
            /// 2-pixel gap.
            /// </summary>
            WaterPEXAccessories
        }

        /// <summary>
        /// Refers to the list of the page now shown; it is not a copy. While a catalog page is
        /// current, anything that adds to or clears this list changes that page's contents for
        /// every later visit. Search first replaces it with a new list, so search results never
        /// land in a page list.
        /// </summary>
        private System.Collections.ArrayList CurrentCatalogItems;
        // The last search's results, which no page holds; the next search releases them.
        private System.Collections.ArrayList SearchResultItems;
        /// <summary>
        /// The only parent the item controls are ever added to. The designer makes it 368 × 304
        /// pixels, anchored on all four sides, with AutoScroll on. Items placed below its visible
        /// height are therefore reached by scrolling instead of being cut off.
        /// </summary>
        private System.Windows.Forms.Panel pnlCatalog;
        /// <summary>
        /// Last value passed to SetPageType. Search does not change it, so search results are
        /// spaced like whatever page was shown before the search.
        /// </summary>
        private MaterialsControl.PageType catalogPageType;
        /// <summary>
        /// Holds the heading, divider, search box, Find button, result label and the bottom
        /// information label. It is anchored top, bottom and left, so it stretches with the
        /// control's height but keeps its 216-pixel width.
        /// </summary>
        private System.Windows.Forms.Panel searchPanel;
        /// <summary>
        /// Static heading above the search box; no code changes its text.
        /// </summary>
        private System.Windows.Forms.Label label1;
        /// <summary>
        /// Captioned "Find!". Its click runs SearchForItems on txtSearch's text, the same call the
        /// Enter key makes.
        /// </summary>
        private System.Windows.Forms.Button btnOrderSearch;
        /// <summary>
        /// An 8-pixel-high group box with no children, placed between the heading and the search
        /// box; no code reads or changes it.
        /// </summary>
        private System.Windows.Forms.GroupBox groupBox1;
        /// <summary>
        /// Placed at x = 224, the same left edge as pnlCatalog, just above it. Its click calls
        /// BackPage.
        /// </summary>
        private System.Windows.Forms.Button btnBack;
        /// <summary>
        /// Bottom-anchored information label inside searchPanel; no code changes its text.
        /// </summary>
        private System.Windows.Forms.Label label3;
        /// <summary>
        /// Parent of the page now shown, set by SetPageType. It is not the page visited before.
        /// Back therefore always moves one level up the tree and stops at Main, whose parent is
        /// Main.
        /// </summary>
        private MaterialsControl.PageType parentPage;
        /// <summary>
        /// Single-line, right-aligned input read by both the Find button and the Enter key handler.
        /// No code clears it, so after a search the same text stays ready to be edited or searched
        /// again.
        /// </summary>
        private System.Windows.Forms.TextBox txtSearch;
        /// <summary>
        /// Empty until the first search. SearchForItems is the only method that writes it, with
        /// either a count such as "12 items found." or the narrowing hint.
        /// </summary>
        private System.Windows.Forms.Label lblResults;
        /// <summary>
        /// Title label placed on the control itself rather than in searchPanel, to the right of
        /// btnBack; no code changes its text.
        /// </summary>
        private System.Windows.Forms.Label label2;
        /// <summary>
        /// The forty-six list fields from here on match the PageType members one-to-one.
        /// SetPageType assigns each member exactly one of them, and no list is assigned to two
        /// members. SetupPages creates each list before its first AddCatalogItem call.
        /// </summary>
        private System.Collections.ArrayList ControlsItems;
        private System.Collections.ArrayList CopperManifolds;
        private System.Collections.ArrayList FastenersItems;
        private System.Collections.ArrayList HeatMatrixItems;
        private System.Collections.ArrayList HeatWeaveControlsItems;
        private System.Collections.ArrayList HeatWeaveItems;
        private System.Collections.ArrayList HeatWeaveMatItems;
        private System.Collections.ArrayList HeatWeaveWarmWireItems;
        private System.Collections.ArrayList HydronexDSeriesItems;
        private System.Collections.ArrayList HydronexItems;
        private System.Collections.ArrayList HydronexPSeriesItems;
        private System.Collections.ArrayList HydronexSSeriesItems;
        private System.Collections.ArrayList HydronexVIPSeriesItems;
        private System.Collections.ArrayList HydronexZSeriesItems;
        private System.Collections.ArrayList HydronicAccessoriesItems;
        /// <summary>
        /// The top-level list, and the only one whose page is also its own Back target.
        /// </summary>
        private System.Collections.ArrayList MainItems;
        private System.Collections.ArrayList ManifoldItems;
        /// <summary>
        /// Manifolds, ManifoldItems, StainlessSteelManifolds and CopperManifolds are both field
        /// names and PageType member names. Inside this class the bare name resolves to the field.
        /// The member is always written with the MaterialsControl.PageType prefix, as SetPageType
        /// does.
        /// </summary>
        private System.Collections.ArrayList Manifolds;
        private System.Collections.ArrayList OnixClampsItems;
        private System.Collections.ArrayList OnixFittingsItems;
        private System.Collections.ArrayList OnixItems;
        private System.Collections.ArrayList OnixTubingItems;
        private System.Collections.ArrayList PEXALFittingsItems;
        private System.Collections.ArrayList PEXALItems;
        private System.Collections.ArrayList PEXALTubingItems;
        /// <summary>
        /// Holds 136 entries, more than the 100-item cap SearchForItems applies to results. Page
        /// lists have no such cap and are laid out in full.
        /// </summary>
        private System.Collections.ArrayList PEXFittingsItems;
        private System.Collections.ArrayList PEXItems;
        private System.Collections.ArrayList PEXRingItems;
        private System.Collections.ArrayList PEXTubingItems;
        private System.Collections.ArrayList ProMeltCableItems;
        private System.Collections.ArrayList ProMeltControlsItems;
        private System.Collections.ArrayList ProMeltItems;
        private System.Collections.ArrayList ProMeltMatItems;
        private System.Collections.ArrayList RFlexAccessoriesItems;
        private System.Collections.ArrayList RFlexItems;
        private System.Collections.ArrayList RFlexPipeItems;
        private System.Collections.ArrayList SmartTracItems;
        private System.Collections.ArrayList StainlessSteelManifolds;
        private System.Collections.ArrayList UnderFloorItems;
        private System.Collections.ArrayList WaterPEXItems;
        private System.Collections.ArrayList WaterPEXTubingItems;
        private System.Collections.ArrayList WaterPEXATubingItems;
        private System.Collections.ArrayList WaterPEXFittingsItems;
        private System.Collections.ArrayList WaterPEXAFittingsItems;
        private System.Collections.ArrayList WaterPEXManifoldsItems;
        private System.Collections.ArrayList WaterPEXAccessoriesItems;
        /// <summary>
        /// False until the last list in SetupPages is filled. If any item constructor throws
        /// partway through setup, it stays false.
        /// </summary>
        private bool finishedSetup;

        private Thread setupThread;

        /// <summary>
        /// These image lists are public and are created with the components container in
        /// InitializeComponent, so Dispose releases them along with that container.
        /// </summary>
        public System.Windows.Forms.ImageList controlsImageList;
        /// <summary>
        /// controlsImageList, declared just above, has keys named for indices 0 through 25.
        /// ImageCollection.SetKeyName throws for an index past the end, so that list holds at least
        /// 26 images. This one has indices 0 through 37 named, so it holds at least 38.
        /// </summary>
        public System.Windows.Forms.ImageList pexImageList;
        /// <summary>
        /// Indices 0 through 13 are named in InitializeComponent, so this list holds at least 14
        /// images.
        /// </summary>
        public System.Windows.Forms.ImageList onixImageList;
        /// <summary>
        /// Indices 0 through 56 are named, so this list holds at least 57 images.
        /// </summary>
        public System.Windows.Forms.ImageList fastenersImageList;
        /// <summary>
        /// Indices 0 through 28 are named, so this list holds at least 29 images.
        /// </summary>
        public System.Windows.Forms.ImageList hydronicAccessoriesImageList;
        /// <summary>
        /// Indices 0 through 24 are named, so this list holds at least 25 images.
        /// </summary>
        public System.Windows.Forms.ImageList heatweaveImageList;
        /// <summary>
        /// Indices 0 through 43 are named, so this list holds at least 44 images.
        /// </summary>
        public System.Windows.Forms.ImageList manifoldImageList;
        /// <summary>
        /// Indices 0 through 62 are named, so this list holds at least 63 images.
        /// </summary>
        public System.Windows.Forms.ImageList hydronexImageList;
        /// <summary>
        /// Indices 0 through 42 are named, so this list holds at least 43 images.
        /// </summary>
        public System.Windows.Forms.ImageList pexalImageList;
        /// <summary>
        /// Indices 0 through 16 are named, so this list holds at least 17 images.
        /// </summary>
        public System.Windows.Forms.ImageList proMeltImageList;
        /// <summary>
        /// Indices 0 through 30 are named, so this list holds at least 31 images.
        /// </summary>
        public System.Windows.Forms.ImageList rflexImageList;
        /// <summary>
        /// Only indices 0 and 1 are named, so this is the smallest list, with at least two images.
        /// </summary>
        public System.Windows.Forms.ImageList smarttracImageList;
        /// <summary>
        /// Indices 0 through 63 are named, so this list holds at least 64 images, the most of the
        /// fourteen.
        /// </summary>
        public System.Windows.Forms.ImageList waterpexImageList;
        /// <summary>
        /// Indices 0 through 30 are named, so this list holds at least 31 images.
        /// </summary>
        public System.Windows.Forms.ImageList waterpexAImageList;
        /// <summary>
        /// Created first in InitializeComponent, before any image list, because every ImageList
        /// constructor there takes it as its container. Dispose releases it.
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// InitializeComponent must run before SetupPages. SetupPages hands this control to every
        /// CatalogItemControl it creates, so the designer-built panels, labels and image lists
        /// already exist when each item receives the reference.
        /// </summary>
        public MaterialsControl()
        {
            //
            // Required for Windows.Forms Class Composition Designer support
            //
            InitializeComponent();
            this.finishedSetup = false;
            // Starts as an empty list of its own so RefreshCatalogItems and ClearCatalogItems have
            // something to work on before any page is chosen. Nothing appears in the panel until
            // SetPageType or a search fills it.
            this.CurrentCatalogItems = new ArrayList();
            // Before any page is chosen, Back leads to Main.
            this.parentPage = MaterialsControl.PageType.Main;

            // Builds every page list, and with it every item control, up front on the thread
            // running the constructor. Later page changes only lay out controls that already
            // exist.
            this.SetupPages();
            // Pressing Enter in the search box runs the same search as the Find button. The
            // designer wires the button separately to btnOrderSearch_Click.
            this.txtSearch.KeyUp += new KeyEventHandler(txtSearch_KeyUp);
            this.Load += new EventHandler(MaterialsControl_Load);
        }

        /// <summary>
        /// Builds every page list from hard-coded part codes and category names. Within a list, the
        /// order of the calls is the order the items appear on the page, top to bottom. Each call
        /// creates a new CatalogItemControl, so a code listed on two pages, or twice on one page,
        /// yields separate controls. A list must be created before its first AddCatalogItem call.
        /// Codes whose item reports the name "No Item Name" are dropped, so a page can show fewer
        /// entries than are listed here. Calling this again replaces every list with new ones, but
        /// CurrentCatalogItems keeps pointing at the old list until the next SetPageType.
        /// </summary>
        public void SetupPages()
        {
            // Top-level list for PageType.Main. Its entries are category names, not part codes.
            // This page uses the 20-pixel gap, and Back from it stays on Main.
            this.MainItems = new ArrayList();
            // Thirteen entries laid out with the 20-pixel gap. With 40-pixel items the last one,
            // index 12, lands at y = 12 × 60 = 720, far past the 304 pixels pnlCatalog shows, so
            // the lower entries are reached by scrolling.
            AddCatalogItem("Onix", MainItems);
            AddCatalogItem("PEX", MainItems);
            AddCatalogItem("PEXAL", MainItems);
            AddCatalogItem("WaterPEX", MainItems);
            AddCatalogItem("RFlex", MainItems);
            AddCatalogItem("Manifolds", MainItems);
            AddCatalogItem("Fasteners", MainItems);
            AddCatalogItem("SmartTrac", MainItems);
            AddCatalogItem("Controls", MainItems);
            AddCatalogItem("HydronicAccessories", MainItems);
            AddCatalogItem("Hydronex", MainItems);
            AddCatalogItem("SunTouch", MainItems);
            AddCatalogItem("ProMelt", MainItems);

            // Category list for PageType.RFlex, whose Back goes to Main. Its two sub-pages,
            // RFlexPipe and RFlexAccessories, both set Back to RFlex.
            RFlexItems = new ArrayList();
            // Two entries. With 40-pixel items and the 20-pixel gap they sit at y = 0 and y = 60.
            AddCatalogItem("RFlexPipe", RFlexItems);
            AddCatalogItem("RFlexAccessories", RFlexItems);

            // Leaf list for PageType.RFlexPipe. Items are stacked with the 2-pixel gap.
            RFlexPipeItems = new ArrayList();
            // 21 codes, at indexes 0 to 20. The last sits at y = 20 × (height + 2), which is 840
            // with 40-pixel items. If an earlier code is dropped for its name, every later entry
            // moves up one slot, 42 pixels in that example.
            AddCatalogItem("81012879", RFlexPipeItems);
            AddCatalogItem("81012880", RFlexPipeItems);
            AddCatalogItem("81012882", RFlexPipeItems);
            AddCatalogItem("81012884", RFlexPipeItems);
            AddCatalogItem("81012885", RFlexPipeItems);
            AddCatalogItem("81012957", RFlexPipeItems);
            AddCatalogItem("81012958", RFlexPipeItems);
            AddCatalogItem("81012959", RFlexPipeItems);
            AddCatalogItem("81012960", RFlexPipeItems);
            AddCatalogItem("81012961", RFlexPipeItems);
            AddCatalogItem("81012929", RFlexPipeItems);
            AddCatalogItem("81012886", RFlexPipeItems);
            AddCatalogItem("81012887", RFlexPipeItems);
            AddCatalogItem("81012889", RFlexPipeItems);
            AddCatalogItem("81012890", RFlexPipeItems);
            AddCatalogItem("81012951", RFlexPipeItems);
            AddCatalogItem("81012952", RFlexPipeItems);
            AddCatalogItem("81012953", RFlexPipeItems);
            AddCatalogItem("81012954", RFlexPipeItems);
            AddCatalogItem("81012955", RFlexPipeItems);
            AddCatalogItem("81012956", RFlexPipeItems);

            // Leaf list for PageType.RFlexAccessories, stacked with the 2-pixel gap. Back goes to
            // RFlex.
            RFlexAccessoriesItems = new ArrayList();
            // 76 codes. With 40-pixel items the last, index 75, sits at y = 75 × 42 = 3150.
            AddCatalogItem("81012939", RFlexAccessoriesItems);
            AddCatalogItem("81012940", RFlexAccessoriesItems);
            AddCatalogItem("81012941", RFlexAccessoriesItems);
            AddCatalogItem("81012942", RFlexAccessoriesItems);
            AddCatalogItem("81012943", RFlexAccessoriesItems);
            AddCatalogItem("81012543", RFlexAccessoriesItems);
            AddCatalogItem("81012544", RFlexAccessoriesItems);
            AddCatalogItem("81012545", RFlexAccessoriesItems);
            AddCatalogItem("81012546", RFlexAccessoriesItems);
            AddCatalogItem("81012548", RFlexAccessoriesItems);
            AddCatalogItem("81012551", RFlexAccessoriesItems);
            AddCatalogItem("81012549", RFlexAccessoriesItems);
            AddCatalogItem("81012550", RFlexAccessoriesItems);
            AddCatalogItem("81012547", RFlexAccessoriesItems);
            AddCatalogItem("81012947", RFlexAccessoriesItems);
            AddCatalogItem("81012552", RFlexAccessoriesItems);
            AddCatalogItem("81012553", RFlexAccessoriesItems);
            AddCatalogItem("81012554", RFlexAccessoriesItems);
            AddCatalogItem("81012665", RFlexAccessoriesItems);
            AddCatalogItem("81012556", RFlexAccessoriesItems);
            AddCatalogItem("81012589", RFlexAccessoriesItems);
            AddCatalogItem("81012558", RFlexAccessoriesItems);
            AddCatalogItem("81012590", RFlexAccessoriesItems);
            AddCatalogItem("81012592", RFlexAccessoriesItems);
            AddCatalogItem("81012593", RFlexAccessoriesItems);
            AddCatalogItem("81012594", RFlexAccessoriesItems);
            AddCatalogItem("81012591", RFlexAccessoriesItems);
            AddCatalogItem("81012948", RFlexAccessoriesItems);
            AddCatalogItem("81012949", RFlexAccessoriesItems);
            AddCatalogItem("81012950", RFlexAccessoriesItems);
            AddCatalogItem("81012967", RFlexAccessoriesItems);
            AddCatalogItem("81012934", RFlexAccessoriesItems);
            AddCatalogItem("81012935", RFlexAccessoriesItems);
            AddCatalogItem("81012936", RFlexAccessoriesItems);
            AddCatalogItem("81012937", RFlexAccessoriesItems);
            AddCatalogItem("81012938", RFlexAccessoriesItems);
            AddCatalogItem("81012664", RFlexAccessoriesItems);
            AddCatalogItem("81012540", RFlexAccessoriesItems);
            AddCatalogItem("81012541", RFlexAccessoriesItems);
            AddCatalogItem("81012923", RFlexAccessoriesItems);
            AddCatalogItem("81012924", RFlexAccessoriesItems);
            AddCatalogItem("81012962", RFlexAccessoriesItems);
            AddCatalogItem("81012925", RFlexAccessoriesItems);
            AddCatalogItem("81012963", RFlexAccessoriesItems);
            AddCatalogItem("81012926", RFlexAccessoriesItems);
            AddCatalogItem("81012964", RFlexAccessoriesItems);
            AddCatalogItem("81012927", RFlexAccessoriesItems);
            AddCatalogItem("81012965", RFlexAccessoriesItems);
            AddCatalogItem("81012928", RFlexAccessoriesItems);
            AddCatalogItem("81012966", RFlexAccessoriesItems);
            AddCatalogItem("81012903", RFlexAccessoriesItems);
            AddCatalogItem("81012904", RFlexAccessoriesItems);
            AddCatalogItem("81012905", RFlexAccessoriesItems);
            AddCatalogItem("81012906", RFlexAccessoriesItems);
            AddCatalogItem("81012907", RFlexAccessoriesItems);
            AddCatalogItem("81012908", RFlexAccessoriesItems);
            AddCatalogItem("81012910", RFlexAccessoriesItems);
            AddCatalogItem("81012911", RFlexAccessoriesItems);
            AddCatalogItem("81012912", RFlexAccessoriesItems);
            AddCatalogItem("81012913", RFlexAccessoriesItems);
            AddCatalogItem("81012914", RFlexAccessoriesItems);
            AddCatalogItem("81012915", RFlexAccessoriesItems);
            AddCatalogItem("81012917", RFlexAccessoriesItems);
            AddCatalogItem("81012918", RFlexAccessoriesItems);
            AddCatalogItem("81012919", RFlexAccessoriesItems);
            AddCatalogItem("81012920", RFlexAccessoriesItems);
            AddCatalogItem("81012921", RFlexAccessoriesItems);
            AddCatalogItem("81012922", RFlexAccessoriesItems);
            AddCatalogItem("81013021", RFlexAccessoriesItems);
            AddCatalogItem("81013022", RFlexAccessoriesItems);
            AddCatalogItem("81013023", RFlexAccessoriesItems);
            AddCatalogItem("81013024", RFlexAccessoriesItems);
            AddCatalogItem("81013025", RFlexAccessoriesItems);
            AddCatalogItem("81013026", RFlexAccessoriesItems);
            AddCatalogItem("81013027", RFlexAccessoriesItems);
            AddCatalogItem("81013028", RFlexAccessoriesItems);

            // Category list for PageType.ProMelt, whose Back goes to Main. The page lists Cable,
            // Controls, Mat in this order, which differs from the order of the matching PageType
            // members.
            ProMeltItems = new ArrayList();
            // Three entries at the 20-pixel gap: y = 0, 60 and 120 with 40-pixel items.
            AddCatalogItem("ProMeltCable", ProMeltItems);
            AddCatalogItem("ProMeltControls", ProMeltItems);
            AddCatalogItem("ProMeltMat", ProMeltItems);

            // Leaf list for PageType.ProMeltCable, 2-pixel gap, Back to ProMelt.
            ProMeltCableItems = new ArrayList();
            // 43 calls. With 40-pixel items the last, index 42, sits at y = 42 × 42 = 1764.
            AddCatalogItem("81011367", ProMeltCableItems);
            AddCatalogItem("81011369", ProMeltCableItems);
            AddCatalogItem("81011370", ProMeltCableItems);
            AddCatalogItem("81011373", ProMeltCableItems);
            AddCatalogItem("81011376", ProMeltCableItems);
            AddCatalogItem("81011378", ProMeltCableItems);
            AddCatalogItem("81011408", ProMeltCableItems);
            AddCatalogItem("81011416", ProMeltCableItems);
            AddCatalogItem("81011417", ProMeltCableItems);
            AddCatalogItem("81011418", ProMeltCableItems);
            AddCatalogItem("81011383", ProMeltCableItems);
            AddCatalogItem("81011384", ProMeltCableItems);
            AddCatalogItem("81011385", ProMeltCableItems);
            AddCatalogItem("81011386", ProMeltCableItems);
            AddCatalogItem("81011387", ProMeltCableItems);
            AddCatalogItem("81011388", ProMeltCableItems);
            AddCatalogItem("81011389", ProMeltCableItems);
            AddCatalogItem("81011390", ProMeltCableItems);
            AddCatalogItem("81011391", ProMeltCableItems);
            AddCatalogItem("81011392", ProMeltCableItems);
            AddCatalogItem("81011393", ProMeltCableItems);
            AddCatalogItem("81011394", ProMeltCableItems);
            AddCatalogItem("81011395", ProMeltCableItems);
            AddCatalogItem("81011396", ProMeltCableItems);
            AddCatalogItem("81011397", ProMeltCableItems);
            AddCatalogItem("81011398", ProMeltCableItems);
            AddCatalogItem("81011399", ProMeltCableItems);
            AddCatalogItem("81011400", ProMeltCableItems);
            AddCatalogItem("81011401", ProMeltCableItems);
            AddCatalogItem("81011402", ProMeltCableItems);
            AddCatalogItem("81011403", ProMeltCableItems);
            AddCatalogItem("81011404", ProMeltCableItems);
            AddCatalogItem("81011405", ProMeltCableItems);
            AddCatalogItem("81011406", ProMeltCableItems);
            AddCatalogItem("81011407", ProMeltCableItems);
            AddCatalogItem("81011408", ProMeltCableItems);
            AddCatalogItem("81011409", ProMeltCableItems);
            AddCatalogItem("81011410", ProMeltCableItems);
            AddCatalogItem("81011411", ProMeltCableItems);
            AddCatalogItem("81011412", ProMeltCableItems);
            AddCatalogItem("81011413", ProMeltCableItems);
            AddCatalogItem("81011414", ProMeltCableItems);
            AddCatalogItem("81011415", ProMeltCableItems);

            // Leaf list for PageType.ProMeltControls, 2-pixel gap, Back to ProMelt. At least one
            // code here also appears in ControlsItems; each page gets its own control for it.
            ProMeltControlsItems = new ArrayList();
            // 17 codes. The last, index 16, lands at y = 16 × 42 = 672 with 40-pixel items.
            AddCatalogItem("81011699", ProMeltControlsItems);
            AddCatalogItem("81014247", ProMeltControlsItems);
            AddCatalogItem("81012360", ProMeltControlsItems);
            AddCatalogItem("81012642", ProMeltControlsItems);
            AddCatalogItem("81012643", ProMeltControlsItems);
            AddCatalogItem("81012644", ProMeltControlsItems);
            AddCatalogItem("81012381", ProMeltControlsItems);
            AddCatalogItem("81012215", ProMeltControlsItems);
            AddCatalogItem("81012216", ProMeltControlsItems);
            AddCatalogItem("81012217", ProMeltControlsItems);
            AddCatalogItem("81012263", ProMeltControlsItems);
            AddCatalogItem("81012640", ProMeltControlsItems);
            AddCatalogItem("81012641", ProMeltControlsItems);
            AddCatalogItem("81014941", ProMeltControlsItems);
            AddCatalogItem("81012645", ProMeltControlsItems);
            AddCatalogItem("81012646", ProMeltControlsItems);
            AddCatalogItem("81012647", ProMeltControlsItems);

            // Leaf list for PageType.ProMeltMat, 2-pixel gap, Back to ProMelt.
            ProMeltMatItems = new ArrayList();
            // 65 codes. The last, index 64, lands at y = 64 × 42 = 2688 with 40-pixel items.
            AddCatalogItem("81011605", ProMeltMatItems);
            AddCatalogItem("81011610", ProMeltMatItems);
            AddCatalogItem("81011612", ProMeltMatItems);
            AddCatalogItem("81011614", ProMeltMatItems);
            AddCatalogItem("81011616", ProMeltMatItems);
            AddCatalogItem("81011593", ProMeltMatItems);
            AddCatalogItem("81011594", ProMeltMatItems);
            AddCatalogItem("81011595", ProMeltMatItems);
            AddCatalogItem("81011596", ProMeltMatItems);
            AddCatalogItem("81011597", ProMeltMatItems);
            AddCatalogItem("81011598", ProMeltMatItems);
            AddCatalogItem("81011599", ProMeltMatItems);
            AddCatalogItem("81011601", ProMeltMatItems);
            AddCatalogItem("81011602", ProMeltMatItems);
            AddCatalogItem("81011603", ProMeltMatItems);
            AddCatalogItem("81011604", ProMeltMatItems);
            AddCatalogItem("81011641", ProMeltMatItems);
            AddCatalogItem("81011642", ProMeltMatItems);
            AddCatalogItem("81011643", ProMeltMatItems);
            AddCatalogItem("81011644", ProMeltMatItems);
            AddCatalogItem("81011645", ProMeltMatItems);
            AddCatalogItem("81011646", ProMeltMatItems);
            AddCatalogItem("81011647", ProMeltMatItems);
            AddCatalogItem("81011648", ProMeltMatItems);
            AddCatalogItem("81011649", ProMeltMatItems);
            AddCatalogItem("81011650", ProMeltMatItems);
            AddCatalogItem("81011651", ProMeltMatItems);
            AddCatalogItem("81011652", ProMeltMatItems);
            AddCatalogItem("81011654", ProMeltMatItems);
            AddCatalogItem("81011656", ProMeltMatItems);
            AddCatalogItem("81011658", ProMeltMatItems);
            AddCatalogItem("81011660", ProMeltMatItems);
            AddCatalogItem("81011662", ProMeltMatItems);
            AddCatalogItem("81011663", ProMeltMatItems);
            AddCatalogItem("81011665", ProMeltMatItems);
            AddCatalogItem("81011667", ProMeltMatItems);
            AddCatalogItem("81011669", ProMeltMatItems);
            AddCatalogItem("81011671", ProMeltMatItems);
            AddCatalogItem("81011673", ProMeltMatItems);
            AddCatalogItem("81011675", ProMeltMatItems);
            AddCatalogItem("81014652", ProMeltMatItems);
            AddCatalogItem("81014653", ProMeltMatItems);
            AddCatalogItem("81014654", ProMeltMatItems);
            AddCatalogItem("81014655", ProMeltMatItems);
            AddCatalogItem("81014656", ProMeltMatItems);
            AddCatalogItem("81014657", ProMeltMatItems);
            AddCatalogItem("81018767", ProMeltMatItems);
            AddCatalogItem("81011629", ProMeltMatItems);
            AddCatalogItem("81011631", ProMeltMatItems);
            AddCatalogItem("81011635", ProMeltMatItems);
            AddCatalogItem("81011637", ProMeltMatItems);
            AddCatalogItem("81011639", ProMeltMatItems);
            AddCatalogItem("81011640", ProMeltMatItems);
            AddCatalogItem("81011617", ProMeltMatItems);
            AddCatalogItem("81011618", ProMeltMatItems);
            AddCatalogItem("81011619", ProMeltMatItems);
            AddCatalogItem("81011620", ProMeltMatItems);
            AddCatalogItem("81011621", ProMeltMatItems);
            AddCatalogItem("81011622", ProMeltMatItems);
            AddCatalogItem("81011623", ProMeltMatItems);
            AddCatalogItem("81011624", ProMeltMatItems);
            AddCatalogItem("81011625", ProMeltMatItems);
            AddCatalogItem("81011626", ProMeltMatItems);
            AddCatalogItem("81011627", ProMeltMatItems);
            AddCatalogItem("81011628", ProMeltMatItems);

            // Category list for PageType.Onix, whose Back goes to Main. Its sub-pages for tubing,
            // clamps and fittings all set Back to Onix.
            OnixItems = new ArrayList();
            // Three category entries at the default gap, at y = 0, 60 and 120 with 40-pixel items.
            AddCatalogItem("OnixTubing", OnixItems);
            AddCatalogItem("OnixClamps", OnixItems);
            AddCatalogItem("OnixFittings", OnixItems);

            // Leaf list for PageType.OnixTubing, 2-pixel gap.
            OnixTubingItems = new ArrayList();
            // 23 codes. The last, index 22, sits at y = 22 × 42 = 924 with 40-pixel items.
            AddCatalogItem("81001554", OnixTubingItems);
            AddCatalogItem("81001558", OnixTubingItems);
            AddCatalogItem("81001559", OnixTubingItems);
            AddCatalogItem("81001560", OnixTubingItems);
            AddCatalogItem("81001565", OnixTubingItems);
            AddCatalogItem("81001575", OnixTubingItems);
            AddCatalogItem("81001579", OnixTubingItems);
            AddCatalogItem("81001582", OnixTubingItems);
            AddCatalogItem("81001584", OnixTubingItems);
            AddCatalogItem("81001587", OnixTubingItems);
            AddCatalogItem("81001590", OnixTubingItems);
            AddCatalogItem("81001599", OnixTubingItems);
            AddCatalogItem("81001600", OnixTubingItems);
            AddCatalogItem("81001603", OnixTubingItems);
            AddCatalogItem("81001605", OnixTubingItems);
            AddCatalogItem("81001609", OnixTubingItems);
            AddCatalogItem("81001616", OnixTubingItems);
            AddCatalogItem("81001626", OnixTubingItems);
            AddCatalogItem("81001627", OnixTubingItems);
            AddCatalogItem("81001629", OnixTubingItems);
            AddCatalogItem("81001631", OnixTubingItems);
            AddCatalogItem("81001634", OnixTubingItems);
            AddCatalogItem("81001641", OnixTubingItems);

            // Leaf list for PageType.OnixClamps, 2-pixel gap.
            OnixClampsItems = new ArrayList();
            // 14 codes. Index 13 sits at y = 13 × 42 = 546 with 40-pixel items.
            AddCatalogItem("81000523", OnixClampsItems);
            AddCatalogItem("81000525", OnixClampsItems);
            AddCatalogItem("81000526", OnixClampsItems);
            AddCatalogItem("81000528", OnixClampsItems);
            AddCatalogItem("81000529", OnixClampsItems);
            AddCatalogItem("81000531", OnixClampsItems);
            AddCatalogItem("81000532", OnixClampsItems);
            AddCatalogItem("81002913", OnixClampsItems);
            AddCatalogItem("81002915", OnixClampsItems);
            AddCatalogItem("81002916", OnixClampsItems);
            AddCatalogItem("81002918", OnixClampsItems);
            AddCatalogItem("81002919", OnixClampsItems);
            AddCatalogItem("81002921", OnixClampsItems);
            AddCatalogItem("81002922", OnixClampsItems);

            // Leaf list for PageType.OnixFittings, 2-pixel gap.
            OnixFittingsItems = new ArrayList();
            // 31 codes, not in numeric order; display order is call order. Index 30 sits at y = 30
            // × 42 = 1260 with 40-pixel items.
            AddCatalogItem("81000659", OnixFittingsItems);
            AddCatalogItem("81000663", OnixFittingsItems);
            AddCatalogItem("81000667", OnixFittingsItems);
            AddCatalogItem("81000671", OnixFittingsItems);
            AddCatalogItem("81003377", OnixFittingsItems);
            AddCatalogItem("81005050", OnixFittingsItems);
            AddCatalogItem("81005053", OnixFittingsItems);
            AddCatalogItem("81000678", OnixFittingsItems);
            AddCatalogItem("81000679", OnixFittingsItems);
            AddCatalogItem("81000680", OnixFittingsItems);
            AddCatalogItem("81000681", OnixFittingsItems);
            AddCatalogItem("81000682", OnixFittingsItems);
            AddCatalogItem("81000683", OnixFittingsItems);
            AddCatalogItem("81000684", OnixFittingsItems);
            AddCatalogItem("81000116", OnixFittingsItems);
            AddCatalogItem("81000120", OnixFittingsItems);
            AddCatalogItem("81000118", OnixFittingsItems);
            AddCatalogItem("81000507", OnixFittingsItems);
            AddCatalogItem("81000509", OnixFittingsItems);
            AddCatalogItem("81000511", OnixFittingsItems);
            AddCatalogItem("81000513", OnixFittingsItems);
            AddCatalogItem("81000508", OnixFittingsItems);
            AddCatalogItem("81000510", OnixFittingsItems);
            AddCatalogItem("81000512", OnixFittingsItems);
            AddCatalogItem("81000514", OnixFittingsItems);
            AddCatalogItem("81000522", OnixFittingsItems);
            AddCatalogItem("81000611", OnixFittingsItems);
            AddCatalogItem("81000615", OnixFittingsItems);
            AddCatalogItem("81000618", OnixFittingsItems);
            AddCatalogItem("81000621", OnixFittingsItems);
            AddCatalogItem("81003379", OnixFittingsItems);

            // Category list for PageType.PEX, whose Back goes to Main. The entry "PEXRings"
            // matches the PageType member; the list holding those items is the PEXRingItems field.
            PEXItems = new ArrayList();
            // Three category entries. Like every category list, it uses the 20-pixel gap because
            // PEX has no label in the 2-pixel branch.
            AddCatalogItem("PEXTubing", PEXItems);
            AddCatalogItem("PEXRings", PEXItems);
            AddCatalogItem("PEXFittings", PEXItems);

            // Leaf list for PageType.PEXTubing, 2-pixel gap, Back to PEX.
            PEXTubingItems = new ArrayList();
            // 54 codes. Index 53 sits at y = 53 × 42 = 2226 with 40-pixel items.
            AddCatalogItem("81000850", PEXTubingItems);
            AddCatalogItem("81001680", PEXTubingItems);
            AddCatalogItem("81010945", PEXTubingItems);
            AddCatalogItem("81003406", PEXTubingItems);
            AddCatalogItem("81009710", PEXTubingItems);
            AddCatalogItem("81001682", PEXTubingItems);
            AddCatalogItem("81001681", PEXTubingItems);
            AddCatalogItem("81009852", PEXTubingItems);
            AddCatalogItem("81010946", PEXTubingItems);
            AddCatalogItem("81009711", PEXTubingItems);
            AddCatalogItem("81001684", PEXTubingItems);
            AddCatalogItem("81010947", PEXTubingItems);
            AddCatalogItem("81001683", PEXTubingItems);
            AddCatalogItem("81001685", PEXTubingItems);
            AddCatalogItem("81005303", PEXTubingItems);
            AddCatalogItem("81001687", PEXTubingItems);
            AddCatalogItem("81001688", PEXTubingItems);
            AddCatalogItem("81009868", PEXTubingItems);
            AddCatalogItem("81001686", PEXTubingItems);
            AddCatalogItem("81004923", PEXTubingItems);
            AddCatalogItem("81002954", PEXTubingItems);
            AddCatalogItem("81009361", PEXTubingItems);
            AddCatalogItem("81009109", PEXTubingItems);
            AddCatalogItem("81009110", PEXTubingItems);
            AddCatalogItem("81009994", PEXTubingItems);
            AddCatalogItem("81009995", PEXTubingItems);
            AddCatalogItem("81010853", PEXTubingItems);
            AddCatalogItem("81010854", PEXTubingItems);
            AddCatalogItem("81019671", PEXTubingItems);
            AddCatalogItem("81016357", PEXTubingItems);
            AddCatalogItem("81016358", PEXTubingItems);
            AddCatalogItem("81007368", PEXTubingItems);
            AddCatalogItem("81007367", PEXTubingItems);
            AddCatalogItem("81009118", PEXTubingItems);
            AddCatalogItem("81009993", PEXTubingItems);
            AddCatalogItem("81010855", PEXTubingItems);
            AddCatalogItem("81016322", PEXTubingItems);
            AddCatalogItem("81016323", PEXTubingItems);
            AddCatalogItem("81016324", PEXTubingItems);
            AddCatalogItem("81019452", PEXTubingItems);
            AddCatalogItem("81019453", PEXTubingItems);
            AddCatalogItem("81016325", PEXTubingItems);
            AddCatalogItem("81016326", PEXTubingItems);
            AddCatalogItem("81020172", PEXTubingItems);
            AddCatalogItem("81016327", PEXTubingItems);
            AddCatalogItem("81016328", PEXTubingItems);
            AddCatalogItem("81019221", PEXTubingItems);
            AddCatalogItem("81016329", PEXTubingItems);
            AddCatalogItem("81016330", PEXTubingItems);
            AddCatalogItem("81010816", PEXTubingItems);
            AddCatalogItem("81010820", PEXTubingItems);
            AddCatalogItem("81010815", PEXTubingItems);
            AddCatalogItem("81010819", PEXTubingItems);
            AddCatalogItem("81010965", PEXTubingItems);
            
            // Leaf list for PageType.PEXRings, 2-pixel gap, Back to PEX.
            PEXRingItems = new ArrayList();
            // 18 codes. Index 17 sits at y = 17 × 42 = 714 with 40-pixel items.
            AddCatalogItem("81004993", PEXRingItems);
            AddCatalogItem("81004995", PEXRingItems);
            AddCatalogItem("81004996", PEXRingItems);
            AddCatalogItem("81005114", PEXRingItems);
            AddCatalogItem("81005115", PEXRingItems);
            AddCatalogItem("81004997", PEXRingItems);
            AddCatalogItem("81004998", PEXRingItems);
            AddCatalogItem("81005001", PEXRingItems);
            AddCatalogItem("81005002", PEXRingItems);
            AddCatalogItem("81001071", PEXRingItems);
            AddCatalogItem("81001075", PEXRingItems);
            AddCatalogItem("81004508", PEXRingItems);
            AddCatalogItem("81001080", PEXRingItems);
            AddCatalogItem("81001084", PEXRingItems);
            AddCatalogItem("81011152", PEXRingItems);
            AddCatalogItem("81005451", PEXRingItems);
            AddCatalogItem("81011129", PEXRingItems);
            AddCatalogItem("81017116", PEXRingItems);

            // Leaf list for PageType.PEXFittings, 2-pixel gap, Back to PEX. Many of these
            // eight-digit codes are listed again under WaterPEXAFittingsItems. Those become
            // separate controls.
            PEXFittingsItems = new ArrayList();
            // 136 codes, tied for second-largest page. Index 135 sits at y = 135 × 42 = 5670 with
            // 40-pixel items. All of them are built in the constructor, whether or not the page is
            // ever opened.
            AddCatalogItem("81016944", PEXFittingsItems);
            AddCatalogItem("81016945", PEXFittingsItems);
            AddCatalogItem("81005376", PEXFittingsItems);
            AddCatalogItem("81016946", PEXFittingsItems);
            AddCatalogItem("81016947", PEXFittingsItems);
            AddCatalogItem("81016948", PEXFittingsItems);
            AddCatalogItem("81016949", PEXFittingsItems);
            AddCatalogItem("81016950", PEXFittingsItems);
            AddCatalogItem("81016951", PEXFittingsItems);
            AddCatalogItem("81016952", PEXFittingsItems);
            AddCatalogItem("81005326", PEXFittingsItems);
            AddCatalogItem("81016953", PEXFittingsItems);
            AddCatalogItem("81016954", PEXFittingsItems);
            AddCatalogItem("81016955", PEXFittingsItems);
            AddCatalogItem("81016956", PEXFittingsItems);
            AddCatalogItem("81003429", PEXFittingsItems);
            AddCatalogItem("81016957", PEXFittingsItems);
            AddCatalogItem("81016958", PEXFittingsItems);
            AddCatalogItem("81016959", PEXFittingsItems);
            AddCatalogItem("81011155", PEXFittingsItems);
            AddCatalogItem("81016908", PEXFittingsItems);
            AddCatalogItem("81016909", PEXFittingsItems);
            AddCatalogItem("81003685", PEXFittingsItems);
            AddCatalogItem("81016914", PEXFittingsItems);
            AddCatalogItem("81016915", PEXFittingsItems);
            AddCatalogItem("81016916", PEXFittingsItems);
            AddCatalogItem("81016917", PEXFittingsItems);
            AddCatalogItem("81016918", PEXFittingsItems);
            AddCatalogItem("81017118", PEXFittingsItems);
            AddCatalogItem("81003427", PEXFittingsItems);
            AddCatalogItem("81016910", PEXFittingsItems);
            AddCatalogItem("81016911", PEXFittingsItems);
            AddCatalogItem("81016912", PEXFittingsItems);
            AddCatalogItem("81016913", PEXFittingsItems);
            AddCatalogItem("81016931", PEXFittingsItems);
            AddCatalogItem("81017117", PEXFittingsItems);
            AddCatalogItem("81016919", PEXFittingsItems);
            AddCatalogItem("81016920", PEXFittingsItems);
            AddCatalogItem("81016921", PEXFittingsItems);
            AddCatalogItem("81005385", PEXFittingsItems);
            AddCatalogItem("81016922", PEXFittingsItems);
            AddCatalogItem("81016923", PEXFittingsItems);
            AddCatalogItem("81016924", PEXFittingsItems);
            AddCatalogItem("81016925", PEXFittingsItems);
            AddCatalogItem("81016926", PEXFittingsItems);
            AddCatalogItem("81016927", PEXFittingsItems);
            AddCatalogItem("81005390", PEXFittingsItems);
            AddCatalogItem("81005391", PEXFittingsItems);
            AddCatalogItem("81005392", PEXFittingsItems);
            AddCatalogItem("81016928", PEXFittingsItems);
            AddCatalogItem("81009374", PEXFittingsItems);
            AddCatalogItem("81009378", PEXFittingsItems);
            AddCatalogItem("81004786", PEXFittingsItems);
            AddCatalogItem("81016929", PEXFittingsItems);
            AddCatalogItem("81016932", PEXFittingsItems);
            AddCatalogItem("81014904", PEXFittingsItems);
            AddCatalogItem("81016933", PEXFittingsItems);
            AddCatalogItem("81016934", PEXFittingsItems);
            AddCatalogItem("81016935", PEXFittingsItems);
            AddCatalogItem("81016936", PEXFittingsItems);
            AddCatalogItem("81016937", PEXFittingsItems);
            AddCatalogItem("81016938", PEXFittingsItems);
            AddCatalogItem("81016939", PEXFittingsItems);
            AddCatalogItem("81016940", PEXFittingsItems);
            AddCatalogItem("81017119", PEXFittingsItems);
            AddCatalogItem("81017120", PEXFittingsItems);
            AddCatalogItem("81017121", PEXFittingsItems);
            AddCatalogItem("81016943", PEXFittingsItems);
            AddCatalogItem("81005160", PEXFittingsItems);
            AddCatalogItem("81005162", PEXFittingsItems);
            AddCatalogItem("81005164", PEXFittingsItems);
            AddCatalogItem("81005395", PEXFittingsItems);
            AddCatalogItem("81005159", PEXFittingsItems);
            AddCatalogItem("81005161", PEXFittingsItems);
            AddCatalogItem("81005163", PEXFittingsItems);
            AddCatalogItem("81005166", PEXFittingsItems);
            AddCatalogItem("81005168", PEXFittingsItems);
            AddCatalogItem("81005170", PEXFittingsItems);
            AddCatalogItem("81005172", PEXFittingsItems);
            AddCatalogItem("81005279", PEXFittingsItems);
            AddCatalogItem("81005175", PEXFittingsItems);
            AddCatalogItem("81005176", PEXFittingsItems);
            AddCatalogItem("81005177", PEXFittingsItems);
            AddCatalogItem("81005165", PEXFittingsItems);
            AddCatalogItem("81019370", PEXFittingsItems);
            AddCatalogItem("81019376", PEXFittingsItems);
            AddCatalogItem("81019383", PEXFittingsItems);
            AddCatalogItem("81019394", PEXFittingsItems);
            AddCatalogItem("81019767", PEXFittingsItems);
            AddCatalogItem("81019768", PEXFittingsItems);
            AddCatalogItem("81019371", PEXFittingsItems);
            AddCatalogItem("81019377", PEXFittingsItems);
            AddCatalogItem("81019382", PEXFittingsItems);
            AddCatalogItem("81019395", PEXFittingsItems);
            AddCatalogItem("81019769", PEXFittingsItems);
            AddCatalogItem("81019770", PEXFittingsItems);
            AddCatalogItem("81019379", PEXFittingsItems);
            AddCatalogItem("81019397", PEXFittingsItems);
            AddCatalogItem("81019757", PEXFittingsItems);
            AddCatalogItem("81019756", PEXFittingsItems);
            AddCatalogItem("81019380", PEXFittingsItems);
            AddCatalogItem("81019398", PEXFittingsItems);
            AddCatalogItem("81019758", PEXFittingsItems);
            AddCatalogItem("81019759", PEXFittingsItems);
            AddCatalogItem("81019372", PEXFittingsItems);
            AddCatalogItem("81019378", PEXFittingsItems);
            AddCatalogItem("81019389", PEXFittingsItems);
            AddCatalogItem("81019396", PEXFittingsItems);
            AddCatalogItem("81019765", PEXFittingsItems);
            AddCatalogItem("81019766", PEXFittingsItems);
            AddCatalogItem("81019373", PEXFittingsItems);
            AddCatalogItem("81019381", PEXFittingsItems);
            AddCatalogItem("81019387", PEXFittingsItems);
            AddCatalogItem("81019399", PEXFittingsItems);
            AddCatalogItem("81019374", PEXFittingsItems);
            AddCatalogItem("81019386", PEXFittingsItems);
            AddCatalogItem("81019393", PEXFittingsItems);
            AddCatalogItem("81019761", PEXFittingsItems);
            AddCatalogItem("81019762", PEXFittingsItems);
            AddCatalogItem("81019763", PEXFittingsItems);
            AddCatalogItem("81019764", PEXFittingsItems);
            AddCatalogItem("81019375", PEXFittingsItems);
            AddCatalogItem("81019388", PEXFittingsItems);
            AddCatalogItem("81019390", PEXFittingsItems);
            AddCatalogItem("81019760", PEXFittingsItems);
            AddCatalogItem("81019384", PEXFittingsItems);
            AddCatalogItem("81019392", PEXFittingsItems);
            AddCatalogItem("81019385", PEXFittingsItems);
            AddCatalogItem("81019391", PEXFittingsItems);
            AddCatalogItem("81019400", PEXFittingsItems);
            AddCatalogItem("81019401", PEXFittingsItems);
            AddCatalogItem("81020170", PEXFittingsItems);
            AddCatalogItem("81019402", PEXFittingsItems);
            AddCatalogItem("81019403", PEXFittingsItems);
            AddCatalogItem("81020171", PEXFittingsItems);
            AddCatalogItem("81019755", PEXFittingsItems);

            // Category list for PageType.PEXAL, whose Back goes to Main. Its two sub-pages set
            // Back to PEXAL.
            PEXALItems = new ArrayList();
            // Two category entries, at y = 0 and 60 with 40-pixel items.
            AddCatalogItem("PEXALTubing", PEXALItems);
            AddCatalogItem("PEXALFittings", PEXALItems);

            // Leaf list for PageType.PEXALTubing, 2-pixel gap.
            PEXALTubingItems = new ArrayList();
            // 11 codes. Index 10 sits at y = 10 × 42 = 420 with 40-pixel items.
            AddCatalogItem("81011133", PEXALTubingItems);
            AddCatalogItem("81010635", PEXALTubingItems);
            AddCatalogItem("81010634", PEXALTubingItems);
            AddCatalogItem("81010637", PEXALTubingItems);
            AddCatalogItem("81007605", PEXALTubingItems);
            AddCatalogItem("81007606", PEXALTubingItems);
            AddCatalogItem("81007607", PEXALTubingItems);
            AddCatalogItem("81007608", PEXALTubingItems);
            AddCatalogItem("81007609", PEXALTubingItems);
            AddCatalogItem("81007610", PEXALTubingItems);
            AddCatalogItem("81007611", PEXALTubingItems);

            // Leaf list for PageType.PEXALFittings, 2-pixel gap.
            PEXALFittingsItems = new ArrayList();
            // 67 codes. Index 66 sits at y = 66 × 42 = 2772 with 40-pixel items.
            AddCatalogItem("81011138", PEXALFittingsItems);
            AddCatalogItem("81007680", PEXALFittingsItems);
            AddCatalogItem("81010735", PEXALFittingsItems);
            AddCatalogItem("81008088", PEXALFittingsItems);
            AddCatalogItem("81007735", PEXALFittingsItems);
            AddCatalogItem("81011139", PEXALFittingsItems);
            AddCatalogItem("81010731", PEXALFittingsItems);
            AddCatalogItem("81008092", PEXALFittingsItems);
            AddCatalogItem("81008094", PEXALFittingsItems);
            AddCatalogItem("81008096", PEXALFittingsItems);
            AddCatalogItem("81008098", PEXALFittingsItems);
            AddCatalogItem("81011140", PEXALFittingsItems);
            AddCatalogItem("81010732", PEXALFittingsItems);
            AddCatalogItem("81008102", PEXALFittingsItems);
            AddCatalogItem("81008104", PEXALFittingsItems);
            AddCatalogItem("81013675", PEXALFittingsItems);
            AddCatalogItem("81010729", PEXALFittingsItems);
            AddCatalogItem("81008108", PEXALFittingsItems);
            AddCatalogItem("81008110", PEXALFittingsItems);
            AddCatalogItem("81008112", PEXALFittingsItems);
            AddCatalogItem("81013676", PEXALFittingsItems);
            AddCatalogItem("81011141", PEXALFittingsItems);
            AddCatalogItem("81010716", PEXALFittingsItems);
            AddCatalogItem("81008116", PEXALFittingsItems);
            AddCatalogItem("81008118", PEXALFittingsItems);
            AddCatalogItem("81008120", PEXALFittingsItems);
            AddCatalogItem("81008122", PEXALFittingsItems);
            AddCatalogItem("81008124", PEXALFittingsItems);
            AddCatalogItem("81008127", PEXALFittingsItems);
            AddCatalogItem("81008129", PEXALFittingsItems);
            AddCatalogItem("81008131", PEXALFittingsItems);
            AddCatalogItem("81008135", PEXALFittingsItems);
            AddCatalogItem("81007737", PEXALFittingsItems);
            AddCatalogItem("81007738", PEXALFittingsItems);
            AddCatalogItem("81007739", PEXALFittingsItems);
            AddCatalogItem("81007740", PEXALFittingsItems);
            AddCatalogItem("81008140", PEXALFittingsItems);
            AddCatalogItem("81008142", PEXALFittingsItems);
            AddCatalogItem("81008145", PEXALFittingsItems);
            AddCatalogItem("81008143", PEXALFittingsItems);
            AddCatalogItem("81008144", PEXALFittingsItems);
            AddCatalogItem("81008145", PEXALFittingsItems);
            AddCatalogItem("81008426", PEXALFittingsItems);
            AddCatalogItem("81008024", PEXALFittingsItems);
            AddCatalogItem("81008023", PEXALFittingsItems);
            AddCatalogItem("81008022", PEXALFittingsItems);
            AddCatalogItem("81008021", PEXALFittingsItems);
            AddCatalogItem("81008428", PEXALFittingsItems);
            AddCatalogItem("81008429", PEXALFittingsItems);
            AddCatalogItem("81008430", PEXALFittingsItems);
            AddCatalogItem("81008431", PEXALFittingsItems);
            AddCatalogItem("81010841", PEXALFittingsItems);
            AddCatalogItem("81011431", PEXALFittingsItems);
            AddCatalogItem("81008483", PEXALFittingsItems);
            AddCatalogItem("81008484", PEXALFittingsItems);
            AddCatalogItem("81008485", PEXALFittingsItems);
            AddCatalogItem("81008486", PEXALFittingsItems);
            AddCatalogItem("81011165", PEXALFittingsItems);
            AddCatalogItem("81010697", PEXALFittingsItems);
            AddCatalogItem("81009456", PEXALFittingsItems);
            AddCatalogItem("81009458", PEXALFittingsItems);
            AddCatalogItem("81009460", PEXALFittingsItems);
            AddCatalogItem("81011167", PEXALFittingsItems);
            AddCatalogItem("81010652", PEXALFittingsItems);
            AddCatalogItem("81008567", PEXALFittingsItems);
            AddCatalogItem("81008568", PEXALFittingsItems);
            AddCatalogItem("81008569", PEXALFittingsItems);

            // Part list for PageType.Controls, reached straight from Main. Controls has no case in
            // the 2-pixel branch of RefreshCatalogItems, so these items are spaced 20 pixels
            // apart.
            ControlsItems = new ArrayList();
            // 26 codes on the default gap. With 40-pixel items, each step down the page is 60
            // pixels.
            AddCatalogItem("81005259", ControlsItems);
            AddCatalogItem("81009395", ControlsItems);
            AddCatalogItem("81005192", ControlsItems);
            AddCatalogItem("81005190", ControlsItems);
            AddCatalogItem("81009509", ControlsItems);
            AddCatalogItem("81005246", ControlsItems);
            AddCatalogItem("81005191", ControlsItems);
            AddCatalogItem("81000764", ControlsItems);
            AddCatalogItem("81000763", ControlsItems);
            AddCatalogItem("81016550", ControlsItems);
            AddCatalogItem("81016551", ControlsItems);
            AddCatalogItem("81018904", ControlsItems);
            AddCatalogItem("81000134", ControlsItems);
            AddCatalogItem("81018905", ControlsItems);
            AddCatalogItem("81012651", ControlsItems);
            AddCatalogItem("81016554", ControlsItems);
            AddCatalogItem("81016552", ControlsItems);
            AddCatalogItem("81018840", ControlsItems);
            AddCatalogItem("81016553", ControlsItems);
            AddCatalogItem("81018906", ControlsItems);
            AddCatalogItem("81018907", ControlsItems);
            AddCatalogItem("81005661", ControlsItems);
            AddCatalogItem("81003753", ControlsItems);
            AddCatalogItem("81016555", ControlsItems);
            AddCatalogItem("81016733", ControlsItems);
            // Last Controls entry, index 25, so it lands at y = 25 × 60 = 1500 with 40-pixel
            // items.
            AddCatalogItem("81012381", ControlsItems);
            
            // Part list for PageType.Fasteners, reached straight from Main. Like Controls, it uses
            // the 20-pixel gap.
            FastenersItems = new ArrayList();
            // 56 codes on the default gap. Index 55 lands at y = 55 × 60 = 3300 with 40-pixel
            // items; at the 2-pixel gap the same entry would sit at 2310.
            AddCatalogItem("81010025", FastenersItems);
            AddCatalogItem("81000822", FastenersItems);
            AddCatalogItem("81000821", FastenersItems);
            AddCatalogItem("81000825", FastenersItems);
            AddCatalogItem("81000824", FastenersItems);
            AddCatalogItem("81000847", FastenersItems);
            AddCatalogItem("81000848", FastenersItems);
            AddCatalogItem("81000588", FastenersItems);
            AddCatalogItem("81000592", FastenersItems);
            AddCatalogItem("81005498", FastenersItems);
            AddCatalogItem("81005497", FastenersItems);
            AddCatalogItem("81004290", FastenersItems);
            AddCatalogItem("81000583", FastenersItems);
            AddCatalogItem("81005399", FastenersItems);
            AddCatalogItem("81005400", FastenersItems);
            AddCatalogItem("81005401", FastenersItems);
            AddCatalogItem("81005402", FastenersItems);
            AddCatalogItem("81000780", FastenersItems);
            AddCatalogItem("81000781", FastenersItems);
            AddCatalogItem("81000784", FastenersItems);
            AddCatalogItem("81019941", FastenersItems);
            AddCatalogItem("81000579", FastenersItems);
            AddCatalogItem("81000580", FastenersItems);
            AddCatalogItem("81000690", FastenersItems);
            AddCatalogItem("81000818", FastenersItems);
            AddCatalogItem("81012401", FastenersItems);
            AddCatalogItem("81000843", FastenersItems);
            AddCatalogItem("81005039", FastenersItems);
            AddCatalogItem("81005011", FastenersItems);
            AddCatalogItem("81005038", FastenersItems);
            AddCatalogItem("81005413", FastenersItems);
            AddCatalogItem("81001393", FastenersItems);
            AddCatalogItem("81000600", FastenersItems);
            AddCatalogItem("81000602", FastenersItems);
            AddCatalogItem("81000838", FastenersItems);
            AddCatalogItem("81002953", FastenersItems);
            AddCatalogItem("81009461", FastenersItems);
            AddCatalogItem("81009709", FastenersItems);
            AddCatalogItem("81003038", FastenersItems);
            AddCatalogItem("81009111", FastenersItems);
            AddCatalogItem("81003719", FastenersItems);
            AddCatalogItem("81003720", FastenersItems);
            AddCatalogItem("81003722", FastenersItems);
            AddCatalogItem("81003721", FastenersItems);
            AddCatalogItem("81003953", FastenersItems);
            AddCatalogItem("81003717", FastenersItems);
            AddCatalogItem("81001123", FastenersItems);
            AddCatalogItem("81001152", FastenersItems);
            AddCatalogItem("81001153", FastenersItems);
            AddCatalogItem("81001154", FastenersItems);
            AddCatalogItem("81003660", FastenersItems);
            AddCatalogItem("81009948", FastenersItems);
            AddCatalogItem("81017084", FastenersItems);
            AddCatalogItem("81001124", FastenersItems);
            AddCatalogItem("81012001", FastenersItems);
            AddCatalogItem("81005523", FastenersItems);

            // Part list for PageType.HydronicAccessories, reached straight from Main and spaced 20
            // pixels apart. Some codes here are also listed in ManifoldItems; each page gets its
            // own control.
            HydronicAccessoriesItems = new ArrayList();
            // 37 codes on the default gap. Index 36 lands at y = 36 × 60 = 2160 with 40-pixel
            // items.
            AddCatalogItem("81020127", HydronicAccessoriesItems);
            AddCatalogItem("81020128", HydronicAccessoriesItems);
            AddCatalogItem("81020129", HydronicAccessoriesItems);
            AddCatalogItem("81001995", HydronicAccessoriesItems);
            AddCatalogItem("81001989", HydronicAccessoriesItems);
            AddCatalogItem("81005367", HydronicAccessoriesItems);
            AddCatalogItem("81005366", HydronicAccessoriesItems);
            AddCatalogItem("81005361", HydronicAccessoriesItems);
            AddCatalogItem("81005345", HydronicAccessoriesItems);
            AddCatalogItem("81005542", HydronicAccessoriesItems);
            AddCatalogItem("81009645", HydronicAccessoriesItems);
            AddCatalogItem("81005553", HydronicAccessoriesItems);
            AddCatalogItem("81009858", HydronicAccessoriesItems);
            AddCatalogItem("81011158", HydronicAccessoriesItems);
            AddCatalogItem("81001979", HydronicAccessoriesItems);
            AddCatalogItem("81001980", HydronicAccessoriesItems);
            AddCatalogItem("81016965", HydronicAccessoriesItems);
            AddCatalogItem("81016966", HydronicAccessoriesItems);
            AddCatalogItem("81000716", HydronicAccessoriesItems);
            AddCatalogItem("81000607", HydronicAccessoriesItems);
            AddCatalogItem("81000366", HydronicAccessoriesItems);
            AddCatalogItem("81016571", HydronicAccessoriesItems);
            AddCatalogItem("81005416", HydronicAccessoriesItems);
            AddCatalogItem("81004202", HydronicAccessoriesItems);
            AddCatalogItem("81003656", HydronicAccessoriesItems);
            AddCatalogItem("81016967", HydronicAccessoriesItems);
            AddCatalogItem("81000755", HydronicAccessoriesItems);
            AddCatalogItem("81000758", HydronicAccessoriesItems);
            AddCatalogItem("81005517", HydronicAccessoriesItems);
            AddCatalogItem("81005518", HydronicAccessoriesItems);
            AddCatalogItem("81000457", HydronicAccessoriesItems);
            AddCatalogItem("81005454", HydronicAccessoriesItems);
            AddCatalogItem("81015815", HydronicAccessoriesItems);
            AddCatalogItem("81015816", HydronicAccessoriesItems);
            AddCatalogItem("81003694", HydronicAccessoriesItems);
            AddCatalogItem("81003983", HydronicAccessoriesItems);
            AddCatalogItem("81004279", HydronicAccessoriesItems);
            
            // Category list for PageType.Manifolds, whose Back goes to Main. This field and the
            // two manifold lists below are named without the Items suffix. Entries are in the
            // order stainless, items, copper, which is the order shown.
            Manifolds = new ArrayList();
            // Three category entries. Manifolds is not a 2-pixel label, so they are 20 pixels
            // apart.
            AddCatalogItem("StainlessSteelManifolds", Manifolds);
            AddCatalogItem("ManifoldItems", Manifolds);
            AddCatalogItem("CopperManifolds", Manifolds);

            // Leaf list for PageType.StainlessSteelManifolds, 2-pixel gap, Back to Manifolds.
            StainlessSteelManifolds = new ArrayList();
            // 33 codes. Index 32 sits at y = 32 × 42 = 1344 with 40-pixel items.
            AddCatalogItem("81001981", StainlessSteelManifolds);
            AddCatalogItem("81001982", StainlessSteelManifolds);
            AddCatalogItem("81001983", StainlessSteelManifolds);
            AddCatalogItem("81003398", StainlessSteelManifolds);
            AddCatalogItem("81001984", StainlessSteelManifolds);
            AddCatalogItem("81003682", StainlessSteelManifolds);
            AddCatalogItem("81001985", StainlessSteelManifolds);
            AddCatalogItem("81003687", StainlessSteelManifolds);
            AddCatalogItem("81001986", StainlessSteelManifolds);
            AddCatalogItem("81003688", StainlessSteelManifolds);
            AddCatalogItem("81001987", StainlessSteelManifolds);
            AddCatalogItem("81013279", StainlessSteelManifolds);
            AddCatalogItem("81013280", StainlessSteelManifolds);
            AddCatalogItem("81013281", StainlessSteelManifolds);
            AddCatalogItem("81013282", StainlessSteelManifolds);
            AddCatalogItem("81013283", StainlessSteelManifolds);
            AddCatalogItem("81013284", StainlessSteelManifolds);
            AddCatalogItem("81013285", StainlessSteelManifolds);
            AddCatalogItem("81013286", StainlessSteelManifolds);
            AddCatalogItem("81013287", StainlessSteelManifolds);
            AddCatalogItem("81013288", StainlessSteelManifolds);
            AddCatalogItem("81013289", StainlessSteelManifolds);
            AddCatalogItem("81005355", StainlessSteelManifolds);
            AddCatalogItem("81005356", StainlessSteelManifolds);
            AddCatalogItem("81005357", StainlessSteelManifolds);
            AddCatalogItem("81005358", StainlessSteelManifolds);
            AddCatalogItem("81005359", StainlessSteelManifolds);
            AddCatalogItem("81005360", StainlessSteelManifolds);
            AddCatalogItem("81009665", StainlessSteelManifolds);
            AddCatalogItem("81009664", StainlessSteelManifolds);
            AddCatalogItem("81009663", StainlessSteelManifolds);
            AddCatalogItem("81009662", StainlessSteelManifolds);
            AddCatalogItem("81009661", StainlessSteelManifolds);

            // Leaf list for PageType.ManifoldItems, 2-pixel gap, Back to Manifolds.
            ManifoldItems = new ArrayList();
            // 54 codes. Index 53 sits at y = 53 × 42 = 2226 with 40-pixel items.
            AddCatalogItem("81002934", ManifoldItems);
            AddCatalogItem("81000366", ManifoldItems);
            AddCatalogItem("81016571", ManifoldItems);
            AddCatalogItem("81006651", ManifoldItems);
            AddCatalogItem("81003736", ManifoldItems);
            AddCatalogItem("81003939", ManifoldItems);
            AddCatalogItem("81005455", ManifoldItems);
            AddCatalogItem("81005369", ManifoldItems);
            AddCatalogItem("81005370", ManifoldItems);
            AddCatalogItem("81005371", ManifoldItems);
            AddCatalogItem("81005372", ManifoldItems);
            AddCatalogItem("81003400", ManifoldItems);
            AddCatalogItem("81009666", ManifoldItems);
            AddCatalogItem("81001989", ManifoldItems);
            AddCatalogItem("81005368", ManifoldItems);
            AddCatalogItem("81009351", ManifoldItems);
            AddCatalogItem("81005364", ManifoldItems);
            AddCatalogItem("81005365", ManifoldItems);
            AddCatalogItem("81005366", ManifoldItems);
            AddCatalogItem("81005367", ManifoldItems);
            AddCatalogItem("81005480", ManifoldItems);  
            AddCatalogItem("81001993", ManifoldItems);
            AddCatalogItem("81005457", ManifoldItems);
            AddCatalogItem("81001977", ManifoldItems);
            AddCatalogItem("81005425", ManifoldItems);
            AddCatalogItem("81001988", ManifoldItems);          
            AddCatalogItem("81005426", ManifoldItems);
            AddCatalogItem("81005479", ManifoldItems);
            AddCatalogItem("81006634", ManifoldItems);
            AddCatalogItem("81001541", ManifoldItems);
            AddCatalogItem("81011084", ManifoldItems);
            AddCatalogItem("81011085", ManifoldItems);
            AddCatalogItem("81011086", ManifoldItems);
            AddCatalogItem("81011087", ManifoldItems);
            AddCatalogItem("81007329", ManifoldItems);
            AddCatalogItem("81011159", ManifoldItems);
            AddCatalogItem("81011160", ManifoldItems);
            AddCatalogItem("81003402", ManifoldItems);
            AddCatalogItem("81001525", ManifoldItems);
            AddCatalogItem("81003497", ManifoldItems);
            AddCatalogItem("81004517", ManifoldItems);
            AddCatalogItem("81001996", ManifoldItems);
            AddCatalogItem("81005373", ManifoldItems);
            AddCatalogItem("81001527", ManifoldItems);
            AddCatalogItem("81001543", ManifoldItems);
            AddCatalogItem("81003193", ManifoldItems);
            AddCatalogItem("81003194", ManifoldItems);
            AddCatalogItem("81003195", ManifoldItems);
            AddCatalogItem("81003196", ManifoldItems);
            AddCatalogItem("81000550", ManifoldItems);
            AddCatalogItem("81000552", ManifoldItems);
            AddCatalogItem("81000553", ManifoldItems);
            AddCatalogItem("81000554", ManifoldItems);
            AddCatalogItem("81000558", ManifoldItems);

            // Leaf list for PageType.CopperManifolds, 2-pixel gap, Back to Manifolds.
            CopperManifolds = new ArrayList();
            // 20 codes. Index 19 sits at y = 19 × 42 = 798 with 40-pixel items.
            AddCatalogItem("81001937", CopperManifolds);
            AddCatalogItem("81001940", CopperManifolds);
            AddCatalogItem("81016963", CopperManifolds);
            AddCatalogItem("81016964", CopperManifolds);
            AddCatalogItem("81010694", CopperManifolds);
            AddCatalogItem("81010692", CopperManifolds);
            AddCatalogItem("81001944", CopperManifolds);
            AddCatalogItem("81001951", CopperManifolds);
            AddCatalogItem("81000100", CopperManifolds);
            AddCatalogItem("81000101", CopperManifolds);
            AddCatalogItem("81000102", CopperManifolds);
            AddCatalogItem("81000103", CopperManifolds);
            AddCatalogItem("81000344", CopperManifolds);
            AddCatalogItem("81003371", CopperManifolds);
            AddCatalogItem("81004854", CopperManifolds);
            AddCatalogItem("81003372", CopperManifolds);
            AddCatalogItem("81000452", CopperManifolds);
            AddCatalogItem("81000454", CopperManifolds);
            AddCatalogItem("81000455", CopperManifolds);
            AddCatalogItem("81000456", CopperManifolds);

            // Part list for PageType.SmartTrac, reached straight from Main. It uses the 20-pixel
            // gap.
            SmartTracItems = new ArrayList();
            // Three codes, at y = 0, 60 and 120 with 40-pixel items.
            AddCatalogItem("81016822", SmartTracItems);
            AddCatalogItem("81019329", SmartTracItems);
            AddCatalogItem("81016823", SmartTracItems);

            // All six lists in this group are created before any is filled. AddCatalogItem builds
            // the item first and then calls list.Add. Filling a list before its new ArrayList line
            // would therefore throw NullReferenceException after the item had already been built.
            this.HeatWeaveItems = new ArrayList();
            this.HeatMatrixItems = new ArrayList();
            this.UnderFloorItems = new ArrayList();
            this.HeatWeaveControlsItems = new ArrayList();
            this.HeatWeaveMatItems = new ArrayList();
            this.HeatWeaveWarmWireItems = new ArrayList();


            // Category list for PageType.HeatWeave, whose Back goes to Main. Its five sub-pages,
            // HeatWeaveMat, HeatWeaveWarmWire, HeatWeaveControls, HeatMatrix and UnderFloor, all
            // set Back to HeatWeave.
            AddCatalogItem("SunTouchMat", HeatWeaveItems);
            AddCatalogItem("SunTouchWarmWire", HeatWeaveItems);
            AddCatalogItem("SunTouchControls", HeatWeaveItems);
            AddCatalogItem("HeatMatrix", HeatWeaveItems);
            AddCatalogItem("UnderFloor", HeatWeaveItems);

            // Leaf list for PageType.HeatWeaveControls, 2-pixel gap.
            AddCatalogItem("81019079", HeatWeaveControlsItems);
            AddCatalogItem("81019075", HeatWeaveControlsItems);
            AddCatalogItem("81019088", HeatWeaveControlsItems);
            AddCatalogItem("81007474", HeatWeaveControlsItems);
            AddCatalogItem("81007142", HeatWeaveControlsItems);
            AddCatalogItem("81000051", HeatWeaveControlsItems);
            AddCatalogItem("81000052", HeatWeaveControlsItems);
            AddCatalogItem("81000054", HeatWeaveControlsItems);
            AddCatalogItem("81019083", HeatWeaveControlsItems);
            AddCatalogItem("81009178", HeatWeaveControlsItems);
            AddCatalogItem("81007407", HeatWeaveControlsItems);
            AddCatalogItem("81005277", HeatWeaveControlsItems);

            // Leaf list for PageType.HeatWeaveMat, 2-pixel gap.
            AddCatalogItem("81017075", HeatWeaveMatItems);
            AddCatalogItem("81017076", HeatWeaveMatItems);
            AddCatalogItem("81009684", HeatWeaveMatItems);
            AddCatalogItem("81009685", HeatWeaveMatItems);
            AddCatalogItem("81009686", HeatWeaveMatItems);
            AddCatalogItem("81009687", HeatWeaveMatItems);
            AddCatalogItem("81009688", HeatWeaveMatItems);
            AddCatalogItem("81009689", HeatWeaveMatItems);
            AddCatalogItem("81009690", HeatWeaveMatItems);
            AddCatalogItem("81009691", HeatWeaveMatItems);
            AddCatalogItem("81009692", HeatWeaveMatItems);
            AddCatalogItem("81009693", HeatWeaveMatItems);
            AddCatalogItem("81009694", HeatWeaveMatItems);
            AddCatalogItem("81009695", HeatWeaveMatItems);
            AddCatalogItem("81010512", HeatWeaveMatItems);
            AddCatalogItem("81010513", HeatWeaveMatItems);
            AddCatalogItem("81010514", HeatWeaveMatItems);
            AddCatalogItem("81010515", HeatWeaveMatItems);
            AddCatalogItem("81010516", HeatWeaveMatItems);
            AddCatalogItem("81010517", HeatWeaveMatItems);
            AddCatalogItem("81010518", HeatWeaveMatItems);
            AddCatalogItem("81002184", HeatWeaveMatItems);
            AddCatalogItem("81002188", HeatWeaveMatItems);
            AddCatalogItem("81002194", HeatWeaveMatItems);
            AddCatalogItem("81002200", HeatWeaveMatItems);
            AddCatalogItem("81002209", HeatWeaveMatItems);
            AddCatalogItem("81002220", HeatWeaveMatItems);
            AddCatalogItem("81002266", HeatWeaveMatItems);
            AddCatalogItem("81002268", HeatWeaveMatItems);
            AddCatalogItem("81002272", HeatWeaveMatItems);
            AddCatalogItem("81002277", HeatWeaveMatItems);
            AddCatalogItem("81002286", HeatWeaveMatItems);
            AddCatalogItem("81002406", HeatWeaveMatItems);
            AddCatalogItem("81002183", HeatWeaveMatItems);
            AddCatalogItem("81007233", HeatWeaveMatItems);
            AddCatalogItem("81002197", HeatWeaveMatItems);
            AddCatalogItem("81007234", HeatWeaveMatItems);
            AddCatalogItem("81002208", HeatWeaveMatItems);
            AddCatalogItem("81007235", HeatWeaveMatItems);
            AddCatalogItem("81002217", HeatWeaveMatItems);
            AddCatalogItem("81007236", HeatWeaveMatItems);
            AddCatalogItem("81002226", HeatWeaveMatItems);
            AddCatalogItem("81002234", HeatWeaveMatItems);
            AddCatalogItem("81002240", HeatWeaveMatItems);
            AddCatalogItem("81002246", HeatWeaveMatItems);
            AddCatalogItem("81018554", HeatWeaveMatItems);
            AddCatalogItem("81018555", HeatWeaveMatItems);
            AddCatalogItem("81002265", HeatWeaveMatItems);
            AddCatalogItem("81002269", HeatWeaveMatItems);
            AddCatalogItem("81002274", HeatWeaveMatItems);
            AddCatalogItem("81002279", HeatWeaveMatItems);
            AddCatalogItem("81002284", HeatWeaveMatItems);
            AddCatalogItem("81002288", HeatWeaveMatItems);
            AddCatalogItem("81002293", HeatWeaveMatItems);
            AddCatalogItem("81002407", HeatWeaveMatItems);
            AddCatalogItem("81002410", HeatWeaveMatItems);
            AddCatalogItem("81002415", HeatWeaveMatItems);
            AddCatalogItem("81002419", HeatWeaveMatItems);
            AddCatalogItem("81002422", HeatWeaveMatItems);
            AddCatalogItem("81008556", HeatWeaveMatItems);
            AddCatalogItem("81008557", HeatWeaveMatItems);
            AddCatalogItem("81016649", HeatWeaveMatItems);
            AddCatalogItem("81016650", HeatWeaveMatItems);
            AddCatalogItem("81016651", HeatWeaveMatItems);
            AddCatalogItem("81016652", HeatWeaveMatItems);
            AddCatalogItem("81016653", HeatWeaveMatItems);
            AddCatalogItem("81016654", HeatWeaveMatItems);
            AddCatalogItem("81016690", HeatWeaveMatItems);
            AddCatalogItem("81016755", HeatWeaveMatItems);
            AddCatalogItem("81016656", HeatWeaveMatItems);
            AddCatalogItem("81016665", HeatWeaveMatItems);
            AddCatalogItem("81016657", HeatWeaveMatItems);
            AddCatalogItem("81016658", HeatWeaveMatItems);
            AddCatalogItem("81018824", HeatWeaveMatItems);
            AddCatalogItem("81018825", HeatWeaveMatItems);
            AddCatalogItem("81016659", HeatWeaveMatItems);
            AddCatalogItem("81016660", HeatWeaveMatItems);
            AddCatalogItem("81016661", HeatWeaveMatItems);
            AddCatalogItem("81016662", HeatWeaveMatItems);
            AddCatalogItem("81016663", HeatWeaveMatItems);
            AddCatalogItem("81016664", HeatWeaveMatItems);
            AddCatalogItem("81016665", HeatWeaveMatItems);
            AddCatalogItem("81016666", HeatWeaveMatItems);
            AddCatalogItem("81016667", HeatWeaveMatItems);
            AddCatalogItem("81016668", HeatWeaveMatItems);
            AddCatalogItem("81016669", HeatWeaveMatItems);
            AddCatalogItem("81016670", HeatWeaveMatItems);
            AddCatalogItem("81018826", HeatWeaveMatItems);
            AddCatalogItem("81018827", HeatWeaveMatItems);

            // Leaf list for PageType.HeatWeaveWarmWire, 2-pixel gap.
            AddCatalogItem("81018089", HeatWeaveWarmWireItems);
            AddCatalogItem("81018090", HeatWeaveWarmWireItems);
            AddCatalogItem("81018091", HeatWeaveWarmWireItems);
            AddCatalogItem("81018092", HeatWeaveWarmWireItems);
            AddCatalogItem("81018093", HeatWeaveWarmWireItems);
            AddCatalogItem("81018094", HeatWeaveWarmWireItems);
            AddCatalogItem("81018095", HeatWeaveWarmWireItems);
            AddCatalogItem("81018096", HeatWeaveWarmWireItems);
            AddCatalogItem("81018097", HeatWeaveWarmWireItems);
            AddCatalogItem("81018098", HeatWeaveWarmWireItems);
            AddCatalogItem("81018099", HeatWeaveWarmWireItems);
            AddCatalogItem("81018100", HeatWeaveWarmWireItems);
            AddCatalogItem("81018101", HeatWeaveWarmWireItems);
            AddCatalogItem("81018102", HeatWeaveWarmWireItems);
            AddCatalogItem("81018103", HeatWeaveWarmWireItems);
            AddCatalogItem("81018104", HeatWeaveWarmWireItems);
            AddCatalogItem("81018105", HeatWeaveWarmWireItems);
            AddCatalogItem("81018106", HeatWeaveWarmWireItems);
            AddCatalogItem("81018107", HeatWeaveWarmWireItems);
            AddCatalogItem("81018108", HeatWeaveWarmWireItems);
            AddCatalogItem("81018109", HeatWeaveWarmWireItems);
            AddCatalogItem("81018110", HeatWeaveWarmWireItems);
            AddCatalogItem("81018111", HeatWeaveWarmWireItems);
            AddCatalogItem("81018112", HeatWeaveWarmWireItems);
            AddCatalogItem("81018113", HeatWeaveWarmWireItems);
            AddCatalogItem("81018114", HeatWeaveWarmWireItems);
            AddCatalogItem("81018115", HeatWeaveWarmWireItems);
            AddCatalogItem("81018116", HeatWeaveWarmWireItems);
            AddCatalogItem("81018117", HeatWeaveWarmWireItems);
            AddCatalogItem("81018118", HeatWeaveWarmWireItems);
            AddCatalogItem("81018119", HeatWeaveWarmWireItems);
            AddCatalogItem("81018120", HeatWeaveWarmWireItems);
            AddCatalogItem("81018121", HeatWeaveWarmWireItems);
            AddCatalogItem("81018122", HeatWeaveWarmWireItems);
            AddCatalogItem("81018123", HeatWeaveWarmWireItems);
            AddCatalogItem("81018125", HeatWeaveWarmWireItems);
            AddCatalogItem("81018127", HeatWeaveWarmWireItems);
            AddCatalogItem("81018129", HeatWeaveWarmWireItems);
            AddCatalogItem("81018131", HeatWeaveWarmWireItems);
            AddCatalogItem("81018133", HeatWeaveWarmWireItems);
            AddCatalogItem("81019558", HeatWeaveWarmWireItems);
            AddCatalogItem("81019559", HeatWeaveWarmWireItems);
            AddCatalogItem("81019560", HeatWeaveWarmWireItems);
            AddCatalogItem("81019561", HeatWeaveWarmWireItems);
            AddCatalogItem("81019562", HeatWeaveWarmWireItems);
            AddCatalogItem("81019563", HeatWeaveWarmWireItems);
            AddCatalogItem("81019564", HeatWeaveWarmWireItems);
            AddCatalogItem("81019565", HeatWeaveWarmWireItems);
            AddCatalogItem("81019566", HeatWeaveWarmWireItems);
            AddCatalogItem("81019567", HeatWeaveWarmWireItems);
            AddCatalogItem("81019568", HeatWeaveWarmWireItems);
            AddCatalogItem("81019569", HeatWeaveWarmWireItems);
            AddCatalogItem("81019570", HeatWeaveWarmWireItems);
            AddCatalogItem("81019571", HeatWeaveWarmWireItems);
            AddCatalogItem("81019572", HeatWeaveWarmWireItems);
            AddCatalogItem("81019573", HeatWeaveWarmWireItems);
            AddCatalogItem("81019574", HeatWeaveWarmWireItems);
            AddCatalogItem("81019575", HeatWeaveWarmWireItems);
            AddCatalogItem("81019576", HeatWeaveWarmWireItems);
            AddCatalogItem("81019577", HeatWeaveWarmWireItems);
            AddCatalogItem("81019578", HeatWeaveWarmWireItems);
            AddCatalogItem("81019579", HeatWeaveWarmWireItems);
            AddCatalogItem("81019580", HeatWeaveWarmWireItems);
            AddCatalogItem("81019581", HeatWeaveWarmWireItems);
            AddCatalogItem("81019582", HeatWeaveWarmWireItems);
            AddCatalogItem("81019583", HeatWeaveWarmWireItems);
            AddCatalogItem("81019584", HeatWeaveWarmWireItems);
            AddCatalogItem("81019585", HeatWeaveWarmWireItems);

            // Leaf list for PageType.HeatMatrix, 2-pixel gap. Back goes to HeatWeave, not to Main.
            AddCatalogItem("81019454", HeatMatrixItems);
            AddCatalogItem("81019455", HeatMatrixItems);
            AddCatalogItem("81019457", HeatMatrixItems);

            // Leaf list for PageType.UnderFloor, 2-pixel gap. Back goes to HeatWeave, not to Main.
            AddCatalogItem("81007125", UnderFloorItems);
            AddCatalogItem("81007126", UnderFloorItems);
            AddCatalogItem("81007127", UnderFloorItems);
            AddCatalogItem("81007128", UnderFloorItems);
            AddCatalogItem("81007129", UnderFloorItems);
            AddCatalogItem("81007134", UnderFloorItems);
            AddCatalogItem("81007135", UnderFloorItems);
            AddCatalogItem("81006826", UnderFloorItems);
            AddCatalogItem("81006827", UnderFloorItems);
            AddCatalogItem("81006828", UnderFloorItems);
            AddCatalogItem("81006829", UnderFloorItems);
            AddCatalogItem("81006830", UnderFloorItems);
            AddCatalogItem("81006831", UnderFloorItems);
            AddCatalogItem("81006832", UnderFloorItems);
            AddCatalogItem("81006835", UnderFloorItems);
            AddCatalogItem("81006836", UnderFloorItems);
            AddCatalogItem("81006837", UnderFloorItems);
            AddCatalogItem("81006838", UnderFloorItems);

            // Category list for PageType.Hydronex, whose Back goes to Main. It lists only the P, D
            // and Z series. The VIP and S series have PageType members and SetPageType cases but
            // no entry here.
            HydronexItems = new ArrayList();
            // Three category entries on the default gap, at y = 0, 60 and 120 with 40-pixel items.
            AddCatalogItem("HydronexPSeries", HydronexItems);
            AddCatalogItem("HydronexDSeries", HydronexItems);
            AddCatalogItem("HydronexZSeries", HydronexItems);

            // Leaf list for PageType.HydronexPSeries, 2-pixel gap, Back to Hydronex.
            HydronexPSeriesItems = new ArrayList();
            // 15 codes. Index 14 sits at y = 14 × 42 = 588 with 40-pixel items.
            AddCatalogItem("81015287", HydronexPSeriesItems);
            AddCatalogItem("81015288", HydronexPSeriesItems);
            AddCatalogItem("81015290", HydronexPSeriesItems);
            AddCatalogItem("81015291", HydronexPSeriesItems);
            AddCatalogItem("81015292", HydronexPSeriesItems);
            AddCatalogItem("81010373", HydronexPSeriesItems);
            AddCatalogItem("81010374", HydronexPSeriesItems);
            AddCatalogItem("81011587", HydronexPSeriesItems);
            AddCatalogItem("81015294", HydronexPSeriesItems);
            AddCatalogItem("81015295", HydronexPSeriesItems);
            AddCatalogItem("81015296", HydronexPSeriesItems);
            AddCatalogItem("81015297", HydronexPSeriesItems);
            AddCatalogItem("81010375", HydronexPSeriesItems);
            AddCatalogItem("81011865", HydronexPSeriesItems);
            AddCatalogItem("81015246", HydronexPSeriesItems);

            // Leaf list for PageType.HydronexDSeries, 2-pixel gap, Back to Hydronex.
            HydronexDSeriesItems = new ArrayList();
            // 88 codes, each one higher than the last. Index 87 sits at y = 87 × 42 = 3654 with
            // 40-pixel items.
            AddCatalogItem("81015091", HydronexDSeriesItems);
            AddCatalogItem("81015092", HydronexDSeriesItems);
            AddCatalogItem("81015093", HydronexDSeriesItems);
            AddCatalogItem("81015094", HydronexDSeriesItems);
            AddCatalogItem("81015095", HydronexDSeriesItems);
            AddCatalogItem("81015096", HydronexDSeriesItems);
            AddCatalogItem("81015097", HydronexDSeriesItems);
            AddCatalogItem("81015098", HydronexDSeriesItems);
            AddCatalogItem("81015099", HydronexDSeriesItems);
            AddCatalogItem("81015100", HydronexDSeriesItems);
            AddCatalogItem("81015101", HydronexDSeriesItems);
            AddCatalogItem("81015102", HydronexDSeriesItems);
            AddCatalogItem("81015103", HydronexDSeriesItems);
            AddCatalogItem("81015104", HydronexDSeriesItems);
            AddCatalogItem("81015105", HydronexDSeriesItems);
            AddCatalogItem("81015106", HydronexDSeriesItems);
            AddCatalogItem("81015107", HydronexDSeriesItems);
            AddCatalogItem("81015108", HydronexDSeriesItems);
            AddCatalogItem("81015109", HydronexDSeriesItems);
            AddCatalogItem("81015110", HydronexDSeriesItems);
            AddCatalogItem("81015111", HydronexDSeriesItems);
            AddCatalogItem("81015112", HydronexDSeriesItems);
            AddCatalogItem("81015113", HydronexDSeriesItems);
            AddCatalogItem("81015114", HydronexDSeriesItems);
            AddCatalogItem("81015115", HydronexDSeriesItems);
            AddCatalogItem("81015116", HydronexDSeriesItems);
            AddCatalogItem("81015117", HydronexDSeriesItems);
            AddCatalogItem("81015118", HydronexDSeriesItems);
            AddCatalogItem("81015119", HydronexDSeriesItems);
            AddCatalogItem("81015120", HydronexDSeriesItems);
            AddCatalogItem("81015121", HydronexDSeriesItems);
            AddCatalogItem("81015122", HydronexDSeriesItems);
            AddCatalogItem("81015123", HydronexDSeriesItems);
            AddCatalogItem("81015124", HydronexDSeriesItems);
            AddCatalogItem("81015125", HydronexDSeriesItems);
            AddCatalogItem("81015126", HydronexDSeriesItems);
            AddCatalogItem("81015127", HydronexDSeriesItems);
            AddCatalogItem("81015128", HydronexDSeriesItems);
            AddCatalogItem("81015129", HydronexDSeriesItems);
            AddCatalogItem("81015130", HydronexDSeriesItems);
            AddCatalogItem("81015131", HydronexDSeriesItems);
            AddCatalogItem("81015132", HydronexDSeriesItems);
            AddCatalogItem("81015133", HydronexDSeriesItems);
            AddCatalogItem("81015134", HydronexDSeriesItems);
            AddCatalogItem("81015135", HydronexDSeriesItems);
            AddCatalogItem("81015136", HydronexDSeriesItems);
            AddCatalogItem("81015137", HydronexDSeriesItems);
            AddCatalogItem("81015138", HydronexDSeriesItems);
            AddCatalogItem("81015139", HydronexDSeriesItems);
            AddCatalogItem("81015140", HydronexDSeriesItems);
            AddCatalogItem("81015141", HydronexDSeriesItems);
            AddCatalogItem("81015142", HydronexDSeriesItems);
            AddCatalogItem("81015143", HydronexDSeriesItems);
            AddCatalogItem("81015144", HydronexDSeriesItems);
            AddCatalogItem("81015145", HydronexDSeriesItems);
            AddCatalogItem("81015146", HydronexDSeriesItems);
            AddCatalogItem("81015147", HydronexDSeriesItems);
            AddCatalogItem("81015148", HydronexDSeriesItems);
            AddCatalogItem("81015149", HydronexDSeriesItems);
            AddCatalogItem("81015150", HydronexDSeriesItems);
            AddCatalogItem("81015151", HydronexDSeriesItems);
            AddCatalogItem("81015152", HydronexDSeriesItems);
            AddCatalogItem("81015153", HydronexDSeriesItems);
            AddCatalogItem("81015154", HydronexDSeriesItems);
            AddCatalogItem("81015155", HydronexDSeriesItems);
            AddCatalogItem("81015156", HydronexDSeriesItems);
            AddCatalogItem("81015157", HydronexDSeriesItems);
            AddCatalogItem("81015158", HydronexDSeriesItems);
            AddCatalogItem("81015159", HydronexDSeriesItems);
            AddCatalogItem("81015160", HydronexDSeriesItems);
            AddCatalogItem("81015161", HydronexDSeriesItems);
            AddCatalogItem("81015162", HydronexDSeriesItems);
            AddCatalogItem("81015163", HydronexDSeriesItems);
            AddCatalogItem("81015164", HydronexDSeriesItems);
            AddCatalogItem("81015165", HydronexDSeriesItems);
            AddCatalogItem("81015166", HydronexDSeriesItems);
            AddCatalogItem("81015167", HydronexDSeriesItems);
            AddCatalogItem("81015168", HydronexDSeriesItems);
            AddCatalogItem("81015169", HydronexDSeriesItems);
            AddCatalogItem("81015170", HydronexDSeriesItems);
            AddCatalogItem("81015171", HydronexDSeriesItems);
            AddCatalogItem("81015172", HydronexDSeriesItems);
            AddCatalogItem("81015173", HydronexDSeriesItems);
            AddCatalogItem("81015174", HydronexDSeriesItems);
            AddCatalogItem("81015175", HydronexDSeriesItems);
            AddCatalogItem("81015176", HydronexDSeriesItems);
            AddCatalogItem("81015177", HydronexDSeriesItems);
            AddCatalogItem("81015178", HydronexDSeriesItems);

            // Leaf list for PageType.HydronexZSeries, 2-pixel gap, Back to Hydronex.
            HydronexZSeriesItems = new ArrayList();
            // 47 codes. Index 46 sits at y = 46 × 42 = 1932 with 40-pixel items.
            AddCatalogItem("81005851", HydronexZSeriesItems);
            AddCatalogItem("81005852", HydronexZSeriesItems);
            AddCatalogItem("81005853", HydronexZSeriesItems);
            AddCatalogItem("81005854", HydronexZSeriesItems);
            AddCatalogItem("81005855", HydronexZSeriesItems);
            AddCatalogItem("81005856", HydronexZSeriesItems);
            AddCatalogItem("81005857", HydronexZSeriesItems);
            AddCatalogItem("81005792", HydronexZSeriesItems);
            AddCatalogItem("81005793", HydronexZSeriesItems);
            AddCatalogItem("81005794", HydronexZSeriesItems);
            AddCatalogItem("81005795", HydronexZSeriesItems);
            AddCatalogItem("81005858", HydronexZSeriesItems);
            AddCatalogItem("81005859", HydronexZSeriesItems);
            AddCatalogItem("81005860", HydronexZSeriesItems);
            AddCatalogItem("81005861", HydronexZSeriesItems);
            AddCatalogItem("81005862", HydronexZSeriesItems);
            AddCatalogItem("81005863", HydronexZSeriesItems);
            AddCatalogItem("81005864", HydronexZSeriesItems);
            AddCatalogItem("81005796", HydronexZSeriesItems);
            AddCatalogItem("81005797", HydronexZSeriesItems);
            AddCatalogItem("81005798", HydronexZSeriesItems);
            AddCatalogItem("81005799", HydronexZSeriesItems);
            AddCatalogItem("81005865", HydronexZSeriesItems);
            AddCatalogItem("81005866", HydronexZSeriesItems);
            AddCatalogItem("81005867", HydronexZSeriesItems);
            AddCatalogItem("81005868", HydronexZSeriesItems);
            AddCatalogItem("81005869", HydronexZSeriesItems);
            AddCatalogItem("81005870", HydronexZSeriesItems);
            AddCatalogItem("81005871", HydronexZSeriesItems);
            AddCatalogItem("81005872", HydronexZSeriesItems);
            AddCatalogItem("81005873", HydronexZSeriesItems);
            AddCatalogItem("81005874", HydronexZSeriesItems);
            AddCatalogItem("81005875", HydronexZSeriesItems);
            AddCatalogItem("81005876", HydronexZSeriesItems);
            AddCatalogItem("81005877", HydronexZSeriesItems);
            AddCatalogItem("81005879", HydronexZSeriesItems);
            AddCatalogItem("81005880", HydronexZSeriesItems);
            AddCatalogItem("81005881", HydronexZSeriesItems);
            AddCatalogItem("81005882", HydronexZSeriesItems);
            AddCatalogItem("81005883", HydronexZSeriesItems);
            AddCatalogItem("81005884", HydronexZSeriesItems);
            AddCatalogItem("81005885", HydronexZSeriesItems);
            AddCatalogItem("81005886", HydronexZSeriesItems);
            AddCatalogItem("81005887", HydronexZSeriesItems);
            AddCatalogItem("81005888", HydronexZSeriesItems);
            AddCatalogItem("81005889", HydronexZSeriesItems);
            AddCatalogItem("81005890", HydronexZSeriesItems);

            // These lists are created but left empty, so the VIP and S series pages show an empty
            // panel. They still need non-null lists: RefreshCatalogItems enumerates whatever
            // SetPageType assigns, and a null list would throw.
            HydronexVIPSeriesItems = new ArrayList();
            HydronexSSeriesItems = new ArrayList();

            // All seven WaterPEX lists are created before any is filled, for the same reason as
            // the HeatWeave group above.
            WaterPEXItems = new ArrayList();
            WaterPEXTubingItems = new ArrayList();
            WaterPEXATubingItems = new ArrayList();
            WaterPEXFittingsItems = new ArrayList();
            WaterPEXAFittingsItems = new ArrayList();
            WaterPEXManifoldsItems = new ArrayList();
            WaterPEXAccessoriesItems = new ArrayList();

            // Category list for PageType.WaterPEX, whose Back goes to Main. All six of its
            // sub-pages set Back to WaterPEX and use the 2-pixel gap.
            AddCatalogItem("WaterPEXTubing", WaterPEXItems);
            AddCatalogItem("WaterPEXATubing", WaterPEXItems);
            AddCatalogItem("WaterPEXFittings", WaterPEXItems);
            AddCatalogItem("WaterPEXAFittings", WaterPEXItems);
            AddCatalogItem("WaterPEXManifolds", WaterPEXItems);
            AddCatalogItem("WaterPEXAccessories", WaterPEXItems);

            // Leaf list for PageType.WaterPEXTubing. These codes are seven characters with a
            // leading zero. They are kept as strings, so the zero survives; turning them into
            // numbers would change them.
            AddCatalogItem("0650375", WaterPEXTubingItems);	
            AddCatalogItem("0650377", WaterPEXTubingItems);
            AddCatalogItem("0651057", WaterPEXTubingItems);
            AddCatalogItem("0650996", WaterPEXTubingItems);
            AddCatalogItem("0650378", WaterPEXTubingItems);
            AddCatalogItem("0650379", WaterPEXTubingItems);
            AddCatalogItem("0650380", WaterPEXTubingItems);
            AddCatalogItem("0651000", WaterPEXTubingItems);
            AddCatalogItem("0650381", WaterPEXTubingItems);
            AddCatalogItem("0650382", WaterPEXTubingItems);
            AddCatalogItem("0650372", WaterPEXTubingItems);
            AddCatalogItem("0650320", WaterPEXTubingItems);
            AddCatalogItem("0650383", WaterPEXTubingItems);
            AddCatalogItem("0650384", WaterPEXTubingItems);
            AddCatalogItem("0650385", WaterPEXTubingItems);
            AddCatalogItem("0651055", WaterPEXTubingItems);
            AddCatalogItem("0650997", WaterPEXTubingItems);
            AddCatalogItem("0650386", WaterPEXTubingItems);
            AddCatalogItem("0650387", WaterPEXTubingItems);
            AddCatalogItem("0650388", WaterPEXTubingItems);
            AddCatalogItem("0651056", WaterPEXTubingItems);
            AddCatalogItem("0651001", WaterPEXTubingItems);
            AddCatalogItem("0650389", WaterPEXTubingItems);
            AddCatalogItem("0650390", WaterPEXTubingItems);
            AddCatalogItem("0650371", WaterPEXTubingItems);
            AddCatalogItem("0650321", WaterPEXTubingItems);
            AddCatalogItem("0650374", WaterPEXTubingItems);
            AddCatalogItem("0650391", WaterPEXTubingItems);
            AddCatalogItem("0650392", WaterPEXTubingItems);
            AddCatalogItem("0650393", WaterPEXTubingItems);
            AddCatalogItem("0650394", WaterPEXTubingItems);
            AddCatalogItem("0651035", WaterPEXTubingItems);
            AddCatalogItem("0650998", WaterPEXTubingItems);
            AddCatalogItem("0650395", WaterPEXTubingItems);
            AddCatalogItem("0650396", WaterPEXTubingItems);
            AddCatalogItem("0650397", WaterPEXTubingItems);
            AddCatalogItem("0651036", WaterPEXTubingItems);
            AddCatalogItem("0651002", WaterPEXTubingItems);
            AddCatalogItem("0650398", WaterPEXTubingItems);
            AddCatalogItem("0650399", WaterPEXTubingItems);
            AddCatalogItem("0650400", WaterPEXTubingItems);
            AddCatalogItem("0651024", WaterPEXTubingItems);
            AddCatalogItem("0650401", WaterPEXTubingItems);
            AddCatalogItem("0650402", WaterPEXTubingItems);
            AddCatalogItem("0650403", WaterPEXTubingItems);
            AddCatalogItem("0651090", WaterPEXTubingItems);
            AddCatalogItem("0651091", WaterPEXTubingItems);
            AddCatalogItem("0651092", WaterPEXTubingItems);
            AddCatalogItem("0650404", WaterPEXTubingItems);
            AddCatalogItem("0651026", WaterPEXTubingItems);
            AddCatalogItem("0650405", WaterPEXTubingItems);
            AddCatalogItem("0651029", WaterPEXTubingItems);
            AddCatalogItem("0651081", WaterPEXTubingItems);
            AddCatalogItem("0650406", WaterPEXTubingItems);
            AddCatalogItem("0650407", WaterPEXTubingItems);
            AddCatalogItem("0651025", WaterPEXTubingItems);
            AddCatalogItem("0651028", WaterPEXTubingItems);
            AddCatalogItem("0651082", WaterPEXTubingItems);
            AddCatalogItem("0650408", WaterPEXTubingItems);
            AddCatalogItem("0650409", WaterPEXTubingItems);
            AddCatalogItem("0651027", WaterPEXTubingItems);
            AddCatalogItem("0650410", WaterPEXTubingItems);
            AddCatalogItem("0650411", WaterPEXTubingItems);
            AddCatalogItem("0651093", WaterPEXTubingItems);
            AddCatalogItem("0651094", WaterPEXTubingItems);
            AddCatalogItem("0651010", WaterPEXTubingItems);
            AddCatalogItem("0651011", WaterPEXTubingItems);
            AddCatalogItem("0651012", WaterPEXTubingItems);
            AddCatalogItem("0651013", WaterPEXTubingItems);
            AddCatalogItem("0651014", WaterPEXTubingItems);
            AddCatalogItem("0651015", WaterPEXTubingItems);
            AddCatalogItem("0651018", WaterPEXTubingItems);
            AddCatalogItem("0651020", WaterPEXTubingItems);
            AddCatalogItem("0651017", WaterPEXTubingItems);
            AddCatalogItem("0651019", WaterPEXTubingItems);
            AddCatalogItem("0651042", WaterPEXTubingItems);

            // Leaf list for PageType.WaterPEXATubing. It holds seven-character codes with a
            // leading zero, like the tubing list above.
            AddCatalogItem("0653303", WaterPEXATubingItems);
            AddCatalogItem("0653337", WaterPEXATubingItems);
            AddCatalogItem("0653304", WaterPEXATubingItems);
            AddCatalogItem("0653306", WaterPEXATubingItems);
            AddCatalogItem("0653340", WaterPEXATubingItems);
            AddCatalogItem("0653307", WaterPEXATubingItems);
            AddCatalogItem("0653308", WaterPEXATubingItems);
            AddCatalogItem("0653300", WaterPEXATubingItems);
            AddCatalogItem("0653297", WaterPEXATubingItems);
            AddCatalogItem("0653311", WaterPEXATubingItems);
            AddCatalogItem("0653338", WaterPEXATubingItems);
            AddCatalogItem("0653312", WaterPEXATubingItems);
            AddCatalogItem("0653314", WaterPEXATubingItems);
            AddCatalogItem("0653341", WaterPEXATubingItems);
            AddCatalogItem("0653315", WaterPEXATubingItems);
            AddCatalogItem("0653316", WaterPEXATubingItems);
            AddCatalogItem("0653299", WaterPEXATubingItems);
            AddCatalogItem("0653298", WaterPEXATubingItems);
            AddCatalogItem("0653317", WaterPEXATubingItems);
            AddCatalogItem("0653319", WaterPEXATubingItems);
            AddCatalogItem("0653339", WaterPEXATubingItems);
            AddCatalogItem("0653320", WaterPEXATubingItems);
            AddCatalogItem("0653322", WaterPEXATubingItems);
            AddCatalogItem("0653342", WaterPEXATubingItems);
            AddCatalogItem("0653323", WaterPEXATubingItems);
            AddCatalogItem("0653324", WaterPEXATubingItems);
            AddCatalogItem("0653325", WaterPEXATubingItems);
            AddCatalogItem("0653353", WaterPEXATubingItems);
            AddCatalogItem("0653329", WaterPEXATubingItems);
            AddCatalogItem("0653330", WaterPEXATubingItems);
            AddCatalogItem("0653331", WaterPEXATubingItems);
            AddCatalogItem("0653332", WaterPEXATubingItems);
            AddCatalogItem("0653333", WaterPEXATubingItems);
            AddCatalogItem("0653334", WaterPEXATubingItems);

            // Leaf list for PageType.WaterPEXFittings.
            AddCatalogItem("0651800", WaterPEXFittingsItems);
            AddCatalogItem("0651801", WaterPEXFittingsItems);
            AddCatalogItem("0651802", WaterPEXFittingsItems);
            AddCatalogItem("0651803", WaterPEXFittingsItems);
            AddCatalogItem("0651806", WaterPEXFittingsItems);
            AddCatalogItem("0651807", WaterPEXFittingsItems);
            AddCatalogItem("0651804", WaterPEXFittingsItems);
            AddCatalogItem("0651805", WaterPEXFittingsItems);
            AddCatalogItem("0651808", WaterPEXFittingsItems);
            AddCatalogItem("0651809", WaterPEXFittingsItems);
            AddCatalogItem("0651810", WaterPEXFittingsItems);
            AddCatalogItem("0651811", WaterPEXFittingsItems);
            AddCatalogItem("0653023", WaterPEXFittingsItems);
            AddCatalogItem("0653024", WaterPEXFittingsItems);
            AddCatalogItem("0653025", WaterPEXFittingsItems);
            AddCatalogItem("0653026", WaterPEXFittingsItems);
            AddCatalogItem("0653027", WaterPEXFittingsItems);
            AddCatalogItem("0653028", WaterPEXFittingsItems);
            AddCatalogItem("0653029", WaterPEXFittingsItems);
            AddCatalogItem("0653030", WaterPEXFittingsItems);
            AddCatalogItem("0653031", WaterPEXFittingsItems);
            AddCatalogItem("0653153", WaterPEXFittingsItems);
            AddCatalogItem("0653032", WaterPEXFittingsItems);
            AddCatalogItem("0653155", WaterPEXFittingsItems);
            AddCatalogItem("0653033", WaterPEXFittingsItems);
            AddCatalogItem("0653162", WaterPEXFittingsItems);
            AddCatalogItem("0653161", WaterPEXFittingsItems);
            AddCatalogItem("0653035", WaterPEXFittingsItems);
            AddCatalogItem("0653036", WaterPEXFittingsItems);
            AddCatalogItem("0653038", WaterPEXFittingsItems);
            AddCatalogItem("0653039", WaterPEXFittingsItems);
            AddCatalogItem("0653040", WaterPEXFittingsItems);
            AddCatalogItem("0653041", WaterPEXFittingsItems);
            AddCatalogItem("0653154", WaterPEXFittingsItems);
            AddCatalogItem("0653043", WaterPEXFittingsItems);
            AddCatalogItem("0653044", WaterPEXFittingsItems);
            AddCatalogItem("0653169", WaterPEXFittingsItems);
            AddCatalogItem("0653005", WaterPEXFittingsItems);
            AddCatalogItem("0653006", WaterPEXFittingsItems);
            AddCatalogItem("0653007", WaterPEXFittingsItems);
            AddCatalogItem("0653008", WaterPEXFittingsItems);
            AddCatalogItem("0653009", WaterPEXFittingsItems);
            AddCatalogItem("0653151", WaterPEXFittingsItems);
            AddCatalogItem("0653010", WaterPEXFittingsItems);
            AddCatalogItem("0653168", WaterPEXFittingsItems);
            AddCatalogItem("0653011", WaterPEXFittingsItems);
            AddCatalogItem("0653012", WaterPEXFittingsItems);
            AddCatalogItem("0653013", WaterPEXFittingsItems);
            AddCatalogItem("0653159", WaterPEXFittingsItems);
            AddCatalogItem("0653014", WaterPEXFittingsItems);
            AddCatalogItem("0653015", WaterPEXFittingsItems);
            AddCatalogItem("0653016", WaterPEXFittingsItems);
            AddCatalogItem("0653017", WaterPEXFittingsItems);
            AddCatalogItem("0653152", WaterPEXFittingsItems);
            AddCatalogItem("0653019", WaterPEXFittingsItems);
            AddCatalogItem("0653020", WaterPEXFittingsItems);
            AddCatalogItem("0653021", WaterPEXFittingsItems);
            AddCatalogItem("0653045", WaterPEXFittingsItems);
            AddCatalogItem("0653046", WaterPEXFittingsItems);
            AddCatalogItem("0653047", WaterPEXFittingsItems);
            AddCatalogItem("0653048", WaterPEXFittingsItems);
            AddCatalogItem("0653049", WaterPEXFittingsItems);
            AddCatalogItem("0653050", WaterPEXFittingsItems);
            AddCatalogItem("0653051", WaterPEXFittingsItems);
            AddCatalogItem("0653053", WaterPEXFittingsItems);
            AddCatalogItem("0653052", WaterPEXFittingsItems);
            AddCatalogItem("0653055", WaterPEXFittingsItems);
            AddCatalogItem("0653056", WaterPEXFittingsItems);
            AddCatalogItem("0653057", WaterPEXFittingsItems);
            AddCatalogItem("0653058", WaterPEXFittingsItems);
            AddCatalogItem("0653059", WaterPEXFittingsItems);
            AddCatalogItem("0653060", WaterPEXFittingsItems);
            AddCatalogItem("0653068", WaterPEXFittingsItems);
            AddCatalogItem("0653071", WaterPEXFittingsItems);
            AddCatalogItem("0653070", WaterPEXFittingsItems);
            AddCatalogItem("0653069", WaterPEXFittingsItems);
            AddCatalogItem("0653073", WaterPEXFittingsItems);
            AddCatalogItem("0653072", WaterPEXFittingsItems);
            AddCatalogItem("0653074", WaterPEXFittingsItems);
            AddCatalogItem("0653075", WaterPEXFittingsItems);
            AddCatalogItem("0653076", WaterPEXFittingsItems);
            AddCatalogItem("0653077", WaterPEXFittingsItems);
            AddCatalogItem("0653079", WaterPEXFittingsItems);
            AddCatalogItem("0653078", WaterPEXFittingsItems);
            AddCatalogItem("0653080", WaterPEXFittingsItems);
            AddCatalogItem("0653081", WaterPEXFittingsItems);
            AddCatalogItem("0653082", WaterPEXFittingsItems);
            AddCatalogItem("0653083", WaterPEXFittingsItems);
            AddCatalogItem("0653156", WaterPEXFittingsItems);
            AddCatalogItem("0653157", WaterPEXFittingsItems);
            AddCatalogItem("0653088", WaterPEXFittingsItems);
            AddCatalogItem("0653087", WaterPEXFittingsItems);
            AddCatalogItem("0653089", WaterPEXFittingsItems);
            AddCatalogItem("0653094", WaterPEXFittingsItems);
            AddCatalogItem("0653090", WaterPEXFittingsItems);
            AddCatalogItem("0653091", WaterPEXFittingsItems);
            AddCatalogItem("0653093", WaterPEXFittingsItems);
            AddCatalogItem("0653099", WaterPEXFittingsItems);
            AddCatalogItem("0653097", WaterPEXFittingsItems);
            AddCatalogItem("0653098", WaterPEXFittingsItems);
            AddCatalogItem("0653100", WaterPEXFittingsItems);
            AddCatalogItem("0653101", WaterPEXFittingsItems);
            AddCatalogItem("0653102", WaterPEXFittingsItems);
            AddCatalogItem("0653103", WaterPEXFittingsItems);
            AddCatalogItem("0653104", WaterPEXFittingsItems);
            AddCatalogItem("0653158", WaterPEXFittingsItems);
            AddCatalogItem("0653105", WaterPEXFittingsItems);
            AddCatalogItem("0653106", WaterPEXFittingsItems);
            AddCatalogItem("0653107", WaterPEXFittingsItems);
            AddCatalogItem("0653108", WaterPEXFittingsItems);
            AddCatalogItem("0653109", WaterPEXFittingsItems);
            AddCatalogItem("0653110", WaterPEXFittingsItems);
            AddCatalogItem("0653111", WaterPEXFittingsItems);
            AddCatalogItem("0653112", WaterPEXFittingsItems);
            AddCatalogItem("0653113", WaterPEXFittingsItems);
            AddCatalogItem("0653115", WaterPEXFittingsItems);
            AddCatalogItem("0653163", WaterPEXFittingsItems);
            AddCatalogItem("0653118", WaterPEXFittingsItems);
            AddCatalogItem("0653119", WaterPEXFittingsItems);
            AddCatalogItem("0653164", WaterPEXFittingsItems);
            AddCatalogItem("0653121", WaterPEXFittingsItems);

            // A second run of codes for the same list. These appear after the earlier entries on
            // the page.
            AddCatalogItem("0650686", WaterPEXFittingsItems);
            AddCatalogItem("0650685", WaterPEXFittingsItems);
            AddCatalogItem("0650690", WaterPEXFittingsItems);
            AddCatalogItem("0650689", WaterPEXFittingsItems);
            AddCatalogItem("0650688", WaterPEXFittingsItems);
            AddCatalogItem("0650691", WaterPEXFittingsItems);
            AddCatalogItem("0650687", WaterPEXFittingsItems);
            AddCatalogItem("0650693", WaterPEXFittingsItems);
            AddCatalogItem("0650692", WaterPEXFittingsItems);
            AddCatalogItem("0650694", WaterPEXFittingsItems);
            AddCatalogItem("0650695", WaterPEXFittingsItems);
            AddCatalogItem("0650696", WaterPEXFittingsItems);
            AddCatalogItem("0650698", WaterPEXFittingsItems);
            AddCatalogItem("0650801", WaterPEXFittingsItems);
            AddCatalogItem("0650800", WaterPEXFittingsItems);
            AddCatalogItem("0650699", WaterPEXFittingsItems);

            // Leaf list for PageType.WaterPEXAFittings. It mixes eight-digit codes, many of which
            // also appear in PEXFittingsItems, with seven-digit codes. Each call makes a separate
            // control, so the two pages never share an instance.
            AddCatalogItem("81019370", WaterPEXAFittingsItems);
            AddCatalogItem("81019376", WaterPEXAFittingsItems);
            AddCatalogItem("81019394", WaterPEXAFittingsItems);
            AddCatalogItem("81019371", WaterPEXAFittingsItems);
            AddCatalogItem("81019377", WaterPEXAFittingsItems);
            AddCatalogItem("81019395", WaterPEXAFittingsItems);
            AddCatalogItem("81019759", WaterPEXAFittingsItems);
            AddCatalogItem("81019758", WaterPEXAFittingsItems);
            AddCatalogItem("81019380", WaterPEXAFittingsItems);
            AddCatalogItem("81019398", WaterPEXAFittingsItems);
            AddCatalogItem("81019757", WaterPEXAFittingsItems);
            AddCatalogItem("81019756", WaterPEXAFittingsItems);
            AddCatalogItem("81019379", WaterPEXAFittingsItems);
            AddCatalogItem("81019397", WaterPEXAFittingsItems);
            AddCatalogItem("81019770", WaterPEXAFittingsItems);
            AddCatalogItem("81019769", WaterPEXAFittingsItems);
            AddCatalogItem("81019768", WaterPEXAFittingsItems);
            AddCatalogItem("81019767", WaterPEXAFittingsItems);
            AddCatalogItem("81019372", WaterPEXAFittingsItems);
            AddCatalogItem("81019378", WaterPEXAFittingsItems);
            AddCatalogItem("81019396", WaterPEXAFittingsItems);
            AddCatalogItem("81019765", WaterPEXAFittingsItems);
            AddCatalogItem("81019766", WaterPEXAFittingsItems);
            AddCatalogItem("81019375", WaterPEXAFittingsItems);
            AddCatalogItem("81019390", WaterPEXAFittingsItems);
            AddCatalogItem("81019391", WaterPEXAFittingsItems);
            AddCatalogItem("81019392", WaterPEXAFittingsItems);
            AddCatalogItem("81019760", WaterPEXAFittingsItems);
            AddCatalogItem("81020168", WaterPEXAFittingsItems);
            // A seven-character code inside the eight-digit run. Nothing groups codes by length,
            // so it is shown exactly between its neighbours in call order.
            AddCatalogItem("0653398", WaterPEXAFittingsItems);
            AddCatalogItem("81020167", WaterPEXAFittingsItems);
            AddCatalogItem("81020169", WaterPEXAFittingsItems);
            AddCatalogItem("81019381", WaterPEXAFittingsItems);
            AddCatalogItem("81019399", WaterPEXAFittingsItems);
            AddCatalogItem("81019373", WaterPEXAFittingsItems);
            AddCatalogItem("81019387", WaterPEXAFittingsItems);
            AddCatalogItem("81019374", WaterPEXAFittingsItems);
            AddCatalogItem("81019393", WaterPEXAFittingsItems);
            AddCatalogItem("81019764", WaterPEXAFittingsItems);
            AddCatalogItem("81019762", WaterPEXAFittingsItems);
            AddCatalogItem("81019763", WaterPEXAFittingsItems);
            AddCatalogItem("81019761", WaterPEXAFittingsItems);
            AddCatalogItem("0653381", WaterPEXAFittingsItems);
            AddCatalogItem("0653382", WaterPEXAFittingsItems);
            AddCatalogItem("0653374", WaterPEXAFittingsItems);
            AddCatalogItem("0653383", WaterPEXAFittingsItems);
            AddCatalogItem("0653375", WaterPEXAFittingsItems);
            AddCatalogItem("0653384", WaterPEXAFittingsItems);
            AddCatalogItem("0653376", WaterPEXAFittingsItems);
            AddCatalogItem("0653385", WaterPEXAFittingsItems);
            AddCatalogItem("0653386", WaterPEXAFittingsItems);
            AddCatalogItem("0653391", WaterPEXAFittingsItems);
            AddCatalogItem("0653389", WaterPEXAFittingsItems);
            AddCatalogItem("0653390", WaterPEXAFittingsItems);
            AddCatalogItem("0653387", WaterPEXAFittingsItems);
            AddCatalogItem("0653388", WaterPEXAFittingsItems);
            AddCatalogItem("0653400", WaterPEXAFittingsItems);
            AddCatalogItem("0653401", WaterPEXAFittingsItems);
            AddCatalogItem("0653399", WaterPEXAFittingsItems);
            AddCatalogItem("0653377", WaterPEXAFittingsItems);
            AddCatalogItem("0653380", WaterPEXAFittingsItems);
            AddCatalogItem("0653378", WaterPEXAFittingsItems);
            AddCatalogItem("0653379", WaterPEXAFittingsItems);
            AddCatalogItem("0653395", WaterPEXAFittingsItems);
            AddCatalogItem("0653392", WaterPEXAFittingsItems);
            AddCatalogItem("0653396", WaterPEXAFittingsItems);
            AddCatalogItem("0653393", WaterPEXAFittingsItems);
            AddCatalogItem("0653397", WaterPEXAFittingsItems);
            AddCatalogItem("0653394", WaterPEXAFittingsItems);
            AddCatalogItem("81019400", WaterPEXAFittingsItems);
            AddCatalogItem("81019401", WaterPEXAFittingsItems);
            AddCatalogItem("81020170", WaterPEXAFittingsItems);
            AddCatalogItem("81019403", WaterPEXAFittingsItems);
            AddCatalogItem("81020171", WaterPEXAFittingsItems);
            AddCatalogItem("81019755", WaterPEXAFittingsItems);

            // Leaf list for PageType.WaterPEXManifolds. Codes keep their leading zero as strings.
            AddCatalogItem("0121097", WaterPEXManifoldsItems);
            AddCatalogItem("0121098", WaterPEXManifoldsItems);
            AddCatalogItem("0121099", WaterPEXManifoldsItems);
            AddCatalogItem("0121100", WaterPEXManifoldsItems);
            AddCatalogItem("0121101", WaterPEXManifoldsItems);
            AddCatalogItem("0121102", WaterPEXManifoldsItems);
            AddCatalogItem("0121103", WaterPEXManifoldsItems);
            AddCatalogItem("0121104", WaterPEXManifoldsItems);
            AddCatalogItem("0121105", WaterPEXManifoldsItems);
            AddCatalogItem("0121106", WaterPEXManifoldsItems);
            AddCatalogItem("0121107", WaterPEXManifoldsItems);
            AddCatalogItem("0121108", WaterPEXManifoldsItems);
            AddCatalogItem("0121110", WaterPEXManifoldsItems);
            AddCatalogItem("0121111", WaterPEXManifoldsItems);
            AddCatalogItem("0121112", WaterPEXManifoldsItems);
            AddCatalogItem("0121113", WaterPEXManifoldsItems);
            AddCatalogItem("0121114", WaterPEXManifoldsItems);
            AddCatalogItem("0121116", WaterPEXManifoldsItems);
            AddCatalogItem("0121117", WaterPEXManifoldsItems);
            AddCatalogItem("0121118", WaterPEXManifoldsItems);
            AddCatalogItem("0121119", WaterPEXManifoldsItems);
            AddCatalogItem("0121121", WaterPEXManifoldsItems);
            AddCatalogItem("0121122", WaterPEXManifoldsItems);
            AddCatalogItem("0121123", WaterPEXManifoldsItems);
            AddCatalogItem("0121124", WaterPEXManifoldsItems);
            AddCatalogItem("0121125", WaterPEXManifoldsItems);
            AddCatalogItem("0121126", WaterPEXManifoldsItems);
            AddCatalogItem("0121128", WaterPEXManifoldsItems);
            AddCatalogItem("0121129", WaterPEXManifoldsItems);
            AddCatalogItem("0121140", WaterPEXManifoldsItems);
            AddCatalogItem("0121130", WaterPEXManifoldsItems);
            AddCatalogItem("0121131", WaterPEXManifoldsItems);
            AddCatalogItem("0121135", WaterPEXManifoldsItems);
            AddCatalogItem("0121136", WaterPEXManifoldsItems);
            AddCatalogItem("0121138", WaterPEXManifoldsItems);

            // Leaf list for PageType.WaterPEXAccessories. It mixes eight-digit and seven-digit
            // codes; order here is display order.
            AddCatalogItem("81019935", WaterPEXAccessoriesItems);
            AddCatalogItem("81019936", WaterPEXAccessoriesItems);
            AddCatalogItem("81019938", WaterPEXAccessoriesItems);
            AddCatalogItem("81019940", WaterPEXAccessoriesItems);
            AddCatalogItem("81019946", WaterPEXAccessoriesItems);
            AddCatalogItem("0121141", WaterPEXAccessoriesItems);
            AddCatalogItem("0121142", WaterPEXAccessoriesItems);
            AddCatalogItem("0121143", WaterPEXAccessoriesItems);
            AddCatalogItem("0121148", WaterPEXAccessoriesItems);
            AddCatalogItem("0121149", WaterPEXAccessoriesItems);
            AddCatalogItem("0650477", WaterPEXAccessoriesItems);
            AddCatalogItem("0650478", WaterPEXAccessoriesItems);
            AddCatalogItem("0653000", WaterPEXAccessoriesItems);
            AddCatalogItem("0653001", WaterPEXAccessoriesItems);
            AddCatalogItem("0653002", WaterPEXAccessoriesItems);
            AddCatalogItem("0653003", WaterPEXAccessoriesItems);
            AddCatalogItem("0653004", WaterPEXAccessoriesItems);
            AddCatalogItem("0121151", WaterPEXAccessoriesItems);
            AddCatalogItem("0121152", WaterPEXAccessoriesItems);
            AddCatalogItem("0121153", WaterPEXAccessoriesItems);
            AddCatalogItem("0121155", WaterPEXAccessoriesItems);
            AddCatalogItem("0650538", WaterPEXAccessoriesItems);
            AddCatalogItem("0650539", WaterPEXAccessoriesItems);
            AddCatalogItem("0650540", WaterPEXAccessoriesItems);
            AddCatalogItem("0650541", WaterPEXAccessoriesItems);
            AddCatalogItem("0650542", WaterPEXAccessoriesItems);
            AddCatalogItem("0650543", WaterPEXAccessoriesItems);
            AddCatalogItem("0650544", WaterPEXAccessoriesItems);
            AddCatalogItem("0651815", WaterPEXAccessoriesItems);
            AddCatalogItem("0651816", WaterPEXAccessoriesItems);
            AddCatalogItem("0651817", WaterPEXAccessoriesItems);
            AddCatalogItem("0651818", WaterPEXAccessoriesItems);
            AddCatalogItem("0650545", WaterPEXAccessoriesItems);
            AddCatalogItem("0650546", WaterPEXAccessoriesItems);
            AddCatalogItem("0650547", WaterPEXAccessoriesItems);
            AddCatalogItem("0650548", WaterPEXAccessoriesItems);
            AddCatalogItem("0650549", WaterPEXAccessoriesItems);
            AddCatalogItem("0650550", WaterPEXAccessoriesItems);
            AddCatalogItem("0650551", WaterPEXAccessoriesItems);
            AddCatalogItem("0650552", WaterPEXAccessoriesItems);
            AddCatalogItem("0650553", WaterPEXAccessoriesItems);
            AddCatalogItem("0650554", WaterPEXAccessoriesItems);
            AddCatalogItem("0653064", WaterPEXAccessoriesItems);
            AddCatalogItem("0653065", WaterPEXAccessoriesItems);
            AddCatalogItem("0653148", WaterPEXAccessoriesItems);
            AddCatalogItem("0653149", WaterPEXAccessoriesItems);
            AddCatalogItem("0653170", WaterPEXAccessoriesItems);
            AddCatalogItem("0653171", WaterPEXAccessoriesItems);
            AddCatalogItem("0653122", WaterPEXAccessoriesItems);
            AddCatalogItem("0653123", WaterPEXAccessoriesItems);
            AddCatalogItem("0653125", WaterPEXAccessoriesItems);
            AddCatalogItem("0653126", WaterPEXAccessoriesItems);
            AddCatalogItem("0653124", WaterPEXAccessoriesItems);
            AddCatalogItem("0653128", WaterPEXAccessoriesItems);
            AddCatalogItem("0653129", WaterPEXAccessoriesItems);
            AddCatalogItem("0653132", WaterPEXAccessoriesItems);
            AddCatalogItem("0653133", WaterPEXAccessoriesItems);
            AddCatalogItem("0653134", WaterPEXAccessoriesItems);
            AddCatalogItem("0653135", WaterPEXAccessoriesItems);
            AddCatalogItem("0653137", WaterPEXAccessoriesItems);
            AddCatalogItem("0653138", WaterPEXAccessoriesItems);
            AddCatalogItem("0653139", WaterPEXAccessoriesItems);
            AddCatalogItem("0650655", WaterPEXAccessoriesItems);
            AddCatalogItem("0650656", WaterPEXAccessoriesItems);
            AddCatalogItem("0650657", WaterPEXAccessoriesItems);
            AddCatalogItem("0650658", WaterPEXAccessoriesItems);
            AddCatalogItem("0650659", WaterPEXAccessoriesItems);
            AddCatalogItem("0650660", WaterPEXAccessoriesItems);
            AddCatalogItem("0650662", WaterPEXAccessoriesItems);
            AddCatalogItem("0650665", WaterPEXAccessoriesItems);
            AddCatalogItem("0650666", WaterPEXAccessoriesItems);
            AddCatalogItem("0650667", WaterPEXAccessoriesItems);
            AddCatalogItem("0650668", WaterPEXAccessoriesItems);
            AddCatalogItem("0650669", WaterPEXAccessoriesItems);
            AddCatalogItem("0650671", WaterPEXAccessoriesItems);
            AddCatalogItem("0650673", WaterPEXAccessoriesItems);
            AddCatalogItem("0650674", WaterPEXAccessoriesItems);
            AddCatalogItem("0650675", WaterPEXAccessoriesItems);
            AddCatalogItem("0650679", WaterPEXAccessoriesItems);
            AddCatalogItem("0650680", WaterPEXAccessoriesItems);
            AddCatalogItem("0650681", WaterPEXAccessoriesItems);
            AddCatalogItem("0650807", WaterPEXAccessoriesItems);
            AddCatalogItem("0650808", WaterPEXAccessoriesItems);
            AddCatalogItem("0650809", WaterPEXAccessoriesItems);
            AddCatalogItem("0650810", WaterPEXAccessoriesItems);
            AddCatalogItem("0650811", WaterPEXAccessoriesItems);
            AddCatalogItem("0650818", WaterPEXAccessoriesItems);
            AddCatalogItem("0650819", WaterPEXAccessoriesItems);
            AddCatalogItem("0650820", WaterPEXAccessoriesItems);
            AddCatalogItem("0650822", WaterPEXAccessoriesItems);
            AddCatalogItem("0650826", WaterPEXAccessoriesItems);
            AddCatalogItem("0650827", WaterPEXAccessoriesItems);
            AddCatalogItem("0650828", WaterPEXAccessoriesItems);
            AddCatalogItem("0650829", WaterPEXAccessoriesItems);
            AddCatalogItem("0650830", WaterPEXAccessoriesItems);
            AddCatalogItem("0650832", WaterPEXAccessoriesItems);
            AddCatalogItem("0650833", WaterPEXAccessoriesItems);
            AddCatalogItem("0650834", WaterPEXAccessoriesItems);
            AddCatalogItem("0650835", WaterPEXAccessoriesItems);
            AddCatalogItem("0650836", WaterPEXAccessoriesItems);
            AddCatalogItem("0650837", WaterPEXAccessoriesItems);
            AddCatalogItem("0650838", WaterPEXAccessoriesItems);
            AddCatalogItem("0650839", WaterPEXAccessoriesItems);
            AddCatalogItem("0650840", WaterPEXAccessoriesItems);
            AddCatalogItem("0650841", WaterPEXAccessoriesItems);
            AddCatalogItem("0650842", WaterPEXAccessoriesItems);
            AddCatalogItem("0650903", WaterPEXAccessoriesItems);
            AddCatalogItem("0650904", WaterPEXAccessoriesItems);
            AddCatalogItem("0650905", WaterPEXAccessoriesItems);
            AddCatalogItem("0650906", WaterPEXAccessoriesItems);
            AddCatalogItem("0650912", WaterPEXAccessoriesItems);
            AddCatalogItem("0650913", WaterPEXAccessoriesItems);
            AddCatalogItem("0650914", WaterPEXAccessoriesItems);
            AddCatalogItem("0650915", WaterPEXAccessoriesItems);
            AddCatalogItem("0650911", WaterPEXAccessoriesItems);
            AddCatalogItem("0650927", WaterPEXAccessoriesItems);
            AddCatalogItem("0650864", WaterPEXAccessoriesItems);
            AddCatalogItem("0650928", WaterPEXAccessoriesItems);
            AddCatalogItem("0651059", WaterPEXAccessoriesItems);
            AddCatalogItem("0651060", WaterPEXAccessoriesItems);
            AddCatalogItem("0650929", WaterPEXAccessoriesItems);
            AddCatalogItem("0650930", WaterPEXAccessoriesItems);
            AddCatalogItem("0650931", WaterPEXAccessoriesItems);
            AddCatalogItem("0650932", WaterPEXAccessoriesItems);
            AddCatalogItem("0650872", WaterPEXAccessoriesItems);
            AddCatalogItem("0651072", WaterPEXAccessoriesItems);
            AddCatalogItem("0651016", WaterPEXAccessoriesItems);
            AddCatalogItem("0650866", WaterPEXAccessoriesItems);
            AddCatalogItem("0650888", WaterPEXAccessoriesItems);
            AddCatalogItem("0650889", WaterPEXAccessoriesItems);
            AddCatalogItem("0650901", WaterPEXAccessoriesItems);
            AddCatalogItem("0650921", WaterPEXAccessoriesItems);
            AddCatalogItem("0650922", WaterPEXAccessoriesItems);
            AddCatalogItem("0650923", WaterPEXAccessoriesItems);
            AddCatalogItem("0653144", WaterPEXAccessoriesItems);
            // Last of the 1681 AddCatalogItem calls in this method; the flag below is set only
            // once control gets past it.
            AddCatalogItem("0653145", WaterPEXAccessoriesItems);

            // Reached only after every list above is filled without an exception.
            this.finishedSetup = true;
        }

        /// <summary>
        /// Shows the page for pageType. It records the page type, points CurrentCatalogItems at
        /// that page's own list (no copy is made), records the parent page for Back, and rebuilds
        /// the panel. A value with no case, such as an integer cast to PageType, still updates
        /// catalogPageType but leaves the list and the Back target from the previous page in place.
        /// </summary>
        public void SetPageType(MaterialsControl.PageType pageType)
		{
			// Set before the switch so RefreshCatalogItems chooses the spacing for the new page.
			catalogPageType = pageType;
			// Every declared member has a case, 46 in all, and each case sets exactly parentPage
			// and CurrentCatalogItems. The list a case picks must already exist, because a null
			// list makes the foreach in RefreshCatalogItems throw NullReferenceException.
			// SetupPages creates all 46 lists, so this holds once the constructor has run.
			switch(pageType)
			{
                case MaterialsControl.PageType.Main:
                    // Main is its own parent, so Back at the top level only redraws Main.
                    this.parentPage = MaterialsControl.PageType.Main;
                    CurrentCatalogItems = MainItems;
                    break;

                // One level below Main: one Back reaches Main, and a second Back only redraws
                // Main.
                case MaterialsControl.PageType.Onix:
                    this.parentPage = MaterialsControl.PageType.Main;
                    CurrentCatalogItems = OnixItems;
                    break;

                // Two levels below Main: Back goes to Onix, then to Main. OnixTubing is a 2-pixel
                // label, so its items stack tightly.
                case MaterialsControl.PageType.OnixTubing:
                    this.parentPage = MaterialsControl.PageType.Onix;
                    CurrentCatalogItems = OnixTubingItems;
                    break;

                case MaterialsControl.PageType.OnixClamps:
                    this.parentPage = MaterialsControl.PageType.Onix;
                    CurrentCatalogItems = OnixClampsItems;
                    break;

                case MaterialsControl.PageType.OnixFittings:
                    this.parentPage = MaterialsControl.PageType.Onix;
                    CurrentCatalogItems = OnixFittingsItems;
                    break;

                // Same shape as Onix: a category under Main with three leaf pages.
                case MaterialsControl.PageType.PEX:
                    this.parentPage = MaterialsControl.PageType.Main;
                    CurrentCatalogItems = PEXItems;
                    break;

                // From here the first Back shows the three PEX categories and the second shows
                // Main.
                case MaterialsControl.PageType.PEXTubing:
                    this.parentPage = MaterialsControl.PageType.PEX;
                    CurrentCatalogItems = PEXTubingItems;
                    break;

                case MaterialsControl.PageType.PEXRings:
                    this.parentPage = MaterialsControl.PageType.PEX;
                    CurrentCatalogItems = PEXRingItems;
                    break;

                // All 136 controls already exist, so this case costs the GC.Collect plus one
                // GetQuantity call and one panel Add per item.
                case MaterialsControl.PageType.PEXFittings:
                    this.parentPage = MaterialsControl.PageType.PEX;
                    CurrentCatalogItems = PEXFittingsItems;
                    break;

                // Category under Main with two children, both of which return here on Back.
                case MaterialsControl.PageType.PEXAL:
                    this.parentPage = MaterialsControl.PageType.Main;
                    CurrentCatalogItems = PEXALItems;
                    break;

                case MaterialsControl.PageType.PEXALTubing:
                    this.parentPage = MaterialsControl.PageType.PEXAL;
                    CurrentCatalogItems = PEXALTubingItems;
                    break;

                case MaterialsControl.PageType.PEXALFittings:
                    this.parentPage = MaterialsControl.PageType.PEXAL;
                    CurrentCatalogItems = PEXALFittingsItems;
                    break;
                
                // Reached straight from Main and returning there. Unlike ProMeltControls, which
                // holds some of the same codes, it takes the default 20-pixel gap.
                case MaterialsControl.PageType.Controls:
                    this.parentPage = MaterialsControl.PageType.Main;
                    CurrentCatalogItems = ControlsItems;
                    break;

                // Three items, the smallest part page reached straight from Main.
                case MaterialsControl.PageType.SmartTrac:
                    this.parentPage = MaterialsControl.PageType.Main;
                    CurrentCatalogItems = SmartTracItems;
                    break;

                // A single Back from here reaches Main, because there is no category level between
                // them.
                case MaterialsControl.PageType.Fasteners:
                    this.parentPage = MaterialsControl.PageType.Main;
                    CurrentCatalogItems = FastenersItems;
                    break;

                // Also returns straight to Main. Its items are separate instances from any
                // ManifoldItems entries with the same codes.
                case MaterialsControl.PageType.HydronicAccessories:
                    this.parentPage = MaterialsControl.PageType.Main;
                    CurrentCatalogItems = HydronicAccessoriesItems;
                    break;

                // Back from this page goes to Main.
                case MaterialsControl.PageType.HeatWeave:
                    this.parentPage = MaterialsControl.PageType.Main;
                    CurrentCatalogItems = HeatWeaveItems;
                    break;

                // Its parent is HeatWeave, so from HeatMatrix the first Back shows HeatWeave's
                // five entries and the second shows Main.
                case MaterialsControl.PageType.HeatMatrix:
                    this.parentPage = MaterialsControl.PageType.HeatWeave;
                    CurrentCatalogItems = HeatMatrixItems;
                    break;

                // Same parent and spacing as HeatMatrix: two Backs reach Main.
                case MaterialsControl.PageType.UnderFloor:
                    this.parentPage = MaterialsControl.PageType.HeatWeave;
                    CurrentCatalogItems = UnderFloorItems;
                    break;

                // The largest HeatWeave child, 89 calls; all of its controls are reused on every
                // visit.
                case MaterialsControl.PageType.HeatWeaveMat:
                    this.parentPage = MaterialsControl.PageType.HeatWeave;
                    CurrentCatalogItems = HeatWeaveMatItems;
                    break;

                case MaterialsControl.PageType.HeatWeaveWarmWire:
                    this.parentPage = MaterialsControl.PageType.HeatWeave;
                    CurrentCatalogItems = HeatWeaveWarmWireItems;
                    break;

                case MaterialsControl.PageType.HeatWeaveControls:
                    this.parentPage = MaterialsControl.PageType.HeatWeave;
                    CurrentCatalogItems = HeatWeaveControlsItems;
                    break;

                // Parent of six leaf pages, the most of any category here.
                case MaterialsControl.PageType.WaterPEX:
                    this.parentPage = MaterialsControl.PageType.Main;
                    CurrentCatalogItems = WaterPEXItems;
                    break;

                // Back shows the six WaterPEX entries, then Main.
                case MaterialsControl.PageType.WaterPEXTubing:
                    this.parentPage = MaterialsControl.PageType.WaterPEX;
                    CurrentCatalogItems = WaterPEXTubingItems;
                    break;

                case MaterialsControl.PageType.WaterPEXATubing:
                    this.parentPage = MaterialsControl.PageType.WaterPEX;
                    CurrentCatalogItems = WaterPEXATubingItems;
                    break;

                // The longest page, 137 entries. With 40-pixel items the last one's bottom edge is
                // at 5712 + 40 = 5752 pixels.
                case MaterialsControl.PageType.WaterPEXFittings:
                    this.parentPage = MaterialsControl.PageType.WaterPEX;
                    CurrentCatalogItems = WaterPEXFittingsItems;
                    break;

                // Some of this page's codes also appear on PEXFittings, but each page keeps its
                // own controls, so showing one page never removes items from the other.
                case MaterialsControl.PageType.WaterPEXAFittings:
                    this.parentPage = MaterialsControl.PageType.WaterPEX;
                    CurrentCatalogItems = WaterPEXAFittingsItems;
                    break;

                case MaterialsControl.PageType.WaterPEXManifolds:
                    this.parentPage = MaterialsControl.PageType.WaterPEX;
                    CurrentCatalogItems = WaterPEXManifoldsItems;
                    break;

                case MaterialsControl.PageType.WaterPEXAccessories:
                    this.parentPage = MaterialsControl.PageType.WaterPEX;
                    CurrentCatalogItems = WaterPEXAccessoriesItems;
                    break;

                // Category under Main whose three children are selected by the next three cases.
                case MaterialsControl.PageType.Manifolds:
                    this.parentPage = MaterialsControl.PageType.Main;
                    CurrentCatalogItems = Manifolds;
                    break;

                // ManifoldItems is both a PageType member and the name of the list field assigned
                // here.
                case MaterialsControl.PageType.ManifoldItems:
                    this.parentPage = MaterialsControl.PageType.Manifolds;
                    CurrentCatalogItems = ManifoldItems;
                    break;

                // Back shows the three Manifolds entries, then Main.
                case MaterialsControl.PageType.StainlessSteelManifolds:
                    this.parentPage = MaterialsControl.PageType.Manifolds;
                    CurrentCatalogItems = StainlessSteelManifolds;
                    break;

                case MaterialsControl.PageType.CopperManifolds:
                    this.parentPage = MaterialsControl.PageType.Manifolds;
                    CurrentCatalogItems = CopperManifolds;
                    break;

                // Category under Main; all five series cases below return here.
                case MaterialsControl.PageType.Hydronex:
                    this.parentPage = MaterialsControl.PageType.Main;
                    CurrentCatalogItems = HydronexItems;
                    break;

                // Back from any series page, including the two empty ones, shows the Hydronex
                // category list.
                case MaterialsControl.PageType.HydronexPSeries:
                    this.parentPage = MaterialsControl.PageType.Hydronex;
                    CurrentCatalogItems = HydronexPSeriesItems;
                    break;

                // 88 items at the 2-pixel gap, laid out fresh on every visit from the same
                // controls.
                case MaterialsControl.PageType.HydronexDSeries:
                    this.parentPage = MaterialsControl.PageType.Hydronex;
                    CurrentCatalogItems = HydronexDSeriesItems;
                    break;

                case MaterialsControl.PageType.HydronexZSeries:
                    this.parentPage = MaterialsControl.PageType.Hydronex;
                    CurrentCatalogItems = HydronexZSeriesItems;
                    break;

                // This case and the next one show the empty lists created in SetupPages.
                case MaterialsControl.PageType.HydronexVIPSeries:
                    this.parentPage = MaterialsControl.PageType.Hydronex;
                    CurrentCatalogItems = HydronexVIPSeriesItems;
                    break;

                case MaterialsControl.PageType.HydronexSSeries:
                    this.parentPage = MaterialsControl.PageType.Hydronex;
                    CurrentCatalogItems = HydronexSSeriesItems;
                    break;

                // ProMelt's three children come back here, and ProMelt itself returns to Main.
                case MaterialsControl.PageType.ProMelt:
                    this.parentPage = MaterialsControl.PageType.Main;
                    CurrentCatalogItems = ProMeltItems;
                    break;

                // Back shows ProMelt's three entries, then Main.
                case MaterialsControl.PageType.ProMeltCable:
                    this.parentPage = MaterialsControl.PageType.ProMelt;
                    CurrentCatalogItems = ProMeltCableItems;
                    break;

                case MaterialsControl.PageType.ProMeltMat:
                    this.parentPage = MaterialsControl.PageType.ProMelt;
                    CurrentCatalogItems = ProMeltMatItems;
                    break;

                case MaterialsControl.PageType.ProMeltControls:
                    this.parentPage = MaterialsControl.PageType.ProMelt;
                    CurrentCatalogItems = ProMeltControlsItems;
                    break;

                // Category under Main with two children.
                case MaterialsControl.PageType.RFlex:
                    this.parentPage = MaterialsControl.PageType.Main;
                    CurrentCatalogItems = RFlexItems;
                    break;

                // Back shows the two RFlex entries, then Main.
                case MaterialsControl.PageType.RFlexPipe:
                    this.parentPage = MaterialsControl.PageType.RFlex;
                    CurrentCatalogItems = RFlexPipeItems;
                    break;

                // Every parent set in this switch is either Main or a page whose own parent is
                // Main. From any page, at most two Backs therefore reach Main.
                case MaterialsControl.PageType.RFlexAccessories:
                    this.parentPage = MaterialsControl.PageType.RFlex;
                    CurrentCatalogItems = RFlexAccessoriesItems;
                    break;
            }
            // Forces a full, blocking collection on every page change, before the panel is
            // rebuilt.
            GC.Collect();
            // Runs last, so the layout uses both the newly assigned list and the new page type.
            RefreshCatalogItems();
		}
		
		/// <summary>
		/// Empties the list that CurrentCatalogItems refers to, not just the panel. While a catalog
		/// page is current, that list is the page's own, and it stays empty until SetupPages runs
		/// again. Search calls this only after giving CurrentCatalogItems a fresh list. The panel
		/// is not refreshed here.
		/// </summary>
		public void ClearCatalogItems()
		{
            // ArrayList.Clear only drops the references. The controls are not disposed, and any
            // that are still on pnlCatalog stay there until the next RefreshCatalogItems.
            this.CurrentCatalogItems.Clear();
		}

        /// <summary>
        /// Appends to whatever list is current. While a catalog page is shown, the item joins that
        /// page's own list and stays there for later visits. The panel is not refreshed here.
        /// </summary>
        public void AddCatalogItem(string itemType)
        {

            // The control is fully constructed before the name check, so a code that is then
            // dropped still costs one construction.
            CatalogItemControl newCatalogItem = new CatalogItemControl(itemType, this);
            // Items whose name is exactly "No Item Name" (ordinal, case-sensitive comparison) are
            // discarded. A null name throws NullReferenceException here.
            if (newCatalogItem.GetItemName().Equals("No Item Name"))
                return;
            System.Windows.MessageBox.Show("Adding: " + newCatalogItem);
            // Appends at the end of the current list. With 23 items on OnixTubing, the new one
            // becomes index 23 and, after the next refresh, sits at y = 23 × (height + 2), 966
            // with 40-pixel items.
            CurrentCatalogItems.Add(newCatalogItem);
        }

        /// <summary>
        /// Builds one item control from a code or category name and appends it to list. The control
        /// is constructed before list is touched, so a null list throws only after the control
        /// already exists. Nothing checks for duplicates, so repeating a code repeats the entry on
        /// the page.
        /// </summary>
        public void AddCatalogItem(string itemType, ArrayList list)
        {
            // Passes this, so every item, kept or dropped, receives a reference to this control
            // and its public image lists.
            CatalogItemControl newCatalogItem = new CatalogItemControl(itemType, this);
            // Same skip rule as the overload above. The rejected control is never added to any
            // list or panel.
            if (newCatalogItem.GetItemName().Equals("No Item Name"))
                return;
            // ArrayList.Add appends and its returned index is ignored. For MainItems the
            // thirteenth call gets index 12, which RefreshCatalogItems later turns into y = 12 ×
            // (height + 20).
            list.Add(newCatalogItem);
        }

        /// <summary>
        /// Replaces the panel's children with the current list, in list order from top to bottom.
        /// Controls.Clear removes the controls without disposing them, which is what allows the
        /// same item controls to be added again on the next visit. Every element must be a
        /// CatalogItemControl; any other type throws InvalidCastException in the foreach.
        /// </summary>
        public void RefreshCatalogItems()
        {
            // When the same list is shown again, as repeated Back presses on Main do, its controls
            // are removed here and re-added at positions computed from the same indexes. The
            // visible result is unchanged.
            pnlCatalog.Controls.Clear();
            // Index of the item being placed. Its vertical position is derived from this index.
            int itemCount = 0;
            // ArrayList enumeration throws InvalidOperationException if the list changes during
            // the loop, so nothing called from inside it may add to or clear CurrentCatalogItems.
            foreach(CatalogItemControl item in CurrentCatalogItems)
            {
                // Shows the project's current quantity in the item's box; the value returned is not
                // needed here.
                item.GetQuantity();
                // Leaf pages stack items 2 pixels apart. Category pages, and every page not listed
                // here, use 20 pixels. The unlisted pages include Controls, Fasteners,
                // HydronicAccessories, SmartTrac and the two empty Hydronex series. Because search
                // does not change catalogPageType, search results follow the spacing of the last
                // page shown.
                switch (catalogPageType)
                {
                    // Thirty labels share one body, one for every leaf page under a category.
                    // Category pages and the part pages reached straight from Main are absent, so
                    // they fall to default.
                    case MaterialsControl.PageType.OnixTubing:
                    case MaterialsControl.PageType.OnixClamps:
                    case MaterialsControl.PageType.OnixFittings:
                    case MaterialsControl.PageType.PEXTubing:
                    case MaterialsControl.PageType.PEXRings:
                    case MaterialsControl.PageType.PEXFittings:
                    case MaterialsControl.PageType.PEXALTubing:
                    case MaterialsControl.PageType.PEXALFittings:
                    case MaterialsControl.PageType.HeatMatrix:
                    case MaterialsControl.PageType.UnderFloor:
                    case MaterialsControl.PageType.HydronexPSeries:
                    case MaterialsControl.PageType.HydronexDSeries:
                    case MaterialsControl.PageType.HydronexZSeries:
                    case MaterialsControl.PageType.ManifoldItems:
                    case MaterialsControl.PageType.StainlessSteelManifolds:
                    case MaterialsControl.PageType.CopperManifolds:
                    case MaterialsControl.PageType.HeatWeaveMat:
                    case MaterialsControl.PageType.HeatWeaveWarmWire:
                    case MaterialsControl.PageType.HeatWeaveControls:
                    case MaterialsControl.PageType.ProMeltMat:
                    case MaterialsControl.PageType.ProMeltCable:
                    case MaterialsControl.PageType.ProMeltControls:
                    case MaterialsControl.PageType.RFlexPipe:
                    case MaterialsControl.PageType.RFlexAccessories:
                    case MaterialsControl.PageType.WaterPEXTubing:
                    case MaterialsControl.PageType.WaterPEXATubing:
                    case MaterialsControl.PageType.WaterPEXFittings:
                    case MaterialsControl.PageType.WaterPEXAFittings:
                    case MaterialsControl.PageType.WaterPEXManifolds:
                    case MaterialsControl.PageType.WaterPEXAccessories:
                        // y = index × (height + 2). With 40-pixel items, the fourth item (index 3)
                        // sits at y = 126. Each item's own Height is used, so the layout assumes
                        // every item on a page has the same height; mixed heights would overlap or
                        // leave gaps.
                        item.Location = new Point(0, itemCount * (item.Height + 2));
                        break;
                    default:
                        // Same formula with a 20-pixel gap. With 40-pixel items, index 3 sits at y
                        // = 180.
                        item.Location = new Point(0, itemCount * (item.Height + 20));
                        break;
                }
                // The location is set before the add, so the control enters the panel at its final
                // position. Items are added in list order, so the panel's Controls collection ends
                // up in the same order as the list.
                pnlCatalog.Controls.Add(item);
                // Counts placed items and is never reset inside the loop, so the nth item in the
                // list, counting from 1, is placed at index n − 1. The tenth item on a 2-pixel
                // page lands at 9 × (height + 2), 378 with 40-pixel items.
                itemCount++;
            }
        }
	
		/// <summary>
		/// Goes to the parent recorded by the last SetPageType, one level per call: WaterPEXTubing
		/// to WaterPEX, then Main, then Main again. After a search it goes to the parent of the
		/// page shown before the search, not back to that page itself.
		/// </summary>
		public void BackPage()
		{
			// Goes through SetPageType, so it also pays for GC.Collect and a full relayout, and it
			// overwrites parentPage with the parent's own parent. From ProMeltCable, the first
			// call shows ProMelt and sets parentPage to Main; the next call shows Main.
			SetPageType(parentPage);
		}

        /// <summary>
        /// Runs the text search synchronously on the calling thread and replaces the panel with the
        /// matches. Results go into a new list, so no catalog page list is altered. More than 100
        /// kept items clears the list and shows a hint instead; exactly 100 are still shown. The
        /// result text stays in lblResults after the user browses to another page.
        /// </summary>
        public void SearchForItems(string searchText)
        {
            // Set on this control for the duration of the search; the last line of the method puts
            // the default cursor back.
            this.Cursor = Cursors.WaitCursor;
            // Each element is expected to be a DataRow with a QADNumber column. Any other element
            // type throws InvalidCastException in the foreach. A missing column throws
            // ArgumentException from the DataRow indexer.
            ArrayList resultsList = Globals.SearchForItems(searchText);
            // The previous results are shown no more, so their controls are released.
            if (SearchResultItems != null)
                foreach (CatalogItemControl oldItem in SearchResultItems)
                    oldItem.Dispose();
            // A fresh list, so the ClearCatalogItems call below empties only the results and never
            // the page that was being browsed.
            CurrentCatalogItems = SearchResultItems = new ArrayList();
            // One AddCatalogItem call per row, in the order Globals.SearchForItems returned them,
            // so the panel shows results in that row order.
            foreach (DataRow searchedItem in resultsList)
            {
                // The value is trimmed and passed on as a string, so leading zeros in seven-digit
                // codes are kept.
                AddCatalogItem(searchedItem["QADNumber"].ToString().Trim(), CurrentCatalogItems);
            }
            // The count is taken after items named "No Item Name" are dropped, so it can be lower
            // than the number of rows returned. For example, 110 rows with 12 dropped shows "98
            // items found." Every control is built before this check, even ones that are about to
            // be discarded.
            if (CurrentCatalogItems.Count > 100)
            {
                // With 150 kept items this branch runs: the label shows the hint,
                // ClearCatalogItems leaves the results list with Count 0, and the refresh below
                // lays out nothing.
                lblResults.Text = "More than 100 items found.  Please narrow search.";
                // Empties only the results list; the panel itself is emptied by the refresh below.
                this.ClearCatalogItems();
            }
            else
                lblResults.Text = CurrentCatalogItems.Count + " items found.";
            // Also runs when there are too many results, so the previously shown page disappears
            // and the panel is left empty.
            this.RefreshCatalogItems();
            // Reached after the refresh, so the wait cursor covers both building and laying out
            // every result.
            this.Cursor = Cursors.Default;
        }

		#region Component Designer generated code
        /// <summary>
        /// components owns the image lists created in InitializeComponent. Item controls currently
        /// on pnlCatalog are child controls and are disposed through base.Dispose. Items held only
        /// in page lists are not children and are not reached here.
        /// </summary>
        protected override void Dispose( bool disposing )
		{
			// True when reached through Dispose(), false when called from a finalizer; only the
			// true path touches managed objects such as the container.
			if( disposing )
			{
				if (components != null) 
				{
					// Disposes everything added to the container, which here is the fourteen image
					// lists.
					components.Dispose();
				}
			}
            // Runs on both paths and after the container. The base class then disposes the child
            // controls, including the items on pnlCatalog at that moment.
            base.Dispose(disposing);
		}


		/// <summary>
		/// Designer-generated. The designer rewrites this method, so hand edits here are lost.
		/// Every image list is created with the components container.
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MaterialsControl));
            this.btnBack = new System.Windows.Forms.Button();
            this.pnlCatalog = new System.Windows.Forms.Panel();
            this.searchPanel = new System.Windows.Forms.Panel();
            this.label3 = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.lblResults = new System.Windows.Forms.Label();
            this.btnOrderSearch = new System.Windows.Forms.Button();
            this.txtSearch = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.controlsImageList = new System.Windows.Forms.ImageList(this.components);
            this.pexImageList = new System.Windows.Forms.ImageList(this.components);
            this.onixImageList = new System.Windows.Forms.ImageList(this.components);
            this.fastenersImageList = new System.Windows.Forms.ImageList(this.components);
            this.hydronicAccessoriesImageList = new System.Windows.Forms.ImageList(this.components);
            this.heatweaveImageList = new System.Windows.Forms.ImageList(this.components);
            this.manifoldImageList = new System.Windows.Forms.ImageList(this.components);
            this.hydronexImageList = new System.Windows.Forms.ImageList(this.components);
            this.pexalImageList = new System.Windows.Forms.ImageList(this.components);
            this.proMeltImageList = new System.Windows.Forms.ImageList(this.components);
            this.rflexImageList = new System.Windows.Forms.ImageList(this.components);
            this.smarttracImageList = new System.Windows.Forms.ImageList(this.components);
            this.waterpexImageList = new System.Windows.Forms.ImageList(this.components);
            this.waterpexAImageList = new System.Windows.Forms.ImageList(this.components);
            this.searchPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnBack
            // 
            this.btnBack.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnBack.Location = new System.Drawing.Point(224, 8);
            this.btnBack.Name = "btnBack";
            this.btnBack.Size = new System.Drawing.Size(104, 23);
            this.btnBack.TabIndex = 0;
            this.btnBack.Text = "Back";
            this.btnBack.Click += new System.EventHandler(this.btnBack_Click);
            // 
            // pnlCatalog
            // 
            this.pnlCatalog.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlCatalog.AutoScroll = true;
            this.pnlCatalog.BackColor = System.Drawing.Color.White;
            this.pnlCatalog.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.pnlCatalog.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.pnlCatalog.Location = new System.Drawing.Point(224, 32);
            this.pnlCatalog.Name = "pnlCatalog";
            this.pnlCatalog.Size = new System.Drawing.Size(368, 304);
            this.pnlCatalog.TabIndex = 1;
            this.pnlCatalog.Paint += new System.Windows.Forms.PaintEventHandler(this.pnlCatalog_Paint);
            // 
            // searchPanel
            // 
            this.searchPanel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)));
            this.searchPanel.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.searchPanel.Controls.Add(this.label3);
            this.searchPanel.Controls.Add(this.groupBox1);
            this.searchPanel.Controls.Add(this.lblResults);
            this.searchPanel.Controls.Add(this.btnOrderSearch);
            this.searchPanel.Controls.Add(this.txtSearch);
            this.searchPanel.Controls.Add(this.label1);
            this.searchPanel.Location = new System.Drawing.Point(0, 8);
            this.searchPanel.Name = "searchPanel";
            this.searchPanel.Size = new System.Drawing.Size(216, 328);
            this.searchPanel.TabIndex = 2;
            // 
            // label3
            // 
            this.label3.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.label3.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.Location = new System.Drawing.Point(8, 200);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(192, 112);
            this.label3.TabIndex = 5;
            this.label3.Text = "For additional information on all the parts offered by Northfield Heating, please conta" +
                "ct us or visit our website at www.northfieldheating.example";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox1.Location = new System.Drawing.Point(8, 24);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(200, 8);
            this.groupBox1.TabIndex = 4;
            this.groupBox1.TabStop = false;
            // 
            // lblResults
            // 
            this.lblResults.Location = new System.Drawing.Point(8, 112);
            this.lblResults.Name = "lblResults";
            this.lblResults.Size = new System.Drawing.Size(200, 56);
            this.lblResults.TabIndex = 3;
            this.lblResults.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // btnOrderSearch
            // 
            this.btnOrderSearch.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnOrderSearch.Location = new System.Drawing.Point(48, 80);
            this.btnOrderSearch.Name = "btnOrderSearch";
            this.btnOrderSearch.Size = new System.Drawing.Size(112, 23);
            this.btnOrderSearch.TabIndex = 2;
            this.btnOrderSearch.Text = "Find!";
            this.btnOrderSearch.Click += new System.EventHandler(this.btnOrderSearch_Click);
            // 
            // txtSearch
            // 
            this.txtSearch.Location = new System.Drawing.Point(8, 48);
            this.txtSearch.Name = "txtSearch";
            this.txtSearch.Size = new System.Drawing.Size(192, 21);
            this.txtSearch.TabIndex = 1;
            this.txtSearch.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label1
            // 
            this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(8, 8);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(200, 16);
            this.label1.TabIndex = 0;
            this.label1.Text = "- Search for Parts -";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label2
            // 
            this.label2.BackColor = System.Drawing.SystemColors.Control;
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(346, 8);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(264, 23);
            this.label2.TabIndex = 3;
            this.label2.Text = "Northfield Heating Catalog";
            this.label2.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // controlsImageList
            // 
            this.controlsImageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("controlsImageList.ImageStream")));
            this.controlsImageList.TransparentColor = System.Drawing.Color.Transparent;
            this.controlsImageList.Images.SetKeyName(0, "");
            this.controlsImageList.Images.SetKeyName(1, "");
            this.controlsImageList.Images.SetKeyName(2, "");
            this.controlsImageList.Images.SetKeyName(3, "");
            this.controlsImageList.Images.SetKeyName(4, "");
            this.controlsImageList.Images.SetKeyName(5, "");
            this.controlsImageList.Images.SetKeyName(6, "");
            this.controlsImageList.Images.SetKeyName(7, "");
            this.controlsImageList.Images.SetKeyName(8, "");
            this.controlsImageList.Images.SetKeyName(9, "");
            this.controlsImageList.Images.SetKeyName(10, "");
            this.controlsImageList.Images.SetKeyName(11, "");
            this.controlsImageList.Images.SetKeyName(12, "");
            this.controlsImageList.Images.SetKeyName(13, "");
            this.controlsImageList.Images.SetKeyName(14, "");
            this.controlsImageList.Images.SetKeyName(15, "");
            this.controlsImageList.Images.SetKeyName(16, "");
            this.controlsImageList.Images.SetKeyName(17, "");
            this.controlsImageList.Images.SetKeyName(18, "");
            this.controlsImageList.Images.SetKeyName(19, "");
            this.controlsImageList.Images.SetKeyName(20, "");
            this.controlsImageList.Images.SetKeyName(21, "");
            this.controlsImageList.Images.SetKeyName(22, "");
            this.controlsImageList.Images.SetKeyName(23, "RW SnwMltPlq.bmp");
            this.controlsImageList.Images.SetKeyName(24, "CtlImgAdpPlt012.bmp");
            this.controlsImageList.Images.SetKeyName(25, "ST_PM-519.jpg");
            // 
            // pexImageList
            // 
            this.pexImageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("pexImageList.ImageStream")));
            this.pexImageList.TransparentColor = System.Drawing.Color.Transparent;
            this.pexImageList.Images.SetKeyName(0, "PEX-PERT FCrmpSwt");
            this.pexImageList.Images.SetKeyName(1, "");
            this.pexImageList.Images.SetKeyName(2, "");
            this.pexImageList.Images.SetKeyName(3, "SST Cmp BSP");
            this.pexImageList.Images.SetKeyName(4, "");
            this.pexImageList.Images.SetKeyName(5, "");
            this.pexImageList.Images.SetKeyName(6, "PEX-PERTCnchKit");
            this.pexImageList.Images.SetKeyName(7, "");
            this.pexImageList.Images.SetKeyName(8, "");
            this.pexImageList.Images.SetKeyName(9, "PEX-PERTCrmpKit");
            this.pexImageList.Images.SetKeyName(10, "");
            this.pexImageList.Images.SetKeyName(11, "");
            this.pexImageList.Images.SetKeyName(12, "");
            this.pexImageList.Images.SetKeyName(13, "");
            this.pexImageList.Images.SetKeyName(14, "");
            this.pexImageList.Images.SetKeyName(15, "");
            this.pexImageList.Images.SetKeyName(16, "");
            this.pexImageList.Images.SetKeyName(17, "");
            this.pexImageList.Images.SetKeyName(18, "PEX Tubing");
            this.pexImageList.Images.SetKeyName(19, "");
            this.pexImageList.Images.SetKeyName(20, "");
            this.pexImageList.Images.SetKeyName(21, "");
            this.pexImageList.Images.SetKeyName(22, "PEX Sticks");
            this.pexImageList.Images.SetKeyName(23, "PERT Tubing");
            this.pexImageList.Images.SetKeyName(24, "RW MCrmpSwtEl.bmp");
            this.pexImageList.Images.SetKeyName(25, "RW CxC Tee.bmp");
            this.pexImageList.Images.SetKeyName(26, "RW CxCxC Tee.bmp");
            this.pexImageList.Images.SetKeyName(27, "RW PERT SAM.bmp");
            this.pexImageList.Images.SetKeyName(28, "RW PERT SAF.bmp");
            this.pexImageList.Images.SetKeyName(29, "RW PERT MPTM.bmp");
            this.pexImageList.Images.SetKeyName(30, "RW PERT MPTF.bmp");
            this.pexImageList.Images.SetKeyName(31, "RW PERT CPlg.bmp");
            this.pexImageList.Images.SetKeyName(32, "RW PERT SBSP.bmp");
            this.pexImageList.Images.SetKeyName(33, "RW PERT LFTee.bmp");
            this.pexImageList.Images.SetKeyName(34, "RW PERT LFElbow.bmp");
            this.pexImageList.Images.SetKeyName(35, "RW PERT LFSwElbow.bmp");
            this.pexImageList.Images.SetKeyName(36, "RW PEX Ring.bmp");
            this.pexImageList.Images.SetKeyName(37, "RW PEX RingOverlay.bmp");
            // 
            // onixImageList
            // 
            this.onixImageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("onixImageList.ImageStream")));
            this.onixImageList.TransparentColor = System.Drawing.Color.Transparent;
            this.onixImageList.Images.SetKeyName(0, "");
            this.onixImageList.Images.SetKeyName(1, "");
            this.onixImageList.Images.SetKeyName(2, "");
            this.onixImageList.Images.SetKeyName(3, "");
            this.onixImageList.Images.SetKeyName(4, "");
            this.onixImageList.Images.SetKeyName(5, "");
            this.onixImageList.Images.SetKeyName(6, "");
            this.onixImageList.Images.SetKeyName(7, "");
            this.onixImageList.Images.SetKeyName(8, "");
            this.onixImageList.Images.SetKeyName(9, "");
            this.onixImageList.Images.SetKeyName(10, "");
            this.onixImageList.Images.SetKeyName(11, "");
            this.onixImageList.Images.SetKeyName(12, "");
            this.onixImageList.Images.SetKeyName(13, "");
            // 
            // fastenersImageList
            // 
            this.fastenersImageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("fastenersImageList.ImageStream")));
            this.fastenersImageList.TransparentColor = System.Drawing.Color.Transparent;
            this.fastenersImageList.Images.SetKeyName(0, "");
            this.fastenersImageList.Images.SetKeyName(1, "");
            this.fastenersImageList.Images.SetKeyName(2, "");
            this.fastenersImageList.Images.SetKeyName(3, "");
            this.fastenersImageList.Images.SetKeyName(4, "");
            this.fastenersImageList.Images.SetKeyName(5, "");
            this.fastenersImageList.Images.SetKeyName(6, "");
            this.fastenersImageList.Images.SetKeyName(7, "");
            this.fastenersImageList.Images.SetKeyName(8, "");
            this.fastenersImageList.Images.SetKeyName(9, "");
            this.fastenersImageList.Images.SetKeyName(10, "");
            this.fastenersImageList.Images.SetKeyName(11, "");
            this.fastenersImageList.Images.SetKeyName(12, "");
            this.fastenersImageList.Images.SetKeyName(13, "");
            this.fastenersImageList.Images.SetKeyName(14, "");
            this.fastenersImageList.Images.SetKeyName(15, "");
            this.fastenersImageList.Images.SetKeyName(16, "");
            this.fastenersImageList.Images.SetKeyName(17, "");
            this.fastenersImageList.Images.SetKeyName(18, "");
            this.fastenersImageList.Images.SetKeyName(19, "");
            this.fastenersImageList.Images.SetKeyName(20, "");
            this.fastenersImageList.Images.SetKeyName(21, "");
            this.fastenersImageList.Images.SetKeyName(22, "");
            this.fastenersImageList.Images.SetKeyName(23, "");
            this.fastenersImageList.Images.SetKeyName(24, "");
            this.fastenersImageList.Images.SetKeyName(25, "");
            this.fastenersImageList.Images.SetKeyName(26, "");
            this.fastenersImageList.Images.SetKeyName(27, "");
            this.fastenersImageList.Images.SetKeyName(28, "");
            this.fastenersImageList.Images.SetKeyName(29, "");
            this.fastenersImageList.Images.SetKeyName(30, "");
            this.fastenersImageList.Images.SetKeyName(31, "");
            this.fastenersImageList.Images.SetKeyName(32, "");
            this.fastenersImageList.Images.SetKeyName(33, "");
            this.fastenersImageList.Images.SetKeyName(34, "");
            this.fastenersImageList.Images.SetKeyName(35, "");
            this.fastenersImageList.Images.SetKeyName(36, "");
            this.fastenersImageList.Images.SetKeyName(37, "");
            this.fastenersImageList.Images.SetKeyName(38, "");
            this.fastenersImageList.Images.SetKeyName(39, "");
            this.fastenersImageList.Images.SetKeyName(40, "");
            this.fastenersImageList.Images.SetKeyName(41, "");
            this.fastenersImageList.Images.SetKeyName(42, "");
            this.fastenersImageList.Images.SetKeyName(43, "");
            this.fastenersImageList.Images.SetKeyName(44, "");
            this.fastenersImageList.Images.SetKeyName(45, "");
            this.fastenersImageList.Images.SetKeyName(46, "");
            this.fastenersImageList.Images.SetKeyName(47, "");
            this.fastenersImageList.Images.SetKeyName(48, "");
            this.fastenersImageList.Images.SetKeyName(49, "");
            this.fastenersImageList.Images.SetKeyName(50, "");
            this.fastenersImageList.Images.SetKeyName(51, "");
            this.fastenersImageList.Images.SetKeyName(52, "");
            this.fastenersImageList.Images.SetKeyName(53, "");
            this.fastenersImageList.Images.SetKeyName(54, "");
            this.fastenersImageList.Images.SetKeyName(55, "");
            this.fastenersImageList.Images.SetKeyName(56, "RW_QuadRail.jpg");
            // 
            // hydronicAccessoriesImageList
            // 
            this.hydronicAccessoriesImageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("hydronicAccessoriesImageList.ImageStream")));
            this.hydronicAccessoriesImageList.TransparentColor = System.Drawing.Color.Transparent;
            this.hydronicAccessoriesImageList.Images.SetKeyName(0, "");
            this.hydronicAccessoriesImageList.Images.SetKeyName(1, "");
            this.hydronicAccessoriesImageList.Images.SetKeyName(2, "");
            this.hydronicAccessoriesImageList.Images.SetKeyName(3, "");
            this.hydronicAccessoriesImageList.Images.SetKeyName(4, "");
            this.hydronicAccessoriesImageList.Images.SetKeyName(5, "");
            this.hydronicAccessoriesImageList.Images.SetKeyName(6, "");
            this.hydronicAccessoriesImageList.Images.SetKeyName(7, "");
            this.hydronicAccessoriesImageList.Images.SetKeyName(8, "");
            this.hydronicAccessoriesImageList.Images.SetKeyName(9, "");
            this.hydronicAccessoriesImageList.Images.SetKeyName(10, "");
            this.hydronicAccessoriesImageList.Images.SetKeyName(11, "");
            this.hydronicAccessoriesImageList.Images.SetKeyName(12, "");
            this.hydronicAccessoriesImageList.Images.SetKeyName(13, "");
            this.hydronicAccessoriesImageList.Images.SetKeyName(14, "");
            this.hydronicAccessoriesImageList.Images.SetKeyName(15, "");
            this.hydronicAccessoriesImageList.Images.SetKeyName(16, "");
            this.hydronicAccessoriesImageList.Images.SetKeyName(17, "");
            this.hydronicAccessoriesImageList.Images.SetKeyName(18, "");
            this.hydronicAccessoriesImageList.Images.SetKeyName(19, "");
            this.hydronicAccessoriesImageList.Images.SetKeyName(20, "");
            this.hydronicAccessoriesImageList.Images.SetKeyName(21, "");
            this.hydronicAccessoriesImageList.Images.SetKeyName(22, "");
            this.hydronicAccessoriesImageList.Images.SetKeyName(23, "");
            this.hydronicAccessoriesImageList.Images.SetKeyName(24, "");
            this.hydronicAccessoriesImageList.Images.SetKeyName(25, "");
            this.hydronicAccessoriesImageList.Images.SetKeyName(26, "");
            this.hydronicAccessoriesImageList.Images.SetKeyName(27, "");
            this.hydronicAccessoriesImageList.Images.SetKeyName(28, "HX-Panel.jpg");
            // 
            // heatweaveImageList
            // 
            this.heatweaveImageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("heatweaveImageList.ImageStream")));
            this.heatweaveImageList.TransparentColor = System.Drawing.Color.Transparent;
            this.heatweaveImageList.Images.SetKeyName(0, "");
            this.heatweaveImageList.Images.SetKeyName(1, "");
            this.heatweaveImageList.Images.SetKeyName(2, "");
            this.heatweaveImageList.Images.SetKeyName(3, "");
            this.heatweaveImageList.Images.SetKeyName(4, "");
            this.heatweaveImageList.Images.SetKeyName(5, "");
            this.heatweaveImageList.Images.SetKeyName(6, "");
            this.heatweaveImageList.Images.SetKeyName(7, "");
            this.heatweaveImageList.Images.SetKeyName(8, "");
            this.heatweaveImageList.Images.SetKeyName(9, "");
            this.heatweaveImageList.Images.SetKeyName(10, "");
            this.heatweaveImageList.Images.SetKeyName(11, "");
            this.heatweaveImageList.Images.SetKeyName(12, "");
            this.heatweaveImageList.Images.SetKeyName(13, "HWwarmwireKit2.jpg");
            this.heatweaveImageList.Images.SetKeyName(14, "HeatWeaveMatKit.jpg");
            this.heatweaveImageList.Images.SetKeyName(15, "ST_Controls.jpg");
            this.heatweaveImageList.Images.SetKeyName(16, "ST_HeatMatrix.jpg");
            this.heatweaveImageList.Images.SetKeyName(17, "ST_UnderFloorMat.jpg");
            this.heatweaveImageList.Images.SetKeyName(18, "ST_Command.jpg");
            this.heatweaveImageList.Images.SetKeyName(19, "ST_Connect.jpg");
            this.heatweaveImageList.Images.SetKeyName(20, "ST_Relay_C3.jpg");
            this.heatweaveImageList.Images.SetKeyName(21, "ST_Core.jpg");
            this.heatweaveImageList.Images.SetKeyName(22, "ST_CableTrowel.jpg");
            this.heatweaveImageList.Images.SetKeyName(23, "ST_JointTape.jpg");
            this.heatweaveImageList.Images.SetKeyName(24, "ST_ShowerMat.jpg");
            // 
            // manifoldImageList
            // 
            this.manifoldImageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("manifoldImageList.ImageStream")));
            this.manifoldImageList.TransparentColor = System.Drawing.Color.Transparent;
            this.manifoldImageList.Images.SetKeyName(0, "");
            this.manifoldImageList.Images.SetKeyName(1, "");
            this.manifoldImageList.Images.SetKeyName(2, "");
            this.manifoldImageList.Images.SetKeyName(3, "");
            this.manifoldImageList.Images.SetKeyName(4, "");
            this.manifoldImageList.Images.SetKeyName(5, "");
            this.manifoldImageList.Images.SetKeyName(6, "");
            this.manifoldImageList.Images.SetKeyName(7, "");
            this.manifoldImageList.Images.SetKeyName(8, "");
            this.manifoldImageList.Images.SetKeyName(9, "");
            this.manifoldImageList.Images.SetKeyName(10, "");
            this.manifoldImageList.Images.SetKeyName(11, "");
            this.manifoldImageList.Images.SetKeyName(12, "");
            this.manifoldImageList.Images.SetKeyName(13, "");
            this.manifoldImageList.Images.SetKeyName(14, "");
            this.manifoldImageList.Images.SetKeyName(15, "");
            this.manifoldImageList.Images.SetKeyName(16, "");
            this.manifoldImageList.Images.SetKeyName(17, "");
            this.manifoldImageList.Images.SetKeyName(18, "");
            this.manifoldImageList.Images.SetKeyName(19, "");
            this.manifoldImageList.Images.SetKeyName(20, "");
            this.manifoldImageList.Images.SetKeyName(21, "");
            this.manifoldImageList.Images.SetKeyName(22, "");
            this.manifoldImageList.Images.SetKeyName(23, "");
            this.manifoldImageList.Images.SetKeyName(24, "");
            this.manifoldImageList.Images.SetKeyName(25, "");
            this.manifoldImageList.Images.SetKeyName(26, "");
            this.manifoldImageList.Images.SetKeyName(27, "");
            this.manifoldImageList.Images.SetKeyName(28, "81013283-M-6-StainlessKit.bmp");
            this.manifoldImageList.Images.SetKeyName(29, "");
            this.manifoldImageList.Images.SetKeyName(30, "");
            this.manifoldImageList.Images.SetKeyName(31, "");
            this.manifoldImageList.Images.SetKeyName(32, "RW MBV CxFSw.bmp");
            this.manifoldImageList.Images.SetKeyName(33, "RW SSMAddZone.bmp");
            this.manifoldImageList.Images.SetKeyName(34, "RW SSMDlxBV.bmp");
            this.manifoldImageList.Images.SetKeyName(35, "RW SSFbrRplGsk.bmp");
            this.manifoldImageList.Images.SetKeyName(36, "RW SSNeoRplGsk.bmp");
            this.manifoldImageList.Images.SetKeyName(37, "RW SSRplBluCap.bmp");
            this.manifoldImageList.Images.SetKeyName(38, "RW SSRplFlwVlv.bmp");
            this.manifoldImageList.Images.SetKeyName(39, "RW SSRplTmpGge.bmp");
            this.manifoldImageList.Images.SetKeyName(40, "RW OnxCCMnfld.bmp");
            this.manifoldImageList.Images.SetKeyName(41, "RW PEXCCMnfld.bmp");
            this.manifoldImageList.Images.SetKeyName(42, "RW PEXALCCMnfld.bmp");
            this.manifoldImageList.Images.SetKeyName(43, "RW CprCCMnfld.bmp");
            // 
            // hydronexImageList
            // 
            this.hydronexImageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("hydronexImageList.ImageStream")));
            this.hydronexImageList.TransparentColor = System.Drawing.Color.Transparent;
            this.hydronexImageList.Images.SetKeyName(0, "");
            this.hydronexImageList.Images.SetKeyName(1, "");
            this.hydronexImageList.Images.SetKeyName(2, "");
            this.hydronexImageList.Images.SetKeyName(3, "");
            this.hydronexImageList.Images.SetKeyName(4, "");
            this.hydronexImageList.Images.SetKeyName(5, "");
            this.hydronexImageList.Images.SetKeyName(6, "");
            this.hydronexImageList.Images.SetKeyName(7, "");
            this.hydronexImageList.Images.SetKeyName(8, "");
            this.hydronexImageList.Images.SetKeyName(9, "");
            this.hydronexImageList.Images.SetKeyName(10, "");
            this.hydronexImageList.Images.SetKeyName(11, "");
            this.hydronexImageList.Images.SetKeyName(12, "");
            this.hydronexImageList.Images.SetKeyName(13, "");
            this.hydronexImageList.Images.SetKeyName(14, "");
            this.hydronexImageList.Images.SetKeyName(15, "Hydronex_Condensing");
            this.hydronexImageList.Images.SetKeyName(16, "Hydronex_ZZoneA");
            this.hydronexImageList.Images.SetKeyName(17, "Hydronex_DDirect");
            this.hydronexImageList.Images.SetKeyName(18, "Hydronex_DHX_SM");
            this.hydronexImageList.Images.SetKeyName(19, "Hydronex_DMix");
            this.hydronexImageList.Images.SetKeyName(20, "Hydronex_DMixHybrid");
            this.hydronexImageList.Images.SetKeyName(21, "Hydronex_DVIP");
            this.hydronexImageList.Images.SetKeyName(22, "Hydronex_DVIPHybrid");
            this.hydronexImageList.Images.SetKeyName(23, "Hydronex_DVIP_ZV");
            this.hydronexImageList.Images.SetKeyName(24, "Hydronex_Geo");
            this.hydronexImageList.Images.SetKeyName(25, "Hydronex_PAuto");
            this.hydronexImageList.Images.SetKeyName(26, "Hydronex_PAutoR");
            this.hydronexImageList.Images.SetKeyName(27, "Hydronex_PMan");
            this.hydronexImageList.Images.SetKeyName(28, "Hydronex_PManR");
            this.hydronexImageList.Images.SetKeyName(29, "Hydronex_VIP_no_CAT_5");
            this.hydronexImageList.Images.SetKeyName(30, "Hydronex_ZMixPumpZone");
            this.hydronexImageList.Images.SetKeyName(31, "Hydronex_ZMixPumpZoneA_MOD");
            this.hydronexImageList.Images.SetKeyName(32, "Hydronex_ZPumpZone");
            this.hydronexImageList.Images.SetKeyName(33, "Hydronex_ZPumpZoneA");
            this.hydronexImageList.Images.SetKeyName(34, "Hydronex_ZZone");
            this.hydronexImageList.Images.SetKeyName(35, "TP BlrMxgStns.bmp");
            this.hydronexImageList.Images.SetKeyName(36, "TP ZnePnlZBA.bmp");
            this.hydronexImageList.Images.SetKeyName(37, "TP ZnePnlZBN.bmp");
            this.hydronexImageList.Images.SetKeyName(38, "TP ZnePnlZBA.bmp");
            this.hydronexImageList.Images.SetKeyName(39, "TP ZnePnlZCN.bmp");
            this.hydronexImageList.Images.SetKeyName(40, "TP ZnePnlZCA.bmp");
            this.hydronexImageList.Images.SetKeyName(41, "TP ZnePnlZMN.bmp");
            this.hydronexImageList.Images.SetKeyName(42, "TP ZnePnlZMA.bmp");
            this.hydronexImageList.Images.SetKeyName(43, "TP SnsFlr079.bmp");
            this.hydronexImageList.Images.SetKeyName(44, "TP SnsUnv082.bmp");
            this.hydronexImageList.Images.SetKeyName(45, "TP PltAdp012.bmp");
            this.hydronexImageList.Images.SetKeyName(46, "TP IsoThrmCtl.bmp");
            this.hydronexImageList.Images.SetKeyName(47, "TP PrsDffVlv.bmp");
            this.hydronexImageList.Images.SetKeyName(48, "TP ZneVlvActr.bmp");
            this.hydronexImageList.Images.SetKeyName(49, "TP NMixBlrStn.bmp");
            this.hydronexImageList.Images.SetKeyName(50, "TP MixBlrStn.bmp");
            this.hydronexImageList.Images.SetKeyName(51, "ImgCmgSoon.bmp");
            this.hydronexImageList.Images.SetKeyName(52, "TP RplcMixVlv.bmp");
            this.hydronexImageList.Images.SetKeyName(53, "TP BlrStnHdr.bmp");
            this.hydronexImageList.Images.SetKeyName(54, "TP PSHydSprtr.bmp");
            this.hydronexImageList.Images.SetKeyName(55, "TP 3WMMxgStnN.bmp");
            this.hydronexImageList.Images.SetKeyName(56, "WH 501RelayBox.bmp");
            this.hydronexImageList.Images.SetKeyName(57, "WH 504EXP.bmp");
            this.hydronexImageList.Images.SetKeyName(58, "WH 506EXP.bmp");
            this.hydronexImageList.Images.SetKeyName(59, "TP RplWR1558Pmp.bmp");
            this.hydronexImageList.Images.SetKeyName(60, "TP RplWR2699Pmp.bmp");
            this.hydronexImageList.Images.SetKeyName(61, "RWTailPceKitFPT.jpg");
            this.hydronexImageList.Images.SetKeyName(62, "RWTailPceKitSwt.jpg");
            // 
            // pexalImageList
            // 
            this.pexalImageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("pexalImageList.ImageStream")));
            this.pexalImageList.TransparentColor = System.Drawing.Color.Transparent;
            this.pexalImageList.Images.SetKeyName(0, "PEX-AL.bmp");
            this.pexalImageList.Images.SetKeyName(1, "Sleeves2.bmp");
            this.pexalImageList.Images.SetKeyName(2, "7627.bmp");
            this.pexalImageList.Images.SetKeyName(3, "7632.bmp");
            this.pexalImageList.Images.SetKeyName(4, "7641.bmp");
            this.pexalImageList.Images.SetKeyName(5, "7642.bmp");
            this.pexalImageList.Images.SetKeyName(6, "7654.bmp");
            this.pexalImageList.Images.SetKeyName(7, "7661.bmp");
            this.pexalImageList.Images.SetKeyName(8, "7670.bmp");
            this.pexalImageList.Images.SetKeyName(9, "7674.bmp");
            this.pexalImageList.Images.SetKeyName(10, "7682.bmp");
            this.pexalImageList.Images.SetKeyName(11, "PAPSSTCMHPT.bmp");
            this.pexalImageList.Images.SetKeyName(12, "7701.bmp");
            this.pexalImageList.Images.SetKeyName(13, "7705.bmp");
            this.pexalImageList.Images.SetKeyName(14, "7708.bmp");
            this.pexalImageList.Images.SetKeyName(15, "7723.bmp");
            this.pexalImageList.Images.SetKeyName(16, "7728.bmp");
            this.pexalImageList.Images.SetKeyName(17, "PAPSSTCF.bmp");
            this.pexalImageList.Images.SetKeyName(18, "Compression Female Sweat.bmp");
            this.pexalImageList.Images.SetKeyName(19, "Compression Male Sweat.bmp");
            this.pexalImageList.Images.SetKeyName(20, "CompSweat.bmp");
            this.pexalImageList.Images.SetKeyName(21, "insulators.bmp");
            this.pexalImageList.Images.SetKeyName(22, "Orings1.bmp");
            this.pexalImageList.Images.SetKeyName(23, "p1.bmp");
            this.pexalImageList.Images.SetKeyName(24, "Press Female Sweat.bmp");
            this.pexalImageList.Images.SetKeyName(25, "Press Male Sweat.bmp");
            this.pexalImageList.Images.SetKeyName(26, "RadiantPexAL.bmp");
            this.pexalImageList.Images.SetKeyName(27, "Tri-ReemerTool.bmp");
            this.pexalImageList.Images.SetKeyName(28, "15inchPressToolCLR.bmp");
            this.pexalImageList.Images.SetKeyName(29, "15inchPressToolCLR_Jaw.bmp");
            this.pexalImageList.Images.SetKeyName(30, "19inchPressToolCLR.bmp");
            this.pexalImageList.Images.SetKeyName(31, "JawsBW.bmp");
            this.pexalImageList.Images.SetKeyName(32, "P8240602.bmp");
            this.pexalImageList.Images.SetKeyName(33, "PipeBenderCLR.bmp");
            this.pexalImageList.Images.SetKeyName(34, "PipeBendKitCLR.bmp");
            this.pexalImageList.Images.SetKeyName(35, "PressJawKit.bmp");
            this.pexalImageList.Images.SetKeyName(36, "PressToolKit.bmp");
            this.pexalImageList.Images.SetKeyName(37, "SpringBender.bmp");
            this.pexalImageList.Images.SetKeyName(38, "RW PEXAL CrxMSW.bmp");
            this.pexalImageList.Images.SetKeyName(39, "RW PEXAL CmpIns.bmp");
            this.pexalImageList.Images.SetKeyName(40, "RW PEXAL CmpORg.bmp");
            this.pexalImageList.Images.SetKeyName(41, "RW PEXAL CmpFSw.bmp");
            this.pexalImageList.Images.SetKeyName(42, "RW PEXAL CmpFNPT.bmp");
            // 
            // proMeltImageList
            // 
            this.proMeltImageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("proMeltImageList.ImageStream")));
            this.proMeltImageList.TransparentColor = System.Drawing.Color.Transparent;
            this.proMeltImageList.Images.SetKeyName(0, "CableStrapRoll.jpg");
            this.proMeltImageList.Images.SetKeyName(1, "CDP-2.jpg");
            this.proMeltImageList.Images.SetKeyName(2, "contactorBox.jpg");
            this.proMeltImageList.Images.SetKeyName(3, "DS-2B.jpg");
            this.proMeltImageList.Images.SetKeyName(4, "DS-224.jpg");
            this.proMeltImageList.Images.SetKeyName(5, "DS-824.jpg");
            this.proMeltImageList.Images.SetKeyName(6, "PMHSC5slabSnowSensor.jpg");
            this.proMeltImageList.Images.SetKeyName(7, "Promelt_cable_spool2_COB1.jpg");
            this.proMeltImageList.Images.SetKeyName(8, "ProMelt_cableties_blue_singles.jpg");
            this.proMeltImageList.Images.SetKeyName(9, "Promelt_driveway_plaqueBW.jpg");
            this.proMeltImageList.Images.SetKeyName(10, "ProMelt_Mat_24inch.jpg");
            this.proMeltImageList.Images.SetKeyName(11, "ProMelt_PowerLead.jpg");
            this.proMeltImageList.Images.SetKeyName(12, "ProMelt_repair_kit.jpg");
            this.proMeltImageList.Images.SetKeyName(13, "PM SnwSnsCtrlPM2C.bmp");
            this.proMeltImageList.Images.SetKeyName(14, "PM DspPnlPMDP.bmp");
            this.proMeltImageList.Images.SetKeyName(15, "PM CntProPnl.bmp");
            this.proMeltImageList.Images.SetKeyName(16, "ST_SensorFloor.jpg");
            // 
            // rflexImageList
            // 
            this.rflexImageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("rflexImageList.ImageStream")));
            this.rflexImageList.TransparentColor = System.Drawing.Color.Transparent;
            this.rflexImageList.Images.SetKeyName(0, "Microflex_034_fld_black.jpg");
            this.rflexImageList.Images.SetKeyName(1, "mic_uno1_black_yellow.jpg");
            this.rflexImageList.Images.SetKeyName(2, "mic_duo1_black_yellow.jpg");
            this.rflexImageList.Images.SetKeyName(3, "3inBrassT_Assbly_COB.jpg");
            this.rflexImageList.Images.SetKeyName(4, "3inBrassT_COB.jpg");
            this.rflexImageList.Images.SetKeyName(5, "3inCoupling_COB.jpg");
            this.rflexImageList.Images.SetKeyName(6, "3inCouplingAssbly_COB.jpg");
            this.rflexImageList.Images.SetKeyName(7, "3inElbow_COB.jpg");
            this.rflexImageList.Images.SetKeyName(8, "3inElbowAssbly_COB.jpg");
            this.rflexImageList.Images.SetKeyName(9, "Adapter_2_COB.jpg");
            this.rflexImageList.Images.SetKeyName(10, "Hand Bending BW.jpg");
            this.rflexImageList.Images.SetKeyName(11, "Image 4_black1.jpg");
            this.rflexImageList.Images.SetKeyName(12, "LinkBelt Sleeve Kit.jpg");
            this.rflexImageList.Images.SetKeyName(13, "mic_cap-duo.jpg");
            this.rflexImageList.Images.SetKeyName(14, "mic_cap-uno_black.jpg");
            this.rflexImageList.Images.SetKeyName(15, "mic_L-stuk_black.jpg");
            this.rflexImageList.Images.SetKeyName(16, "mic_rechtstuk_black.jpg");
            this.rflexImageList.Images.SetKeyName(17, "mic_sleeve_black.jpg");
            this.rflexImageList.Images.SetKeyName(18, "mic_T-stuk_black.jpg");
            this.rflexImageList.Images.SetKeyName(19, "mic_Y-stuk_black.jpg");
            this.rflexImageList.Images.SetKeyName(20, "Microflex090_black.jpg");
            this.rflexImageList.Images.SetKeyName(21, "Microflex---026_klein_black.jpg");
            this.rflexImageList.Images.SetKeyName(22, "mofduo.jpg");
            this.rflexImageList.Images.SetKeyName(23, "mofuno.jpg");
            this.rflexImageList.Images.SetKeyName(24, "R-flex_bushing_COB.jpg");
            this.rflexImageList.Images.SetKeyName(25, "R-flex_caution_tapeCOB.jpg");
            this.rflexImageList.Images.SetKeyName(26, "seal 1-1.jpg");
            this.rflexImageList.Images.SetKeyName(27, "verwarmband.jpg");
            this.rflexImageList.Images.SetKeyName(28, "R-flex Logo.jpg");
            this.rflexImageList.Images.SetKeyName(29, "RFlexPEX Plug.bmp");
            this.rflexImageList.Images.SetKeyName(30, "RFlxInsChm.jpg");
            // 
            // smarttracImageList
            // 
            this.smarttracImageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("smarttracImageList.ImageStream")));
            this.smarttracImageList.TransparentColor = System.Drawing.Color.Transparent;
            this.smarttracImageList.Images.SetKeyName(0, "");
            this.smarttracImageList.Images.SetKeyName(1, "");
            // 
            // waterpexImageList
            // 
            this.waterpexImageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("waterpexImageList.ImageStream")));
            this.waterpexImageList.TransparentColor = System.Drawing.Color.Transparent;
            this.waterpexImageList.Images.SetKeyName(0, "WPTCR&B.jpg");
            this.waterpexImageList.Images.SetKeyName(1, "WPaTC08-100Bl.jpg");
            this.waterpexImageList.Images.SetKeyName(2, "WPFittings.jpg");
            this.waterpexImageList.Images.SetKeyName(3, "WPManifolds.jpg");
            this.waterpexImageList.Images.SetKeyName(4, "WPToolsAccessories.jpg");
            this.waterpexImageList.Images.SetKeyName(5, "WPASticks.jpg");
            this.waterpexImageList.Images.SetKeyName(6, "WPLFPFFSwt.jpg");
            this.waterpexImageList.Images.SetKeyName(7, "WPLFPFDropEar.jpg");
            this.waterpexImageList.Images.SetKeyName(8, "WPALStubOut.jpg");
            this.waterpexImageList.Images.SetKeyName(9, "WPASStubOut.jpg");
            this.waterpexImageList.Images.SetKeyName(10, "WPLFMPTAdapter.jpg");
            this.waterpexImageList.Images.SetKeyName(11, "WPaLF15PCoupling.jpg");
            this.waterpexImageList.Images.SetKeyName(12, "WPALF19PElbow.jpg");
            this.waterpexImageList.Images.SetKeyName(13, "WPALFPF6Adapter.jpg");
            this.waterpexImageList.Images.SetKeyName(14, "WPALFPFFFitting.jpg");
            this.waterpexImageList.Images.SetKeyName(15, "WPALFPFMFitting.jpg");
            this.waterpexImageList.Images.SetKeyName(16, "WPALFPFCFitting.jpg");
            this.waterpexImageList.Images.SetKeyName(17, "WPALFPFEFitting.jpg");
            this.waterpexImageList.Images.SetKeyName(18, "WPALFWP2DropEar.jpg");
            this.waterpexImageList.Images.SetKeyName(19, "WPALFPFSwivelFitting.jpg");
            this.waterpexImageList.Images.SetKeyName(20, "WPALFPFTee.jpg");
            this.waterpexImageList.Images.SetKeyName(21, "WPALStuboutEar.jpg");
            this.waterpexImageList.Images.SetKeyName(22, "WPLFPlug.jpg");
            this.waterpexImageList.Images.SetKeyName(23, "WPLF18PTee.jpg");
            this.waterpexImageList.Images.SetKeyName(24, "WPPMMultiPortTee.jpg");
            this.waterpexImageList.Images.SetKeyName(25, "WPASleeve.jpg");
            this.waterpexImageList.Images.SetKeyName(26, "WPAStopCompressionStraight.jpg");
            this.waterpexImageList.Images.SetKeyName(27, "WPAStopCompressionAngle.jpg");
            this.waterpexImageList.Images.SetKeyName(28, "WPAStopCrimpStraight.jpg");
            this.waterpexImageList.Images.SetKeyName(29, "WPLFPFElbowsDropEar.jpg");
            this.waterpexImageList.Images.SetKeyName(30, "WPLFStopStraight.jpg");
            this.waterpexImageList.Images.SetKeyName(31, "WPLFStopAngle.jpg");
            this.waterpexImageList.Images.SetKeyName(32, "WPLFBallValve.jpg");
            this.waterpexImageList.Images.SetKeyName(33, "WPLFBallValveDrain.jpg");
            this.waterpexImageList.Images.SetKeyName(34, "WPLFFCCrimpFitting.jpg");
            this.waterpexImageList.Images.SetKeyName(35, "WPCrimpRing.jpg");
            this.waterpexImageList.Images.SetKeyName(36, "WPCinchClamp.jpg");
            this.waterpexImageList.Images.SetKeyName(37, "WPLFCouplingSwivelStraight.jpg");
            this.waterpexImageList.Images.SetKeyName(38, "WPLFCouplingSwivelElbow.jpg");
            this.waterpexImageList.Images.SetKeyName(39, "WPStuboutBracketCopper.jpg");
            this.waterpexImageList.Images.SetKeyName(40, "WPToolCinchRatchet.jpg");
            this.waterpexImageList.Images.SetKeyName(41, "WPToolCrimpRingMaster.jpg");
            this.waterpexImageList.Images.SetKeyName(42, "WPToolCrimpRemoval.jpg");
            this.waterpexImageList.Images.SetKeyName(43, "WPToolCrimpMaster.jpg");
            this.waterpexImageList.Images.SetKeyName(44, "WPLFElbowCrimpMPT.jpg");
            this.waterpexImageList.Images.SetKeyName(45, "WPStuboutBracketsGalvanized.jpg");
            this.waterpexImageList.Images.SetKeyName(46, "WPBracketGrommet.jpg");
            this.waterpexImageList.Images.SetKeyName(47, "WPSupportBendTerminal.jpg");
            this.waterpexImageList.Images.SetKeyName(48, "WPSupportBendMidRun.jpg");
            this.waterpexImageList.Images.SetKeyName(49, "WPSupportBendMidRunScrew.jpg");
            this.waterpexImageList.Images.SetKeyName(50, "WPClipSnap.jpg");
            this.waterpexImageList.Images.SetKeyName(51, "WPCutterTubingBasic.jpg");
            this.waterpexImageList.Images.SetKeyName(52, "WPCutterTubingPro.jpg");
            this.waterpexImageList.Images.SetKeyName(53, "WPBracketManifold.jpg");
            this.waterpexImageList.Images.SetKeyName(54, "WPCCToolManual.jpg");
            this.waterpexImageList.Images.SetKeyName(55, "WPToolCrimpAllKit.jpg");
            this.waterpexImageList.Images.SetKeyName(56, "WPUW-1.jpg");
            this.waterpexImageList.Images.SetKeyName(57, "WPGuageGoNoGo.jpg");
            this.waterpexImageList.Images.SetKeyName(58, "WPTubingBlue.jpg");
            this.waterpexImageList.Images.SetKeyName(59, "WPTubingBlueReel.jpg");
            this.waterpexImageList.Images.SetKeyName(60, "WPTubingRed.jpg");
            this.waterpexImageList.Images.SetKeyName(61, "WPTubingRedReel.jpg");
            this.waterpexImageList.Images.SetKeyName(62, "WPTubingWhite.jpg");
            this.waterpexImageList.Images.SetKeyName(63, "WPTubingFastPacks.jpg");
            // 
            // waterpexAImageList
            // 
            this.waterpexAImageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("waterpexAImageList.ImageStream")));
            this.waterpexAImageList.TransparentColor = System.Drawing.Color.Transparent;
            this.waterpexAImageList.Images.SetKeyName(0, "WPTubingWhiteReel.jpg");
            this.waterpexAImageList.Images.SetKeyName(1, "WPLFManifoldCESwedged.jpg");
            this.waterpexAImageList.Images.SetKeyName(2, "WPLFManifoldCESwedgedMBV.jpg");
            this.waterpexAImageList.Images.SetKeyName(3, "WPLFManifoldCECrimp.jpg");
            this.waterpexAImageList.Images.SetKeyName(4, "WPLFManifoldCECrimpMBV.jpg");
            this.waterpexAImageList.Images.SetKeyName(5, "WPLFManifoldFTCrimp.jpg");
            this.waterpexAImageList.Images.SetKeyName(6, "WPLFManifoldFTCrimpMBV.jpg");
            this.waterpexAImageList.Images.SetKeyName(7, "WPLFManifoldCCCrimp.jpg");
            this.waterpexAImageList.Images.SetKeyName(8, "WPLFManifoldCCCrimpMBV.jpg");
            this.waterpexAImageList.Images.SetKeyName(9, "WPSleeveChrome.jpg");
            this.waterpexAImageList.Images.SetKeyName(10, "WPInsertStiffener.jpg");
            this.waterpexAImageList.Images.SetKeyName(11, "WPLFAdapterCrThMale.jpg");
            this.waterpexAImageList.Images.SetKeyName(12, "WPLFAdapterCrThFemale.jpg");
            this.waterpexAImageList.Images.SetKeyName(13, "WPLFAdapterCrSWMale.jpg");
            this.waterpexAImageList.Images.SetKeyName(14, "WPLFAdapterCrSWFemale.jpg");
            this.waterpexAImageList.Images.SetKeyName(15, "WPLFCouplingCrimp.jpg");
            this.waterpexAImageList.Images.SetKeyName(16, "WPLFCouplingCrimpKit.jpg");
            this.waterpexAImageList.Images.SetKeyName(17, "WPLFElbowCrimp.jpg");
            this.waterpexAImageList.Images.SetKeyName(18, "WPLFBElbowCrimpMPT.jpg");
            this.waterpexAImageList.Images.SetKeyName(19, "WPLFBElbowCrimpSweat.jpg");
            this.waterpexAImageList.Images.SetKeyName(20, "WPLFBTestPlug.jpg");
            this.waterpexAImageList.Images.SetKeyName(21, "WPLFPCouplingsCrimp.jpg");
            this.waterpexAImageList.Images.SetKeyName(22, "WPLFPElbowCrimp.jpg");
            this.waterpexAImageList.Images.SetKeyName(23, "WPLFPAdapterCrimpMPT.jpg");
            this.waterpexAImageList.Images.SetKeyName(24, "WPLFPTeesCrimp.jpg");
            this.waterpexAImageList.Images.SetKeyName(25, "WPLFPTestPlugCrimp.jpg");
            this.waterpexAImageList.Images.SetKeyName(26, "WPWMShutOff.jpg");
            this.waterpexAImageList.Images.SetKeyName(27, "WPWMValveOnly.jpg");
            this.waterpexAImageList.Images.SetKeyName(28, "WPWMValveEnclosure.jpg");
            this.waterpexAImageList.Images.SetKeyName(29, "WPLFValveIceMakerEnclosed.jpg");
            this.waterpexAImageList.Images.SetKeyName(30, "WPLFValveIceMaker.jpg");
            // 
            // MaterialsControl
            // 
            this.Controls.Add(this.label2);
            this.Controls.Add(this.searchPanel);
            this.Controls.Add(this.pnlCatalog);
            this.Controls.Add(this.btnBack);
            this.Font = new System.Drawing.Font("Lucida Console", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "MaterialsControl";
            this.Size = new System.Drawing.Size(600, 344);
            this.searchPanel.ResumeLayout(false);
            this.searchPanel.PerformLayout();
            this.ResumeLayout(false);
            
		}
		#endregion

        /// <summary>
        /// Searches exactly what is typed, including an empty box. Nothing is trimmed or checked
        /// here.
        /// </summary>
        private void btnOrderSearch_Click(object sender, EventArgs e)
        {
            // The text is passed unchanged, so leading or trailing spaces reach
            // Globals.SearchForItems as part of the search string.
            this.SearchForItems(this.txtSearch.Text);
        }

        /// <summary>
        /// KeyUp fires on key release, so each Enter press runs one search. All other keys are
        /// ignored.
        /// </summary>
        private void txtSearch_KeyUp(object sender, KeyEventArgs e)
        {
            // Keys.Return and Keys.Enter are the same value, so this matches the Enter key under
            // either name.
            if (e.KeyCode == Keys.Return)
                this.SearchForItems(this.txtSearch.Text);
        }

        private void MaterialsControl_Load(object sender, EventArgs e)
        {

 
        }

        private void pnlCatalog_Paint(object sender, PaintEventArgs e)
        {

        }

        /// <summary>
        /// Back moves up to the parent of the current page; it does not return to the previously
        /// viewed page.
        /// </summary>
        private void btnBack_Click(object sender, EventArgs e)
        {
            // Nothing in this class disables the button, so it works on every page, including
            // Main, where a click just redraws Main.
            this.BackPage();
        }

    

    }
}
