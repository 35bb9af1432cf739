using System;
using System.Windows;

namespace AlveVan
{
	/// <summary>
	/// Tools > Test New Design Control (a hidden menu item): a DesignControl in a window.
	/// </summary>
	public class DesignViewTestWindow : Window
	{
		public DesignViewTestWindow()
		{
			Title = "Design";
			Width = 700;
			Height = 500;
			Content = new DesignControl();
		}
	}
}
