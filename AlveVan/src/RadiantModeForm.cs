using System.Drawing;
using System.Windows.Forms;

namespace AlveVan
{
	/// <summary>
	/// The radiant mode window. Startup creates it and never shows it.
	/// </summary>
	public class RadiantModeForm : Form
	{
		public RadiantModeForm()
		{
			this.Text = "Radiant Mode";
			this.ClientSize = new Size(300, 120);
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.StartPosition = FormStartPosition.CenterScreen;
		}
	}
}
