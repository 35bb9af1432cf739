using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.Serialization;
using System.Windows.Forms;
using RadiantWorksEquations;
using RadiantWorksObjects;
using RadiantWorksProcessing;
using Xunit;

namespace AlveVan.Tests
{
	/// <summary>
	/// The zone and room editors and the popups they open, on a zone with a Kitchen and a Bath
	/// (selected). The editors sit in their tabs in a shown form, and Startup.RefreshMainForm
	/// reaches them through an uninitialized MainProgramForm holding only what
	/// RefreshEntireDisplay touches, as in the program.
	/// </summary>
	public class EditorsTests : IDisposable
	{
		const BindingFlags Any = BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public;
		Form host = new Form();
		TabControl tabs = new TabControl();
		ZoneInterfaceControl zoneControl = new ZoneInterfaceControl();
		RoomInterfaceControl roomControl = new RoomInterfaceControl();
		Zone zone = new Zone();
		Room kitchen = new Room(), bath = new Room();
		string[,] samples = Globals.SampleFloorCoverings;

		public EditorsTests()
		{
			Globals.CreateNewProject();
			Globals.ProjectDefaults.showRadiantTips = true;
			kitchen.RoomName = "Kitchen";
			bath.RoomName = "Bath";
			foreach (Room room in new[] { kitchen, bath })
			{
				room.ParentZone = zone;
				zone.RoomList.Add(room);
			}
			Globals.CurrentProject.ZoneList.Add(zone);
			Globals.CurrentSelectedZone = zone;
			Globals.CurrentSelectedRooms.Add(bath);

			MainProgramForm main = (MainProgramForm)FormatterServices.GetUninitializedObject(typeof(MainProgramForm));
			GC.SuppressFinalize(main);
			TabPage zoneTab = new TabPage(), roomTab = new TabPage();
			zoneTab.Controls.Add(zoneControl);
			roomTab.Controls.Add(roomControl);
			tabs.TabPages.Add(zoneTab);
			tabs.TabPages.Add(roomTab);
			tabs.Dock = DockStyle.Fill;
			host.Controls.Add(tabs);
			host.ClientSize = new System.Drawing.Size(500, 500);
			Set(main, "zoneInterfaceTab", zoneTab);
			Set(main, "roomInterfaceTab", roomTab);
			Set(main, "zoneInterfaceControl1", zoneControl);
			Set(main, "roomInterfaceControl1", roomControl);
			Set(main, "zlPanel", new ZoneListPanel(Globals.CurrentProject.ZoneList, new ImageList()));
			Set(main, "projectInformationControl1", new ProjectInformationControl());
			foreach (string field in new[] { "statusBarPanel1", "statusBarPanel2" })
				Set(main, field, new StatusBarPanel());
			foreach (string field in new[] { "menuItem55", "menuItem56" })
				Set(main, field, new MenuItem());
			foreach (FieldInfo field in typeof(MainProgramForm).GetFields(Any).Where(f => f.Name.StartsWith("lblDashboard")))
				field.SetValue(main, new Label());
			MainLayoutForm.SetValue(null, main);
			host.Show();
		}

		public void Dispose()
		{
			MainLayoutForm.SetValue(null, null);
			Globals.SampleFloorCoverings = samples;
			host.Dispose();
		}

		static readonly FieldInfo MainLayoutForm = typeof(Startup).GetField("MainLayoutForm", BindingFlags.Static | BindingFlags.NonPublic);

		static void Set(object target, string field, object value)
		{
			target.GetType().GetField(field, Any).SetValue(target, value);
		}

		static T Field<T>(object target, string field)
		{
			return (T)target.GetType().GetField(field, Any).GetValue(target);
		}

		static void Call(object target, string method)
		{
			target.GetType().GetMethod(method, Any).Invoke(target, new object[] { target, EventArgs.Empty });
		}

		/// <summary>
		/// The number a result label shows before its unit.
		/// </summary>
		static double Shown(object control, string label)
		{
			return double.Parse(Field<Label>(control, label).Text.Split(' ')[0]);
		}

		/// <summary>
		/// Types into a box of an editor and goes on to the name box, which validates the entry
		/// (Mono's ContainerControl.Validate does not); false when the entry was refused and the
		/// box kept.
		/// </summary>
		static bool Type(ContainerControl editor, string box, string text, string nameBox)
		{
			TextBox textBox = Field<TextBox>(editor, box);
			textBox.Select();
			textBox.Text = text;
			Field<TextBox>(editor, nameBox).Select();
			return editor.ActiveControl != textBox;
		}

		bool Type(ZoneInterfaceControl editor, string box, string text)
		{
			return Type(editor, box, text, "txtZoneName");
		}

		bool Type(RoomInterfaceControl editor, string box, string text)
		{
			return Type(editor, box, text, "txtRoomName");
		}

