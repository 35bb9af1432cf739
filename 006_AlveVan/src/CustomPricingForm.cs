using System;
using System.Drawing;
using System.Windows.Forms;
using RadiantWorksProcessing;

namespace AlveVan
{
	/// <summary>
	/// Options > Custom Parts and Multipliers: the dealer's own parts, edited in place in the
	/// materials data set. This is its plain form; the multipliers are added by the materials
	/// screens issue.
	/// </summary>
	public class CustomPricingForm : Form
	{
		public CustomPricingForm()
		{
			DataGridView partsGrid = new DataGridView();
			partsGrid.Dock = DockStyle.Fill;
			partsGrid.DataSource = Globals.MaterialsDataSet.RadProCustomDealerParts;
			Controls.Add(partsGrid);
			Text = "Custom Parts and Multipliers";
			ClientSize = new Size(600, 400);
			StartPosition = FormStartPosition.CenterParent;
		}
	}
}
