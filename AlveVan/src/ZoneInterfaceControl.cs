/*
 * Shows Globals.CurrentSelectedZone's settings in text boxes and drop-down lists that are built in
 * code, and writes each edit back into that zone before calling Startup.RefreshMainForm with a
 * mask. RefreshForms fills the controls while the refreshing flag is set. The check box and list
 * handlers test that flag, so filling the controls writes nothing back. Number boxes and the name
 * box commit only in Validated, after their Validating handler has accepted the text, and Enter
 * runs the same validation. A new application, construction, product or temperature drop also
 * calls Globals.SetNominalWaterTemp(false) before the refresh.
 */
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
	/// The zone tab of the project layout: the settings of Globals.CurrentSelectedZone, and the
	/// zone's results as MainProgramForm.RefreshZoneResults hands them on. A changed setting goes
	/// into the zone, the nominal supply temperature is recomputed where it depends on it, and the
	/// main window is refreshed.
	/// </summary>
	public class ZoneInterfaceControl : System.Windows.Forms.UserControl
	{
		private TextBox txtZoneName;
		private CheckBox chkIncludeInReport;
		private ComboBox cmbApplication;
		private ComboBox cmbConstruction;
		private Button btnConstructionMore;
		private ComboBox cmbProduct;
		private Button btnProductMore;
		private TextBox txtSupplyFluidTemp;
		private Label lblSupplyFluidTempUnits;
		private TextBox txtDeltaT;
		private Label lblDeltaTUnits;
		private ComboBox cmbGlycolType;
		private TextBox txtPercentGlycol;
		private TextBox txtJoistSpacing;
		private Label lblJoistSpacingUnits;
		private Label lblTotalLoad;
		private Label lblBackLoss;
		private Label lblBoilerLoad;
		private Label lblCapacity;
		// Set while the values are shown, so that showing them changes nothing.
		private bool refreshing;

		public ZoneInterfaceControl()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Fixed layout: captions at x 8, inputs at x 160, unit labels at x 245 and More buttons at
		/// x 345, with rows about 28 pixels apart.
		/// </summary>
		private void InitializeComponent()
		{
			AddLabel("Zone Name", 8, 8, 150);
			txtZoneName = new TextBox();
			txtZoneName.Location = new Point(160, 8);
			txtZoneName.Size = new Size(180, 20);
			txtZoneName.Validating += new CancelEventHandler(txtZoneName_Validating);
			txtZoneName.Validated += new EventHandler(txtZoneName_Validated);
			txtZoneName.KeyUp += new KeyEventHandler(TextBox_KeyUp);
			Controls.Add(txtZoneName);

			chkIncludeInReport = new CheckBox();
			chkIncludeInReport.Text = "Include in Report";
			chkIncludeInReport.Location = new Point(160, 34);
			chkIncludeInReport.Size = new Size(180, 20);
			chkIncludeInReport.CheckedChanged += new EventHandler(chkIncludeInReport_CheckedChanged);
			Controls.Add(chkIncludeInReport);

			AddLabel("Application", 8, 62, 150);
			cmbApplication = AddComboBox(62, 180, new EventHandler(ZoneType_SelectedIndexChanged));
			AddLabel("Construction", 8, 90, 150);
			cmbConstruction = AddComboBox(90, 180, new EventHandler(ZoneType_SelectedIndexChanged));
			btnConstructionMore = AddMoreButton(90);
			AddLabel("Product", 8, 118, 150);
			cmbProduct = AddComboBox(118, 180, new EventHandler(ZoneType_SelectedIndexChanged));
			btnProductMore = AddMoreButton(118);

			AddLabel("Supply Fluid Temp.", 8, 150, 150);
			txtSupplyFluidTemp = AddNumberBox(150);
			lblSupplyFluidTempUnits = AddLabel("", 245, 150, 80);
			AddLabel("Temperature Drop", 8, 178, 150);
			txtDeltaT = AddNumberBox(178);
			lblDeltaTUnits = AddLabel("", 245, 178, 80);
			AddLabel("Glycol", 8, 206, 150);
			cmbGlycolType = AddComboBox(206, 80, new EventHandler(cmbGlycolType_SelectedIndexChanged));
			cmbGlycolType.Items.AddRange(Enum.GetNames(typeof(ASHRAE.GlycolType)));
			cmbGlycolType.Location = new Point(265, 206);
			txtPercentGlycol = AddNumberBox(206);
			AddLabel("%", 245, 206, 20);
			AddLabel("Joist Spacing", 8, 234, 150);
			txtJoistSpacing = AddNumberBox(234);
			lblJoistSpacingUnits = AddLabel("", 245, 234, 80);

			Label lblResults = AddLabel("Zone Results", 8, 280, 200);
			lblResults.Font = new Font(Font, FontStyle.Bold);
			AddLabel("Total Load", 8, 304, 150);
			lblTotalLoad = AddLabel("", 160, 304, 200);
			AddLabel("Back Loss", 8, 326, 150);
			lblBackLoss = AddLabel("", 160, 326, 200);
			AddLabel("Panel Load", 8, 348, 150);
			lblBoilerLoad = AddLabel("", 160, 348, 200);
			AddLabel("Radiant Capacity", 8, 370, 150);
			lblCapacity = AddLabel("", 160, 370, 200);
		}

		private Label AddLabel(string text, int x, int y, int width)
		{
			Label label = new Label();
			label.Text = text;
			// Moved down 3 pixels so a label given a box's y lines up with that box's text.
			label.Location = new Point(x, y + 3);
			label.Size = new Size(width, 18);
			Controls.Add(label);
			return label;
		}

		private ComboBox AddComboBox(int y, int width, EventHandler selectedIndexChanged)
		{
			ComboBox comboBox = new ComboBox();
			// DropDownList allows only listed strings, so SelectedItem is always one of the
			// description strings that ShowChoices adds.
			comboBox.DropDownStyle = ComboBoxStyle.DropDownList;
			comboBox.Location = new Point(160, y);
			comboBox.Size = new Size(width, 21);
			comboBox.SelectedIndexChanged += selectedIndexChanged;
			Controls.Add(comboBox);
			return comboBox;
		}

		private Button AddMoreButton(int y)
		{
			Button button = new Button();
			button.Text = "More...";
			button.Location = new Point(345, y);
			button.Size = new Size(70, 23);
			// Both More buttons share one handler, which tells them apart by sender.
			button.Click += new EventHandler(btnMore_Click);
			Controls.Add(button);
			return button;
		}

		private TextBox AddNumberBox(int y)
		{
			TextBox textBox = new TextBox();
			textBox.Location = new Point(160, y);
			textBox.Size = new Size(80, 20);
			textBox.TextAlign = HorizontalAlignment.Right;
			textBox.Validating += new CancelEventHandler(NumberBox_Validating);
			textBox.Validated += new EventHandler(NumberBox_Validated);
			// Enter in the box runs validation through TextBox_KeyUp, without the focus leaving
			// the box.
			textBox.KeyUp += new KeyEventHandler(TextBox_KeyUp);
			Controls.Add(textBox);
			return textBox;
		}

		public void RefreshForms()
		{
			RefreshForms(Globals.ENTIREZONE_MASK);
		}

		/// <summary>
		/// Shows the zone anew whatever the mask: the changes that pass one (floor coverings, the
		/// popups, heat loss) can all change the nominal supply temperature.
		/// </summary>
		public void RefreshForms(ulong updateMask)
		{
			Zone zone = Globals.CurrentSelectedZone;
			Enabled = zone != null;
			// Set before any control is assigned, because setting Checked, SelectedIndex or
			// SelectedItem raises handlers that would otherwise write into the zone and refresh
			// the main window again.
			refreshing = true;
			if (zone == null)
			{
				// ShownValue reads from the zone, so with no zone the boxes are emptied here
				// instead.
				foreach (Control control in Controls)
				{
					if (control is TextBox)
						control.Text = "";
					else if (control is ComboBox)
						((ComboBox)control).SelectedIndex = -1;
				}
				lblTotalLoad.Text = lblBackLoss.Text = lblBoilerLoad.Text = lblCapacity.Text = "";
				// Reset before the early return, or every later user change would be ignored.
				refreshing = false;
				return;
			}

			ASHRAE.Units units = Globals.CurrentProject.ProjectUnits;
			txtZoneName.Text = zone.ZoneName;
			chkIncludeInReport.Checked = zone.IncludeInReport;
			// Each list offers what is valid for the choices above it, as the zone editors of
			// the designer do, and always the zone's own value.
			ShowChoices(cmbApplication, Globals.AvailableApplications, delegate(string x) { return true; }, Globals.GetApplicationDescription(zone.ApplicationType));
			ShowChoices(cmbConstruction, Globals.AvailableConstructions, delegate(string x) { return Globals.IsConstructionValidForApplication(Globals.GetConstructionType(x), zone.ApplicationType); }, Globals.GetConstructionDescription(zone.ConstructionType));
			ShowChoices(cmbProduct, Globals.AvailableProducts, delegate(string x) { return Globals.IsProductValidForConstruction(Globals.GetProductType(x), zone.ConstructionType) && Globals.IsProductValidForApplication(Globals.GetProductType(x), zone.ApplicationType); }, Globals.GetProductDescription(zone.ProductType));
			// Each of the four number boxes shows the zone's value rounded to 2 places, the same
			// text that NumberBox_Validated compares against.
			foreach (TextBox textBox in new TextBox[] { txtSupplyFluidTemp, txtDeltaT, txtPercentGlycol, txtJoistSpacing })
				textBox.Text = ShownValue(textBox);
			lblSupplyFluidTempUnits.Text = Globals.GetLabel(units, 0);
			lblDeltaTUnits.Text = Globals.GetLabel(units, 12);
			// The list holds the enum's names in declaration order, and the handler casts the
			// index back the same way.
			cmbGlycolType.SelectedIndex = (int)zone.GlycolType;
			lblJoistSpacingUnits.Text = Globals.GetLabel(units, 6);
			refreshing = false;
		}

		/// <summary>
		/// Example: if the zone's construction is not valid for its application, the predicate
		/// rejects it but the equality keeps it listed, so the zone's own value still shows.
		/// </summary>
		private static void ShowChoices(ComboBox comboBox, string[] choices, Predicate<string> valid, string current)
		{
			comboBox.Items.Clear();
			foreach (string choice in choices)
			{
				if (valid(choice) || choice == current)
					comboBox.Items.Add(choice);
			}
			// Raises SelectedIndexChanged, which is why this is called only while refreshing is
			// set.
			comboBox.SelectedItem = current;
		}

		/// <summary>
		/// The zone's totals from MainProgramForm.RefreshZoneResults, rounded there.
		/// </summary>
		public void RefreshZoneCalculations(double totalLoad, double backLoss, double boilerLoad, double capacity)
		{
			// Every total gets the same unit label after a space; the numbers use the default
			// double formatting.
			string load = " " + Globals.GetLabel(Globals.CurrentProject.ProjectUnits, 9);
			lblTotalLoad.Text = totalLoad + load;
			lblBackLoss.Text = backLoss + load;
			lblBoilerLoad.Text = boilerLoad + load;
			lblCapacity.Text = capacity + load;
		}

		private void TextBox_KeyUp(object sender, KeyEventArgs e)
		{
			// Validate() runs Validating and Validated for the focused box, so Enter commits a
			// value just as leaving the box does.
			if (e.KeyCode == Keys.Return)
				Validate();
		}

		/// <summary>
		/// The zone's value of a number box, as the box shows it.
		/// </summary>
		private string ShownValue(TextBox textBox)
		{
			// Not checked for null; every caller returns earlier when there is no zone.
			Zone zone = Globals.CurrentSelectedZone;
			if (textBox == txtSupplyFluidTemp)
				return Globals.RoundToString(zone.SupplyFluidTemp, 2);
			if (textBox == txtDeltaT)
				return Globals.RoundToString(zone.DeltaT, 2);
			if (textBox == txtPercentGlycol)
				return Globals.RoundToString(zone.PercentGlycol, 2);
			// Any other box is txtJoistSpacing, the only remaining number box.
			return Globals.RoundToString(zone.JoistSpacing, 2);
		}

		/// <summary>
		/// What is no number is refused, and the box shows the zone's value again.
		/// </summary>
		private void NumberBox_Validating(object sender, CancelEventArgs e)
		{
			// With no zone nothing is checked, and the text is accepted as it stands.
			if (Globals.CurrentSelectedZone != null)
				ValidateString.CheckTextInput((Control)sender, e, ShownValue((TextBox)sender));
		}

		/// <summary>
		/// A box left as it was changes nothing, so a supply temperature typed in stays until a
		/// change asks for the nominal one again (a new temperature drop, product, construction
		/// or application).
		/// </summary>
		private void NumberBox_Validated(object sender, EventArgs e)
		{
			TextBox textBox = (TextBox)sender;
			Zone zone = Globals.CurrentSelectedZone;
			// Example: a DeltaT of 20 shows "20", and leaving that text untouched writes nothing.
			// Because the comparison is with the rounded text, a stored value with more decimals
			// is kept unless the user edits it.
			if (zone == null || textBox.Text == ShownValue(textBox))
				return;

			// Validating has already refused text that is not a number, so this parses accepted
			// input.
			double value = ValidateString.GetTextInput(textBox.Text);
			if (textBox == txtSupplyFluidTemp)
				zone.SupplyFluidTemp = value;
			else if (textBox == txtDeltaT)
			{
				zone.DeltaT = value;
				// Called after DeltaT is set so the recomputation uses the new drop; the other
				// three boxes leave the supply temperature alone.
				Globals.SetNominalWaterTemp(false);
			}
			else if (textBox == txtPercentGlycol)
				zone.PercentGlycol = value;
			else
				zone.JoistSpacing = value;

			Startup.RefreshMainForm(Globals.SUPPLYFLUIDTEMP_MASK);
		}

		private void txtZoneName_Validating(object sender, CancelEventArgs e)
		{
			Zone zone = Globals.CurrentSelectedZone;
			// A name equal to the zone's own is not checked, so keeping the current name never
			// counts as a duplicate of itself.
			if (zone != null && txtZoneName.Text != zone.ZoneName && Globals.DuplicateZoneName(Globals.CurrentProject, txtZoneName.Text))
			{
				MessageBox.Show(txtZoneName.Text + " already exists in project.");
				// Cancelling keeps the focus in the box, and Validated does not run.
				e.Cancel = true;
				txtZoneName.Text = zone.ZoneName;
				txtZoneName.SelectAll();
			}
		}

		private void txtZoneName_Validated(object sender, EventArgs e)
		{
			if (Globals.CurrentSelectedZone == null || txtZoneName.Text == Globals.CurrentSelectedZone.ZoneName)
				return;
			Globals.CurrentSelectedZone.ZoneName = txtZoneName.Text;
			// The whole-zone mask lets the zone list show the new name.
			Startup.RefreshMainForm(Globals.ENTIREZONE_MASK);
		}

		private void chkIncludeInReport_CheckedChanged(object sender, EventArgs e)
		{
			if (refreshing)
				return;
			// The tab is disabled when there is no zone, so a user click arrives only with a zone
			// selected.
			Globals.CurrentSelectedZone.IncludeInReport = chkIncludeInReport.Checked;
			Startup.RefreshMainForm(Globals.ENTIREZONE_MASK);
		}

		/// <summary>
		/// A new application, construction or product: recomputed as MorePopupGUI does after a
		/// choice.
		/// </summary>
		private void ZoneType_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (refreshing)
				return;
			Zone zone = Globals.CurrentSelectedZone;
			// The item is a description string, which the Get*Type lookups map back to the zone's
			// type.
			string choice = (string)((ComboBox)sender).SelectedItem;
			if (sender == cmbApplication)
				zone.ApplicationType = Globals.GetApplicationType(choice);
			else if (sender == cmbConstruction)
				zone.ConstructionType = Globals.GetConstructionType(choice);
			else
				zone.ProductType = Globals.GetProductType(choice);

			// Runs after the new type is stored, so the nominal temperature reflects it.
			Globals.SetNominalWaterTemp(false);
			Startup.RefreshMainForm(Globals.SUPPLYFLUIDTEMP_MASK);
		}

		private void cmbGlycolType_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (refreshing)
				return;
			Globals.CurrentSelectedZone.GlycolType = (ASHRAE.GlycolType)cmbGlycolType.SelectedIndex;
			Startup.RefreshMainForm(Globals.ENTIREZONE_MASK);
		}

		/// <summary>
		/// Opens the construction's or the product's popup beside its button.
		/// </summary>
		private void btnMore_Click(object sender, EventArgs e)
		{
			Button button = (Button)sender;
			MorePopupGUI popup;
			if (button == btnConstructionMore)
				popup = new MorePopupGUI("CONSTRUCTION", "Construction", Globals.CurrentProject, Globals.CurrentSelectedZone, null, this, null);
			else
				popup = new MorePopupGUI("PRODUCT", "ProductGUI", Globals.CurrentProject, Globals.CurrentSelectedZone, null, this, null);
			// PointToScreen turns the button's top-right corner into screen coordinates, so the
			// popup is placed to the right of the button, level with its top.
			popup.Location = button.PointToScreen(new Point(button.Width, 0));
			// Show is modeless, so the tab stays usable while the popup is open.
			popup.Show();
		}
	}
}
