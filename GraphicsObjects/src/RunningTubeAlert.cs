using System;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using DepthFirstSearch;

namespace GraphicsObjects
{
	/// <summary>
	/// The dialog shown while the tubing is routed. The routing thread reports each layout
	/// it finds; Stop asks the search to give up, and the dialog closes itself when the run ends.
	/// </summary>
	public class RunningTubeAlert : Form
	{
		private Label messageLabel;
		private Label solutionsLabel;
		private Label partialSolutionsLabel;
		private Button stopButton;
		private int solutionsFound;
		private int partialSolutionsFound;
		private volatile bool runFinished;

		public RunningTubeAlert()
		{
			InitializeComponent();
		}

		private void InitializeComponent()
		{
			this.messageLabel = new Label();
			this.solutionsLabel = new Label();
			this.partialSolutionsLabel = new Label();
			this.stopButton = new Button();
			this.SuspendLayout();
			//
			// messageLabel
			//
			this.messageLabel.Location = new Point(12, 12);
			this.messageLabel.Size = new Size(268, 20);
			this.messageLabel.Text = "Routing the tubing, please wait...";
			//
			// solutionsLabel
			//
			this.solutionsLabel.Location = new Point(12, 40);
			this.solutionsLabel.Size = new Size(268, 20);
			this.solutionsLabel.Text = "Solutions found: 0";
			//
			// partialSolutionsLabel
			//
			this.partialSolutionsLabel.Location = new Point(12, 64);
			this.partialSolutionsLabel.Size = new Size(268, 20);
			this.partialSolutionsLabel.Text = "Partial solutions found: 0";
			//
			// stopButton
			//
			this.stopButton.Location = new Point(105, 94);
			this.stopButton.Size = new Size(80, 24);
			this.stopButton.Text = "Stop";
			this.stopButton.Click += new EventHandler(this.stopButton_Click);
			//
			// RunningTubeAlert
			//
			this.ClientSize = new Size(292, 130);
			this.Controls.Add(this.messageLabel);
			this.Controls.Add(this.solutionsLabel);
			this.Controls.Add(this.partialSolutionsLabel);
			this.Controls.Add(this.stopButton);
			this.ControlBox = false;
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.ShowInTaskbar = false;
			this.StartPosition = FormStartPosition.CenterParent;
			this.Text = "Running Tubing";
			this.ResumeLayout(false);
		}

		/// <summary>
		/// Called by the routing thread when a layout style routed every circuit
		/// </summary>
		public void AddSolutionsFound()
		{
			Interlocked.Increment(ref solutionsFound);
			UpdateDisplay();
		}

		/// <summary>
		/// Called by the routing thread when a layout style routed only some of the circuits
		/// </summary>
		public void AddPartialSolutionsFound()
		{
			Interlocked.Increment(ref partialSolutionsFound);
			UpdateDisplay();
		}

		/// <summary>
		/// Called by the routing thread when every chosen style has been tried
		/// </summary>
		public void RunFinished()
		{
			runFinished = true;
			UpdateDisplay();
		}

		/// <summary>
		/// Hands the display update to the dialog's own thread. Reports that come before the
		/// dialog has its window are shown when it loads.
		/// </summary>
		private void UpdateDisplay()
		{
			if (IsHandleCreated)
				BeginInvoke(new MethodInvoker(ShowCounts));
		}

		private void ShowCounts()
		{
			solutionsLabel.Text = "Solutions found: " + solutionsFound;
			partialSolutionsLabel.Text = "Partial solutions found: " + partialSolutionsFound;
			if (runFinished)
				Close();
		}

		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad(e);
			UpdateDisplay();
		}

		private void stopButton_Click(object sender, EventArgs e)
		{
			// The searches check this flag and give up; the dialog closes once the run ends
			DFS.STOP_TRYING = true;
			stopButton.Enabled = false;
			messageLabel.Text = "Stopping...";
		}
	}
}
