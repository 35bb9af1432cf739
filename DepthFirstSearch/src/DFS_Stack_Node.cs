namespace DepthFirstSearch
{
    public class DFS_Stack_Node
    {
        /// <summary>
        /// Holds the coordinates as a pair, with x at index 0 and y at index 1.
        /// </summary>
        public int[] location;
        public DFS.Direction directionFacing;
        public bool[] directionTried;

        
        public DFS_Stack_Node(int x, int y, DFS.Direction direction)
        {
            location = new int[2];
            location[0] = x;
            location[1] = y;
            directionFacing = direction;
            // A new bool array starts with all four flags false.
            directionTried = new bool[4];
        }

        public void ClearDirections()
        {
            for(int a = 0; a < 4; a++)
            {
                directionTried[a] = false;
            }
        }

        /// <summary>
        /// Returns false at the first flag found true, so the result is true only when none of the
        /// four flags is set.
        /// </summary>
        public bool AllDirectionsClear()
        {
            for(int a = 0; a < 4; a++)
            {
                if(directionTried[a])
                {
                    return false;
                }
            }
            return true;
        }

    }
}
