using LinkedList;

namespace GraphicsObjects
{
	using System;
	using System.Collections;
	using System.Drawing;
	using System.Drawing.Drawing2D;
	using System.Globalization;
	using System.Threading;
	using System.Windows.Forms;

	using DepthFirstSearch;
	using GraphicsLib;

	/// <summary>
	/// An object the represents a floor and the surrounding walls.  This object
	/// will also track tubing runs laid out on the floor surface.
	/// </summary>
	public class Room
	{
		/// <summary>
		/// Set by the caller when the room is picked; HighLight resets it to false after one
		/// highlighted paint.
		/// </summary>
		private bool isSelected;
		/// <summary>
		/// Holds PointF values in the order they were clicked, and that order is the outline order
		/// used by every path, area and wall method below.
		/// </summary>
		public LinkedList.LinkedList Points;  //a list of corner points
		public LinkedList.LinkedList Walls;
		public Pen wallPen;
		private bool roomClosed;
		private float wallThickness;
		/// <summary>
		/// Rebuilt from the bounding box on every HighLight call and emptied by PointOnWall when no
		/// wall is hit, so its contents last only until the next of those calls.
		/// </summary>
		public LinkedList.LinkedList Grips;
		public bool showGrid;
		public bool showTubing;

		// Tubing Fields:
		private int[,] areaGrid;
		/// <summary>
		/// Screen position of cell [0,0] of areaGrid; SetAreaGrid places it one tube spacing above
		/// and to the left of the bounding box.
		/// </summary>
		private PointF areaGridLocation;
		/// <summary>
		/// Screen units per grid cell. SetTubeSpacing stores twice the inch value, while the
		/// TubeSpacing property stores the value unchanged.
		/// </summary>
		private int tubeSpacing;
		/// <summary>
		/// Always points at one of the four result lists, or at an empty list; the drawing and
		/// export code tells which layout style is shown by comparing this reference against them.
		/// </summary>
		private ArrayList TubingCircuits;
		private int numOfCircuits;
		/// <summary>
		/// Number of open cells each circuit may cover; RunTubing sets it to the open cell count
		/// divided by the circuit count.
		/// </summary>
		private int circuitLength;
		/// <summary>
		/// Column and row of the manifold cell in areaGrid, not a screen position.
		/// </summary>
		private int[] manifoldLocation;
		private int[,] manifoldPoints;
		private DFS.Direction manifoldDirection;
		
		private RunningTubeAlert thinkingAlert;
		/// <summary>
		/// Every entry is reset to false at the start of RunTubing.
		/// </summary>
		private bool[] algorithmsTried;
		/// <summary>
		/// Each of these four lists holds one ArrayList per circuit, and each of those holds int[2]
		/// cells in run order. Null means that style has not produced a result since the last
		/// RunTubing.
		/// </summary>
		private ArrayList RightCircuitList;
		private ArrayList LeftCircuitList;
		private ArrayList AltRightCircuitList;
		private ArrayList AltLeftCircuitList;
		private bool doubleSerpentine;
		private bool[] WaysToTry;
		/// <summary>
		/// Holds int[2] cells that SetAreaGrid forces to -1 on every rebuild, so blocked areas
		/// survive a change of outline or spacing only while their indices stay inside the new
		/// grid.
		/// </summary>
		private ArrayList NegativeSpots;
		
		// Exporting to DXF tubing fields:
		private string DXFFileString;
		private string DXFLayerName;
		/// <summary>
		/// After CreateDXFString this holds the number of handles used by that export, not the next
		/// free handle.
		/// </summary>
		public int entityCount;
		
		private bool drawRoomOutlines;

		// Threading stuff:
		private ThreadStart runRightStart;
		private ThreadStart runLeftStart;
		private ThreadStart runAltRightStart;
		private ThreadStart runAltLeftStart;
		private Thread runRightThread;
		private Thread runLeftThread;
		private Thread runAltRightThread;
		private Thread runAltLeftThread;

		/// <summary>
		/// Creates a new Room object
		/// </summary>
		public Room()
		{
			Points = new LinkedList.LinkedList();
			// Also sets the pen width of the translucent wall band and the hit width that
			// PointOnWall uses for walls.
			wallThickness = 10.5f;
			this.wallPen = new Pen(Color.Transparent, 0f); 
            // A compound array lists pairs of start and end fractions across the pen width; the
            // assignment on the next line replaces this one.
            this.wallPen.CompoundArray = new float[] {0.0f, 0.15f, 0.85f, 1.0f};
            wallPen.CompoundArray = new float[] {0.85f, 1.0f};
			this.roomClosed = false;
			this.Grips = new LinkedList.LinkedList();

			this.showGrid = false;
			this.showTubing = true;
			// Screen units per cell, the same as SetTubeSpacing(12).
			this.tubeSpacing = 24;
			// Empty until the first SetAreaGrid call, so OpenAreaInGrid and DrawAreaGrid find
			// nothing before then.
			this.areaGrid = new int[0,0];
			this.areaGridLocation = new PointF(0, 0);
			this.TubingCircuits = new ArrayList();
			this.numOfCircuits = 1;
			this.circuitLength = 1;
			this.manifoldLocation = new int[2];
			// Cell (1,1) is the first cell inside the -1 border that SetAreaGrid always writes.
			this.manifoldLocation[0] = 1;
			this.manifoldLocation[1] = 1;
			this.manifoldDirection = DFS.Direction.South;
			this.doubleSerpentine = false;
			// All four layout styles are enabled until RunTubing receives the user's choices.
			this.WaysToTry = new bool[4];
			this.WaysToTry[0] = true;
			this.WaysToTry[1] = true;
			this.WaysToTry[2] = true;
			this.WaysToTry[3] = true;
			this.runRightStart = new ThreadStart(RunRight);
			this.runLeftStart = new ThreadStart(RunLeft);
			this.runAltRightStart = new ThreadStart(RunAlternatingStartRight);
			this.runAltLeftStart = new ThreadStart(RunAlternatingStartLeft);
			this.thinkingAlert = new RunningTubeAlert();
			this.algorithmsTried = new bool[4];
			this.algorithmsTried[0] = false;
			this.algorithmsTried[1] = false;
			this.algorithmsTried[2] = false;
			this.algorithmsTried[3] = false;
			this.RightCircuitList = null;
			this.LeftCircuitList = null;
			this.AltRightCircuitList = null;
			this.AltRightCircuitList = null;
			this.NegativeSpots = new ArrayList();

			this.DXFFileString = "";
			this.DXFLayerName = "HYDRONICTUBING";
			// Handles start at 1 by default; CreateDXFString overwrites this with its startCount
			// argument.
			this.entityCount = 1;
			// While true, DrawRoom paints walls, the manifold marker and blocked cells; the grid
			// and tubing are drawn either way.
			this.drawRoomOutlines = true;
		}

        /// <summary>
        /// Gets or sets whether this room has been selected
        /// </summary>
        public bool IsSelected
        {
            get{return isSelected;}
            set{isSelected = value;}
        }

        /// <summary>
        /// Used to set the tubing spacing of the arrangements in inches
        /// </summary>
        public int TubeSpacing
        {
            get{return tubeSpacing;}
            set{tubeSpacing = value;}
        }

		/// <summary>
		/// Final polygon of the room. 
		/// </summary>
		public void CloseRoom()
		{
            roomClosed = true;
            // Places the grid, and with it the manifold marker, on the finished outline
            this.SetAreaGrid();
		}

		/// <summary>
		/// Clears any areas that are blocked off in the model
		/// </summary>
		public void ClearNegativeSpots()
		{
			this.NegativeSpots.Clear();
		}

		/// <summary>
		/// Clears the last tubing layout
		/// </summary>
		public void ClearLayout()
		{
			// A fresh list never matches any result list by reference, so no layout is drawn until
			// ShowResultNumber or RunTubing assigns one. The stored results themselves are kept.
			TubingCircuits = new ArrayList(); 
		}

		/// <summary>
		/// Adds a corner point to the room.
		/// </summary>
		/// <param name="p">Point to be added</param>
		/// <returns>Whether the point was visible to be added</returns>
		public bool AddPoint(PointF p)
		{

			//Close polygon if last point added is identical to first point
			if ( Points.ParentNode != null) // if first node is not null
			{
				PointF firstPoint;
				firstPoint = (PointF)Points.ParentNode.Value;
				// Exact float equality is used, so the caller must pass back the same snapped
				// coordinates as the first corner for the room to close.
				if (p.X == firstPoint.X && p.Y == firstPoint.Y)
				{
					// The closing point is not stored; CloseFigure in CreateRoomPath joins the
					// last corner back to the first.
					CloseRoom();
					// False tells the caller that the outline is finished, not that the click
					// failed.
					return false;
				}

				// If the point is a duplicate, it is probably a mouse click
				// double-registering because the button is being held down
                if (DuplicatePoint(p))
                {
                    // A repeated point is never stored, so the outline can never revisit a corner,
                    // even on purpose.
                    return true;    // So just return that the old one has been clicked on
                }
            }

			// If the point is a new ONe, then add it to the list
            Points.AddNode(p);  
			return true;
		}

        /// <summary>
        /// Determines if this point is already in the Points list
        /// </summary>
        /// <param name="p">The point to check</param>
        /// <returns>True if the point is in list, false if not</returns>
        public bool DuplicatePoint(PointF p)
        {
            // This is a linear scan with exact float comparison, so points that differ by any
            // fraction count as distinct.
            for (Node Cn = Points.ParentNode; Cn != null; Cn = Cn.Next)  
                if (((PointF)Cn.Value).X == p.X && ((PointF)Cn.Value).Y == p.Y)
                    return true;

            return false;
        }

        ///<summary>
        /// Creates a GraphicsPath object of this room.
        ///</summary>
        private GraphicsPath CreateRoomPath()
        {
			Node Cn = Points.ParentNode;  //current node
			
			// Create the path around the room
			GraphicsPath roomPath = new GraphicsPath();
			// Points.Length must match the number of nodes, or the loop below runs off the end of
			// the array or leaves unset (0,0) entries.
			PointF[] linePointsArray = new PointF[Points.Length];
			int i = 0;
            while(Cn != null)
            {
				linePointsArray[i] = (PointF)Cn.Value;
				Cn = Cn.Next;
				i++;
            }

			// Open outlines stay as a polyline, so an unclosed room has no interior for
			// PointInRoom or the fill in HighLight.
			roomPath.AddLines(linePointsArray);
			if(roomClosed) roomPath.CloseFigure();

			return roomPath;
		}

		/// <summary>
		/// Draws this room to the given Graphics object
		/// </summary>
		/// <param name="g">The Graphics object to draw to</param>
		public void DrawRoom(Graphics g)
		{
			// Check to see if there are enough points to start drawing now
			if(Points.Length > 1)
			{
				// If we're not looking at a layout, draw the floor
                GraphicsPath roomPath = CreateRoomPath();

				// If the user wants to see the grid area outlines
				if (drawRoomOutlines)
				{
					using(Region roomRegion = new Region(roomPath))
					{
						// If there are less than 3 points, just draw the points
						// or, if the room is visible
						if (Points.Length < 3 || g.IsVisible(roomRegion.GetBounds(g)))
						{
							// Draw the area around the floor to simulate a thick wall
							using(Pen wallBand = new Pen(Color.FromArgb(55, 55, 55, 255), wallThickness))
								g.DrawPath(wallBand, roomPath);
                    
							// then draw the path around the floor
							g.DrawPath(this.wallPen, roomPath);
						}
					}
                
					// Draw the area marker pixels
					this.DrawManifoldMarker(g);
				
					// Draw the blocked off areas
					this.DrawNegativeSpots(g);
				}
				roomPath.Dispose();
				
				// Draw the area grid
                if (this.showGrid)
                    this.DrawAreaGrid(g);
				// Draw the tubing layout
				if(this.showTubing && TubingCircuits.Count > 0)
					this.DrawTubing(g);
			}
		}

		/// <summary>
		/// Displays a little RED circle at the manifold position
		/// </summary>
		/// <param name="g">The Graphics object for drawing</param>
		public void DrawManifoldMarker(Graphics g)
		{
			int[] location = new int[2];
			// This gives the top left of the manifold cell; the circle fills that one cell.
			location[0] = (int)this.areaGridLocation.X + manifoldLocation[0]*tubeSpacing;
			location[1] = (int)this.areaGridLocation.Y + manifoldLocation[1]*tubeSpacing;
			g.DrawEllipse(Pens.Red, location[0], location[1], tubeSpacing, tubeSpacing);
		}

		/// <summary>
		/// Highlights the background of a selected floor
		/// </summary>
		public void HighLight(Graphics g)
		{
			// Create the grips on the node insertion
			// This also prevents the grips to be stored in the main file
			this.CreateGrips();
			// Alpha 45 keeps the room contents visible under the yellow tint.
			using(GraphicsPath roomPath = CreateRoomPath())
			using(SolidBrush tint = new SolidBrush(Color.FromArgb(45, 255, 255, 0)))
				g.FillPath(tint, roomPath);
			// Selection lasts for one highlighted paint only.
			this.IsSelected = false;
		}

		/// <summary>
		/// Calculates the area of the polygon drawn.
		/// </summary>
		/// <returns>The square area within this polygon using the
		/// Point distances to measure area</returns>
		public double CalculateArea()
        {
			double area = 0;
			Node Cn = Points.ParentNode;  //current node
			PointF[] linePointsArray = new PointF[Points.Length];
			int i = 0;
			int j = 0;

			// Create an array for the points
            while(Cn != null)
            {
				linePointsArray[i] = (PointF)Cn.Value;
				Cn = Cn.Next;
				i++;
            }

			// Calculate the area of that polygon
			for(i = 0; i < linePointsArray.Length; i++)
			{
				// The modulo wraps the last corner back to the first, so an outline that was never
				// closed is still measured as a closed polygon.
				j = (i + 1) % linePointsArray.Length;
				area += linePointsArray[i].X * linePointsArray[j].Y;
				area -= linePointsArray[i].Y * linePointsArray[j].X;
			}
			return Math.Abs(0.5*area);
		}

        /// <summary>
        /// Draws the bounding box around the entire figure.  This method is used in the pick object
        /// section of the code to see if a room is worth checking or not when a user clicks somewhere.
        /// </summary>
        /// <returns>A RectangleF object representing a Bounding Box aroudn the entire shape</returns>
        public RectangleF BoundingBox()
        {
            // Requires at least one point: with an empty list Cn is null and the next line throws.
            float xMin, xMax, yMin, yMax;
            Node Cn = Points.ParentNode;    //Current node

            // Seeding min and max from the first corner avoids needing sentinel values.
            xMin = xMax = ((PointF)Cn.Value).X;
            yMin = yMax = ((PointF)Cn.Value).Y;
            Cn = Cn.Next;

            while (Cn != null)
            {
                // Determine the minimum values
                if (((PointF)Cn.Value).X < xMin) xMin = ((PointF)Cn.Value).X;
                if (((PointF)Cn.Value).X > xMax) xMax = ((PointF)Cn.Value).X;
                if (((PointF)Cn.Value).Y < yMin) yMin = ((PointF)Cn.Value).Y;
                if (((PointF)Cn.Value).Y > yMax) yMax = ((PointF)Cn.Value).Y;

                Cn = Cn.Next;
            }

            // Width and height are already non-negative once min and max are found; Math.Abs only
            // keeps that true.
            return new RectangleF(new PointF(xMin, yMin), new SizeF(Math.Abs(xMax-xMin), Math.Abs(yMax-yMin)));
        }

		/// <summary>
		/// Creates a 2 dimensional array of ints representing the open
		/// area in this floor.
		/// </summary>
		public void SetAreaGrid()
		{
			// Needs at least one corner, because BoundingBox reads the first node.
			RectangleF boundBox = this.BoundingBox();
			// Shifting the origin one cell up and to the left leaves room for the -1 border ring
			// around the outline.
			this.areaGridLocation = new PointF(boundBox.Location.X - tubeSpacing,
											   boundBox.Location.Y - tubeSpacing);

			// One extra column goes on each side for the border. Example: width 100 with spacing
			// 24 gives 100/24 = 4 plus 2, so 6 columns, numbered 0 to 5. Columns 0 and 5 are
			// border, and the truncation drops the last 4 units of width.
			int width = (int)(boundBox.Width/tubeSpacing) + 2;
			int height = (int)(boundBox.Height/tubeSpacing) + 2;

			// Indexed [column, row]: the first index follows X and the second follows Y, and every
			// reader of areaGrid uses this order.
			int[,] grid = new int[width,height];	// Create the binary grid
			PointF testPoint;

			for(int i = 0; i < width; i++)
			{
				for(int j = 0; j < height; j++)
				{
					// Set the outside bounds of the area to -1s indicating
					// a hard limit
					if(i == 0 || i == width-1 || j == 0 || j == height-1)
					{
						grid[i,j] = -1;
					}
					else
					{
						// Only the cell centre is tested, so a cell counts as open when its centre
						// falls inside the outline, even if part of the cell is outside.
						testPoint = new PointF((float)(areaGridLocation.X + (i+0.5)*tubeSpacing),
									   (float)(areaGridLocation.Y + (j+0.5)*tubeSpacing));

						// PointInRoom returns null for a room that is not closed, so an unclosed
						// outline yields a grid of all -1 and no open area.
						if(this.PointInRoom(testPoint) == null)
						{
							grid[i,j] = -1;
						}
						else
						{
							grid[i,j] = 0;
						}
					}
				}
			}

			// Block off all of the negative spots
			foreach(int[] point in NegativeSpots)
			{
				// A spot recorded under a larger grid or a different spacing can fall outside
				// this one; it blocks nothing here.
				if(point[0] < width && point[1] < height)
					grid[point[0], point[1]] = -1;
			}

			// The field is swapped in only at the end, so a reader never sees a half-filled grid.
			areaGrid = grid;
		}

		/// <summary>
		/// Sets the number of circuits run from the manifold
		/// </summary>
		public void SetManifold(int circuitNum, int[] location, DFS.Direction direction, int spacing)
		{
			// Only the circuit count is stored here.
			numOfCircuits = circuitNum;
		}

		/// <summary>
		/// Sets the location in the areaGrid matrix of the manifold
		/// </summary>
		/// <param name="p">The location of the manifold in the room</param>
		public void SetManifoldLocation(PointF p)
		{
		    // The grid is rebuilt first so the origin used below matches the current outline and
		    // spacing.
		    this.SetAreaGrid();
			manifoldLocation = new int[2];
			// The cast truncates toward zero. Example: origin X 76, spacing 24, click X 130 gives
			// (130-76)/24 = 2.25, so column 2. A click up to one cell left of the origin also
			// truncates to 0 instead of going negative.
			manifoldLocation[0] = (int)((p.X - this.areaGridLocation.X)/(tubeSpacing));
			manifoldLocation[1] = (int)((p.Y - this.areaGridLocation.Y)/(tubeSpacing));
		}

		/// <summary>
		/// Used to add negative spots (areas uncoverable by tubing)
		/// </summary>
		/// <param name="p">The point in this room to mark as a negative area</param>
		public void AddNegativeSpot(PointF p)
		{
			// The grid is rebuilt first so the indices and the open-cell test below use the
			// current outline.
			this.SetAreaGrid();
			int[] location = new int[2];
			location[0] = (int)((p.X - this.areaGridLocation.X)/(tubeSpacing));
			location[1] = (int)((p.Y - this.areaGridLocation.Y)/(tubeSpacing));
			// Only interior open cells are recorded; border, outside and already blocked cells are
			// ignored. The same cell is not checked against the list, though, so it can be added
			// twice.
			if(location[0] > 0 &&
				location[0] < this.areaGrid.GetUpperBound(0) &&
				location[1] > 0 &&
				location[1] < this.areaGrid.GetUpperBound(1) &&
				this.areaGrid[location[0],location[1]] == 0)
				this.NegativeSpots.Add(location);
		}

		/// <summary>
		/// Used to set the direction of the layout wrt to the manifold
		/// </summary>
		/// <param name="d">The direction of the layout</param>
		public void SetManifoldDirection(DFS.Direction d)
		{
			this.manifoldDirection = d;
		}

