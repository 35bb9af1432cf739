/*
 * Hosts the interactive floor-plan canvas. It owns a Plan, turns mouse clicks, drags and wheel
 * turns into room outlines, grip edits, pans and zooms, and paints the plan through one
 * world-to-page matrix. Coordinates pass through GlobalTransform, which SetGlobalTransform
 * rebuilds from ZoomFactor and the pixel pan offset, so a change to either must be followed by
 * that call before DeviceToWorld or WorldToDevice are used again. Mouse handlers share snapPoint,
 * the rubber-band ends, currentRoom and the two mode fields: MouseMove refreshes snapPoint on each
 * move, and MouseUp and MouseDown read it to place room corners or start a grip drag. Most
 * commands from the owning control act only when the plan's selected object is exactly of type
 * Room, then repaint.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using GraphicsObjects;
using System.Drawing.Drawing2D;
using LinkedList;
using DepthFirstSearch;
using System.Xml.Xsl;
using System.Xml.XPath;

namespace LayoutWorks
{
    public class DrawingPlane : System.Windows.Forms.Panel
    {
        private class Options
        {
            public bool snapOn = false;
            public bool rulersOn = true;
            public Options() { }
        }
        private Options DrawOptions = new Options();
     
        /// <summary>
        /// Multiplier from world units to page inches, applied as the scale part of
        /// GlobalTransform; the wheel handler keeps it within 0.001 to 0.5.
        /// </summary>
        private float ZoomFactor;
        private Point oldMousePoint = new Point(0, 0);
        /// <summary>
        /// World-space ends of the line drawn while a wall is placed or a grip is dragged; during a
        /// grip drag the start is advanced on every move, so it always holds the previous pointer
        /// position.
        /// </summary>
        private PointF rubberBandStart = new PointF(0, 0);
        private PointF rubberBandEnd = new PointF(0, 0);
        
        private bool mouseDown = false;
        
        private bool middleButtonDown = false;
        
        private bool drawing = false;
        
        private bool snapOn = true;
        
        private ToolTip coordinatesToolTip;
        
        /// <summary>
        /// World-to-page matrix: scale by ZoomFactor, then translate by the pan offset converted
        /// from pixels to inches. Painting, printing, export and the coordinate converters all read
        /// it.
        /// </summary>
        private Matrix GlobalTransform;
        private Point lastPanPosition;
        /// <summary>
        /// Pan offset in device pixels. It is turned into inches only inside SetGlobalTransform.
        /// </summary>
        private PointF panTranslatePoint;
        
        private Pen[] PenList;
        /// <summary>
        /// Decides what a left-button release does in MouseUp.
        /// </summary>
        public enum DrawingModes
        {
            CreatingRoom,
            Drawing,
            Editing,
            ZoomPan,
            ChoosingManifoldLocation,
            AddingNegativeSpots
        }
        ;
        /// <summary>
        /// Tracks the gesture in progress; OnPaint and MouseMove test it to draw the rubber band
        /// and to move grips.
        /// </summary>
        public enum ActionModes
        {
            None,
            DrawingWall,
            DrawingRoom,
            MovingPoint,
            MovingWall,
            MovingRoom
        }
        ;
        public enum Units
        {
            Metric,
            English
        }
        ;
        
        /// <summary>
        /// Public fields, so the owning control can switch modes directly. ChooseManifoldLocation
        /// and AddingNegativeSpots also set drawingMode.
        /// </summary>
        public DrawingModes drawingMode;
        public ActionModes actionMode;
        private LayoutWorksControl MainInterface;
        
        private Region clippingRegion;
        
        private GraphicsObjects.Plan ProjectPlan;
        private Room currentRoom;

        /// <summary>
        /// World position of the pointer rounded to the 6-unit snap grid, refreshed on every mouse
        /// move and used as the next room corner or drag position.
        /// </summary>
        private PointF snapPoint;
        
        private RectangleF gripsRect;
        private LinkedList.LinkedList gripsList;
        /// <summary>
        /// Grip size in device pixels; it is converted to world units whenever a grip rectangle is
        /// built.
        /// </summary>
        private double gripSize;
        private Room Room = new Room();
        private GraphicsObjects.Snap SnapO = new Snap(50f);
        public Point oldCursorPosition = new Point(-1, -1);
        private BackgroundPlan backgroundPlan;
        
        /// <summary>
        /// Sets up double-buffered user painting, hooks the mouse handlers, and starts with zoom
        /// 0.02, no pan, an empty plan and room-creation mode. Until ResetTranslate is called the
        /// world origin sits at the control's top-left corner.
        /// </summary>
        public DrawingPlane(LayoutWorksControl parent)
        {
            SetStyle(System.Windows.Forms.ControlStyles.AllPaintingInWmPaint, true);
            SetStyle(System.Windows.Forms.ControlStyles.DoubleBuffer, true);
            SetStyle(System.Windows.Forms.ControlStyles.UserPaint, true);

            this.MouseDown += new MouseEventHandler(DrawingPlane_MouseDown);
            this.MouseUp += new MouseEventHandler(DrawingPlane_MouseUp);
            this.MouseMove += new MouseEventHandler(DrawingPlane_MouseMove);
            this.MouseWheel += new MouseEventHandler(DrawingPlane_MouseWheel);

            this.MouseEnter += new EventHandler(DrawingPlane_MouseEnter);
            this.MouseLeave += new EventHandler(DrawingPlane_MouseLeave);

            this.Cursor = Cursors.Cross;

            coordinatesToolTip = new ToolTip();

            ZoomFactor = 0.02f;
            panTranslatePoint = new PointF(0, 0);

            GlobalTransform = new Matrix();
            GlobalTransform.Scale(ZoomFactor, ZoomFactor, MatrixOrder.Append);

            PenList = new Pen[10];

            MainInterface = parent;

            using (GraphicsPath p = new GraphicsPath())
            {
                // Width and Height are those of the control at construction time; OnResize
                // rebuilds the region once the real size is known.
                p.AddRectangle(new Rectangle(new Point(0, 0), new Size(Width, Height)));
                // Made from the bounds, as a rectangle: Mono's GDI+ turns a path region into a
                // bitmap at world scale when painting tests against the clip.
                clippingRegion = new Region(p.GetBounds());
            }

            ProjectPlan = new Plan();

            drawingMode = DrawingModes.CreatingRoom;
            actionMode = ActionModes.None;

            currentRoom = null;
            snapPoint = new PointF(0, 0);

            gripsRect = new RectangleF(new PointF(0, 0), new SizeF(10, 10));
            gripSize = 10;

            backgroundPlan = null;
        }

		private void CreatePens()
        {
            
            PenList[0] = new Pen(Color.Blue, 5);
            PenList[0].CompoundArray = new float[] {0, 0.2f, 0.8f, 1};
            PenList[0].StartCap = LineCap.RoundAnchor;
            PenList[0].EndCap = LineCap.ArrowAnchor;
        }
        
        /// <summary>
        /// Sets the pan so the world origin lands on the control's bottom-left corner (Height
        /// pixels down), then rebuilds the matrix and repaints.
        /// </summary>
        public void ResetTranslate()
        {
            panTranslatePoint = new PointF(0, this.Height);
            SetGlobalTransform();
            Invalidate();
        }

        /// <summary>
        /// Rebuilds the paint clip to the new client size, disposing the old region before
        /// replacing it.
        /// </summary>
        protected override void OnResize(EventArgs e)
        {
            using (GraphicsPath p = new GraphicsPath())
            {
                p.AddRectangle(new Rectangle(new Point(0, 0), new Size(Width, Height)));
                clippingRegion.Dispose();
                clippingRegion = new Region(p.GetBounds());
            }
        }
        
        protected override void OnPaintBackground(PaintEventArgs e)
        {
            e.Graphics.FillRectangle(Brushes.White, ClientRectangle);
        }
        
        /// <summary>
        /// Draws in world units with inch pages, so a world length L shows as L × ZoomFactor inches
        /// plus the pan. The background plan is painted first so the project plan and grips lie on
        /// top of it.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            e.Graphics.Clip = clippingRegion;
            e.Graphics.Transform = GlobalTransform;
            e.Graphics.PageUnit = GraphicsUnit.Inch;
            e.Graphics.PageScale = 1;
            e.Graphics.SmoothingMode = SmoothingMode.HighSpeed;

            if (backgroundPlan != null)
            {
                backgroundPlan.DrawPlan(e.Graphics);
            }

            ProjectPlan.DrawPlan(e.Graphics);

            // The grip size is converted to world units so grips keep the same on-screen size at
            // any zoom. Example: 10 px at 96 DPI is about 0.104 in, and divided by zoom 0.02 gives
            // about 5.2 world units.
            ProjectPlan.DrawGrips(e.Graphics, new RectangleF(new PointF(0, 0), new SizeF(PixelsToInches((float)gripSize) / ZoomFactor, PixelsToInches((float)gripSize) / ZoomFactor)));
            
            if (actionMode == ActionModes.DrawingWall)
            {
                // The rubber-band ends come from WorldToDevice as device pixels, so the world
                // transform and inch unit must be dropped first or the line would be scaled twice.
                e.Graphics.ResetTransform();
                e.Graphics.PageUnit = GraphicsUnit.Pixel;
                e.Graphics.PageScale = 1;
                DrawRubberBand(e.Graphics);
            }
            
            if (actionMode == ActionModes.MovingPoint)
            {
                // Its end points are device pixels as well.
                e.Graphics.ResetTransform();
                e.Graphics.PageUnit = GraphicsUnit.Pixel;
                DrawGripsRubberBand(e.Graphics);
            }
            
        }
        
        /// <summary>
        /// Draws the wall being placed from the last corner to the current snap point. A fresh pen
        /// is made and disposed on each paint.
        /// </summary>
        private void DrawRubberBand(Graphics g)
        {
            using (Pen p = new Pen(Color.Blue, 5))
            {
                p.CompoundArray = new float[] {0, 0.2f, 0.8f, 1};
                p.StartCap = LineCap.RoundAnchor;
                p.EndCap = LineCap.ArrowAnchor;
                g.DrawLine(p, WorldToDevice(rubberBandStart), WorldToDevice(rubberBandEnd));
            }
        }
        private void DrawGripsRubberBand(Graphics g)
        {
            using (Pen p = new Pen(Color.Black, 2))
            {
                g.DrawLine(p, WorldToDevice(rubberBandStart), WorldToDevice(rubberBandEnd));
            }
        }
        
        /// <summary>
        /// Returns the tubing length of the selected Room after laying tubing on it. It returns 0
        /// when nothing is selected or the selection is not exactly a Room, and -1 after a message
        /// box if anything throws. Note that cLength is passed before cNum to Room.RunTubing.
        /// </summary>
        public int RunTubing(int cNum, int cLength, bool r, bool l, bool ar, bool al)
        {
            try
            {
                object o = ProjectPlan.SelectedObject;
                if (o != null)
                {
                    if (o.GetType().Equals(typeof(Room)))
                    {
                        // The Graphics lives only for the RunTubing call and is disposed before
                        // the repaint is requested.
                        using (Graphics g = CreateGraphics())
                            ((Room)o).RunTubing(g, cLength, cNum, r, l, ar, al);
                        Invalidate();
                        return ((Room)o).GetTubingLength();
                    }
                }
            }
            catch
            {
                MessageBox.Show("Error!!");
                return -1;

            }
            return 0;
            
        }
        
        /// <summary>
        /// Only null is checked; any non-null selection is cast to Room, so another type throws
        /// InvalidCastException here.
        /// </summary>
        public void ShowResultNumber(int resultNumber)
        {
            if (ProjectPlan.SelectedObject == null) return;
            ((Room)ProjectPlan.SelectedObject).ShowResultNumber(resultNumber);
            Invalidate();
        }
        
       

        private void DrawGrid(Graphics g)
        {
            // Draws one-pixel dots on a 12-inch grid, offset by the pan so the dots follow
            // panning. Nothing is drawn at zoom 0.005 or below.
            float gridSpacing = 12.0f; // inches
            if (ZoomFactor > 0.005)
            {
                gridSpacing = 12;

                // Grid spacing in pixels. Example: 12 in at 96 DPI is 1152, times zoom 0.02 is
                // about 23 px between dots.
                float gS = InchesToPixels(gridSpacing) * ZoomFactor;

                float x_offset = panTranslatePoint.X % (gS);
                float y_offset = panTranslatePoint.Y % (gS);

                // how many gridlines can I fit?
                int cols = (int)(this.Width / gS) + 1;
                // One extra row and column cover the partial cell left by the offset.
                int rows = (int)(this.Height / gS) + 1;
                int i, j;

                for (j = 0; j < cols; j++)
                {
                    for (i = 0; i < rows; i++)
                    {

                        g.FillRectangle(Brushes.Black, (j * gS) - .5f + x_offset, (i * gS) - .5f + y_offset, 1.0f, 1.0f);
                    }
                }
            }
        }
        /// <summary>
        /// Uses the horizontal DPI of a freshly created Graphics; vertical DPI is ignored here and
        /// in PixelsToInches.
        /// </summary>
        public float InchesToPixels(float inches)
        {
            using (Graphics g = CreateGraphics())
            {
                return inches*g.DpiX;
            }
        }
        
        public float PixelsToInches(float pixels)
        {
            using (Graphics g = CreateGraphics())
            {
                return pixels/g.DpiX;
            }
        }
        
        
        /// <summary>
        /// Truncates both parts toward zero. Example: 30 gives 2' -6" and 29.9 gives 2' -5".
        /// </summary>
        public static string InchesToFeetInches(float inches)
        {
            return ((int)(inches / 12)).ToString() + "' -" + ((int)(inches % 12)).ToString() + "\"";
        }

        /// <summary>
        /// Divides by 144 (12 × 12) to turn square inches into square feet, rounded to a whole
        /// number. Any exception, such as no selection or a non-Room selection, is swallowed
        /// without a message.
        /// </summary>
        public void ShowArea()
        {
            try
            {
                MessageBox.Show("Area: " + Math.Round(((Room)ProjectPlan.SelectedObject).CalculateArea() / 144, 0) + " sqft");
            }
            catch
            {
            }
        }
      
        /// <summary>
        /// A left press on a grip starts a grip drag from the current snapPoint and forces Editing
        /// mode. A middle press records the screen cursor position as the pan anchor.
        /// </summary>
        private void DrawingPlane_MouseDown(object sender, MouseEventArgs e)
        {
            Focus();
            switch (e.Button)
            {
                case MouseButtons.Left:
                    // The rectangle's location is the pointer in pixels, but its size is the grip
                    // size in world units.
                    if (ProjectPlan.OverGrip(DeviceToWorld(new Point(e.X, e.Y)), new RectangleF(new PointF(e.X, e.Y), new SizeF(PixelsToInches((float)gripSize) / ZoomFactor, PixelsToInches((float)gripSize) / ZoomFactor))))
                    {
                        ProjectPlan.SelectGrip();
                        Cursor = Cursors.Arrow;
                        actionMode = ActionModes.MovingPoint;
                        drawingMode = DrawingModes.Editing;
                        rubberBandStart = snapPoint;
                    }
                    else
                    {
                        Cursor = Cursors.Cross;
                    }
                    break;
                case MouseButtons.Middle:
                    lastPanPosition = Cursor.Position;
                    break;
            }

        }
        /// <summary>
        /// Left release acts by drawingMode, right release ends room drawing, middle release
        /// restores the cursor; every release repaints.
        /// </summary>
        private void DrawingPlane_MouseUp(object sender, MouseEventArgs e)
        {
            mouseDown = false;
            switch (e.Button)
            {
                case MouseButtons.Left:
                    switch (drawingMode)
                    {
                        // The first click creates a room, and each click adds the snapped point as
                        // a corner and starts a new rubber band from it. When AddPoint returns
                        // false, drawing stops and the next click starts a new room.
                        case DrawingModes.CreatingRoom:
                            if (currentRoom == null)
                            {
                                currentRoom = ProjectPlan.AddRoom();
                            }
                            actionMode = ActionModes.DrawingWall;
                            rubberBandStart = snapPoint;
                            if (!currentRoom.AddPoint(snapPoint))
                            {
                                actionMode = ActionModes.None;
                                coordinatesToolTip.RemoveAll();
                                currentRoom = null;

                            }
                            break;
                        // Releasing after a grip drag ends the move. Otherwise the click is
                        // hit-tested against the plan, which is how a room gets selected.
                        case DrawingModes.Editing:
                            if (actionMode == ActionModes.MovingPoint)
                            {
                                actionMode = ActionModes.None;
                                Cursor = Cursors.Cross;
                                ProjectPlan.DeselectGrip();
                            }
                            else
                            {
                                if (CheckRegions(DeviceToWorld(new Point(e.X, e.Y))))
                                {

                                }
                            }
                            break;

                        // Assumes a Room is selected, which ChooseManifoldLocation checks before
                        // entering this mode. One click places the manifold and returns to
                        // Editing.
                        case DrawingModes.ChoosingManifoldLocation:
                            ((Room)ProjectPlan.SelectedObject).SetManifoldLocation(DeviceToWorld(new Point(e.X, e.Y)));
                            drawingMode = DrawingModes.Editing;
                            break;
                        // The mode is kept, so every further click adds another spot until the
                        // mode is changed from outside.
                        case DrawingModes.AddingNegativeSpots:
                            AddNegativeSpot(DeviceToWorld(new Point(e.X, e.Y)));
                            break;
                    }
                    break;

                case MouseButtons.Right:
                    actionMode = ActionModes.None;
                    coordinatesToolTip.RemoveAll();

                    // A room with three or more corners is closed into a polygon. Otherwise it is
                    // removed from the plan, and null is passed to DeleteRoom when no room is in
                    // progress.
                    if (currentRoom != null && currentRoom.Points.Length > 2)
                    {
                        currentRoom.CloseRoom();
                    }
                    else
                    {
                        ProjectPlan.DeleteRoom(currentRoom);
                    }
                    currentRoom = null;
                    break;
                case MouseButtons.Middle:

                    Cursor.Current = Cursors.Cross;
                    break;
            }
            Invalidate();
        }
        
        public void ClearSelections()
        {
            ProjectPlan.SelectedObject = null;
            Invalidate();
        }
       
        /// <summary>
        /// Each move snaps the pointer, picks the cursor shape, and advances any wall, grip or pan
        /// gesture. It then reports the snapped world position to the parent, which must be a
        /// LayoutWorksControl.
        /// </summary>
        private void DrawingPlane_MouseMove(object sender, MouseEventArgs e)
        {
            snapPoint = GetSnapPoint(new PointF(e.X, e.Y));

            // Switch the Cursor if we are hovering over one of the Grips
            if ((drawingMode == DrawingModes.Editing && ProjectPlan.OverGrip(DeviceToWorld(new Point(e.X, e.Y)), new RectangleF(new PointF(e.X, e.Y), new SizeF(PixelsToInches((float)gripSize) / ZoomFactor, PixelsToInches((float)gripSize) / ZoomFactor)))) || actionMode == ActionModes.MovingPoint)
            {
                Cursor = Cursors.Arrow;
            }
            else
            {
                Cursor = Cursors.Cross;
            }

            // we are drawing a room
            if (actionMode == ActionModes.DrawingWall)
            {
                // The tooltip shows the wall's horizontal and vertical run in feet and inches.
                rubberBandEnd = snapPoint;
                UpdateToolTip();
                Invalidate();
            }
            
            if (actionMode == ActionModes.MovingPoint)
            {
                rubberBandEnd = snapPoint;
                // The grip is moved by the step since the previous move, not by the total offset
                // from where the drag began. rubberBandStart is then advanced to the current point, so
                // the steps add up to the full drag.
                ProjectPlan.ModifyGrip(rubberBandEnd.X - rubberBandStart.X, rubberBandEnd.Y - rubberBandStart.Y);
                rubberBandStart = rubberBandEnd;
                    

                Invalidate();
            }
           
            // Cursor.Position is in screen coordinates, but only differences are used, so they
            // match client-pixel deltas. Example: a move from x 100 to x 130 adds 30 px to the
            // pan.
            if (e.Button == MouseButtons.Middle)
            {
                Cursor.Current = Cursors.NoMove2D;
                // The pan moves by the cursor's travel since the last move event. lastPanPosition is
                // then reset, so each event adds only the new delta and never the total drag.
                panTranslatePoint.X -= lastPanPosition.X - Cursor.Position.X;
                panTranslatePoint.Y -= lastPanPosition.Y - Cursor.Position.Y;
                SetGlobalTransform();
                lastPanPosition = Cursor.Position;
                Invalidate();
                
            }
            if (drawing) UpdateToolTip();
            ((LayoutWorksControl)Parent).UpdateCoordinates(Units.English, snapPoint.X, snapPoint.Y);
         
        }

        /// <summary>
        /// Each notch multiplies the zoom by 1.2 when turned forward and by 0.8 when turned back
        /// (0.02 becomes 0.024 or 0.016), clamped to 0.001 to 0.5.
        /// </summary>
        private void DrawingPlane_MouseWheel(object sender, MouseEventArgs e)
        {
            if (e.Delta != 0)
            {
                float deltaFactor = 0;

                deltaFactor = (Math.Abs(e.Delta) / e.Delta) * .2f * ZoomFactor;
                ZoomFactor += deltaFactor;

                // GlobalTransform still holds the old zoom here, because the matrix is rebuilt
                // only after clamping, so this reads the world point under the pointer before the
                // zoom takes effect.
                PointF worldBefore = DeviceToWorld(new Point(e.X, e.Y));



                if (ZoomFactor < .001F) ZoomFactor = .001F;
                if (ZoomFactor > .5F) ZoomFactor = .5F;
                SetGlobalTransform();

                PointF worldAfter = DeviceToWorld(new Point(e.X, e.Y));

                // The pan is replaced, not adjusted, by the device position that WorldToDevice
                // gives for the world shift between the two readings; the matrix is then rebuilt
                // with it.
                panTranslatePoint = WorldToDevice(new PointF(worldAfter.X - worldBefore.X, worldAfter.Y - worldBefore.Y));
                SetGlobalTransform();
                Invalidate();
            }
        }
        
        private bool CheckRegions(PointF p)
        {
            return ProjectPlan.CheckPoint(p);
            
        }
        
        /// <summary>
        /// Converts a client-pixel point to world units and rounds each axis to the nearest
        /// multiple of 6, using Math.Round's default round-half-to-even. Example: 14.9 gives 12
        /// (2.48 rounds to 2) and 15 also gives 12 (2.5 rounds to 2).
        /// </summary>
        public Point GetSnapPoint(PointF p)
        {
            p = DeviceToWorld(new Point((int)p.X, (int)p.Y));
            return new Point((int)(Math.Round(p.X / 6, 0) * 6), (int)(Math.Round(p.Y / 6, 0) * 6));
        }
        /// <summary>
        /// Shows absolute extents, so the text is the same whichever way the wall is drawn.
        /// </summary>
        public void UpdateToolTip()
        {
            PointF extent = new PointF((Math.Abs(rubberBandEnd.X - rubberBandStart.X)), (Math.Abs(rubberBandEnd.Y - rubberBandStart.Y)));
            coordinatesToolTip.SetToolTip(this, InchesToFeetInches(extent.X) + " : " + InchesToFeetInches(extent.Y));
        }
        
        public PointF DeviceToWorld(Point p)
        {
            // A new Graphics is created on every call because the control's DPI is needed for the
            // inch page unit. Since it is disposed straight away, these converters must not be
            // called from inside a paint of the same Graphics.
            // Device pixels become page inches through the DPI, and the inverse world transform
            // takes them to world units. Matrix is used rather than Graphics.TransformPoints,
            // which Mono's GDI+ leaves undone.
            PointF[] transforms = { p };
            using (Graphics g = CreateGraphics())
            using (Matrix m = GlobalTransform.Clone())
            {
                // Pixels become inches through each axis's own DPI. Example at 96 DPI, zoom 0.02
                // and no pan: pixel 96 is 1 in, and the inverse scale gives 50 world units.
                transforms[0] = new PointF(p.X / g.DpiX, p.Y / g.DpiY);
                // The clone keeps GlobalTransform itself from being inverted.
                m.Invert();
                m.TransformPoints(transforms);
            }

            return transforms[0];
        }
        /// <summary>
        /// These three converters let Graphics.TransformPoints apply the same matrix and inch page
        /// unit that OnPaint sets.
        /// </summary>
        public PointF WorldToPage(PointF p)
        {
            PointF[] transforms = { p };
            using (Graphics g = CreateGraphics())
            {
                g.Transform = GlobalTransform;
                g.PageUnit = GraphicsUnit.Inch;
                g.PageScale = 1;
                g.TransformPoints(CoordinateSpace.Page, CoordinateSpace.World, transforms);
            }

            return transforms[0];
        }
        public PointF PageToWorld(PointF p)
        {
            PointF[] transforms = { p };
            using (Graphics g = CreateGraphics())
            {
                g.Transform = GlobalTransform;
                g.PageUnit = GraphicsUnit.Inch;
                g.PageScale = 1;
                g.TransformPoints(CoordinateSpace.World, CoordinateSpace.Page, transforms);
            }

            return transforms[0];
        }
        public PointF PageToDevice(PointF p)
        {
            PointF[] transforms = { p };
            using (Graphics g = CreateGraphics())
            {
                g.Transform = GlobalTransform;
                g.PageUnit = GraphicsUnit.Inch;
                g.PageScale = 1;
                g.TransformPoints(CoordinateSpace.Device, CoordinateSpace.Page, transforms);
            }

            return transforms[0];
        }
        /// <summary>
        /// Truncates the world point to whole units, applies the matrix to get page inches, then
        /// multiplies by DPI. Example: world x 1000 at zoom 0.02, no pan, 96 DPI gives 20 in, which
        /// is 1920 px.
        /// </summary>
        public Point WorldToDevice(PointF p)
        {
            PointF[] transforms = { new PointF((int)p.X, (int)p.Y) };
            GlobalTransform.TransformPoints(transforms);
            using (Graphics g = CreateGraphics())
            {
                return Point.Round(new PointF(transforms[0].X * g.DpiX, transforms[0].Y * g.DpiY));
            }
        }
   
        /// <summary>
        /// Append order means a world point is scaled first and shifted after, so page = world ×
        /// ZoomFactor + pan / DPI. The pan does not grow or shrink with the zoom.
        /// </summary>
        public void SetGlobalTransform()
        {
            GlobalTransform.Reset();

            GlobalTransform.Scale(ZoomFactor, ZoomFactor, MatrixOrder.Append);
            GlobalTransform.Translate(PixelsToInches(panTranslatePoint.X), PixelsToInches(panTranslatePoint.Y), MatrixOrder.Append);
        }


        /// <summary>
        /// Takes focus on entry so the wheel and Delete key reach this control without a click.
        /// </summary>
        private void DrawingPlane_MouseEnter(object sender, EventArgs e)
        {
            Focus();
            oldCursorPosition = Cursor.Position;

        }
        private void DrawingPlane_MouseLeave(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// The commands below follow one pattern: act only when the selection's runtime type is
        /// exactly Room (a subclass does not match), then repaint.
        /// </summary>
        public void SetTubeSpacing(int spacing)
        {
            object o = ProjectPlan.SelectedObject;
            if (o != null)
            {
                if (o.GetType().Equals(typeof(Room)))
                {
                    ((Room)o).SetTubeSpacing(spacing);
                    Invalidate();
                }
            }
        }

        public void SetManifoldDirection(DepthFirstSearch.DFS.Direction d)
        {
            object o = ProjectPlan.SelectedObject;
            if (o != null)
            {
                if (o.GetType().Equals(typeof(Room)))
                {
                    ((Room)o).SetManifoldDirection(d);
                    Invalidate();
                }
            }

        }

        /// <summary>
        /// Only switches mode; the location is set by the next left release in MouseUp.
        /// </summary>
        public void ChooseManifoldLocation()
        {
            object o = ProjectPlan.SelectedObject;
            if (o != null)
            {
                if (o.GetType().Equals(typeof(Room)))
                {
                    drawingMode = DrawingModes.ChoosingManifoldLocation;
                }
            }
        }

        public void ToggleGrid()
        {
            object o = ProjectPlan.SelectedObject;
            if (o != null)
            {
                if (o.GetType().Equals(typeof(Room)))
                {
                    ((Room)o).ToggleGrid();
                    Invalidate();
                }
            }
        }
        public void AddingNegativeSpots()
        {
            drawingMode = DrawingModes.AddingNegativeSpots;
        }
        public void AddNegativeSpot(PointF p)
        {
            object o = ProjectPlan.SelectedObject;
            if (o != null)
            {
                if (o.GetType().Equals(typeof(Room)))
                {
                    ((Room)o).AddNegativeSpot(p);
                    Invalidate();
                }
            }
        }
        public void DeleteRoom()
        {
            object o = ProjectPlan.SelectedObject;
            if (o != null)
            {
                if (o.GetType().Equals(typeof(Room)))
                {
                    ProjectPlan.DeleteRoom(o);
                    Invalidate();
                }
            }

        }
        /// <summary>
        /// Delete removes the selected room and is claimed as an input key. Every other key returns
        /// false without consulting the base class.
        /// </summary>
        protected override bool IsInputKey(Keys keyData)
        {
            switch (keyData)
            {
                case Keys.Delete:
                    DeleteRoom();
                    return true;
            }
            return false;
        }
        public string GetCircuitsAsDXFString()
        {
            return ProjectPlan.CreateDXFString();
        }
        public void SetBackgroundPlan(BackgroundPlan bPlan)
        {
            backgroundPlan = bPlan;
            Invalidate();
        }
        public void ClearNegativeSpots()
        {
            object o = ProjectPlan.SelectedObject;
            if (o != null)
            {
                if (o.GetType().Equals(typeof(Room)))
                {
                    ((Room)o).ClearNegativeSpots();
                    Invalidate();
                }
            }
        }
        
        public void ClearLayout()
        {
            object o = ProjectPlan.SelectedObject;
            if (o != null)
            {
                if (o.GetType().Equals(typeof(Room)))
                {
                    ((Room)o).ClearLayout();
                    Invalidate();
                }
            }
        }
        
        public void ToggleRoomOutline()
        {
            object o = ProjectPlan.SelectedObject;
            if (o != null)
            {
                if (o.GetType().Equals(typeof(Room)))
                {
                    ((Room)o).ToggleRoomOutlines();
                    Invalidate();
                }
            }
        }
       
        /// <summary>
        /// Chooses double or single serpentine layout for the selected Room.
        /// </summary>
        public void SetStyle(bool doubleSerpentine)
        {
            object o = ProjectPlan.SelectedObject;
            if (o != null)
            {
                if (o.GetType().Equals(typeof(Room)))
                {
                    if (doubleSerpentine)
                    {
                        ((Room)o).SetDoubleSerpentine();
                    }
                    else
                    {
                        ((Room)o).SetSingleSerpentine();
                    }
                    Invalidate();
                }
            }
        }
        /// <summary>
        /// Reuses the on-screen transform and scales the page so the control's width fits the
        /// margin: by margin width when the margin is portrait, otherwise by margin height.
        /// Example: a 750-wide portrait margin and a 1000-px control give page scale 0.75. Grips
        /// and rubber bands are not printed.
        /// </summary>
        public void PrintView(Graphics g, System.Drawing.Rectangle marginBounds)
        {
            g.Transform = GlobalTransform;
            g.PageUnit = GraphicsUnit.Inch;
            if (marginBounds.Width < marginBounds.Height)
            {
                g.PageScale = (float)marginBounds.Width / this.Width;
            }
            else
            {
                g.PageScale = (float)marginBounds.Height / this.Width;
            }
            g.SmoothingMode = SmoothingMode.AntiAlias;
            
            if (backgroundPlan != null)
            {
                backgroundPlan.DrawPlan(g);
            }
            
            ProjectPlan.DrawPlan(g);
            

            
        }
        /// <summary>
        /// Renders the background and project plans at the control's pixel size with the current
        /// zoom and pan, without grips or rubber bands, and saves the bitmap in the given format.
        /// </summary>
        public void SaveGraphicsAsImage(string fileName, System.Drawing.Imaging.ImageFormat format)
        {
            using (System.Drawing.Bitmap bmp = new Bitmap(this.Width, this.Height))
            using (Graphics g = Graphics.FromImage(bmp))
            {
                // Filled before the world transform is set, so the white fill covers the whole
                // bitmap in pixels.
                g.FillRectangle(Brushes.White, 0, 0, bmp.Width, bmp.Height);
                g.Transform = GlobalTransform;
                g.PageUnit = GraphicsUnit.Inch;
                g.PageScale = 1;
                g.SmoothingMode = SmoothingMode.HighSpeed;

                if (backgroundPlan != null)
                {
                    backgroundPlan.DrawPlan(g);
                }

                ProjectPlan.DrawPlan(g);
                bmp.Save(fileName, format);
            }
        }
    }
}
