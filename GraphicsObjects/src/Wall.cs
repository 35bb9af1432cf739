using LinkedList;

namespace GraphicsLib
{
	/// <summary>
	/// One wall of a room: the edge between two corner nodes of the room's Points list.
	/// </summary>
	public class Wall
	{
		public Node startNode;
		public Node endNode;
		// The room the wall belongs to
		public GraphicsObjects.Room room;

		public Wall(Node start, Node end)
		{
			startNode = start;
			endNode = end;
		}
	}
}
