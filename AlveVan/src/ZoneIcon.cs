using System.Windows.Forms;
using RadiantWorksObjects;

namespace AlveVan
{
	/// <summary>
	/// A zone in a list: a template zone in the template lists.
	/// </summary>
	public class ZoneIcon : ListViewItem
	{
		public Zone TargetZone;

		public ZoneIcon(Zone zone)
		{
			TargetZone = zone;
		}
	}
}
