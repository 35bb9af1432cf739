using System;
using System.Drawing;
using System.Windows.Forms;
using RadiantWorksObjects;

namespace AlveVan
{
	/// <summary>
	/// View > Zone Options: the zone's materials. This is its plain form, listing them; the zone
	/// options are added by a later issue.
	/// </summary>
	public class ZoneMatrialsForm : Form
	{
		public ZoneMatrialsForm(Zone zone)
		{
			ListView materialsList = new ListView();
			materialsList.Dock = DockStyle.Fill;
			materialsList.View = View.Details;
			materialsList.Columns.Add("Quantity", 70);
			materialsList.Columns.Add("Order #", 100);
			materialsList.Columns.Add("Description", 300);
			foreach (Material material in zone.Materials)
			{
				materialsList.Items.Add(new ListViewItem(new string[] { material.Quantity.ToString(), material.QADNumber, material.Description }));
			}
			Controls.Add(materialsList);
			Text = zone.ZoneName + " - Zone Options";
			ClientSize = new Size(500, 300);
			StartPosition = FormStartPosition.CenterParent;
		}
	}
}
