using System;
using System.Drawing;
using System.Windows.Forms;

namespace AlveVan
{
	/// <summary>
	/// The short registration every unregistered start shows after the disclaimer: the user's name,
	/// company and e-mail. OK is given once all three are filled in. The registration with the
	/// program's maker is not part of this program (ProgramDefaults.CheckRegistration), so the
	/// details go nowhere and nothing is registered: OK goes on unregistered, Cancel (or closing)
	/// ends the program at start.
	/// </summary>
	public class ShortRegistration : Form
	{
		private TextBox[] detailBoxes;
		private Button btnOK;

		public ShortRegistration()
		{
			string[] names = { "Name:", "Company:", "E-mail:" };
			detailBoxes = new TextBox[names.Length];
			for (int i = 0; i < names.Length; i++)
			{
				Label label = new Label();
				label.Text = names[i];
				label.Location = new Point(12, 15 + 28 * i);
				label.Size = new Size(70, 20);
				TextBox textBox = new TextBox();
				textBox.Location = new Point(90, 12 + 28 * i);
				textBox.Size = new Size(250, 20);
				textBox.TextChanged += new EventHandler(Details_TextChanged);
				detailBoxes[i] = textBox;
				Controls.Add(label);
				Controls.Add(textBox);
			}
			btnOK = new Button();
			btnOK.Text = "OK";
			btnOK.DialogResult = DialogResult.OK;
			btnOK.Location = new Point(184, 100);
			btnOK.Enabled = false;
			Button btnCancel = new Button();
			btnCancel.Text = "Cancel";
			btnCancel.DialogResult = DialogResult.Cancel;
			btnCancel.Location = new Point(265, 100);
			Controls.Add(btnOK);
			Controls.Add(btnCancel);
			AcceptButton = btnOK;
			CancelButton = btnCancel;
			Text = "Registration";
			ClientSize = new Size(352, 135);
			FormBorderStyle = FormBorderStyle.FixedDialog;
			StartPosition = FormStartPosition.CenterScreen;
			MaximizeBox = false;
			MinimizeBox = false;
		}

		private void Details_TextChanged(object sender, EventArgs e)
		{
			bool complete = true;
			foreach (TextBox textBox in detailBoxes)
				complete &= textBox.Text.Trim().Length > 0;
			btnOK.Enabled = complete;
		}
	}
}
