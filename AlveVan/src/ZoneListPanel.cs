using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using RadiantWorksProcessing;
using RadiantWorksObjects;

namespace AlveVan
{
	/// <summary>
	/// The project's zone list: one ZoneListPanelNode a zone, each holding the zone's rooms in a
	/// DragDropListView. The nodes sit in a scrolling panel inside this one, so a room list
	/// reaches this panel through three Parent steps (DragDropListView relies on that). Template
	/// zones dropped on the list are added to the project.
	/// </summary>
	public class ZoneListPanel : System.Windows.Forms.Panel
	{
		/// <summary>
		/// While false, the light refresh (RefreshZoneList(ulong)) does nothing.
		/// </summary>
		public bool UPDATE;
		private List<Zone> zoneList;
		private ImageList roomIcons;
		private Panel zonePanel;
		private List<ZoneListPanelNode> nodes = new List<ZoneListPanelNode>();
		// True while RefreshZoneList() makes the list: a room list made meanwhile raises its
		// selection change, whose refresh of the main window must not start the rebuild again.
		private bool rebuilding;

		public ZoneListPanel(List<Zone> zoneList, ImageList roomIcons)
		{
			this.zoneList = zoneList;
			this.roomIcons = roomIcons;
			UPDATE = true;
			BackColor = Color.White;

			zonePanel = new Panel();
			zonePanel.Dock = DockStyle.Fill;
			zonePanel.AutoScroll = true;
			zonePanel.AllowDrop = true;
			zonePanel.DragEnter += new DragEventHandler(zonePanel_DragEnter);
			zonePanel.DragDrop += new DragEventHandler(zonePanel_DragDrop);
			Controls.Add(zonePanel);
		}

		/// <summary>
		/// Makes the list anew from the current project's zones. New and opened projects replace
		/// the current project, and with it its zone list.
		/// </summary>
		public void RefreshZoneList()
		{
			if (rebuilding)
				return;
			rebuilding = true;
			zoneList = Globals.CurrentProject.ZoneList;
			zonePanel.SuspendLayout();
			foreach (ZoneListPanelNode node in nodes)
			{
				zonePanel.Controls.Remove(node);
				node.Dispose();
			}
			nodes.Clear();
			foreach (Zone zone in zoneList)
			{
				ZoneListPanelNode node = new ZoneListPanelNode(this, zone, roomIcons);
				nodes.Add(node);
				zonePanel.Controls.Add(node);
			}
			PlaceNodes();
			zonePanel.ResumeLayout();
			rebuilding = false;
		}

		/// <summary>
		/// Brings names, icons, selection and highlight up to date. The list is made anew only
		/// when the zones or rooms changed and no room list is in the middle of a change of its
		/// own (a drop); that list makes the list anew itself when done.
		/// </summary>
		public void RefreshZoneList(ulong updateMask)
		{
			if (!UPDATE || rebuilding)
				return;
			bool same = zoneList == Globals.CurrentProject.ZoneList && nodes.Count == zoneList.Count;
			bool busy = false;
			for (int i = 0; i < nodes.Count; i++)
			{
				if (same && !nodes[i].ShowsRoomsOf(zoneList[i]))
					same = false;
				if (!nodes[i].RoomList.UPDATE)
					busy = true;
			}
			if (!same && !busy)
			{
				RefreshZoneList();
				return;
			}
			foreach (ZoneListPanelNode node in nodes)
				node.RefreshNode(false);
			PlaceNodes();
		}

		public void SetListUpdate(bool update)
		{
			UPDATE = update;
		}

		public void UnHighlightAll()
		{
			foreach (ZoneListPanelNode node in nodes)
				node.UnHighlight();
		}

		/// <summary>
		/// Stacks the nodes top to bottom and highlights the current zone's.
		/// </summary>
		private void PlaceNodes()
		{
			int y = zonePanel.AutoScrollPosition.Y;
			foreach (ZoneListPanelNode node in nodes)
			{
				node.Location = new Point(0, y);
				node.Width = zonePanel.ClientSize.Width;
				node.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
				y += node.Height;
				if (node.TargetZone == Globals.CurrentSelectedZone)
					node.Highlight();
				else
					node.UnHighlight();
			}
		}

		private void zonePanel_DragEnter(object sender, DragEventArgs e)
		{
			DragDropObject ddo = (DragDropObject)e.Data.GetData(typeof(DragDropObject));
			if (ddo != null && ddo.dataType == DragDropObject.DataType.Zone)
				e.Effect = DragDropEffects.Copy;
			else
				e.Effect = DragDropEffects.None;
		}

		private void zonePanel_DragDrop(object sender, DragEventArgs e)
		{
			DragDropObject ddo = (DragDropObject)e.Data.GetData(typeof(DragDropObject));
			if (ddo != null && ddo.dataType == DragDropObject.DataType.Zone)
				AddTemplateZones(ddo.dataList);
		}

		/// <summary>
		/// Adds a copy of each template zone to the project under the next free zone name, as a
		/// double-click on a template does, and makes the last one current.
		/// </summary>
		public void AddTemplateZones(ArrayList templateZones)
		{
			Globals.AddCurrentStackToUndoList();
			foreach (Zone template in templateZones)
			{
				Zone newZone = (Zone)template.Clone();
				Globals.CurrentSelectedZone = Globals.AddNewZone(newZone, Globals.GetNextValidZoneName(Globals.CurrentProject));
			}
			RefreshZoneList();
			Startup.RefreshMainForm(0 | Globals.ENTIREROOM_MASK | Globals.ENTIREZONE_MASK);
		}
	}
}