		/// <summary>
		/// Runs the action while a timer answers the first shown form of the named type.
		/// </summary>
		static void Answering(string formType, Action<Form> answer, Action action)
		{
			using (Timer timer = new Timer { Interval = 200 })
			{
				timer.Tick += (s, e) =>
				{
					Form form = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name == formType && f.Visible);
					if (form == null)
						return;
					timer.Stop();
					answer(form);
				};
				timer.Start();
				action();
			}
		}

		[Fact]
		public void ZoneResultsFollowTheZonesProductAndTemperatures()
		{
			kitchen.TotalLoad = 3000;
			Startup.RefreshMainForm(0);
			Assert.Equal("Zone 1", Field<TextBox>(zoneControl, "txtZoneName").Text);
			Assert.Equal(3000, Shown(zoneControl, "lblTotalLoad"));
			double capacity = Shown(zoneControl, "lblCapacity");

			// A warmer supply gives more capacity and more back loss.
			Assert.True(Type(zoneControl, "txtSupplyFluidTemp", "140"));
			Assert.Equal(140, zone.SupplyFluidTemp);
			Assert.True(Shown(zoneControl, "lblCapacity") > capacity);
			Assert.True(Shown(zoneControl, "lblBoilerLoad") > 3000);

			// A new temperature drop asks for the nominal supply temperature again.
			Assert.True(Type(zoneControl, "txtDeltaT", "10"));
			Assert.Equal(10, zone.DeltaT);
			Assert.NotEqual(140, zone.SupplyFluidTemp);
			Assert.Equal(zone.SupplyFluidTemp.ToString(), Field<TextBox>(zoneControl, "txtSupplyFluidTemp").Text);

			// An electric product gives its rated output, not the fluid's.
			capacity = Shown(zoneControl, "lblCapacity");
			Field<ComboBox>(zoneControl, "cmbProduct").SelectedItem = "HeatWeave Slab";
			Assert.Equal(ASHRAE.ProductType.HeatWeaveSlab, zone.ProductType);
			Assert.NotEqual(capacity, Shown(zoneControl, "lblCapacity"));
		}

		[Fact]
		public void RoomLoadAndOutputFollowItsAreaAndTubeSpacing()
		{
			// The Kitchen's load sets the supply temperature; the Bath's infiltration is a fixed
			// number of air changes, so its loss grows with its volume.
			kitchen.TotalLoad = 5000;
			bath.ACHCFMLocked = true;
			bath.ACH = 1;
			List<string> tips = new List<string>();
			roomControl.EventShowRadiantTips += tips.Add;
			tabs.SelectedIndex = 1;
			Assert.True(Type(roomControl, "txtHeatedArea", "50"));
			double load = bath.TotalLoad, output = Shown(roomControl, "lblOutput");
			Assert.True(load > 0);
			Assert.Equal(Math.Round(load), Shown(roomControl, "lblHeatLoss"));

			// Rounded to whole units, each shown figure is off by up to a half.
			Assert.True(Type(roomControl, "txtHeatedArea", "100"));
			Assert.Equal(2 * load, bath.TotalLoad, 6);
			Assert.Equal(Math.Round(2 * load), Shown(roomControl, "lblHeatLoss"));
			Assert.InRange(Shown(roomControl, "lblOutput"), 2 * output - 1, 2 * output + 1);

			// Closer tubing gives more output for the same loss, and a warmer floor.
			Assert.True(Type(roomControl, "txtTubeSpacing", "6"));
			Assert.Equal(6, bath.TubeSpacing);
			Assert.Equal(2 * load, bath.TotalLoad, 6);
			Assert.True(Shown(roomControl, "lblOutput") > 2 * output + 1);

			// The floor has run warmer than its maximum of 85 °F: one tip said so.
			Assert.True(Shown(roomControl, "lblSurfaceTemp") > 85);
			Assert.Single(tips);
			Assert.Contains("warmer than its maximum", tips[0]);
		}

		[Fact]
		public void FloorCoveringsAddedInThePopupAreUsed()
		{
			bath.TotalLoad = 2000;
			Globals.SetNominalWaterTemp(false);
			double supply = zone.SupplyFluidTemp;
			FloorCoveringPopup popup = new FloorCoveringPopup(Globals.CurrentProject, zone, bath);

			// Add: a layer of R 2 under every selected room's floor; the zone needs warmer fluid.
			Call(popup, "button1_Click");
			HeatLossEntity layer = (HeatLossEntity)bath.FloorCoverings[0];
			Assert.Equal("Layer 1", layer.Name);
			Assert.Equal(2.0, layer.RValue);
			Assert.True(zone.SupplyFluidTemp > supply);
			Assert.Equal("Layer 1", Field<Label>(roomControl, "lblFloorCoverings").Text);

			// A thicker layer of the same conductivity has more R, and asks for more.
			supply = zone.SupplyFluidTemp;
			Control rvControl = Field<Control>(popup, "rvControl");
			TextBox thickness = Field<TextBox>(rvControl, "txtThickness");
			thickness.Text = "1";
			rvControl.GetType().GetMethod("txtThickness_Validated", Any).Invoke(rvControl, new object[] { thickness, EventArgs.Empty });
			Assert.Equal(4.0, layer.RValue);
			Assert.True(zone.SupplyFluidTemp > supply);

			// A sample covering keeps what was made of it when the popup opens again.
			Globals.SampleFloorCoverings = new string[,] { { "Carpet", "1.5", "0.8", "True" } };
			popup = new FloorCoveringPopup(Globals.CurrentProject, zone, bath);
			Field<ComboBox>(popup, "cmbSampleCoverings").SelectedItem = "Carpet";
			Assert.Equal(1.5, ((HeatLossEntity)bath.FloorCoverings[0]).RValue);
			Field<TextBox>(popup, "txtEmittance").Text = "0.5";
			Call(popup, "txtEmittance_Validated");
			popup.Dispose();
			popup = new FloorCoveringPopup(Globals.CurrentProject, zone, bath);
			Assert.Equal(0.5, ((HeatLossEntity)bath.FloorCoverings[0]).Emittance);
			popup.Dispose();
		}

