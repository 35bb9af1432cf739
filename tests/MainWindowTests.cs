using System;
using System.Collections;
using System.Drawing;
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
	/// The main window's parts, built as MainProgramForm builds them. MainProgramForm itself
	/// cannot be made under Mono (its WPF nav bar and start page in ElementHosts), so its menu and
	/// template handlers run on an uninitialized MainProgramForm holding only the fields those
	/// handlers touch; it is never finalized (its Dispose saves the defaults).
	/// </summary>
	public class MainWindowTests
	{
		const BindingFlags Any = BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public;

		static Zone NewZone(string name, params string[] roomNames)
		{
			Zone zone = new Zone();
			zone.ZoneName = name;
			foreach (string roomName in roomNames)
			{
				Room room = new Room();
				room.RoomName = roomName;
				room.ParentZone = zone;
				zone.RoomList.Add(room);
			}
			return zone;
		}

		/// <summary>
		/// A shown form holding the zone list of a project of two zones, as SetupCustomControls
		/// makes it.
		/// </summary>
		static ZoneListPanel ShowZoneList(Form form)
		{
			Globals.CreateNewProject();
			Globals.CurrentProject.ZoneList.Add(NewZone("Zone 1", "Kitchen", "Bath"));
			Globals.CurrentProject.ZoneList.Add(NewZone("Zone 2", "Office"));
			ZoneListPanel zlPanel = new ZoneListPanel(Globals.CurrentProject.ZoneList, new ImageList());
			zlPanel.Location = new System.Drawing.Point(0, 52);
			zlPanel.Size = new System.Drawing.Size(260, 300);
			zlPanel.Name = "ZonePanel";
			zlPanel.BorderStyle = BorderStyle.Fixed3D;
			form.Controls.Add(zlPanel);
			form.Show();
			zlPanel.RefreshZoneList();
			return zlPanel;
		}

		static ZoneListPanelNode Node(ZoneListPanel zlPanel, int zone)
		{
			return zlPanel.Controls[0].Controls.OfType<ZoneListPanelNode>().Single(n => n.TargetZone == Globals.CurrentProject.ZoneList[zone]);
		}

		/// <summary>
		/// The names of the rooms the zone's list shows: items drawn with a width, inside the list.
		/// </summary>
		static string[] Shown(ZoneListPanel zlPanel, int zone)
		{
			DragDropListView rooms = Node(zlPanel, zone).RoomList;
			return rooms.Items.Cast<RoomIcon>().Where(r => r.Bounds.Width > 0 && rooms.ClientRectangle.Contains(r.Bounds)).Select(r => r.Text).ToArray();
		}

		static readonly FieldInfo MainLayoutForm = typeof(Startup).GetField("MainLayoutForm", BindingFlags.Static | BindingFlags.NonPublic);

		/// <summary>
		/// The main window's refresh joined as the program joins it: Startup.RefreshMainForm
		/// reaches the zone list through RefreshEntireDisplay (the rest of which fails on the
		/// missing parts, and RefreshMainForm logs that).
		/// </summary>
		static MainProgramForm JoinMainWindow(ZoneListPanel zlPanel)
		{
			MainProgramForm main = UninitializedForm();
			Set(main, "zlPanel", zlPanel);
			MainLayoutForm.SetValue(null, main);
			return main;
		}

		static void Call(object target, string method, params object[] args)
		{
			target.GetType().GetMethod(method, Any).Invoke(target, args);
		}

		static MainProgramForm UninitializedForm()
		{
			MainProgramForm form = (MainProgramForm)FormatterServices.GetUninitializedObject(typeof(MainProgramForm));
			GC.SuppressFinalize(form);
			return form;
		}

		static void Set(object target, string field, object value)
		{
			target.GetType().GetField(field, Any).SetValue(target, value);
		}

		[Fact]
		public void ZoneListSelectsMovesAndCutsAndPastesRooms()
		{
			using (Form form = new Form())
			{
				ZoneListPanel zlPanel = ShowZoneList(form);
				Zone zone1 = Globals.CurrentProject.ZoneList[0], zone2 = Globals.CurrentProject.ZoneList[1];
				Assert.Equal(new[] { "Kitchen", "Bath" }, Shown(zlPanel, 0));

				// A click on a zone's title makes it current with no room selected.
				Call(Node(zlPanel, 1).Controls.OfType<Label>().Single(), "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0));
				Assert.Same(zone2, Globals.CurrentSelectedZone);
				Assert.Empty(Globals.CurrentSelectedRooms);

				// A click in a room list makes its zone current; its selected rooms become the
				// selected rooms.
				DragDropListView rooms1 = Node(zlPanel, 0).RoomList;
				rooms1.DragDropListView_MouseDown(rooms1, new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0));
				rooms1.Items[1].Selected = true;
				Assert.Same(zone1, Globals.CurrentSelectedZone);
				Assert.Equal(new[] { zone1.RoomList[1] }, Globals.CurrentSelectedRooms.Cast<Room>());

				// Kitchen dragged to Zone 2 moves there.
				DragDropObject ddo = new DragDropObject(zone1, DragDropObject.DataType.Room, DragDropObject.Action.Move);
				ddo.AddSelection(zone1.RoomList[0]);
				Call(Node(zlPanel, 1).RoomList, "OnDragDrop", new DragEventArgs(new DataObject(ddo), 0, 0, 0, DragDropEffects.Move, DragDropEffects.Move));
				Assert.Equal(new[] { "Bath" }, Shown(zlPanel, 0));
				Assert.Equal(new[] { "Office", "Kitchen" }, Shown(zlPanel, 1));
				Assert.Same(zone2, zone2.RoomList[1].ParentZone);
				Assert.Same(zone2, Globals.CurrentSelectedZone);

				// Office dropped back onto its own zone stays; the list still takes a selection.
				DragDropListView rooms2 = Node(zlPanel, 1).RoomList;
				ddo = new DragDropObject(zone2, DragDropObject.DataType.Room, DragDropObject.Action.Move);
				ddo.AddSelection(zone2.RoomList[0]);
				Call(rooms2, "OnDragDrop", new DragEventArgs(new DataObject(ddo), 0, 0, 0, DragDropEffects.Move, DragDropEffects.Move));
				Assert.Equal(new[] { "Office", "Kitchen" }, Shown(zlPanel, 1));
				rooms2.Items[0].Selected = true;
				Assert.Contains(zone2.RoomList[0], Globals.CurrentSelectedRooms.Cast<Room>());

				// A file dragged over a room list is not taken.
				DragEventArgs file = new DragEventArgs(new DataObject(DataFormats.Text, "plan.txt"), 0, 0, 0, DragDropEffects.Copy | DragDropEffects.Move, DragDropEffects.None);
				Call(rooms2, "OnDragEnter", file);
				Assert.Equal(DragDropEffects.None, file.Effect);

				// Cut Room and Paste Room of the room context menu move Bath to Zone 2.
				MainProgramForm main = UninitializedForm();
				Set(main, "zlPanel", zlPanel);
				Globals.CurrentSelectedZone = zone1;
				Globals.CurrentSelectedRooms.Clear();
				Globals.CurrentSelectedRooms.Add(zone1.RoomList[0]);
				Call(main, "menuItem48_Click", main, EventArgs.Empty);
				Assert.Empty(Shown(zlPanel, 0));
				Globals.CurrentSelectedZone = zone2;
				Call(main, "menuItem50_Click", main, EventArgs.Empty);
				Assert.Equal(new[] { "Office", "Kitchen", "Bath" }, Shown(zlPanel, 1));

				// A template zone dropped on a room list is added to the project.
				ddo = new DragDropObject(null, DragDropObject.DataType.Zone, DragDropObject.Action.Copy);
				ddo.AddSelection(Globals.GetOnixZoneTemplates()[0]);
				Call(Node(zlPanel, 0).RoomList, "OnDragDrop", new DragEventArgs(new DataObject(ddo), 0, 0, 0, DragDropEffects.Copy, DragDropEffects.Copy));
				Assert.Equal(3, Globals.CurrentProject.ZoneList.Count);
				Assert.Equal(new[] { "Room 1" }, Shown(zlPanel, 2));
			}
		}

		[Fact]
		public void TemplateDoubleClickAddsACopyOfTheTemplateZone()
		{
			using (Form form = new Form())
			{
				Globals.CreateNewProject();
				ZoneListPanel zlPanel = new ZoneListPanel(Globals.CurrentProject.ZoneList, new ImageList());
				MainProgramForm main = JoinMainWindow(zlPanel);
				ZoneTemplateListView onixZLV = new ZoneTemplateListView(ZoneTemplateListView.TemplateType.Onix, null);
				onixZLV.View = View.Details;
				form.Controls.Add(zlPanel);
				form.Controls.Add(onixZLV);
				form.Show();
				Set(main, "onixZLV", onixZLV);
				ZoneIcon template = (ZoneIcon)onixZLV.Items[0];
				template.Selected = true;

				try
				{
					Call(main, "onixZLV_DoubleClick", onixZLV, EventArgs.Empty);
					Call(main, "onixZLV_DoubleClick", onixZLV, EventArgs.Empty);
				}
				finally
				{
					MainLayoutForm.SetValue(null, null);
				}

				Assert.Equal(new[] { "Zone 1", "Zone 2" }, Globals.CurrentProject.ZoneList.Select(z => z.ZoneName));
				Zone added = Globals.CurrentProject.ZoneList[1];
				Assert.Same(added, Globals.CurrentSelectedZone);
				Assert.NotSame(template.TargetZone, added);
				Assert.Equal(template.TargetZone.ProductType, added.ProductType);
				Assert.Equal(2, zlPanel.Controls[0].Controls.Count);
				// Each added zone holds its own room, shown by name.
				Assert.Equal(new[] { "Room 1" }, Shown(zlPanel, 1));
				Assert.Same(added, added.RoomList[0].ParentZone);
				Assert.NotSame(Globals.CurrentProject.ZoneList[0].RoomList[0], added.RoomList[0]);
			}
		}

		[Fact]
		public void ZoneListRebuildsUnderTheMainWindowsRefreshWithARoomSelectedInTheFirstZone()
		{
			using (Form form = new Form())
			{
				ZoneListPanel zlPanel = ShowZoneList(form);
				MainProgramForm main = JoinMainWindow(zlPanel);
				try
				{
					Zone zone1 = Globals.CurrentProject.ZoneList[0], zone2 = Globals.CurrentProject.ZoneList[1];
					DragDropListView rooms1 = Node(zlPanel, 0).RoomList;
					rooms1.DragDropListView_MouseDown(rooms1, new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0));
					rooms1.Items[0].Selected = true;
					Assert.Equal(new[] { zone1.RoomList[0] }, Globals.CurrentSelectedRooms.Cast<Room>());

					// Paste Room of the context menu.
					Globals.CopySelected();
					Call(main, "menuItem50_Click", main, EventArgs.Empty);
					Assert.Equal(new[] { "Kitchen", "Bath", "Kitchen (1)" }, Shown(zlPanel, 0));

					// Office dragged onto the first zone.
					DragDropObject ddo = new DragDropObject(zone2, DragDropObject.DataType.Room, DragDropObject.Action.Move);
					ddo.AddSelection(zone2.RoomList[0]);
					Call(Node(zlPanel, 0).RoomList, "OnDragDrop", new DragEventArgs(new DataObject(ddo), 0, 0, 0, DragDropEffects.Move, DragDropEffects.Move));
					Assert.Equal(new[] { "Kitchen", "Bath", "Kitchen (1)", "Office" }, Shown(zlPanel, 0));
					Assert.Empty(Shown(zlPanel, 1));

					// Include Room in Reports.
					zone1.RoomList[3].IncludeInReport = false;
					foreach (string field in typeof(MainProgramForm).GetFields(Any).Select(f => f.Name).Where(f => f.StartsWith("lblDashboard")))
						Set(main, field, new Label());
					Set(main, "zoneInterfaceControl1", new ZoneInterfaceControl());
					Set(main, "roomInterfaceControl1", new RoomInterfaceControl());
					Call(main, "menuItem52_Click", main, EventArgs.Empty);
					Assert.True(zone1.RoomList[3].IncludeInReport);
					Assert.Equal(0, Node(zlPanel, 0).RoomList.Items[3].ImageIndex);

					// Move Up of the zone list's toolbar, the second zone moving over the first.
					ToolBarButton moveUp = new ToolBarButton();
					Set(main, "MoveZoneUp", moveUp);
					Globals.CurrentSelectedZone = zone2;
					Call(main, "toolBar2_ButtonClick", main, new ToolBarButtonClickEventArgs(moveUp));
					Assert.Equal(new[] { zone2, zone1 }, Globals.CurrentProject.ZoneList);
					Assert.Equal(new[] { "Kitchen", "Bath", "Kitchen (1)", "Office" }, Shown(zlPanel, 1));
				}
				finally
				{
					MainLayoutForm.SetValue(null, null);
				}
			}
		}

		[Fact]
		public void ChoosingTheRoomTabRefreshesTheRoomControl()
		{
			Globals.CreateNewProject();
			Globals.CurrentSelectedRooms.Clear();
			MainProgramForm main = UninitializedForm();
			TabControl tabs = new TabControl();
			TabPage zoneTab = new TabPage(), roomTab = new TabPage();
			ZoneInterfaceControl zoneControl = new ZoneInterfaceControl();
			RoomInterfaceControl roomControl = new RoomInterfaceControl();
			zoneTab.Controls.Add(zoneControl);
			roomTab.Controls.Add(roomControl);
			tabs.Controls.Add(zoneTab);
			tabs.Controls.Add(roomTab);
			Set(main, "projectEditTabControl", tabs);
			Set(main, "zoneInterfaceTab", zoneTab);
			Set(main, "roomInterfaceTab", roomTab);
			tabs.SelectedIndex = 1;

			Call(main, "projectEditTabControl_SelectedIndexChanged", tabs, EventArgs.Empty);

			// With no room selected the refreshed room control is disabled; the zone control is
			// left as it was.
			Assert.False(roomControl.Enabled);
			Assert.True(zoneControl.Enabled);
		}

		[Fact]
		public void RoomEditorShowsEachLabelWholeInTheZoneEditorsFont()
		{
			using (Form form = new Form())
			{
				Globals.CreateNewProject();
				Globals.AddNewZone(ASHRAE.ApplicationType.Heating, ASHRAE.ConstructionType.Slab, ASHRAE.ProductType.Onix_1_2, "Zone 1", 1);
				Globals.CurrentSelectedRooms.Add(Globals.CurrentSelectedZone.RoomList[0]);
				// The tabs as MainProgramForm's designer code makes them: the tab control's font,
				// the zone tab's own, none for the room tab.
				TabControl tabs = new TabControl { Dock = DockStyle.Fill, Font = new Font("Corbel", 14.25F, FontStyle.Bold) };
				TabPage zoneTab = new TabPage { Font = new Font("Lucida Console", 8.25F) }, roomTab = new TabPage { AutoScroll = true };
				ZoneInterfaceControl zoneControl = new ZoneInterfaceControl();
				RoomInterfaceControl roomControl = new RoomInterfaceControl { AutoSize = true, Location = new Point(10, 10), Size = new Size(470, 688) };
				zoneTab.Controls.Add(zoneControl);
				roomTab.Controls.Add(roomControl);
				tabs.Controls.Add(zoneTab);
				tabs.Controls.Add(roomTab);
				tabs.SelectedIndex = 1;
				form.Controls.Add(tabs);
				form.Show();
				roomControl.RefreshForms();

				Assert.Equal(zoneControl.Font, roomControl.Font);
				foreach (Label label in roomControl.Controls.OfType<Label>())
				{
					Size needed = label.PreferredSize;
					Assert.True(needed.Width <= label.Width && needed.Height <= label.Height, "\"" + label.Text + "\" needs " + needed + " in " + label.Size);
				}
				Assert.NotEqual("", Field<Label>(roomControl, "lblSurfaceTemp").Text);
			}
		}

		static T Field<T>(object target, string field)
		{
			return (T)target.GetType().GetField(field, Any).GetValue(target);
		}

		[Fact]
		public void ProjectInformationShowsTheProjectAndTakesEdits()
		{
			Globals.CreateNewProject();
			ProjectInformation info = Globals.CurrentProject.ProjectInfo;
			info.ProjectName = "Barn";
			info.DesignTemp = -5;
			Globals.CurrentProject.DesignerInfo.Name = "Ann";
			ProjectInformationControl control = new ProjectInformationControl();
			control.SetValues();
			Assert.Equal("Barn", Field<TextBox>(control, "txtProjectName").Text);
			Assert.Equal("-5", Field<TextBox>(control, "txtDesignTemp").Text);
			Assert.Equal("Ann", Field<TextBox[]>(control, "designerBoxes")[0].Text);

			// Edits go into the project as they are typed; "=expressions" are numbers too.
			Field<TextBox>(control, "txtProjectName").Text = "Shed";
			Field<TextBox>(control, "txtDesignTemp").Text = "=2*5";
			Field<TextBox[]>(control, "contractorBoxes")[0].Text = "Bob";
			Assert.Equal("Shed", info.ProjectName);
			Assert.Equal(10, info.DesignTemp);
			Assert.Equal("Bob", Globals.CurrentProject.ContractorInfo.Name);

			// What is no number is not taken: Validate shows the project's value again.
			Field<TextBox>(control, "txtAltitude").Text = "high";
			Assert.False(control.Validate());
			Assert.Equal("0", Field<TextBox>(control, "txtAltitude").Text);
			Assert.True(control.Validate());
		}

		[Fact]
		public void ChoosingADesignCityTakesItsDesignValuesInTheProjectsUnits()
		{
			Globals.CreateNewProject();
			// The locations the program ships, read as the main window reads them.
			Globals.ProgramPath = AppDomain.CurrentDomain.BaseDirectory;
			Globals.PopulateLocationDataSet();
			System.Data.DataRow[] rows = Globals.LocationDataSet.Tables["Locations"].Select();
			System.Data.DataRow row = rows[rows.Length - 1];
			ProjectInformationControl control = new ProjectInformationControl();
			ComboBox state = Field<ComboBox>(control, "cmbDesignState"), city = Field<ComboBox>(control, "cmbDesignCity");
			ProjectInformation info = Globals.CurrentProject.ProjectInfo;
			foreach (bool metric in new[] { false, true })
			{
				if (metric)
					Globals.CurrentProject.ConvertToMetric();
				control.SetValues();
				// Each state once; a chosen state lists its own cities.
				Assert.Equal(rows.Select(r => r["State"]).Distinct(), state.Items.Cast<object>());
				Assert.True(state.Items.Count > 1);
				state.SelectedIndex = state.Items.IndexOf(row["State"]);
				Assert.Equal(rows.Where(r => r["State"].Equals(row["State"])).Select(r => r["City"]), city.Items.Cast<object>());
				city.SelectedIndex = city.Items.IndexOf(row["City"]);
				Assert.Equal(row["City"].ToString(), info.DesignCity);
				double designTemp = Convert.ToDouble(row["DesignTemp"]), altitude = Convert.ToDouble(row["Altitude"]);
				Assert.Equal(metric ? RadiantWorksEquations.Conversions.F_to_C(designTemp) : designTemp, info.DesignTemp, 6);
				Assert.Equal(metric ? RadiantWorksEquations.Conversions.Feet_to_Meter(altitude) : altitude, info.Altitude, 6);
				Assert.Equal(info.DesignTemp.ToString(), Field<TextBox>(control, "txtDesignTemp").Text);
			}
		}

		/// <summary>
		/// Calls a handler of the main window while a timer gives the answer to its message box.
		/// </summary>
		static void Answering(string answer, MainProgramForm main, string method, EventArgs args)
		{
			using (Timer timer = new Timer { Interval = 200 })
			{
				timer.Tick += (s, e) =>
				{
					foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm").ToList())
						box.Controls.OfType<Button>().First(b => b.Text.Replace("&", "") == answer).PerformClick();
				};
				timer.Start();
				Call(main, method, main, args);
			}
		}

		[Fact]
		public void CancelAtTheSaveQuestionOnClosingKeepsTheWindow()
		{
			Globals.CreateNewProject();
			MainProgramForm main = UninitializedForm();
			foreach (string answer in new[] { "Cancel", "No" })
			{
				FormClosingEventArgs closing = new FormClosingEventArgs(CloseReason.UserClosing, false);
				Answering(answer, main, "MainProgramForm_FormClosing", closing);
				Assert.Equal(answer == "Cancel", closing.Cancel);
			}
		}

		[Fact]
		public void ConvertingTheUnitsConvertsEveryTemplateList()
		{
			Globals.ProgramPath = AppDomain.CurrentDomain.BaseDirectory;
			ProgramDefaults defaults = Globals.ProjectDefaults;
			Globals.ProjectDefaults = new ProgramDefaults();
			try
			{
				Globals.CreateNewProject();
				MainProgramForm main = UninitializedForm();
				// The six template tabs as SetupCustomControls makes them.
				string[] lists = { "onixZLV", "pexZLV", "pertZLV", "pexalZLV", "electricZLV", "waterpexZLV" };
				for (int i = 0; i < lists.Length; i++)
					Set(main, lists[i], new ZoneTemplateListView((ZoneTemplateListView.TemplateType)i, null));
				Zone[] templates = lists.Select(l => ((ZoneIcon)Field<ZoneTemplateListView>(main, l).Items[0]).TargetZone).ToArray();
				double[] english = templates.Select(z => z.SupplyFluidTemp).ToArray();

				Answering("Yes", main, "menuItem56_Click", EventArgs.Empty);
				Assert.Equal(ASHRAE.Units.Metric, Globals.CurrentProject.ProjectUnits);
				for (int i = 0; i < templates.Length; i++)
					Assert.Equal(Conversions.F_to_C(english[i]), templates[i].SupplyFluidTemp, 6);

				Answering("Yes", main, "menuItem55_Click", EventArgs.Empty);
				Assert.Equal(ASHRAE.Units.English, Globals.CurrentProject.ProjectUnits);
				for (int i = 0; i < templates.Length; i++)
					Assert.Equal(english[i], templates[i].SupplyFluidTemp, 6);
			}
			finally
			{
				Globals.ProjectDefaults = defaults;
			}
		}

		[Fact]
		public void LayoutWorksPageHoldsTheTubingDesigner()
		{
			using (Form form = new Form())
			{
				Panel page = new Panel { Dock = DockStyle.Fill };
				form.Controls.Add(page);
				form.Show();
				MainProgramForm main = UninitializedForm();
				Set(main, "LayoutWorksPanel", page);
				Call(main, "SetupLayoutWorks");
				LayoutWorks.LayoutWorksControl designer = Assert.IsType<LayoutWorks.LayoutWorksControl>(page.Controls.Cast<Control>().Single());
				Assert.Equal(page.ClientSize, designer.Size);
			}
		}
	}
}