		/// <summary>
		/// Finds the points tubing starts at according to the manifold parameters
		/// </summary>
		/// <returns></returns>
		public int[,] GetManifoldPoints()
		{
			// One row per circuit; columns 0 and 1 hold the grid column and row.
			int[,] points = new int [this.numOfCircuits,2];
			switch (this.manifoldDirection)
			{
				case DFS.Direction.South:
					for (int i = 0; i < this.numOfCircuits; i++)
					{
						points[i,0] = this.manifoldLocation[0];
						// Circuits stack one cell apart along the row axis, starting at the
						// manifold cell.
						points[i,1] = this.manifoldLocation[1] + i;
					}
					break;
                
				case DFS.Direction.North:
					for (int i = 0; i < this.numOfCircuits; i++)
					{
						points[i,0] = this.manifoldLocation[0];
						points[i,1] = this.manifoldLocation[1] - i;
					}
					break;
                
				case DFS.Direction.East:
				// East and West stack circuits down the rows, exactly as South does.
				case DFS.Direction.West:
					for (int i = 0; i < this.numOfCircuits; i++)
					{
						points[i,0] = this.manifoldLocation[0];
						points[i,1] = this.manifoldLocation[1] + i;
					}
					break;
			}
			return points;
		}

        /// <summary>
        /// Toggles whether or not room outlines will be drawn (different quantities)
        /// </summary>
        public void ToggleRoomOutlines()
        {
            // Flips the flag; the next DrawRoom call shows the change.
            if(this.drawRoomOutlines)
                this.drawRoomOutlines = false;
            else
                this.drawRoomOutlines = true;
        }

		/// <summary>
		/// Starts the thread that tests which is the best layout
		/// </summary>
		/// <param name="g"></param>
		/// <param name="circuitLength"></param>
		/// <param name="circuitNum"></param>
		public void RunTubing(Graphics g, int circuitLength, int circuitNum, bool r, bool l, bool ar, bool al)
		{
			// Re-set the area grid to the new tubing coverage
			this.SetAreaGrid();
            
			this.numOfCircuits = circuitNum;
			// Integer division with remainder dropped. Example: 103 open cells and 4 circuits give
			// 25 cells each, so up to 3 cells go unassigned. A circuitNum of 0 throws
			// DivideByZeroException.
			this.circuitLength = this.OpenAreaInGrid()/circuitNum;
			this.manifoldPoints = this.GetManifoldPoints();
			// This is a static flag on DFS, shared by every room, and it is cleared before the new
			// search starts.
			DFS.STOP_TRYING = false;
			this.thinkingAlert = new RunningTubeAlert();
			// Clearing old results means ShowResultNumber and GetTubingLength cannot show a layout
			// from an earlier run while the new one is computed.
			this.RightCircuitList = null;
			this.LeftCircuitList = null;
			this.AltRightCircuitList = null;
			this.AltLeftCircuitList = null;

			this.runRightThread = new Thread(runRightStart);
			this.runLeftThread = new Thread(runLeftStart);
			this.runAltRightThread = new Thread(runAltRightStart);
			this.runAltLeftThread = new Thread(runAltLeftStart);

			this.runRightThread.Priority = ThreadPriority.BelowNormal;
			this.runLeftThread.Priority = ThreadPriority.BelowNormal;
			this.runAltRightThread.Priority = ThreadPriority.BelowNormal;
			this.runAltLeftThread.Priority = ThreadPriority.BelowNormal;

			this.algorithmsTried[0] = false;
			this.algorithmsTried[1] = false;
			this.algorithmsTried[2] = false;
			this.algorithmsTried[3] = false;
			this.WaysToTry[0] = r;
			this.WaysToTry[1] = l;
			this.WaysToTry[2] = ar;
			this.WaysToTry[3] = al;
			// The four styles run one after another on this single thread, in the order set by
			// RunAll.
			ThreadStart tStart = new ThreadStart(RunAll);
			Thread runningTubeThread = new Thread(tStart);
			runningTubeThread.Priority = ThreadPriority.BelowNormal;
			runningTubeThread.Start();
			this.thinkingAlert.ShowDialog();
			// The first layout found (right, left, alternating right, alternating left) is shown;
			// the others are reached through ShowResultNumber.
			this.TubingCircuits = new ArrayList();
			foreach(ArrayList result in new ArrayList[] {this.RightCircuitList, this.LeftCircuitList,
															this.AltRightCircuitList, this.AltLeftCircuitList})
			{
				if(result != null && result.Count > 0)
				{
					this.TubingCircuits = result;
					break;
				}
			}
		}

		/// <summary>
		/// A method for use by the thread
		/// </summary>
		/// <returns></returns>
		private bool HaveAllAlgorithmsBeenTried()
		{
			// Return if all algorithms have been tried
			if(this.algorithmsTried[0] &&
				this.algorithmsTried[1] &&
				this.algorithmsTried[2] &&
				this.algorithmsTried[3])
			{
				return true;
			}
			return false;
		}

        /// <summary>
        /// To set the tubing layout to double serpentine layout
        /// </summary>
        public void SetDoubleSerpentine()
        {
            // Takes effect at the next search, in the RunX methods, and at the next draw or
            // export, which pick the double or single shapes from this flag.
            this.doubleSerpentine = true;
        }

        /// <summary>
        /// To set the tubing layout to single serpentine layout
        /// </summary>
        public void SetSingleSerpentine()
        {
            this.doubleSerpentine = false;
        }

        /// <summary>
        /// Used by the PipeDreamer class for shwoing the tubing runs
        /// </summary>
        /// <param name="resultNumber"></param>
        public void ShowResultNumber(int resultNumber)
        {
            switch (resultNumber)
            {
                case 1:
                    if (this.RightCircuitList != null)
                        this.TubingCircuits = this.RightCircuitList;
                    break;

                case 2:
                    if (this.LeftCircuitList != null)
                        this.TubingCircuits = this.LeftCircuitList;
                    break;

                case 3:
                    if (this.AltRightCircuitList != null)
                        this.TubingCircuits = this.AltRightCircuitList;
                    break;

                case 4:
                    if (this.AltLeftCircuitList != null)
                        this.TubingCircuits = this.AltLeftCircuitList;
                    break;
            }
        }

        /// <summary>
        /// A thread method to call each algorithm until each one has successfully completed
        /// </summary>
        public void RunAll()
        {
			// Any exception in any style stops the remaining styles. Results that finished before
			// it are kept.
			try
			{
				// Run each selected algorithm in turn
				if (this.WaysToTry[0])
					this.RunRight();
				if (this.WaysToTry[1])
					this.RunLeft();
				if (this.WaysToTry[2])
					this.RunAlternatingStartRight();
				if (this.WaysToTry[3])
					this.RunAlternatingStartLeft();
			}
			catch
			{
				// This message box is shown from the worker thread, not the UI thread.
				MessageBox.Show("There was an error when trying to route tubing.  Make sure all parameters are correct.");
			}
			this.thinkingAlert.RunFinished();
        }

        /// <summary>
        /// Returns the tubing length in feet.  Useful for estimates
        /// </summary>
        /// <returns>int value in feet of the tubing</returns>
        public int GetTubingLength()
        {
            int currentLength = 0;
            foreach (ArrayList circuit in this.TubingCircuits)
                currentLength += circuit.Count*4;
			// Scaled against a 24-unit spacing; single serpentine cells are half size, so they
			// count a quarter as much. Example: 50 cells at spacing 24 give 200 double or 50
			// single. Integer division truncates the result.
			if(this.doubleSerpentine) 
				return currentLength*tubeSpacing/24;
			else
				return currentLength*tubeSpacing/24/4;
        }

        /// <summary>
        /// Used to toggle the display of the area grid
        /// </summary>
        public void ToggleGrid()
        {
            // Flips the flag; the next DrawRoom call shows or hides the grid.
            if (showGrid)
                showGrid = false;
            else
                showGrid = true;
        }

		/// <summary>
		/// Call this method to start running the running tubing algorithm.
		/// </summary>
		public void RunRight()
		{
			// Array List to hold tubing results
			ArrayList sections = null;

			// Copy the grid and find starting points
			int[,] tempMatrix = (int[,])this.areaGrid.Clone();
			int[,] tempManifoldPoints = new int [this.numOfCircuits,2];
            
			// Make sure points that the manifold points are open for expansion
			DFS.Direction initDir = DFS.Direction.South;
			switch (this.manifoldDirection)
			{
				case DFS.Direction.South:
					// For a southward manifold the right-turning run starts heading West, so its
					// start cells lie one column left of the manifold.
					initDir = DFS.Direction.West;
					for(int i = 0; i < this.numOfCircuits; i++)
					{
						tempManifoldPoints[i,0] = this.manifoldLocation[0]-1;
						// Circuit i starts i rows further along the manifold direction, matching
						// the cells that GetManifoldPoints returns.
						tempManifoldPoints[i,1] = this.manifoldLocation[1] + i;
						// The manifold column cell beside each start is blocked so that no circuit
						// routes back through the manifold. Start cells outside the grid throw
						// here, and RunAll catches that.
						tempMatrix[tempManifoldPoints[i,0]+1 ,tempManifoldPoints[i,1]] = -1;
					}
					break;
                
				case DFS.Direction.West:
					initDir = DFS.Direction.North;
					for(int i = 0; i < this.numOfCircuits; i++)
					{
						tempManifoldPoints[i,0] = this.manifoldLocation[0]-i;
						tempManifoldPoints[i,1] = this.manifoldLocation[1] - 1;
						tempMatrix[tempManifoldPoints[i,0], tempManifoldPoints[i,1]+1] = -1;
					}
					break;
                
				case DFS.Direction.North:
					initDir = DFS.Direction.East;
					for(int i = 0; i < this.numOfCircuits; i++)
					{
						tempManifoldPoints[i,0] = this.manifoldLocation[0]+1;
						tempManifoldPoints[i,1] = this.manifoldLocation[1] - i;
						tempMatrix[tempManifoldPoints[i,0]-1 ,tempManifoldPoints[i,1]] = -1;
					}
					break;
                
				case DFS.Direction.East:
					initDir = DFS.Direction.South;
					for(int i = 0; i < this.numOfCircuits; i++)
					{
						tempManifoldPoints[i,0] = this.manifoldLocation[0]+i;
						tempManifoldPoints[i,1] = this.manifoldLocation[1] + 1;
						tempMatrix[tempManifoldPoints[i,0], tempManifoldPoints[i,1]-1] = -1;
					}
					break;
			}

			// Run the main DFS algorithm with the Stack over recursion
			sections = DFS.RunNormal(tempMatrix, manifoldLocation, numOfCircuits, circuitLength, initDir, DFS.Action.TurnRight, tempManifoldPoints);

			// This does the clipping to create the single branching layout
			if(this.doubleSerpentine)
				this.RightCircuitList = sections;
			else
				this.RightCircuitList = this.ConvertToSingleSerpentine(sections, initDir, DFS.TubingRunStyle.RunRightWayTubing);

			// A circuit count below numOfCircuits means some circuits failed to route;
			// ConvertToSingleSerpentine also stops at the first failure.
			if(this.RightCircuitList.Count == this.numOfCircuits)
				this.thinkingAlert.AddSolutionsFound();
			else
				this.thinkingAlert.AddPartialSolutionsFound();
		}

        /// <summary>
        /// This method is the same as the right algorithm method except starts
        /// the dfs algorithm in the opposite direction
        /// </summary>
        public void RunLeft()
        {
            // Array List to hold tubing results
            ArrayList sections = null;

            // Copy the grid and find starting points
            int[,] tempMatrix = (int[,])this.areaGrid.Clone();
            int[,] tempManifoldPoints = new int[this.numOfCircuits, 2];

            // Make sure points that the manifold points are open for expansion
            DFS.Direction initDir = DFS.Direction.South;
            switch (this.manifoldDirection)
            {
                case DFS.Direction.South:
                    // This mirrors RunRight: start cells lie on the opposite side of the manifold
                    // and the first heading is reversed.
                    initDir = DFS.Direction.East;
                    for (int i = 0; i < this.numOfCircuits; i++)
                    {
                        tempManifoldPoints[i, 0] = this.manifoldLocation[0] + 1;
                        tempManifoldPoints[i, 1] = this.manifoldLocation[1] + i;
                        tempMatrix[tempManifoldPoints[i, 0] - 1, tempManifoldPoints[i, 1]] = -1;
                    }
                    break;

                case DFS.Direction.West:
                    initDir = DFS.Direction.South;
                    for (int i = 0; i < this.numOfCircuits; i++)
                    {
                        tempManifoldPoints[i, 0] = this.manifoldLocation[0] - i;
                        tempManifoldPoints[i, 1] = this.manifoldLocation[1] + 1;
                        tempMatrix[tempManifoldPoints[i, 0], tempManifoldPoints[i, 1] - 1] = -1;
                    }
                    break;

                case DFS.Direction.North:
                    initDir = DFS.Direction.West;
                    for (int i = 0; i < this.numOfCircuits; i++)
                    {
                        tempManifoldPoints[i, 0] = this.manifoldLocation[0] - 1;
                        tempManifoldPoints[i, 1] = this.manifoldLocation[1] - i;
                        tempMatrix[tempManifoldPoints[i, 0] + 1, tempManifoldPoints[i, 1]] = -1;
                    }
                    break;

                case DFS.Direction.East:
                    initDir = DFS.Direction.North;
                    for (int i = 0; i < this.numOfCircuits; i++)
                    {
                        tempManifoldPoints[i, 0] = this.manifoldLocation[0] + i;
                        tempManifoldPoints[i, 1] = this.manifoldLocation[1] - 1;
                        tempMatrix[tempManifoldPoints[i, 0], tempManifoldPoints[i, 1] + 1] = -1;
                    }
                    break;
            }

            // Run the main DFS algorithm with the Stack over recursion
            sections = DFS.RunNormal(tempMatrix, manifoldLocation, numOfCircuits, circuitLength, initDir, DFS.Action.TurnLeft, tempManifoldPoints);

            // This does the clipping to create the single branching layout
			if(this.doubleSerpentine)
				this.LeftCircuitList = sections;
			else
				this.LeftCircuitList = this.ConvertToSingleSerpentine(sections, initDir, DFS.TubingRunStyle.RunLeftWayTubing);
            if (this.LeftCircuitList.Count == this.numOfCircuits)
                this.thinkingAlert.AddSolutionsFound();
            else
                this.thinkingAlert.AddPartialSolutionsFound();
        }

        /// <summary>
        /// This method is the same as the right algorithm method except starts
        /// the dfs algorithm in the opposite direction
        /// </summary>
        public void RunAlternatingStartRight()
        {
            // Array List to hold tubing results
            ArrayList sections = null;

            // Copy the grid and find starting points
            int[,] tempMatrix = (int[,])this.areaGrid.Clone();
            int[,] tempManifoldPoints = new int[this.numOfCircuits, 2];

            // Make sure points that the manifold points are open for expansion
            DFS.Direction initDir = this.manifoldDirection;
            switch (this.manifoldDirection)
            {
                case DFS.Direction.South:
                    // Set the arrangement:
                    for (int i = 0; i < this.numOfCircuits; i++)
                    {
                        // Even circuits go on one side and odd circuits on the other, and each
                        // pair shares a row. Example: i = 0,1 use offset 0, and i = 2,3 use offset
                        // 1.
                        if (i % 2 == 0)
                        {
                            tempManifoldPoints[i, 0] = this.manifoldLocation[0] - 1;
                            tempManifoldPoints[i, 1] = this.manifoldLocation[1] + i / 2;
                            tempMatrix[tempManifoldPoints[i, 0] + 1, tempManifoldPoints[i, 1]] = -1;
                        }
                        else
                        {
                            tempManifoldPoints[i, 0] = this.manifoldLocation[0] + 1;
                            tempManifoldPoints[i, 1] = this.manifoldLocation[1] + (i - 1) / 2;
                            tempMatrix[tempManifoldPoints[i, 0] - 1, tempManifoldPoints[i, 1]] = -1;
                        }
                    }
                    break;

                case DFS.Direction.West:
                    // Set the arrangement:
                    for (int i = 0; i < this.numOfCircuits; i++)
                    {
                        if (i % 2 == 0)
                        {
                            tempManifoldPoints[i, 0] = this.manifoldLocation[0] - i / 2;
                            tempManifoldPoints[i, 1] = this.manifoldLocation[1] - 1;
                            tempMatrix[tempManifoldPoints[i, 0], tempManifoldPoints[i, 1] + 1] = -1;
                        }
                        else
                        {
                            tempManifoldPoints[i, 0] = this.manifoldLocation[0] - (i - 1) / 2;
                            tempManifoldPoints[i, 1] = this.manifoldLocation[1] + 1;
                            tempMatrix[tempManifoldPoints[i, 0], tempManifoldPoints[i, 1] - 1] = -1;
                        }
                    }
                    break;

                case DFS.Direction.North:
                    // Set the arrangement:
                    for (int i = 0; i < this.numOfCircuits; i++)
                    {
                        if (i % 2 == 0)
                        {
                            tempManifoldPoints[i, 0] = this.manifoldLocation[0] + 1;
                            tempManifoldPoints[i, 1] = this.manifoldLocation[1] - i / 2;
                            tempMatrix[tempManifoldPoints[i, 0] - 1, tempManifoldPoints[i, 1]] = -1;
                        }
                        else
                        {
                            tempManifoldPoints[i, 0] = this.manifoldLocation[0] - 1;
                            tempManifoldPoints[i, 1] = this.manifoldLocation[1] - (i - 1) / 2;
                            tempMatrix[tempManifoldPoints[i, 0] + 1, tempManifoldPoints[i, 1]] = -1;
                        }
                    }
                    break;

                case DFS.Direction.East:
                    // Set the arrangement:
                    for (int i = 0; i < this.numOfCircuits; i++)
                    {
                        if (i % 2 == 0)
                        {
                            tempManifoldPoints[i, 0] = this.manifoldLocation[0] + i / 2;
                            tempManifoldPoints[i, 1] = this.manifoldLocation[1] + 1;
                            tempMatrix[tempManifoldPoints[i, 0], tempManifoldPoints[i, 1] - 1] = -1;
                        }
                        else
                        {
                            tempManifoldPoints[i, 0] = this.manifoldLocation[0] + (i - 1) / 2;
                            tempManifoldPoints[i, 1] = this.manifoldLocation[1] - 1;
                            tempMatrix[tempManifoldPoints[i, 0], tempManifoldPoints[i, 1] + 1] = -1;
                        }
                    }
                    break;
            }

            // Run the main DFS algorithm with the Stack over recursion
            sections = DFS.RunAlternating(tempMatrix, manifoldLocation, numOfCircuits, circuitLength, manifoldDirection, DFS.Action.TurnRight, tempManifoldPoints);

            // This does the clipping to create the single branching layout
			if(this.doubleSerpentine)
				this.AltRightCircuitList = sections;
			else
            this.AltRightCircuitList = this.ConvertToSingleSerpentine(sections, this.manifoldDirection, DFS.TubingRunStyle.RunRightWayAlt);
            if (this.AltRightCircuitList.Count == this.numOfCircuits)
                this.thinkingAlert.AddSolutionsFound();
            else
                this.thinkingAlert.AddPartialSolutionsFound();

        }

