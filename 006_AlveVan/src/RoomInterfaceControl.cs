using System;
using System.Drawing;
using System.Windows.Forms;
using RadiantWorksProcessing;
using RadiantWorksObjects;

namespace AlveVan
{
	/// <summary>
	/// The room tab of the project layout: the first selected room and its results. This is its
	/// plain form, showing the room; the room editing and its radiant tips are added by the room
	/// interface issue.
	/// </summary>
	public class RoomInterfaceControl : System.Windows.Forms.UserControl
	{
		public event ShowRadiantTips EventShowRadiantTips;
		private Label lblRoom;

		public RoomInterfaceControl()
		{
			lblRoom = new Label();
			lblRoom.Location = new Point(0, 0);
			lblRoom.Size = new Size(460, 120);
			Controls.Add(lblRoom);
		}

		public void RefreshForms()
		{
			RefreshForms(Globals.ENTIREROOM_MASK);
		}

		public void RefreshForms(ulong updateMask)
		{
			RefreshRoomCalculations();
		}

		public void RefreshRoomCalculations()
		{
			Enabled = Globals.CurrentSelectedRooms.Count > 0;
			if (!Enabled)
			{
				lblRoom.Text = "No Room Selected";
				return;
			}
			Room room = (Room)Globals.CurrentSelectedRooms[0];
			RadiantWorksEquations.ASHRAE.Units units = Globals.CurrentProject.ProjectUnits;
			lblRoom.Text = room.RoomName + "\nHeated Area: " + Globals.RoundToString(room.HeatedArea, 1) + " " + Globals.GetLabel(units, 4) + "\nTotal Area: " + Globals.RoundToString(room.TotalArea, 1) + " " + Globals.GetLabel(units, 4) + "\nTotal Load: " + Globals.RoundToString(room.TotalLoad, 0) + " " + Globals.GetLabel(units, 9);
		}
	}
}
