/*
 * Runs the program's startup sequence: it sets the program paths, checks the screen DPI, loads the
 * defaults and walks through the trial and registration dialogs, then starts autosave and runs the
 * main form. Each step first writes a UTC timestamp into the shared static TimeStamp field and
 * then logs a line with it; the refresh and exit helpers overwrite the same field. RefreshMainForm
 * needs MainLayoutForm, which is set only after Main has built the form, and CloseProgram ends the
 * message loop that Main started.
 */
using System;
using System.Windows.Forms;
using RadiantWorksProcessing;

namespace AlveVan
{
	public class Startup
	{

		private static MainProgramForm MainLayoutForm;
		private static SplashScreen splashScreen;


		// this gets the screen DPI
		[System.Runtime.InteropServices.DllImport("user32.dll")] 
		public static extern IntPtr GetDC(IntPtr ptr);
		[System.Runtime.InteropServices.DllImport("GDI32.dll")] 
		public static extern int GetDeviceCaps(IntPtr hdc, int nIndex);
		[System.Runtime.InteropServices.DllImport("user32.dll")] 
		public static extern IntPtr GetDesktopWindow();
		[System.Runtime.InteropServices.DllImport("user32.dll")] 
		public static extern IntPtr ReleaseDC(IntPtr hWnd,IntPtr hDc);



		public static string TimeStamp = "";


		/// <summary>
		/// The main entry point for the application.
		/// </summary>
		[STAThread]
		static void Main(string[] args)
		{
			Globals.SetProgramPath(System.Windows.Forms.Application.StartupPath);
			Globals.SetCommonAppPath();


			TimeStamp = System.DateTime.UtcNow.ToString("MM/dd/yyyy HH:mm:ss.fff");
			Globals.LogMessageToFile("=====\n" + TimeStamp + " RWF:Scs Starting main program...");

			TimeStamp = System.DateTime.UtcNow.ToString("MM/dd/yyyy HH:mm:ss.fff");
			Globals.LogMessageToFile(TimeStamp + " RWF:Scs Getting DPI...");

			int screenDPI = GetScreenDPI();

			// Only exactly 96 goes on without a prompt; for example, 120 shows the prompt, and
			// answering No ends Main before any defaults are read or any DPI is stored in Globals.
			if (screenDPI != 96)
			{
				if (DialogResult.No == MessageBox.Show("When using a font size other than 96 DPI, some features of Radiant Works Professional may not appear correctly.\n\nWould you like to continue anyway?", "DPI Error!", MessageBoxButtons.YesNo))
					return;
			}
			RadiantModeForm radiantModeForm = new RadiantModeForm();
			Globals.SCREEN_DPI = screenDPI;

			TimeStamp = System.DateTime.UtcNow.ToString("MM/dd/yyyy HH:mm:ss.fff");
			Globals.LogMessageToFile(TimeStamp + " RWF:Scs Opening defaults and checking registration...");

			// The licensing block runs when OpenDefaults returns false or serialNumber is anything
			// other than 1; otherwise it is skipped entirely.
			if (!Globals.OpenDefaults() || Globals.ProjectDefaults.serialNumber != 1)
			{

				TimeStamp = System.DateTime.UtcNow.ToString("MM/dd/yyyy HH:mm:ss.fff");
				Globals.LogMessageToFile(TimeStamp + " RWF:Scs Checking version...");
				// Demo and free builds only save the defaults and skip the trial and registration
				// steps.
				if (Globals.DEMO || Globals.FREEVERSION)
				{
					Globals.SaveDefaults();
				}
				else
				{
					TimeStamp = System.DateTime.UtcNow.ToString("MM/dd/yyyy HH:mm:ss.fff");
					Globals.LogMessageToFile(TimeStamp + " RWF:Scs Checking to see if the trial period has ended...");
					
					// Uses local time against the stored start date. With 3 whole days elapsed the
					// message says 7 days left, and at 10 days it says 0. From day 11 on, no
					// reminder appears.
					TimeSpan ts = DateTime.Now.Subtract(Globals.ProjectDefaults.startDate);
					if (ts.Days <= 10)
					{
						MessageBox.Show("You have " + (10 - ts.Days).ToString() + " days left until you need to register.");
					}
					TimeStamp = System.DateTime.UtcNow.ToString("MM/dd/yyyy HH:mm:ss.fff");
					Globals.LogMessageToFile(TimeStamp + " RWF:Scs Checking registration...");

					Globals.ProjectDefaults.CheckRegistration();

					TimeStamp = System.DateTime.UtcNow.ToString("MM/dd/yyyy HH:mm:ss.fff");
					Globals.LogMessageToFile(TimeStamp + " RWF:Scs Saving Defaults...");
					Globals.SaveDefaults();
				
				
					TimeStamp = System.DateTime.UtcNow.ToString("MM/dd/yyyy HH:mm:ss.fff");
					Globals.LogMessageToFile(TimeStamp + " RWF:Scs Is program registered...");
					// If the program is still unregistered, the user must accept both the
					// disclaimer and the short registration dialog; cancelling either one returns
					// from Main without opening the main form.
					if (!Globals.ProjectDefaults.IsProgramRegistered())
					{
						Disclaimer disclaimer = new Disclaimer();
						if (disclaimer.ShowDialog() != DialogResult.OK)
							return;
						ShortRegistration shortRegistration = new ShortRegistration();
						if (shortRegistration.ShowDialog() != DialogResult.OK)
							return;
					}
					TimeStamp = System.DateTime.UtcNow.ToString("MM/dd/yyyy HH:mm:ss.fff");
					Globals.LogMessageToFile(TimeStamp + " RWF:Scs Saving defaults...");
					Globals.SaveDefaults();
				}
			}

			// A units value of 1 switches the current project to SI; any other value leaves the
			// project units as they are.
			if (Globals.ProjectDefaults.units == 1)
				Globals.CurrentProject.ProjectUnits = RadiantWorksEquations.ASHRAE.Units.UNITS_SI;

			if (Globals.ProjectDefaults.autoSave == true)
			{
				TimeStamp = System.DateTime.UtcNow.ToString("MM/dd/yyyy HH:mm:ss.fff");
				Globals.LogMessageToFile(TimeStamp + " RWF:Scs Start AutoSave");
			}

			// The autosave thread is started whatever autoSave holds; only the log line above
			// depends on that setting.
			Globals.StartAutoSaveThread();
			Application.EnableVisualStyles();
			Application.DoEvents();

			// Exceptions thrown while building the main form or while its message loop runs are
			// shown in a message box and logged, and then Main returns.
			try
			{


				MainLayoutForm = new MainProgramForm(args);

				Application.DoEvents();
				Application.Run(MainLayoutForm);
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message);
				TimeStamp = System.DateTime.UtcNow.ToString("MM/dd/yyyy HH:mm:ss.fff");
				Globals.LogMessageToFile(TimeStamp + " RWF:Scs Enable Visual Styles Exception: " + ex.Message);
			}
		}

