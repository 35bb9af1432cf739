using System;
using System.Drawing;
using System.Windows.Forms;
using RadiantWorksProcessing;

namespace AlveVan
{
	/// <summary>
	/// Options > Custom Parts and Multipliers: the dealer's own parts (item number, the quantity
	/// the current project orders, price and description), edited in place in the materials data
	/// set and saved when the form closes. The parts ordered go into the project's materials.
	/// The program keeps no price multiplier: a part's price is the price given here.
	/// </summary>
	public class CustomPricingForm : Form
	{
		private DataGridView partsGrid;

		public CustomPricingForm()
		{
			partsGrid = new DataGridView();
			partsGrid.Dock = DockStyle.Fill;
			partsGrid.DataSource = Globals.MaterialsDataSet.RadProCustomDealerParts;
			Controls.Add(partsGrid);
			Text = "Custom Parts and Multipliers";
			ClientSize = new Size(600, 400);
			StartPosition = FormStartPosition.CenterParent;
			FormClosed += new FormClosedEventHandler(CustomPricingForm_FormClosed);
		}

		private void CustomPricingForm_FormClosed(object sender, FormClosedEventArgs e)
		{
			// The row being edited is written to the table first.
			partsGrid.EndEdit();
			BindingContext[partsGrid.DataSource].EndCurrentEdit();
			Globals.UpdateCustomMaterials();
		}
	}
}
