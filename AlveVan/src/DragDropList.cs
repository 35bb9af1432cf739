/*
 * Gives the zone list its drag-and-drop behaviour. Each DragDropListView shows the rooms of one
 * zone, and each ZoneTemplateListView shows the zone templates of one family. Both hand WinForms a
 * DragDropObject that names the dragged items, where they came from and whether they move or are
 * copied. A room drop clones the rooms into the target zone under unique names and, on a move,
 * removes them from the origin zone; it then writes the new zone and selection into the shared
 * Globals state, recalculates, and refreshes the main form and zone list. Two splitter panels
 * resize their neighbouring panels when the mouse is released and store their positions in the
 * project defaults.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using RadiantWorksProcessing;
using RadiantWorksObjects;

namespace AlveVan
{
	public class DragDropListView : System.Windows.Forms.ListView
	{
		ZoneListPanel ParentList; ZoneListPanelNode ParentControl;
		public Zone TargetZone;
		private Color defaultColor;
		private Color defaultHighlightColor;
		/// <summary>
		/// While false, selection changes are not copied into the global selection and no drag can
		/// start; drops and RefreshSelectedRoom clear it while they change the list and set it back
		/// afterwards.
		/// </summary>
		public bool UPDATE;
        /// <summary>
        /// Double buffering limits flicker when the list is rebuilt. The three handlers wired here
        /// are what tie this view to the shared selection and to the zone list.
        /// </summary>
        public DragDropListView(ZoneListPanel parentList, ZoneListPanelNode parentControl, Zone tZone) {
            this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            this.SetStyle(ControlStyles.DoubleBuffer, true);
            TargetZone = tZone;
			UPDATE = true;
			ParentList = parentList;
			ParentControl = parentControl;
			this.AllowDrop = true;
			HideSelection = false;
			defaultColor = Color.White;
			defaultHighlightColor = Color.LightYellow;
			this.MouseDown += new MouseEventHandler(DragDropListView_MouseDown);
			SelectedIndexChanged += new EventHandler(DragDropListView_SelectedIndexChanged);
			KeyDown += new KeyEventHandler(DragDropListView_KeyDown);
        }

		/// <summary>
		/// Leaves TargetZone and both parent references null, and UPDATE stays false, so a drag
		/// never starts from a view built this way.
		/// </summary>
		public DragDropListView() {

		}
		public void Highlight() {
			this.BackColor = defaultHighlightColor;
		}

		public void UnHighlight() {
			this.BackColor = defaultColor;
		}

		public void DeselectAllIcons() {
			this.SelectedItems.Clear();
		}

		/// <summary>
		/// Applies at once. The highlight colour set below only shows at the next Highlight call.
		/// </summary>
		public void SetDefaultColor(Color color) {
			defaultColor = color;
			this.BackColor = color;
		}

		public void SetDefaultHilightColor(Color color) {
			defaultHighlightColor = color;
		}

		/// <summary>
		/// Every selected icon's room goes into one payload whose origin is this view's zone.
		/// DoDragDrop returns only when the drag ends, and the base handler runs only when a drag
		/// was started.
		/// </summary>
		protected override void OnItemDrag(ItemDragEventArgs e) {
			if (SelectedItems.Count > 0 && UPDATE) {
				DragDropObject ddo = new DragDropObject(TargetZone, DragDropObject.DataType.Room, DragDropObject.Action.Move);
				foreach (RoomIcon dragIcon in this.SelectedItems) {
					ddo.AddSelection(dragIcon.TargetRoom);
				}
				this.DoDragDrop(ddo, DragDropEffects.Move);
				base.OnItemDrag(e);
			}
		}

		protected override void OnDragDrop(DragEventArgs e) {
			DragDropObject ddo = (DragDropObject)e.Data.GetData(typeof(DragDropObject));
			// A template zone dropped here is no room: the zone list adds it to the project.
			if (ddo.dataType == DragDropObject.DataType.Zone) {
				ParentList.AddTemplateZones(ddo.dataList);
				base.OnDragDrop(e);
				return;
			}
			// Clearing UPDATE keeps the selection handler from rewriting the global selection
			// while lists rebuild. The undo snapshot is taken before any room is touched, so an
			// undo restores the state from before the drop.
			UPDATE = false;
			RadiantWorksProcessing.Globals.AddCurrentStackToUndoList();
			// Dropping rooms back onto the zone they came from only reselects this zone's node,
			// and nothing is copied or removed.
			if (ddo.dataOrigin.Equals(TargetZone)) {
				ParentList.UnHighlightAll();
				ParentControl.Highlight();
				e.Effect = DragDropEffects.None;
				base.OnDragDrop(e);
				UPDATE = true;
				return;
			}
			RadiantWorksProcessing.Globals.CurrentSelectedRooms.Clear();
			foreach (Object o in ddo.dataList) {
                // The target gets its own clone of each room. Names stay unique by trying numbered
                // suffixes on the unchanged base name: if "Kitchen" and "Kitchen (1)" both exist,
                // the clone becomes "Kitchen (2)" rather than "Kitchen (1) (1)".
                Room r = (Room) ((Room) o).Clone();
                String baseName = r.RoomName; int n = 1;
                while (RadiantWorksProcessing.Globals.DuplicateRoomName(TargetZone, r.RoomName)) {
                    r.RoomName = baseName + " (" + n + ")"; n++;
                }
                TargetZone.RoomList.Add(r);
                RadiantWorksProcessing.Globals.CurrentSelectedRooms.Add(r);
            }
            // Clones may still point at the zone they were copied from, so every room in the
            // target zone is reassigned here.
            foreach (Room r in TargetZone.RoomList) {
                r.ParentZone = TargetZone;
            }

            // remove the original
            if (e.Effect == DragDropEffects.Move && ddo.dataOrigin.GetType().Equals(typeof(Zone))) {
                // Each dragged room is matched by Equals against the origin zone's list, and the
                // first match is removed. The break leaves the inner loop straight after Remove,
                // so that list is never enumerated after it has changed; copies and template drops
                // never reach this point.
                foreach (Room r in ddo.dataList) {
                    foreach (Room rr in ((Zone)ddo.dataOrigin).RoomList) {
                        if (rr.Equals(r)) {
                            ((Zone)ddo.dataOrigin).RoomList.Remove(rr);
                            break;
                        }
                    }
                }
            }
            RadiantWorksProcessing.Globals.CurrentSelectedZone = TargetZone;
            RadiantWorksProcessing.Globals.ZoneBindingSource.Position = RadiantWorksProcessing.Globals.ZoneBindingSource.List.IndexOf(ParentControl.TargetZone);
            // Calculations run before the refresh, so the refreshed form and zone list show
            // results that include the moved rooms.
            RadiantWorksProcessing.Globals.RunAllCalcs();
            Startup.RefreshMainForm(0 | RadiantWorksProcessing.Globals.ENTIREZONE_MASK | RadiantWorksProcessing.Globals.ENTIREROOM_MASK);
            ((ZoneListPanel)(Parent.Parent.Parent)).UPDATE = true;
            ((ZoneListPanel)(Parent.Parent.Parent)).RefreshZoneList();
            base.OnDragDrop(e);
            UPDATE = true;
		}

		protected override void OnDragOver(DragEventArgs e) {
			base.OnDragOver(e);
		}

		protected override void OnDragEnter(DragEventArgs e) {
			DragDropObject ddo = (DragDropObject)e.Data.GetData(typeof(DragDropObject));
			// Any drag of rooms or zones that is not a room move, including template zones, is
			// offered as a copy; other data (a file, text) is not taken.
			if (ddo != null && ddo.currentAction == DragDropObject.Action.Move) {
				e.Effect = DragDropEffects.Move;
				ParentControl.Highlight();
			} else if (ddo != null) {
				e.Effect = DragDropEffects.Copy;
				ParentControl.Highlight();
			} else {
				e.Effect = DragDropEffects.None;
			}
			base.OnDragEnter(e);
		}

		protected override void OnLostFocus(EventArgs e) {
			base.OnLostFocus(e);
		}

		protected override void OnDragLeave(EventArgs e) {
			base.OnDragLeave(e);
			// Undoes the node highlight set in OnDragEnter when the drag moves away without
			// dropping.
			ParentControl.UnHighlight();
		}

		/// <summary>
		/// Marks each icon selected exactly when its room is in the global selection. UPDATE is
		/// held false so the SelectedIndexChanged events this raises do not clear and refill the
		/// very list being read.
		/// </summary>
		public void RefreshSelectedRoom() {
			UPDATE = false;
			if (TargetZone != null) {
				foreach (RoomIcon roomIcon in this.Items) {
					roomIcon.Selected = false;
					foreach (Object o in RadiantWorksProcessing.Globals.CurrentSelectedRooms) {
						if (((Room)o).Equals(roomIcon.TargetRoom)) {
							roomIcon.Selected = true;
							break;
						}
					}
				}
			}
			UPDATE = true;
		}

		/// <summary>
		/// Rebuilds the icons from the zone's room list and keeps the global selection visible.
		/// Rooms included in the report use image 0, and excluded rooms use image 2.
		/// </summary>
		public void RefreshRoomList() {
			this.Clear();

			if (TargetZone != null) {
				foreach (Room r in TargetZone.RoomList) {
					RoomIcon ricon = new RoomIcon(r);
					ricon.Text = ricon.TargetRoom.RoomName;
					if (r.IncludeInReport) ricon.ImageIndex = 0; else ricon.ImageIndex = 2;
					ricon.Font = RadiantWorksProcessing.Globals.GlobalFont;
					this.Items.Add(ricon);
					foreach (Object o in RadiantWorksProcessing.Globals.CurrentSelectedRooms) {
						if (((Room)o).Equals(ricon.TargetRoom)) {
							ricon.Selected = true;
							break;
						}
					}
				}
			}
		}

		/// <summary>
		/// Replaces rather than merges the global selection, so rooms selected earlier in another
		/// zone's view drop out of it.
		/// </summary>
		void DragDropListView_SelectedIndexChanged(object sender, EventArgs e) {
			if (!UPDATE)
				return;
			RadiantWorksProcessing.Globals.CurrentSelectedRooms.Clear();
			foreach (RoomIcon ricon in this.SelectedItems) {
				RadiantWorksProcessing.Globals.CurrentSelectedRooms.Add(ricon.TargetRoom);
			}
			Startup.RefreshMainForm(0 | RadiantWorksProcessing.Globals.ENTIREROOM_MASK);
		}

		public void DragDropListView_MouseDown(object sender, MouseEventArgs e) {
			switch (e.Button) {
				case MouseButtons.Left:
					// A left click makes this view's zone the current one, both in Globals and in
					// the binding source, and leaves only this node highlighted.
					RadiantWorksProcessing.Globals.CurrentSelectedZone = this.ParentControl.TargetZone;
					RadiantWorksProcessing.Globals.ZoneBindingSource.Position = RadiantWorksProcessing.Globals.ZoneBindingSource.List.IndexOf(this.ParentControl.TargetZone);
					this.ParentControl.UnHighlightAll();
					this.ParentControl.Highlight();
					RadiantWorksProcessing.Globals.CurrentSelectedRooms.Clear();
					foreach (RoomIcon ricon in this.SelectedItems) {
						RadiantWorksProcessing.Globals.CurrentSelectedRooms.Add(ricon.TargetRoom);
					}
					Startup.RefreshMainForm(0 | RadiantWorksProcessing.Globals.ENTIREZONE_MASK | RadiantWorksProcessing.Globals.ENTIREROOM_MASK);
					break;
				case System.Windows.Forms.MouseButtons.Right:
					// The context menu only opens while rooms are selected. It is placed 20 pixels
					// right of the cursor and 20 below this view's top, in the parent's
					// coordinates.
					if (RadiantWorksProcessing.Globals.CurrentSelectedRooms.Count > 0) {
						((MainProgramForm)(this.Parent.Parent.Parent.Parent.Parent.Parent.Parent.Parent.Parent.Parent.Parent)).contextMenuZoneList.Show(this.Parent, new Point(this.Parent.PointToClient(Cursor.Position).X + 20, this.Location.Y + 20));
					}
					break;
				default:
					break;
			}
		}

		void DragDropListView_KeyDown(object sender, KeyEventArgs e) {
			// Keys is a flags enum, so Ctrl+V prints as "V, Control". Only the exact combinations
			// listed match; Ctrl+Shift+V, for example, falls to the default case.
			switch (e.KeyData.ToString()) {
				case "V, Control":
					RadiantWorksProcessing.Globals.PasteSelected();
					((ZoneListPanel)(Parent.Parent.Parent)).UPDATE = true;
					((ZoneListPanel)(Parent.Parent.Parent)).RefreshZoneList();
					break;
				case "C, Control":
					RadiantWorksProcessing.Globals.CopySelected();
					break;
				case "X, Control":
					// Cut copies first, as the menu and the toolbar do, so Paste brings it back.
					RadiantWorksProcessing.Globals.CopySelected();
					goto case "Delete";
				case "Delete":
					// With no rooms selected, Delete removes the current zone instead of rooms. A
					// failure is shown in a message box, and the zone list is refreshed in every
					// case.
					if (RadiantWorksProcessing.Globals.CurrentSelectedRooms.Count == 0) {
						try {
							RadiantWorksProcessing.Globals.DeleteCurrentZone();
						} catch (Exception exc) {
                            System.Windows.Forms.MessageBox.Show(exc.Message);
                        }
					} else {
						try {
							RadiantWorksProcessing.Globals.DeleteCurrentRoom();
						} catch (Exception exc) {
							System.Windows.Forms.MessageBox.Show(exc.Message);
						}
					}
					((ZoneListPanel)(Parent.Parent.Parent)).UPDATE = true;
					((ZoneListPanel)(Parent.Parent.Parent)).RefreshZoneList();
					break;
				default:
					break;
			}
		}
    }

	/// <summary>
	/// Lists the zone templates of one family as draggable icons; dropping them on a room view
	/// hands them to the zone list.
	/// </summary>
	public class ZoneTemplateListView : System.Windows.Forms.ListView {
		public enum TemplateType { Onix, Pex, Pert, PexAL, Electric, WaterPex };
		public TemplateType type;
		public ZoneTemplateListView(TemplateType t, ArrayList RadProPlugIns) {
			type = t;
			this.AllowDrop = true;
			this.Items.Clear();
			SetupZoneList(RadProPlugIns);
			SetupZoneList();
		}

		public void SetupZoneList(ArrayList RadProPlugIns) {
		}

		public void SetupZoneList() {
			int i = 0;
			switch (type) {
				case TemplateType.Onix:
					foreach (DictionaryEntry d in RadiantWorksProcessing.Globals.GetOnixZoneTemplates()) {
						ZoneIcon z = new ZoneIcon((Zone)d.Value);
						z.Text = ((Zone)d.Value).ZoneName;
						// Onix icons cycle through images 0 to 4, so the seventh template (i = 6)
						// gets image 1.
						z.ImageIndex = i++ % 5;
						this.Items.Add(z);
					}
					break;
				case TemplateType.Pex:
					foreach (DictionaryEntry d in RadiantWorksProcessing.Globals.GetPexZoneTemplates()) {
						ZoneIcon z = new ZoneIcon((Zone)d.Value);
						z.Text = ((Zone)d.Value).ZoneName;
						z.ImageIndex = 1;
						// Pex-type icons cycle through images 5 to 11: with i = 9, 9 % 7 + 5 gives
						// image 7.
						z.ImageIndex = i++ % 7 + 5;
						this.Items.Add(z);
					}
					break;
				case TemplateType.Pert:
					foreach (DictionaryEntry d in RadiantWorksProcessing.Globals.GetPertZoneTemplates()) {
						ZoneIcon z = new ZoneIcon((Zone)d.Value);
						z.Text = ((Zone)d.Value).ZoneName;
						z.ImageIndex = 1;
                        z.ImageIndex = i++ % 7 + 5;
						this.Items.Add(z);
					}
					break;
				case TemplateType.PexAL:
					// Reads the Pex templates but marks the icon's zone with the PEX_AP product
					// type.
					foreach (Zone tZone in RadiantWorksProcessing.Globals.GetPexZoneTemplates().Values) {
						ZoneIcon z = new ZoneIcon(tZone);
						z.TargetZone.ProductType = RadiantWorksEquations.ASHRAE.ProductType.PEX_AP;
						z.Text = tZone.ZoneName;
						z.ImageIndex = 1;
						z.ImageIndex = i++ % 7 + 5;
						this.Items.Add(z);
					}
					break;

				case TemplateType.Electric:
					foreach (DictionaryEntry d in RadiantWorksProcessing.Globals.GetElectricZoneTemplates()) {
						ZoneIcon z = new ZoneIcon((Zone)d.Value);
						z.Text = ((Zone)d.Value).ZoneName;
						z.ImageIndex = 1;
						// Electric icons use their own cycle, images 12 to 18.
						z.ImageIndex = i++ % 7 + 12;
						this.Items.Add(z);
					}
					break;

				case TemplateType.WaterPex:
					foreach (DictionaryEntry d in RadiantWorksProcessing.Globals.GetWaterPexZoneTemplates()) {
						ZoneIcon z = new ZoneIcon((Zone)d.Value);
						z.Text = ((Zone)d.Value).ZoneName;
						z.ImageIndex = 1;
						z.ImageIndex = i++ % 7 + 5;
						this.Items.Add(z);
					}
					break;
			}
		}

		/// <summary>
		/// Template drags carry a null origin and ask for a copy. The drop target tests for the
		/// Zone data type before it looks at the origin, so the null is never compared.
		/// </summary>
		protected override void OnItemDrag(ItemDragEventArgs e) {
			if (this.SelectedItems.Count > 0) {
				DragDropObject ddo = new DragDropObject(null, DragDropObject.DataType.Zone, DragDropObject.Action.Copy);
				foreach (ZoneIcon dragIcon in this.SelectedItems) {
					ddo.AddSelection(dragIcon.TargetZone);
				}
				this.DoDragDrop(ddo, DragDropEffects.Copy);
			}
		}
	}
	/// <summary>
	/// Carries one drag between views: the dragged rooms or zones, where they came from, and
	/// whether they move or are copied.
	/// </summary>
	public class DragDropObject {
		public enum DataType { Room, Zone };
		public enum Action { Copy, Move };

		public DragDropObject.Action currentAction;
		public ArrayList dataList; //collections of room/zones
		/// <summary>
		/// For a room drag this is the zone the rooms came from; template drags set it to null.
		/// </summary>
		public object dataOrigin;
		public DragDropObject.DataType dataType;

		public DragDropObject(object origin, DragDropObject.DataType dType, DragDropObject.Action action) {
			dataOrigin = origin;
			dataType = dType;
			currentAction = action;
			dataList = new ArrayList();
		}

		public void AddSelection(object o) { dataList.Add(o); }

        /// <summary>
        /// Re-keys the list with 0 to n-1 in its current sorted order: keys 3, 7 and 9 become 0, 1
        /// and 2, each keeping its value.
        /// </summary>
        public static SortedList NormalizeKeys(SortedList sList) {
            SortedList s = new SortedList();
            int i = 0;
            foreach (DictionaryEntry de in sList) {
                s.Add(i, de.Value);
                i++;
            }
            return s;
        }
	}

    /// <summary>
    /// A panel standing between two side-by-side panels. Moving it hands width from one neighbour
    /// to the other.
    /// </summary>
    public class VerticalLockedSplitter : System.Windows.Forms.Panel
    {
		public Panel LeftPanel;
		public Panel RightPanel;
		private Point oldPoint;
		public int smallestSize;

		public VerticalLockedSplitter(Panel leftPanel, Panel rightPanel) {
			this.LeftPanel = leftPanel;
			this.RightPanel = rightPanel;
			this.Location = new Point(0, 0);
			this.Size = new Size(100, 100);
			smallestSize = 0;

			this.MouseEnter += new EventHandler(VerticalLockedSplitter_MouseEnter);
			this.MouseLeave += new EventHandler(VerticalLockedSplitter_MouseLeave);
			this.MouseDown += new MouseEventHandler(VerticalLockedSplitter_MouseDown);
			this.MouseUp += new MouseEventHandler(VerticalLockedSplitter_MouseUp);
		}

		void VerticalLockedSplitter_MouseEnter(object sender, EventArgs e) {
			base.Cursor = Cursors.VSplit;
		}

		void VerticalLockedSplitter_MouseLeave(object sender, EventArgs e) {
			this.Cursor = Cursors.Default;
		}

		void VerticalLockedSplitter_MouseDown(object sender, MouseEventArgs e) {
			// The press point is kept in the splitter's own coordinates. The offset between it and
			// the release point is the distance moved.
			oldPoint = new Point(e.X, e.Y);
			this.BorderStyle = BorderStyle.Fixed3D;
			this.BackColor = Color.FromArgb(250, 147, 43);
			this.BringToFront();
		}

		void VerticalLockedSplitter_MouseUp(object sender, MouseEventArgs e) {
			this.BorderStyle = BorderStyle.None;
			this.BackColor = Color.Transparent;
			int deltaX = 0;
			// The move only counts if the released edge stays inside the two outer panels.
			// Otherwise deltaX stays 0 and SetLocation just re-applies the limits to the current
			// position.
			if (this.Right + e.X < RightPanel.Right && this.Left + e.X > LeftPanel.Left) {
				deltaX = e.X - oldPoint.X;
			}
			SetLocation(this.Location.X + deltaX);
		}

		/// <summary>
		/// Keeps the splitter at least 50 pixels from the left panel's left edge and from the right
		/// panel's right edge. For example, moving from x = 300 to 340 gives deltaX = 40: the left
		/// panel grows 40 wider, and the right panel moves 40 right and shrinks by 40.
		/// </summary>
		public void SetLocation(int newX) {
			newX = Math.Max(LeftPanel.Location.X + 50, newX);
			newX = Math.Min(RightPanel.Right - 50, newX);
			int deltaX = newX - this.Location.X;

			this.Location = new Point(this.Location.X + deltaX, this.Location.Y);
			RadiantWorksProcessing.Globals.ProjectDefaults.verticalSeparator1XPosition = this.Location.X;
			LeftPanel.Size = new Size(LeftPanel.Size.Width + deltaX, LeftPanel.Size.Height);
			RightPanel.Location = new Point(RightPanel.Location.X + deltaX, RightPanel.Location.Y);
			RightPanel.Size = new Size(RightPanel.Size.Width - deltaX, RightPanel.Size.Height);
		}
    }

    /// <summary>
    /// The vertical counterpart of VerticalLockedSplitter, for panels stacked top over bottom.
    /// splitterNumber selects which project default records its position.
    /// </summary>
    public class HorizontalLockedSplitter : System.Windows.Forms.Panel
    {
        public Panel TopPanel;
        public Panel BottomPanel;
        private Point oldPoint;
        public int smallestSize;
        public int splitterNumber;

        public HorizontalLockedSplitter(int splitterNumber, Panel topPanel, Panel bottomPanel) {
            this.TopPanel = topPanel;
            this.BottomPanel = bottomPanel;
            this.Location = new Point(0, 0);
            this.Size = new Size(100, 100);
            smallestSize = 0;
            this.splitterNumber = splitterNumber;

            this.MouseEnter += new EventHandler(HorizontalLockedSplitter_MouseEnter);
            this.MouseLeave += new EventHandler(HorizontalLockedSplitter_MouseLeave);
            this.MouseDown += new MouseEventHandler(HorizontalLockedSplitter_MouseDown);
            this.MouseUp += new MouseEventHandler(HorizontalLockedSplitter_MouseUp);
        }

        void HorizontalLockedSplitter_MouseEnter(object sender, EventArgs e) {
            base.Cursor = Cursors.HSplit;
        }

        void HorizontalLockedSplitter_MouseLeave(object sender, EventArgs e) {
            this.Cursor = Cursors.Default;
        }

        void HorizontalLockedSplitter_MouseDown(object sender, MouseEventArgs e) {
            oldPoint = new Point(e.X, e.Y);
            this.BorderStyle = BorderStyle.Fixed3D;
            this.BackColor = Color.FromArgb(250, 147, 43);
            this.BringToFront();
        }

        void HorizontalLockedSplitter_MouseUp(object sender, MouseEventArgs e) {
            this.BorderStyle = BorderStyle.None;
            this.BackColor = Color.Transparent;
            int deltaY = 0;
            // A release within 100 pixels of the top panel's top or the bottom panel's bottom does
            // not move the splitter.
            if (this.Top + e.Y > TopPanel.Top + 100 && this.Bottom + e.Y < BottomPanel.Bottom - 100) {
                deltaY = e.Y - oldPoint.Y;
            }
            SetLocation(this.Location.Y + deltaY);
        }

        /// <summary>
        /// Clamps to 50 pixels inside the outer edges before moving. For example, moving from y =
        /// 400 to 460 gives deltaY = 60: the bottom panel moves down 60 and is 60 shorter.
        /// </summary>
        public void SetLocation(int newY) {
            newY = Math.Max(TopPanel.Location.Y + 50, newY);
            newY = Math.Min(BottomPanel.Bottom - 50, newY);
            int deltaY = newY - this.Location.Y;

            this.Location = new Point(this.Location.X, newY);
            switch (splitterNumber) {
                case 1:
                    // Splitter 1 stores its distance up from the bottom panel's bottom edge. That
                    // edge does not move below, because the bottom panel's Y and height change by
                    // opposite amounts.
                    RadiantWorksProcessing.Globals.ProjectDefaults.horizontalSeparator1YPosition =  BottomPanel.Bottom-this.Location.Y;
                    break;
                case 2:
                    RadiantWorksProcessing.Globals.ProjectDefaults.horizontalSeparator2YPosition = this.Location.Y;
                    break;
            }
            // The top panel's new height is capped at the splitter's Y.
            TopPanel.Size = new Size(TopPanel.Size.Width, Math.Min(this.Location.Y, TopPanel.Size.Height + deltaY));
            BottomPanel.Location = new System.Drawing.Point(BottomPanel.Location.X, BottomPanel.Location.Y + deltaY);
            BottomPanel.Size = new System.Drawing.Size(BottomPanel.Size.Width, BottomPanel.Size.Height - deltaY);
        }
    }
}