		/// <summary>
		/// This method is the same as the right algorithm method except starts
		/// the dfs algorithm in the opposite direction
		/// </summary>
		public void RunAlternatingStartLeft()
		{
			// Array List to hold tubing results
			ArrayList sections = null;

			// Copy the grid and find starting points
			int[,] tempMatrix = (int[,])this.areaGrid.Clone();
			int[,] tempManifoldPoints = new int [this.numOfCircuits,2];

			// Make sure points that the manifold points are open for expansion
			DFS.Direction initDir = this.manifoldDirection;
			switch (this.manifoldDirection)
			{
				case DFS.Direction.South:
					// Set the arrangement:
					for(int i = 0; i < this.numOfCircuits; i++)
					{
						if(i%2 == 0)
						{
							// Sides are swapped relative to RunAlternatingStartRight: even
							// circuits start on the +1 side.
							tempManifoldPoints[i,0] = this.manifoldLocation[0]+1;
							tempManifoldPoints[i,1] = this.manifoldLocation[1] + i/2;
							tempMatrix[tempManifoldPoints[i,0]-1 ,tempManifoldPoints[i,1]] = -1;
						}
						else
						{
							tempManifoldPoints[i,0] = this.manifoldLocation[0]-1;
							tempManifoldPoints[i,1] = this.manifoldLocation[1] + (i-1)/2;
							tempMatrix[tempManifoldPoints[i,0]+1 ,tempManifoldPoints[i,1]] = -1;
						}
					}
					break;
                
				case DFS.Direction.West:
					// Set the arrangement:
					for(int i = 0; i < this.numOfCircuits; i++)
					{
						if(i%2 == 0)
						{
							tempManifoldPoints[i,0] = this.manifoldLocation[0]-i/2;
							tempManifoldPoints[i,1] = this.manifoldLocation[1] + 1;
							tempMatrix[tempManifoldPoints[i,0], tempManifoldPoints[i,1]-1] = -1;
						}
						else
						{
							tempManifoldPoints[i,0] = this.manifoldLocation[0]-(i-1)/2;
							tempManifoldPoints[i,1] = this.manifoldLocation[1] - 1;
							tempMatrix[tempManifoldPoints[i,0], tempManifoldPoints[i,1]+1] = -1;
						}
					}
					break;
                
				case DFS.Direction.North:
					// Set the arrangement:
					for(int i = 0; i < this.numOfCircuits; i++)
					{
						if(i%2 == 0)
						{
							tempManifoldPoints[i,0] = this.manifoldLocation[0]-1;
							tempManifoldPoints[i,1] = this.manifoldLocation[1] - i/2;
							tempMatrix[tempManifoldPoints[i,0]+1 ,tempManifoldPoints[i,1]] = -1;
						}
						else
						{
							tempManifoldPoints[i,0] = this.manifoldLocation[0]+1;
							tempManifoldPoints[i,1] = this.manifoldLocation[1] - (i-1)/2;
							tempMatrix[tempManifoldPoints[i,0]-1 ,tempManifoldPoints[i,1]] = -1;
						}
					}
					break;
                
				case DFS.Direction.East:
					// Set the arrangement:
					for(int i = 0; i < this.numOfCircuits; i++)
					{
						if(i%2 == 0)
						{
							tempManifoldPoints[i,0] = this.manifoldLocation[0]+i/2;
							tempManifoldPoints[i,1] = this.manifoldLocation[1] - 1;
							tempMatrix[tempManifoldPoints[i,0], tempManifoldPoints[i,1]+1] = -1;
						}
						else
						{
							tempManifoldPoints[i,0] = this.manifoldLocation[0]+(i-1)/2;
							tempManifoldPoints[i,1] = this.manifoldLocation[1] + 1;
							tempMatrix[tempManifoldPoints[i,0], tempManifoldPoints[i,1]-1] = -1;
						}
					}
					break;
			}

			// Run the main DFS algorithm with the Stack over recursion
			sections = DFS.RunAlternating(tempMatrix, manifoldLocation, numOfCircuits, circuitLength, manifoldDirection, DFS.Action.TurnLeft, tempManifoldPoints);

			// This does the clipping to create the single branching layout
			if(this.doubleSerpentine)
				this.AltLeftCircuitList = sections;
			else
				this.AltLeftCircuitList = this.ConvertToSingleSerpentine(sections, this.manifoldDirection, DFS.TubingRunStyle.RunLeftWayAlt);
			
			if(this.AltLeftCircuitList.Count == this.numOfCircuits)
				this.thinkingAlert.AddSolutionsFound();
			else
				this.thinkingAlert.AddPartialSolutionsFound();
		}

		/// <summary>
		/// Converts the tubing runs from a double branching layout to a single
		/// branched layout, ie from, a 2 leg tubing run layout where each two counts as
		/// one turn, to a single leg layout (classic single loop)
		/// </summary>
		/// <param name="doubleCircuitList"></param>
		/// <param name="direction"></param>
		/// <returns></returns>
		public ArrayList ConvertToSingleSerpentine(ArrayList doubleCircuitList, DFS.Direction direction, DFS.TubingRunStyle style)
		{
			// Twice the upper bound plus one covers fine indices up to 2*ub. Coarse cell ub maps
			// to 2*ub+1, so this relies on SetAreaGrid always leaving the outer ring at -1.
			int[,] fineGrid = new int[(this.areaGrid.GetUpperBound(0)*2)+1, (this.areaGrid.GetUpperBound(1)*2)+1];
			ArrayList singleCircuitList = new ArrayList();
			ArrayList singleCircuit = null;
			int[] startPoint = new int[2];
			int[] initPoint = new int[2];
			DFS.Action action = DFS.Action.TurnRight;
			// Circuit counter, starting at 1 for the first circuit; the alternating styles pick
			// the side from its parity.
			int circuitNumber = 0;
			foreach(ArrayList initArrList in doubleCircuitList)
			{
				circuitNumber++;
				// Clear the matrix to fresh
				// Create the new matrix to run the algorith through
				for(int x = 0; x <= fineGrid.GetUpperBound(0); x++)
				{
					for(int y = 0; y <= fineGrid.GetUpperBound(1); y++)
					{
						fineGrid[x,y] = -1;
					}
				}

				// Make all of the x2 areas open for layout
				foreach(int[] point in initArrList)
				{
					// Coarse (x,y) opens fine cells (2x,2y), (2x,2y+1), (2x+1,2y) and (2x+1,2y+1).
					fineGrid[point[0]*2, point[1]*2] = 0;
					fineGrid[point[0]*2, point[1]*2+1] = 0;
					fineGrid[point[0]*2+1, point[1]*2] = 0;
					fineGrid[point[0]*2+1, point[1]*2+1] = 0;
				}

				// Set the start and directions
				// Set the starting points of the recursion
				switch (style)
				{
					case DFS.TubingRunStyle.RunRightWayTubing:
						switch (direction)
						{
							case DFS.Direction.North:
								// The first coarse cell is the one at the manifold. Its start and
								// first-step fine cells are chosen so that the single pass enters
								// and leaves on the manifold side.
								initPoint[0] = ((int[])initArrList[0])[0]*2+1;
								initPoint[1] = ((int[])initArrList[0])[1]*2+1;
								startPoint[0] = initPoint[0]-1; 
								startPoint[1] = initPoint[1]; 
								break;
							case DFS.Direction.East:
								initPoint[0] = ((int[])initArrList[0])[0]*2;
								initPoint[1] = ((int[])initArrList[0])[1]*2+1;
								startPoint[0] = initPoint[0]; 
								startPoint[1] = initPoint[1]-1; 
								break;
							case DFS.Direction.South:
								initPoint[0] = ((int[])initArrList[0])[0]*2;
								initPoint[1] = ((int[])initArrList[0])[1]*2;
								startPoint[0] = initPoint[0]+1; 
								startPoint[1] = initPoint[1]; 
								break;
							case DFS.Direction.West:
								initPoint[0] = ((int[])initArrList[0])[0]*2+1;
								initPoint[1] = ((int[])initArrList[0])[1]*2;
								startPoint[0] = initPoint[0]; 
								startPoint[1] = initPoint[1]+1; 
								break;
						}
						// A coarse run that turned right is traced with left turns in the fine
						// grid, so the loop follows the block's outer edge.
						action = DFS.Action.TurnLeft;
						break;
					case DFS.TubingRunStyle.RunLeftWayTubing:
						switch (direction)
						{
							case DFS.Direction.North:
								startPoint[0] = ((int[])initArrList[0])[0]*2+1;
								startPoint[1] = ((int[])initArrList[0])[1]*2+1;
								initPoint[0] = startPoint[0]-1; 
								initPoint[1] = startPoint[1]; 
								break;
							case DFS.Direction.East:
								startPoint[0] = ((int[])initArrList[0])[0]*2;
								startPoint[1] = ((int[])initArrList[0])[1]*2+1;
								initPoint[0] = startPoint[0]; 
								initPoint[1] = startPoint[1]-1; 
								break;
							case DFS.Direction.South:
								startPoint[0] = ((int[])initArrList[0])[0]*2;
								startPoint[1] = ((int[])initArrList[0])[1]*2;
								initPoint[0] = startPoint[0]+1; 
								initPoint[1] = startPoint[1]; 
								break;
							case DFS.Direction.West:
								startPoint[0] = ((int[])initArrList[0])[0]*2+1;
								startPoint[1] = ((int[])initArrList[0])[1]*2;
								initPoint[0] = startPoint[0]; 
								initPoint[1] = startPoint[1]+1; 
								break;
						}
						action = DFS.Action.TurnRight;
						break;

						// This mehod is to help clip the new layout when doing an alternating start
						// algorithm
					case DFS.TubingRunStyle.RunRightWayAlt:
						switch (direction)
						{
							case DFS.Direction.North:
								// circuitNumber is 1-based here, so an even one is the second, fourth and later
								// circuits, which are the odd 0-based indices in the alternating
								// start methods.
								if(circuitNumber%2 == 0)
								{
									startPoint[0] = ((int[])initArrList[0])[0]*2+1;
									startPoint[1] = ((int[])initArrList[0])[1]*2;
									initPoint[0] = startPoint[0]; 
									initPoint[1] = startPoint[1]+1; 
									action = DFS.Action.TurnRight;
								}
								else
								{
									initPoint[0] = ((int[])initArrList[0])[0]*2;
									initPoint[1] = ((int[])initArrList[0])[1]*2+1;
									startPoint[0] = initPoint[0]; 
									startPoint[1] = initPoint[1]-1; 
									action = DFS.Action.TurnLeft;
								}
								break;
							case DFS.Direction.East:
								if(circuitNumber%2 == 0)
								{
									startPoint[0] = ((int[])initArrList[0])[0]*2+1;
									startPoint[1] = ((int[])initArrList[0])[1]*2+1;
									initPoint[0] = startPoint[0]-1; 
									initPoint[1] = startPoint[1]; 
									action = DFS.Action.TurnRight;
								}
								else
								{
									initPoint[0] = ((int[])initArrList[0])[0]*2;
									initPoint[1] = ((int[])initArrList[0])[1]*2;
									startPoint[0] = initPoint[0]+1; 
									startPoint[1] = initPoint[1]; 
									action = DFS.Action.TurnLeft;
								}
								break;
							case DFS.Direction.South:
								if(circuitNumber%2 == 0)
								{
									startPoint[0] = ((int[])initArrList[0])[0]*2;
									startPoint[1] = ((int[])initArrList[0])[1]*2+1;
									initPoint[0] = startPoint[0]; 
									initPoint[1] = startPoint[1]-1; 
									action = DFS.Action.TurnRight;
								}
								else
								{
									initPoint[0] = ((int[])initArrList[0])[0]*2+1;
									initPoint[1] = ((int[])initArrList[0])[1]*2;
									startPoint[0] = initPoint[0]; 
									startPoint[1] = initPoint[1]+1; 
									action = DFS.Action.TurnLeft;
								}
								break;
							case DFS.Direction.West:
								if(circuitNumber%2 == 0)
								{
									startPoint[0] = ((int[])initArrList[0])[0]*2;
									startPoint[1] = ((int[])initArrList[0])[1]*2;
									initPoint[0] = startPoint[0]+1; 
									initPoint[1] = startPoint[1]; 
									action = DFS.Action.TurnRight;
								}
								else
								{
									initPoint[0] = ((int[])initArrList[0])[0]*2+1;
									initPoint[1] = ((int[])initArrList[0])[1]*2+1;
									startPoint[0] = initPoint[0]-1; 
									startPoint[1] = initPoint[1]; 
									action = DFS.Action.TurnLeft;
								}
								break;
						}
						break;

						// This mehod is to help clip the new layout when doing an alternating start
						// algorithm
					case DFS.TubingRunStyle.RunLeftWayAlt:
						switch (direction)
						{
							case DFS.Direction.North:
								// This is the reverse parity of RunRightWayAlt, to match the
								// swapped sides of RunAlternatingStartLeft.
								if(circuitNumber%2 != 0)
								{
									startPoint[0] = ((int[])initArrList[0])[0]*2+1;
									startPoint[1] = ((int[])initArrList[0])[1]*2;
									initPoint[0] = startPoint[0]; 
									initPoint[1] = startPoint[1]+1; 
									action = DFS.Action.TurnRight;
								}
								else
								{
									initPoint[0] = ((int[])initArrList[0])[0]*2;
									initPoint[1] = ((int[])initArrList[0])[1]*2+1;
									startPoint[0] = initPoint[0]; 
									startPoint[1] = initPoint[1]-1; 
									action = DFS.Action.TurnLeft;
								}
								break;
							case DFS.Direction.East:
								if(circuitNumber%2 != 0)
								{
									startPoint[0] = ((int[])initArrList[0])[0]*2+1;
									startPoint[1] = ((int[])initArrList[0])[1]*2+1;
									initPoint[0] = startPoint[0]-1; 
									initPoint[1] = startPoint[1]; 
									action = DFS.Action.TurnRight;
								}
								else
								{
									initPoint[0] = ((int[])initArrList[0])[0]*2;
									initPoint[1] = ((int[])initArrList[0])[1]*2;
									startPoint[0] = initPoint[0]+1; 
									startPoint[1] = initPoint[1]; 
									action = DFS.Action.TurnLeft;
								}
								break;
							case DFS.Direction.South:
								if(circuitNumber%2 != 0)
								{
									startPoint[0] = ((int[])initArrList[0])[0]*2;
									startPoint[1] = ((int[])initArrList[0])[1]*2+1;
									initPoint[0] = startPoint[0]; 
									initPoint[1] = startPoint[1]-1; 
									action = DFS.Action.TurnRight;
								}
								else
								{
									initPoint[0] = ((int[])initArrList[0])[0]*2+1;
									initPoint[1] = ((int[])initArrList[0])[1]*2;
									startPoint[0] = initPoint[0]; 
									startPoint[1] = initPoint[1]+1; 
									action = DFS.Action.TurnLeft;
								}
								break;
							case DFS.Direction.West:
								if(circuitNumber%2 != 0)
								{
									startPoint[0] = ((int[])initArrList[0])[0]*2;
									startPoint[1] = ((int[])initArrList[0])[1]*2;
									initPoint[0] = startPoint[0]+1; 
									initPoint[1] = startPoint[1]; 
									action = DFS.Action.TurnRight;
								}
								else
								{
									initPoint[0] = ((int[])initArrList[0])[0]*2+1;
									initPoint[1] = ((int[])initArrList[0])[1]*2+1;
									startPoint[0] = initPoint[0]-1; 
									startPoint[1] = initPoint[1]; 
									action = DFS.Action.TurnLeft;
								}
								break;
						}
						break;
				}

				// Create the new arraylist to hold this ones path
				singleCircuit = DFS.SearchWithStackClosedArea(fineGrid, startPoint, initPoint, circuitLength, direction, action, circuitNumber);
				if(singleCircuit == null)
					return singleCircuitList;
				singleCircuitList.Add(singleCircuit);
			}
			return singleCircuitList;
		}

        /// <summary>
        /// The main method used to draw the tubing after the algorithm is completed
        /// </summary>
        /// <param name="g">The Graphics object to display the tubing on</param>
        private void DrawTubing(Graphics g)
        {
            // Create an array of brush objects to draw the tubing on
            Brush[] brushArray = new Brush[]{Brushes.Blue, Brushes.Brown,
                                                Brushes.Red, Brushes.Green,
                                                Brushes.Cyan};
            int circuit = 0;
            int i = 0;
            int[] lastPoint = null;
            int[] thisPoint = new int[2];
            int[] nextPoint = null;

			// Draw the beginning of each run (the 90 degree turn onto the area first)
			if(this.TubingCircuits == this.RightCircuitList)
				this.DrawManifold(g, Brushes.Black, DFS.TubingRunStyle.RunRightWayTubing);
			if(this.TubingCircuits == this.LeftCircuitList)
				this.DrawManifold(g, Brushes.Black, DFS.TubingRunStyle.RunLeftWayTubing);
			if(this.TubingCircuits == this.AltRightCircuitList)
				this.DrawManifold(g, Brushes.Black, DFS.TubingRunStyle.RunRightWayAlt);
			if(this.TubingCircuits == this.AltLeftCircuitList)
				this.DrawManifold(g, Brushes.Black, DFS.TubingRunStyle.RunLeftWayAlt);

			// Loop through each circuit
            foreach (ArrayList tubingArrayList in TubingCircuits)
            {
                // Loop through each Tubing Section to draw it
                for (i = 0; i < tubingArrayList.Count; i++)
                {
                    // thisPoint is reused for every section because each DrawX method overwrites
                    // it with screen coordinates.
                    thisPoint[0] = ((int[])tubingArrayList[i])[0];
                    thisPoint[1] = ((int[])tubingArrayList[i])[1];

                    // Set up the other points
                    if (i == 0)
                        lastPoint = null;
                    else
                    {
                        lastPoint = new int[2];
                        lastPoint[0] = ((int[])tubingArrayList[i - 1])[0];
                        lastPoint[1] = ((int[])tubingArrayList[i - 1])[1];
                    }
                    if (i >= tubingArrayList.Count - 1)
                        nextPoint = null;
                    else
                    {
                        nextPoint = new int[2];
                        nextPoint[0] = ((int[])tubingArrayList[i + 1])[0];
						nextPoint[1] = ((int[])tubingArrayList[i + 1])[1];
                    }

                    // Colours cycle by circuit index: circuit 5 reuses blue.
                    DrawTubingSection(g, lastPoint, thisPoint, nextPoint, circuit, brushArray[circuit%brushArray.Length]);
                }
                circuit++;
            }
        }

		/// <summary>
		/// Draws a section of tubing.  It has the logic to find what direction
		/// the last and next points are in and draw the corresponding tubing shape to
		/// that location
		/// </summary>
		/// <param name="g">The Graphics object to draw to</param>
		/// <param name="lastPoint">The last point in the list</param>
		/// <param name="thisPoint">The "Source" point in the list</param>
		/// <param name="nextPoint">Next point in the list</param>
		private void DrawTubingSection(Graphics g, int[] lastPoint, int[] thisPoint, int[] nextPoint, int circuit, Brush brush)
		{
			// Setup the logic
			DFS.Direction lastDirection = DFS.GetDirection((((int)this.manifoldDirection)+2)%4);
			DFS.Direction nextDirection = DFS.Direction.South;
			bool doubleEnd = false;
			if(lastPoint == null)
			{
				if(this.TubingCircuits == this.RightCircuitList)
					lastDirection = DFS.TurnLeft(this.manifoldDirection);
				if(this.TubingCircuits == this.LeftCircuitList)
					lastDirection = DFS.TurnRight(this.manifoldDirection);
				if(this.TubingCircuits == this.AltRightCircuitList)
				{
					if(circuit%2 == 0)
						lastDirection = DFS.TurnLeft(this.manifoldDirection);
					else
						lastDirection = DFS.TurnRight(this.manifoldDirection);
				}
				if(this.TubingCircuits == this.AltLeftCircuitList)
				{
					if(circuit%2 == 0)
						lastDirection = DFS.TurnRight(this.manifoldDirection);
					else
						lastDirection = DFS.TurnLeft(this.manifoldDirection);
				}
			} 
			else
			{
				if (lastPoint[0] < thisPoint[0])
					lastDirection = DFS.Direction.West;
				if (lastPoint[0] > thisPoint[0])
					lastDirection = DFS.Direction.East;
				if (lastPoint[1] > thisPoint[1])
					lastDirection = DFS.Direction.South;
				if (lastPoint[1] < thisPoint[1])
					lastDirection = DFS.Direction.North;
			}
            
			// At the last cell a double serpentine run turns back on itself with a U end. A single
			// serpentine run returns toward the manifold side, like its first cell.
			if(nextPoint == null)
			{
				if(this.doubleSerpentine)
				{
					doubleEnd = true;
				}
				else
				{
					if(this.TubingCircuits == this.RightCircuitList)
						nextDirection = DFS.TurnLeft(this.manifoldDirection);
					if(this.TubingCircuits == this.LeftCircuitList)
						nextDirection = DFS.TurnRight(this.manifoldDirection);
					if(this.TubingCircuits == this.AltRightCircuitList)
					{
						if(circuit%2 == 0)
							nextDirection = DFS.TurnLeft(this.manifoldDirection);
						else
							nextDirection = DFS.TurnRight(this.manifoldDirection);
					}
					if(this.TubingCircuits == this.AltLeftCircuitList)
					{
						if(circuit%2 == 0)
							nextDirection = DFS.TurnRight(this.manifoldDirection);
						else
							nextDirection = DFS.TurnLeft(this.manifoldDirection);
					}
				}
			}
			else
			{
				if (nextPoint[0] < thisPoint[0])
					nextDirection = DFS.Direction.West;
				if (nextPoint[0] > thisPoint[0])
					nextDirection = DFS.Direction.East;
				if (nextPoint[1] > thisPoint[1])
					nextDirection = DFS.Direction.South;
				if (nextPoint[1] < thisPoint[1])
					nextDirection = DFS.Direction.North;
			}

			// Draw the possible tubing combinations
			if(doubleEnd && this.doubleSerpentine) // dead ends
			{
				if(lastDirection == DFS.Direction.West) // left
				{
					this.DrawLeftToEnd(g, thisPoint, brush);
				}
				else if (lastDirection == DFS.Direction.East) // right
				{
					this.DrawRightToEnd(g, thisPoint, brush);
				}
				else if (lastDirection == DFS.Direction.North) // up
				{
					this.DrawUpToEnd(g, thisPoint, brush);
				}
				else if (lastDirection == DFS.Direction.South) // down
				{
					this.DrawDownToEnd(g, thisPoint, brush);
				}
			} // DoubleSerpentine Layouts
			else if( (lastDirection == DFS.Direction.West && nextDirection == DFS.Direction.North) ||
				(lastDirection == DFS.Direction.North && nextDirection == DFS.Direction.West)) // left - up
			{
				if(this.doubleSerpentine) 
				{
					this.DrawLeftToUp(g, thisPoint, brush);
				}
				else
				{
					this.DrawLeftToUpSS(g, thisPoint, brush);
				}
			}
			else if( (lastDirection == DFS.Direction.West && nextDirection == DFS.Direction.East) ||
				(lastDirection == DFS.Direction.East && nextDirection == DFS.Direction.West)) // left - right
			{
				if(this.doubleSerpentine) 
				{
					this.DrawLeftToRight(g, thisPoint, brush);
				}
				else
				{
					this.DrawLeftToRightSS(g, thisPoint, brush);
				}
			}
			else if( (lastDirection == DFS.Direction.West && nextDirection == DFS.Direction.South) ||
				(lastDirection == DFS.Direction.South && nextDirection == DFS.Direction.West)) // left - down
			{
				if(this.doubleSerpentine) 
				{
					this.DrawLeftToDown(g, thisPoint, brush);
				}
				else
				{
					this.DrawLeftToDownSS(g, thisPoint, brush);
				}
			}
			else if( (lastDirection == DFS.Direction.North && nextDirection == DFS.Direction.East) ||
				(lastDirection == DFS.Direction.East && nextDirection == DFS.Direction.North)) // up - right
			{
				if(this.doubleSerpentine) 
				{
					this.DrawRightToUp(g, thisPoint, brush);
				}
				else
				{
					this.DrawRightToUpSS(g, thisPoint, brush);
				}
			}
			else if( (lastDirection == DFS.Direction.East && nextDirection == DFS.Direction.South) ||
				(lastDirection == DFS.Direction.South && nextDirection == DFS.Direction.East)) // right - down
			{
				if(this.doubleSerpentine) 
				{
					this.DrawRightToDown(g, thisPoint, brush);
				}
				else
				{
					this.DrawRightToDownSS(g, thisPoint, brush);
				}
			}
			else if( (lastDirection == DFS.Direction.North && nextDirection == DFS.Direction.South) ||
				(lastDirection == DFS.Direction.South && nextDirection == DFS.Direction.North)) // up - down
			{
				if(this.doubleSerpentine) 
				{
					this.DrawUpToDown(g, thisPoint, brush);
				}
				else
				{
					this.DrawUpToDownSS(g, thisPoint, brush);
				}
			}
		}

