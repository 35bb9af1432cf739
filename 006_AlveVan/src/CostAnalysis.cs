using System;
using System.Drawing;
using System.Windows.Forms;

namespace AlveVan
{
	/// <summary>
	/// Tools > Comparative Load Calculator (a hidden menu item). This is its plain form, an empty
	/// window; the comparison is added by a later issue.
	/// </summary>
	public class CostAnalysis : Form
	{
		public CostAnalysis()
		{
			Text = "Comparative Load Calculator";
			ClientSize = new Size(500, 400);
			StartPosition = FormStartPosition.CenterParent;
		}
	}
}
