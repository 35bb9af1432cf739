using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using RadiantWorksEquations;
using RadiantWorksProcessing;
using RadiantWorksObjects;
using StringParser;

namespace AlveVan
{
	/// <summary>
	/// The room tab of the project layout: the settings of the selected rooms, shown from the
	/// first and set in all of them, and the first room's heat loss, radiant output and floor
	/// surface temperature. A changed setting is followed by the calculations the heat-loss
	/// dialog runs after its changes, and a refresh of the main window.
	/// </summary>
	public class RoomInterfaceControl : System.Windows.Forms.UserControl
	{
		public event ShowRadiantTips EventShowRadiantTips;
		private TextBox txtRoomName;
		private TextBox txtHeatedArea;
		private TextBox txtAreaWithoutTube;
		private TextBox txtAreaWithTube;
		private TextBox txtIndoorDesignTemp;
		private TextBox txtTubeSpacing;
		private TextBox txtMaxFloorSurfaceTemp;
		private Label[] lblUnits;
		private ComboBox cmbSpaceBelow;
		private Button btnSpaceBelowMore;
		private Label lblFloorCoverings;
		private Button btnFloorCoverings;
		private Label lblHeatLoss;
		private Label lblHeatLossIntensity;
		private Label lblOutput;
		private Label lblSurfaceTemp;
		private Button btnHeatLoss;
		// Set while the values are shown, so that showing them changes nothing.
		private bool refreshing;
		private string lastTip;

		public RoomInterfaceControl()
		{
			lastTip = "";
			// The room tab sets no font, unlike the zone tab: the room editor is shown in the
			// zone editor's, with captions wide enough for its longest.
			Font = new Font("Lucida Console", 8.25F);
			InitializeComponent();
		}

		private void InitializeComponent()
		{
			AddLabel("Room Name", 8, 8, 180);
			txtRoomName = new TextBox();
			txtRoomName.Location = new Point(190, 8);
			txtRoomName.Size = new Size(180, 20);
			txtRoomName.Validating += new CancelEventHandler(txtRoomName_Validating);
			txtRoomName.Validated += new EventHandler(txtRoomName_Validated);
			txtRoomName.KeyUp += new KeyEventHandler(TextBox_KeyUp);
			Controls.Add(txtRoomName);

			// The unit labels follow the boxes' order: areas, temperature, spacing, temperature.
			string[] names = { "Heated Area", "Area Without Tubing", "Area With Tubing Passing", "Indoor Design Temp.", "Tube Spacing", "Max. Floor Surface Temp." };
			TextBox[] boxes = new TextBox[names.Length];
			lblUnits = new Label[names.Length];
			for (int i = 0; i < names.Length; i++)
			{
				int y = 40 + 28 * i;
				AddLabel(names[i], 8, y, 180);
				boxes[i] = new TextBox();
				boxes[i].Location = new Point(190, y);
				boxes[i].Size = new Size(80, 20);
				boxes[i].TextAlign = HorizontalAlignment.Right;
				boxes[i].Validating += new CancelEventHandler(NumberBox_Validating);
				boxes[i].Validated += new EventHandler(NumberBox_Validated);
				boxes[i].KeyUp += new KeyEventHandler(TextBox_KeyUp);
				Controls.Add(boxes[i]);
				lblUnits[i] = AddLabel("", 275, y, 80);
			}
			txtHeatedArea = boxes[0];
			txtAreaWithoutTube = boxes[1];
			txtAreaWithTube = boxes[2];
			txtIndoorDesignTemp = boxes[3];
			txtTubeSpacing = boxes[4];
			txtMaxFloorSurfaceTemp = boxes[5];

			AddLabel("Space Below", 8, 212, 180);
			cmbSpaceBelow = new ComboBox();
			cmbSpaceBelow.DropDownStyle = ComboBoxStyle.DropDownList;
			cmbSpaceBelow.Location = new Point(190, 212);
			cmbSpaceBelow.Size = new Size(180, 21);
			cmbSpaceBelow.SelectedIndexChanged += new EventHandler(cmbSpaceBelow_SelectedIndexChanged);
			Controls.Add(cmbSpaceBelow);
			btnSpaceBelowMore = new Button();
			btnSpaceBelowMore.Text = "More...";
			btnSpaceBelowMore.Location = new Point(375, 212);
			btnSpaceBelowMore.Size = new Size(70, 23);
			btnSpaceBelowMore.Click += new EventHandler(btnSpaceBelowMore_Click);
			Controls.Add(btnSpaceBelowMore);

			AddLabel("Floor Coverings", 8, 240, 180);
			lblFloorCoverings = AddLabel("", 190, 240, 180);
			btnFloorCoverings = new Button();
			btnFloorCoverings.Text = "Edit...";
			btnFloorCoverings.Location = new Point(375, 240);
			btnFloorCoverings.Size = new Size(70, 23);
			btnFloorCoverings.Click += new EventHandler(btnFloorCoverings_Click);
			Controls.Add(btnFloorCoverings);

			Label lblResults = AddLabel("Room Results", 8, 280, 200);
			lblResults.Font = new Font(Font, FontStyle.Bold);
			btnHeatLoss = new Button();
			btnHeatLoss.Text = "Heat Loss...";
			btnHeatLoss.Location = new Point(355, 280);
			btnHeatLoss.Size = new Size(90, 23);
			btnHeatLoss.Click += new EventHandler(btnHeatLoss_Click);
			Controls.Add(btnHeatLoss);
			AddLabel("Heat Loss", 8, 304, 180);
			lblHeatLoss = AddLabel("", 190, 304, 200);
			AddLabel("Heat Loss Intensity", 8, 326, 180);
			lblHeatLossIntensity = AddLabel("", 190, 326, 200);
			AddLabel("Radiant Output", 8, 348, 180);
			lblOutput = AddLabel("", 190, 348, 200);
			AddLabel("Floor Surface Temp.", 8, 370, 180);
			lblSurfaceTemp = AddLabel("", 190, 370, 200);
		}

