using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;

namespace AlveVan
{
	/// <summary>
	/// A small window with one "radiant tip", shown at the screen's corner without taking the
	/// focus (MainProgramForm.ShowOverlay). A click closes it; CloseAllOpenFormsNow closes every
	/// balloon still open.
	/// </summary>
	public class ToolTipBalloon : Form
	{
		private static ArrayList openBalloons = new ArrayList();
		private Label lblTip;

		public ToolTipBalloon(string tip)
		{
			lblTip = new Label();
			lblTip.Dock = DockStyle.Fill;
			lblTip.Padding = new Padding(8);
			lblTip.Font = new Font("Arial", 9F);
			lblTip.Text = tip;
			lblTip.Click += new EventHandler(lblTip_Click);
			this.Controls.Add(lblTip);
			this.BackColor = Color.LightYellow;
			this.FormBorderStyle = FormBorderStyle.FixedToolWindow;
			this.Text = "Radiant Tip";
			this.ClientSize = new Size(300, 100);
			this.StartPosition = FormStartPosition.Manual;
			this.ShowInTaskbar = false;
			this.TopMost = true;
			openBalloons.Add(this);
			this.FormClosed += new FormClosedEventHandler(ToolTipBalloon_FormClosed);
		}

		public static void CloseAllOpenFormsNow()
		{
			foreach (ToolTipBalloon balloon in (ArrayList)openBalloons.Clone())
			{
				balloon.Close();
				balloon.Dispose();
			}
			openBalloons.Clear();
		}

		private void lblTip_Click(object sender, EventArgs e)
		{
			Close();
		}

		private void ToolTipBalloon_FormClosed(object sender, FormClosedEventArgs e)
		{
			openBalloons.Remove(this);
		}
	}
}