		[Fact]
		public void AConstructionIsChosenInTheMorePopup()
		{
			MorePopupGUI popup = new MorePopupGUI("CONSTRUCTION", "Construction", Globals.CurrentProject, zone, null, zoneControl, null);
			// Its corners are rounded from the first size on.
			Assert.False(popup.Region.IsVisible(0, 0));
			Assert.True(popup.Region.IsVisible(popup.Width / 2, popup.Height / 2));
			ComboBox choices = Field<ComboBox>(popup, "typeDropList");
			choices.SelectedItem = "Under-Floor (Joist)";
			Assert.Equal(ASHRAE.ConstructionType.Joist, zone.ConstructionType);
			Assert.Equal("Under-Floor (Joist)", Field<Label>(Field<MorePopupControl>(popup, "morePopupControl"), "lblDescription").Text);
			Assert.Equal("Under-Floor (Joist)", Field<ComboBox>(zoneControl, "cmbConstruction").SelectedItem);
			popup.Dispose();

			// Snowmelt is laid in a slab only.
			zone.ApplicationType = ASHRAE.ApplicationType.Snowmelt;
			zone.ConstructionType = ASHRAE.ConstructionType.Slab;
			popup = new MorePopupGUI("CONSTRUCTION", "Construction", Globals.CurrentProject, zone, null, zoneControl, null);
			Assert.Equal(new[] { "Slab" }, Field<ComboBox>(popup, "typeDropList").Items.Cast<string>());
			popup.Dispose();

			// Under a framed floor, a crawl space's insulated stem wall makes a kind of its own.
			zone.ConstructionType = ASHRAE.ConstructionType.Joist;
			popup = new MorePopupGUI("SPACE BELOW", "SpaceBelow", Globals.CurrentProject, zone, bath, null, roomControl);
			Field<ComboBox>(popup, "typeDropList").SelectedItem = "Crawl Space";
			Assert.Equal(ASHRAE.SpaceBelowType.CrawlSpace, bath.SpaceBelow);
			Field<CheckBox>(Field<MorePopupControl>(popup, "morePopupControl"), "chkOption").Checked = true;
			Assert.Equal(ASHRAE.SpaceBelowType.CrawlSpace_InsulatedStemWall, bath.SpaceBelow);
			popup.Dispose();
		}

		[Fact]
		public void AnEntryThatIsNoNumberIsRefused()
		{
			Startup.RefreshMainForm(0);
			string caption = null;
			bool taken = true;
			Answering("MessageBoxForm", box => { caption = box.Text; box.Close(); },
				() => taken = Type(zoneControl, "txtSupplyFluidTemp", "hot"));
			Assert.False(taken);
			Assert.Equal("Error", caption);
			Assert.Equal("120", Field<TextBox>(zoneControl, "txtSupplyFluidTemp").Text);
			Assert.Equal(120, zone.SupplyFluidTemp);

			// An equation is a number.
			Assert.True(Type(zoneControl, "txtSupplyFluidTemp", "=100+25"));
			Assert.Equal(125, zone.SupplyFluidTemp);
		}

		[Fact]
		public void ATypicalValueIsPickedOrTheWindowCancelled()
		{
			ContextWindow window = Globals.AdditionalInformationWindow;
			bool locked = false;
			double picked = 0;
			Answering("TypicalsForm", form => { locked = window.LOCKED; ((Button)form.AcceptButton).PerformClick(); },
				() => picked = window.ShowContextWindow(host, TypicalsForm.TypicalsType.FireplaceInfiltration));
			Assert.True(locked);
			Assert.False(window.LOCKED);
			Assert.Equal(14.0, picked);

			Answering("TypicalsForm", form => form.Close(),
				() => picked = window.ShowContextWindow(host, TypicalsForm.TypicalsType.RecessedLightInfiltration));
			Assert.True(picked < 0);
		}
	}
}