		/// <summary>
		/// Draws a left to dead end section of tubing
		/// </summary>
		/// <param name="g">The Graphics drawing object</param>
		/// <param name="thisPoint">The 2 element int point</param>
		/// <param name="brush">The brush to draw with</param>
		private void DrawLeftToEnd(Graphics g, int[] thisPoint, Brush brush)
		{
			// Mutates the caller's array: afterwards thisPoint holds the screen top left of the
			// cell, not grid indices.
			thisPoint[0] = (int)this.areaGridLocation.X + thisPoint[0]*tubeSpacing;
			thisPoint[1] = (int)this.areaGridLocation.Y + thisPoint[1]*tubeSpacing;

			// Draws an arc from the Inverse LeftToUp Layout
			PointF arcLocation = new PointF((thisPoint[0]+tubeSpacing/4f), (thisPoint[1]+tubeSpacing/4f));
			SizeF arcSize = new SizeF(tubeSpacing/2f, tubeSpacing/2f);
			RectangleF arcRectangle = new RectangleF(arcLocation, arcSize);
			g.DrawArc(new Pen(brush, 1), arcRectangle, 270, 180);

			// Draw left stretch of tubing
			PointF lineStartOne = new PointF(thisPoint[0], (thisPoint[1]+tubeSpacing/4f));
			PointF lineEndOne = new PointF((thisPoint[0]+tubeSpacing/2f), (thisPoint[1]+tubeSpacing/4f));
			PointF lineStartTwo = new PointF(thisPoint[0], (thisPoint[1]+3*tubeSpacing/4f));
			PointF lineEndTwo = new PointF((thisPoint[0]+tubeSpacing/2f), (thisPoint[1]+3*tubeSpacing/4f));
			g.DrawLine(new Pen(brush, 1), lineStartOne, lineEndOne);
			g.DrawLine(new Pen(brush, 1), lineStartTwo, lineEndTwo);
		}

		/// <summary>
		/// Draws a right to end section of tubing
		/// </summary>
		/// <param name="g">The Graphics drawing object</param>
		/// <param name="thisPoint">The 2 element int point</param>
		/// <param name="brush">The brush to draw with</param>
		private void DrawRightToEnd(Graphics g, int[] thisPoint, Brush brush)
		{
			thisPoint[0] = (int)this.areaGridLocation.X + thisPoint[0]*tubeSpacing;
			thisPoint[1] = (int)this.areaGridLocation.Y + thisPoint[1]*tubeSpacing;

			// Draws an arc from the Inverse LeftToUp Layout
			PointF arcLocation = new PointF((thisPoint[0]+tubeSpacing/4f), (thisPoint[1]+tubeSpacing/4f));
			SizeF arcSize = new SizeF(tubeSpacing/2f, tubeSpacing/2f);
			RectangleF arcRectangle = new RectangleF(arcLocation, arcSize);
			g.DrawArc(new Pen(brush, 1), arcRectangle, 90, 180);

			// Draw right stretch of tubing
			PointF lineStartOne = new PointF(thisPoint[0]+tubeSpacing, (thisPoint[1]+tubeSpacing/4f));
			PointF lineEndOne = new PointF((thisPoint[0]+tubeSpacing/2f), (thisPoint[1]+tubeSpacing/4f));
			PointF lineStartTwo = new PointF(thisPoint[0]+tubeSpacing, (thisPoint[1]+3*tubeSpacing/4f));
			PointF lineEndTwo = new PointF((thisPoint[0]+tubeSpacing/2f), (thisPoint[1]+3*tubeSpacing/4f));
			g.DrawLine(new Pen(brush, 1), lineStartOne, lineEndOne);
			g.DrawLine(new Pen(brush, 1), lineStartTwo, lineEndTwo);
		}
		
		/// <summary>
		/// Draws an up to end section of tubing
		/// </summary>
		/// <param name="g">The Graphics drawing object</param>
		/// <param name="thisPoint">The 2 element int point</param>
		/// <param name="brush">The brush to draw with</param>
		private void DrawUpToEnd(Graphics g, int[] thisPoint, Brush brush)
		{
			thisPoint[0] = (int)this.areaGridLocation.X + thisPoint[0]*tubeSpacing;
			thisPoint[1] = (int)this.areaGridLocation.Y + thisPoint[1]*tubeSpacing;

			// Draws an arc from the Inverse LeftToUp Layout
			PointF arcLocation = new PointF((thisPoint[0]+tubeSpacing/4f), (thisPoint[1]+ tubeSpacing/4f));
			SizeF arcSize = new SizeF(tubeSpacing/2f, tubeSpacing/2f);
			RectangleF arcRectangle = new RectangleF(arcLocation, arcSize);
			g.DrawArc(new Pen(brush, 1), arcRectangle, 0, 180);

			// Draw upper stretch of tubing
			PointF lineStartOne = new PointF((thisPoint[0]+tubeSpacing/4f), thisPoint[1]);
			PointF lineEndOne = new PointF((thisPoint[0]+tubeSpacing/4f), (thisPoint[1]+tubeSpacing/2f));
			PointF lineStartTwo = new PointF((thisPoint[0]+3*tubeSpacing/4f), thisPoint[1]);
			PointF lineEndTwo = new PointF((thisPoint[0]+3*tubeSpacing/4f), (thisPoint[1]+tubeSpacing/2f));
			g.DrawLine(new Pen(brush, 1), lineStartOne, lineEndOne);
			g.DrawLine(new Pen(brush, 1), lineStartTwo, lineEndTwo);
		}

		/// <summary>
		/// Draws a down to end section of tubing
		/// </summary>
		/// <param name="g">The Graphics drawing object</param>
		/// <param name="thisPoint">The 2 element int point</param>
		/// <param name="brush">The brush to draw with</param>
		private void DrawDownToEnd(Graphics g, int[] thisPoint, Brush brush)
		{
			thisPoint[0] = (int)this.areaGridLocation.X + thisPoint[0]*tubeSpacing;
			thisPoint[1] = (int)this.areaGridLocation.Y + thisPoint[1]*tubeSpacing;

			// Draws an arc from the Inverse LeftToUp Layout
			PointF arcLocation = new PointF((thisPoint[0]+tubeSpacing/4f), (thisPoint[1]+ tubeSpacing/4f));
			SizeF arcSize = new SizeF(tubeSpacing/2f, tubeSpacing/2f);
			RectangleF arcRectangle = new RectangleF(arcLocation, arcSize);
			g.DrawArc(new Pen(brush, 1), arcRectangle, 180, 180);

			// Draw lower stretch of tubing
			PointF lineStartOne = new PointF((thisPoint[0]+tubeSpacing/4f), (thisPoint[1]+tubeSpacing));
			PointF lineEndOne = new PointF((thisPoint[0]+tubeSpacing/4f), (thisPoint[1]+tubeSpacing/2f));
			PointF lineStartTwo = new PointF((thisPoint[0]+3*tubeSpacing/4f), (thisPoint[1]+tubeSpacing));
			PointF lineEndTwo = new PointF((thisPoint[0]+3*tubeSpacing/4f), (thisPoint[1]+tubeSpacing/2f));
			g.DrawLine(new Pen(brush, 1), lineStartOne, lineEndOne);
			g.DrawLine(new Pen(brush, 1), lineStartTwo, lineEndTwo);
		}

		/// <summary>
		/// Draws a left to up section of tubing
		/// </summary>
		/// <param name="g">The Graphics drawing object</param>
		/// <param name="thisPoint">The 2 element int point</param>
		/// <param name="brush">The brush to draw with</param>
		private void DrawLeftToUp(Graphics g, int[] thisPoint, Brush brush)
		{
			thisPoint[0] = (int)this.areaGridLocation.X + thisPoint[0]*tubeSpacing;
			thisPoint[1] = (int)this.areaGridLocation.Y + thisPoint[1]*tubeSpacing;
			// Two concentric quarter circles centred on the cell's top left corner, with radii of
			// a quarter and three quarters of a spacing, join the left legs to the top legs.
			PointF arcLocation = new PointF((thisPoint[0]- tubeSpacing/4f), (thisPoint[1]-tubeSpacing/4f));
			SizeF arcSize = new SizeF(tubeSpacing/2f, tubeSpacing/2f);
			RectangleF arcRectangle = new RectangleF(arcLocation, arcSize);
			g.DrawArc(new Pen(brush, 1), arcRectangle, 0, 90);

			PointF arcLocationTwo = new PointF((thisPoint[0]-3*tubeSpacing/4f), (thisPoint[1]-3*tubeSpacing/4f));
			SizeF arcSizeTwo = new SizeF(3*tubeSpacing/2f, 3*tubeSpacing/2f);
			RectangleF arcRectangleTwo = new RectangleF(arcLocationTwo, arcSizeTwo);
			g.DrawArc(new Pen(brush, 1), arcRectangleTwo, 0, 90);
		}

		/// <summary>
		/// Draws a left to down section of tubing
		/// </summary>
		/// <param name="g">The Graphics drawing object</param>
		/// <param name="thisPoint">The 2 element int point</param>
		/// <param name="brush">The brush to draw with</param>
		private void DrawLeftToDown(Graphics g, int[] thisPoint, Brush brush)
		{
			thisPoint[0] = (int)this.areaGridLocation.X + thisPoint[0]*tubeSpacing;
			thisPoint[1] = (int)this.areaGridLocation.Y + thisPoint[1]*tubeSpacing;
			PointF arcLocation = new PointF((thisPoint[0]-tubeSpacing/4f), 
				(thisPoint[1]-tubeSpacing/4f+tubeSpacing));
			SizeF arcSize = new SizeF(tubeSpacing/2f, tubeSpacing/2f);
			RectangleF arcRectangle = new RectangleF(arcLocation, arcSize);
			g.DrawArc(new Pen(brush, 1), arcRectangle, 270, 90);

			PointF arcLocationTwo = new PointF((thisPoint[0]-3*tubeSpacing/4f), 
				(thisPoint[1]-3*tubeSpacing/4f+tubeSpacing));
			SizeF arcSizeTwo = new SizeF(3*tubeSpacing/2f, 3*tubeSpacing/2f);
			RectangleF arcRectangleTwo = new RectangleF(arcLocationTwo, arcSizeTwo);
			g.DrawArc(new Pen(brush, 1), arcRectangleTwo, 270, 90);
		}

		/// <summary>
		/// Draws a right to up section of tubing
		/// </summary>
		/// <param name="g">The Graphics drawing object</param>
		/// <param name="thisPoint">The 2 element int point</param>
		/// <param name="brush">The brush to draw with</param>
		private void DrawRightToUp(Graphics g, int[] thisPoint, Brush brush)
		{
			thisPoint[0] = (int)this.areaGridLocation.X + thisPoint[0]*tubeSpacing;
			thisPoint[1] = (int)this.areaGridLocation.Y + thisPoint[1]*tubeSpacing;
			// Centred on the cell's top right corner.
			PointF arcLocation = new PointF((thisPoint[0]-tubeSpacing/4f+tubeSpacing), (thisPoint[1]-tubeSpacing/4f));
			SizeF arcSize = new SizeF(tubeSpacing/2f, tubeSpacing/2f);
			RectangleF arcRectangle = new RectangleF(arcLocation, arcSize);
			g.DrawArc(new Pen(brush, 1), arcRectangle, 90, 90);

			PointF arcLocationTwo = new PointF((thisPoint[0]-3*tubeSpacing/4f+tubeSpacing), (thisPoint[1]-3*tubeSpacing/4f));
			SizeF arcSizeTwo = new SizeF(3*tubeSpacing/2f, 3*tubeSpacing/2f);
			RectangleF arcRectangleTwo = new RectangleF(arcLocationTwo, arcSizeTwo);
			g.DrawArc(new Pen(brush, 1), arcRectangleTwo, 90, 90);
		}

		/// <summary>
		/// Draws a right to down section of tubing
		/// </summary>
		/// <param name="g">The Graphics drawing object</param>
		/// <param name="thisPoint">The 2 element int point</param>
		/// <param name="brush">The brush to draw with</param>
		private void DrawRightToDown(Graphics g, int[] thisPoint, Brush brush)
		{
			thisPoint[0] = (int)this.areaGridLocation.X + thisPoint[0]*tubeSpacing;
			thisPoint[1] = (int)this.areaGridLocation.Y + thisPoint[1]*tubeSpacing;
			// Centred on the cell's bottom right corner.
			PointF arcLocation = new PointF((thisPoint[0]-tubeSpacing/4f+tubeSpacing), 
				(thisPoint[1]-tubeSpacing/4f+tubeSpacing));
			SizeF arcSize = new SizeF(tubeSpacing/2f, tubeSpacing/2f);
			RectangleF arcRectangle = new RectangleF(arcLocation, arcSize);
			g.DrawArc(new Pen(brush, 1), arcRectangle, 180, 90);

			PointF arcLocationTwo = new PointF((thisPoint[0]-3*tubeSpacing/4f+tubeSpacing), 
				(thisPoint[1]-3*tubeSpacing/4f+tubeSpacing));
			SizeF arcSizeTwo = new SizeF(3*tubeSpacing/2f, 3*tubeSpacing/2f);
			RectangleF arcRectangleTwo = new RectangleF(arcLocationTwo, arcSizeTwo);
			g.DrawArc(new Pen(brush, 1), arcRectangleTwo, 180, 90);
		}

		/// <summary>
		/// Draws a left to up tubing section of tubing in the single serpentine fashion
		/// </summary>
		/// <param name="g">The Graphics drawing object</param>
		/// <param name="thisPoint">The 2 element int point</param>
		/// <param name="brush">The brush to draw with</param>
		private void DrawLeftToUpSS(Graphics g, int[] thisPoint, Brush brush)
		{
			// Single serpentine cells are half a spacing wide. Multiplying before dividing keeps
			// the value exact when index times spacing is even. Example: index 7 at spacing 24
			// gives 84.
			thisPoint[0] = (int)this.areaGridLocation.X + thisPoint[0]*tubeSpacing/2;
			thisPoint[1] = (int)this.areaGridLocation.Y + thisPoint[1]*tubeSpacing/2;
			// One quarter circle of radius a quarter spacing, centred on the half-cell's top left
			// corner, links the left edge midpoint to the top edge midpoint.
			PointF arcLocation = new PointF((thisPoint[0]-tubeSpacing/4f), (thisPoint[1]-tubeSpacing/4f));
			SizeF arcSize = new SizeF(tubeSpacing/2f, tubeSpacing/2f);
			RectangleF arcRectangle = new RectangleF(arcLocation, arcSize);
			g.DrawArc(new Pen(brush, 1), arcRectangle, 0, 90);
		}

		/// <summary>
		/// Draws a left to down tubing section in the a left to down tubing run
		/// </summary>
		/// <param name="g">The Graphics drawing object</param>
		/// <param name="thisPoint">The 2 element int point</param>
		/// <param name="brush">The brush to draw with</param>
		private void DrawLeftToDownSS(Graphics g, int[] thisPoint, Brush brush)
		{
			thisPoint[0] = (int)this.areaGridLocation.X + thisPoint[0]*tubeSpacing/2;
			thisPoint[1] = (int)this.areaGridLocation.Y + thisPoint[1]*tubeSpacing/2;
			PointF arcLocation = new PointF((thisPoint[0]-tubeSpacing/4f), 
				(thisPoint[1]+tubeSpacing/4f));
			SizeF arcSize = new SizeF(tubeSpacing/2f, tubeSpacing/2f);
			RectangleF arcRectangle = new RectangleF(arcLocation, arcSize);
			g.DrawArc(new Pen(brush, 1), arcRectangle, 270, 90);
		}

		/// <summary>
		/// Draws a right to up tubing section in the single serpentine fashion
		/// </summary>
		/// <param name="g">The Graphics Object to draw with</param>
		/// <param name="thisPoint">The int [2] position matrix</param>
		/// <param name="brush">The drawing brush</param>
		private void DrawRightToUpSS(Graphics g, int[] thisPoint, Brush brush)
		{
			thisPoint[0] = (int)this.areaGridLocation.X + thisPoint[0]*tubeSpacing/2;
			thisPoint[1] = (int)this.areaGridLocation.Y + thisPoint[1]*tubeSpacing/2;
			PointF arcLocation = new PointF((thisPoint[0]+tubeSpacing/4f), 
				(thisPoint[1]-tubeSpacing/4f));
			SizeF arcSize = new SizeF(tubeSpacing/2f, tubeSpacing/2f);
			RectangleF arcRectangle = new RectangleF(arcLocation, arcSize);
			g.DrawArc(new Pen(brush, 1), arcRectangle, 90, 90);
		}

		/// <summary>
		/// Draws a right to down tubing section in the single serpentine style tubing run
		/// </summary>
		/// <param name="g">The Graphics Object</param>
		/// <param name="thisPoint">The int[2] matix position</param>
		/// <param name="brush">The drawing brush</param>
		private void DrawRightToDownSS(Graphics g, int[] thisPoint, Brush brush)
		{
			thisPoint[0] = (int)this.areaGridLocation.X + thisPoint[0]*tubeSpacing/2;
			thisPoint[1] = (int)this.areaGridLocation.Y + thisPoint[1]*tubeSpacing/2;
			PointF arcLocation = new PointF((thisPoint[0]+tubeSpacing/4f), (thisPoint[1]+tubeSpacing/4f));
			SizeF arcSize = new SizeF(tubeSpacing/2f, tubeSpacing/2f);
			RectangleF arcRectangle = new RectangleF(arcLocation, arcSize);
			g.DrawArc(new Pen(brush, 1), arcRectangle, 180, 90);
		}

