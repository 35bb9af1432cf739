using System.Drawing;
using System.Windows.Forms;
using RadiantWorksProcessing;

namespace AlveVan
{
	/// <summary>
	/// A modal splash window with the program's name and version (Startup.ShowSplashScreen; the
	/// program shows frmSplash instead).
	/// </summary>
	public class SplashScreen : Form
	{
		public SplashScreen()
		{
			Label label = new Label();
			label.Dock = DockStyle.Fill;
			label.TextAlign = ContentAlignment.MiddleCenter;
			label.Font = new Font("Arial", 14F, FontStyle.Bold);
			label.Text = "AlveVan\n" + Globals.ProgramVersion;
			label.Click += delegate { Close(); };
			this.Controls.Add(label);
			this.ClientSize = new Size(400, 200);
			this.FormBorderStyle = FormBorderStyle.None;
			this.StartPosition = FormStartPosition.CenterScreen;
			this.ShowInTaskbar = false;
		}
	}
}
