using System.Windows.Forms;
using RadiantWorksObjects;

namespace AlveVan
{
	/// <summary>
	/// A room in a zone's room list (DragDropListView).
	/// </summary>
	public class RoomIcon : ListViewItem
	{
		public Room TargetRoom;

		public RoomIcon(Room room)
		{
			TargetRoom = room;
		}
	}
}
