using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using RadiantWorksEquations;
using RadiantWorksObjects;
using RadiantWorksProcessing;
using Xunit;

namespace AlveVan.Tests
{
	/// <summary>
	/// The room's heat-loss dialog, shown and typed into as a user does: a value is taken when the
	/// focus leaves its box (Mono's ContainerControl.Validate does nothing, so Return is not used).
	/// </summary>
	public class HeatLossFormTests
	{
		const BindingFlags Any = BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public;

		static T Get<T>(HeatLossForm form, string name)
		{
			return (T)typeof(HeatLossForm).GetField(name, Any).GetValue(form);
		}

		/// <summary>
		/// A room of 200 ft² under an 8 ft ceiling at 70 °F, outdoors 0 °F with a 15 mph wind,
		/// selected alone (with others when given).
		/// </summary>
		static Room NewRoom(params Room[] others)
		{
			Globals.CreateNewProject();
			Globals.CurrentProject.ProjectInfo.DesignTemp = 0;
			Globals.CurrentProject.ProjectInfo.WindSpeed = 15;
			Zone zone = new Zone();
			Room room = new Room();
			room.ParentZone = zone;
			room.HeatedArea = 200;
			room.IndoorDesignTemp = 70;
			room.AverageCeilingHeight = 8;
			zone.RoomList.Add(room);
			Globals.CurrentProject.ZoneList.Add(zone);
			Globals.CurrentSelectedZone = zone;
			Globals.CurrentSelectedRooms.Clear();
			Globals.CurrentSelectedRooms.Add(room);
			foreach (Room other in others)
			{
				other.ParentZone = zone;
				Globals.CurrentSelectedRooms.Add(other);
			}
			return room;
		}

		static HeatLossEntity Leak(string description, int quantity, double rate)
		{
			return new HeatLossEntity { Description = description, Name = description, Quantity = quantity, Infiltration = rate };
		}

		static HeatLossForm Show()
		{
			HeatLossForm form = new HeatLossForm();
			form.Show();
			Application.DoEvents();
			return form;
		}

		/// <summary>
		/// Types text into a box and moves the focus on, which validates it.
		/// </summary>
		static void Type(HeatLossForm form, string box, string text)
		{
			TextBox textBox = Get<TextBox>(form, box);
			textBox.Focus();
			textBox.Text = text;
			Get<Button>(form, "btnClose").Focus();
		}

		static void Click(HeatLossForm form, string button)
		{
			Get<Button>(form, button).PerformClick();
		}

		/// <summary>
		/// Runs act; the modal form of type T it opens is handed to answer from a timer. A failure
		/// in answer closes the form and fails the test.
		/// </summary>
		static void Answer<T>(Action act, Action<T> answer) where T : Form
		{
			bool answered = false;
			Exception failure = null;
			using (Timer timer = new Timer { Interval = 100 })
			{
				timer.Tick += (s, e) =>
				{
					T shown = Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Visible);
					if (shown == null)
						return;
					timer.Stop();
					answered = true;
					try
					{
						answer(shown);
					}
					catch (Exception ex)
					{
						failure = ex;
						shown.Close();
					}
				};
				timer.Start();
				act();
			}
			if (failure != null)
				throw failure;
			Assert.True(answered);
		}

		[Fact]
		public void WallsWithWindowsAndDoorsAddedFromTheRoomEditorGiveTheRoomsHeatLoss()
		{
			Room room = NewRoom();
			// ACH locked at 0, so the heat loss is conduction alone.
			room.ACHCFMLocked = true;
			Globals.MostRecentWindow = null;
			object[] walls = null, windowsOnWall2 = null;
			double oneWindow = 0;
			using (Form host = new Form())
			{
				RoomInterfaceControl editor = new RoomInterfaceControl();
				host.Controls.Add(editor);
				host.Show();
				Button heatLoss = (Button)typeof(RoomInterfaceControl).GetField("btnHeatLoss", Any).GetValue(editor);
				Answer<HeatLossForm>(heatLoss.PerformClick, form =>
				{
					Click(form, "btnAddWall");
					Type(form, "txtWallLength", "20");
					Type(form, "txtWallHeight", "8");
					Type(form, "txtWallRValue", "13");
					// "Last Window Used" with none yet: a 3 × 5 window of the default R-value.
					Click(form, "btnAddWindow");
					Type(form, "txtWindowRValue", "2");
					Click(form, "btnAddDoor");
					Type(form, "txtDoorWidth", "3");
					Type(form, "txtDoorHeight", "7");
					Type(form, "txtDoorRValue", "5");
					Click(form, "btnAddWall");
					windowsOnWall2 = Get<ListBox>(form, "lstWindows").Items.Cast<object>().ToArray();
					Type(form, "txtWallLength", "10");
					Type(form, "txtWallHeight", "8");
					Type(form, "txtWallRValue", "13");
					walls = Get<ListBox>(form, "lstWalls").Items.Cast<object>().ToArray();
					oneWindow = room.TotalLoad;
					// Two of the window: the room's heat loss follows at once.
					Get<ListBox>(form, "lstWalls").SelectedIndex = 0;
					Get<ComboBox>(form, "cmbWindowQuantity").Text = "2";
					Click(form, "btnClose");
				});
			}

			Assert.Equal(new object[] { "Wall 1", "Wall 2" }, walls);
			Assert.Empty(windowsOnWall2);
			HeatLossEntity wall = (HeatLossEntity)room.HeatLossEntities[0];
			Assert.Equal(new[] { "Window 1", "Door 1" }, wall.ChildEntities.Cast<HeatLossEntity>().Select(c => c.Name));
			// 70 °F across: wall 1 less its window and door, the window, the door, wall 2.
			Assert.Equal(70 * ((160 - 15 - 21) / 13.0 + 15 / 2.0 + 21 / 5.0 + 80 / 13.0), oneWindow, 6);
			Assert.Equal(70 * ((160 - 30 - 21) / 13.0 + 30 / 2.0 + 21 / 5.0 + 80 / 13.0), room.TotalLoad, 6);
		}

