using System;
using System.Collections;
using System.Drawing;
using LinkedList;
using GraphicsLib;

namespace GraphicsObjects
{
	/// <summary>
	/// The drawing: the rooms drawn by the user, the one selected, and the grip being dragged.
	/// </summary>
	public class Plan
	{
		private ArrayList Rooms;
		private object selectedObject;
		// The grip found under the cursor by the last OverGrip
		private Grip overGrip;
		// The grip being dragged
		private Grip activeGrip;

		public Plan()
		{
			Rooms = new ArrayList();
			selectedObject = null;
			overGrip = null;
			activeGrip = null;
		}

		/// <summary>
		/// Gets or sets the selected object (a Room, or null)
		/// </summary>
		public object SelectedObject
		{
			get{return selectedObject;}
			set{selectedObject = value;}
		}

		/// <summary>
		/// Adds a new, empty room to the plan
		/// </summary>
		public Room AddRoom()
		{
			Room room = new Room();
			Rooms.Add(room);
			return room;
		}

		/// <summary>
		/// Removes the room from the plan; null removes nothing
		/// </summary>
		public void DeleteRoom(object room)
		{
			Rooms.Remove(room);
			if (selectedObject == room)
				selectedObject = null;
		}

		/// <summary>
		/// Draws every room over its background, which is highlighted for the selected room
		/// </summary>
		public void DrawPlan(Graphics g)
		{
			foreach (Room room in Rooms)
			{
				if (room == selectedObject)
					room.HighLight(g);
				room.DrawRoom(g);
			}
		}

		/// <summary>
		/// Draws the grips of the selected room, each the size of gripBox
		/// </summary>
		public void DrawGrips(Graphics g, RectangleF gripBox)
		{
			Room room = selectedObject as Room;
			if (room == null) return;
			for (Node n = room.Grips.ParentNode; n != null; n = n.Next)
			{
				Grip grip = (Grip)n.Value;
				g.FillRectangle(Brushes.Blue, grip.location.X - gripBox.Width/2, grip.location.Y - gripBox.Height/2,
					gripBox.Width, gripBox.Height);
			}
		}

		/// <summary>
		/// Determines if the point lies on a grip of the selected room. Only the size of the box is used.
		/// </summary>
		public bool OverGrip(PointF p, RectangleF gripBox)
		{
			overGrip = null;
			Room room = selectedObject as Room;
			if (room == null) return false;
			for (Node n = room.Grips.ParentNode; n != null; n = n.Next)
			{
				Grip grip = (Grip)n.Value;
				if (Math.Abs(p.X - grip.location.X) <= gripBox.Width/2 && Math.Abs(p.Y - grip.location.Y) <= gripBox.Height/2)
				{
					overGrip = grip;
					return true;
				}
			}
			return false;
		}

		/// <summary>
		/// Starts dragging the grip found by the last OverGrip
		/// </summary>
		public void SelectGrip()
		{
			activeGrip = overGrip;
		}

		public void DeselectGrip()
		{
			activeGrip = null;
		}

		/// <summary>
		/// Moves the dragged grip by dx, dy, scaling the selected room about the grip's scale point
		/// </summary>
		public void ModifyGrip(float dx, float dy)
		{
			Room room = selectedObject as Room;
			if (room == null || activeGrip == null) return;
			PointF from = activeGrip.location;
			PointF to = new PointF(from.X + dx, from.Y + dy);
			PointF s = activeGrip.scalePoint;
			float sx = (from.X == s.X) ? 1 : (to.X - s.X)/(from.X - s.X);
			float sy = (from.Y == s.Y) ? 1 : (to.Y - s.Y)/(from.Y - s.Y);
			for (Node n = room.Points.ParentNode; n != null; n = n.Next)
			{
				PointF p = (PointF)n.Value;
				n.Value = new PointF(s.X + (p.X - s.X)*sx, s.Y + (p.Y - s.Y)*sy);
			}
			activeGrip.location = to;
		}

		/// <summary>
		/// Selects the room under the point, inside it or on one of its walls.
		/// The last room drawn lies on top, so it is tried first.
		/// </summary>
		/// <returns>Whether a room was found</returns>
		public bool CheckPoint(PointF p)
		{
			for (int i = Rooms.Count - 1; i >= 0; i--)
			{
				Room room = (Room)Rooms[i];
				if (room.PointInRoom(p) != null || room.PointOnWall(p) != null)
				{
					selectedObject = room;
					return true;
				}
			}
			selectedObject = null;
			return false;
		}

		/// <summary>
		/// Creates a whole DXF file holding the tubing layouts of all rooms
		/// </summary>
		public string CreateDXFString()
		{
			string entities = "";
			int handle = 1;
			foreach (Room room in Rooms)
			{
				entities += room.CreateDXFString(handle);
				handle += room.entityCount;
			}
			return "0\nSECTION\n2\nHEADER\n9\n$ACADVER\n1\nAC1009\n9\n$HANDLING\n70\n1\n9\n$HANDSEED\n5\n" + handle + "\n0\nENDSEC\n" +
				"0\nSECTION\n2\nENTITIES\n" + entities + "0\nENDSEC\n0\nEOF\n";
		}
	}
}
