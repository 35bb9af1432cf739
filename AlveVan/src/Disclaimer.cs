/*
 * Builds a fixed dialog with the disclaimer text and two buttons. Their DialogResult values, OK to
 * accept and Cancel to decline, become the form's result for the caller to read. The form itself
 * acts on neither choice.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace AlveVan
{
	/// <summary>
	/// The disclaimer every unregistered start shows: OK accepts it, Cancel (or closing) declines
	/// and, at start, ends the program.
	/// </summary>
	public class Disclaimer : Form
	{
		public Disclaimer()
		{
			Label label = new Label();
			label.Location = new Point(12, 12);
			label.Size = new Size(396, 120);
			label.Text = "The results of this program are design estimates. The designer is responsible for checking them against the local codes and the site before anything is built or installed.\n\nDo you accept?";
			Button btnOK = new Button();
			btnOK.Text = "I Accept";
			btnOK.DialogResult = DialogResult.OK;
			btnOK.Location = new Point(252, 140);
			Button btnCancel = new Button();
			btnCancel.Text = "Decline";
			btnCancel.DialogResult = DialogResult.Cancel;
			btnCancel.Location = new Point(333, 140);
			Controls.Add(label);
			Controls.Add(btnOK);
			Controls.Add(btnCancel);
			// Enter clicks accept and Escape clicks decline.
			AcceptButton = btnOK;
			CancelButton = btnCancel;
			Text = "Disclaimer";
			ClientSize = new Size(420, 175);
			FormBorderStyle = FormBorderStyle.FixedDialog;
			// The dialog is centred on the screen, unlike the About, FAQ and load-calculator
			// dialogs, which centre on their parent.
			StartPosition = FormStartPosition.CenterScreen;
			MaximizeBox = false;
			MinimizeBox = false;
		}
	}
}