		/// <summary>
		/// Draws left to right tubing section in double serpentine layout
		/// </summary>
		/// <param name="g">Graphics Object</param>
		/// <param name="thisPoint">The position matrix</param>
		/// <param name="brush">the brush to parint with</param>
		private void DrawLeftToRight(Graphics g, int[] thisPoint, Brush brush)
		{
			thisPoint[0] = (int)this.areaGridLocation.X + thisPoint[0]*tubeSpacing;
			thisPoint[1] = (int)this.areaGridLocation.Y + thisPoint[1]*tubeSpacing;
			PointF topLeft = new PointF(thisPoint[0], thisPoint[1]+tubeSpacing/4f);
			PointF topRight = new PointF(thisPoint[0]+tubeSpacing, thisPoint[1]+tubeSpacing/4f);
			PointF botLeft = new PointF(thisPoint[0], thisPoint[1]+3*tubeSpacing/4f);
			PointF botRight = new PointF(thisPoint[0]+tubeSpacing, thisPoint[1]+3*tubeSpacing/4f);
			g.DrawLine(new Pen(brush, 1), topLeft, topRight);
			g.DrawLine(new Pen(brush, 1), botLeft, botRight);
		}

		/// <summary>
		/// Draws Up to down tubing section in double serpentine layout
		/// </summary>
		/// <param name="g">Graphics Object</param>
		/// <param name="thisPoint">The position matrix</param>
		/// <param name="brush">the brush to parint with</param>
		private void DrawUpToDown(Graphics g, int[] thisPoint, Brush brush)
		{
			thisPoint[0] = (int)this.areaGridLocation.X + thisPoint[0]*tubeSpacing;
			thisPoint[1] = (int)this.areaGridLocation.Y + thisPoint[1]*tubeSpacing;
			PointF topLeft = new PointF(thisPoint[0] + tubeSpacing/4f, thisPoint[1]);
			PointF botLeft = new PointF(thisPoint[0] + tubeSpacing/4f, thisPoint[1]+tubeSpacing);
			PointF topRight = new PointF(thisPoint[0] + 3*tubeSpacing/4f, thisPoint[1]);
			PointF botRight = new PointF(thisPoint[0] + 3*tubeSpacing/4f, thisPoint[1]+tubeSpacing);
			g.DrawLine(new Pen(brush, 1), topLeft, botLeft);
			g.DrawLine(new Pen(brush, 1), topRight, botRight);
		}

		/// <summary>
		/// Draws Left to Right tubing section in single serpentine style
		/// </summary>
		/// <param name="g">Graphics Object</param>
		/// <param name="thisPoint">The position matrix</param>
		/// <param name="brush">the brush to parint with</param>
		private void DrawLeftToRightSS(Graphics g, int[] thisPoint, Brush brush)
		{
			thisPoint[0] = (int)this.areaGridLocation.X + thisPoint[0]*tubeSpacing/2;
			thisPoint[1] = (int)this.areaGridLocation.Y + thisPoint[1]*tubeSpacing/2;
			PointF left = new PointF(thisPoint[0], thisPoint[1]+tubeSpacing/4f);
			// The line runs at a quarter spacing, which is the vertical middle of a half-size
			// cell.
			PointF right = new PointF(thisPoint[0]+tubeSpacing/2f, thisPoint[1]+tubeSpacing/4f);
			g.DrawLine(new Pen(brush, 1), left, right);
		}

		/// <summary>
		/// Draws Up to Down tubing section in single serpentine style
		/// </summary>
		/// <param name="g">Graphics Object</param>
		/// <param name="thisPoint">The position matrix</param>
		/// <param name="brush">the brush to parint with</param>
		private void DrawUpToDownSS(Graphics g, int[] thisPoint, Brush brush)
		{
			thisPoint[0] = (int)this.areaGridLocation.X + thisPoint[0]*tubeSpacing/2;
			thisPoint[1] = (int)this.areaGridLocation.Y + thisPoint[1]*tubeSpacing/2;
			PointF top = new PointF(thisPoint[0] + tubeSpacing/4f, thisPoint[1]);
			PointF bot = new PointF(thisPoint[0] + tubeSpacing/4f, thisPoint[1]+tubeSpacing/2f);
			g.DrawLine(new Pen(brush, 1), top, bot);
		}

		/// <summary>
		/// Draws the manifold section before the layout shape begins.  Starts from the given 
		/// area marker point.  Directions run perpendicular to that inital manifold point.
		/// </summary>
		/// <param name="style">The tubing run style</param>
		private void DrawManifold(Graphics g, Brush brush, DFS.TubingRunStyle style)
		{
			switch (style)
			{
				case DFS.TubingRunStyle.RunRightWayTubing:
					this.DrawManifoldRunRightTubing(g, brush);
					break;
				case DFS.TubingRunStyle.RunLeftWayTubing:
					this.DrawManifoldRunLeftTubing(g, brush);
					break;
				case DFS.TubingRunStyle.RunRightWayAlt:
				case DFS.TubingRunStyle.RunLeftWayAlt:
					this.DrawManifoldAltTubingRightSide(g, brush, style);
					this.DrawManifoldAltTubingLeftSide(g, brush, style);
					break;
			}
		}

		/// <summary>
		/// Draws a manifold location in the room that is running tubing to the right
		/// </summary>
		/// <param name="g">The Graphics object</param>
		/// <param name="brush">The Brush object</param>
		private void DrawManifoldRunRightTubing(Graphics g, Brush brush)
		{
			int[] location = new int[2];
			PointF cornerOne, cornerTwo, cornerThree, cornerFour;
			location[0] = (int)areaGridLocation.X + manifoldLocation[0]*tubeSpacing;
			location[1] = (int)areaGridLocation.Y + manifoldLocation[1]*tubeSpacing;

			switch (this.manifoldDirection)
			{
				case DFS.Direction.South: 
					// The leads start one cell to the right of the manifold cell.
					location[0] += tubeSpacing;
					for (int i = 0; i < this.numOfCircuits; i++)
					{
						// Each lead pair shifts 2 pixels so that the stacked leads do not overlap.
						// The two lines of a pair sit 1 pixel apart and stand for supply and
						// return.
						cornerOne = new PointF(location[0]-2*i, location[1]);
						// Lead i drops to row numOfCircuits-i-1, so the first lead reaches
						// furthest. Example: with 3 circuits, lead 0 ends 2 cells plus three
						// quarters down.
						cornerTwo = new PointF(location[0]-2*i, location[1] + (this.numOfCircuits-i-1)*tubeSpacing + 3*tubeSpacing/4f);
						cornerThree = new PointF(location[0]-2*i-1, location[1]);
						cornerFour = new PointF(location[0]-2*i-1, location[1] + (this.numOfCircuits-i-1)*tubeSpacing + tubeSpacing/4f);
						g.DrawLine(new Pen(brush, 0.5f), cornerOne, cornerTwo);
						g.DrawLine(new Pen(brush, 0.5f), cornerThree, cornerFour);
                        
						cornerOne = cornerTwo;
						// The horizontal part runs one spacing back to reach the start column of
						// the circuit.
						cornerTwo = new PointF(location[0]-tubeSpacing, location[1] + (this.numOfCircuits-i-1)*tubeSpacing + 3*tubeSpacing/4f);
						cornerThree = cornerFour;
						cornerFour = new PointF(location[0]-tubeSpacing, location[1] + (this.numOfCircuits-i-1)*tubeSpacing + tubeSpacing/4f);
						// The horizontal part is drawn with a default 1-wide pen, the vertical
						// part with a half-width pen.
						g.DrawLine(new Pen(brush), cornerOne, cornerTwo);
						g.DrawLine(new Pen(brush), cornerThree, cornerFour);
					}
					break;
				case DFS.Direction.North:
					location[1] += tubeSpacing;
					for (int i = 0; i < this.numOfCircuits; i++)
					{
						cornerOne = new PointF(location[0]+2*i, location[1]);
						cornerTwo = new PointF(location[0]+2*i, location[1] - (this.numOfCircuits-i)*tubeSpacing + 3*tubeSpacing/4f);
						cornerThree = new PointF(location[0]+2*i-1, location[1]);
						cornerFour = new PointF(location[0]+2*i-1, location[1] - (this.numOfCircuits-i)*tubeSpacing + tubeSpacing/4f);
						g.DrawLine(new Pen(brush, 0.5f), cornerOne, cornerTwo);
						g.DrawLine(new Pen(brush, 0.5f), cornerThree, cornerFour);
                        
						cornerOne = cornerTwo;
						cornerTwo = new PointF(location[0] + tubeSpacing, location[1] - (this.numOfCircuits-i)*tubeSpacing + 3*tubeSpacing/4f);
						cornerThree = cornerFour;
						cornerFour = new PointF(location[0] + tubeSpacing, location[1] - (this.numOfCircuits-i)*tubeSpacing + tubeSpacing/4f);
						g.DrawLine(new Pen(brush), cornerOne, cornerTwo);
						g.DrawLine(new Pen(brush), cornerThree, cornerFour);
					}
					break;
				case DFS.Direction.East:
					for (int i = 0; i < this.numOfCircuits; i++)
					{
						cornerOne = new PointF(location[0], location[1]+2*i);
						cornerTwo = new PointF(location[0]+(this.numOfCircuits-i-1)*tubeSpacing+3*tubeSpacing/4f, location[1]+2*i);
						cornerThree = new PointF(location[0], location[1]+2*i+1);
						cornerFour = new PointF(location[0]+(this.numOfCircuits-i-1)*tubeSpacing+tubeSpacing/4f, location[1]+2*i+1);
						g.DrawLine(new Pen(brush, 0.5f), cornerOne, cornerTwo);
						g.DrawLine(new Pen(brush, 0.5f), cornerThree, cornerFour);
                        
						cornerOne = cornerTwo;
						cornerTwo = new PointF(location[0]+(this.numOfCircuits-i-1)*tubeSpacing+3*tubeSpacing/4f, location[1]+tubeSpacing);
						cornerThree = cornerFour;
						cornerFour = new PointF(location[0]+(this.numOfCircuits-i-1)*tubeSpacing+tubeSpacing/4f, location[1]+tubeSpacing);
						g.DrawLine(new Pen(brush), cornerOne, cornerTwo);
						g.DrawLine(new Pen(brush), cornerThree, cornerFour);
					}
					break;
				case DFS.Direction.West:
					location[0] += tubeSpacing;
					location[1] += tubeSpacing;
					for (int i = 0; i < this.numOfCircuits; i++)
					{
						cornerOne = new PointF(location[0], location[1]-(2*i+1));
						cornerTwo = new PointF(location[0]-(this.numOfCircuits-i)*tubeSpacing+3*tubeSpacing/4f, location[1]-(2*i+1));
						cornerThree = new PointF(location[0], location[1]-2*i);
						cornerFour = new PointF(location[0]-(this.numOfCircuits-i)*tubeSpacing+tubeSpacing/4f, location[1]-2*i);
						g.DrawLine(new Pen(brush, 0.5f), cornerOne, cornerTwo);
						g.DrawLine(new Pen(brush, 0.5f), cornerThree, cornerFour);
                        
						cornerOne = cornerTwo;
						cornerTwo = new PointF(location[0]-(this.numOfCircuits-i)*tubeSpacing+3*tubeSpacing/4f, location[1]-tubeSpacing);
						cornerThree = cornerFour;
						cornerFour = new PointF(location[0]-(this.numOfCircuits-i)*tubeSpacing+tubeSpacing/4f, location[1]-tubeSpacing);
						g.DrawLine(new Pen(brush), cornerOne, cornerTwo);
						g.DrawLine(new Pen(brush), cornerThree, cornerFour);
					}
					break;
			}
		}

		/// <summary>
		/// Draws a manifold location in the room that is running tubing to the left
		/// </summary>
		/// <param name="g">The Graphics object</param>
		/// <param name="brush">The Brush object</param>
		private void DrawManifoldRunLeftTubing(Graphics g, Brush brush)
		{
			int[] location = new int[2];
			PointF cornerOne, cornerTwo, cornerThree, cornerFour;
			location[0] = (int)areaGridLocation.X + manifoldLocation[0]*tubeSpacing;
			location[1] = (int)areaGridLocation.Y + manifoldLocation[1]*tubeSpacing;

			switch (this.manifoldDirection)
			{
				case DFS.Direction.South: 
					for (int i = 0; i < this.numOfCircuits; i++)
					{
						cornerOne = new PointF(location[0]+2*i, location[1]);
						cornerTwo = new PointF(location[0]+2*i, location[1] + (this.numOfCircuits-i-1)*tubeSpacing + 3*tubeSpacing/4f);
						cornerThree = new PointF(location[0]+2*i+1, location[1]);
						cornerFour = new PointF(location[0]+2*i+1, location[1] + (this.numOfCircuits-i-1)*tubeSpacing + tubeSpacing/4f);
						g.DrawLine(new Pen(brush, 0.5f), cornerOne, cornerTwo);
						g.DrawLine(new Pen(brush, 0.5f), cornerThree, cornerFour);
                        
						cornerOne = cornerTwo;
						cornerTwo = new PointF(location[0]+tubeSpacing, location[1] + (this.numOfCircuits-i-1)*tubeSpacing + 3*tubeSpacing/4f);
						cornerThree = cornerFour;
						cornerFour = new PointF(location[0]+tubeSpacing, location[1] + (this.numOfCircuits-i-1)*tubeSpacing + tubeSpacing/4f);
						g.DrawLine(new Pen(brush), cornerOne, cornerTwo);
						g.DrawLine(new Pen(brush), cornerThree, cornerFour);
					}
					break;
				case DFS.Direction.North:
					location[0] += tubeSpacing;
					location[1] += tubeSpacing;
					for (int i = 0; i < this.numOfCircuits; i++)
					{
						cornerOne = new PointF(location[0]-2*i-1, location[1]);
						cornerTwo = new PointF(location[0]-2*i-1, location[1] - (this.numOfCircuits-i)*tubeSpacing + 3*tubeSpacing/4f);
						cornerThree = new PointF(location[0]-2*i, location[1]);
						cornerFour = new PointF(location[0]-2*i, location[1] - (this.numOfCircuits-i)*tubeSpacing + tubeSpacing/4f);
						g.DrawLine(new Pen(brush, 0.5f), cornerOne, cornerTwo);
						g.DrawLine(new Pen(brush, 0.5f), cornerThree, cornerFour);
                        
						cornerOne = cornerTwo;
						cornerTwo = new PointF(location[0] - tubeSpacing, location[1] - (this.numOfCircuits-i)*tubeSpacing + 3*tubeSpacing/4f);
						cornerThree = cornerFour;
						cornerFour = new PointF(location[0] - tubeSpacing, location[1] - (this.numOfCircuits-i)*tubeSpacing + tubeSpacing/4f);
						g.DrawLine(new Pen(brush), cornerOne, cornerTwo);
						g.DrawLine(new Pen(brush), cornerThree, cornerFour);
					}
					break;
				case DFS.Direction.East:
					location[1] += tubeSpacing;
					for (int i = 0; i < this.numOfCircuits; i++)
					{
						cornerOne = new PointF(location[0], location[1]-2*i);
						cornerTwo = new PointF(location[0]+(this.numOfCircuits-i-1)*tubeSpacing+3*tubeSpacing/4f, location[1]-2*i);
						cornerThree = new PointF(location[0], location[1]-2*i-1);
						cornerFour = new PointF(location[0]+(this.numOfCircuits-i-1)*tubeSpacing+tubeSpacing/4f, location[1]-2*i-1);
						g.DrawLine(new Pen(brush, 0.5f), cornerOne, cornerTwo);
						g.DrawLine(new Pen(brush, 0.5f), cornerThree, cornerFour);
                        
						cornerOne = cornerTwo;
						cornerTwo = new PointF(location[0]+(this.numOfCircuits-i-1)*tubeSpacing+3*tubeSpacing/4f, location[1]-tubeSpacing);
						cornerThree = cornerFour;
						cornerFour = new PointF(location[0]+(this.numOfCircuits-i-1)*tubeSpacing+tubeSpacing/4f, location[1]-tubeSpacing);
						g.DrawLine(new Pen(brush), cornerOne, cornerTwo);
						g.DrawLine(new Pen(brush), cornerThree, cornerFour);
					}
					break;
				case DFS.Direction.West:
					location[0] += tubeSpacing;
					for (int i = 0; i < this.numOfCircuits; i++)
					{
						cornerOne = new PointF(location[0], location[1]+2*i+1);
						cornerTwo = new PointF(location[0]-(this.numOfCircuits-i)*tubeSpacing+3*tubeSpacing/4f, location[1]+2*i+1);
						cornerThree = new PointF(location[0], location[1]+2*i);
						cornerFour = new PointF(location[0]-(this.numOfCircuits-i)*tubeSpacing+tubeSpacing/4f, location[1]+2*i);
						g.DrawLine(new Pen(brush, 0.5f), cornerOne, cornerTwo);
						g.DrawLine(new Pen(brush, 0.5f), cornerThree, cornerFour);
                        
						cornerOne = cornerTwo;
						cornerTwo = new PointF(location[0]-(this.numOfCircuits-i)*tubeSpacing+3*tubeSpacing/4f, location[1]+tubeSpacing);
						cornerThree = cornerFour;
						cornerFour = new PointF(location[0]-(this.numOfCircuits-i)*tubeSpacing+tubeSpacing/4f, location[1]+tubeSpacing);
						g.DrawLine(new Pen(brush), cornerOne, cornerTwo);
						g.DrawLine(new Pen(brush), cornerThree, cornerFour);
					}
					break;
			}
		}

		/// <summary>
		/// Draws the manifold for a alt tubing run to the right side
		/// </summary>
		/// <param name="g"></param>
		/// <param name="brush"></param>
		/// <param name="style"></param>
		private void DrawManifoldAltTubingRightSide(Graphics g, Brush brush, DFS.TubingRunStyle style)
		{
			int[] location = new int[2];
			PointF cornerOne, cornerTwo, cornerThree;
			int leadCount = 0;
			if(style == DFS.TubingRunStyle.RunRightWayAlt)
				leadCount = (int)Math.Ceiling((double)this.numOfCircuits / 2);
			else
				leadCount = (int)Math.Floor((double)this.numOfCircuits / 2);
			location[0] = (int)(areaGridLocation.X + (manifoldLocation[0]+0.5)*tubeSpacing);
			location[1] = (int)(areaGridLocation.Y + (manifoldLocation[1]+1)*tubeSpacing);
			for(int i = 0; i < leadCount; i++)
			{
				switch (this.manifoldDirection)
				{
					case DFS.Direction.North: 
						// Recomputed in every branch, so the values set before the loop only
						// matter when the direction matches no case.
						location[0] = (int)(areaGridLocation.X + (manifoldLocation[0]+0.5)*tubeSpacing);
						location[1] = (int)(areaGridLocation.Y + (manifoldLocation[1]+1)*tubeSpacing);
						cornerOne = new PointF(location[0], location[1]);
						// Both legs of a lead fan out from one manifold point to the quarter and
						// three-quarter lines of circuit i's cell.
						cornerTwo = new PointF(location[0]+tubeSpacing/2, location[1]-i*tubeSpacing-3*tubeSpacing/4f);
						cornerThree = new PointF(location[0]+tubeSpacing/2, location[1]-i*tubeSpacing-tubeSpacing/4f);
						g.DrawLine(new Pen(brush, 0.5f), cornerOne, cornerTwo);
						g.DrawLine(new Pen(brush, 0.5f), cornerOne, cornerThree);
						break;
					case DFS.Direction.East:
						location[0] = (int)(areaGridLocation.X + manifoldLocation[0]*tubeSpacing);
						location[1] = (int)(areaGridLocation.Y + (manifoldLocation[1]+0.5)*tubeSpacing);
						cornerOne = new PointF(location[0], location[1]);
						cornerTwo = new PointF(location[0]+i*tubeSpacing+3*tubeSpacing/4f, location[1]+tubeSpacing/2);
						cornerThree = new PointF(location[0]+i*tubeSpacing+tubeSpacing/4f, location[1]+tubeSpacing/2);
						g.DrawLine(new Pen(brush, 0.5f), cornerOne, cornerTwo);
						g.DrawLine(new Pen(brush, 0.5f), cornerOne, cornerThree);
						break;
					case DFS.Direction.South:
						location[0] = (int)(areaGridLocation.X + (manifoldLocation[0]+0.5)*tubeSpacing);
						location[1] = (int)(areaGridLocation.Y + manifoldLocation[1]*tubeSpacing);
						cornerOne = new PointF(location[0], location[1]);
						cornerTwo = new PointF(location[0]-tubeSpacing/2, location[1]+i*tubeSpacing+3*tubeSpacing/4f);
						cornerThree = new PointF(location[0]-tubeSpacing/2, location[1]+i*tubeSpacing+tubeSpacing/4f);
						g.DrawLine(new Pen(brush, 0.5f), cornerOne, cornerTwo);
						g.DrawLine(new Pen(brush, 0.5f), cornerOne, cornerThree);
						break;
					case DFS.Direction.West:
						location[0] = (int)(areaGridLocation.X + (manifoldLocation[0]+1)*tubeSpacing);
						location[1] = (int)(areaGridLocation.Y + (manifoldLocation[1]+0.5)*tubeSpacing);
						cornerOne = new PointF(location[0], location[1]);
						cornerTwo = new PointF(location[0]-i*tubeSpacing-3*tubeSpacing/4f, location[1]-tubeSpacing/2);
						cornerThree = new PointF(location[0]-i*tubeSpacing-tubeSpacing/4f, location[1]-tubeSpacing/2);
						g.DrawLine(new Pen(brush, 0.5f), cornerOne, cornerTwo);
						g.DrawLine(new Pen(brush, 0.5f), cornerOne, cornerThree);
						break;
				}
			}
		}