		private Label AddLabel(string text, int x, int y, int width)
		{
			Label label = new Label();
			label.Text = text;
			label.Location = new Point(x, y + 3);
			label.Size = new Size(width, 18);
			Controls.Add(label);
			return label;
		}

		public void RefreshForms()
		{
			RefreshForms(Globals.ENTIREROOM_MASK);
		}

		/// <summary>
		/// Shows the first selected room anew whatever the mask, then its results.
		/// </summary>
		public void RefreshForms(ulong updateMask)
		{
			refreshing = true;
			if (Globals.CurrentSelectedRooms.Count > 0)
			{
				Room room = (Room)Globals.CurrentSelectedRooms[0];
				ASHRAE.Units units = Globals.CurrentProject.ProjectUnits;
				// A name is one room's: it is edited with one room selected.
				txtRoomName.Text = room.RoomName;
				txtRoomName.Enabled = Globals.CurrentSelectedRooms.Count == 1;
				TextBox[] boxes = { txtHeatedArea, txtAreaWithoutTube, txtAreaWithTube, txtIndoorDesignTemp, txtTubeSpacing, txtMaxFloorSurfaceTemp };
				int[] labels = { 4, 4, 4, 0, 6, 0 };
				for (int i = 0; i < boxes.Length; i++)
				{
					boxes[i].Text = ShownValue(boxes[i]);
					lblUnits[i].Text = Globals.GetLabel(units, labels[i]);
				}

				// The space-below choices valid for the zone's construction, as MorePopupGUI lists
				// them, and always the room's own.
				string current = Globals.GetSpaceBelowDescription(room.SpaceBelow);
				cmbSpaceBelow.Items.Clear();
				foreach (string x in Globals.AvailableSpaceBelow)
				{
					if (x == current || Globals.IsSpaceBelowValidForConstruction(Globals.GetSpaceBelowType(x, room.StemWallInsulatedPerimeter, room.HeatedIndoorSpace), room.ParentZone.ConstructionType))
						cmbSpaceBelow.Items.Add(x);
				}
				cmbSpaceBelow.SelectedItem = current;

				lblFloorCoverings.Text = "No Floor Covering";
				if (room.FloorCoverings.Count > 0)
				{
					lblFloorCoverings.Text = "";
					foreach (HeatLossEntity covering in room.FloorCoverings.Values)
						lblFloorCoverings.Text += (lblFloorCoverings.Text.Length > 0 ? ", " : "") + covering.Name;
				}
			}
			refreshing = false;
			RefreshRoomCalculations();
		}

