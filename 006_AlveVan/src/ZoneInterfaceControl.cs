using System;
using System.Drawing;
using System.Windows.Forms;
using RadiantWorksProcessing;
using RadiantWorksObjects;

namespace AlveVan
{
	/// <summary>
	/// The zone tab of the project layout: the current zone and its results. This is its plain
	/// form, showing the zone; the zone editing is added by the zone interface issue.
	/// </summary>
	public class ZoneInterfaceControl : System.Windows.Forms.UserControl
	{
		private Label lblZone;
		private Label lblResults;

		public ZoneInterfaceControl()
		{
			lblZone = new Label();
			lblZone.Location = new Point(0, 0);
			lblZone.Size = new Size(420, 80);
			lblResults = new Label();
			lblResults.Location = new Point(0, 90);
			lblResults.Size = new Size(420, 80);
			Controls.Add(lblZone);
			Controls.Add(lblResults);
		}

		public void RefreshForms()
		{
			RefreshForms(Globals.ENTIREZONE_MASK);
		}

		public void RefreshForms(ulong updateMask)
		{
			Zone zone = Globals.CurrentSelectedZone;
			Enabled = zone != null;
			if (zone == null)
			{
				lblZone.Text = "No Zone Selected";
				lblResults.Text = "";
				return;
			}
			lblZone.Text = zone.ZoneName + "\n" + Globals.GetApplicationDescription(zone.ApplicationType) + ", " + Globals.GetConstructionDescription(zone.ConstructionType) + "\n" + Globals.GetProductDescription(zone.ProductType) + "\nSupply Fluid Temp.: " + zone.SupplyFluidTemp + Globals.GetLabel(Globals.CurrentProject.ProjectUnits, 0);
		}

		/// <summary>
		/// The zone's totals from MainProgramForm.RefreshZoneResults, rounded there.
		/// </summary>
		public void RefreshZoneCalculations(double totalLoad, double backLoss, double boilerLoad, double capacity)
		{
			string load = Globals.GetLabel(Globals.CurrentProject.ProjectUnits, 9);
			lblResults.Text = "Total Load: " + totalLoad + " " + load + "\nBack Loss: " + backLoss + " " + load + "\nBoiler Load: " + boilerLoad + " " + load + "\nRadiant Capacity: " + capacity + " " + load;
		}
	}
}
