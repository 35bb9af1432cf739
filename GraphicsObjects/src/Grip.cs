using System.Drawing;

namespace GraphicsLib
{
	/// <summary>
	/// A resize handle at a corner of a room's bounding box. Dragging it scales the room
	/// about scalePoint, the opposite corner, which stays fixed.
	/// </summary>
	public class Grip
	{
		public LinkedList.LinkedList pointsList;
		public PointF location;
		public PointF scalePoint;
	}
}
