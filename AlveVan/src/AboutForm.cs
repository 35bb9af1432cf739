/*
 * Builds a fixed-size dialog in code that shows the program name and Globals.ProgramVersion on two
 * lines, with one OK button.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using RadiantWorksProcessing;

namespace AlveVan
{
	/// <summary>
	/// Help > About: the program's name and version.
	/// </summary>
	public class AboutForm : Form
	{
		public AboutForm()
		{
			Label label = new Label();
			label.Location = new Point(12, 12);
			label.Size = new Size(296, 60);
			label.Text = "AlveVan\nVersion " + Globals.ProgramVersion;
			Button btnOK = new Button();
			btnOK.Text = "OK";
			btnOK.DialogResult = DialogResult.OK;
			btnOK.Location = new Point(233, 80);
			Controls.Add(label);
			Controls.Add(btnOK);
			// Enter clicks OK, and the button's DialogResult of OK becomes the form's result.
			AcceptButton = btnOK;
			Text = "About";
			ClientSize = new Size(320, 115);
			FormBorderStyle = FormBorderStyle.FixedDialog;
			StartPosition = FormStartPosition.CenterParent;
			MaximizeBox = false;
			MinimizeBox = false;
		}
	}
}
