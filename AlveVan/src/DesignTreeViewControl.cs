/*
 * Builds a WPF tree of the current project's zones once, at construction, with each zone's rooms
 * as child items. Every item's Tag holds a zone, and for a room item that is the room's zone.
 * Selecting any item therefore shows that zone: the handler climbs the logical parents to the
 * nearest DesignControl and sets the DataContext of its ZoneDetails_Border to the Tag.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using RadiantWorksProcessing;
using RadiantWorksObjects;

namespace AlveVan
{
	/// <summary>
	/// The zone tree of DesignControl: the current project's zones with their rooms. Choosing a
	/// zone shows it in the DesignControl around the tree.
	/// </summary>
	public class DesignTreeViewControl : UserControl
	{
		private TreeView tree;

		public DesignTreeViewControl()
		{
			tree = new TreeView();
			tree.MinWidth = 150;
			foreach (Zone zone in Globals.CurrentProject.ZoneList)
			{
				TreeViewItem zoneItem = new TreeViewItem();
				zoneItem.Header = zone.ZoneName;
				zoneItem.Tag = zone;
				foreach (Room room in zone.RoomList)
				{
					TreeViewItem roomItem = new TreeViewItem();
					roomItem.Header = room.RoomName;
					roomItem.Tag = zone;
					zoneItem.Items.Add(roomItem);
				}
				tree.Items.Add(zoneItem);
			}
			tree.SelectedItemChanged += new RoutedPropertyChangedEventHandler<object>(tree_SelectedItemChanged);
			Content = tree;
		}

		private void tree_SelectedItemChanged(object sender, RoutedPropertyChangedEventArgs<object> e)
		{
			TreeViewItem item = e.NewValue as TreeViewItem;
			if (item == null)
				return;
			// The search starts at Parent and climbs with LogicalTreeHelper. If no DesignControl
			// is found, the selection has no effect.
			for (DependencyObject o = Parent; o != null; o = LogicalTreeHelper.GetParent(o))
			{
				if (o is DesignControl)
				{
					((DesignControl)o).ZoneDetails_Border.DataContext = item.Tag;
					return;
				}
			}
		}
	}
}
