using System;
using System.Drawing;
using System.Windows.Forms;
using RadiantWorksProcessing;
using RadiantWorksObjects;

namespace AlveVan
{
	/// <summary>
	/// One zone of the zone list: a title with the zone's name over the list of its rooms. A click
	/// on the title makes the zone current with no room selected. Zones left out of the reports
	/// show their name in grey.
	/// </summary>
	public class ZoneListPanelNode : System.Windows.Forms.Panel
	{
		private const int TitleHeight = 20;
		private const int RoomHeight = 18;

		public Zone TargetZone;
		public DragDropListView RoomList;
		private ZoneListPanel ParentList;
		private Label lblZoneName;

		public ZoneListPanelNode(ZoneListPanel parentList, Zone zone, ImageList roomIcons)
		{
			ParentList = parentList;
			TargetZone = zone;

			lblZoneName = new Label();
			lblZoneName.Dock = DockStyle.Top;
			lblZoneName.Height = TitleHeight;
			lblZoneName.Font = new Font("Arial", 9F, FontStyle.Bold);
			lblZoneName.TextAlign = ContentAlignment.MiddleLeft;
			lblZoneName.MouseDown += new MouseEventHandler(lblZoneName_MouseDown);

			RoomList = new DragDropListView(parentList, this, zone);
			RoomList.Dock = DockStyle.Fill;
			RoomList.View = View.Details;
			RoomList.HeaderStyle = ColumnHeaderStyle.None;
			RoomList.BorderStyle = BorderStyle.None;
			RoomList.SmallImageList = roomIcons;
			RoomList.LargeImageList = roomIcons;
			RoomList.SetDefaultColor(Color.White);

			Controls.Add(RoomList);
			Controls.Add(lblZoneName);
			RefreshNode(true);
		}

		/// <summary>
		/// Shows the zone's name and rooms again; rebuild makes the room list anew, otherwise the
		/// rooms' names, icons and selection are brought up to date in place.
		/// </summary>
		public void RefreshNode(bool rebuild)
		{
			lblZoneName.Text = TargetZone.ZoneName;
			lblZoneName.ForeColor = TargetZone.IncludeInReport ? Color.Black : Color.Gray;
			if (rebuild)
			{
				// The list's own selection handler stays off while the icons are made, so
				// selecting them again does not change the program's room selection.
				RoomList.UPDATE = false;
				RoomList.RefreshRoomList();
				// RefreshRoomList's Clear() takes the column with the items, and a Details view
				// shows no item without one: the names' column, as wide as the list.
				RoomList.Columns.Add(new ColumnHeader());
				RoomList.Columns[0].Width = -2;
				RoomList.UPDATE = true;
			}
			else
			{
				foreach (RoomIcon ricon in RoomList.Items)
				{
					ricon.Text = ricon.TargetRoom.RoomName;
					ricon.ImageIndex = ricon.TargetRoom.IncludeInReport ? 0 : 2;
				}
				RoomList.RefreshSelectedRoom();
			}
			Height = TitleHeight + Math.Max(1, TargetZone.RoomList.Count) * RoomHeight + 4;
		}

		/// <summary>
		/// True while the icons are the zone's rooms, in order.
		/// </summary>
		public bool ShowsRoomsOf(Zone zone)
		{
			if (zone != TargetZone || RoomList.Items.Count != zone.RoomList.Count)
				return false;
			for (int i = 0; i < zone.RoomList.Count; i++)
			{
				if (((RoomIcon)RoomList.Items[i]).TargetRoom != zone.RoomList[i])
					return false;
			}
			return true;
		}

		public void Highlight()
		{
			RoomList.Highlight();
			lblZoneName.BackColor = Color.LightYellow;
		}

		public void UnHighlight()
		{
			RoomList.UnHighlight();
			lblZoneName.BackColor = Color.White;
		}

		public void UnHighlightAll()
		{
			ParentList.UnHighlightAll();
		}

		private void lblZoneName_MouseDown(object sender, MouseEventArgs e)
		{
			Globals.CurrentSelectedZone = TargetZone;
			Globals.ZoneBindingSource.Position = Globals.ZoneBindingSource.List.IndexOf(TargetZone);
			Globals.CurrentSelectedRooms.Clear();
			UnHighlightAll();
			Highlight();
			Startup.RefreshMainForm(0 | Globals.ENTIREZONE_MASK | Globals.ENTIREROOM_MASK);
		}
	}
}