		/// <summary>
		/// The first selected room's heat loss (Room.TotalLoad) and, at its zone's mean fluid
		/// temperature (supply less half the drop) or at an electric panel's rating, its radiant
		/// output and floor surface temperature. A tip goes out when the output falls short of
		/// the heat loss or the floor runs warmer than its maximum, once for each new tip.
		/// </summary>
		public void RefreshRoomCalculations()
		{
			Enabled = Globals.CurrentSelectedRooms.Count > 0;
			if (!Enabled)
			{
				txtRoomName.Text = "";
				lblHeatLoss.Text = lblHeatLossIntensity.Text = lblOutput.Text = lblSurfaceTemp.Text = "";
				return;
			}
			Room room = (Room)Globals.CurrentSelectedRooms[0];
			Zone zone = room.ParentZone;
			ASHRAE.Units units = Globals.CurrentProject.ProjectUnits;

			double intensity;
			if (Globals.IsElectric(zone.ProductType))
				intensity = Globals.CalculateProvidedHeatIntensity_GivenPanelBTU(room);
			else
				intensity = Globals.CalculateProvidedHeatIntensity_GivenWaterTemp(room, zone.SupplyFluidTemp - zone.DeltaT / 2);
			double output = intensity * room.HeatedArea;
			double surfaceTemp = Globals.CalculateSurfaceTemp_GivenPanelBTU(room, intensity);

			lblHeatLoss.Text = Globals.RoundToString(room.TotalLoad, 0) + " " + Globals.GetLabel(units, 9);
			lblHeatLossIntensity.Text = (room.HeatedArea > 0 ? Globals.RoundToString(room.TotalLoad / room.HeatedArea, 1) : "0") + " " + Globals.GetLabel(units, 2);
			lblOutput.Text = Globals.RoundToString(output, 0) + " " + Globals.GetLabel(units, 9);
			lblSurfaceTemp.Text = Globals.RoundToString(surfaceTemp, 1) + " " + Globals.GetLabel(units, 0);

			string tip = "";
			if (Math.Round(output, 0) < Math.Round(room.TotalLoad, 0))
				tip = room.RoomName + ": the radiant output is below the heat loss. A closer tube spacing, a warmer supply fluid or floor coverings of less R-value give more.";
			else if (surfaceTemp > room.MaxFloorSurfaceTemp)
				tip = room.RoomName + ": the floor surface runs warmer than its maximum of " + room.MaxFloorSurfaceTemp + Globals.GetLabel(units, 0) + ".";
			if (tip != lastTip && tip.Length > 0 && Globals.ProjectDefaults.showRadiantTips && EventShowRadiantTips != null)
				EventShowRadiantTips(tip);
			lastTip = tip;
		}

		private void TextBox_KeyUp(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Return)
				Validate();
		}

		/// <summary>
		/// The first room's value of a number box, as the box shows it.
		/// </summary>
		private string ShownValue(TextBox textBox)
		{
			Room room = (Room)Globals.CurrentSelectedRooms[0];
			double value;
			if (textBox == txtHeatedArea)
				value = room.HeatedArea;
			else if (textBox == txtAreaWithoutTube)
				value = room.AreaWithoutTube;
			else if (textBox == txtAreaWithTube)
				value = room.AreaWithTube;
			else if (textBox == txtIndoorDesignTemp)
				value = room.IndoorDesignTemp;
			else if (textBox == txtTubeSpacing)
				value = room.TubeSpacing;
			else
				value = room.MaxFloorSurfaceTemp;
			return Globals.RoundToString(value, 2);
		}

		/// <summary>
		/// What is no number is refused, and the box shows the room's value again.
		/// </summary>
		private void NumberBox_Validating(object sender, CancelEventArgs e)
		{
			if (Globals.CurrentSelectedRooms.Count > 0)
				ValidateString.CheckTextInput((Control)sender, e, ShownValue((TextBox)sender));
		}

