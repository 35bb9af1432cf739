/*
 * Builds the project information page in code and keeps it in step with Globals.CurrentProject in
 * both directions. SetValues copies the project into the boxes under the loading flag. Every
 * TextChanged otherwise runs PutValues, which copies every box back, parsing the five design
 * values. Picking a state refills the city list, and picking a city loads that city's design
 * values from the locations table straight into the project. Validate is the host's final check:
 * it writes the boxes in and restores any design value that failed to parse. RefreshAll reruns
 * SetValues when the project-information bit of an update mask is set.
 */
using System;
using System.Collections.Generic;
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
	/// The project information page: the project and its site, the design location with its
	/// design values, the designer, the contractor and the notes. SetValues shows the current
	/// project; every edit goes straight into it. Choosing a design city takes its design values
	/// from the locations table (Globals.PopulateLocationDataSet), in the project's units.
	/// </summary>
	public class ProjectInformationControl : System.Windows.Forms.UserControl
	{
		private TextBox txtProjectName, txtSiteCity, txtSiteState, txtNotes;
		private ComboBox cmbJobType, cmbDesignState, cmbDesignCity;
		private TextBox txtDesignTemp, txtAltitude, txtWindSpeed, txtDegreeDay, txtMaxSnowfall;
		private Label lblDesignTempUnits, lblAltitudeUnits, lblWindSpeedUnits, lblDegreeDayUnits, lblMaxSnowfallUnits;
		/// <summary>
		/// designerBoxes and contractorBoxes each hold one box per entry of contactFields, in that
		/// order.
		/// </summary>
		private TextBox[] designerBoxes, contractorBoxes;
		private bool loading;

		/// <summary>
		/// The order must match the value arrays in SetContact and GetContact, and the length sets
		/// how many boxes each contact group gets.
		/// </summary>
		private static readonly string[] contactFields = { "Name:", "Company:", "Address:", "City:", "State:", "Zip:", "Phone:", "E-mail:" };

		public ProjectInformationControl()
		{
			// AddField hooks TextChanged as each field is made, so the flag keeps anything raised
			// while building from writing into the project.
			loading = true;
			GroupBox grpProject = AddGroup("Project", 8, 8, 420, 130);
			txtProjectName = AddTextBox(grpProject, "Project Name:", 0);
			cmbJobType = AddComboBox(grpProject, "Job Type:", 1);
			cmbJobType.DropDownStyle = ComboBoxStyle.DropDownList;
			// Enum.GetNames lists names by value, and SetValues uses (int)JobType as the index.
			// The enum values must therefore run 0, 1, 2 and so on, and a JobType outside the list
			// throws when it is shown.
			cmbJobType.Items.AddRange(Enum.GetNames(typeof(ProjectInformation.JobTypes)));
			txtSiteCity = AddTextBox(grpProject, "City:", 2);
			txtSiteState = AddTextBox(grpProject, "State:", 3);

			GroupBox grpSite = AddGroup("Design Location", 8, 146, 420, 210);
			cmbDesignState = AddComboBox(grpSite, "State:", 0);
			cmbDesignCity = AddComboBox(grpSite, "City:", 1);
			txtDesignTemp = AddTextBox(grpSite, "Design Temp.:", 2);
			txtAltitude = AddTextBox(grpSite, "Altitude:", 3);
			txtWindSpeed = AddTextBox(grpSite, "Wind Speed:", 4);
			txtDegreeDay = AddTextBox(grpSite, "Degree Days:", 5);
			txtMaxSnowfall = AddTextBox(grpSite, "Max. Snowfall:", 6);
			lblDesignTempUnits = AddUnitsLabel(txtDesignTemp);
			lblAltitudeUnits = AddUnitsLabel(txtAltitude);
			lblWindSpeedUnits = AddUnitsLabel(txtWindSpeed);
			lblDegreeDayUnits = AddUnitsLabel(txtDegreeDay);
			lblMaxSnowfallUnits = AddUnitsLabel(txtMaxSnowfall);
			// These fire only when an item is picked from the list; typing into these DropDown
			// boxes reaches the project through TextChanged alone.
			cmbDesignState.SelectedIndexChanged += new EventHandler(cmbDesignState_SelectedIndexChanged);
			cmbDesignCity.SelectedIndexChanged += new EventHandler(cmbDesignCity_SelectedIndexChanged);

			GroupBox grpNotes = AddGroup("Notes", 8, 364, 420, 150);
			txtNotes = new TextBox();
			txtNotes.Multiline = true;
			txtNotes.ScrollBars = ScrollBars.Vertical;
			txtNotes.Location = new Point(8, 18);
			txtNotes.Size = new Size(404, 124);
			txtNotes.TextChanged += new EventHandler(Value_Changed);
			grpNotes.Controls.Add(txtNotes);

			designerBoxes = AddContactGroup("Designer", 8);
			// Contact groups sit in a second column at x 436. Eight rows 26 pixels apart end at
			// 220 inside a height of 246.
			contractorBoxes = AddContactGroup("Contractor", 262);
			loading = false;
		}

		private GroupBox AddGroup(string text, int x, int y, int width, int height)
		{
			GroupBox group = new GroupBox();
			group.Text = text;
			group.Location = new Point(x, y);
			group.Size = new Size(width, height);
			Controls.Add(group);
			return group;
		}

		private T AddField<T>(GroupBox group, string text, int row, T control) where T : Control
		{
			Label label = new Label();
			label.Text = text;
			// The label sits 3 pixels below the control so its text lines up; row 6 of the design
			// group is at 174 and ends at 194, inside a height of 210.
			label.Location = new Point(8, 21 + 26 * row);
			label.Size = new Size(100, 18);
			control.Location = new Point(110, 18 + 26 * row);
			control.Size = new Size(200, 20);
			control.TextChanged += new EventHandler(Value_Changed);
			group.Controls.Add(label);
			group.Controls.Add(control);
			return control;
		}

		private TextBox AddTextBox(GroupBox group, string text, int row)
		{
			return AddField(group, text, row, new TextBox());
		}

		private ComboBox AddComboBox(GroupBox group, string text, int row)
		{
			return AddField(group, text, row, new ComboBox());
		}

		private Label AddUnitsLabel(TextBox textBox)
		{
			Label label = new Label();
			label.Location = new Point(textBox.Right + 4, textBox.Top + 3);
			label.Size = new Size(80, 18);
			// Must run after the box is added to its group, because the label is placed in the
			// box's parent, beside the box's right edge (310 + 4).
			textBox.Parent.Controls.Add(label);
			return label;
		}

		private TextBox[] AddContactGroup(string text, int y)
		{
			GroupBox group = AddGroup(text, 436, y, 420, 246);
			TextBox[] boxes = new TextBox[contactFields.Length];
			for (int i = 0; i < contactFields.Length; i++)
				boxes[i] = AddTextBox(group, contactFields[i], i);
			return boxes;
		}

		/// <summary>
		/// The locations table (Globals.PopulateLocationDataSet): one row a city, with its State,
		/// City and design values in English units, named as in ProjectInformation (DesignTemp,
		/// Altitude, WindSpeed, DegreeDay, MaxSnowfall).
		/// </summary>
		private static DataTable Locations()
		{
			// Tables["Locations"] is null when the data set has no such table, and each caller
			// checks this.
			return Globals.LocationDataSet.Tables["Locations"];
		}

		/// <summary>
		/// Shows the current project.
		/// </summary>
		public void SetValues()
		{
			// Without the flag, setting the project name would fire PutValues and copy the
			// previous project's notes and contacts, still in the boxes, into this project.
			loading = true;
			ProjectInformation info = Globals.CurrentProject.ProjectInfo;
			txtProjectName.Text = info.ProjectName;
			cmbJobType.SelectedIndex = (int)info.JobType;
			txtSiteCity.Text = info.City;
			txtSiteState.Text = info.State;
			txtNotes.Text = info.Notes;

			// The state list is rebuilt on every refresh, so a changed locations table shows up.
			cmbDesignState.Items.Clear();
			DataTable locations = Locations();
			if (locations != null)
			{
				foreach (DataRow row in locations.Rows)
				{
					if (!cmbDesignState.Items.Contains(row["State"]))
						cmbDesignState.Items.Add(row["State"]);
				}
			}
			cmbDesignState.Text = info.DesignState;
			FillDesignCities();
			cmbDesignCity.Text = info.DesignCity;
			// Shows the project's stored values rather than the table's, so hand-edited values are
			// kept.
			ShowDesignValues(info);
			SetContact(designerBoxes, Globals.CurrentProject.DesignerInfo);
			SetContact(contractorBoxes, Globals.CurrentProject.ContractorInfo);
			loading = false;
		}

		private void ShowDesignValues(ProjectInformation info)
		{
			ASHRAE.Units units = Globals.CurrentProject.ProjectUnits;
			txtDesignTemp.Text = info.DesignTemp.ToString();
			txtAltitude.Text = info.Altitude.ToString();
			txtWindSpeed.Text = info.WindSpeed.ToString();
			txtDegreeDay.Text = info.DegreeDay.ToString();
			txtMaxSnowfall.Text = info.MaxSnowfall.ToString();
			lblDesignTempUnits.Text = Globals.GetLabel(units, 0);
			lblAltitudeUnits.Text = Globals.GetLabel(units, 13);
			lblWindSpeedUnits.Text = Globals.GetLabel(units, 14);
			lblDegreeDayUnits.Text = Globals.GetLabel(units, 12) + " days";
			lblMaxSnowfallUnits.Text = Globals.GetLabel(units, 1);
		}

		private static void SetContact(TextBox[] boxes, ContactInformation contact)
		{
			string[] values = { contact.Name, contact.Company, contact.Address, contact.City, contact.State, contact.Zip, contact.Phone, contact.Email };
			// Both arrays have eight entries, in contactFields order.
			for (int i = 0; i < boxes.Length; i++)
				boxes[i].Text = values[i];
		}

		private static void GetContact(TextBox[] boxes, ContactInformation contact)
		{
			contact.Name = boxes[0].Text;
			contact.Company = boxes[1].Text;
			contact.Address = boxes[2].Text;
			contact.City = boxes[3].Text;
			contact.State = boxes[4].Text;
			contact.Zip = boxes[5].Text;
			contact.Phone = boxes[6].Text;
			contact.Email = boxes[7].Text;
		}

		/// <summary>
		/// Puts what the page shows into the current project. A design value that is no number
		/// (nor an "=expression") is left as it was in the project and shown again; false then.
		/// </summary>
		public new bool Validate()
		{
			// PutValues has already stored the text fields and every design value that parsed.
			if (PutValues())
				return true;
			loading = true;
			// Reshowing under the flag puts the last good value back in each failed box. For
			// example, Altitude "abc" with 1200 stored shows 1200 again, and Validate returns
			// false.
			ShowDesignValues(Globals.CurrentProject.ProjectInfo);
			loading = false;
			return false;
		}

		private bool PutValues()
		{
			ProjectInformation info = Globals.CurrentProject.ProjectInfo;
			info.ProjectName = txtProjectName.Text;
			// With nothing selected (-1) the stored job type is kept.
			if (cmbJobType.SelectedIndex >= 0)
				info.JobType = (ProjectInformation.JobTypes)cmbJobType.SelectedIndex;
			info.City = txtSiteCity.Text;
			info.State = txtSiteState.Text;
			info.Notes = txtNotes.Text;
			info.DesignState = cmbDesignState.Text;
			info.DesignCity = cmbDesignCity.Text;
			GetContact(designerBoxes, Globals.CurrentProject.DesignerInfo);
			GetContact(contractorBoxes, Globals.CurrentProject.ContractorInfo);

			bool valid = true;
			double value;
			// Each value is checked on its own, so one bad box neither stops nor undoes the
			// others, and any failure makes the result false.
			if (ReadNumber(txtDesignTemp, out value)) info.DesignTemp = value; else valid = false;
			if (ReadNumber(txtAltitude, out value)) info.Altitude = value; else valid = false;
			if (ReadNumber(txtWindSpeed, out value)) info.WindSpeed = value; else valid = false;
			if (ReadNumber(txtDegreeDay, out value)) info.DegreeDay = value; else valid = false;
			if (ReadNumber(txtMaxSnowfall, out value)) info.MaxSnowfall = value; else valid = false;
			return valid;
		}

		private static bool ReadNumber(TextBox textBox, out double value)
		{
			// On failure the 0 is not stored, because the callers assign only when true is
			// returned.
			value = 0;
			if (!ValidateString.CheckTextInput(textBox.Text))
				return false;
			value = ValidateString.GetTextInput(textBox.Text);
			return true;
		}

		/// <summary>
		/// Shows the project again when its information or the whole project changed.
		/// </summary>
		public void RefreshAll(ulong updateMask)
		{
			// Other bits of the mask leave the page as it is.
			if ((updateMask & Globals.PROJECTINFORMATION_MASK) != 0)
				SetValues();
		}

		private void FillDesignCities()
		{
			cmbDesignCity.Items.Clear();
			DataTable locations = Locations();
			if (locations == null)
				return;
			foreach (DataRow row in locations.Rows)
			{
				if (row["State"].ToString() == cmbDesignState.Text)
					cmbDesignCity.Items.Add(row["City"]);
			}
		}

		/// <summary>
		/// The design values of the chosen city, converted to the project's units.
		/// </summary>
		private void SetLocation(string state, string city)
		{
			DataTable locations = Locations();
			if (locations == null)
				return;
			foreach (DataRow row in locations.Rows)
			{
				// The first row matching both the state and the city is used; with none, the
				// project and boxes are left as they were.
				if (row["State"].ToString() != state || row["City"].ToString() != city)
					continue;
				// Picking a city writes state, city and values into the project at once, replacing
				// any values typed by hand.
				ProjectInformation info = Globals.CurrentProject.ProjectInfo;
				info.DesignState = state;
				info.DesignCity = city;
				info.DesignTemp = Convert.ToDouble(row["DesignTemp"]);
				info.Altitude = Convert.ToDouble(row["Altitude"]);
				info.WindSpeed = Convert.ToDouble(row["WindSpeed"]);
				info.DegreeDay = Convert.ToDouble(row["DegreeDay"]);
				info.MaxSnowfall = Convert.ToDouble(row["MaxSnowfall"]);
				// The five design values are all that ConvertToMetric converts.
				if (Globals.CurrentProject.ProjectUnits == ASHRAE.Units.Metric)
					info.ConvertToMetric();
				// The flag keeps the redisplay from running PutValues, which would parse the shown
				// text back into the project.
				loading = true;
				ShowDesignValues(info);
				loading = false;
				return;
			}
		}

		private void cmbDesignState_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (loading)
				return;
			FillDesignCities();
		}

		private void cmbDesignCity_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (loading)
				return;
			SetLocation(cmbDesignState.Text, cmbDesignCity.Text);
		}

		/// <summary>
		/// Each edit goes into the project at once, so other pages and a save see it; a number
		/// still being typed is taken once it is one.
		/// </summary>
		private void Value_Changed(object sender, EventArgs e)
		{
			if (loading)
				return;
			// Runs on every keystroke and rewrites all fields. While typing "-5", the lone "-"
			// fails to parse and the project keeps its old value, then "-5" is stored.
			PutValues();
		}
	}
}