		private static void ShowSplashScreen()
		{
			splashScreen.ShowDialog();
		}

		/// <summary>
		/// If this is called before Main has assigned MainLayoutForm, the resulting
		/// NullReferenceException is only logged. The debug log line is written only after a
		/// refresh that succeeds.
		/// </summary>
		public static void RefreshMainForm(ulong updateMask)
		{
			try
			{
				MainLayoutForm.RefreshEntireDisplay(updateMask);
				if (Globals.debugOn)
				{
					TimeStamp = System.DateTime.UtcNow.ToString("MM/dd/yyyy HH:mm:ss.fff");
					Globals.LogMessageToFile(TimeStamp + " RWF:Scs RefreshMainForm - updateMask " + updateMask.ToString());
				}

			}
			catch (System.NullReferenceException nrEx)
			{
				TimeStamp = System.DateTime.UtcNow.ToString("MM/dd/yyyy HH:mm:ss.fff");
				Globals.LogMessageToFile(TimeStamp + " RWF:Scs RefreshMainForm NullReferenceException - updateMask " + updateMask.ToString() + " - " + nrEx.Message);

			}
			catch (Exception ex)
			{
				TimeStamp = System.DateTime.UtcNow.ToString("MM/dd/yyyy HH:mm:ss.fff");
				Globals.LogMessageToFile(TimeStamp + " RWF:Scs RefreshMainForm Exception " + ex.Message);
			}
		}

		public static void CloseProgram()
		{
			TimeStamp = System.DateTime.UtcNow.ToString("MM/dd/yyyy HH:mm:ss.fff");
			Globals.LogMessageToFile(TimeStamp + " RWF:Scs Exiting RadiantWorks... ");
			Application.Exit();
		}

		public static int GetScreenDPI()
		{
			// 88 is the GDI index for logical pixels per inch along the screen width.
			int LOGPIXELSX = 88;
			IntPtr hdc;
			hdc = GetDC(GetDesktopWindow());
			int dpiX = GetDeviceCaps(hdc, LOGPIXELSX);
			// The device context from GetDC is released before the value is returned.
			ReleaseDC(GetDesktopWindow(), hdc);
			return dpiX;
		}


	}
}