		/// <summary>
		/// A box left as it was changes nothing; a new value goes into every selected room.
		/// </summary>
		private void NumberBox_Validated(object sender, EventArgs e)
		{
			TextBox textBox = (TextBox)sender;
			if (Globals.CurrentSelectedRooms.Count == 0 || textBox.Text == ShownValue(textBox))
				return;

			double value = ValidateString.GetTextInput(textBox.Text);
			foreach (Room room in Globals.CurrentSelectedRooms)
			{
				if (textBox == txtHeatedArea)
					room.HeatedArea = value;
				else if (textBox == txtAreaWithoutTube)
					room.AreaWithoutTube = value;
				else if (textBox == txtAreaWithTube)
					room.AreaWithTube = value;
				else if (textBox == txtIndoorDesignTemp)
					room.IndoorDesignTemp = value;
				else if (textBox == txtTubeSpacing)
					room.TubeSpacing = value;
				else
					room.MaxFloorSurfaceTemp = value;
			}
			UpdateRoomCalculations();
		}

		/// <summary>
		/// What the heat-loss dialog runs after its changes (HeatLossForm.UpdateACH): the
		/// infiltration, which follows the room's volume and temperatures, the heat loss, then
		/// the nominal supply temperature.
		/// </summary>
		private void UpdateRoomCalculations()
		{
			Globals.SetSelectedRoomsACH();
			Globals.SetSelectedRoomsCFM();
			Globals.SetSelectedRoomsHeatLoss();
			Globals.SetNominalWaterTemp(false);
			Startup.RefreshMainForm(Globals.TOTALHEATLOSS_MASK | Globals.HEATLOSSINTENSITY_MASK);
		}

		private void txtRoomName_Validating(object sender, CancelEventArgs e)
		{
			if (Globals.CurrentSelectedRooms.Count == 0)
				return;
			Room room = (Room)Globals.CurrentSelectedRooms[0];
			if (txtRoomName.Text != room.RoomName && Globals.DuplicateRoomName(room.ParentZone, txtRoomName.Text))
			{
				MessageBox.Show(txtRoomName.Text + " already exists in " + room.ParentZone.ZoneName + ".");
				e.Cancel = true;
				txtRoomName.Text = room.RoomName;
				txtRoomName.SelectAll();
			}
		}

		private void txtRoomName_Validated(object sender, EventArgs e)
		{
			if (Globals.CurrentSelectedRooms.Count == 0 || txtRoomName.Text == ((Room)Globals.CurrentSelectedRooms[0]).RoomName)
				return;
			((Room)Globals.CurrentSelectedRooms[0]).RoomName = txtRoomName.Text;
			Startup.RefreshMainForm(Globals.ENTIREROOM_MASK);
		}

		private void cmbSpaceBelow_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (refreshing)
				return;
			foreach (Room room in Globals.CurrentSelectedRooms)
				room.SpaceBelow = Globals.GetSpaceBelowType((string)cmbSpaceBelow.SelectedItem, room.StemWallInsulatedPerimeter, room.HeatedIndoorSpace);
			UpdateRoomCalculations();
		}

		/// <summary>
		/// The first room's space below in its popup, beside the button.
		/// </summary>
		private void btnSpaceBelowMore_Click(object sender, EventArgs e)
		{
			Room room = (Room)Globals.CurrentSelectedRooms[0];
			MorePopupGUI popup = new MorePopupGUI("SPACE BELOW", "SpaceBelow", Globals.CurrentProject, room.ParentZone, room, null, this);
			popup.Location = btnSpaceBelowMore.PointToScreen(new Point(btnSpaceBelowMore.Width, 0));
			popup.Show();
		}

		/// <summary>
		/// The floor coverings of the selected rooms, as the room details of the designer open
		/// them.
		/// </summary>
		private void btnFloorCoverings_Click(object sender, EventArgs e)
		{
			Room room = (Room)Globals.CurrentSelectedRooms[0];
			FloorCoveringPopup popup = new FloorCoveringPopup(Globals.CurrentProject, room.ParentZone, room);
			popup.ShowDialog();
			popup.Dispose();
		}

		/// <summary>
		/// The walls, windows, doors, ceiling and leakage of the selected rooms in the heat-loss
		/// dialog; their heat loss is shown anew after it, as the menus do after their dialogs.
		/// </summary>
		private void btnHeatLoss_Click(object sender, EventArgs e)
		{
			new HeatLossForm().ShowDialog();
			Globals.SetSelectedRoomsHeatLoss();
			Globals.SetNominalWaterTemp(false);
			Startup.RefreshMainForm(Globals.TOTALHEATLOSS_MASK | Globals.HEATLOSSINTENSITY_MASK);
		}
	}
}
