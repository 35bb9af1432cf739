using System;
using System.Collections;

namespace DepthFirstSearch
{
    public class DFS
    {
        public DFS()
        {

        }

        public enum Action
        {
            RightBias,
            LeftBias,
            Looping,
            TurnRight = RightBias, TurnLeft = LeftBias
        }

        public enum TubingRunStyle
        {
            Right,
            Left,
            AlternatingStartRight,
            AlternatingStartLeft,
            RunRightWayTubing = Right, RunLeftWayTubing = Left, RunRightWayAlt = AlternatingStartRight, RunLeftWayAlt = AlternatingStartLeft
        }
        public enum Direction
        {
            Up,
            Right,
            Down,
            Left,
            North = Up, East = Right, South = Down, West = Left
        }


        public static bool STOP_TRYING = false;

        public static string SEARCH_LOCK = "LOCK";
        /// <summary>
        /// Determines whether the specified grid position is a free open area and a valid grid position
        /// </summary>
        /// <param name="areaGrid">Grid reference of area</param>
        /// <param name="Cposition">Column position to test</param>
        /// <param name="Rposition">Row position to test</param>
        /// <returns>true if the position is inside the grid and open, false otherwise</returns>
        public static bool IsValidPosition(int[,] areaGrid, int Cposition, int Rposition)
        {
            int[] position = new int[] { Cposition, Rposition };

            //Check to see if the position is valid
            if ((position[0] < 0) || (position[1] < 0))
            {
                return false;
            }

            if ((position[0] > areaGrid.GetUpperBound(0)) ||
                (position[1] > areaGrid.GetUpperBound(1)))
            {
                return false;
            }

            if (areaGrid[position[0], position[1]] != 0)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Returns the direction that is to the right of the current direction
        /// </summary>
        /// <param name="facing">Current direction</param>
        /// <returns>Direction that is to the right of the current direction</returns>
        public static Direction TurnRight(Direction facing)
        {
            return GetDirection((((int)facing + 1) % 4));
        }

        /// <summary>
        /// Returns the direction that is to the lest of the current direction
        /// </summary>
        /// <param name="facing">Current direction</param>
        /// <returns>Direction that is to the left of the current direction</returns>
        public static Direction TurnLeft(Direction facing)
        {
            return GetDirection((((int)facing + 3) % 4));
        }

        /// <summary>
        /// Returns the directional node correspondig to the int entered
        /// </summary>
        /// <param name="n">Int representing direction</param>
        /// <returns>Direction</returns>
        public static Direction GetDirection(int n)
        {
            switch (n)
            {
                case 0:
                    return Direction.Up;
                case 1:
                    return Direction.Right;
                case 2:
                    return Direction.Down;
                case 3:
                    return Direction.Left;
            }
            // Any value outside 0 to 3 maps to Up.
            return Direction.Up;
        }

        /// <summary>
        /// Returns the location of a point stepped in the direction passed in
        /// </summary>
        /// <param name="point">The point to step from</param>
        /// <param name="direction">The direction to step in</param>
        /// <returns>Location of stepped in direction</returns>
        public static int[] StepInDirection(int[] point, Direction direction)
        {
            switch (direction)
            {
                case Direction.Up:
                    point[1] += -1;
                    break;
                case Direction.Right:
                    point[0] += 1;
                    break;
                case Direction.Down:
                    point[1] += 1;
                    break;
                case Direction.Left:
                    point[0] += -1;
                    break;
            }

            return point;
        }


        /// <summary>
        /// Returns the state of the open areas, separated by obstacles
        /// </summary>
        /// <param name="grid">The grid to be checked</param>
        /// <returns>0 if no open areas, 1 if there are more than one open areas separated by obstacles, -1 if there is only one area</returns>
        public static int AnyIslands(int[,] grid)
        {
            int[] initialPoint = new int[2] { 0, 0 }; //If no open areas, return 0
            int[] testPoint = new int[2] { 0, 0 };
            int[,] areaGrid = (int[,])grid.Clone(); // Create a clone so we don't change the original area
            int maxX = areaGrid.GetUpperBound(0);
            int maxY = areaGrid.GetUpperBound(1);

            //Find the first open space and assign the inital point to that
            for (int x = 0; x <= maxX; x++)
            {
                for (int y = 0; y <= maxY; y++)
                {
                    testPoint[0] = x; testPoint[1] = y;
                    if (areaGrid[x, y] == 0)
                    {
                        if (ValidIsland(areaGrid, testPoint))
                        {
                            initialPoint[0] = x; initialPoint[1] = y;
                        }
                    }
                }
            }

            // (0,0) doubles as the "none found" marker, so a real open cell at (0,0) gives the
            // same result.
            if ((initialPoint[0] == 0) && (initialPoint[1] == 0))
            {
                return 0; //Area full (weird case)
            }

            //Flood a part of the area with -2
            FloodArea(areaGrid, initialPoint, -2);

            //Find another open space;
            for (int x = 0; x <= areaGrid.GetUpperBound(0); x++)
            {
                for (int y = 0; y <= areaGrid.GetUpperBound(1); y++)
                {
                    testPoint[0] = x; testPoint[1] = y;
                    if (areaGrid[x, y] == 0)
                    {
                        if (ValidIsland(areaGrid, testPoint))
                        {
                            return 1; //Found an area that was not flooded by -2
                        }
                    }

                }
            }

            return -1; //Could not find an unflooded area, so it was all one enclosed area
        }

        /// <summary>
        /// Returns the state of the open areas
        /// </summary>
        /// <param name="grid">The grid to be checked</param>
        /// <returns>0 if no open areas, 1 if there are more than one open areas, -1 if there is only one area</returns>
        public static int AnyOpenAreas(int[,] grid)
        {
            int[] initialPoint = new int[2] { 0, 0 }; //If no open areas, return 0
            int[] testPoint = new int[2] { 0, 0 };
            int[,] areaGrid = (int[,])grid.Clone(); // Create a clone so we don't change the original area
            int maxX = areaGrid.GetUpperBound(0);
            int maxY = areaGrid.GetUpperBound(1);

            //Find the first open space and assign the inital point to that
            for (int x = 0; x <= maxX; x++)
            {
                for (int y = 0; y <= maxY; y++)
                {
                    testPoint[0] = x; testPoint[1] = y;
                    if (areaGrid[x, y] == 0)
                    {
                        if (ValidIsland(areaGrid, testPoint))
                        {
                            initialPoint[0] = x; initialPoint[1] = y;
                        }
                    }
                }
            }

            if ((initialPoint[0] == 0) && (initialPoint[1] == 0))
            {
                return 0; //Area full (weird case)
            }

            //Flood a part of the area with -2
            FloodArea(areaGrid, initialPoint, -2);

            //Find another open space;
            for (int x = 0; x <= areaGrid.GetUpperBound(0); x++)
            {
                for (int y = 0; y <= areaGrid.GetUpperBound(1); y++)
                {
                    testPoint[0] = x; testPoint[1] = y;
                    if (areaGrid[x, y] == 0)
                    {
                        return 1; //Found an area that was not flooded by -2
                    }
                }
            }

            return -1; //Could not find an unflooded area, so it was all one enclosed area
        }

        /// <summary>
        /// Checks to see if the point has at least one surrounding free spot
        /// </summary>
        /// <param name="areaGrid">grid in which to check</param>
        /// <param name="point">the point to check</param>
        /// <returns>true if it has at least one surrounding open point, false if it is contained by closed points</returns>
        public static bool ValidIsland(int[,] areaGrid, int[] point)
        {
            int[] testPoint = new int[2];

            //Check above
            testPoint[0] = point[0]; testPoint[1] = point[1] + 1;
            if (IsValidPosition(areaGrid, testPoint[0], testPoint[1]))
            {
                return true;
            }

            //Check right
            testPoint[0] = point[0] + 1; testPoint[1] = point[1];
            if (IsValidPosition(areaGrid, testPoint[0], testPoint[1]))
            {
                return true;
            }

            //Check Below
            testPoint[0] = point[0]; testPoint[1] = point[1] - 1;
            if (IsValidPosition(areaGrid, testPoint[0], testPoint[1]))
            {
                return true;
            }

            //Check left
            testPoint[0] = point[0] - 1; testPoint[1] = point[1];
            if (IsValidPosition(areaGrid, testPoint[0], testPoint[1]))
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Checks if a set of points(usually a manifold list) are within a floodArea
        /// </summary>
        /// <param name="areaGrid">The grid to check within</param>
        /// <param name="manifoldPoints">The points to look for</param>
        /// <param name="point1">The point to determine one flood area</param>
        /// <param name="point2">The test point to determine another flood area</param>
        /// <returns>1 if manifoldPoints in point1 flood area, -1 if they are in point2 flood area</returns>
        public static int CompareFloodAreas(int[,] areaGrid, int[,] manifoldPoints, int[] point1, int[] point2)
        {
            int[,] testGrid = (int[,])areaGrid.Clone();
            int point1Value = -3;
            int count1 = 0;
            int point2Value = -4;
            int count2 = 0;
            int[] oneManifoldPoint = new int[2] { 0, 0 };

            FloodArea(testGrid, point1, point1Value);
            FloodArea(testGrid, point2, point2Value);

            for (int x = 0; x <= areaGrid.GetUpperBound(0); x++)
            {
                for (int y = 0; y <= areaGrid.GetUpperBound(1); y++)
                {
                    if (testGrid[x, y] == point1Value)
                    {
                        oneManifoldPoint[0] = x;
                        oneManifoldPoint[1] = y;
                        if (PointInList(manifoldPoints, oneManifoldPoint))
                        {
                            return 1;
                        }
                        count1++;
                    }

                    if (testGrid[x, y] == point2Value)
                    {
                        oneManifoldPoint[0] = x;
                        oneManifoldPoint[1] = y;
                        if (PointInList(manifoldPoints, oneManifoldPoint))
                        {
                            return -1;
                        }
                        count2++;
                    }
                }
            }

            if (count1 > count2)
            {
                return 1;
            }
            else if (count1 < count2)
            {
                return -1;
            }
            else
            {
                return 0;
            }
        }

        /// <summary>
        /// Checks to see if a point is in a list of points
        /// </summary>
        /// <param name="pointList">The list of the points to</param>
        /// <param name="point">The point to check</param>
        /// <returns>returns true if the point is in the list of poitns, returns false otherwise</returns>
        public static bool PointInList(int[,] pointList, int[] point)
        {
            if (pointList == null)
            {
                return false;
            }

            for (int x = 0; x <= pointList.GetUpperBound(0); x++)
            {
                if ((pointList[x, 0] == point[0]) && (pointList[x, 1] == point[1]))
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Flood fills a valid area recursively
        /// </summary>
        /// <param name="areaGrid">The area grid in which to flood</param>
        /// <param name="point">The point to start the flooding</param>
        /// <param name="floodNum">The value to replace the a value with</param>
        public static void FloodArea(int[,] areaGrid, int[] point, int floodNum)
        {
            //Exit if this is not a valid position
            if (!IsValidPosition(areaGrid, point[0], point[1]))
            {
                return;
            }

            //Replace the current area, with the new flooded area
            if (areaGrid[point[0], point[1]] == 0)
            {
                areaGrid[point[0], point[1]] = floodNum;
            }

            //Flood the area above the original point
            int[] testPoint = new int[2];
            testPoint[0] = point[0]; testPoint[1] = point[1] + 1;
            FloodArea(areaGrid, testPoint, floodNum);

            //Flood the area right of the original point
            testPoint[0] = point[0] + 1; testPoint[1] = point[1];
            FloodArea(areaGrid, testPoint, floodNum);

            //Flood the area below the original point
            testPoint[0] = point[0]; testPoint[1] = point[1] - 1;
            FloodArea(areaGrid, testPoint, floodNum);

            //Flood the area left of the original point
            testPoint[0] = point[0] - 1; testPoint[1] = point[1];
            FloodArea(areaGrid, testPoint, floodNum);


        }

        /// <summary>
        /// Clears the area of non-obstacle points
        /// </summary>
        /// <param name="areaGrid">The area grid to clear</param>
        public static void ClearGrid(int[,] areaGrid)
        {
            //Traverse the whole grid, clearing out points that are not obstacles (-1)
            for (int x = 0; x <= areaGrid.GetUpperBound(0); x++)
            {
                for (int y = 0; y <= areaGrid.GetUpperBound(1); y++)
                {
                    if (areaGrid[x, y] > 0)
                    {
                        areaGrid[x, y] = 0;
                    }
                }
            }
        }

        /// <summary>
        /// Returns a point that is along the exact wall of an area
        /// </summary>
        /// <param name="areaGrid">The area to check</param>
        /// <param name="startPoint">The point to start from</param>
        /// <param name="distance">The number of points on the wall to check</param>
        /// <param name="d">The direction to wind through the wall</param>
        /// <returns>The final point on the wall position</returns>
        public static int[] PointOnWall(int[,] areaGrid, int[] startPoint, int distance, Direction d)
        {
            int[,] testGrid = (int[,])areaGrid.Clone();
            int[] toReturn = POWRightAlways(testGrid, startPoint, d, 0, distance);

            if (toReturn == null)
            {
                toReturn = new int[2] { 0, 0 };
            }
            return toReturn;
        }

        /// <summary>
        /// Recursive algorithm to find a certain length away from a start point on the area walls
        /// </summary>
        /// <param name="areaGrid">Area grid to search in</param>
        /// <param name="point">Start point to begin search</param>
        /// <param name="direction">Current direction of search</param>
        /// <param name="depth">The current distance from start point to the original point</param>
        /// <param name="target">The target distance from the start point</param>
        /// <returns>The final point on the wall the is the desired distance from start point</returns>
        public static int[] POWRightAlways(int[,] areaGrid, int[] point, Direction direction, int depth, int target)
        {
            if (IsValidPosition(areaGrid, point[0], point[1]))
            {
                depth++;
            }
            else
            {
                return null;
            }

            if (depth == target)
            {
                return point;
            }

            int[] found;
            Direction tryDirection = TurnRight(direction);
            found = POWRightAlways(areaGrid, StepInDirection((int[])point.Clone(), tryDirection),
             tryDirection, depth, target);
            if (found != null)
            {
                return found;
            }

            tryDirection = TurnLeft(tryDirection);
            found = POWRightAlways(areaGrid, StepInDirection((int[])point.Clone(), tryDirection),
            tryDirection, depth, target);
            if (found != null)
            {
                return found;
            }


            tryDirection = TurnLeft(tryDirection);
            found = POWRightAlways(areaGrid, StepInDirection((int[])point.Clone(), tryDirection),
             tryDirection, depth, target);
            if (found != null)
            {
                return found;
            }


            return null;
        }

        /// <summary>
        /// Returns the number of grid moves it takes to get around the prefered wall of a grid
        /// </summary>
        /// <param name="areaGrid">The grid to search in</param>
        /// <param name="point">Point of origin, should be on a wall</param>
        /// <param name="d">Direction to turn to find the wall to measure</param>
        /// <returns>Number of spaces in the wall</returns>
        public static int RoomCircumference(int[,] areaGrid, int[] point, Direction d)
        {
            int[,] testGrid = (int[,])areaGrid.Clone();
            return RightAlways(testGrid, point, d, 0, point);
        }

        /// <summary>
        /// Recursive algoritm to count the number of grid moves it takes to get around the wall
        /// </summary>
        /// <param name="areaGrid">The grid to search</param>
        /// <param name="point">Current point</param>
        /// <param name="direction">The current direction</param>
        /// <param name="depth">The current depth from origin</param>
        /// <param name="startPoint">The point of origin</param>
        /// <returns>the depth</returns>
        public static int RightAlways(int[,] areaGrid, int[] point, Direction direction, int depth, int[] startPoint)
        {
            // Reaching the start after more than one step returns the step count. A result of 0 or
            // 1 is treated as failure, and the next turn is tried.
            int count = 0;

            if ((point[0] == startPoint[0]) && (point[1] == startPoint[1]) && (depth > 1))
            {
                return depth;
            }

            if (IsValidPosition(areaGrid, point[0], point[1]))
            {
                depth++;
            }
            else
            {
                return 0;
            }

            Direction tryDirection = TurnRight(direction);
            count = RightAlways(areaGrid, StepInDirection((int[])point.Clone(), tryDirection),
             tryDirection, depth, startPoint);
            if (count > 1)
            {
                return count;
            }

            tryDirection = TurnLeft(tryDirection);
            count = RightAlways(areaGrid, StepInDirection((int[])point.Clone(), tryDirection),
            tryDirection, depth, startPoint);
            if (count > 1)
            {
                return count;
            }


            tryDirection = TurnLeft(tryDirection);
            count = RightAlways(areaGrid, StepInDirection((int[])point.Clone(), tryDirection),
             tryDirection, depth, startPoint);
            return count;
        }

        /// <summary>
        /// Appends a pocket path to the stack and marks each of its cells with currentNumber. The
        /// nodes get a Down heading, because the path's real headings are not kept.
        /// </summary>
        public static void AddArrayListToStack(Stack stack, ArrayList path, int[,] grid, int currentNumber)
        {
            foreach (int[] point in path)
            {
                stack.Push(new DFS_Stack_Node(point[0], point[1], Direction.Down));
                grid[point[0], point[1]] = currentNumber;
            }
        }

        /// <summary>
        /// Returns a copy in which only the area reachable from position is open (0) and every
        /// other cell is -1. If position is not open, every cell becomes -1.
        /// </summary>
        public static int[,] CreateIslandGrid(int[,] grid, int[] position)
        {
            int[,] workGrid = (int[,])grid.Clone();
            int maxX = workGrid.GetUpperBound(0);
            int maxY = workGrid.GetUpperBound(1);

            FloodArea(workGrid, position, -9);

            for (int x = 0; x <= maxX; x++)
            {
                for (int y = 0; y <= maxY; y++)
                {
                    if (workGrid[x, y] == -9)
                    {
                        workGrid[x, y] = 0;
                    }
                    else
                    {
                        workGrid[x, y] = -1;
                    }
                }
            }

            return workGrid;

        }


        /// <summary>
        /// Counts the open cells reachable from position. The result is 0 when position is out of
        /// range or not open.
        /// </summary>
        public static int IslandSize(int[,] grid, int[] position)
        {
            int[,] workGrid = (int[,])grid.Clone();
            int maxX = workGrid.GetUpperBound(0);
            int maxY = workGrid.GetUpperBound(1);
            int counter = 0;

            FloodArea(workGrid, position, -9);

            for (int x = 0; x <= maxX; x++)
            {
                for (int y = 0; y <= maxY; y++)
                {
                    if (workGrid[x, y] == -9)
                    {
                        counter++;
                    }
                }
            }

            return counter;
        }

        /// <summary>
        /// True if any row of points occurs in the list. A null argument gives false.
        /// </summary>
        public static bool PointsInArrayList(int[,] points, ArrayList list)
        {
            if ((list == null) || (points == null))
            {
                return false;
            }

            for (int x = 0; x <= points.GetUpperBound(0); x++)
            {
                foreach (int[] t in list)
                {
                    if ((t[0] == points[x, 0]) && (t[1] == points[x, 1]))
                    {
                        return true;
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// Each run i (1-based) starts at row i - 1 of manifoldPoints and is marked in areaGrid
        /// with i. Later runs therefore treat earlier runs as obstacles. The last run's length is
        /// doubled. The first run that finds no path stops the loop, and the runs found so far are
        /// returned. Each entry in the result is a path list.
        /// </summary>
        public static ArrayList RunNormal(int[,] areaGrid, int[] startPoint, int cNum, int cLength, Direction directionFacing, Action action, int[,] manifoldPoints)
        {
            ArrayList toReturn = new ArrayList();
            ArrayList path = null;
            int[] workPoint = new int[2];
            for (int currentNumber = 1; currentNumber <= cNum; currentNumber++)
            {
                if (currentNumber == cNum)
                {
                    cLength = cLength * 2; //Since last one has two directions, need to double the length needed
                }
                workPoint[0] = manifoldPoints[currentNumber - 1, 0];
                workPoint[1] = manifoldPoints[currentNumber - 1, 1];
                path = SearchWithStackWithIslandFill(areaGrid, workPoint,
                cLength, directionFacing, action, currentNumber, manifoldPoints);
                if (path == null)
                {
                    return toReturn;
                }
                else
                {
                    toReturn.Add(path);
                }
            }

            return toReturn;

        }

        /// <summary>
        /// Has the same effect as ClearGrid and resets every positive cell.
        /// </summary>
        private static void RemoveAllOccurrances(int[,] areaGrid, int i)
        {
            //Traverse the whole grid, clearing out points that are not obstacles (-1)
            for (int x = 0; x <= areaGrid.GetUpperBound(0); x++)
            {
                for (int y = 0; y <= areaGrid.GetUpperBound(1); y++)
                {
                    if (areaGrid[x, y] > 0)
                    {
                        areaGrid[x, y] = 0;
                    }
                }
            }


        }

        /// <summary>
        /// Same as RunNormal, except that the bias alternates after each successful run. The start
        /// heading is directionFacing turned toward the current bias side. For example, with
        /// directionFacing Up, right bias starts facing Right and left bias starts facing Left.
        /// </summary>
        public static ArrayList RunAlternating(int[,] areaGrid, int[] startPoint, int cNum, int cLength, Direction directionFacing, Action action, int[,] manifoldPoints)
        {
            int[] workPoint = new int[2];
            ArrayList path = null;
            ArrayList toReturn = new ArrayList();
            Direction workDirection = directionFacing;
            if (action == Action.RightBias)
            {
                workDirection = TurnRight(directionFacing);
            }
            else
            {
                workDirection = TurnLeft(directionFacing);
            }
            for (int currentNumber = 1; currentNumber <= cNum; currentNumber++)
            {
                if (currentNumber == cNum)
                {
                    cLength = cLength * 2; //Since last one has two directions, need to double the length needed
                }
                workPoint[0] = manifoldPoints[currentNumber - 1, 0];
                workPoint[1] = manifoldPoints[currentNumber - 1, 1];
                path = SearchWithStackWithIslandFill(areaGrid, workPoint,
                cLength, workDirection, action, currentNumber, manifoldPoints);
                if (path == null)
                {
                    return toReturn;
                }

                if (action == Action.RightBias)//Switch directions
                {
                    action = Action.LeftBias;
                    workDirection = TurnLeft(directionFacing);
                }
                else
                {
                    action = Action.RightBias;
                    workDirection = TurnRight(directionFacing);
                }

                toReturn.Add(path);


            }
            return toReturn;
        }

        
        /// <summary>
        /// Attempts to find a path through an area that matches the target length
        /// </summary>
        /// <param name="areaGrid">The area grid to traverse</param>
        /// <param name="startPoint">The manifold start point</param>
        /// <param name="targetLength">the target length of the route</param>
        /// <param name="startDirection">The direction to start searching</param>
        /// <param name="currentAction">the search method</param>
        /// <param name="currentNumber">The current working number of the grid to trasverse (so multiple converging routes can traverse a grid)</param>
        /// <param name="manifoldPoints">The manifold points to stay away from</param>
        /// <returns>an arraylist of integer array points that represent the path to head</returns>
        public static ArrayList SearchWithStackWithIslandFill(int[,] areaGrid, int[] startPoint, int targetLength,
                                     Direction startDirection, Action currentAction, int currentNumber, int[,] manifoldPoints)
        {
            Stack dfsStack = new Stack();
            bool found = false;
            int anyIslandsTest = 0;
            int islandSize = 0;
            double distance = 0;
            bool wallFound = false;
            int circumference = 0;
            int[] pointOnWall = new int[2];


            if (currentAction == Action.RightBias)
            {
                circumference = (int)(RoomCircumference(areaGrid, startPoint, startDirection) * .5);
                pointOnWall = PointOnWall(areaGrid, startPoint, circumference, startDirection);
            }
            else
            {
                // TurnRight is used deliberately here: RightAlways turns right first, so a start
                // rotated right by one makes the first attempted move the original heading.
                circumference = (int)(RoomCircumference(areaGrid, startPoint, TurnRight(startDirection)) * .5);
                pointOnWall = PointOnWall(areaGrid, startPoint, circumference, TurnRight(startDirection));
            }



            DFS_Stack_Node current = new DFS_Stack_Node(startPoint[0], startPoint[1], startDirection);
            DFS_Stack_Node work = new DFS_Stack_Node(startPoint[0], startPoint[1], startDirection);
            DFS_Stack_Node checker;
            int[] tempPoint = new int[2];
            int[] testPoint = new int[2];


            //Initiate Stack
            dfsStack.Push(current);

            int length = 0;
            int minSize = 0;
            int maxSize = 0;


            ArrayList list = null;
            ArrayList toReturn;


            while (!found && (dfsStack.Count > 0))
            {
                // STOP_TRYING is a shared static flag checked once per iteration. Setting it from
                // outside makes every running search, including nested pocket searches, return
                // null. It is never reset in this file.
                if (STOP_TRYING)
                {
                    return null; //No solutions
                }
                current = (DFS_Stack_Node)dfsStack.Peek();

                //If there is no path to make, backtrack
                if (current.AllDirectionsClear() && (!(IsValidPosition(areaGrid, current.location[0], current.location[1]))))
                {
                    work = (DFS_Stack_Node)dfsStack.Pop();
                    if (dfsStack.Count == 0)
                    {
                        break;
                    }
                    current = (DFS_Stack_Node)dfsStack.Peek();
                    current.directionTried[(int)work.directionFacing] = true; //Mark seen for this node to stop trying to move that way

                }
                else
                {
                    // Every cell on the stack holds currentNumber in areaGrid. Backtracking must
                    // reset a cell to 0, or later island and flood tests will count it as blocked.
                    areaGrid[current.location[0], current.location[1]] = currentNumber;
                }


                if ((manifoldPoints != null))
                {
                    bool noMove = false;
                    for (int point = 0; point <= manifoldPoints.GetUpperBound(0); point++)
                    {
                        testPoint[0] = manifoldPoints[point, 0];
                        testPoint[1] = manifoldPoints[point, 1];

                        // Each manifold point i (zero-based) must either already hold run number i
                        // + 1 or still have an open neighbour. A manifold point that belongs to
                        // another run and has been sealed in by the current path makes the current
                        // step unusable, so that step is popped and unmarked.
                        if ((areaGrid[manifoldPoints[point, 0], manifoldPoints[point, 1]] != (point + 1)) &&
                       (ValidIsland(areaGrid, testPoint) == false))
                        {
                            noMove = true;
                            break;
                        }
                        else
                        {
                            noMove = false;
                        }
                    }
                    if (noMove)
                    {
                        dfsStack.Pop();
                        areaGrid[current.location[0], current.location[1]] = 0;
                        continue;
                    }
                }

               


                if ((current.location[0] == pointOnWall[0]) && (current.location[1] == pointOnWall[1]))
                {
                    wallFound = true;
                }


                //Switch algorithms
                if ((currentAction == Action.RightBias) && (wallFound))
                {
                    // Try to cap to neighbor, to use an extra turn
                    //Save current node, get one below
                    work = (DFS_Stack_Node)dfsStack.Pop();
                    if (dfsStack.Count < 1)
                    {
                        break;
                    }
                    checker = (DFS_Stack_Node)dfsStack.Peek();

                    //If the node below is perpindicular to us (forcing us to turn )
                    if ((((int)checker.directionFacing + 3) % 4) == ((int)work.directionFacing))
                    {
                        currentAction = Action.LeftBias;
                    }

                    dfsStack.Push(work);
                    work = new DFS_Stack_Node(0, 0, Direction.Up);

                }
                // Mirror of the right-bias switch. (lower + 1) % 4 equal to the top node's heading
                // means the last move was a right turn. For example, Up (0) followed by Right (1)
                // switches back to right bias. With an empty stack below, this branch returns null
                // instead of breaking.
                if ((currentAction == Action.LeftBias) && (wallFound))
                {
                    work = (DFS_Stack_Node)dfsStack.Pop();
                    if (dfsStack.Count > 0)
                    {
                        checker = (DFS_Stack_Node)dfsStack.Peek();
                    }
                    else
                    {
                        // Unlike the right-bias branch, a start node with nothing below it fails
                        // the whole search.
                        return null;
                    }

                    //If the node below is perpindicular to us (forcing us to turn )
                    if ((((int)checker.directionFacing + 1) % 4) == ((int)work.directionFacing))
                    {
                        currentAction = Action.RightBias;
                    }

                    dfsStack.Push(work);
                    work = new DFS_Stack_Node(0, 0, Direction.Up);

                }

                // The island test runs on the live grid after the current cell has been marked.
                // Every step therefore re-scans and flood-fills the whole grid.
                anyIslandsTest = AnyIslands(areaGrid);
                if (anyIslandsTest == 1)
                {



                    //Flood an area next to the node by two spaces
                    minSize = Math.Max(2, (int)(targetLength * 1.1 - dfsStack.Count));
                    maxSize = Math.Max(1, (int)(targetLength * .9 - dfsStack.Count));

                    

                    // The four neighbours are probed in this order: up (y - 1), right (x + 1),
                    // down (y + 1), left (x - 1). The later tempPoint adjustments walk the point
                    // around the current cell in that order.
                    tempPoint = (int[])current.location.Clone();
                    tempPoint[1] -= 1;


                    if (manifoldPoints != null)
                    {
                        islandSize = IslandSize(areaGrid, tempPoint);
                        length = islandSize;

                        if ((islandSize <= minSize) && (length >= maxSize))
                        {
                            // The pocket is filled by a nested search on a grid where only that
                            // pocket is open. The nested search gets a null manifold list, so it
                            // applies no manifold checks. Its path is accepted only if it touches
                            // no manifold point. It is then appended to this run's stack and
                            // marked with currentNumber, and the search ends.
                            list = SearchWithStackWithIslandFill(CreateIslandGrid(areaGrid, tempPoint), tempPoint, length,
                                                                 Direction.Up, currentAction, currentNumber, null);

                            if ((list != null) && (PointsInArrayList(manifoldPoints, list) == false))
                            {
                                AddArrayListToStack(dfsStack, list, areaGrid, currentNumber);
                                break;
                            }
                        }



                        tempPoint[1] += 1;
                        tempPoint[0] += 1;
                        islandSize = IslandSize(areaGrid, tempPoint);
                        length = islandSize;

                        if ((islandSize <= minSize) && (length >= maxSize))
                        {
                            list = SearchWithStackWithIslandFill(CreateIslandGrid(areaGrid, tempPoint), tempPoint, length,
                                                                 Direction.Right, currentAction, currentNumber, null);

                            if ((list != null) && (PointsInArrayList(manifoldPoints, list) == false))
                            {
                                AddArrayListToStack(dfsStack, list, areaGrid, currentNumber);
                                break;
                            }
                        }

                        tempPoint[0] -= 1;
                        tempPoint[1] += 1;
                        islandSize = IslandSize(areaGrid, tempPoint);
                        length = islandSize;

                        if ((islandSize <= minSize) && (length >= maxSize))
                        {
                            list = SearchWithStackWithIslandFill(CreateIslandGrid(areaGrid, tempPoint), tempPoint, length,
                                                                 Direction.Down, currentAction, currentNumber, null);

                            if ((list != null) && (PointsInArrayList(manifoldPoints, list) == false))
                            {
                                AddArrayListToStack(dfsStack, list, areaGrid, currentNumber);
                                break;
                            }
                        }

                        tempPoint[1] -= 1;
                        tempPoint[0] -= 1;
                        islandSize = IslandSize(areaGrid, tempPoint);
                        length = islandSize;

                        if ((islandSize <= minSize) && (length >= maxSize))
                        {
                            list = SearchWithStackWithIslandFill(CreateIslandGrid(areaGrid, tempPoint), tempPoint, length,
                                                                 Direction.Left, currentAction, currentNumber, null);

                            if ((list != null) && (PointsInArrayList(manifoldPoints, list) == false))
                            {
                                AddArrayListToStack(dfsStack, list, areaGrid, currentNumber);
                                break;
                            }
                        }

                       

                    }

                    

                    //Since no arrangemnt was possible, pop and backtrack
                    areaGrid[current.location[0], current.location[1]] = 0;
                    dfsStack.Pop();
                    continue;



                }

                // Returns 0 only when no open cell with an open neighbour is found; the search
                // takes this as the room being filled. One adjacent open cell is taken, probing
                // +x, -x, +y, -y in that order. It is marked, pushed, and the search ends.
                if (anyIslandsTest == 0)
                {
                    if (IsValidPosition(areaGrid, current.location[0] + 1, current.location[1]))
                    {
                        areaGrid[current.location[0] + 1, current.location[1]] = currentNumber;
                        dfsStack.Push(new DFS_Stack_Node(current.location[0] + 1, current.location[1],
                                            Direction.Down));
                        break;
                    }
                    if (IsValidPosition(areaGrid, current.location[0] - 1, current.location[1]))
                    {
                        areaGrid[current.location[0] - 1, current.location[1]] = currentNumber;
                        dfsStack.Push(new DFS_Stack_Node(current.location[0] - 1, current.location[1],
                                            Direction.Down));
                        break;
                    }
                    if (IsValidPosition(areaGrid, current.location[0], current.location[1] + 1))
                    {
                        areaGrid[current.location[0], current.location[1] + 1] = currentNumber;
                        dfsStack.Push(new DFS_Stack_Node(current.location[0], current.location[1] + 1,
                                            Direction.Down));
                        break;
                    }
                    if (IsValidPosition(areaGrid, current.location[0], current.location[1] - 1))
                    {
                        areaGrid[current.location[0], current.location[1] - 1] = currentNumber;
                        dfsStack.Push(new DFS_Stack_Node(current.location[0], current.location[1] - 1,
                                            Direction.Down));
                        break;
                    }
                    break;
                }

                // Once the stack reaches the target length, the run ends only if no direction has
                // a distance of exactly 2. A distance of 2 means the neighbour is open but the
                // cell past it is not, which would leave a one-cell gap beside the run's end. If
                // the last cell is a manifold point, it is popped so the run does not end on one.
                if ((dfsStack.Count >= targetLength))
                {


                    // The Distance methods return the step count to the first non-zero cell, or
                    // to just past the grid's edge. A result of 2 therefore means exactly one open
                    // cell lies in that direction before something blocks it.
                    if ((DistanceToUp(areaGrid, current.location) != 2) && 
                        (DistanceToRight(areaGrid,current.location) != 2)  &&
                        (DistanceToDown(areaGrid,current.location) != 2) && 
                        (DistanceToLeft(areaGrid,current.location) != 2)
                        )
                    {
                        if (manifoldPoints != null)
                        {
                            // Every manifold row is compared, so a path ending on a manifold point
                            // loses its last cell before the run is returned.
                            for (int x = 0; x <= manifoldPoints.GetUpperBound(0); x++)
                            {
                                if ((manifoldPoints[x, 0] == current.location[0]) && (manifoldPoints[x, 1] == current.location[1]))
                                {
                                    dfsStack.Pop();
                                    areaGrid[current.location[0], current.location[1]] = 0;
                                }
                            }
                        }
                        break;
                    }
                }

                switch (current.directionFacing)
                {
                    case Direction.Up:
                        distance = DistanceToUp(areaGrid, current.location);
                        break;
                    case Direction.Right:
                        distance = DistanceToRight(areaGrid, current.location);
                        break;
                    case Direction.Down:
                        distance = DistanceToDown(areaGrid, current.location);
                        break;
                    case Direction.Left:
                        distance = DistanceToLeft(areaGrid, current.location);
                        break;

                }

                //If there is an open space to move to (space after next space is open) in the current direction
                if ((distance == 2) && (!(current.directionTried[((int)current.directionFacing)])))
                {
                    work.location = StepInDirection((int[])current.location.Clone(), current.directionFacing);
                    work.directionFacing = current.directionFacing;
                    current.directionTried[(int)work.directionFacing] = true; //Mark seen for this node to stop trying to move that way
                    dfsStack.Push(new DFS_Stack_Node(work.location[0], work.location[1], work.directionFacing));
                    continue;
                }


                distance = 0;

                //Perform the search depending on the method


                switch (currentAction)
                {
                    case Action.RightBias: //Right-looking algorithm




                        //1) Try to steer to the side, if possible

                        switch (current.directionFacing)
                        {
                            case Direction.Up:
                                distance = DistanceToLeft(areaGrid, current.location);
                                break;
                            case Direction.Right:
                                distance = DistanceToUp(areaGrid, current.location);
                                break;
                            case Direction.Down:
                                distance = DistanceToRight(areaGrid, current.location);
                                break;
                            case Direction.Left:
                                distance = DistanceToDown(areaGrid, current.location);
                                break;
                        }

                        // Right bias first tries a left side step, but only into a one-cell gap
                        // against a blocker on the left. The other directions are taken in the
                        // order right, straight, left.
                        if ((distance == 2) && (!(current.directionTried[((int)TurnLeft(current.directionFacing))])))
                        {
                            work.directionFacing = TurnLeft(current.directionFacing);
                            current.directionTried[(int)work.directionFacing] = true; //Mark seen for this node to stop trying to move that way
                            work.location = StepInDirection((int[])current.location.Clone(), work.directionFacing);
                            areaGrid[work.location[0], work.location[1]] = currentNumber;
                            if (AnyIslands(areaGrid) == 1)
                            {
                                // The side step has split the open area in two. The cells to the
                                // right and left of the step seed the two halves. A result of 1
                                // means the right-hand half holds the first manifold point met in
                                // the x-then-y scan, or is the larger half when neither holds one.
                                // In that case the side step and the current cell are both undone.
                                length = CompareFloodAreas(areaGrid, manifoldPoints,
                                                          StepInDirection((int[])work.location.Clone(), TurnRight(work.directionFacing)),
                                                      StepInDirection((int[])work.location.Clone(), TurnLeft(work.directionFacing)));

                                if (length == 1)
                                {
                                    areaGrid[work.location[0], work.location[1]] = 0;
                                    areaGrid[current.location[0], current.location[1]] = 0;
                                    dfsStack.Pop();
                                    continue;
                                }
                            }
                            areaGrid[work.location[0], work.location[1]] = 0;

                            // The side cell is checked again. It is one step to the side and then
                            // one step further left. If that diagonal cell is open, the cell two
                            // steps to its right is tested as well. When both are open the current
                            // cell is unmarked without being popped, and the next pass re-marks it
                            // and re-evaluates.
                            work.directionFacing = TurnLeft(current.directionFacing);
                            current.directionTried[(int)work.directionFacing] = true; //Mark seen for this node to stop trying to move that way
                            work.location = StepInDirection((int[])current.location.Clone(), work.directionFacing);
                            work.location = StepInDirection((int[])work.location.Clone(), TurnLeft(work.directionFacing));

                            if (IsValidPosition(areaGrid, work.location[0], work.location[1]))
                            {
                                work.directionFacing = TurnRight(work.directionFacing);
                                work.location = StepInDirection((int[])work.location.Clone(), work.directionFacing);
                                work.location = StepInDirection((int[])work.location.Clone(), work.directionFacing);
                                if (IsValidPosition(areaGrid, work.location[0], work.location[1]))
                                {
                                    areaGrid[current.location[0], current.location[1]] = 0;
                                    continue;
                                }
                            }

                            work.directionFacing = TurnLeft(current.directionFacing);
                            current.directionTried[(int)work.directionFacing] = true; //Mark seen for this node to stop trying to move that way
                            work.location = StepInDirection((int[])current.location.Clone(), work.directionFacing);
                            // The side cell is reset to 0 before the push. The next pass marks it
                            // again when it becomes the top node.
                            areaGrid[work.location[0], work.location[1]] = 0;
                            dfsStack.Push(new DFS_Stack_Node(work.location[0], work.location[1],
                                                                work.directionFacing));

                            continue;
                        }



                        // 2) Otherwise, try to continue right
                        if (!(current.directionTried[((int)TurnRight(current.directionFacing))]))
                        {
                            work.directionFacing = TurnRight(current.directionFacing);
                            work.location = StepInDirection((int[])current.location.Clone(), work.directionFacing);

                            current.directionTried[(int)work.directionFacing] = true;
                            dfsStack.Push(new DFS_Stack_Node(work.location[0], work.location[1],
                                                                work.directionFacing));
                            continue;
                        }

                        // 3) Otherwise, try to continue straight

                        if (!(current.directionTried[((int)current.directionFacing)]))
                        {
                            work.directionFacing = current.directionFacing;
                            work.location = StepInDirection((int[])current.location.Clone(), work.directionFacing);

                            current.directionTried[(int)work.directionFacing] = true;
                            dfsStack.Push(new DFS_Stack_Node(work.location[0], work.location[1],
                                                                work.directionFacing));
                            continue;
                        }

                        // 4) Otherwise try to make a left turn

                        if (!(current.directionTried[((int)TurnLeft(current.directionFacing))]))
                        {
                            work.directionFacing = TurnLeft(current.directionFacing);
                            work.location = StepInDirection((int[])current.location.Clone(), work.directionFacing);

                            current.directionTried[(int)work.directionFacing] = true;
                            dfsStack.Push(new DFS_Stack_Node(work.location[0], work.location[1],
                                                                work.directionFacing));
                            continue;

                        }

                        

                        break;

                    case Action.LeftBias:


                        switch (current.directionFacing)
                        {
                            case Direction.Up:
                                distance = DistanceToRight(areaGrid, current.location);
                                break;
                            case Direction.Right:
                                distance = DistanceToDown(areaGrid, current.location);
                                break;
                            case Direction.Down:
                                distance = DistanceToLeft(areaGrid, current.location);
                                break;
                            case Direction.Left:
                                distance = DistanceToUp(areaGrid, current.location);
                                break;

                        }

                        //If there is an open space to move to (space after next space is open) to the side
                        if ((distance == 2) && (!(current.directionTried[((int)TurnRight(current.directionFacing))])))
                        {

                            work.directionFacing = TurnRight(current.directionFacing);
                            current.directionTried[(int)work.directionFacing] = true; //Mark seen for this node to stop trying to move that way
                            work.location = StepInDirection((int[])current.location.Clone(), work.directionFacing);

                            areaGrid[work.location[0], work.location[1]] = currentNumber;
                            if (AnyIslands(areaGrid) == 1)
                            {
                                // Mirror of the right-bias check. The left half is passed first,
                                // so a result of 1 means the side step would cut off the half on
                                // the left of the new heading.
                                length = CompareFloodAreas(areaGrid, manifoldPoints,
                                                           StepInDirection((int[])work.location.Clone(), TurnLeft(work.directionFacing)),
                                                       StepInDirection((int[])work.location.Clone(), TurnRight(work.directionFacing)));

                                if (length == 1)
                                {
                                    areaGrid[work.location[0], work.location[1]] = 0;
                                    areaGrid[current.location[0], current.location[1]] = 0;
                                    dfsStack.Pop();
                                    continue;
                                }
                            }
                            areaGrid[work.location[0], work.location[1]] = 0;

                            // The same diagonal probe, mirrored for left bias. It steps right and
                            // right again, then turns left and takes two steps.
                            work.directionFacing = TurnRight(current.directionFacing);
                            current.directionTried[(int)work.directionFacing] = true; //Mark seen for this node to stop trying to move that way
                            work.location = StepInDirection((int[])current.location.Clone(), work.directionFacing);
                            work.location = StepInDirection((int[])work.location.Clone(), TurnRight(work.directionFacing));

                            if (IsValidPosition(areaGrid, work.location[0], work.location[1]))
                            {
                                work.directionFacing = TurnLeft(work.directionFacing);
                                work.location = StepInDirection((int[])work.location.Clone(), work.directionFacing);
                                work.location = StepInDirection((int[])work.location.Clone(), work.directionFacing);
                                if (IsValidPosition(areaGrid, work.location[0], work.location[1]))
                                {
                                    areaGrid[current.location[0], current.location[1]] = 0;
                                    continue;
                                }
                            }

                            work.directionFacing = TurnRight(current.directionFacing);
                            current.directionTried[(int)work.directionFacing] = true; //Mark seen for this node to stop trying to move that way
                            work.location = StepInDirection((int[])current.location.Clone(), work.directionFacing);

                            dfsStack.Push(new DFS_Stack_Node(work.location[0], work.location[1],
                                                                work.directionFacing));

                            continue;
                        }

                        // 2) Otherwise, try to continue left
                        if (!(current.directionTried[((int)TurnLeft(current.directionFacing))]))
                        {
                            work.directionFacing = TurnLeft(current.directionFacing);
                            work.location = StepInDirection((int[])current.location.Clone(), work.directionFacing);

                            current.directionTried[(int)work.directionFacing] = true;
                            dfsStack.Push(new DFS_Stack_Node(work.location[0], work.location[1],
                                                                work.directionFacing));
                            continue;
                        }

                        // 3) Otherwise, try to continue straight

                        if (!(current.directionTried[((int)current.directionFacing)]))
                        {
                            work.directionFacing = current.directionFacing;
                            work.location = StepInDirection((int[])current.location.Clone(), work.directionFacing);

                            current.directionTried[(int)work.directionFacing] = true;
                            dfsStack.Push(new DFS_Stack_Node(work.location[0], work.location[1],
                                                                work.directionFacing));
                            continue;
                        }

                        // 4) Otherwise try to make a right turn

                        if (!(current.directionTried[((int)TurnRight(current.directionFacing))]))
                        {
                            work.directionFacing = TurnRight(current.directionFacing);
                            work.location = StepInDirection((int[])current.location.Clone(), work.directionFacing);

                            current.directionTried[(int)work.directionFacing] = true;
                            dfsStack.Push(new DFS_Stack_Node(work.location[0], work.location[1],
                                                                work.directionFacing));
                            continue;

                        }

                       

                        break;
                }



                //Reached a dead end, backtrack
                current = (DFS_Stack_Node)dfsStack.Pop();
                areaGrid[current.location[0], current.location[1]] = 0;
            }//End traversal


            //If could not find a path
            if (dfsStack.Count == 0)
            {
                return null;
            }

            toReturn = new ArrayList();

            // The stack holds the path end-first. Inserting each node at index 0 returns the path
            // in order from startPoint to the last cell.
            while (dfsStack.Count > 0)
            {
                current = (DFS_Stack_Node)dfsStack.Pop();
                int[] convert = { current.location[0], current.location[1] };
                toReturn.Insert(0, convert);
            }

            return toReturn;
        }

        /// <summary>
        /// Attempts to find a path through an area that matches the target length
        /// </summary>
        /// <param name="areaGrid">The area grid to traverse</param>
        /// <param name="startPoint">The manifold start point</param>
        /// <param name="endPoint">The manifold end point</param>
        /// <param name="targetLength">the target length of the route</param>
        /// <param name="startDirection">The direction to start searching</param>
        /// <param name="currentAction">the search method</param>
        /// <param name="currentNumber">The current working number of the grid to trasverse (so multiple converging routes can traverse a grid)</param>
        /// <returns>an arraylist of integer array points that represent the path to head</returns>
        public static ArrayList SearchWithStackClosedArea(int[,] areaGrid, int[] startPoint, int[] endPoint, int targetLength,
                                     Direction startDirection, Action currentAction, int currentNumber)
        {
            Stack dfsStack = new Stack();
            bool found = false;
            int anyIslandsTest = 0;
            double distance = 0;
            // wallFound starts true here, so bias switching is active from the first step.
            bool wallFound = true;


            int circumference = 0;
            int[] pointOnWall = new int[2];


            if (currentAction == Action.RightBias)
            {
                circumference = (int)(RoomCircumference(areaGrid, startPoint, startDirection) * .5);
                pointOnWall = PointOnWall(areaGrid, startPoint, circumference, startDirection);
            }
            else
            {
                circumference = (int)(RoomCircumference(areaGrid, startPoint, TurnRight(startDirection)) * .5);
                pointOnWall = PointOnWall(areaGrid, startPoint, circumference, TurnRight(startDirection));
            }



            DFS_Stack_Node current = new DFS_Stack_Node(startPoint[0], startPoint[1], startDirection);
            DFS_Stack_Node work = new DFS_Stack_Node(startPoint[0], startPoint[1], startDirection);
            DFS_Stack_Node checker;


            //Initiate Stack
            dfsStack.Push(current);


            ArrayList toReturn;


            while (!found && (dfsStack.Count > 0))
            {
                if (STOP_TRYING)
                {
                    return null; //No solutions
                }
                current = (DFS_Stack_Node)dfsStack.Peek();

                //If there is no path to make, backtrack
                if (current.AllDirectionsClear() && (!(IsValidPosition(areaGrid, current.location[0], current.location[1]))))
                {
                    work = (DFS_Stack_Node)dfsStack.Pop();
                    if (dfsStack.Count == 0)
                    {
                        break;
                    }
                    current = (DFS_Stack_Node)dfsStack.Peek();
                    current.directionTried[(int)work.directionFacing] = true; //Mark seen for this node to stop trying to move that way

                }
                else
                {
                    areaGrid[current.location[0], current.location[1]] = currentNumber;
                }


                // The end point may only be reached by the fill-in step below. Arriving at it by a
                // normal move pops it straight back off.
                if ((current.location[0] == endPoint[0]) && (current.location[1] == endPoint[1]))
                {
                    dfsStack.Pop();
                    areaGrid[current.location[0], current.location[1]] = 0;
                    continue;
                }

                if ((current.location[0] == pointOnWall[0]) && (current.location[1] == pointOnWall[1]))
                {
                    wallFound = true;
                }



               


                //Switch algorithms
                if (dfsStack.Count > 1)
                {
                    // The switch needs at least two nodes on the stack. After a left turn, right
                    // bias changes to left bias only if the left side of the top node is still
                    // untried and has more room than straight ahead. For a node facing Up with
                    // DistanceToLeft 5 and DistanceToUp 3, the bias switches.
                    if ((currentAction == Action.RightBias) && (wallFound))
                    {
                        // Try to cap to neighbor, to use an extra turn
                        //Save current node, get one below
                        work = (DFS_Stack_Node)dfsStack.Pop();
                        if (dfsStack.Count < 1)
                        {
                            break;
                        }
                        checker = (DFS_Stack_Node)dfsStack.Peek();

                        //If the node below is perpindicular to us (forcing us to turn )
                        if ((((int)checker.directionFacing + 3) % 4) == ((int)work.directionFacing))
                        {
                            if (!work.directionTried[(int)TurnLeft(work.directionFacing)])
                            {
                                switch (work.directionFacing)
                                {
                                    case Direction.Up:
                                        if (DistanceToLeft(areaGrid, work.location) > DistanceToUp(areaGrid, work.location))
                                        {
                                            currentAction = Action.LeftBias;
                                        }
                                        break;
                                    case Direction.Right:
                                        if (DistanceToUp(areaGrid, work.location) > DistanceToRight(areaGrid, work.location))
                                        {
                                            currentAction = Action.LeftBias;
                                        }
                                        break;
                                    case Direction.Down:
                                        if (DistanceToRight(areaGrid, work.location) > DistanceToDown(areaGrid, work.location))
                                        {
                                            currentAction = Action.LeftBias;
                                        }
                                        break;
                                    case Direction.Left:
                                        if (DistanceToDown(areaGrid, work.location) > DistanceToLeft(areaGrid, work.location))
                                        {
                                            currentAction = Action.LeftBias;
                                        }
                                        break;
                                }
                            }
                        }

                        dfsStack.Push(work);
                        work = new DFS_Stack_Node(0, 0, Direction.Up);

                    }
                    else if ((currentAction == Action.LeftBias) && (wallFound))
                    {
                        // Try to cap to neighbor, to use an extra turn
                        //Save current node, get one below
                        work = (DFS_Stack_Node)dfsStack.Pop();
                        if (dfsStack.Count < 1)
                        {
                            break;
                        }
                        checker = (DFS_Stack_Node)dfsStack.Peek();

                        //If the node below is perpindicular to us (forcing us to turn )
                        if ((((int)checker.directionFacing + 1) % 4) == ((int)work.directionFacing))
                        {
                            if (!work.directionTried[(int)TurnRight(work.directionFacing)])
                            {
                                switch (work.directionFacing)
                                {
                                    case Direction.Up:
                                        if (DistanceToRight(areaGrid, work.location) > DistanceToUp(areaGrid, work.location))
                                        {
                                            currentAction = Action.RightBias;
                                        }
                                        break;
                                    case Direction.Right:
                                        if (DistanceToDown(areaGrid, work.location) > DistanceToRight(areaGrid, work.location))
                                        {
                                            currentAction = Action.RightBias;
                                        }
                                        break;
                                    case Direction.Down:
                                        if (DistanceToLeft(areaGrid, work.location) > DistanceToDown(areaGrid, work.location))
                                        {
                                            currentAction = Action.RightBias;
                                        }
                                        break;
                                    case Direction.Left:
                                        if (DistanceToUp(areaGrid, work.location) > DistanceToLeft(areaGrid, work.location))
                                        {
                                            currentAction = Action.RightBias;
                                        }
                                        break;
                                }
                            }
                        }
                        dfsStack.Push(work);
                        work = new DFS_Stack_Node(0, 0, Direction.Up);

                    }
                }


                // AnyOpenAreas, unlike AnyIslands, also counts lone open cells with no open
                // neighbour. Any unreachable cell therefore forces a backtrack here.
                anyIslandsTest = AnyOpenAreas(areaGrid);
                if (anyIslandsTest == 1)
                {
                    // A split is never kept in a closed-area fill. The current cell is unmarked
                    // and popped.
                    areaGrid[current.location[0], current.location[1]] = 0;
                    dfsStack.Pop();
                    continue;
                }

                // The room is full apart from at most one cell next to the current one. If that
                // neighbour is the end point, the path is complete. Otherwise the top two nodes
                // are popped and unmarked. When no neighbour was pushed, those two nodes are the
                // current node and its predecessor; the start node has none, and the search fails.
                if (anyIslandsTest == 0)
                {
                    if (IsValidPosition(areaGrid, current.location[0] + 1, current.location[1]))
                    {
                        areaGrid[current.location[0] + 1, current.location[1]] = currentNumber;
                        dfsStack.Push(new DFS_Stack_Node(current.location[0] + 1, current.location[1],
                                            Direction.Down));
                    }
                    else if (IsValidPosition(areaGrid, current.location[0] - 1, current.location[1]))
                    {
                        areaGrid[current.location[0] - 1, current.location[1]] = currentNumber;
                        dfsStack.Push(new DFS_Stack_Node(current.location[0] - 1, current.location[1],
                                            Direction.Down));
                    }
                    else if (IsValidPosition(areaGrid, current.location[0], current.location[1] + 1))
                    {
                        areaGrid[current.location[0], current.location[1] + 1] = currentNumber;
                        dfsStack.Push(new DFS_Stack_Node(current.location[0], current.location[1] + 1,
                                            Direction.Down));
                    }
                    else if (IsValidPosition(areaGrid, current.location[0], current.location[1] - 1))
                    {
                        areaGrid[current.location[0], current.location[1] - 1] = currentNumber;
                        dfsStack.Push(new DFS_Stack_Node(current.location[0], current.location[1] - 1,
                                            Direction.Down));
                    }
                    // When no neighbour was pushed, Peek returns the current node.
                    checker = (DFS_Stack_Node)dfsStack.Peek();
                    if ((checker.location[0] == endPoint[0]) && (checker.location[1] == endPoint[1]))
                    {
                        break;
                    }

                    work = (DFS_Stack_Node)dfsStack.Pop();

                    areaGrid[work.location[0], work.location[1]] = 0;

                    if (dfsStack.Count == 0)
                    {
                        break;
                    }
                    work = (DFS_Stack_Node)dfsStack.Pop();

                    areaGrid[work.location[0], work.location[1]] = 0;




                    continue;
                }



                switch (current.directionFacing)
                {
                    case Direction.Up:
                        distance = DistanceToUp(areaGrid, current.location);
                        break;
                    case Direction.Right:
                        distance = DistanceToRight(areaGrid, current.location);
                        break;
                    case Direction.Down:
                        distance = DistanceToDown(areaGrid, current.location);
                        break;
                    case Direction.Left:
                        distance = DistanceToLeft(areaGrid, current.location);
                        break;

                }

                //If there is an open space to move to (space after next space is open) in the current direction
                if ((distance == 2) && (!(current.directionTried[((int)current.directionFacing)])))
                {
                    work.location = StepInDirection((int[])current.location.Clone(), current.directionFacing);
                    work.directionFacing = current.directionFacing;
                    current.directionTried[(int)work.directionFacing] = true; //Mark seen for this node to stop trying to move that way
                    dfsStack.Push(new DFS_Stack_Node(work.location[0], work.location[1], work.directionFacing));
                    continue;
                }




                distance = 0;

                //Perform the search depending on the method


                switch (currentAction)
                {
                    case Action.RightBias: //Right-looking algorithm




                        // 2) Otherwise, try to continue right
                        if (!(current.directionTried[((int)TurnRight(current.directionFacing))]))
                        {
                            work.directionFacing = TurnRight(current.directionFacing);
                            work.location = StepInDirection((int[])current.location.Clone(), work.directionFacing);

                            current.directionTried[(int)work.directionFacing] = true;
                            dfsStack.Push(new DFS_Stack_Node(work.location[0], work.location[1],
                                                                work.directionFacing));
                            continue;
                        }

                        // 3) Otherwise, try to continue straight

                        if (!(current.directionTried[((int)current.directionFacing)]))
                        {
                            work.directionFacing = current.directionFacing;
                            work.location = StepInDirection((int[])current.location.Clone(), work.directionFacing);

                            current.directionTried[(int)work.directionFacing] = true;
                            dfsStack.Push(new DFS_Stack_Node(work.location[0], work.location[1],
                                                                work.directionFacing));
                            continue;
                        }

                        // 4) Otherwise try to make a left turn

                        if (!(current.directionTried[((int)TurnLeft(current.directionFacing))]))
                        {
                            work.directionFacing = TurnLeft(current.directionFacing);
                            work.location = StepInDirection((int[])current.location.Clone(), work.directionFacing);

                            current.directionTried[(int)work.directionFacing] = true;
                            dfsStack.Push(new DFS_Stack_Node(work.location[0], work.location[1],
                                                                work.directionFacing));
                            continue;

                        }

                         
                        break;

                    case Action.LeftBias:



                        // 2) Otherwise, try to continue left
                        if (!(current.directionTried[((int)TurnLeft(current.directionFacing))]))
                        {
                            work.directionFacing = TurnLeft(current.directionFacing);
                            work.location = StepInDirection((int[])current.location.Clone(), work.directionFacing);

                            current.directionTried[(int)work.directionFacing] = true;
                            dfsStack.Push(new DFS_Stack_Node(work.location[0], work.location[1],
                                                                work.directionFacing));
                            continue;
                        }

                        // 3) Otherwise, try to continue straight

                        if (!(current.directionTried[((int)current.directionFacing)]))
                        {
                            work.directionFacing = current.directionFacing;
                            work.location = StepInDirection((int[])current.location.Clone(), work.directionFacing);

                            current.directionTried[(int)work.directionFacing] = true;
                            dfsStack.Push(new DFS_Stack_Node(work.location[0], work.location[1],
                                                                work.directionFacing));
                            continue;
                        }

                        // 4) Otherwise try to make a right turn

                        if (!(current.directionTried[((int)TurnRight(current.directionFacing))]))
                        {
                            work.directionFacing = TurnRight(current.directionFacing);
                            work.location = StepInDirection((int[])current.location.Clone(), work.directionFacing);

                            current.directionTried[(int)work.directionFacing] = true;
                            dfsStack.Push(new DFS_Stack_Node(work.location[0], work.location[1],
                                                                work.directionFacing));
                            continue;

                        }
                        break;
                }



                //Reached a dead end, backtrack
                current = (DFS_Stack_Node)dfsStack.Pop();
                areaGrid[current.location[0], current.location[1]] = 0;
            }//End traversal



            // The path is returned start-first. It only ends at endPoint when the loop ended
            // through the end-point check above.
            if (dfsStack.Count == 0)
            {
                return null;
            }

            toReturn = new ArrayList();

            while (dfsStack.Count > 0)
            {
                current = (DFS_Stack_Node)dfsStack.Pop();
                int[] convert = { current.location[0], current.location[1] };
                toReturn.Insert(0, convert);
            }

            return toReturn;
        }

        /// <summary>
        /// Returns depth of obstacle above given point
        /// </summary>
        /// <param name="grid">The grid to check within</param>
        /// <param name="location">the point to search in</param>
        /// <returns>the distance of the obstacle from the point</returns>
        public static double DistanceToUp(int[,] grid, int[] location)
        {
            int cx = location[0];
            int cy = location[1];
            int counter = 0;

            while ((cy - counter) > grid.GetLowerBound(1))
            {
                counter++;
                if (grid[cx, cy - counter] != 0)
                {
                    return counter;
                }
            }
            // The grid's edge ends the scan as an obstacle just past it would
            return counter + 1;
        }

        /// <summary>
        /// Returns depth of obstacle above to the right given point
        /// </summary>
        /// <param name="grid">The grid to check within</param>
        /// <param name="location">the point to search in</param>
        /// <returns>the distance of the obstacle from the point</returns>
        public static double DistanceToUpRight(int[,] grid, int[] location)
        {
            int cx = location[0];
            int cy = location[1];
            int counter = 0;

            do
            {
                counter++;
                if (grid[cx + counter, cy - counter] != 0)
                {
                    return counter;
                }
            }
            while (((cx + counter) <= grid.GetUpperBound(0)) && ((cy - counter) >= grid.GetLowerBound(1)));
            return counter;
        }

        /// <summary>
        /// Returns depth of obstacle to the right of the given point
        /// </summary>
        /// <param name="grid">The grid to check within</param>
        /// <param name="location">the point to search in</param>
        /// <returns>the distance of the obstacle from the point</returns>
        public static double DistanceToRight(int[,] grid, int[] location)
        {
            int cx = location[0];
            int cy = location[1];
            int counter = 0;

            while ((cx + counter) < grid.GetUpperBound(0))
            {
                counter++;
                if (grid[cx + counter, cy] != 0)
                {
                    return counter;
                }
            }
            // The grid's edge ends the scan as an obstacle just past it would
            return counter + 1;
        }

        /// <summary>
        /// Returns depth of obstacle below and to the right of the given point
        /// </summary>
        /// <param name="grid">The grid to check within</param>
        /// <param name="location">the point to search in</param>
        /// <returns>the distance of the obstacle from the point</returns>
        public static double DistanceToDownRight(int[,] grid, int[] location)
        {
            int cx = location[0];
            int cy = location[1];
            int counter = 0;

            do
            {
                counter++;
                if (grid[cx + counter, cy + counter] != 0)
                {
                    return counter;
                }
            }
            while (((cx + counter) <= grid.GetUpperBound(0)) && ((cy + counter) <= grid.GetUpperBound(1)));
            return counter;
        }

        /// <summary>
        /// Returns depth of obstacle below the given point
        /// </summary>
        /// <param name="grid">The grid to check within</param>
        /// <param name="location">the point to search in</param>
        /// <returns>the distance of the obstacle from the point</returns>
        public static double DistanceToDown(int[,] grid, int[] location)
        {
            int cx = location[0];
            int cy = location[1];
            int counter = 0;

            while ((cy + counter) < grid.GetUpperBound(1))
            {
                counter++;
                if (grid[cx, cy + counter] != 0)
                {
                    return counter;
                }
            }
            // The grid's edge ends the scan as an obstacle just past it would
            return counter + 1;
        }

        /// <summary>
        /// Returns depth of obstacle below and to the left of the given point
        /// </summary>
        /// <param name="grid">The grid to check within</param>
        /// <param name="location">the point to search in</param>
        /// <returns>the distance of the obstacle from the point</returns>
        public static double DistanceToDownLeft(int[,] grid, int[] location)
        {
            int cx = location[0];
            int cy = location[1];
            int counter = 0;

            do
            {
                counter++;
                if (grid[cx - counter, cy + counter] != 0)
                {
                    return counter;
                }
            }
            while (((cx - counter) >= grid.GetLowerBound(0)) && ((cy + counter) <= grid.GetUpperBound(1)));
            return counter;
        }

        /// <summary>
        /// Returns depth of obstacle to the left of given point
        /// </summary>
        /// <param name="grid">The grid to check within</param>
        /// <param name="location">the point to search in</param>
        /// <returns>the distance of the obstacle from the point</returns>
        public static double DistanceToLeft(int[,] grid, int[] location)
        {
            int cx = location[0];
            int cy = location[1];
            int counter = 0;

            while ((cx - counter) > grid.GetLowerBound(0))
            {
                counter++;
                if (grid[cx - counter, cy] != 0)
                {
                    return counter;
                }
            }
            // The grid's edge ends the scan as an obstacle just past it would
            return counter + 1;
        }

        /// <summary>
        /// Returns depth of obstacle above and to the left of the given point
        /// </summary>
        /// <param name="grid">The grid to check within</param>
        /// <param name="location">the point to search in</param>
        /// <returns>the distance of the obstacle from the point</returns>
        public static double DistanceToUpLeft(int[,] grid, int[] location)
        {
            int cx = location[0];
            int cy = location[1];
            int counter = 0;

            do
            {
                counter++;
                if (grid[cx - counter, cy - counter] != 0)
                {
                    return counter;
                }
            }
            while (((cx - counter) >= grid.GetLowerBound(0)) && ((cy - counter) >= grid.GetLowerBound(1)));
            return counter;
        }

        /// <summary>
        /// Checks for a point of the given type above given point
        /// </summary>
        /// <param name="grid">The grid to check within</param>
        /// <param name="location">the point to search in</param>
        /// <param name="self">the type of point</param>
        /// <returns>1 if a point of the type was found, -1 otherwise</returns>
        public static double ClosestUpType(int[,] grid, int[] location, int self)
        {
            int cx = location[0];
            int cy = location[1];
            int counter = 0;

            do
            {
                counter++;
                if ((cy - counter) >= grid.GetLowerBound(1))
                {
                    if (grid[cx, cy - counter] == self)
                    {
                        return 1;
                    }
                }
                else
                {
                    break;
                }
            }
            while (true);

            return -1;
        }

        /// <summary>
        /// Checks for a point of the given type above and to the right of the given point
        /// </summary>
        /// <param name="grid">The grid to check within</param>
        /// <param name="location">the point to search in</param>
        /// <param name="self">the type of point</param>
        /// <returns>1 if a point of the type was found, -1 otherwise</returns>
        public static double ClosestUpRightType(int[,] grid, int[] location, int self)
        {
            int cx = location[0];
            int cy = location[1];
            int counter = 0;

            do
            {
                counter++;
                if ((cx + counter) <= grid.GetUpperBound(0))
                {
                    if ((cy - counter) >= grid.GetLowerBound(1))
                    {
                        if (grid[cx + counter, cy - counter] == self)
                        {
                            return 1;
                        }
                    }
                    else
                    {
                        break;
                    }
                }
                else
                {
                    break;
                }
            }
            while (true);
            return -1;
        }

        /// <summary>
        /// Checks for a point of the given type to the right given point
        /// </summary>
        /// <param name="grid">The grid to check within</param>
        /// <param name="location">the point to search in</param>
        /// <param name="self">the type of point</param>
        /// <returns>1 if a point of the type was found, -1 otherwise</returns>
        public static double ClosestRightType(int[,] grid, int[] location, int self)
        {
            int cx = location[0];
            int cy = location[1];
            int counter = 0;

            do
            {
                counter++;
                if ((cx + counter) <= grid.GetUpperBound(0))
                {
                    if (grid[cx + counter, cy] == self)
                    {
                        return 1;
                    }
                }
                else
                {
                    break;
                }
            }
            while (true);

            return -1;

        }

        /// <summary>
        /// Checks for a point of the given type below and to the right of given point
        /// </summary>
        /// <param name="grid">The grid to check within</param>
        /// <param name="location">the point to search in</param>
        /// <param name="self">the type of point</param>
        /// <returns>1 if a point of the type was found, -1 otherwise</returns>
        public static double ClosestDownRightType(int[,] grid, int[] location, int self)
        {
            int cx = location[0];
            int cy = location[1];
            int counter = 0;

            do
            {
                counter++;
                if ((cx + counter) <= grid.GetUpperBound(0))
                {
                    if ((cy + counter) <= grid.GetUpperBound(1))
                    {
                        if (grid[cx + counter, cy + counter] == self)
                        {
                            return 1;
                        }
                    }
                    else
                    {
                        break;
                    }
                }
                else
                {
                    break;
                }
            }
            while (true);
            return -1;
        }

        /// <summary>
        /// Checks for a point of the given type below the given point
        /// </summary>
        /// <param name="grid">The grid to check within</param>
        /// <param name="location">the point to search in</param>
        /// <param name="self">the type of point</param>
        /// <returns>1 if a point of the type was found, -1 otherwise</returns>
        public static double ClosestDownType(int[,] grid, int[] location, int self)
        {
            int cx = location[0];
            int cy = location[1];
            int counter = 0;

            do
            {
                counter++;
                if ((cy + counter) <= grid.GetUpperBound(1))
                {
                    if (grid[cx, cy + counter] == self)
                    {
                        return 1;
                    }
                }
                else
                {
                    break;
                }
            }
            while (true);

            return -1;
        }

        /// <summary>
        /// Checks for a point of the given type below and to the left of the given point
        /// </summary>
        /// <param name="grid">The grid to check within</param>
        /// <param name="location">the point to search in</param>
        /// <param name="self">the type of point</param>
        /// <returns>1 if a point of the type was found, -1 otherwise</returns>
        public static double ClosestDownLeftType(int[,] grid, int[] location, int self)
        {
            int cx = location[0];
            int cy = location[1];
            int counter = 0;

            do
            {
                counter++;
                if ((cx - counter) >= grid.GetLowerBound(0))
                {
                    if ((cy + counter) <= grid.GetUpperBound(1))
                    {
                        if (grid[cx - counter, cy + counter] == self)
                        {
                            return 1;
                        }
                    }
                    else
                    {
                        break;
                    }
                }
                else
                {
                    break;
                }
            }
            while (true);
            return -1;
        }

        /// <summary>
        /// Checks for a point of the given type to the left of given point
        /// </summary>
        /// <param name="grid">The grid to check within</param>
        /// <param name="location">the point to search in</param>
        /// <param name="self">the type of point</param>
        /// <returns>1 if a point of the type was found, -1 otherwise</returns>
        public static double ClosestLeftType(int[,] grid, int[] location, int self)
        {
            int cx = location[0];
            int cy = location[1];
            int counter = 0;

            do
            {
                counter++;
                if ((cx - counter) >= grid.GetLowerBound(0))
                {
                    if (grid[cx - counter, cy] == self)
                    {
                        return 1;
                    }
                }
                else
                {
                    break;
                }
            }
            while (true);

            return -1;

        }

        /// <summary>
        /// Checks for a point of the given type above and to the left of the given point
        /// </summary>
        /// <param name="grid">The grid to check within</param>
        /// <param name="location">the point to search in</param>
        /// <param name="self">the type of point</param>
        /// <returns>1 if a point of the type was found, -1 otherwise</returns>
        public static double ClosestUpLeftType(int[,] grid, int[] location, int self)
        {
            int cx = location[0];
            int cy = location[1];
            int counter = 0;

            do
            {
                counter++;
                if ((cx - counter) >= grid.GetLowerBound(0))
                {
                    if ((cy - counter) >= grid.GetLowerBound(1))
                    {
                        if (grid[cx - counter, cy - counter] == self)
                        {
                            return 1;
                        }
                    }
                    else
                    {
                        break;
                    }
                }
                else
                {
                    break;
                }
            }
            while (true);

            return -1;
        }

    }
}
