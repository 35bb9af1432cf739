using System;
using System.Drawing;
using System.Windows.Forms;

namespace AlveVan
{
	/// <summary>
	/// Options > Project Materials: the mechanical room panels quoted for the project, chosen in a
	/// HydronexChooserControl.
	/// </summary>
	public class MechanicalRoomSolutionsForm : Form
	{
		public MechanicalRoomSolutionsForm()
		{
			HydronexChooserControl chooser = new HydronexChooserControl();
			chooser.Location = new Point(0, 0);
			chooser.Size = new Size(420, 640);
			Button btnClose = new Button();
			btnClose.Text = "Close";
			btnClose.DialogResult = DialogResult.OK;
			btnClose.Location = new Point(333, 648);
			Controls.Add(chooser);
			Controls.Add(btnClose);
			AcceptButton = btnClose;
			Text = "Project Materials";
			ClientSize = new Size(420, 680);
			FormBorderStyle = FormBorderStyle.FixedDialog;
			StartPosition = FormStartPosition.CenterParent;
			MaximizeBox = false;
			MinimizeBox = false;
		}
	}
}
