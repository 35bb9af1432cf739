using System.Windows.Controls;

namespace RadPro_UserControlLibrary1
{
	/// <summary>
	/// The main window's navigation bar: nine buttons, whose clicks MainProgramForm wires, and an
	/// indicator under the current view, moved by the five indicator storyboards in its
	/// resources.
	/// </summary>
	public partial class MainToolbar_v1 : UserControl
	{
		public MainToolbar_v1()
		{
			InitializeComponent();
		}
	}
}