		/// <summary>
		/// Draws the manifold for a alt tubing run to the left side
		/// </summary>
		/// <param name="g"></param>
		/// <param name="brush"></param>
		/// <param name="style"></param>
		private void DrawManifoldAltTubingLeftSide(Graphics g, Brush brush, DFS.TubingRunStyle style)
		{
			int[] location = new int[2];
			PointF cornerOne, cornerTwo, cornerThree;
			int leadCount = 0;
			if(style == DFS.TubingRunStyle.RunLeftWayAlt)
				leadCount = (int)Math.Ceiling((double)this.numOfCircuits / 2);
			else
				leadCount = (int)Math.Floor((double)this.numOfCircuits / 2);
			location[0] = (int)(areaGridLocation.X + (manifoldLocation[0]+0.5)*tubeSpacing);
			location[1] = (int)(areaGridLocation.Y + (manifoldLocation[1]+1)*tubeSpacing);
			for(int i = 0; i < leadCount; i++)
			{
				switch (this.manifoldDirection)
				{
					case DFS.Direction.North: 
						location[0] = (int)(areaGridLocation.X + (manifoldLocation[0]+0.5)*tubeSpacing);
						location[1] = (int)(areaGridLocation.Y + (manifoldLocation[1]+1)*tubeSpacing);
						cornerOne = new PointF(location[0], location[1]);
						cornerTwo = new PointF(location[0]-tubeSpacing/2, location[1]-i*tubeSpacing-3*tubeSpacing/4f);
						cornerThree = new PointF(location[0]-tubeSpacing/2, location[1]-i*tubeSpacing-tubeSpacing/4f);
						g.DrawLine(new Pen(brush, 0.5f), cornerOne, cornerTwo);
						g.DrawLine(new Pen(brush, 0.5f), cornerOne, cornerThree);
						break;
					case DFS.Direction.East:
						location[0] = (int)(areaGridLocation.X + manifoldLocation[0]*tubeSpacing);
						location[1] = (int)(areaGridLocation.Y + (manifoldLocation[1]+0.5)*tubeSpacing);
						cornerOne = new PointF(location[0], location[1]);
						cornerTwo = new PointF(location[0]+i*tubeSpacing+3*tubeSpacing/4f, location[1]-tubeSpacing/2);
						cornerThree = new PointF(location[0]+i*tubeSpacing+tubeSpacing/4f, location[1]-tubeSpacing/2);
						g.DrawLine(new Pen(brush, 0.5f), cornerOne, cornerTwo);
						g.DrawLine(new Pen(brush, 0.5f), cornerOne, cornerThree);
						break;
					case DFS.Direction.South:
						location[0] = (int)(areaGridLocation.X + (manifoldLocation[0]+0.5)*tubeSpacing);
						location[1] = (int)(areaGridLocation.Y + manifoldLocation[1]*tubeSpacing);
						cornerOne = new PointF(location[0], location[1]);
						cornerTwo = new PointF(location[0]+tubeSpacing/2, location[1]+i*tubeSpacing+3*tubeSpacing/4f);
						cornerThree = new PointF(location[0]+tubeSpacing/2, location[1]+i*tubeSpacing+tubeSpacing/4f);
						g.DrawLine(new Pen(brush, 0.5f), cornerOne, cornerTwo);
						g.DrawLine(new Pen(brush, 0.5f), cornerOne, cornerThree);
						break;
					case DFS.Direction.West:
						location[0] = (int)(areaGridLocation.X + (manifoldLocation[0]+1)*tubeSpacing);
						location[1] = (int)(areaGridLocation.Y + (manifoldLocation[1]+0.5)*tubeSpacing);
						cornerOne = new PointF(location[0], location[1]);
						cornerTwo = new PointF(location[0]-i*tubeSpacing-3*tubeSpacing/4f, location[1]+tubeSpacing/2);
						cornerThree = new PointF(location[0]-i*tubeSpacing-tubeSpacing/4f, location[1]+tubeSpacing/2);
						g.DrawLine(new Pen(brush, 0.5f), cornerOne, cornerTwo);
						g.DrawLine(new Pen(brush, 0.5f), cornerOne, cornerThree);
						break;
				}
			}
		}

		/// <summary>
		/// Builds the DXF entities for the currently shown tubing layout
		/// </summary>
		/// <param name="startCount">The first entity handle to use</param>
		/// <returns>The DXF text of the tubing layout</returns>
		public string CreateDXFString(int startCount)
		{
			// The export string is rebuilt from scratch, so a second call does not append to the
			// first export.
			this.DXFFileString = "";
			this.entityCount = startCount;
			int circuit = 0;
			int[] lastPoint = null;
			int[] thisPoint = new int[2];
			int[] nextPoint = null;

			// Export the beginning of each run first
			if(this.TubingCircuits == this.RightCircuitList)
				this.entityCount = this.CreateManifoldString(this.entityCount, DFS.TubingRunStyle.RunRightWayTubing);
			if(this.TubingCircuits == this.LeftCircuitList)
				this.entityCount = this.CreateManifoldString(this.entityCount, DFS.TubingRunStyle.RunLeftWayTubing);
			if(this.TubingCircuits == this.AltRightCircuitList)
				this.entityCount = this.CreateManifoldString(this.entityCount, DFS.TubingRunStyle.RunRightWayAlt);
			if(this.TubingCircuits == this.AltLeftCircuitList)
				this.entityCount = this.CreateManifoldString(this.entityCount, DFS.TubingRunStyle.RunLeftWayAlt);
			// One handle is skipped after the manifold leads, so the first section's handle never
			// equals the last lead's SEQEND handle.
			this.entityCount++;

			// Loop through each circuit
			foreach (ArrayList tubingArrayList in TubingCircuits)
			{
				for (int i = 0; i < tubingArrayList.Count; i++)
				{
					// thisPoint is reused, and each CreateString method converts it in place to
					// screen coordinates.
					thisPoint[0] = ((int[])tubingArrayList[i])[0];
					thisPoint[1] = ((int[])tubingArrayList[i])[1];

					if (i == 0)
						lastPoint = null;
					else
					{
						lastPoint = new int[2];
						lastPoint[0] = ((int[])tubingArrayList[i - 1])[0];
						lastPoint[1] = ((int[])tubingArrayList[i - 1])[1];
					}
					if (i >= tubingArrayList.Count - 1)
						nextPoint = null;
					else
					{
						nextPoint = new int[2];
						nextPoint[0] = ((int[])tubingArrayList[i + 1])[0];
						nextPoint[1] = ((int[])tubingArrayList[i + 1])[1];
					}

					// Each section returns its last used handle, and the increment below moves to
					// the next free one.
					this.entityCount = this.CreateSectionString(lastPoint, thisPoint, nextPoint, this.entityCount, circuit);
					this.entityCount++;
				}
				circuit++;
			}
			// The field now holds how many handles this export advanced, relative to startCount.
			this.entityCount -= startCount;
			return this.DXFFileString;
		}

		/// <summary>
		/// Finds the shape of a tubing section and exports it to the DXF string
		/// </summary>
		/// <returns>The next entity handle</returns>
		private int CreateSectionString(int[] lastPoint, int[] thisPoint, int[] nextPoint, int entityCount, int circuit)
		{
			// This decision matches DrawTubingSection line for line, so a change made in one must
			// be made in the other or the export will differ from the screen.
			DFS.Direction lastDirection = DFS.GetDirection((((int)this.manifoldDirection)+2)%4);
			DFS.Direction nextDirection = DFS.Direction.South;
			bool doubleEnd = false;
			if(lastPoint == null)
			{
				if(this.TubingCircuits == this.RightCircuitList)
					lastDirection = DFS.TurnLeft(this.manifoldDirection);
				if(this.TubingCircuits == this.LeftCircuitList)
					lastDirection = DFS.TurnRight(this.manifoldDirection);
				if(this.TubingCircuits == this.AltRightCircuitList)
				{
					if(circuit%2 == 0)
						lastDirection = DFS.TurnLeft(this.manifoldDirection);
					else
						lastDirection = DFS.TurnRight(this.manifoldDirection);
				}
				if(this.TubingCircuits == this.AltLeftCircuitList)
				{
					if(circuit%2 == 0)
						lastDirection = DFS.TurnRight(this.manifoldDirection);
					else
						lastDirection = DFS.TurnLeft(this.manifoldDirection);
				}
			}
			else
			{
				if (lastPoint[0] < thisPoint[0])
					lastDirection = DFS.Direction.West;
				if (lastPoint[0] > thisPoint[0])
					lastDirection = DFS.Direction.East;
				if (lastPoint[1] > thisPoint[1])
					lastDirection = DFS.Direction.South;
				if (lastPoint[1] < thisPoint[1])
					lastDirection = DFS.Direction.North;
			}

			if(nextPoint == null)
			{
				if(this.doubleSerpentine)
				{
					doubleEnd = true;
				}
				else
				{
					if(this.TubingCircuits == this.RightCircuitList)
						nextDirection = DFS.TurnLeft(this.manifoldDirection);
					if(this.TubingCircuits == this.LeftCircuitList)
						nextDirection = DFS.TurnRight(this.manifoldDirection);
					if(this.TubingCircuits == this.AltRightCircuitList)
					{
						if(circuit%2 == 0)
							nextDirection = DFS.TurnLeft(this.manifoldDirection);
						else
							nextDirection = DFS.TurnRight(this.manifoldDirection);
					}
					if(this.TubingCircuits == this.AltLeftCircuitList)
					{
						if(circuit%2 == 0)
							nextDirection = DFS.TurnRight(this.manifoldDirection);
						else
							nextDirection = DFS.TurnLeft(this.manifoldDirection);
					}
				}
			}
			else
			{
				if (nextPoint[0] < thisPoint[0])
					nextDirection = DFS.Direction.West;
				if (nextPoint[0] > thisPoint[0])
					nextDirection = DFS.Direction.East;
				if (nextPoint[1] > thisPoint[1])
					nextDirection = DFS.Direction.South;
				if (nextPoint[1] < thisPoint[1])
					nextDirection = DFS.Direction.North;
			}

			// Dead ends
			if(doubleEnd && this.doubleSerpentine)
			{
				if(lastDirection == DFS.Direction.West)
					return this.CreateStringLeftToEnd(thisPoint, entityCount);
				if(lastDirection == DFS.Direction.East)
					return this.CreateStringRightToEnd(thisPoint, entityCount);
				if(lastDirection == DFS.Direction.North)
					return this.CreateStringUpToEnd(thisPoint, entityCount);
				if(lastDirection == DFS.Direction.South)
					return this.CreateStringDownToEnd(thisPoint, entityCount);
			}

			if( (lastDirection == DFS.Direction.West && nextDirection == DFS.Direction.North) ||
				(lastDirection == DFS.Direction.North && nextDirection == DFS.Direction.West)) // left - up
			{
				if(this.doubleSerpentine)
					return this.CreateStringLeftToUp(thisPoint, entityCount);
				return this.CreateStringLeftToUpSS(thisPoint, entityCount);
			}
			if( (lastDirection == DFS.Direction.West && nextDirection == DFS.Direction.East) ||
				(lastDirection == DFS.Direction.East && nextDirection == DFS.Direction.West)) // left - right
			{
				if(this.doubleSerpentine)
					return this.CreateStringLeftToRight(thisPoint, entityCount);
				return this.CreateStringLeftToRightSS(thisPoint, entityCount);
			}
			if( (lastDirection == DFS.Direction.West && nextDirection == DFS.Direction.South) ||
				(lastDirection == DFS.Direction.South && nextDirection == DFS.Direction.West)) // left - down
			{
				if(this.doubleSerpentine)
					return this.CreateStringLeftToDown(thisPoint, entityCount);
				return this.CreateStringLeftToDownSS(thisPoint, entityCount);
			}
			if( (lastDirection == DFS.Direction.North && nextDirection == DFS.Direction.East) ||
				(lastDirection == DFS.Direction.East && nextDirection == DFS.Direction.North)) // up - right
			{
				if(this.doubleSerpentine)
					return this.CreateStringRightToUp(thisPoint, entityCount);
				return this.CreateStringRightToUpSS(thisPoint, entityCount);
			}
			if( (lastDirection == DFS.Direction.East && nextDirection == DFS.Direction.South) ||
				(lastDirection == DFS.Direction.South && nextDirection == DFS.Direction.East)) // right - down
			{
				if(this.doubleSerpentine)
					return this.CreateStringRightToDown(thisPoint, entityCount);
				return this.CreateStringRightToDownSS(thisPoint, entityCount);
			}
			if( (lastDirection == DFS.Direction.North && nextDirection == DFS.Direction.South) ||
				(lastDirection == DFS.Direction.South && nextDirection == DFS.Direction.North)) // up - down
			{
				if(this.doubleSerpentine)
					return this.CreateStringUpToDown(thisPoint, entityCount);
				return this.CreateStringUpToDownSS(thisPoint, entityCount);
			}
			// No shape matches (as DrawTubingSection draws none): nothing is written, and the
			// handle count carries on.
			return entityCount;
		}

		/// <summary>
		/// Exports a left to right section of double serpentine tubing
		/// </summary>
		private int CreateStringLeftToRight(int[] thisPoint, int entityCount)
		{
			thisPoint[0] = (int)this.areaGridLocation.X + thisPoint[0]*tubeSpacing;
			thisPoint[1] = (int)this.areaGridLocation.Y + thisPoint[1]*tubeSpacing;
			PointF topLeft = new PointF(thisPoint[0], thisPoint[1]+tubeSpacing/4f);
			PointF topRight = new PointF(thisPoint[0]+tubeSpacing, thisPoint[1]+tubeSpacing/4f);
			PointF botLeft = new PointF(thisPoint[0], thisPoint[1]+3*tubeSpacing/4f);
			PointF botRight = new PointF(thisPoint[0]+tubeSpacing, thisPoint[1]+3*tubeSpacing/4f);
			// Each two-point polyline takes 4 handles: POLYLINE, 2 VERTEX and SEQEND. Starting the
			// second at +4 and returning +8 keeps the two segments from sharing handles.
			this.AddDXFSegment(entityCount, topLeft, topRight, null);
			this.AddDXFSegment(entityCount + 4, botLeft, botRight, null);
			return entityCount + 8;
		}

		/// <summary>
		/// Exports an up to down section of double serpentine tubing
		/// </summary>
		private int CreateStringUpToDown(int[] thisPoint, int entityCount)
		{
			thisPoint[0] = (int)this.areaGridLocation.X + thisPoint[0]*tubeSpacing;
			thisPoint[1] = (int)this.areaGridLocation.Y + thisPoint[1]*tubeSpacing;
			PointF topLeft = new PointF(thisPoint[0] + tubeSpacing/4f, thisPoint[1]);
			PointF botLeft = new PointF(thisPoint[0] + tubeSpacing/4f, thisPoint[1]+tubeSpacing);
			PointF topRight = new PointF(thisPoint[0] + 3*tubeSpacing/4f, thisPoint[1]);
			PointF botRight = new PointF(thisPoint[0] + 3*tubeSpacing/4f, thisPoint[1]+tubeSpacing);
			this.AddDXFSegment(entityCount, topLeft, botLeft, null);
			this.AddDXFSegment(entityCount + 4, topRight, botRight, null);
			return entityCount + 8;
		}

		/// <summary>
		/// Exports a left to right section of single serpentine tubing
		/// </summary>
		private int CreateStringLeftToRightSS(int[] thisPoint, int entityCount)
		{
			thisPoint[0] = (int)this.areaGridLocation.X + thisPoint[0]*tubeSpacing/2;
			thisPoint[1] = (int)this.areaGridLocation.Y + thisPoint[1]*tubeSpacing/2;
			PointF left = new PointF(thisPoint[0], thisPoint[1]+tubeSpacing/4f);
			PointF right = new PointF(thisPoint[0]+tubeSpacing/2f, thisPoint[1]+tubeSpacing/4f);
			// Example: entityCount 10 writes handles 11 to 14 and returns 14.
			return this.AddDXFSegment(entityCount + 1, left, right, null);
		}

		/// <summary>
		/// Exports an up to down section of single serpentine tubing
		/// </summary>
		private int CreateStringUpToDownSS(int[] thisPoint, int entityCount)
		{
			thisPoint[0] = (int)this.areaGridLocation.X + thisPoint[0]*tubeSpacing/2;
			thisPoint[1] = (int)this.areaGridLocation.Y + thisPoint[1]*tubeSpacing/2;
			PointF top = new PointF(thisPoint[0] + tubeSpacing/4f, thisPoint[1]);
			PointF bot = new PointF(thisPoint[0] + tubeSpacing/4f, thisPoint[1]+tubeSpacing/2f);
			return this.AddDXFSegment(entityCount + 1, top, bot, null);
		}

		/// <summary>
		/// Exports a left to up bend of double serpentine tubing
		/// </summary>
		private int CreateStringLeftToUp(int[] thisPoint, int entityCount)
		{
			thisPoint[0] = (int)this.areaGridLocation.X + thisPoint[0]*tubeSpacing;
			thisPoint[1] = (int)this.areaGridLocation.Y + thisPoint[1]*tubeSpacing;
			PointF innerStart = new PointF(thisPoint[0], thisPoint[1]+tubeSpacing/4f);
			PointF innerEnd = new PointF(thisPoint[0]+tubeSpacing/4f, thisPoint[1]);
			PointF outerStart = new PointF(thisPoint[0], thisPoint[1]+3*tubeSpacing/4f);
			PointF outerEnd = new PointF(thisPoint[0]+3*tubeSpacing/4f, thisPoint[1]);
			// In DXF the bulge is the tangent of a quarter of the arc's included angle, and tan(90
			// degrees / 4) ≈ 0.4142 gives a quarter circle. The sign picks counter-clockwise
			// (positive) or clockwise, after the Y flip.
			this.AddDXFSegment(entityCount, innerStart, innerEnd, "0.4142135623730951");
			this.AddDXFSegment(entityCount + 4, outerStart, outerEnd, "0.4142135623730951");
			return entityCount + 8;
		}

		/// <summary>
		/// Exports a left to down bend of double serpentine tubing
		/// </summary>
		private int CreateStringLeftToDown(int[] thisPoint, int entityCount)
		{
			thisPoint[0] = (int)this.areaGridLocation.X + thisPoint[0]*tubeSpacing;
			thisPoint[1] = (int)this.areaGridLocation.Y + thisPoint[1]*tubeSpacing;
			PointF outerStart = new PointF(thisPoint[0], thisPoint[1]+tubeSpacing/4f);
			PointF innerEnd = new PointF(thisPoint[0]+tubeSpacing/4f, thisPoint[1]+tubeSpacing);
			PointF innerStart = new PointF(thisPoint[0], thisPoint[1]+3*tubeSpacing/4f);
			PointF outerEnd = new PointF(thisPoint[0]+3*tubeSpacing/4f, thisPoint[1]+tubeSpacing);
			this.AddDXFSegment(entityCount, outerStart, outerEnd, "-0.4142135623730951");
			this.AddDXFSegment(entityCount + 4, innerStart, innerEnd, "-0.4142135623730951");
			return entityCount + 8;
		}

