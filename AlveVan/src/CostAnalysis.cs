/*
 * Adds up, in the constructor and only once, the required load of each zone flagged
 * IncludeInReport, and shows that sum next to a load the user types in. Every edit of the typed
 * text recomputes the difference and the percentage against the stored sum. The units label comes
 * from Globals.GetLabel with the project's units and index 9, both when the form is built and on
 * each edit. Because projectLoad is set only in the constructor, project changes made while the
 * form is open do not appear in it.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using RadiantWorksProcessing;
using RadiantWorksObjects;
using StringParser;

namespace AlveVan
{
	/// <summary>
	/// Tools > Comparative Load Calculator (a hidden menu item): the heat load of the current
	/// project (its zones and rooms included in the report) beside a load to compare it with,
	/// typed in, with the difference in load and in percent.
	/// </summary>
	public class CostAnalysis : Form
	{
		/// <summary>
		/// Starts at 0, so a project with no included zones shows a project load of 0.
		/// </summary>
		private double projectLoad;
		private TextBox txtComparativeLoad;
		private Label lblDifference;

		public CostAnalysis()
		{
			string units = Globals.GetLabel(Globals.CurrentProject.ProjectUnits, 9);
			foreach (Zone zone in Globals.CurrentProject.ZoneList)
			{
				if (zone.IncludeInReport)
					projectLoad += Globals.CalculateZoneRequiredLoad(zone);
			}
			Label lblProjectLoad = new Label();
			// The rounding is for display only; the difference below uses the unrounded sum.
			lblProjectLoad.Text = "Project load: " + Math.Round(projectLoad) + " " + units;
			lblProjectLoad.Location = new Point(12, 12);
			lblProjectLoad.Size = new Size(336, 18);
			Label lblComparativeLoad = new Label();
			lblComparativeLoad.Text = "Comparative load (" + units + "):";
			lblComparativeLoad.Location = new Point(12, 41);
			lblComparativeLoad.Size = new Size(180, 18);
			txtComparativeLoad = new TextBox();
			txtComparativeLoad.Location = new Point(196, 38);
			txtComparativeLoad.Size = new Size(100, 20);
			txtComparativeLoad.TextChanged += new EventHandler(txtComparativeLoad_TextChanged);
			lblDifference = new Label();
			lblDifference.Location = new Point(12, 70);
			lblDifference.Size = new Size(336, 36);
			Button btnClose = new Button();
			btnClose.Text = "Close";
			btnClose.DialogResult = DialogResult.Cancel;
			btnClose.Location = new Point(273, 112);
			Controls.AddRange(new Control[] { lblProjectLoad, lblComparativeLoad, txtComparativeLoad, lblDifference, btnClose });
			CancelButton = btnClose;
			Text = "Comparative Load Calculator";
			ClientSize = new Size(360, 147);
			FormBorderStyle = FormBorderStyle.FixedDialog;
			StartPosition = FormStartPosition.CenterParent;
			MaximizeBox = false;
			MinimizeBox = false;
		}

		private void txtComparativeLoad_TextChanged(object sender, EventArgs e)
		{
			if (!ValidateString.CheckTextInput(txtComparativeLoad.Text))
			{
				// Text that fails the check clears the result, so an old difference is not left
				// showing.
				lblDifference.Text = "";
				return;
			}
			double comparativeLoad = ValidateString.GetTextInput(txtComparativeLoad.Text);
			string units = Globals.GetLabel(Globals.CurrentProject.ProjectUnits, 9);
			lblDifference.Text = "Comparative load less project load: " + Math.Round(comparativeLoad - projectLoad) + " " + units;
			// The percentage is taken against the comparative load, so a value of zero skips it to
			// avoid dividing by zero. For example, a comparative load of 12000 and a project load
			// of 10000 give 2000 and 16.7 %.
			if (comparativeLoad != 0)
				lblDifference.Text += " (" + Math.Round(100 * (comparativeLoad - projectLoad) / comparativeLoad, 1) + " % of the comparative load)";
		}
	}
}