		[Fact]
		public void LeakageSourcesGiveTheACHAndTheCalculatorButtonLetsACHAndCFMBeTyped()
		{
			Room room = NewRoom();
			using (HeatLossForm form = Show())
			{
				Type(form, "txtExhaustFans", "2");
				HeatLossEntity fans = room.HeatLossEntities.Values.Cast<HeatLossEntity>().Single();
				Assert.Equal("Exhaust Fan", fans.Description);
				Assert.Equal(3.4, fans.Infiltration);
				double ach = room.ACH;
				Assert.True(ach > 0);
				Assert.Equal(Math.Round(ach, 3).ToString(), Get<TextBox>(form, "txtACH").Text);
				// The flow goes with the leakage area: four fans of half the rate leak as much.
				Type(form, "txtExhaustFans", "4");
				Assert.Equal(2 * ach, room.ACH, 9);
				Type(form, "txtExhaustFanInfiltration", "1.7");
				Assert.Equal(ach, room.ACH, 9);
				Assert.Equal(room.ACH * 1600 / 60, room.CFM, 9);

				// Typed: ACH, then CFM, each giving the other from the room's 1600 ft³.
				PictureBox calculator = Get<PictureBox>(form, "imgCalculator");
				typeof(Control).GetMethod("OnClick", Any).Invoke(calculator, new object[] { EventArgs.Empty });
				Assert.True(room.ACHCFMLocked);
				Assert.False(Get<GroupBox>(form, "grpInfiltrations").Enabled);
				Type(form, "txtACH", "0.5");
				Assert.Equal(0.5, room.ACH);
				Assert.Equal("13.33", Get<TextBox>(form, "txtCFM").Text);
				Type(form, "txtCFM", "40");
				Assert.Equal(1.5, room.ACH, 9);

				// Worked out again from the leakage sources.
				typeof(Control).GetMethod("OnClick", Any).Invoke(calculator, new object[] { EventArgs.Empty });
				Assert.False(room.ACHCFMLocked);
				Assert.Equal(ach, room.ACH, 9);
				Type(form, "txtExhaustFans", "0");
				Assert.Empty(room.HeatLossEntities);
				Assert.Equal(0, room.ACH);
			}
		}

		[Fact]
		public void TypicalValuePickedGoesIntoTheRateBox()
		{
			Room room = NewRoom();
			HeatLossEntity fans = Leak("Exhaust Fan", 1, 1);
			room.HeatLossEntities.Add(0, fans);
			using (HeatLossForm form = Show())
			{
				Assert.Equal("1", Get<TextBox>(form, "txtExhaustFanInfiltration").Text);
				Answer<TypicalsForm>(() => Click(form, "button5"), typicals => ((Button)typicals.AcceptButton).PerformClick());
				Assert.Equal("3.4", Get<TextBox>(form, "txtExhaustFanInfiltration").Text);
				Get<Button>(form, "btnClose").Focus();
				Assert.Equal(3.4, fans.Infiltration);
			}
		}

		[Fact]
		public void ShieldingStoriesAndCeilingHeightChangeTheInfiltration()
		{
			Room other = new Room();
			other.ShieldingType = ASHRAE.ShieldingType.Class1;
			Room room = NewRoom(other);
			room.HeatLossEntities.Add(0, Leak("Fireplace", 1, 14));
			using (HeatLossForm form = Show())
			{
				// Opening shows room 0's shielding without giving it to the other room.
				Assert.Equal(ASHRAE.ShieldingType.Class1, other.ShieldingType);
				double ach = room.ACH;
				Get<ComboBox>(form, "cmbShielding").SelectedIndex = 4;
				Assert.Equal(ASHRAE.ShieldingType.Class5, other.ShieldingType);
				Assert.True(room.ACH < ach);
				ach = room.ACH;
				Type(form, "txtStories", "2");
				Assert.Equal(2, other.NumStories);
				Assert.True(room.ACH > ach);
				// The same leak through a higher room: the flow stays, the air changes drop.
				ach = room.ACH;
				double cfm = room.CFM;
				Type(form, "txtCeilingHeight", "=2*5");
				Assert.Equal(10, room.AverageCeilingHeight);
				Assert.Equal(ach * 0.8, room.ACH, 9);
				Assert.Equal(cfm, room.CFM, 9);
			}
		}

		[Fact]
		public void EntryThatIsNotANumberIsRefusedAndTheOldValueComesBack()
		{
			Room room = NewRoom();
			using (HeatLossForm form = Show())
			{
				Click(form, "btnAddWall");
				Type(form, "txtWallLength", "20");
				Answer<ErrorMessageForm>(() => Type(form, "txtWallLength", "twenty"), box => box.Close());
				Assert.Equal("20", Get<TextBox>(form, "txtWallLength").Text);
				Assert.Equal(20, ((HeatLossEntity)room.HeatLossEntities[0]).Length);
				Assert.Same(Get<TextBox>(form, "txtWallLength"), form.ActiveControl);

				// Walls are found by name, so a second wall may not take the first one's.
				Click(form, "btnAddWall");
				Answer<ErrorMessageForm>(() => Type(form, "txtWallName", "Wall 1"), box => box.Close());
				Assert.Equal("Wall 2", Get<TextBox>(form, "txtWallName").Text);
			}
		}
	}
}