		/// <summary>
		/// Exports a right to up bend of double serpentine tubing
		/// </summary>
		private int CreateStringRightToUp(int[] thisPoint, int entityCount)
		{
			thisPoint[0] = (int)this.areaGridLocation.X + thisPoint[0]*tubeSpacing;
			thisPoint[1] = (int)this.areaGridLocation.Y + thisPoint[1]*tubeSpacing;
			PointF innerStart = new PointF(thisPoint[0]+tubeSpacing, thisPoint[1]+tubeSpacing/4f);
			PointF innerEnd = new PointF(thisPoint[0]+3*tubeSpacing/4f, thisPoint[1]);
			PointF outerStart = new PointF(thisPoint[0]+tubeSpacing, thisPoint[1]+3*tubeSpacing/4f);
			PointF outerEnd = new PointF(thisPoint[0]+tubeSpacing/4f, thisPoint[1]);
			this.AddDXFSegment(entityCount, innerStart, innerEnd, "-0.4142135623730951");
			this.AddDXFSegment(entityCount + 4, outerStart, outerEnd, "-0.4142135623730951");
			return entityCount + 8;
		}

		/// <summary>
		/// Exports a right to down bend of double serpentine tubing
		/// </summary>
		private int CreateStringRightToDown(int[] thisPoint, int entityCount)
		{
			thisPoint[0] = (int)this.areaGridLocation.X + thisPoint[0]*tubeSpacing;
			thisPoint[1] = (int)this.areaGridLocation.Y + thisPoint[1]*tubeSpacing;
			PointF outerStart = new PointF(thisPoint[0]+tubeSpacing, thisPoint[1]+tubeSpacing/4f);
			PointF outerEnd = new PointF(thisPoint[0]+tubeSpacing/4f, thisPoint[1]+tubeSpacing);
			PointF innerStart = new PointF(thisPoint[0]+tubeSpacing, thisPoint[1]+3*tubeSpacing/4f);
			PointF innerEnd = new PointF(thisPoint[0]+3*tubeSpacing/4f, thisPoint[1]+tubeSpacing);
			this.AddDXFSegment(entityCount, outerStart, outerEnd, "0.4142135623730951");
			this.AddDXFSegment(entityCount + 4, innerStart, innerEnd, "0.4142135623730951");
			return entityCount + 8;
		}

		/// <summary>
		/// Exports a left to up bend of single serpentine tubing
		/// </summary>
		private int CreateStringLeftToUpSS(int[] thisPoint, int entityCount)
		{
			thisPoint[0] = (int)this.areaGridLocation.X + thisPoint[0]*tubeSpacing/2;
			thisPoint[1] = (int)this.areaGridLocation.Y + thisPoint[1]*tubeSpacing/2;
			PointF start = new PointF(thisPoint[0], thisPoint[1]+tubeSpacing/4f);
			PointF end = new PointF(thisPoint[0]+tubeSpacing/4f, thisPoint[1]);
			return this.AddDXFSegment(entityCount + 1, start, end, "0.4142135623730951");
		}

		/// <summary>
		/// Exports a left to down bend of single serpentine tubing
		/// </summary>
		private int CreateStringLeftToDownSS(int[] thisPoint, int entityCount)
		{
			thisPoint[0] = (int)this.areaGridLocation.X + thisPoint[0]*tubeSpacing/2;
			thisPoint[1] = (int)this.areaGridLocation.Y + thisPoint[1]*tubeSpacing/2;
			PointF start = new PointF(thisPoint[0], thisPoint[1]+tubeSpacing/4f);
			PointF end = new PointF(thisPoint[0]+tubeSpacing/4f, thisPoint[1]+tubeSpacing/2f);
			return this.AddDXFSegment(entityCount + 1, start, end, "-0.4142135623730951");
		}

		/// <summary>
		/// Exports a right to up bend of single serpentine tubing
		/// </summary>
		private int CreateStringRightToUpSS(int[] thisPoint, int entityCount)
		{
			thisPoint[0] = (int)this.areaGridLocation.X + thisPoint[0]*tubeSpacing/2;
			thisPoint[1] = (int)this.areaGridLocation.Y + thisPoint[1]*tubeSpacing/2;
			PointF start = new PointF(thisPoint[0]+tubeSpacing/2f, thisPoint[1]+tubeSpacing/4f);
			PointF end = new PointF(thisPoint[0]+tubeSpacing/4f, thisPoint[1]);
			return this.AddDXFSegment(entityCount + 1, start, end, "-0.4142135623730951");
		}

		/// <summary>
		/// Exports a right to down bend of single serpentine tubing
		/// </summary>
		private int CreateStringRightToDownSS(int[] thisPoint, int entityCount)
		{
			thisPoint[0] = (int)this.areaGridLocation.X + thisPoint[0]*tubeSpacing/2;
			thisPoint[1] = (int)this.areaGridLocation.Y + thisPoint[1]*tubeSpacing/2;
			PointF start = new PointF(thisPoint[0]+tubeSpacing/2f, thisPoint[1]+tubeSpacing/4f);
			PointF end = new PointF(thisPoint[0]+tubeSpacing/4f, thisPoint[1]+tubeSpacing/2f);
			return this.AddDXFSegment(entityCount + 1, start, end, "0.4142135623730951");
		}

		/// <summary>
		/// Exports a left to dead end section of double serpentine tubing
		/// </summary>
		private int CreateStringLeftToEnd(int[] thisPoint, int entityCount)
		{
			thisPoint[0] = (int)this.areaGridLocation.X + thisPoint[0]*tubeSpacing;
			thisPoint[1] = (int)this.areaGridLocation.Y + thisPoint[1]*tubeSpacing;
			PointF lineStartOne = new PointF(thisPoint[0], thisPoint[1]+tubeSpacing/4f);
			PointF lineEndOne = new PointF(thisPoint[0]+tubeSpacing/2f, thisPoint[1]+tubeSpacing/4f);
			PointF lineStartTwo = new PointF(thisPoint[0], thisPoint[1]+3*tubeSpacing/4f);
			PointF lineEndTwo = new PointF(thisPoint[0]+tubeSpacing/2f, thisPoint[1]+3*tubeSpacing/4f);
			// This closes the run with a U: the bulge of 1 on the second vertex makes a half
			// circle from the first leg's end to the second's. It takes 6 handles: POLYLINE, 4
			// VERTEX, SEQEND.
			this.AddDXFPolyline(entityCount, new PointF[] {lineStartOne, lineEndOne, lineEndTwo, lineStartTwo},
				new string[] {null, "-1", null, null});
			return entityCount + 6;
		}

		/// <summary>
		/// Exports a right to dead end section of double serpentine tubing
		/// </summary>
		private int CreateStringRightToEnd(int[] thisPoint, int entityCount)
		{
			thisPoint[0] = (int)this.areaGridLocation.X + thisPoint[0]*tubeSpacing;
			thisPoint[1] = (int)this.areaGridLocation.Y + thisPoint[1]*tubeSpacing;
			PointF lineStartOne = new PointF(thisPoint[0]+tubeSpacing, thisPoint[1]+tubeSpacing/4f);
			PointF lineEndOne = new PointF(thisPoint[0]+tubeSpacing/2f, thisPoint[1]+tubeSpacing/4f);
			PointF lineStartTwo = new PointF(thisPoint[0]+tubeSpacing, thisPoint[1]+3*tubeSpacing/4f);
			PointF lineEndTwo = new PointF(thisPoint[0]+tubeSpacing/2f, thisPoint[1]+3*tubeSpacing/4f);
			this.AddDXFPolyline(entityCount, new PointF[] {lineStartOne, lineEndOne, lineEndTwo, lineStartTwo},
				new string[] {null, "1", null, null});
			return entityCount + 6;
		}

		/// <summary>
		/// Exports an up to dead end section of double serpentine tubing
		/// </summary>
		private int CreateStringUpToEnd(int[] thisPoint, int entityCount)
		{
			thisPoint[0] = (int)this.areaGridLocation.X + thisPoint[0]*tubeSpacing;
			thisPoint[1] = (int)this.areaGridLocation.Y + thisPoint[1]*tubeSpacing;
			PointF lineStartOne = new PointF(thisPoint[0]+tubeSpacing/4f, thisPoint[1]);
			PointF lineEndOne = new PointF(thisPoint[0]+tubeSpacing/4f, thisPoint[1]+tubeSpacing/2f);
			PointF lineStartTwo = new PointF(thisPoint[0]+3*tubeSpacing/4f, thisPoint[1]);
			PointF lineEndTwo = new PointF(thisPoint[0]+3*tubeSpacing/4f, thisPoint[1]+tubeSpacing/2f);
			this.AddDXFPolyline(entityCount, new PointF[] {lineStartOne, lineEndOne, lineEndTwo, lineStartTwo},
				new string[] {null, "1", null, null});
			return entityCount + 6;
		}

		/// <summary>
		/// Exports a down to dead end section of double serpentine tubing
		/// </summary>
		private int CreateStringDownToEnd(int[] thisPoint, int entityCount)
		{
			thisPoint[0] = (int)this.areaGridLocation.X + thisPoint[0]*tubeSpacing;
			thisPoint[1] = (int)this.areaGridLocation.Y + thisPoint[1]*tubeSpacing;
			PointF lineStartOne = new PointF(thisPoint[0]+tubeSpacing/4f, thisPoint[1]+tubeSpacing);
			PointF lineEndOne = new PointF(thisPoint[0]+tubeSpacing/4f, thisPoint[1]+tubeSpacing/2f);
			PointF lineStartTwo = new PointF(thisPoint[0]+3*tubeSpacing/4f, thisPoint[1]+tubeSpacing);
			PointF lineEndTwo = new PointF(thisPoint[0]+3*tubeSpacing/4f, thisPoint[1]+tubeSpacing/2f);
			this.AddDXFPolyline(entityCount, new PointF[] {lineStartOne, lineEndOne, lineEndTwo, lineStartTwo},
				new string[] {null, "-1", null, null});
			return entityCount + 6;
		}

		/// <summary>
		/// Exports the manifold section before the layout shape begins
		/// </summary>
		/// <returns>The next entity handle</returns>
		private int CreateManifoldString(int entityCount, DFS.TubingRunStyle style)
		{
			// Each case returns the last handle used, so the caller's increment moves to a free
			// one.
			switch (style)
			{
				case DFS.TubingRunStyle.RunRightWayTubing:
					return this.CreateManifoldRunRightTubing(entityCount);
				case DFS.TubingRunStyle.RunLeftWayTubing:
					return this.CreateManifoldRunLeftTubing(entityCount);
				case DFS.TubingRunStyle.RunRightWayAlt:
				case DFS.TubingRunStyle.RunLeftWayAlt:
					entityCount = this.CreateManifoldAltTubingRightSide(entityCount, style);
					entityCount = this.CreateManifoldAltTubingLeftSide(entityCount, style);
					break;
			}
			return entityCount;
		}

		/// <summary>
		/// Exports a manifold location in the room that is running tubing to the right
		/// </summary>
		private int CreateManifoldRunRightTubing(int entityCount)
		{
			int[] location = new int[2];
			PointF cornerOne, cornerTwo, cornerThree, cornerFour;
			location[0] = (int)areaGridLocation.X + manifoldLocation[0]*tubeSpacing;
			location[1] = (int)areaGridLocation.Y + manifoldLocation[1]*tubeSpacing;

			switch (this.manifoldDirection)
			{
				case DFS.Direction.South:
					location[0] += tubeSpacing;
					for (int i = 0; i < this.numOfCircuits; i++)
					{
						cornerOne = new PointF(location[0]-2*i, location[1]);
						cornerTwo = new PointF(location[0]-2*i, location[1] + (this.numOfCircuits-i-1)*tubeSpacing + 3*tubeSpacing/4f);
						cornerThree = new PointF(location[0]-2*i-1, location[1]);
						cornerFour = new PointF(location[0]-2*i-1, location[1] + (this.numOfCircuits-i-1)*tubeSpacing + tubeSpacing/4f);
						// Each segment starts one past the last SEQEND handle, so the handles of
						// chained segments stay unique and increasing.
						entityCount = this.AddDXFSegment(entityCount + 1, cornerOne, cornerTwo, null);
						entityCount = this.AddDXFSegment(entityCount + 1, cornerThree, cornerFour, null);

						cornerOne = cornerTwo;
						cornerTwo = new PointF(location[0]-tubeSpacing, location[1] + (this.numOfCircuits-i-1)*tubeSpacing + 3*tubeSpacing/4f);
						cornerThree = cornerFour;
						cornerFour = new PointF(location[0]-tubeSpacing, location[1] + (this.numOfCircuits-i-1)*tubeSpacing + tubeSpacing/4f);
						entityCount = this.AddDXFSegment(entityCount + 1, cornerOne, cornerTwo, null);
						entityCount = this.AddDXFSegment(entityCount + 1, cornerThree, cornerFour, null);
					}
					break;
				case DFS.Direction.North:
					location[1] += tubeSpacing;
					for (int i = 0; i < this.numOfCircuits; i++)
					{
						cornerOne = new PointF(location[0]+2*i, location[1]);
						cornerTwo = new PointF(location[0]+2*i, location[1] - (this.numOfCircuits-i)*tubeSpacing + 3*tubeSpacing/4f);
						cornerThree = new PointF(location[0]+2*i-1, location[1]);
						cornerFour = new PointF(location[0]+2*i-1, location[1] - (this.numOfCircuits-i)*tubeSpacing + tubeSpacing/4f);
						entityCount = this.AddDXFSegment(entityCount + 1, cornerOne, cornerTwo, null);
						entityCount = this.AddDXFSegment(entityCount + 1, cornerThree, cornerFour, null);

						cornerOne = cornerTwo;
						cornerTwo = new PointF(location[0] + tubeSpacing, location[1] - (this.numOfCircuits-i)*tubeSpacing + 3*tubeSpacing/4f);
						cornerThree = cornerFour;
						cornerFour = new PointF(location[0] + tubeSpacing, location[1] - (this.numOfCircuits-i)*tubeSpacing + tubeSpacing/4f);
						entityCount = this.AddDXFSegment(entityCount + 1, cornerOne, cornerTwo, null);
						entityCount = this.AddDXFSegment(entityCount + 1, cornerThree, cornerFour, null);
					}
					break;
				case DFS.Direction.East:
					for (int i = 0; i < this.numOfCircuits; i++)
					{
						cornerOne = new PointF(location[0], location[1]+2*i);
						cornerTwo = new PointF(location[0]+(this.numOfCircuits-i-1)*tubeSpacing+3*tubeSpacing/4f, location[1]+2*i);
						cornerThree = new PointF(location[0], location[1]+2*i+1);
						cornerFour = new PointF(location[0]+(this.numOfCircuits-i-1)*tubeSpacing+tubeSpacing/4f, location[1]+2*i+1);
						entityCount = this.AddDXFSegment(entityCount + 1, cornerOne, cornerTwo, null);
						entityCount = this.AddDXFSegment(entityCount + 1, cornerThree, cornerFour, null);

						cornerOne = cornerTwo;
						cornerTwo = new PointF(location[0]+(this.numOfCircuits-i-1)*tubeSpacing+3*tubeSpacing/4f, location[1]+tubeSpacing);
						cornerThree = cornerFour;
						cornerFour = new PointF(location[0]+(this.numOfCircuits-i-1)*tubeSpacing+tubeSpacing/4f, location[1]+tubeSpacing);
						entityCount = this.AddDXFSegment(entityCount + 1, cornerOne, cornerTwo, null);
						entityCount = this.AddDXFSegment(entityCount + 1, cornerThree, cornerFour, null);
					}
					break;
				case DFS.Direction.West:
					location[0] += tubeSpacing;
					location[1] += tubeSpacing;
					for (int i = 0; i < this.numOfCircuits; i++)
					{
						cornerOne = new PointF(location[0], location[1]-(2*i+1));
						cornerTwo = new PointF(location[0]-(this.numOfCircuits-i)*tubeSpacing+3*tubeSpacing/4f, location[1]-(2*i+1));
						cornerThree = new PointF(location[0], location[1]-2*i);
						cornerFour = new PointF(location[0]-(this.numOfCircuits-i)*tubeSpacing+tubeSpacing/4f, location[1]-2*i);
						entityCount = this.AddDXFSegment(entityCount + 1, cornerOne, cornerTwo, null);
						entityCount = this.AddDXFSegment(entityCount + 1, cornerThree, cornerFour, null);

						cornerOne = cornerTwo;
						cornerTwo = new PointF(location[0]-(this.numOfCircuits-i)*tubeSpacing+3*tubeSpacing/4f, location[1]-tubeSpacing);
						cornerThree = cornerFour;
						cornerFour = new PointF(location[0]-(this.numOfCircuits-i)*tubeSpacing+tubeSpacing/4f, location[1]-tubeSpacing);
						entityCount = this.AddDXFSegment(entityCount + 1, cornerOne, cornerTwo, null);
						entityCount = this.AddDXFSegment(entityCount + 1, cornerThree, cornerFour, null);
					}
					break;
			}
			return entityCount;
		}

		/// <summary>
		/// Exports a manifold location in the room that is running tubing to the left
		/// </summary>
		private int CreateManifoldRunLeftTubing(int entityCount)
		{
			int[] location = new int[2];
			PointF cornerOne, cornerTwo, cornerThree, cornerFour;
			location[0] = (int)areaGridLocation.X + manifoldLocation[0]*tubeSpacing;
			location[1] = (int)areaGridLocation.Y + manifoldLocation[1]*tubeSpacing;

			switch (this.manifoldDirection)
			{
				case DFS.Direction.South:
					for (int i = 0; i < this.numOfCircuits; i++)
					{
						cornerOne = new PointF(location[0]+2*i, location[1]);
						cornerTwo = new PointF(location[0]+2*i, location[1] + (this.numOfCircuits-i-1)*tubeSpacing + 3*tubeSpacing/4f);
						cornerThree = new PointF(location[0]+2*i+1, location[1]);
						cornerFour = new PointF(location[0]+2*i+1, location[1] + (this.numOfCircuits-i-1)*tubeSpacing + tubeSpacing/4f);
						entityCount = this.AddDXFSegment(entityCount + 1, cornerOne, cornerTwo, null);
						entityCount = this.AddDXFSegment(entityCount + 1, cornerThree, cornerFour, null);

						cornerOne = cornerTwo;
						cornerTwo = new PointF(location[0]+tubeSpacing, location[1] + (this.numOfCircuits-i-1)*tubeSpacing + 3*tubeSpacing/4f);
						cornerThree = cornerFour;
						cornerFour = new PointF(location[0]+tubeSpacing, location[1] + (this.numOfCircuits-i-1)*tubeSpacing + tubeSpacing/4f);
						entityCount = this.AddDXFSegment(entityCount + 1, cornerOne, cornerTwo, null);
						entityCount = this.AddDXFSegment(entityCount + 1, cornerThree, cornerFour, null);
					}
					break;
				case DFS.Direction.North:
					location[0] += tubeSpacing;
					location[1] += tubeSpacing;
					for (int i = 0; i < this.numOfCircuits; i++)
					{
						cornerOne = new PointF(location[0]-2*i-1, location[1]);
						cornerTwo = new PointF(location[0]-2*i-1, location[1] - (this.numOfCircuits-i)*tubeSpacing + 3*tubeSpacing/4f);
						cornerThree = new PointF(location[0]-2*i, location[1]);
						cornerFour = new PointF(location[0]-2*i, location[1] - (this.numOfCircuits-i)*tubeSpacing + tubeSpacing/4f);
						entityCount = this.AddDXFSegment(entityCount + 1, cornerOne, cornerTwo, null);
						entityCount = this.AddDXFSegment(entityCount + 1, cornerThree, cornerFour, null);

						cornerOne = cornerTwo;
						cornerTwo = new PointF(location[0] - tubeSpacing, location[1] - (this.numOfCircuits-i)*tubeSpacing + 3*tubeSpacing/4f);
						cornerThree = cornerFour;
						cornerFour = new PointF(location[0] - tubeSpacing, location[1] - (this.numOfCircuits-i)*tubeSpacing + tubeSpacing/4f);
						entityCount = this.AddDXFSegment(entityCount + 1, cornerOne, cornerTwo, null);
						entityCount = this.AddDXFSegment(entityCount + 1, cornerThree, cornerFour, null);
					}
					break;
				case DFS.Direction.East:
					location[1] += tubeSpacing;
					for (int i = 0; i < this.numOfCircuits; i++)
					{
						cornerOne = new PointF(location[0], location[1]-2*i);
						cornerTwo = new PointF(location[0]+(this.numOfCircuits-i-1)*tubeSpacing+3*tubeSpacing/4f, location[1]-2*i);
						cornerThree = new PointF(location[0], location[1]-2*i-1);
						cornerFour = new PointF(location[0]+(this.numOfCircuits-i-1)*tubeSpacing+tubeSpacing/4f, location[1]-2*i-1);
						entityCount = this.AddDXFSegment(entityCount + 1, cornerOne, cornerTwo, null);
						entityCount = this.AddDXFSegment(entityCount + 1, cornerThree, cornerFour, null);

						cornerOne = cornerTwo;
						cornerTwo = new PointF(location[0]+(this.numOfCircuits-i-1)*tubeSpacing+3*tubeSpacing/4f, location[1]-tubeSpacing);
						cornerThree = cornerFour;
						cornerFour = new PointF(location[0]+(this.numOfCircuits-i-1)*tubeSpacing+tubeSpacing/4f, location[1]-tubeSpacing);
						entityCount = this.AddDXFSegment(entityCount + 1, cornerOne, cornerTwo, null);
						entityCount = this.AddDXFSegment(entityCount + 1, cornerThree, cornerFour, null);
					}
					break;
				case DFS.Direction.West:
					location[0] += tubeSpacing;
					for (int i = 0; i < this.numOfCircuits; i++)
					{
						cornerOne = new PointF(location[0], location[1]+2*i+1);
						cornerTwo = new PointF(location[0]-(this.numOfCircuits-i)*tubeSpacing+3*tubeSpacing/4f, location[1]+2*i+1);
						cornerThree = new PointF(location[0], location[1]+2*i);
						cornerFour = new PointF(location[0]-(this.numOfCircuits-i)*tubeSpacing+tubeSpacing/4f, location[1]+2*i);
						entityCount = this.AddDXFSegment(entityCount + 1, cornerOne, cornerTwo, null);
						entityCount = this.AddDXFSegment(entityCount + 1, cornerThree, cornerFour, null);

						cornerOne = cornerTwo;
						cornerTwo = new PointF(location[0]-(this.numOfCircuits-i)*tubeSpacing+3*tubeSpacing/4f, location[1]+tubeSpacing);
						cornerThree = cornerFour;
						cornerFour = new PointF(location[0]-(this.numOfCircuits-i)*tubeSpacing+tubeSpacing/4f, location[1]+tubeSpacing);
						entityCount = this.AddDXFSegment(entityCount + 1, cornerOne, cornerTwo, null);
						entityCount = this.AddDXFSegment(entityCount + 1, cornerThree, cornerFour, null);
					}
					break;
			}
			return entityCount;
		}

