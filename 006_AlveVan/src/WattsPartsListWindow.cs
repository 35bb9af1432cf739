using System;
using System.Collections;
using System.Windows;
using System.Windows.Controls;
using RadiantWorksProcessing;
using RadiantWorksObjects;

namespace AlveVan
{
	/// <summary>
	/// Options > View Parts List: the current project's materials, one line a part. This is its
	/// plain form; the parts list proper is added by the materials screens issue.
	/// </summary>
	public class WattsPartsListWindow : Window
	{
		public WattsPartsListWindow()
		{
			ListBox parts = new ListBox();
			foreach (DictionaryEntry entry in Globals.CurrentProject.Materials)
			{
				Material material = (Material)entry.Value;
				parts.Items.Add(material.Quantity + " x " + material.QADNumber + " " + material.Description);
			}
			Title = "Parts List";
			Width = 500;
			Height = 400;
			Content = parts;
		}
	}
}
