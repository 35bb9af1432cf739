using System;
using System.Drawing;
using System.Windows.Forms;
using RadiantWorksProcessing;
using RadiantWorksEquations;
using RadiantWorksObjects;
using StringParser;

namespace AlveVan
{
	/// <summary>
	/// View > Zone Options: the zone's options (whether it is in the report, its glycol) and the
	/// materials Globals.SetAllZoneMaterials chooses for it. OK keeps the options in the zone;
	/// Cancel leaves it as it was.
	/// </summary>
	public class ZoneMatrialsForm : Form
	{
		private Zone zone;
		private CheckBox chkIncludeInReport;
		private ComboBox cmbGlycolType;
		private TextBox txtPercentGlycol;

		public ZoneMatrialsForm(Zone zone)
		{
			this.zone = zone;
			// Sized first: the anchored controls keep their distance to the edges of the form
			// they are added to.
			ClientSize = new Size(500, 305);

			chkIncludeInReport = new CheckBox();
			chkIncludeInReport.Text = "Include in report";
			chkIncludeInReport.Location = new Point(12, 12);
			chkIncludeInReport.Size = new Size(200, 20);
			chkIncludeInReport.Checked = zone.IncludeInReport;
			Label lblGlycolType = new Label();
			lblGlycolType.Text = "Glycol:";
			lblGlycolType.Location = new Point(12, 43);
			lblGlycolType.Size = new Size(60, 18);
			cmbGlycolType = new ComboBox();
			cmbGlycolType.DropDownStyle = ComboBoxStyle.DropDownList;
			cmbGlycolType.Items.AddRange(Enum.GetNames(typeof(ASHRAE.GlycolType)));
			cmbGlycolType.SelectedIndex = (int)zone.GlycolType;
			cmbGlycolType.Location = new Point(76, 40);
			cmbGlycolType.Size = new Size(120, 21);
			txtPercentGlycol = new TextBox();
			txtPercentGlycol.Text = zone.PercentGlycol.ToString();
			txtPercentGlycol.Location = new Point(206, 40);
			txtPercentGlycol.Size = new Size(60, 20);
			Label lblPercent = new Label();
			lblPercent.Text = "%";
			lblPercent.Location = new Point(270, 43);
			lblPercent.Size = new Size(20, 18);

			Globals.SetAllZoneMaterials();
			ListView materialsList = new ListView();
			materialsList.Location = new Point(12, 72);
			materialsList.Size = new Size(476, 190);
			materialsList.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			materialsList.View = View.Details;
			materialsList.Columns.Add("Quantity", 70);
			materialsList.Columns.Add("Order #", 100);
			materialsList.Columns.Add("Description", 300);
			foreach (Material material in zone.Materials)
			{
				materialsList.Items.Add(new ListViewItem(new string[] { material.Quantity.ToString(), material.QADNumber, material.Description }));
			}

			Button btnOK = new Button();
			btnOK.Text = "OK";
			btnOK.Location = new Point(332, 270);
			btnOK.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			btnOK.Click += new EventHandler(btnOK_Click);
			Button btnCancel = new Button();
			btnCancel.Text = "Cancel";
			btnCancel.DialogResult = DialogResult.Cancel;
			btnCancel.Location = new Point(413, 270);
			btnCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			Controls.AddRange(new Control[] { chkIncludeInReport, lblGlycolType, cmbGlycolType, txtPercentGlycol, lblPercent, materialsList, btnOK, btnCancel });
			AcceptButton = btnOK;
			CancelButton = btnCancel;
			Text = zone.ZoneName + " - Zone Options";
			StartPosition = FormStartPosition.CenterParent;
		}

		/// <summary>
		/// A glycol percentage that is no number (nor an "=expression") keeps the dialog open, selected.
		/// </summary>
		private void btnOK_Click(object sender, EventArgs e)
		{
			if (!ValidateString.CheckTextInput(txtPercentGlycol.Text))
			{
				txtPercentGlycol.SelectAll();
				txtPercentGlycol.Focus();
				return;
			}
			zone.IncludeInReport = chkIncludeInReport.Checked;
			zone.GlycolType = (ASHRAE.GlycolType)cmbGlycolType.SelectedIndex;
			zone.PercentGlycol = ValidateString.GetTextInput(txtPercentGlycol.Text);
			Startup.RefreshMainForm(Globals.ENTIREZONE_MASK);
			DialogResult = DialogResult.OK;
		}
	}
}
