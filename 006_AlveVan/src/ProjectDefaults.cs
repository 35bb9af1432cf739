using System;
using System.Drawing;
using System.Windows.Forms;
using RadiantWorksProcessing;

namespace AlveVan
{
	/// <summary>
	/// Options > Defaults: the program defaults (Globals.ProjectDefaults) a new project and the
	/// next start take. OK keeps and saves them; Cancel leaves them as they were. This is its
	/// plain form; the default site and window values are added by a later issue.
	/// </summary>
	public class ProjectDefaults : Form
	{
		private ComboBox cmbUnits;
		private ComboBox cmbOpeningScreen;
		private CheckBox chkAutoSave;
		private CheckBox chkShowStartupScreen;
		private CheckBox chkShowRadiantTips;
		private TextBox txtNotes;

		public ProjectDefaults()
		{
			cmbUnits = AddComboBox("Units:", 12, new string[] { "English", "Metric" });
			cmbOpeningScreen = AddComboBox("Opening screen:", 40, new string[] { "Project Information", "Project Layout", "Materials Catalog", "Reports", "LayoutWorks" });
			chkAutoSave = AddCheckBox("Autosave", 70);
			chkShowStartupScreen = AddCheckBox("Show the start screen", 94);
			chkShowRadiantTips = AddCheckBox("Show radiant tips", 118);
			Label lblNotes = new Label();
			lblNotes.Text = "Notes of a new project:";
			lblNotes.Location = new Point(12, 146);
			lblNotes.Size = new Size(200, 18);
			txtNotes = new TextBox();
			txtNotes.Multiline = true;
			txtNotes.Location = new Point(12, 166);
			txtNotes.Size = new Size(336, 80);
			Controls.Add(lblNotes);
			Controls.Add(txtNotes);

			Button btnOK = new Button();
			btnOK.Text = "OK";
			btnOK.DialogResult = DialogResult.OK;
			btnOK.Location = new Point(192, 256);
			btnOK.Click += new EventHandler(btnOK_Click);
			Button btnCancel = new Button();
			btnCancel.Text = "Cancel";
			btnCancel.DialogResult = DialogResult.Cancel;
			btnCancel.Location = new Point(273, 256);
			Controls.Add(btnOK);
			Controls.Add(btnCancel);
			AcceptButton = btnOK;
			CancelButton = btnCancel;
			Text = "Defaults";
			ClientSize = new Size(360, 290);
			FormBorderStyle = FormBorderStyle.FixedDialog;
			StartPosition = FormStartPosition.CenterParent;
			MaximizeBox = false;
			MinimizeBox = false;

			ProgramDefaults defaults = Globals.ProjectDefaults;
			cmbUnits.SelectedIndex = defaults.units == 1 ? 1 : 0;
			cmbOpeningScreen.SelectedIndex = Math.Max(0, Math.Min(4, defaults.OpeningScreen));
			chkAutoSave.Checked = defaults.autoSave;
			chkShowStartupScreen.Checked = defaults.ShowStartupScreen;
			chkShowRadiantTips.Checked = defaults.showRadiantTips;
			txtNotes.Text = defaults.defaultNotes;
		}

		private ComboBox AddComboBox(string text, int y, string[] items)
		{
			Label label = new Label();
			label.Text = text;
			label.Location = new Point(12, y + 3);
			label.Size = new Size(110, 18);
			ComboBox comboBox = new ComboBox();
			comboBox.DropDownStyle = ComboBoxStyle.DropDownList;
			comboBox.Items.AddRange(items);
			comboBox.Location = new Point(128, y);
			comboBox.Size = new Size(220, 21);
			Controls.Add(label);
			Controls.Add(comboBox);
			return comboBox;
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

		/// <summary>
		/// A change of units converts the default values kept in the old units.
		/// </summary>
		private void btnOK_Click(object sender, EventArgs e)
		{
			ProgramDefaults defaults = Globals.ProjectDefaults;
			if (cmbUnits.SelectedIndex == 1)
				defaults.ConvertToMetric();
			else
				defaults.ConvertToEnglish();
			defaults.OpeningScreen = cmbOpeningScreen.SelectedIndex;
			defaults.autoSave = chkAutoSave.Checked;
			defaults.ShowStartupScreen = chkShowStartupScreen.Checked;
			defaults.showRadiantTips = chkShowRadiantTips.Checked;
			defaults.defaultNotes = txtNotes.Text;
			Globals.SaveDefaults();
		}
	}
}
