using System;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using RadiantWorksProcessing;

namespace AlveVan
{
	/// <summary>
	/// The splash shown while the main window is built. It runs its own message loop on its own
	/// thread (_splashLauncher), so it keeps painting while the main thread works; the thread ends
	/// when the splash closes.
	/// </summary>
	public class frmSplash : Form
	{
		public static Thread _splashLauncher;
		private static frmSplash splash;
		private static bool closeRequested;
		private static readonly object splashLock = new object();

		public frmSplash()
		{
			Label label = new Label();
			label.Dock = DockStyle.Fill;
			label.TextAlign = ContentAlignment.MiddleCenter;
			label.Font = new Font("Arial", 14F, FontStyle.Bold);
			label.Text = "AlveVan\n" + Globals.ProgramVersion + "\n\nLoading...";
			this.Controls.Add(label);
			this.ClientSize = new Size(400, 200);
			this.FormBorderStyle = FormBorderStyle.None;
			this.StartPosition = FormStartPosition.CenterScreen;
			this.ShowInTaskbar = false;
			this.TopMost = true;
			this.Shown += new EventHandler(frmSplash_Shown);
		}

		public static void ShowSplash()
		{
			closeRequested = false;
			_splashLauncher = new Thread(new ThreadStart(RunSplash));
			_splashLauncher.IsBackground = true;
			_splashLauncher.SetApartmentState(ApartmentState.STA);
			_splashLauncher.Start();
		}

		/// <summary>
		/// Closes the splash from any thread. A close asked for before the splash has shown is
		/// kept and done as soon as it shows.
		/// </summary>
		public static void CloseSplash()
		{
			lock (splashLock)
			{
				closeRequested = true;
				if (splash != null && splash.IsHandleCreated)
					splash.BeginInvoke(new MethodInvoker(splash.Close));
			}
		}

		private static void RunSplash()
		{
			lock (splashLock)
			{
				splash = new frmSplash();
			}
			Application.Run(splash);
			lock (splashLock)
			{
				splash = null;
			}
		}

		private void frmSplash_Shown(object sender, EventArgs e)
		{
			lock (splashLock)
			{
				if (closeRequested)
					Close();
			}
		}
	}
}
