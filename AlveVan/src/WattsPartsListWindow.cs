using System;
using System.Windows;
using System.Windows.Controls;
using RadiantWorksObjects;

namespace AlveVan
{
	/// <summary>
	/// Options > View Parts List: the current project's materials as its
	/// quote lists them (MechanicalRoomSolutionsForm.GetProjectMaterials), one line a part.
	/// </summary>
	public class WattsPartsListWindow : Window
	{
		public WattsPartsListWindow()
		{
			ListBox parts = new ListBox();
			foreach (Material material in MechanicalRoomSolutionsForm.GetProjectMaterials())
				parts.Items.Add(material.Quantity + " x " + material.QADNumber + " " + material.Description + "  " + material.UnitPrice.ToString("0.00"));
			Title = "Parts List";
			Width = 500;
			Height = 400;
			Content = parts;
		}
	}
}
