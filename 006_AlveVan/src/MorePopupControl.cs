using System;
using System.Drawing;
using System.Windows.Forms;
using RadiantWorksProcessing;
using RadiantWorksObjects;

namespace AlveVan
{
	/// <summary>
	/// The options under a MorePopupGUI's drop list. This is its plain form, a line naming the
	/// current choice; the further options are added by the popups issue.
	/// </summary>
	public class MorePopupControl : System.Windows.Forms.UserControl
	{
		private string type;
		private Zone targetZone;
		private Room targetRoom;
		private Label lblChoice;

		public MorePopupControl(MorePopupGUI owner, string type, Project project, Zone zone, Room room)
		{
			this.type = type;
			targetZone = zone;
			targetRoom = room;
			lblChoice = new Label();
			lblChoice.Location = new Point(0, 0);
			lblChoice.Size = new Size(340, 20);
			Controls.Add(lblChoice);
			SetupControls();
			SpaceControls();
		}

		public void SetupControls()
		{
			switch (type)
			{
				case "Construction":
					lblChoice.Text = Globals.GetConstructionDescription(targetZone.ConstructionType);
					break;
				case "SpaceBelow":
					lblChoice.Text = Globals.GetSpaceBelowDescription(targetRoom.SpaceBelow);
					break;
				case "ProductGUI":
					lblChoice.Text = Globals.GetProductDescription(targetZone.ProductType);
					break;
			}
		}

		public void SpaceControls()
		{
			Size = new Size(340, lblChoice.Bottom + 4);
		}

		public void SetTCImages(Image collapsed, Image expanded)
		{
		}
	}
}
