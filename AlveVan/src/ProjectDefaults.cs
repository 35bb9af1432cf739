/*
 * Builds the Defaults dialog entirely in code: three layout helpers place each label, box and
 * units label, and the constructor fills the boxes from Globals.ProjectDefaults. Nothing is
 * written back while the dialog is open. The state and city lists drive each other through the
 * locations table, and picking a city only refills the five design-value boxes. btnOK_Click first
 * parses all ten number boxes, then writes them into the defaults, converts units, copies the
 * remaining settings and saves. The loading flag and the late hookup of the two list handlers keep
 * the stored values on screen while the dialog fills.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using RadiantWorksProcessing;
using RadiantWorksEquations;
using RadiantWorksObjects;
using StringParser;

namespace AlveVan
{
	/// <summary>
	/// Options > Defaults: the program defaults (Globals.ProjectDefaults) a new project and the
	/// next start take: units, autosave, the screens shown at start, radiant tips, the design
	/// location and notes a new project copies, and the window values of the heat loss. The values
	/// are shown in the defaults' units; a change of units converts them on OK. OK keeps and saves
	/// them (Globals.SaveDefaults); Cancel leaves them as they were.
	/// </summary>
	public class ProjectDefaults : Form
	{
		private ComboBox cmbUnits;
		private ComboBox cmbOpeningScreen;
		private CheckBox chkAutoSave;
		private CheckBox chkShowStartupScreen;
		private CheckBox chkShowRadiantTips;
		private ComboBox cmbDesignState, cmbDesignCity;
		private TextBox txtDesignTemp, txtAltitude, txtWindSpeed, txtDegreeDay, txtMaxSnowfall;
		private TextBox txtWindowWidth, txtWindowHeight, txtWindowRValue, txtWindowInfiltration, txtWindowFrameInfiltration;
		private TextBox txtNotes;
		private bool loading;

		public ProjectDefaults()
		{
			ProgramDefaults defaults = Globals.ProjectDefaults;
			// A stored units value of 1 means Metric and any other value means English. The units
			// labels beside the boxes are fixed here from the stored units, so values are typed in
			// those units whatever cmbUnits shows until OK.
			ASHRAE.Units units = defaults.units == 1 ? ASHRAE.Units.Metric : ASHRAE.Units.English;

			// Combo boxes placed directly on the form become DropDownList, so Units and Opening
			// screen only take listed items. State and City sit in a group, stay DropDown and
			// accept typed text.
			cmbUnits = AddComboBox(this, "Units:", 12, 12);
			cmbUnits.Items.AddRange(new string[] { "English", "Metric" });
			cmbOpeningScreen = AddComboBox(this, "Opening screen:", 12, 40);
			// The item order is the stored OpeningScreen index, 0 to 4; a reordering changes what
			// each saved value opens.
			cmbOpeningScreen.Items.AddRange(new string[] { "Project Information", "Project Layout", "Materials Catalog", "Reports", "LayoutWorks" });
			chkAutoSave = AddCheckBox("Autosave", 70);
			chkShowStartupScreen = AddCheckBox("Show the start screen", 94);
			chkShowRadiantTips = AddCheckBox("Show radiant tips", 118);

			// The groups are stacked by hand: this one spans 146 to 360, Windows spans 366 to 528,
			// and the notes label starts at 536.
			GroupBox grpSite = AddGroup("Design Location of a New Project", 146, 214);
			cmbDesignState = AddComboBox(grpSite, "State:", 8, 20);
			cmbDesignCity = AddComboBox(grpSite, "City:", 8, 46);
			txtDesignTemp = AddTextBox(grpSite, "Design Temp.:", 72, Globals.GetLabel(units, 0));
			txtAltitude = AddTextBox(grpSite, "Altitude:", 98, Globals.GetLabel(units, 13));
			txtWindSpeed = AddTextBox(grpSite, "Wind Speed:", 124, Globals.GetLabel(units, 14));
			txtDegreeDay = AddTextBox(grpSite, "Degree Days:", 150, Globals.GetLabel(units, 12) + " days");
			txtMaxSnowfall = AddTextBox(grpSite, "Max. Snowfall:", 176, Globals.GetLabel(units, 1));

			GroupBox grpWindows = AddGroup("Windows", 366, 162);
			txtWindowWidth = AddTextBox(grpWindows, "Width:", 20, Globals.GetLabel(units, 3));
			txtWindowHeight = AddTextBox(grpWindows, "Height:", 46, Globals.GetLabel(units, 3));
			txtWindowRValue = AddTextBox(grpWindows, "R-Value:", 72, Globals.GetLabel(units, 15));
			txtWindowInfiltration = AddTextBox(grpWindows, "Infiltration:", 98, "");
			txtWindowFrameInfiltration = AddTextBox(grpWindows, "Frame Infiltration:", 124, "");

			Label lblNotes = new Label();
			lblNotes.Text = "Notes of a new project:";
			lblNotes.Location = new Point(12, 536);
			lblNotes.Size = new Size(200, 18);
			txtNotes = new TextBox();
			txtNotes.Multiline = true;
			txtNotes.AcceptsReturn = true;
			txtNotes.ScrollBars = ScrollBars.Vertical;
			txtNotes.Location = new Point(12, 556);
			txtNotes.Size = new Size(356, 70);
			Controls.Add(lblNotes);
			Controls.Add(txtNotes);

			Button btnOK = new Button();
			btnOK.Text = "OK";
			btnOK.Location = new Point(212, 636);
			btnOK.Click += new EventHandler(btnOK_Click);
			Button btnCancel = new Button();
			btnCancel.Text = "Cancel";
			btnCancel.DialogResult = DialogResult.Cancel;
			btnCancel.Location = new Point(293, 636);
			Controls.Add(btnOK);
			Controls.Add(btnCancel);
			AcceptButton = btnOK;
			CancelButton = btnCancel;
			Text = "Defaults";
			ClientSize = new Size(380, 670);
			FormBorderStyle = FormBorderStyle.FixedDialog;
			StartPosition = FormStartPosition.CenterParent;
			MaximizeBox = false;
			MinimizeBox = false;

			loading = true;
			cmbUnits.SelectedIndex = defaults.units == 1 ? 1 : 0;
			// Clamps a stored screen outside the list, so 7 shows item 4 and -1 shows item 0.
			cmbOpeningScreen.SelectedIndex = Math.Max(0, Math.Min(4, defaults.OpeningScreen));
			chkAutoSave.Checked = defaults.autoSave;
			chkShowStartupScreen.Checked = defaults.ShowStartupScreen;
			chkShowRadiantTips.Checked = defaults.showRadiantTips;
			// Each state is listed once, in table order; Contains compares the boxed strings by
			// value.
			foreach (DataRow row in Globals.LocationDataSet.Tables["Locations"].Rows)
			{
				if (!cmbDesignState.Items.Contains(row["State"]))
					cmbDesignState.Items.Add(row["State"]);
			}
			ProjectInformation info = defaults.DefaultProjectInformation;
			// A stored state that is not in the table still shows as text; FillDesignCities then
			// finds no cities for it.
			cmbDesignState.Text = info.DesignState;
			FillDesignCities();
			cmbDesignCity.Text = info.DesignCity;
			// Shows the stored values rather than the table's, so hand-edited defaults survive
			// opening the dialog.
			ShowDesignValues(info);
			txtWindowWidth.Text = defaults.DefaultWindowsDoors.WindowWidth.ToString();
			txtWindowHeight.Text = defaults.DefaultWindowsDoors.WindowHeight.ToString();
			txtWindowRValue.Text = defaults.DefaultWindowsDoors.WindowRValue.ToString();
			txtWindowInfiltration.Text = defaults.DefaultWindowsDoors.WindowInfiltration.ToString();
			txtWindowFrameInfiltration.Text = defaults.DefaultWindowsDoors.WindowFrameInfiltration.ToString();
			txtNotes.Text = defaults.defaultNotes;
			loading = false;

			// The handlers are attached only after the stored texts are set. Matching a list item
			// could otherwise raise SelectedIndexChanged and replace the stored design values with
			// the table's.
			cmbDesignState.SelectedIndexChanged += new EventHandler(cmbDesignState_SelectedIndexChanged);
			cmbDesignCity.SelectedIndexChanged += new EventHandler(cmbDesignCity_SelectedIndexChanged);
		}

		private GroupBox AddGroup(string text, int y, int height)
		{
			GroupBox group = new GroupBox();
			group.Text = text;
			group.Location = new Point(12, y);
			group.Size = new Size(356, height);
			Controls.Add(group);
			return group;
		}

		private ComboBox AddComboBox(Control parent, string text, int x, int y)
		{
			Label label = new Label();
			label.Text = text;
			label.Location = new Point(x, y + 3);
			label.Size = new Size(110, 18);
			ComboBox comboBox = new ComboBox();
			// Only the form's own combo boxes become DropDownList, as noted where Units and
			// Opening screen are added.
			if (parent == this)
				comboBox.DropDownStyle = ComboBoxStyle.DropDownList;
			comboBox.Location = new Point(x + 116, y);
			comboBox.Size = new Size(220, 21);
			parent.Controls.Add(label);
			parent.Controls.Add(comboBox);
			return comboBox;
		}

		/// <summary>
		/// Three columns in the group: the label at 8 (3 pixels lower to line up with the box
		/// text), the box at 124 and the units label at 230.
		/// </summary>
		private TextBox AddTextBox(GroupBox group, string text, int y, string unitsLabel)
		{
			Label label = new Label();
			label.Text = text;
			label.Location = new Point(8, y + 3);
			label.Size = new Size(110, 18);
			TextBox textBox = new TextBox();
			textBox.Location = new Point(124, y);
			textBox.Size = new Size(100, 20);
			Label units = new Label();
			units.Text = unitsLabel;
			units.Location = new Point(230, y + 3);
			units.Size = new Size(118, 18);
			group.Controls.Add(label);
			group.Controls.Add(textBox);
			group.Controls.Add(units);
			return textBox;
		}

		private CheckBox AddCheckBox(string text, int y)
		{
			CheckBox checkBox = new CheckBox();
			checkBox.Text = text;
			checkBox.Location = new Point(12, y);
			checkBox.Size = new Size(300, 20);
			Controls.Add(checkBox);
			return checkBox;
		}

		private void ShowDesignValues(ProjectInformation info)
		{
			txtDesignTemp.Text = info.DesignTemp.ToString();
			txtAltitude.Text = info.Altitude.ToString();
			txtWindSpeed.Text = info.WindSpeed.ToString();
			txtDegreeDay.Text = info.DegreeDay.ToString();
			txtMaxSnowfall.Text = info.MaxSnowfall.ToString();
		}

		private void FillDesignCities()
		{
			cmbDesignCity.Items.Clear();
			foreach (DataRow row in Globals.LocationDataSet.Tables["Locations"].Rows)
			{
				// The match is exact and case-sensitive on the state text, so a typed state that
				// matches no row empties the city list.
				if (row["State"].ToString() == cmbDesignState.Text)
					cmbDesignCity.Items.Add(row["City"]);
			}
		}

		private void cmbDesignState_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (loading)
				return;
			FillDesignCities();
		}

		/// <summary>
		/// The design values of the chosen city (the locations table holds English units), shown
		/// in the defaults' units.
		/// </summary>
		private void cmbDesignCity_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (loading)
				return;
			foreach (DataRow row in Globals.LocationDataSet.Tables["Locations"].Rows)
			{
				// The first row with both state and city matching wins; with no match the boxes
				// keep what they show.
				if (row["State"].ToString() != cmbDesignState.Text || row["City"].ToString() != cmbDesignCity.Text)
					continue;
				// A new ProjectInformation is used only for display, so the defaults stay
				// untouched until OK reads the boxes.
				ProjectInformation info = new ProjectInformation();
				info.DesignTemp = Convert.ToDouble(row["DesignTemp"]);
				info.Altitude = Convert.ToDouble(row["Altitude"]);
				info.WindSpeed = Convert.ToDouble(row["WindSpeed"]);
				info.DegreeDay = Convert.ToDouble(row["DegreeDay"]);
				info.MaxSnowfall = Convert.ToDouble(row["MaxSnowfall"]);
				// The conversion follows the stored units, the same units the boxes are labelled
				// and read in, not the cmbUnits choice.
				if (Globals.ProjectDefaults.units == 1)
					info.ConvertToMetric();
				ShowDesignValues(info);
				return;
			}
		}

		/// <summary>
		/// A box that holds no number (nor an "=expression") keeps the dialog open, with that box
		/// selected. The values are read in the units they are shown in, then converted when the
		/// units changed.
		/// </summary>
		private void btnOK_Click(object sender, EventArgs e)
		{
			// values[i] comes from numberBoxes[i], and the assignments below rely on this order (0
			// to 4 design location, 5 to 9 windows). Change both together.
			TextBox[] numberBoxes = { txtDesignTemp, txtAltitude, txtWindSpeed, txtDegreeDay, txtMaxSnowfall, txtWindowWidth, txtWindowHeight, txtWindowRValue, txtWindowInfiltration, txtWindowFrameInfiltration };
			double[] values = new double[numberBoxes.Length];
			for (int i = 0; i < numberBoxes.Length; i++)
			{
				// Every box is checked before anything is assigned, so a rejected box leaves all
				// defaults as they were.
				if (!ValidateString.CheckTextInput(numberBoxes[i].Text))
				{
					numberBoxes[i].SelectAll();
					numberBoxes[i].Focus();
					return;
				}
				values[i] = ValidateString.GetTextInput(numberBoxes[i].Text);
			}

			ProgramDefaults defaults = Globals.ProjectDefaults;
			ProjectInformation info = defaults.DefaultProjectInformation;
			info.DesignState = cmbDesignState.Text;
			info.DesignCity = cmbDesignCity.Text;
			info.DesignTemp = values[0];
			info.Altitude = values[1];
			info.WindSpeed = values[2];
			info.DegreeDay = values[3];
			info.MaxSnowfall = values[4];
			defaults.DefaultWindowsDoors.WindowWidth = values[5];
			defaults.DefaultWindowsDoors.WindowHeight = values[6];
			defaults.DefaultWindowsDoors.WindowRValue = values[7];
			defaults.DefaultWindowsDoors.WindowInfiltration = values[8];
			defaults.DefaultWindowsDoors.WindowFrameInfiltration = values[9];
			// This runs after the ten values are stored in the old units, so the values just typed
			// are converted along with the rest of the defaults.
			if (cmbUnits.SelectedIndex == 1)
				defaults.ConvertToMetric();
			else
				defaults.ConvertToEnglish();
			// Always 0 to 4, because the list is DropDownList and got an index at load.
			defaults.OpeningScreen = cmbOpeningScreen.SelectedIndex;
			defaults.autoSave = chkAutoSave.Checked;
			defaults.ShowStartupScreen = chkShowStartupScreen.Checked;
			defaults.showRadiantTips = chkShowRadiantTips.Checked;
			defaults.defaultNotes = txtNotes.Text;
			Globals.SaveDefaults();
			// Setting DialogResult closes the modal dialog. Pressing Enter reaches here through
			// AcceptButton, except in Notes, where AcceptsReturn makes Enter add a line.
			DialogResult = DialogResult.OK;
		}
	}
}