		/// <summary>
		/// Exports the manifold for a alt tubing run to the right side
		/// </summary>
		private int CreateManifoldAltTubingRightSide(int entityCount, DFS.TubingRunStyle style)
		{
			int[] location = new int[2];
			PointF cornerOne, cornerTwo, cornerThree;
			int leadCount = 0;
			if(style == DFS.TubingRunStyle.RunRightWayAlt)
				leadCount = (int)Math.Ceiling((double)this.numOfCircuits / 2);
			else
				leadCount = (int)Math.Floor((double)this.numOfCircuits / 2);
			location[0] = (int)(areaGridLocation.X + (manifoldLocation[0]+0.5)*tubeSpacing);
			location[1] = (int)(areaGridLocation.Y + (manifoldLocation[1]+1)*tubeSpacing);
			for(int i = 0; i < leadCount; i++)
			{
				switch (this.manifoldDirection)
				{
					case DFS.Direction.North:
						location[0] = (int)(areaGridLocation.X + (manifoldLocation[0]+0.5)*tubeSpacing);
						location[1] = (int)(areaGridLocation.Y + (manifoldLocation[1]+1)*tubeSpacing);
						cornerOne = new PointF(location[0], location[1]);
						cornerTwo = new PointF(location[0]+tubeSpacing/2, location[1]-i*tubeSpacing-3*tubeSpacing/4f);
						cornerThree = new PointF(location[0]+tubeSpacing/2, location[1]-i*tubeSpacing-tubeSpacing/4f);
						entityCount = this.AddDXFSegment(entityCount + 1, cornerOne, cornerTwo, null);
						entityCount = this.AddDXFSegment(entityCount + 1, cornerOne, cornerThree, null);
						break;
					case DFS.Direction.East:
						location[0] = (int)(areaGridLocation.X + manifoldLocation[0]*tubeSpacing);
						location[1] = (int)(areaGridLocation.Y + (manifoldLocation[1]+0.5)*tubeSpacing);
						cornerOne = new PointF(location[0], location[1]);
						cornerTwo = new PointF(location[0]+i*tubeSpacing+3*tubeSpacing/4f, location[1]+tubeSpacing/2);
						cornerThree = new PointF(location[0]+i*tubeSpacing+tubeSpacing/4f, location[1]+tubeSpacing/2);
						entityCount = this.AddDXFSegment(entityCount + 1, cornerOne, cornerTwo, null);
						entityCount = this.AddDXFSegment(entityCount + 1, cornerOne, cornerThree, null);
						break;
					case DFS.Direction.South:
						location[0] = (int)(areaGridLocation.X + (manifoldLocation[0]+0.5)*tubeSpacing);
						location[1] = (int)(areaGridLocation.Y + manifoldLocation[1]*tubeSpacing);
						cornerOne = new PointF(location[0], location[1]);
						cornerTwo = new PointF(location[0]-tubeSpacing/2, location[1]+i*tubeSpacing+3*tubeSpacing/4f);
						cornerThree = new PointF(location[0]-tubeSpacing/2, location[1]+i*tubeSpacing+tubeSpacing/4f);
						entityCount = this.AddDXFSegment(entityCount + 1, cornerOne, cornerTwo, null);
						entityCount = this.AddDXFSegment(entityCount + 1, cornerOne, cornerThree, null);
						break;
					case DFS.Direction.West:
						location[0] = (int)(areaGridLocation.X + (manifoldLocation[0]+1)*tubeSpacing);
						location[1] = (int)(areaGridLocation.Y + (manifoldLocation[1]+0.5)*tubeSpacing);
						cornerOne = new PointF(location[0], location[1]);
						cornerTwo = new PointF(location[0]-i*tubeSpacing-3*tubeSpacing/4f, location[1]-tubeSpacing/2);
						cornerThree = new PointF(location[0]-i*tubeSpacing-tubeSpacing/4f, location[1]-tubeSpacing/2);
						entityCount = this.AddDXFSegment(entityCount + 1, cornerOne, cornerTwo, null);
						entityCount = this.AddDXFSegment(entityCount + 1, cornerOne, cornerThree, null);
						break;
				}
			}
			// One handle is left free between the two alternating sides.
			return entityCount + 1;
		}

		/// <summary>
		/// Exports the manifold for a alt tubing run to the left side
		/// </summary>
		private int CreateManifoldAltTubingLeftSide(int entityCount, DFS.TubingRunStyle style)
		{
			int[] location = new int[2];
			PointF cornerOne, cornerTwo, cornerThree;
			int leadCount = 0;
			if(style == DFS.TubingRunStyle.RunLeftWayAlt)
				leadCount = (int)Math.Ceiling((double)this.numOfCircuits / 2);
			else
				leadCount = (int)Math.Floor((double)this.numOfCircuits / 2);
			location[0] = (int)(areaGridLocation.X + (manifoldLocation[0]+0.5)*tubeSpacing);
			location[1] = (int)(areaGridLocation.Y + (manifoldLocation[1]+1)*tubeSpacing);
			for(int i = 0; i < leadCount; i++)
			{
				switch (this.manifoldDirection)
				{
					case DFS.Direction.North:
						location[0] = (int)(areaGridLocation.X + (manifoldLocation[0]+0.5)*tubeSpacing);
						location[1] = (int)(areaGridLocation.Y + (manifoldLocation[1]+1)*tubeSpacing);
						cornerOne = new PointF(location[0], location[1]);
						cornerTwo = new PointF(location[0]-tubeSpacing/2, location[1]-i*tubeSpacing-3*tubeSpacing/4f);
						cornerThree = new PointF(location[0]-tubeSpacing/2, location[1]-i*tubeSpacing-tubeSpacing/4f);
						entityCount = this.AddDXFSegment(entityCount + 1, cornerOne, cornerTwo, null);
						entityCount = this.AddDXFSegment(entityCount + 1, cornerOne, cornerThree, null);
						break;
					case DFS.Direction.East:
						location[0] = (int)(areaGridLocation.X + manifoldLocation[0]*tubeSpacing);
						location[1] = (int)(areaGridLocation.Y + (manifoldLocation[1]+0.5)*tubeSpacing);
						cornerOne = new PointF(location[0], location[1]);
						cornerTwo = new PointF(location[0]+i*tubeSpacing+3*tubeSpacing/4f, location[1]-tubeSpacing/2);
						cornerThree = new PointF(location[0]+i*tubeSpacing+tubeSpacing/4f, location[1]-tubeSpacing/2);
						entityCount = this.AddDXFSegment(entityCount + 1, cornerOne, cornerTwo, null);
						entityCount = this.AddDXFSegment(entityCount + 1, cornerOne, cornerThree, null);
						break;
					case DFS.Direction.South:
						location[0] = (int)(areaGridLocation.X + (manifoldLocation[0]+0.5)*tubeSpacing);
						location[1] = (int)(areaGridLocation.Y + manifoldLocation[1]*tubeSpacing);
						cornerOne = new PointF(location[0], location[1]);
						cornerTwo = new PointF(location[0]+tubeSpacing/2, location[1]+i*tubeSpacing+3*tubeSpacing/4f);
						cornerThree = new PointF(location[0]+tubeSpacing/2, location[1]+i*tubeSpacing+tubeSpacing/4f);
						entityCount = this.AddDXFSegment(entityCount + 1, cornerOne, cornerTwo, null);
						entityCount = this.AddDXFSegment(entityCount + 1, cornerOne, cornerThree, null);
						break;
					case DFS.Direction.West:
						location[0] = (int)(areaGridLocation.X + (manifoldLocation[0]+1)*tubeSpacing);
						location[1] = (int)(areaGridLocation.Y + (manifoldLocation[1]+0.5)*tubeSpacing);
						cornerOne = new PointF(location[0], location[1]);
						cornerTwo = new PointF(location[0]-i*tubeSpacing-3*tubeSpacing/4f, location[1]+tubeSpacing/2);
						cornerThree = new PointF(location[0]-i*tubeSpacing-tubeSpacing/4f, location[1]+tubeSpacing/2);
						entityCount = this.AddDXFSegment(entityCount + 1, cornerOne, cornerTwo, null);
						entityCount = this.AddDXFSegment(entityCount + 1, cornerOne, cornerThree, null);
						break;
				}
			}
			return entityCount + 1;
		}

		/// <summary>
		/// Appends a two point polyline to the DXF string
		/// </summary>
		/// <returns>The handle of the closing SEQEND entity</returns>
		private int AddDXFSegment(int handle, PointF start, PointF end, string bulge)
		{
			return this.AddDXFPolyline(handle, new PointF[] {start, end}, new string[] {bulge, null});
		}

		/// <summary>
		/// Appends a polyline through the given screen points to the DXF string.
		/// The Y axis is flipped for the drawing file.
		/// </summary>
		/// <param name="handle">The handle of the POLYLINE entity</param>
		/// <param name="points">The vertices in screen coordinates</param>
		/// <param name="bulges">The bulge written after each vertex, or null for none</param>
		/// <returns>The handle of the closing SEQEND entity</returns>
		private int AddDXFPolyline(int handle, PointF[] points, string[] bulges)
		{
			// The base point of the polyline is fixed at the origin, and each vertex carries its
			// own absolute coordinates. Group 66 with value 1 says vertices follow, ended by
			// SEQEND.
			string polyline = "0\nPOLYLINE\n5\n" + handle + "\n8\n" + this.DXFLayerName +
				"\n66\n1\n10\n0.0\n20\n0.0\n30\n0.0\n";
			for (int i = 0; i < points.Length; i++)
			{
				handle++;
				polyline += "0\nVERTEX\n5\n" + handle + "\n8\n" + this.DXFLayerName +
					"\n10\n" + points[i].X.ToString(CultureInfo.InvariantCulture) +
					"\n20\n" + (-1f * points[i].Y).ToString(CultureInfo.InvariantCulture) + "\n";
				// A bulge is written on the vertex where its arc starts; null entries give a
				// straight segment to the next vertex.
				if (bulges != null && bulges[i] != null)
					polyline += "42\n" + bulges[i] + "\n";
			}
			// SEQEND takes the handle after the last vertex; that handle is returned, so with n
			// points the call uses handles handle to handle+n+1.
			handle++;
			polyline += "0\nSEQEND\n5\n" + handle + "\n8\n" + this.DXFLayerName + "\n";
			// String concatenation copies the whole export each time, so the cost grows with the
			// square of the number of sections.
			this.DXFFileString += polyline;
			return handle;
		}

		/// <summary>
		/// Calculates the number of points in the mapped out grid in this room
		/// that are clear for tubing
		/// </summary>
		/// <returns>The number of open points</returns>
		private int OpenAreaInGrid()
		{
			int openArea = 0;
			for(int i = 0; i <= this.areaGrid.GetUpperBound(0); i++)
			{
				for(int j = 0; j <= this.areaGrid.GetUpperBound(1); j++)
				{
					if(this.areaGrid[i,j] == 0)
					{
						openArea ++;
					}
				}
			}

			return openArea;
		}

		/// <summary>
		/// Used for debugging purposes to display the area mapped out in the room
		/// Displays a coordinate by point grid of blocks corresponding to the blocks
		/// that the tubing routines use for laying runs
		/// </summary>
		/// <param name="g"></param>
		public void DrawAreaGrid(Graphics g)
		{
			// The grid is rebuilt on every paint, so the display always reflects the current
			// outline and blocked cells.
			this.SetAreaGrid();
			// An upper bound above 1 means at least three columns, so at least one interior column
			// can be open.
			if(this.areaGrid.GetUpperBound(0) > 1)
			{
                for(int i = 0; i <= this.areaGrid.GetUpperBound(0); i++)
                {
					for(int j = 0; j <= this.areaGrid.GetUpperBound(1); j++)
                    {
						if(this.areaGrid[i,j] == 0)
						{
							g.DrawRectangle(Pens.Gray, 
								i*tubeSpacing+this.areaGridLocation.X,
								j*tubeSpacing+this.areaGridLocation.Y,
								tubeSpacing, tubeSpacing);
						}
                    }
                }
			}
		}

		/// <summary>
		/// Used for display purposes of the negaitve areas
		/// </summary>
		/// <param name="g"></param>
		public void DrawNegativeSpots(Graphics g)
		{
			foreach(int[] item in this.NegativeSpots)
			{
				// Indices are drawn against the current origin, so after the outline moves a
				// stored spot stays at the same index, not the same screen place.
				g.FillRectangle(Brushes.Black, 
					item[0]*tubeSpacing+this.areaGridLocation.X,	//Location
					item[1]*tubeSpacing+this.areaGridLocation.Y,	// "
					tubeSpacing, tubeSpacing);  //Size
			}
		}

		/// <summary>
		/// Used to set the tubing spacing in inches
		/// </summary>
		/// <param name="inches">The tubing spacing in inches</param>
		public void SetTubeSpacing(int inches)
		{
			// Inches are stored doubled: 12 inches becomes 24 screen units per cell. The
			// TubeSpacing property skips this doubling.
			tubeSpacing = inches * 2;
		}

        /// <summary>
        /// Creates the grip objects for the room object (used for modifying walls).
        /// </summary>
        public void CreateGrips()
        {
            // The old grips are discarded; each of the four grips pairs a bounding box corner with
            // the opposite corner, which stays fixed while scaling.
            this.Grips.ClearList();
            RectangleF boundingBox = this.BoundingBox();
            Grip upperLeftGrip;

            //Create upperLeft Grip
            upperLeftGrip = new Grip();
            // Each grip starts with an empty points list.
            upperLeftGrip.pointsList = new LinkedList.LinkedList();
            upperLeftGrip.location = boundingBox.Location;
            upperLeftGrip.scalePoint = new PointF(boundingBox.X + boundingBox.Width,
                boundingBox.Y + boundingBox.Height); //lower right corner

            //Create lowerLeft grip
            Grip lowerLeftGrip = new Grip();
            lowerLeftGrip.pointsList = new LinkedList.LinkedList();
            lowerLeftGrip.location = new PointF(boundingBox.X, boundingBox.Y + boundingBox.Height);
            lowerLeftGrip.scalePoint = new PointF(boundingBox.X + boundingBox.Width, boundingBox.Y);  //upper right corner

            //Create lowerRight grip
            Grip lowerRightGrip = new Grip();
            lowerRightGrip.pointsList = new LinkedList.LinkedList();
            lowerRightGrip.location = new PointF(boundingBox.X + boundingBox.Width,
                boundingBox.Y + boundingBox.Height);
            lowerRightGrip.scalePoint = boundingBox.Location; //tlc

            //Create upperRight Grip
            Grip upperRightGrip = new Grip();
            upperRightGrip.pointsList = new LinkedList.LinkedList();
            upperRightGrip.location = new PointF(boundingBox.X + boundingBox.Width, boundingBox.Y);
            upperRightGrip.scalePoint = new PointF(boundingBox.X,
                boundingBox.Y + boundingBox.Height); //lower left corner

            Grips.AddNode(upperLeftGrip);
            Grips.AddNode(lowerLeftGrip);
            Grips.AddNode(lowerRightGrip);
            Grips.AddNode(upperRightGrip);
        }

		/// <summary>
		/// Determines if the given point falls within this floor or not.
		/// </summary>
		/// <param name="point">The point to test.</param>
		/// <returns>This room if it contains the point, else null</returns>
		public Room PointInRoom(PointF point)
		{
			// Only a closed outline has an interior; an open one never contains a point.
			if(roomClosed)
			{
				// Default GDI+ alternate fill is used, so in a self-crossing outline the
				// overlapping areas count as outside.
				using(GraphicsPath roomPath = CreateRoomPath())
				using(Region roomRegion = new Region(roomPath))
				{
					if(roomRegion.IsVisible(point))
					{
						return this;
					}
				}
			}
			return null;
		}

        /// <summary>
        /// Returns the first wall whose widened band contains the point, testing edges in corner
        /// order including the closing edge. With one corner or none, it returns null.
        /// </summary>
        public Wall PointOnWall(PointF point)
        {
            if (Points.Length > 1)
            {
                Node CN = Points.ParentNode;
                GraphicsPath wallPath = new GraphicsPath();
                PointF endPoint;
                Node startNode;
                Node endNode;
                // The local pen only sets the hit width; it is disposed in the finally block.
                Pen widenPen = new Pen(Brushes.Black, this.wallThickness);


                try
                {
                    while (CN != null)
                    {
                        startNode = CN;
                        // The last corner pairs with the first, so the closing wall can be hit
                        // even for an outline that is not closed yet.
                        if (CN.Next == null)
                        {
                            endNode =  this.Points.ParentNode;
                            endPoint = (PointF)Points.ParentNode.Value;
                        }
                        else
                        {
                            endNode = CN.Next;
                            endPoint = (PointF)CN.Next.Value;
                        }
                        wallPath.AddLine(((PointF)CN.Value).X, ((PointF)CN.Value).Y,
                            endPoint.X, endPoint.Y);
                        // Widening turns the edge into a band wallThickness wide, so a click near
                        // the line counts as a hit.
                        wallPath.Widen(widenPen);
                        if (wallPath.IsVisible(point))
                        {
                            Wall returnWall = new Wall(startNode, endNode);
                            returnWall.room = this;
                            return returnWall;
                        }
                        else
                            wallPath.Reset();
                        CN = CN.Next;
                    }
                }
                finally
                {
                    if (widenPen != null)
                        widenPen.Dispose();
                }
            }

            // A miss on every wall also drops the grips, so they disappear when the user clicks
            // away from the walls.
            this.Grips.ClearList();
            return null;    
        }
	}
}
