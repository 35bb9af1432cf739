using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using RadiantWorksObjects;
using RadiantWorksProcessing;

namespace AlveVan
{
	/// <summary>
	/// Options > Project Materials: the project's materials, as its quote lists them, beside the
	/// HydronexChooserControl where the project chooses its mechanical room panels. The list is
	/// made again after every choice in the chooser.
	/// </summary>
	public class MechanicalRoomSolutionsForm : Form
	{
		private HydronexChooserControl chooser;
		private ListView materialsList;
		private Label lblTotal;

		public MechanicalRoomSolutionsForm()
		{
			chooser = new HydronexChooserControl();
			chooser.Location = new Point(0, 0);
			chooser.Size = new Size(420, 640);
			materialsList = new ListView();
			materialsList.View = View.Details;
			materialsList.FullRowSelect = true;
			materialsList.Location = new Point(428, 8);
			materialsList.Size = new Size(484, 632);
			materialsList.Columns.Add("Qty", 48, HorizontalAlignment.Right);
			materialsList.Columns.Add("Order #", 80);
			materialsList.Columns.Add("Description", 272);
			materialsList.Columns.Add("Unit Price", 80, HorizontalAlignment.Right);
			lblTotal = new Label();
			lblTotal.Location = new Point(428, 652);
			lblTotal.Size = new Size(300, 16);
			Button btnClose = new Button();
			btnClose.Text = "Close";
			btnClose.DialogResult = DialogResult.OK;
			btnClose.Location = new Point(837, 648);
			Controls.Add(chooser);
			Controls.Add(materialsList);
			Controls.Add(lblTotal);
			Controls.Add(btnClose);
			AcceptButton = btnClose;
			Text = "Project Materials";
			ClientSize = new Size(920, 680);
			FormBorderStyle = FormBorderStyle.FixedDialog;
			StartPosition = FormStartPosition.CenterParent;
			MaximizeBox = false;
			MinimizeBox = false;
			ListenToChooser(chooser);
			RefreshMaterials();
		}

		/// <summary>
		/// The chooser stores each choice in its own handlers, attached before these.
		/// </summary>
		private void ListenToChooser(Control parent)
		{
			foreach (Control control in parent.Controls)
			{
				if (control is CheckBox)
					((CheckBox)control).CheckedChanged += new EventHandler(Chooser_Changed);
				else if (control is RadioButton)
					((RadioButton)control).CheckedChanged += new EventHandler(Chooser_Changed);
				else if (control is ComboBox)
					((ComboBox)control).SelectedIndexChanged += new EventHandler(Chooser_Changed);
				else if (control is TextBox)
					control.Validated += new EventHandler(Chooser_Changed);
				ListenToChooser(control);
			}
		}

		private void Chooser_Changed(object sender, EventArgs e)
		{
			RefreshMaterials();
		}

		public void RefreshMaterials()
		{
			materialsList.Items.Clear();
			double total = 0;
			foreach (Material material in GetProjectMaterials())
			{
				ListViewItem item = new ListViewItem(material.Quantity.ToString());
				item.SubItems.Add(material.QADNumber);
				item.SubItems.Add(material.Description);
				item.SubItems.Add(material.UnitPrice.ToString("0.00"));
				materialsList.Items.Add(item);
				total += material.Quantity * material.UnitPrice;
			}
			lblTotal.Text = "Total: " + total.ToString("0.00");
		}

		/// <summary>
		/// The materials the project's quote lists, one line a part: the catalogue parts the
		/// user ordered, the materials chosen for the project (coils, manifolds, fasteners, mats
		/// and the Hydronex panels), the zones' own materials and the dealer's parts ordered. The
		/// chosen materials are volatile: they are taken off the project again.
		/// </summary>
		public static List<Material> GetProjectMaterials()
		{
			Project project = Globals.CurrentProject;
			List<Material> materials = new List<Material>();
			foreach (Material material in project.Materials.Values)
				Globals.AddMaterialToList(materials, material);
			project.VolatileMaterials.Clear();
			Globals.SetAllGlobalProjectMaterials();
			Globals.ChoosePexSpools();
			Globals.ChooseOnixSpools();
			Globals.ChooseElectricMatAndWarmWire();
			Globals.ChooseFastenersForZone();
			try
			{
				Globals.ChooseHydronexForProject();
			}
			catch (Exception ex)
			{
				Globals.LogMessageToFile(DateTime.Now + " RWF:MRS GetProjectMaterials: " + ex.Message);
			}
			foreach (Material material in project.VolatileMaterials.Values)
				Globals.AddMaterialToList(materials, material);
			project.VolatileMaterials.Clear();
			Globals.SetAllZoneMaterials();
			List<Material> reportMaterials = new List<Material>();
			foreach (Zone zone in project.ZoneList)
			{
				if (zone.IncludeInReport)
				{
					foreach (Material material in zone.Materials)
						Globals.AddMaterialToList(reportMaterials, material);
				}
			}
			ArrayList zoneMaterials = new ArrayList(reportMaterials);
			Globals.ConsolidateManifoldFittings(zoneMaterials);
			foreach (Material material in zoneMaterials)
				Globals.AddMaterialToList(materials, material);
			foreach (DataRow row in Globals.MaterialsDataSet.RadProCustomDealerParts.Rows)
			{
				// A blank quantity orders nothing.
				if (row.RowState == DataRowState.Deleted || !(row["Quantity"] is int) || (int)row["Quantity"] <= 0)
					continue;
				Material material = new Material(row["ItemNumber"].ToString());
				material.IsCustom = true;
				material.Quantity = (int)row["Quantity"];
				material.UnitPrice = Convert.ToDouble(row["Price"]);
				material.Description = row["Description"].ToString();
				materials.Add(material);
			}
			return materials;
		}
	}
}
